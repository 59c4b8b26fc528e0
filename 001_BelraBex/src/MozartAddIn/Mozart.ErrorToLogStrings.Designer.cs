namespace MozartAddIn {
    internal partial class Mozart {
        
        internal static string MOZ_ERROR_WEB_SERVICES_URL_INVALID_URL {
            get {
                return ResourceManager.GetString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_URL", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_URL_INVALID {
            get {
                return ResourceManager.GetString("MOZ_ERROR_WEB_URL_INVALID", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_XML_FILE_DIR_CREATE {
            get {
                return ResourceManager.GetString("MOZ_ERROR_XML_FILE_DIR_CREATE", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_DOCUMENT_TITLE {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_DOCUMENT_TITLE", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_BLACK {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_BLACK", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_BLUE {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_BLUE", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_CYAN {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_CYAN", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_GREEN {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_GREEN", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_MAGENTA {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_MAGENTA", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_RED {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_RED", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_WHITE {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_WHITE", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_COLOR_YELLOW {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_COLOR_YELLOW", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_DECIMALSEPARATOR {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_DECIMALSEPARATOR", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_DIGITGROUPINGSEPARATOR {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_DIGITGROUPINGSEPARATOR", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_FORMAT_GENERAL {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_FORMAT_GENERAL", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCEL_PLACEMENT_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_EXCEL_PLACEMENT_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_EXCELDEFAULTSTYLE {
            get {
                return ResourceManager.GetString("MOZ_EXCELDEFAULTSTYLE", resourceCulture);
            }
        }
        
        internal static string MOZ_EXECUTING_AND_DISPLAY_COMPLETE {
            get {
                return ResourceManager.GetString("MOZ_EXECUTING_AND_DISPLAY_COMPLETE", resourceCulture);
            }
        }
        
        internal static string MOZ_EXECUTING_MULTIPLE_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_EXECUTING_MULTIPLE_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_EXECUTION_STATUS_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_EXECUTION_STATUS_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_EXPORT_CONFIG_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_EXPORT_CONFIG_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_EXPORT_FOOTER {
            get {
                return ResourceManager.GetString("MOZ_EXPORT_FOOTER", resourceCulture);
            }
        }
        
        internal static string MOZ_EXPORT_HEADER {
            get {
                return ResourceManager.GetString("MOZ_EXPORT_HEADER", resourceCulture);
            }
        }
        
        internal static string MOZ_EXTRACT {
            get {
                return ResourceManager.GetString("MOZ_EXTRACT", resourceCulture);
            }
        }
        
        internal static string MOZ_EXTRACT_ERROR {
            get {
                return ResourceManager.GetString("MOZ_EXTRACT_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_EXTRACT_GROUP {
            get {
                return ResourceManager.GetString("MOZ_EXTRACT_GROUP", resourceCulture);
            }
        }
        
        internal static string MOZ_EXTRACT_NO_PARTS {
            get {
                return ResourceManager.GetString("MOZ_EXTRACT_NO_PARTS", resourceCulture);
            }
        }
        
        internal static string MOZ_EXTRACT_PART_ERROR {
            get {
                return ResourceManager.GetString("MOZ_EXTRACT_PART_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_FALSE_STRING {
            get {
                return ResourceManager.GetString("MOZ_FALSE_STRING", resourceCulture);
            }
        }
        
        internal static string MOZ_FEBRUARY {
            get {
                return ResourceManager.GetString("MOZ_FEBRUARY", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_DIALOG_CHANGE_BUTTON_MANUAL {
            get {
                return ResourceManager.GetString("MOZ_FETCH_DIALOG_CHANGE_BUTTON_MANUAL", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_DIALOG_CHANGE_BUTTON_SMART {
            get {
                return ResourceManager.GetString("MOZ_FETCH_DIALOG_CHANGE_BUTTON_SMART", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_DIALOG_MANUAL_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_FETCH_DIALOG_MANUAL_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_DIALOG_PREVIEW_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_FETCH_DIALOG_PREVIEW_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_DIALOG_SMART_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_FETCH_DIALOG_SMART_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_ROWS_COLUMNS_PROGRESS {
            get {
                return ResourceManager.GetString("MOZ_FETCH_ROWS_COLUMNS_PROGRESS", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_ROWS_MINUTES_REMAINING {
            get {
                return ResourceManager.GetString("MOZ_FETCH_ROWS_MINUTES_REMAINING", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_ROWS_PROGRESS {
            get {
                return ResourceManager.GetString("MOZ_FETCH_ROWS_PROGRESS", resourceCulture);
            }
        }
        
        internal static string MOZ_FETCH_ROWS_SECONDS_REMAINING {
            get {
                return ResourceManager.GetString("MOZ_FETCH_ROWS_SECONDS_REMAINING", resourceCulture);
            }
        }
        
        internal static string MOZ_FIFTH {
            get {
                return ResourceManager.GetString("MOZ_FIFTH", resourceCulture);
            }
        }
        
        internal static string MOZ_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("MOZ_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string MOZ_FILTER_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_FILTER_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_FIRST {
            get {
                return ResourceManager.GetString("MOZ_FIRST", resourceCulture);
            }
        }
        
        internal static string MOZ_FIXED_SIZE_CELLS {
            get {
                return ResourceManager.GetString("MOZ_FIXED_SIZE_CELLS", resourceCulture);
            }
        }
        
        internal static string MOZ_FIXED_SIZE_CENTIMETERS {
            get {
                return ResourceManager.GetString("MOZ_FIXED_SIZE_CENTIMETERS", resourceCulture);
            }
        }
        
        internal static string MOZ_FIXED_SIZE_INCHES {
            get {
                return ResourceManager.GetString("MOZ_FIXED_SIZE_INCHES", resourceCulture);
            }
        }
        
        internal static string MOZ_FIXED_SIZE_PIXELS {
            get {
                return ResourceManager.GetString("MOZ_FIXED_SIZE_PIXELS", resourceCulture);
            }
        }
        
        internal static string MOZ_FIXED_SIZE_POINTS {
            get {
                return ResourceManager.GetString("MOZ_FIXED_SIZE_POINTS", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_CONTROL_REMOVE_TRUSTED_PATH {
            get {
                return ResourceManager.GetString("MOZ_FLASH_CONTROL_REMOVE_TRUSTED_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_DATA_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_FLASH_DATA_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_DATA_REMOVE_TRUSTED_PATH {
            get {
                return ResourceManager.GetString("MOZ_FLASH_DATA_REMOVE_TRUSTED_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_FLASH_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_IMAGE_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_FLASH_IMAGE_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_IMAGE_REMOVE_TRUSTED_PATH {
            get {
                return ResourceManager.GetString("MOZ_FLASH_IMAGE_REMOVE_TRUSTED_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_REMOVE_TRUSTED_PATH {
            get {
                return ResourceManager.GetString("MOZ_FLASH_REMOVE_TRUSTED_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_SETTINGS_GLOBAL_NOTIFICATIONS {
            get {
                return ResourceManager.GetString("MOZ_FLASH_SETTINGS_GLOBAL_NOTIFICATIONS", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_SETTINGS_GLOBAL_PRIVACY {
            get {
                return ResourceManager.GetString("MOZ_FLASH_SETTINGS_GLOBAL_PRIVACY", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_SETTINGS_GLOBAL_SECURITY {
            get {
                return ResourceManager.GetString("MOZ_FLASH_SETTINGS_GLOBAL_SECURITY", resourceCulture);
            }
        }
        
        internal static string MOZ_FLASH_SETTINGS_GLOBAL_STORAGE {
            get {
                return ResourceManager.GetString("MOZ_FLASH_SETTINGS_GLOBAL_STORAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_FOURTH {
            get {
                return ResourceManager.GetString("MOZ_FOURTH", resourceCulture);
            }
        }
        
        internal static string MOZ_FRIDAY {
            get {
                return ResourceManager.GetString("MOZ_FRIDAY", resourceCulture);
            }
        }
        
        internal static string MOZ_FULL_VERSION {
            get {
                return ResourceManager.GetString("MOZ_FULL_VERSION", resourceCulture);
            }
        }
        
        internal static string MOZ_FULL_VERSION_32 {
            get {
                return ResourceManager.GetString("MOZ_FULL_VERSION_32", resourceCulture);
            }
        }
        
        internal static string MOZ_FULL_VERSION_64 {
            get {
                return ResourceManager.GetString("MOZ_FULL_VERSION_64", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_3D_EFFECT_X {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_3D_EFFECT_X", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_ACCOUNTING_X {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_ACCOUNTING_X", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_CLASSIC_X {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_CLASSIC_X", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_COLORFUL_X {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_COLORFUL_X", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_LIST_X {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_LIST_X", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_NONE {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_NONE", resourceCulture);
            }
        }
        
        internal static string MOZ_GRID_AUTOFORMAT_SIMPLE {
            get {
                return ResourceManager.GetString("MOZ_GRID_AUTOFORMAT_SIMPLE", resourceCulture);
            }
        }
        
        internal static string MOZ_HEADER_OPTION_COMPACT {
            get {
                return ResourceManager.GetString("MOZ_HEADER_OPTION_COMPACT", resourceCulture);
            }
        }
        
        internal static string MOZ_HEADER_OPTION_DESKTOP {
            get {
                return ResourceManager.GetString("MOZ_HEADER_OPTION_DESKTOP", resourceCulture);
            }
        }
        
        internal static string MOZ_HEADER_OPTION_DEVELOPER {
            get {
                return ResourceManager.GetString("MOZ_HEADER_OPTION_DEVELOPER", resourceCulture);
            }
        }
        
        internal static string MOZ_HEADER_OPTION_OFFICE {
            get {
                return ResourceManager.GetString("MOZ_HEADER_OPTION_OFFICE", resourceCulture);
            }
        }
        
        internal static string MOZ_HEADER_OPTION_UNDEFINED {
            get {
                return ResourceManager.GetString("MOZ_HEADER_OPTION_UNDEFINED", resourceCulture);
            }
        }
        
        internal static string MOZ_HEADER_OPTION_WEB {
            get {
                return ResourceManager.GetString("MOZ_HEADER_OPTION_WEB", resourceCulture);
            }
        }
        
        internal static string MOZ_HELP_MENU {
            get {
                return ResourceManager.GetString("MOZ_HELP_MENU", resourceCulture);
            }
        }
        
        internal static string MOZ_HELP_MENU_ABOUT {
            get {
                return ResourceManager.GetString("MOZ_HELP_MENU_ABOUT", resourceCulture);
            }
        }
        
        internal static string MOZ_HELP_MENU_HELP {
            get {
                return ResourceManager.GetString("MOZ_HELP_MENU_HELP", resourceCulture);
            }
        }
        
        internal static string MOZ_HELP_MENU_USER_GUIDE {
            get {
                return ResourceManager.GetString("MOZ_HELP_MENU_USER_GUIDE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_CONSTRUCTING_RESULT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_CONSTRUCTING_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_ERROR {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_HTML_RESULT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_HTML_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_IN_ANALYTICAL_ENGINE {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_IN_ANALYTICAL_ENGINE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_IN_QUERY_ENGINE {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_IN_QUERY_ENGINE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_IN_RESOLUTION {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_IN_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_IN_SQL_ENGINE {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_IN_SQL_ENGINE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_JOB_RUNNING {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_JOB_RUNNING", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_LOADING_PROMPT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_LOADING_PROMPT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_MESSAGE_ID {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_MESSAGE_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_PREPARING_OUTPUT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_PREPARING_OUTPUT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_PROMPT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_PROMPT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_RESULT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_RUNNING_ON_OTHER_NODE {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_RUNNING_ON_OTHER_NODE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_UNKNOWN {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_UPDATING_CACHE {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_UPDATING_CACHE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_WAITING {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_WAITING", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_WAITING_FOR_CACHE {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_WAITING_FOR_CACHE", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_WAITING_FOR_CHILDREN {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_WAITING_FOR_CHILDREN", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_WAITING_FOR_PROJECT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_WAITING_FOR_PROJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_WAITING_ON_GOVERNOR {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_WAITING_ON_GOVERNOR", resourceCulture);
            }
        }
        
        internal static string MOZ_HISTORY_STATUS_XML_RESULT {
            get {
                return ResourceManager.GetString("MOZ_HISTORY_STATUS_XML_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_HOUR {
            get {
                return ResourceManager.GetString("MOZ_HOUR", resourceCulture);
            }
        }
        
        internal static string MOZ_HOURS {
            get {
                return ResourceManager.GetString("MOZ_HOURS", resourceCulture);
            }
        }
        
        internal static string MOZ_HTML_DIALOG_CAPTION_MWS_INVALID_OP {
            get {
                return ResourceManager.GetString("MOZ_HTML_DIALOG_CAPTION_MWS_INVALID_OP", resourceCulture);
            }
        }
        
        internal static string MOZ_IMPORT_CONFIG_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_IMPORT_CONFIG_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_IMPORT_ELEMENTS_FROM_FILE_TITLE {
            get {
                return ResourceManager.GetString("MOZ_IMPORT_ELEMENTS_FROM_FILE_TITLE", resourceCulture);
            }
        }
        
        internal static string MOZ_INCLUDE_REPORT_TEXT {
            get {
                return ResourceManager.GetString("MOZ_INCLUDE_REPORT_TEXT", resourceCulture);
            }
        }
        
        internal static string MOZ_INITIALIZE {
            get {
                return ResourceManager.GetString("MOZ_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_DOWNLOAD {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_DOWNLOAD_20 {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_DOWNLOAD_20", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_INSTALL_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_INSTALL_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_INSTALL_BUTTON_LABEL {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_INSTALL_BUTTON_LABEL", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_INTRO {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_INTRO", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_INTRO_900 {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_INTRO_900", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_PREREQUISITES {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_PREREQUISITES", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_PREREQUISITES_11 {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_PREREQUISITES_11", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_PREREQUISITES_922 {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_PREREQUISITES_922", resourceCulture);
            }
        }
        
        internal static string MOZ_INSTALL_PAGE_TITLE {
            get {
                return ResourceManager.GetString("MOZ_INSTALL_PAGE_TITLE", resourceCulture);
            }
        }
        
        internal static string MOZ_INT_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("MOZ_INT_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        internal static string MOZ_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("MOZ_INTERNAL_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_INVALID_CELL {
            get {
                return ResourceManager.GetString("MOZ_INVALID_CELL", resourceCulture);
            }
        }
        
        internal static string MOZ_INVALID_SHEET {
            get {
                return ResourceManager.GetString("MOZ_INVALID_SHEET", resourceCulture);
            }
        }
        
        internal static string MOZ_JANUARY {
            get {
                return ResourceManager.GetString("MOZ_JANUARY", resourceCulture);
            }
        }
        
        internal static string MOZ_JULY {
            get {
                return ResourceManager.GetString("MOZ_JULY", resourceCulture);
            }
        }
        
        internal static string MOZ_JUNE {
            get {
                return ResourceManager.GetString("MOZ_JUNE", resourceCulture);
            }
        }
        
        internal static string MOZ_LAST_UPDATE_TIME {
            get {
                return ResourceManager.GetString("MOZ_LAST_UPDATE_TIME", resourceCulture);
            }
        }
        
        internal static string MOZ_LAYOUT_SELECT_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_LAYOUT_SELECT_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_LINE_CHART {
            get {
                return ResourceManager.GetString("MOZ_LINE_CHART", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_CHINESE_SIMPLIFIED {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_CHINESE_SIMPLIFIED", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_CHINESE_TRADITIONAL {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_CHINESE_TRADITIONAL", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_ENGLISH {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_ENGLISH", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_FRENCH {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_FRENCH", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_GERMAN {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_GERMAN", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_ITALIAN {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_ITALIAN", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_JAPANESE {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_JAPANESE", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_KOREAN {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_KOREAN", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_PORTUGUESE {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_PORTUGUESE", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_SPANISH {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_SPANISH", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_SUPPORTED {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_SWEDISH {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_SWEDISH", resourceCulture);
            }
        }
        
        internal static string MOZ_LOCALE_UNSUPPORTED {
            get {
                return ResourceManager.GetString("MOZ_LOCALE_UNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_ENTRIES {
            get {
                return ResourceManager.GetString("MOZ_LOG_ENTRIES", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_DEBUG {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_DEBUG", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_ERROR {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_FATAL {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_FATAL", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_I18N {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_I18N", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_INFO {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_INFO", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_PROFILE {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_PROFILE", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_SECURITY {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_SECURITY", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_EVENT_WARNING {
            get {
                return ResourceManager.GetString("MOZ_LOG_EVENT_WARNING", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_LOG_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_FILTER_ID {
            get {
                return ResourceManager.GetString("MOZ_LOG_FILTER_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_FILTER_NONE {
            get {
                return ResourceManager.GetString("MOZ_LOG_FILTER_NONE", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_TO_SCREEN {
            get {
                return ResourceManager.GetString("MOZ_LOG_TO_SCREEN", resourceCulture);
            }
        }
        
        internal static string MOZ_LOG_VIEWER_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_LOG_VIEWER_CAPTION", resourceCulture);
            }
        }
    }
}
