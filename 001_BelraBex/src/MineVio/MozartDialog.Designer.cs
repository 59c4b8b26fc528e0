using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineVio
{
	public partial class MozartDialog : Form
	{
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineVio.MozartDialog));
            this._mainMenu = new System.Windows.Forms.MenuStrip();
            this._fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNew = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewReport = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewReportFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._fileMenuNewDocument = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewDocumentFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._fileMenuNewPrompt = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewFilter = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuNewSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._fileMenuNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._fileMenuConnectToNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuConnectProject = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._fileMenuDisconnectProject = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuDisconnectProjectSource = new System.Windows.Forms.ToolStripMenuItem();
            this._fileMenuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._fileMenuHide = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuClearData = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._editMenuRename = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._editMenuMarkRead = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuMarkUnread = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._editMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._editMenuCreateShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._editMenuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuSep6 = new System.Windows.Forms.ToolStripSeparator();
            this._editMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._editMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuMyReports = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSharedReports = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuCreateReport = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuCreateDocument = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuCurrentFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuHistoryList = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuReportInfo = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuProjects = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuSmartTags = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuSearchResults = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuFolderUp = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuGotoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep6 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuShowShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuShowFolderTree = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuShowDesc = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuFolderView = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuFolderViewLargeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuFolderViewSmallIcons = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuFolderViewList = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuFolderViewDetails = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSearchResultsView = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSearchResultsViewLargeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSearchResultsViewSmallIcons = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSearchResultsViewList = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSearchResultsViewDetails = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep8 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuNotes = new System.Windows.Forms.ToolStripMenuItem();
            this._viewMenuSep9 = new System.Windows.Forms.ToolStripSeparator();
            this._viewMenuRefreshView = new System.Windows.Forms.ToolStripMenuItem();
            this._toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._toolsMenuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this._toolsMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._toolsMenuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this._toolsMenuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunReport = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToHistory = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuRunToGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToChart = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToGridChart = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToOutline = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuRunToPivotTable = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToPivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToPivotTablePivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuRunFlattened = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToCSVGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToCustomFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuRunToViewMode = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRunToFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep6 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuRefreshReport = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuReExecuteReport = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuRePromptReport = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuCancelHistoryItem = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep8 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuGoToResult = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuSep9 = new System.Windows.Forms.ToolStripSeparator();
            this._reportsMenuFormatReportResult = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuHideDialog = new System.Windows.Forms.ToolStripMenuItem();
            this._reportsMenuHideDialogAfterNavigate = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuReExecute = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuRePrompt = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._documentMenuClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuClearDataAll = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this._documentMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._documentMenuClearPromptAnswers = new System.Windows.Forms.ToolStripMenuItem();
            this._smartTagsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._smartTagsMenuReport = new System.Windows.Forms.ToolStripMenuItem();
            this._smartTagsMenuAliasReport = new System.Windows.Forms.ToolStripMenuItem();
            this._smartTagsMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._smartTagsMenuProject = new System.Windows.Forms.ToolStripMenuItem();
            this._smartTagsMenuAliasProject = new System.Windows.Forms.ToolStripMenuItem();
            this._collaborationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._packageMenuCollaboration = new System.Windows.Forms.ToolStripMenuItem();
            this._extractMenuCollaboration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._packageWizardMenuCollaboration = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuUserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuReadMe = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuWebLink = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWeb = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebServices = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebNews = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebEvents = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebEducation = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuEVRELOROnWebSupport = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebSep1_5 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuEVRELOROnWebKnowledgeBase = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebForums = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuEVRELOROnWebHome = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuEVRELOROnWebSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuEVRELOROnWebMozart = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocial = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocialBlog = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocialFacebook = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocialLinkedIn = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocialPodcast = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocialTwitter = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSocialYouTube = new System.Windows.Forms.ToolStripMenuItem();
            this._helpMenuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._helpMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this._mainToolBar = new System.Windows.Forms.ToolStrip();
            this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._connectButton = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._myReports = new System.Windows.Forms.ToolStripButton();
            this._sharedReports = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._newReport = new System.Windows.Forms.ToolStripSplitButton();
            this._newReportReport = new System.Windows.Forms.ToolStripMenuItem();
            this._newReportTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this._newDocument = new System.Windows.Forms.ToolStripSplitButton();
            this._newDocumentDocument = new System.Windows.Forms.ToolStripMenuItem();
            this._newDocumentTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this._toolBarSep2_5 = new System.Windows.Forms.ToolStripSeparator();
            this._newPrompt = new System.Windows.Forms.ToolStripButton();
            this._newFilter = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep2_55 = new System.Windows.Forms.ToolStripSeparator();
            this._editButton = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep2_6 = new System.Windows.Forms.ToolStripSeparator();
            this._runButton = new System.Windows.Forms.ToolStripSplitButton();
            this._runButtonReport = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonHistory = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._runButtonGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonChart = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonGridChart = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonOutline = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._runButtonPivotTable = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonPivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonPivotTablePivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._runButtonFlattened = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonQuickGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonCustomFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._runButtonViewMode = new System.Windows.Forms.ToolStripMenuItem();
            this._runButtonFlashMode = new System.Windows.Forms.ToolStripMenuItem();
            this._toolBarSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._refreshButton = new System.Windows.Forms.ToolStripButton();
            this._rePromptButton = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep8 = new System.Windows.Forms.ToolStripSeparator();
            this._folderUpButton = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep9 = new System.Windows.Forms.ToolStripSeparator();
            this._deleteButton = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep10 = new System.Windows.Forms.ToolStripSeparator();
            this._searchButton = new System.Windows.Forms.ToolStripButton();
            this._toolBarSep11 = new System.Windows.Forms.ToolStripSeparator();
            this._helpButton = new System.Windows.Forms.ToolStripButton();
            this._statusBar = new System.Windows.Forms.StatusBar();
            this._statusPanelProjectSource = new System.Windows.Forms.StatusBarPanel();
            this._statusPanelProject = new System.Windows.Forms.StatusBarPanel();
            this._statusPanelLoginID = new System.Windows.Forms.StatusBarPanel();
            this._statusPanelFolder = new System.Windows.Forms.StatusBarPanel();
            this._shortcutsList = new System.Windows.Forms.ListView();
            this._popupShortcuts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupShortcutsMyReports = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsSharedReports = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupShortcutsHistoryList = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsReportInfo = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupShortcutsProjects = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._popupShortcutsSmartTags = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._popupShortcutsSearchResults = new System.Windows.Forms.ToolStripMenuItem();
            this._popupShortcutsSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._popupShortcutsShow = new System.Windows.Forms.ToolStripMenuItem();
            this._imageListShortcuts = new System.Windows.Forms.ImageList(this.components);
            this._imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this._shortcutsSplitter = new System.Windows.Forms.Splitter();
            this._foldersDetailsPanel = new System.Windows.Forms.Panel();
            this._detailsPanel = new System.Windows.Forms.Panel();
            this._detailsWeb = new System.Windows.Forms.WebBrowser();
            this._detailsReportInfo = new MineVio.ReportInfoControl();
            this._detailsFolder = new System.Windows.Forms.ListView();
            this._detailsFolderColName = new System.Windows.Forms.ColumnHeader();
            this._detailsFolderColType = new System.Windows.Forms.ColumnHeader();
            this._detailsFolderColModTime = new System.Windows.Forms.ColumnHeader();
            this._detailsFolderColOwner = new System.Windows.Forms.ColumnHeader();
            this._detailsFolderColAccess = new System.Windows.Forms.ColumnHeader();
            this._detailsFolderColDesc = new System.Windows.Forms.ColumnHeader();
            this._popupFolderDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupFolderDetailRunReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToHistory = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailRunToGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToGridChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToOutline = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailRunToPivotTable = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToPivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToPivotTablePivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailRunFlattened = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToCSVGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToCustomFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailRunToViewMode = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailRunToFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailNew = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewReportFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailNewDocument = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewDocumentFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailNewPrompt = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewFilter = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailNewSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep6 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailSmartTagReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSmartTagAliasReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailGotoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep8 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailNotes = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep9 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailRefreshView = new System.Windows.Forms.ToolStripMenuItem();
            this._popupFolderDetailSep10 = new System.Windows.Forms.ToolStripSeparator();
            this._popupFolderDetailCreateShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this._detailsSearch = new System.Windows.Forms.ListView();
            this._detailsSearchColName = new System.Windows.Forms.ColumnHeader();
            this._detailsSearchColFolder = new System.Windows.Forms.ColumnHeader();
            this._detailsSearchColType = new System.Windows.Forms.ColumnHeader();
            this._detailsSearchColModTime = new System.Windows.Forms.ColumnHeader();
            this._detailsSearchColOwner = new System.Windows.Forms.ColumnHeader();
            this._detailsSearchColAccess = new System.Windows.Forms.ColumnHeader();
            this._detailsSearchColDesc = new System.Windows.Forms.ColumnHeader();
            this._popupSearchDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupSearchDetailRunReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToHistory = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailRunToGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToGridChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToOutline = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailRunToPivotTable = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToPivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToPivotTablePivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailRunFlattened = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToCSVGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToCustomFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailRunToViewMode = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailRunToFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailEdit = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep6 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailSmartTagReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSmartTagAliasReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailGotoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep8 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailNotes = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSearchDetailSep9 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSearchDetailNewSearch = new System.Windows.Forms.ToolStripMenuItem();
            this._detailsHistory = new System.Windows.Forms.ListView();
            this._detailsHistoryColName = new System.Windows.Forms.ColumnHeader();
            this._detailsHistoryColStatus = new System.Windows.Forms.ColumnHeader();
            this._detailsHistoryColCreationTime = new System.Windows.Forms.ColumnHeader();
            this._detailsHistoryColFinishTime = new System.Windows.Forms.ColumnHeader();
            this._detailsHistoryColDesc = new System.Windows.Forms.ColumnHeader();
            this._popupHistoryDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupHistoryDetailRunReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailRunToGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToGridChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToOutline = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailRunToPivotTable = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToPivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToPivotTablePivotChart = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep3 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailRunFlattened = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToCSVGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToPDF = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToCustomFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep4 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailRunToViewMode = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailRunToFlash = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep5 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailCancel = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep5_2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailRename = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep5_4 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailMarkRead = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailMarkUnread = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep6 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailSmartTagReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSmartTagAliasReport = new System.Windows.Forms.ToolStripMenuItem();
            this._popupHistoryDetailSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._popupHistoryDetailRefreshView = new System.Windows.Forms.ToolStripMenuItem();
            this._detailsSmartTags = new System.Windows.Forms.ListView();
            this._detailsSmartTagColSmartTag = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColObjectName = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColType = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColSource = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColProject = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColServer = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColLoginID = new System.Windows.Forms.ColumnHeader();
            this._detailsSmartTagColAuthMode = new System.Windows.Forms.ColumnHeader();
            this._popupSmartTagsDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupSmartTagsDetailDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSmartTagsDetailSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSmartTagsDetailRefreshView = new System.Windows.Forms.ToolStripMenuItem();
            this._popupSmartTagsDetailSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupSmartTagsDetailProperties = new System.Windows.Forms.ToolStripMenuItem();
            this._detailsProjects = new System.Windows.Forms.ListView();
            this._detailsProjectsColSourceName = new System.Windows.Forms.ColumnHeader();
            this._detailsProjectsColProjName = new System.Windows.Forms.ColumnHeader();
            this._detailsProjectsColServerName = new System.Windows.Forms.ColumnHeader();
            this._detailsProjectsColConnected = new System.Windows.Forms.ColumnHeader();
            this._detailsProjectsColLoginID = new System.Windows.Forms.ColumnHeader();
            this._detailsProjectsColAuthMode = new System.Windows.Forms.ColumnHeader();
            this._detailsProjectsColDesc = new System.Windows.Forms.ColumnHeader();
            this._popupProjectDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupProjectDetailConnect = new System.Windows.Forms.ToolStripMenuItem();
            this._popupProjectDetailDisconnectProject = new System.Windows.Forms.ToolStripMenuItem();
            this._popupProjectDetailSep1 = new System.Windows.Forms.ToolStripSeparator();
            this._popupProjectDetailSmartTagProject = new System.Windows.Forms.ToolStripMenuItem();
            this._popupProjectDetailSmartTagAliasProject = new System.Windows.Forms.ToolStripMenuItem();
            this._popupProjectDetailSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._popupProjectDetailRefreshView = new System.Windows.Forms.ToolStripMenuItem();
            this._detailsSplitter = new System.Windows.Forms.Splitter();
            this._descriptionText = new System.Windows.Forms.RichTextBox();
            this._popupDescription = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupDescriptionShowDesc = new System.Windows.Forms.ToolStripMenuItem();
            this._foldersTreeSplitter = new System.Windows.Forms.Splitter();
            this._folderTree = new System.Windows.Forms.TreeView();
            this._popupFolderTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._popupFolderTreeShow = new System.Windows.Forms.ToolStripMenuItem();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._mainMenu.SuspendLayout();
            this._mainToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelProjectSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelLoginID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelFolder)).BeginInit();
            this._popupShortcuts.SuspendLayout();
            this._foldersDetailsPanel.SuspendLayout();
            this._detailsPanel.SuspendLayout();
            this._popupFolderDetail.SuspendLayout();
            this._popupSearchDetail.SuspendLayout();
            this._popupHistoryDetail.SuspendLayout();
            this._popupSmartTagsDetail.SuspendLayout();
            this._popupProjectDetail.SuspendLayout();
            this._popupDescription.SuspendLayout();
            this._popupFolderTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainMenu
            // 
            this._mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fileMenu,
            this._editMenu,
            this._viewMenu,
            this._toolsMenu,
            this._reportsMenu,
            this._documentMenu,
            this._smartTagsMenu,
            this._collaborationMenu,
            this._helpMenu});
            resources.ApplyResources(this._mainMenu, "_mainMenu");
            this._mainMenu.Name = "_mainMenu";
            // 
            // _fileMenu
            // 
            this._fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fileMenuNew,
            this._fileMenuSep1,
            this._fileMenuConnectToNewProject,
            this._fileMenuConnectProject,
            this._fileMenuSep2,
            this._fileMenuDisconnectProject,
            this._fileMenuDisconnectProjectSource,
            this._fileMenuSep3,
            this._fileMenuHide});
            this._fileMenu.MergeIndex = 0;
            this._fileMenu.Name = "_fileMenu";
            resources.ApplyResources(this._fileMenu, "_fileMenu");
            this._fileMenu.DropDownOpening += new System.EventHandler(this._fileMenu_Popup);
            // 
            // _fileMenuNew
            // 
            this._fileMenuNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fileMenuNewReport,
            this._fileMenuNewReportFromTemplate,
            this._fileMenuNewSep1,
            this._fileMenuNewDocument,
            this._fileMenuNewDocumentFromTemplate,
            this._fileMenuNewSep2,
            this._fileMenuNewPrompt,
            this._fileMenuNewFilter,
            this._fileMenuNewSep3,
            this._fileMenuNewFolder});
            this._fileMenuNew.MergeIndex = 0;
            this._fileMenuNew.Name = "_fileMenuNew";
            resources.ApplyResources(this._fileMenuNew, "_fileMenuNew");
            // 
            // _fileMenuNewReport
            // 
            resources.ApplyResources(this._fileMenuNewReport, "_fileMenuNewReport");
            this._fileMenuNewReport.MergeIndex = 0;
            this._fileMenuNewReport.Name = "_fileMenuNewReport";
            this._fileMenuNewReport.Click += new System.EventHandler(this._fileMenuNewReport_Click);
            // 
            // _fileMenuNewReportFromTemplate
            // 
            this._fileMenuNewReportFromTemplate.MergeIndex = 1;
            this._fileMenuNewReportFromTemplate.Name = "_fileMenuNewReportFromTemplate";
            resources.ApplyResources(this._fileMenuNewReportFromTemplate, "_fileMenuNewReportFromTemplate");
            this._fileMenuNewReportFromTemplate.Click += new System.EventHandler(this._fileMenuNewReportFromTemplate_Click);
            // 
            // _fileMenuNewSep1
            // 
            this._fileMenuNewSep1.MergeIndex = 2;
            this._fileMenuNewSep1.Name = "_fileMenuNewSep1";
            resources.ApplyResources(this._fileMenuNewSep1, "_fileMenuNewSep1");
            // 
            // _fileMenuNewDocument
            // 
            resources.ApplyResources(this._fileMenuNewDocument, "_fileMenuNewDocument");
            this._fileMenuNewDocument.MergeIndex = 3;
            this._fileMenuNewDocument.Name = "_fileMenuNewDocument";
            this._fileMenuNewDocument.Click += new System.EventHandler(this._fileMenuNewDocument_Click);
            // 
            // _fileMenuNewDocumentFromTemplate
            // 
            this._fileMenuNewDocumentFromTemplate.MergeIndex = 4;
            this._fileMenuNewDocumentFromTemplate.Name = "_fileMenuNewDocumentFromTemplate";
            resources.ApplyResources(this._fileMenuNewDocumentFromTemplate, "_fileMenuNewDocumentFromTemplate");
            this._fileMenuNewDocumentFromTemplate.Click += new System.EventHandler(this._fileMenuNewDocumentFromTemplate_Click);
            // 
            // _fileMenuNewSep2
            // 
            this._fileMenuNewSep2.Name = "_fileMenuNewSep2";
            resources.ApplyResources(this._fileMenuNewSep2, "_fileMenuNewSep2");
            // 
            // _fileMenuNewPrompt
            // 
            this._fileMenuNewPrompt.Name = "_fileMenuNewPrompt";
            resources.ApplyResources(this._fileMenuNewPrompt, "_fileMenuNewPrompt");
            this._fileMenuNewPrompt.Click += new System.EventHandler(this._fileMenuNewPrompt_Click);
            // 
            // _fileMenuNewFilter
            // 
            this._fileMenuNewFilter.Name = "_fileMenuNewFilter";
            resources.ApplyResources(this._fileMenuNewFilter, "_fileMenuNewFilter");
            this._fileMenuNewFilter.Click += new System.EventHandler(this._fileMenuNewFilter_Click);
            // 
            // _fileMenuNewSep3
            // 
            this._fileMenuNewSep3.Name = "_fileMenuNewSep3";
            resources.ApplyResources(this._fileMenuNewSep3, "_fileMenuNewSep3");
            // 
            // _fileMenuNewFolder
            // 
            this._fileMenuNewFolder.Name = "_fileMenuNewFolder";
            resources.ApplyResources(this._fileMenuNewFolder, "_fileMenuNewFolder");
            this._fileMenuNewFolder.Click += new System.EventHandler(this._fileMenuNewFolder_Click);
            // 
            // _fileMenuSep1
            // 
            this._fileMenuSep1.MergeIndex = 1;
            this._fileMenuSep1.Name = "_fileMenuSep1";
            resources.ApplyResources(this._fileMenuSep1, "_fileMenuSep1");
            // 
            // _fileMenuConnectToNewProject
            // 
            resources.ApplyResources(this._fileMenuConnectToNewProject, "_fileMenuConnectToNewProject");
            this._fileMenuConnectToNewProject.MergeIndex = 2;
            this._fileMenuConnectToNewProject.Name = "_fileMenuConnectToNewProject";
            this._fileMenuConnectToNewProject.Click += new System.EventHandler(this._fileMenuConnectToNewProject_Click);
            // 
            // _fileMenuConnectProject
            // 
            this._fileMenuConnectProject.MergeIndex = 3;
            this._fileMenuConnectProject.Name = "_fileMenuConnectProject";
            resources.ApplyResources(this._fileMenuConnectProject, "_fileMenuConnectProject");
            this._fileMenuConnectProject.Click += new System.EventHandler(this._fileMenuConnectProject_Click);
            // 
            // _fileMenuSep2
            // 
            this._fileMenuSep2.MergeIndex = 4;
            this._fileMenuSep2.Name = "_fileMenuSep2";
            resources.ApplyResources(this._fileMenuSep2, "_fileMenuSep2");
            // 
            // _fileMenuDisconnectProject
            // 
            this._fileMenuDisconnectProject.MergeIndex = 5;
            this._fileMenuDisconnectProject.Name = "_fileMenuDisconnectProject";
            resources.ApplyResources(this._fileMenuDisconnectProject, "_fileMenuDisconnectProject");
            this._fileMenuDisconnectProject.Click += new System.EventHandler(this._fileMenuDisconnectProject_Click);
            // 
            // _fileMenuDisconnectProjectSource
            // 
            this._fileMenuDisconnectProjectSource.MergeIndex = 6;
            this._fileMenuDisconnectProjectSource.Name = "_fileMenuDisconnectProjectSource";
            resources.ApplyResources(this._fileMenuDisconnectProjectSource, "_fileMenuDisconnectProjectSource");
            this._fileMenuDisconnectProjectSource.Click += new System.EventHandler(this._fileMenuDisconnectProjectSource_Click);
            // 
            // _fileMenuSep3
            // 
            this._fileMenuSep3.MergeIndex = 7;
            this._fileMenuSep3.Name = "_fileMenuSep3";
            resources.ApplyResources(this._fileMenuSep3, "_fileMenuSep3");
            // 
            // _fileMenuHide
            // 
            this._fileMenuHide.MergeIndex = 8;
            this._fileMenuHide.Name = "_fileMenuHide";
            resources.ApplyResources(this._fileMenuHide, "_fileMenuHide");
            this._fileMenuHide.Click += new System.EventHandler(this._fileMenuHide_Click);
            // 
            // _editMenu
            // 
            this._editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._editMenuDelete,
            this._editMenuClear,
            this._editMenuSep1,
            this._editMenuRename,
            this._editMenuSep2,
            this._editMenuMarkRead,
            this._editMenuMarkUnread,
            this._editMenuSep3,
            this._editMenuProperties,
            this._editMenuSep4,
            this._editMenuCreateShortcut,
            this._editMenuSep5,
            this._editMenuSelectAll,
            this._editMenuInvertSelection,
            this._editMenuSep6,
            this._editMenuCut,
            this._editMenuCopy,
            this._editMenuPaste});
            this._editMenu.MergeIndex = 1;
            this._editMenu.Name = "_editMenu";
            resources.ApplyResources(this._editMenu, "_editMenu");
            this._editMenu.DropDownOpening += new System.EventHandler(this._editMenu_Popup);
            // 
            // _editMenuDelete
            // 
            resources.ApplyResources(this._editMenuDelete, "_editMenuDelete");
            this._editMenuDelete.MergeIndex = 1;
            this._editMenuDelete.Name = "_editMenuDelete";
            this._editMenuDelete.Click += new System.EventHandler(this._editMenuDelete_Click);
            // 
            // _editMenuClear
            // 
            this._editMenuClear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._editMenuClearAll,
            this._editMenuClearData});
            resources.ApplyResources(this._editMenuClear, "_editMenuClear");
            this._editMenuClear.MergeIndex = 0;
            this._editMenuClear.Name = "_editMenuClear";
            // 
            // _editMenuClearAll
            // 
            this._editMenuClearAll.MergeIndex = 0;
            this._editMenuClearAll.Name = "_editMenuClearAll";
            resources.ApplyResources(this._editMenuClearAll, "_editMenuClearAll");
            this._editMenuClearAll.Click += new System.EventHandler(this._editMenuClearAll_Click);
            // 
            // _editMenuClearData
            // 
            this._editMenuClearData.MergeIndex = 1;
            this._editMenuClearData.Name = "_editMenuClearData";
            resources.ApplyResources(this._editMenuClearData, "_editMenuClearData");
            this._editMenuClearData.Click += new System.EventHandler(this._editMenuClearData_Click);
            // 
            // _editMenuSep1
            // 
            this._editMenuSep1.MergeIndex = 2;
            this._editMenuSep1.Name = "_editMenuSep1";
            resources.ApplyResources(this._editMenuSep1, "_editMenuSep1");
            // 
            // _editMenuRename
            // 
            resources.ApplyResources(this._editMenuRename, "_editMenuRename");
            this._editMenuRename.Name = "_editMenuRename";
            this._editMenuRename.Click += new System.EventHandler(this._editMenuRename_Click);
            // 
            // _editMenuSep2
            // 
            this._editMenuSep2.Name = "_editMenuSep2";
            resources.ApplyResources(this._editMenuSep2, "_editMenuSep2");
            // 
            // _editMenuMarkRead
            // 
            this._editMenuMarkRead.Name = "_editMenuMarkRead";
            resources.ApplyResources(this._editMenuMarkRead, "_editMenuMarkRead");
            this._editMenuMarkRead.Click += new System.EventHandler(this._editMenuMarkRead_Click);
            // 
            // _editMenuMarkUnread
            // 
            this._editMenuMarkUnread.Name = "_editMenuMarkUnread";
            resources.ApplyResources(this._editMenuMarkUnread, "_editMenuMarkUnread");
            this._editMenuMarkUnread.Click += new System.EventHandler(this._editMenuMarkUnread_Click);
            // 
            // _editMenuSep3
            // 
            this._editMenuSep3.Name = "_editMenuSep3";
            resources.ApplyResources(this._editMenuSep3, "_editMenuSep3");
            // 
            // _editMenuProperties
            // 
            resources.ApplyResources(this._editMenuProperties, "_editMenuProperties");
            this._editMenuProperties.MergeIndex = 3;
            this._editMenuProperties.Name = "_editMenuProperties";
            this._editMenuProperties.Click += new System.EventHandler(this._editMenuProperties_Click);
            // 
            // _editMenuSep4
            // 
            this._editMenuSep4.Name = "_editMenuSep4";
            resources.ApplyResources(this._editMenuSep4, "_editMenuSep4");
            // 
            // _editMenuCreateShortcut
            // 
            this._editMenuCreateShortcut.Name = "_editMenuCreateShortcut";
            resources.ApplyResources(this._editMenuCreateShortcut, "_editMenuCreateShortcut");
            this._editMenuCreateShortcut.Click += new System.EventHandler(this._editMenuCreateShortcut_Click);
            // 
            // _editMenuSep5
            // 
            this._editMenuSep5.Name = "_editMenuSep5";
            resources.ApplyResources(this._editMenuSep5, "_editMenuSep5");
            // 
            // _editMenuSelectAll
            // 
            this._editMenuSelectAll.Name = "_editMenuSelectAll";
            resources.ApplyResources(this._editMenuSelectAll, "_editMenuSelectAll");
            this._editMenuSelectAll.Click += new System.EventHandler(this._editMenuSelectAll_Click);
            // 
            // _editMenuInvertSelection
            // 
            this._editMenuInvertSelection.Name = "_editMenuInvertSelection";
            resources.ApplyResources(this._editMenuInvertSelection, "_editMenuInvertSelection");
            this._editMenuInvertSelection.Click += new System.EventHandler(this._editMenuInvertSelection_Click);
            // 
            // _editMenuSep6
            // 
            this._editMenuSep6.Name = "_editMenuSep6";
            resources.ApplyResources(this._editMenuSep6, "_editMenuSep6");
            // 
            // _editMenuCut
            // 
            this._editMenuCut.Name = "_editMenuCut";
            resources.ApplyResources(this._editMenuCut, "_editMenuCut");
            this._editMenuCut.Click += new System.EventHandler(this._editMenuCut_Click);
            // 
            // _editMenuCopy
            // 
            this._editMenuCopy.Name = "_editMenuCopy";
            resources.ApplyResources(this._editMenuCopy, "_editMenuCopy");
            this._editMenuCopy.Click += new System.EventHandler(this._editMenuCopy_Click);
            // 
            // _editMenuPaste
            // 
            this._editMenuPaste.Name = "_editMenuPaste";
            resources.ApplyResources(this._editMenuPaste, "_editMenuPaste");
            this._editMenuPaste.Click += new System.EventHandler(this._editMenuPaste_Click);
            // 
            // _viewMenu
            // 
            this._viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._viewMenuMyReports,
            this._viewMenuSharedReports,
            this._viewMenuCreateReport,
            this._viewMenuCreateDocument,
            this._viewMenuCurrentFolder,
            this._viewMenuSep1,
            this._viewMenuHistoryList,
            this._viewMenuReportInfo,
            this._viewMenuSep2,
            this._viewMenuProjects,
            this._viewMenuSep3,
            this._viewMenuSmartTags,
            this._viewMenuSep4,
            this._viewMenuSearchResults,
            this._viewMenuSep5,
            this._viewMenuFolderUp,
            this._viewMenuGotoFolder,
            this._viewMenuSep6,
            this._viewMenuShowShortcut,
            this._viewMenuShowFolderTree,
            this._viewMenuShowDesc,
            this._viewMenuSep7,
            this._viewMenuFolderView,
            this._viewMenuSearchResultsView,
            this._viewMenuSep8,
            this._viewMenuNotes,
            this._viewMenuSep9,
            this._viewMenuRefreshView});
            this._viewMenu.MergeIndex = 2;
            this._viewMenu.Name = "_viewMenu";
            resources.ApplyResources(this._viewMenu, "_viewMenu");
            this._viewMenu.DropDownOpening += new System.EventHandler(this._viewMenu_Popup);
            // 
            // _viewMenuMyReports
            // 
            this._viewMenuMyReports.MergeIndex = 0;
            this._viewMenuMyReports.Name = "_viewMenuMyReports";
            resources.ApplyResources(this._viewMenuMyReports, "_viewMenuMyReports");
            this._viewMenuMyReports.Click += new System.EventHandler(this._viewMenuMyReports_Click);
            // 
            // _viewMenuSharedReports
            // 
            this._viewMenuSharedReports.MergeIndex = 1;
            this._viewMenuSharedReports.Name = "_viewMenuSharedReports";
            resources.ApplyResources(this._viewMenuSharedReports, "_viewMenuSharedReports");
            this._viewMenuSharedReports.Click += new System.EventHandler(this._viewMenuSharedReports_Click);
            // 
            // _viewMenuCreateReport
            // 
            this._viewMenuCreateReport.MergeIndex = 2;
            this._viewMenuCreateReport.Name = "_viewMenuCreateReport";
            resources.ApplyResources(this._viewMenuCreateReport, "_viewMenuCreateReport");
            this._viewMenuCreateReport.Click += new System.EventHandler(this._viewMenuCreateReport_Click);
            // 
            // _viewMenuCreateDocument
            // 
            this._viewMenuCreateDocument.MergeIndex = 3;
            this._viewMenuCreateDocument.Name = "_viewMenuCreateDocument";
            resources.ApplyResources(this._viewMenuCreateDocument, "_viewMenuCreateDocument");
            this._viewMenuCreateDocument.Click += new System.EventHandler(this._viewMenuCreateDocument_Click);
            // 
            // _viewMenuCurrentFolder
            // 
            this._viewMenuCurrentFolder.MergeIndex = 4;
            this._viewMenuCurrentFolder.Name = "_viewMenuCurrentFolder";
            resources.ApplyResources(this._viewMenuCurrentFolder, "_viewMenuCurrentFolder");
            this._viewMenuCurrentFolder.Click += new System.EventHandler(this._viewMenuCurrentFolder_Click);
            // 
            // _viewMenuSep1
            // 
            this._viewMenuSep1.MergeIndex = 5;
            this._viewMenuSep1.Name = "_viewMenuSep1";
            resources.ApplyResources(this._viewMenuSep1, "_viewMenuSep1");
            // 
            // _viewMenuHistoryList
            // 
            this._viewMenuHistoryList.MergeIndex = 6;
            this._viewMenuHistoryList.Name = "_viewMenuHistoryList";
            resources.ApplyResources(this._viewMenuHistoryList, "_viewMenuHistoryList");
            this._viewMenuHistoryList.Click += new System.EventHandler(this._viewMenuHistoryList_Click);
            // 
            // _viewMenuReportInfo
            // 
            this._viewMenuReportInfo.MergeIndex = 7;
            this._viewMenuReportInfo.Name = "_viewMenuReportInfo";
            resources.ApplyResources(this._viewMenuReportInfo, "_viewMenuReportInfo");
            this._viewMenuReportInfo.Click += new System.EventHandler(this._viewMenuReportInfo_Click);
            // 
            // _viewMenuSep2
            // 
            this._viewMenuSep2.MergeIndex = 8;
            this._viewMenuSep2.Name = "_viewMenuSep2";
            resources.ApplyResources(this._viewMenuSep2, "_viewMenuSep2");
            // 
            // _viewMenuProjects
            // 
            this._viewMenuProjects.MergeIndex = 9;
            this._viewMenuProjects.Name = "_viewMenuProjects";
            resources.ApplyResources(this._viewMenuProjects, "_viewMenuProjects");
            this._viewMenuProjects.Click += new System.EventHandler(this._viewMenuProjects_Click);
            // 
            // _viewMenuSep3
            // 
            this._viewMenuSep3.MergeIndex = 10;
            this._viewMenuSep3.Name = "_viewMenuSep3";
            resources.ApplyResources(this._viewMenuSep3, "_viewMenuSep3");
            // 
            // _viewMenuSmartTags
            // 
            this._viewMenuSmartTags.MergeIndex = 11;
            this._viewMenuSmartTags.Name = "_viewMenuSmartTags";
            resources.ApplyResources(this._viewMenuSmartTags, "_viewMenuSmartTags");
            this._viewMenuSmartTags.Click += new System.EventHandler(this._viewMenuSmartTags_Click);
            // 
            // _viewMenuSep4
            // 
            this._viewMenuSep4.MergeIndex = 12;
            this._viewMenuSep4.Name = "_viewMenuSep4";
            resources.ApplyResources(this._viewMenuSep4, "_viewMenuSep4");
            // 
            // _viewMenuSearchResults
            // 
            this._viewMenuSearchResults.MergeIndex = 13;
            this._viewMenuSearchResults.Name = "_viewMenuSearchResults";
            resources.ApplyResources(this._viewMenuSearchResults, "_viewMenuSearchResults");
            this._viewMenuSearchResults.Click += new System.EventHandler(this._viewMenuSearchResults_Click);
            // 
            // _viewMenuSep5
            // 
            this._viewMenuSep5.MergeIndex = 14;
            this._viewMenuSep5.Name = "_viewMenuSep5";
            resources.ApplyResources(this._viewMenuSep5, "_viewMenuSep5");
            // 
            // _viewMenuFolderUp
            // 
            this._viewMenuFolderUp.MergeIndex = 15;
            this._viewMenuFolderUp.Name = "_viewMenuFolderUp";
            resources.ApplyResources(this._viewMenuFolderUp, "_viewMenuFolderUp");
            this._viewMenuFolderUp.Click += new System.EventHandler(this._viewMenuFolderUp_Click);
            // 
            // _viewMenuGotoFolder
            // 
            this._viewMenuGotoFolder.MergeIndex = 16;
            this._viewMenuGotoFolder.Name = "_viewMenuGotoFolder";
            resources.ApplyResources(this._viewMenuGotoFolder, "_viewMenuGotoFolder");
            this._viewMenuGotoFolder.Click += new System.EventHandler(this._viewMenuGotoFolder_Click);
            // 
            // _viewMenuSep6
            // 
            this._viewMenuSep6.MergeIndex = 17;
            this._viewMenuSep6.Name = "_viewMenuSep6";
            resources.ApplyResources(this._viewMenuSep6, "_viewMenuSep6");
            // 
            // _viewMenuShowShortcut
            // 
            this._viewMenuShowShortcut.Checked = true;
            this._viewMenuShowShortcut.CheckState = System.Windows.Forms.CheckState.Checked;
            this._viewMenuShowShortcut.MergeIndex = 18;
            this._viewMenuShowShortcut.Name = "_viewMenuShowShortcut";
            resources.ApplyResources(this._viewMenuShowShortcut, "_viewMenuShowShortcut");
            this._viewMenuShowShortcut.Click += new System.EventHandler(this._viewMenuShowShortcut_Click);
            // 
            // _viewMenuShowFolderTree
            // 
            this._viewMenuShowFolderTree.Checked = true;
            this._viewMenuShowFolderTree.CheckState = System.Windows.Forms.CheckState.Checked;
            this._viewMenuShowFolderTree.MergeIndex = 19;
            this._viewMenuShowFolderTree.Name = "_viewMenuShowFolderTree";
            resources.ApplyResources(this._viewMenuShowFolderTree, "_viewMenuShowFolderTree");
            this._viewMenuShowFolderTree.Click += new System.EventHandler(this._viewMenuShowFolderTree_Click);
            // 
            // _viewMenuShowDesc
            // 
            this._viewMenuShowDesc.Checked = true;
            this._viewMenuShowDesc.CheckState = System.Windows.Forms.CheckState.Checked;
            this._viewMenuShowDesc.MergeIndex = 20;
            this._viewMenuShowDesc.Name = "_viewMenuShowDesc";
            resources.ApplyResources(this._viewMenuShowDesc, "_viewMenuShowDesc");
            this._viewMenuShowDesc.Click += new System.EventHandler(this._viewMenuShowDesc_Click);
            // 
            // _viewMenuSep7
            // 
            this._viewMenuSep7.MergeIndex = 21;
            this._viewMenuSep7.Name = "_viewMenuSep7";
            resources.ApplyResources(this._viewMenuSep7, "_viewMenuSep7");
            // 
            // _viewMenuFolderView
            // 
            this._viewMenuFolderView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._viewMenuFolderViewLargeIcons,
            this._viewMenuFolderViewSmallIcons,
            this._viewMenuFolderViewList,
            this._viewMenuFolderViewDetails});
            this._viewMenuFolderView.MergeIndex = 22;
            this._viewMenuFolderView.Name = "_viewMenuFolderView";
            resources.ApplyResources(this._viewMenuFolderView, "_viewMenuFolderView");
            // 
            // _viewMenuFolderViewLargeIcons
            // 
            this._viewMenuFolderViewLargeIcons.MergeIndex = 0;
            this._viewMenuFolderViewLargeIcons.Name = "_viewMenuFolderViewLargeIcons";
            resources.ApplyResources(this._viewMenuFolderViewLargeIcons, "_viewMenuFolderViewLargeIcons");
            this._viewMenuFolderViewLargeIcons.Click += new System.EventHandler(this._viewMenuFolderViewLargeIcons_Click);
            // 
            // _viewMenuFolderViewSmallIcons
            // 
            this._viewMenuFolderViewSmallIcons.MergeIndex = 1;
            this._viewMenuFolderViewSmallIcons.Name = "_viewMenuFolderViewSmallIcons";
            resources.ApplyResources(this._viewMenuFolderViewSmallIcons, "_viewMenuFolderViewSmallIcons");
            this._viewMenuFolderViewSmallIcons.Click += new System.EventHandler(this._viewMenuFolderViewSmallIcons_Click);
            // 
            // _viewMenuFolderViewList
            // 
            this._viewMenuFolderViewList.MergeIndex = 2;
            this._viewMenuFolderViewList.Name = "_viewMenuFolderViewList";
            resources.ApplyResources(this._viewMenuFolderViewList, "_viewMenuFolderViewList");
            this._viewMenuFolderViewList.Click += new System.EventHandler(this._viewMenuFolderViewList_Click);
            // 
            // _viewMenuFolderViewDetails
            // 
            this._viewMenuFolderViewDetails.Checked = true;
            this._viewMenuFolderViewDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this._viewMenuFolderViewDetails.MergeIndex = 3;
            this._viewMenuFolderViewDetails.Name = "_viewMenuFolderViewDetails";
            resources.ApplyResources(this._viewMenuFolderViewDetails, "_viewMenuFolderViewDetails");
            this._viewMenuFolderViewDetails.Click += new System.EventHandler(this._viewMenuFolderViewDetails_Click);
            // 
            // _viewMenuSearchResultsView
            // 
            this._viewMenuSearchResultsView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._viewMenuSearchResultsViewLargeIcons,
            this._viewMenuSearchResultsViewSmallIcons,
            this._viewMenuSearchResultsViewList,
            this._viewMenuSearchResultsViewDetails});
            this._viewMenuSearchResultsView.MergeIndex = 23;
            this._viewMenuSearchResultsView.Name = "_viewMenuSearchResultsView";
            resources.ApplyResources(this._viewMenuSearchResultsView, "_viewMenuSearchResultsView");
            // 
            // _viewMenuSearchResultsViewLargeIcons
            // 
            this._viewMenuSearchResultsViewLargeIcons.MergeIndex = 0;
            this._viewMenuSearchResultsViewLargeIcons.Name = "_viewMenuSearchResultsViewLargeIcons";
            resources.ApplyResources(this._viewMenuSearchResultsViewLargeIcons, "_viewMenuSearchResultsViewLargeIcons");
            this._viewMenuSearchResultsViewLargeIcons.Click += new System.EventHandler(this._viewMenuSearchResultsViewLargeIcons_Click);
            // 
            // _viewMenuSearchResultsViewSmallIcons
            // 
            this._viewMenuSearchResultsViewSmallIcons.MergeIndex = 1;
            this._viewMenuSearchResultsViewSmallIcons.Name = "_viewMenuSearchResultsViewSmallIcons";
            resources.ApplyResources(this._viewMenuSearchResultsViewSmallIcons, "_viewMenuSearchResultsViewSmallIcons");
            this._viewMenuSearchResultsViewSmallIcons.Click += new System.EventHandler(this._viewMenuSearchResultsViewSmallIcons_Click);
            // 
            // _viewMenuSearchResultsViewList
            // 
            this._viewMenuSearchResultsViewList.MergeIndex = 2;
            this._viewMenuSearchResultsViewList.Name = "_viewMenuSearchResultsViewList";
            resources.ApplyResources(this._viewMenuSearchResultsViewList, "_viewMenuSearchResultsViewList");
            this._viewMenuSearchResultsViewList.Click += new System.EventHandler(this._viewMenuSearchResultsViewList_Click);
            // 
            // _viewMenuSearchResultsViewDetails
            // 
            this._viewMenuSearchResultsViewDetails.Checked = true;
            this._viewMenuSearchResultsViewDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this._viewMenuSearchResultsViewDetails.MergeIndex = 3;
            this._viewMenuSearchResultsViewDetails.Name = "_viewMenuSearchResultsViewDetails";
            resources.ApplyResources(this._viewMenuSearchResultsViewDetails, "_viewMenuSearchResultsViewDetails");
            this._viewMenuSearchResultsViewDetails.Click += new System.EventHandler(this._viewMenuSearchResultsViewDetails_Click);
            // 
            // _viewMenuSep8
            // 
            this._viewMenuSep8.MergeIndex = 24;
            this._viewMenuSep8.Name = "_viewMenuSep8";
            resources.ApplyResources(this._viewMenuSep8, "_viewMenuSep8");
            // 
            // _viewMenuNotes
            // 
            this._viewMenuNotes.MergeIndex = 25;
            this._viewMenuNotes.Name = "_viewMenuNotes";
            resources.ApplyResources(this._viewMenuNotes, "_viewMenuNotes");
            this._viewMenuNotes.Click += new System.EventHandler(this._viewMenuNotes_Click);
            // 
            // _viewMenuSep9
            // 
            this._viewMenuSep9.MergeIndex = 26;
            this._viewMenuSep9.Name = "_viewMenuSep9";
            resources.ApplyResources(this._viewMenuSep9, "_viewMenuSep9");
            // 
            // _viewMenuRefreshView
            // 
            this._viewMenuRefreshView.MergeIndex = 27;
            this._viewMenuRefreshView.Name = "_viewMenuRefreshView";
            resources.ApplyResources(this._viewMenuRefreshView, "_viewMenuRefreshView");
            this._viewMenuRefreshView.Click += new System.EventHandler(this._viewMenuRefreshView_Click);
            // 
            // _toolsMenu
            // 
            this._toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolsMenuSearch,
            this._toolsMenuSep1,
            this._toolsMenuChangePassword,
            this._toolsMenuOptions});
            this._toolsMenu.MergeIndex = 3;
            this._toolsMenu.Name = "_toolsMenu";
            resources.ApplyResources(this._toolsMenu, "_toolsMenu");
            this._toolsMenu.DropDownOpening += new System.EventHandler(this._toolsMenu_Popup);
            // 
            // _toolsMenuSearch
            // 
            this._toolsMenuSearch.MergeIndex = 0;
            this._toolsMenuSearch.Name = "_toolsMenuSearch";
            resources.ApplyResources(this._toolsMenuSearch, "_toolsMenuSearch");
            this._toolsMenuSearch.Click += new System.EventHandler(this._toolsMenuSearch_Click);
            // 
            // _toolsMenuSep1
            // 
            this._toolsMenuSep1.MergeIndex = 1;
            this._toolsMenuSep1.Name = "_toolsMenuSep1";
            resources.ApplyResources(this._toolsMenuSep1, "_toolsMenuSep1");
            // 
            // _toolsMenuChangePassword
            // 
            this._toolsMenuChangePassword.MergeIndex = 2;
            this._toolsMenuChangePassword.Name = "_toolsMenuChangePassword";
            resources.ApplyResources(this._toolsMenuChangePassword, "_toolsMenuChangePassword");
            this._toolsMenuChangePassword.Click += new System.EventHandler(this._toolsMenuChangePassword_Click);
            // 
            // _toolsMenuOptions
            // 
            this._toolsMenuOptions.MergeIndex = 3;
            this._toolsMenuOptions.Name = "_toolsMenuOptions";
            resources.ApplyResources(this._toolsMenuOptions, "_toolsMenuOptions");
            this._toolsMenuOptions.Click += new System.EventHandler(this._toolsMenuOptions_Click);
            // 
            // _reportsMenu
            // 
            this._reportsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._reportsMenuRunReport,
            this._reportsMenuRunToHistory,
            this._reportsMenuSep1,
            this._reportsMenuRunToGrid,
            this._reportsMenuRunToChart,
            this._reportsMenuRunToGridChart,
            this._reportsMenuRunToOutline,
            this._reportsMenuSep2,
            this._reportsMenuRunToPivotTable,
            this._reportsMenuRunToPivotChart,
            this._reportsMenuRunToPivotTablePivotChart,
            this._reportsMenuSep3,
            this._reportsMenuRunFlattened,
            this._reportsMenuRunToCSVGrid,
            this._reportsMenuRunToPDF,
            this._reportsMenuRunToCustomFlash,
            this._reportsMenuSep4,
            this._reportsMenuRunToViewMode,
            this._reportsMenuRunToFlash,
            this._reportsMenuSep5,
            this._reportsMenuEdit,
            this._reportsMenuSep6,
            this._reportsMenuRefreshReport,
            this._reportsMenuReExecuteReport,
            this._reportsMenuRePromptReport,
            this._reportsMenuSep7,
            this._reportsMenuCancelHistoryItem,
            this._reportsMenuSep8,
            this._reportsMenuGoToResult,
            this._reportsMenuSep9,
            this._reportsMenuFormatReportResult,
            this._reportsMenuHideDialog,
            this._reportsMenuHideDialogAfterNavigate});
            this._reportsMenu.MergeIndex = 4;
            this._reportsMenu.Name = "_reportsMenu";
            resources.ApplyResources(this._reportsMenu, "_reportsMenu");
            this._reportsMenu.DropDownOpening += new System.EventHandler(this._reportsMenu_Popup);
            // 
            // _reportsMenuRunReport
            // 
            this._reportsMenuRunReport.MergeIndex = 0;
            this._reportsMenuRunReport.Name = "_reportsMenuRunReport";
            resources.ApplyResources(this._reportsMenuRunReport, "_reportsMenuRunReport");
            this._reportsMenuRunReport.Click += new System.EventHandler(this._reportsMenuRunReport_Click);
            // 
            // _reportsMenuRunToHistory
            // 
            this._reportsMenuRunToHistory.MergeIndex = 1;
            this._reportsMenuRunToHistory.Name = "_reportsMenuRunToHistory";
            resources.ApplyResources(this._reportsMenuRunToHistory, "_reportsMenuRunToHistory");
            this._reportsMenuRunToHistory.Click += new System.EventHandler(this._reportsMenuRunToHistory_Click);
            // 
            // _reportsMenuSep1
            // 
            this._reportsMenuSep1.MergeIndex = 2;
            this._reportsMenuSep1.Name = "_reportsMenuSep1";
            resources.ApplyResources(this._reportsMenuSep1, "_reportsMenuSep1");
            // 
            // _reportsMenuRunToGrid
            // 
            this._reportsMenuRunToGrid.MergeIndex = 3;
            this._reportsMenuRunToGrid.Name = "_reportsMenuRunToGrid";
            resources.ApplyResources(this._reportsMenuRunToGrid, "_reportsMenuRunToGrid");
            this._reportsMenuRunToGrid.Click += new System.EventHandler(this._reportsMenuRunToGrid_Click);
            // 
            // _reportsMenuRunToChart
            // 
            this._reportsMenuRunToChart.MergeIndex = 4;
            this._reportsMenuRunToChart.Name = "_reportsMenuRunToChart";
            resources.ApplyResources(this._reportsMenuRunToChart, "_reportsMenuRunToChart");
            this._reportsMenuRunToChart.Click += new System.EventHandler(this._reportsMenuRunToChart_Click);
            // 
            // _reportsMenuRunToGridChart
            // 
            this._reportsMenuRunToGridChart.MergeIndex = 5;
            this._reportsMenuRunToGridChart.Name = "_reportsMenuRunToGridChart";
            resources.ApplyResources(this._reportsMenuRunToGridChart, "_reportsMenuRunToGridChart");
            this._reportsMenuRunToGridChart.Click += new System.EventHandler(this._reportsMenuRunToGridChart_Click);
            // 
            // _reportsMenuRunToOutline
            // 
            this._reportsMenuRunToOutline.MergeIndex = 6;
            this._reportsMenuRunToOutline.Name = "_reportsMenuRunToOutline";
            resources.ApplyResources(this._reportsMenuRunToOutline, "_reportsMenuRunToOutline");
            this._reportsMenuRunToOutline.Click += new System.EventHandler(this._reportsMenuRunToOutline_Click);
            // 
            // _reportsMenuSep2
            // 
            this._reportsMenuSep2.MergeIndex = 7;
            this._reportsMenuSep2.Name = "_reportsMenuSep2";
            resources.ApplyResources(this._reportsMenuSep2, "_reportsMenuSep2");
            // 
            // _reportsMenuRunToPivotTable
            // 
            this._reportsMenuRunToPivotTable.MergeIndex = 8;
            this._reportsMenuRunToPivotTable.Name = "_reportsMenuRunToPivotTable";
            resources.ApplyResources(this._reportsMenuRunToPivotTable, "_reportsMenuRunToPivotTable");
            this._reportsMenuRunToPivotTable.Click += new System.EventHandler(this._reportsMenuRunToPivotTable_Click);
            // 
            // _reportsMenuRunToPivotChart
            // 
            this._reportsMenuRunToPivotChart.MergeIndex = 9;
            this._reportsMenuRunToPivotChart.Name = "_reportsMenuRunToPivotChart";
            resources.ApplyResources(this._reportsMenuRunToPivotChart, "_reportsMenuRunToPivotChart");
            this._reportsMenuRunToPivotChart.Click += new System.EventHandler(this._reportsMenuRunToPivotChart_Click);
            // 
            // _reportsMenuRunToPivotTablePivotChart
            // 
            this._reportsMenuRunToPivotTablePivotChart.MergeIndex = 10;
            this._reportsMenuRunToPivotTablePivotChart.Name = "_reportsMenuRunToPivotTablePivotChart";
            resources.ApplyResources(this._reportsMenuRunToPivotTablePivotChart, "_reportsMenuRunToPivotTablePivotChart");
            this._reportsMenuRunToPivotTablePivotChart.Click += new System.EventHandler(this._reportsMenuRunToPivotTablePivotChart_Click);
            // 
            // _reportsMenuSep3
            // 
            this._reportsMenuSep3.MergeIndex = 11;
            this._reportsMenuSep3.Name = "_reportsMenuSep3";
            resources.ApplyResources(this._reportsMenuSep3, "_reportsMenuSep3");
            // 
            // _reportsMenuRunFlattened
            // 
            this._reportsMenuRunFlattened.MergeIndex = 12;
            this._reportsMenuRunFlattened.Name = "_reportsMenuRunFlattened";
            resources.ApplyResources(this._reportsMenuRunFlattened, "_reportsMenuRunFlattened");
            this._reportsMenuRunFlattened.Click += new System.EventHandler(this._reportsMenuRunFlattened_Click);
            // 
            // _reportsMenuRunToCSVGrid
            // 
            this._reportsMenuRunToCSVGrid.MergeIndex = 13;
            this._reportsMenuRunToCSVGrid.Name = "_reportsMenuRunToCSVGrid";
            resources.ApplyResources(this._reportsMenuRunToCSVGrid, "_reportsMenuRunToCSVGrid");
            this._reportsMenuRunToCSVGrid.Click += new System.EventHandler(this._reportsMenuRunToCSVGrid_Click);
            // 
            // _reportsMenuRunToPDF
            // 
            this._reportsMenuRunToPDF.MergeIndex = 14;
            this._reportsMenuRunToPDF.Name = "_reportsMenuRunToPDF";
            resources.ApplyResources(this._reportsMenuRunToPDF, "_reportsMenuRunToPDF");
            this._reportsMenuRunToPDF.Click += new System.EventHandler(this._reportsMenuRunToPDF_Click);
            // 
            // _reportsMenuRunToCustomFlash
            // 
            this._reportsMenuRunToCustomFlash.MergeIndex = 15;
            this._reportsMenuRunToCustomFlash.Name = "_reportsMenuRunToCustomFlash";
            resources.ApplyResources(this._reportsMenuRunToCustomFlash, "_reportsMenuRunToCustomFlash");
            this._reportsMenuRunToCustomFlash.Click += new System.EventHandler(this._reportsMenuRunToCustomFlash_Click);
            // 
            // _reportsMenuSep4
            // 
            this._reportsMenuSep4.MergeIndex = 16;
            this._reportsMenuSep4.Name = "_reportsMenuSep4";
            resources.ApplyResources(this._reportsMenuSep4, "_reportsMenuSep4");
            // 
            // _reportsMenuRunToViewMode
            // 
            this._reportsMenuRunToViewMode.MergeIndex = 17;
            this._reportsMenuRunToViewMode.Name = "_reportsMenuRunToViewMode";
            resources.ApplyResources(this._reportsMenuRunToViewMode, "_reportsMenuRunToViewMode");
            this._reportsMenuRunToViewMode.Click += new System.EventHandler(this._reportsMenuRunToViewMode_Click);
            // 
            // _reportsMenuRunToFlash
            // 
            this._reportsMenuRunToFlash.MergeIndex = 18;
            this._reportsMenuRunToFlash.Name = "_reportsMenuRunToFlash";
            resources.ApplyResources(this._reportsMenuRunToFlash, "_reportsMenuRunToFlash");
            this._reportsMenuRunToFlash.Click += new System.EventHandler(this._reportsMenuRunToFlash_Click);
            // 
            // _reportsMenuSep5
            // 
            this._reportsMenuSep5.MergeIndex = 19;
            this._reportsMenuSep5.Name = "_reportsMenuSep5";
            resources.ApplyResources(this._reportsMenuSep5, "_reportsMenuSep5");
            // 
            // _reportsMenuEdit
            // 
            this._reportsMenuEdit.MergeIndex = 20;
            this._reportsMenuEdit.Name = "_reportsMenuEdit";
            resources.ApplyResources(this._reportsMenuEdit, "_reportsMenuEdit");
            this._reportsMenuEdit.Click += new System.EventHandler(this._reportsMenuEdit_Click);
            // 
            // _reportsMenuSep6
            // 
            this._reportsMenuSep6.MergeIndex = 21;
            this._reportsMenuSep6.Name = "_reportsMenuSep6";
            resources.ApplyResources(this._reportsMenuSep6, "_reportsMenuSep6");
            // 
            // _reportsMenuRefreshReport
            // 
            this._reportsMenuRefreshReport.MergeIndex = 22;
            this._reportsMenuRefreshReport.Name = "_reportsMenuRefreshReport";
            resources.ApplyResources(this._reportsMenuRefreshReport, "_reportsMenuRefreshReport");
            this._reportsMenuRefreshReport.Click += new System.EventHandler(this._reportsMenuRefreshReport_Click);
            // 
            // _reportsMenuReExecuteReport
            // 
            this._reportsMenuReExecuteReport.MergeIndex = 23;
            this._reportsMenuReExecuteReport.Name = "_reportsMenuReExecuteReport";
            resources.ApplyResources(this._reportsMenuReExecuteReport, "_reportsMenuReExecuteReport");
            this._reportsMenuReExecuteReport.Click += new System.EventHandler(this._reportsMenuReExecuteReport_Click);
            // 
            // _reportsMenuRePromptReport
            // 
            this._reportsMenuRePromptReport.MergeIndex = 24;
            this._reportsMenuRePromptReport.Name = "_reportsMenuRePromptReport";
            resources.ApplyResources(this._reportsMenuRePromptReport, "_reportsMenuRePromptReport");
            this._reportsMenuRePromptReport.Click += new System.EventHandler(this._reportsMenuRePromptReport_Click);
            // 
            // _reportsMenuSep7
            // 
            this._reportsMenuSep7.MergeIndex = 25;
            this._reportsMenuSep7.Name = "_reportsMenuSep7";
            resources.ApplyResources(this._reportsMenuSep7, "_reportsMenuSep7");
            // 
            // _reportsMenuCancelHistoryItem
            // 
            this._reportsMenuCancelHistoryItem.MergeIndex = 26;
            this._reportsMenuCancelHistoryItem.Name = "_reportsMenuCancelHistoryItem";
            resources.ApplyResources(this._reportsMenuCancelHistoryItem, "_reportsMenuCancelHistoryItem");
            this._reportsMenuCancelHistoryItem.Click += new System.EventHandler(this._reportsMenuCancelHistoryItem_Click);
            // 
            // _reportsMenuSep8
            // 
            this._reportsMenuSep8.MergeIndex = 27;
            this._reportsMenuSep8.Name = "_reportsMenuSep8";
            resources.ApplyResources(this._reportsMenuSep8, "_reportsMenuSep8");
            // 
            // _reportsMenuGoToResult
            // 
            this._reportsMenuGoToResult.MergeIndex = 28;
            this._reportsMenuGoToResult.Name = "_reportsMenuGoToResult";
            resources.ApplyResources(this._reportsMenuGoToResult, "_reportsMenuGoToResult");
            this._reportsMenuGoToResult.Click += new System.EventHandler(this._reportsMenuGoToResult_Click);
            // 
            // _reportsMenuSep9
            // 
            this._reportsMenuSep9.MergeIndex = 29;
            this._reportsMenuSep9.Name = "_reportsMenuSep9";
            resources.ApplyResources(this._reportsMenuSep9, "_reportsMenuSep9");
            // 
            // _reportsMenuFormatReportResult
            // 
            this._reportsMenuFormatReportResult.Checked = true;
            this._reportsMenuFormatReportResult.CheckState = System.Windows.Forms.CheckState.Checked;
            this._reportsMenuFormatReportResult.MergeIndex = 30;
            this._reportsMenuFormatReportResult.Name = "_reportsMenuFormatReportResult";
            resources.ApplyResources(this._reportsMenuFormatReportResult, "_reportsMenuFormatReportResult");
            this._reportsMenuFormatReportResult.Click += new System.EventHandler(this._reportsMenuFormatReportResult_Click);
            // 
            // _reportsMenuHideDialog
            // 
            this._reportsMenuHideDialog.MergeIndex = 31;
            this._reportsMenuHideDialog.Name = "_reportsMenuHideDialog";
            resources.ApplyResources(this._reportsMenuHideDialog, "_reportsMenuHideDialog");
            this._reportsMenuHideDialog.Click += new System.EventHandler(this._reportsMenuHideDialog_Click);
            // 
            // _reportsMenuHideDialogAfterNavigate
            // 
            this._reportsMenuHideDialogAfterNavigate.Name = "_reportsMenuHideDialogAfterNavigate";
            resources.ApplyResources(this._reportsMenuHideDialogAfterNavigate, "_reportsMenuHideDialogAfterNavigate");
            this._reportsMenuHideDialogAfterNavigate.Click += new System.EventHandler(this._reportsMenuHideDialogAfterNavigate_Click);
            // 
            // _documentMenu
            // 
            this._documentMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._documentMenuRefresh,
            this._documentMenuReExecute,
            this._documentMenuRePrompt,
            this._documentMenuSep1,
            this._documentMenuClearAll,
            this._documentMenuClearDataAll,
            this._documentMenuDeleteAll,
            this._documentMenuSep2,
            this._documentMenuClearPromptAnswers});
            this._documentMenu.MergeIndex = 5;
            this._documentMenu.Name = "_documentMenu";
            resources.ApplyResources(this._documentMenu, "_documentMenu");
            this._documentMenu.DropDownOpening += new System.EventHandler(this._documentMenu_Popup);
            // 
            // _documentMenuRefresh
            // 
            this._documentMenuRefresh.MergeIndex = 0;
            this._documentMenuRefresh.Name = "_documentMenuRefresh";
            resources.ApplyResources(this._documentMenuRefresh, "_documentMenuRefresh");
            this._documentMenuRefresh.Click += new System.EventHandler(this._documentMenuRefresh_Click);
            // 
            // _documentMenuReExecute
            // 
            this._documentMenuReExecute.MergeIndex = 1;
            this._documentMenuReExecute.Name = "_documentMenuReExecute";
            resources.ApplyResources(this._documentMenuReExecute, "_documentMenuReExecute");
            this._documentMenuReExecute.Click += new System.EventHandler(this._documentMenuReExecute_Click);
            // 
            // _documentMenuRePrompt
            // 
            this._documentMenuRePrompt.MergeIndex = 2;
            this._documentMenuRePrompt.Name = "_documentMenuRePrompt";
            resources.ApplyResources(this._documentMenuRePrompt, "_documentMenuRePrompt");
            this._documentMenuRePrompt.Click += new System.EventHandler(this.documentMenuRePrompt_Click);
            // 
            // _documentMenuSep1
            // 
            this._documentMenuSep1.MergeIndex = 3;
            this._documentMenuSep1.Name = "_documentMenuSep1";
            resources.ApplyResources(this._documentMenuSep1, "_documentMenuSep1");
            // 
            // _documentMenuClearAll
            // 
            this._documentMenuClearAll.MergeIndex = 4;
            this._documentMenuClearAll.Name = "_documentMenuClearAll";
            resources.ApplyResources(this._documentMenuClearAll, "_documentMenuClearAll");
            this._documentMenuClearAll.Click += new System.EventHandler(this.documentMenuClearAll_Click);
            // 
            // _documentMenuClearDataAll
            // 
            this._documentMenuClearDataAll.MergeIndex = 5;
            this._documentMenuClearDataAll.Name = "_documentMenuClearDataAll";
            resources.ApplyResources(this._documentMenuClearDataAll, "_documentMenuClearDataAll");
            this._documentMenuClearDataAll.Click += new System.EventHandler(this._documentMenuClearDataAll_Click);
            // 
            // _documentMenuDeleteAll
            // 
            this._documentMenuDeleteAll.MergeIndex = 6;
            this._documentMenuDeleteAll.Name = "_documentMenuDeleteAll";
            resources.ApplyResources(this._documentMenuDeleteAll, "_documentMenuDeleteAll");
            this._documentMenuDeleteAll.Click += new System.EventHandler(this.documentMenuDeleteAll_Click);
            // 
            // _documentMenuSep2
            // 
            this._documentMenuSep2.MergeIndex = 7;
            this._documentMenuSep2.Name = "_documentMenuSep2";
            resources.ApplyResources(this._documentMenuSep2, "_documentMenuSep2");
            // 
            // _documentMenuClearPromptAnswers
            // 
            this._documentMenuClearPromptAnswers.MergeIndex = 8;
            this._documentMenuClearPromptAnswers.Name = "_documentMenuClearPromptAnswers";
            resources.ApplyResources(this._documentMenuClearPromptAnswers, "_documentMenuClearPromptAnswers");
            this._documentMenuClearPromptAnswers.Click += new System.EventHandler(this._documentMenuClearPromptAnswers_Click);
            // 
            // _smartTagsMenu
            // 
            this._smartTagsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._smartTagsMenuReport,
            this._smartTagsMenuAliasReport,
            this._smartTagsMenuSep1,
            this._smartTagsMenuProject,
            this._smartTagsMenuAliasProject});
            this._smartTagsMenu.MergeIndex = 6;
            this._smartTagsMenu.Name = "_smartTagsMenu";
            resources.ApplyResources(this._smartTagsMenu, "_smartTagsMenu");
            this._smartTagsMenu.DropDownOpening += new System.EventHandler(this._smartTagsMenu_Popup);
            // 
            // _smartTagsMenuReport
            // 
            this._smartTagsMenuReport.MergeIndex = 0;
            this._smartTagsMenuReport.Name = "_smartTagsMenuReport";
            resources.ApplyResources(this._smartTagsMenuReport, "_smartTagsMenuReport");
            this._smartTagsMenuReport.Click += new System.EventHandler(this._smartTagsMenuReport_Click);
            // 
            // _smartTagsMenuAliasReport
            // 
            this._smartTagsMenuAliasReport.MergeIndex = 1;
            this._smartTagsMenuAliasReport.Name = "_smartTagsMenuAliasReport";
            resources.ApplyResources(this._smartTagsMenuAliasReport, "_smartTagsMenuAliasReport");
            this._smartTagsMenuAliasReport.Click += new System.EventHandler(this._smartTagsMenuAliasReport_Click);
            // 
            // _smartTagsMenuSep1
            // 
            this._smartTagsMenuSep1.MergeIndex = 2;
            this._smartTagsMenuSep1.Name = "_smartTagsMenuSep1";
            resources.ApplyResources(this._smartTagsMenuSep1, "_smartTagsMenuSep1");
            // 
            // _smartTagsMenuProject
            // 
            this._smartTagsMenuProject.MergeIndex = 3;
            this._smartTagsMenuProject.Name = "_smartTagsMenuProject";
            resources.ApplyResources(this._smartTagsMenuProject, "_smartTagsMenuProject");
            this._smartTagsMenuProject.Click += new System.EventHandler(this._smartTagsMenuProject_Click);
            // 
            // _smartTagsMenuAliasProject
            // 
            this._smartTagsMenuAliasProject.MergeIndex = 4;
            this._smartTagsMenuAliasProject.Name = "_smartTagsMenuAliasProject";
            resources.ApplyResources(this._smartTagsMenuAliasProject, "_smartTagsMenuAliasProject");
            this._smartTagsMenuAliasProject.Click += new System.EventHandler(this._smartTagsMenuAliasProject_Click);
            // 
            // _collaborationMenu
            // 
            this._collaborationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._packageMenuCollaboration,
            this._extractMenuCollaboration,
            this.toolStripSeparator1,
            this._packageWizardMenuCollaboration});
            this._collaborationMenu.Name = "_collaborationMenu";
            resources.ApplyResources(this._collaborationMenu, "_collaborationMenu");
            // 
            // _packageMenuCollaboration
            // 
            this._packageMenuCollaboration.Name = "_packageMenuCollaboration";
            resources.ApplyResources(this._packageMenuCollaboration, "_packageMenuCollaboration");
            this._packageMenuCollaboration.Click += new System.EventHandler(this._packageMenuCollaboration_Click);
            // 
            // _extractMenuCollaboration
            // 
            this._extractMenuCollaboration.Name = "_extractMenuCollaboration";
            resources.ApplyResources(this._extractMenuCollaboration, "_extractMenuCollaboration");
            this._extractMenuCollaboration.Click += new System.EventHandler(this._extractMenuCollaboration_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _packageWizardMenuCollaboration
            // 
            this._packageWizardMenuCollaboration.Name = "_packageWizardMenuCollaboration";
            resources.ApplyResources(this._packageWizardMenuCollaboration, "_packageWizardMenuCollaboration");
            this._packageWizardMenuCollaboration.Click += new System.EventHandler(this._packageWizardMenuCollaboration_Click);
            // 
            // _helpMenu
            // 
            this._helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._helpMenuHelp,
            this._helpMenuUserGuide,
            this._helpMenuSep1,
            this._helpMenuReadMe,
            this._helpMenuSep2,
            this._helpMenuWebLink,
            this._helpMenuEVRELOROnWeb,
            this._helpMenuSocial,
            this._helpMenuSep3,
            this._helpMenuAbout});
            this._helpMenu.MergeIndex = 7;
            this._helpMenu.Name = "_helpMenu";
            resources.ApplyResources(this._helpMenu, "_helpMenu");
            this._helpMenu.DropDownOpening += new System.EventHandler(this._helpMenu_Popup);
            // 
            // _helpMenuHelp
            // 
            this._helpMenuHelp.MergeIndex = 0;
            this._helpMenuHelp.Name = "_helpMenuHelp";
            resources.ApplyResources(this._helpMenuHelp, "_helpMenuHelp");
            this._helpMenuHelp.Click += new System.EventHandler(this._helpMenuHelp_Click);
            // 
            // _helpMenuUserGuide
            // 
            this._helpMenuUserGuide.MergeIndex = 1;
            this._helpMenuUserGuide.Name = "_helpMenuUserGuide";
            resources.ApplyResources(this._helpMenuUserGuide, "_helpMenuUserGuide");
            this._helpMenuUserGuide.Click += new System.EventHandler(this._helpMenuUserGuide_Click);
            // 
            // _helpMenuSep1
            // 
            this._helpMenuSep1.MergeIndex = 2;
            this._helpMenuSep1.Name = "_helpMenuSep1";
            resources.ApplyResources(this._helpMenuSep1, "_helpMenuSep1");
            // 
            // _helpMenuReadMe
            // 
            this._helpMenuReadMe.MergeIndex = 3;
            this._helpMenuReadMe.Name = "_helpMenuReadMe";
            resources.ApplyResources(this._helpMenuReadMe, "_helpMenuReadMe");
            this._helpMenuReadMe.Click += new System.EventHandler(this._helpMenuReadMe_Click);
            // 
            // _helpMenuSep2
            // 
            this._helpMenuSep2.MergeIndex = 4;
            this._helpMenuSep2.Name = "_helpMenuSep2";
            resources.ApplyResources(this._helpMenuSep2, "_helpMenuSep2");
            // 
            // _helpMenuWebLink
            // 
            this._helpMenuWebLink.MergeIndex = 5;
            this._helpMenuWebLink.Name = "_helpMenuWebLink";
            resources.ApplyResources(this._helpMenuWebLink, "_helpMenuWebLink");
            this._helpMenuWebLink.Click += new System.EventHandler(this._helpMenuWebLink_Click);
            // 
            // _helpMenuEVRELOROnWeb
            // 
            this._helpMenuEVRELOROnWeb.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._helpMenuEVRELOROnWebServices,
            this._helpMenuEVRELOROnWebNews,
            this._helpMenuEVRELOROnWebEvents,
            this._helpMenuEVRELOROnWebEducation,
            this._helpMenuEVRELOROnWebSep1,
            this._helpMenuEVRELOROnWebSupport,
            this._helpMenuEVRELOROnWebSep1_5,
            this._helpMenuEVRELOROnWebKnowledgeBase,
            this._helpMenuEVRELOROnWebForums,
            this._helpMenuEVRELOROnWebSep2,
            this._helpMenuEVRELOROnWebHome,
            this._helpMenuEVRELOROnWebSep3,
            this._helpMenuEVRELOROnWebMozart});
            resources.ApplyResources(this._helpMenuEVRELOROnWeb, "_helpMenuEVRELOROnWeb");
            this._helpMenuEVRELOROnWeb.MergeIndex = 6;
            this._helpMenuEVRELOROnWeb.Name = "_helpMenuEVRELOROnWeb";
            // 
            // _helpMenuEVRELOROnWebServices
            // 
            this._helpMenuEVRELOROnWebServices.MergeIndex = 0;
            this._helpMenuEVRELOROnWebServices.Name = "_helpMenuEVRELOROnWebServices";
            resources.ApplyResources(this._helpMenuEVRELOROnWebServices, "_helpMenuEVRELOROnWebServices");
            this._helpMenuEVRELOROnWebServices.Click += new System.EventHandler(this._helpMenuEVRELOROnWebServices_Click);
            // 
            // _helpMenuEVRELOROnWebNews
            // 
            this._helpMenuEVRELOROnWebNews.MergeIndex = 1;
            this._helpMenuEVRELOROnWebNews.Name = "_helpMenuEVRELOROnWebNews";
            resources.ApplyResources(this._helpMenuEVRELOROnWebNews, "_helpMenuEVRELOROnWebNews");
            this._helpMenuEVRELOROnWebNews.Click += new System.EventHandler(this._helpMenuEVRELOROnWebNews_Click);
            // 
            // _helpMenuEVRELOROnWebEvents
            // 
            this._helpMenuEVRELOROnWebEvents.MergeIndex = 2;
            this._helpMenuEVRELOROnWebEvents.Name = "_helpMenuEVRELOROnWebEvents";
            resources.ApplyResources(this._helpMenuEVRELOROnWebEvents, "_helpMenuEVRELOROnWebEvents");
            this._helpMenuEVRELOROnWebEvents.Click += new System.EventHandler(this._helpMenuEVRELOROnWebEvents_Click);
            // 
            // _helpMenuEVRELOROnWebEducation
            // 
            this._helpMenuEVRELOROnWebEducation.Name = "_helpMenuEVRELOROnWebEducation";
            resources.ApplyResources(this._helpMenuEVRELOROnWebEducation, "_helpMenuEVRELOROnWebEducation");
            this._helpMenuEVRELOROnWebEducation.Click += new System.EventHandler(this._helpMenuEVRELOROnWebEducation_Click);
            // 
            // _helpMenuEVRELOROnWebSep1
            // 
            this._helpMenuEVRELOROnWebSep1.MergeIndex = 3;
            this._helpMenuEVRELOROnWebSep1.Name = "_helpMenuEVRELOROnWebSep1";
            resources.ApplyResources(this._helpMenuEVRELOROnWebSep1, "_helpMenuEVRELOROnWebSep1");
            // 
            // _helpMenuEVRELOROnWebSupport
            // 
            this._helpMenuEVRELOROnWebSupport.MergeIndex = 4;
            this._helpMenuEVRELOROnWebSupport.Name = "_helpMenuEVRELOROnWebSupport";
            resources.ApplyResources(this._helpMenuEVRELOROnWebSupport, "_helpMenuEVRELOROnWebSupport");
            this._helpMenuEVRELOROnWebSupport.Click += new System.EventHandler(this._helpMenuEVRELOROnWebSupport_Click);
            // 
            // _helpMenuEVRELOROnWebSep1_5
            // 
            this._helpMenuEVRELOROnWebSep1_5.Name = "_helpMenuEVRELOROnWebSep1_5";
            resources.ApplyResources(this._helpMenuEVRELOROnWebSep1_5, "_helpMenuEVRELOROnWebSep1_5");
            // 
            // _helpMenuEVRELOROnWebKnowledgeBase
            // 
            this._helpMenuEVRELOROnWebKnowledgeBase.Name = "_helpMenuEVRELOROnWebKnowledgeBase";
            resources.ApplyResources(this._helpMenuEVRELOROnWebKnowledgeBase, "_helpMenuEVRELOROnWebKnowledgeBase");
            this._helpMenuEVRELOROnWebKnowledgeBase.Click += new System.EventHandler(this._helpMenuEVRELOROnWebKnowledgeBase_Click);
            // 
            // _helpMenuEVRELOROnWebForums
            // 
            this._helpMenuEVRELOROnWebForums.Name = "_helpMenuEVRELOROnWebForums";
            resources.ApplyResources(this._helpMenuEVRELOROnWebForums, "_helpMenuEVRELOROnWebForums");
            this._helpMenuEVRELOROnWebForums.Click += new System.EventHandler(this._helpMenuEVRELOROnWebForums_Click);
            // 
            // _helpMenuEVRELOROnWebSep2
            // 
            this._helpMenuEVRELOROnWebSep2.MergeIndex = 5;
            this._helpMenuEVRELOROnWebSep2.Name = "_helpMenuEVRELOROnWebSep2";
            resources.ApplyResources(this._helpMenuEVRELOROnWebSep2, "_helpMenuEVRELOROnWebSep2");
            // 
            // _helpMenuEVRELOROnWebHome
            // 
            this._helpMenuEVRELOROnWebHome.MergeIndex = 6;
            this._helpMenuEVRELOROnWebHome.Name = "_helpMenuEVRELOROnWebHome";
            resources.ApplyResources(this._helpMenuEVRELOROnWebHome, "_helpMenuEVRELOROnWebHome");
            this._helpMenuEVRELOROnWebHome.Click += new System.EventHandler(this._helpMenuEVRELOROnWebHome_Click);
            // 
            // _helpMenuEVRELOROnWebSep3
            // 
            this._helpMenuEVRELOROnWebSep3.MergeIndex = 7;
            this._helpMenuEVRELOROnWebSep3.Name = "_helpMenuEVRELOROnWebSep3";
            resources.ApplyResources(this._helpMenuEVRELOROnWebSep3, "_helpMenuEVRELOROnWebSep3");
            // 
            // _helpMenuEVRELOROnWebMozart
            // 
            this._helpMenuEVRELOROnWebMozart.MergeIndex = 8;
            this._helpMenuEVRELOROnWebMozart.Name = "_helpMenuEVRELOROnWebMozart";
            resources.ApplyResources(this._helpMenuEVRELOROnWebMozart, "_helpMenuEVRELOROnWebMozart");
            this._helpMenuEVRELOROnWebMozart.Click += new System.EventHandler(this._helpMenuEVRELOROnWebMozart_Click);
            // 
            // _helpMenuSocial
            // 
            this._helpMenuSocial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._helpMenuSocialBlog,
            this._helpMenuSocialFacebook,
            this._helpMenuSocialLinkedIn,
            this._helpMenuSocialPodcast,
            this._helpMenuSocialTwitter,
            this._helpMenuSocialYouTube});
            this._helpMenuSocial.Name = "_helpMenuSocial";
            resources.ApplyResources(this._helpMenuSocial, "_helpMenuSocial");
            // 
            // _helpMenuSocialBlog
            // 
            this._helpMenuSocialBlog.Name = "_helpMenuSocialBlog";
            resources.ApplyResources(this._helpMenuSocialBlog, "_helpMenuSocialBlog");
            this._helpMenuSocialBlog.Click += new System.EventHandler(this._helpMenuSocialBlog_Click);
            // 
            // _helpMenuSocialFacebook
            // 
            this._helpMenuSocialFacebook.Name = "_helpMenuSocialFacebook";
            resources.ApplyResources(this._helpMenuSocialFacebook, "_helpMenuSocialFacebook");
            this._helpMenuSocialFacebook.Click += new System.EventHandler(this._helpMenuSocialFacebook_Click);
            // 
            // _helpMenuSocialLinkedIn
            // 
            this._helpMenuSocialLinkedIn.Name = "_helpMenuSocialLinkedIn";
            resources.ApplyResources(this._helpMenuSocialLinkedIn, "_helpMenuSocialLinkedIn");
            this._helpMenuSocialLinkedIn.Click += new System.EventHandler(this._helpMenuSocialLinkedIn_Click);
            // 
            // _helpMenuSocialPodcast
            // 
            this._helpMenuSocialPodcast.Name = "_helpMenuSocialPodcast";
            resources.ApplyResources(this._helpMenuSocialPodcast, "_helpMenuSocialPodcast");
            this._helpMenuSocialPodcast.Click += new System.EventHandler(this._helpMenuSocialPodcast_Click);
            // 
            // _helpMenuSocialTwitter
            // 
            this._helpMenuSocialTwitter.Name = "_helpMenuSocialTwitter";
            resources.ApplyResources(this._helpMenuSocialTwitter, "_helpMenuSocialTwitter");
            this._helpMenuSocialTwitter.Click += new System.EventHandler(this._helpMenuSocialTwitter_Click);
            // 
            // _helpMenuSocialYouTube
            // 
            this._helpMenuSocialYouTube.Name = "_helpMenuSocialYouTube";
            resources.ApplyResources(this._helpMenuSocialYouTube, "_helpMenuSocialYouTube");
            this._helpMenuSocialYouTube.Click += new System.EventHandler(this._helpMenuSocialYouTube_Click);
            // 
            // _helpMenuSep3
            // 
            this._helpMenuSep3.MergeIndex = 7;
            this._helpMenuSep3.Name = "_helpMenuSep3";
            resources.ApplyResources(this._helpMenuSep3, "_helpMenuSep3");
            // 
            // _helpMenuAbout
            // 
            this._helpMenuAbout.MergeIndex = 8;
            this._helpMenuAbout.Name = "_helpMenuAbout";
            resources.ApplyResources(this._helpMenuAbout, "_helpMenuAbout");
            this._helpMenuAbout.Click += new System.EventHandler(this._helpMenuAbout_Click);
            // 
            // _mainToolBar
            // 
            this._mozartHelp.SetHelpString(this._mainToolBar, resources.GetString("_mainToolBar.HelpString"));
            this._mainToolBar.ImageList = this._imageListSmall;
            resources.ApplyResources(this._mainToolBar, "_mainToolBar");
            this._mainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._connectButton,
            this._toolBarSep1,
            this._myReports,
            this._sharedReports,
            this._toolBarSep2,
            this._newReport,
            this._newDocument,
            this._toolBarSep2_5,
            this._newPrompt,
            this._newFilter,
            this._toolBarSep2_55,
            this._editButton,
            this._toolBarSep2_6,
            this._runButton,
            this._toolBarSep7,
            this._refreshButton,
            this._rePromptButton,
            this._toolBarSep8,
            this._folderUpButton,
            this._toolBarSep9,
            this._deleteButton,
            this._toolBarSep10,
            this._searchButton,
            this._toolBarSep11,
            this._helpButton});
            this._mainToolBar.Name = "_mainToolBar";
            this._mozartHelp.SetShowHelp(this._mainToolBar, ((bool)(resources.GetObject("_mainToolBar.ShowHelp"))));
            // 
            // _imageListSmall
            // 
            this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
            this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListSmall.Images.SetKeyName(0, "");
            this._imageListSmall.Images.SetKeyName(1, "");
            this._imageListSmall.Images.SetKeyName(2, "");
            this._imageListSmall.Images.SetKeyName(3, "");
            this._imageListSmall.Images.SetKeyName(4, "");
            this._imageListSmall.Images.SetKeyName(5, "");
            this._imageListSmall.Images.SetKeyName(6, "");
            this._imageListSmall.Images.SetKeyName(7, "");
            this._imageListSmall.Images.SetKeyName(8, "");
            this._imageListSmall.Images.SetKeyName(9, "");
            this._imageListSmall.Images.SetKeyName(10, "");
            this._imageListSmall.Images.SetKeyName(11, "");
            this._imageListSmall.Images.SetKeyName(12, "");
            this._imageListSmall.Images.SetKeyName(13, "");
            this._imageListSmall.Images.SetKeyName(14, "");
            this._imageListSmall.Images.SetKeyName(15, "");
            this._imageListSmall.Images.SetKeyName(16, "");
            this._imageListSmall.Images.SetKeyName(17, "");
            this._imageListSmall.Images.SetKeyName(18, "");
            this._imageListSmall.Images.SetKeyName(19, "");
            this._imageListSmall.Images.SetKeyName(20, "");
            this._imageListSmall.Images.SetKeyName(21, "");
            this._imageListSmall.Images.SetKeyName(22, "CreateReport.ico");
            this._imageListSmall.Images.SetKeyName(23, "");
            this._imageListSmall.Images.SetKeyName(24, "");
            this._imageListSmall.Images.SetKeyName(25, "");
            this._imageListSmall.Images.SetKeyName(26, "");
            this._imageListSmall.Images.SetKeyName(27, "");
            this._imageListSmall.Images.SetKeyName(28, "");
            this._imageListSmall.Images.SetKeyName(29, "");
            this._imageListSmall.Images.SetKeyName(30, "");
            this._imageListSmall.Images.SetKeyName(31, "");
            this._imageListSmall.Images.SetKeyName(32, "");
            this._imageListSmall.Images.SetKeyName(33, "");
            this._imageListSmall.Images.SetKeyName(34, "");
            this._imageListSmall.Images.SetKeyName(35, "");
            this._imageListSmall.Images.SetKeyName(36, "");
            this._imageListSmall.Images.SetKeyName(37, "");
            this._imageListSmall.Images.SetKeyName(38, "");
            this._imageListSmall.Images.SetKeyName(39, "");
            this._imageListSmall.Images.SetKeyName(40, "");
            this._imageListSmall.Images.SetKeyName(41, "");
            this._imageListSmall.Images.SetKeyName(42, "IntelligentCube.ico");
            this._imageListSmall.Images.SetKeyName(43, "IntelligentCubeHidden.ico");
            this._imageListSmall.Images.SetKeyName(44, "IntelligentCubeShortcut.ico");
            this._imageListSmall.Images.SetKeyName(45, "IntelligentCubeShortcutHidden.ico");
            this._imageListSmall.Images.SetKeyName(46, "Prompt.ico");
            this._imageListSmall.Images.SetKeyName(47, "PromptHidden.ico");
            this._imageListSmall.Images.SetKeyName(48, "PromptShortcut.ico");
            this._imageListSmall.Images.SetKeyName(49, "PromptShortcutHidden.bmp");
            this._imageListSmall.Images.SetKeyName(50, "filter.ico");
            this._imageListSmall.Images.SetKeyName(51, "FilterShortcut.ico");
            this._imageListSmall.Images.SetKeyName(52, "FilterHidden.ico");
            this._imageListSmall.Images.SetKeyName(53, "FilterShortcutHidden.ico");
            this._imageListSmall.Images.SetKeyName(54, "");
            this._imageListSmall.Images.SetKeyName(55, "");
            this._imageListSmall.Images.SetKeyName(56, "");
            this._imageListSmall.Images.SetKeyName(57, "");
            this._imageListSmall.Images.SetKeyName(58, "");
            this._imageListSmall.Images.SetKeyName(59, "");
            this._imageListSmall.Images.SetKeyName(60, "");
            this._imageListSmall.Images.SetKeyName(61, "");
            this._imageListSmall.Images.SetKeyName(62, "");
            this._imageListSmall.Images.SetKeyName(63, "");
            this._imageListSmall.Images.SetKeyName(64, "");
            this._imageListSmall.Images.SetKeyName(65, "");
            this._imageListSmall.Images.SetKeyName(66, "");
            this._imageListSmall.Images.SetKeyName(67, "");
            this._imageListSmall.Images.SetKeyName(68, "RunFlash.ico");
            this._imageListSmall.Images.SetKeyName(69, "");
            this._imageListSmall.Images.SetKeyName(70, "");
            this._imageListSmall.Images.SetKeyName(71, "");
            this._imageListSmall.Images.SetKeyName(72, "");
            this._imageListSmall.Images.SetKeyName(73, "");
            this._imageListSmall.Images.SetKeyName(74, "");
            this._imageListSmall.Images.SetKeyName(75, "");
            this._imageListSmall.Images.SetKeyName(76, "");
            this._imageListSmall.Images.SetKeyName(77, "");
            this._imageListSmall.Images.SetKeyName(78, "");
            this._imageListSmall.Images.SetKeyName(79, "");
            this._imageListSmall.Images.SetKeyName(80, "");
            this._imageListSmall.Images.SetKeyName(81, "");
            this._imageListSmall.Images.SetKeyName(82, "");
            this._imageListSmall.Images.SetKeyName(83, "");
            this._imageListSmall.Images.SetKeyName(84, "");
            this._imageListSmall.Images.SetKeyName(85, "RunPDF.ico");
            this._imageListSmall.Images.SetKeyName(86, "RunCustomFlash.ico");
            this._imageListSmall.Images.SetKeyName(87, "RunViewMode.ico");
            this._imageListSmall.Images.SetKeyName(88, "Edit.ico");
            this._imageListSmall.Images.SetKeyName(89, "ReportFlash.ico");
            this._imageListSmall.Images.SetKeyName(90, "ProjectConnected.ico");
            this._imageListSmall.Images.SetKeyName(91, "ProjectNotConnected.ico");
            this._imageListSmall.Images.SetKeyName(92, "CreatePrompt.ico");
            this._imageListSmall.Images.SetKeyName(93, "CreateFilter.ico");
            // 
            // _connectButton
            // 
            this._connectButton.Name = "_connectButton";
            resources.ApplyResources(this._connectButton, "_connectButton");
            this._connectButton.Click += new System.EventHandler(this._connectButton_Click);
            // 
            // _toolBarSep1
            // 
            this._toolBarSep1.Name = "_toolBarSep1";
            resources.ApplyResources(this._toolBarSep1, "_toolBarSep1");
            // 
            // _myReports
            // 
            this._myReports.Name = "_myReports";
            resources.ApplyResources(this._myReports, "_myReports");
            this._myReports.Click += new System.EventHandler(this._myReports_Click);
            // 
            // _sharedReports
            // 
            this._sharedReports.Name = "_sharedReports";
            resources.ApplyResources(this._sharedReports, "_sharedReports");
            this._sharedReports.Click += new System.EventHandler(this._sharedReports_Click);
            // 
            // _toolBarSep2
            // 
            this._toolBarSep2.Name = "_toolBarSep2";
            resources.ApplyResources(this._toolBarSep2, "_toolBarSep2");
            // 
            // _newReport
            // 
            this._newReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._newReportReport,
            this._newReportTemplate});
            resources.ApplyResources(this._newReport, "_newReport");
            this._newReport.Name = "_newReport";
            this._newReport.ButtonClick += new System.EventHandler(this._newReport_Click);
            // 
            // _newReportReport
            // 
            this._newReportReport.Name = "_newReportReport";
            resources.ApplyResources(this._newReportReport, "_newReportReport");
            this._newReportReport.Click += new System.EventHandler(this._newReport_Click);
            // 
            // _newReportTemplate
            // 
            this._newReportTemplate.Name = "_newReportTemplate";
            resources.ApplyResources(this._newReportTemplate, "_newReportTemplate");
            this._newReportTemplate.Click += new System.EventHandler(this._newReportTemplate_Click);
            // 
            // _newDocument
            // 
            this._newDocument.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._newDocumentDocument,
            this._newDocumentTemplate});
            resources.ApplyResources(this._newDocument, "_newDocument");
            this._newDocument.Name = "_newDocument";
            this._newDocument.ButtonClick += new System.EventHandler(this._newDocument_Click);
            // 
            // _newDocumentDocument
            // 
            this._newDocumentDocument.Name = "_newDocumentDocument";
            resources.ApplyResources(this._newDocumentDocument, "_newDocumentDocument");
            this._newDocumentDocument.Click += new System.EventHandler(this._newDocument_Click);
            // 
            // _newDocumentTemplate
            // 
            this._newDocumentTemplate.Name = "_newDocumentTemplate";
            resources.ApplyResources(this._newDocumentTemplate, "_newDocumentTemplate");
            this._newDocumentTemplate.Click += new System.EventHandler(this._newDocumentTemplate_Click);
            // 
            // _toolBarSep2_5
            // 
            this._toolBarSep2_5.Name = "_toolBarSep2_5";
            resources.ApplyResources(this._toolBarSep2_5, "_toolBarSep2_5");
            // 
            // _newPrompt
            // 
            this._newPrompt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._newPrompt, "_newPrompt");
            this._newPrompt.Name = "_newPrompt";
            this._newPrompt.Click += new System.EventHandler(this._newPrompt_Click);
            // 
            // _newFilter
            // 
            this._newFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._newFilter, "_newFilter");
            this._newFilter.Name = "_newFilter";
            this._newFilter.Click += new System.EventHandler(this._newFilter_Click);
            // 
            // _toolBarSep2_55
            // 
            this._toolBarSep2_55.Name = "_toolBarSep2_55";
            resources.ApplyResources(this._toolBarSep2_55, "_toolBarSep2_55");
            // 
            // _editButton
            // 
            this._editButton.Name = "_editButton";
            resources.ApplyResources(this._editButton, "_editButton");
            this._editButton.Click += new System.EventHandler(this._editButton_Click);
            // 
            // _toolBarSep2_6
            // 
            this._toolBarSep2_6.Name = "_toolBarSep2_6";
            resources.ApplyResources(this._toolBarSep2_6, "_toolBarSep2_6");
            // 
            // _runButton
            // 
            this._runButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._runButtonReport,
            this._runButtonHistory,
            this._runButtonSep1,
            this._runButtonGrid,
            this._runButtonChart,
            this._runButtonGridChart,
            this._runButtonOutline,
            this._runButtonSep2,
            this._runButtonPivotTable,
            this._runButtonPivotChart,
            this._runButtonPivotTablePivotChart,
            this._runButtonSep3,
            this._runButtonFlattened,
            this._runButtonQuickGrid,
            this._runButtonPDF,
            this._runButtonCustomFlash,
            this._runButtonSep4,
            this._runButtonViewMode,
            this._runButtonFlashMode});
            resources.ApplyResources(this._runButton, "_runButton");
            this._runButton.Name = "_runButton";
            this._runButton.ButtonClick += new System.EventHandler(this._runButton_ButtonClick);
            this._runButton.DropDownOpening += new System.EventHandler(this._runButton_DropDownOpening);
            // 
            // _runButtonReport
            // 
            this._runButtonReport.Name = "_runButtonReport";
            resources.ApplyResources(this._runButtonReport, "_runButtonReport");
            this._runButtonReport.Click += new System.EventHandler(this._runButtonReport_Click);
            // 
            // _runButtonHistory
            // 
            this._runButtonHistory.Name = "_runButtonHistory";
            resources.ApplyResources(this._runButtonHistory, "_runButtonHistory");
            this._runButtonHistory.Click += new System.EventHandler(this._runButtonHistory_Click);
            // 
            // _runButtonSep1
            // 
            this._runButtonSep1.Name = "_runButtonSep1";
            resources.ApplyResources(this._runButtonSep1, "_runButtonSep1");
            // 
            // _runButtonGrid
            // 
            this._runButtonGrid.Name = "_runButtonGrid";
            resources.ApplyResources(this._runButtonGrid, "_runButtonGrid");
            this._runButtonGrid.Click += new System.EventHandler(this._runButtonGrid_Click);
            // 
            // _runButtonChart
            // 
            this._runButtonChart.Name = "_runButtonChart";
            resources.ApplyResources(this._runButtonChart, "_runButtonChart");
            this._runButtonChart.Click += new System.EventHandler(this._runButtonChart_Click);
            // 
            // _runButtonGridChart
            // 
            this._runButtonGridChart.Name = "_runButtonGridChart";
            resources.ApplyResources(this._runButtonGridChart, "_runButtonGridChart");
            this._runButtonGridChart.Click += new System.EventHandler(this._runButtonGridChart_Click);
            // 
            // _runButtonOutline
            // 
            this._runButtonOutline.Name = "_runButtonOutline";
            resources.ApplyResources(this._runButtonOutline, "_runButtonOutline");
            this._runButtonOutline.Click += new System.EventHandler(this._runButtonOutline_Click);
            // 
            // _runButtonSep2
            // 
            this._runButtonSep2.Name = "_runButtonSep2";
            resources.ApplyResources(this._runButtonSep2, "_runButtonSep2");
            // 
            // _runButtonPivotTable
            // 
            this._runButtonPivotTable.Name = "_runButtonPivotTable";
            resources.ApplyResources(this._runButtonPivotTable, "_runButtonPivotTable");
            this._runButtonPivotTable.Click += new System.EventHandler(this._runButtonPivotTable_Click);
            // 
            // _runButtonPivotChart
            // 
            this._runButtonPivotChart.Name = "_runButtonPivotChart";
            resources.ApplyResources(this._runButtonPivotChart, "_runButtonPivotChart");
            this._runButtonPivotChart.Click += new System.EventHandler(this._runButtonPivotChart_Click);
            // 
            // _runButtonPivotTablePivotChart
            // 
            this._runButtonPivotTablePivotChart.Name = "_runButtonPivotTablePivotChart";
            resources.ApplyResources(this._runButtonPivotTablePivotChart, "_runButtonPivotTablePivotChart");
            this._runButtonPivotTablePivotChart.Click += new System.EventHandler(this._runButtonPivotTablePivotChart_Click);
            // 
            // _runButtonSep3
            // 
            this._runButtonSep3.Name = "_runButtonSep3";
            resources.ApplyResources(this._runButtonSep3, "_runButtonSep3");
            // 
            // _runButtonFlattened
            // 
            this._runButtonFlattened.Name = "_runButtonFlattened";
            resources.ApplyResources(this._runButtonFlattened, "_runButtonFlattened");
            this._runButtonFlattened.Click += new System.EventHandler(this._runButtonFlattened_Click);
            // 
            // _runButtonQuickGrid
            // 
            this._runButtonQuickGrid.Name = "_runButtonQuickGrid";
            resources.ApplyResources(this._runButtonQuickGrid, "_runButtonQuickGrid");
            this._runButtonQuickGrid.Click += new System.EventHandler(this._runButtonQuickGrid_Click);
            // 
            // _runButtonPDF
            // 
            this._runButtonPDF.Name = "_runButtonPDF";
            resources.ApplyResources(this._runButtonPDF, "_runButtonPDF");
            this._runButtonPDF.Click += new System.EventHandler(this._runButtonPDF_Click);
            // 
            // _runButtonCustomFlash
            // 
            this._runButtonCustomFlash.Name = "_runButtonCustomFlash";
            resources.ApplyResources(this._runButtonCustomFlash, "_runButtonCustomFlash");
            this._runButtonCustomFlash.Click += new System.EventHandler(this._runButtonCustomFlash_Click);
            // 
            // _runButtonSep4
            // 
            this._runButtonSep4.Name = "_runButtonSep4";
            resources.ApplyResources(this._runButtonSep4, "_runButtonSep4");
            // 
            // _runButtonViewMode
            // 
            this._runButtonViewMode.Name = "_runButtonViewMode";
            resources.ApplyResources(this._runButtonViewMode, "_runButtonViewMode");
            this._runButtonViewMode.Click += new System.EventHandler(this._runButtonViewMode_Click);
            // 
            // _runButtonFlashMode
            // 
            this._runButtonFlashMode.Name = "_runButtonFlashMode";
            resources.ApplyResources(this._runButtonFlashMode, "_runButtonFlashMode");
            this._runButtonFlashMode.Click += new System.EventHandler(this._runButtonFlashMode_Click);
            // 
            // _toolBarSep7
            // 
            this._toolBarSep7.Name = "_toolBarSep7";
            resources.ApplyResources(this._toolBarSep7, "_toolBarSep7");
            // 
            // _refreshButton
            // 
            this._refreshButton.Name = "_refreshButton";
            resources.ApplyResources(this._refreshButton, "_refreshButton");
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            // 
            // _rePromptButton
            // 
            this._rePromptButton.Name = "_rePromptButton";
            resources.ApplyResources(this._rePromptButton, "_rePromptButton");
            this._rePromptButton.Click += new System.EventHandler(this._rePromptButton_Click);
            // 
            // _toolBarSep8
            // 
            this._toolBarSep8.Name = "_toolBarSep8";
            resources.ApplyResources(this._toolBarSep8, "_toolBarSep8");
            // 
            // _folderUpButton
            // 
            this._folderUpButton.Name = "_folderUpButton";
            resources.ApplyResources(this._folderUpButton, "_folderUpButton");
            this._folderUpButton.Click += new System.EventHandler(this._folderUpButton_Click);
            // 
            // _toolBarSep9
            // 
            this._toolBarSep9.Name = "_toolBarSep9";
            resources.ApplyResources(this._toolBarSep9, "_toolBarSep9");
            // 
            // _deleteButton
            // 
            this._deleteButton.Name = "_deleteButton";
            resources.ApplyResources(this._deleteButton, "_deleteButton");
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // _toolBarSep10
            // 
            this._toolBarSep10.Name = "_toolBarSep10";
            resources.ApplyResources(this._toolBarSep10, "_toolBarSep10");
            // 
            // _searchButton
            // 
            this._searchButton.Name = "_searchButton";
            resources.ApplyResources(this._searchButton, "_searchButton");
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _toolBarSep11
            // 
            this._toolBarSep11.Name = "_toolBarSep11";
            resources.ApplyResources(this._toolBarSep11, "_toolBarSep11");
            // 
            // _helpButton
            // 
            this._helpButton.Name = "_helpButton";
            resources.ApplyResources(this._helpButton, "_helpButton");
            this._helpButton.Click += new System.EventHandler(this._helpButton_Click);
            // 
            // _statusBar
            // 
            resources.ApplyResources(this._statusBar, "_statusBar");
            this._statusBar.Name = "_statusBar";
            this._statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this._statusPanelProjectSource,
            this._statusPanelProject,
            this._statusPanelLoginID,
            this._statusPanelFolder});
            this._mozartHelp.SetShowHelp(this._statusBar, ((bool)(resources.GetObject("_statusBar.ShowHelp"))));
            this._statusBar.ShowPanels = true;
            this._statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this._statusBar_PanelClick);
            // 
            // _statusPanelProjectSource
            // 
            this._statusPanelProjectSource.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            resources.ApplyResources(this._statusPanelProjectSource, "_statusPanelProjectSource");
            // 
            // _statusPanelProject
            // 
            this._statusPanelProject.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            resources.ApplyResources(this._statusPanelProject, "_statusPanelProject");
            // 
            // _statusPanelLoginID
            // 
            this._statusPanelLoginID.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            resources.ApplyResources(this._statusPanelLoginID, "_statusPanelLoginID");
            // 
            // _statusPanelFolder
            // 
            this._statusPanelFolder.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            resources.ApplyResources(this._statusPanelFolder, "_statusPanelFolder");
            // 
            // _shortcutsList
            // 
            this._shortcutsList.BackColor = System.Drawing.SystemColors.ControlLight;
            this._shortcutsList.ContextMenuStrip = this._popupShortcuts;
            resources.ApplyResources(this._shortcutsList, "_shortcutsList");
            this._mozartHelp.SetHelpString(this._shortcutsList, resources.GetString("_shortcutsList.HelpString"));
            this._shortcutsList.HideSelection = false;
            this._shortcutsList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_shortcutsList.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_shortcutsList.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_shortcutsList.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_shortcutsList.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_shortcutsList.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("_shortcutsList.Items5")))});
            this._shortcutsList.LargeImageList = this._imageListShortcuts;
            this._shortcutsList.MultiSelect = false;
            this._shortcutsList.Name = "_shortcutsList";
            this._mozartHelp.SetShowHelp(this._shortcutsList, ((bool)(resources.GetObject("_shortcutsList.ShowHelp"))));
            this._shortcutsList.UseCompatibleStateImageBehavior = false;
            this._shortcutsList.SelectedIndexChanged += new System.EventHandler(this._shortcutsList_SelectedIndexChanged);
            this._shortcutsList.SizeChanged += new System.EventHandler(this._shortcutsList_SizeChanged);
            this._shortcutsList.Click += new System.EventHandler(this._shortcutsList_SelectedIndexChanged);
            // 
            // _popupShortcuts
            // 
            this._popupShortcuts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupShortcutsMyReports,
            this._popupShortcutsSharedReports,
            this._popupShortcutsSep1,
            this._popupShortcutsHistoryList,
            this._popupShortcutsReportInfo,
            this._popupShortcutsSep2,
            this._popupShortcutsProjects,
            this._popupShortcutsSep3,
            this._popupShortcutsSmartTags,
            this._popupShortcutsSep4,
            this._popupShortcutsSearchResults,
            this._popupShortcutsSep5,
            this._popupShortcutsShow});
            this._popupShortcuts.Name = "_popupShortcuts";
            resources.ApplyResources(this._popupShortcuts, "_popupShortcuts");
            // 
            // _popupShortcutsMyReports
            // 
            this._popupShortcutsMyReports.MergeIndex = 0;
            this._popupShortcutsMyReports.Name = "_popupShortcutsMyReports";
            resources.ApplyResources(this._popupShortcutsMyReports, "_popupShortcutsMyReports");
            this._popupShortcutsMyReports.Click += new System.EventHandler(this._popupShortcutsMyReports_Click);
            // 
            // _popupShortcutsSharedReports
            // 
            this._popupShortcutsSharedReports.MergeIndex = 1;
            this._popupShortcutsSharedReports.Name = "_popupShortcutsSharedReports";
            resources.ApplyResources(this._popupShortcutsSharedReports, "_popupShortcutsSharedReports");
            this._popupShortcutsSharedReports.Click += new System.EventHandler(this._popupShortcutsSharedReports_Click);
            // 
            // _popupShortcutsSep1
            // 
            this._popupShortcutsSep1.MergeIndex = 2;
            this._popupShortcutsSep1.Name = "_popupShortcutsSep1";
            resources.ApplyResources(this._popupShortcutsSep1, "_popupShortcutsSep1");
            // 
            // _popupShortcutsHistoryList
            // 
            this._popupShortcutsHistoryList.MergeIndex = 3;
            this._popupShortcutsHistoryList.Name = "_popupShortcutsHistoryList";
            resources.ApplyResources(this._popupShortcutsHistoryList, "_popupShortcutsHistoryList");
            this._popupShortcutsHistoryList.Click += new System.EventHandler(this._popupShortcutsHistoryList_Click);
            // 
            // _popupShortcutsReportInfo
            // 
            this._popupShortcutsReportInfo.MergeIndex = 4;
            this._popupShortcutsReportInfo.Name = "_popupShortcutsReportInfo";
            resources.ApplyResources(this._popupShortcutsReportInfo, "_popupShortcutsReportInfo");
            this._popupShortcutsReportInfo.Click += new System.EventHandler(this._popupShortcutsReportInfo_Click);
            // 
            // _popupShortcutsSep2
            // 
            this._popupShortcutsSep2.MergeIndex = 5;
            this._popupShortcutsSep2.Name = "_popupShortcutsSep2";
            resources.ApplyResources(this._popupShortcutsSep2, "_popupShortcutsSep2");
            // 
            // _popupShortcutsProjects
            // 
            this._popupShortcutsProjects.MergeIndex = 6;
            this._popupShortcutsProjects.Name = "_popupShortcutsProjects";
            resources.ApplyResources(this._popupShortcutsProjects, "_popupShortcutsProjects");
            this._popupShortcutsProjects.Click += new System.EventHandler(this._popupShortcutsProjects_Click);
            // 
            // _popupShortcutsSep3
            // 
            this._popupShortcutsSep3.MergeIndex = 7;
            this._popupShortcutsSep3.Name = "_popupShortcutsSep3";
            resources.ApplyResources(this._popupShortcutsSep3, "_popupShortcutsSep3");
            // 
            // _popupShortcutsSmartTags
            // 
            this._popupShortcutsSmartTags.MergeIndex = 8;
            this._popupShortcutsSmartTags.Name = "_popupShortcutsSmartTags";
            resources.ApplyResources(this._popupShortcutsSmartTags, "_popupShortcutsSmartTags");
            this._popupShortcutsSmartTags.Click += new System.EventHandler(this._popupShortcutsSmartTags_Click);
            // 
            // _popupShortcutsSep4
            // 
            this._popupShortcutsSep4.MergeIndex = 9;
            this._popupShortcutsSep4.Name = "_popupShortcutsSep4";
            resources.ApplyResources(this._popupShortcutsSep4, "_popupShortcutsSep4");
            // 
            // _popupShortcutsSearchResults
            // 
            this._popupShortcutsSearchResults.MergeIndex = 10;
            this._popupShortcutsSearchResults.Name = "_popupShortcutsSearchResults";
            resources.ApplyResources(this._popupShortcutsSearchResults, "_popupShortcutsSearchResults");
            this._popupShortcutsSearchResults.Click += new System.EventHandler(this._popupShortcutsSearchResults_Click);
            // 
            // _popupShortcutsSep5
            // 
            this._popupShortcutsSep5.MergeIndex = 11;
            this._popupShortcutsSep5.Name = "_popupShortcutsSep5";
            resources.ApplyResources(this._popupShortcutsSep5, "_popupShortcutsSep5");
            // 
            // _popupShortcutsShow
            // 
            this._popupShortcutsShow.Checked = true;
            this._popupShortcutsShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this._popupShortcutsShow.MergeIndex = 12;
            this._popupShortcutsShow.Name = "_popupShortcutsShow";
            resources.ApplyResources(this._popupShortcutsShow, "_popupShortcutsShow");
            this._popupShortcutsShow.Click += new System.EventHandler(this._popupShortcutsShow_Click);
            // 
            // _imageListShortcuts
            // 
            this._imageListShortcuts.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListShortcuts.ImageStream")));
            this._imageListShortcuts.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListShortcuts.Images.SetKeyName(0, "MyReportsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(1, "SharedReportsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(2, "AccessReportsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(3, "ExcelReportsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(4, "PowerPointReportsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(5, "WordReportsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(6, "HistoryListLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(7, "ProjectLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(8, "SmartTagsLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(9, "SearchLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(10, "CreateReportLarge.ico");
            this._imageListShortcuts.Images.SetKeyName(11, "CreateDocumentLarge.ico");
            // 
            // _imageListLarge
            // 
            this._imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListLarge.ImageStream")));
            this._imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListLarge.Images.SetKeyName(0, "");
            this._imageListLarge.Images.SetKeyName(1, "");
            this._imageListLarge.Images.SetKeyName(2, "");
            this._imageListLarge.Images.SetKeyName(3, "");
            this._imageListLarge.Images.SetKeyName(4, "");
            this._imageListLarge.Images.SetKeyName(5, "");
            this._imageListLarge.Images.SetKeyName(6, "");
            this._imageListLarge.Images.SetKeyName(7, "");
            this._imageListLarge.Images.SetKeyName(8, "");
            this._imageListLarge.Images.SetKeyName(9, "");
            this._imageListLarge.Images.SetKeyName(10, "");
            this._imageListLarge.Images.SetKeyName(11, "");
            this._imageListLarge.Images.SetKeyName(12, "");
            this._imageListLarge.Images.SetKeyName(13, "");
            this._imageListLarge.Images.SetKeyName(14, "");
            this._imageListLarge.Images.SetKeyName(15, "");
            this._imageListLarge.Images.SetKeyName(16, "");
            this._imageListLarge.Images.SetKeyName(17, "");
            this._imageListLarge.Images.SetKeyName(18, "");
            this._imageListLarge.Images.SetKeyName(19, "");
            this._imageListLarge.Images.SetKeyName(20, "");
            this._imageListLarge.Images.SetKeyName(21, "");
            this._imageListLarge.Images.SetKeyName(22, "");
            this._imageListLarge.Images.SetKeyName(23, "");
            this._imageListLarge.Images.SetKeyName(24, "");
            this._imageListLarge.Images.SetKeyName(25, "");
            this._imageListLarge.Images.SetKeyName(26, "");
            this._imageListLarge.Images.SetKeyName(27, "");
            this._imageListLarge.Images.SetKeyName(28, "");
            this._imageListLarge.Images.SetKeyName(29, "");
            this._imageListLarge.Images.SetKeyName(30, "");
            this._imageListLarge.Images.SetKeyName(31, "");
            this._imageListLarge.Images.SetKeyName(32, "");
            this._imageListLarge.Images.SetKeyName(33, "");
            this._imageListLarge.Images.SetKeyName(34, "");
            this._imageListLarge.Images.SetKeyName(35, "");
            this._imageListLarge.Images.SetKeyName(36, "");
            this._imageListLarge.Images.SetKeyName(37, "");
            this._imageListLarge.Images.SetKeyName(38, "");
            this._imageListLarge.Images.SetKeyName(39, "");
            this._imageListLarge.Images.SetKeyName(40, "");
            this._imageListLarge.Images.SetKeyName(41, "");
            this._imageListLarge.Images.SetKeyName(42, "IntelligentCubeLarge.ico");
            this._imageListLarge.Images.SetKeyName(43, "IntelligentCubeHiddenLarge.ico");
            this._imageListLarge.Images.SetKeyName(44, "IntelligentCubeShortcutLarge.ico");
            this._imageListLarge.Images.SetKeyName(45, "IntelligentCubeShortcutHiddenLarge.ico");
            this._imageListLarge.Images.SetKeyName(46, "PromptLarge.ico");
            this._imageListLarge.Images.SetKeyName(47, "PromptHiddenLarge.ico");
            this._imageListLarge.Images.SetKeyName(48, "PromptShortcutLarge.ico");
            this._imageListLarge.Images.SetKeyName(49, "PromptShortcutHiddenLarge.ico");
            this._imageListLarge.Images.SetKeyName(50, "FilterLarge.ico");
            this._imageListLarge.Images.SetKeyName(51, "FilterHiddenLarge.ico");
            this._imageListLarge.Images.SetKeyName(52, "FilterShortcutLarge.ico");
            this._imageListLarge.Images.SetKeyName(53, "FilterShortcutHiddenLarge.ico");
            // 
            // _shortcutsSplitter
            // 
            resources.ApplyResources(this._shortcutsSplitter, "_shortcutsSplitter");
            this._shortcutsSplitter.Name = "_shortcutsSplitter";
            this._mozartHelp.SetShowHelp(this._shortcutsSplitter, ((bool)(resources.GetObject("_shortcutsSplitter.ShowHelp"))));
            this._shortcutsSplitter.TabStop = false;
            // 
            // _foldersDetailsPanel
            // 
            this._foldersDetailsPanel.BackColor = System.Drawing.SystemColors.Control;
            this._foldersDetailsPanel.Controls.Add(this._detailsPanel);
            this._foldersDetailsPanel.Controls.Add(this._detailsSplitter);
            this._foldersDetailsPanel.Controls.Add(this._descriptionText);
            this._foldersDetailsPanel.Controls.Add(this._foldersTreeSplitter);
            this._foldersDetailsPanel.Controls.Add(this._folderTree);
            resources.ApplyResources(this._foldersDetailsPanel, "_foldersDetailsPanel");
            this._foldersDetailsPanel.Name = "_foldersDetailsPanel";
            this._mozartHelp.SetShowHelp(this._foldersDetailsPanel, ((bool)(resources.GetObject("_foldersDetailsPanel.ShowHelp"))));
            // 
            // _detailsPanel
            // 
            this._detailsPanel.BackColor = System.Drawing.SystemColors.Control;
            this._detailsPanel.Controls.Add(this._detailsWeb);
            this._detailsPanel.Controls.Add(this._detailsReportInfo);
            this._detailsPanel.Controls.Add(this._detailsFolder);
            this._detailsPanel.Controls.Add(this._detailsSearch);
            this._detailsPanel.Controls.Add(this._detailsHistory);
            this._detailsPanel.Controls.Add(this._detailsSmartTags);
            this._detailsPanel.Controls.Add(this._detailsProjects);
            resources.ApplyResources(this._detailsPanel, "_detailsPanel");
            this._detailsPanel.Name = "_detailsPanel";
            this._mozartHelp.SetShowHelp(this._detailsPanel, ((bool)(resources.GetObject("_detailsPanel.ShowHelp"))));
            // 
            // _detailsWeb
            // 
            resources.ApplyResources(this._detailsWeb, "_detailsWeb");
            this._detailsWeb.MinimumSize = new System.Drawing.Size(20, 20);
            this._detailsWeb.Name = "_detailsWeb";
            this._detailsWeb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._detailsWeb_DocumentComplete);
            this._detailsWeb.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this._detailsWeb_Navigating);
            // 
            // _detailsReportInfo
            // 
            resources.ApplyResources(this._detailsReportInfo, "_detailsReportInfo");
            this._detailsReportInfo.Name = "_detailsReportInfo";
            this._mozartHelp.SetShowHelp(this._detailsReportInfo, ((bool)(resources.GetObject("_detailsReportInfo.ShowHelp"))));
            // 
            // _detailsFolder
            // 
            this._detailsFolder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._detailsFolderColName,
            this._detailsFolderColType,
            this._detailsFolderColModTime,
            this._detailsFolderColOwner,
            this._detailsFolderColAccess,
            this._detailsFolderColDesc});
            this._detailsFolder.ContextMenuStrip = this._popupFolderDetail;
            resources.ApplyResources(this._detailsFolder, "_detailsFolder");
            this._detailsFolder.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._detailsFolder, resources.GetString("_detailsFolder.HelpString"));
            this._detailsFolder.HideSelection = false;
            this._detailsFolder.LabelEdit = true;
            this._detailsFolder.LargeImageList = this._imageListLarge;
            this._detailsFolder.Name = "_detailsFolder";
            this._mozartHelp.SetShowHelp(this._detailsFolder, ((bool)(resources.GetObject("_detailsFolder.ShowHelp"))));
            this._detailsFolder.SmallImageList = this._imageListSmall;
            this._detailsFolder.UseCompatibleStateImageBehavior = false;
            this._detailsFolder.View = System.Windows.Forms.View.Details;
            this._detailsFolder.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._detailsFolder_AfterLabelEdit);
            this._detailsFolder.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._detailsFolder_ColumnClick);
            this._detailsFolder.SelectedIndexChanged += new System.EventHandler(this._detailsFolder_SelectedIndexChanged);
            this._detailsFolder.DoubleClick += new System.EventHandler(this._detailsFolder_DoubleClick);
            this._detailsFolder.KeyDown += new System.Windows.Forms.KeyEventHandler(this._detailsFolder_KeyDown);
            this._detailsFolder.MouseMove += new System.Windows.Forms.MouseEventHandler(this._detailsFolder_MouseMove);
            // 
            // _detailsFolderColName
            // 
            resources.ApplyResources(this._detailsFolderColName, "_detailsFolderColName");
            // 
            // _detailsFolderColType
            // 
            resources.ApplyResources(this._detailsFolderColType, "_detailsFolderColType");
            // 
            // _detailsFolderColModTime
            // 
            resources.ApplyResources(this._detailsFolderColModTime, "_detailsFolderColModTime");
            // 
            // _detailsFolderColOwner
            // 
            resources.ApplyResources(this._detailsFolderColOwner, "_detailsFolderColOwner");
            // 
            // _detailsFolderColAccess
            // 
            resources.ApplyResources(this._detailsFolderColAccess, "_detailsFolderColAccess");
            // 
            // _detailsFolderColDesc
            // 
            resources.ApplyResources(this._detailsFolderColDesc, "_detailsFolderColDesc");
            // 
            // _popupFolderDetail
            // 
            this._popupFolderDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupFolderDetailRunReport,
            this._popupFolderDetailRunToHistory,
            this._popupFolderDetailSep1,
            this._popupFolderDetailRunToGrid,
            this._popupFolderDetailRunToChart,
            this._popupFolderDetailRunToGridChart,
            this._popupFolderDetailRunToOutline,
            this._popupFolderDetailSep2,
            this._popupFolderDetailRunToPivotTable,
            this._popupFolderDetailRunToPivotChart,
            this._popupFolderDetailRunToPivotTablePivotChart,
            this._popupFolderDetailSep3,
            this._popupFolderDetailRunFlattened,
            this._popupFolderDetailRunToCSVGrid,
            this._popupFolderDetailRunToPDF,
            this._popupFolderDetailRunToCustomFlash,
            this._popupFolderDetailSep4,
            this._popupFolderDetailRunToViewMode,
            this._popupFolderDetailRunToFlash,
            this._popupFolderDetailSep5,
            this._popupFolderDetailNew,
            this._popupFolderDetailEdit,
            this._popupFolderDetailSep6,
            this._popupFolderDetailSmartTagReport,
            this._popupFolderDetailSmartTagAliasReport,
            this._popupFolderDetailSep7,
            this._popupFolderDetailGotoFolder,
            this._popupFolderDetailSep8,
            this._popupFolderDetailNotes,
            this._popupFolderDetailSep9,
            this._popupFolderDetailRefreshView,
            this._popupFolderDetailSep10,
            this._popupFolderDetailCreateShortcut});
            this._popupFolderDetail.Name = "_popupFolderDetail";
            resources.ApplyResources(this._popupFolderDetail, "_popupFolderDetail");
            this._popupFolderDetail.Opened += new System.EventHandler(this._popupFolderDetail_Popup);
            // 
            // _popupFolderDetailRunReport
            // 
            this._popupFolderDetailRunReport.MergeIndex = 0;
            this._popupFolderDetailRunReport.Name = "_popupFolderDetailRunReport";
            resources.ApplyResources(this._popupFolderDetailRunReport, "_popupFolderDetailRunReport");
            this._popupFolderDetailRunReport.Click += new System.EventHandler(this._popupFolderDetailRunReport_Click);
            // 
            // _popupFolderDetailRunToHistory
            // 
            this._popupFolderDetailRunToHistory.MergeIndex = 1;
            this._popupFolderDetailRunToHistory.Name = "_popupFolderDetailRunToHistory";
            resources.ApplyResources(this._popupFolderDetailRunToHistory, "_popupFolderDetailRunToHistory");
            this._popupFolderDetailRunToHistory.Click += new System.EventHandler(this._popupFolderDetailRunToHistory_Click);
            // 
            // _popupFolderDetailSep1
            // 
            this._popupFolderDetailSep1.MergeIndex = 2;
            this._popupFolderDetailSep1.Name = "_popupFolderDetailSep1";
            resources.ApplyResources(this._popupFolderDetailSep1, "_popupFolderDetailSep1");
            // 
            // _popupFolderDetailRunToGrid
            // 
            this._popupFolderDetailRunToGrid.MergeIndex = 3;
            this._popupFolderDetailRunToGrid.Name = "_popupFolderDetailRunToGrid";
            resources.ApplyResources(this._popupFolderDetailRunToGrid, "_popupFolderDetailRunToGrid");
            this._popupFolderDetailRunToGrid.Click += new System.EventHandler(this._popupFolderDetailRunToGrid_Click);
            // 
            // _popupFolderDetailRunToChart
            // 
            this._popupFolderDetailRunToChart.MergeIndex = 4;
            this._popupFolderDetailRunToChart.Name = "_popupFolderDetailRunToChart";
            resources.ApplyResources(this._popupFolderDetailRunToChart, "_popupFolderDetailRunToChart");
            this._popupFolderDetailRunToChart.Click += new System.EventHandler(this._popupFolderDetailRunToChart_Click);
            // 
            // _popupFolderDetailRunToGridChart
            // 
            this._popupFolderDetailRunToGridChart.MergeIndex = 5;
            this._popupFolderDetailRunToGridChart.Name = "_popupFolderDetailRunToGridChart";
            resources.ApplyResources(this._popupFolderDetailRunToGridChart, "_popupFolderDetailRunToGridChart");
            this._popupFolderDetailRunToGridChart.Click += new System.EventHandler(this._popupFolderDetailRunToGridChart_Click);
            // 
            // _popupFolderDetailRunToOutline
            // 
            this._popupFolderDetailRunToOutline.MergeIndex = 6;
            this._popupFolderDetailRunToOutline.Name = "_popupFolderDetailRunToOutline";
            resources.ApplyResources(this._popupFolderDetailRunToOutline, "_popupFolderDetailRunToOutline");
            this._popupFolderDetailRunToOutline.Click += new System.EventHandler(this._popupFolderDetailRunToOutline_Click);
            // 
            // _popupFolderDetailSep2
            // 
            this._popupFolderDetailSep2.MergeIndex = 7;
            this._popupFolderDetailSep2.Name = "_popupFolderDetailSep2";
            resources.ApplyResources(this._popupFolderDetailSep2, "_popupFolderDetailSep2");
            // 
            // _popupFolderDetailRunToPivotTable
            // 
            this._popupFolderDetailRunToPivotTable.MergeIndex = 8;
            this._popupFolderDetailRunToPivotTable.Name = "_popupFolderDetailRunToPivotTable";
            resources.ApplyResources(this._popupFolderDetailRunToPivotTable, "_popupFolderDetailRunToPivotTable");
            this._popupFolderDetailRunToPivotTable.Click += new System.EventHandler(this._popupFolderDetailRunToPivotTable_Click);
            // 
            // _popupFolderDetailRunToPivotChart
            // 
            this._popupFolderDetailRunToPivotChart.MergeIndex = 9;
            this._popupFolderDetailRunToPivotChart.Name = "_popupFolderDetailRunToPivotChart";
            resources.ApplyResources(this._popupFolderDetailRunToPivotChart, "_popupFolderDetailRunToPivotChart");
            this._popupFolderDetailRunToPivotChart.Click += new System.EventHandler(this._popupFolderDetailRunToPivotChart_Click);
            // 
            // _popupFolderDetailRunToPivotTablePivotChart
            // 
            this._popupFolderDetailRunToPivotTablePivotChart.MergeIndex = 10;
            this._popupFolderDetailRunToPivotTablePivotChart.Name = "_popupFolderDetailRunToPivotTablePivotChart";
            resources.ApplyResources(this._popupFolderDetailRunToPivotTablePivotChart, "_popupFolderDetailRunToPivotTablePivotChart");
            this._popupFolderDetailRunToPivotTablePivotChart.Click += new System.EventHandler(this._popupFolderDetailRunToPivotTablePivotChart_Click);
            // 
            // _popupFolderDetailSep3
            // 
            this._popupFolderDetailSep3.MergeIndex = 11;
            this._popupFolderDetailSep3.Name = "_popupFolderDetailSep3";
            resources.ApplyResources(this._popupFolderDetailSep3, "_popupFolderDetailSep3");
            // 
            // _popupFolderDetailRunFlattened
            // 
            this._popupFolderDetailRunFlattened.MergeIndex = 12;
            this._popupFolderDetailRunFlattened.Name = "_popupFolderDetailRunFlattened";
            resources.ApplyResources(this._popupFolderDetailRunFlattened, "_popupFolderDetailRunFlattened");
            this._popupFolderDetailRunFlattened.Click += new System.EventHandler(this._popupFolderDetailRunFlattened_Click);
            // 
            // _popupFolderDetailRunToCSVGrid
            // 
            this._popupFolderDetailRunToCSVGrid.MergeIndex = 13;
            this._popupFolderDetailRunToCSVGrid.Name = "_popupFolderDetailRunToCSVGrid";
            resources.ApplyResources(this._popupFolderDetailRunToCSVGrid, "_popupFolderDetailRunToCSVGrid");
            this._popupFolderDetailRunToCSVGrid.Click += new System.EventHandler(this._popupFolderDetailRunToCSVGrid_Click);
            // 
            // _popupFolderDetailRunToPDF
            // 
            this._popupFolderDetailRunToPDF.MergeIndex = 14;
            this._popupFolderDetailRunToPDF.Name = "_popupFolderDetailRunToPDF";
            resources.ApplyResources(this._popupFolderDetailRunToPDF, "_popupFolderDetailRunToPDF");
            this._popupFolderDetailRunToPDF.Click += new System.EventHandler(this._popupFolderDetailRunToPDF_Click);
            // 
            // _popupFolderDetailRunToCustomFlash
            // 
            this._popupFolderDetailRunToCustomFlash.MergeIndex = 15;
            this._popupFolderDetailRunToCustomFlash.Name = "_popupFolderDetailRunToCustomFlash";
            resources.ApplyResources(this._popupFolderDetailRunToCustomFlash, "_popupFolderDetailRunToCustomFlash");
            this._popupFolderDetailRunToCustomFlash.Click += new System.EventHandler(this._popupFolderDetailRunToCustomFlash_Click);
            // 
            // _popupFolderDetailSep4
            // 
            this._popupFolderDetailSep4.MergeIndex = 16;
            this._popupFolderDetailSep4.Name = "_popupFolderDetailSep4";
            resources.ApplyResources(this._popupFolderDetailSep4, "_popupFolderDetailSep4");
            // 
            // _popupFolderDetailRunToViewMode
            // 
            this._popupFolderDetailRunToViewMode.MergeIndex = 17;
            this._popupFolderDetailRunToViewMode.Name = "_popupFolderDetailRunToViewMode";
            resources.ApplyResources(this._popupFolderDetailRunToViewMode, "_popupFolderDetailRunToViewMode");
            this._popupFolderDetailRunToViewMode.Click += new System.EventHandler(this._popupFolderDetailRunToViewMode_Click);
            // 
            // _popupFolderDetailRunToFlash
            // 
            this._popupFolderDetailRunToFlash.MergeIndex = 18;
            this._popupFolderDetailRunToFlash.Name = "_popupFolderDetailRunToFlash";
            resources.ApplyResources(this._popupFolderDetailRunToFlash, "_popupFolderDetailRunToFlash");
            this._popupFolderDetailRunToFlash.Click += new System.EventHandler(this._popupFolderDetailRunToFlash_Click);
            // 
            // _popupFolderDetailSep5
            // 
            this._popupFolderDetailSep5.MergeIndex = 19;
            this._popupFolderDetailSep5.Name = "_popupFolderDetailSep5";
            resources.ApplyResources(this._popupFolderDetailSep5, "_popupFolderDetailSep5");
            // 
            // _popupFolderDetailNew
            // 
            this._popupFolderDetailNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupFolderDetailNewReport,
            this._popupFolderDetailNewReportFromTemplate,
            this._popupFolderDetailNewSep1,
            this._popupFolderDetailNewDocument,
            this._popupFolderDetailNewDocumentFromTemplate,
            this._popupFolderDetailNewSep2,
            this._popupFolderDetailNewPrompt,
            this._popupFolderDetailNewFilter,
            this._popupFolderDetailNewSep3,
            this._popupFolderDetailNewFolder});
            this._popupFolderDetailNew.Name = "_popupFolderDetailNew";
            resources.ApplyResources(this._popupFolderDetailNew, "_popupFolderDetailNew");
            // 
            // _popupFolderDetailNewReport
            // 
            this._popupFolderDetailNewReport.Name = "_popupFolderDetailNewReport";
            resources.ApplyResources(this._popupFolderDetailNewReport, "_popupFolderDetailNewReport");
            this._popupFolderDetailNewReport.Click += new System.EventHandler(this._popupFolderDetailNewReport_Click);
            // 
            // _popupFolderDetailNewReportFromTemplate
            // 
            this._popupFolderDetailNewReportFromTemplate.Name = "_popupFolderDetailNewReportFromTemplate";
            resources.ApplyResources(this._popupFolderDetailNewReportFromTemplate, "_popupFolderDetailNewReportFromTemplate");
            this._popupFolderDetailNewReportFromTemplate.Click += new System.EventHandler(this._popupFolderDetailNewReportFromTemplate_Click);
            // 
            // _popupFolderDetailNewSep1
            // 
            this._popupFolderDetailNewSep1.Name = "_popupFolderDetailNewSep1";
            resources.ApplyResources(this._popupFolderDetailNewSep1, "_popupFolderDetailNewSep1");
            // 
            // _popupFolderDetailNewDocument
            // 
            this._popupFolderDetailNewDocument.Name = "_popupFolderDetailNewDocument";
            resources.ApplyResources(this._popupFolderDetailNewDocument, "_popupFolderDetailNewDocument");
            this._popupFolderDetailNewDocument.Click += new System.EventHandler(this._popupFolderDetailNewDocument_Click);
            // 
            // _popupFolderDetailNewDocumentFromTemplate
            // 
            this._popupFolderDetailNewDocumentFromTemplate.Name = "_popupFolderDetailNewDocumentFromTemplate";
            resources.ApplyResources(this._popupFolderDetailNewDocumentFromTemplate, "_popupFolderDetailNewDocumentFromTemplate");
            this._popupFolderDetailNewDocumentFromTemplate.Click += new System.EventHandler(this._popupFolderDetailNewDocumentFromTemplate_Click);
            // 
            // _popupFolderDetailNewSep2
            // 
            this._popupFolderDetailNewSep2.Name = "_popupFolderDetailNewSep2";
            resources.ApplyResources(this._popupFolderDetailNewSep2, "_popupFolderDetailNewSep2");
            // 
            // _popupFolderDetailNewPrompt
            // 
            this._popupFolderDetailNewPrompt.Name = "_popupFolderDetailNewPrompt";
            resources.ApplyResources(this._popupFolderDetailNewPrompt, "_popupFolderDetailNewPrompt");
            this._popupFolderDetailNewPrompt.Click += new System.EventHandler(this._popupFolderDetailNewPrompt_Click);
            // 
            // _popupFolderDetailNewFilter
            // 
            this._popupFolderDetailNewFilter.Name = "_popupFolderDetailNewFilter";
            resources.ApplyResources(this._popupFolderDetailNewFilter, "_popupFolderDetailNewFilter");
            this._popupFolderDetailNewFilter.Click += new System.EventHandler(this._popupFolderDetailNewFilter_Click);
            // 
            // _popupFolderDetailNewSep3
            // 
            this._popupFolderDetailNewSep3.Name = "_popupFolderDetailNewSep3";
            resources.ApplyResources(this._popupFolderDetailNewSep3, "_popupFolderDetailNewSep3");
            // 
            // _popupFolderDetailNewFolder
            // 
            this._popupFolderDetailNewFolder.Name = "_popupFolderDetailNewFolder";
            resources.ApplyResources(this._popupFolderDetailNewFolder, "_popupFolderDetailNewFolder");
            this._popupFolderDetailNewFolder.Click += new System.EventHandler(this._popupFolderDetailNewFolder_Click);
            // 
            // _popupFolderDetailEdit
            // 
            this._popupFolderDetailEdit.MergeIndex = 20;
            this._popupFolderDetailEdit.Name = "_popupFolderDetailEdit";
            resources.ApplyResources(this._popupFolderDetailEdit, "_popupFolderDetailEdit");
            this._popupFolderDetailEdit.Click += new System.EventHandler(this._popupFolderDetailEdit_Click);
            // 
            // _popupFolderDetailSep6
            // 
            this._popupFolderDetailSep6.MergeIndex = 21;
            this._popupFolderDetailSep6.Name = "_popupFolderDetailSep6";
            resources.ApplyResources(this._popupFolderDetailSep6, "_popupFolderDetailSep6");
            // 
            // _popupFolderDetailSmartTagReport
            // 
            this._popupFolderDetailSmartTagReport.MergeIndex = 22;
            this._popupFolderDetailSmartTagReport.Name = "_popupFolderDetailSmartTagReport";
            resources.ApplyResources(this._popupFolderDetailSmartTagReport, "_popupFolderDetailSmartTagReport");
            this._popupFolderDetailSmartTagReport.Click += new System.EventHandler(this._popupFolderDetailSmartTagReport_Click);
            // 
            // _popupFolderDetailSmartTagAliasReport
            // 
            this._popupFolderDetailSmartTagAliasReport.MergeIndex = 23;
            this._popupFolderDetailSmartTagAliasReport.Name = "_popupFolderDetailSmartTagAliasReport";
            resources.ApplyResources(this._popupFolderDetailSmartTagAliasReport, "_popupFolderDetailSmartTagAliasReport");
            this._popupFolderDetailSmartTagAliasReport.Click += new System.EventHandler(this._popupFolderDetailSmartTagAliasReport_Click);
            // 
            // _popupFolderDetailSep7
            // 
            this._popupFolderDetailSep7.MergeIndex = 24;
            this._popupFolderDetailSep7.Name = "_popupFolderDetailSep7";
            resources.ApplyResources(this._popupFolderDetailSep7, "_popupFolderDetailSep7");
            // 
            // _popupFolderDetailGotoFolder
            // 
            this._popupFolderDetailGotoFolder.MergeIndex = 25;
            this._popupFolderDetailGotoFolder.Name = "_popupFolderDetailGotoFolder";
            resources.ApplyResources(this._popupFolderDetailGotoFolder, "_popupFolderDetailGotoFolder");
            this._popupFolderDetailGotoFolder.Click += new System.EventHandler(this._popupFolderDetailGotoFolder_Click);
            // 
            // _popupFolderDetailSep8
            // 
            this._popupFolderDetailSep8.MergeIndex = 26;
            this._popupFolderDetailSep8.Name = "_popupFolderDetailSep8";
            resources.ApplyResources(this._popupFolderDetailSep8, "_popupFolderDetailSep8");
            // 
            // _popupFolderDetailNotes
            // 
            this._popupFolderDetailNotes.MergeIndex = 27;
            this._popupFolderDetailNotes.Name = "_popupFolderDetailNotes";
            resources.ApplyResources(this._popupFolderDetailNotes, "_popupFolderDetailNotes");
            this._popupFolderDetailNotes.Click += new System.EventHandler(this._popupFolderDetailNotes_Click);
            // 
            // _popupFolderDetailSep9
            // 
            this._popupFolderDetailSep9.MergeIndex = 28;
            this._popupFolderDetailSep9.Name = "_popupFolderDetailSep9";
            resources.ApplyResources(this._popupFolderDetailSep9, "_popupFolderDetailSep9");
            // 
            // _popupFolderDetailRefreshView
            // 
            this._popupFolderDetailRefreshView.MergeIndex = 29;
            this._popupFolderDetailRefreshView.Name = "_popupFolderDetailRefreshView";
            resources.ApplyResources(this._popupFolderDetailRefreshView, "_popupFolderDetailRefreshView");
            this._popupFolderDetailRefreshView.Click += new System.EventHandler(this._popupFolderDetailRefreshView_Click);
            // 
            // _popupFolderDetailSep10
            // 
            this._popupFolderDetailSep10.Name = "_popupFolderDetailSep10";
            resources.ApplyResources(this._popupFolderDetailSep10, "_popupFolderDetailSep10");
            // 
            // _popupFolderDetailCreateShortcut
            // 
            this._popupFolderDetailCreateShortcut.Name = "_popupFolderDetailCreateShortcut";
            resources.ApplyResources(this._popupFolderDetailCreateShortcut, "_popupFolderDetailCreateShortcut");
            this._popupFolderDetailCreateShortcut.Click += new System.EventHandler(this._popupFolderDetailCreateShortcut_Click);
            // 
            // _detailsSearch
            // 
            resources.ApplyResources(this._detailsSearch, "_detailsSearch");
            this._detailsSearch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._detailsSearchColName,
            this._detailsSearchColFolder,
            this._detailsSearchColType,
            this._detailsSearchColModTime,
            this._detailsSearchColOwner,
            this._detailsSearchColAccess,
            this._detailsSearchColDesc});
            this._detailsSearch.ContextMenuStrip = this._popupSearchDetail;
            this._detailsSearch.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._detailsSearch, resources.GetString("_detailsSearch.HelpString"));
            this._detailsSearch.HideSelection = false;
            this._detailsSearch.LabelEdit = true;
            this._detailsSearch.LargeImageList = this._imageListLarge;
            this._detailsSearch.Name = "_detailsSearch";
            this._mozartHelp.SetShowHelp(this._detailsSearch, ((bool)(resources.GetObject("_detailsSearch.ShowHelp"))));
            this._detailsSearch.SmallImageList = this._imageListSmall;
            this._detailsSearch.UseCompatibleStateImageBehavior = false;
            this._detailsSearch.View = System.Windows.Forms.View.Details;
            this._detailsSearch.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._detailsSearch_AfterLabelEdit);
            this._detailsSearch.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._detailsSearch_ColumnClick);
            this._detailsSearch.SelectedIndexChanged += new System.EventHandler(this._detailsSearch_SelectedIndexChanged);
            this._detailsSearch.DoubleClick += new System.EventHandler(this._detailsSearch_DoubleClick);
            this._detailsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this._detailsSearch_KeyDown);
            this._detailsSearch.MouseMove += new System.Windows.Forms.MouseEventHandler(this._detailsSearch_MouseMove);
            // 
            // _detailsSearchColName
            // 
            resources.ApplyResources(this._detailsSearchColName, "_detailsSearchColName");
            // 
            // _detailsSearchColFolder
            // 
            resources.ApplyResources(this._detailsSearchColFolder, "_detailsSearchColFolder");
            // 
            // _detailsSearchColType
            // 
            resources.ApplyResources(this._detailsSearchColType, "_detailsSearchColType");
            // 
            // _detailsSearchColModTime
            // 
            resources.ApplyResources(this._detailsSearchColModTime, "_detailsSearchColModTime");
            // 
            // _detailsSearchColOwner
            // 
            resources.ApplyResources(this._detailsSearchColOwner, "_detailsSearchColOwner");
            // 
            // _detailsSearchColAccess
            // 
            resources.ApplyResources(this._detailsSearchColAccess, "_detailsSearchColAccess");
            // 
            // _detailsSearchColDesc
            // 
            resources.ApplyResources(this._detailsSearchColDesc, "_detailsSearchColDesc");
            // 
            // _popupSearchDetail
            // 
            this._popupSearchDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupSearchDetailRunReport,
            this._popupSearchDetailRunToHistory,
            this._popupSearchDetailSep1,
            this._popupSearchDetailRunToGrid,
            this._popupSearchDetailRunToChart,
            this._popupSearchDetailRunToGridChart,
            this._popupSearchDetailRunToOutline,
            this._popupSearchDetailSep2,
            this._popupSearchDetailRunToPivotTable,
            this._popupSearchDetailRunToPivotChart,
            this._popupSearchDetailRunToPivotTablePivotChart,
            this._popupSearchDetailSep3,
            this._popupSearchDetailRunFlattened,
            this._popupSearchDetailRunToCSVGrid,
            this._popupSearchDetailRunToPDF,
            this._popupSearchDetailRunToCustomFlash,
            this._popupSearchDetailSep4,
            this._popupSearchDetailRunToViewMode,
            this._popupSearchDetailRunToFlash,
            this._popupSearchDetailSep5,
            this._popupSearchDetailEdit,
            this._popupSearchDetailSep6,
            this._popupSearchDetailSmartTagReport,
            this._popupSearchDetailSmartTagAliasReport,
            this._popupSearchDetailSep7,
            this._popupSearchDetailGotoFolder,
            this._popupSearchDetailSep8,
            this._popupSearchDetailNotes,
            this._popupSearchDetailSep9,
            this._popupSearchDetailNewSearch});
            this._popupSearchDetail.Name = "_popupSearchDetail";
            resources.ApplyResources(this._popupSearchDetail, "_popupSearchDetail");
            this._popupSearchDetail.Opened += new System.EventHandler(this._popupSearchDetail_Popup);
            // 
            // _popupSearchDetailRunReport
            // 
            this._popupSearchDetailRunReport.MergeIndex = 0;
            this._popupSearchDetailRunReport.Name = "_popupSearchDetailRunReport";
            resources.ApplyResources(this._popupSearchDetailRunReport, "_popupSearchDetailRunReport");
            this._popupSearchDetailRunReport.Click += new System.EventHandler(this._popupSearchDetailRunReport_Click);
            // 
            // _popupSearchDetailRunToHistory
            // 
            this._popupSearchDetailRunToHistory.MergeIndex = 1;
            this._popupSearchDetailRunToHistory.Name = "_popupSearchDetailRunToHistory";
            resources.ApplyResources(this._popupSearchDetailRunToHistory, "_popupSearchDetailRunToHistory");
            this._popupSearchDetailRunToHistory.Click += new System.EventHandler(this._popupSearchDetailRunToHistory_Click);
            // 
            // _popupSearchDetailSep1
            // 
            this._popupSearchDetailSep1.MergeIndex = 2;
            this._popupSearchDetailSep1.Name = "_popupSearchDetailSep1";
            resources.ApplyResources(this._popupSearchDetailSep1, "_popupSearchDetailSep1");
            // 
            // _popupSearchDetailRunToGrid
            // 
            this._popupSearchDetailRunToGrid.MergeIndex = 3;
            this._popupSearchDetailRunToGrid.Name = "_popupSearchDetailRunToGrid";
            resources.ApplyResources(this._popupSearchDetailRunToGrid, "_popupSearchDetailRunToGrid");
            this._popupSearchDetailRunToGrid.Click += new System.EventHandler(this._popupSearchDetailRunToGrid_Click);
            // 
            // _popupSearchDetailRunToChart
            // 
            this._popupSearchDetailRunToChart.MergeIndex = 4;
            this._popupSearchDetailRunToChart.Name = "_popupSearchDetailRunToChart";
            resources.ApplyResources(this._popupSearchDetailRunToChart, "_popupSearchDetailRunToChart");
            this._popupSearchDetailRunToChart.Click += new System.EventHandler(this._popupSearchDetailRunToChart_Click);
            // 
            // _popupSearchDetailRunToGridChart
            // 
            this._popupSearchDetailRunToGridChart.MergeIndex = 5;
            this._popupSearchDetailRunToGridChart.Name = "_popupSearchDetailRunToGridChart";
            resources.ApplyResources(this._popupSearchDetailRunToGridChart, "_popupSearchDetailRunToGridChart");
            this._popupSearchDetailRunToGridChart.Click += new System.EventHandler(this._popupSearchDetailRunToGridChart_Click);
            // 
            // _popupSearchDetailRunToOutline
            // 
            this._popupSearchDetailRunToOutline.MergeIndex = 6;
            this._popupSearchDetailRunToOutline.Name = "_popupSearchDetailRunToOutline";
            resources.ApplyResources(this._popupSearchDetailRunToOutline, "_popupSearchDetailRunToOutline");
            this._popupSearchDetailRunToOutline.Click += new System.EventHandler(this._popupSearchDetailRunToOutline_Click);
            // 
            // _popupSearchDetailSep2
            // 
            this._popupSearchDetailSep2.MergeIndex = 7;
            this._popupSearchDetailSep2.Name = "_popupSearchDetailSep2";
            resources.ApplyResources(this._popupSearchDetailSep2, "_popupSearchDetailSep2");
            // 
            // _popupSearchDetailRunToPivotTable
            // 
            this._popupSearchDetailRunToPivotTable.MergeIndex = 8;
            this._popupSearchDetailRunToPivotTable.Name = "_popupSearchDetailRunToPivotTable";
            resources.ApplyResources(this._popupSearchDetailRunToPivotTable, "_popupSearchDetailRunToPivotTable");
            this._popupSearchDetailRunToPivotTable.Click += new System.EventHandler(this._popupSearchDetailRunToPivotTable_Click);
            // 
            // _popupSearchDetailRunToPivotChart
            // 
            this._popupSearchDetailRunToPivotChart.MergeIndex = 9;
            this._popupSearchDetailRunToPivotChart.Name = "_popupSearchDetailRunToPivotChart";
            resources.ApplyResources(this._popupSearchDetailRunToPivotChart, "_popupSearchDetailRunToPivotChart");
            this._popupSearchDetailRunToPivotChart.Click += new System.EventHandler(this._popupSearchDetailRunToPivotChart_Click);
            // 
            // _popupSearchDetailRunToPivotTablePivotChart
            // 
            this._popupSearchDetailRunToPivotTablePivotChart.MergeIndex = 10;
            this._popupSearchDetailRunToPivotTablePivotChart.Name = "_popupSearchDetailRunToPivotTablePivotChart";
            resources.ApplyResources(this._popupSearchDetailRunToPivotTablePivotChart, "_popupSearchDetailRunToPivotTablePivotChart");
            this._popupSearchDetailRunToPivotTablePivotChart.Click += new System.EventHandler(this._popupSearchDetailRunToPivotTablePivotChart_Click);
            // 
            // _popupSearchDetailSep3
            // 
            this._popupSearchDetailSep3.MergeIndex = 11;
            this._popupSearchDetailSep3.Name = "_popupSearchDetailSep3";
            resources.ApplyResources(this._popupSearchDetailSep3, "_popupSearchDetailSep3");
            // 
            // _popupSearchDetailRunFlattened
            // 
            this._popupSearchDetailRunFlattened.MergeIndex = 12;
            this._popupSearchDetailRunFlattened.Name = "_popupSearchDetailRunFlattened";
            resources.ApplyResources(this._popupSearchDetailRunFlattened, "_popupSearchDetailRunFlattened");
            this._popupSearchDetailRunFlattened.Click += new System.EventHandler(this._popupSearchDetailRunFlattened_Click);
            // 
            // _popupSearchDetailRunToCSVGrid
            // 
            this._popupSearchDetailRunToCSVGrid.MergeIndex = 13;
            this._popupSearchDetailRunToCSVGrid.Name = "_popupSearchDetailRunToCSVGrid";
            resources.ApplyResources(this._popupSearchDetailRunToCSVGrid, "_popupSearchDetailRunToCSVGrid");
            this._popupSearchDetailRunToCSVGrid.Click += new System.EventHandler(this._popupSearchDetailRunToCSVGrid_Click);
            // 
            // _popupSearchDetailRunToPDF
            // 
            this._popupSearchDetailRunToPDF.MergeIndex = 14;
            this._popupSearchDetailRunToPDF.Name = "_popupSearchDetailRunToPDF";
            resources.ApplyResources(this._popupSearchDetailRunToPDF, "_popupSearchDetailRunToPDF");
            this._popupSearchDetailRunToPDF.Click += new System.EventHandler(this._popupSearchDetailRunToPDF_Click);
            // 
            // _popupSearchDetailRunToCustomFlash
            // 
            this._popupSearchDetailRunToCustomFlash.MergeIndex = 15;
            this._popupSearchDetailRunToCustomFlash.Name = "_popupSearchDetailRunToCustomFlash";
            resources.ApplyResources(this._popupSearchDetailRunToCustomFlash, "_popupSearchDetailRunToCustomFlash");
            this._popupSearchDetailRunToCustomFlash.Click += new System.EventHandler(this._popupSearchDetailRunToCustomFlash_Click);
            // 
            // _popupSearchDetailSep4
            // 
            this._popupSearchDetailSep4.MergeIndex = 16;
            this._popupSearchDetailSep4.Name = "_popupSearchDetailSep4";
            resources.ApplyResources(this._popupSearchDetailSep4, "_popupSearchDetailSep4");
            // 
            // _popupSearchDetailRunToViewMode
            // 
            this._popupSearchDetailRunToViewMode.MergeIndex = 17;
            this._popupSearchDetailRunToViewMode.Name = "_popupSearchDetailRunToViewMode";
            resources.ApplyResources(this._popupSearchDetailRunToViewMode, "_popupSearchDetailRunToViewMode");
            this._popupSearchDetailRunToViewMode.Click += new System.EventHandler(this._popupSearchDetailRunToViewMode_Click);
            // 
            // _popupSearchDetailRunToFlash
            // 
            this._popupSearchDetailRunToFlash.MergeIndex = 18;
            this._popupSearchDetailRunToFlash.Name = "_popupSearchDetailRunToFlash";
            resources.ApplyResources(this._popupSearchDetailRunToFlash, "_popupSearchDetailRunToFlash");
            this._popupSearchDetailRunToFlash.Click += new System.EventHandler(this._popupSearchDetailRunToFlash_Click);
            // 
            // _popupSearchDetailSep5
            // 
            this._popupSearchDetailSep5.MergeIndex = 19;
            this._popupSearchDetailSep5.Name = "_popupSearchDetailSep5";
            resources.ApplyResources(this._popupSearchDetailSep5, "_popupSearchDetailSep5");
            // 
            // _popupSearchDetailEdit
            // 
            this._popupSearchDetailEdit.MergeIndex = 20;
            this._popupSearchDetailEdit.Name = "_popupSearchDetailEdit";
            resources.ApplyResources(this._popupSearchDetailEdit, "_popupSearchDetailEdit");
            this._popupSearchDetailEdit.Click += new System.EventHandler(this._popupSearchDetailEdit_Click);
            // 
            // _popupSearchDetailSep6
            // 
            this._popupSearchDetailSep6.MergeIndex = 21;
            this._popupSearchDetailSep6.Name = "_popupSearchDetailSep6";
            resources.ApplyResources(this._popupSearchDetailSep6, "_popupSearchDetailSep6");
            // 
            // _popupSearchDetailSmartTagReport
            // 
            this._popupSearchDetailSmartTagReport.MergeIndex = 22;
            this._popupSearchDetailSmartTagReport.Name = "_popupSearchDetailSmartTagReport";
            resources.ApplyResources(this._popupSearchDetailSmartTagReport, "_popupSearchDetailSmartTagReport");
            this._popupSearchDetailSmartTagReport.Click += new System.EventHandler(this._popupSearchDetailSmartTagReport_Click);
            // 
            // _popupSearchDetailSmartTagAliasReport
            // 
            this._popupSearchDetailSmartTagAliasReport.MergeIndex = 23;
            this._popupSearchDetailSmartTagAliasReport.Name = "_popupSearchDetailSmartTagAliasReport";
            resources.ApplyResources(this._popupSearchDetailSmartTagAliasReport, "_popupSearchDetailSmartTagAliasReport");
            this._popupSearchDetailSmartTagAliasReport.Click += new System.EventHandler(this._popupSearchDetailSmartTagAliasReport_Click);
            // 
            // _popupSearchDetailSep7
            // 
            this._popupSearchDetailSep7.MergeIndex = 24;
            this._popupSearchDetailSep7.Name = "_popupSearchDetailSep7";
            resources.ApplyResources(this._popupSearchDetailSep7, "_popupSearchDetailSep7");
            // 
            // _popupSearchDetailGotoFolder
            // 
            this._popupSearchDetailGotoFolder.MergeIndex = 25;
            this._popupSearchDetailGotoFolder.Name = "_popupSearchDetailGotoFolder";
            resources.ApplyResources(this._popupSearchDetailGotoFolder, "_popupSearchDetailGotoFolder");
            this._popupSearchDetailGotoFolder.Click += new System.EventHandler(this._popupSearchDetailGotoFolder_Click);
            // 
            // _popupSearchDetailSep8
            // 
            this._popupSearchDetailSep8.MergeIndex = 26;
            this._popupSearchDetailSep8.Name = "_popupSearchDetailSep8";
            resources.ApplyResources(this._popupSearchDetailSep8, "_popupSearchDetailSep8");
            // 
            // _popupSearchDetailNotes
            // 
            this._popupSearchDetailNotes.MergeIndex = 27;
            this._popupSearchDetailNotes.Name = "_popupSearchDetailNotes";
            resources.ApplyResources(this._popupSearchDetailNotes, "_popupSearchDetailNotes");
            this._popupSearchDetailNotes.Click += new System.EventHandler(this._popupSearchDetailNotes_Click);
            // 
            // _popupSearchDetailSep9
            // 
            this._popupSearchDetailSep9.MergeIndex = 28;
            this._popupSearchDetailSep9.Name = "_popupSearchDetailSep9";
            resources.ApplyResources(this._popupSearchDetailSep9, "_popupSearchDetailSep9");
            // 
            // _popupSearchDetailNewSearch
            // 
            this._popupSearchDetailNewSearch.MergeIndex = 29;
            this._popupSearchDetailNewSearch.Name = "_popupSearchDetailNewSearch";
            resources.ApplyResources(this._popupSearchDetailNewSearch, "_popupSearchDetailNewSearch");
            this._popupSearchDetailNewSearch.Click += new System.EventHandler(this._popupSearchDetailNewSearch_Click);
            // 
            // _detailsHistory
            // 
            this._detailsHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._detailsHistoryColName,
            this._detailsHistoryColStatus,
            this._detailsHistoryColCreationTime,
            this._detailsHistoryColFinishTime,
            this._detailsHistoryColDesc});
            this._detailsHistory.ContextMenuStrip = this._popupHistoryDetail;
            resources.ApplyResources(this._detailsHistory, "_detailsHistory");
            this._detailsHistory.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._detailsHistory, resources.GetString("_detailsHistory.HelpString"));
            this._detailsHistory.HideSelection = false;
            this._detailsHistory.LabelEdit = true;
            this._detailsHistory.Name = "_detailsHistory";
            this._mozartHelp.SetShowHelp(this._detailsHistory, ((bool)(resources.GetObject("_detailsHistory.ShowHelp"))));
            this._detailsHistory.SmallImageList = this._imageListSmall;
            this._detailsHistory.UseCompatibleStateImageBehavior = false;
            this._detailsHistory.View = System.Windows.Forms.View.Details;
            this._detailsHistory.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._detailsHistory_AfterLabelEdit);
            this._detailsHistory.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._detailsHistory_ColumnClick);
            this._detailsHistory.SelectedIndexChanged += new System.EventHandler(this._detailsHistory_SelectedIndexChanged);
            this._detailsHistory.DoubleClick += new System.EventHandler(this._detailsHistory_DoubleClick);
            this._detailsHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this._detailsHistory_KeyDown);
            this._detailsHistory.MouseMove += new System.Windows.Forms.MouseEventHandler(this._detailsHistory_MouseMove);
            // 
            // _detailsHistoryColName
            // 
            resources.ApplyResources(this._detailsHistoryColName, "_detailsHistoryColName");
            // 
            // _detailsHistoryColStatus
            // 
            resources.ApplyResources(this._detailsHistoryColStatus, "_detailsHistoryColStatus");
            // 
            // _detailsHistoryColCreationTime
            // 
            resources.ApplyResources(this._detailsHistoryColCreationTime, "_detailsHistoryColCreationTime");
            // 
            // _detailsHistoryColFinishTime
            // 
            resources.ApplyResources(this._detailsHistoryColFinishTime, "_detailsHistoryColFinishTime");
            // 
            // _detailsHistoryColDesc
            // 
            resources.ApplyResources(this._detailsHistoryColDesc, "_detailsHistoryColDesc");
            // 
            // _popupHistoryDetail
            // 
            this._popupHistoryDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupHistoryDetailRunReport,
            this._popupHistoryDetailSep1,
            this._popupHistoryDetailRunToGrid,
            this._popupHistoryDetailRunToChart,
            this._popupHistoryDetailRunToGridChart,
            this._popupHistoryDetailRunToOutline,
            this._popupHistoryDetailSep2,
            this._popupHistoryDetailRunToPivotTable,
            this._popupHistoryDetailRunToPivotChart,
            this._popupHistoryDetailRunToPivotTablePivotChart,
            this._popupHistoryDetailSep3,
            this._popupHistoryDetailRunFlattened,
            this._popupHistoryDetailRunToCSVGrid,
            this._popupHistoryDetailRunToPDF,
            this._popupHistoryDetailRunToCustomFlash,
            this._popupHistoryDetailSep4,
            this._popupHistoryDetailRunToViewMode,
            this._popupHistoryDetailRunToFlash,
            this._popupHistoryDetailSep5,
            this._popupHistoryDetailCancel,
            this._popupHistoryDetailSep5_2,
            this._popupHistoryDetailRename,
            this._popupHistoryDetailSep5_4,
            this._popupHistoryDetailDelete,
            this._popupHistoryDetailMarkRead,
            this._popupHistoryDetailMarkUnread,
            this._popupHistoryDetailSep6,
            this._popupHistoryDetailSmartTagReport,
            this._popupHistoryDetailSmartTagAliasReport,
            this._popupHistoryDetailSep7,
            this._popupHistoryDetailRefreshView});
            this._popupHistoryDetail.Name = "_popupHistoryDetail";
            resources.ApplyResources(this._popupHistoryDetail, "_popupHistoryDetail");
            this._popupHistoryDetail.Opened += new System.EventHandler(this._popupHistoryDetail_Popup);
            // 
            // _popupHistoryDetailRunReport
            // 
            this._popupHistoryDetailRunReport.MergeIndex = 0;
            this._popupHistoryDetailRunReport.Name = "_popupHistoryDetailRunReport";
            resources.ApplyResources(this._popupHistoryDetailRunReport, "_popupHistoryDetailRunReport");
            this._popupHistoryDetailRunReport.Click += new System.EventHandler(this._popupHistoryDetailRunReport_Click);
            // 
            // _popupHistoryDetailSep1
            // 
            this._popupHistoryDetailSep1.MergeIndex = 1;
            this._popupHistoryDetailSep1.Name = "_popupHistoryDetailSep1";
            resources.ApplyResources(this._popupHistoryDetailSep1, "_popupHistoryDetailSep1");
            // 
            // _popupHistoryDetailRunToGrid
            // 
            this._popupHistoryDetailRunToGrid.MergeIndex = 2;
            this._popupHistoryDetailRunToGrid.Name = "_popupHistoryDetailRunToGrid";
            resources.ApplyResources(this._popupHistoryDetailRunToGrid, "_popupHistoryDetailRunToGrid");
            this._popupHistoryDetailRunToGrid.Click += new System.EventHandler(this._popupHistoryDetailRunToGrid_Click);
            // 
            // _popupHistoryDetailRunToChart
            // 
            this._popupHistoryDetailRunToChart.MergeIndex = 3;
            this._popupHistoryDetailRunToChart.Name = "_popupHistoryDetailRunToChart";
            resources.ApplyResources(this._popupHistoryDetailRunToChart, "_popupHistoryDetailRunToChart");
            this._popupHistoryDetailRunToChart.Click += new System.EventHandler(this._popupHistoryDetailRunToChart_Click);
            // 
            // _popupHistoryDetailRunToGridChart
            // 
            this._popupHistoryDetailRunToGridChart.MergeIndex = 4;
            this._popupHistoryDetailRunToGridChart.Name = "_popupHistoryDetailRunToGridChart";
            resources.ApplyResources(this._popupHistoryDetailRunToGridChart, "_popupHistoryDetailRunToGridChart");
            this._popupHistoryDetailRunToGridChart.Click += new System.EventHandler(this._popupHistoryDetailRunToGridChart_Click);
            // 
            // _popupHistoryDetailRunToOutline
            // 
            this._popupHistoryDetailRunToOutline.MergeIndex = 5;
            this._popupHistoryDetailRunToOutline.Name = "_popupHistoryDetailRunToOutline";
            resources.ApplyResources(this._popupHistoryDetailRunToOutline, "_popupHistoryDetailRunToOutline");
            this._popupHistoryDetailRunToOutline.Click += new System.EventHandler(this._popupHistoryDetailRunToOutline_Click);
            // 
            // _popupHistoryDetailSep2
            // 
            this._popupHistoryDetailSep2.MergeIndex = 6;
            this._popupHistoryDetailSep2.Name = "_popupHistoryDetailSep2";
            resources.ApplyResources(this._popupHistoryDetailSep2, "_popupHistoryDetailSep2");
            // 
            // _popupHistoryDetailRunToPivotTable
            // 
            this._popupHistoryDetailRunToPivotTable.MergeIndex = 7;
            this._popupHistoryDetailRunToPivotTable.Name = "_popupHistoryDetailRunToPivotTable";
            resources.ApplyResources(this._popupHistoryDetailRunToPivotTable, "_popupHistoryDetailRunToPivotTable");
            this._popupHistoryDetailRunToPivotTable.Click += new System.EventHandler(this._popupHistoryDetailRunToPivotTable_Click);
            // 
            // _popupHistoryDetailRunToPivotChart
            // 
            this._popupHistoryDetailRunToPivotChart.MergeIndex = 8;
            this._popupHistoryDetailRunToPivotChart.Name = "_popupHistoryDetailRunToPivotChart";
            resources.ApplyResources(this._popupHistoryDetailRunToPivotChart, "_popupHistoryDetailRunToPivotChart");
            this._popupHistoryDetailRunToPivotChart.Click += new System.EventHandler(this._popupHistoryDetailRunToPivotChart_Click);
            // 
            // _popupHistoryDetailRunToPivotTablePivotChart
            // 
            this._popupHistoryDetailRunToPivotTablePivotChart.MergeIndex = 9;
            this._popupHistoryDetailRunToPivotTablePivotChart.Name = "_popupHistoryDetailRunToPivotTablePivotChart";
            resources.ApplyResources(this._popupHistoryDetailRunToPivotTablePivotChart, "_popupHistoryDetailRunToPivotTablePivotChart");
            this._popupHistoryDetailRunToPivotTablePivotChart.Click += new System.EventHandler(this._popupHistoryDetailRunToPivotTablePivotChart_Click);
            // 
            // _popupHistoryDetailSep3
            // 
            this._popupHistoryDetailSep3.MergeIndex = 10;
            this._popupHistoryDetailSep3.Name = "_popupHistoryDetailSep3";
            resources.ApplyResources(this._popupHistoryDetailSep3, "_popupHistoryDetailSep3");
            // 
            // _popupHistoryDetailRunFlattened
            // 
            this._popupHistoryDetailRunFlattened.MergeIndex = 11;
            this._popupHistoryDetailRunFlattened.Name = "_popupHistoryDetailRunFlattened";
            resources.ApplyResources(this._popupHistoryDetailRunFlattened, "_popupHistoryDetailRunFlattened");
            this._popupHistoryDetailRunFlattened.Click += new System.EventHandler(this._popupHistoryDetailRunFlattened_Click);
            // 
            // _popupHistoryDetailRunToCSVGrid
            // 
            this._popupHistoryDetailRunToCSVGrid.MergeIndex = 12;
            this._popupHistoryDetailRunToCSVGrid.Name = "_popupHistoryDetailRunToCSVGrid";
            resources.ApplyResources(this._popupHistoryDetailRunToCSVGrid, "_popupHistoryDetailRunToCSVGrid");
            this._popupHistoryDetailRunToCSVGrid.Click += new System.EventHandler(this._popupHistoryDetailRunToCSVGrid_Click);
            // 
            // _popupHistoryDetailRunToPDF
            // 
            this._popupHistoryDetailRunToPDF.MergeIndex = 13;
            this._popupHistoryDetailRunToPDF.Name = "_popupHistoryDetailRunToPDF";
            resources.ApplyResources(this._popupHistoryDetailRunToPDF, "_popupHistoryDetailRunToPDF");
            this._popupHistoryDetailRunToPDF.Click += new System.EventHandler(this._popupHistoryDetailRunToPDF_Click);
            // 
            // _popupHistoryDetailRunToCustomFlash
            // 
            this._popupHistoryDetailRunToCustomFlash.MergeIndex = 14;
            this._popupHistoryDetailRunToCustomFlash.Name = "_popupHistoryDetailRunToCustomFlash";
            resources.ApplyResources(this._popupHistoryDetailRunToCustomFlash, "_popupHistoryDetailRunToCustomFlash");
            this._popupHistoryDetailRunToCustomFlash.Click += new System.EventHandler(this._popupHistoryDetailRunToCustomFlash_Click);
            // 
            // _popupHistoryDetailSep4
            // 
            this._popupHistoryDetailSep4.MergeIndex = 15;
            this._popupHistoryDetailSep4.Name = "_popupHistoryDetailSep4";
            resources.ApplyResources(this._popupHistoryDetailSep4, "_popupHistoryDetailSep4");
            // 
            // _popupHistoryDetailRunToViewMode
            // 
            this._popupHistoryDetailRunToViewMode.MergeIndex = 16;
            this._popupHistoryDetailRunToViewMode.Name = "_popupHistoryDetailRunToViewMode";
            resources.ApplyResources(this._popupHistoryDetailRunToViewMode, "_popupHistoryDetailRunToViewMode");
            this._popupHistoryDetailRunToViewMode.Click += new System.EventHandler(this._popupHistoryDetailRunToViewMode_Click);
            // 
            // _popupHistoryDetailRunToFlash
            // 
            this._popupHistoryDetailRunToFlash.MergeIndex = 17;
            this._popupHistoryDetailRunToFlash.Name = "_popupHistoryDetailRunToFlash";
            resources.ApplyResources(this._popupHistoryDetailRunToFlash, "_popupHistoryDetailRunToFlash");
            this._popupHistoryDetailRunToFlash.Click += new System.EventHandler(this._popupHistoryDetailRunToFlash_Click);
            // 
            // _popupHistoryDetailSep5
            // 
            this._popupHistoryDetailSep5.MergeIndex = 18;
            this._popupHistoryDetailSep5.Name = "_popupHistoryDetailSep5";
            resources.ApplyResources(this._popupHistoryDetailSep5, "_popupHistoryDetailSep5");
            // 
            // _popupHistoryDetailCancel
            // 
            this._popupHistoryDetailCancel.MergeIndex = 19;
            this._popupHistoryDetailCancel.Name = "_popupHistoryDetailCancel";
            resources.ApplyResources(this._popupHistoryDetailCancel, "_popupHistoryDetailCancel");
            this._popupHistoryDetailCancel.Click += new System.EventHandler(this._popupHistoryDetailCancel_Click);
            // 
            // _popupHistoryDetailSep5_2
            // 
            this._popupHistoryDetailSep5_2.Name = "_popupHistoryDetailSep5_2";
            resources.ApplyResources(this._popupHistoryDetailSep5_2, "_popupHistoryDetailSep5_2");
            // 
            // _popupHistoryDetailRename
            // 
            this._popupHistoryDetailRename.Name = "_popupHistoryDetailRename";
            resources.ApplyResources(this._popupHistoryDetailRename, "_popupHistoryDetailRename");
            this._popupHistoryDetailRename.Click += new System.EventHandler(this._popupHistoryDetailRename_Click);
            // 
            // _popupHistoryDetailSep5_4
            // 
            this._popupHistoryDetailSep5_4.Name = "_popupHistoryDetailSep5_4";
            resources.ApplyResources(this._popupHistoryDetailSep5_4, "_popupHistoryDetailSep5_4");
            // 
            // _popupHistoryDetailDelete
            // 
            this._popupHistoryDetailDelete.Name = "_popupHistoryDetailDelete";
            resources.ApplyResources(this._popupHistoryDetailDelete, "_popupHistoryDetailDelete");
            this._popupHistoryDetailDelete.Click += new System.EventHandler(this._popupHistoryDetailDelete_Click);
            // 
            // _popupHistoryDetailMarkRead
            // 
            this._popupHistoryDetailMarkRead.Name = "_popupHistoryDetailMarkRead";
            resources.ApplyResources(this._popupHistoryDetailMarkRead, "_popupHistoryDetailMarkRead");
            this._popupHistoryDetailMarkRead.Click += new System.EventHandler(this._popupHistoryDetailMarkRead_Click);
            // 
            // _popupHistoryDetailMarkUnread
            // 
            this._popupHistoryDetailMarkUnread.Name = "_popupHistoryDetailMarkUnread";
            resources.ApplyResources(this._popupHistoryDetailMarkUnread, "_popupHistoryDetailMarkUnread");
            this._popupHistoryDetailMarkUnread.Click += new System.EventHandler(this._popupHistoryDetailUnread_Click);
            // 
            // _popupHistoryDetailSep6
            // 
            this._popupHistoryDetailSep6.MergeIndex = 20;
            this._popupHistoryDetailSep6.Name = "_popupHistoryDetailSep6";
            resources.ApplyResources(this._popupHistoryDetailSep6, "_popupHistoryDetailSep6");
            // 
            // _popupHistoryDetailSmartTagReport
            // 
            this._popupHistoryDetailSmartTagReport.MergeIndex = 21;
            this._popupHistoryDetailSmartTagReport.Name = "_popupHistoryDetailSmartTagReport";
            resources.ApplyResources(this._popupHistoryDetailSmartTagReport, "_popupHistoryDetailSmartTagReport");
            this._popupHistoryDetailSmartTagReport.Click += new System.EventHandler(this._popupHistoryDetailSmartTagReport_Click);
            // 
            // _popupHistoryDetailSmartTagAliasReport
            // 
            this._popupHistoryDetailSmartTagAliasReport.MergeIndex = 22;
            this._popupHistoryDetailSmartTagAliasReport.Name = "_popupHistoryDetailSmartTagAliasReport";
            resources.ApplyResources(this._popupHistoryDetailSmartTagAliasReport, "_popupHistoryDetailSmartTagAliasReport");
            this._popupHistoryDetailSmartTagAliasReport.Click += new System.EventHandler(this._popupHistoryDetailSmartTagAliasReport_Click);
            // 
            // _popupHistoryDetailSep7
            // 
            this._popupHistoryDetailSep7.MergeIndex = 23;
            this._popupHistoryDetailSep7.Name = "_popupHistoryDetailSep7";
            resources.ApplyResources(this._popupHistoryDetailSep7, "_popupHistoryDetailSep7");
            // 
            // _popupHistoryDetailRefreshView
            // 
            this._popupHistoryDetailRefreshView.MergeIndex = 24;
            this._popupHistoryDetailRefreshView.Name = "_popupHistoryDetailRefreshView";
            resources.ApplyResources(this._popupHistoryDetailRefreshView, "_popupHistoryDetailRefreshView");
            this._popupHistoryDetailRefreshView.Click += new System.EventHandler(this._popupHistoryDetailRefreshView_Click);
            // 
            // _detailsSmartTags
            // 
            this._detailsSmartTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._detailsSmartTagColSmartTag,
            this._detailsSmartTagColObjectName,
            this._detailsSmartTagColType,
            this._detailsSmartTagColSource,
            this._detailsSmartTagColProject,
            this._detailsSmartTagColServer,
            this._detailsSmartTagColLoginID,
            this._detailsSmartTagColAuthMode});
            this._detailsSmartTags.ContextMenuStrip = this._popupSmartTagsDetail;
            resources.ApplyResources(this._detailsSmartTags, "_detailsSmartTags");
            this._detailsSmartTags.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._detailsSmartTags, resources.GetString("_detailsSmartTags.HelpString"));
            this._detailsSmartTags.HideSelection = false;
            this._detailsSmartTags.LabelEdit = true;
            this._detailsSmartTags.Name = "_detailsSmartTags";
            this._mozartHelp.SetShowHelp(this._detailsSmartTags, ((bool)(resources.GetObject("_detailsSmartTags.ShowHelp"))));
            this._detailsSmartTags.SmallImageList = this._imageListSmall;
            this._detailsSmartTags.UseCompatibleStateImageBehavior = false;
            this._detailsSmartTags.View = System.Windows.Forms.View.Details;
            this._detailsSmartTags.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._detailsSmartTags_AfterLabelEdit);
            this._detailsSmartTags.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._detailsSmartTags_ColumnClick);
            this._detailsSmartTags.SelectedIndexChanged += new System.EventHandler(this._detailsSmartTags_SelectedIndexChanged);
            this._detailsSmartTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this._detailsSmartTags_KeyDown);
            this._detailsSmartTags.MouseMove += new System.Windows.Forms.MouseEventHandler(this._detailsSmartTags_MouseMove);
            // 
            // _detailsSmartTagColSmartTag
            // 
            resources.ApplyResources(this._detailsSmartTagColSmartTag, "_detailsSmartTagColSmartTag");
            // 
            // _detailsSmartTagColObjectName
            // 
            resources.ApplyResources(this._detailsSmartTagColObjectName, "_detailsSmartTagColObjectName");
            // 
            // _detailsSmartTagColType
            // 
            resources.ApplyResources(this._detailsSmartTagColType, "_detailsSmartTagColType");
            // 
            // _detailsSmartTagColSource
            // 
            resources.ApplyResources(this._detailsSmartTagColSource, "_detailsSmartTagColSource");
            // 
            // _detailsSmartTagColProject
            // 
            resources.ApplyResources(this._detailsSmartTagColProject, "_detailsSmartTagColProject");
            // 
            // _detailsSmartTagColServer
            // 
            resources.ApplyResources(this._detailsSmartTagColServer, "_detailsSmartTagColServer");
            // 
            // _detailsSmartTagColLoginID
            // 
            resources.ApplyResources(this._detailsSmartTagColLoginID, "_detailsSmartTagColLoginID");
            // 
            // _detailsSmartTagColAuthMode
            // 
            resources.ApplyResources(this._detailsSmartTagColAuthMode, "_detailsSmartTagColAuthMode");
            // 
            // _popupSmartTagsDetail
            // 
            this._popupSmartTagsDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupSmartTagsDetailDelete,
            this._popupSmartTagsDetailSep1,
            this._popupSmartTagsDetailRefreshView,
            this._popupSmartTagsDetailSep2,
            this._popupSmartTagsDetailProperties});
            this._popupSmartTagsDetail.Name = "_popupSmartTagsDetail";
            resources.ApplyResources(this._popupSmartTagsDetail, "_popupSmartTagsDetail");
            this._popupSmartTagsDetail.Opened += new System.EventHandler(this._popupSmartTagsDetail_Popup);
            // 
            // _popupSmartTagsDetailDelete
            // 
            this._popupSmartTagsDetailDelete.MergeIndex = 0;
            this._popupSmartTagsDetailDelete.Name = "_popupSmartTagsDetailDelete";
            resources.ApplyResources(this._popupSmartTagsDetailDelete, "_popupSmartTagsDetailDelete");
            this._popupSmartTagsDetailDelete.Click += new System.EventHandler(this._popupSmartTagsDetailDelete_Click);
            // 
            // _popupSmartTagsDetailSep1
            // 
            this._popupSmartTagsDetailSep1.MergeIndex = 1;
            this._popupSmartTagsDetailSep1.Name = "_popupSmartTagsDetailSep1";
            resources.ApplyResources(this._popupSmartTagsDetailSep1, "_popupSmartTagsDetailSep1");
            // 
            // _popupSmartTagsDetailRefreshView
            // 
            this._popupSmartTagsDetailRefreshView.MergeIndex = 2;
            this._popupSmartTagsDetailRefreshView.Name = "_popupSmartTagsDetailRefreshView";
            resources.ApplyResources(this._popupSmartTagsDetailRefreshView, "_popupSmartTagsDetailRefreshView");
            this._popupSmartTagsDetailRefreshView.Click += new System.EventHandler(this._popupSmartTagsDetailRefreshView_Click);
            // 
            // _popupSmartTagsDetailSep2
            // 
            this._popupSmartTagsDetailSep2.MergeIndex = 3;
            this._popupSmartTagsDetailSep2.Name = "_popupSmartTagsDetailSep2";
            resources.ApplyResources(this._popupSmartTagsDetailSep2, "_popupSmartTagsDetailSep2");
            // 
            // _popupSmartTagsDetailProperties
            // 
            this._popupSmartTagsDetailProperties.MergeIndex = 4;
            this._popupSmartTagsDetailProperties.Name = "_popupSmartTagsDetailProperties";
            resources.ApplyResources(this._popupSmartTagsDetailProperties, "_popupSmartTagsDetailProperties");
            this._popupSmartTagsDetailProperties.Click += new System.EventHandler(this._popupSmartTagsDetailProperties_Click);
            // 
            // _detailsProjects
            // 
            this._detailsProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._detailsProjectsColSourceName,
            this._detailsProjectsColProjName,
            this._detailsProjectsColServerName,
            this._detailsProjectsColConnected,
            this._detailsProjectsColLoginID,
            this._detailsProjectsColAuthMode,
            this._detailsProjectsColDesc});
            this._detailsProjects.ContextMenuStrip = this._popupProjectDetail;
            resources.ApplyResources(this._detailsProjects, "_detailsProjects");
            this._detailsProjects.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._detailsProjects, resources.GetString("_detailsProjects.HelpString"));
            this._detailsProjects.HideSelection = false;
            this._detailsProjects.Name = "_detailsProjects";
            this._mozartHelp.SetShowHelp(this._detailsProjects, ((bool)(resources.GetObject("_detailsProjects.ShowHelp"))));
            this._detailsProjects.SmallImageList = this._imageListSmall;
            this._detailsProjects.UseCompatibleStateImageBehavior = false;
            this._detailsProjects.View = System.Windows.Forms.View.Details;
            this._detailsProjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._detailsProjects_ColumnClick);
            this._detailsProjects.SelectedIndexChanged += new System.EventHandler(this._detailsProjects_SelectedIndexChanged);
            this._detailsProjects.DoubleClick += new System.EventHandler(this._detailsProjects_DoubleClick);
            this._detailsProjects.KeyDown += new System.Windows.Forms.KeyEventHandler(this._detailsProjects_KeyDown);
            this._detailsProjects.MouseMove += new System.Windows.Forms.MouseEventHandler(this._detailsProjects_MouseMove);
            // 
            // _detailsProjectsColSourceName
            // 
            resources.ApplyResources(this._detailsProjectsColSourceName, "_detailsProjectsColSourceName");
            // 
            // _detailsProjectsColProjName
            // 
            resources.ApplyResources(this._detailsProjectsColProjName, "_detailsProjectsColProjName");
            // 
            // _detailsProjectsColServerName
            // 
            resources.ApplyResources(this._detailsProjectsColServerName, "_detailsProjectsColServerName");
            // 
            // _detailsProjectsColConnected
            // 
            resources.ApplyResources(this._detailsProjectsColConnected, "_detailsProjectsColConnected");
            // 
            // _detailsProjectsColLoginID
            // 
            resources.ApplyResources(this._detailsProjectsColLoginID, "_detailsProjectsColLoginID");
            // 
            // _detailsProjectsColAuthMode
            // 
            resources.ApplyResources(this._detailsProjectsColAuthMode, "_detailsProjectsColAuthMode");
            // 
            // _detailsProjectsColDesc
            // 
            resources.ApplyResources(this._detailsProjectsColDesc, "_detailsProjectsColDesc");
            // 
            // _popupProjectDetail
            // 
            this._popupProjectDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupProjectDetailConnect,
            this._popupProjectDetailDisconnectProject,
            this._popupProjectDetailSep1,
            this._popupProjectDetailSmartTagProject,
            this._popupProjectDetailSmartTagAliasProject,
            this._popupProjectDetailSep2,
            this._popupProjectDetailRefreshView});
            this._popupProjectDetail.Name = "_popupProjectDetail";
            resources.ApplyResources(this._popupProjectDetail, "_popupProjectDetail");
            this._popupProjectDetail.Opened += new System.EventHandler(this._popupProjectDetail_Popup);
            // 
            // _popupProjectDetailConnect
            // 
            this._popupProjectDetailConnect.MergeIndex = 0;
            this._popupProjectDetailConnect.Name = "_popupProjectDetailConnect";
            resources.ApplyResources(this._popupProjectDetailConnect, "_popupProjectDetailConnect");
            this._popupProjectDetailConnect.Click += new System.EventHandler(this._popupProjectDetailConnect_Click);
            // 
            // _popupProjectDetailDisconnectProject
            // 
            this._popupProjectDetailDisconnectProject.MergeIndex = 1;
            this._popupProjectDetailDisconnectProject.Name = "_popupProjectDetailDisconnectProject";
            resources.ApplyResources(this._popupProjectDetailDisconnectProject, "_popupProjectDetailDisconnectProject");
            this._popupProjectDetailDisconnectProject.Click += new System.EventHandler(this._popupProjectDetailDisconnectProject_Click);
            // 
            // _popupProjectDetailSep1
            // 
            this._popupProjectDetailSep1.MergeIndex = 2;
            this._popupProjectDetailSep1.Name = "_popupProjectDetailSep1";
            resources.ApplyResources(this._popupProjectDetailSep1, "_popupProjectDetailSep1");
            // 
            // _popupProjectDetailSmartTagProject
            // 
            this._popupProjectDetailSmartTagProject.MergeIndex = 3;
            this._popupProjectDetailSmartTagProject.Name = "_popupProjectDetailSmartTagProject";
            resources.ApplyResources(this._popupProjectDetailSmartTagProject, "_popupProjectDetailSmartTagProject");
            this._popupProjectDetailSmartTagProject.Click += new System.EventHandler(this._popupProjectDetailSmartTagProject_Click);
            // 
            // _popupProjectDetailSmartTagAliasProject
            // 
            this._popupProjectDetailSmartTagAliasProject.MergeIndex = 4;
            this._popupProjectDetailSmartTagAliasProject.Name = "_popupProjectDetailSmartTagAliasProject";
            resources.ApplyResources(this._popupProjectDetailSmartTagAliasProject, "_popupProjectDetailSmartTagAliasProject");
            this._popupProjectDetailSmartTagAliasProject.Click += new System.EventHandler(this._popupProjectDetailSmartTagAliasProject_Click);
            // 
            // _popupProjectDetailSep2
            // 
            this._popupProjectDetailSep2.MergeIndex = 5;
            this._popupProjectDetailSep2.Name = "_popupProjectDetailSep2";
            resources.ApplyResources(this._popupProjectDetailSep2, "_popupProjectDetailSep2");
            // 
            // _popupProjectDetailRefreshView
            // 
            this._popupProjectDetailRefreshView.MergeIndex = 6;
            this._popupProjectDetailRefreshView.Name = "_popupProjectDetailRefreshView";
            resources.ApplyResources(this._popupProjectDetailRefreshView, "_popupProjectDetailRefreshView");
            this._popupProjectDetailRefreshView.Click += new System.EventHandler(this._popupProjectDetailRefreshView_Click);
            // 
            // _detailsSplitter
            // 
            this._detailsSplitter.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._detailsSplitter, "_detailsSplitter");
            this._detailsSplitter.Name = "_detailsSplitter";
            this._mozartHelp.SetShowHelp(this._detailsSplitter, ((bool)(resources.GetObject("_detailsSplitter.ShowHelp"))));
            this._detailsSplitter.TabStop = false;
            // 
            // _descriptionText
            // 
            this._descriptionText.ContextMenuStrip = this._popupDescription;
            resources.ApplyResources(this._descriptionText, "_descriptionText");
            this._mozartHelp.SetHelpString(this._descriptionText, resources.GetString("_descriptionText.HelpString"));
            this._descriptionText.Name = "_descriptionText";
            this._descriptionText.ReadOnly = true;
            this._mozartHelp.SetShowHelp(this._descriptionText, ((bool)(resources.GetObject("_descriptionText.ShowHelp"))));
            // 
            // _popupDescription
            // 
            this._popupDescription.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupDescriptionShowDesc});
            this._popupDescription.Name = "_popupDescription";
            resources.ApplyResources(this._popupDescription, "_popupDescription");
            this._popupDescription.Opened += new System.EventHandler(this._popupDescription_Popup);
            //
            // _popupDescriptionShowDesc
            // 
            this._popupDescriptionShowDesc.Checked = true;
            this._popupDescriptionShowDesc.CheckState = System.Windows.Forms.CheckState.Checked;
            this._popupDescriptionShowDesc.MergeIndex = 0;
            this._popupDescriptionShowDesc.Name = "_popupDescriptionShowDesc";
            resources.ApplyResources(this._popupDescriptionShowDesc, "_popupDescriptionShowDesc");
            this._popupDescriptionShowDesc.Click += new System.EventHandler(this._popupDescriptionShowDesc_Click);
            // 
            // _foldersTreeSplitter
            // 
            this._foldersTreeSplitter.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._foldersTreeSplitter, "_foldersTreeSplitter");
            this._foldersTreeSplitter.Name = "_foldersTreeSplitter";
            this._mozartHelp.SetShowHelp(this._foldersTreeSplitter, ((bool)(resources.GetObject("_foldersTreeSplitter.ShowHelp"))));
            this._foldersTreeSplitter.TabStop = false;
            // 
            // _folderTree
            // 
            this._folderTree.ContextMenuStrip = this._popupFolderTree;
            resources.ApplyResources(this._folderTree, "_folderTree");
            this._mozartHelp.SetHelpString(this._folderTree, resources.GetString("_folderTree.HelpString"));
            this._folderTree.ImageList = this._imageListSmall;
            this._folderTree.ItemHeight = 16;
            this._folderTree.Name = "_folderTree";
            this._mozartHelp.SetShowHelp(this._folderTree, ((bool)(resources.GetObject("_folderTree.ShowHelp"))));
            this._folderTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this._folderTree_AfterExpand);
            this._folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._folderTree_AfterSelect);
            this._folderTree.SizeChanged += new System.EventHandler(this._folderTree_SizeChanged);
            this._folderTree.Click += new System.EventHandler(this._folderTree_Click);
            // 
            // _popupFolderTree
            // 
            this._popupFolderTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupFolderTreeShow});
            this._popupFolderTree.Name = "_popupFolderTree";
            resources.ApplyResources(this._popupFolderTree, "_popupFolderTree");
            this._popupFolderTree.Opened += new System.EventHandler(this._popupFolderTree_Popup);
            //
            // _popupFolderTreeShow
            // 
            this._popupFolderTreeShow.Checked = true;
            this._popupFolderTreeShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this._popupFolderTreeShow.MergeIndex = 0;
            this._popupFolderTreeShow.Name = "_popupFolderTreeShow";
            resources.ApplyResources(this._popupFolderTreeShow, "_popupFolderTreeShow");
            this._popupFolderTreeShow.Click += new System.EventHandler(this._popupFolderTreeShow_Click);
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // MozartDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._foldersDetailsPanel);
            this.Controls.Add(this._shortcutsSplitter);
            this.Controls.Add(this._shortcutsList);
            this.Controls.Add(this._statusBar);
            this.Controls.Add(this._mainToolBar);
            this.Controls.Add(this._mainMenu);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MainMenuStrip = this._mainMenu;
            this.Name = "MozartDialog";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.MozartDialog_Activated);
            this.LocationChanged += new System.EventHandler(this.MozartDialog_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.MozartDialog_SizeChanged);
            this._mainMenu.ResumeLayout(false);
            this._mainMenu.PerformLayout();
            this._mainToolBar.ResumeLayout(false);
            this._mainToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelProjectSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelLoginID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusPanelFolder)).EndInit();
            this._popupShortcuts.ResumeLayout(false);
            this._foldersDetailsPanel.ResumeLayout(false);
            this._detailsPanel.ResumeLayout(false);
            this._popupFolderDetail.ResumeLayout(false);
            this._popupSearchDetail.ResumeLayout(false);
            this._popupHistoryDetail.ResumeLayout(false);
            this._popupSmartTagsDetail.ResumeLayout(false);
            this._popupProjectDetail.ResumeLayout(false);
            this._popupDescription.ResumeLayout(false);
            this._popupFolderTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
