namespace MozartAddIn {
    internal partial class Mozart {
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_DATA_ID_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_DATA_ID_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_REFRESH_USING_PERSISTED_SIZE_DES" +
                        "C", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_OFFSET_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_ID_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_ID_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_NOT_EXCEED_SLIDE_PERCENT_DESC" +
                        "", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE" +
                        "", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_REFRESH_USING_PERSISTED_SIZE" +
                        "_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_PRIMARY_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_REFRESH_USING_PERSISTED_LOCATION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_DISPLAY_OPTION {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_DISPLAY_OPTION", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_DISPLAY_OPTION_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_DISPLAY_OPTION_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_HEIGHT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_HEIGHT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_HEIGHT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_HEIGHT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_WIDTH {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_WIDTH", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_WIDTH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_FIXED_WIDTH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_HEIGHT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_HEIGHT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_HEIGHT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_HEIGHT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_LOCK_ASPECT_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_LOCK_ASPECT_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_LOCK_ASPECT_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_LOCK_ASPECT_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_WIDTH_RATIO {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_WIDTH_RATIO", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_WIDTH_RATIO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SECONDARY_WIDTH_RATIO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SHAPE_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SHAPE_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_SLIDE_NO_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_SLIDE_NO_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_OFFSET_SIZE_UNIT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PRESENT_AS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PRESENT_AS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PROJECT_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PROJECT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PROJECT_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PROJECT_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_PROJECT_SOURCE_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_PROJECT_SOURCE_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_QUICK_GRID_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RANK_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RANK_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_REPORT_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_REPORT_CATEGORY", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_REPORT_DISPLAY_STATUS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_REPORT_DISPLAY_STATUS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_REPORT_ID_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_REPORT_ID_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_REPORT_NAME_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_REPORT_NAME_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_REPORT_PATH_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_REPORT_PATH_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_ROWS_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_ROWS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RS_USE_OOXML {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RS_USE_OOXML", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RS_USE_OOXML_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RS_USE_OOXML_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RSCHART_DISPLAY_DESC {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RSCHART_DISPLAY_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY {
            get {
                return ResourceManager.GetString("MOZ_REPORT_PROPERTIES_RSDOCUMENT_CATEGORY", resourceCulture);
            }
        }
    }
}
