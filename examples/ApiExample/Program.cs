// API example: another program that drives the add-in through its public API, BelraBex.MOIOffice (IMOIOffice and
// the IMOI* object model), the way a macro or an outside program does. It starts a (stand-in) Excel with a workbook,
// initializes the API with it, connects to a project of the server, lists a folder, runs a report into the sheet,
// refreshes it, finds it by cell, deletes it, and prints the cells and every status code on the way.
//
//   mono ApiExample.exe http://127.0.0.1:PORT [report name]
//
// The address is the server's; the web services path is the client's default one (MSTRWS's own URL). The add-in's
// message boxes (e.g. the server's licence warning on connect) are printed and answered with OK, as a person would.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelraBex;
using MozartAddIn.EVRELORWebServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace ApiExample
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			string server = args.Length > 0 ? args[0].TrimEnd('/') : "http://127.0.0.1:8080";
			string reportName = args.Length > 1 ? args[1] : "Regional Sales";

			var excel = new Excel.Application();
			excel.Workbooks.Add();
			var office = new MOIOffice();
			EnumMOIErrorStatus status;
			var answerer = new Timer { Interval = 500 };
			answerer.Tick += (sender, e) => AnswerMessageBoxes();
			answerer.Start();

			// Before Initialize the document's reports are out of reach.
			office.RefreshAllReports(false, false, false, out status);
			Console.WriteLine("RefreshAllReports before Initialize: " + status);

			// The settings: the server's address with the web services path of the client's default URL (the setting is
			// cleared first, as MSTRWS takes it when set).
			ConfigOptions options;
			office.GetConfigOptions(out options);
			options.LoadFromFile();
			options.WebServicesURL = string.Empty;
			options.WebServicesURL = server + new Uri(new MSTRWS().Url).AbsolutePath;

			try
			{
				office.Initialize(excel, out status);
			}
			catch (Exception e)
			{
				Console.WriteLine("Initialize failed (" + e.GetType().Name + "): " + e.Message);
				return 1;
			}
			Console.WriteLine("Initialize: " + status);

			ProjectSources sources;
			office.GetProjectSources(out sources);
			for (int i = 0; sources != null && i < sources.Count; i++)
				Console.WriteLine("Project source: " + sources.Item(i).ProjectSourceName + " on " + sources.Item(i).ServerName);

			Project project;
			status = office.Connect("bi-server-1", "Sales Server", "No Such Project", "jsmith", "Sales2024", EnumMWSAuthMode.MWSStandard, out project);
			Console.WriteLine("Connect to \"No Such Project\": " + status + " (" + office.GetErrorMessage(status) + ")");
			status = office.Connect("bi-server-1", "Sales Server", "Sales Analysis", "jsmith", "Sales2024", EnumMWSAuthMode.MWSStandard, out project);
			Console.WriteLine("Connect to \"Sales Analysis\": " + status);
			if (status != EnumMOIErrorStatus.MOISuccess)
				return 1;

			ObjectInfos contents;
			project.GetFolderContents(project.SharedReportsFolderPath, project.SharedReportsFolderID, out contents);
			Console.WriteLine("Folder " + project.SharedReportsFolderPath + ":");
			ObjectInfo report = null;
			for (int i = 0; i < contents.Count; i++)
			{
				ObjectInfo info = contents.Item(i);
				Console.WriteLine("  " + info.Type + " " + info.ObjectName + " (" + info.ObjectID + ")");
				if (info.ObjectName == reportName)
					report = info;
			}
			if (report == null)
			{
				Console.WriteLine("No report " + reportName);
				return 1;
			}

			ReportLocation location;
			Prompts prompts;
			report.ExecuteAndDisplayInExcel(false, string.Empty, "Sheet1", "A1", false, true, EnumMOIDisplayType.MOIDisplayGrid, false, false, out location, out prompts, out status);
			Console.WriteLine("ExecuteAndDisplayInExcel " + report.ObjectName + ": " + status);
			PrintCells(excel);

			((Excel.Worksheet)excel.ActiveSheet).Range["C3"].Value2 = 0;
			office.RefreshAllReports(false, false, false, out status);
			Console.WriteLine("RefreshAllReports: " + status + ", C3 = " + ((Excel.Worksheet)excel.ActiveSheet).Range["C3"].Value2);

			// The placed report is known by the id of its place in the workbook (the persisted element), not by the
			// location ExecuteAndDisplayInExcel handed back.
			ReportingElement found = office.FindReportAtCell("Sheet1", "B3");
			Console.WriteLine("FindReportAtCell Sheet1!B3: " + (found == null ? "none" : found.Name + " (" + found.Guid + ")"));
			Console.WriteLine("FindReportAtCell Sheet1!F30: " + (office.FindReportAtCell("Sheet1", "F30") == null ? "none" : "found"));
			if (found != null)
			{
				office.DeleteDisplayedElement(found.Guid, true);
				Console.WriteLine("DeleteDisplayedElement " + found.Guid);
			}
			ReportLocations left;
			office.GetPersistedReportLocations(out left);
			Console.WriteLine("Reports left in the workbook: " + left.Count);
			PrintCells(excel);

			project.Disconnect();
			office.Uninitialize();
			return 0;
		}

		/// <summary>Prints and closes the message boxes the add-in shows (they run their own modal loop, which ticks the timer).</summary>
		private static void AnswerMessageBoxes()
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
			{
				// Mono's message box keeps its text in a private field.
				FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				Console.WriteLine("  [message box] " + box.Text + ": " + (text == null ? string.Empty : text.GetValue(box)));
				box.DialogResult = DialogResult.OK;
			}
		}

		private static void PrintCells(Excel.Application excel)
		{
			var sheet = (Excel.Worksheet)excel.ActiveSheet;
			object[,] values = sheet.UsedRange.Value2 as object[,];
			Console.WriteLine("Cells of " + sheet.Name + ":" + (values == null ? " (none)" : string.Empty));
			if (values == null)
				return;
			for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
				Console.WriteLine("  " + string.Join(" | ", Enumerable.Range(values.GetLowerBound(1), values.GetLength(1)).Select(c => Convert.ToString(values[r, c]))));
		}
	}
}
