using System;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace BelraBex
{
	/// <summary>
	/// The settings the add-in keeps beyond IMOIConfigOptions: dialog positions and column widths,
	/// toolbar positions, last connection, menus and buttons. Each is stored under its
	/// ConfigOptionNames key, with its ConfigOptionDefaults default until the settings are loaded.
	/// </summary>
	public partial class ConfigOptions : System.ComponentModel.Component, IMOIConfigOptions
	{
		#region Add-in properties
		/// <summary>Gets or sets the "Main Dialog X" setting.</summary>
		internal static int MainDialogX { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_X, ConfigOptionDefaults.MAIN_DIALOG_X); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Main Dialog Y" setting.</summary>
		internal static int MainDialogY { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_Y, ConfigOptionDefaults.MAIN_DIALOG_Y); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Main Dialog Width" setting.</summary>
		internal static int MainDialogWidth { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_WIDTH, ConfigOptionDefaults.MAIN_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Main Dialog Height" setting.</summary>
		internal static int MainDialogHeight { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_HEIGHT, ConfigOptionDefaults.MAIN_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Main Dialog Shortcut Bar Width" setting.</summary>
		internal static int MainDialogShortcutBarWidth { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_SHORTCUT_BAR_WIDTH, ConfigOptionDefaults.MAIN_DIALOG_SHORTCUT_BAR_WIDTH); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_SHORTCUT_BAR_WIDTH, value); } }
		/// <summary>Gets or sets the "Main Dialog Folder Tree Width" setting.</summary>
		internal static int MainDialogFolderTreeWidth { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_FOLDER_TREE_WIDTH, ConfigOptionDefaults.MAIN_DIALOG_FOLDER_TREE_WIDTH); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_FOLDER_TREE_WIDTH, value); } }
		/// <summary>Gets or sets the "Main Dialog Folder View Column Widths" setting.</summary>
		internal static string MainDialogFolderViewColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_FOLDER_VIEW_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_FOLDER_VIEW_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_FOLDER_VIEW_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog History View Column Widths" setting.</summary>
		internal static string MainDialogHistoryViewColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_HISTORY_VIEW_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_HISTORY_VIEW_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_HISTORY_VIEW_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Projects View Column Widths" setting.</summary>
		internal static string MainDialogProjectsViewColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_PROJECTS_VIEW_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_PROJECTS_VIEW_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_PROJECTS_VIEW_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Reports View Access Column Widths" setting.</summary>
		internal static string MainDialogReportsViewAccessColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_ACCESS_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_REPORTS_VIEW_ACCESS_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_ACCESS_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Reports View Excel Column Widths" setting.</summary>
		internal static string MainDialogReportsViewExcelColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_EXCEL_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_REPORTS_VIEW_EXCEL_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_EXCEL_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Reports View PowerPoint Column Widths" setting.</summary>
		internal static string MainDialogReportsViewPowerPointColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_POWERPOINT_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_REPORTS_VIEW_POWERPOINT_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_POWERPOINT_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Reports View Word Column Widths" setting.</summary>
		internal static string MainDialogReportsViewWordColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_WORD_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_REPORTS_VIEW_WORD_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_REPORTS_VIEW_WORD_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Search View Column Widths" setting.</summary>
		internal static string MainDialogSearchViewColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_SEARCH_VIEW_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_SEARCH_VIEW_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_SEARCH_VIEW_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Main Dialog Smart Tags View Column Widths" setting.</summary>
		internal static string MainDialogSmartTagsViewColumnWidths { get { return GetValue(ConfigOptionNames.MAIN_DIALOG_SMART_TAGS_VIEW_COLUMN_WIDTHS, ConfigOptionDefaults.MAIN_DIALOG_SMART_TAGS_VIEW_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.MAIN_DIALOG_SMART_TAGS_VIEW_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Search Dialog X" setting.</summary>
		internal static int SearchDialogX { get { return GetValue(ConfigOptionNames.SEARCH_DIALOG_X, ConfigOptionDefaults.SEARCH_DIALOG_X); } set { SetValue(ConfigOptionNames.SEARCH_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Search Dialog Y" setting.</summary>
		internal static int SearchDialogY { get { return GetValue(ConfigOptionNames.SEARCH_DIALOG_Y, ConfigOptionDefaults.SEARCH_DIALOG_Y); } set { SetValue(ConfigOptionNames.SEARCH_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Close After Search" setting.</summary>
		internal static bool CloseAfterSearch { get { return GetValue(ConfigOptionNames.SEARCH_DIALOG_CLOSE_AFTER_SEARCH, ConfigOptionDefaults.SEARCH_DIALOG_CLOSE_AFTER_SEARCH); } set { SetValue(ConfigOptionNames.SEARCH_DIALOG_CLOSE_AFTER_SEARCH, value); } }
		/// <summary>Gets or sets the "Show Advanced Search" setting.</summary>
		internal static bool ShowAdvancedSearch { get { return GetValue(ConfigOptionNames.SEARCH_DIALOG_SHOW_ADVANCED_SEARCH, ConfigOptionDefaults.SEARCH_DIALOG_SHOW_ADVANCED_SEARCH); } set { SetValue(ConfigOptionNames.SEARCH_DIALOG_SHOW_ADVANCED_SEARCH, value); } }
		/// <summary>Gets or sets the "Report List Dialog X" setting.</summary>
		internal static int ReportListDialogX { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_X, ConfigOptionDefaults.REPORT_LIST_DIALOG_X); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Report List Dialog Y" setting.</summary>
		internal static int ReportListDialogY { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_Y, ConfigOptionDefaults.REPORT_LIST_DIALOG_Y); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Report List Dialog Width" setting.</summary>
		internal static int ReportListDialogWidth { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_WIDTH, ConfigOptionDefaults.REPORT_LIST_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Report List Dialog Height" setting.</summary>
		internal static int ReportListDialogHeight { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_HEIGHT, ConfigOptionDefaults.REPORT_LIST_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Report List Dialog Access Column Widths" setting.</summary>
		internal static string ReportListDialogAccessColumnWidths { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_ACCESS_COLUMN_WIDTHS, ConfigOptionDefaults.REPORT_LIST_DIALOG_ACCESS_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_ACCESS_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Report List Dialog Excel Column Widths" setting.</summary>
		internal static string ReportListDialogExcelColumnWidths { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_EXCEL_COLUMN_WIDTHS, ConfigOptionDefaults.REPORT_LIST_DIALOG_EXCEL_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_EXCEL_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Report List Dialog PowerPoint Column Widths" setting.</summary>
		internal static string ReportListDialogPowerPointColumnWidths { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_POWERPOINT_COLUMN_WIDTHS, ConfigOptionDefaults.REPORT_LIST_DIALOG_POWERPOINT_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_POWERPOINT_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Report List Dialog Word Column Widths" setting.</summary>
		internal static string ReportListDialogWordColumnWidths { get { return GetValue(ConfigOptionNames.REPORT_LIST_DIALOG_WORD_COLUMN_WIDTHS, ConfigOptionDefaults.REPORT_LIST_DIALOG_WORD_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.REPORT_LIST_DIALOG_WORD_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Page Select Dialog X" setting.</summary>
		internal static int PageSelectDialogX { get { return GetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_X, ConfigOptionDefaults.PAGE_SELECT_DIALOG_X); } set { SetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Page Select Dialog Y" setting.</summary>
		internal static int PageSelectDialogY { get { return GetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_Y, ConfigOptionDefaults.PAGE_SELECT_DIALOG_Y); } set { SetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Page Select Dialog Width" setting.</summary>
		internal static int PageSelectDialogWidth { get { return GetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_WIDTH, ConfigOptionDefaults.PAGE_SELECT_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Page Select Dialog Height" setting.</summary>
		internal static int PageSelectDialogHeight { get { return GetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_HEIGHT, ConfigOptionDefaults.PAGE_SELECT_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.PAGE_SELECT_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog X" setting.</summary>
		internal static int ExecutionStatusDialogX { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_X, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_X); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Y" setting.</summary>
		internal static int ExecutionStatusDialogY { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_Y, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_Y); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Width" setting.</summary>
		internal static int ExecutionStatusDialogWidth { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_WIDTH, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Height" setting.</summary>
		internal static int ExecutionStatusDialogHeight { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_HEIGHT, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Column Widths" setting.</summary>
		internal static string ExecutionStatusDialogColumnWidths { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_COLUMN_WIDTHS, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Auto Close" setting.</summary>
		internal static bool ExecutionStatusDialogAutoClose { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_AUTO_CLOSE, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_AUTO_CLOSE); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_AUTO_CLOSE, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Screen Updating" setting.</summary>
		internal static bool ExecutionStatusDialogScreenUpdating { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_SCREEN_UPDATING, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_SCREEN_UPDATING); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_SCREEN_UPDATING, value); } }
		/// <summary>Gets or sets the "Execution Status Dialog Show Fetch" setting.</summary>
		internal static bool ExecutionStatusDialogShowFetch { get { return GetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_SHOW_FETCH, ConfigOptionDefaults.EXECUTION_STATUS_DIALOG_SHOW_FETCH); } set { SetValue(ConfigOptionNames.EXECUTION_STATUS_DIALOG_SHOW_FETCH, value); } }
		/// <summary>Gets or sets the "Connection Dialog X" setting.</summary>
		internal static int ConnectionDialogX { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_X, ConfigOptionDefaults.CONNECTION_DIALOG_X); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Connection Dialog Y" setting.</summary>
		internal static int ConnectionDialogY { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_Y, ConfigOptionDefaults.CONNECTION_DIALOG_Y); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Connection Dialog Width" setting.</summary>
		internal static int ConnectionDialogWidth { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_WIDTH, ConfigOptionDefaults.CONNECTION_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Connection Dialog Height" setting.</summary>
		internal static int ConnectionDialogHeight { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_HEIGHT, ConfigOptionDefaults.CONNECTION_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Connection Dialog Project Sources Width" setting.</summary>
		internal static int ConnectionDialogProjectSourcesWidth { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_PROJECT_SOURCES_WIDTH, ConfigOptionDefaults.CONNECTION_DIALOG_PROJECT_SOURCES_WIDTH); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_PROJECT_SOURCES_WIDTH, value); } }
		/// <summary>Gets or sets the "Connection Dialog Project Sources Column Widths" setting.</summary>
		internal static string ConnectionDialogProjectSourcesColumnWidths { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_PROJECT_SOURCES_COLUMN_WIDTHS, ConfigOptionDefaults.CONNECTION_DIALOG_PROJECT_SOURCES_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_PROJECT_SOURCES_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Connection Dialog Projects Column Widths" setting.</summary>
		internal static string ConnectionDialogProjectsColumnWidths { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_PROJECTS_COLUMN_WIDTHS, ConfigOptionDefaults.CONNECTION_DIALOG_PROJECTS_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_PROJECTS_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Connection Dialog Connect Different User" setting.</summary>
		internal static bool ConnectionDialogConnectDifferentUser { get { return GetValue(ConfigOptionNames.CONNECTION_DIALOG_CONNECT_DIFFERENT_USER, ConfigOptionDefaults.CONNECTION_DIALOG_CONNECT_DIFFERENT_USER); } set { SetValue(ConfigOptionNames.CONNECTION_DIALOG_CONNECT_DIFFERENT_USER, value); } }
		/// <summary>Gets or sets the "Prompt Dialog X" setting.</summary>
		internal static int PromptDialogX { get { return GetValue(ConfigOptionNames.PROMPT_DIALOG_X, ConfigOptionDefaults.PROMPT_DIALOG_X); } set { SetValue(ConfigOptionNames.PROMPT_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Prompt Dialog Y" setting.</summary>
		internal static int PromptDialogY { get { return GetValue(ConfigOptionNames.PROMPT_DIALOG_Y, ConfigOptionDefaults.PROMPT_DIALOG_Y); } set { SetValue(ConfigOptionNames.PROMPT_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Prompt Dialog Width" setting.</summary>
		internal static int PromptDialogWidth { get { return GetValue(ConfigOptionNames.PROMPT_DIALOG_WIDTH, ConfigOptionDefaults.PROMPT_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.PROMPT_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Prompt Dialog Height" setting.</summary>
		internal static int PromptDialogHeight { get { return GetValue(ConfigOptionNames.PROMPT_DIALOG_HEIGHT, ConfigOptionDefaults.PROMPT_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.PROMPT_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Prompt Dialog Prompt List Width" setting.</summary>
		internal static int PromptDialogPromptListWidth { get { return GetValue(ConfigOptionNames.PROMPT_DIALOG_PROMPT_LIST_WIDTH, ConfigOptionDefaults.PROMPT_DIALOG_PROMPT_LIST_WIDTH); } set { SetValue(ConfigOptionNames.PROMPT_DIALOG_PROMPT_LIST_WIDTH, value); } }
		/// <summary>Gets or sets the "Prompt Dialog Expand Personal Prompt Header" setting.</summary>
		internal static bool ExpandPersonalPromptHeader { get { return GetValue(ConfigOptionNames.PROMPT_DIALOG_EXPAND_PERSONAL_PROMPT_HEADER, ConfigOptionDefaults.PROMPT_DIALOG_EXPAND_PERSONAL_PROMPT_HEADER); } set { SetValue(ConfigOptionNames.PROMPT_DIALOG_EXPAND_PERSONAL_PROMPT_HEADER, value); } }
		/// <summary>Gets or sets the "Log Viewer Dialog X" setting.</summary>
		internal static int LogViewerDialogX { get { return GetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_X, ConfigOptionDefaults.LOG_VIEWER_DIALOG_X); } set { SetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_X, value); } }
		/// <summary>Gets or sets the "Log Viewer Dialog Y" setting.</summary>
		internal static int LogViewerDialogY { get { return GetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_Y, ConfigOptionDefaults.LOG_VIEWER_DIALOG_Y); } set { SetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_Y, value); } }
		/// <summary>Gets or sets the "Log Viewer Dialog Width" setting.</summary>
		internal static int LogViewerDialogWidth { get { return GetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_WIDTH, ConfigOptionDefaults.LOG_VIEWER_DIALOG_WIDTH); } set { SetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_WIDTH, value); } }
		/// <summary>Gets or sets the "Log Viewer Dialog Height" setting.</summary>
		internal static int LogViewerDialogHeight { get { return GetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_HEIGHT, ConfigOptionDefaults.LOG_VIEWER_DIALOG_HEIGHT); } set { SetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_HEIGHT, value); } }
		/// <summary>Gets or sets the "Log Viewer Dialog Column Widths" setting.</summary>
		internal static string LogViewerDialogColumnWidths { get { return GetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_COLUMN_WIDTHS, ConfigOptionDefaults.LOG_VIEWER_DIALOG_COLUMN_WIDTHS); } set { SetValue(ConfigOptionNames.LOG_VIEWER_DIALOG_COLUMN_WIDTHS, value); } }
		/// <summary>Gets or sets the "Always On Top" setting.</summary>
		internal static bool AlwaysOnTop { get { return GetValue(ConfigOptionNames.ALWAYS_ON_TOP, ConfigOptionDefaults.ALWAYS_ON_TOP); } set { SetValue(ConfigOptionNames.ALWAYS_ON_TOP, value); } }
		/// <summary>Gets or sets the "Folder Detail Style" setting.</summary>
		internal static View FolderDetailViewStyle { get { return GetValue(ConfigOptionNames.FOLDER_DETAIL_STYLE, ConfigOptionDefaults.FOLDER_DETAIL_STYLE); } set { SetValue(ConfigOptionNames.FOLDER_DETAIL_STYLE, value); } }
		/// <summary>Gets or sets the "Search Detail Style" setting.</summary>
		internal static View SearchDetailViewStyle { get { return GetValue(ConfigOptionNames.SEARCH_DETAIL_STYLE, ConfigOptionDefaults.SEARCH_DETAIL_STYLE); } set { SetValue(ConfigOptionNames.SEARCH_DETAIL_STYLE, value); } }
		/// <summary>Gets or sets the "Access Toolbar Row Index" setting.</summary>
		internal static int AccessToolbarRowIndex { get { return GetValue(ConfigOptionNames.ACCESS_TOOLBAR_ROW_INDEX, ConfigOptionDefaults.ACCESS_TOOLBAR_ROW_INDEX); } set { SetValue(ConfigOptionNames.ACCESS_TOOLBAR_ROW_INDEX, value); } }
		/// <summary>Gets or sets the "Access Toolbar Left" setting.</summary>
		internal static int AccessToolbarLeft { get { return GetValue(ConfigOptionNames.ACCESS_TOOLBAR_LEFT, ConfigOptionDefaults.ACCESS_TOOLBAR_LEFT); } set { SetValue(ConfigOptionNames.ACCESS_TOOLBAR_LEFT, value); } }
		/// <summary>Gets or sets the "Excel Toolbar Row Index" setting.</summary>
		internal static int ExcelToolbarRowIndex { get { return GetValue(ConfigOptionNames.EXCEL_TOOLBAR_ROW_INDEX, ConfigOptionDefaults.EXCEL_TOOLBAR_ROW_INDEX); } set { SetValue(ConfigOptionNames.EXCEL_TOOLBAR_ROW_INDEX, value); } }
		/// <summary>Gets or sets the "Excel Toolbar Left" setting.</summary>
		internal static int ExcelToolbarLeft { get { return GetValue(ConfigOptionNames.EXCEL_TOOLBAR_LEFT, ConfigOptionDefaults.EXCEL_TOOLBAR_LEFT); } set { SetValue(ConfigOptionNames.EXCEL_TOOLBAR_LEFT, value); } }
		/// <summary>Gets or sets the "PowerPoint Toolbar Row Index" setting.</summary>
		internal static int PowerPointToolbarRowIndex { get { return GetValue(ConfigOptionNames.POWERPOINT_TOOLBAR_ROW_INDEX, ConfigOptionDefaults.POWERPOINT_TOOLBAR_ROW_INDEX); } set { SetValue(ConfigOptionNames.POWERPOINT_TOOLBAR_ROW_INDEX, value); } }
		/// <summary>Gets or sets the "PowerPoint Toolbar Left" setting.</summary>
		internal static int PowerPointToolbarLeft { get { return GetValue(ConfigOptionNames.POWERPOINT_TOOLBAR_LEFT, ConfigOptionDefaults.POWERPOINT_TOOLBAR_LEFT); } set { SetValue(ConfigOptionNames.POWERPOINT_TOOLBAR_LEFT, value); } }
		/// <summary>Gets or sets the "Word Toolbar Row Index" setting.</summary>
		internal static int WordToolbarRowIndex { get { return GetValue(ConfigOptionNames.WORD_TOOLBAR_ROW_INDEX, ConfigOptionDefaults.WORD_TOOLBAR_ROW_INDEX); } set { SetValue(ConfigOptionNames.WORD_TOOLBAR_ROW_INDEX, value); } }
		/// <summary>Gets or sets the "Word Toolbar Left" setting.</summary>
		internal static int WordToolbarLeft { get { return GetValue(ConfigOptionNames.WORD_TOOLBAR_LEFT, ConfigOptionDefaults.WORD_TOOLBAR_LEFT); } set { SetValue(ConfigOptionNames.WORD_TOOLBAR_LEFT, value); } }
		/// <summary>Gets or sets the "Default View" setting.</summary>
		internal static EnumDefaultView DefaultView { get { return GetValue(ConfigOptionNames.DEFAULT_VIEW, ConfigOptionDefaults.DEFAULT_VIEW); } set { SetValue(ConfigOptionNames.DEFAULT_VIEW, value); } }
		/// <summary>Gets or sets the "Last Project Source Connection ID" setting.</summary>
		internal static string LastConnection { get { return GetValue(ConfigOptionNames.LAST_CONNECTION, ConfigOptionDefaults.LAST_CONNECTION); } set { SetValue(ConfigOptionNames.LAST_CONNECTION, value); } }
		/// <summary>Gets or sets the "Last Project" setting.</summary>
		internal static string LastProjectName { get { return GetValue(ConfigOptionNames.LAST_PROJECT, ConfigOptionDefaults.LAST_PROJECT); } set { SetValue(ConfigOptionNames.LAST_PROJECT, value); } }
		/// <summary>Gets or sets the "Last Web Services Login ID" setting.</summary>
		internal static string LastWebServicesLoginID { get { return GetValue(ConfigOptionNames.LAST_WEB_SERVICES_LOGIN_ID, ConfigOptionDefaults.LAST_WEB_SERVICES_LOGIN_ID); } set { SetValue(ConfigOptionNames.LAST_WEB_SERVICES_LOGIN_ID, value); } }
		/// <summary>Gets or sets the "Last Web Services Login Password" setting.</summary>
		internal static string LastWebServicesLoginPassword { get { return GetValue(ConfigOptionNames.LAST_WEB_SERVICES_LOGIN_PASSWORD, ConfigOptionDefaults.LAST_WEB_SERVICES_LOGIN_PASSWORD); } set { SetValue(ConfigOptionNames.LAST_WEB_SERVICES_LOGIN_PASSWORD, value); } }
		/// <summary>Gets or sets the "Save Last Login Password" setting.</summary>
		internal static bool SaveLastLoginPassword { get { return GetValue(ConfigOptionNames.SAVE_LAST_LOGIN_PASSWORD, ConfigOptionDefaults.SAVE_LAST_LOGIN_PASSWORD); } set { SetValue(ConfigOptionNames.SAVE_LAST_LOGIN_PASSWORD, value); } }
		/// <summary>Gets or sets the "Save last Web Services Login Password" setting.</summary>
		internal static bool SaveLastWebServicesLoginPassword { get { return GetValue(ConfigOptionNames.SAVE_LAST_WEB_SERVICES_LOGIN_PASSWORD, ConfigOptionDefaults.SAVE_LAST_WEB_SERVICES_LOGIN_PASSWORD); } set { SetValue(ConfigOptionNames.SAVE_LAST_WEB_SERVICES_LOGIN_PASSWORD, value); } }
		/// <summary>Gets or sets the "Automatically Connect to Last Project" setting.</summary>
		internal static bool AutoConnectLastProject { get { return GetValue(ConfigOptionNames.AUTO_CONNECT_LAST_PROJECT, ConfigOptionDefaults.AUTO_CONNECT_LAST_PROJECT); } set { SetValue(ConfigOptionNames.AUTO_CONNECT_LAST_PROJECT, value); } }
		/// <summary>Gets or sets the "Refuse Upgrade" setting.</summary>
		internal static string RefuseUpgrade { get { return GetValue(ConfigOptionNames.REFUSE_UPGRADE, ConfigOptionDefaults.REFUSE_UPGRADE); } set { SetValue(ConfigOptionNames.REFUSE_UPGRADE, value); } }
		/// <summary>Gets or sets the "Enable ESS" setting.</summary>
		internal bool EnableESS { get { return GetValue(ConfigOptionNames.ENABLE_ESS, ConfigOptionDefaults.ENABLE_ESS); } set { SetValue(ConfigOptionNames.ENABLE_ESS, value); } }
		/// <summary>Gets or sets the "Ignore Certificate Errors" setting.</summary>
		internal bool IgnoreCertificateErrors { get { return GetValue(ConfigOptionNames.IGNORE_CERTIFICATE_ERRORS, ConfigOptionDefaults.IGNORE_CERTIFICATE_ERRORS); } set { SetValue(ConfigOptionNames.IGNORE_CERTIFICATE_ERRORS, value); } }
		/// <summary>Gets or sets the "Load Pre-Version 6 Persistence" setting.</summary>
		internal static bool LoadPre6Persistence { get { return GetValue(ConfigOptionNames.LOAD_PRE6_PERSISTENCE, ConfigOptionDefaults.LOAD_PRE6_PERSISTENCE); } set { SetValue(ConfigOptionNames.LOAD_PRE6_PERSISTENCE, value); } }
		/// <summary>Gets or sets the "Web Services URL Trace" setting.</summary>
		internal static string WebServicesURLTrace { get { return GetValue(ConfigOptionNames.WEB_SERVICES_URL_TRACE, ConfigOptionDefaults.WEB_SERVICES_URL_TRACE); } set { SetValue(ConfigOptionNames.WEB_SERVICES_URL_TRACE, value); } }
		/// <summary>Gets or sets the "Validate Web Services URL" setting.</summary>
		internal static bool WebServicesURLValidate { get { return GetValue(ConfigOptionNames.WEB_SERVICES_URL_VALIDATE, ConfigOptionDefaults.WEB_SERVICES_URL_VALIDATE); } set { SetValue(ConfigOptionNames.WEB_SERVICES_URL_VALIDATE, value); } }
		/// <summary>Gets or sets the "Web Services HTTP Version" setting.</summary>
		internal static string WebServicesHTTPVersion { get { return GetValue(ConfigOptionNames.WEB_SERVICES_HTTP_VERSION, ConfigOptionDefaults.WEB_SERVICES_HTTP_VERSION); } set { SetValue(ConfigOptionNames.WEB_SERVICES_HTTP_VERSION, value); } }
		/// <summary>Gets or sets the "Web Services Keep Alive" setting.</summary>
		internal static bool WebServicesKeepAlive { get { return GetValue(ConfigOptionNames.WEB_SERVICES_KEEP_ALIVE, ConfigOptionDefaults.WEB_SERVICES_KEEP_ALIVE); } set { SetValue(ConfigOptionNames.WEB_SERVICES_KEEP_ALIVE, value); } }
		/// <summary>Gets or sets the "Web Services PreAuthenticate" setting.</summary>
		internal static bool WebServicesPreAuthenticate { get { return GetValue(ConfigOptionNames.WEB_SERVICES_PREAUTHENTICATE, ConfigOptionDefaults.WEB_SERVICES_PREAUTHENTICATE); } set { SetValue(ConfigOptionNames.WEB_SERVICES_PREAUTHENTICATE, value); } }
		/// <summary>Gets or sets the "Web Services Automatic Redirect" setting.</summary>
		internal static bool WebServicesAllowAutoRedirect { get { return GetValue(ConfigOptionNames.WEB_SERVICES_AUTOREDIRECT, ConfigOptionDefaults.WEB_SERVICES_AUTOREDIRECT); } set { SetValue(ConfigOptionNames.WEB_SERVICES_AUTOREDIRECT, value); } }
		/// <summary>Gets or sets the "Show Hidden Objects" setting.</summary>
		internal static bool ShowHiddenObjects { get { return GetValue(ConfigOptionNames.SHOW_HIDDEN_OBJECTS, ConfigOptionDefaults.SHOW_HIDDEN_OBJECTS); } set { SetValue(ConfigOptionNames.SHOW_HIDDEN_OBJECTS, value); } }
		/// <summary>Gets or sets the "Show Smart Tags Menus" setting.</summary>
		internal static bool ShowSmartTagsMenuItems { get { return GetValue(ConfigOptionNames.SHOW_SMART_TAGS_MENUS, ConfigOptionDefaults.SHOW_SMART_TAGS_MENUS); } set { SetValue(ConfigOptionNames.SHOW_SMART_TAGS_MENUS, value); } }
		/// <summary>Gets or sets the "Compact Folder Tree" setting.</summary>
		internal static bool CompactFolderTree { get { return GetValue(ConfigOptionNames.COMPACT_FOLDER_TREE, ConfigOptionDefaults.COMPACT_FOLDER_TREE); } set { SetValue(ConfigOptionNames.COMPACT_FOLDER_TREE, value); } }
		/// <summary>Gets or sets the "Change Location on Execute" setting.</summary>
		internal static bool ChangeOfficeLocationOnExecute { get { return GetValue(ConfigOptionNames.CHANGE_LOCATION_EXECUTE, ConfigOptionDefaults.CHANGE_LOCATION_EXECUTE); } set { SetValue(ConfigOptionNames.CHANGE_LOCATION_EXECUTE, value); } }
		/// <summary>Gets or sets the "Change Location on Refresh" setting.</summary>
		internal static bool ChangeOfficeLocationOnRefresh { get { return GetValue(ConfigOptionNames.CHANGE_LOCATION_REFRESH, ConfigOptionDefaults.CHANGE_LOCATION_REFRESH); } set { SetValue(ConfigOptionNames.CHANGE_LOCATION_REFRESH, value); } }
		/// <summary>Gets or sets the "Show Shortcut Bar" setting.</summary>
		internal static bool ShowShortcutBar { get { return GetValue(ConfigOptionNames.SHOW_SHORTCUT_BAR, ConfigOptionDefaults.SHOW_SHORTCUT_BAR); } set { SetValue(ConfigOptionNames.SHOW_SHORTCUT_BAR, value); } }
		/// <summary>Gets or sets the "Show Folder Tree" setting.</summary>
		internal static bool ShowFolderTree { get { return GetValue(ConfigOptionNames.SHOW_FOLDER_TREE, ConfigOptionDefaults.SHOW_FOLDER_TREE); } set { SetValue(ConfigOptionNames.SHOW_FOLDER_TREE, value); } }
		/// <summary>Gets or sets the "Show Description" setting.</summary>
		internal static bool ShowDescription { get { return GetValue(ConfigOptionNames.SHOW_DESCRIPTION, ConfigOptionDefaults.SHOW_DESCRIPTION); } set { SetValue(ConfigOptionNames.SHOW_DESCRIPTION, value); } }
		/// <summary>Gets or sets the "Show Options" setting.</summary>
		internal static bool ShowOptions { get { return GetValue(ConfigOptionNames.SHOW_OPTIONS, ConfigOptionDefaults.SHOW_OPTIONS); } set { SetValue(ConfigOptionNames.SHOW_OPTIONS, value); } }
		/// <summary>Gets or sets the "Show Collaboration" setting.</summary>
		internal static bool ShowCollaboration { get { return GetValue(ConfigOptionNames.SHOW_COLLABORATION, ConfigOptionDefaults.SHOW_COLLABORATION); } set { SetValue(ConfigOptionNames.SHOW_COLLABORATION, value); } }
		/// <summary>Gets or sets the "Hide Dialog After Execute" setting.</summary>
		internal static bool HideDialogAfterExecute { get { return GetValue(ConfigOptionNames.HIDE_DIALOG_AFTER_EXECUTE, ConfigOptionDefaults.HIDE_DIALOG_AFTER_EXECUTE); } set { SetValue(ConfigOptionNames.HIDE_DIALOG_AFTER_EXECUTE, value); } }
		/// <summary>Gets or sets the "Hide Dialog After Navigate" setting.</summary>
		internal static bool HideDialogAfterNavigate { get { return GetValue(ConfigOptionNames.HIDE_DIALOG_AFTER_NAVIGATE, ConfigOptionDefaults.HIDE_DIALOG_AFTER_NAVIGATE); } set { SetValue(ConfigOptionNames.HIDE_DIALOG_AFTER_NAVIGATE, value); } }
		/// <summary>Gets or sets the "CallaVia Button" setting.</summary>
		internal static bool ShowCallaViaButton { get { return GetValue(ConfigOptionNames.SHOW_CALLAVIA_BUTTON, ConfigOptionDefaults.SHOW_CALLAVIA_BUTTON); } set { SetValue(ConfigOptionNames.SHOW_CALLAVIA_BUTTON, value); } }
		/// <summary>Gets or sets the "CallaVia Button Style" setting.</summary>
		internal static MsoButtonStyle CallaViaButtonStyle { get { return GetValue(ConfigOptionNames.CALLAVIA_BUTTON_STYLE, ConfigOptionDefaults.CALLAVIA_BUTTON_STYLE); } set { SetValue(ConfigOptionNames.CALLAVIA_BUTTON_STYLE, value); } }
		/// <summary>Gets or sets the "Refresh Button" setting.</summary>
		internal static bool ShowRefreshButton { get { return GetValue(ConfigOptionNames.SHOW_REFRESH_BUTTON, ConfigOptionDefaults.SHOW_REFRESH_BUTTON); } set { SetValue(ConfigOptionNames.SHOW_REFRESH_BUTTON, value); } }
		/// <summary>Gets or sets the "Refresh Button Style" setting.</summary>
		internal static MsoButtonStyle RefreshButtonStyle { get { return GetValue(ConfigOptionNames.REFRESH_BUTTON_STYLE, ConfigOptionDefaults.REFRESH_BUTTON_STYLE); } set { SetValue(ConfigOptionNames.REFRESH_BUTTON_STYLE, value); } }
		/// <summary>Gets or sets the "Reports Button" setting.</summary>
		internal static bool ShowReportsButton { get { return GetValue(ConfigOptionNames.SHOW_REPORTS_BUTTON, ConfigOptionDefaults.SHOW_REPORTS_BUTTON); } set { SetValue(ConfigOptionNames.SHOW_REPORTS_BUTTON, value); } }
		/// <summary>Gets or sets the "Reports Button Style" setting.</summary>
		internal static MsoButtonStyle ReportsButtonStyle { get { return GetValue(ConfigOptionNames.REPORTS_BUTTON_STYLE, ConfigOptionDefaults.REPORTS_BUTTON_STYLE); } set { SetValue(ConfigOptionNames.REPORTS_BUTTON_STYLE, value); } }
		/// <summary>Gets or sets the "Options Button" setting.</summary>
		internal static bool ShowOptionsButton { get { return GetValue(ConfigOptionNames.SHOW_OPTIONS_BUTTON, ConfigOptionDefaults.SHOW_OPTIONS_BUTTON); } set { SetValue(ConfigOptionNames.SHOW_OPTIONS_BUTTON, value); } }
		/// <summary>Gets or sets the "Options Button Style" setting.</summary>
		internal static MsoButtonStyle OptionsButtonStyle { get { return GetValue(ConfigOptionNames.OPTIONS_BUTTON_STYLE, ConfigOptionDefaults.OPTIONS_BUTTON_STYLE); } set { SetValue(ConfigOptionNames.OPTIONS_BUTTON_STYLE, value); } }
		/// <summary>Gets or sets the "Show Office Menu" setting.</summary>
		internal static bool ShowOfficeMenu { get { return GetValue(ConfigOptionNames.SHOW_OFFICE_MENU, Utils.OfficeAppVersion >= 12 ? ConfigOptionDefaults.SHOW_OFFICE_MENU_WITH_RIBBON : ConfigOptionDefaults.SHOW_OFFICE_MENU_NO_RIBBON); } set { SetValue(ConfigOptionNames.SHOW_OFFICE_MENU, value); } }
		/// <summary>Gets or sets the "Show Office Toolbar" setting.</summary>
		internal static bool ShowOfficeToolbar { get { return GetValue(ConfigOptionNames.SHOW_OFFICE_TOOLBAR, Utils.OfficeAppVersion >= 12 ? ConfigOptionDefaults.SHOW_OFFICE_TOOLBAR_WITH_RIBBON : ConfigOptionDefaults.SHOW_OFFICE_TOOLBAR_NO_RIBBON); } set { SetValue(ConfigOptionNames.SHOW_OFFICE_TOOLBAR, value); } }
		/// <summary>Gets or sets the "Show Splash Screen" setting.</summary>
		internal static bool ShowSplashDialog { get { return GetValue(ConfigOptionNames.SHOW_SPLASH_SCREEN, ConfigOptionDefaults.SHOW_SPLASH_SCREEN); } set { SetValue(ConfigOptionNames.SHOW_SPLASH_SCREEN, value); } }
		/// <summary>Gets or sets the "Customization Folder Path" setting.</summary>
		internal static string CustomizationFolderPath { get { return GetValue(ConfigOptionNames.CUSTOMIZATION_FOLDER_PATH, ConfigOptionDefaults.CUSTOMIZATION_FOLDER_PATH); } set { SetValue(ConfigOptionNames.CUSTOMIZATION_FOLDER_PATH, value); } }
		/// <summary>Gets or sets the "Office Chart 3D" setting.</summary>
		internal static bool OfficeChart3D { get { return GetValue(ConfigOptionNames.OFFICE_CHART_3D, ConfigOptionDefaults.OFFICE_CHART_3D); } set { SetValue(ConfigOptionNames.OFFICE_CHART_3D, value); } }
		/// <summary>Gets or sets the "Office Chart Keep Source Data" setting.</summary>
		internal static bool OfficeChartKeepSource { get { return GetValue(ConfigOptionNames.OFFICE_CHART_KEEP_SOURCE, ConfigOptionDefaults.OFFICE_CHART_KEEP_SOURCE); } set { SetValue(ConfigOptionNames.OFFICE_CHART_KEEP_SOURCE, value); } }
		/// <summary>Gets or sets the "Validate Flash Player" setting.</summary>
		internal bool FlashPlayerValidate { get { return GetValue(ConfigOptionNames.FLASH_PLAYER_VALIDATE, ConfigOptionDefaults.FLASH_PLAYER_VALIDATE); } set { SetValue(ConfigOptionNames.FLASH_PLAYER_VALIDATE, value); } }
		/// <summary>Gets or sets the "PivotTable Load Grid" setting.</summary>
		internal bool PivotTableLoadGrid { get { return GetValue(ConfigOptionNames.PIVOTTABLE_LOAD_GRID, ConfigOptionDefaults.PIVOTTABLE_LOAD_GRID); } set { SetValue(ConfigOptionNames.PIVOTTABLE_LOAD_GRID, value); } }
		/// <summary>Gets or sets the "Hide Untranslated Color Codes" setting.</summary>
		internal static bool HideUntranslatedColorCodes { get { return GetValue(ConfigOptionNames.HIDE_UNTRANSLATED_COLOR_CODES, ConfigOptionDefaults.HIDE_UNTRANSLATED_COLOR_CODES); } set { SetValue(ConfigOptionNames.HIDE_UNTRANSLATED_COLOR_CODES, value); } }
		/// <summary>Gets or sets the "Custom Color Codes" setting.</summary>
		internal static string CustomColorCodes { get { return GetValue(ConfigOptionNames.CUSTOM_COLOR_CODES, ConfigOptionDefaults.CUSTOM_COLOR_CODES); } set { SetValue(ConfigOptionNames.CUSTOM_COLOR_CODES, value); } }
		/// <summary>Gets or sets the "Custom Date Time Codes" setting.</summary>
		internal static string CustomDateTimeCodes { get { return GetValue(ConfigOptionNames.CUSTOM_DATE_TIME_CODES, ConfigOptionDefaults.CUSTOM_DATE_TIME_CODES); } set { SetValue(ConfigOptionNames.CUSTOM_DATE_TIME_CODES, value); } }
		/// <summary>Gets or sets the "Access Result Row Limit" setting.</summary>
		internal static int AccessResultRowLimit { get { return GetValue(ConfigOptionNames.ACCESS_RESULT_ROW_LIMIT, ConfigOptionDefaults.ACCESS_RESULT_ROW_LIMIT); } set { SetValue(ConfigOptionNames.ACCESS_RESULT_ROW_LIMIT, value); } }
		/// <summary>Gets or sets the "Access Result Column Limit" setting.</summary>
		internal static int AccessResultColumnLimit { get { return GetValue(ConfigOptionNames.ACCESS_RESULT_COLUMN_LIMIT, ConfigOptionDefaults.ACCESS_RESULT_COLUMN_LIMIT); } set { SetValue(ConfigOptionNames.ACCESS_RESULT_COLUMN_LIMIT, value); } }
		/// <summary>Gets or sets the "PowerPoint Chart Paste Type" setting.</summary>
		internal EnumPasteType PowerPointChartPasteType { get { return GetValue(ConfigOptionNames.POWERPOINT_CHART_PASTE_TYPE, ConfigOptionDefaults.POWERPOINT_CHART_PASTE_TYPE); } set { SetValue(ConfigOptionNames.POWERPOINT_CHART_PASTE_TYPE, value); } }
		/// <summary>Gets or sets the "Word Chart Paste Type" setting.</summary>
		internal EnumPasteType WordChartPasteType { get { return GetValue(ConfigOptionNames.WORD_CHART_PASTE_TYPE, ConfigOptionDefaults.WORD_CHART_PASTE_TYPE); } set { SetValue(ConfigOptionNames.WORD_CHART_PASTE_TYPE, value); } }
		/// <summary>Gets or sets the "Word Lock Anchor" setting.</summary>
		internal bool WordLockAnchor { get { return GetValue(ConfigOptionNames.WORD_LOCK_ANCHOR, ConfigOptionDefaults.WORD_LOCK_ANCHOR); } set { SetValue(ConfigOptionNames.WORD_LOCK_ANCHOR, value); } }
		/// <summary>Gets or sets the "Word Single Result Placement" setting.</summary>
		internal EnumResultPlacement WordPlacementFirstResult { get { return GetValue(ConfigOptionNames.WORD_SINGLE_RESULT_PLACEMENT, ConfigOptionDefaults.WORD_SINGLE_RESULT_PLACEMENT); } set { SetValue(ConfigOptionNames.WORD_SINGLE_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "Word Multiple Result Placement" setting.</summary>
		internal EnumResultPlacement WordPlacementSubsequentResults { get { return GetValue(ConfigOptionNames.WORD_MULTIPLE_RESULT_PLACEMENT, ConfigOptionDefaults.WORD_MULTIPLE_RESULT_PLACEMENT); } set { SetValue(ConfigOptionNames.WORD_MULTIPLE_RESULT_PLACEMENT, value); } }
		/// <summary>Gets or sets the "Incremental Data Fetch Memory Limit" setting.</summary>
		internal long IncrementalFetchMemoryLimit { get { return GetValue(ConfigOptionNames.MEMORY_LIMIT, ConfigOptionDefaults.MEMORY_LIMIT); } set { SetValue(ConfigOptionNames.MEMORY_LIMIT, value); } }
		/// <summary>Gets or sets the "Report Details" setting.</summary>
		internal long ReportDetails { get { return GetValue(ConfigOptionNames.REPORT_DETAILS, ConfigOptionDefaults.REPORT_DETAILS); } set { SetValue(ConfigOptionNames.REPORT_DETAILS, value); } }
		/// <summary>Gets or sets the "Report Details Include" setting.</summary>
		internal int ReportDetailsInclude { get { return GetValue(ConfigOptionNames.REPORT_DETAILS_INCLUDE, ConfigOptionDefaults.REPORT_DETAILS_INCLUDE); } set { SetValue(ConfigOptionNames.REPORT_DETAILS_INCLUDE, value); } }
		/// <summary>Gets the smallest PowerPoint position offset, in pixels.</summary>
		internal decimal PositionPixelLimitMinimum { get { return 0; } }
		/// <summary>Gets the largest PowerPoint position offset, in pixels.</summary>
		internal decimal PositionPixelLimitMaximum { get { return 10000; } }
		/// <summary>Gets the smallest PowerPoint position offset, in points.</summary>
		internal decimal PositionPointLimitMinimum { get { return 0; } }
		/// <summary>Gets the largest PowerPoint position offset, in points.</summary>
		internal decimal PositionPointLimitMaximum { get { return 7500; } }
		/// <summary>Gets the smallest PowerPoint position offset, in inches.</summary>
		internal decimal PositionInchLimitMinimum { get { return 0; } }
		/// <summary>Gets the largest PowerPoint position offset, in inches.</summary>
		internal decimal PositionInchLimitMaximum { get { return 104.17M; } }
		/// <summary>Gets the smallest PowerPoint position offset, in centimeters.</summary>
		internal decimal PositionCentimeterLimitMinimum { get { return 0; } }
		/// <summary>Gets the largest PowerPoint position offset, in centimeters.</summary>
		internal decimal PositionCentimeterLimitMaximum { get { return 264.58M; } }
		/// <summary>Gets or sets the "Log Transform File" setting.</summary>
		internal static string LogTransformFile { get { return GetValue(ConfigOptionNames.LOG_TRANSFORM_FILE, ConfigOptionDefaults.LOG_TRANSFORM_FILE); } set { SetValue(ConfigOptionNames.LOG_TRANSFORM_FILE, value); } }
		/// <summary>Gets or sets the "Log Memory" setting.</summary>
		internal static bool LogMemoryInformation { get { return GetValue(ConfigOptionNames.LOG_MEMORY, ConfigOptionDefaults.LOG_MEMORY); } set { SetValue(ConfigOptionNames.LOG_MEMORY, value); } }
		/// <summary>Gets the product name the customization settings give, or an empty string.</summary>
		internal static string CustomMozartName { get { return Utils.GetCustomClientName(); } }
		/// <summary>Gets the web services name the customization settings give, or an empty string.</summary>
		internal static string CustomWebServicesName { get { return Utils.GetCustomServerName(); } }
		/// <summary>Gets the custom text of the main button, or an empty string.</summary>
		internal static string CustomCallaViaButtonText { get { return GetCustomText(ConfigOptionNames.CUSTOM_CALLAVIA_BUTTON_NAME, Utils.GetCustomOfficeButtonCaption()); } }
		/// <summary>Gets the custom text of the Refresh button, or an empty string.</summary>
		internal static string CustomRefreshButtonText { get { return GetCustomText(ConfigOptionNames.CUSTOM_REFRESH_BUTTON_NAME, Utils.GetCustomRefreshButtonCaption()); } }
		/// <summary>Gets the custom text of the Reports button, or an empty string.</summary>
		internal static string CustomReportsButtonText { get { return GetCustomText(ConfigOptionNames.CUSTOM_REPORTS_BUTTON_NAME, Utils.GetCustomReportsButtonCaption()); } }
		/// <summary>Gets the custom text of the Options button, or an empty string.</summary>
		internal static string CustomOptionsButtonText { get { return GetCustomText(ConfigOptionNames.CUSTOM_OPTIONS_BUTTON_NAME, Utils.GetCustomOptionsButtonCaption()); } }
		#endregion
	}
}
