namespace MozartAddIn {
    internal partial class Mozart {

        internal static string MOZ_TOOLBAR_BUTTON_OPTIONS {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_OPTIONS", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_OPTIONS_TOOLTIP {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_OPTIONS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REFRESH {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REFRESH", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_ACCESS {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_ACCESS", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_EXCEL {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_EXCEL", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_POWERPOINT {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_POWERPOINT", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_WORD {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_WORD", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_ACCESS {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_ACCESS", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_EXCEL {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_EXCEL", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_POWERPOINT {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_POWERPOINT", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_WORD {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_WORD", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_NAME {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_TOTAL_SIZE {
            get {
                return ResourceManager.GetString("MOZ_TOTAL_SIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_TRUE_STRING {
            get {
                return ResourceManager.GetString("MOZ_TRUE_STRING", resourceCulture);
            }
        }
        
        internal static string MOZ_TRUST_CREATE_SUCCESS {
            get {
                return ResourceManager.GetString("MOZ_TRUST_CREATE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MOZ_TRUST_DELETE_SUCCESS {
            get {
                return ResourceManager.GetString("MOZ_TRUST_DELETE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MOZ_TUESDAY {
            get {
                return ResourceManager.GetString("MOZ_TUESDAY", resourceCulture);
            }
        }
        
        internal static string MOZ_UPGRADE_EXIT {
            get {
                return ResourceManager.GetString("MOZ_UPGRADE_EXIT", resourceCulture);
            }
        }
        
        internal static string MOZ_VERSION {
            get {
                return ResourceManager.GetString("MOZ_VERSION", resourceCulture);
            }
        }
        
        internal static string MOZ_VISUALIZATION_SELECT_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_VISUALIZATION_SELECT_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_CANCEL_FROM_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_CANCEL_FROM_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_CANCEL_RS_DOCUMENT_FROM_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_CANCEL_RS_DOCUMENT_FROM_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_CLEARING {
            get {
                return ResourceManager.GetString("MOZ_WAIT_CLEARING", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_CONNECTING {
            get {
                return ResourceManager.GetString("MOZ_WAIT_CONNECTING", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_DELETING {
            get {
                return ResourceManager.GetString("MOZ_WAIT_DELETING", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_DISPLAY_DOCUMENT_RESULT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_DISPLAY_DOCUMENT_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_DISPLAY_RESULT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_DISPLAY_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_DISPLAY_RS_DOCUMENT_RESULT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_DISPLAY_RS_DOCUMENT_RESULT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_EXECUTING_DOCUMENT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_EXECUTING_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_EXECUTING_REPORT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_EXECUTING_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_EXECUTING_RS_DOCUMENT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_EXECUTING_RS_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_ATTRIBUTES {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_ATTRIBUTES", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_CUSTOM_GROUP_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_CUSTOM_GROUP_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_DOCUMENT_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_DOCUMENT_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_DOCUMENT_TEMPLATES {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_DOCUMENT_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_FILTER_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_FILTER_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_OBJECTS {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_OBJECTS", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_PROJECT_SOURCES {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_PROJECT_SOURCES", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_PROJECTS {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_PROJECTS", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_PROMPT_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_PROMPT_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_REPORT_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_REPORT_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_REPORT_TEMPLATES {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_REPORT_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_VISUAL_INSIGHT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_VISUAL_INSIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_LOADING_WEB_PAGE {
            get {
                return ResourceManager.GetString("MOZ_WAIT_LOADING_WEB_PAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_RETRIEVING_FROM_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_RETRIEVING_FROM_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_SUBMIT_DOCUMENT_TO_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_SUBMIT_DOCUMENT_TO_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_SUBMIT_RS_DOCUMENT_TO_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_SUBMIT_RS_DOCUMENT_TO_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_SUBMIT_TO_HISTORY {
            get {
                return ResourceManager.GetString("MOZ_WAIT_SUBMIT_TO_HISTORY", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_SUBMITTING_DOCUMENT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_SUBMITTING_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_SUBMITTING_REPORT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_SUBMITTING_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAIT_SUBMITTING_RS_DOCUMENT {
            get {
                return ResourceManager.GetString("MOZ_WAIT_SUBMITTING_RS_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAITING_FOR_HTML_DOCUMENT_PROMPT {
            get {
                return ResourceManager.GetString("MOZ_WAITING_FOR_HTML_DOCUMENT_PROMPT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAITING_FOR_REPORT_PROMPT {
            get {
                return ResourceManager.GetString("MOZ_WAITING_FOR_REPORT_PROMPT", resourceCulture);
            }
        }
        
        internal static string MOZ_WAITING_FOR_RS_DOCUMENT_PROMPT {
            get {
                return ResourceManager.GetString("MOZ_WAITING_FOR_RS_DOCUMENT_PROMPT", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_CONFIG_LOAD {
            get {
                return ResourceManager.GetString("MOZ_WARN_CONFIG_LOAD", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_FLASH_DATA_MISSING {
            get {
                return ResourceManager.GetString("MOZ_WARN_FLASH_DATA_MISSING", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_FLASH_DATA_MISSING_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_WARN_FLASH_DATA_MISSING_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_FOLDER_NOT_BROWSABLE {
            get {
                return ResourceManager.GetString("MOZ_WARN_FOLDER_NOT_BROWSABLE", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_PASSWORD_NEW_CONFIRMATION_MISMATCH {
            get {
                return ResourceManager.GetString("MOZ_WARN_PASSWORD_NEW_CONFIRMATION_MISMATCH", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_PASSWORD_NEW_OLD_MATCH {
            get {
                return ResourceManager.GetString("MOZ_WARN_PASSWORD_NEW_OLD_MATCH", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_PASSWORD_NOT_VALID {
            get {
                return ResourceManager.GetString("MOZ_WARN_PASSWORD_NOT_VALID", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_PERSONAL_ANSWERS_INVALID_NAME {
            get {
                return ResourceManager.GetString("MOZ_WARN_PERSONAL_ANSWERS_INVALID_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_RESULT_LIMIT_EXCEEDED {
            get {
                return ResourceManager.GetString("MOZ_WARN_RESULT_LIMIT_EXCEEDED", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_RETRY_CONFIG_SAVE {
            get {
                return ResourceManager.GetString("MOZ_WARN_RETRY_CONFIG_SAVE", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_RETRY_SMART_TAGS_SAVE {
            get {
                return ResourceManager.GetString("MOZ_WARN_RETRY_SMART_TAGS_SAVE", resourceCulture);
            }
        }
        
        internal static string MOZ_WARN_WEB_SERVICES_RESULT_LIMIT_EXCEEDED {
            get {
                return ResourceManager.GetString("MOZ_WARN_WEB_SERVICES_RESULT_LIMIT_EXCEEDED", resourceCulture);
            }
        }
        
        internal static string MOZ_WARNING_EXCEL_LOCALE {
            get {
                return ResourceManager.GetString("MOZ_WARNING_EXCEL_LOCALE", resourceCulture);
            }
        }
        
        internal static string MOZ_WARNING_EXCEL_LOCALE_UNSUPPORTED {
            get {
                return ResourceManager.GetString("MOZ_WARNING_EXCEL_LOCALE_UNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string MOZ_WARNING_EXCELLIMITSEXCEEDED {
            get {
                return ResourceManager.GetString("MOZ_WARNING_EXCELLIMITSEXCEEDED", resourceCulture);
            }
        }
        
        internal static string MOZ_WARNING_PROPERTY_CHANGE {
            get {
                return ResourceManager.GetString("MOZ_WARNING_PROPERTY_CHANGE", resourceCulture);
            }
        }
        
        internal static string MOZ_WARNING_SMART_TAG_TERM_UNRECOGNIZED {
            get {
                return ResourceManager.GetString("MOZ_WARNING_SMART_TAG_TERM_UNRECOGNIZED", resourceCulture);
            }
        }

        internal static string MOZ_WARNING_UNSUPPORTED_FILE_EXTENSION {
            get {
                return ResourceManager.GetString("MOZ_WARNING_UNSUPPORTED_FILE_EXTENSION", resourceCulture);
            }
        }

        internal static string MOZ_WEB_CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("MOZ_WEB_CONNECTION_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_NAME {
            get {
                return ResourceManager.GetString("MOZ_WEB_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_FULL_ERROR {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_FULL_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_INNER_ERROR {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_INNER_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_NAME {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_OUTER_ERROR {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_OUTER_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_SOAP_ERROR {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_SOAP_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_STACK_TRACE {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_STACK_TRACE", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_UNIVERSAL_URL_FORM {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_UNIVERSAL_URL_FORM", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_URL_FORM {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_URL_FORM", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_URL_RELOAD {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_URL_RELOAD", resourceCulture);
            }
        }
        
        internal static string MOZ_WEB_SERVICES_WAIT {
            get {
                return ResourceManager.GetString("MOZ_WEB_SERVICES_WAIT", resourceCulture);
            }
        }
        
        internal static string MOZ_WEDNESDAY {
            get {
                return ResourceManager.GetString("MOZ_WEDNESDAY", resourceCulture);
            }
        }
        
        internal static string MOZ_WEEK {
            get {
                return ResourceManager.GetString("MOZ_WEEK", resourceCulture);
            }
        }
        
        internal static string MOZ_WEEKS {
            get {
                return ResourceManager.GetString("MOZ_WEEKS", resourceCulture);
            }
        }
        
        internal static string MOZ_WORD_DOCUMENT_TITLE {
            get {
                return ResourceManager.GetString("MOZ_WORD_DOCUMENT_TITLE", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX {
            get {
                return ResourceManager.GetString("MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_DUMP_DOCUMENT_SUFFIX {
            get {
                return ResourceManager.GetString("MOZ_XML_DUMP_DOCUMENT_SUFFIX", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_DUMP_PROMPT_ANSWER_SUFFIX {
            get {
                return ResourceManager.GetString("MOZ_XML_DUMP_PROMPT_ANSWER_SUFFIX", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_DUMP_PROMPT_SUFFIX {
            get {
                return ResourceManager.GetString("MOZ_XML_DUMP_PROMPT_SUFFIX", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_DUMP_RESULT_SUFFIX {
            get {
                return ResourceManager.GetString("MOZ_XML_DUMP_RESULT_SUFFIX", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_FILE_BROWSE_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_XML_FILE_BROWSE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_XML_VIEWER_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_XML_VIEWER_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_YEAR {
            get {
                return ResourceManager.GetString("MOZ_YEAR", resourceCulture);
            }
        }
        
        internal static string MOZ_YEARS {
            get {
                return ResourceManager.GetString("MOZ_YEARS", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MozartButtonPicture {
            get {
                object obj = ResourceManager.GetObject("MozartButtonPicture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon MozartLarge {
            get {
                object obj = ResourceManager.GetObject("MozartLarge", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon MozartRibbon {
            get {
                object obj = ResourceManager.GetObject("MozartRibbon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon MozartSmall {
            get {
                object obj = ResourceManager.GetObject("MozartSmall", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon Options {
            get {
                object obj = ResourceManager.GetObject("Options", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon OptionsLarge {
            get {
                object obj = ResourceManager.GetObject("OptionsLarge", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon OptionsLargeMetro {
            get {
                object obj = ResourceManager.GetObject("OptionsLargeMetro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackageLarge {
            get {
                object obj = ResourceManager.GetObject("PackageLarge", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackageLargeMetro {
            get {
                object obj = ResourceManager.GetObject("PackageLargeMetro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackageWizardLarge {
            get {
                object obj = ResourceManager.GetObject("PackageWizardLarge", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackageWizardLargeMetro {
            get {
                object obj = ResourceManager.GetObject("PackageWizardLargeMetro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon RefreshLarge {
            get {
                object obj = ResourceManager.GetObject("RefreshLarge", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon RefreshLargeMetro {
            get {
                object obj = ResourceManager.GetObject("RefreshLargeMetro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon ReportDialog {
            get {
                object obj = ResourceManager.GetObject("ReportDialog", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon RePrompt {
            get {
                object obj = ResourceManager.GetObject("RePrompt", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon RePromptMetro {
            get {
                object obj = ResourceManager.GetObject("RePromptMetro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon SmartTags {
            get {
                object obj = ResourceManager.GetObject("SmartTags", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
