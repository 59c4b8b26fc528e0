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

		private void Watch()
		{
			while (!_stop)
			{
				Thread.Sleep(200);
				Form[] forms;
				try
				{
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
					if (answer == null)
						continue;
					_handled.Add(form);
					Shown.Add(form.GetType().Name);
					Action<Form> act = answer;
					form.BeginInvoke((MethodInvoker)(() => act(form)));
				}
			}
		}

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

		public void Dispose()
		{
			_stop = true;
			_watcher.Join(1000);
		}
	}
}
