namespace MozartAddIn {
    internal partial class Mozart {
        
        internal static string MOZ_QUESTION_MESSAGE_DELETE_SINGLE_OBJECT {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_MESSAGE_DELETE_SINGLE_OBJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_NO_FILE_ENABLE_LOGGING {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_NO_FILE_ENABLE_LOGGING", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_OBJECT_DELETE_FOLDER {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_OBJECT_DELETE_FOLDER", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_OBJECT_DELETE_SINGLE_OBJECT {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_OBJECT_DELETE_SINGLE_OBJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_PARTIAL_DISPLAY_PERSISTENCE {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_PARTIAL_DISPLAY_PERSISTENCE", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_PASSWORD_EXPIRED {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_PASSWORD_EXPIRED", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_PERSISTENCE_FAIL_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_PERSISTENCE_FAIL_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_REFRESH_DOCUMENT_EXCEL {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_REFRESH_DOCUMENT_EXCEL", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_REFRESH_DOCUMENT_EXCEL_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_REFRESH_DOCUMENT_EXCEL_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_REFRESH_DOCUMENT_POWERPOINT {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_REFRESH_DOCUMENT_POWERPOINT", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_REFRESH_DOCUMENT_POWERPOINT_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_REFRESH_DOCUMENT_POWERPOINT_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_REFRESH_DOCUMENT_WORD {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_REFRESH_DOCUMENT_WORD", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_REFRESH_DOCUMENT_WORD_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_REFRESH_DOCUMENT_WORD_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_RELOAD_EDITED_NOTE {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_RELOAD_EDITED_NOTE", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_RUN_NEW_SEARCH {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_RUN_NEW_SEARCH", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_SAVE_NEW_URL {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_SAVE_NEW_URL", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_SAVE_NEW_URL2 {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_SAVE_NEW_URL2", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_SHOW_FULL_LOG {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_SHOW_FULL_LOG", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_SMART_TAG_DELETE_SINGLE_OBJECT {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_SMART_TAG_DELETE_SINGLE_OBJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_UPGRADE {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_UPGRADE", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_UPGRADE_EXIT {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_UPGRADE_EXIT", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_UPGRADE_LATER {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_UPGRADE_LATER", resourceCulture);
            }
        }
        
        internal static string MOZ_RADAR_CHART {
            get {
                return ResourceManager.GetString("MOZ_RADAR_CHART", resourceCulture);
            }
        }
        
        internal static string MOZ_REFRESH_DOCUMENT_ACCESS {
            get {
                return ResourceManager.GetString("MOZ_REFRESH_DOCUMENT_ACCESS", resourceCulture);
            }
        }
        
        internal static string MOZ_REFRESH_DOCUMENT_EXCEL {
            get {
                return ResourceManager.GetString("MOZ_REFRESH_DOCUMENT_EXCEL", resourceCulture);
            }
        }
        
        internal static string MOZ_REFRESH_DOCUMENT_POWERPOINT {
            get {
                return ResourceManager.GetString("MOZ_REFRESH_DOCUMENT_POWERPOINT", resourceCulture);
            }
        }
        
        internal static string MOZ_REFRESH_DOCUMENT_WORD {
            get {
                return ResourceManager.GetString("MOZ_REFRESH_DOCUMENT_WORD", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_DESCRIPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_DETAIL_DATA {
            get {
                return ResourceManager.GetString("MOZ_REPORT_DETAIL_DATA", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_REPORT_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_FILTER {
            get {
                return ResourceManager.GetString("MOZ_REPORT_FILTER", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_BLOCK_DISPLAY_STATUS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_BLOCK_DISPLAY_STATUS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_APPLY_BORDER {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_APPLY_BORDER", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_APPLY_COLUMN_WIDTHS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_APPLY_COLUMN_WIDTHS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_APPLY_DATE_TIME_FORMATTING {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_APPLY_DATE_TIME_FORMATTING", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_APPLY_ROW_HEIGHTS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_APPLY_ROW_HEIGHTS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_AUTH_MODE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_AUTH_MODE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_AUTO_FILTER {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_AUTO_FILTER", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_AUTO_FIT_COLUMN {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_AUTO_FIT_COLUMN", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_AUTO_FIT_GRID {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_AUTO_FIT_GRID", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_AUTO_FIT_ROW {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_AUTO_FIT_ROW", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_AUTO_GROUP {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_AUTO_GROUP", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_BLOCK {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_BLOCK", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_3D {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_3D", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_APPLY_FORMATS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_APPLY_FORMATS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_CREATE_2D {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_CREATE_2D", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_DISPLAY_AS_IMAGE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_DISPLAY_AS_IMAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_DISPLAY_AS_IMAGE_TYPE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_DISPLAY_AS_IMAGE_TYPE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_DISPLAY_FOOTNOTE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_DISPLAY_FOOTNOTE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_NAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_SHOW_DATA_TABLE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_SHOW_DATA_TABLE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_SHOW_LEGEND_KEY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_SHOW_LEGEND_KEY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CHART_TYPE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CHART_TYPE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_COLUMNS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_COLUMNS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_CUSTOM_FLASH_ALLOWED {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_CUSTOM_FLASH_ALLOWED", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_DISPLAYCOLUMNS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_DISPLAYCOLUMNS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_DISPLAYROWS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_DISPLAYROWS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CELL {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CELL", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_LEFT_POSITION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_LEFT_POSITION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY_CELL {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY_CELL", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY_CODE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_RESIDENCY_CODE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_TOP_POSITION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_TOP_POSITION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_CHART_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_CHART_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_SHEET {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_SHEET", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_EXCEL_SHEET_CODE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_EXCEL_SHEET_CODE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_ALLOWED {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_ALLOWED", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_ASSET_MAP_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_ASSET_MAP_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_CONTROL_PATH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_CONTROL_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_DATA_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_DATA_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_DATA_PATH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_DATA_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_DATE_LOCALIZATION_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_DATE_LOCALIZATION_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_DEFN_DATA_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_DEFN_DATA_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_DEFN_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_DEFN_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_EXTRA_INFO_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_EXTRA_INFO_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_IMAGE_PATH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_IMAGE_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_LOCALIZATION_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_LOCALIZATION_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_SWF_FILENAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_SWF_FILENAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FLASH_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FLASH_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_FORMATTED {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_FORMATTED", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_GRID_AUTOFORMAT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_GRID_FLATTEN {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_GRID_FLATTEN", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_GRID_FLATTEN_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_GRID_FLATTEN_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_GRIDHEADER_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_GRIDHEADER_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_HIDDEN {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_HIDDEN", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_KEEP_SOURCE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_KEEP_SOURCE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_LAST_UPDATE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_LAST_UPDATE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_LOCK {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_LOCK", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_LOGIN_ID {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_LOGIN_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_NAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_OUTLINE_MODE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_OUTLINE_MODE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_PAGE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_PAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_PASTETYPE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_PASTETYPE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_POWERPOINT_DATA_ID_NAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_POWERPOINT_DATA_ID_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_POWERPOINT_ID_NAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_POWERPOINT_ID_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_POWERPOINT_SHAPE_ID {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_POWERPOINT_SHAPE_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_POWERPOINT_SLIDE_NUMBER {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_POWERPOINT_SLIDE_NUMBER", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_PRESENT_AS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_PRESENT_AS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_PROJECT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_PROJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_PROJECT_ID {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_PROJECT_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_PROJECT_SOURCE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_PROJECT_SOURCE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_QUICK_GRID_REMOVE_EXTRA_COLUMN_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_REPORT_ID {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_REPORT_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_REPORT_PATH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_REPORT_PATH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_ROWS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_ROWS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_RSCHART_DISPLAY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_RSCHART_DISPLAY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_RSDOCUMENT_PROPERTIES {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_RSDOCUMENT_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_RSGROUPBY_REFRESH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_RSGROUPBY_REFRESH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_RSLAYOUT_REFRESH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_RSLAYOUT_REFRESH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_SELECTED_VISUALIZATION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_SELECTED_VISUALIZATION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_SERVER {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_SERVER", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_SHOW_ATTR_FORMS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_SHOW_ATTR_FORMS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_SHOW_HEADER_DESCS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_SHOW_HEADER_DESCS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_SHOWDATA_ONLY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_SHOWDATA_ONLY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_STYLE_SHARING_MODE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_STYLE_SHARING_MODE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_STYLE_SHARING_NAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_STYLE_SHARING_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_TRIM_WHITESPACE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_TRIM_WHITESPACE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_WEB_OUTLINE_STYLE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_WEB_OUTLINE_STYLE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COL_WORD_TABLE_ID {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COL_WORD_TABLE_ID", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_COMPACT_PAGE_HEADERS_ON {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_COMPACT_PAGE_HEADERS_ON", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_DISPLAY_STATUS {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_DISPLAY_STATUS", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_PAGE_HEADERS_ON {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_PAGE_HEADERS_ON", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_INFO_RANK {
            get {
                return ResourceManager.GetString("MOZ_REPORT_INFO_RANK", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_LIMIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_LIMIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_LIST_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_LIST_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_NODATA {
            get {
                return ResourceManager.GetString("MOZ_REPORT_NODATA", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_APPLY_BORDER_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_APPLY_BORDER_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_APPLY_COLUMN_WIDTHS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_APPLY_COLUMN_WIDTHS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_APPLY_DATE_TIME_FORMATTING_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_APPLY_DATE_TIME_FORMATTING_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_APPLY_ROW_HEIGHTS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_APPLY_ROW_HEIGHTS_DESC", resourceCulture);
            }
        }
    }
}
