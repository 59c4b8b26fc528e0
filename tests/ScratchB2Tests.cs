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
	public class ScratchB2Tests
	{
		[Fact]
		public void PivotDefault()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				TestSettings.NewFolder();
				TestSettings.Write(Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0", "Logging", "True", "Log File Path", "/tmp/b2/log");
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
					foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
						item.Selected = item.Text == "Regional Sales";
					Dialogs.Find<ToolStripMenuItem>(main, "_runButtonPivotTable").PerformClick();
					foreach (Excel.Worksheet s in host.Excel.ActiveWorkbook.Worksheets)
					{
						object v = s.UsedRange.Value2;
						Console.WriteLine("SHEET " + s.Name + " pivots " + ((Excel.PivotTables)s.PivotTables()).Count);
						if (v is object[,] cells)
							for (int r = 1; r <= Math.Min(cells.GetLength(0), 6); r++)
								Console.WriteLine(string.Join("|", Enumerable.Range(1, cells.GetLength(1)).Select(c => Convert.ToString(cells[r, c]))));
					}
					Console.WriteLine("MSG " + string.Join(" // ", dialogs.Messages));
				}
			}
		}
	}
}
