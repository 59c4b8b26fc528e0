using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelraBex;
using MineVio;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Names = BelraBex.ConfigOptions.ConfigOptionNames;

namespace Tests
{
	public class J16Scratch
	{
		private static void Dump(AddInHost host, Dialogs dialogs, string step)
		{
			Console.WriteLine("== " + step + " msgs: " + string.Join(" / ", dialogs.Messages) + " shown " + string.Join(",", dialogs.Shown) + " unexpected " + string.Join(",", dialogs.Unexpected));
			dialogs.Messages.Clear();
			dialogs.Shown.Clear();
			foreach (Excel.Worksheet sheet in host.Excel.ActiveWorkbook.Worksheets)
			{
				object[,] v = sheet.UsedRange.Value2 as object[,];
				Console.WriteLine(" sheet " + sheet.Name + " " + sheet.Visible + " rows " + (v == null ? 0 : v.GetLength(0)) + " charts " + ((Excel.ChartObjects)sheet.ChartObjects()).Count + " pivots " + ((Excel.PivotTables)sheet.PivotTables()).Count + " shapes " + sheet.Shapes.Count);
				if (v != null && sheet.Visible == Excel.XlSheetVisibility.xlSheetVisible)
					for (int r = 1; r <= Math.Min(3, v.GetLength(0)); r++)
						Console.WriteLine("   " + string.Join("|", Enumerable.Range(1, v.GetLength(1)).Select(c => Convert.ToString(v[r, c]))));
			}
			foreach (Excel.Name n in host.Excel.ActiveWorkbook.Names) Console.WriteLine(" name " + n.Name + " " + n.RefersTo);
		}

		[Fact]
		public void Scratch()
		{
			if (Environment.GetEnvironmentVariable("J16SCRATCH") == null) return;
			using (var dialogs = new Dialogs())
			using (StandInServer server = StandInServer.Start(d => { string project = Path.Combine(d, "projects", "sales-analysis.xml"); File.WriteAllText(project, File.ReadAllText(project).Replace("\"MWSCSVFormatFlags\" value=\"0\"", "\"MWSCSVFormatFlags\" value=\"1\"")); }))
			{
				TestSettings.NewFolder();
				string log = "/tmp/j16/log" + Guid.NewGuid().ToString("N").Substring(0, 6);
				Console.WriteLine("LOG " + log);
				TestSettings.Write(Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0", Names.LOGGING, "True", Names.LOG_FILE_PATH, log);
				using (AddInHost host = AddInHost.StartExcel())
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
					MozartDialog main = Kernel.ApplicationAssistant.MozartDialog;
					foreach (string run in (Environment.GetEnvironmentVariable("J16RUNS") ?? "_runButtonGrid").Split(','))
					{
						foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
							item.Selected = item.Text == (Environment.GetEnvironmentVariable("J16NAME") ?? "Regional Sales");
						dialogs.On<LayoutSelectDialog>(d => Dialogs.Click(d, "_okButton"));
						if (run == "_runButton") Dialogs.Find<ToolStripSplitButton>(main, "_runButton").PerformButtonClick(); else
						Dialogs.Find<ToolStripMenuItem>(main, run).PerformClick();
					}
					main.Hide();
					Dump(host, dialogs, "placed");
					foreach (Excel.Worksheet sheet in host.Excel.ActiveWorkbook.Worksheets)
						if (sheet.Visible == Excel.XlSheetVisibility.xlSheetVisible && sheet.UsedRange.Value2 is object[,])
							sheet.Range["C3"].Value2 = 0;
					host.Click("moiRefreshButton");
					Dump(host, dialogs, "refresh all");
					foreach (string step in (Environment.GetEnvironmentVariable("J16CTX") ?? "").Split(',').Where(x => x.Length > 0))
					{
						host.ActiveSheet.Range["B3"].Select();
						Console.WriteLine("ACTIVE " + host.ActiveSheet.Name);
						host.ContextClick(step);
						Dump(host, dialogs, step);
					}
					host.Click("moiReportsButton");
					var list = (ReportListDialog)typeof(OfficeAdapters.ApplicationAssistant).GetField("_reportListDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Kernel.ApplicationAssistant);
					ListView items = Dialogs.Find<ListView>(Dialogs.Find<Control>(list, "_reportInfoControl"), "_reportInfoList");
					foreach (ListViewItem i in items.Items)
						Console.WriteLine("LIST " + string.Join("/", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text)));
					foreach (string step in (Environment.GetEnvironmentVariable("J16STEPS") ?? "").Split(',').Where(x => x.Length > 0))
					{
						foreach (ListViewItem i in items.Items) i.Selected = true;
						if (step == "_editMenuProperties") dialogs.On<PropertiesDialog>(d => { Console.WriteLine("props " + d._propertyGrid.SelectedObjects.Length); Dialogs.Click(d, "_OKButton"); });
						if (step == "_smartTagMenuSmartTagAliasReport") dialogs.On<SmartTagAliasDialog>(d => { Dialogs.Type(d, "_aliasCombo", "Regions"); Dialogs.Click(d, "_okButton"); });
						Dialogs.Find<ToolStripMenuItem>(list, step).PerformClick();
						Dump(host, dialogs, step);
						Console.WriteLine("LISTCOUNT " + items.Items.Count);
					}
				}
			}
		}
	
		[Fact]
		public void Scratch2()
		{
			if (Environment.GetEnvironmentVariable("J16SCRATCH2") == null) return;
			string book = "/tmp/j16/book" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xlsx";
			string run = Environment.GetEnvironmentVariable("J16RUNS") ?? "_runButtonGrid";
			using (var dialogs = new Dialogs())
			{
				using (StandInServer server = StandInServer.Start(d => { string project = Path.Combine(d, "projects", "sales-analysis.xml"); File.WriteAllText(project, File.ReadAllText(project).Replace("\"MWSCSVFormatFlags\" value=\"0\"", "\"MWSCSVFormatFlags\" value=\"1\"")); }))
				{
					TestSettings.NewFolder();
					TestSettings.Write(Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0");
					using (AddInHost host = AddInHost.StartExcel())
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
						MozartDialog main = Kernel.ApplicationAssistant.MozartDialog;
						foreach (string r in run.Split(','))
						{
							foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
								item.Selected = item.Text == "Regional Sales";
							Dialogs.Find<ToolStripMenuItem>(main, r).PerformClick();
						}
						main.Hide();
						Dump(host, dialogs, "placed");
						host.Excel.ActiveWorkbook.SaveAs(book);
					}
				}
				KernelState.Reset();
				using (StandInServer server = StandInServer.Start(d =>
				{
					string project = Path.Combine(d, "projects", "sales-analysis.xml"); File.WriteAllText(project, File.ReadAllText(project).Replace("\"MWSCSVFormatFlags\" value=\"0\"", "\"MWSCSVFormatFlags\" value=\"1\""));
					string file = Path.Combine(d, "reports", "regional-sales.xml");
					string text = File.ReadAllText(file);
					if (Environment.GetEnvironmentVariable("J16FEWER") != null)
						text = string.Join("\n", text.Split('\n').Where(l => !l.Trim().StartsWith("2021|")));
					else
						text = text.Replace("    2024|West|346340.12|6399", "    2024|West|346340.12|6399\n    2025|Central|1|1\n    2025|East|2|2\n    2025|North|3|3\n    2025|West|4|4");
					File.WriteAllText(file, text);
				}))
				{
					TestSettings.NewFolder();
					string log = "/tmp/j16/log" + Guid.NewGuid().ToString("N").Substring(0, 6);
					Console.WriteLine("LOG " + log);
					TestSettings.Write(Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0", Names.LOGGING, "True", Names.LOG_FILE_PATH, log);
					using (AddInHost host = AddInHost.StartExcel())
					{
						dialogs.On<LoginDialog>(d => { Dialogs.Type(d, "_passwordText", "Sales2024"); Dialogs.Click(d, "_okButton"); });
						host.Excel.Workbooks.Open(book);
						host.Click("moiRefreshButton");
						Dump(host, dialogs, "refreshed");
						foreach (Excel.Worksheet sheet in host.Excel.ActiveWorkbook.Worksheets)
						{
							object[,] v = sheet.UsedRange.Value2 as object[,];
							if (v != null && sheet.Visible != Excel.XlSheetVisibility.xlSheetVeryHidden)
							{
								Console.WriteLine("SHEET " + sheet.Name + " " + sheet.UsedRange.get_Address());
								for (int r = Math.Max(1, v.GetLength(0) - 6); r <= v.GetLength(0); r++)
									Console.WriteLine("   " + r + ": " + string.Join("|", Enumerable.Range(1, v.GetLength(1)).Select(c => Convert.ToString(v[r, c]))));
							}
						}
					}
				}
			}
		}
	}
}
