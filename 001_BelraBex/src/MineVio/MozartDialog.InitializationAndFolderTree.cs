using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Web;
using System.Drawing;
using Microsoft.Web.Services3.Addressing;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using ConfigOptions = BelraBex.ConfigOptions;
using ADODB;

namespace MineVio
{
	using static BelraBex.Kernel;
	#region MozartDialog class
	/// <summary>
	/// Mozart Main Dialog box
	/// </summary>
	/// <remarks>
	/// The Mozart Main Dialog is responsible for displaying a list of reports and objects
	/// in a Windows dialog box. It allows the user to select a visualization of those reports. It also lists
	/// historical documents and logged Smart Tag information. It can also display configuration information
	/// for a Mozart Project.
	/// </remarks>
	/// <pseudocode>
	/// CALL base object constructor
	/// 
	/// CALL base object Show procedure
	/// IF current open project has changed
	/// THEN
	///		FORALL the details and shortcut lists
	///			CALL clear list procedure
	///		CALL populate status bar procedure
	/// CALL add shortcut list procedure
	/// CALL populate status bar procedure
	/// CALL initialize the menus, based on shortcut selection
	/// CALL initialize the toolbars, based on shortcut selection
	/// </pseudocode>
	public partial class MozartDialog : Form
	{
		#region Member fields

		private string _currentEditObjectName = string.Empty;

		private ToolTip _toolTip = new ToolTip();

		private int _lastFolderViewIndex = -1;

		private int _lastFolderViewColumnIndex = -1;

		private int _lastHistoryViewIndex = -1;

		private int _lastHistoryViewColumnIndex = -1;

		private int _lastProjectsViewIndex = -1;

		private int _lastProjectsViewColumnIndex = -1;

		private int _lastSearchViewIndex = -1;

		private int _lastSearchViewColumnIndex = -1;

		private int _lastSmartTagsViewIndex = -1;

		private int _lastSmartTagsViewColumnIndex = -1;

		#endregion

		#region MozartMainDialogBox constructor
		/// <summary>
		/// Constructor for the MozartDialog Class
		/// </summary>
		/// <remarks>
		/// No other constructor besides empty constructor should be used for MozartDialog code behind
		/// </remarks>
		internal MozartDialog()
		{
			// Saved bounds are read before InitializeComponent so the designer layout can be
			// overridden once the controls exist.
			System.Int32 dialogPositionX = ConfigOptions.MainDialogX;
			System.Int32 dialogPositionY = ConfigOptions.MainDialogY;
			System.Int32 dialogWidth = ConfigOptions.MainDialogWidth;
			System.Int32 dialogHeight = ConfigOptions.MainDialogHeight;
			System.Int32 shortcutListWidth = ConfigOptions.MainDialogShortcutBarWidth;
			System.Int32 folderTreeWidth = ConfigOptions.MainDialogFolderTreeWidth;

			//Required for Windows Form Designer support
			InitializeComponent();

            // Disable manual labeling for Detail Lists until a project is loaded 
            _detailsFolder.LabelEdit = false;
            _detailsSearch.LabelEdit = false;

			// A negative saved position is clamped to 0 on each axis, so a value of -8 places the
			// window at the screen edge instead of off it.
			this.Location = new Point(dialogPositionX >= 0 ? dialogPositionX : 0, dialogPositionY >= 0 ? dialogPositionY : 0);
			// Each saved dimension is raised to the form's MinimumSize when at or below it; with a
			// minimum width of 400, a saved width of 300 opens at 400.
			this.Size = new Size(dialogWidth <= MinimumSize.Width ? MinimumSize.Width : dialogWidth, dialogHeight <= MinimumSize.Height ? MinimumSize.Height : dialogHeight);

			// Only the width is restored for the shortcut list and the folder tree; their heights
			// stay as the designer laid them out.
			_shortcutsList.Size = new Size(shortcutListWidth, _shortcutsList.Height);

			_folderTree.Size = new Size(folderTreeWidth, _folderTree.Height);

			// Tooltips wait half a second before appearing and stay up for ten seconds.
			_toolTip.InitialDelay = 500;
			_toolTip.ReshowDelay = 500;
			_toolTip.AutoPopDelay = 10000;
			_toolTip.Active = true;

			System.Drawing.Icon dialogIcon = Utils.GetCustomIcon("office");
			if (dialogIcon != null)
				Icon = dialogIcon;

			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();

			// Stored once here so later callers reuse the same delegate for ShowWebPageAsync.
			_showWebPageDelegate = new DelegateShowWeb(ShowWebPageAsync);

			// These handlers let the report info control ask the dialog to hide itself or refresh
			// its toolbar.
			_detailsReportInfo.SelectedIndexChanged += new ChangedEventHandler(_detailsReportInfo_SelectedIndexChanged);
			_detailsReportInfo.HideDialog += new HideDialogEventHandler(this.HideDialogHandler);
			_detailsReportInfo.UpdateToolbar += new UpdateToolbarEventHandler(this.UpdateToolbarHandler);
		}

		protected override void Dispose(bool disposing)
		{
			// The disposing flag is ignored and the base Dispose is never called; disposal only
			// hides the dialog.
			HideDialog();
		}

		#endregion

		#region Initialize method (MozartDialog)
		/// <summary>
		/// Initialize Mozart Dialog
		/// </summary>
		/// <param name="appAssist">The associated Assistant (Word, Excel)</param>
		/// <remarks>
		/// This procedure gets called immediately following
		/// the class constructor. It contains information necessary
		/// to properly initialize controls in the dialog. See InitializeDialogForNewProject
		/// to see what procedure is responsibke for initializing the dialog's contents
		/// </remarks>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			// Every later call that reads the active project, or branches on the application type,
			// goes through this assistant, so it must be set before anything else in this method.
			_applicationAssistant = appAssist;

			_aliasDialog = new SmartTagAliasDialog();
			_searchDialog = new SearchDialog();

			// Placeholder nodes carry this text, and HasDummyChild relies on it to tell a folder
			// whose children have not been fetched yet.
			_dummyNodeName = Utils.GetEVRELOROfficeString("MOZ_DUMMY_TREE_NODE");

			// Cleared so the next InitializeDialogForNewProject rebuilds the tree for whatever
			// project is active then.
			_initialized = false;

			// we need to initialize the ReportInfoControl, since it is in a class
			// that doesn't have a constructor that can take parameters
			_detailsReportInfo.Initialize(_applicationAssistant);

			// Needs _applicationAssistant already set, because the report column widths are chosen
			// by the assistant's concrete type.
			SetColumnWidths();
			Utils.SortListViewColumns(_detailsFolder, _detailsFolderColName.Index, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, true, 3);
			PopulateSmartTagDetails();

			_waitWebLoadDialog = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_WEB_PAGE", string.Empty));
			_waitWebLoadDialog.Text = Utils.GetEVRELOROfficeString("MOZ_WEB_SERVICES_WAIT", Utils.GetEVRELOROfficeString("MOZ_WEB_NAME"));
			// A single wait dialog for web page loads is built here, bound back to this form, and
			// cannot be cancelled by the user.
			_waitWebLoadDialog.ShowWaitAnimation();
			_waitWebLoadDialog.MozartDialog = this			;
			_waitWebLoadDialog.CanAbort = false;
		}

		internal void InitializeDialogForNewProject()
		{
			// Shortcuts, menus and the caption are rebuilt on every call, even when the tree is
			// already loaded.
			InitializeShortcutsAndMenus();

			// Once a project has loaded successfully the tree and status bar are kept, until
			// Initialize clears the flag.
			if (_initialized)
				return;

			try
			{
				// BeginUpdate on both controls stops repainting during the rebuild; the finally
				// block always pairs it with EndUpdate, error or not.
				_folderTree.BeginUpdate();
				_detailsFolder.BeginUpdate();

				PopulateStatusBar(EnumStatusBarPanels.STATUS_BAR_PANEL_PROJECT_SOURCE,
					_applicationAssistant.ActiveProject.ProjectSource.ProjectSourceName + " (" + _applicationAssistant.ActiveProject.ProjectSource.ServerName + ")");
				PopulateStatusBar(EnumStatusBarPanels.STATUS_BAR_PANEL_PROJECT,
					_applicationAssistant.ActiveProject.ProjectName);
				PopulateStatusBar(EnumStatusBarPanels.STATUS_BAR_PANEL_LOGIN_NAME,
					WebServicesHelper.GetUserLoginName(_applicationAssistant.ActiveProject));

				// clear the search pane, since it gets cleared on ActiveProject change
				_detailsSearch.Items.Clear();

				// A tree already cached on the project is copied in and reopened at the project's
				// saved folder path; only when nothing is cached is the tree fetched from the
				// server.
				Utils.CopyTreeView(_applicationAssistant.ActiveProject.FolderTree, _folderTree);
				if (_folderTree.Nodes.Count > 0)
					PopulateFolderTree(_applicationAssistant.ActiveProject.FolderPath);
				else
				{
					// now go get the selected project's object tree (thru web svcs)
					TreeNode findNode = PopulateFolderTreeRoot();

					// populate the tree at default View My Reports folder
					_currentFolder = _applicationAssistant.ActiveProject.RootFolder;

					// The status bar shows the root folder when no cached tree exists.
					PopulateStatusBar(EnumStatusBarPanels.STATUS_BAR_PANEL_FOLDER, _currentFolder.DisplayPath);

					ShowDefaultView();
				}
				_initialized = true;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
				// Left false so the next Display retries the full load instead of keeping a
				// half-built tree.
				_initialized = false;
			}
			finally
			{
				_folderTree.EndUpdate();
				_detailsFolder.EndUpdate();
			}
		}
		#endregion

		#region Display method
		/// <summary>
		/// Display Mozart Dialog
		/// </summary>
		/// <returns>Flag indicating whether dialog had problem with Display </returns>
		/// <remarks>
		/// This method displays the dialog. We don't want to display the dialog if something
		/// was wrong elsewhere, that's why the return flag
		/// </remarks>
		internal bool Display()
		{
			try
			{
				InitializeDialogForNewProject();

				// A minimized window is restored first, so bringing it to the front can actually
				// be seen.
				if (WindowState == FormWindowState.Minimized)
					WindowState = FormWindowState.Normal;
				
				this.BringToFront();

				Show();

				return true;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
				// Any failure forces a full rebuild on the next Display; returning false tells the
				// caller not to count on the dialog being shown.
				_initialized = false;
				return false;
			}
		}
		#endregion

        #region Members for Manual Object Renaming

        internal string EditObjectName
        {
            get { return _currentEditObjectName; }
            set { _currentEditObjectName = value; }
        }
        #endregion

        /// <summary>
        /// Small image list for dialog
        /// </summary>
        internal ImageList SmallImageList
        {
            get { return _imageListSmall; }
        }
        /// <summary>
        /// Large image list for dialog
        /// </summary>
        internal ImageList LargeImageList
        {
            get { return _imageListLarge; }
        }

		internal void SaveColumnWidths()
		{
			// Each list's widths are written under its own setting; the report list uses a
			// separate setting for each Office application.
			ConfigOptions.MainDialogFolderViewColumnWidths = Utils.GetColumnWidths(_detailsFolder);
			ConfigOptions.MainDialogHistoryViewColumnWidths = Utils.GetColumnWidths(_detailsHistory);
			ConfigOptions.MainDialogProjectsViewColumnWidths = Utils.GetColumnWidths(_detailsProjects);
			// An exact type match is used, so a subclass of one of these assistants saves no
			// report-list widths at all.
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
				ConfigOptions.MainDialogReportsViewAccessColumnWidths = Utils.GetColumnWidths(_detailsReportInfo.ReportInfoList);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
				ConfigOptions.MainDialogReportsViewExcelColumnWidths = Utils.GetColumnWidths(_detailsReportInfo.ReportInfoList);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
				ConfigOptions.MainDialogReportsViewPowerPointColumnWidths = Utils.GetColumnWidths(_detailsReportInfo.ReportInfoList);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
				ConfigOptions.MainDialogReportsViewWordColumnWidths = Utils.GetColumnWidths(_detailsReportInfo.ReportInfoList);
			ConfigOptions.MainDialogSearchViewColumnWidths = Utils.GetColumnWidths(_detailsSearch);
			ConfigOptions.MainDialogSmartTagsViewColumnWidths = Utils.GetColumnWidths(_detailsSmartTags);
		}

		private void SetColumnWidths()
		{
			// Mirrors SaveColumnWidths and must keep the same type-to-setting pairs, or widths
			// saved for one application get applied to another.
			Utils.SetColumnWidths(ref _detailsFolder, ConfigOptions.MainDialogFolderViewColumnWidths);
			Utils.SetColumnWidths(ref _detailsHistory, ConfigOptions.MainDialogHistoryViewColumnWidths);
			Utils.SetColumnWidths(ref _detailsProjects, ConfigOptions.MainDialogProjectsViewColumnWidths);
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewAccessColumnWidths);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewExcelColumnWidths);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewPowerPointColumnWidths);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewWordColumnWidths);
			Utils.SetColumnWidths(ref _detailsSearch, ConfigOptions.MainDialogSearchViewColumnWidths);
			Utils.SetColumnWidths(ref _detailsSmartTags, ConfigOptions.MainDialogSmartTagsViewColumnWidths);
		}

		/// <summary>
		/// Initializes shortcuts menu, as well as the Main Dialog caption, which must reflect the 
		/// reports of the calling Microsoft Office application
		/// </summary>
		private void InitializeShortcutsAndMenus()
		{
			// The list is rebuilt from scratch each time, because which shortcuts appear depends
			// on the project's folders and on the configuration.
			_shortcutsList.Items.Clear();
			ListViewItem newItem;
			// Image indexes 0 through 9 are fixed positions in the shortcut image lists; 9 is used
			// for search and 8 for smart tags, so adding items in a different order keeps their
			// icons.
			if (_applicationAssistant.ActiveProject.HasMyReportsFolder())
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_MY_REPORTS"), 0);
				newItem.Tag = EnumDetailsView.DETAILS_VIEW_MY_REPORTS;
			}
			if (_applicationAssistant.ActiveProject.HasSharedReportsFolder())
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SHARED_REPORTS"), 1);
				newItem.Tag = EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS;
			}
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_ACCESS_REPORTS"), 2);
				_documentMenu.Text = Utils.GetEVRELOROfficeString("MOZ_ACCESS_DOCUMENT_TITLE");
				// The caption names the host application, and _dialogCaptionRoot keeps that text
				// as the base the folder path is appended to.
				Text = Utils.GetEVRELOROfficeString("MOZ_MAIN_DIALOG_CAPTION", Utils.ProductName, "Access");
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_EXCEL_REPORTS"), 3);
				_documentMenu.Text = Utils.GetEVRELOROfficeString("MOZ_EXCEL_DOCUMENT_TITLE");
				Text = Utils.GetEVRELOROfficeString("MOZ_MAIN_DIALOG_CAPTION", Utils.ProductName, "Excel");
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_POWERPOINT_REPORTS"), 4);
				_documentMenu.Text = Utils.GetEVRELOROfficeString("MOZ_POWERPOINT_DOCUMENT_TITLE");
				Text = Utils.GetEVRELOROfficeString("MOZ_MAIN_DIALOG_CAPTION", Utils.ProductName, "PowerPoint");
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_WORD_REPORTS"), 5);
				_documentMenu.Text = Utils.GetEVRELOROfficeString("MOZ_WORD_DOCUMENT_TITLE");
				Text = Utils.GetEVRELOROfficeString("MOZ_MAIN_DIALOG_CAPTION", Utils.ProductName, "Word");
			}
			else
				newItem = null;
			if (newItem != null)
			{
				_dialogCaptionRoot = Text;
				// The view menu item and the popup item take the shortcut's text, so all three
				// stay labelled alike.
				newItem.Tag = EnumDetailsView.DETAILS_VIEW_REPORT_INFO;
				_viewMenuReportInfo.Text = newItem.Text;
				_popupShortcutsReportInfo.Text = newItem.Text;
			}

			newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_HISTORY_LIST"), 6);
			newItem.Tag = EnumDetailsView.DETAILS_VIEW_HISTORY_LIST;

			newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_PROJECTS"), 7);
			newItem.Tag = EnumDetailsView.DETAILS_VIEW_PROJECT;

			newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SEARCH"), 9);
			newItem.Tag = EnumDetailsView.DETAILS_VIEW_SEARCH;

			if (ConfigOptions.ShowSmartTagsMenuItems)
			{
				newItem = _shortcutsList.Items.Add(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SMART_TAGS"), 8);
				newItem.Tag = EnumDetailsView.DETAILS_VIEW_SMART_TAG;
			}

            // Allow manual label-editing only if user has permission to do so
            _detailsFolder.LabelEdit = WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject);
            _detailsSearch.LabelEdit = WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject);

            InitializeMenus();
			InitializeToolbar();
			// Always-on-top is read again on each rebuild, so a changed setting applies the next
			// time the dialog is shown.
			this.TopMost = ConfigOptions.AlwaysOnTop;
		}

		/// <summary>
		/// Initializes toolbar.
		/// </summary>
		private void InitializeToolbar()
		{
		}

		#region Folder Tree Methods
		/// <summary>
		/// Builds a fresh tree for the active project: the root node, optionally its children, then
		/// the special folders; it returns the root node, expanded and selected.
		/// </summary>
		private TreeNode PopulateFolderTreeRoot()
		{
			TreeNode projectRootNode;

			BelraBex.Folder projectRoot = null;

			_folderTree.Nodes.Clear();

			projectRoot = _applicationAssistant.ActiveProject.RootFolder;
			// The root folder's display path is set to the project name, which the status bar and
			// the caption then show.
			projectRoot.DisplayPath = _applicationAssistant.ActiveProject.ProjectName;
			projectRootNode = new TreeNode(_applicationAssistant.ActiveProject.ProjectName, 75, 75);
			projectRootNode.Tag = projectRoot;
			_folderTree.Nodes.Add(projectRootNode);

			// The root's children are fetched right away only when the tree is not compact; in
			// compact mode it lists only the special folders.
			if (ConfigOptions.CompactFolderTree == false)
			{
				projectRootNode.Nodes.Add(CreateDummyNode());
				PopulateFolderTree(projectRootNode, true);
			}
            
            // Check for My Reports Folder directive
			PopulateFolderTreeMyReports(false);

            // Check for Shared Reports Folder directive
            PopulateFolderTreeSharedReports(false);
            if (BelraBex.Kernel.ConfigOptions.ShowCreateObjects)
            {
                // Check for Create Report Folder directive
                PopulateFolderTreeCreateReport(false);
                // Check for Create Document Folder directive
                PopulateFolderTreeCreateDocument(false);
            }

            // These searches run after the special folders are added, so nodes added just above
            // are found and expanded.
            TreeNode foundNode = FindMyReportsNode();
			if (foundNode != null)
				foundNode.Expand();

			foundNode = FindSharedReportsNode();
			if (foundNode != null)
				foundNode.Expand();

			projectRootNode.Expand();
			_folderTree.SelectedNode = projectRootNode;
			return projectRootNode;
		}

		/// <summary>
		/// Looks only at direct children of the first root node; with an empty tree the exception
		/// is logged and null is returned.
		/// </summary>
		private TreeNode FindMyReportsNode()
		{
			try
			{
				for (int idx = 0; idx < _folderTree.Nodes[0].Nodes.Count; ++idx)
				{
					if (IsMyReportsNode(_folderTree.Nodes[0].Nodes[idx]))
						return _folderTree.Nodes[0].Nodes[idx];
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.MozartDialog.FindMyReportsNode", e.Message); 
			}
			return null;
		}

        // Do a final check for My Report Folder to prevent a jam up later when the dialog
        // tries to access My Reports folder implicitly under root and UNC names
		private void PopulateFolderTreeMyReports(bool finalNode)
		{
			// A project with no My Reports folder ID gets no node at all.
			if (_applicationAssistant.ActiveProject.MyReportsFolderID == null)
				return;

			// The three paths below are: create a node with a placeholder when none exists,
			// replace that new node with one tied to the folder, or go on expanding a node that
			// already sits in the tree.
			BelraBex.Folder myReportsFolder = null;

			// first look for My Report Folder anywhere under initial root and Project Name (as visible root, not visibilty in PDF)
			TreeNode myReportsNode = FindMyReportsNode();

			// nope, didn't find one, create a node in the tree for My Report Folder, populating at the next level down
			// store the directive folder's uid in the node's tag
			if (myReportsNode == null)
			{
				myReportsNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER"), 18, 18);
				myReportsNode.Nodes.Add(CreateDummyNode());
			}

            // insure the one place the user asked Mozart to reside does exist in the tree structure
			if (HasDummyChild(myReportsNode) && myReportsNode.TreeView == null)
			{
                // Attempt to fetch a My Reports Folder either under the root or as a UNC location in the tree
                myReportsFolder = _applicationAssistant.ActiveProject.MyReportsFolder;
                if (myReportsFolder != null)
                {
                    myReportsFolder.DisplayPath = _applicationAssistant.ActiveProject.MyReportsFolder.Path;
                    // create the final node in the hierarchy and ensure the top-level My Reports node has a single,
                    // dummy child
                    myReportsNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER"),
                        (myReportsFolder.IsHidden ? 19 : 18),
                        (myReportsFolder.IsHidden ? 19 : 18));
                    myReportsNode.Tag = myReportsFolder;
                    // A new node is appended under the root only when no node for the folder
                    // already sits in the tree.
                    _folderTree.Nodes[0].Nodes.Add(myReportsNode);
                    
                    myReportsNode.Nodes.Add(CreateDummyNode());
                    PopulateFolderTree(myReportsNode, finalNode);
                }
            }
            // otherwise we found our path, so continue expanding the tree from this node since the My Reports Folder is not hidden
            else
            {
                PopulateFolderTree(myReportsNode, finalNode);
            }
        }

        /// <summary>
        /// Same search as FindMyReportsNode, for the Shared Reports node.
        /// </summary>
        private TreeNode FindSharedReportsNode()
        {
            try
            {
                for (int idx = 0; idx < _folderTree.Nodes[0].Nodes.Count; ++idx)
                {
                    if (IsSharedReportsNode(_folderTree.Nodes[0].Nodes[idx]))
                        return _folderTree.Nodes[0].Nodes[idx];
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.MozartDialog.FindSharedReportsNode", e.Message);
            }
            return null;
        }

        // Do a final check for Shared Reports Folder to prevent a jam up later when the dialog
        // tries to access Shared Reports folder implicitly under root and UNC names
        private void PopulateFolderTreeSharedReports(bool finalNode)
        {
            // Same three-way flow as the My Reports folder, using image indexes 20 and 21.
            if (_applicationAssistant.ActiveProject.SharedReportsFolderID == null)
                return;

            BelraBex.Folder sharedReportsFolder = null;

            // first look for Shared Report Folder anywhere under initial root and Project Name
            TreeNode sharedReportsNode = FindSharedReportsNode();

            // nope, didn't find one, create a node in the tree for Shared Report Folder, populating at the next level down
            // store the directive folder's UID in the node's tag
            if (sharedReportsNode == null)
            {
                sharedReportsNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER"), 20, 20);
                sharedReportsNode.Nodes.Add(CreateDummyNode());
            }

            // insure the one place the user asked Mozart to reside does exist in the tree structure
            if (HasDummyChild(sharedReportsNode) && sharedReportsNode.TreeView == null)
            {
                // Attempt to fetch a Shared Reports Folder either under the root or as a UNC location in the tree
                sharedReportsFolder = _applicationAssistant.ActiveProject.SharedReportsFolder;
                if (sharedReportsFolder != null)
                {
                    sharedReportsFolder.DisplayPath = _applicationAssistant.ActiveProject.SharedReportsFolder.Path;
                    // create the final node in the hierarchy and ensure the top-level Shared Reports node has a single,
                    // dummy child
                    sharedReportsNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER"),
                        (sharedReportsFolder.IsHidden ? 21 : 20),
                        (sharedReportsFolder.IsHidden ? 21 : 20));
                    sharedReportsNode.Tag = sharedReportsFolder;
                    _folderTree.Nodes[0].Nodes.Add(sharedReportsNode);

                    sharedReportsNode.Nodes.Add(CreateDummyNode());
                    PopulateFolderTree(sharedReportsNode, finalNode);
                }
            }
            // otherwise we found our path, so continue expanding the tree from this node since the Shared Report Folder is not hidden
            else
            {
                PopulateFolderTree(sharedReportsNode, finalNode);
            }
        }

        private TreeNode FindCreateReportNode()
        {
            try
            {
                for (int idx = 0; idx < _folderTree.Nodes[0].Nodes.Count; ++idx)
                {
                    if (IsCreateReportNode(_folderTree.Nodes[0].Nodes[idx]))
                        return _folderTree.Nodes[0].Nodes[idx];
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.MozartDialog.FindCreateReportNode", e.Message);
            }
            return null;
        }

        // Do a final check for Create Report Folder to prevent a jam up later when the dialog
        // tries to access Create Report folder implicitly under root and UNC names
        private void PopulateFolderTreeCreateReport(bool finalNode)
        {
            // Rechecked here because this method can also be reached apart from the
            // ShowCreateObjects check in PopulateFolderTreeRoot.
            if (!BelraBex.Kernel.ConfigOptions.ShowCreateObjects)
                return;

            if (_applicationAssistant.ActiveProject.ReportObjectTemplatesFolderID == null)
                return;

            BelraBex.Folder createReportFolder = null;
            
            // first look for Create Report Folder anywhere under initial root and Project Name
            TreeNode createReportNode = FindCreateReportNode();

            // nope, didn't find one, create a node in the tree for Create Report Folder, populating at the next level down
            // store the directive folder's UID in the node's tag
            if (createReportNode == null)
            {
                // Same flow as the My Reports folder, with image indexes 22 and 23.
                createReportNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_CREATE_REPORT_FOLDER"), 22, 22);
                createReportNode.Nodes.Add(CreateDummyNode());
            }

            // insure the one place the user asked Mozart to reside does exist in the tree structure
            if (HasDummyChild(createReportNode) && createReportNode.TreeView == null)
            {
                // Attempt to fetch a Create Report Folder either under the root or as a UNC location in the tree
                createReportFolder = _applicationAssistant.ActiveProject.ReportObjectTemplatesFolder;
                if (createReportFolder != null)
                {
                    createReportFolder.DisplayPath = _applicationAssistant.ActiveProject.ReportObjectTemplatesFolder.Path;
                    // create the final node in the hierarchy and ensure the top-level Create Report node has a single,
                    // dummy child
                    createReportNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_CREATE_REPORT_FOLDER"),
                        (createReportFolder.IsHidden ? 23 : 22),
                        (createReportFolder.IsHidden ? 23 : 22));
                    createReportNode.Tag = createReportFolder;
                    _folderTree.Nodes[0].Nodes.Add(createReportNode);

                    createReportNode.Nodes.Add(CreateDummyNode());
                    PopulateFolderTree(createReportNode, finalNode);
                }
            }
            // otherwise we found our path, so continue expanding the tree from this node since the Create Report Folder is not hidden
            else
            {
                PopulateFolderTree(createReportNode, finalNode);
            }
        }

        private TreeNode FindCreateDocumentNode()
        {
            try
            {
                for (int idx = 0; idx < _folderTree.Nodes[0].Nodes.Count; ++idx)
                {
                    if (IsCreateDocumentNode(_folderTree.Nodes[0].Nodes[idx]))
                        return _folderTree.Nodes[0].Nodes[idx];
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.MozartDialog.FindCreateDocumentNode", e.Message);
            }
            return null;
        }

        // Do a final check for Create Document Folder to prevent a jam up later when the dialog
        // tries to access Create Document folder implicitly under root and UNC names
        private void PopulateFolderTreeCreateDocument(bool finalNode)
        {
            // Same flow as the Create Report folder, with image indexes 24 and 25.
            if (!BelraBex.Kernel.ConfigOptions.ShowCreateObjects)
                return;

            if (_applicationAssistant.ActiveProject.DocumentObjectTemplatesFolderID == null)
                return;

            BelraBex.Folder createDocFolder = null;

            // first look for Create Document Folder anywhere under initial root and Project Name
            TreeNode createDocNode = FindCreateDocumentNode();

            // nope, didn't find one, create a node in the tree for Create Document Folder, populating at the next level down
            // store the directive folder's UID in the node's tag
            if (createDocNode == null)
            {
                createDocNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_CREATE_DOCUMENT_FOLDER"), 24, 24);
                createDocNode.Nodes.Add(CreateDummyNode());
            }

            // insure the one place the user asked Mozart to reside does exist in the tree structure
            if (HasDummyChild(createDocNode) && createDocNode.TreeView == null)
            {
                // Attempt to fetch a Create Document Folder either under the root or as a UNC location in the tree
                createDocFolder = _applicationAssistant.ActiveProject.DocumentObjectTemplatesFolder;
                if (createDocFolder != null)
                {
                    createDocFolder.DisplayPath = _applicationAssistant.ActiveProject.DocumentObjectTemplatesFolder.Path;
                    // create the final node in the hierarchy and ensure the top-level Create Document node has a single,
                    // dummy child
                    createDocNode = new TreeNode(Utils.GetEVRELOROfficeString("MOZ_CREATE_DOCUMENT_FOLDER"),
                        (createDocFolder.IsHidden ? 25 : 24),
                        (createDocFolder.IsHidden ? 25 : 24));
                    createDocNode.Tag = createDocFolder;
                    _folderTree.Nodes[0].Nodes.Add(createDocNode);

                    createDocNode.Nodes.Add(CreateDummyNode());
                    PopulateFolderTree(createDocNode, finalNode);
                }
            }
            // otherwise we found our path, so continue expanding the tree from this node since the Create Document Folder is not hidden
            else
            {
                PopulateFolderTree(createDocNode, finalNode);
            }
        }
        #endregion

        /// <summary>
        /// Walks a backslash-separated path one segment at a time, loading each level before
        /// looking for the next, and returns the last node found, or null when a segment has no
        /// match.
        /// </summary>
        private TreeNode PopulateFolderTree(string fullPath)
		{
			// The path is turned into its common name first, because node texts hold display names
			// and not raw paths.
			fullPath = GetFolderCommonName(fullPath);
			TreeNode parentNode = _folderTree.Nodes[0];
			// For a path such as "A\B\C", "A" and "B" are matched and loaded inside the loop, then
			// "C" after it is loaded as the final, selected node.
			int idx = fullPath.IndexOf(@"\");
			string tempPath;
			string workingPath = fullPath;

			try
			{
				_folderTree.BeginUpdate();
				_detailsFolder.BeginUpdate();

				while (idx != -1)
				{
					tempPath = workingPath.Substring(0, idx);
					// Drops the matched segment and its backslash; "A\B\C" becomes "B\C".
					workingPath = workingPath.Substring(idx + @"\".Length, workingPath.Length - idx - @"\".Length);
					idx = workingPath.IndexOf(@"\");
					parentNode = FindFolderTreeNode(parentNode, tempPath);
					// Stops at the first segment with no match, so a stale saved path leaves the
					// tree partly expanded and no folder selected.
					if (parentNode == null)
						break;
					else
						PopulateFolderTree(parentNode, false);
				}
				if (parentNode != null)
				{
					parentNode = FindFolderTreeNode(parentNode, workingPath);
					if (parentNode != null)
					{
						PopulateFolderTree(parentNode, true);
						parentNode.EnsureVisible();
					}
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
			finally
			{
				_folderTree.EndUpdate();
				_detailsFolder.EndUpdate();
			}
			return parentNode;
		}

		private TreeNode FindFolderTreeNode(TreeNode parentNode, string relPath)
		{
			for (int i = 0; i < parentNode.Nodes.Count; ++i)
			{
				// An exact, case-sensitive text match; the first matching sibling wins.
				if (parentNode.Nodes[i].Text == relPath)
					return parentNode.Nodes[i];
			}
			return null;
		}

		/// <summary>
		/// Loads a node's children on first use, then, when finalNode is set, makes the node the
		/// current folder for the details list, status bar and caption.
		/// </summary>
		private TreeNode PopulateFolderTree(TreeNode relParent, bool finalNode)
		{
			if (relParent == null)
				return null;

			TreeNode newNode;
			BelraBex.Folder parentFolder;

			// relParent.Tag must be a Folder, or this cast throws before anything is loaded.
			WaitDialog waitFolderDialog = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_OBJECTS", ((BelraBex.Folder)relParent.Tag).DisplayPath));
			SetWaitPicture(waitFolderDialog, relParent);
			
			// Only a node still holding its placeholder is fetched; already loaded nodes skip
			// straight to selection.
			if (HasDummyChild(relParent))
			{
				try
				{
					waitFolderDialog.CanAbort = true;
					ThreadParameters threadParams = new ThreadParameters();
					threadParams.Parameters.Add(waitFolderDialog);
					threadParams.Parameters.Add(relParent);
					WaitCallback callBackDelegate = new WaitCallback(GetFolderTree);
					// The fetch runs on a pool thread while the modal wait dialog blocks here;
					// GetFolderTree is expected to close the dialog when the fetch is done.
					ManagedThreadPool.QueueUserWorkItem(callBackDelegate, threadParams);
					System.Windows.Forms.DialogResult dlgResult = waitFolderDialog.ShowDialog();

					// On cancel or abort the placeholder is kept and the node is not selected, so
					// the next expansion tries again.
					if ((dlgResult == System.Windows.Forms.DialogResult.Cancel) ||
						(dlgResult == System.Windows.Forms.DialogResult.Abort))
						return relParent;

					parentFolder = (BelraBex.Folder)relParent.Tag;
						// Removes the placeholder before real children are added.
						relParent.Nodes.Clear();
						for (int idx = 0; idx < parentFolder.Contents.Count; ++idx)
						{
							// Only subfolders become tree nodes; other objects are shown in the
							// details list instead.
							if (parentFolder.Contents.Item(idx).Type == EnumMWSObjectType.MWSFolder)
							{
								if (parentFolder.Contents.Item(idx).IsHidden == false)
								{
									// Image 0 is the plain folder and 54 its selected state;
									// hidden folders use 1 and 55, and are shown only when the
									// configuration allows it.
									newNode = new TreeNode(parentFolder.Contents.Item(idx).ObjectName, 0, 54);
									newNode.Tag = parentFolder.Contents.Item(idx);
									// The node must be in the tree before DisplayPath is taken
									// from its FullPath.
									relParent.Nodes.Add(newNode);
									((BelraBex.Folder)parentFolder.Contents.Item(idx)).DisplayPath = GetFolderCommonName(newNode.FullPath);
									// Each new folder gets its own placeholder, so it loads only
									// when it is opened.
									newNode.Nodes.Add(CreateDummyNode());
								}
								else if (ConfigOptions.ShowHiddenObjects == true)
								{
									newNode = new TreeNode(parentFolder.Contents.Item(idx).ObjectName, 1, 55);
									newNode.Tag = parentFolder.Contents.Item(idx);
									relParent.Nodes.Add(newNode);
									((BelraBex.Folder)parentFolder.Contents.Item(idx)).DisplayPath = GetFolderCommonName(newNode.FullPath);
									newNode.Nodes.Add(CreateDummyNode());
								}
							}
						}
					
				}
				catch (Exception e)
				{
					Utils.DisplayEVRELOROfficeError(this, e.Message);
					// On failure the node goes back to a single placeholder, so a later expansion
					// fetches again.
					relParent.Nodes.Clear();
					relParent.Nodes.Add(CreateDummyNode());
				}
			}
			if (finalNode)
			{
				// The tree selection, view menu, details, status bar, current folder and caption
				// are all updated together, so they always name the same folder.
				_folderTree.SelectedNode = relParent;
				PopulateViewMenu();
				PopulateFolderDetails(relParent);
				PopulateStatusBar(EnumStatusBarPanels.STATUS_BAR_PANEL_FOLDER, ((BelraBex.Folder)relParent.Tag).DisplayPath);
				_currentFolder = (BelraBex.Folder)relParent.Tag;
				this.Text = _dialogCaptionRoot + " - " + ((BelraBex.Folder)relParent.Tag).DisplayPath;
			}
			return relParent;
		}
	}
	#endregion
}
