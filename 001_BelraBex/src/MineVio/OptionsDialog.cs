/*
 * Hosts every option page of the add-in in one modal form: a tree on the left picks which page
 * control is visible in the panel on the right. Each tree node's Tag holds an OptionsPage record
 * that pairs a page control with its setup, reload and save delegates and an initialized flag.
 * Initialize must be called once before Display, because it stores the application assistant and
 * builds the tree that the later calls walk. ShowPage, Display, ValidateChildren and SaveOptions
 * all go over the same depth-first node list and act only on pages whose IsInitialized flag is
 * set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	/// <summary>
	/// The Options dialog: a tree of the option pages on the left and the selected page on the
	/// right. The pages are grouped as their names group them (general, grid, chart, document, and
	/// one branch for each Office application). A page is initialized the first time it is shown;
	/// OK and Apply save every page that has been shown through its SaveOptions, write the settings
	/// file, and tell the user about changes that need a restart. Cancel keeps the settings, and the
	/// pages show the saved settings again the next time the dialog opens.
	/// </summary>
	internal class OptionsDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// One page of the dialog: its control and the calls that set it up, load it and save it.
		/// </summary>
		private class OptionsPage
		{
			/// <summary>
			/// The page control, which always sits in _pagePanel; ShowPage only toggles its Visible
			/// flag and z-order.
			/// </summary>
			internal UserControl Control;
			/// <summary>
			/// Runs once with the host's assistant on the first ShowPage for this page; it may be
			/// null, and the page is then simply marked initialized.
			/// </summary>
			internal Action<ApplicationAssistant> Initialize;
			/// <summary>
			/// Reloads the page from the settings each time Display opens the dialog, but only once
			/// the page has been initialized.
			/// </summary>
			internal Action Populate;
			/// <summary>
			/// Writes the page's settings and returns text naming the options that need a restart;
			/// null or empty means none.
			/// </summary>
			internal Func<string> Save;
			/// <summary>
			/// Set by ShowPage and never cleared, so once a page has been shown it takes part in
			/// every later reload, validation and save.
			/// </summary>
			internal bool IsInitialized = false;
		}

		private System.Windows.Forms.TreeView _optionsTree;
		private System.Windows.Forms.Label _pageTitleLabel;
		private System.Windows.Forms.Panel _pagePanel;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _applyButton;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private MineVio.OptionsGeneralControl _generalPage;
		private MineVio.OptionsViewControl _viewPage;
		private MineVio.OptionsLoginControl _loginPage;
		private MineVio.OptionsSecurityControl _securityPage;
		private MineVio.OptionsWebServicesControl _webServicesPage;
		private MineVio.OptionsInternationalControl _internationalPage;
		private MineVio.OptionsCustomizationControl _customizationPage;
		private MineVio.OptionsPromptControl _promptPage;
		private MineVio.OptionsDataFetchControl _dataFetchPage;
		private MozartAddIn.OptionsHistoryListControl _historyListPage;
		private MineVio.OptionsDetailControl _detailPage;
		private MineVio.OptionsDebugMessagesControl _debugMessagesPage;
		private MineVio.OptionsGridControl _gridPage;
		private MozartAddIn.OptionsGridFormattingControl _gridFormattingPage;
		private MineVio.OptionsColumnRowControl _columnRowPage;
		private MineVio.OptionsGridStylesControl _gridStylesPage;
		private MineVio.OptionsGridOutlineControl _gridOutlinePage;
		private MineVio.OptionsPageByControl _pageByPage;
		private MineVio.OptionsPivotTableControl _pivotTablePage;
		private MineVio.OptionsChartControl _chartPage;
		private MineVio.OptionsChartSizeControl _chartSizePage;
		private MineVio.OptionsDocumentControl _documentPage;
		private MineVio.OptionsRSLayoutControl _rsLayoutPage;
		private MineVio.OptionsFlashFilesControl _flashFilesPage;
		private MineVio.OptionsExcelDocumentControl _excelDocumentPage;
		private MineVio.OptionsExcelPlacementControl _excelPlacementPage;
		private MineVio.OptionsExcelSizeControl _excelSizePage;
		private MineVio.OptionsExcelScaleControl _excelScalePage;
		private MineVio.OptionsExcelNameControl _excelNamePage;
		private MineVio.OptionsExcelMacroControl _excelMacroPage;
		private MineVio.OptionsPowerPointPlacementControl _powerPointPlacementPage;
		private MineVio.OptionsPowerPointPositionControl _powerPointPositionPage;
		private MineVio.OptionsPowerPointSizeControl _powerPointSizePage;
		private MineVio.OptionsPowerPointScaleControl _powerPointScalePage;
		private MineVio.OptionsPowerPointMacroControl _powerPointMacroPage;
		private MineVio.OptionsWordPlacementControl _wordPlacementPage;
		private MineVio.OptionsWordSizeControl _wordSizePage;
		private MineVio.OptionsWordScaleControl _wordScalePage;
		private MineVio.OptionsWordMacroControl _wordMacroPage;
		private MineVio.OptionsSecurityModificationControl _securityModificationPage;
		private MineVio.OptionsAccessControl _accessPage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Null until Initialize runs; Display does nothing while it is null.
		/// </summary>
		private ApplicationAssistant _applicationAssistant = null;
		/// <summary>
		/// The page now visible, kept so that ShowPage can hide it when another page is picked.
		/// </summary>
		private OptionsPage _currentPage = null;
		/// <summary>
		/// Set by BuildTree so that the chart size page's link can jump to the Excel, PowerPoint or
		/// Word scale page.
		/// </summary>
		private TreeNode _excelScaleNode = null;
		private TreeNode _powerPointScaleNode = null;
		private TreeNode _wordScaleNode = null;

		public OptionsDialog()
		{
			InitializeComponent();

			// The handler is attached after InitializeComponent because that call is where
			// _chartSizePage is created.
			_chartSizePage.ScaleOptionsSelected += new OptionsChartSizeControl.ShowScaleOptionsEventHandler(this._chartSizePage_ScaleOptionsSelected);

			Icon icon = Utils.GetCustomIcon("office");
			// When no custom icon is found, the icon from the form's resources stays.
			if (null != icon)
				this.Icon = icon;
		}

		/// <summary>
		/// Builds the page tree for the hosting application. Called once, when the add-in's
		/// dialogs are preloaded.
		/// </summary>
		/// <param name="appAssist">The assistant of the hosting Office application.</param>
		internal void Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			this.Text = Utils.GetEVRELOROfficeString("MOZ_OPTIONS_DIALOG_CAPTION", Utils.ProductName);
			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
			// Each call clears the tree and builds it again, but no page resets IsInitialized.
			BuildTree();
		}

		/// <summary>
		/// Shows the dialog modally with the current settings.
		/// </summary>
		internal void Display()
		{
			// Guards against Display being called before Initialize.
			if (_applicationAssistant == null)
				return;

			try
			{
				// Pages keep what was typed before a Cancel, so they load the settings again.
				foreach (TreeNode node in AllNodes(_optionsTree.Nodes))
				{
					OptionsPage page = node.Tag as OptionsPage;
					if (page != null && page.IsInitialized && page.Populate != null)
					{
						page.Populate();
					}
				}
				// SelectedNode persists between openings, so the dialog comes back on the last
				// page shown; only the first opening selects the first root node, which raises
				// AfterSelect and shows that page.
				if (_optionsTree.SelectedNode == null && _optionsTree.Nodes.Count > 0)
				{
					_optionsTree.SelectedNode = _optionsTree.Nodes[0];
				}
				// Blocks until OK, Cancel or the close box ends the dialog.
				this.ShowDialog();
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.OptionsDialog.Display", e.Message);
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
		}

		#region Page tree
		/// <summary>
		/// Fills the tree. The Modification page follows the host: it is shown under PowerPoint
		/// or Word, and the Access page only in Access.
		/// </summary>
		private void BuildTree()
		{
			// BeginUpdate suspends repainting while every node is added; EndUpdate at the end
			// draws the tree once.
			_optionsTree.BeginUpdate();
			_optionsTree.Nodes.Clear();

			TreeNode general = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_GENERAL", _generalPage, _generalPage.Initialize, _generalPage.PopulateConfigOptions, _generalPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_VIEW", _viewPage, _viewPage.Initialize, _viewPage.PopulateConfigOptions, _viewPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_LOGIN", _loginPage, _loginPage.Initialize, _loginPage.PopulateConfigOptions, _loginPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_SECURITY", _securityPage, _securityPage.Initialize, _securityPage.PopulateConfigOptions, _securityPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_WEB_SERVICES", _webServicesPage, _webServicesPage.Initialize, _webServicesPage.PopulateConfigOptions, _webServicesPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_INTERNATIONAL", _internationalPage, _internationalPage.Initialize, _internationalPage.PopulateConfigOptions, _internationalPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_CUSTOMIZATION", _customizationPage, _customizationPage.Initialize, _customizationPage.PopulateConfigOptions, _customizationPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_PROMPT", _promptPage, _promptPage.Initialize, _promptPage.PopulateConfigOptions, _promptPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_DATAFETCH", _dataFetchPage, _dataFetchPage.Initialize, _dataFetchPage.PopulateConfigOptions, _dataFetchPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_HISTORY_LIST", _historyListPage, _historyListPage.Initialize, _historyListPage.PopulateConfigOptions, _historyListPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_DETAIL", _detailPage, _detailPage.Initialize, _detailPage.PopulateConfigOptions, _detailPage.SaveOptions);
			AddPage(general.Nodes, "MOZ_OPTIONS_NODE_DEBUG", _debugMessagesPage, _debugMessagesPage.Initialize, _debugMessagesPage.PopulateConfigOptions, _debugMessagesPage.SaveOptions);

			TreeNode grid = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_GRID", _gridPage, _gridPage.Initialize, _gridPage.PopulateConfigOptions, _gridPage.SaveOptions);
			AddPage(grid.Nodes, "MOZ_OPTIONS_NODE_GRID_FORMAT", _gridFormattingPage, _gridFormattingPage.Initialize, _gridFormattingPage.PopulateConfigOptions, _gridFormattingPage.SaveOptions);
			AddPage(grid.Nodes, "MOZ_OPTIONS_NODE_COLUMN_ROW", _columnRowPage, _columnRowPage.Initialize, _columnRowPage.PopulateConfigOptions, _columnRowPage.SaveOptions);
			AddPage(grid.Nodes, "MOZ_OPTIONS_NODE_STYLES", _gridStylesPage, _gridStylesPage.Initialize, _gridStylesPage.PopulateConfigOptions, _gridStylesPage.SaveOptions);
			AddPage(grid.Nodes, "MOZ_OPTIONS_NODE_OUTLINE", _gridOutlinePage, _gridOutlinePage.Initialize, _gridOutlinePage.PopulateConfigOptions, _gridOutlinePage.SaveOptions);
			AddPage(grid.Nodes, "MOZ_OPTIONS_NODE_PAGEBY", _pageByPage, _pageByPage.Initialize, _pageByPage.PopulateConfigOptions, _pageByPage.SaveOptions);
			AddPage(grid.Nodes, "MOZ_OPTIONS_NODE_PIVOTTABLE", _pivotTablePage, _pivotTablePage.Initialize, _pivotTablePage.PopulateConfigOptions, _pivotTablePage.SaveOptions);

			TreeNode chart = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_CHART", _chartPage, _chartPage.Initialize, _chartPage.PopulateConfigOptions, _chartPage.SaveOptions);
			AddPage(chart.Nodes, "MOZ_OPTIONS_NODE_SIZE", _chartSizePage, _chartSizePage.Initialize, _chartSizePage.PopulateConfigOptions, _chartSizePage.SaveOptions);

			TreeNode document = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_DOCUMENT", _documentPage, _documentPage.Initialize, _documentPage.PopulateConfigOptions, _documentPage.SaveOptions);
			AddPage(document.Nodes, "MOZ_OPTIONS_NODE_RSLAYOUT", _rsLayoutPage, _rsLayoutPage.Initialize, _rsLayoutPage.PopulateConfigOptions, _rsLayoutPage.SaveOptions);
			AddPage(document.Nodes, "MOZ_OPTIONS_NODE_FLASH_FILES", _flashFilesPage, _flashFilesPage.Initialize, _flashFilesPage.PopulateConfigOptions, _flashFilesPage.SaveOptions);

			// The application branches have no page of their own and show their first page.
			TreeNode excel = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_EXCEL", null, null, null, null);
			AddPage(excel.Nodes, "MOZ_OPTIONS_NODE_DOCUMENT", _excelDocumentPage, _excelDocumentPage.Initialize, _excelDocumentPage.PopulateConfigOptions, _excelDocumentPage.SaveOptions);
			AddPage(excel.Nodes, "MOZ_OPTIONS_NODE_PLACEMENT", _excelPlacementPage, _excelPlacementPage.Initialize, _excelPlacementPage.PopulateConfigOptions, _excelPlacementPage.SaveOptions);
			AddPage(excel.Nodes, "MOZ_OPTIONS_NODE_SIZE", _excelSizePage, _excelSizePage.Initialize, _excelSizePage.PopulateConfigOptions, _excelSizePage.SaveOptions);
			_excelScaleNode = AddPage(excel.Nodes, "MOZ_OPTIONS_NODE_SCALE", _excelScalePage, _excelScalePage.Initialize, _excelScalePage.PopulateConfigOptions, _excelScalePage.SaveOptions);
			AddPage(excel.Nodes, "MOZ_OPTIONS_NODE_NAME", _excelNamePage, _excelNamePage.Initialize, _excelNamePage.PopulateConfigOptions, _excelNamePage.SaveOptions);
			AddPage(excel.Nodes, "MOZ_OPTIONS_NODE_MACRO", _excelMacroPage, _excelMacroPage.Initialize, _excelMacroPage.PopulateConfigOptions, _excelMacroPage.SaveOptions);

			TreeNode powerPoint = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_POWERPOINT", null, null, null, null);
			AddPage(powerPoint.Nodes, "MOZ_OPTIONS_NODE_PLACEMENT", _powerPointPlacementPage, _powerPointPlacementPage.Initialize, _powerPointPlacementPage.PopulateConfigOptions, _powerPointPlacementPage.SaveOptions);
			AddPage(powerPoint.Nodes, "MOZ_OPTIONS_NODE_POSITION", _powerPointPositionPage, _powerPointPositionPage.Initialize, _powerPointPositionPage.PopulateConfigOptions, _powerPointPositionPage.SaveOptions);
			AddPage(powerPoint.Nodes, "MOZ_OPTIONS_NODE_SIZE", _powerPointSizePage, _powerPointSizePage.Initialize, _powerPointSizePage.PopulateConfigOptions, _powerPointSizePage.SaveOptions);
			_powerPointScaleNode = AddPage(powerPoint.Nodes, "MOZ_OPTIONS_NODE_SCALE", _powerPointScalePage, _powerPointScalePage.Initialize, _powerPointScalePage.PopulateConfigOptions, _powerPointScalePage.SaveOptions);
			AddPage(powerPoint.Nodes, "MOZ_OPTIONS_NODE_MACRO", _powerPointMacroPage, _powerPointMacroPage.Initialize, _powerPointMacroPage.PopulateConfigOptions, _powerPointMacroPage.SaveOptions);

			TreeNode word = AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_WORD", null, null, null, null);
			AddPage(word.Nodes, "MOZ_OPTIONS_NODE_PLACEMENT", _wordPlacementPage, _wordPlacementPage.Initialize, _wordPlacementPage.PopulateConfigOptions, _wordPlacementPage.SaveOptions);
			AddPage(word.Nodes, "MOZ_OPTIONS_NODE_SIZE", _wordSizePage, _wordSizePage.Initialize, _wordSizePage.PopulateConfigOptions, _wordSizePage.SaveOptions);
			_wordScaleNode = AddPage(word.Nodes, "MOZ_OPTIONS_NODE_SCALE", _wordScalePage, _wordScalePage.Initialize, _wordScalePage.PopulateConfigOptions, _wordScalePage.SaveOptions);
			AddPage(word.Nodes, "MOZ_OPTIONS_NODE_MACRO", _wordMacroPage, _wordMacroPage.Initialize, _wordMacroPage.PopulateConfigOptions, _wordMacroPage.SaveOptions);

			// The modification page works for PowerPoint or, for any other host, for Word.
			if (_applicationAssistant is AssistPowerPoint || _applicationAssistant is AssistWord)
			{
				// The same page control is added under at most one branch, and
				// PopulateSecurityModificationPage tells it which host it serves.
				TreeNode modificationParent = (_applicationAssistant is AssistPowerPoint) ? powerPoint : word;
				AddPage(modificationParent.Nodes, "MOZ_OPTIONS_NODE_MODIFICATION", _securityModificationPage, _securityModificationPage.Initialize,
					new Action(this.PopulateSecurityModificationPage), _securityModificationPage.SaveOptions);
			}

			// The Access page has no settings of its own to load or save.
			if (_applicationAssistant is AssistAccess)
			{
				// The Initialize, Populate and Save delegates are all null, so ShowPage only marks
				// this page initialized, and Display and SaveOptions pass it over.
				AddPage(_optionsTree.Nodes, "MOZ_OPTIONS_NODE_ACCESS", _accessPage, null, null, null);
			}

			// Only the General branch starts expanded; the other branches stay collapsed until the
			// user opens them.
			general.Expand();
			_optionsTree.EndUpdate();
		}

		/// <summary>
		/// Adds a tree node named by the resource key, holding the page (null for a branch without
		/// a page of its own).
		/// </summary>
		private TreeNode AddPage(TreeNodeCollection nodes, string nodeKey, UserControl control,
			Action<ApplicationAssistant> initialize, Action populate, Func<string> save)
		{
			TreeNode node = nodes.Add(Utils.GetEVRELOROfficeString(nodeKey));
			// Without a control, no OptionsPage is made and the node's Tag stays null, which is
			// the signal ShowPage, SaveOptions and the other walks test for.
			if (control != null)
			{
				OptionsPage page = new OptionsPage();
				page.Control = control;
				page.Initialize = initialize;
				page.Populate = populate;
				page.Save = save;
				node.Tag = page;
			}
			return node;
		}

		private void PopulateSecurityModificationPage()
		{
			// The wrapper adapts the page's bool-taking PopulateConfigOptions to a parameterless
			// Action: true under PowerPoint, false under Word.
			_securityModificationPage.PopulateConfigOptions(_applicationAssistant is AssistPowerPoint);
		}

		/// <summary>
		/// Every node of the tree, depth first.
		/// </summary>
		private ArrayList AllNodes(TreeNodeCollection nodes)
		{
			// Returns nodes in pre-order, each parent before its children. For example General
			// comes first, then View, Login and the rest of its children, then Grid, and so on, so
			// General is also saved first.
			ArrayList list = new ArrayList();
			foreach (TreeNode node in nodes)
			{
				list.Add(node);
				list.AddRange(AllNodes(node.Nodes));
			}
			return list;
		}

		/// <summary>
		/// Shows the page of the node, initializing it the first time.
		/// </summary>
		private void ShowPage(TreeNode node)
		{
			// Branch nodes without a page carry a null Tag.
			OptionsPage page = node.Tag as OptionsPage;
			if (page == null)
			{
				// A branch without a page shows its first page.
				if (node.Nodes.Count > 0)
				{
					// Setting SelectedNode raises AfterSelect again, which calls ShowPage for the
					// child; the branch itself never becomes _currentPage.
					_optionsTree.SelectedNode = node.Nodes[0];
				}
				return;
			}

			Cursor cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// A page is initialized lazily, on its first showing, so pages the user never
				// opens never run their setup.
				if (!page.IsInitialized)
				{
					if (page.Initialize != null)
					{
						page.Initialize(_applicationAssistant);
					}
					// The flag is set only after Initialize returns; if Initialize throws, the
					// page stays uninitialized and the next showing tries again.
					page.IsInitialized = true;
				}
				if (_currentPage != null && _currentPage != page)
				{
					_currentPage.Control.Visible = false;
				}
				_currentPage = page;
				// The title joins the node path with " - ": a node "Styles" under "Grid" gives
				// "Grid - Styles".
				_pageTitleLabel.Text = node.FullPath.Replace(_optionsTree.PathSeparator, " - ");
				page.Control.Visible = true;
				// BringToFront puts the page above the other page controls that share _pagePanel.
				page.Control.BringToFront();
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.OptionsDialog.ShowPage", e.Message);
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
			finally
			{
				this.Cursor = cursor;
			}
		}
		#endregion

		/// <summary>
		/// Saves every page that has been shown, writes the settings file and lists the changes
		/// that take effect after a restart.
		/// </summary>
		/// <returns>False when a page could not be saved.</returns>
		private bool SaveOptions()
		{
			// A field whose Validating handler refuses its text keeps the dialog open.
			if (!this.ValidateChildren())
				return false;

			// Collects the restart notes of all pages, one per line.
			string restartOptions = string.Empty;
			try
			{
				foreach (TreeNode node in AllNodes(_optionsTree.Nodes))
				{
					OptionsPage page = node.Tag as OptionsPage;
					if (page != null && page.IsInitialized && page.Save != null)
					{
						// Pages are saved in the tree's pre-order, and a page whose Save delegate
						// is null (the Access page) is skipped.
						string pageRestartOptions = page.Save();
						if (pageRestartOptions != null && pageRestartOptions.Length > 0)
						{
							// Empty notes are skipped, and a line break is added only between
							// notes. For example, "A" followed by "B" gives "A" + NewLine + "B".
							restartOptions += (restartOptions.Length > 0 ? Environment.NewLine : string.Empty) + pageRestartOptions;
						}
					}
				}
				// Reached only when every page saved without an exception; an exception from any
				// page skips writing the file and the restart message.
				Kernel.ConfigOptions.SaveToFile();
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("GUI", "Error", "MineVio.OptionsDialog.SaveOptions", e.Message);
				Utils.DisplayEVRELOROfficeError(this, e.Message);
				// False keeps the dialog open when OK was pressed.
				return false;
			}

			if (restartOptions.Length > 0)
			{
				// Uses the error display with the Information icon to list the options that need a
				// restart.
				Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_OPTIONS_RESTART", restartOptions), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return true;
		}

		/// <summary>
		/// Runs the Validating handlers of the pages that have been shown, the only ones the user
		/// could have changed (a page never shown holds no settings). Closing the form calls it too.
		/// </summary>
		/// <returns>False when a field refuses its text.</returns>
		public override bool ValidateChildren()
		{
			// Stops at the first page whose own ValidateChildren fails, leaving the remaining
			// pages unvalidated.
			foreach (TreeNode node in AllNodes(_optionsTree.Nodes))
			{
				OptionsPage page = node.Tag as OptionsPage;
				// Uninitialized pages are skipped, since they were never shown and so were never
				// edited.
				if (page != null && page.IsInitialized && !page.Control.ValidateChildren())
				{
					return false;
				}
			}
			return true;
		}

		#region Event handlers
		private void _optionsTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Reached both from user clicks and from code that sets SelectedNode (Display,
			// ShowPage, the scale link).
			if (e.Node != null)
			{
				ShowPage(e.Node);
			}
		}

		/// <summary>
		/// The chart size page links to the scale page of Excel (1), PowerPoint (2) or Word (3).
		/// </summary>
		private void _chartSizePage_ScaleOptionsSelected(int appCode)
		{
			// Any code other than 1, 2 or 3 leaves node null, and the link does nothing.
			TreeNode node = null;
			switch (appCode)
			{
				case 1:
					node = _excelScaleNode;
					break;
				case 2:
					node = _powerPointScaleNode;
					break;
				case 3:
					node = _wordScaleNode;
					break;
			}
			if (node != null)
			{
				// EnsureVisible expands the collapsed parent branch first, so the selected scale
				// node can be seen; the selection then shows its page through AfterSelect.
				node.EnsureVisible();
				_optionsTree.SelectedNode = node;
			}
		}

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			// The dialog closes only when validation and every save succeed; otherwise the error
			// has been shown and the form stays open.
			if (SaveOptions())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void _applyButton_Click(object sender, System.EventArgs e)
		{
			// Apply leaves the dialog open whatever the result, since any failure has already been
			// reported inside SaveOptions.
			SaveOptions();
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			// Setting the result closes the modal dialog; Close() would validate the pages.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDialog));
			this._optionsTree = new System.Windows.Forms.TreeView();
			this._pageTitleLabel = new System.Windows.Forms.Label();
			this._pagePanel = new System.Windows.Forms.Panel();
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._applyButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._generalPage = new MineVio.OptionsGeneralControl();
			this._viewPage = new MineVio.OptionsViewControl();
			this._loginPage = new MineVio.OptionsLoginControl();
			this._securityPage = new MineVio.OptionsSecurityControl();
			this._webServicesPage = new MineVio.OptionsWebServicesControl();
			this._internationalPage = new MineVio.OptionsInternationalControl();
			this._customizationPage = new MineVio.OptionsCustomizationControl();
			this._promptPage = new MineVio.OptionsPromptControl();
			this._dataFetchPage = new MineVio.OptionsDataFetchControl();
			this._historyListPage = new MozartAddIn.OptionsHistoryListControl();
			this._detailPage = new MineVio.OptionsDetailControl();
			this._debugMessagesPage = new MineVio.OptionsDebugMessagesControl();
			this._gridPage = new MineVio.OptionsGridControl();
			this._gridFormattingPage = new MozartAddIn.OptionsGridFormattingControl();
			this._columnRowPage = new MineVio.OptionsColumnRowControl();
			this._gridStylesPage = new MineVio.OptionsGridStylesControl();
			this._gridOutlinePage = new MineVio.OptionsGridOutlineControl();
			this._pageByPage = new MineVio.OptionsPageByControl();
			this._pivotTablePage = new MineVio.OptionsPivotTableControl();
			this._chartPage = new MineVio.OptionsChartControl();
			this._chartSizePage = new MineVio.OptionsChartSizeControl();
			this._documentPage = new MineVio.OptionsDocumentControl();
			this._rsLayoutPage = new MineVio.OptionsRSLayoutControl();
			this._flashFilesPage = new MineVio.OptionsFlashFilesControl();
			this._excelDocumentPage = new MineVio.OptionsExcelDocumentControl();
			this._excelPlacementPage = new MineVio.OptionsExcelPlacementControl();
			this._excelSizePage = new MineVio.OptionsExcelSizeControl();
			this._excelScalePage = new MineVio.OptionsExcelScaleControl();
			this._excelNamePage = new MineVio.OptionsExcelNameControl();
			this._excelMacroPage = new MineVio.OptionsExcelMacroControl();
			this._powerPointPlacementPage = new MineVio.OptionsPowerPointPlacementControl();
			this._powerPointPositionPage = new MineVio.OptionsPowerPointPositionControl();
			this._powerPointSizePage = new MineVio.OptionsPowerPointSizeControl();
			this._powerPointScalePage = new MineVio.OptionsPowerPointScaleControl();
			this._powerPointMacroPage = new MineVio.OptionsPowerPointMacroControl();
			this._wordPlacementPage = new MineVio.OptionsWordPlacementControl();
			this._wordSizePage = new MineVio.OptionsWordSizeControl();
			this._wordScalePage = new MineVio.OptionsWordScaleControl();
			this._wordMacroPage = new MineVio.OptionsWordMacroControl();
			this._securityModificationPage = new MineVio.OptionsSecurityModificationControl();
			this._accessPage = new MineVio.OptionsAccessControl();
			this._pagePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _optionsTree
			// 
			this._mozartHelp.SetHelpString(this._optionsTree, resources.GetString("_optionsTree.HelpString"));
			resources.ApplyResources(this._optionsTree, "_optionsTree");
			this._optionsTree.HideSelection = false;
			this._optionsTree.Name = "_optionsTree";
			this._mozartHelp.SetShowHelp(this._optionsTree, ((bool)(resources.GetObject("_optionsTree.ShowHelp"))));
			this._optionsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._optionsTree_AfterSelect);
			// 
			// _pageTitleLabel
			// 
			resources.ApplyResources(this._pageTitleLabel, "_pageTitleLabel");
			this._pageTitleLabel.BackColor = System.Drawing.SystemColors.ControlDark;
			this._pageTitleLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this._pageTitleLabel.Name = "_pageTitleLabel";
			this._mozartHelp.SetShowHelp(this._pageTitleLabel, ((bool)(resources.GetObject("_pageTitleLabel.ShowHelp"))));
			// 
			// _pagePanel
			// 
			resources.ApplyResources(this._pagePanel, "_pagePanel");
			this._pagePanel.Controls.Add(this._generalPage);
			this._pagePanel.Controls.Add(this._viewPage);
			this._pagePanel.Controls.Add(this._loginPage);
			this._pagePanel.Controls.Add(this._securityPage);
			this._pagePanel.Controls.Add(this._webServicesPage);
			this._pagePanel.Controls.Add(this._internationalPage);
			this._pagePanel.Controls.Add(this._customizationPage);
			this._pagePanel.Controls.Add(this._promptPage);
			this._pagePanel.Controls.Add(this._dataFetchPage);
			this._pagePanel.Controls.Add(this._historyListPage);
			this._pagePanel.Controls.Add(this._detailPage);
			this._pagePanel.Controls.Add(this._debugMessagesPage);
			this._pagePanel.Controls.Add(this._gridPage);
			this._pagePanel.Controls.Add(this._gridFormattingPage);
			this._pagePanel.Controls.Add(this._columnRowPage);
			this._pagePanel.Controls.Add(this._gridStylesPage);
			this._pagePanel.Controls.Add(this._gridOutlinePage);
			this._pagePanel.Controls.Add(this._pageByPage);
			this._pagePanel.Controls.Add(this._pivotTablePage);
			this._pagePanel.Controls.Add(this._chartPage);
			this._pagePanel.Controls.Add(this._chartSizePage);
			this._pagePanel.Controls.Add(this._documentPage);
			this._pagePanel.Controls.Add(this._rsLayoutPage);
			this._pagePanel.Controls.Add(this._flashFilesPage);
			this._pagePanel.Controls.Add(this._excelDocumentPage);
			this._pagePanel.Controls.Add(this._excelPlacementPage);
			this._pagePanel.Controls.Add(this._excelSizePage);
			this._pagePanel.Controls.Add(this._excelScalePage);
			this._pagePanel.Controls.Add(this._excelNamePage);
			this._pagePanel.Controls.Add(this._excelMacroPage);
			this._pagePanel.Controls.Add(this._powerPointPlacementPage);
			this._pagePanel.Controls.Add(this._powerPointPositionPage);
			this._pagePanel.Controls.Add(this._powerPointSizePage);
			this._pagePanel.Controls.Add(this._powerPointScalePage);
			this._pagePanel.Controls.Add(this._powerPointMacroPage);
			this._pagePanel.Controls.Add(this._wordPlacementPage);
			this._pagePanel.Controls.Add(this._wordSizePage);
			this._pagePanel.Controls.Add(this._wordScalePage);
			this._pagePanel.Controls.Add(this._wordMacroPage);
			this._pagePanel.Controls.Add(this._securityModificationPage);
			this._pagePanel.Controls.Add(this._accessPage);
			this._pagePanel.Name = "_pagePanel";
			this._mozartHelp.SetShowHelp(this._pagePanel, ((bool)(resources.GetObject("_pagePanel.ShowHelp"))));
			// 
			// _generalPage
			// 
			this._generalPage.Name = "_generalPage";
			this._generalPage.Visible = false;
			// 
			// _viewPage
			// 
			this._viewPage.Name = "_viewPage";
			this._viewPage.Visible = false;
			// 
			// _loginPage
			// 
			this._loginPage.Name = "_loginPage";
			this._loginPage.Visible = false;
			// 
			// _securityPage
			// 
			this._securityPage.Name = "_securityPage";
			this._securityPage.Visible = false;
			// 
			// _webServicesPage
			// 
			this._webServicesPage.Name = "_webServicesPage";
			this._webServicesPage.Visible = false;
			// 
			// _internationalPage
			// 
			this._internationalPage.Name = "_internationalPage";
			this._internationalPage.Visible = false;
			// 
			// _customizationPage
			// 
			this._customizationPage.Name = "_customizationPage";
			this._customizationPage.Visible = false;
			// 
			// _promptPage
			// 
			this._promptPage.Name = "_promptPage";
			this._promptPage.Visible = false;
			// 
			// _dataFetchPage
			// 
			this._dataFetchPage.Name = "_dataFetchPage";
			this._dataFetchPage.Visible = false;
			// 
			// _historyListPage
			// 
			this._historyListPage.Name = "_historyListPage";
			this._historyListPage.Visible = false;
			// 
			// _detailPage
			// 
			this._detailPage.Name = "_detailPage";
			this._detailPage.Visible = false;
			// 
			// _debugMessagesPage
			// 
			this._debugMessagesPage.Name = "_debugMessagesPage";
			this._debugMessagesPage.Visible = false;
			// 
			// _gridPage
			// 
			this._gridPage.Name = "_gridPage";
			this._gridPage.Visible = false;
			// 
			// _gridFormattingPage
			// 
			this._gridFormattingPage.Name = "_gridFormattingPage";
			this._gridFormattingPage.Visible = false;
			// 
			// _columnRowPage
			// 
			this._columnRowPage.Name = "_columnRowPage";
			this._columnRowPage.Visible = false;
			// 
			// _gridStylesPage
			// 
			this._gridStylesPage.Name = "_gridStylesPage";
			this._gridStylesPage.Visible = false;
			// 
			// _gridOutlinePage
			// 
			this._gridOutlinePage.Name = "_gridOutlinePage";
			this._gridOutlinePage.Visible = false;
			// 
			// _pageByPage
			// 
			this._pageByPage.Name = "_pageByPage";
			this._pageByPage.Visible = false;
			// 
			// _pivotTablePage
			// 
			this._pivotTablePage.Name = "_pivotTablePage";
			this._pivotTablePage.Visible = false;
			// 
			// _chartPage
			// 
			this._chartPage.Name = "_chartPage";
			this._chartPage.Visible = false;
			// 
			// _chartSizePage
			// 
			this._chartSizePage.Name = "_chartSizePage";
			this._chartSizePage.Visible = false;
			// 
			// _documentPage
			// 
			this._documentPage.Name = "_documentPage";
			this._documentPage.Visible = false;
			// 
			// _rsLayoutPage
			// 
			this._rsLayoutPage.Name = "_rsLayoutPage";
			this._rsLayoutPage.Visible = false;
			// 
			// _flashFilesPage
			// 
			this._flashFilesPage.Name = "_flashFilesPage";
			this._flashFilesPage.Visible = false;
			// 
			// _excelDocumentPage
			// 
			this._excelDocumentPage.Name = "_excelDocumentPage";
			this._excelDocumentPage.Visible = false;
			// 
			// _excelPlacementPage
			// 
			this._excelPlacementPage.Name = "_excelPlacementPage";
			this._excelPlacementPage.Visible = false;
			// 
			// _excelSizePage
			// 
			this._excelSizePage.Name = "_excelSizePage";
			this._excelSizePage.Visible = false;
			// 
			// _excelScalePage
			// 
			this._excelScalePage.Name = "_excelScalePage";
			this._excelScalePage.Visible = false;
			// 
			// _excelNamePage
			// 
			this._excelNamePage.Name = "_excelNamePage";
			this._excelNamePage.Visible = false;
			// 
			// _excelMacroPage
			// 
			this._excelMacroPage.Name = "_excelMacroPage";
			this._excelMacroPage.Visible = false;
			// 
			// _powerPointPlacementPage
			// 
			this._powerPointPlacementPage.Name = "_powerPointPlacementPage";
			this._powerPointPlacementPage.Visible = false;
			// 
			// _powerPointPositionPage
			// 
			this._powerPointPositionPage.Name = "_powerPointPositionPage";
			this._powerPointPositionPage.Visible = false;
			// 
			// _powerPointSizePage
			// 
			this._powerPointSizePage.Name = "_powerPointSizePage";
			this._powerPointSizePage.Visible = false;
			// 
			// _powerPointScalePage
			// 
			this._powerPointScalePage.Name = "_powerPointScalePage";
			this._powerPointScalePage.Visible = false;
			// 
			// _powerPointMacroPage
			// 
			this._powerPointMacroPage.Name = "_powerPointMacroPage";
			this._powerPointMacroPage.Visible = false;
			// 
			// _wordPlacementPage
			// 
			this._wordPlacementPage.Name = "_wordPlacementPage";
			this._wordPlacementPage.Visible = false;
			// 
			// _wordSizePage
			// 
			this._wordSizePage.Name = "_wordSizePage";
			this._wordSizePage.Visible = false;
			// 
			// _wordScalePage
			// 
			this._wordScalePage.Name = "_wordScalePage";
			this._wordScalePage.Visible = false;
			// 
			// _wordMacroPage
			// 
			this._wordMacroPage.Name = "_wordMacroPage";
			this._wordMacroPage.Visible = false;
			// 
			// _securityModificationPage
			// 
			this._securityModificationPage.Name = "_securityModificationPage";
			this._securityModificationPage.Visible = false;
			// 
			// _accessPage
			// 
			this._accessPage.Name = "_accessPage";
			this._accessPage.Visible = false;
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.CausesValidation = false;
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _applyButton
			// 
			resources.ApplyResources(this._applyButton, "_applyButton");
			this._mozartHelp.SetHelpString(this._applyButton, resources.GetString("_applyButton.HelpString"));
			this._applyButton.Name = "_applyButton";
			this._mozartHelp.SetShowHelp(this._applyButton, ((bool)(resources.GetObject("_applyButton.ShowHelp"))));
			this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
			// 
			// OptionsDialog
			// 
			this.AcceptButton = this._okButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this._cancelButton;
			this.Controls.Add(this._applyButton);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._pagePanel);
			this.Controls.Add(this._pageTitleLabel);
			this.Controls.Add(this._optionsTree);
			this.HelpButton = true;
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsDialog";
			this.ShowInTaskbar = false;
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this._pagePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True when called through Dispose(); false from the finalizer, where only the base
			// class runs. The page controls are children of the form, so base.Dispose releases
			// them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
