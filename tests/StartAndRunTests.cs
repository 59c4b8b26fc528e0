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
	/// <summary>
	/// The add-in's start and its core jobs in Excel, as a user runs them from the ribbon against the stand-in server:
	/// load and unload (A0), connect (J1), browse the main dialog (J2), run a report into the workbook (J4).
	/// </summary>
	public class StartAndRunTests
	{
		private const string Password = "Sales2024";

		/// <summary>Loads the add-in into Excel with settings of its own pointing at the server; the user has refused the upgrade.</summary>
		private static AddInHost Load(StandInServer server, params string[] settings)
		{
			TestSettings.NewFolder();
			TestSettings.Write(new[] { Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0" }.Concat(settings).ToArray());
			return AddInHost.StartExcel();
		}

		/// <summary>Answers the connect dialog: the project source, the login, Get Projects, the project, OK (Cancel when none is listed).</summary>
		private static void AnswerConnect(Dialogs dialogs, string password)
		{
			dialogs.On<ConnectDialog>(d =>
			{
				Dialogs.Find<ListView>(d, "_projectSourceList").Items[0].Selected = true;
				Dialogs.Type(d, "_loginIDText", "jsmith");
				Dialogs.Type(d, "_passwordText", password);
				Dialogs.Click(d, "_getProjectsButton");
				ListViewItem project = Dialogs.Find<ListView>(d, "_projectList").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == "Sales Analysis");
				if (project == null)
				{
					Dialogs.Click(d, "_cancelButton");
					return;
				}
				project.Selected = true;
				Dialogs.Click(d, "_okButton");
			});
		}

		/// <summary>Clicks the add-in's main button, connects through the dialogs and returns the main dialog.</summary>
		private static MozartDialog Browse(AddInHost host, Dialogs dialogs)
		{
			AnswerConnect(dialogs, Password);
			host.Click("moiOfficeButton");
			return Kernel.ApplicationAssistant.MozartDialog;
		}

		/// <summary>Selects a report of the folder list and clicks one of the Run button's items.</summary>
		private static void Run(MozartDialog main, string report, string runItem)
		{
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == report;
			Dialogs.Find<ToolStripMenuItem>(main, runItem).PerformClick();
		}

		private static string[] Texts(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

		private static Excel.Worksheet Sheet(AddInHost host, string name) =>
			host.Excel.ActiveWorkbook.Worksheets.Cast<Excel.Worksheet>().FirstOrDefault(s => s.Name == name);

		[Fact]
		public void LoadBuildsTheRibbonAndUnloadSavesSettingsAndConnections()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				string ribbon;
				using (AddInHost host = Load(server))
				{
					ribbon = host.AddIn.GetCustomUI("Microsoft.Excel.Workbook");
					Browse(host, dialogs);
					Kernel.ConfigOptions.MaximumConcurrentReports = 3;
				}
				Assert.Contains("id=\"moiOfficeButton\"", ribbon);
				Assert.Equal("3", TestSettings.Read(Names.MAXIMUM_CONCURRENT_REPORTS));
				Assert.Contains("login=\"jsmith\"", File.ReadAllText(TestSettings.FilePath));

				using (AddInHost host = AddInHost.StartExcel())
				{
					Assert.Equal(3, Kernel.ConfigOptions.MaximumConcurrentReports);
					Assert.NotNull(Kernel.ConnectionInfos.FindConnection(ConfigOptions.LastConnection));
				}
			}
		}
	}
}
