using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Answers the add-in's dialogs as a person would: a test says which form it expects and what to do in it (type
	/// into fields, click buttons); a watcher thread finds the form among the open forms once it is shown and does it
	/// on the form's own thread. Message boxes are answered with their first button and their texts kept.
	/// </summary>
	internal sealed class Dialogs : IDisposable
	{
		private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> _answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private readonly HashSet<Form> _handled = new HashSet<Form>();
		private readonly Thread _watcher;
		private volatile bool _stop;

		internal Dialogs()
		{
			_watcher = new Thread(Watch) { IsBackground = true };
			_watcher.Start();
		}

		/// <summary>The texts of the message boxes shown so far.</summary>
		internal List<string> Messages { get; } = new List<string>();

		/// <summary>The forms shown so far, by type name.</summary>
		internal List<string> Shown { get; } = new List<string>();

		/// <summary>Answers the next form of type T that is shown.</summary>
		internal Dialogs On<T>(Action<T> answer) where T : Form
		{
			lock (_answers)
				_answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => answer((T)f)));
			return this;
		}

		/// <summary>
		/// Answers the next connect dialog: the project source (the first listed unless named), the login (none typed for a
		/// Windows login), Get Projects, the Sales Analysis project, OK (Cancel when it is not listed).
		/// </summary>
		internal Dialogs AnswerConnect(string login, string password, string source = null)
		{
			return On<MineVio.ConnectDialog>(d =>
			{
				ListView sources = Find<ListView>(d, "_projectSourceList");
				(source == null ? sources.Items[0] : sources.Items.Cast<ListViewItem>().First(i => i.Text == source)).Selected = true;
				if (login != null)
				{
					Type(d, "_loginIDText", login);
					Type(d, "_passwordText", password);
				}
				Click(d, "_getProjectsButton");
				ListViewItem project = Find<ListView>(d, "_projectList").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == "Sales Analysis");
				if (project == null)
				{
					Click(d, "_cancelButton");
					return;
				}
				project.Selected = true;
				Click(d, "_okButton");
			});
		}

		/// <summary>Closes the next execution status dialog once its run has ended (it stays open after a cancel or an error).</summary>
		internal Dialogs CloseStatusWhenDone() => On<MineVio.ExecuteStatusDialog>(d =>
			When(() => Find<Button>(d, "_okButton").Enabled && !Find<Button>(d, "_cancelAllButton").Enabled, () => Click(d, "_okButton")));

		private void Watch()
		{
			while (!_stop)
			{
				Thread.Sleep(200);
				Form[] forms;
				try
				{
					lock (_handled)
						forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated && !_handled.Contains(f)).ToArray();
				}
				catch (InvalidOperationException)
				{
					continue;
				}
				foreach (Form form in forms)
				{
					Action<Form> answer = null;
					lock (_answers)
					{
						int i = _answers.FindIndex(a => a.Key(form));
						if (i >= 0)
						{
							answer = _answers[i].Value;
							_answers.RemoveAt(i);
						}
					}
					if (answer == null && form.GetType().Name == "MessageBoxForm")
						answer = AnswerMessageBox;
					if (answer == null && form.Modal && Unanswered(form))
						answer = f => f.Close();
					if (answer == null)
						continue;
					lock (_handled)
						_handled.Add(form);
					// The add-in keeps some dialogs and shows them again: once hidden, a form is answered anew.
					EventHandler hidden = null;
					hidden = (s, e) =>
					{
						if (form.Visible)
							return;
						form.VisibleChanged -= hidden;
						lock (_handled)
							_handled.Remove(form);
					};
					form.VisibleChanged += hidden;
					Shown.Add(form.GetType().Name);
					Action<Form> act = answer;
					form.BeginInvoke((MethodInvoker)(() => act(form)));
				}
			}
		}

		private readonly Dictionary<Form, DateTime> _firstSeen = new Dictionary<Form, DateTime>();

		/// <summary>
		/// True once a modal form nobody answers has stood open for two minutes (a run's status dialog stays open while
		/// the run works, which takes longer on a busy machine): it is then closed and named in Unexpected, so that a
		/// test fails instead of waiting for ever.
		/// </summary>
		private bool Unanswered(Form form)
		{
			if (!_firstSeen.ContainsKey(form))
				_firstSeen[form] = DateTime.Now;
			if (DateTime.Now - _firstSeen[form] < TimeSpan.FromMinutes(2))
				return false;
			_firstSeen.Remove(form);
			Unexpected.Add(form.GetType().Name);
			return true;
		}

		/// <summary>The forms that were shown but not expected, and closed unanswered.</summary>
		internal List<string> Unexpected { get; } = new List<string>();

		private void AnswerMessageBox(Form box)
		{
			lock (Messages)
				Messages.Add(string.Join(" ", Controls(box).Where(c => !(c is Button)).Select(c => c.Text).Concat(new[] { Field<string>(box, "msgbox_text") }).Where(t => !string.IsNullOrEmpty(t))));
			Button first = Controls(box).OfType<Button>().OrderBy(b => b.Left).FirstOrDefault();
			if (first != null)
				first.PerformClick();
			else
				box.Close();
		}

		private static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in Controls(c))
					yield return child;
			}
		}

		/// <summary>A control of a form or user control, by its field name.</summary>
		internal static T Find<T>(Control owner, string name) where T : class
		{
			return Field<T>(owner, name) ?? owner.Controls.Find(name, true).OfType<T>().FirstOrDefault()
				?? throw new InvalidOperationException(owner.GetType().Name + " has no " + name);
		}

		private static T Field<T>(object owner, string name) where T : class
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
					return field.GetValue(owner) as T;
			}
			return null;
		}

		/// <summary>Types into a text box of the form.</summary>
		internal static void Type(Control owner, string name, string text) => Find<Control>(owner, name).Text = text;

		/// <summary>Clicks a button of the form.</summary>
		internal static void Click(Control owner, string name) => Find<Button>(owner, name).PerformClick();

		/// <summary>
		/// Called in an answer: does act on the form's thread once ready() holds, as a person waits for a list that
		/// fills in the background or a button that becomes enabled.
		/// </summary>
		internal static void When(Func<bool> ready, Action act)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				if (!ready())
					return;
				timer.Stop();
				act();
			};
			timer.Start();
		}

		/// <summary>Double-clicks a control of the form (a list's selected item, say).</summary>
		internal static void DoubleClick(Control owner, string name) =>
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Control>(owner, name), new object[] { EventArgs.Empty });

		public void Dispose()
		{
			_stop = true;
			_watcher.Join(1000);
		}
	}
}
