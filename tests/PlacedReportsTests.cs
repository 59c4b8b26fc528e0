/*
 * Drives the add-in's placed-report actions end to end in a started Excel host against a
 * StandInServer. Each test writes fresh settings, loads the add-in and places a report through the
 * main dialog. It then invokes ribbon buttons, context-menu items or Reports dialog menu items,
 * and checks sheet cells, workbook names and the kernel's list of persisted reports. Dialogs
 * answers the dialogs and messages the add-in shows, and records them so a test can assert nothing
 * unscripted appeared. Tests that reopen a saved workbook call KernelState.Reset between the two
 * hosts, so no kernel state carries over from the first one.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelraBex;
using MineVio;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Names = BelraBex.ConfigOptions.ConfigOptionNames;

namespace Tests
{
	/// <summary>
	/// The jobs on the reports placed in a workbook, as a user runs them from the ribbon, the context menu of a cell
	/// and the Reports dialog: refresh, re-execute and re-prompt all (J8) or the report at the cell (J9), the Reports
	/// dialog (J16), clear and delete (J17), properties (J18), smart tags (J19), go to (J22); and their branches.
	/// Each starts from "Regional Sales" run as a grid into the workbook (J4).
	/// </summary>
	public class PlacedReportsTests
	{
		/// <summary>The Revenue of Central in 2021, as the server first has it and after it changed.</summary>
		private const double Revenue = 258913.34, ChangedRevenue = 111.11;

		/// <summary>
		/// Every host starts from a new settings folder, so no setting leaks in from an earlier
		/// test. The server URL and upgrade pair come first and the caller's pairs are appended, so
		/// extra settings must come as name, value, name, value.
		/// </summary>
		private static AddInHost Load(StandInServer server, params string[] settings)
		{
			TestSettings.NewFolder();
			TestSettings.Write(new[] { Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0" }.Concat(settings).ToArray());
			return AddInHost.StartExcel();
		}

		/// <summary>The server's data with the Revenue of Central in 2021 changed.</summary>
		private static void ChangeRevenue(string data)
		{
			// The revenue is replaced as text in the report's XML file, so both numbers are
			// formatted with the invariant culture; under a culture with a decimal comma the
			// search text would not match and nothing would change.
			string file = Path.Combine(data, "reports", "regional-sales.xml");
			File.WriteAllText(file, File.ReadAllText(file).Replace(Revenue.ToString(System.Globalization.CultureInfo.InvariantCulture), ChangedRevenue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		/// <summary>Connects through the main dialog as jsmith, runs "Regional Sales" (or the given report) as a grid into a new sheet and hides the main dialog.</summary>
		private static Excel.Worksheet Place(AddInHost host, Dialogs dialogs, string runItem = "_runButtonGrid", string report = "Regional Sales")
		{
			// The connect answer is registered before the click that leads to the connect dialog.
			dialogs.AnswerConnect("jsmith", "Sales2024");
			host.Click("moiOfficeButton");
			MozartDialog main = Kernel.ApplicationAssistant.MozartDialog;
			// Selects exactly the item whose text equals the report and deselects every other one;
			// if no item matches, nothing is selected.
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == report;
			// runItem names the run entry: grid by default, or the quick grid or chart entries in
			// other tests.
			Menu(main, runItem);
			main.Hide();
			// The run leaves its new sheet active, which is what the caller gets back.
			return host.ActiveSheet;
		}

		/// <summary>Places the report and saves the workbook; returns its file.</summary>
		private static string PlaceAndSave(StandInServer server)
		{
			// A GUID file name in a shared temp subfolder keeps each test's saved workbook apart.
			string book = Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N") + ".xlsx");
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Place(host, dialogs);
				// Checked before saving, so when a later assertion sees the changed revenue it can
				// only have come from the changed server.
				Assert.Equal(Revenue, C3(host));
				// The host is disposed after SaveAs, closing Excel; the caller reopens the file in
				// a new host.
				host.Excel.ActiveWorkbook.SaveAs(book);
			}
			return book;
		}

		/// <summary>Answers the login dialog the add-in shows when a saved report's project connects again.</summary>
		private static void AnswerLogin(Dialogs dialogs) =>
			dialogs.On<LoginDialog>(d => { Dialogs.Type(d, "_passwordText", "Sales2024"); Dialogs.Click(d, "_okButton"); });

		private static object Cell(AddInHost host, string address) => host.ActiveSheet.Range[address].Value2;

		/// <summary>
		/// Each name is rendered as its name, a space and its formula, e.g. "EVRELOR.Regional_Sales
		/// ='Regional Sales'!$A$1:$D$18", in the order the workbook lists them.
		/// </summary>
		private static string[] WorkbookNames(AddInHost host) => host.Excel.ActiveWorkbook.Names.Cast<Excel.Name>().Select(n => n.Name + " " + (string)n.RefersTo).ToArray();

		private static object C3(AddInHost host) => Cell(host, "C3");

		private static void Menu(Form form, string name) => Dialogs.Find<ToolStripMenuItem>(form, name).PerformClick();

		/// <summary>
		/// Delete tests expect this count to fall to 0; clear tests expect it to stay at 1.
		/// </summary>
		private static int Placed()
		{
			Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
			return placed.Count;
		}

		/// <summary>Opens the Reports dialog from the ribbon and returns it with its list of placed reports.</summary>
		private static ReportListDialog Reports(AddInHost host, out ListView list)
		{
			host.Click("moiReportsButton");
			// The ribbon click gives no handle to the dialog, so it is read from the assistant's
			// private field by reflection; a renamed field makes GetField return null and this
			// line throw.
			var dialog = (ReportListDialog)typeof(OfficeAdapters.ApplicationAssistant).GetField("_reportListDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Kernel.ApplicationAssistant);
			// The list sits inside the _reportInfoControl child, so the lookup goes through that
			// control first.
			list = Dialogs.Find<ListView>(Dialogs.Find<Control>(dialog, "_reportInfoControl"), "_reportInfoList");
			return dialog;
		}

		[Fact]
		public void RefreshReExecuteAndRePromptAllBringTheServersChangedRows()
		{
			string book;
			using (StandInServer server = StandInServer.Start())
				book = PlaceAndSave(server);
			// Without this reset, kernel state from the first host would still be present when the
			// second host opens the saved workbook.
			KernelState.Reset();
			using (StandInServer server = StandInServer.Start(ChangeRevenue))
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				host.Excel.Workbooks.Open(book);
				// Opening alone does not refresh here, so C3 still holds the saved value.
				Assert.Equal(Revenue, C3(host));
				// Refreshing the reopened report connects its project again, which shows a login;
				// the answer must be waiting before the click.
				AnswerLogin(dialogs);
				host.Click("moiRefreshButton");
				Assert.Contains("LoginDialog", dialogs.Shown);
				Assert.Equal(ChangedRevenue, C3(host));
				// D18, the grid's bottom-right cell, is checked too, so the assertions cover both
				// ends of the rewritten grid.
				Assert.Equal(6399.0, Cell(host, "D18"));

				// C3 is zeroed before each of re-execute all and re-prompt all, so each assertion
				// proves that action rewrote the cell and not that an earlier value remained.
				host.ActiveSheet.Range["C3"].Value2 = 0;
				host.Click("moiRefreshMenuReexecuteAll");
				Assert.Equal(ChangedRevenue, C3(host));
				host.ActiveSheet.Range["C3"].Value2 = 0;
				host.ContextClick("moiRepromptAll");
				Assert.Equal(ChangedRevenue, C3(host));
				Assert.Empty(dialogs.Unexpected);
			}
		}

		[Fact]
		public void ASavedWorkbookIsRefreshedOnOpenWhenTheUserSaysYes()
		{
			string book;
			using (StandInServer server = StandInServer.Start())
				book = PlaceAndSave(server);
			KernelState.Reset();
			using (StandInServer server = StandInServer.Start(ChangeRevenue))
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server, Names.REFRESH_ON_OPEN, "True"))
			{
				// Registered before Open, because with refresh-on-open the refresh and its login
				// happen while the workbook opens.
				AnswerLogin(dialogs);
				Excel.Workbook opened = host.Excel.Workbooks.Open(book);
				// The message names the opened file and its one report; the changed revenue below
				// shows the refresh ran after it was answered.
				Assert.Contains(dialogs.Messages, m => m.Contains("'" + Path.GetFileName(book) + "' contains 1 report"));
				Assert.Equal(ChangedRevenue, ((Excel.Worksheet)opened.Worksheets["Regional Sales"]).Range["C3"].Value2);
				Assert.Equal(1, host.Excel.Workbooks[1].Worksheets.Count);
			}
		}

		[Fact]
		public void AChartSizeSavedUnderADecimalCommaIsReadBackUnderADecimalPoint()
		{
			string book = Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N") + ".xlsx");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Both the current thread and the default for new threads are set to German, so
			// anything formatted while the report is placed and saved uses a decimal comma.
			CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				using (StandInServer server = StandInServer.Start())
				using (var dialogs = new Dialogs())
				using (AddInHost host = Load(server, Names.EXCEL_CHART_WIDTH, "150.5"))
				{
					Place(host, dialogs);
					host.Excel.ActiveWorkbook.SaveAs(book);
				}
			}
			finally
			{
				// Restored in finally so a failed placement cannot leave later tests running in
				// German; null clears the default for new threads.
				CultureInfo.DefaultThreadCurrentCulture = null;
				Thread.CurrentThread.CurrentCulture = culture;
			}
			KernelState.Reset();
			using (StandInServer server = StandInServer.Start())
			using (AddInHost host = Load(server))
			{
				// This host runs under the restored culture, so the width saved under German
				// formatting is read back under this one.
				host.Excel.Workbooks.Open(book);
				Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
				// 150.5 is exact in binary, so comparing with the float setting needs no
				// tolerance.
				Assert.Equal(150.5f, placed.Item(0).DisplaySettings.ExcelDisplaySettings.GraphFixedWidth);
			}
		}

		[Fact]
		public void TheReportAtTheSelectedCellIsRefreshedAndNoOtherCell()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				// The report stored across two cells of its row, as a longer earlier version of it was kept: the shorter
				// one the refresh stores leaves no piece of it behind.
				Excel.Range stored = host.Excel.ActiveWorkbook.Worksheets.Cast<Excel.Worksheet>().Single(s => s.Name == "Mozart Reports").Range["A2"];
				string xml = (string)stored.Value2;
				// The first 100 characters stay in A2 and the rest moves to B2, which needs the
				// stored XML to be longer than 100 characters.
				stored.Value2 = xml.Substring(0, 100);
				stored.Offset[0, 1].Value2 = xml.Substring(100);
				sheet.Range["C3"].Value2 = 0;
				// B3 lies inside the report's range A1:D18, so the context-menu action finds this
				// report.
				sheet.Range["B3"].Select();
				host.ContextClick("moiRefreshReport");
				Assert.Equal(Revenue, C3(host));
				// One placed report after the refresh: the stored copy was replaced, not added to.
				Assert.Equal(1, Placed());
				sheet.Range["C3"].Value2 = 0;
				host.ContextClick("moiReexecuteReport");
				Assert.Equal(Revenue, C3(host));

				sheet.Range["C3"].Value2 = 0;
				// F30 is outside A1:D18, so no report is found and C3 keeps its 0.
				sheet.Range["F30"].Select();
				host.ContextClick("moiRefreshReport");
				// Value2 comes back as a boxed number, so it is converted before comparing with
				// 0.0.
				Assert.Equal(0.0, Convert.ToDouble(C3(host)));
			}
		}

		[Fact]
		public void TheReportsDialogListsRefreshesClearsAndDeletesThePlacedReports()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server, Names.REPORT_LIST_DIALOG_HEIGHT, "400"))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				ReportListDialog reports = Reports(host, out ListView list);
				// The dialog opens at the height it saved last.
				Assert.Equal(400, reports.Height);
				ListViewItem item = list.Items.Cast<ListViewItem>().Single();
				// Only the first six columns are compared; they include the sheet name, the
				// top-left cell A1 and the grid's size of 18 rows by 4 columns, which is A1:D18.
				Assert.Equal(new[] { "Regional Sales", "", "Regional Sales", "A1", "18", "4" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(6).Select(s => s.Text));

				sheet.Range["C3"].Value2 = 0;
				// The dialog's menu items act on the items selected in the list.
				item.Selected = true;
				Menu(reports, "_reportsMenuRefreshReport");
				Assert.Equal(Revenue, C3(host));

				list.Items[0].Selected = true;
				Menu(reports, "_editMenuClearData");
				// Clearing data empties the values but leaves the row labels, such as Central in
				// B3.
				Assert.Null(C3(host));
				Assert.Equal("Central", Cell(host, "B3"));

				list.Items[0].Selected = true;
				Menu(reports, "_editMenuDelete");
				// The confirmation is answered by the Dialogs helper; the empty list, the zero
				// count and the empty B3 show the delete went through and cleared the cells too.
				Assert.Contains(dialogs.Messages, m => m.Contains("Delete the selected report"));
				Assert.Empty(list.Items);
				Assert.Equal(0, Placed());
				Assert.Null(Cell(host, "B3"));
			}
		}

		[Fact]
		public void ClearClearDataAndDeleteFromTheContextMenu()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				sheet.Range["B3"].Select();
				// B3 is selected first so the context-menu actions find the report at that cell.
				host.ContextClick("moiClearReportData");
				Assert.Null(C3(host));
				Assert.Equal("Central", Cell(host, "B3"));
				Assert.Equal("Revenue", Cell(host, "C1"));

				host.ContextClick("moiClearReport");
				// After clearing the whole report the sheet is empty, yet it stays placed and can
				// still be deleted below.
				Assert.Null(sheet.UsedRange.Value2);
				Assert.Equal(1, Placed());

				host.ContextClick("moiDeleteReport");
				Assert.Contains(dialogs.Messages, m => m.Contains("Delete the selected report"));
				Assert.Equal(0, Placed());
			}
		}

		[Fact]
		public void ClearDataRefreshAndDeleteOfOneReportLeaveTheOtherReportsNameAndCells()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				// The second report goes onto a sheet of its own; its cells are kept to check that
				// nothing below touches them.
				Excel.Worksheet other = Place(host, dialogs, report: "Monthly Sales Detail");
				object cells = other.UsedRange.Value2;

				sheet.Activate();
				sheet.Range["B3"].Select();
				// Clears only the data of the first report while the other is placed.
				host.ContextClick("moiClearReportData");
				host.Excel.ActiveWorkbook.SaveAs(Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N") + ".xlsx"));
				host.ContextClick("moiRefreshReport");
				Assert.Equal(Revenue, C3(host));
				// Placing Regional Sales again makes sheet "Regional Sales1" with the name suffix
				// ".1", as the expected names show.
				Excel.Worksheet again = Place(host, dialogs);
				object againCells = again.UsedRange.Value2;
				// Monthly Sales Detail spans A1:G1202 and each Regional Sales grid A1:D18.
				string[] named = { "EVRELOR.Monthly_Sales_Detail ='Monthly Sales Detail'!$A$1:$G$1202", "EVRELOR.Regional_Sales ='Regional Sales'!$A$1:$D$18", "EVRELOR.Regional_Sales.1 ='Regional Sales1'!$A$1:$D$18" };
				Assert.Equal(named, WorkbookNames(host));

				sheet.Activate();
				sheet.Range["B3"].Select();
				host.ContextClick("moiRefreshReport");
				// Refreshing the first report leaves all three names unchanged.
				Assert.Equal(named, WorkbookNames(host));
				host.ContextClick("moiDeleteReport");
				// Deleting the first report removes only its own name; the ".1" copy and the other
				// report keep theirs.
				Assert.Equal(new[] { named[0], named[2] }, WorkbookNames(host));
				Assert.Equal(cells, other.UsedRange.Value2);
				Assert.Equal(againCells, again.UsedRange.Value2);
			}
		}

		[Fact]
		public void MovingTheReportInItsPropertiesClearsItAndTheNextRefreshDisplaysItThere()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				sheet.Range["B3"].Select();
				// The properties handler checks the report's cell is A1 and moves it to F1 before
				// clicking OK.
				dialogs.On<PropertiesDialog>(d =>
				{
					var properties = (ExcelReportProperties)d._propertyGrid.SelectedObjects.Single();
					Assert.Equal("A1", properties.Cell);
					properties.Cell = "F1";
					Dialogs.Click(d, "_OKButton");
				});
				host.ContextClick("moiReportProperties");
				Assert.Contains(dialogs.Messages, m => m.Contains("placed where the new properties say at its next refresh"));
				// The old area is cleared at once; nothing is drawn at the new place until a
				// refresh.
				Assert.Null(sheet.UsedRange.Value2);

				host.Click("moiRefreshButton");
				// Moving from A1 to F1 shifts the grid five columns right: C3 becomes H3 and
				// A1:D18 becomes F1:I18.
				Assert.Equal(Revenue, Cell(host, "H3"));
				Assert.Null(C3(host));
				Assert.Equal(new[] { "EVRELOR.Regional_Sales ='Regional Sales'!$F$1:$I$18" }, WorkbookNames(host));

				// G3 lies inside the moved range F1:I18, so the properties are those of the same
				// report.
				sheet.Range["G3"].Select();
				dialogs.On<PropertiesDialog>(d =>
				{
					var properties = (ExcelReportProperties)d._propertyGrid.SelectedObjects.Single();
					Assert.Equal("EVRELOR.Regional_Sales", properties.RangeName);
					properties.RangeName = "Regions";
					Dialogs.Click(d, "_OKButton");
				});
				host.ContextClick("moiReportProperties");
				// Renaming replaces the workbook name rather than adding one.
				Assert.Equal(new[] { "EVRELOR.Regions ='Regional Sales'!$F$1:$I$18" }, WorkbookNames(host));
			}
		}

		[Fact]
		public void SmartTagsAreSavedWithTheirAliasAndTheSmartTagsViewRenamesAndDeletesThem()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server, Names.SHOW_SMART_TAGS_MENUS, "True"))
			{
				Place(host, dialogs).Range["B3"].Select();
				// Tags the report at B3, then adds an alias tag named "Regions" through the alias
				// dialog answered below.
				host.ContextClick("moiSmartTagReport");
				dialogs.On<SmartTagAliasDialog>(d => { Dialogs.Type(d, "_aliasCombo", "Regions"); Dialogs.Click(d, "_okButton"); });
				host.ContextClick("moiSmartTagAliasReport");

				host.Click("moiOfficeButton");
				MozartDialog main = Kernel.ApplicationAssistant.MozartDialog;
				Menu(main, "_viewMenuSmartTags");
				ListView tags = Dialogs.Find<ListView>(main, "_detailsSmartTags");
				// Sorted because the list's order is not part of the check; the default tag
				// carries the report's name, the alias tag its alias.
				Assert.Equal(new[] { "Regional Sales|Regional Sales", "Regions|Regional Sales" }, tags.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).OrderBy(t => t));

				foreach (ListViewItem item in tags.Items)
					item.Selected = item.Text == "Regions";
				// Rename starts a label edit in the list, which TypeLabel finishes.
				Menu(main, "_editMenuRename");
				TypeLabel(tags, "West and East");
				foreach (ListViewItem item in tags.Items)
					item.Selected = item.Text == "Regional Sales";
				Menu(main, "_editMenuDelete");
				Assert.Equal(new[] { "West and East" }, tags.Items.Cast<ListViewItem>().Select(i => i.Text));
				// Both the rename and the delete are read back from the smart tag XML file.
				Assert.DoesNotContain("alias=\"Regions\"", File.ReadAllText(Utils.GetSmartTagXMLFilePath()));
				Assert.Contains("alias=\"West and East\"", File.ReadAllText(Utils.GetSmartTagXMLFilePath()));

				// The alias is edited in the Properties dialog's grid.
				tags.Items[0].Selected = true;
				// The alias is set directly, then the grid's protected OnPropertyValueChanged is
				// invoked by reflection with the old value, as the grid does after an edit. An
				// exception from that handler comes wrapped in TargetInvocationException, so its
				// inner exception is kept and asserted null once the dialog has closed.
				Exception error = null;
				dialogs.On<PropertiesDialog>(d =>
				{
					((SmartTag)d._propertyGrid.SelectedObjects.Single()).AliasName = "West";
					try
					{
						typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
							.Invoke(d._propertyGrid, new object[] { new PropertyValueChangedEventArgs(d._propertyGrid.SelectedGridItem, "West and East") });
					}
					catch (TargetInvocationException e)
					{
						error = e.InnerException;
					}
					// OK is clicked even when the handler threw, so the dialog always closes and
					// Menu returns.
					Dialogs.Click(d, "_OKButton");
				});
				Menu(main, "_editMenuProperties");
				Assert.Null(error);
				Assert.Contains("alias=\"West\"", File.ReadAllText(Utils.GetSmartTagXMLFilePath()));
			}
		}

		/// <summary>Types a new label into the list's label edit box (Mono's, inside the list) and presses Enter.</summary>
		private static void TypeLabel(ListView list, string text)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			// The edit box is reached through private fields of the list implementation; a missing
			// field makes GetField return null and this method throw.
			object items = typeof(ListView).GetField("item_control", flags).GetValue(list);
			var box = (TextBox)items.GetType().GetField("edit_text_box", flags).GetValue(items);
			// Fails with a message when the rename did not start a label edit.
			Assert.True(box != null && box.Visible, "no label is being edited");
			box.Text = text;
			// An Enter key-down on the box commits the new label.
			box.GetType().GetMethod("OnKeyDown", flags).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
		}

		[Fact]
		public void ARefreshedCsvGridKeepsItsOneName()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				// The quick-grid entry places the report as text, so C2 holds "$258,913.34" as a
				// string and the grid spans one row fewer, A1:D17.
				Excel.Worksheet sheet = Place(host, dialogs, "_runButtonQuickGrid");
				sheet.Range["C2"].Value2 = 0;
				host.Click("moiRefreshButton");
				// A second refresh checks that the name from the first is kept, not duplicated.
				host.Click("moiRefreshButton");
				Assert.Equal("$258,913.34", sheet.Range["C2"].Value2);
				Assert.Equal(new[] { "='Regional Sales'!$A$1:$D$17" }, host.Excel.ActiveWorkbook.Names.Cast<Excel.Name>().Select(n => n.RefersTo.ToString()));
			}
		}

		[Fact]
		public void GoToActivatesTheReportsSheetAndCell()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				((Excel.Worksheet)host.Excel.ActiveWorkbook.Worksheets["Sheet1"]).Activate();
				ReportListDialog reports = Reports(host, out ListView list);
				list.Items[0].Selected = true;
				Menu(reports, "_reportsMenuGoTo");
				Assert.Equal("Regional Sales", host.ActiveSheet.Name);
				Assert.Equal("$A$1", host.Excel.ActiveCell.get_Address());
			}
		}

		[Fact]
		public void RefreshWithTheServerGoneLeavesTheCellsAndSaysSo()
		{
			using (var dialogs = new Dialogs())
			{
				// Not in a using block because the server is disposed partway through the test.
				StandInServer server = StandInServer.Start();
				using (AddInHost host = Load(server))
				{
					Place(host, dialogs);
					// Disposing the server stops it, so the refresh that follows cannot reach it.
					server.Dispose();
					host.ActiveSheet.Range["C3"].Value2 = 0;
					string status = null;
					// Waits until OK is enabled and Cancel All is not, i.e. execution finished;
					// then joins every sub-item of every row with "|" and closes the dialog.
					dialogs.On<ExecuteStatusDialog>(d => Dialogs.When(() => Dialogs.Find<Button>(d, "_okButton").Enabled && !Dialogs.Find<Button>(d, "_cancelAllButton").Enabled, () =>
					{
						status = string.Join("|", Dialogs.Find<ListView>(d, "_objectExecutionList").Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(i => i.Text));
						Dialogs.Click(d, "_okButton");
					}));
					host.Click("moiRefreshButton");
					// The failed refresh leaves the zeroed cell as it was, and the report stays
					// placed.
					Assert.Equal(0.0, Convert.ToDouble(C3(host)));
					Assert.Contains("Error submitting to the web services", status);
					Assert.Empty(dialogs.Unexpected);
					Assert.Equal(1, Placed());
				}
			}
		}

		[Fact]
		public void ClearingAReportWhoseRangeWasEditedClearsItsAreaOnly()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs);
				// C5 is inside A1:D18; E3 is one column right of it and A19 one row below, so
				// clearing removes only the typed-over value.
				sheet.Range["C5"].Value2 = "typed over";
				sheet.Range["E3"].Value2 = "beside";
				sheet.Range["A19"].Value2 = "below";
				sheet.Range["B3"].Select();
				host.ContextClick("moiClearReport");
				Assert.Null(Cell(host, "C5"));
				Assert.Equal("beside", Cell(host, "E3"));
				Assert.Equal("below", Cell(host, "A19"));
			}
		}

		[Fact]
		public void DeletingAChartReportWhoseChartWasRemovedLeavesTheUsersOwnChart()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Excel.Worksheet sheet = Place(host, dialogs, "_runButtonChart");
				Excel.ChartObjects charts = (Excel.ChartObjects)sheet.ChartObjects();
				// The report's own chart is deleted and a user chart added in its place.
				charts.Item(1).Delete();
				charts.Add(300, 20, 200, 150).Name = "Sales by year";
				ReportListDialog reports = Reports(host, out ListView list);
				list.Items[0].Selected = true;
				Menu(reports, "_editMenuDelete");
				Assert.Equal(0, Placed());
				// Deleting the report leaves the user's chart; the count is the same ChartObjects
				// collection read again.
				Assert.Equal(1, charts.Count);
			}
		}

		[Fact]
		public void AFlashShimThatCannotBeSetUpAtThePlacedReportsCellIsNotCreatedAndNothingIsThrown()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				Place(host, dialogs);
				Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
				ReportingElement element = placed.Item(0);
				// The first block's placement of the placed report supplies the cell name the shim
				// would use.
				var placement = (OfficeAdapters.AdapterDisplay.PresentationExcel)element.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
				// As when an old Flash control is replaced: no instance and no Flash information were given, so the
				// set-up of the sheet and cell fails.
				var flash = new OfficeAdapters.AdapterDisplay.RenderFlashToExcel { ReportingElement = element, PresentInfo = placement, DisplayCellName = placement.DisplayCellName };
				// CreateFlashShimObject returns null instead of throwing.
				Assert.Null(flash.CreateFlashShimObject());
			}
		}

		[Fact]
		public void AWorkbookWithoutPlacedReportsHasNothingToRefreshListOrClear()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(server))
			{
				// With no placed report, each action below finds nothing at B3: the cell keeps its
				// text and no dialog is shown.
				host.ActiveSheet.Range["B3"].Value2 = "mine";
				host.ActiveSheet.Range["B3"].Select();
				host.Click("moiRefreshButton");
				host.ContextClick("moiClearReport");
				host.ContextClick("moiDeleteReport");
				host.ContextClick("moiReportProperties");
				Assert.Equal("mine", Cell(host, "B3"));
				Assert.Empty(dialogs.Shown);

				ReportListDialog reports = Reports(host, out ListView list);
				Assert.Empty(list.Items);
				// The Document menu is dropped down before its Refresh item's Enabled state is
				// read.
				Dialogs.Find<ToolStripMenuItem>(reports, "_documentMenu").ShowDropDown();
				Assert.False(Dialogs.Find<ToolStripMenuItem>(reports, "_documentMenuRefresh").Enabled);
			}
		}
	}
}
