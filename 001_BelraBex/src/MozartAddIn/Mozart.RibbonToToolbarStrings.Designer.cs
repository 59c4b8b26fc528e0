namespace MozartAddIn {
    internal partial class Mozart {
        
        internal static string MOZ_RIBBON_OPTIONS_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_OPTIONS_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_OPTIONS_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_OPTIONS_BUTTON_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_PACKAGE_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_PACKAGE_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_PACKAGE_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_PACKAGE_BUTTON_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_PACKAGE_WIZARD_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_PACKAGE_WIZARD_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_PACKAGE_WIZARD_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_PACKAGE_WIZARD_BUTTON_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REEXECUTE_ACCESS_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REEXECUTE_ACCESS_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REEXECUTE_EXCEL_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REEXECUTE_EXCEL_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REEXECUTE_GENERIC_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REEXECUTE_GENERIC_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REEXECUTE_POWERPOINT_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REEXECUTE_POWERPOINT_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REEXECUTE_WORD_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REEXECUTE_WORD_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REFRESH_ACCESS_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REFRESH_ACCESS_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REFRESH_EXCEL_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REFRESH_EXCEL_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REFRESH_GENERIC_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REFRESH_GENERIC_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REFRESH_POWERPOINT_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REFRESH_POWERPOINT_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REFRESH_SPLIT_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REFRESH_SPLIT_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REFRESH_WORD_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REFRESH_WORD_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPORTS_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPORTS_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPORTS_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPORTS_BUTTON_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPROMPT_ACCESS_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPROMPT_ACCESS_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPROMPT_EXCEL_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPROMPT_EXCEL_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPROMPT_GENERIC_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPROMPT_GENERIC_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPROMPT_POWERPOINT_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPROMPT_POWERPOINT_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_REPROMPT_WORD_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_REPROMPT_WORD_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_USER_GUIDE_MENU_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_USER_GUIDE_MENU_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_USER_GUIDE_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_USER_GUIDE_MENU_SUPERTIP", resourceCulture);
            }
        }

        internal static string MOZ_RS_DOCUMENT_NODATA {
            get {
                return ResourceManager.GetString("MOZ_RS_DOCUMENT_NODATA", resourceCulture);
            }
        }
        
        internal static string MOZ_RSCHARTDISPLAY_ASDEFINED {
            get {
                return ResourceManager.GetString("MOZ_RSCHARTDISPLAY_ASDEFINED", resourceCulture);
            }
        }
        
        internal static string MOZ_RSCHARTDISPLAY_ASIMAGE {
            get {
                return ResourceManager.GetString("MOZ_RSCHARTDISPLAY_ASIMAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_RSCHARTDISPLAY_ASLIVE {
            get {
                return ResourceManager.GetString("MOZ_RSCHARTDISPLAY_ASLIVE", resourceCulture);
            }
        }
        
        internal static string MOZ_RSGROUPBYREFRESH_CURRENT {
            get {
                return ResourceManager.GetString("MOZ_RSGROUPBYREFRESH_CURRENT", resourceCulture);
            }
        }
        
        internal static string MOZ_RSGROUPBYREFRESH_RETRIEVEALL {
            get {
                return ResourceManager.GetString("MOZ_RSGROUPBYREFRESH_RETRIEVEALL", resourceCulture);
            }
        }
        
        internal static string MOZ_RSRLAYOUTREFRESHOPTION_ALL {
            get {
                return ResourceManager.GetString("MOZ_RSRLAYOUTREFRESHOPTION_ALL", resourceCulture);
            }
        }
        
        internal static string MOZ_RSRLAYOUTREFRESHOPTION_CURRENT {
            get {
                return ResourceManager.GetString("MOZ_RSRLAYOUTREFRESHOPTION_CURRENT", resourceCulture);
            }
        }
        
        internal static string MOZ_RSRLAYOUTREFRESHOPTION_LIST {
            get {
                return ResourceManager.GetString("MOZ_RSRLAYOUTREFRESHOPTION_LIST", resourceCulture);
            }
        }
        
        internal static string MOZ_SATURDAY {
            get {
                return ResourceManager.GetString("MOZ_SATURDAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SCATTER_CHART {
            get {
                return ResourceManager.GetString("MOZ_SCATTER_CHART", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_CONTAINS {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_CONTAINS", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_ENDS_WITH {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_ENDS_WITH", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_FOR {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_FOR", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_IS_EXACTLY {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_IS_EXACTLY", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_LOCATION_CREATE_DOCUMENT {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_LOCATION_CREATE_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_LOCATION_CREATE_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_LOCATION_CREATE_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_LOCATION_MY_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_LOCATION_MY_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_LOCATION_ROOT {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_LOCATION_ROOT", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_LOCATION_SHARED_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_LOCATION_SHARED_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_STARTS_WITH {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_STARTS_WITH", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_STATUS_FOUND {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_STATUS_FOUND", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_STATUS_FOUND_OBJECTS {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_STATUS_FOUND_OBJECTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SEARCH_STATUS_SEARCHING {
            get {
                return ResourceManager.GetString("MOZ_SEARCH_STATUS_SEARCHING", resourceCulture);
            }
        }
        
        internal static string MOZ_SECOND {
            get {
                return ResourceManager.GetString("MOZ_SECOND", resourceCulture);
            }
        }
        
        internal static string MOZ_SECONDS {
            get {
                return ResourceManager.GetString("MOZ_SECONDS", resourceCulture);
            }
        }
        
        internal static string MOZ_SECURITY_GROUP_NAME {
            get {
                return ResourceManager.GetString("MOZ_SECURITY_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_SELECTED_VISUALIZATION_ERROR {
            get {
                return ResourceManager.GetString("MOZ_SELECTED_VISUALIZATION_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_SEPTEMBER {
            get {
                return ResourceManager.GetString("MOZ_SEPTEMBER", resourceCulture);
            }
        }
        
        internal static string MOZ_SERVER_NOT_CONNECTED_TO_WEB_ERROR {
            get {
                return ResourceManager.GetString("MOZ_SERVER_NOT_CONNECTED_TO_WEB_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_SHARED_REPORTS_FOLDER {
            get {
                return ResourceManager.GetString("MOZ_SHARED_REPORTS_FOLDER", resourceCulture);
            }
        }
        
        internal static string MOZ_SHARINGSTYLES_ALL {
            get {
                return ResourceManager.GetString("MOZ_SHARINGSTYLES_ALL", resourceCulture);
            }
        }
        
        internal static string MOZ_SHARINGSTYLES_GROUP {
            get {
                return ResourceManager.GetString("MOZ_SHARINGSTYLES_GROUP", resourceCulture);
            }
        }
        
        internal static string MOZ_SHARINGSTYLES_NAMING {
            get {
                return ResourceManager.GetString("MOZ_SHARINGSTYLES_NAMING", resourceCulture);
            }
        }
        
        internal static string MOZ_SHEET_NAME {
            get {
                return ResourceManager.GetString("MOZ_SHEET_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORT_VERSION {
            get {
                return ResourceManager.GetString("MOZ_SHORT_VERSION", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_ACCESS_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_ACCESS_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_CLEAR_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_CLEAR_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_CLEARDATA_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_CLEARDATA_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_DELETE_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_DELETE_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_EDIT_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_EDIT_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_EXCEL_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_EXCEL_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_HISTORY_LIST {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_HISTORY_LIST", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_MY_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_MY_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_POWERPOINT_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_POWERPOINT_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_PROJECTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_PROJECTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_REEXECUTE_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_REEXECUTE_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_REFRESH_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_REFRESH_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_REPORT_PROPERTIES {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_REPORT_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_REPROMPT_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_REPROMPT_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_SEARCH {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_SEARCH", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_SEARCH_RESULTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_SEARCH_RESULTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_SHARED_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_SHARED_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_SMART_TAGS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_SMART_TAGS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_SMARTTAG_REPORT {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_SMARTTAG_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_SHORTCUT_WORD_REPORTS {
            get {
                return ResourceManager.GetString("MOZ_SHORTCUT_WORD_REPORTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SHOW_ALL_SEARCH_RESULTS {
            get {
                return ResourceManager.GetString("MOZ_SHOW_ALL_SEARCH_RESULTS", resourceCulture);
            }
        }
        
        internal static string MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT {
            get {
                return ResourceManager.GetString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT", resourceCulture);
            }
        }
        
        internal static string MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_RIGHT {
            get {
                return ResourceManager.GetString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_RIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_SLIDE_REFERENCE_POSITION_CENTER {
            get {
                return ResourceManager.GetString("MOZ_SLIDE_REFERENCE_POSITION_CENTER", resourceCulture);
            }
        }
        
        internal static string MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT {
            get {
                return ResourceManager.GetString("MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT", resourceCulture);
            }
        }
        
        internal static string MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT {
            get {
                return ResourceManager.GetString("MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_COL_OBJECT_ID {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_COL_OBJECT_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_COL_OBJECT_NAME {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_COL_OBJECT_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_COL_SMART_TAG {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_COL_SMART_TAG", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_COL_TYPE {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_COL_TYPE", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_HTML_DOCUMENT_TYPE_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_HTML_DOCUMENT_TYPE_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_PROJECT_TYPE_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_PROJECT_TYPE_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_PROPERTIES_OBJECT_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_PROPERTIES_OBJECT_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_PROPERTIES_OBJECT_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_PROPERTIES_OBJECT_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_PROPERTIES_SMART_TAG_DESC {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_PROPERTIES_SMART_TAG_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_PROPERTIES_TYPE_DESC {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_PROPERTIES_TYPE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_RELOAD {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_RELOAD", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_REPORT_TYPE_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_REPORT_TYPE_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAG_UNKNOWN_TYPE_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAG_UNKNOWN_TYPE_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SMART_TAGS_PROPERTIES_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_SMART_TAGS_PROPERTIES_DIALOG_CAPTION", resourceCulture);
            }
        }

        internal static string MOZ_SOAP_ERROR {
            get {
                return ResourceManager.GetString("MOZ_SOAP_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_SOURCE_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("MOZ_SOURCE_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_CANCEL_DURING_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_STATUS_CANCEL_DURING_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_CANCEL_EXECUTION {
            get {
                return ResourceManager.GetString("MOZ_STATUS_CANCEL_EXECUTION", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_CANCEL_OPERATION_REQUESTED {
            get {
                return ResourceManager.GetString("MOZ_STATUS_CANCEL_OPERATION_REQUESTED", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("MOZ_STATUS_CONNECTION_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_DISPLAY_COMPLETE {
            get {
                return ResourceManager.GetString("MOZ_STATUS_DISPLAY_COMPLETE", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_DISPLAY_STOPPED {
            get {
                return ResourceManager.GetString("MOZ_STATUS_DISPLAY_STOPPED", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_DISPLAY_STOPPED_COMPLETED {
            get {
                return ResourceManager.GetString("MOZ_STATUS_DISPLAY_STOPPED_COMPLETED", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_DISPLAYING {
            get {
                return ResourceManager.GetString("MOZ_STATUS_DISPLAYING", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_ERROR_DURING_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_STATUS_ERROR_DURING_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_ERROR_DURING_EXECUTION {
            get {
                return ResourceManager.GetString("MOZ_STATUS_ERROR_DURING_EXECUTION", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_ERROR_SUBMITTING_TO_MWS {
            get {
                return ResourceManager.GetString("MOZ_STATUS_ERROR_SUBMITTING_TO_MWS", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_EXECUTING {
            get {
                return ResourceManager.GetString("MOZ_STATUS_EXECUTING", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_EXECUTION_COMPLETE {
            get {
                return ResourceManager.GetString("MOZ_STATUS_EXECUTION_COMPLETE", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_AUTH_MODE {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_AUTH_MODE", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_FOLDER {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_FOLDER", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_LOGIN_ID {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_LOGIN_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_PROJECT {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_PROJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_PROJECT_SOURCE {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_PROJECT_SOURCE", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_SERVER {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_SERVER", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PANEL_USER_NAME {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PANEL_USER_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_PROMPT_ANSWER_REQUIRED {
            get {
                return ResourceManager.GetString("MOZ_STATUS_PROMPT_ANSWER_REQUIRED", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_SUBMITTED_TO_HISTORY_LIST {
            get {
                return ResourceManager.GetString("MOZ_STATUS_SUBMITTED_TO_HISTORY_LIST", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_SUBMITTING_TO_MWS {
            get {
                return ResourceManager.GetString("MOZ_STATUS_SUBMITTING_TO_MWS", resourceCulture);
            }
        }
        
        internal static string MOZ_STATUS_WAITING_TO_SUBMIT_TO_MWS {
            get {
                return ResourceManager.GetString("MOZ_STATUS_WAITING_TO_SUBMIT_TO_MWS", resourceCulture);
            }
        }
        
        internal static string MOZ_STOCK_CHART {
            get {
                return ResourceManager.GetString("MOZ_STOCK_CHART", resourceCulture);
            }
        }
        
        internal static string MOZ_STOCK_CHART_WRONG_FORMAT {
            get {
                return ResourceManager.GetString("MOZ_STOCK_CHART_WRONG_FORMAT", resourceCulture);
            }
        }
        
        internal static string MOZ_STYLE_SHARING_MODE_GROUP {
            get {
                return ResourceManager.GetString("MOZ_STYLE_SHARING_MODE_GROUP", resourceCulture);
            }
        }
        
        internal static string MOZ_STYLE_SHARING_MODE_REPORT {
            get {
                return ResourceManager.GetString("MOZ_STYLE_SHARING_MODE_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_STYLE_SHARING_MODE_WORKBOOK {
            get {
                return ResourceManager.GetString("MOZ_STYLE_SHARING_MODE_WORKBOOK", resourceCulture);
            }
        }
        
        internal static string MOZ_SUBMIT_NON_BLANK_NOTE {
            get {
                return ResourceManager.GetString("MOZ_SUBMIT_NON_BLANK_NOTE", resourceCulture);
            }
        }
        
        internal static string MOZ_SUM_COMPARE_VALUE {
            get {
                return ResourceManager.GetString("MOZ_SUM_COMPARE_VALUE", resourceCulture);
            }
        }
        
        internal static string MOZ_SUNDAY {
            get {
                return ResourceManager.GetString("MOZ_SUNDAY", resourceCulture);
            }
        }
        
        internal static string MOZ_SURFACE_CHART {
            get {
                return ResourceManager.GetString("MOZ_SURFACE_CHART", resourceCulture);
            }
        }
        
        internal static string MOZ_TEMP_PIVOT {
            get {
                return ResourceManager.GetString("MOZ_TEMP_PIVOT", resourceCulture);
            }
        }
        
        internal static string MOZ_TEMPCOLUMNNAME {
            get {
                return ResourceManager.GetString("MOZ_TEMPCOLUMNNAME", resourceCulture);
            }
        }
        
        internal static string MOZ_TEST_WEB_SERVICES_URL_SUCCESS {
            get {
                return ResourceManager.GetString("MOZ_TEST_WEB_SERVICES_URL_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MOZ_TEXT_FILES {
            get {
                return ResourceManager.GetString("MOZ_TEXT_FILES", resourceCulture);
            }
        }
        
        internal static string MOZ_THIRD {
            get {
                return ResourceManager.GetString("MOZ_THIRD", resourceCulture);
            }
        }
        
        internal static string MOZ_THURSDAY {
            get {
                return ResourceManager.GetString("MOZ_THURSDAY", resourceCulture);
            }
        }
        
        internal static string MOZ_TODAY {
            get {
                return ResourceManager.GetString("MOZ_TODAY", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_MAIN {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_MAIN", resourceCulture);
            }
        }
        
        internal static string MOZ_TOOLBAR_BUTTON_MAIN_TOOLTIP {
            get {
                return ResourceManager.GetString("MOZ_TOOLBAR_BUTTON_MAIN_TOOLTIP", resourceCulture);
            }
        }
    }
}
