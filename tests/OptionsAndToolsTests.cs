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
		/// <summary>A settings folder of its own and the settings that point the add-in at the stand-in server.</summary>
		private static void Settings(StandInServer server, params string[] more)
		{
			TestSettings.NewFolder();
			TestSettings.Write(new[] { "MozartAddIn.EVRELORWebServices.mstrws", server.WebServicesURL, "Refuse Upgrade", "9.4.1.0127" }.Concat(more).ToArray());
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
					dialogs.On<MineVio.OptionsDialog>(d =>
					{
						TreeView tree = Dialogs.Find<TreeView>(d, "_optionsTree");
						foreach (TreeNode node in Nodes(tree.Nodes).ToList())
						{
							tree.SelectedNode = node;
							titles.Add(Dialogs.Find<Label>(d, "_pageTitleLabel").Text);
						}
						Dialogs.Find<NumericUpDown>(Dialogs.Find<Control>(d, "_dataFetchPage"), "_previewRowsSpin").Value = 250;
						Dialogs.Find<RadioButton>(Dialogs.Find<Control>(d, "_gridStylesPage"), "_styleSharingReportRadio").Checked = true;
						Dialogs.Click(d, "_okButton");
					});
					host.Click("moiOptionsButton");
					Assert.Empty(dialogs.Messages);
					Assert.Equal(250, BelraBex.Kernel.ConfigOptions.ExcelFetchInitialRowSize);
				}
				Assert.True(titles.Count > 30, string.Join(", ", titles));
				Assert.Equal("250", TestSettings.Read("Excel Fetch Initial Rows"));
				Assert.Equal("STYLE_SHARING_REPORT", TestSettings.Read("Style Sharing Mode"));
			}
		}

		[Fact]
		public void PackageThenExtractTheSavedWorkbook()
		{
			string folder = TestSettings.NewFolder();
			string book = Path.Combine(folder, "book.xlsx"), package = Path.Combine(folder, "book.pkg"), extracted = Path.Combine(folder, "out");
			using (var dialogs = new Dialogs())
			using (var host = AddInHost.StartExcel())
			{
				host.Excel.ActiveWorkbook.SaveAs(book);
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
				Assert.Single(dialogs.Messages);
			}
			Assert.Equal(File.ReadAllBytes(book), File.ReadAllBytes(Path.Combine(extracted, "book.xlsx")));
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
		public void ClearPromptAnswersFromTheReportsDialog()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				int listed = -1;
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
					});
					dialogs.On<MineVio.ClearPromptAnswersDialog>(d =>
					{
						listed = Dialogs.Find<ListView>(d, "_promptAnswersListView").Items.Count;
						Dialogs.Click(d, "_clearAllButton");
						Dialogs.Click(d, "_closeButton");
					});
					host.Click("moiReportsButton");
					Assert.Equal(1, listed);
					Assert.Equal(0, BelraBex.Kernel.PromptAnswers.Count);
				}
			}
		}
	}
}
