using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The add-in's tools: the Options dialog (J15), package and extract (J20), help, user guide and about (J21), the
	/// log viewer and the saved prompt answers (J23), and the web editor (J10).
	/// </summary>
	public class OptionsAndToolsTests
	{
		/// <summary>A new add-in state, a settings folder of its own (returned) and the settings that point the add-in at the stand-in server.</summary>
		private static string Settings(StandInServer server, params string[] more)
		{
			KernelState.Reset();
			string folder = TestSettings.NewFolder();
			TestSettings.Write(new[] { "MozartAddIn.EVRELORWebServices.mstrws", server.WebServicesURL, "Refuse Upgrade", "9.4.1.0127" }.Concat(more).ToArray());
			return folder;
		}

		/// <summary>Runs the host's message loop, as Office does for the add-in's modeless dialogs, until done.</summary>
		private static void Pump(Func<bool> done)
		{
			for (int i = 0; i < 300 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		private static T Field<T>(object owner, string name) =>
			(T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);

		/// <summary>
		/// Connects as jsmith from the add-in's button and runs a report of Shared Reports into the workbook. With
		/// atEnd given, the execution status dialog (kept open by the settings) is handed to it once the run has ended.
		/// </summary>
		private static MineVio.MozartDialog RunReport(Dialogs dialogs, AddInHost host, string report, Action<MineVio.ExecuteStatusDialog> atEnd = null)
		{
			dialogs.AnswerConnect("jsmith", "Sales2024");
			host.Click("moiOfficeButton");
			MineVio.MozartDialog main = BelraBex.Kernel.ApplicationAssistant.MozartDialog;
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == report;
			if (atEnd != null)
				dialogs.On<MineVio.ExecuteStatusDialog>(d => Dialogs.When(() => Dialogs.Find<Button>(d, "_okButton").Enabled && !Dialogs.Find<Button>(d, "_cancelAllButton").Enabled, () =>
				{
					atEnd(d);
					Dialogs.Click(d, "_okButton");
				}));
			Dialogs.Find<ToolStripSplitButton>(main, "_runButton").PerformButtonClick();
			return main;
		}

		private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				yield return node;
				foreach (TreeNode child in Nodes(node.Nodes))
					yield return child;
			}
		}

		/// <summary>Opens the Options dialog from the ribbon and does the given work in it, on the page the tree names.</summary>
		private static void InOptions(Dialogs dialogs, AddInHost host, string page, Action<MineVio.OptionsDialog, Control> work)
		{
			dialogs.On<MineVio.OptionsDialog>(d =>
			{
				TreeView tree = Dialogs.Find<TreeView>(d, "_optionsTree");
				tree.SelectedNode = Nodes(tree.Nodes).First(n => n.FullPath == page);
				work(d, d.Controls.Find("_pagePanel", true)[0].Controls.Cast<Control>().Single(c => c.Visible));
			});
			host.Click("moiOptionsButton");
		}

		[Fact]
		public void OptionsDialogShowsEveryPageAndSavesAChangedOption()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				var titles = new List<string>();
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					// OK checks only the pages opened (not the Web Services page, say) and saves.
					InOptions(dialogs, host, "General\\Data Fetch", (d, page) =>
					{
						Dialogs.Find<NumericUpDown>(page, "_previewRowsSpin").Value = 250;
						Dialogs.Click(d, "_okButton");
					});
					Assert.Empty(dialogs.Messages);
					Assert.Equal("250", TestSettings.Read("Excel Fetch Initial Rows"));

					dialogs.On<MineVio.OptionsDialog>(d =>
					{
						TreeView tree = Dialogs.Find<TreeView>(d, "_optionsTree");
						foreach (TreeNode node in Nodes(tree.Nodes).ToList())
						{
							tree.SelectedNode = node;
							titles.Add(Dialogs.Find<Label>(d, "_pageTitleLabel").Text);
						}
						Dialogs.Find<RadioButton>(Dialogs.Find<Control>(d, "_gridStylesPage"), "_styleSharingReportRadio").Checked = true;
						Dialogs.Click(d, "_okButton");
					});
					host.Click("moiOptionsButton");
					Assert.Empty(dialogs.Messages);
					Assert.Equal("STYLE_SHARING_REPORT", TestSettings.Read("Style Sharing Mode"));

					// The next report placed in the workbook takes the grid style sharing chosen.
					RunReport(dialogs, host, "Regional Sales");
					host.ActiveSheet.Range["A1"].Select();
					Assert.Equal(StyleManagementTools.EnumShareStyles.STYLE_SHARING_REPORT, BelraBex.Kernel.ApplicationAssistant.FindReportAtCurrentLocation().DisplaySettings.StyleSharingMode);
				}
				Assert.True(titles.Count > 30, string.Join(", ", titles));
			}
		}

		[Fact]
		public void AnOptionTheSettingsLockIsDisabled()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				var file = System.Xml.Linq.XDocument.Load(TestSettings.FilePath);
				file.Root.Add(System.Xml.Linq.XElement.Parse("<restrictions><restriction id=\"Excel Fetch Initial Rows\" enable=\"0\"/><restriction id=\"Excel Rows Below\" enable=\"0\"/></restrictions>"));
				file.Save(TestSettings.FilePath);
				bool locked = true, free = false, lockedAfterChoice = true;
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					InOptions(dialogs, host, "General\\Data Fetch", (d, page) =>
					{
						locked = Dialogs.Find<NumericUpDown>(page, "_previewRowsSpin").Enabled;
						free = Dialogs.Find<RadioButton>(page, "_smartFetchRadio").Enabled;
						Dialogs.Click(d, "_cancelButton");
					});
					// Choosing the placement that the locked row count belongs to leaves the count locked.
					InOptions(dialogs, host, "Excel\\Placement", (d, page) =>
					{
						Dialogs.Find<RadioButton>(page, "_excelMultipleRightPreviousRadio").Checked = true;
						Dialogs.Find<RadioButton>(page, "_excelMultipleBelowPreviousRadio").Checked = true;
						lockedAfterChoice = Dialogs.Find<NumericUpDown>(page, "_excelMultipleBelowPreviousSpin").Enabled;
						Dialogs.Click(d, "_cancelButton");
					});
				}
				Assert.False(locked);
				Assert.True(free);
				Assert.False(lockedAfterChoice);
			}
		}

		[Fact]
		public void ReopenedOptionsSaveTheSettingsAsStored()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server, "Default Presentation", "PRESENTAS_GRID", "Excel Chart Lock Aspect Ratio", "False", "Excel Chart Width Ratio", "150", "Excel Chart Height Ratio", "120", "Word Chart Lock Aspect Ratio", "False", "Word Chart Width Ratio", "150", "Word Chart Height Ratio", "120", "PowerPoint Position Horizontal Offset", "1.5", "PowerPoint Position Horizontal Offset Size Unit", "FIXED_SIZE_CENTIMETER");
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					// Saved as loaded, ratios stored without the aspect lock keep their own values, and a position in centimeters its decimals.
					InOptions(dialogs, host, "Excel\\Scale", (d, page) => Dialogs.Click(d, "_okButton"));
					InOptions(dialogs, host, "Word\\Scale", (d, page) => Dialogs.Click(d, "_okButton"));
					InOptions(dialogs, host, "PowerPoint\\Position", (d, page) => Dialogs.Click(d, "_okButton"));
					// A unit chosen and then cancelled leaves the stored chart size in its own unit when the dialog opens again.
					InOptions(dialogs, host, "Excel\\Scale", (d, page) =>
					{
						Dialogs.Find<ComboBox>(page, "_graphFixedUnitsCombo").Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES");
						Dialogs.Click(d, "_cancelButton");
					});
					InOptions(dialogs, host, "General", (d, page) => Dialogs.Click(d, "_okButton"));
					Assert.Empty(dialogs.Messages);
				}
				Assert.Equal("FIXED_SIZE_PIXEL", TestSettings.Read("Excel Chart Fixed Size Unit"));
				Assert.Equal("400", TestSettings.Read("Excel Chart Width"));
				Assert.Equal("300", TestSettings.Read("Excel Chart Height"));
				Assert.Equal("150", TestSettings.Read("Excel Chart Width Ratio"));
				Assert.Equal("120", TestSettings.Read("Excel Chart Height Ratio"));
				Assert.Equal("150", TestSettings.Read("Word Chart Width Ratio"));
				Assert.Equal("120", TestSettings.Read("Word Chart Height Ratio"));
				Assert.Equal("1.5", TestSettings.Read("PowerPoint Position Horizontal Offset"));
				// The grid presentation is shown, and saved, as the grid.
				Assert.Equal(BelraBex.EnumPresentAs.PRESENTAS_GRID, Enum.Parse(typeof(BelraBex.EnumPresentAs), TestSettings.Read("Default Presentation")));
			}
		}

		[Fact]
		public void AnInvalidWebServicesUrlIsRefused()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				var messages = new List<string>();
				bool open = false;
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					InOptions(dialogs, host, "General\\Web Services", (d, page) =>
					{
						TextBox url = Dialogs.Find<TextBox>(page, "_webServicesURLText");
						url.Focus();
						url.Text = "ftp://127.0.0.1/ws";
						// The user moves on to OK: the address is checked as the box loses the focus, and again by OK, which keeps the dialog open.
						Dialogs.Find<Button>(d, "_okButton").Focus();
						Dialogs.Click(d, "_okButton");
						open = d.Visible;
						Dialogs.Click(d, "_cancelButton");
					});
					messages.AddRange(dialogs.Messages);
				}
				Assert.True(open);
				// Cancel shows no message.
				Assert.Equal(Enumerable.Repeat(BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_SCHEME", "ftp"), 2), messages);
				Assert.Equal(server.WebServicesURL, TestSettings.Read("MozartAddIn.EVRELORWebServices.mstrws"));
			}
		}

		[Fact]
		public void TheWebServicesPageTestsTheServerAndSetsUpTheTrust()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server, "Allow Blank Password", "True");
				string before = null, after = null;
				var messages = new List<string>();
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					dialogs.AnswerConnect("administrator", string.Empty);
					host.Click("moiOfficeButton");
					dialogs.Messages.Clear();
					InOptions(dialogs, host, "General\\Web Services", (d, page) =>
					{
						Dialogs.Click(page, "_webServicesTestButton");
						Button trust = Dialogs.Find<Button>(page, "_trustCreateDeleteButton");
						before = trust.Text;
						trust.PerformClick();
						after = trust.Text;
						Dialogs.Click(d, "_cancelButton");
					});
					messages.AddRange(dialogs.Messages);
				}
				Assert.Equal(BelraBex.Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_CREATE"), before);
				Assert.Equal(BelraBex.Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_DELETE"), after);
				Assert.Equal(new[] { BelraBex.Utils.GetEVRELOROfficeString("MOZ_TEST_WEB_SERVICES_URL_SUCCESS"), BelraBex.Utils.GetEVRELOROfficeString("MOZ_TRUST_CREATE_SUCCESS", "bi-server-1") }, messages);
			}
		}

		[Fact]
		public void EditAPlacedReportAndCreateANewOneInTheWebEditor()
		{
			using (var server = StandInServer.Start())
			{
				string web = "http://127.0.0.1:" + server.Port + "/evrelorWeb";
				Settings(server, "Web URL", web);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = RunReport(dialogs, host, "Regional Sales");
					BelraBex.Project project = BelraBex.Kernel.ApplicationAssistant.ActiveProject;
					// The browser control cannot load pages here: the editor's address waits for the server check to come back.
					string editor = web + "?Server=bi-server-1&Port=34952&Project=Sales%20Analysis&usrSmgr=" + Uri.EscapeDataString(project.SessionID)
						+ "&hiddenSections=header,path&evt=3005&src=evrelorWeb.report.3005&reportID=";

					host.ActiveSheet.Range["A1"].Select();
					host.ContextClick("moiEdit");
					Assert.Equal(editor + "1F7305BCD0E5E5B3267CB34396ED8D3C&reportDesignMode=1&reportViewMode=1", Field<string>(main, "_webURL"));
					Assert.True(Field<Form>(main, "_waitWebLoadDialog").Visible);

					Dialogs.Find<ToolStripMenuItem>(main, "_fileMenuNewReport").PerformClick();
					Assert.NotEmpty(project.BlankReportID);
					Assert.Equal(editor + project.BlankReportID + "&reportDesignMode=1&reportViewMode=1", Field<string>(main, "_webURL"));
				}
			}
		}

		[Fact]
		public void PackageThenExtractTheWorkbookSavedWithAReport()
		{
			using (var server = StandInServer.Start())
			{
				string folder = Settings(server);
				string book = Path.Combine(folder, "book.xlsx"), package = Path.Combine(folder, "book.pkg"), extracted = Path.Combine(folder, "out");
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					RunReport(dialogs, host, "Regional Sales");
					host.Excel.ActiveWorkbook.SaveAs(book);
					dialogs.Messages.Clear();
					// The question (save and close the workbook first) is answered Yes; the form comes prefilled with it.
					dialogs.On<PackageUtility.PackageForm>(f =>
					{
						Assert.Equal(book, Dialogs.Find<ListBox>(f, "_sourceFilesListBox").Items[0]);
						Dialogs.Type(f, "_destinationTextBox", package);
						Dialogs.Click(f, "_okButton");
					});
					host.Click("moiPackageButton");
					Assert.Equal(0, host.Excel.Workbooks.Count);

					dialogs.On<PackageUtility.PackageForm>(f =>
					{
						Dialogs.Find<ListBox>(f, "_sourceFilesListBox").Items.Add(package);
						Dialogs.Type(f, "_destinationTextBox", extracted);
						Dialogs.Click(f, "_okButton");
					});
					host.Click("moiExtractButton");
					Assert.Equal(new[] { BelraBex.Utils.GetEVRELOROfficeString("MOZ_CLOSE_WORKBOOK_FOR_PACKAGE_UTILITY") }, dialogs.Messages);

					dialogs.On<PackageUtility.PackageWizard>(w => Dialogs.Click(w, "_closeButton"));
					host.Click("moiPackageWizardButton");
					Assert.Contains("PackageWizard", dialogs.Shown);
				}
				Assert.Equal(File.ReadAllBytes(book), File.ReadAllBytes(Path.Combine(extracted, "book.xlsx")));
			}
		}

		/// <summary>The command line of a process of /proc, empty when it has ended meanwhile.</summary>
		private static string CommandLine(string proc)
		{
			try
			{
				return File.ReadAllText(Path.Combine(proc, "cmdline")).Replace('\0', ' ');
			}
			catch (IOException)
			{
				return string.Empty;
			}
		}

		[Fact]
		public void PowerPointHandsThePresentationToThePackageUtilityProgram()
		{
			string deck = Path.Combine(TestSettings.NewFolder(), "deck.pptx");
			using (var dialogs = new Dialogs())
			using (var host = AddInHost.StartPowerPoint())
			{
				((Microsoft.Office.Interop.PowerPoint.Application)host.Application).ActivePresentation.SaveAs(deck);
				host.Click("moiPackageButton");
				// moipkg.exe, installed beside the add-in, runs as a program of its own: found by its command line.
				string wanted = Path.Combine(StandInServer.OutputFolder, "moipkg.exe") + " -p -src:" + deck;
				int pid = 0;
				for (int i = 0; i < 50 && pid == 0; i++, Thread.Sleep(100))
					foreach (string proc in Directory.GetDirectories("/proc"))
						if (int.TryParse(Path.GetFileName(proc), out int id) && CommandLine(proc).Contains(wanted))
							pid = id;
				Assert.NotEqual(0, pid);
				Process.GetProcessById(pid).Kill();
			}
		}

		[Fact]
		public void HelpGuideAndAbout()
		{
			string folder = TestSettings.NewFolder();
			string started = Path.Combine(folder, "started.txt"), help = Path.Combine(folder, "help.chm");
			// The customization folder's help file stands in for the help viewer: it notes the path it was started with.
			File.WriteAllText(help, "#!/bin/sh\necho \"$0\" > '" + started + "'\n");
			Process.Start("chmod", "+x \"" + help + "\"").WaitForExit();
			TestSettings.Write("Customization Folder Path", folder);
			string version = null;
			bool fits = false;
			using (var dialogs = new Dialogs())
			using (var host = AddInHost.StartExcel())
			{
				host.Click("moiHelpMenuHelp");
				for (int i = 0; i < 50 && !File.Exists(started); i++)
					Thread.Sleep(100);
				Assert.Equal(help, File.ReadAllText(started).Trim());

				// No PDF reader is registered here: the user guide offers to get one.
				dialogs.On<MineVio.GetPDFReaderDialog>(d => Dialogs.Click(d, "_cancelButton"));
				host.Click("moiHelpMenuUserGuide");
				Assert.Contains("GetPDFReaderDialog", dialogs.Shown);

				dialogs.On<MineVio.AboutDialog>(d =>
				{
					Label label = Dialogs.Find<Label>(d, "_productVersionLabel");
					version = label.Text;
					fits = label.PreferredWidth <= label.Width;
					Dialogs.Click(d, "_okButton");
				});
				host.Click("moiHelpMenuAbout");
			}
			Assert.Contains(BelraBex.Utils.Build, version);
			Assert.True(fits, version);
		}

		[Fact]
		public void TheExecutionStatusDialogShowsTheLogTheAddInWrote()
		{
			using (var server = StandInServer.Start())
			{
				string logs = Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N"));
				Settings(server, "Logging", "True", "Log File Path", logs, "Execution Status Dialog Auto Close", "False");
				string caption = null;
				string[] methods = null;
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					dialogs.On<MineVio.LogViewerDialog>(d =>
					{
						caption = d.Text;
						methods = Dialogs.Find<ListView>(d, "_logList").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
						d.Close();
					});
					RunReport(dialogs, host, "Regional Sales", d => Dialogs.Find<ToolStripMenuItem>(d, "_contextMenuShowLogFile").PerformClick());
				}
				// The entries logged after the add-in closed its log at shutdown went to a second, later file.
				Assert.EndsWith(Path.GetFileName(Directory.GetFiles(logs).Min()), caption);
				Assert.Contains("MozartAddIn.MozartAddIn.OnConnection", methods);
				Assert.Contains("BelraBex.Kernel.ConnectToProject", methods);
			}
		}

		[Fact]
		public void DiagnosticsWithNoEntriesOfferToTurnLoggingOn()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server, "Execution Status Dialog Auto Close", "False");
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					RunReport(dialogs, host, "Regional Sales", d => Dialogs.Find<ToolStripMenuItem>(d, "_contextMenuShowAllDiagnostics").PerformClick());
					Assert.DoesNotContain("LogViewerDialog", dialogs.Shown);
					Assert.Contains(BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_NO_FILE_ENABLE_LOGGING"), dialogs.Messages);
					Assert.True(BelraBex.Kernel.ConfigOptions.EnableLogging);
				}
			}
		}

		[Fact]
		public void ClearPromptAnswersFromTheReportsDialog()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				int listed = -1;
				bool closed = false;
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					dialogs.On<MineVio.ReportListDialog>(d =>
					{
						// An answer saved while a prompted report ran.
						BelraBex.Kernel.PromptAnswers.Add("P1", new BelraBex.PromptAnswer { PromptID = "P1", PromptName = "Region", PromptDisplayAnswer = "North" });
						ToolStripMenuItem menu = Dialogs.Find<ToolStripMenuItem>(d, "_documentMenu");
						menu.ShowDropDown();
						Dialogs.Find<ToolStripMenuItem>(d, "_documentMenuClearPromptAnswers").PerformClick();
						menu.HideDropDown();
						d.Close();
						closed = true;
					});
					dialogs.On<MineVio.ClearPromptAnswersDialog>(d =>
					{
						listed = Dialogs.Find<ListView>(d, "_promptAnswersListView").Items.Count;
						Dialogs.Click(d, "_clearAllButton");
						Dialogs.Click(d, "_closeButton");
					});
					host.Click("moiReportsButton");
					Pump(() => closed);
					Assert.Equal(1, listed);
					Assert.Equal(0, BelraBex.Kernel.PromptAnswers.Count);
				}
			}
		}
	}
}
