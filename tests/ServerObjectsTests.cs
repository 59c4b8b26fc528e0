using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The jobs of the main dialog on the server's objects: search (J3), history list (J7), new folder, shortcut, cut,
	/// copy, paste, rename and delete (J11), notes (J12), change password (J13) and the upgrade check (J14).
	/// </summary>
	public class ServerObjectsTests
	{
		/// <summary>
		/// A settings folder of its own pointing the add-in at the server, with the server's objects open to changes
		/// (Enable ESS) and a web address (which offers File > New); the upgrade the server offers is refused unless asked
		/// otherwise.
		/// </summary>
		private static void Settings(StandInServer server, bool refuseUpgrade = true)
		{
			// The add-in's shared state is reset first, because the tests run in one process and
			// would otherwise see what an earlier test left behind.
			KernelState.Reset();
			TestSettings.NewFolder();
			// With refuseUpgrade false, only the server address is written: no version is refused,
			// so the upgrade check can offer the server's install. ESS and the web address are
			// also left unset.
			if (refuseUpgrade)
				TestSettings.Write("MozartAddIn.EVRELORWebServices.mstrws", server.WebServicesURL, "Refuse Upgrade", "9.4.1.0127", "Enable ESS", "True", "Web URL", "http://127.0.0.1:" + server.Port + "/web");
			else
				TestSettings.Write("MozartAddIn.EVRELORWebServices.mstrws", server.WebServicesURL);
		}

		/// <summary>Runs the message loop (Office's part) until the condition holds.</summary>
		private static void Pump(Func<bool> done, int seconds = 30)
		{
			// The deadline is fixed once, so with the 30-second default and 20 ms sleeps the loop
			// makes at most about 1500 rounds.
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// Checking once more after the loop makes a timeout fail the test instead of returning
			// with the condition still false.
			Assert.True(done(), "timed out");
		}

		/// <summary>Clicks the add-in's button, connects and returns the main dialog once it shows.</summary>
		private static MineVio.MozartDialog OpenMainDialog(AddInHost host, Dialogs dialogs, string login = "administrator", string password = "")
		{
			dialogs.AnswerConnect(login, password);
			host.Click("moiOfficeButton");
			MineVio.MozartDialog main = null;
			// The lambda stores the first visible main dialog as it finds it; Pump's assert
			// guarantees it is not null on return.
			Pump(() => (main = Application.OpenForms.OfType<MineVio.MozartDialog>().FirstOrDefault(f => f.Visible)) != null);
			return main;
		}

		/// <summary>Opens the menus down to the item (which fills them in), checks that it is offered and clicks it.</summary>
		private static void Menu(Form form, string name)
		{
			ToolStripMenuItem item = Dialogs.Find<ToolStripMenuItem>(form, name);
			var menus = new List<ToolStripDropDownItem>();
			// Walks up the owner chain from the item. Insert(0) puts the outermost menu first, so
			// for an item under Edit the list is just [Edit], and deeper items add their submenus
			// after it.
			for (ToolStripItem owner = item.OwnerItem; owner != null; owner = owner.OwnerItem)
				menus.Insert(0, (ToolStripDropDownItem)owner);
			// Drop-downs are opened top down because their items are filled in only as they open.
			menus.ForEach(m => m.ShowDropDown());
			// Skip(1) leaves out the top-level menu itself; every submenu on the way and the item
			// must be both available and enabled.
			Assert.True(menus.Skip(1).Concat(new[] { item }).All(i => i.Available && i.Enabled), name + " is not offered");
			// Hiding the outermost drop-down closes the whole open chain before the click, whose
			// action may show a dialog.
			menus[0].HideDropDown();
			item.PerformClick();
		}

		/// <summary>
		/// Names are sorted with the default culture-aware comparer, not ordinally. That is why
		/// "Sales by Region and Category" sorts before "Sales Dashboard" (b before D when case is
		/// ignored at first).
		/// </summary>
		private static string[] Names(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();

		/// <summary>Selects the named items of a list, and only those.</summary>
		private static void Select(ListView list, params string[] names)
		{
			// Every item is set, so a selection left by an earlier step is cleared. Several items
			// with the same name are all selected.
			foreach (ListViewItem item in list.Items)
				item.Selected = names.Contains(item.Text);
		}

		/// <summary>Double-clicks a folder of the details list, which opens it.</summary>
		private static void OpenFolder(MineVio.MozartDialog main, string name)
		{
			Select(Dialogs.Find<ListView>(main, "_detailsFolder"), name);
			// The double-click acts on the item just selected, so the selection has to come first.
			Dialogs.DoubleClick(main, "_detailsFolder");
		}

		/// <summary>Types a new label into the list's label edit box (Mono's, inside the list) and presses Enter.</summary>
		private static void TypeLabel(ListView list, string text)
		{
			// Mono keeps the label edit box in private fields of its ListView: item_control, and
			// edit_text_box inside it. These names exist only in Mono's implementation.
			const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			object items = typeof(ListView).GetField("item_control", flags).GetValue(list);
			var box = (TextBox)items.GetType().GetField("edit_text_box", flags).GetValue(items);
			// Label editing must already have been started by the menu action (New Folder or
			// Rename); otherwise there is no box to type into.
			Assert.True(box != null && box.Visible, "no label is being edited");
			box.Text = text;
			// Calling OnKeyDown with Enter commits the label the way the key would, without
			// sending real keystrokes.
			box.GetType().GetMethod("OnKeyDown", flags).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
		}

		/// <summary>The texts of the used cells of a sheet.</summary>
		private static string[] Cells(Microsoft.Office.Interop.Excel.Worksheet sheet) =>
			(sheet.UsedRange.Value2 as object[,] ?? new object[0, 0]).Cast<object>().Select(v => Convert.ToString(v)).ToArray();

		/// <summary>
		/// Changes jsmith's password and then shows that the new one connects another project, the
		/// old one is refused on reconnect, and the new one reconnects.
		/// </summary>
		[Fact]
		public void ChangedPasswordWorksAtTheNextConnectAndTheOldOneNoLonger()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs, "jsmith", "Sales2024");
					dialogs.On<MineVio.ChangePasswordDialog>(d =>
					{
						Dialogs.Type(d, "_oldPasswordText", "Sales2024");
						Dialogs.Type(d, "_newPasswordText", "Winter2025");
						Dialogs.Type(d, "_confirmPasswordText", "Winter2025");
						Dialogs.Click(d, "_okButton");
					});
					// The handler registered just above fills in the dialog that this menu item
					// opens.
					Menu(main, "_toolsMenuChangePassword");
					Assert.Contains(dialogs.Messages, m => m.Contains("password has been changed"));
					// Another project of the same project source is connected with the new password.
					Menu(main, "_viewMenuProjects");
					// The second column of the projects list holds the project name, and only that
					// project is left selected.
					Dialogs.Find<ListView>(main, "_detailsProjects").Items.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = i.SubItems[1].Text == "Human Resources");
					Menu(main, "_fileMenuConnectProject");
					Assert.Equal("Human Resources", ((BelraBex.IMOIProject)BelraBex.Kernel.ApplicationAssistant.ActiveProject).ProjectName);
					// Disconnecting offers the connect dialog at once: the old password is refused there.
					dialogs.AnswerConnect("jsmith", "Sales2024");
					Menu(main, "_fileMenuDisconnectProjectSource");
					Assert.Contains(dialogs.Messages, m => m.Contains("Login failure"));
					// After the failed login, the main dialog is hidden rather than left open on a
					// disconnected source.
					Assert.False(main.Visible);

					dialogs.AnswerConnect("jsmith", "Winter2025");
					host.Click("moiOfficeButton");
					Assert.True(BelraBex.Kernel.ApplicationAssistant.ActiveProject.IsConnected);
					// The same main dialog instance is shown again once the new password connects.
					Assert.True(main.Visible);
				}
			}
		}

		[Fact]
		public void AWrongOldPasswordIsRefusedAndTheDialogStaysOpen()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs, "jsmith", "Sales2024");
					bool stayedOpen = false;
					dialogs.On<MineVio.ChangePasswordDialog>(d =>
					{
						Dialogs.Type(d, "_oldPasswordText", "Guess");
						Dialogs.Type(d, "_newPasswordText", "Winter2025");
						Dialogs.Type(d, "_confirmPasswordText", "Winter2025");
						Dialogs.Click(d, "_okButton");
						// Both conditions are needed: the dialog is still visible, and it has set
						// no new password after the old one was refused. Cancel then closes it so
						// Menu can return.
						stayedOpen = d.Visible && ((MineVio.ChangePasswordDialog)d).NewPassword == null;
						Dialogs.Click(d, "_cancelButton");
					});
					Menu(main, "_toolsMenuChangePassword");
					Assert.True(stayedOpen);
					Assert.Contains(dialogs.Messages, m => m.Contains("Login failure"));
				}
			}
		}

		/// <summary>The upgrade is checked once a process: a new Office session is started for it.</summary>
		private static void NewOfficeSession() =>
			typeof(BelraBex.Utils).GetField("_isInstallChecked", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, false);

		[Fact]
		public void ANewerInstallOnTheServerIsOfferedAndAcceptedQuitsExcel()
		{
			using (var server = StandInServer.Start())
			{
				// The upgrade check runs only when no version is refused, and NewOfficeSession
				// clears the per-process flag so it runs again here.
				Settings(server, refuseUpgrade: false);
				NewOfficeSession();
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					host.Click("moiOfficeButton");
					// The first message names the offered version. Accepting it shows no connect
					// dialog, marks the install for exit and closes every workbook.
					Assert.Contains("9.4.1.0127", dialogs.Messages[0]);
					Assert.Equal(2, dialogs.Messages.Count);
					Assert.DoesNotContain("ConnectDialog", dialogs.Shown);
					Assert.True(BelraBex.Utils.InstallOnExit);
					Assert.Equal(0, host.Excel.Workbooks.Count);
				}
				// InstallOnExit is static, so it is cleared after the host is gone; otherwise the
				// tests that follow in this process would see it still set.
				BelraBex.Utils.InstallOnExit = false;
			}
		}

		[Fact]
		public void AnInstallOfTheAddInsOwnVersionIsNotOffered()
		{
			// Rewrites server.xml in the server's data folder so that the offered install version
			// equals the add-in's own build. Replace needs that exact text, or the file stays
			// unchanged and an offer would follow.
			using (var server = StandInServer.Start(data => System.IO.File.WriteAllText(System.IO.Path.Combine(data, "server.xml"),
				System.IO.File.ReadAllText(System.IO.Path.Combine(data, "server.xml")).Replace("officeInstall version=\"9.4.1.0127\"", "officeInstall version=\"" + BelraBex.Utils.Build + "\""))))
			{
				Settings(server, refuseUpgrade: false);
				NewOfficeSession();
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					// With no offer made, the click goes straight to the connect dialog, which is
					// cancelled.
					dialogs.On<MineVio.ConnectDialog>(d => Dialogs.Click(d, "_cancelButton"));
					host.Click("moiOfficeButton");
					Assert.Empty(dialogs.Messages);
					Assert.Contains("ConnectDialog", dialogs.Shown);
				}
			}
		}

		[Fact]
		public void NewFolderShortcutCopyCutPasteRenameAndDeleteShowInTheTreeAndDetails()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					ListView details = Dialogs.Find<ListView>(main, "_detailsFolder");
					TreeView tree = Dialogs.Find<TreeView>(main, "_folderTree");

					// A new folder is made and its name edited at once.
					Menu(main, "_fileMenuNewFolder");
					// New Folder starts editing the new folder's label at once, so the name is
					// typed without a Rename.
					TypeLabel(details, "Quarterly");
					Assert.Contains("Quarterly", Names(details));

					Select(details, "Regional Sales");
					Menu(main, "_editMenuCreateShortcut");
					Assert.Contains("Shortcut to Regional Sales", Names(details));

					Select(details, "Monthly Sales Detail");
					Menu(main, "_editMenuCopy");
					// Copy leaves the original in place; the paste happens inside the new folder.
					OpenFolder(main, "Quarterly");
					Menu(main, "_editMenuPaste");
					Assert.Equal(new[] { "Monthly Sales Detail" }, Names(details));

					Menu(main, "_viewMenuFolderUp");
					Select(details, "Shortcut to Regional Sales");
					Menu(main, "_editMenuCut");
					// Cut and paste moves the shortcut out of the parent, so Quarterly then holds
					// two objects.
					OpenFolder(main, "Quarterly");
					Menu(main, "_editMenuPaste");
					Assert.Equal(new[] { "Monthly Sales Detail", "Shortcut to Regional Sales" }, Names(details));

					Select(details, "Monthly Sales Detail");
					Menu(main, "_editMenuRename");
					TypeLabel(details, "Monthly Sales Copy");
					Select(details, "Shortcut to Regional Sales");
					Menu(main, "_editMenuDelete");
					Assert.Equal(new[] { "Monthly Sales Copy" }, Names(details));

					// After going back up and refreshing, the copied report is still in the
					// parent, the moved shortcut is gone from it, and the new folder appears under
					// the tree's selected node.
					Menu(main, "_viewMenuFolderUp");
					Menu(main, "_viewMenuRefreshView");
					Assert.Contains("Monthly Sales Detail", Names(details));
					Assert.DoesNotContain("Shortcut to Regional Sales", Names(details));
					Assert.Contains("Quarterly", tree.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
				}
			}
		}

		[Fact]
		public void RenamingToANameTheFolderHoldsKeepsBothObjects()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					ListView details = Dialogs.Find<ListView>(main, "_detailsFolder");
					Select(details, "Regional Sales");
					Menu(main, "_editMenuRename");
					TypeLabel(details, "Monthly Sales Detail");
					// The server refuses the name; the typed label stays until the view is refreshed.
					Assert.Equal(2, details.Items.Cast<ListViewItem>().Count(i => i.Text == "Monthly Sales Detail"));
					Menu(main, "_viewMenuRefreshView");
					// After the refresh the list shows the server's names, so the report keeps its
					// old name. The six names are in the culture-aware order that Names uses.
					Assert.Equal(new[] { "Monthly Sales Detail", "Products", "Regional Sales", "Sales by Region and Category", "Sales Dashboard", "Sales Overview" }, Names(details));
				}
			}
		}

		[Fact]
		public void DeletingAFolderThatIsNotEmptyAsksAndDeletesItWithItsContents()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					ListView details = Dialogs.Find<ListView>(main, "_detailsFolder");
					TreeView tree = Dialogs.Find<TreeView>(main, "_folderTree");
					Select(details, "Products");
					Menu(main, "_editMenuDelete");
					// A folder that is not empty asks before it is deleted. The folder then
					// disappears from both the details list and the tree.
					Assert.Contains(dialogs.Messages, m => m.Contains("folder 'Products' and all of its contents"));
					Assert.DoesNotContain("Products", Names(details));
					Assert.DoesNotContain("Products", tree.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
				}
			}
		}

		/// <summary>
		/// Answers the search dialog: the name typed, subfolders included, close after search as asked, Find Now (then
		/// Close when it stays open).
		/// </summary>
		private static void Search(Dialogs dialogs, string name, bool closeAfterSearch = false)
		{
			dialogs.On<MineVio.SearchDialog>(d =>
			{
				Dialogs.Type(d, "_nameCombo", name);
				Dialogs.Find<CheckBox>(d, "_includeSubfoldersCheck").Checked = true;
				Dialogs.Find<CheckBox>(d, "_closeDialogCheck").Checked = closeAfterSearch;
				Dialogs.Click(d, "_findNowButton");
				// With closeAfterSearch set, Find Now hides the dialog itself and Close is
				// skipped; otherwise Close ends it so the menu action can return.
				if (d.Visible)
					Dialogs.Click(d, "_closeButton");
			});
		}

		[Fact]
		public void SearchListsTheHitsGoesToAHitsFolderAndRunsAHit()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					ListView hits = Dialogs.Find<ListView>(main, "_detailsSearch");
					Search(dialogs, "Category");
					Menu(main, "_toolsMenuSearch");
					// The hits include objects from subfolders and the shortcut, and the search
					// results list replaces the folder list.
					Assert.Equal(new[] { "Category Summary 2024", "Sales by Region and Category", "Shortcut to Category Summary 2024" }, Names(hits));
					Assert.True(hits.Visible);

					Select(hits, "Shortcut to Category Summary 2024");
					// Go to Folder opens the folder that holds the shortcut, not the folder of the
					// report it points to.
					Menu(main, "_viewMenuGotoFolder");
					Assert.Equal("Archive", Dialogs.Find<TreeView>(main, "_folderTree").SelectedNode.Text);

					// Switches back to the search results before selecting, since Go to Folder
					// left the folder view showing.
					Menu(main, "_viewMenuSearchResults");
					Select(hits, "Category Summary 2024");
					Menu(main, "_reportsMenuRunReport");
					Assert.Contains("Electronics", Cells(host.ActiveSheet));
				}
			}
		}

		[Fact]
		public void ASearchWithNoHitKeepsTheViewAndOffersANewSearch()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					Search(dialogs, "Inventory", closeAfterSearch: true);
					Menu(main, "_toolsMenuSearch");
					// With no hits, the offered new search is declined. The search list stays
					// empty and the folder list keeps the view.
					Assert.Contains(dialogs.Messages, m => m.Contains("The search found no objects. Run a new search?"));
					Assert.Empty(Dialogs.Find<ListView>(main, "_detailsSearch").Items);
					Assert.True(Dialogs.Find<ListView>(main, "_detailsFolder").Visible);
				}
			}
		}

		[Fact]
		public void NotesOfAReportAndADocumentAreShownAndSaved()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					ListView details = Dialogs.Find<ListView>(main, "_detailsFolder");
					string shown = null;

					// A note is added to a report.
					dialogs.On<MineVio.NotesDialog>(d =>
					{
						Control notes = Dialogs.Find<Control>(d, "_notesControl");
						Dialogs.Type(notes, "_newNoteText", "Check the 2023 figures.");
						// The submit button adds the typed note; the report had no notes before.
						Dialogs.Click(notes, "_submitCancelButton");
						Dialogs.Click(d, "_okButton");
					});
					Select(details, "Regional Sales");
					Menu(main, "_viewMenuNotes");

					// The document's notes are edited.
					dialogs.On<MineVio.NotesDialog>(d =>
					{
						Control notes = Dialogs.Find<Control>(d, "_notesControl");
						// The first click of the edit button starts editing the document's notes
						// and the second saves them.
						Dialogs.Click(notes, "_editOkButton");
						Dialogs.Type(notes, "_notesText", "Shown at the Monday meeting.");
						Dialogs.Click(notes, "_editOkButton");
						Dialogs.Click(d, "_okButton");
					});
					Select(details, "Sales Dashboard");
					Menu(main, "_viewMenuNotes");

					// Both are read back from the server.
					foreach (string name in new[] { "Regional Sales", "Sales Dashboard" })
					{
						dialogs.On<MineVio.NotesDialog>(d =>
						{
							// The notes of both objects are gathered, each followed by "|", so one
							// pattern checks both at once.
							shown += Dialogs.Find<TextBox>(Dialogs.Find<Control>(d, "_notesControl"), "_notesText").Text + "|";
							Dialogs.Click(d, "_okButton");
						});
						Select(details, name);
						Menu(main, "_viewMenuNotes");
					}
					// A note added through the new-note box is stored under a header of the user's
					// name, something in parentheses and a CRLF. Notes that are edited are stored
					// exactly as typed.
					Assert.Matches(@"^Administrator \(.+\):\r\nCheck the 2023 figures\.\|Shown at the Monday meeting\.\|$", shown);
				}
			}
		}

		[Fact]
		public void AnEditAfterAddingANoteIsSavedAndOnlyAChangeOnTheServerAsks()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					string shown = null;
					dialogs.On<MineVio.NotesDialog>(d =>
					{
						Control notes = Dialogs.Find<Control>(d, "_notesControl");
						Dialogs.Type(notes, "_newNoteText", "Check the 2023 figures.");
						Dialogs.Click(notes, "_submitCancelButton");
						// Editing just after adding a note replaces the added text, so the notes
						// read "Checked." with no header.
						Dialogs.Click(notes, "_editOkButton");
						Dialogs.Type(notes, "_notesText", "Checked.");
						Dialogs.Click(notes, "_editOkButton");
						shown = Dialogs.Find<TextBox>(notes, "_notesText").Text + "|";

						// Another user changes the notes while they are edited: OK asks, and Yes reloads them.
						Dialogs.Click(notes, "_editOkButton");
						// Changes the notes on the server while they are being edited, as another
						// user would.
						BelraBex.Kernel.SetReportAnnotation(Dialogs.Find<BelraBex.Project>(notes, "_project"), Dialogs.Find<string>(notes, "_objectID"), "Approved.", d);
						Dialogs.Type(notes, "_notesText", "Checked twice.");
						Dialogs.Click(notes, "_editOkButton");
						// The typed "Checked twice." is dropped and the notes reloaded from the
						// server read "Approved.".
						shown += Dialogs.Find<TextBox>(notes, "_notesText").Text;
						Dialogs.Click(d, "_okButton");
					});
					Select(Dialogs.Find<ListView>(main, "_detailsFolder"), "Regional Sales");
					Menu(main, "_viewMenuNotes");
					Assert.Equal("Checked.|Approved.", shown);
					// Only the save after the server change asks; the first edit following the
					// added note saved without a question.
					Assert.Single(dialogs.Messages, m => m.Contains("changed by another user"));
				}
			}
		}

		/// <summary>
		/// Finds the one item with that text and returns the history message kept in its tag. It
		/// throws when no item has the name or several do.
		/// </summary>
		private static BelraBex.HistoryItem Message(ListView history, string name) =>
			(BelraBex.HistoryItem)history.Items.Cast<ListViewItem>().Single(i => i.Text == name).Tag;

		[Fact]
		public void HistoryListRunToHistoryViewRunRenameMarkDeleteAndCancel()
		{
			using (var server = StandInServer.Start())
			{
				Settings(server);
				using (var dialogs = new Dialogs())
				using (var host = AddInHost.StartExcel())
				{
					MineVio.MozartDialog main = OpenMainDialog(host, dialogs);
					ListView details = Dialogs.Find<ListView>(main, "_detailsFolder");
					ListView history = Dialogs.Find<ListView>(main, "_detailsHistory");
					Select(details, "Regional Sales");
					Menu(main, "_reportsMenuRunToHistory");
					// Running to the history list puts nothing in the sheet.
					Assert.Empty(Cells(host.ActiveSheet));

					Menu(main, "_viewMenuHistoryList");
					Assert.Equal(new[] { "Regional Sales" }, Names(history));
					Assert.Equal(MozartAddIn.EVRELORWebServices.EnumMWSHistoryMessageStatus.MWSNewMsg, Message(history, "Regional Sales").MessageStatus);
					// The second column shows the message's status text.
					Assert.Equal("Ready", history.Items[0].SubItems[1].Text);

					// The message's results are run into the sheet.
					Select(history, "Regional Sales");
					Menu(main, "_reportsMenuRunReport");
					// Running the history message puts its results into the sheet.
					Assert.Contains("East", Cells(host.ActiveSheet));

					Select(history, "Regional Sales");
					Menu(main, "_editMenuRename");
					TypeLabel(history, "Regional Sales for the board");
					Assert.Equal(new[] { "Regional Sales for the board" }, Names(history));

					Select(history, "Regional Sales for the board");
					Menu(main, "_editMenuMarkRead");
					Assert.Equal(MozartAddIn.EVRELORWebServices.EnumMWSHistoryMessageStatus.MWSReadMsg, Message(history, "Regional Sales for the board").MessageStatus);
					Select(history, "Regional Sales for the board");
					Menu(main, "_editMenuMarkUnread");
					Assert.Equal(MozartAddIn.EVRELORWebServices.EnumMWSHistoryMessageStatus.MWSNewMsg, Message(history, "Regional Sales for the board").MessageStatus);

					Select(history, "Regional Sales for the board");
					Menu(main, "_editMenuDelete");
					Assert.Empty(history.Items);

					// A prompted report is run to the history list and its prompts cancelled: the job is cancelled, the message
					// stays without results.
					Menu(main, "_viewMenuSharedReports");
					Select(details, "Sales by Region and Category");
					dialogs.On<MineVio.PromptDialog>(d => Dialogs.Click(d, "_cancelButton"));
					// The run was cancelled: the status dialog stays open until OK.
					dialogs.On<MineVio.ExecuteStatusDialog>(d => Dialogs.When(() => Dialogs.Find<Button>(d, "_okButton").Enabled, () => Dialogs.Click(d, "_okButton")));
					Menu(main, "_reportsMenuRunToHistory");
					Menu(main, "_viewMenuHistoryList");
					// The cancelled job leaves the message in the list with an error request
					// status.
					Assert.Equal(MozartAddIn.EVRELORWebServices.EnumMWSHistoryRequestStatus.MWSStatusError, Message(history, "Sales by Region and Category").Status);
				}
			}
		}
	}
}
