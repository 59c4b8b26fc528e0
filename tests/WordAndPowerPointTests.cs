using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelraBex;
using MineVio;
using Xunit;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Names = BelraBex.ConfigOptions.ConfigOptionNames;

namespace Tests
{
	public class WordAndPowerPointTests
	{
		private static void Settings(StandInServer server)
		{
			TestSettings.NewFolder();
			TestSettings.Write(Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0", Names.LOGGING, "True", Names.LOG_FILE_PATH, "/tmp/j17/log");
		}

		private static MozartDialog Browse(AddInHost host, Dialogs dialogs)
		{
			dialogs.On<ConnectDialog>(d =>
			{
				Dialogs.Find<ListView>(d, "_projectSourceList").Items[0].Selected = true;
				Dialogs.Type(d, "_loginIDText", "jsmith");
				Dialogs.Type(d, "_passwordText", "Sales2024");
				Dialogs.Click(d, "_getProjectsButton");
				Dialogs.Find<ListView>(d, "_projectList").Items.Cast<ListViewItem>().First(i => i.Text == "Sales Analysis").Selected = true;
				Dialogs.Click(d, "_okButton");
			});
			host.Click("moiOfficeButton");
			return Kernel.ApplicationAssistant.MozartDialog;
		}

		private static void Run(MozartDialog main, string report, string runItem)
		{
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == report;
			Dialogs.Find<ToolStripMenuItem>(main, runItem).PerformClick();
		}

		private static void Dump(AddInHost host, Dialogs dialogs, string step)
		{
			Console.WriteLine("== " + step + " msgs: " + string.Join(" / ", dialogs.Messages) + " shown " + string.Join(",", dialogs.Shown));
			dialogs.Messages.Clear();
			if (host.Application is Word.Application word)
			{
				foreach (Word.Shape s in word.ActiveDocument.Shapes)
					Console.WriteLine("  SHAPE " + s.Name + " " + s.Type + " " + s.Visible + " " + (s.AlternativeText ?? "").Length + " " + System.Text.RegularExpressions.Regex.Match(s.AlternativeText ?? "", "<lu [^>]*>").Value);
			}
			else
			{
				var pp = (PowerPoint.Application)host.Application;
				for (int i = 1; i <= pp.ActivePresentation.Slides.Count; i++)
					for (int j = 1; j <= pp.ActivePresentation.Slides.Item(i).Shapes.Count; j++)
					{
						PowerPoint.Slide slide = pp.ActivePresentation.Slides.Item(i);
						PowerPoint.Shape s = slide.Shapes.Item(j);
						Console.WriteLine("  SLIDE " + slide.SlideIndex + " SHAPE " + s.Name + " " + s.Type + " " + s.Visible + " " + (s.AlternativeText ?? "").Length + " " + System.Text.RegularExpressions.Regex.Match(s.AlternativeText ?? "", "<lu [^>]*>").Value);
					}
			}
		}

		private static void SelectFirst(AddInHost host)
		{
			if (host.Application is Word.Application word)
			{
				object replace = true;
				foreach (Word.Shape s in word.ActiveDocument.Shapes)
					if (!string.IsNullOrEmpty(s.AlternativeText)) { s.Select(ref replace); Console.WriteLine("SELECTED " + s.Name); return; }
			}
			else
			{
				var pp = (PowerPoint.Application)host.Application;
				for (int i = 1; i <= pp.ActivePresentation.Slides.Count; i++)
					for (int j = 1; j <= pp.ActivePresentation.Slides.Item(i).Shapes.Count; j++)
					{
						PowerPoint.Shape s = pp.ActivePresentation.Slides.Item(i).Shapes.Item(j);
						if (!string.IsNullOrEmpty(s.AlternativeText)) { pp.ActivePresentation.Slides.Item(i).Select(); s.Select(); Console.WriteLine("SELECTED " + s.Name); return; }
					}
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void Scratch(string app)
		{
			if (Environment.GetEnvironmentVariable("J17APP") != app) return;
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				Settings(server);
				using (AddInHost host = app == "word" ? AddInHost.StartWord() : AddInHost.StartPowerPoint())
				{
					MozartDialog main = Browse(host, dialogs);
					Run(main, "Regional Sales", "_runButtonGrid");
					Dump(host, dialogs, "grid");
					Run(main, "Regional Sales", "_runButtonChart");
					Dump(host, dialogs, "chart");
					Run(main, "Regional Sales", "_runButtonGridChart");
					Dump(host, dialogs, "gridchart");
					main.Hide();
					host.Click("moiRefreshButton");
					Dump(host, dialogs, "refresh all");
					SelectFirst(host);
					host.ContextClick("moiRefreshReport");
					Dump(host, dialogs, "refresh one");
					SelectFirst(host);
					host.ContextClick("moiClearReportData");
					Dump(host, dialogs, "clear data");
					SelectFirst(host);
					host.ContextClick("moiClearReport");
					Dump(host, dialogs, "clear");
					host.Click("moiReportsButton");
					var list = (ReportListDialog)Application.OpenForms.Cast<Form>().First(f => f is ReportListDialog);
					ListView items = Dialogs.Find<ListView>(Dialogs.Find<Control>(list, "_reportInfoControl"), "_reportInfoList");
					Console.WriteLine("LIST " + string.Join(",", items.Items.Cast<ListViewItem>().Select(i => i.Text)));
					items.Items[0].Selected = true;
					Dialogs.Find<ToolStripMenuItem>(list, "_reportsMenuGoTo").PerformClick();
					Dump(host, dialogs, "goto");
					Dialogs.Find<ToolStripMenuItem>(list, "_reportsMenuRefreshReport").PerformClick();
					Dump(host, dialogs, "dialog refresh");
					Dialogs.Find<ToolStripMenuItem>(list, "_editMenuDelete").PerformClick();
					Dump(host, dialogs, "dialog delete");
					SelectFirst(host);
					host.ContextClick("moiDeleteReport");
					Dump(host, dialogs, "delete");
				}
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void Scratch2(string app)
		{
			if (Environment.GetEnvironmentVariable("J17APP") != app) return;
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				Settings(server);
				using (AddInHost host = app == "word" ? AddInHost.StartWord() : AddInHost.StartPowerPoint())
				{
					MozartDialog main = Browse(host, dialogs);
					Run(main, "Regional Sales", "_runButtonGrid");
					Run(main, Environment.GetEnvironmentVariable("J17R") ?? "Regional Sales", "_runButtonGrid");
					Dump(host, dialogs, "two");
					if (host.Application is Word.Application word)
					{
						foreach (Word.Shape s in word.ActiveDocument.Shapes) Console.WriteLine("  SIZE " + s.Name + " " + s.Left + "," + s.Top + " " + s.Width + "x" + s.Height);
						object replace = true; foreach (Word.Shape s in word.ActiveDocument.Shapes) { s.Select(ref replace); s.Delete(); break; }
					}
					else
					{
						var pp = (PowerPoint.Application)host.Application;
						Console.WriteLine("  SLIDE SIZE " + pp.ActivePresentation.PageSetup.SlideWidth + "x" + pp.ActivePresentation.PageSetup.SlideHeight);
						for (int i = 1; i <= pp.ActivePresentation.Slides.Count; i++)
							for (int j = 1; j <= pp.ActivePresentation.Slides.Item(i).Shapes.Count; j++)
							{ PowerPoint.Shape s = pp.ActivePresentation.Slides.Item(i).Shapes.Item(j); Console.WriteLine("  SIZE " + s.Name + " " + s.Left + "," + s.Top + " " + s.Width + "x" + s.Height); }
						PowerPoint.Slide slide = pp.ActivePresentation.Slides.Item(2);
						slide.Select(); slide.Shapes.Item(1).Select(); slide.Shapes.Item(1).Delete();
					}
					Dump(host, dialogs, "deleted one");
					main.Hide();
					host.Click("moiRefreshButton");
					Dump(host, dialogs, "refresh all");
				}
				using (AddInHost host = app == "word" ? AddInHost.StartWord() : AddInHost.StartPowerPoint())
				{
					if (host.Application is Word.Application word) { object no = false, m = Type.Missing; word.ActiveDocument.Close(ref no, ref m, ref m); Console.WriteLine("DOCS " + word.Documents.Count); }
					else { ((PowerPoint.Application)host.Application).ActivePresentation.Close(); }
					MozartDialog main = Browse(host, dialogs);
					Run(main, "Regional Sales", "_runButtonGrid");
					Dump(host, dialogs, "no document");
				}
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void Scratch3(string app)
		{
			if (Environment.GetEnvironmentVariable("J17APP") != app) return;
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				Settings(server);
				using (AddInHost host = app == "word" ? AddInHost.StartWord() : AddInHost.StartPowerPoint())
				{
					if (host.Application is Word.Application word) { object no = false, m = Type.Missing; word.ActiveDocument.Close(ref no, ref m, ref m); Console.WriteLine("DOCS " + word.Documents.Count); }
					else { ((PowerPoint.Application)host.Application).ActivePresentation.Close(); }
					MozartDialog main = Browse(host, dialogs);
					Run(main, "Regional Sales", "_runButtonGrid");
					Dump(host, dialogs, "no document");
					Console.WriteLine("UNEXPECTED " + string.Join(",", dialogs.Unexpected));
				}
			}
		}
	}
}
