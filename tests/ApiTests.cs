/*
 * Drives the public API the way an outside program would and checks the results in the sheet. Each
 * test calls NewOffice to write a fresh settings folder, reset KernelState and open a new Excel
 * with one workbook, then builds a new MOIOffice. Most tests also start a StandInServer and a
 * Dialogs capture inside using blocks, so both are disposed when the test ends. Connect asserts
 * that Initialize and Connect both succeed. Tests read results through Cell, which returns a
 * cell's Value2, and the settings folder is always written before the MOIOffice is created.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelraBex;
using MozartAddIn.EVRELORWebServices;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
	/// <summary>
	/// The public API for other programs (BelraBex.MOIOffice and the IMOI* object model), called as such a program
	/// calls it: initialize with a host (API1), connect and browse (API2), run a report into the sheet (API3), work on
	/// the placed reports (API4); and the statuses its error paths return.
	/// </summary>
	public class ApiTests
	{
		/// <summary>A new Excel with one workbook and the API as a new process has it, its settings pointing at the server.</summary>
		private static MOIOffice NewOffice(StandInServer server, out Excel.Application excel, params string[] settings)
		{
			TestSettings.NewFolder();
			TestSettings.Write(new[] { "MozartAddIn.EVRELORWebServices.mstrws", server == null ? "http://127.0.0.1:9/" : server.WebServicesURL }.Concat(settings).ToArray());
			KernelState.Reset();
			excel = new Excel.Application();
			excel.Workbooks.Add();
			return new MOIOffice();
		}

		/// <summary>Initializes the API with the Excel and connects to the project "Sales Analysis" as Jane Smith.</summary>
		private static Project Connect(MOIOffice office, Excel.Application excel, string login = "jsmith", string password = "Sales2024")
		{
			office.Initialize(excel, out EnumMOIErrorStatus status);
			Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
			Assert.Equal(EnumMOIErrorStatus.MOISuccess, office.Connect("bi-server-1", "Sales Server", "Sales Analysis", login, password, EnumMWSAuthMode.MWSStandard, out Project project));
			return project;
		}

		/// <summary>
		/// ObjectInfos is indexed from 0, so this yields Item(0) through Item(Count - 1) in order.
		/// That lets LINQ select and compare the names.
		/// </summary>
		private static IEnumerable<ObjectInfo> Items(ObjectInfos infos) => Enumerable.Range(0, infos.Count).Select(infos.Item);

		private static ObjectInfo SharedReport(Project project, string name)
		{
			project.GetFolderContents(project.SharedReportsFolderPath, project.SharedReportsFolderID, out ObjectInfos contents);
			// First throws InvalidOperationException when the shared reports folder holds no
			// object with this name. A missing report therefore fails the test right here.
			return Items(contents).First(o => o.ObjectName == name);
		}

		/// <summary>Runs "Regional Sales" into Sheet1!A1 as a grid, or as the given display type.</summary>
		private static void RunRegionalSales(Project project, EnumMOIDisplayType displayType = EnumMOIDisplayType.MOIDisplayGrid)
		{
			// The location and prompts outputs are discarded. Callers only need the success status
			// and the cells the run wrote.
			SharedReport(project, "Regional Sales").ExecuteAndDisplayInExcel(false, "", "Sheet1", "A1", false, true, displayType, false, false,
				out ReportLocation location, out Prompts prompts, out EnumMOIErrorStatus status);
			Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
		}

		/// <summary>
		/// An empty cell gives null, and the deletion and failed-execution tests rely on that.
		/// </summary>
		private static object Cell(Excel.Application excel, string address) => ((Excel.Worksheet)excel.ActiveSheet).Range[address].Value2;

		[Fact]
		public void InitializeBindsTheApiToTheHostWithTheUsersSettings()
		{
			using (var server = StandInServer.Start())
			{
				// The extra setting lets the test check below that GetConfigOptions returns what
				// the user's settings hold.
				MOIOffice office = NewOffice(server, out Excel.Application excel, "Excel Fetch Initial Rows", "250");
				office.Initialize(excel, out EnumMOIErrorStatus status);
				Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
				Assert.True(office.IsInitialized());
				office.GetConfigOptions(out ConfigOptions options);
				Assert.Equal(250, options.ExcelFetchInitialRowSize);
				office.GetPromptAnswers(out PromptAnswers answers);
				Assert.Equal(0, answers.Count);
				office.Uninitialize();
			}
		}

		[Fact]
		public void OfflineInitializeNeedsNoServer()
		{
			MOIOffice office = NewOffice(null, out Excel.Application excel);
			office.OfflineInitialize(excel, out EnumMOIErrorStatus status);
			Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
			Assert.True(office.IsInitialized());
		}

		[Fact]
		public void ConnectOpensTheProjectAndBrowsesItsFolders()
		{
			using (var server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				Project project = Connect(office, excel);
				// The server refuses the Office client's licence; the connect goes on as the client is written to.
				Assert.Contains(dialogs.Messages, m => m.Contains("Licence compliance check failed"));
				office.GetProjectSources(out ProjectSources sources);
				Assert.Equal("Sales Server", sources.Item(0).ProjectSourceName);

				project.GetFolderContents(project.SharedReportsFolderPath, project.SharedReportsFolderID, out ObjectInfos contents);
				// Assert.Equal on sequences also checks order, so the folder contents must come
				// back in exactly this order.
				Assert.Equal(new[] { "Products", "Monthly Sales Detail", "Regional Sales", "Sales by Region and Category", "Sales Dashboard", "Sales Overview" },
					Items(contents).Select(o => o.ObjectName));

				var restrictions = new Restrictions();
				restrictions.Add(new Restriction { Flag = EnumMWSSearchRestriction.MWSNamePattern, Value = "Category*" });
				var types = new ObjectTypes();
				types.Add(EnumMWSObjectType.MWSReport);
				// The wildcard flag makes "Category*" a name pattern, and the recursive root flag
				// searches below the root folder. Exactly one report is expected to match.
				project.SearchObjects(restrictions, types, EnumMWSSearchFlags.MWSRootRecursive | EnumMWSSearchFlags.MWSNameWildCard, out ObjectInfos found);
				Assert.Equal(new[] { "Category Summary 2024" }, Items(found).Select(o => o.ObjectName));

				project.GetHistoryList(out HistoryItems history);
				Assert.Equal(0, history.Count);
			}
		}

		[Fact]
		public void ExecuteAndDisplayWritesTheReportIntoTheSheetAndItsXmlDisplaysAgain()
		{
			// A GUID-named folder per run keeps XML files from other runs out of it. The Single
			// call below needs exactly one saved file.
			string xmlFolder = Path.Combine(Path.GetTempPath(), "belrabex-tests", "xml-" + System.Guid.NewGuid().ToString("N"));
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel, "Save Report XML", "True", "Save Report XML Path", xmlFolder);
				RunRegionalSales(Connect(office, excel));
				Assert.Equal("Year", Cell(excel, "A2"));
				Assert.Equal("Revenue", Cell(excel, "C1"));
				// Converting to double accepts the year whether the cell holds it as a number or
				// as text.
				Assert.Equal(2021.0, System.Convert.ToDouble(Cell(excel, "A3")));
				Assert.Equal(258913.34, Cell(excel, "C3"));
				Assert.Equal(6399.0, Cell(excel, "D18"));

				string xmlFile = Directory.GetFiles(xmlFolder, "Regional Sales*.xml").Single();
				// Displaying the saved XML at H1 moves the grid 7 columns right. The value from C3
				// lands in J3, and D18 becomes K18, as the asserts below check.
				office.DisplayReportXMLFileInExcel(xmlFile, "Sheet1", "H1", false, true, EnumMOIDisplayType.MOIDisplayGrid, false, false, out EnumMOIErrorStatus status);
				Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
				Assert.Equal(258913.34, Cell(excel, "J3"));
				Assert.Equal(6399.0, Cell(excel, "K18"));
			}
		}

		[Fact]
		public void AnExecutedReportDisplayedAsAPivotTableSumsItsMetricsAsTheAddInsOwnRunDoes()
		{
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				RunRegionalSales(Connect(office, excel), EnumMOIDisplayType.MOIDisplayPivotTable);
				Assert.Equal("Sum of Revenue", Cell(excel, "B4"));
				Assert.Equal(1108579.7, Cell(excel, "B5"));
				// The total is a sum of doubles, so it is compared to 2 decimal places rather than
				// exactly.
				Assert.Equal(4810817.49, (double)Cell(excel, "B9"), 2);
			}
		}

		[Fact]
		public void PlacedReportIsFoundRefreshedAndDeleted()
		{
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				RunRegionalSales(Connect(office, excel));
				office.GetPersistedReportLocations(out ReportLocations locations);
				Assert.Equal(1, locations.Count);

				ReportingElement report = office.FindReportAtCell("Sheet1", "B3");
				Assert.Equal("Regional Sales", report.Name);
				Assert.Null(office.FindReportAtCell("Sheet1", "F30"));

				((Excel.Worksheet)excel.ActiveSheet).Range["C3"].Value2 = 0;
				office.RefreshAllReports(false, false, false, out EnumMOIErrorStatus status);
				Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
				Assert.Equal(258913.34, Cell(excel, "C3"));
				office.RefreshDisplayedElement(report.Guid, false, false, false, out status);
				Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);

				// Deleting with true also clears the report's cells. C3 then reads null, and no
				// persisted elements remain.
				office.DeleteDisplayedElement(report.Guid, true);
				office.GetPersistedReportingElements(out ReportingElements left);
				Assert.Equal(0, left.Count);
				Assert.Null(Cell(excel, "C3"));
			}
		}

		[Fact]
		public void CallsBeforeInitializeReportApplicationNotInitialized()
		{
			// No settings, Excel or Initialize call here. Only the kernel state is reset, so every
			// call below runs with the API uninitialized.
			KernelState.Reset();
			var office = new MOIOffice();
			office.RefreshAllReports(false, false, false, out EnumMOIErrorStatus status);
			Assert.Equal(EnumMOIErrorStatus.MOIApplicationNotInitialized, status);
			new ObjectInfo().ExecuteAndDisplayDocument(out status);
			Assert.Equal(EnumMOIErrorStatus.MOIApplicationNotInitialized, status);
			Assert.Null(office.FindReportAtCell("Sheet1", "A1"));
		}

		[Fact]
		public void WrongProjectOrServerNamesAreNotFound()
		{
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				office.Initialize(excel, out EnumMOIErrorStatus status);
				Assert.Equal(EnumMOIErrorStatus.MOIProjectNotFound, office.Connect("bi-server-1", "Sales Server", "No Such Project", "jsmith", "Sales2024", EnumMWSAuthMode.MWSStandard, out Project project));
				// A failed Connect returns a null project along with the status.
				Assert.Null(project);
				Assert.Equal(EnumMOIErrorStatus.MOIProjectSourceNotFound, office.Connect("no-such-server", "No Such Source", "Sales Analysis", "jsmith", "Sales2024", EnumMWSAuthMode.MWSStandard, out project));
			}
		}

		[Fact]
		public void ASavedPromptAnswerTheServerRefusesIsNotSaved()
		{
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				// The guest may not save personal prompt answers, so the server refuses the answer.
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				Project project = Connect(office, excel, "guest", "guest");
				SharedReport(project, "Sales by Region and Category").ExecuteAndDisplayInExcel(false, "", "Sheet1", "A1", false, true, EnumMOIDisplayType.MOIDisplayGrid, false, false,
					out ReportLocation location, out Prompts prompts, out EnumMOIErrorStatus status);
				Assert.Equal(EnumMOIErrorStatus.MOIPromptAnswerRequired, status);
				var answer = new SavedPromptAnswer(EnumPromptAnswerReuse.PromptAnswerReuseList) { Prompt = prompts.Item(0), Name = "Big sellers" };
				Assert.False(answer.Save());
			}
		}

		[Fact]
		public void AReportIdThatDoesNotExistFailsToExecute()
		{
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				office.Initialize(excel, out EnumMOIErrorStatus status);
				var report = new Report();
				// Initializing with an ID the server has no report for still succeeds. The failure
				// only shows when the report is executed.
				report.Initialize("bi-server-1", EnumMWSAuthMode.MWSStandard, "Sales Analysis", "jsmith", "Sales2024", "00000000000000000000000000000000", "Missing", out status);
				Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
				report.ExecuteAndDisplayInExcel(false, "", "Sheet1", "A1", false, true, EnumMOIDisplayType.MOIDisplayGrid, false, false, out ReportLocation location, out Prompts prompts, out status);
				Assert.Equal(EnumMOIErrorStatus.MOIErrorExecutingReport, status);
				// The failed run leaves the target cell empty.
				Assert.Null(Cell(excel, "A1"));

				// Refreshing by the same ID, which is not a displayed element, reports the same
				// execution error.
				office.RefreshDisplayedElement("00000000000000000000000000000000", false, false, false, out status);
				Assert.Equal(EnumMOIErrorStatus.MOIErrorExecutingReport, status);
			}
		}

		[Fact]
		public void AReportServicesDocumentInitializedWithoutANameTakesItsIdAndEachRunHasItsOwnFlags()
		{
			using (var server = StandInServer.Start())
			using (new Dialogs())
			{
				MOIOffice office = NewOffice(server, out Excel.Application excel);
				office.Initialize(excel, out EnumMOIErrorStatus status);
				var document = new RSDocument();
				// Passing null as the name makes the document take its ID as DocumentName, which
				// is checked next.
				document.Initialize("bi-server-1", EnumMWSAuthMode.MWSStandard, "Sales Analysis", "jsmith", "Sales2024", "346162AEAF96AFDE9F12E0DAFD3CBA95", null, out status);
				Assert.Equal(EnumMOIErrorStatus.MOISuccess, status);
				Assert.Equal("346162AEAF96AFDE9F12E0DAFD3CBA95", document.DocumentName);

				// A placed document runs the same instance again on refresh: a no-cache run leaves no flag to the next one.
				var instance = new RSDocumentInstance(document);
				instance.Execute(false, false, false, null, true, false);
				// The flags are a bit mask, so the test masks out the no-cache bit alone. It is
				// set after the no-cache run and cleared again by the following run on the same
				// instance.
				Assert.NotEqual((EnumMWSRSExecutionFlags)0, instance.ExecutionFlags & EnumMWSRSExecutionFlags.MWSRSNoCache);
				instance.Execute(false, false, false, null, false, false);
				Assert.Equal((EnumMWSRSExecutionFlags)0, instance.ExecutionFlags & EnumMWSRSExecutionFlags.MWSRSNoCache);
			}
		}
	}
}
