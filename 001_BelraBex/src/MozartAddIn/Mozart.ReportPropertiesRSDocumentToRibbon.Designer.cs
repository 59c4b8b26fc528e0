namespace MozartAddIn
{
    internal partial class Mozart {
        
        internal static string MOZ_REPORT_PROPERTIES_RSDOCUMENT_PROPERTIES_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RSDOCUMENT_PROPERTIES_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RSGROUPBY_REFRESH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RSGROUPBY_REFRESH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RSLAYOUT_REFRESH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RSLAYOUT_REFRESH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_SELECTED_VISUALIZATION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_SELECTED_VISUALIZATION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_SERVER_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_SERVER_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_SHOW_ATTR_FORMS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_SHOW_ATTR_FORMS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_SHOW_HEADER_DESCS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_SHOW_HEADER_DESCS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_SHOWDATA_ONLY_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_SHOWDATA_ONLY_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_SMART_TAGS_OBJECT_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_STYLE_SHARING_MODE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_STYLE_SHARING_MODE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_STYLE_SHARING_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_STYLE_SHARING_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_TRIM_WHITESPACE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_TRIM_WHITESPACE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WEB_OUTLINE_STYLE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WEB_OUTLINE_STYLE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WEB_OUTLINE_STYLE_DESC2 {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WEB_OUTLINE_STYLE_DESC2", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_NOT_EXCEED_PAGE_PERCENT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_PRIMARY_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_PRIMARY_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_SECONDARY_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_SECONDARY_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORD_TABLE_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORD_TABLE_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORKSHEET_CODE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORKSHEET_CODE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_WORKSHEET_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_WORKSHEET_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_SQL {
            get {
                return ResourceManager.GetString("MOZ_REPORT_SQL", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_TEMPLATES {
            get {
                return ResourceManager.GetString("MOZ_REPORT_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_TITLE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_TITLE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORTQUESTION_PARTIALDISPLAY_PERSISTENCE {
            get {
                return ResourceManager.GetString("MOZ_REPORTQUESTION_PARTIALDISPLAY_PERSISTENCE", resourceCulture);
            }
        }
        
        internal static string MOZ_REQUIRED_PROMPT_NOT_ANSWERED {
            get {
                return ResourceManager.GetString("MOZ_REQUIRED_PROMPT_NOT_ANSWERED", resourceCulture);
            }
        }
        
        internal static string MOZ_REQUIRED_PROMPT_NOT_ANSWERED2 {
            get {
                return ResourceManager.GetString("MOZ_REQUIRED_PROMPT_NOT_ANSWERED2", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_EXCEL_FORMAT_LOCALE {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_EXCEL_FORMAT_LOCALE", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_FLASH_CONTROL_TRUST {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_FLASH_CONTROL_TRUST", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_FLASH_DATA_TRUST {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_FLASH_DATA_TRUST", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_FLASH_IMAGE_TRUST {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_FLASH_IMAGE_TRUST", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_MENU {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_MENU", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_PROXY_BYPASS_LOCAL {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_PROXY_BYPASS_LOCAL", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_UI_LOCALE {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_UI_LOCALE", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_WEB_SERVICES_PROXY {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_WEB_SERVICES_PROXY", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_WEB_SERVICES_PROXY_URL {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_WEB_SERVICES_PROXY_URL", resourceCulture);
            }
        }
        
        internal static string MOZ_RESTART_OPTION_WEB_SERVICES_URL {
            get {
                return ResourceManager.GetString("MOZ_RESTART_OPTION_WEB_SERVICES_URL", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_ABOUT_MENU_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_ABOUT_MENU_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_ABOUT_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_ABOUT_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_EXTRACT_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_EXTRACT_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_EXTRACT_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_EXTRACT_BUTTON_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_HELP_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_HELP_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_HELP_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_HELP_BUTTON_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_HELP_SPLIT_MENU_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_HELP_SPLIT_MENU_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_HELP_SPLIT_MENU_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_HELP_SPLIT_MENU_SUPERTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_MOZART_BUTTON_SCREENTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_MOZART_BUTTON_SCREENTIP", resourceCulture);
            }
        }
        
        internal static string MOZ_RIBBON_MOZART_BUTTON_SUPERTIP {
            get {
                return ResourceManager.GetString("MOZ_RIBBON_MOZART_BUTTON_SUPERTIP", resourceCulture);
            }
        }
    }
}
