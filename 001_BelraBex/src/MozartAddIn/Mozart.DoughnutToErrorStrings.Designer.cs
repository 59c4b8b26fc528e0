namespace MozartAddIn {
    internal partial class Mozart {
        
        internal static string MOZ_DOUGHNUT_CHART {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DOUGHNUT_CHART", resourceCulture);
            }
        }
        
        internal static string MOZ_DUMMY_TREE_NODE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DUMMY_TREE_NODE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_CURRENT_DAY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_CURRENT_DAY", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_RESOLVED_TO {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_RESOLVED_TO", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_SUMMARY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_SUMMARY", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY_ADJUSTED_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY_ADJUSTED_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY_ADJUSTED_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY_ADJUSTED_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS_ADJUSTED_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS_ADJUSTED_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS_ADJUSTED_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS_ADJUSTED_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_OF_WEEK {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_OF_WEEK", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_OF_WEEK_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_OF_WEEK_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTH_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTH_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTHS_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTHS_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_NO_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_NO_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_NO_MONTHS_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_NO_MONTHS_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTH_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTH_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTHS_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTHS_THIS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_NO_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_NO_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_NO_MONTHS_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_NO_MONTHS_THIS_MONT" +
                        "H", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTH_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTH_THIS_MONTH" +
                        "", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTHS_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTHS_THIS_MONTH" +
                        "", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_NO_MONTHS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_NO_MONTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_NO_MONTHS_THIS_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_NO_MONTHS_THIS_MO" +
                        "NTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_WEEKLY_DAY_OF_THIS_WEEK {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_WEEKLY_DAY_OF_THIS_WEEK", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_WEEKLY_DAY_OF_WEEK {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_WEEKLY_DAY_OF_WEEK", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_DAY_OF_WEEK_MONTH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_DAY_OF_WEEK_MONTH", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_DAY_OF_WEEK_MONTH_THIS_YEAR {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_DAY_OF_WEEK_MONTH_THIS_YEAR", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_MONTH_DATE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_MONTH_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_MONTH_DATE_THIS_YEAR {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_MONTH_DATE_THIS_YEAR", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_DATETIME_SUMMARY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_DATETIME_SUMMARY", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_HOUR {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_HOUR", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_HOUR_ADJUSTED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_HOUR_ADJUSTED", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_HOURS_ADJUSTED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_HOURS_ADJUSTED", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_MINUTE_ADJUSTED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_MINUTE_ADJUSTED", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_MINUTES_ADJUSTED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_MINUTES_ADJUSTED", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_CURRENT_TIME {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_CURRENT_TIME", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_NO_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_NO_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_STATIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_STATIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_NO_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_NO_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_STATIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_STATIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOUR_DYNAMIC_NO_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOUR_DYNAMIC_NO_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOUR_STATIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOUR_STATIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOURS_DYNAMIC_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOURS_DYNAMIC_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOURS_DYNAMIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOURS_DYNAMIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_MINUTES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_MINUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_NO_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_NO_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_DYNAMIC_TIME_STATIC_MINUTE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_DYNAMIC_TIME_STATIC_MINUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_EDIT_DOCUMENT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_EDIT_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_EDIT_PERSONAL_ANSWERS_DIALOG_CAPTION {
            get {
                return Mozart.ResourceManager.GetString("MOZ_EDIT_PERSONAL_ANSWERS_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_EDIT_REPORT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_EDIT_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_ELEMENTS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ELEMENTS", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_75X_WEB_SERVICES {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_75X_WEB_SERVICES", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_ASSET_MAP_PROCESSING {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_ASSET_MAP_PROCESSING", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_CONNECT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_CONNECT", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_CUBE_NOT_PUBLISHED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_CUBE_NOT_PUBLISHED", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_HTML_DOCUMENT_NO_DATA {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_HTML_DOCUMENT_NO_DATA", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_HTMLDOC_NO_REPORTS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_HTMLDOC_NO_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_HTMLDOCEMPTY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_HTMLDOCEMPTY", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_HTMLDOCINCOMPLETE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_HTMLDOCINCOMPLETE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_NODATA {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_NODATA", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_RESULT_LIMIT_EXCEEDED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_RESULT_LIMIT_EXCEEDED", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_RESULTS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_RESULTS", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_DISPLAY_RS_DOCUMENT_RESULTS {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_DISPLAY_RS_DOCUMENT_RESULTS", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_EMPTY_ROOT_FOLDER {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_EMPTY_ROOT_FOLDER", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_EXCEL_XP_NON_ENGLISH_LOCALE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_EXCEL_XP_NON_ENGLISH_LOCALE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_FRAMEWORK_1_1_REQUIRED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_FRAMEWORK_1_1_REQUIRED", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_FRAMEWORK_1_1_REQUIRED_API {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_FRAMEWORK_1_1_REQUIRED_API", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_GDPNODE_INVALID {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_GDPNODE_INVALID", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_INVALID_PRESENT_AS_CUSTOM_FLASH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_INVALID_PRESENT_AS_CUSTOM_FLASH", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_INVALID_PRESENT_AS_FLASH {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_INVALID_PRESENT_AS_FLASH", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_INVALID_PRESENT_AS_OTHER_IMPLICIT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_INVALID_PRESENT_AS_OTHER_IMPLICIT", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_INVALID_SELECTION {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_INVALID_SELECTION", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_INVALID_SESSION {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_INVALID_SESSION", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_INVALID_SESSION_RECONNECT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_INVALID_SESSION_RECONNECT", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_KERNEL_INITIALIZE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_KERNEL_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_LOG_FILE_CREATE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_LOG_FILE_CREATE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_LOG_FILE_DIR_CREATE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_LOG_FILE_DIR_CREATE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_NO_PRIVILEGE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_NO_PRIVILEGE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_NO_PRIVILEGES_EDIT_DOCUMENT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_NO_PRIVILEGES_EDIT_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_NO_PRIVILEGES_EDIT_REPORT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_NO_PRIVILEGES_EDIT_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_OPENING_EXCEL_FILE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_OPENING_EXCEL_FILE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_OPENING_PP_FILE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_OPENING_PP_FILE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_OPENING_WORD_FILE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_OPENING_WORD_FILE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_PERSISTENCE_UNSUPPORTED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_PERSISTENCE_UNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_RECONNECT_SESSION {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_RECONNECT_SESSION", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_RETRIEVALMANAGEMENT_FAILURE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_RETRIEVALMANAGEMENT_FAILURE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_UNSUPPORTED_OFFICE_APPLICATION {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_UNSUPPORTED_OFFICE_APPLICATION", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_USER_NOT_CONNECTED {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_USER_NOT_CONNECTED", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_VALUE_NOT_DATE {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_VALUE_NOT_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_VALUE_NOT_NUMERIC {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_VALUE_NOT_NUMERIC", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_CONNECT {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_CONNECT", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_GENERIC {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_GENERIC", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_NAME_RESOLUTION {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_NAME_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_SERVICES_PROXY_URL_INVALID {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_SERVICES_PROXY_URL_INVALID", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_SERVICES_URL_INVALID_ASSEMBLY {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_ASSEMBLY", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_SERVICES_URL_INVALID_HOST {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_HOST", resourceCulture);
            }
        }
        
        internal static string MOZ_ERROR_WEB_SERVICES_URL_INVALID_SCHEME {
            get {
                return Mozart.ResourceManager.GetString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_SCHEME", resourceCulture);
            }
        }
    }
}
