namespace MozartAddIn {
    internal partial class Mozart {
        
        internal static string MOZ_REPORT_PROPERTIES_AUTH_MODE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_AUTH_MODE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_AUTO_FILTER_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_AUTO_FILTER_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_AUTO_FIT_COLUMNS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_AUTO_FIT_COLUMNS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_AUTO_FIT_GRID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_AUTO_FIT_GRID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_AUTO_FIT_ROWS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_AUTO_FIT_ROWS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_AUTO_GROUP_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_AUTO_GROUP_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_BLOCK_DISPLAY_STATUS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_BLOCK_DISPLAY_STATUS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_BLOCK_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_BLOCK_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CELL_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CELL_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_3D_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_3D_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_CREATE_2D_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_CREATE_2D_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_DISPLAY_AS_IMAGE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_DISPLAY_AS_IMAGE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_DISPLAY_FOOTNOTE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_DISPLAY_FOOTNOTE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_DISPLAY_IMAGE_TYPE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_DISPLAY_IMAGE_TYPE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_FORMAT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_FORMAT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_LEFT_POSITION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_LEFT_POSITION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_CELL_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_CELL_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_CODE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_CODE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_RESIDENCY_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_SHOW_DATA_TABLE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_SHOW_DATA_TABLE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_SHOW_LEGEND_KEY_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_SHOW_LEGEND_KEY_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_TOP_POSITION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_TOP_POSITION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_TYPE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_TYPE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CHART_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CHART_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_COLUMNS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_COLUMNS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_COMPACT_PAGE_HEADERS_ON_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_COMPACT_PAGE_HEADERS_ON_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CONNECTION_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_CUSTOM_FLASH_ALLOWED_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_CUSTOM_FLASH_ALLOWED_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_DIALOG_CAPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_DIALOG_CAPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_DISPLAY_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_DISPLAYCOLUMNS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_DISPLAYCOLUMNS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_DISPLAYROWS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_DISPLAYROWS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_DOCUMENT_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_DOCUMENT_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_PRIMARY_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_RANGE_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_EXCEL_SECONDARY_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_ALLOWED_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_ALLOWED_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_ASSET_MAP_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_ASSET_MAP_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_CONTROL_PATH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_CONTROL_PATH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_DATA_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_DATA_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_DATA_PATH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_DATA_PATH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_DATE_LOCALIZATION_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_DATE_LOCALIZATION_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_DEFN_DATA_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_DEFN_DATA_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_DEFN_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_DEFN_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_EXTRA_INFO_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_EXTRA_INFO_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_IMAGE_PATH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_IMAGE_PATH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_LOCALIZATION_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_LOCALIZATION_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_SWF_FILENAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_SWF_FILENAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FLASH_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FLASH_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_FORMATTED_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_FORMATTED_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_GRIDHEADER_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_GRIDHEADER_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_HIDE_SOURCE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_HIDE_SOURCE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_KEEP_SOURCE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_KEEP_SOURCE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_LAST_UPDATE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_LAST_UPDATE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_LOCK_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_LOCK_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_LOGIN_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_LOGIN_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_OUTLINE_MODE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_OUTLINE_MODE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PAGE_HEADERS_ON_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PAGE_HEADERS_ON_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PAGE_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PAGE_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PAGE_SELECTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PAGE_SELECTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PAGE_SELECTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PAGE_SELECTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PASTETYPE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PASTETYPE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_CENTER_ON_SLIDE_DESC", resourceCulture);
            }
        }
    }
}
