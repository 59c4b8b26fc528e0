/*
 * Holds the state of a COM-visible Windows Forms dialog. It has three groups: string constants,
 * fields for the web view, the details view, the current folder and helper dialogs, and the menus,
 * toolbars, lists, splitters, panels and web browsers that make up the window. Nothing here runs.
 * The fields only carry starting values, so any reference-typed field without an initializer is
 * null until something assigns it. Because the class is marked ComVisible(true), COM clients can
 * reach its public members as well as .NET code.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace MineVio
{
	[ComVisible(true)]
	public partial class MozartDialog : System.Windows.Forms.Form
	{
        #region Constants
        // these are constants that are used in manipulating the folder path string
        //  Folder path string is a list of all the folders to get to the current.
        private const string FOLDER_PATH_DELIM = @"\";
        // used to cancel the navigateComplete work, if the user has already selected
        // another report/navigated away from the current page
        private const string WEB_CANCELING = "Canceling";
        /// <summary>
        /// Being private const, these literals are substituted into each use inside this class at
        /// compile time. Every use therefore shares exactly one spelling. Ordinal string comparison
        /// is case-sensitive, so a match against any of them depends on the exact casing written
        /// here.
        /// </summary>
        private const string WEB_SAVE_SUCCESS = "divSaveSuccess";
        private const string WEB_SAVE_CONFIRMATION = "saveConfirmation";
        private const string WEB_ERROR = "evrelorWeb_error";
        private const string PAGE_NAME = "report";
        #endregion
        #region Private Member Variables
        /// <summary>
        /// An object from the OfficeAdapters namespace with no initializer. It is null until
        /// assigned, so every use needs it set first.
        /// </summary>
        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// WebBrowser wraps a native browser control and implements IDisposable. This field has no
        /// initializer and is null until a browser is assigned.
        /// </summary>
        private System.Windows.Forms.WebBrowser _verifyServerBrowser;
        /// <summary>
        /// A second standalone WebBrowser, separate from _verifyServerBrowser and from _detailsWeb
        /// in the layout fields below. Each instance keeps its own document and navigation state,
        /// so navigating one leaves the others unchanged.
        /// </summary>
        private System.Windows.Forms.WebBrowser _setFolderBrowser;

        // we will render the log in window in our browser object
        private string _webURL = "";			// this is the URL to navigate the web browser (to logInInput.asp)
        /// <summary>
        /// The initializer makes the starting value explicit. Without it the field would hold the
        /// enum's zero value, which need not be enumWebDefault.
        /// </summary>
        private OfficeAdapters.EnumWebViews _webView = OfficeAdapters.EnumWebViews.enumWebDefault;		// this control the state of the browser object (initialized by a NavigateComplete
        // this object holds the history of the user's used reports
        private BelraBex.HistoryItems _historyItems = null;

        // used initially to create the structure of the Folder Tree. This is the place holder
        // for "magic folders" found at the project level like Auto Saved Reports
        private string _dummyNodeName = "Obtaining Folders";
        /// <summary>
        /// Starts false. The explicit initializer matches the bool default and shows the intended
        /// starting state at the declaration.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Both details view fields start at enumViewDefault, so they compare equal until one
        /// changes. As with _webView, leaving out the initializer would give the enum's zero value
        /// instead.
        /// </summary>
        private EnumDetailsView _currentDetailsView = EnumDetailsView.enumViewDefault;
        /// <summary>
        /// A BelraBex folder object with no initializer. It is null until a folder is assigned, so
        /// a read before the first assignment needs a null check.
        /// </summary>
        private BelraBex.Folder _currentFolder;
        /// <summary>
        /// No initializer, so this starts as null, not as an empty string like _webURL and
        /// _dialogCaptionRoot. string.IsNullOrEmpty treats both of those starting states as unset.
        /// </summary>
        private string _cookieFolderID;
        /// <summary>
        /// EnumDetailsView is a value type. Assigning _currentDetailsView to this field copies the
        /// value, so later changes to one field do not affect the other.
        /// </summary>
        private EnumDetailsView _originalDetailsView = EnumDetailsView.enumViewDefault;
        /// <summary>
        /// Null until a SmartTagAliasDialog is created and stored here. A form shown modelessly
        /// with Show is disposed when it closes, so reusing this reference after that point needs a
        /// fresh instance.
        /// </summary>
        private SmartTagAliasDialog _aliasDialog;
        /// <summary>
        /// Explicitly null, the same as the default. The search dialog exists only once something
        /// assigns it.
        /// </summary>
        private SearchDialog _searchDialog = null;
        /// <summary>
        /// Starts as an empty string rather than null. Members such as Length can be called on it
        /// without a null check, and concatenating it adds no text to a caption.
        /// </summary>
        private string _dialogCaptionRoot = "";
        /// <summary>
        /// A WaitDialog reference that stays null until assigned. Like the other dialog fields, it
        /// is a Form, so it must be created before Show or Close can be called on it.
        /// </summary>
        private WaitDialog _waitWebLoadDialog;
        /// <summary>
        /// Holds a Cursor reference and is null until assigned. Cursor objects are shared
        /// references, so storing one here copies no cursor data.
        /// </summary>
        private Cursor _originalCursor;
        /// <summary>
        /// A DelegateShowWeb delegate with no initializer. Invoking it while it is still null
        /// throws NullReferenceException. Passing it to Control.Invoke or BeginInvoke runs its
        /// target on the thread that owns the form's handle.
        /// </summary>
        private DelegateShowWeb _showWebPageDelegate;
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// MenuStrip for the top-level menus declared below, such as _fileMenu, _editMenu and
        /// _viewMenu. A ToolStripMenuItem appears only after it is added to the Items of a strip or
        /// the DropDownItems of a parent item.
        /// </summary>
        private System.Windows.Forms.MenuStrip _mainMenu;
        /// <summary>
        /// ToolStrip for the toolbar buttons, split buttons and separators declared further down.
        /// Each item field stays null until its object is created.
        /// </summary>
        private System.Windows.Forms.ToolStrip _mainToolBar;
        /// <summary>
        /// Uses the older StatusBar control rather than a StatusStrip. Its sections are
        /// StatusBarPanel objects, and they appear only when the bar's ShowPanels property is true.
        /// With ShowPanels false, the bar shows only its own Text.
        /// </summary>
        private System.Windows.Forms.StatusBar _statusBar;
        private System.Windows.Forms.ToolStripMenuItem _fileMenu;
        private System.Windows.Forms.ToolStripMenuItem _viewMenu;
        private System.Windows.Forms.ToolStripMenuItem _toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenu;
        private System.Windows.Forms.ToolStripMenuItem _helpMenu;
        private System.Windows.Forms.ToolStripButton _connectButton;
        private System.Windows.Forms.ToolStripMenuItem _fileMenuHide;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuMyReports;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSharedReports;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuHistoryList;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuProjects;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSmartTags;
        private System.Windows.Forms.ToolStripMenuItem _toolsMenuOptions;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuAbout;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuShowShortcut;
        /// <summary>
        /// StatusBarPanel objects for project source, project, login ID and, further down, folder.
        /// Each panel's Text appears in its own section of _statusBar, in the order the panels sit
        /// in the Panels collection rather than the order of these declarations.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel _statusPanelProjectSource;
        private System.Windows.Forms.StatusBarPanel _statusPanelProject;
        private System.Windows.Forms.StatusBarPanel _statusPanelLoginID;
        private System.Windows.Forms.ToolStripButton _helpButton;
        /// <summary>
        /// Each ListView lays out its items by its View property. ColumnHeader objects, like those
        /// declared below, are drawn only when View is Details.
        /// </summary>
        private System.Windows.Forms.ListView _shortcutsList;
        /// <summary>
        /// A RichTextBox's Text and Rtf properties reflect the same content. Setting plain Text
        /// replaces the content and drops any earlier formatting.
        /// </summary>
        private System.Windows.Forms.RichTextBox _descriptionText;
        /// <summary>
        /// A TreeNode can belong to only one tree position at a time. Adding a node that is already
        /// in a collection throws ArgumentException, so moving a node means removing it first.
        /// </summary>
        private System.Windows.Forms.TreeView _folderTree;
        /// <summary>
        /// A Splitter resizes the docked control that comes just before it in the docking order.
        /// Reordering the tree, panels or lists around these three splitters changes which control
        /// each one resizes.
        /// </summary>
        private System.Windows.Forms.Splitter _shortcutsSplitter;
        private System.Windows.Forms.Panel _foldersDetailsPanel;
        private System.Windows.Forms.Splitter _detailsSplitter;
        private System.Windows.Forms.Splitter _foldersTreeSplitter;
        /// <summary>
        /// A Panel container. Child controls docked to Fill inside it share the same client area,
        /// and the one at the front of the z-order covers the others while they are all visible.
        /// </summary>
        private System.Windows.Forms.Panel _detailsPanel;
        /// <summary>
        /// Separate ListView instances for search, history, projects and smart tags, plus
        /// _detailsFolder below. Each keeps its own Items, Columns, selection and sort state.
        /// </summary>
        private System.Windows.Forms.ListView _detailsSearch;
        private System.Windows.Forms.ListView _detailsHistory;
        private System.Windows.Forms.ListView _detailsProjects;
        private System.Windows.Forms.ListView _detailsSmartTags;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuShowDesc;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuReportInfo;
        /// <summary>
        /// A column's position in the Columns collection decides which SubItem it shows. Column 0
        /// shows SubItems[0], which is the item's Text, and column 1 shows SubItems[1]. A row with
        /// only two SubItems leaves a third column blank.
        /// </summary>
        private System.Windows.Forms.ColumnHeader _detailsProjectsColProjName;
        private System.Windows.Forms.ListView _detailsFolder;
        /// <summary>
        /// The folder list's column fields are spread through this list. Their display order comes
        /// from the order they are added to Columns, not from the order they are declared.
        /// </summary>
        private System.Windows.Forms.ColumnHeader _detailsFolderColName;
        private System.Windows.Forms.ColumnHeader _detailsFolderColType;
        /// <summary>
        /// A ListView draws LargeImageList images in LargeIcon view and SmallImageList images in
        /// SmallIcon, List and Details views. An item's ImageIndex therefore picks from whichever
        /// list the current view uses, and an index past the end of that list shows no image.
        /// </summary>
        private System.Windows.Forms.ImageList _imageListSmall;
        private System.Windows.Forms.ImageList _imageListLarge;
        private System.Windows.Forms.ColumnHeader _detailsHistoryColName;
        private System.Windows.Forms.ColumnHeader _detailsHistoryColStatus;
        private System.Windows.Forms.ColumnHeader _detailsHistoryColCreationTime;
        private System.Windows.Forms.ColumnHeader _detailsHistoryColFinishTime;
        private System.Windows.Forms.StatusBarPanel _statusPanelFolder;
        private System.Windows.Forms.ColumnHeader _detailsProjectsColSourceName;
        private System.Windows.Forms.ColumnHeader _detailsFolderColModTime;
        private System.Windows.Forms.ColumnHeader _detailsFolderColOwner;
        private System.Windows.Forms.ColumnHeader _detailsFolderColAccess;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColType;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColSource;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColProject;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColLoginID;
        private System.Windows.Forms.ColumnHeader _detailsProjectsColLoginID;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuShowFolderTree;
        private System.Windows.Forms.ToolStripMenuItem _editMenu;
        private System.Windows.Forms.ToolStripMenuItem _editMenuDelete;
        private System.Windows.Forms.ToolStripButton _folderUpButton;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunReport;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToHistory;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToChart;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToPivotTable;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToPivotChart;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunFlattened;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRefreshReport;
        private System.Windows.Forms.ToolStripMenuItem _smartTagsMenu;
        private System.Windows.Forms.ToolStripMenuItem _smartTagsMenuReport;
        private System.Windows.Forms.ToolStripMenuItem _smartTagsMenuAliasReport;
        private System.Windows.Forms.ToolStripMenuItem _smartTagsMenuProject;
        private System.Windows.Forms.ToolStripMenuItem _smartTagsMenuAliasProject;
        private System.Windows.Forms.ToolStripButton _searchButton;
        /// <summary>
        /// HelpProvider supplies help when the user presses F1 on a control. It uses the help
        /// namespace, keyword and navigator set for that control through the provider.
        /// </summary>
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToGrid;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuFormatReportResult;
        private System.Windows.Forms.ToolStripButton _refreshButton;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuFolderUp;
        private System.Windows.Forms.ToolStripButton _deleteButton;
        /// <summary>
        /// A ContextMenuStrip opens when the control whose ContextMenuStrip property refers to it
        /// is right-clicked. Each popup below has its own item fields, separate from main menu
        /// items with matching names, because a ToolStripItem sits in only one strip at a time.
        /// Adding it to a second strip removes it from the first.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _popupShortcuts;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsShow;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsMyReports;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsSharedReports;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsReportInfo;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsProjects;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsSmartTags;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsHistoryList;
        private System.Windows.Forms.ContextMenuStrip _popupFolderTree;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderTreeShow;
        private System.Windows.Forms.ContextMenuStrip _popupDescription;
        private System.Windows.Forms.ToolStripMenuItem _popupDescriptionShowDesc;
        /// <summary>
        /// Folder, history, project and smart tag popups are separate ContextMenuStrip objects.
        /// Each control can point to a different one, and their items' Enabled and Visible states
        /// are set per instance.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _popupFolderDetail;
        private System.Windows.Forms.ContextMenuStrip _popupHistoryDetail;
        private System.Windows.Forms.ContextMenuStrip _popupProjectDetail;
        private System.Windows.Forms.ContextMenuStrip _popupSmartTagsDetail;
        private System.Windows.Forms.ToolStripMenuItem _popupSmartTagsDetailDelete;
        private System.Windows.Forms.ToolStripMenuItem _popupSmartTagsDetailRefreshView;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuRefreshView;
        private System.Windows.Forms.ToolStripMenuItem _popupProjectDetailConnect;
        private System.Windows.Forms.ToolStripMenuItem _popupProjectDetailSmartTagProject;
        private System.Windows.Forms.ToolStripMenuItem _popupProjectDetailSmartTagAliasProject;
        private System.Windows.Forms.ToolStripMenuItem _popupProjectDetailRefreshView;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunReport;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToGrid;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToChart;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToPivotTable;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToPivotChart;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunFlattened;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRefreshView;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunReport;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToHistory;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToGrid;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToChart;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToPivotTable;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunFlattened;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToPivotChart;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRefreshView;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuHideDialog;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailSmartTagReport;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailSmartTagAliasReport;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailSmartTagReport;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailSmartTagAliasReport;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuGoToResult;
        private System.Windows.Forms.ToolStripMenuItem _fileMenuDisconnectProjectSource;
        private System.Windows.Forms.ToolStripMenuItem _fileMenuDisconnectProject;
        private System.Windows.Forms.ToolStripMenuItem _popupProjectDetailDisconnectProject;
        private System.Windows.Forms.ColumnHeader _detailsSearchColName;
        private System.Windows.Forms.ColumnHeader _detailsSearchColType;
        private System.Windows.Forms.ColumnHeader _detailsSearchColModTime;
        private System.Windows.Forms.ColumnHeader _detailsSearchColOwner;
        private System.Windows.Forms.ColumnHeader _detailsSearchColAccess;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSearchResults;
        /// <summary>
        /// The search popup repeats many run and smart tag entries from the folder popup as its own
        /// ToolStripMenuItem objects. A Click handler attached to one of these objects is not
        /// attached to its counterpart.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _popupSearchDetail;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunReport;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToHistory;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToGrid;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToChart;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToPivotTable;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToPivotChart;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunFlattened;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailSmartTagReport;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailSmartTagAliasReport;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailNewSearch;
        private System.Windows.Forms.ColumnHeader _detailsSearchColFolder;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColObjectName;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColSmartTag;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailGotoFolder;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuGotoFolder;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailGotoFolder;
        /// <summary>
        /// A third ImageList, apart from the small and large lists. Each ImageList has its own
        /// ImageSize, and every image added to it is scaled to that size.
        /// </summary>
        private System.Windows.Forms.ImageList _imageListShortcuts;
        private System.Windows.Forms.ToolStripButton _myReports;
        private System.Windows.Forms.ToolStripButton _sharedReports;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuFolderView;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSearchResultsView;
        /// <summary>
        /// Four items per view submenu, matching the ListView View values LargeIcon, SmallIcon,
        /// List and Details. Checking one item does not uncheck the others, because a
        /// ToolStripMenuItem keeps its Checked state on its own.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _viewMenuFolderViewLargeIcons;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuFolderViewSmallIcons;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuFolderViewList;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuFolderViewDetails;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSearchResultsViewLargeIcons;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSearchResultsViewSmallIcons;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSearchResultsViewList;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuSearchResultsViewDetails;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuCurrentFolder;
        private System.Windows.Forms.ColumnHeader _detailsProjectsColAuthMode;
        private System.Windows.Forms.ColumnHeader _detailsProjectsColServerName;
        private System.Windows.Forms.ToolStripMenuItem _editMenuClear;
        private System.Windows.Forms.ColumnHeader _detailsProjectsColConnected;
        private System.Windows.Forms.ToolStripMenuItem _fileMenuConnectToNewProject;
        private System.Windows.Forms.ToolStripMenuItem _fileMenuConnectProject;
        private System.Windows.Forms.ToolStripMenuItem _editMenuProperties;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailCancel;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuCancelHistoryItem;
        private System.Windows.Forms.ToolStripMenuItem _popupSmartTagsDetailProperties;
        private System.Windows.Forms.ToolStripMenuItem _popupShortcutsSearchResults;
        private System.Windows.Forms.ToolStripMenuItem _toolsMenuSearch;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWeb;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWebServices;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWebNews;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWebEvents;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWebSupport;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWebHome;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuEVRELOROnWebMozart;
        private System.Windows.Forms.ColumnHeader _detailsFolderColDesc;
        private System.Windows.Forms.ColumnHeader _detailsProjectsColDesc;
        private System.Windows.Forms.ColumnHeader _detailsSearchColDesc;
        private System.Windows.Forms.ColumnHeader _detailsHistoryColDesc;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToOutline;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToOutline;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToOutline;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToOutline;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToGridChart;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToGridChart;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToGridChart;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToGridChart;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToPivotTablePivotChart;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToCSVGrid;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToPivotTablePivotChart;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToCSVGrid;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToPivotTablePivotChart;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToCSVGrid;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToPivotTablePivotChart;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToCSVGrid;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColServer;
        private System.Windows.Forms.ColumnHeader _detailsSmartTagColAuthMode;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuReadMe;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuReExecuteReport;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRePromptReport;
        private System.Windows.Forms.ToolStripButton _rePromptButton;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuCreateReport;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuCreateDocument;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuEdit;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailEdit;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailEdit;
        private System.Windows.Forms.ToolStripMenuItem _documentMenu;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuReExecute;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuRePrompt;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuClearAll;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuDeleteAll;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuClearPromptAnswers;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuUserGuide;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToFlash;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToFlash;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToFlash;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToFlash;
        /// <summary>
        /// A ReportInfoControl, the one custom control type among the layout fields. Like the
        /// framework controls around it, it is null until created.
        /// </summary>
        private ReportInfoControl _detailsReportInfo;
        /// <summary>
        /// A third WebBrowser, this one among the layout fields. A WebBrowser raises
        /// DocumentCompleted once per frame as well as for the top-level page, so a handler
        /// attached to that event can run more than once per navigation.
        /// </summary>
        private System.Windows.Forms.WebBrowser _detailsWeb;
        private System.Windows.Forms.ToolStripMenuItem _documentMenuClearDataAll;
        private System.Windows.Forms.ToolStripMenuItem _editMenuClearAll;
        private System.Windows.Forms.ToolStripMenuItem _editMenuClearData;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToPDF;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToPDF;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToPDF;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToPDF;
        private System.Windows.Forms.ToolStripMenuItem _helpMenuWebLink;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToCustomFlash;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToCustomFlash;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToCustomFlash;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToCustomFlash;
        private System.Windows.Forms.ToolStripMenuItem _toolsMenuChangePassword;
        private System.Windows.Forms.ToolStripMenuItem _viewMenuNotes;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailNotes;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailNotes;
        private System.Windows.Forms.ToolStripMenuItem _reportsMenuRunToViewMode;
        private System.Windows.Forms.ToolStripMenuItem _popupFolderDetailRunToViewMode;
        private System.Windows.Forms.ToolStripMenuItem _popupSearchDetailRunToViewMode;
        private System.Windows.Forms.ToolStripMenuItem _popupHistoryDetailRunToViewMode;
        /// <summary>
        /// Declared with the short type name, which the System.Windows.Forms using directive
        /// resolves to the same ToolStripButton type as the fully qualified fields above.
        /// </summary>
        private ToolStripButton _editButton;
        /// <summary>
        /// A ToolStripSeparator draws a dividing line and takes no input. Its place is set by its
        /// index in the owning Items collection, not by the number in its name.
        /// </summary>
        private ToolStripSeparator _toolBarSep1;
        private ToolStripSeparator _toolBarSep2;
        private ToolStripSeparator _toolBarSep2_5;
        private ToolStripSeparator _toolBarSep2_6;
        private ToolStripSeparator _toolBarSep7;
        private ToolStripSeparator _toolBarSep8;
        private ToolStripSeparator _toolBarSep9;
        private ToolStripSeparator _toolBarSep10;
        private ToolStripSeparator _toolBarSep11;
        private ToolStripSeparator _fileMenuSep1;
        private ToolStripSeparator _fileMenuSep2;
        private ToolStripSeparator _fileMenuSep3;
        private ToolStripSeparator _editMenuSep1;
        private ToolStripSeparator _viewMenuSep1;
        private ToolStripSeparator _viewMenuSep2;
        private ToolStripSeparator _viewMenuSep3;
        private ToolStripSeparator _viewMenuSep4;
        private ToolStripSeparator _viewMenuSep5;
        private ToolStripSeparator _viewMenuSep6;
        private ToolStripSeparator _viewMenuSep7;
        private ToolStripSeparator _viewMenuSep8;
        private ToolStripSeparator _viewMenuSep9;
        private ToolStripSeparator _toolsMenuSep1;
        private ToolStripSeparator _reportsMenuSep1;
        private ToolStripSeparator _reportsMenuSep2;
        private ToolStripSeparator _reportsMenuSep3;
        private ToolStripSeparator _reportsMenuSep4;
        private ToolStripSeparator _reportsMenuSep5;
        private ToolStripSeparator _reportsMenuSep6;
        private ToolStripSeparator _reportsMenuSep7;
        private ToolStripSeparator _reportsMenuSep8;
        private ToolStripSeparator _reportsMenuSep9;
        private ToolStripSeparator _documentMenuSep1;
        private ToolStripSeparator _documentMenuSep2;
        private ToolStripSeparator _smartTagsMenuSep1;
        private ToolStripSeparator _helpMenuSep1;
        private ToolStripSeparator _helpMenuSep2;
        private ToolStripSeparator _helpMenuSep3;
        private ToolStripSeparator _popupShortcutsSep1;
        private ToolStripSeparator _popupShortcutsSep2;
        private ToolStripSeparator _popupShortcutsSep3;
        private ToolStripSeparator _popupShortcutsSep4;
        private ToolStripSeparator _popupShortcutsSep5;
        private ToolStripSeparator _popupSmartTagsDetailSep1;
        private ToolStripSeparator _popupSmartTagsDetailSep2;
        private ToolStripSeparator _popupProjectDetailSep1;
        private ToolStripSeparator _popupProjectDetailSep2;
        private ToolStripSeparator _popupFolderDetailSep1;
        private ToolStripSeparator _popupFolderDetailSep2;
        private ToolStripSeparator _popupFolderDetailSep3;
        private ToolStripSeparator _popupFolderDetailSep4;
        private ToolStripSeparator _popupFolderDetailSep5;
        private ToolStripSeparator _popupFolderDetailSep6;
        private ToolStripSeparator _popupFolderDetailSep7;
        private ToolStripSeparator _popupFolderDetailSep8;
        private ToolStripSeparator _popupFolderDetailSep9;
        private ToolStripSeparator _popupSearchDetailSep1;
        private ToolStripSeparator _popupSearchDetailSep2;
        private ToolStripSeparator _popupSearchDetailSep3;
        private ToolStripSeparator _popupSearchDetailSep4;
        private ToolStripSeparator _popupSearchDetailSep5;
        private ToolStripSeparator _popupSearchDetailSep6;
        private ToolStripSeparator _popupSearchDetailSep7;
        private ToolStripSeparator _popupSearchDetailSep8;
        private ToolStripSeparator _popupSearchDetailSep9;
        private ToolStripSeparator _popupHistoryDetailSep1;
        private ToolStripSeparator _popupHistoryDetailSep2;
        private ToolStripSeparator _popupHistoryDetailSep3;
        private ToolStripSeparator _popupHistoryDetailSep4;
        private ToolStripSeparator _popupHistoryDetailSep5;
        private ToolStripSeparator _popupHistoryDetailSep6;
        private ToolStripSeparator _popupHistoryDetailSep7;
        private ToolStripSeparator _helpMenuEVRELOROnWebSep1;
        private ToolStripSeparator _helpMenuEVRELOROnWebSep2;
        private ToolStripSeparator _helpMenuEVRELOROnWebSep3;
        /// <summary>
        /// Collaboration menu and its items, including a designer-named separator. These follow the
        /// same rule as the other menus: each appears only once it is added to a parent item's
        /// DropDownItems.
        /// </summary>
        private ToolStripMenuItem _collaborationMenu;
        private ToolStripMenuItem _packageMenuCollaboration;
        private ToolStripMenuItem _extractMenuCollaboration;
        /// <summary>
        /// Keeps a designer default name, unlike the prefixed separators around it. Renaming it
        /// changes every reference to the field.
        /// </summary>
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem _packageWizardMenuCollaboration;
        /// <summary>
        /// A ToolStripSplitButton has a button part and a drop-down arrow. Clicking the button part
        /// raises ButtonClick, while items in its DropDownItems, such as the two declared next,
        /// raise their own Click events.
        /// </summary>
        private ToolStripSplitButton _newReport;
        private ToolStripMenuItem _newReportReport;
        private ToolStripMenuItem _newReportTemplate;
        private ToolStripSplitButton _newDocument;
        private ToolStripMenuItem _newDocumentDocument;
        private ToolStripMenuItem _newDocumentTemplate;
        /// <summary>
        /// _runButton is another split button. The _runButton fields that follow are menu items and
        /// separators of the kind such a drop-down holds, each with its own Click event apart from
        /// the button's ButtonClick.
        /// </summary>
        private ToolStripSplitButton _runButton;
        private ToolStripMenuItem _runButtonReport;
        private ToolStripMenuItem _runButtonHistory;
        private ToolStripSeparator _runButtonSep1;
        private ToolStripMenuItem _runButtonGrid;
        private ToolStripMenuItem _runButtonChart;
        private ToolStripMenuItem _runButtonGridChart;
        private ToolStripMenuItem _runButtonOutline;
        private ToolStripSeparator _runButtonSep2;
        private ToolStripMenuItem _runButtonPivotTable;
        private ToolStripMenuItem _runButtonPivotChart;
        private ToolStripMenuItem _runButtonPivotTablePivotChart;
        private ToolStripSeparator _runButtonSep3;
        private ToolStripMenuItem _runButtonFlattened;
        private ToolStripMenuItem _runButtonQuickGrid;
        private ToolStripMenuItem _runButtonPDF;
        private ToolStripMenuItem _runButtonCustomFlash;
        private ToolStripSeparator _runButtonSep4;
        private ToolStripMenuItem _runButtonViewMode;
        private ToolStripMenuItem _runButtonFlashMode;
        /// <summary>
        /// The rename, delete and mark read or unread popup items are separate objects from the
        /// _editMenu items with matching names. Enabled or Checked state set on one set is not seen
        /// on the other.
        /// </summary>
        private ToolStripMenuItem _popupHistoryDetailRename;
        private ToolStripMenuItem _popupHistoryDetailDelete;
        private ToolStripMenuItem _popupHistoryDetailMarkRead;
        private ToolStripMenuItem _popupHistoryDetailMarkUnread;
        private ToolStripSeparator _popupHistoryDetailSep5_2;
        private ToolStripSeparator _popupHistoryDetailSep5_4;
        private ToolStripMenuItem _editMenuRename;
        private ToolStripSeparator _editMenuSep2;
        private ToolStripMenuItem _editMenuMarkRead;
        private ToolStripMenuItem _editMenuMarkUnread;
        private ToolStripSeparator _editMenuSep3;
        private ToolStripSeparator _helpMenuEVRELOROnWebSep1_5;
        private ToolStripMenuItem _helpMenuEVRELOROnWebForums;
        private ToolStripMenuItem _reportsMenuHideDialogAfterNavigate;
        /// <summary>
        /// A submenu item. The entries that follow appear under it only when added to its
        /// DropDownItems, and a submenu with no items shows no drop-down arrow.
        /// </summary>
        private ToolStripMenuItem _popupFolderDetailNew;
        private ToolStripMenuItem _popupFolderDetailNewReport;
        private ToolStripMenuItem _popupFolderDetailNewReportFromTemplate;
        private ToolStripSeparator _popupFolderDetailNewSep1;
        private ToolStripMenuItem _popupFolderDetailNewDocument;
        private ToolStripMenuItem _popupFolderDetailNewDocumentFromTemplate;
        private ToolStripMenuItem _helpMenuSocial;
        private ToolStripMenuItem _helpMenuSocialBlog;
        private ToolStripMenuItem _helpMenuSocialFacebook;
        private ToolStripMenuItem _helpMenuSocialLinkedIn;
        private ToolStripMenuItem _helpMenuSocialPodcast;
        private ToolStripMenuItem _helpMenuSocialTwitter;
        private ToolStripMenuItem _helpMenuSocialYouTube;
        private ToolStripMenuItem _fileMenuNew;
        private ToolStripMenuItem _fileMenuNewReport;
        private ToolStripMenuItem _fileMenuNewReportFromTemplate;
        private ToolStripSeparator _fileMenuNewSep1;
        private ToolStripMenuItem _fileMenuNewDocument;
        private ToolStripMenuItem _fileMenuNewDocumentFromTemplate;
        private ToolStripSeparator _fileMenuNewSep2;
        private ToolStripMenuItem _fileMenuNewPrompt;
        private ToolStripMenuItem _fileMenuNewFilter;
        private ToolStripMenuItem _helpMenuEVRELOROnWebEducation;
        private ToolStripSeparator _popupFolderDetailNewSep2;
        private ToolStripMenuItem _popupFolderDetailNewPrompt;
        private ToolStripMenuItem _popupFolderDetailNewFilter;
        /// <summary>
        /// Plain ToolStripButtons, unlike the _newReport and _newDocument split buttons. They raise
        /// only Click and have no drop-down of their own.
        /// </summary>
        private ToolStripButton _newPrompt;
        private ToolStripButton _newFilter;
        private ToolStripSeparator _toolBarSep2_55;
        private ToolStripSeparator _fileMenuNewSep3;
        private ToolStripMenuItem _fileMenuNewFolder;
        private ToolStripSeparator _editMenuSep4;
        private ToolStripMenuItem _editMenuCreateShortcut;
        private ToolStripSeparator _editMenuSep5;
        private ToolStripMenuItem _editMenuSelectAll;
        private ToolStripMenuItem _editMenuInvertSelection;
        private ToolStripSeparator _editMenuSep6;
        /// <summary>
        /// Cut, copy and paste are plain menu items with no clipboard behavior of their own. A
        /// ToolStripMenuItem only raises Click, and ShortcutKeys, if set, trigger that same Click.
        /// </summary>
        private ToolStripMenuItem _editMenuCut;
        private ToolStripMenuItem _editMenuCopy;
        private ToolStripMenuItem _editMenuPaste;
        private ToolStripSeparator _popupFolderDetailNewSep3;
        private ToolStripMenuItem _popupFolderDetailNewFolder;
        private ToolStripSeparator _popupFolderDetailSep10;
        private ToolStripMenuItem _popupFolderDetailCreateShortcut;
        /// <summary>
        /// The last of the layout fields. Disposing the IContainer held in components disposes
        /// every component added to it, which includes non-control components such as an ImageList
        /// or HelpProvider when they are placed there.
        /// </summary>
        private ToolStripMenuItem _helpMenuEVRELOROnWebKnowledgeBase;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
