/*
 * Defines the fixed text names of the configuration options, kept as public const strings in the
 * internal nested struct ConfigOptionNames. The struct has no instance fields, so code reads each
 * name as ConfigOptionNames.NAME and never needs an instance. The compiler copies each const value
 * into every place that uses it, so a changed value only reaches callers once they are rebuilt;
 * because the struct is internal, those callers are all in this assembly. The identifier and its
 * string can differ, and only the string is the text that reaches any caller. Constants are
 * grouped by area, and within a group the values mostly share a leading phrase.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.CompilerServices;


namespace BelraBex
{
	/// <summary>
	/// A class to encapsulate the CallaVia COM Server "Office Configuration Options" used by the CallaVia 
	/// for Microsoft Office client application.
	/// </summary>
	public partial class ConfigOptions : System.ComponentModel.Component, IMOIConfigOptions
	{
        /// <summary>
        /// A struct of configuration options
        /// </summary>
        internal struct ConfigOptionNames
        {
            // Load Toolbar Options
            public const string LOAD_IN_EXCEL = "Load In Excel";
            /// <summary>
            /// The load flags are three separate strings that differ only in their last word after
            /// "Load In". A fourth host would need its own value, since no two constants in this
            /// struct share a string.
            /// </summary>
            public const string LOAD_IN_POWERPOINT = "Load In PowerPoint";
            public const string LOAD_IN_WORD = "Load In Word";

            // Search Objects Options
            public const string SEARCH_OBJECTS_LIMIT = "Search Objects Limit";
            /// <summary>
            /// The identifier ends in FETCH_SIZE, but the string ends at "Fetch" and has no "Size".
            /// Search for the identifier to find its uses, and for the string text to find the text
            /// itself.
            /// </summary>
            public const string SEARCH_OBJECTS_FETCH_SIZE = "Search Objects Fetch";

            public const string REFRESH_ON_OPEN = "Refresh On Open";
            /// <summary>
            /// "Refresh On Open" is a prefix of "Refresh On Open Prompt". An exact string
            /// comparison tells the two apart. A StartsWith test on "Refresh On Open" matches both
            /// of them.
            /// </summary>
            public const string REFRESH_ON_OPEN_PROMPT = "Refresh On Open Prompt";

            public const string DEFAULT_VIEW = "Default View";
            public const string DEFAULT_PRESENTATION = "Default Presentation";
            public const string MAXIMUM_CONCURRENT_REPORTS = "Maximum Concurrent Reports";
            /// <summary>
            /// "Web URL" is a different key from WEB_SERVICES_URL further down, and the two strings
            /// share no text. They are two settings, not one setting under two names.
            /// </summary>
            public const string WEB_URL = "Web URL";

            // Last Connection settings
            public const string LAST_PROJECT_SOURCE = "Last Project Source";
            /// <summary>
            /// The string "Last Project Source Connection ID" starts with the whole of
            /// LAST_PROJECT_SOURCE's string, "Last Project Source". A prefix match on the shorter
            /// one would also hit this one.
            /// </summary>
            public const string LAST_CONNECTION = "Last Project Source Connection ID";
            public const string LAST_LOGIN_ID = "Last Login ID";
            public const string LAST_NT_LOGIN_ID = "Last NT Login ID";
            public const string LAST_WEB_SERVICES_LOGIN_ID = "Last Web Services Login ID";
            /// <summary>
            /// This constant holds only the name of a password setting. The string itself contains
            /// no password.
            /// </summary>
            public const string LAST_WEB_SERVICES_LOGIN_PASSWORD = "Last Web Services Login Password";
            /// <summary>
            /// "last" is lower case here, unlike "Save Last Login Password" two lines below. .NET
            /// string equality is case-sensitive unless a comparer says otherwise, so the text must
            /// be copied exactly as written.
            /// </summary>
            public const string SAVE_LAST_WEB_SERVICES_LOGIN_PASSWORD = "Save last Web Services Login Password";
            public const string LAST_PROJECT = "Last Project";
            public const string SAVE_LAST_LOGIN_PASSWORD = "Save Last Login Password";
            /// <summary>
            /// The string "Automatically Connect to Last Project" has a lower-case "to" and more
            /// words than the identifier. Text built from the identifier's words would not
            /// reproduce it.
            /// </summary>
            public const string AUTO_CONNECT_LAST_PROJECT = "Automatically Connect to Last Project";

            public const string REFUSE_UPGRADE = "Refuse Upgrade";
            public const string QUIET_MODE = "Quiet Mode";
            public const string EVENT_LATE_BINDING = "Event Late Binding";
            /// <summary>
            /// The abbreviation in "Enable ESS" stays as written in the string. Nothing here gives
            /// it a longer form.
            /// </summary>
            public const string ENABLE_ESS = "Enable ESS";

            // Main Dialog positions
            public const string MAIN_DIALOG_X = "Main Dialog X";
            /// <summary>
            /// Position and size take four separate keys per dialog: X, Y, Width and Height. A full
            /// placement for the main dialog therefore spans four strings that all begin with "Main
            /// Dialog".
            /// </summary>
            public const string MAIN_DIALOG_Y = "Main Dialog Y";
            public const string MAIN_DIALOG_WIDTH = "Main Dialog Width";
            public const string MAIN_DIALOG_HEIGHT = "Main Dialog Height";
            /// <summary>
            /// The shortcut bar and folder tree widths are single-value keys. The "Column Widths"
            /// keys below are separate strings, one per list view.
            /// </summary>
            public const string MAIN_DIALOG_SHORTCUT_BAR_WIDTH = "Main Dialog Shortcut Bar Width";
            public const string MAIN_DIALOG_FOLDER_TREE_WIDTH = "Main Dialog Folder Tree Width";
            /// <summary>
            /// There is one key per view, each ending in plural "Column Widths". The struct has no
            /// key for an individual column, and it says nothing about how the widths inside such a
            /// value are laid out.
            /// </summary>
            public const string MAIN_DIALOG_FOLDER_VIEW_COLUMN_WIDTHS = "Main Dialog Folder View Column Widths";
            public const string MAIN_DIALOG_HISTORY_VIEW_COLUMN_WIDTHS = "Main Dialog History View Column Widths";
            public const string MAIN_DIALOG_PROJECTS_VIEW_COLUMN_WIDTHS = "Main Dialog Projects View Column Widths";
            /// <summary>
            /// The four Reports View keys differ only in the host word between "Main Dialog Reports
            /// View" and "Column Widths". For example, "Main Dialog Reports View Excel Column
            /// Widths" and "Main Dialog Reports View Word Column Widths".
            /// </summary>
            public const string MAIN_DIALOG_REPORTS_VIEW_ACCESS_COLUMN_WIDTHS = "Main Dialog Reports View Access Column Widths";
            public const string MAIN_DIALOG_REPORTS_VIEW_EXCEL_COLUMN_WIDTHS = "Main Dialog Reports View Excel Column Widths";
            public const string MAIN_DIALOG_REPORTS_VIEW_POWERPOINT_COLUMN_WIDTHS = "Main Dialog Reports View PowerPoint Column Widths";
            public const string MAIN_DIALOG_REPORTS_VIEW_WORD_COLUMN_WIDTHS = "Main Dialog Reports View Word Column Widths";
            public const string MAIN_DIALOG_SEARCH_VIEW_COLUMN_WIDTHS = "Main Dialog Search View Column Widths";
            public const string MAIN_DIALOG_SMART_TAGS_VIEW_COLUMN_WIDTHS = "Main Dialog Smart Tags View Column Widths";

            // Search Dialog positions
            public const string SEARCH_DIALOG_X = "Search Dialog X";
            /// <summary>
            /// The Search Dialog group has X and Y keys only. Every other dialog group in the
            /// struct also has Width and Height keys.
            /// </summary>
            public const string SEARCH_DIALOG_Y = "Search Dialog Y";
            /// <summary>
            /// These two strings have no "Search Dialog" prefix: "Close After Search" and "Show
            /// Advanced Search" are the whole values. The dialog groups below do put the dialog
            /// name in their behaviour keys.
            /// </summary>
            public const string SEARCH_DIALOG_CLOSE_AFTER_SEARCH = "Close After Search";
            public const string SEARCH_DIALOG_SHOW_ADVANCED_SEARCH = "Show Advanced Search";

            // Report List Dialog Positions
            public const string REPORT_LIST_DIALOG_X = "Report List Dialog X";
            public const string REPORT_LIST_DIALOG_Y = "Report List Dialog Y";
            public const string REPORT_LIST_DIALOG_WIDTH = "Report List Dialog Width";
            public const string REPORT_LIST_DIALOG_HEIGHT = "Report List Dialog Height";
            /// <summary>
            /// These four strings match the Main Dialog Reports View set word for word after the
            /// host name. They stay distinct only because their leading phrase is "Report List
            /// Dialog" instead of "Main Dialog Reports View".
            /// </summary>
            public const string REPORT_LIST_DIALOG_ACCESS_COLUMN_WIDTHS = "Report List Dialog Access Column Widths";
            public const string REPORT_LIST_DIALOG_EXCEL_COLUMN_WIDTHS = "Report List Dialog Excel Column Widths";
            public const string REPORT_LIST_DIALOG_POWERPOINT_COLUMN_WIDTHS = "Report List Dialog PowerPoint Column Widths";
            public const string REPORT_LIST_DIALOG_WORD_COLUMN_WIDTHS = "Report List Dialog Word Column Widths";

            // Page Select Dialog Positions
            public const string PAGE_SELECT_DIALOG_X = "Page Select Dialog X";
            public const string PAGE_SELECT_DIALOG_Y = "Page Select Dialog Y";
            public const string PAGE_SELECT_DIALOG_WIDTH = "Page Select Dialog Width";
            /// <summary>
            /// The Page Select group has only the four geometry keys, with no column-width or
            /// behaviour keys.
            /// </summary>
            public const string PAGE_SELECT_DIALOG_HEIGHT = "Page Select Dialog Height";

            // Execution Status Dialog positions
            public const string EXECUTION_STATUS_DIALOG_X = "Execution Status Dialog X";
            public const string EXECUTION_STATUS_DIALOG_Y = "Execution Status Dialog Y";
            public const string EXECUTION_STATUS_DIALOG_WIDTH = "Execution Status Dialog Width";
            public const string EXECUTION_STATUS_DIALOG_HEIGHT = "Execution Status Dialog Height";
            /// <summary>
            /// One string covers all of this dialog's column widths, the same pattern as the Main
            /// Dialog view keys.
            /// </summary>
            public const string EXECUTION_STATUS_DIALOG_COLUMN_WIDTHS = "Execution Status Dialog Column Widths";
            /// <summary>
            /// Unlike the Search Dialog keys, the Execution Status behaviour keys keep the full
            /// dialog name in their strings. For example, "Execution Status Dialog Auto Close".
            /// </summary>
            public const string EXECUTION_STATUS_DIALOG_AUTO_CLOSE = "Execution Status Dialog Auto Close";
            public const string EXECUTION_STATUS_DIALOG_SCREEN_UPDATING = "Execution Status Dialog Screen Updating";
            public const string EXECUTION_STATUS_DIALOG_SHOW_FETCH = "Execution Status Dialog Show Fetch";

            // Connection Dialog positions
            public const string CONNECTION_DIALOG_X = "Connection Dialog X";
            public const string CONNECTION_DIALOG_Y = "Connection Dialog Y";
            public const string CONNECTION_DIALOG_WIDTH = "Connection Dialog Width";
            public const string CONNECTION_DIALOG_HEIGHT = "Connection Dialog Height";
            /// <summary>
            /// This width string differs from the next line's only by "Column" and plural "Widths".
            /// "Connection Dialog Project Sources Width" is one value; "... Project Sources Column
            /// Widths" is the per-view column key.
            /// </summary>
            public const string CONNECTION_DIALOG_PROJECT_SOURCES_WIDTH = "Connection Dialog Project Sources Width";
            public const string CONNECTION_DIALOG_PROJECT_SOURCES_COLUMN_WIDTHS = "Connection Dialog Project Sources Column Widths";
            public const string CONNECTION_DIALOG_PROJECTS_COLUMN_WIDTHS = "Connection Dialog Projects Column Widths";
            /// <summary>
            /// This behaviour key keeps the "Connection Dialog" prefix, in line with the Execution
            /// Status keys above.
            /// </summary>
            public const string CONNECTION_DIALOG_CONNECT_DIFFERENT_USER = "Connection Dialog Connect Different User";

            // Prompt Dialog positions
            public const string PROMPT_DIALOG_X = "Prompt Dialog X";
            public const string PROMPT_DIALOG_Y = "Prompt Dialog Y";
            public const string PROMPT_DIALOG_WIDTH = "Prompt Dialog Width";
            public const string PROMPT_DIALOG_HEIGHT = "Prompt Dialog Height";
            /// <summary>
            /// "Prompt List Width" is a single width inside the Prompt dialog. It is separate from
            /// the dialog's own "Prompt Dialog Width" two lines up.
            /// </summary>
            public const string PROMPT_DIALOG_PROMPT_LIST_WIDTH = "Prompt Dialog Prompt List Width";
            /// <summary>
            /// This is the only key in the Prompt Dialog group that is not about position or size.
            /// </summary>
            public const string PROMPT_DIALOG_EXPAND_PERSONAL_PROMPT_HEADER = "Prompt Dialog Expand Personal Prompt Header";

            // Log Viewer Dialog positions
            public const string LOG_VIEWER_DIALOG_X = "Log Viewer Dialog X";
            public const string LOG_VIEWER_DIALOG_Y = "Log Viewer Dialog Y";
            public const string LOG_VIEWER_DIALOG_WIDTH = "Log Viewer Dialog Width";
            public const string LOG_VIEWER_DIALOG_HEIGHT = "Log Viewer Dialog Height";
            /// <summary>
            /// The Log Viewer keeps all its list widths under this one string, like the other
            /// "Column Widths" keys.
            /// </summary>
            public const string LOG_VIEWER_DIALOG_COLUMN_WIDTHS = "Log Viewer Dialog Column Widths";

            // Web Services Options
            public const string WEB_SERVICES_URL = "MozartAddIn.EVRELORWebServices.mstrws";
            /// <summary>
            /// WEB_SERVICES_URL, the line above, is the only value in the struct that contains
            /// dots. It also has no space between its words, so a text search for "Web Services"
            /// with a space finds the other keys in this group but not that one.
            /// </summary>
            public const string PROXY_ADDRESS = "Proxy Address";
            /// <summary>
            /// There are five proxy keys, each starting with "Proxy". "Proxy Use Default" and
            /// "Proxy Use Proxy" differ only in their last word.
            /// </summary>
            public const string PROXY_BYPASS_LOCAL = "Proxy Bypass Local";
            public const string PROXY_PORT = "Proxy Port";
            public const string PROXY_USE_DEFAULT = "Proxy Use Default";
            public const string PROXY_USE_PROXY = "Proxy Use Proxy";
            public const string WEB_SERVICES_URL_TRACE = "Web Services URL Trace";
            /// <summary>
            /// The identifier ends in VALIDATE, but the string puts the verb first: "Validate Web
            /// Services URL". It therefore does not share the "Web Services URL" prefix with the
            /// trace key above.
            /// </summary>
            public const string WEB_SERVICES_URL_VALIDATE = "Validate Web Services URL";
            /// <summary>
            /// Execute and browse timeouts are two independent keys. The polling timer and maximum
            /// request length below are further keys, not derived from either timeout.
            /// </summary>
            public const string WEB_SERVICES_EXECUTE_TIMEOUT = "Web Services Execute Timeout";
            public const string WEB_SERVICES_BROWSE_TIMEOUT = "Web Services Browse Timeout";
            public const string WEB_SERVICES_RESULT_POLLING_TIMER = "Web Services Result Polling Timer";
            public const string WEB_SERVICES_MAX_REQUEST_LENGTH = "Web Services Maximum Request Length";
            public const string WEB_SERVICES_HTTP_VERSION = "Web Services HTTP Version";
            public const string WEB_SERVICES_KEEP_ALIVE = "Web Services Keep Alive";
            public const string WEB_SERVICES_PREAUTHENTICATE = "Web Services PreAuthenticate";
            /// <summary>
            /// The identifier reads AUTOREDIRECT, but the string spells out "Web Services Automatic
            /// Redirect".
            /// </summary>
            public const string WEB_SERVICES_AUTOREDIRECT = "Web Services Automatic Redirect";

            // General Options
            public const string SHOW_HIDDEN_OBJECTS = "Show Hidden Objects";
            public const string SHOW_SMART_TAGS_MENUS = "Show Smart Tags Menus";
            public const string COMPACT_FOLDER_TREE = "Compact Folder Tree";
            public const string SHOW_CREATE_OBJECTS = "Show Create Objects";
            /// <summary>
            /// These two strings use lower-case "on" ("Change Location on Execute", "Change
            /// Location on Refresh"). Other keys capitalise it, as in "Format On Refresh", so the
            /// casing has to be kept per key.
            /// </summary>
            public const string CHANGE_LOCATION_EXECUTE = "Change Location on Execute";
            public const string CHANGE_LOCATION_REFRESH = "Change Location on Refresh";
            public const string SHOW_SHORTCUT_BAR = "Show Shortcut Bar";
            public const string SHOW_FOLDER_TREE = "Show Folder Tree";
            public const string SHOW_DESCRIPTION = "Show Description";
            /// <summary>
            /// "Show Options" is a prefix of both "Show Options Export" and "Show Options Import".
            /// A StartsWith test on it would match all three strings.
            /// </summary>
            public const string SHOW_OPTIONS = "Show Options";
            public const string SHOW_OPTIONS_EXPORT = "Show Options Export";
            public const string SHOW_OPTIONS_IMPORT = "Show Options Import";
            /// <summary>
            /// "Hide Options Nodes" starts with "Hide", not "Show", so it sits outside the "Show
            /// Options" prefix family above.
            /// </summary>
            public const string HIDE_OPTIONS_NODES = "Hide Options Nodes";
            public const string SHOW_COLLABORATION = "Show Collaboration";

            /// <summary>
            /// The execute and navigate hide flags are two separate keys, so each action can be set
            /// on its own.
            /// </summary>
            public const string HIDE_DIALOG_AFTER_EXECUTE = "Hide Dialog After Execute";

            public const string HIDE_DIALOG_AFTER_NAVIGATE = "Hide Dialog After Navigate";
            /// <summary>
            /// Keeps the add-in's dialogs above other windows.
            /// </summary>
            public const string ALWAYS_ON_TOP = "Always On Top";
            public const string FOLDER_DETAIL_STYLE = "Folder Detail Style";
            /// <summary>
            /// The folder and search detail styles are independent keys that share only the ending
            /// "Detail Style".
            /// </summary>
            public const string SEARCH_DETAIL_STYLE = "Search Detail Style";

            public const string SHOW_ATTRIBUTE_FORM_HEADERS = "Show Attribute Form Headers";
            public const string SHOW_HEADER_DESCRIPTIONS = "Show Header Descriptions";
            /// <summary>
            /// "AutoFit On Refresh" writes AutoFit as one word. The AutoFit grid keys further down
            /// use the same spelling, as "AutoFit Grid Column" and "AutoFit Grid Row".
            /// </summary>
            public const string AUTOFIT_ON_REFRESH = "AutoFit On Refresh";

            public const string FORMAT_REPORT_RESULTS = "Format Report Results";
            /// <summary>
            /// "Format On Refresh" is a suffix of both "Office Chart Format On Refresh" and "CSV
            /// Format On Refresh". An EndsWith test on it would match all three strings.
            /// </summary>
            public const string FORMAT_ON_REFRESH = "Format On Refresh";
            public const string GRID_FORMAT_COMPONENTS = "Grid Format Components";
            /// <summary>
            /// "AutoFilters" is one word with no space. "AutoGroup" and "Logging" below are also
            /// single-word strings.
            /// </summary>
            public const string AUTO_FILTERS = "AutoFilters";
            public const string APPLY_BORDER = "Apply Border";
            public const string KEEP_PLACEHOLDER = "Keep Placeholder";
            public const string USE_STYLES = "Use Styles";
            public const string APPLY_DATETIME_FORMATTING = "Apply Date Time Formatting";
            /// <summary>
            /// DEFAULT_DATE_FORMAT ("Default Date Format") and CUSTOM_DATE_FORMAT ("Custom Date
            /// Format", further down) are two separate keys.
            /// </summary>
            public const string DEFAULT_DATE_FORMAT = "Default Date Format";
            public const string GET_QUERY_STRING = "Get Query String";
            public const string TRIM_WHITESPACE = "Trim Whitespace";
            /// <summary>
            /// The identifier mentions a worksheet, but the string is only "Multiple Outlines".
            /// </summary>
            public const string MULTIPLE_OUTLINES_PER_WORKSHEET = "Multiple Outlines";
            /// <summary>
            /// Column widths and row heights each have an "Apply" key and an "AutoFit Grid" key,
            /// giving four separate strings in all.
            /// </summary>
            public const string APPLY_COLUMN_WIDTHS = "Apply Column Widths";
            public const string AUTOFIT_GRID_COLUMN = "AutoFit Grid Column";
            public const string APPLY_ROW_HEIGHTS = "Apply Row Heights";
            public const string AUTOFIT_GRID_ROW = "AutoFit Grid Row";
            public const string WEB_OUTLINE_STYLE = "Web Outline Style";
            public const string AUTO_GROUP = "AutoGroup";
            public const string GRID_LAYOUT_DEFINITION = "Grid Layout Definition";
            /// <summary>
            /// The identifier GRIDONLY_SHOWDATAONLY maps to the spaced string "Grid Show Data
            /// Only".
            /// </summary>
            public const string GRIDONLY_SHOWDATAONLY = "Grid Show Data Only";
            public const string STYLE_SHARING_MODE = "Style Sharing Mode";
            /// <summary>
            /// The sharing mode and the group name are two separate keys that share the prefix
            /// "Style Sharing".
            /// </summary>
            public const string STYLE_SHARING_GROUP_NAME = "Style Sharing Group Name";

            // Office Chart Options
            public const string OFFICE_CHART_TYPE = "Office Chart Type";
            /// <summary>
            /// Every key in the Office Chart group starts with "Office Chart". That prefix keeps
            /// them apart from the host-specific "Excel Chart", "PowerPoint Chart" and "Word Chart"
            /// keys further down.
            /// </summary>
            public const string OFFICE_CHART_ALWAYS_USE_DEFAULT_TYPE = "Office Chart Always Use Default Type";
            public const string OFFICE_CHART_SHOW_DATA_TABLE = "Office Chart Show Data Table";
            public const string OFFICE_CHART_SHOW_LEGEND_KEY = "Office Chart Show Legend Key";
            public const string OFFICE_CHART_3D = "Office Chart 3D";
            /// <summary>
            /// The string adds a word the identifier lacks: "Office Chart Keep Source Data".
            /// </summary>
            public const string OFFICE_CHART_KEEP_SOURCE = "Office Chart Keep Source Data";
            public const string OFFICE_CHART_HIDE_DATA_SHEET = "Office Chart Hide Data Sheet";
            public const string OFFICE_CHART_WIDTH = "Office Chart Width";
            public const string OFFICE_CHART_HEIGHT = "Office Chart Height";
            /// <summary>
            /// The identifier says REFRESH_FORMATTING, but the string is "Office Chart Format On
            /// Refresh". It ends in the same phrase as FORMAT_ON_REFRESH.
            /// </summary>
            public const string OFFICE_CHART_REFRESH_FORMATTING = "Office Chart Format On Refresh";
            public const string OFFICE_CHART_FOOTNOTE_IN_TITLE = "Office Chart Footnote In Title";
            public const string OFFICE_CHART_IMAGES = "Office Chart Images";
            /// <summary>
            /// "Office Chart Images" is a prefix of "Office Chart Images Type".
            /// </summary>
            public const string OFFICE_CHART_IMAGES_TYPE = "Office Chart Images Type";
            public const string OFFICE_CHART_CREATE_2D = "Office Chart Create 2D";
            public const string OFFICE_CHART_AUTOSCALE = "Office Chart AutoScale";

            // Flash Chart Options
            public const string FLASH_CONTROL_PATH = "Flash Control Path";
            public const string FLASH_IMAGE_PATH = "Flash Image Path";
            /// <summary>
            /// The string drops "File": it is "Flash Data Path". SAVE_FLASH_DATA_FILES likewise
            /// becomes "Save Flash Data".
            /// </summary>
            public const string FLASH_DATA_FILE_PATH = "Flash Data Path";
            public const string SAVE_FLASH_DATA_FILES = "Save Flash Data";
            public const string FLASH_OTHER_CONTROL_RETRIEVAL = "Flash Other Retrieval";
            /// <summary>
            /// Of the three trust strings, only "Trust Flash Path" contains "Flash". "Trust Image
            /// Path" and "Trust Data Path" have no Flash prefix, so a search for "Flash" text
            /// misses them.
            /// </summary>
            public const string FLASH_TRUST_FLASH_CONTROL_PATH = "Trust Flash Path";
            public const string FLASH_TRUST_IMAGE_PATH = "Trust Image Path";
            public const string FLASH_TRUST_DATA_PATH = "Trust Data Path";
            /// <summary>
            /// The verb comes first in the string: "Validate Flash Player".
            /// </summary>
            public const string FLASH_PLAYER_VALIDATE = "Validate Flash Player";

            // PivotTable Options
            public const string PIVOTTABLE_LAYOUT = "PivotTable Layout";
            public const string PIVOTTABLE_AUTO_FORMAT = "PivotTable AutoFormat";
            public const string PIVOTTABLE_LOAD_GRID = "PivotTable Load Grid";
            /// <summary>
            /// The string shortens the identifier to "PivotTable Show No Data".
            /// </summary>
            public const string PIVOTTABLE_SHOW_ITEM_WITH_NO_DATA = "PivotTable Show No Data";
            public const string PIVOTTABLE_CLIENT_CURSOR = "PivotTable Client Cursor";

            // CSV AutoFormat
            public const string CSV_AUTO_FORMAT = "CSV AutoFormat";
            /// <summary>
            /// "CSV AutoFormat" is a prefix of "CSV AutoFormat Components". The CSV-for-pivot key
            /// sits at the end of the struct, not in this group.
            /// </summary>
            public const string CSV_AUTO_FORMAT_COMPONENTS = "CSV AutoFormat Components";
            public const string CSV_FORMAT_ON_REFRESH = "CSV Format On Refresh";
            public const string CSV_FLATTEN = "CSV Flatten";
            public const string CSV_REMOVE_EXTRA_COLUMN = "CSV Remove Extra Column";

            // Prompt Options
            public const string REUSE_PROMPT = "Reuse Prompt Answers";
            /// <summary>
            /// The three prompt-answer keys share the ending "Prompt Answers" and differ in their
            /// first words: "Reuse", "Share" and "Use Default".
            /// </summary>
            public const string SHARE_PROMPT = "Share Prompt Answers";
            public const string USE_DEFAULT_PROMPT = "Use Default Prompt Answers";
            public const string PROMPT_ELEMENT_FETCH_SIZE = "Prompt Element Fetch";
            public const string WEB_PROMPT_STYLE = "Web Prompt Style";
            /// <summary>
            /// The string reorders the identifier's words into "List Required Prompts First".
            /// </summary>
            public const string PROMPT_REQUIRED_FIRST = "List Required Prompts First";
            public const string PROMPT_RENAME_MESSAGE = "Prompt Rename Message";

            // Diagnostics Options
            public const string SAVE_REPORT_XML = "Save Report XML";
            /// <summary>
            /// "Save Report XML" is a prefix of "Save Report XML Path". The flag and the folder are
            /// separate keys.
            /// </summary>
            public const string SAVE_REPORT_XML_PATH = "Save Report XML Path";
            public const string FULL_WEB_SERVICES_ERRORS = "Full Web Services Errors";
            /// <summary>
            /// "Logging" is a single word. The other logging keys start with "Log", not "Logging",
            /// so a prefix search on "Logging" finds only this key.
            /// </summary>
            public const string LOGGING = "Logging";
            public const string PERFORMANCE_COUNTERS = "Performance Counters";
            public const string LOG_MEMORY = "Log Memory";
            public const string LOG_TRANSFORM_FILE = "Log Transform File";
            /// <summary>
            /// Shows each log entry in a message box while logging is on.
            /// </summary>
            public const string LOG_TO_SCREEN = "Log To Screen";
            /// <summary>
            /// The log path is a separate key from the on/off "Logging" key above.
            /// </summary>
            public const string LOG_FILE_PATH = "Log File Path";

            // Messages

            public const string MESSAGE_DISPLAY_NO_DATA = "Message Display No Data";
            /// <summary>
            /// Each message key starts with "Message". The word after it names the prompt, for
            /// example "Message Display No Data".
            /// </summary>
            public const string MESSAGE_PERSIST_PARTIAL_REPORT = "Message Persist Partial Report";
            public const string MESSAGE_DISPLAY_PAGE_OVER_LIMIT = "Message Display Page Over Limit";
            public const string MESSAGE_DISPLAY_RESULT_OVER_LIMIT = "Message Display Result Over Limit";
            public const string MESSAGE_RECREATE_MISSING_WORKSHEET = "Message Recreate Missing Worksheet";
            public const string MESSAGE_CANCEL_ALL_PROMPT = "Message Cancel All Prompt";
            public const string MESSAGE_CONTINUE_DELETE = "Message Continue Delete";
            public const string MESSAGE_MISSING_FLASH_FILES = "Message Missing Flash Files";
            public const string MESSAGE_CLOSE_DOCUMENT_FOR_PKG_UTIL = "Message Close Document For Pkg Util";
            /// <summary>
            /// The identifier says OBJECT_DELETION, but the string is "Message Confirm Delete". It
            /// differs from "Message Continue Delete" three lines up by one word.
            /// </summary>
            public const string MESSAGE_CONFIRM_OBJECT_DELETION = "Message Confirm Delete";

            // EVRELOR Buttons
            public const string SHOW_CALLAVIA_BUTTON = "CallaVia Button";
            public const string CALLAVIA_BUTTON_STYLE = "CallaVia Button Style";
            /// <summary>
            /// The Show keys drop the word "Show" and end in "Button", as in "Refresh Button". Each
            /// Show string is a prefix of its "... Button Style" partner, so "Refresh Button" also
            /// begins "Refresh Button Style".
            /// </summary>
            public const string SHOW_REFRESH_BUTTON = "Refresh Button";
            public const string REFRESH_BUTTON_STYLE = "Refresh Button Style";
            public const string SHOW_REPORTS_BUTTON = "Reports Button";
            public const string REPORTS_BUTTON_STYLE = "Reports Button Style";
            public const string SHOW_OPTIONS_BUTTON = "Options Button";
            public const string OPTIONS_BUTTON_STYLE = "Options Button Style";
            /// <summary>
            /// The four custom-name keys pair one-for-one with the four button Show/Style pairs
            /// above. Each string follows the pattern "Custom ... Button Name".
            /// </summary>
            public const string CUSTOM_CALLAVIA_BUTTON_NAME = "Custom CallaVia Button Name";
            public const string CUSTOM_REFRESH_BUTTON_NAME = "Custom Refresh Button Name";
            public const string CUSTOM_REPORTS_BUTTON_NAME = "Custom Reports Button Name";
            public const string CUSTOM_OPTIONS_BUTTON_NAME = "Custom Options Button Name";

            //Menus and Toolbars
            public const string SHOW_OFFICE_MENU = "Show Office Menu";
            /// <summary>
            /// Menu, toolbar and splash-screen visibility are three independent keys.
            /// </summary>
            public const string SHOW_OFFICE_TOOLBAR = "Show Office Toolbar";
            public const string SHOW_SPLASH_SCREEN = "Show Splash Screen";

            public const string CUSTOMIZATION_FOLDER_PATH = "Customization Folder Path";
            /// <summary>
            /// Each locale has two keys: one with "Explicit" in front of the name and one without.
            /// "Explicit Excel Format Locale" is not a prefix match of "Excel Format Locale",
            /// because the extra word comes first.
            /// </summary>
            public const string EXPLICIT_EXCEL_FORMAT_LOCALE = "Explicit Excel Format Locale";
            public const string EXCEL_FORMAT_LOCALE = "Excel Format Locale";
            public const string EXPLICIT_LOCALE = "Explicit Locale";
            public const string OFFICE_MUI_INSTALLED = "Office MUI Installed";
            /// <summary>
            /// "Locale" is a single word and appears inside three other strings: "Excel Format
            /// Locale", "Explicit Excel Format Locale" and "Explicit Locale". A substring search
            /// for it matches all four keys.
            /// </summary>
            public const string LOCALE = "Locale";
            public const string SERVER_TIME_ZONE = "Server Time Zone";
            public const string HIDE_UNTRANSLATED_COLOR_CODES = "Hide Untranslated Color Codes";
            /// <summary>
            /// The custom color, date, time and date-time keys each start with "Custom".
            /// </summary>
            public const string CUSTOM_COLOR_CODES = "Custom Color Codes";
            public const string CUSTOM_DATE_FORMAT = "Custom Date Format";
            public const string CUSTOM_TIME_FORMAT = "Custom Time Format";
            public const string CUSTOM_DATE_TIME_FORMAT = "Custom Date Time Format";
            /// <summary>
            /// "Custom Date Time Codes" is separate from "Custom Date Time Format" above. They
            /// differ only in their last word.
            /// </summary>
            public const string CUSTOM_DATE_TIME_CODES = "Custom Date Time Codes";
            public const string AUTO_HISTORY_LIST = "Auto History List";
            /// <summary>
            /// The auto and unread history list flags are independent keys that share the ending
            /// "History List".
            /// </summary>
            public const string UNREAD_HISTORY_LIST = "Unread History List";
            public const string PERSIST_LAYOUT = "Persist Layout";
            /// <summary>
            /// "Persist Login ID" and "Persist Smart Tag Login ID" are separate strings, even
            /// though both end in "Login ID".
            /// </summary>
            public const string PERSIST_LOGIN_ID = "Persist Login ID";
            public const string PERSIST_SMART_TAG_LOGIN_ID = "Persist Smart Tag Login ID";
            public const string LOCK_PERSISTENCE = "Lock Persistence";
            /// <summary>
            /// The string contains a literal digit and a hyphen, "Load Pre-Version 6 Persistence",
            /// and it has to match exactly as written.
            /// </summary>
            public const string LOAD_PRE6_PERSISTENCE = "Load Pre-Version 6 Persistence";
            public const string RECONNECT_SESSION = "Reconnect Session";

            /// <summary>
            /// The identifier spells the name out, but the string keeps the abbreviation as it
            /// stands: "Use PS Name".
            /// </summary>
            public const string USE_PROJECT_SOURCE_NAME = "Use PS Name";
            public const string USE_PROJECT_NAME = "Use Project Name";
            public const string CHART_SECURITY = "Chart Security";
            public const string ALLOW_BLANK_PASSWORD = "Allow Blank Password";
            /// <summary>
            /// The identifier says AUTO, but the string writes "Automatic NT Authentication".
            /// </summary>
            public const string AUTO_NT_AUTHENTICATION = "Automatic NT Authentication";
            public const string SHOW_LOADED_PROJECTS_BEFORE_LOGIN = "Show Loaded Projects Before Login";
            public const string SHOW_PROJECTS_FROM_ALL_SERVERS = "Show Projects From All Servers";
            /// <summary>
            /// This key's string is the identifier's words in title case: "Ignore Certificate
            /// Errors".
            /// </summary>
            public const string IGNORE_CERTIFICATE_ERRORS = "Ignore Certificate Errors";

            // Access Options	
            public const string ACCESS_RESULT_ROW_LIMIT = "Access Result Row Limit";
            /// <summary>
            /// The Access group has only row and column limits plus toolbar placement. It has no
            /// chart, macro or placement keys like the other host groups.
            /// </summary>
            public const string ACCESS_RESULT_COLUMN_LIMIT = "Access Result Column Limit";
            public const string ACCESS_TOOLBAR_ROW_INDEX = "Access Toolbar Row Index";
            public const string ACCESS_TOOLBAR_LEFT = "Access Toolbar Left";

            // Excel Options
            public const string EXCEL_SINGLE_RESULT_PLACEMENT = "Excel Single Result Placement";
            /// <summary>
            /// The Excel group names its placement keys "Single" and "Multiple". The PowerPoint
            /// group below has no "Single" in its first placement string.
            /// </summary>
            public const string EXCEL_MULTIPLE_RESULT_PLACEMENT = "Excel Multiple Result Placement";
            public const string EXCEL_ROWS_BELOW = "Excel Rows Below";
            /// <summary>
            /// The string drops "To": it is "Excel Columns Right", not "Excel Columns To Right".
            /// </summary>
            public const string EXCEL_COLUMNS_TO_RIGHT = "Excel Columns Right";
            public const string EXCEL_RESULT_ROW_LIMIT = "Excel Result Row Limit";
            public const string EXCEL_RESULT_COLUMN_LIMIT = "Excel Result Column Limit";
            public const string EXCEL_RESULT_PAGE_LIMIT = "Excel Result Page Limit";
            /// <summary>
            /// The identifiers contain RESULT, but both strings leave it out: "Excel Fetch Cells"
            /// and "Excel Fetch Initial Rows".
            /// </summary>
            public const string EXCEL_RESULT_FETCH_CELLS = "Excel Fetch Cells";
            public const string EXCEL_RESULT_INITIAL_FETCH_ROWS = "Excel Fetch Initial Rows";
            public const string EXCEL_TOOLBAR_ROW_INDEX = "Excel Toolbar Row Index";
            public const string EXCEL_TOOLBAR_LEFT = "Excel Toolbar Left";
            /// <summary>
            /// The identifier says RESULT, but the string says "Report": "Excel Page-by Report
            /// Placement".
            /// </summary>
            public const string EXCEL_PAGEBY_RESULT_PLACEMENT = "Excel Page-by Report Placement";
            public const string EXCEL_VERTICAL_LAYOUT = "Excel Vertical Layout";
            public const string EXCEL_FLASH_DISPLAY = "Excel Flash Display";
            public const string EXCEL_FLASH_HEIGHT = "Excel Flash Height";
            public const string EXCEL_FLASH_WIDTH = "Excel Flash Width";
            public const string EXCEL_WORKSHEET_NAME = "Excel Worksheet Name";
            public const string EXCEL_CHART_HEIGHT = "Excel Chart Height";
            public const string EXCEL_CHART_WIDTH = "Excel Chart Width";
            /// <summary>
            /// The chart sizing keys come as a set: height, width, fixed size unit, scale option,
            /// two ratios and aspect lock. The PowerPoint and Word groups repeat the same set with
            /// their own host prefix.
            /// </summary>
            public const string EXCEL_CHART_FIXED_SIZE_UNIT = "Excel Chart Fixed Size Unit";
            public const string EXCEL_CHART_SCALE_OPTION = "Excel Chart Scale Option";
            public const string EXCEL_CHART_WIDTH_RATIO = "Excel Chart Width Ratio";
            public const string EXCEL_CHART_HEIGHT_RATIO = "Excel Chart Height Ratio";
            public const string EXCEL_CHART_LOCK_ASPECT_RATIO = "Excel Chart Lock Aspect Ratio";
            public const string EXCEL_CHART_REFRESH_USING_PERSISTED_SIZE = "Excel Chart Refresh Using Persisted Size";

            /// <summary>
            /// Macro keys come in pairs: a "Run ..." flag and the macro name. For example, "Excel
            /// Run Pre-Execute Macro" pairs with "Excel Pre-Execute Macro".
            /// </summary>
            public const string EXCEL_MACRO_RUN_PRE_EXECUTE = "Excel Run Pre-Execute Macro";
            public const string EXCEL_MACRO_PRE_EXECUTE = "Excel Pre-Execute Macro";
            public const string EXCEL_MACRO_RUN_PRE_DISPLAY = "Excel Run Pre-Display Macro";
            public const string EXCEL_MACRO_PRE_DISPLAY = "Excel Pre-Display Macro";
            public const string EXCEL_MACRO_RUN_POST_DISPLAY = "Excel Run Post-Display Macro";
            public const string EXCEL_MACRO_POST_DISPLAY = "Excel Post-Display Macro";

            /// <summary>
            /// The RS set repeats the six macro strings with " RS" added to the end. So "Excel Run
            /// Pre-Execute Macro" is a prefix of "Excel Run Pre-Execute Macro RS", and a StartsWith
            /// test cannot tell them apart.
            /// </summary>
            public const string EXCEL_MACRO_RUN_PRE_EXECUTE_RS = "Excel Run Pre-Execute Macro RS";
            public const string EXCEL_MACRO_PRE_EXECUTE_RS = "Excel Pre-Execute Macro RS";
            public const string EXCEL_MACRO_RUN_PRE_DISPLAY_RS = "Excel Run Pre-Display Macro RS";
            public const string EXCEL_MACRO_PRE_DISPLAY_RS = "Excel Pre-Display Macro RS";
            public const string EXCEL_MACRO_RUN_POST_DISPLAY_RS = "Excel Run Post-Display Macro RS";
            public const string EXCEL_MACRO_POST_DISPLAY_RS = "Excel Post-Display Macro RS";
            /// <summary>
            /// The string ends with the host name a second time: "Excel Macro Cancel On Error
            /// Excel". It has to be reproduced exactly.
            /// </summary>
            public const string EXCEL_MACRO_CANCEL_ON_ERROR = "Excel Macro Cancel On Error Excel";


            // PowerPoint Options
            public const string POWERPOINT_RESULT_PLACEMENT = "PowerPoint Result Placement";
            /// <summary>
            /// The first placement string here is "PowerPoint Result Placement", with no "Single".
            /// Only the multiple-result key matches the Excel and Word naming.
            /// </summary>
            public const string POWERPOINT_MULTIPLE_RESULT_PLACEMENT = "PowerPoint Multiple Result Placement";
            public const string POWERPOINT_RESULT_ROW_LIMIT = "PowerPoint Result Row Limit";
            public const string POWERPOINT_RESULT_COLUMN_LIMIT = "PowerPoint Result Column Limit";
            public const string POWERPOINT_RESULT_PAGE_LIMIT = "PowerPoint Result Page Limit";
            /// <summary>
            /// PowerPoint has display row and column limits separate from the result limits above.
            /// The strings differ in their second word: "Display" versus "Result".
            /// </summary>
            public const string POWERPOINT_DISPLAY_ROW_LIMIT = "PowerPoint Display Row Limit";
            public const string POWERPOINT_DISPLAY_COLUMN_LIMIT = "PowerPoint Display Column Limit";
            public const string POWERPOINT_GRID_PASTE_TYPE = "PowerPoint Grid Paste Type";
            public const string POWERPOINT_CHART_PASTE_TYPE = "PowerPoint Chart Paste Type";
            public const string POWERPOINT_TOOLBAR_ROW_INDEX = "PowerPoint Toolbar Row Index";
            public const string POWERPOINT_TOOLBAR_LEFT = "PowerPoint Toolbar Left";
            public const string POWERPOINT_FLASH_HEIGHT = "PowerPoint Flash Height";
            public const string POWERPOINT_FLASH_WIDTH = "PowerPoint Flash Width";
            public const string POWERPOINT_CHART_HEIGHT = "PowerPoint Chart Height";
            public const string POWERPOINT_CHART_WIDTH = "PowerPoint Chart Width";
            public const string POWERPOINT_CHART_FIXED_SIZE_UNIT = "PowerPoint Chart Fixed Size Unit";
            public const string POWERPOINT_CHART_SCALE_OPTION = "PowerPoint Chart Scale Option";
            public const string POWERPOINT_CHART_WIDTH_RATIO = "PowerPoint Chart Width Ratio";
            public const string POWERPOINT_CHART_HEIGHT_RATIO = "PowerPoint Chart Height Ratio";
            public const string POWERPOINT_CHART_LOCK_ASPECT_RATIO = "PowerPoint Chart Lock Aspect Ratio";
            /// <summary>
            /// "Not Exceed Slide" is a flag, and a separate "Percent" key holds its companion
            /// value. Word's version below uses "Page" instead of "Slide".
            /// </summary>
            public const string POWERPOINT_CHART_NOT_EXCEED_SLIDE = "PowerPoint Chart Not Exceed Slide";
            public const string POWERPOINT_CHART_NOT_EXCEED_SLIDE_PERCENT = "PowerPoint Chart Not Exceed Slide Percent";
            public const string POWERPOINT_CHART_REFRESH_USING_PERSISTED_SIZE = "PowerPoint Chart Refresh Using Persisted Size";
            /// <summary>
            /// This string includes "Graph", "PowerPoint Non-Chart Graph Height", but its width
            /// partner on the next line does not. Deriving one string from the other by swapping
            /// Height and Width would give the wrong text.
            /// </summary>
            public const string POWERPOINT_NON_CHART_HEIGHT = "PowerPoint Non-Chart Graph Height";
            public const string POWERPOINT_NON_CHART_WIDTH = "PowerPoint Non-Chart Width";
            public const string POWERPOINT_NON_CHART_FIXED_SIZE_UNIT = "PowerPoint Non-Chart Fixed Size Unit";
            public const string POWERPOINT_NON_CHART_SCALE_OPTION = "PowerPoint Non-Chart Scale Option";
            public const string POWERPOINT_NON_CHART_WIDTH_RATIO = "PowerPoint Non-Chart Width Ratio";
            public const string POWERPOINT_NON_CHART_HEIGHT_RATIO = "PowerPoint Non-Chart Height Ratio";
            public const string POWERPOINT_NON_CHART_LOCK_ASPECT_RATIO = "PowerPoint Non-Chart Lock Aspect Ratio";
            public const string POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE = "PowerPoint Non-Chart Not Exceed Slide";
            public const string POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT = "PowerPoint Non-Chart Not Exceed Slide Percent";
            public const string POWERPOINT_NON_CHART_REFRESH_USING_PERSISTED_SIZE = "PowerPoint Non-Chart Refresh Using Persisted Size";
            /// <summary>
            /// Horizontal and vertical placement each take three keys: From, Offset and Offset Size
            /// Unit. Two more keys cover refreshing at the stored location and centering on the
            /// slide.
            /// </summary>
            public const string POWERPOINT_POSITION_HORIZONTAL_FROM = "PowerPoint Position Horizontal From";
            public const string POWERPOINT_POSITION_HORIZONTAL_OFFSET = "PowerPoint Position Horizontal Offset";
            public const string POWERPOINT_POSITION_HORIZONTAL_OFFSET_SIZE_UNIT = "PowerPoint Position Horizontal Offset Size Unit";
            public const string POWERPOINT_POSITION_VERTICAL_FROM = "PowerPoint Position Vertical From";
            public const string POWERPOINT_POSITION_VERTICAL_OFFSET = "PowerPoint Position Vertical Offset";
            public const string POWERPOINT_POSITION_VERTICAL_OFFSET_SIZE_UNIT = "PowerPoint Position Vertical Offset Size Unit";
            public const string POWERPOINT_POSITION_REFRESH_USING_PERSISTED_LOCATION = "PowerPoint Position Refresh Using Persisted Location";
            public const string POWERPOINT_POSITION_CENTER_ON_SLIDE = "PowerPoint Position Center On Slide";

            /// <summary>
            /// This is the same Run-flag and macro-name pairing as the Excel macro keys, with
            /// "PowerPoint" in front.
            /// </summary>
            public const string POWERPOINT_MACRO_RUN_PRE_EXECUTE = "PowerPoint Run Pre-Execute Macro";
            public const string POWERPOINT_MACRO_PRE_EXECUTE = "PowerPoint Pre-Execute Macro";
            public const string POWERPOINT_MACRO_RUN_PRE_DISPLAY = "PowerPoint Run Pre-Display Macro";
            public const string POWERPOINT_MACRO_PRE_DISPLAY = "PowerPoint Pre-Display Macro";
            public const string POWERPOINT_MACRO_RUN_POST_DISPLAY = "PowerPoint Run Post-Display Macro";
            public const string POWERPOINT_MACRO_POST_DISPLAY = "PowerPoint Post-Display Macro";

            /// <summary>
            /// As in the Excel group, each RS string is its plain partner with " RS" appended.
            /// </summary>
            public const string POWERPOINT_MACRO_RUN_PRE_EXECUTE_RS = "PowerPoint Run Pre-Execute Macro RS";
            public const string POWERPOINT_MACRO_PRE_EXECUTE_RS = "PowerPoint Pre-Execute Macro RS";
            public const string POWERPOINT_MACRO_RUN_PRE_DISPLAY_RS = "PowerPoint Run Pre-Display Macro RS";
            public const string POWERPOINT_MACRO_PRE_DISPLAY_RS = "PowerPoint Pre-Display Macro RS";
            public const string POWERPOINT_MACRO_RUN_POST_DISPLAY_RS = "PowerPoint Run Post-Display Macro RS";
            public const string POWERPOINT_MACRO_POST_DISPLAY_RS = "PowerPoint Post-Display Macro RS";
            /// <summary>
            /// Like its Excel counterpart, this string ends with the host name a second time:
            /// "PowerPoint Macro Cancel On Error PowerPoint".
            /// </summary>
            public const string POWERPOINT_MACRO_CANCEL_ON_ERROR = "PowerPoint Macro Cancel On Error PowerPoint";


            // Word Options
            public const string WORD_SINGLE_RESULT_PLACEMENT = "Word Single Result Placement";
            public const string WORD_MULTIPLE_RESULT_PLACEMENT = "Word Multiple Result Placement";
            /// <summary>
            /// Word adds the lock-anchor and spacing keys, which the Excel and PowerPoint groups do
            /// not have.
            /// </summary>
            public const string WORD_LOCK_ANCHOR = "Word Lock Anchor";
            public const string WORD_SPACING_PLACEMENT = "Word Spacing Placement";
            public const string WORD_RESULT_ROW_LIMIT = "Word Result Row Limit";
            public const string WORD_RESULT_COLUMN_LIMIT = "Word Result Column Limit";
            public const string WORD_RESULT_PAGE_LIMIT = "Word Result Page Limit";
            /// <summary>
            /// The strings are plural and have no "Limit": "Word Display Rows" and "Word Display
            /// Columns". The PowerPoint versions are "PowerPoint Display Row Limit" and "PowerPoint
            /// Display Column Limit".
            /// </summary>
            public const string WORD_DISPLAY_ROW = "Word Display Rows";
            public const string WORD_DISPLAY_COLUMN = "Word Display Columns";
            public const string WORD_GRID_PASTE_TYPE = "Word Grid Paste Type";
            public const string WORD_CHART_PASTE_TYPE = "Word Chart Paste Type";
            public const string WORD_TOOLBAR_ROW_INDEX = "Word Toolbar Row Index";
            public const string WORD_TOOLBAR_LEFT = "Word Toolbar Left";
            public const string WORD_FLASH_HEIGHT = "Word Flash Height";
            public const string WORD_FLASH_WIDTH = "Word Flash Width";
            public const string WORD_CHART_HEIGHT = "Word Chart Height";
            public const string WORD_CHART_WIDTH = "Word Chart Width";
            public const string WORD_CHART_FIXED_SIZE_UNIT = "Word Chart Fixed Size Unit";
            public const string WORD_CHART_SCALE_OPTION = "Word Chart Scale Option";
            public const string WORD_CHART_WIDTH_RATIO = "Word Chart Width Ratio";
            public const string WORD_CHART_HEIGHT_RATIO = "Word Chart Height Ratio";
            public const string WORD_CHART_LOCK_ASPECT_RATIO = "Word Chart Lock Aspect Ratio";
            /// <summary>
            /// Word's limit pair uses "Page" where PowerPoint uses "Slide": "Word Chart Not Exceed
            /// Page" and "Word Chart Not Exceed Page Percent".
            /// </summary>
            public const string WORD_CHART_NOT_EXCEED_PAGE = "Word Chart Not Exceed Page";
            public const string WORD_CHART_NOT_EXCEED_PAGE_PERCENT = "Word Chart Not Exceed Page Percent";
            public const string WORD_CHART_REFRESH_USING_PERSISTED_SIZE = "Word Chart Refresh Using Persisted Size";
            /// <summary>
            /// The Word non-chart height string has no "Graph", unlike the PowerPoint non-chart
            /// height string.
            /// </summary>
            public const string WORD_NON_CHART_HEIGHT = "Word Non-Chart Height";
            public const string WORD_NON_CHART_WIDTH = "Word Non-Chart Width";
            public const string WORD_NON_CHART_FIXED_SIZE_UNIT = "Word Non-Chart Fixed Size Unit";
            public const string WORD_NON_CHART_SCALE_OPTION = "Word Non-Chart Scale Option";
            public const string WORD_NON_CHART_WIDTH_RATIO = "Word Non-Chart Width Ratio";
            public const string WORD_NON_CHART_HEIGHT_RATIO = "Word Non-Chart Height Ratio";
            public const string WORD_NON_CHART_LOCK_ASPECT_RATIO = "Word Non-Chart Lock Aspect Ratio";
            public const string WORD_NON_CHART_NOT_EXCEED_PAGE = "Word Non-Chart Not Exceed Page";
            public const string WORD_NON_CHART_NOT_EXCEED_PAGE_PERCENT = "Word Non-Chart Not Exceed Page Percent";
            public const string WORD_NON_CHART_REFRESH_USING_PERSISTED_SIZE = "Word Non-Chart Refresh Using Persisted Size";

            /// <summary>
            /// This is the same Run-flag and macro-name pairing as the other hosts, with "Word" in
            /// front.
            /// </summary>
            public const string WORD_MACRO_RUN_PRE_EXECUTE = "Word Run Pre-Execute Macro";
            public const string WORD_MACRO_PRE_EXECUTE = "Word Pre-Execute Macro";
            public const string WORD_MACRO_RUN_PRE_DISPLAY = "Word Run Pre-Display Macro";
            public const string WORD_MACRO_PRE_DISPLAY = "Word Pre-Display Macro";
            public const string WORD_MACRO_RUN_POST_DISPLAY = "Word Run Post-Display Macro";
            public const string WORD_MACRO_POST_DISPLAY = "Word Post-Display Macro";

            public const string WORD_MACRO_RUN_PRE_EXECUTE_RS = "Word Run Pre-Execute Macro RS";
            public const string WORD_MACRO_PRE_EXECUTE_RS = "Word Pre-Execute Macro RS";
            public const string WORD_MACRO_RUN_PRE_DISPLAY_RS = "Word Run Pre-Display Macro RS";
            public const string WORD_MACRO_PRE_DISPLAY_RS = "Word Pre-Display Macro RS";
            public const string WORD_MACRO_RUN_POST_DISPLAY_RS = "Word Run Post-Display Macro RS";
            public const string WORD_MACRO_POST_DISPLAY_RS = "Word Post-Display Macro RS";
            /// <summary>
            /// This string also ends with the host name a second time: "Word Macro Cancel On Error
            /// Word".
            /// </summary>
            public const string WORD_MACRO_CANCEL_ON_ERROR = "Word Macro Cancel On Error Word";

            // Incremental Fetch Options
            public const string INCREMENTAL_DATA_FETCH = "Incremental Data Fetch";
            public const string INCREMENTAL_DATA_FETCH_REFRESH = "Incremental Data Fetch Refresh";
            /// <summary>
            /// The identifier is only MEMORY_LIMIT, but the string carries the full group prefix:
            /// "Incremental Data Fetch Memory Limit".
            /// </summary>
            public const string MEMORY_LIMIT = "Incremental Data Fetch Memory Limit";
            /// <summary>
            /// The page-by selection string repeats "Page": "Page-by Page Selection". The refresh
            /// key is "Page-by Refresh".
            /// </summary>
            public const string PAGE_SELECTION = "Page-by Page Selection";
            public const string PAGE_REFRESH = "Page-by Refresh";
            /// <summary>
            /// The identifiers use RS, but the strings start with "Document". For example,
            /// RSLAYOUT_SELECTION is "Document Layouts".
            /// </summary>
            public const string RSLAYOUT_SELECTION = "Document Layouts";
            public const string RSLAYOUT_REFRESH = "Document Layouts Refresh";
            /// <summary>
            /// "Group-by" is hyphenated here, while RSREFRESHGROUPBY's string writes "Group By" as
            /// two words. A search for one spelling does not find the other.
            /// </summary>
            public const string RSGROUPING =	"Document Group-by";
            public const string RSCHARTDISPLAY = "Document Chart Display";
            public const string RSREFRESHGROUPBY = "Document Refresh Group By";
            /// <summary>
            /// The abbreviation stays as written in the string: "Document Use OOXML".
            /// </summary>
            public const string RS_DOCUMENT_USE_OOXML = "Document Use OOXML";

            // Report Details
            public const string REPORT_DETAILS_DISPLAY = "Display Report Details";
            /// <summary>
            /// "Display Report Details" is a prefix of "Display Report Details as Comments", which
            /// uses lower-case "as".
            /// </summary>
            public const string REPORT_DETAILS_COMMENTS = "Display Report Details as Comments";
            public const string REPORT_DETAILS = "Report Details";
            /// <summary>
            /// "Report Details" is a prefix of "Report Details Include". It is also contained
            /// inside both "Display Report Details" strings above.
            /// </summary>
            public const string REPORT_DETAILS_INCLUDE = "Report Details Include";

            // Page Headers
            public const string PAGE_HEADER_DISPLAY = "Display Page Header";
            /// <summary>
            /// The page header keys start with different words: "Display Page Header" and "Compact
            /// Page Header".
            /// </summary>
            public const string PAGE_HEADER_COMPACT_DISPLAY = "Compact Page Header";

            public const string GRAPH_SWITCH = "Graph Switch";
            /// <summary>
            /// The CSV-for-pivot key sits outside the CSV and PivotTable groups. Its string starts
            /// with "Use", so neither group's prefix matches it.
            /// </summary>
            public const string USE_CSV_PIVOT = "Use CSV for Pivot";

        }


    }
}
