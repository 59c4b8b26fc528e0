using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;


namespace BelraBex
{
	public partial class ConfigOptions : System.ComponentModel.Component, IMOIConfigOptions
	{		
		private struct ConfigOptionDefaults
		{
			// Default values for IXTEVIKExcel_Load_In_Excel
			public const bool LOAD_IN_EXCEL = true;
			// Default values for IXTEVIKExcel_Load_In_PowerPoint
			public const bool LOAD_IN_POWERPOINT = true;
			// Default values for IXTEVIKWord_Load_In_Word
			public const bool LOAD_IN_WORD = true;
			// Default values for IXTEVIKExcel_Refresh_On_Open
			public const bool REFRESH_ON_OPEN = false;
			// Default values for IXTEVIKExcel_Refresh_On_Open_Prompt
			public const bool REFRESH_ON_OPEN_PROMPT = true;
			// Default values for IXTEVIK_Default_View
			public const EnumDefaultView DEFAULT_VIEW = EnumDefaultView.SHARED_REPORTS;
			// Default values for IXTEVIK_Default_PresentAs
			public const EnumPresentAs DEFAULT_PRESENTATION = EnumPresentAs.PRESENTAS_IMPLICIT;
			// Default values for IXTEVIK_Maximum_Concurrent_Jobs
			public const int MAXIMUM_CONCURRENT_REPORTS	= 5;
			// Default values for IXTEVIK_Web_URL
			public const string WEB_URL = "";
			// Default values for IXTEVIK_Last_Project_Source
			public const string LAST_PROJECT_SOURCE	= "CallaVia Tutorial";
			// Default values for LAST_SERVER
			public const string LAST_CONNECTION = "";
			// Default values for IXTEVIK_Last_User_ID
			public const string LAST_LOGIN_ID = "user";
			// Default value for IXTEVIK_Last_NT_User_ID
			public const string LAST_NT_LOGIN_ID = "";
			// Default value for IXTEVIK_Last_Web_Services_User_ID
			public const string LAST_WEB_SERVICES_LOGIN_ID = "";
			// Default value for IXTEVIK_Last_Web_Services_User_Password
			public const string LAST_WEB_SERVICES_LOGIN_PASSWORD = "";
			// Default value for IXTEVIK_Save_Last_Web_Services_User_Password
			public const bool SAVE_LAST_WEB_SERVICES_LOGIN_PASSWORD	= false;
			// Default values for LAST_PROJECT
			public const string LAST_PROJECT = "CallaVia Tutorial";
			// Default values for SAVE_LAST_PASSWORD
			public const bool SAVE_LAST_LOGIN_PASSWORD = false;
			// Default values for IXTEVIK_Auto_Connect
			public const bool AUTO_CONNECT_LAST_PROJECT	= false;
			// Default values for UPGRADE_REFUSE
			public const string REFUSE_UPGRADE = "0.0.0.0";
			// Default value for feature IXTEVIK_Quiet_Mode
			public const bool QUIET_MODE = false;
			// Default values for IXTEVIK_Event_Late_Binding
			public const bool EVENT_LATE_BINDING = true;
			// Default values for IXTEVIK_ENABLE_ESS
			public const bool ENABLE_ESS = false;

			// StoreFolder Dialog Related Default Values
			// Default values for DIALOG_STORE_FOLDER_X
			public const int MAIN_DIALOG_X = 0;
			// Default values for DIALOG_STORE_FOLDER_Y
			public const int MAIN_DIALOG_Y = 0;
			// Default values for DIALOG_STORE_FOLDER_WIDTH
			public const int MAIN_DIALOG_WIDTH = 824;
			// Default values for DIALOG_STORE_FOLDER_HEIGHT
			public const int MAIN_DIALOG_HEIGHT = 632;
			// Default values for DIALOG_STORE_FOLDER_BAR_WIDTH
			public const int MAIN_DIALOG_SHORTCUT_BAR_WIDTH = 96;
			// Default values for DIALOG_STORE_FOLDER_TREE_WIDTH
			public const int MAIN_DIALOG_FOLDER_TREE_WIDTH = 272;
            // Default values for DIALOG_STORE_FOLDER_COLUMN_WIDTHS
            public const string MAIN_DIALOG_FOLDER_VIEW_COLUMN_WIDTHS = "157:79:82:60:60:120";
            // Default values for DIALOG_STORE_FOLDER_HISTORY_COLUMN_WIDTHS
            public const string MAIN_DIALOG_HISTORY_VIEW_COLUMN_WIDTHS = "145:98:96:99:120";
            // Default values for DIALOG_STORE_FOLDER_PROJECTS_COLUMN_WIDTHS
            public const string MAIN_DIALOG_PROJECTS_VIEW_COLUMN_WIDTHS = "98:67:58:67:58:90:120";
			// Default values for DIALOG_STORE_FOLDER_REPORTS_ACCESS_COLUMN_WIDTHS
			public const string MAIN_DIALOG_REPORTS_VIEW_ACCESS_COLUMN_WIDTHS	= "-2";
			// Default values for DIALOG_STORE_FOLDER_REPORTS_EXCEL_COLUMN_WIDTHS
			public const string MAIN_DIALOG_REPORTS_VIEW_EXCEL_COLUMN_WIDTHS	= "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2";
			// Default values for DIALOG_STORE_FOLDER_REPORTS_POWERPOINT_COLUMN_WIDTHS
			public const string MAIN_DIALOG_REPORTS_VIEW_POWERPOINT_COLUMN_WIDTHS	= "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2";
			// Default values for DIALOG_STORE_FOLDER_REPORTS_WORD_COLUMN_WIDTHS
			public const string MAIN_DIALOG_REPORTS_VIEW_WORD_COLUMN_WIDTHS	= "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2";
			// Default values for DIALOG_STORE_FOLDER_SEARCH_COLUMN_WIDTHS
			public const string MAIN_DIALOG_SEARCH_VIEW_COLUMN_WIDTHS = "99:87:53:79:60:60:120";
			// Default values for DIALOG_STORE_FOLDER_SMART_TAGS_COLUMN_WIDTHS
			public const string MAIN_DIALOG_SMART_TAGS_VIEW_COLUMN_WIDTHS = "73:89:62:89:60:60:60";

			// Search Dialog Related Default Values
			// Default values for DIALOG_SEARCH_X
			public const int SEARCH_DIALOG_X = 0;
			// Default values for DIALOG_SEARCH_Y
			public const int SEARCH_DIALOG_Y = 0;
			// Default values for DIALOG_SEARCH_CLOSE_AFTER_SEARCH
			public const bool SEARCH_DIALOG_CLOSE_AFTER_SEARCH = false;
			// Default values for DIALOG_SEARCH_SHOW_ADVANCED_SEARCH
			public const bool SEARCH_DIALOG_SHOW_ADVANCED_SEARCH = false;
			
			// ListDialog Related Default Values
			// Default values for DIALOG_LIST_X
			public const int REPORT_LIST_DIALOG_X = 0;
			// Default values for DIALOG_LIST_Y
			public const int REPORT_LIST_DIALOG_Y = 0;
			// Default values for DIALOG_LIST_WIDTH
			public const int REPORT_LIST_DIALOG_WIDTH = 696;
			// Default values for DIALOG_LIST_HEIGHT
			public const int REPORT_LIST_DIALOG_HEIGHT = 364;
			// Default values for DIALOG_LIST_ACCESS_COLUMN_WIDTHS
			public const string REPORT_LIST_DIALOG_ACCESS_COLUMN_WIDTHS = "-2";
			// Default values for DIALOG_LIST_EXCEL_COLUMN_WIDTHS
			public const string REPORT_LIST_DIALOG_EXCEL_COLUMN_WIDTHS = "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2";
			// Default values for DIALOG_LIST_POWERPOINT_COLUMN_WIDTHS
			public const string REPORT_LIST_DIALOG_POWERPOINT_COLUMN_WIDTHS = "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2";
			// Default values for DIALOG_LIST_WORD_COLUMN_WIDTHS
			public const string REPORT_LIST_DIALOG_WORD_COLUMN_WIDTHS = "-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2:-2";

			// PageSelectDialog Related Default Values
			// Default values for DIALOG_PAGE_SELECT_X
			public const int PAGE_SELECT_DIALOG_X = 0;
			// Default values for DIALOG_PAGE_SELECT_Y
			public const int PAGE_SELECT_DIALOG_Y = 0;
			// Default values for DIALOG_PAGE_SELECT_WIDTH
			public const int PAGE_SELECT_DIALOG_WIDTH = 616;
			// Default values for DIALOG_PAGE_SELECT_HEIGHT
			public const int PAGE_SELECT_DIALOG_HEIGHT = 456;

			// ExecutionStatusDialog Related Default Values
			// Default values for DIALOG_EXECUTION_STATUS_X
			public const int EXECUTION_STATUS_DIALOG_X = 0;
			// Default values for DIALOG_EXECUTION_STATUS_Y
			public const int EXECUTION_STATUS_DIALOG_Y = 0;
			// Default values for DIALOG_EXECUTION_STATUS_WIDTH
			public const int EXECUTION_STATUS_DIALOG_WIDTH = 872;
			// Default values for DIALOG_EXECUTION_STATUS_HEIGHT
			public const int EXECUTION_STATUS_DIALOG_HEIGHT = 544;
			// Default values for DIALOG_EXECUTION_STATUS_COLUMN_WIDTHS
			public const string EXECUTION_STATUS_DIALOG_COLUMN_WIDTHS = "202:60:52:158:43:80:80:80:80";
			// Default values for DIALOG_EXECUTION_STATUS_AUTO_CLOSE_ON_FINISH
			public const bool EXECUTION_STATUS_DIALOG_AUTO_CLOSE = true;
			// Default values for DIALOG_EXECUTION_STATUS_SCREEN_UPDATING
			public const bool EXECUTION_STATUS_DIALOG_SCREEN_UPDATING = true;
			// Default values for DIALOG_EXECUTION_STATUS_SHOW_FETCH
			public const bool EXECUTION_STATUS_DIALOG_SHOW_FETCH = true;

			// ConnectionDialog Related Default Values
			// Default values for DIALOG_CONNECTION_X
			public const int CONNECTION_DIALOG_X = 0;
			// Default values for DIALOG_CONNECTION_Y
			public const int CONNECTION_DIALOG_Y = 0;
			// Default values for DIALOG_CONNECTION_WIDTH
			public const int CONNECTION_DIALOG_WIDTH = 680;
			// Default values for DIALOG_CONNECTION_HEIGHT
			public const int CONNECTION_DIALOG_HEIGHT = 367;
			// Default values for DIALOG_CONNECT_PROJECT_SOURCES_WIDTH
			public const int CONNECTION_DIALOG_PROJECT_SOURCES_WIDTH = 367;
			// Default values for DIALOG_CONNECT_PROJECT_SOURCES_COLUMN_WIDTHS
			public const string CONNECTION_DIALOG_PROJECT_SOURCES_COLUMN_WIDTHS	= "91:64:81";
			// Default values for DIALOG_CONNECTION_PROJECTS_COLUMN_WIDTHS
			public const string CONNECTION_DIALOG_PROJECTS_COLUMN_WIDTHS = "137:69:214";
			// Default values for DIALOG_CONNECTION_CONNECT_DIFFERENT_USER
			public const bool CONNECTION_DIALOG_CONNECT_DIFFERENT_USER = false;

			// PromptDialog Related Default Values
			// Default values for DIALOG_PROMPT_X
			public const int PROMPT_DIALOG_X = 0;
			// Default values for DIALOG_PROMPT_Y
			public const int PROMPT_DIALOG_Y = 0;
			// Default values for DIALOG_PROMPT_WIDTH
			public const int PROMPT_DIALOG_WIDTH = 736;
			// Default values for DIALOG_PROMPT_HEIGHT
			public const int PROMPT_DIALOG_HEIGHT = 600;
			// Default values for DIALOG_PROMPT_LIST_WIDTH
			public const int PROMPT_DIALOG_PROMPT_LIST_WIDTH = 160;
			// Default values for DIALOG_PROMPT_EXPAND_PROMPT_HEADER
			public const bool PROMPT_DIALOG_EXPAND_PERSONAL_PROMPT_HEADER = true;
            
			// LogViewer Related Default Values
			// Default values for DIALOG_LOG_VIEWER_X
			public const int LOG_VIEWER_DIALOG_X = 0;
			// Default values for DIALOG_LOG_VIEWER_Y
			public const int LOG_VIEWER_DIALOG_Y = 0;
			// Default values for DIALOG_LOG_VIEWER_WIDTH
			public const int LOG_VIEWER_DIALOG_WIDTH = 688;
			// Default values for DIALOG_LOG_VIEWER_HEIGHT
			public const int LOG_VIEWER_DIALOG_HEIGHT = 467;
			// Default values for DIALOG_LOG_VIEWER_COLUMN_WIDTHS
			public const string LOG_VIEWER_DIALOG_COLUMN_WIDTHS = "97:120:97:109:60:229";

			// Default values for IXTEVIK_Refresh_Button_Only
			public const int REFRESH_BUTTON_ONLY = 0;

			// Default values for IXTEVIK_Web_Services_URL
			public const string WEB_SERVICES_URL = "";
			// Default values for IXTEVIK_Proxy_Address
			public const string PROXY_ADDRESS = "";			
			// Default values for IXTEVIK_Proxy_Bypassed_Local
			public const bool PROXY_BYPASS_LOCAL = true;			
			// Default values for IXTEVIK_Proxy_Port
			public const int PROXY_PORT = 0;
			// Default values for IXTEVIK_Proyx_Use_Default
			public const bool PROXY_USE_DEFAULT = true;
			// Default values for IXTEVIK_Proxy_Use_Proxy
			public const bool PROXY_USE_PROXY = true;
			// Default values for IXTEVIK_Web_Services_URL_Trace
			public const string WEB_SERVICES_URL_TRACE = "";
			// Default values for IXTEVIK_Web_Services_URL_Validate
			public const bool WEB_SERVICES_URL_VALIDATE = true;
			// Default values for IXTEVIK_Web_Services_Execute_Timeout
			public const int WEB_SERVICES_EXECUTE_TIMEOUT = 30;
			// Default values for IXTEVIK_Web_Services_Browse_Timeout
			public const int WEB_SERVICES_BROWSE_TIMEOUT = 1;
			// Default values for IXTEVIK_Web_Services_Result_Polling_Timer
			public const int WEB_SERVICES_RESULT_POLLING_TIMER	= 500;
			// Default values for IXTEVIK_Web_Services_Max_Request_Length
			public const int WEB_SERVICES_MAX_REQUEST_LENGTH = -1;
			// Default values for IXTEVIK_Web_Services_HTTP_Version
			public const string WEB_SERVICES_HTTP_VERSION = "";
			// Default values for IXTEVIK_Web_Services_Keep_Alive
			public const bool WEB_SERVICES_KEEP_ALIVE = true;
			// Default values for IXTEVIK_Web_Services_Pre_Authenticate
			public const bool WEB_SERVICES_PREAUTHENTICATE = false;
			// Default values for IXTEVIK_Web_Services_Auto_Redirect
			public const bool WEB_SERVICES_AUTOREDIRECT = false;

			// Default values for IXTEVIKShow_Hidden_Objects
			public const bool SHOW_HIDDEN_OBJECTS = false;
			// Default values for IXTEVIK_Show_Nodes
			public const bool SHOW_SMART_TAGS_MENUS = false;
			// Default values for IXTEVIK_Hide_Folder_Detail_View_Fields
			public const bool COMPACT_FOLDER_TREE = true;
			// Default values for IXTEVIK_Show_Create_Objects
			public const bool SHOW_CREATE_OBJECTS = true;
			// Default values for IXTEVIK_Show_Change_Location_Execute
			public const bool CHANGE_LOCATION_EXECUTE = true;
			// Default values for IXTEVIK_Show_Change_Location_Refresh
			public const bool CHANGE_LOCATION_REFRESH = false;
			// Default values for IXTEVIKShow_Shortcut_Bar
			public const bool SHOW_SHORTCUT_BAR	= true;
			// Default values for IXTEVIKShow_Folder_Tree
			public const bool SHOW_FOLDER_TREE = false;
			// Default values for IXTEVIK_Show_Description
			public const bool SHOW_DESCRIPTION = false;
			// Default values for IXTEVIK_Show_Options
			public const bool SHOW_OPTIONS = true;
			// Default values for IXTEVIK_Show_Options_Export
			public const bool SHOW_OPTIONS_EXPORT = true;
			// Default values for IXTEVIK_Show_Options_Import
			public const bool SHOW_OPTIONS_IMPORT = true;
			// Default values for IXTEVIK_Hide_Options
			public const string HIDE_OPTIONS_NODES = "";
			// Default values for IXTEVIK_Show_Collaboration
			public const bool SHOW_COLLABORATION = true;
			// Default values for IXTEVIK_Hide_Dialog_After_Execute
			public const bool HIDE_DIALOG_AFTER_EXECUTE	= false;
			// Default values for IXTEVIK_Hide_Dialog_After_Navigate
			public const bool HIDE_DIALOG_AFTER_NAVIGATE = false;
			// Default value for ALWAYS_ON_TOP
			public const bool ALWAYS_ON_TOP = false;
			// Default values for IXTEVIK_Folder_Detail_Style
			public const View FOLDER_DETAIL_STYLE = View.Details;
			// Default values for IXTEVIK_Search_Detail_Style
			public const View SEARCH_DETAIL_STYLE = View.Details;

			// Default values for IXTEVIK_Search_Object_Limit
			public const int SEARCH_OBJECTS_LIMIT = 100;
			// Default values for IXTEVIK_Search_Fetch_Size
			public const int SEARCH_OBJECTS_FETCH_SIZE = 100;
			
            // Default values for IXTEVIK_Grid_Show_Attribute_Form_Headers
			public const bool SHOW_ATTRIBUTE_FORM_HEADERS = false;
			// Default values for IXTEVIK_Grid_Show_Header_Descriptions
			public const bool SHOW_HEADER_DESCRIPTIONS = false;
			// Default values for IXTEVIK_Grid_Autofit_On_Refresh
			public const bool AUTOFIT_ON_REFRESH = true;
			// Default values for IXTEVIK_Grid_Format_Report
			public const bool FORMAT_REPORT_RESULTS	= true;
			// Default values for IXTEVIK_Grid_Format_On_Refresh
			public const bool FORMAT_ON_REFRESH	= true;
			// Default values for IXTEVIK_Grid_Format_Components
			public const int GRID_FORMAT_COMPONENTS	= 31;

			// Default values for IXTEVIK_Grid_Apply_AutoFilters
			public const bool AUTO_FILTERS = true;
			// Default values for IXTEVIK_Grid_Apply_Border
			public const bool APPLY_BORDER = false;
			// Default values for  IXTEVIK_Grid_Apply_PlaceHolder
			public const bool KEEP_PLACEHOLDER = true;
			// Default values for  IXTEVIK_Grid_Apply_Styles
			public const bool USE_STYLES = true;
			// Default values for IXTEVIK_Grid_Apply_ApplyDateTimeFormatting
			public const bool APPLY_DATETIME_FORMATTING = false;
			// Default values for IXTEVIK_Grid_Apply_Default_Date_Format
			public const string DEFAULT_DATE_FORMAT = "";

			// Default values for IXTEVIK_Grid_Apply_Get_Query_String
			public const bool GET_QUERY_STRING = false;
			// Default values for IXTEVIK_Grid_Apply_Trim_Whitespace
			public const bool TRIM_WHITESPACE = false;
			// Default values for IXTEVIK_Grid_Invoke_Separate_PerWorksheet
			public const bool MULTIPLE_OUTLINES_PER_WORKSHEET = false;

			// Default values for IXTEVIK_Grid_Column_Sizing	
			public const EnumApplyColumnWidths APPLY_COLUMN_WIDTHS = EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH;
			// Default values for IXTEVIK_Autofit_Grid_Column	
			public const bool	AUTOFIT_GRID_COLUMN = true;
			// Default values for IXTEVIK_Grid_Row_Sizing	
			public const EnumApplyRowHeights APPLY_ROW_HEIGHTS = EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT;
			// Default values for IXTEVIK_Autofit_Grid_Row	
			public const bool AUTOFIT_GRID_ROW	= true;

			// Default values for IXTEVIK_Web_Outline_Style
			public const bool WEB_OUTLINE_STYLE = false;
			// Default values for IXTEVIK_Auto_Group
			public const bool AUTO_GROUP = false;

			// Default values for IXTEVIK_Grid_Layout_Option
			public const GridLayoutOptions.EnumGridReportHeaderOptions GRID_LAYOUT_DEFINITION = GridLayoutOptions.EnumGridReportHeaderOptions.AS_OFFICE;

			// Default values for IXTEVIK_Grid_Only_Settings
			public const bool GRIDONLY_SHOWDATAONLY	= false;

			// Default values for Style Management Settings
			// Default values share styles
			public const StyleManagementTools.EnumShareStyles STYLE_SHARING_MODE = StyleManagementTools.EnumShareStyles.STYLE_SHARING_WORKBOOK;
			/// <summary>
			/// This is the group name used together with STYLE_SHARING_MODE above. Unlike most
			/// entries here it has no setting-name comment, and being a const string, its text is
			/// copied into every place that reads it.
			/// </summary>
			public  const string STYLE_SHARING_GROUP_NAME= "TalriVo.Group";

			// Default values for IXTEVIK_Chart_Type
			public const EnumOfficeChartType OFFICE_CHART_TYPE = EnumOfficeChartType.OFFICE_CHART_COLUMN;
			// Default values for IXTEVIK_Chart_Always_Use_Default_Type
			public const bool OFFICE_CHART_ALWAYS_USE_DEFAULT_TYPE = false;
			// Default values for IXTEVIK_Show_Data_Table
			public const bool OFFICE_CHART_SHOW_DATA_TABLE = false;
			// Default values for IXTEVIK_Show_Legend_Key
			public const bool OFFICE_CHART_SHOW_LEGEND_KEY = true;
			// Default values for IXTEVIK_Chart_3D
			public const bool OFFICE_CHART_3D = true;
			// Default values for IXTEVIK_Chart_Keep_Source_Data
			public const bool OFFICE_CHART_KEEP_SOURCE = false;
			// Default values for IXTEVIK_Chart_Hide_Data_Sheet
			public const bool OFFICE_CHART_HIDE_DATA_SHEET = true;
			// Default values for IXTEVIK_Chart_Width
			public const int OFFICE_CHART_WIDTH = 13;
			// Default values for IXTEVIK_Chart_Height
			public const int OFFICE_CHART_HEIGHT = 30;
			// Default values for IXTEVIK_Update_Chart_Format
			public const bool OFFICE_CHART_REFRESH_FORMATTING = false;
			// Default values for IXTEVIK_TigerTeam_Chart_Footnote
			public const bool OFFICE_CHART_FOOTNOTE_IN_TITLE = false;

			// Default values for IXTEVIK_Create_Chart_Image
			public const bool OFFICE_CHART_IMAGES = false;
			// Default values for IXTEVIK_Image_Type
			public const EnumChartImageType OFFICE_CHART_IMAGES_TYPE = EnumChartImageType.CHART_IMAGE_TYPE_PNG;
			// Default values for IXTEVIK_Chart_Create_2D_Image
			public const bool OFFICE_CHART_CREATE_2D = true;
			
			// Default values for IXTEVIK_Office_Chart_AutoScale
			public const EnumChartAutoScale OFFICE_CHART_AUTOSCALE = EnumChartAutoScale.USE_CHART_DEFINITION;

			// DEFAULT VALUES FOR ALL THE FLASH/SWF RELATED CONFIGURATION SETTINGS
			// Default values for IXTEVIK_Flash_Control_Path
			public const string FLASH_CONTROL_PATH = "";
			// Default values for IXTEVIK_Flash_Image_Path
			public const string FLASH_IMAGE_PATH = "";
			// Default values for IXTEVIK_Flash_Data_File_Path
			public const string FLASH_DATA_FILE_PATH = "";
			// Default values for IXTEVIK_Save_Flash_Data_Files
			public const bool SAVE_FLASH_DATA_FILES = false;
			// Store default value for IXTEVIK_Other_Flash_Control_Retrieval
			public const EnumFlashRetrieval FLASH_OTHER_CONTROL_RETRIEVAL = EnumFlashRetrieval.FLASH_RETRIEVAL_YES;

			// Default values for IXTEVIK_Trust_Flash_Control_Path
			public const bool FLASH_TRUST_FLASH_CONTROL_PATH = false;
			// Default values for IXTEVIK_Trust_Image_Path
			public const bool FLASH_TRUST_IMAGE_PATH = false;
			// Default values for IXTEVIK_Trust_Data_Path
			public const bool FLASH_TRUST_DATA_PATH	= false;
			// Default values for flash player validate
			public const bool FLASH_PLAYER_VALIDATE = true;
			// Default values for IXTEVIK_PivotTable_Layout
			public const EnumPivotTableLayout PIVOTTABLE_LAYOUT = EnumPivotTableLayout.PIVOTTABLE_LAYOUT_COMPACT;
			// Default values for IXTEVIK_PivotTable_Auto_Format
			public const EnumPivotTableAutoFormat PIVOTTABLE_AUTO_FORMAT = EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_CLASSIC;
			// Default values for IXTEVIK_PivotTable_Load_Grid
			public const bool PIVOTTABLE_LOAD_GRID = false;
			// Default values for IXTEVIK_PivotTable_Show_Items_With_No_Data
			public const bool PIVOTTABLE_SHOW_ITEM_WITH_NO_DATA = true;
			// Default values for IXTEVIK_PivotTable_Client_Cursor
			public const bool PIVOTTABLE_CLIENT_CURSOR = false;

			// Default values for Active CSV Formatting
			public const EnumGridAutoFormat CSV_AUTO_FORMAT = EnumGridAutoFormat.GRID_AUTOFORMAT_NONE;
			/// <summary>
			/// The CSV format components default (63) is not the same as GRID_FORMAT_COMPONENTS
			/// (31), so the CSV and grid formatting defaults are kept as separate values and must
			/// not be merged.
			/// </summary>
			public const int CSV_AUTO_FORMAT_COMPONENTS = 63;
			/// <summary>
			/// CSV results are not reformatted on refresh by default, which differs from
			/// FORMAT_ON_REFRESH for grids, set to true above.
			/// </summary>
			public const bool CSV_FORMAT_ON_REFRESH = false;
			/// <summary>
			/// CSV output is not flattened by default.
			/// </summary>
			public const  bool CSV_FLATTEN = false;
			/// <summary>
			/// The extra column is kept in CSV output by default.
			/// </summary>
			public const bool CSV_REMOVE_EXTRA_COLUMN = false;

			// Default value for IXTEVIK_Reuse_Prompt
			public const bool REUSE_PROMPT = true;
			// Default value for IXTEVIK_Share_Prompt
			public const bool SHARE_PROMPT = true;
			// Default value for IXTEVIK_Use_Default_Prompt
			public const bool USE_DEFAULT_PROMPT = false;
			// Default value for IXTEVIK_Increment_Prompt
			public const int PROMPT_ELEMENT_FETCH_SIZE = 100;
			// Default value for IXTEVIK_Show_PromptControl_Style
			public const bool WEB_PROMPT_STYLE = false;
			// Default value for IXTEVIK_Reuse_Prompt_Required_First
			public const bool PROMPT_REQUIRED_FIRST = true;
			// Default value for IXTEVIK_Rename_Prompt
			public const bool PROMPT_RENAME_MESSAGE = true;
			// Default value for IXTEVIK_Save_Report_XML
			public const bool SAVE_REPORT_XML = false;
			// Default value for IXTEVIK_Save_Report_Path
			public const string SAVE_REPORT_XML_PATH = "";
			// Default value for IXTEVIK_Full_Web_Services_Errors
			public const bool FULL_WEB_SERVICES_ERRORS = false;
			
			// Default value for IXTEVIK_Logging
			public const bool LOGGING = false;
			// Default value for IXTEVIK_Performance_Counters
			public const bool PERFORMANCE_COUNTERS = false;
			// Default value for IXTEVIK_Log_Memory
			public const bool LOG_MEMORY = false;
			// Default value for IXTEVIK_Log_Transform
			public const string LOG_TRANSFORM_FILE = "";
			// Default value for LOG_TO_SCREEN
			public const bool LOG_TO_SCREEN = false;

			// Store Default value for Display "No Data" dialog
			public const EnumDialogQuestionAnswers MESSAGE_DISPLAY_NO_DATA = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Persist Invalid Report" dialog
			public const EnumDialogQuestionAnswers MESSAGE_PERSIST_PARTIAL_REPORT = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Page Refresh" dialog
			public const EnumDialogQuestionAnswers MESSAGE_DISPLAY_PAGE_OVER_LIMIT	= EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Exceed Result Limit" dialog
			public const EnumDialogQuestionAnswers MESSAGE_DISPLAY_RESULT_OVER_LIMIT = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Worksheet Name" dialog
			public const EnumDialogQuestionAnswers MESSAGE_RECREATE_MISSING_WORKSHEET = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Cancel Prompt" dialog
			public const EnumDialogQuestionAnswers MESSAGE_CANCEL_ALL_PROMPT = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Continue Delete" dialog
			public const EnumDialogQuestionAnswers MESSAGE_CONTINUE_DELETE = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Missing Flash Files" dialog
			public const EnumDialogQuestionAnswers MESSAGE_MISSING_FLASH_FILES = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Store Default value for "Package Util" dialog
			public const EnumDialogQuestionAnswers MESSAGE_CLOSE_DOCUMENT_FOR_PKG_UTIL = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			// Default value for "Confirm Object Deletion" dialog
			public const EnumDialogQuestionAnswers MESSAGE_CONFIRM_OBJECT_DELETION = EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			
			// Default value for IXTEVIK_Show_EVRELOR_Button
			public const bool SHOW_CALLAVIA_BUTTON = true;
			// Default value for IXTEVIK_EVRELOR_Button_Style
			public const MsoButtonStyle CALLAVIA_BUTTON_STYLE = MsoButtonStyle.msoButtonIconAndCaption;
			// Default value for IXTEVIK_Show_Refresh_Button
			public const bool SHOW_REFRESH_BUTTON = true;
			// Default value for IXTEVIK_Refresh_Button_Style
			public const MsoButtonStyle REFRESH_BUTTON_STYLE = MsoButtonStyle.msoButtonIconAndCaption;
			// Default value for IXTEVIK_Show_Open_Report_Button
			public const bool SHOW_REPORTS_BUTTON = true;
			// Default value for IXTEVIK_Reports_Button_Style
			public const MsoButtonStyle REPORTS_BUTTON_STYLE = MsoButtonStyle.msoButtonIconAndCaption;
			// Default value for IXTEVIK_Show_Options_Button
			public const bool SHOW_OPTIONS_BUTTON = true;
			// Default value for IXTEVIK_Options_Button_Style
			public const MsoButtonStyle OPTIONS_BUTTON_STYLE = MsoButtonStyle.msoButtonIconAndCaption;
			// Default value for IXTEVIK_Show_Office_Menu_With_Ribbon
			public const bool SHOW_OFFICE_MENU_WITH_RIBBON = false;
			// Default value for IXTEVIK_Show_Office_Menu_No_Ribbon
			public const bool SHOW_OFFICE_MENU_NO_RIBBON = true;
			// Default value for IXTEVIK_Show_Excel_Toolbar_With_Ribbon
			public const bool SHOW_OFFICE_TOOLBAR_WITH_RIBBON = false;
			// Default value for IXTEVIK_Show_Excel_Toolbar_No_Ribbon
			public const bool SHOW_OFFICE_TOOLBAR_NO_RIBBON = true;
			// Default value for IXTEVIK_Show_Splash_Screen
			public const bool SHOW_SPLASH_SCREEN = true;
			// Default value for IXTEVIK_Customization_Folder_Path
			public const string CUSTOMIZATION_FOLDER_PATH = "";
			// Default value for IXTEVIK_Excel_Format_Locale_Adapt
			public const bool EXPLICIT_EXCEL_FORMAT_LOCALE = false;
			// Default value for IXTEVIK_Excel_Format_Locale_Setting (-1 means use entire locale code)
			public const int EXCEL_FORMAT_LOCALE = -1;

			// MUI Related Default Values
			// Default value for IXTEVIK_Explicit_Locale
			public const bool EXPLICIT_LOCALE = true;
			// Default value for IXTEVIK_Office_MUI_Installed
			public const bool OFFICE_MUI_INSTALLED = false;
			// Default value for IXTEVIK_Locale
			public const string LOCALE = "";
			// Default value for IXTEVIK_Server_Time_Zone
			public const bool SERVER_TIME_ZONE = false;
			// Default value for IXTEVIK_Hide_Untranslated_Color_Codes
			public const bool HIDE_UNTRANSLATED_COLOR_CODES = false;
			// Default value for IXTEVIK_Custom_Color_Codes
			public const string CUSTOM_COLOR_CODES = "";			
			// Default value for IXTEVIK_Custom_Date_Format
			public const string CUSTOM_DATE_FORMAT = "";
			// Default value for IXTEVIK_Custom_Time_Format
			public const string CUSTOM_TIME_FORMAT = "";
			// Default value for IXTEVIK_Custom_Date_Time_Format
			public const string CUSTOM_DATE_TIME_FORMAT = "";
			// Default value for IXTEVIK_Custom_Date_Time_Codes
			public const string CUSTOM_DATE_TIME_CODES = "";

			// Default value for "Auto History List" option
			public const bool AUTO_HISTORY_LIST = false;
			// Default value for "Unread History List" option
			public const bool UNREAD_HISTORY_LIST = false;

			// Default value for "Persist Layout" option
			public const bool PERSIST_LAYOUT	= true;
			// Default value for "Persist Web Services Login ID" option
			public const bool PERSIST_LOGIN_ID	= true;
			// Default value for "Persist Smart Tag Login ID" option
			public const bool PERSIST_SMART_TAG_LOGIN_ID = true;
			// Default value for "Lock Remember Password" option
			public const bool LOCK_PERSISTENCE = false;
			// Default value for "Load Pre-6 Persisted Values" option
			public const bool LOAD_PRE6_PERSISTENCE = false;
			// Default value for "Reconnect Session" option
			public const bool RECONNECT_SESSION	= false;
			// Default value for "Use Project Source Connection Name" option
			public const bool USE_PROJECT_SOURCE_NAME = false;
			// Default value for "Use Project Connection Name" option
			public const bool USE_PROJECT_NAME	= false;
			// Default value for "Blank Passwords" option
			public const bool ALLOW_BLANK_PASSWORD	= false;
			// Default value for "NT Authentication" option
			public const bool AUTO_NT_AUTHENTICATION = false;
			// Default value for "Show Loaded Projects" option
			public const bool SHOW_LOADED_PROJECTS_BEFORE_LOGIN = false;
			// Default value for "Show Projects From All Servers" option
			public const bool SHOW_PROJECTS_FROM_ALL_SERVERS = false;
			// Default value for "Ignore Certificate Errors" option
			public const bool IGNORE_CERTIFICATE_ERRORS = false;
	
			//Default value for IXTEVIK_Access_Result_Row_Limit
			public const int ACCESS_RESULT_ROW_LIMIT = 32765;
			//Default value for IXTEVIK_Access_Result_Column_Limit
			public const int ACCESS_RESULT_COLUMN_LIMIT = 256;

			// Default value for IXTEVIK_Access_Toolbar_Row
			public const int ACCESS_TOOLBAR_ROW_INDEX = -1;
			// Default value for IXTEVIK_Access_Toolbar_Left
			public const int ACCESS_TOOLBAR_LEFT = -1;

			// Default value for IXTEVIK_Excel_Placement_First_Result
			public const EnumResultPlacement EXCEL_PLACEMENT_FIRST_RESULT = EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET;
			// Default value for IXTEVIK_Excel_Placement_Subsequent_Results
			public const EnumResultPlacement EXCEL_PLACEMENT_SUBSEQUENT_RESULTS = EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET;
			// Default value for IXTEVIK_Excel_Placement_Subsequent_Results_Below
			public const int EXCEL_PLACEMENT_SUBSEQUENT_BELOW_ROWS = 1;
			// Default value for IXTEVIK_Excel_Placement_Subsequent_Results_Right
			public const int EXCEL_PLACEMENT_SUBSEQUENT_RIGHT_COLUMNS = 1;
			// Default value for IXTEVIK_Excel_Result_Row_Limit
			public const int EXCEL_RESULT_ROW_LIMIT = 1048576;
			// Default value for IXTEVIK_Excel_Result_Column_Limit
			public const int EXCEL_RESULT_COLUMN_LIMIT = 16384;
			// Default value for IXTEVIK_Excel_Result_Page_Limit
			public const int EXCEL_RESULT_PAGE_LIMIT = 256;
			// Default value for IXTEVIK_Excel_Result_Fetch_Cells
			public const int EXCEL_RESULT_FETCH_CELLS = 30000;
			// Default value for IXTEVIK_Excel_Result_Initial_Fetch_Rows
			public const int EXCEL_RESULT_INITIAL_FETCH_ROWS = 1000;
			// Default value for IXTEVIK_Excel_Toolbar_Row
			public const int EXCEL_TOOLBAR_ROW_INDEX = -1;
			// Default value for IXTEVIK_Excel_Toolbar_Left
			public const int EXCEL_TOOLBAR_LEFT = -1;
			// Default value for IXTEVIK_Excel_Placement_PageBy_Results
			public const EnumResultPlacement EXCEL_PLACEMENT_PAGEBY_RESULT = EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET;
			// Default value for IXTEVIK_Excel_Vertical_Layout
			public const int EXCEL_VERTICAL_LAYOUT = 1;
			// Default value for IXTEVIK_Flash_Display
			public const EnumFlashDisplay EXCEL_FLASH_DISPLAY	= EnumFlashDisplay.DISPLAY_DEFAULT;
			// Default value for IXTEVIK_Flash_Height
			public const int EXCEL_FLASH_HEIGHT = 667;
			// Default value for IXTEVIK_Flash_Width
			public const int EXCEL_FLASH_WIDTH = 933;
			// Default value for IXTEVIK_Excel_Worksheet_Name
			public const EnumExcelSheetNaming EXCEL_WORKSHEET_NAME = EnumExcelSheetNaming.SHEET_NAMING_REPORT;

			// Default value for IXTEVIK_Excel_Chart_Height
			public const float EXCEL_CHART_HEIGHT = 300.0f;
			// Default value for IXTEVIK_Excel_Chart_Width
			public const float EXCEL_CHART_WIDTH = 400.0f;
			// Default value for IXTEVIK_Excel_Chart_Scale_Option
			public const EnumScaleDisplayOption EXCEL_CHART_SCALE_OPTION = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
			// Default value for IXTEVIK_Excel_Chart_Width_Ratio
			public const int EXCEL_CHART_WIDTH_RATIO	= 100;
			// Default value for IXTEVIK_Excel_Chart_Height_Ratio
			public const int EXCEL_CHART_HEIGHT_RATIO = 100;
			// Default value for IXTEVIK_Excel_Chart_Lock_Aspect_Ratio
			public const bool EXCEL_CHART_LOCK_ASPECT_RATIO = true;
			// Default value for IXTEVIK_Excel_Chart_Fixed_Size_Unit
			public const EnumScaleFixedSizeUnit EXCEL_CHART_FIXED_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			// Default value for IXTEVIK_Excel_Chart_Refresh_Using_Persisted_Size
			public const bool EXCEL_CHART_REFRESH_USING_PERSISTED_SIZE = true;

			// Default value for IXTEVIK_Excel_Macro_Run_Pre_Execute
			public const bool EXCEL_MACRO_RUN_PRE_EXECUTE = false;
			// Default value for IXTEVIK_Excel_Macro_Pre_Execute
			public const string EXCEL_MACRO_PRE_EXECUTE	= "";
			// Default value for IXTEVIK_Excel_Macro_Run_Pre_Display
			public const bool EXCEL_MACRO_RUN_PRE_DISPLAY = false;
			// Default value for IXTEVIK_Excel_Macro_Pre_Display
			public const string EXCEL_MACRO_PRE_DISPLAY = "";
			// Default value for IXTEVIK_Excel_Macro_Run_Post_Display
			public const bool EXCEL_MACRO_RUN_POST_DISPLAY = false;
			// Default value for IXTEVIK_Excel_Macro_Post_Display
			public const string EXCEL_MACRO_POST_DISPLAY = "";

			// Default value for IXTEVIK_Excel_Macro_Run_Pre_Execute
			public const bool EXCEL_MACRO_RUN_PRE_EXECUTE_RS = false;
			// Default value for IXTEVIK_Excel_Macro_Pre_Execute
			public const string EXCEL_MACRO_PRE_EXECUTE_RS	= "";
			// Default value for IXTEVIK_Excel_Macro_Run_Pre_Display
			public const bool EXCEL_MACRO_RUN_PRE_DISPLAY_RS = false;
			// Default value for IXTEVIK_Excel_Macro_Pre_Display
			public const string EXCEL_MACRO_PRE_DISPLAY_RS	= "";
			// Default value for IXTEVIK_Excel_Macro_Run_Post_Display
			public const bool EXCEL_MACRO_RUN_POST_DISPLAY_RS = false;
			// Default value for IXTEVIK_Excel_Macro_Post_Display
			public const string EXCEL_MACRO_POST_DISPLAY_RS	= "";

			// Default value for IXTEVIK_Excel_Macro_Cancel_on_Error
			public const bool EXCEL_MACRO_CANCEL_ON_ERROR = false;


			// Default value for IXTEVIK_PowerPoint_Result_Placement
			public const EnumResultPlacement POWERPOINT_PLACEMENT_RESULT = EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT;
			// Default value for IXTEVIK_PowerPoint_Multiple_Result_Placement
			public const EnumResultPlacement POWERPOINT_PLACEMENT_MULTIPLE_RESULT = EnumResultPlacement.PLACEMENT_POWERPOINT_NEW_SLIDE;
			// Default value for IXTEVIK_PowerPoint_Result_Row_Limit
			public const int POWERPOINT_RESULT_ROW_LIMIT = 50;
			// Default value for IXTEVIK_PowerPoint_Result_Column_Limit
			public const int POWERPOINT_RESULT_COLUMN_LIMIT = 15;
			// Default value for IXTEVIK_PowerPoint_Result_Page_Limit
			public const int POWERPOINT_RESULT_PAGE_LIMIT = 256;
			// Default value for IXTEVIK_PowerPoint_Display_Row_Limit
			public const int POWERPOINT_DISPLAY_ROW_LIMIT = 50;
			// Default value for IXTEVIK_PowerPoint_Display_Column_Limit
			public const int POWERPOINT_DISPLAY_COLUMN_LIMIT = 15;

            // Default value for IXTEVIK_PowerPoint_Grid_Paste_Type
			public const EnumPasteType POWERPOINT_GRID_PASTE_TYPE = EnumPasteType.PASTE_BITMAP;
			// Default value for IXTEVIK_PowerPoint_Chart_Paste_Type
			public const EnumPasteType POWERPOINT_CHART_PASTE_TYPE = EnumPasteType.PASTE_BITMAP;
			// Default value for IXTEVIK_PowerPoint_Toolbar_Row_Index
			public const int POWERPOINT_TOOLBAR_ROW_INDEX = -1;
			// Default value for IXTEVIK_PowerPoint_Toolbar_Left
			public const int POWERPOINT_TOOLBAR_LEFT = -1;
			// Default value for IXTEVIK_PowerPoint_Flash_Height
			public const int POWERPOINT_FLASH_HEIGHT = 667;
			// Default value for IXTEVIK_PowerPoint_Flash_Width
			public const int POWERPOINT_FLASH_WIDTH	= 933;
			// Default value for IXTEVIK_Powerpoint_Chart_Height
			public const float POWERPOINT_CHART_HEIGHT = 300.0f;
			// Default value for IXTEVIK_Powerpoint_Chart_Width
			public const float POWERPOINT_CHART_WIDTH = 400.0f;
			// Default value for IXTEVIK_PowerPoint_Chart_Scale_Option
			public const EnumScaleDisplayOption POWERPOINT_CHART_SCALE_OPTION = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
			// Default value for IXTEVIK_PowerPoint_Chart_Width_Ratio
			public const int POWERPOINT_CHART_WIDTH_RATIO = 100;
			// Default value for IXTEVIK_PowerPoint_Chart_Height_Ratio
			public const int POWERPOINT_CHART_HEIGHT_RATIO = 100;
			// Default value for IXTEVIK_PowerPoint_Chart_Lock_Aspect_Ratio
			public const bool POWERPOINT_CHART_LOCK_ASPECT_RATIO = true;
			// Default value for IXTEVIK_PowerPoint_Chart_Not_Exceed_Slide
			public const bool POWERPOINT_CHART_NOT_EXCEED_SLIDE = true;
			// Default value for IXTEVIK_PowerPoint_Chart_Not_Exceed_Slide_Percent
			public const int POWERPOINT_CHART_NOT_EXCEED_SLIDE_PERCENT = 100;
			// Default value for IXTEVIK_PowerPoint_Chart_Fixed_Size_Unit
			public const EnumScaleFixedSizeUnit POWERPOINT_CHART_FIXED_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			// Default value for IXTEVIK_PowerPoint_Chart_Refresh_Using_Persisted_Size
			public const bool POWERPOINT_CHART_REFRESH_USING_PERSISTED_SIZE = true;
			// Default value for IXTEVIK_Powerpoint_NonChart_Height
			public const float POWERPOINT_NON_CHART_HEIGHT = 300.0f;
			// Default value for IXTEVIK_Powerpoint_NonChart_Width
			public const float POWERPOINT_NON_CHART_WIDTH = 400.0f;
			// Default value for IXTEVIK_PowerPoint_NonChart_Scale_Option
			public const EnumScaleDisplayOption POWERPOINT_NON_CHART_SCALE_OPTION = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
			// Default value for IXTEVIK_PowerPoint_NonChart_Width_Ratio
			public const int POWERPOINT_NON_CHART_WIDTH_RATIO = 100;
			// Default value for IXTEVIK_PowerPoint_NonChart_Height_Ratio
			public const int POWERPOINT_NON_CHART_HEIGHT_RATIO = 100;
			// Default value for IXTEVIK_PowerPoint_NonChart_Lock_Aspect_Ratio
			public const bool POWERPOINT_NON_CHART_LOCK_ASPECT_RATIO = true;
			// Default value for IXTEVIK_PowerPoint_NonChart_Not_Exceed_Slide
			public const bool POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE = true;
			// Default value for IXTEVIK_PowerPoint_NonChart_Not_Exceed_Slide_Percent
			public const int POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT	= 100;
			// Default value for IXTEVIK_PowerPoint_NonChart_Fixed_Size_Unit
			public const EnumScaleFixedSizeUnit POWERPOINT_NON_CHART_FIXED_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			// Default value for IXTEVIK_PowerPoint_NonChart_Refresh_Using_Persisted_Size
			public const bool POWERPOINT_NON_CHART_REFRESH_USING_PERSISTED_SIZE = true;
			// Default value for IXTEVIK_PowerPoint_Position_Horizontal_From
			public const EnumReferencePosition POWERPOINT_POSITION_HORIZONTAL_FROM = EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT;
			// Default value for IXTEVIK_PowerPoint_Position_Horizontal_Offset
			public const float POWERPOINT_POSITION_HORIZONTAL_OFFSET = 20.0f;
			// Default value for IXTEVIK_PowerPoint_Position_Horizontal_Offset_Size_Unit
			public const EnumScaleFixedSizeUnit POWERPOINT_POSITION_HORIZONTAL_OFFSET_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
			// Default value for IXTEVIK_PowerPoint_Position_Vertical_From ;
			public const EnumReferencePosition POWERPOINT_POSITION_VERTICAL_FROM = EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT;
			// Default value for IXTEVIK_Powerpoint_Position_Vertical_Offset
			public const float POWERPOINT_POSITION_VERTICAL_OFFSET = 20.0f;
			// Default value for IXTEVIK_PowerPoint_Position_Vertical_Offset_Size_Unit
			public const EnumScaleFixedSizeUnit POWERPOINT_POSITION_VERTICAL_OFFSET_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
			// Default value for IXTEVIK_PowerPoint_Position_Refresh_Using_Persisted_Location
			public const bool POWERPOINT_POSITION_REFRESH_USING_PERSISTED_LOCATION = true;
			// Default value for IXTEVIK_Powerpoint_Position_Center_On_Slide
			public const bool POWERPOINT_POSITION_CENTER_ON_SLIDE = false;

			// Default value for IXTEVIK_PowerPoint_Macro_Run_Pre_Execute
			public const bool POWERPOINT_MACRO_RUN_PRE_EXECUTE = false;
			// Default value for IXTEVIK_PowerPoint_Macro_Pre_Execute
			public const string POWERPOINT_MACRO_PRE_EXECUTE = "";
			// Default value for IXTEVIK_PowerPoint_Macro_Run_Pre_Display
			public const bool POWERPOINT_MACRO_RUN_PRE_DISPLAY = false;
			// Default value for IXTEVIK_PowerPoint_Macro_Pre_Display
			public const string POWERPOINT_MACRO_PRE_DISPLAY = "";
			// Default value for IXTEVIK_PowerPoint_Macro_Run_Post_Display
			public const bool POWERPOINT_MACRO_RUN_POST_DISPLAY	= false;
			// Default value for IXTEVIK_PowerPoint_Macro_Post_Display
			public const string POWERPOINT_MACRO_POST_DISPLAY = "";

			// Default value for IXTEVIK_PowerPoint_Macro_Run_Pre_Execute
			public const bool POWERPOINT_MACRO_RUN_PRE_EXECUTE_RS = false;
			// Default value for IXTEVIK_PowerPoint_Macro_Pre_Execute
			public const string POWERPOINT_MACRO_PRE_EXECUTE_RS = "";
			// Default value for IXTEVIK_PowerPoint_Macro_Run_Pre_Display
			public const bool POWERPOINT_MACRO_RUN_PRE_DISPLAY_RS = false;
			// Default value for IXTEVIK_PowerPoint_Macro_Pre_Display
			public const string POWERPOINT_MACRO_PRE_DISPLAY_RS = "";
			// Default value for IXTEVIK_PowerPoint_Macro_Run_Post_Display
			public const bool POWERPOINT_MACRO_RUN_POST_DISPLAY_RS = false;
			// Default value for IXTEVIK_PowerPoint_Macro_Post_Display
			public const string POWERPOINT_MACRO_POST_DISPLAY_RS = "";

			// Default value for IXTEVIK_Powerpoint_Macro_Cancel_on_Error
			public const bool POWERPOINT_MACRO_CANCEL_ON_ERROR = false;


			// Default value for IXTEVIK_Word_Single_Result_Placement
			public const EnumResultPlacement WORD_SINGLE_RESULT_PLACEMENT = EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
			// Default value for IXTEVIK_Word_Multiple_Result_Placement
			public const EnumResultPlacement WORD_MULTIPLE_RESULT_PLACEMENT	= EnumResultPlacement.PLACEMENT_WORD_NEW_PAGE;
			// Default value for IXTEVIK_Word_Lock_Anchor
			public const bool WORD_LOCK_ANCHOR = true;
			// Default value for IXTEVIK_Word_Spacing_Placement
			public const int WORD_SPACING_PLACEMENT	= 3;
			// Default value for IXTEVIK_Word_Result_Row_Limit
			public const int WORD_RESULT_ROW_LIMIT = 50;
			// Default value for IXTEVIK_Word_Result_Column_Limit
			public const int WORD_RESULT_COLUMN_LIMIT = 15;
			// Default value for IXTEVIK_Word_Result_Page_Limit
			public const int WORD_RESULT_PAGE_LIMIT	= 100;
			// Default value for IXTEVIK_Word_Display_Row_Limit
			public const int WORD_DISPLAY_ROW = 50;
			// Default value for IXTEVIK_Word_Display_Column_Limit
			public const int WORD_DISPLAY_COLUMN = 15;
			// Default value for IXTEVIK_Word_Grid_Paste_Type
			public const EnumPasteType WORD_GRID_PASTE_TYPE = EnumPasteType.PASTE_BITMAP;
			// Default value for IXTEVIK_Word_Chart_Paste_Type
			public const EnumPasteType WORD_CHART_PASTE_TYPE = EnumPasteType.PASTE_BITMAP;
			// Default value for IXTEVIK_Word_Toolbar_Row_Index
			public const int WORD_TOOLBAR_ROW_INDEX	= -1;
			// Default value for IXTEVIK_Word_Toolbar_Left
			public const int WORD_TOOLBAR_LEFT = -1;
			// Default value for IXTEVIK_Word_Flash_Height
			public const int WORD_FLASH_HEIGHT = 667;
			// Default value for IXTEVIK_Word_Flash_Width
			public const int WORD_FLASH_WIDTH = 733;
			// Default value for IXTEVIK_Word_Chart_Height
			public const float WORD_CHART_HEIGHT = 300.0f;
			// Default value for IXTEVIK_Word_Chart_Width
			public const float WORD_CHART_WIDTH	= 400.0f;
			// Default value for IXTEVIK_Word_Chart_Scale_Option
			public const EnumScaleDisplayOption WORD_CHART_SCALE_OPTION	= EnumScaleDisplayOption.SCALE_PROPORTIONAL;
			// Default value for IXTEVIK_Word_Chart_Width_Ratio
			public const int WORD_CHART_WIDTH_RATIO = 100;
			// Default value for IXTEVIK_Word_Chart_Height_Ratio
			public const int WORD_CHART_HEIGHT_RATIO = 100;
			// Default value for IXTEVIK_Word_Chart_Lock_Aspect_Ratio
			public const bool WORD_CHART_LOCK_ASPECT_RATIO = true;
			// Default value for IXTEVIK_Word_Chart_Not_Exceed_Page
			public const bool WORD_CHART_NOT_EXCEED_PAGE = true;
			// Default value for IXTEVIK_Word_Chart_Not_Exceed_Page_Percent
			public const int WORD_CHART_NOT_EXCEED_PAGE_PERCENT = 100;
			// Default value for IXTEVIK_Word_Chart_Fixed_Size_Unit
			public const EnumScaleFixedSizeUnit WORD_CHART_FIXED_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			// Default value for IXTEVIK_Word_Chart_Refresh_Using_Persisted_Size
			public const bool WORD_CHART_REFRESH_USING_PERSISTED_SIZE	= true;
			// Default value for IXTEVIK_Word_NonChart_Height
			public const float WORD_NON_CHART_HEIGHT = 300.0f;
			// Default value for IXTEVIK_Word_NonChart_Width
			public const float WORD_NON_CHART_WIDTH = 400.0f;
			// Default value for IXTEVIK_Word_NonChart_Scale_Option
			public const EnumScaleDisplayOption WORD_NON_CHART_SCALE_OPTION = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
			// Default value for IXTEVIK_Word_NonChart_Width_Ratio
			public const int WORD_NON_CHART_WIDTH_RATIO = 100;
			// Default value for IXTEVIK_Word_NonChart_Height_Ratio
			public const int WORD_NON_CHART_HEIGHT_RATIO = 100;
			// Default value for IXTEVIK_Word_NonChart_Lock_Aspect_Ratio
			public const bool WORD_NON_CHART_LOCK_ASPECT_RATIO = true;
			// Default value for IXTEVIK_Word_NonChart_Not_Exceed_Page
			public const bool WORD_NON_CHART_NOT_EXCEED_PAGE = true;
			// Default value for IXTEVIK_Word_NonChart_Not_Exceed_Page_Percent
			public const int WORD_NON_CHART_NOT_EXCEED_PAGE_PERCENT	= 100;
			// Default value for IXTEVIK_Word_NonChart_Fixed_Size_Unit
			public const EnumScaleFixedSizeUnit WORD_NON_CHART_FIXED_SIZE_UNIT = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			// Default value for IXTEVIK_Word_NonChart_Refresh_Using_Persisted_Size
			public const bool WORD_NON_CHART_REFRESH_USING_PERSISTED_SIZE = true;

			// Default value for IXTEVIK_Word_Macro_Run_Pre_Execute
			public const bool WORD_MACRO_RUN_PRE_EXECUTE = false;
			// Default value for IXTEVIK_Word_Macro_Pre_Execute
			public const string WORD_MACRO_PRE_EXECUTE = "";
			// Default value for IXTEVIK_Word_Macro_Run_Pre_Display
			public const bool WORD_MACRO_RUN_PRE_DISPLAY = false;
			// Default value for IXTEVIK_Word_Macro_Pre_Display
			public const string WORD_MACRO_PRE_DISPLAY = "";
			// Default value for IXTEVIK_Word_Macro_Run_Post_Display
			public const bool WORD_MACRO_RUN_POST_DISPLAY = false;
			// Default value for IXTEVIK_Word_Macro_Post_Display
			public const string WORD_MACRO_POST_DISPLAY = "";

			// Default value for IXTEVIK_Word_Macro_Run_Pre_Execute
			public const bool WORD_MACRO_RUN_PRE_EXECUTE_RS	= false;
			// Default value for IXTEVIK_Word_Macro_Pre_Execute
			public const string WORD_MACRO_PRE_EXECUTE_RS = "";
			// Default value for IXTEVIK_Word_Macro_Run_Pre_Display
			public const bool WORD_MACRO_RUN_PRE_DISPLAY_RS	= false;
			// Default value for IXTEVIK_ Word_Macro_Pre_Display
			public const string WORD_MACRO_PRE_DISPLAY_RS = "";
			// Default value for IXTEVIK_Word_Macro_Run_Post_Display
			public const bool WORD_MACRO_RUN_POST_DISPLAY_RS = false;
			// Default value for IXTEVIK_Word_Macro_Post_Display
			public const string WORD_MACRO_POST_DISPLAY_RS = "";

			// Default value for IXTEVIK_Word_Macro_Cancel_on_Error
			public const bool WORD_MACRO_CANCEL_ON_ERROR = false;
			
			// Default value for IXTEVIK_Incremental_Data_Fetch
			public const EnumDataFetch INCREMENTAL_DATA_FETCH = EnumDataFetch.SMART_FETCH;
			// Default value for IXTEVIK_Incremental_Data_Fetch_Refresh
			public const EnumDataFetch INCREMENTAL_DATA_FETCH_REFRESH = EnumDataFetch.SMART_FETCH;
			// Default value for IXTEVIK_Memory_Limit
			public const long MEMORY_LIMIT = -1;
			// Default value for IXTEVIK_Page_Selection
			public const EnumPageBy PAGE_SELECTION = EnumPageBy.PAGE_SELECTION_LIST;
			// Default value for IXTEVIK_Page_Refresh
			public const EnumPageByRefresh PAGE_REFRESH = EnumPageByRefresh.REFRESH_CURRENT;
			
			// Default value for IXTEVIK_RSLayout_Selection
			public const EnumRSLayoutOptions RSLAYOUT_SELECTION = EnumRSLayoutOptions.RSLAYOUT_SELECTION_DEFAULT;
			// Default value for IXTEVIK_RSLayout_Refresh
			public const EnumRSLayoutRefreshOptions RSLAYOUT_REFRESH = EnumRSLayoutRefreshOptions.REFRESH_CURRENT;
			// Default value for IXTEVIK_RSGroupOptions
			public const EnumRSGroupingOptions RSGROUPING = EnumRSGroupingOptions.RSGROUPING_ONEPERSHEET;
			// Store Default value for IXTEVIK_RSChartDisplay
			public const EnumRSChartDisplay RSCHARTDISPLAY = EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE;
			// Store Default value for IXTEVIK_RSGroupOptions_RefreshCurrentView
			public const EnumRSRefreshGroupBy RSREFRESHGORUPBY = EnumRSRefreshGroupBy.RSGROUPBY_REFRESHCURRENT;
			// Store Default value for IXTEVIK_RS_OOXML
			public const bool RS_DOCUMENT_USE_OOXML = false;

			// Default value for IXTEVIK_Report_Details_Display
			public const bool REPORT_DETAILS_DISPLAY = false;
			// Default value for IXTEVIK_Report_Details_Comments
			public const bool REPORT_DETAILS_COMMENTS = false;
			// Default value for IXTEVIK_Page_Details_Display
			public const bool PAGE_DETAILS_DISPLAY = true;
			// Default value for IXTEVIK_Page_Details_Comments
			public const bool PAGE_DETAILS_COMMENTS = false;
			// Default value for IXTEVIK_Report_Details
			public const long REPORT_DETAILS = 11169976358211;
			// Default value for IXTEVIK_Report_Details_Include
			public const int REPORT_DETAILS_INCLUDE = 239;
			// Default value for IXTEVIK_Page_Header_Display
			public const bool PAGE_HEADER_DISPLAY = true;
			// Default value for IXTEVIK_Page_Header_Compact_Display
			public const bool PAGE_HEADER_COMPACT_DISPLAY = false;
			// Default value for IXTEVIK_Graph_Display
			public const bool GRAPH_SWITCH = true;

			// Default value for IXTEVIK_Use_CSV_Pivot
			public const bool USE_CSV_PIVOT	= false;
		}
	}
}
