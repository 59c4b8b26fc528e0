/*
 * Runs the add-in end to end inside Excel, driving it through ribbon clicks, dialog answers and
 * menu items against a local test server, then checks the workbook, the settings file and the
 * kernel's state. Most tests take the same path: Load writes a fresh settings folder and starts
 * Excel, Browse queues the connect answer and opens the main dialog, and Run or Open selects a
 * list item and acts on it. Tests that restart Excel share the settings folder and the Dialogs
 * record between sessions, which is how they check that values survive unload. Row and Rows read
 * the used range back as text for comparison.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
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
		/// <summary>
		/// The password that Browse and the login dialogs type by default, so all tests connect
		/// with the same credentials unless they pass others.
		/// </summary>
		private const string Password = "Sales2024";

		/// <summary>Loads the add-in into Excel with settings of its own pointing at the server; the user has refused the upgrade.</summary>
		private static AddInHost Load(StandInServer server, params string[] settings)
		{
			// A fresh settings folder per test keeps one test's saved options and connections from
			// reaching the next.
			TestSettings.NewFolder();
			// Settings go in as alternating name and value pairs: the server URL and upgrade
			// entries come first, followed by the caller's pairs, and all are written before Excel
			// starts so the add-in loads with them.
			TestSettings.Write(new[] { Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0" }.Concat(settings).ToArray());
			return AddInHost.StartExcel();
		}

		/// <summary>Clicks the add-in's main button, connects through the dialogs and returns the main dialog.</summary>
		private static MozartDialog Browse(AddInHost host, Dialogs dialogs, string login = "jsmith", string password = Password)
		{
			// The answer is queued before the click because the click opens the connect dialog,
			// which needs its answer at once.
			dialogs.AnswerConnect(login, password);
			host.Click("moiOfficeButton");
			// After a successful connect the kernel holds the main dialog, which the caller uses
			// to drive all later steps.
			return Kernel.ApplicationAssistant.MozartDialog;
		}

		/// <summary>Selects a report of the folder list and clicks one of the Run button's items.</summary>
		private static void Run(MozartDialog main, string report, string runItem)
		{
			// Selecting the matching items and deselecting every other one clears any earlier
			// selection; if no item has that text, nothing ends up selected.
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == report;
			// The item's click runs the selected report in the way that button item names.
			Dialogs.Find<ToolStripMenuItem>(main, runItem).PerformClick();
		}

		/// <summary>
		/// Texts are returned in the list's current display order, so tests that don't depend on
		/// sorting order them first.
		/// </summary>
		private static string[] Texts(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

		private static Excel.Worksheet Sheet(AddInHost host, string name) =>
			host.Excel.ActiveWorkbook.Worksheets.Cast<Excel.Worksheet>().FirstOrDefault(s => s.Name == name);

		/// <summary>A row of a sheet's used range as text.</summary>
		private static string Row(Excel.Worksheet sheet, int row)
		{
			// Value2 of a multi-cell range is a 1-based two-dimensional array whose rows and
			// columns are counted from the top-left cell of the used range, not from the sheet's
			// A1.
			object[,] cells = (object[,])sheet.UsedRange.Value2;
			// Empty cells become empty strings, and the invariant culture prints 258913.34 with a
			// dot, so a header row with an empty corner cell reads "|Metrics|Revenue|Units".
			return string.Join("|", Enumerable.Range(1, cells.GetLength(1)).Select(c => Convert.ToString(cells[row, c], System.Globalization.CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Counts only the rows of the used range, so rows above or below the written data are not
		/// included.
		/// </summary>
		private static int Rows(Excel.Worksheet sheet) => sheet.UsedRange.Rows.Count;

		/// <summary>Opens a folder of the folder list as a user does, by double-clicking it.</summary>
		private static void Open(MozartDialog main, string folder)
		{
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == folder;
			// A double-click opens whichever item is selected at that moment, so the selection
			// loop above must run first.
			Dialogs.DoubleClick(main, "_detailsFolder");
		}

		[Fact]
		public void LoadBuildsTheRibbonAndToolbarAndUnloadSavesSettingsAndConnections()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				string ribbon;
				using (AddInHost host = Load(server))
				{
					// The ribbon XML is read while the add-in is loaded but checked after unload,
					// together with the settings that unload writes.
					ribbon = host.AddIn.GetCustomUI("Microsoft.Excel.Workbook");
					Microsoft.Office.Core.CommandBars bars = host.Excel.CommandBars;
					// The toolbar must exist under its localized name and hold at least one
					// control.
					Assert.Contains(Enumerable.Range(1, bars.Count).Select(i => bars[i]), b => b.Name == Utils.GetEVRELOROfficeString("MOZ_TOOLBAR_NAME", Utils.ProductName) && b.Controls.Count > 0);
					Browse(host, dialogs);
					// The option is changed during the session so that the check after unload
					// shows that unload saves it.
					Kernel.ConfigOptions.MaximumConcurrentReports = 3;
				}
				Assert.Contains("id=\"moiOfficeButton\"", ribbon);
				Assert.Equal("3", TestSettings.Read(Names.MAXIMUM_CONCURRENT_REPORTS));
				Assert.Contains("login=\"jsmith\"", File.ReadAllText(TestSettings.FilePath));

				// Excel starts again without Load, so it reads the same folder the first session
				// wrote.
				using (AddInHost host = AddInHost.StartExcel())
				{
					Assert.Equal(3, Kernel.ConfigOptions.MaximumConcurrentReports);
					// The last connection is looked up by name, which shows that the saved
					// connection list is loaded back.
					Assert.Equal("jsmith", Kernel.ConnectionInfos.FindConnection(ConfigOptions.LastConnection).Login);
				}
			}
		}

		[Fact]
		public void WithoutASettingsFileTheDefaultsAreUsedAndWritten()
		{
			// No settings are written, so the add-in starts with no settings file at all.
			TestSettings.NewFolder();
			using (AddInHost host = AddInHost.StartExcel())
			{
				Assert.Equal(5, Kernel.ConfigOptions.MaximumConcurrentReports);
				Assert.Equal(EnumDefaultView.SHARED_REPORTS, ConfigOptions.DefaultView);
			}
			// Read after unload, because the default is written to the new file only then.
			Assert.Equal("SHARED_REPORTS", TestSettings.Read(Names.DEFAULT_VIEW));
		}

		[Fact]
		public void SetupWritesTheWebServicesUrlItsDialogTookBesideTheInstallersOwnParameters()
		{
			TestSettings.NewFolder();
			// The kernel's state is reset before the installer runs, so its work does not depend
			// on earlier tests.
			KernelState.Reset();
			const string url = "http://bi.example.com/MicroStrategyWS/MSTRWS.asmx";
			var installer = new MozartKernel.MozartInstaller();
			// As the setup's custom action runs it, its command line parsed as .NET does (Mono keeps the "/" in the keys):
			// the framework's own parameters, then the dialog's text box.
			installer.Context = new System.Configuration.Install.InstallContext();
			installer.Context.Parameters["installtype"] = "notransaction";
			installer.Context.Parameters["action"] = "install";
			installer.Context.Parameters["logfile"] = Path.Combine(Path.GetTempPath(), "setup.log");
			installer.Context.Parameters["assemblypath"] = typeof(Kernel).Assembly.Location;
			// Sits beside the framework's own keys, as the setup dialog's text box would supply
			// it.
			installer.Context.Parameters["url"] = url;
			// The saved-state dictionary starts empty; the installer's effect is checked only
			// through the settings file.
			installer.Install(new System.Collections.Hashtable());
			Assert.Equal(url, TestSettings.Read(Names.WEB_SERVICES_URL));
		}

		[Fact]
		public void AnOptionTheServerSettingsLockOverridesTheUsersValue()
		{
			// Both options get server values, but only Default View has a restriction with
			// enable="0".
			const string serverSettings = "<configuration><appSettings><add key=\"Default View\" value=\"HISTORY_LIST\"/><add key=\"Maximum Concurrent Reports\" value=\"9\"/></appSettings>"
				+ "<restrictions><restriction id=\"Default View\" enable=\"0\"/></restrictions></configuration>";
			// The callback writes the server settings file into the server's data folder before
			// the server starts serving it.
			using (StandInServer server = StandInServer.Start(data => { Directory.CreateDirectory(Path.Combine(data, "resources", "Office")); File.WriteAllText(Path.Combine(data, "resources", "Office", "moimain.dll.config"), serverSettings); }))
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server, Names.DEFAULT_VIEW, "MY_REPORTS", Names.MAXIMUM_CONCURRENT_REPORTS, "4"))
			{
				// The connect dialog is cancelled, yet the assertions below show the server
				// settings are applied on the click anyway.
				dialogs.On<ConnectDialog>(d => Dialogs.Click(d, "_cancelButton"));
				host.Click("moiOfficeButton");
				// The locked option takes the server's HISTORY_LIST over the user's MY_REPORTS,
				// while the unlocked Maximum Concurrent Reports keeps the user's 4 rather than the
				// server's 9.
				Assert.Equal(EnumDefaultView.HISTORY_LIST, ConfigOptions.DefaultView);
				Assert.False(ConfigOptions.EnableConfigOption(Names.DEFAULT_VIEW));
				Assert.Equal(4, Kernel.ConfigOptions.MaximumConcurrentReports);
			}
		}

		[Fact]
		public void ConnectShowsTheLicenceErrorGoesOnAndDisconnects()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				Project project = Kernel.ApplicationAssistant.ActiveProject;
				// The licence message is shown, but the connection and the main dialog still go
				// ahead.
				Assert.Contains(dialogs.Messages, m => m.Contains("Licence compliance"));
				Assert.True(project.IsConnected);
				Assert.True(main.Visible);

				// Any connect dialog that appears while disconnecting is cancelled, so the test
				// does not block.
				dialogs.On<ConnectDialog>(d => Dialogs.Click(d, "_cancelButton"));
				Dialogs.Find<ToolStripMenuItem>(main, "_fileMenuDisconnectProject").PerformClick();
				Assert.False(project.IsConnected);
				// Disconnecting clears the active project and hides the main dialog.
				Assert.Null(Kernel.ApplicationAssistant.ActiveProject);
				Assert.False(main.Visible);
			}
		}

		[Fact]
		public void TheLastProjectConnectsAgainAfterTheLoginDialog()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				using (AddInHost host = Load(server))
				{
					Browse(host, dialogs);
					// Set during the first session, so unload saves it for the second one.
					ConfigOptions.AutoConnectLastProject = true;
				}
				using (AddInHost host = AddInHost.StartExcel())
				{
					// On the automatic reconnect only the password is typed into the login dialog.
					dialogs.On<LoginDialog>(d => { Dialogs.Type(d, "_passwordText", Password); Dialogs.Click(d, "_okButton"); });
					host.Click("moiOfficeButton");
					Assert.Contains("LoginDialog", dialogs.Shown);
					// Shown spans both sessions of the same Dialogs, so this single connect dialog
					// is the one from the first session's Browse; none appears on the reconnect.
					Assert.Equal(1, dialogs.Shown.Count(f => f == "ConnectDialog"));
					Assert.Equal("Sales Analysis", Kernel.ApplicationAssistant.ActiveProject.ProjectName);
					Assert.True(Kernel.ApplicationAssistant.ActiveProject.IsConnected);
				}
			}
		}

		[Fact]
		public void AWrongPasswordIsRefusedAndNothingConnects()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				// A wrong password for a valid login, answered through the normal connect dialog.
				dialogs.AnswerConnect("jsmith", "wrong");
				host.Click("moiOfficeButton");
				Assert.Contains(dialogs.Messages, m => m.Contains("Login failure"));
				Assert.Null(Kernel.ApplicationAssistant.ActiveProject);
			}
		}

		[Fact]
		public void AWindowsLoginSourceAsksForTheWebServerLoginUntilItIsRight()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				// Handlers are queued in order, one per credentials dialog: wrong, right, right;
				// the foreach variable is new on each pass, so each lambda types its own password.
				foreach (string password in new[] { "wrong", Password, Password })
					dialogs.On<CredentialsDialog>(d => { Dialogs.Type(d, "_userNameText", "jsmith"); Dialogs.Type(d, "_passwordText", password); Dialogs.Click(d, "_okButton"); });
				// No login or password is given, because this project source asks for web server
				// credentials through the credentials dialog instead.
				dialogs.AnswerConnect(null, null, "Workgroup Server");
				host.Click("moiOfficeButton");
				// All three queued answers are used, the wrong one included.
				Assert.Equal(3, dialogs.Shown.Count(f => f == "CredentialsDialog"));
				Assert.Equal("Workgroup Server", Kernel.ApplicationAssistant.ActiveProject.ProjectSource.ProjectSourceName);
				Assert.True(Kernel.ApplicationAssistant.ActiveProject.IsConnected);
			}
		}

		[Fact]
		public void TheMainDialogBrowsesSharedReportsMyReportsAndFolders()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				ListView details = Dialogs.Find<ListView>(main, "_detailsFolder");
				// Sorted before comparing, since the list's own order depends on the view's
				// sorting.
				Assert.Equal(new[] { "Monthly Sales Detail", "Products", "Regional Sales", "Sales by Region and Category", "Sales Dashboard", "Sales Overview" }, Texts(details).OrderBy(t => t));

				Dialogs.Find<ToolStripMenuItem>(main, "_viewMenuMyReports").PerformClick();
				Assert.Equal(new[] { "Shortcut to Sales Dashboard" }, Texts(details));

				// The view returns to shared reports so that the Products folder is in the list to
				// open.
				Dialogs.Find<ToolStripMenuItem>(main, "_viewMenuSharedReports").PerformClick();
				Open(main, "Products");
				Assert.Equal(new[] { "Archive", "Category Summary 2024", "Product Returns" }, Texts(details).OrderBy(t => t));
				// Opening a folder in the list also selects its node in the folder tree.
				Assert.Equal("Products", Dialogs.Find<TreeView>(main, "_folderTree").SelectedNode.Text);
			}
		}

		[Fact]
		public void SortingTheFolderListByNameKeepsFoldersFirstInBothDirections()
		{
			// The main dialog's name column sorts this way, folders being the rows whose icon is at or below 3.
			ListView list = new ListView();
			// Gives the list a window handle before the items are added and sorted.
			list.CreateControl();
			list.Items.Add("Category Summary 2024", 4);
			list.Items.Add("Archive", 0);
			list.Items.Add("Product Returns", 4);
			// Threshold 3 marks Archive, whose icon is 0, as a folder, and the Category and
			// Product rows with icon 4 as reports.
			Utils.SortListViewColumns(list, 0, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, true, 3);
			Assert.Equal(new[] { "Archive", "Category Summary 2024", "Product Returns" }, Texts(list));
			// The same call a second time reverses the direction: Archive stays first and the
			// reports follow in descending order.
			Utils.SortListViewColumns(list, 0, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, true, 3);
			Assert.Equal(new[] { "Archive", "Product Returns", "Category Summary 2024" }, Texts(list));
		}

		[Fact]
		public void AnEmptyFolderListsNothing()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				// This login connects to a project whose My Reports folder is empty.
				MozartDialog main = Browse(host, dialogs, "guest", "guest");
				Dialogs.Find<ToolStripMenuItem>(main, "_viewMenuMyReports").PerformClick();
				Assert.Empty(Dialogs.Find<ListView>(main, "_detailsFolder").Items);
				// Exactly one message appears across connecting and browsing the empty folder.
				Assert.Single(dialogs.Messages);
			}
		}

		[Fact]
		public void ARunReportFillsASheetAndTheSavedWorkbookFindsItAgain()
		{
			// A unique name in its own temp subfolder keeps saved workbooks from different runs
			// apart.
			string book = Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N") + ".xlsx");
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				using (AddInHost host = Load(server))
				{
					Run(Browse(host, dialogs), "Regional Sales", "_runButtonGrid");
					Excel.Worksheet sheet = Sheet(host, "Regional Sales");
					// Eighteen rows in total: two header rows, with data starting at row 3.
					Assert.Equal(18, Rows(sheet));
					Assert.Equal("|Metrics|Revenue|Units", Row(sheet, 1));
					Assert.Equal("2021|Central|258913.34|4745", Row(sheet, 3));
					Assert.Equal("2024|West|346340.12|6399", Row(sheet, 18));
					Assert.Equal("$#,##0.00", (string)sheet.Range["C3"].NumberFormat);
					Assert.Equal("#,##0", (string)sheet.Range["D18"].NumberFormat);
					// The add-in keeps its record of placed reports on a very hidden sheet.
					Assert.Equal(Excel.XlSheetVisibility.xlSheetVeryHidden, Sheet(host, "Mozart Reports").Visible);
					// A workbook name covers the whole grid, 18 rows by 4 columns.
					Assert.Contains(host.Excel.ActiveWorkbook.Names.Cast<Excel.Name>(), n => n.RefersTo.ToString() == "='Regional Sales'!$A$1:$D$18");
					host.Excel.ActiveWorkbook.SaveAs(book);
				}
				using (AddInHost host = AddInHost.StartExcel())
				{
					// Opening the saved book in a new Excel lets the add-in list the reports it
					// placed there.
					host.Excel.Workbooks.Open(book);
					Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
					Assert.Equal(1, placed.Count);
					Assert.Equal("Regional Sales", placed.Item(0).Name);
				}
			}
		}

		[Fact]
		public void CsvGridChartGridAndChartAndPivotTablePlaceTheirParts()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				Run(main, "Regional Sales", "_runButtonQuickGrid");
				Excel.Worksheet csv = (Excel.Worksheet)host.Excel.ActiveSheet;
				// The quick grid has one header row, so its 16 data rows end at row 17, and its
				// currency values arrive as formatted text.
				Assert.Equal(17, Rows(csv));
				Assert.Equal("Year|Region|Revenue|Units", Row(csv, 1));
				Assert.Equal("2024|West|$346,340.12|6399", Row(csv, 17));

				Run(main, "Regional Sales", "_runButtonChart");
				Excel.Worksheet chart = (Excel.Worksheet)host.Excel.ActiveSheet;
				Assert.Equal(1, ((Excel.ChartObjects)chart.ChartObjects()).Count);
				// A chart-only run leaves no cell values, so the sheet's Value2 is null.
				Assert.Null(chart.UsedRange.Value2);

				Run(main, "Regional Sales", "_runButtonGridChart");
				Excel.Worksheet gridChart = (Excel.Worksheet)host.Excel.ActiveSheet;
				Assert.Equal(Excel.XlSheetVisibility.xlSheetVisible, gridChart.Visible);
				Assert.Equal(1, ((Excel.ChartObjects)gridChart.ChartObjects()).Count);
				// The grid-and-chart run writes the full 18-row grid as well as one chart.
				Assert.Equal("2024|West|346340.12|6399", Row(gridChart, 18));

				Run(main, "Regional Sales", "_runButtonPivotTable");
				Excel.Worksheet pivot = (Excel.Worksheet)host.Excel.ActiveSheet;
				Assert.Equal(1, ((Excel.PivotTables)pivot.PivotTables()).Count);
				// Row 3 of the pivot table holds the 2021 totals of both measures.
				Assert.Equal("2021|1108579.7|20448", Row(pivot, 3));
			}
		}

		[Fact]
		public void AChartTakesTheKindAndSizeOfTheReportsGraph()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				Open(main, "Products");
				Run(main, "Category Summary 2024", "_runButtonChart");
				// ChartObjects is 1-based, so Item(1) is the first chart on the active sheet.
				Excel.ChartObject chart = ((Excel.ChartObjects)((Excel.Worksheet)host.Excel.ActiveSheet).ChartObjects()).Item(1);
				// The chart type follows the report's graph kind.
				Assert.Equal(Excel.XlChartType.xlBarClustered, chart.Chart.ChartType);
				// The graph's 480 x 320 pixels at the screen's 96 dots per inch.
				Assert.Equal(360, chart.Width, 2);
				// Height follows the same conversion as width: 320 pixels × 0.75 gives 240.
				Assert.Equal(240, chart.Height, 2);
			}
		}

		[Fact]
		public void ADualAxisChartPutsTheUpperHalfOfItsSeriesOnTheSecondaryAxis()
		{
			using (StandInServer server = StandInServer.Start(data =>
			{
				// The report's definition is edited before the server starts, so it serves the
				// dual-axis kind.
				string file = Path.Combine(data, "reports", "regional-sales.xml");
				File.WriteAllText(file, File.ReadAllText(file).Replace("kind=\"column\"", "kind=\"dual-axis column\""));
			}))
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				Run(main, "Regional Sales", "_runButtonChart");
				Excel.Chart chart = ((Excel.ChartObjects)((Excel.Worksheet)host.Excel.ActiveSheet).ChartObjects()).Item(1).Chart;
				Excel.SeriesCollection series = (Excel.SeriesCollection)chart.SeriesCollection();
				// Of Revenue and Units, the second goes to the secondary axis and the first stays on the primary one.
				Assert.Equal(2, series.Count);
				// SeriesCollection is also 1-based, so Item(1) is Revenue and Item(2) is Units.
				Assert.Equal(Excel.XlAxisGroup.xlPrimary, series.Item(1).AxisGroup);
				Assert.Equal(Excel.XlAxisGroup.xlSecondary, series.Item(2).AxisGroup);
			}
		}

		[Fact]
		public void WithExcelsOwnStylesOffAStyleIsAppliedByTheGridFormatter()
		{
			using (StandInServer server = StandInServer.Start())
			using (AddInHost host = Load(server, Names.USE_STYLES, "False"))
			{
				var css = new System.Xml.XmlDocument();
				css.LoadXml("<fmt><css class=\"Header\"><prs n=\"FormattingFont\"><pr n=\"Name\" v=\"Arial\"/><pr n=\"Bold\" v=\"-1\"/><pr n=\"Color\" v=\"0\"/></prs></css></fmt>");
				var formatting = new OfficeAdapters.AdapterDisplay.ExcelFormatting();
				// The formatter must accept the fmt element and its Header class before ApplyStyle
				// can find that class.
				Assert.True(formatting.GridFormatter.Load(css.DocumentElement));
				Excel.Range cell = host.ActiveSheet.Range["B2"];
				// The style is applied to a single cell, B2, on the active sheet.
				Assert.True(formatting.ApplyStyle("Header", cell));
				Assert.Equal("Arial", (string)cell.Font.Name);
				Assert.True((bool)cell.Font.Bold);
			}
		}

		[Fact]
		public void WithExcelsOwnStylesOnAPatternedStyleBecomesAWorkbookStyleWithThatPattern()
		{
			using (StandInServer server = StandInServer.Start())
			using (AddInHost host = Load(server))
			{
				var css = new System.Xml.XmlDocument();
				css.LoadXml("<css class=\"Band\"><prs n=\"FormattingPatterns\"><pr n=\"PatternStyle\" v=\"11\"/><pr n=\"FillColor\" v=\"65535\"/></prs></css>");
				var style = new TalriVo.StyleDefinition();
				Assert.True(style.LoadEVRELORXml(css.DocumentElement.CreateNavigator()));
				var styles = new TalriVo.StyleDefinitions();
				styles.Add(style);
				var manager = new StyleManagementTools.StylesManager();
				manager.SetExcelConnection(host.Excel.ActiveWorkbook, "Sheet1", "A1");
				// The mapping returns, for each class, the name of the workbook style made for it
				// under the given prefix.
				Assert.True(manager.CreateMapping(styles, "Moz.Test", out var names));
				Excel.Style made = host.Excel.ActiveWorkbook.Styles[names["Band"]];
				Assert.Equal((int)Excel.XlPattern.xlPatternHorizontal, (int)made.Interior.Pattern);
				// A style added separately shows that ApplyTo sets the same pattern as the mapping
				// does.
				Excel.Style other = host.Excel.ActiveWorkbook.Styles.Add("Other");
				Assert.True(style.ApplyTo(ref other));
				Assert.Equal((int)Excel.XlPattern.xlPatternHorizontal, (int)other.Interior.Pattern);
			}
		}

		[Fact]
		public void RunToPdfWritesTheReportsRowsToAPdfFileInTheTempFolder()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				// The start time lets the search below pick only a file this run wrote.
				DateTime start = DateTime.Now;
				// No PDF reader is registered here: the add-in says so and its status dialog stays open after the run.
				dialogs.On<GetPDFReaderDialog>(d => Dialogs.Click(d, "_cancelButton"));
				dialogs.CloseStatusWhenDone();
				Run(main, "Regional Sales", "_runButtonPDF");
				// Single fails if no new PDF or more than one new PDF matches the name pattern.
				string file = Directory.GetFiles(Path.GetTempPath(), "Regional Sales_*.pdf").Single(f => File.GetLastWriteTime(f) >= start);
				string pdf = File.ReadAllText(file);
				File.Delete(file);
				// Checks the PDF header, then the rows as padded text with currency and thousands
				// formatting.
				Assert.StartsWith("%PDF-", pdf);
				Assert.Contains("(2021  Central  $258,913.34  4,745) '", pdf);
				Assert.Contains("(2024  West     $346,340.12  6,399) '", pdf);
			}
		}

		[Fact]
		public void AReportWithNoRowsAndOneBiggerThanADataWindow()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				MozartDialog main = Browse(host, dialogs);
				Run(main, "Monthly Sales Detail", "_runButtonGrid");
				Excel.Worksheet big = Sheet(host, "Monthly Sales Detail");
				// 1202 rows, read in full; the last data row is checked to confirm the end of the
				// report arrived.
				Assert.Equal(1202, Rows(big));
				Assert.Equal("2024|Dec|West|Toys|4776.39|199|1050.81", Row(big, 1202));

				Open(main, "Products");
				Run(main, "Product Returns", "_runButtonGrid");
				// An empty report still shows its own message and leaves a two-row sheet.
				Assert.Contains(dialogs.Messages, m => m.Contains("'Product Returns' returned no data"));
				Assert.Equal(2, Rows(Sheet(host, "Product Returns")));
			}
		}

		[Theory]
		[InlineData("<a href=\"http://intra/east\">East region</a>")]
		[InlineData("<a href=http://intra/east>East region</a>")]
		[InlineData("<a href=http://intra/east>East</a>")]
		[InlineData("http://intra/east")]
		public void AHyperlinkCellOfTheReportXmlKeepsItsAddressAndShowsItsText(string anchor)
		{
			var cell = new XmlDocument();
			cell.AppendChild(cell.CreateElement("mv")).InnerText = anchor;
			((XmlElement)cell.DocumentElement).SetAttribute("sm", ((int)XmlProcessing.EnumMSTRXMLDataType.HYPERLINK).ToString());
			var data = new XmlProcessing.MSTRXMLData(false);
			Assert.True(data.Evaluate(cell.DocumentElement.CreateNavigator()));
			// Every form of anchor, quoted, unquoted or a bare address, yields the same address.
			Assert.Equal("http://intra/east", data.GetProperty("hyperlink"));
			// Expected text is what follows the first '>', without "</a>"; a bare URL has no '>',
			// so IndexOf gives -1 and Substring(0) keeps the whole URL.
			Assert.Equal(anchor.Substring(anchor.IndexOf('>') + 1).Replace("</a>", ""), data.Value);
		}
	}
}
