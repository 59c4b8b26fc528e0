namespace MozartAddIn {
    internal partial class Mozart {

        internal static string MOZ_PROMPT_ELEMENT_MINIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_ELEMENT_MINIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_ERROR_LOADING_CONTENTS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_ERROR_LOADING_CONTENTS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_ERROR_SELECT_HIERARCHY {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_ERROR_SELECT_HIERARCHY", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_FILTER_ABSOLUTE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_FILTER_ABSOLUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_FILTER_DATE_TYPE_ERROR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_FILTER_DATE_TYPE_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_FILTER_IGNORE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_FILTER_IGNORE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_FILTER_NUMERIC_TYPE_ERROR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_FILTER_NUMERIC_TYPE_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_FILTER_STANDARD {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_FILTER_STANDARD", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_GROUP_BEGINNING_FACT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_GROUP_BEGINNING_FACT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_GROUP_BEGINNING_LOOKUP {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_GROUP_BEGINNING_LOOKUP", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_GROUP_ENDING_FACT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_GROUP_ENDING_FACT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_GROUP_ENDING_LOOKUP {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_GROUP_ENDING_LOOKUP", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_KEY {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_KEY", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_LESS_THAN_MINIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_LESS_THAN_MINIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_LESS_THAN_MINIMUM2 {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_LESS_THAN_MINIMUM2", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_LOCKED_ATTRIBUTE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_LOCKED_ATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MAX_DATE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MAX_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MAX_LENGTH {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MAX_LENGTH", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MAX_VALUE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MAX_VALUE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_METRIC_VALUE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_METRIC_VALUE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MIN_DATE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MIN_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MIN_LENGTH {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MIN_LENGTH", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MIN_VALUE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MIN_VALUE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MINIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MINIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MORE_THAN_MAXIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MORE_THAN_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_MORE_THAN_MAXIMUM2 {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_MORE_THAN_MAXIMUM2", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_NEXT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_NEXT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_NONE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_NONE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_NOT_ANSWERED {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_NOT_ANSWERED", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_NOT_SET {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_NOT_SET", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_NUMERIC_REQUIRED_ERROR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_NUMERIC_REQUIRED_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OBJECT_MAXIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OBJECT_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OBJECT_MINIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OBJECT_MINIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_BEGINS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_BEGINS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_BETWEEN {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_BETWEEN", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_BOTTOM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_BOTTOM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_CONTAINS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_CONTAINS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_DIFFERENT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_DIFFERENT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_ENDS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_ENDS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_EQUALS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_EQUALS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_EXACTLY {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_EXACTLY", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_EXCLUDE_BOTTOM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_EXCLUDE_BOTTOM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_EXCLUDE_TOP {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_EXCLUDE_TOP", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_GREATER {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_GREATER", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_GREATER_EQUAL {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_GREATER_EQUAL", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_IN {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_IN", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_IN_LIST {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_IN_LIST", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_LESS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_LESS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_LESS_EQUAL {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_LESS_EQUAL", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_LIKE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_LIKE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_BEGIN {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_BEGIN", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_BETWEEN {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_BETWEEN", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_CONTAINS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_CONTAINS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_END {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_END", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_EQUALS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_EQUALS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_EXACTLY {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_EXACTLY", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_IN {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_IN", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_IN_LIST {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_IN_LIST", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_LIKE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_LIKE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NOT_NULL {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NOT_NULL", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_NULL {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_NULL", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OPERATION_TOP {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OPERATION_TOP", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OUTPUT_LEVEL_ATTRIBUTE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OUTPUT_LEVEL_ATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OUTPUT_LEVEL_METRIC {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OUTPUT_LEVEL_METRIC", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OUTPUT_LEVEL_NONE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OUTPUT_LEVEL_NONE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OUTPUT_LEVEL_REPORT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OUTPUT_LEVEL_REPORT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OVER_MAX_DATE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OVER_MAX_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OVER_MAX_DATE2 {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OVER_MAX_DATE2", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OVER_MAX_LENGTH {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OVER_MAX_LENGTH", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_OVER_MAX_LENGTH2 {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_OVER_MAX_LENGTH2", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_PERCENT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_PERCENT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_PREVIOUS {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_PREVIOUS", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_QUALICIATIONS_MAXIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_QUALICIATIONS_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_QUALICIATIONS_MINIMUM {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_QUALICIATIONS_MINIMUM", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_RANK {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_RANK", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_REPORT_LEVEL {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_REPORT_LEVEL", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_REQUIRED {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_REQUIRED", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_REVERSE_COUNT_0_MONTHS_DESC {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_REVERSE_COUNT_0_MONTHS_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_REVERSE_COUNT_1_DAY_DESC {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_REVERSE_COUNT_1_DAY_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_REVERSE_COUNT_DESC {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_REVERSE_COUNT_DESC", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_SAVED_PROMPT_ANSWER_NAME_ERROR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_SAVED_PROMPT_ANSWER_NAME_ERROR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_SEARCH_NOT_FOUND {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_SEARCH_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_SEARCH_TOP_NODE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_SEARCH_TOP_NODE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_SUMMARY {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_SUMMARY", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_TYPE_ATTRIBUTE_ELEMENT_LIST {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_TYPE_ATTRIBUTE_ELEMENT_LIST", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_TYPE_ATTRIBUTE_QUALIFICATION {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_TYPE_ATTRIBUTE_QUALIFICATION", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_TYPE_HIERARCHY_QUALIFICATION {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_TYPE_HIERARCHY_QUALIFICATION", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_TYPE_METRIC_QUALIFICATION {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_TYPE_METRIC_QUALIFICATION", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_TYPE_OBJECT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_TYPE_OBJECT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_TYPE_VALUE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_TYPE_VALUE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_UNDER_MIN_DATE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_UNDER_MIN_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_UNDER_MIN_DATE2 {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_UNDER_MIN_DATE2", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_UNDER_MIN_LENGTH {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_UNDER_MIN_LENGTH", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_UNDER_MIN_LENGTH2 {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_UNDER_MIN_LENGTH2", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_UNSUPPORTED {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_UNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION_REQUIRED {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION_REQUIRED", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_MIN_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_MIN_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_SEPARATOR_AND {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_SEPARATOR_AND", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_SEPARATOR_OR {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_SEPARATOR_OR", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_MIN_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_MIN_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_MIN_MAX_TEXT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_MIN_MAX_TEXT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_DATE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_TEXT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_TEXT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_DATE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_DATE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_TEXT {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_TEXT", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_WHERE {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_WHERE", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPT_YOUR_SELECTION {
            get {
                return ResourceManager.GetString("MOZ_PROMPT_YOUR_SELECTION", resourceCulture);
            }
        }
        
        internal static string MOZ_PROMPTS_HEADER {
            get {
                return ResourceManager.GetString("MOZ_PROMPTS_HEADER", resourceCulture);
            }
        }
        
        internal static string MOZ_PROTECTION_SPLASH {
            get {
                return ResourceManager.GetString("MOZ_PROTECTION_SPLASH", resourceCulture);
            }
        }
        
        internal static string MOZ_PROTECTION_WARNING {
            get {
                return ResourceManager.GetString("MOZ_PROTECTION_WARNING", resourceCulture);
            }
        }
        
        internal static string MOZ_PROXY_BYPASS {
            get {
                return ResourceManager.GetString("MOZ_PROXY_BYPASS", resourceCulture);
            }
        }
        
        internal static string MOZ_PU_APP_NAME {
            get {
                return ResourceManager.GetString("MOZ_PU_APP_NAME", resourceCulture);
            }
        }
        
        internal static string MOZ_QUERY_STRING_MDX {
            get {
                return ResourceManager.GetString("MOZ_QUERY_STRING_MDX", resourceCulture);
            }
        }
        
        internal static string MOZ_QUERY_STRING_SQL {
            get {
                return ResourceManager.GetString("MOZ_QUERY_STRING_SQL", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CHANGE_FROM_WEB_VIEW {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CHANGE_FROM_WEB_VIEW", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CHANGE_FROM_WEB_VIEW_NEW_EDITOR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CHANGE_FROM_WEB_VIEW_NEW_EDITOR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CHANGE_URL {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CHANGE_URL", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CHANGE_URL2 {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CHANGE_URL2", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CHANGE_URL3 {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CHANGE_URL3", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_DELETING {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_DELETING", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_EXECUTING {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_EXECUTING", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_EXECUTING_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_EXECUTING_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_EXECUTING2 {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_EXECUTING2", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_PAGE_FETCHING {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_PAGE_FETCHING", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_PAGE_FETCHING_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_PAGE_FETCHING_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_REFRESH1 {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_REFRESH1", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_REFRESHING {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_REFRESHING", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CONTINUE_REFRESHING_SINGULAR {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CONTINUE_REFRESHING_SINGULAR", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_CORRECT_WEB_SERVICES_URL {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_CORRECT_WEB_SERVICES_URL", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DELETE_FILES {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DELETE_FILES", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DELETE_FLASH_DATA_FILES {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DELETE_FLASH_DATA_FILES", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DELETE_LOG_FILES {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DELETE_LOG_FILES", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DELETE_XML_FILES {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DELETE_XML_FILES", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DISPLAY_NODATA {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DISPLAY_NODATA", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DISPLAY_PAGE_LIMIT {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DISPLAY_PAGE_LIMIT", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DISPLAY_RESULT_LIMIT_EXCEEDED {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DISPLAY_RESULT_LIMIT_EXCEEDED", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_DOCUMENT_DISPLAY_NODATA {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_DOCUMENT_DISPLAY_NODATA", resourceCulture);
            }
        }
        
        internal static string MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE {
            get {
                return ResourceManager.GetString("MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE", resourceCulture);
            }
        }
    }
}
