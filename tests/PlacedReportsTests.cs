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
	public class PlacedReportsTests
	{
		private static AddInHost Load(StandInServer server, params string[] settings)
		{
			TestSettings.NewFolder();
			TestSettings.Write(new[] { Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0", Names.LOGGING, "True", Names.LOG_FILE_PATH, "/tmp/j16/log" }.Concat(settings).ToArray());
			return AddInHost.StartExcel();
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
			Console.WriteLine("== " + step + " msgs: " + string.Join(" / ", dialogs.Messages) + " shown " + string.Join(",", dialogs.Shown) + " unexpected " + string.Join(",", dialogs.Unexpected));
			dialogs.Messages.Clear();
			dialogs.Shown.Clear();
			foreach (Excel.Worksheet sheet in host.Excel.ActiveWorkbook.Worksheets)
			{
				object[,] v = sheet.UsedRange.Value2 as object[,];
				Console.WriteLine(" sheet " + sheet.Name + " " + sheet.Visible + " rows " + (v == null ? 0 : v.GetLength(0)));
				if (v != null && sheet.Visible == Excel.XlSheetVisibility.xlSheetVisible)
					for (int r = 1; r <= Math.Min(4, v.GetLength(0)); r++)
						Console.WriteLine("   " + string.Join("|", Enumerable.Range(1, v.GetLength(1)).Select(c => Convert.ToString(v[r, c]))));
			}
		}

		private static void Revenue(string data, string from, string to)
		{
			string file = Path.Combine(data, "reports", "regional-sales.xml");
			File.WriteAllText(file, File.ReadAllText(file).Replace(from, to));
		}

		[Fact]
		public void Scratch()
		{
			string book = "/tmp/j16/book.xlsx";
			using (var dialogs = new Dialogs())
			{
				using (StandInServer server = StandInServer.Start())
				using (AddInHost host = Load(server))
				{
					MozartDialog main = Browse(host, dialogs);
					Run(main, "Regional Sales", "_runButtonGrid");
					Dump(host, dialogs, "grid");
					main.Hide();
					host.Excel.ActiveWorkbook.SaveAs(book);
				}
				KernelState.Reset();
				using (StandInServer server = StandInServer.Start(d => Revenue(d, "258913.34", "111.11")))
				using (AddInHost host = Load(server))
				{
					dialogs.On<LoginDialog>(d => { Console.WriteLine("login dlg"); Dialogs.Type(d, "_passwordText", "Sales2024"); Dialogs.Click(d, "_okButton"); });
					host.Excel.Workbooks.Open(book);
					Dump(host, dialogs, "open");
					host.Click("moiRefreshButton");
					Dump(host, dialogs, "refresh all");
					host.ActiveSheet.Range["C3"].Value2 = 0;
					host.Click("moiRefreshMenuReexecuteAll");
					Dump(host, dialogs, "reexecute all");
					host.ActiveSheet.Range["C3"].Value2 = 0;
					host.Click("moiRefreshMenuRepromptAll");
					Dump(host, dialogs, "reprompt all");
					host.ActiveSheet.Range["B3"].Select();
					host.ActiveSheet.Range["C3"].Value2 = 0;
					host.ContextClick("moiRefreshReport");
					Dump(host, dialogs, "refresh one");
					host.ActiveSheet.Range["C3"].Value2 = 0;
					host.ContextClick("moiReexecuteReport");
					Dump(host, dialogs, "reexecute one");
					host.ActiveSheet.Range["C3"].Value2 = 0;
					host.ContextClick("moiRepromptReport");
					Dump(host, dialogs, "reprompt one");
					host.ContextClick("moiSmartTagReport");
					Dump(host, dialogs, "smart tag");
					dialogs.On<SmartTagAliasDialog>(d => { Console.WriteLine("alias dlg"); Dialogs.Type(d, "_aliasCombo", "Regions"); Dialogs.Click(d, "_okButton"); });
					host.ContextClick("moiSmartTagAliasReport");
					Dump(host, dialogs, "smart tag alias");
					Console.WriteLine(File.ReadAllText(Utils.GetSmartTagXMLFilePath()));
					dialogs.On<PropertiesDialog>(d => { Console.WriteLine("props dlg"); d.Close(); });
					host.ContextClick("moiReportProperties");
					Dump(host, dialogs, "props");
					host.Click("moiReportsButton");
					var list = (ReportListDialog)Application.OpenForms.Cast<Form>().First(f => f is ReportListDialog);
					ListView items = Dialogs.Find<ListView>(Dialogs.Find<Control>(list, "_reportInfoControl"), "_reportInfoList");
					Console.WriteLine("LIST " + string.Join(",", items.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + string.Join("/", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text)))));
					list.Hide();
					host.ContextClick("moiClearReportData");
					Dump(host, dialogs, "clear data");
					host.ContextClick("moiClearReport");
					Dump(host, dialogs, "clear");
					host.ContextClick("moiDeleteReport");
					Dump(host, dialogs, "delete");
				}
			}
		}
	}
}
