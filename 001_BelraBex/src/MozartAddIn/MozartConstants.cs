/*
 * Declares a flat set of string constants and no behaviour. Each MOZ_ entry holds text spelled
 * exactly like its own identifier, and the single EXCEL entry holds a mixed-case word instead.
 * There is no state, no method and no required call order: callers read the values directly, and
 * the compiler copies each value into every place that uses it. The class is static, so it can't
 * be instantiated. Every member is internal, so code outside this assembly and its friend
 * assemblies sees the public class but none of its members.
 */
using System.Drawing.Drawing2D;

namespace MozartAddIn
{
	/// <summary>
	/// A static class with only const fields has no static constructor and no field initializers
	/// that run at load time. Reading any member never triggers type initialization or fails at run
	/// time. Because every value is a compile-time constant, a member can appear anywhere C#
	/// demands a constant, such as a switch case label, an attribute argument or a default
	/// parameter value.
	/// </summary>
	public static class MozartConstants
	{
		/// <summary>
		/// This is the only entry whose value differs from its identifier, and the difference is in
		/// letter case. An ordinal comparison of this value with the text "EXCEL" returns false. A
		/// case-insensitive comparison returns true. Code that builds or matches keys from
		/// identifier text must therefore treat this member separately from the MOZ_ entries.
		/// </summary>
		internal const string EXCEL = "Excel";
		/// <summary>
		/// Each MOZ_ value repeats its identifier character for character. A mistyped member name
		/// stops the build, while a mistyped string literal of the same text would compile and
		/// simply never match. Changing a value here without recompiling every dependent assembly
		/// leaves the old text baked into those assemblies, because const values are copied at
		/// compile time.
		/// </summary>
		internal const string MOZ_PLUS = "MOZ_PLUS";
		internal const string MOZ_MINUS = "MOZ_MINUS";
		/// <summary>
		/// These two form a pair of distinct values that share the prefix MOZ_ and differ only in
		/// the last two letters, so an exact comparison tells them apart and neither is a prefix of
		/// the other.
		/// </summary>
		internal const string MOZ_AM = "MOZ_AM";
		internal const string MOZ_PM = "MOZ_PM";
		/// <summary>
		/// Neither of these two values is a prefix of the other. They share "MOZ_DYNAMIC_DATE" and
		/// then diverge at 'T' (0x54) against '_' (0x5F). Under an ordinal sort the DATETIME entry
		/// therefore comes first, even though it is declared first only by coincidence.
		/// </summary>
		internal const string MOZ_DYNAMIC_DATETIME_SUMMARY = "MOZ_DYNAMIC_DATETIME_SUMMARY";
		internal const string MOZ_DYNAMIC_DATE_SUMMARY = "MOZ_DYNAMIC_DATE_SUMMARY";
		/// <summary>
		/// This run has seven weekday-named entries, starting with the Sunday one. Unlike enum
		/// members, const strings carry no numeric value, so their declaration order here gives
		/// them no index. Code that needs a day number has to keep its own mapping to these
		/// strings.
		/// </summary>
		internal const string MOZ_SUNDAY = "MOZ_SUNDAY";
		internal const string MOZ_MONDAY = "MOZ_MONDAY";
		internal const string MOZ_TUESDAY = "MOZ_TUESDAY";
		internal const string MOZ_WEDNESDAY = "MOZ_WEDNESDAY";
		internal const string MOZ_THURSDAY = "MOZ_THURSDAY";
		internal const string MOZ_FRIDAY = "MOZ_FRIDAY";
		internal const string MOZ_SATURDAY = "MOZ_SATURDAY";
		/// <summary>
		/// This run has twelve month-named entries, declared in calendar order. As with the weekday
		/// run, the order is only textual. Nothing here links an entry to a month number, so a
		/// caller that maps 1 to the January entry must do that mapping itself.
		/// </summary>
		internal const string MOZ_JANUARY = "MOZ_JANUARY";
		internal const string MOZ_FEBRUARY = "MOZ_FEBRUARY";
		internal const string MOZ_MARCH = "MOZ_MARCH";
		internal const string MOZ_APRIL = "MOZ_APRIL";
		internal const string MOZ_MAY = "MOZ_MAY";
		internal const string MOZ_JUNE = "MOZ_JUNE";
		internal const string MOZ_JULY = "MOZ_JULY";
		internal const string MOZ_AUGUST = "MOZ_AUGUST";
		internal const string MOZ_SEPTEMBER = "MOZ_SEPTEMBER";
		internal const string MOZ_OCTOBER = "MOZ_OCTOBER";
		internal const string MOZ_NOVEMBER = "MOZ_NOVEMBER";
		internal const string MOZ_DECEMBER = "MOZ_DECEMBER";
		/// <summary>
		/// Five ordinal-named entries, FIRST through FIFTH, follow the month run. No SIXTH or LAST
		/// entry is declared, so a caller mapping a count to one of these must stop at five.
		/// </summary>
		internal const string MOZ_FIRST = "MOZ_FIRST";
		internal const string MOZ_SECOND = "MOZ_SECOND";
		internal const string MOZ_THIRD = "MOZ_THIRD";
		internal const string MOZ_FOURTH = "MOZ_FOURTH";
		internal const string MOZ_FIFTH = "MOZ_FIFTH";
		/// <summary>
		/// The two entries after this one are paired opposites and stay distinct under both ordinal
		/// and case-insensitive comparison.
		/// </summary>
		internal const string MOZ_PROMPT_NEXT = "MOZ_PROMPT_NEXT";
		internal const string MOZ_PROMPT_PREVIOUS = "MOZ_PROMPT_PREVIOUS";
		internal const string MOZ_PROMPT_REQUIRED = "MOZ_PROMPT_REQUIRED";
		/// <summary>
		/// The MOZ_PROMPT_WEB_OBJECT_ family nests by prefix. For example,
		/// "MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX" is the first 32 characters of
		/// "MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX_SINGULAR". A StartsWith test against the shorter value
		/// also accepts the longer one, so any matching on these values must use full equality to
		/// keep the singular and plural variants apart.
		/// </summary>
		internal const string MOZ_PROMPT_WEB_OBJECT_MIN_MAX = "MOZ_PROMPT_WEB_OBJECT_MIN_MAX";
		internal const string MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX_SINGULAR = "MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX_SINGULAR";
		internal const string MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX = "MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX";
		/// <summary>
		/// "MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX" is likewise a prefix of the _SINGULAR entry that sits
		/// just above it. Both orders of declaration appear in this family, so nothing about
		/// position marks which variant is the base.
		/// </summary>
		internal const string MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX_SINGULAR = "MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX_SINGULAR";
		internal const string MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX = "MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX";
		/// <summary>
		/// The MOZ_PROMPT_WEB_VALUE_ family comes in three endings: _TEXT, _DATE and no suffix. The
		/// suffix-free "MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX", declared further down, is a prefix of
		/// both its _TEXT and _DATE siblings. An EndsWith("_TEXT") test selects exactly three
		/// entries: MIN_MAX_TEXT, MIN_NO_MAX_TEXT and NO_MIN_MAX_TEXT.
		/// </summary>
		internal const string MOZ_PROMPT_WEB_VALUE_MIN_MAX_TEXT = "MOZ_PROMPT_WEB_VALUE_MIN_MAX_TEXT";
		internal const string MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_TEXT = "MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_TEXT";
		internal const string MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_TEXT = "MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_TEXT";
		/// <summary>
		/// The _REQUIRED entry and the plain NO_MIN_NO_MAX entry differ only by a trailing suffix,
		/// so the plain one is a prefix of the required one. Only exact comparison separates them.
		/// </summary>
		internal const string MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED = "MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED";
		internal const string MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX = "MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX";
		internal const string MOZ_PROMPT_WEB_VALUE_MIN_MAX = "MOZ_PROMPT_WEB_VALUE_MIN_MAX";
		/// <summary>
		/// Only two _DATE variants exist, MIN_NO_MAX_DATE and NO_MIN_MAX_DATE, against three _TEXT
		/// variants above. No MIN_MAX_DATE entry is declared, so code that builds these strings by
		/// adding a suffix would produce text that matches none of these constants.
		/// </summary>
		internal const string MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_DATE = "MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_DATE";
		internal const string MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_DATE = "MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_DATE";
		/// <summary>
		/// The same suffix rule applies here: "MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION" is a prefix of
		/// the _REQUIRED entry declared before it.
		/// </summary>
		internal const string MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION_REQUIRED = "MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION_REQUIRED";
		internal const string MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION = "MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION";
		internal const string MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX = "MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX";
		internal const string MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX = "MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX";
		/// <summary>
		/// These three are unrelated to the web-prompt families above despite sharing MOZ_PROMPT_.
		/// For example, MOZ_PROMPT_YOUR_SELECTION does not start with MOZ_PROMPT_WEB_, so a prefix
		/// filter on that family leaves it out.
		/// </summary>
		internal const string MOZ_PROMPT_YOUR_SELECTION = "MOZ_PROMPT_YOUR_SELECTION";
		internal const string MOZ_PROMPT_NOT_ANSWERED = "MOZ_PROMPT_NOT_ANSWERED";
		internal const string MOZ_PERSONAL_PROMPT_ANSWER = "MOZ_PERSONAL_PROMPT_ANSWER";
		/// <summary>
		/// This is one of two _DIALOG_CAPTION entries in this block; the other is the smart-tags
		/// one below. Further _DIALOG_CAPTION entries appear later.
		/// </summary>
		internal const string MOZ_REPORT_PROPERTIES_DIALOG_CAPTION = "MOZ_REPORT_PROPERTIES_DIALOG_CAPTION";
		/// <summary>
		/// Seventeen MOZ_REPORT_PROPERTIES_ entries follow this caption. Five of them form
		/// WIDTH_RATIO, HEIGHT_RATIO and FIXED_SIZE_UNIT triples (Excel graph, PowerPoint graph,
		/// PowerPoint non-graph, Word graph, Word non-graph), which gives 15. The other two are the
		/// PowerPoint HORIZONTAL_FROM and VERTICAL_FROM entries, for 5 × 3 + 2 = 17. No
		/// EXCEL_NON_GRAPH triple is declared, so composing names from host and graph kind does not
		/// cover every combination.
		/// </summary>
		internal const string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_WIDTH_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_HEIGHT_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT = "MOZ_REPORT_PROPERTIES_EXCEL_GRAPH_FIXED_SIZE_UNIT";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO = "MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_WIDTH_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO = "MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_HEIGHT_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT = "MOZ_REPORT_PROPERTIES_POWERPOINT_GRAPH_FIXED_SIZE_UNIT";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO = "MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_WIDTH_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO = "MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_HEIGHT_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT = "MOZ_REPORT_PROPERTIES_POWERPOINT_NON_GRAPH_FIXED_SIZE_UNIT";
		/// <summary>
		/// These two are the only REPORT_PROPERTIES entries outside the ratio/unit triples, and
		/// only the POWERPOINT host has them.
		/// </summary>
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM = "MOZ_REPORT_PROPERTIES_POWERPOINT_HORIZONTAL_FROM";
		internal const string MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM = "MOZ_REPORT_PROPERTIES_POWERPOINT_VERTICAL_FROM";
		internal const string MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO = "MOZ_REPORT_PROPERTIES_WORD_GRAPH_WIDTH_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO = "MOZ_REPORT_PROPERTIES_WORD_GRAPH_HEIGHT_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT = "MOZ_REPORT_PROPERTIES_WORD_GRAPH_FIXED_SIZE_UNIT";
		internal const string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO = "MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_WIDTH_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO = "MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_HEIGHT_RATIO";
		internal const string MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT = "MOZ_REPORT_PROPERTIES_WORD_NON_GRAPH_FIXED_SIZE_UNIT";
		/// <summary>
		/// The SMART_TAGS spelling with an S differs from the SMART_TAG spelling used later in the
		/// SMART_TAG_..._TYPE_DISPLAY and QUESTION_SMART_TAG_ entries. A prefix search on
		/// "MOZ_SMART_TAG_" therefore matches those entries but not this caption.
		/// </summary>
		internal const string MOZ_SMART_TAGS_PROPERTIES_DIALOG_CAPTION = "MOZ_SMART_TAGS_PROPERTIES_DIALOG_CAPTION";
		/// <summary>
		/// The two query-string entries differ only in their last three characters, SQL against
		/// MDX. They are distinct under both ordinal and case-insensitive comparison.
		/// </summary>
		internal const string MOZ_QUERY_STRING_SQL = "MOZ_QUERY_STRING_SQL";
		internal const string MOZ_QUERY_STRING_MDX = "MOZ_QUERY_STRING_MDX";
		internal const string MOZ_PROMPT_MINIMUM = "MOZ_PROMPT_MINIMUM";
		internal const string MOZ_PROMPT_NOT_SET = "MOZ_PROMPT_NOT_SET";
		internal const string MOZ_PROMPTS_HEADER = "MOZ_PROMPTS_HEADER";
		internal const string MOZ_PROMPT_SUMMARY = "MOZ_PROMPT_SUMMARY";
		/// <summary>
		/// Seventeen MOZ_PROMPT_OPERATION_ entries run from here through the IN entry, and eleven
		/// more are declared further down, so the family is split in two places. The split matters
		/// for matching. "MOZ_PROMPT_OPERATION_GREATER" here is a prefix of the later GREATER_EQUAL
		/// entry, and EndsWith("EXACTLY") matches both EXACTLY and NOT_EXACTLY, so only full
		/// equality selects one operation.
		/// </summary>
		internal const string MOZ_PROMPT_OPERATION_BEGINS = "MOZ_PROMPT_OPERATION_BEGINS";
		internal const string MOZ_PROMPT_OPERATION_CONTAINS = "MOZ_PROMPT_OPERATION_CONTAINS";
		internal const string MOZ_PROMPT_OPERATION_ENDS = "MOZ_PROMPT_OPERATION_ENDS";
		internal const string MOZ_PROMPT_OPERATION_EXACTLY = "MOZ_PROMPT_OPERATION_EXACTLY";
		internal const string MOZ_PROMPT_OPERATION_GREATER = "MOZ_PROMPT_OPERATION_GREATER";
		internal const string MOZ_PROMPT_OPERATION_TOP = "MOZ_PROMPT_OPERATION_TOP";
		internal const string MOZ_PROMPT_OPERATION_BOTTOM = "MOZ_PROMPT_OPERATION_BOTTOM";
		internal const string MOZ_PROMPT_OPERATION_BETWEEN = "MOZ_PROMPT_OPERATION_BETWEEN";
		internal const string MOZ_PROMPT_OPERATION_NOT_EXACTLY = "MOZ_PROMPT_OPERATION_NOT_EXACTLY";
		internal const string MOZ_PROMPT_OPERATION_EXCLUDE_TOP = "MOZ_PROMPT_OPERATION_EXCLUDE_TOP";
		internal const string MOZ_PROMPT_OPERATION_EXCLUDE_BOTTOM = "MOZ_PROMPT_OPERATION_EXCLUDE_BOTTOM";
		internal const string MOZ_PROMPT_OPERATION_NOT_BETWEEN = "MOZ_PROMPT_OPERATION_NOT_BETWEEN";
		/// <summary>
		/// EQUALS and DIFFERENT sit side by side here, while NOT_EQUALS appears only in the later
		/// group. "MOZ_PROMPT_OPERATION_EQUALS" is not a prefix of
		/// "MOZ_PROMPT_OPERATION_NOT_EQUALS", because the two diverge right after the shared
		/// "MOZ_PROMPT_OPERATION_".
		/// </summary>
		internal const string MOZ_PROMPT_OPERATION_EQUALS = "MOZ_PROMPT_OPERATION_EQUALS";
		internal const string MOZ_PROMPT_OPERATION_DIFFERENT = "MOZ_PROMPT_OPERATION_DIFFERENT";
		internal const string MOZ_PROMPT_OPERATION_NULL = "MOZ_PROMPT_OPERATION_NULL";
		internal const string MOZ_PROMPT_OPERATION_NOT_NULL = "MOZ_PROMPT_OPERATION_NOT_NULL";
		/// <summary>
		/// "MOZ_PROMPT_OPERATION_IN" is the shortest value in the operation family. It is a prefix
		/// of both the IN_LIST entry declared later and "MOZ_PROMPT_OPERATION_IN..." strings
		/// generally, so a StartsWith test on it would also accept IN_LIST.
		/// </summary>
		internal const string MOZ_PROMPT_OPERATION_IN = "MOZ_PROMPT_OPERATION_IN";					
		/// <summary>
		/// Nineteen chart-named entries run through the STOCK one. The 3D entries put a digit right
		/// after the MOZ_ prefix, which C# allows because the identifier still begins with a
		/// letter. Seven of the nineteen contain "_3D_", and "MOZ_PIE_CHART" is not a substring of
		/// "MOZ_3D_PIE_CHART", so a Contains test on one never picks up the other.
		/// </summary>
		internal const string MOZ_BAR_CHART = "MOZ_BAR_CHART";
		internal const string MOZ_COLUMN_CHART = "MOZ_COLUMN_CHART";
		internal const string MOZ_LINE_CHART = "MOZ_LINE_CHART";
		internal const string MOZ_PIE_CHART = "MOZ_PIE_CHART";
		internal const string MOZ_AREA_CHART = "MOZ_AREA_CHART";
		internal const string MOZ_BUBBLE_CHART = "MOZ_BUBBLE_CHART";
		internal const string MOZ_RADAR_CHART = "MOZ_RADAR_CHART";
		internal const string MOZ_SCATTER_CHART = "MOZ_SCATTER_CHART";
		internal const string MOZ_SURFACE_CHART = "MOZ_SURFACE_CHART";
		internal const string MOZ_3D_COLUMN_CHART = "MOZ_3D_COLUMN_CHART";
		internal const string MOZ_3D_LINE_CHART = "MOZ_3D_LINE_CHART";
		internal const string MOZ_3D_PIE_CHART = "MOZ_3D_PIE_CHART";
		internal const string MOZ_3D_AREA_CHART = "MOZ_3D_AREA_CHART";
		internal const string MOZ_DOUGHNUT_CHART = "MOZ_DOUGHNUT_CHART";
		internal const string MOZ_3D_SURFACE_CHART = "MOZ_3D_SURFACE_CHART";
		internal const string MOZ_3D_CYLINDER_CHART = "MOZ_3D_CYLINDER_CHART";
		internal const string MOZ_3D_CONE_CHART = "MOZ_3D_CONE_CHART";
		internal const string MOZ_3D_PYRAMID_CHART = "MOZ_3D_PYRAMID_CHART";
		internal const string MOZ_STOCK_CHART = "MOZ_STOCK_CHART";
		/// <summary>
		/// Several other NONE-ending values exist, such as the grid autoformat, display status and
		/// prompt output level ones. All of them are distinct strings, so MOZ_NONE can't stand in
		/// for any of them in an equality test.
		/// </summary>
		internal const string MOZ_NONE = "MOZ_NONE";
		/// <summary>
		/// These three subtype entries are separate from the larger MOZ_OBJECT_SUBTYPE_ run
		/// declared further down. A search for every subtype has to cover both places.
		/// </summary>
		internal const string MOZ_OBJECT_SUBTYPE_REPORT_CUBE = "MOZ_OBJECT_SUBTYPE_REPORT_CUBE";
		internal const string MOZ_OBJECT_SUBTYPE_DOCUMENT_REPORT_WRITING = "MOZ_OBJECT_SUBTYPE_DOCUMENT_REPORT_WRITING";
		internal const string MOZ_OBJECT_SUBTYPE_DOCUMENT_HTML = "MOZ_OBJECT_SUBTYPE_DOCUMENT_HTML";
		/// <summary>
		/// Five MOZ_QUESTION_..._DELETE_ entries follow, three for objects, one for smart tags and
		/// one for messages. MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE and
		/// MOZ_QUESTION_DELETE_FILES are declared much later, so a delete-question lookup can't
		/// rely on this run alone.
		/// </summary>
		internal const string MOZ_QUESTION_OBJECT_DELETE_SINGLE_OBJECT = "MOZ_QUESTION_OBJECT_DELETE_SINGLE_OBJECT";
		internal const string MOZ_QUESTION_OBJECT_DELETE_FOLDER = "MOZ_QUESTION_OBJECT_DELETE_FOLDER";
        internal const string MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS = "MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS";
		internal const string MOZ_QUESTION_SMART_TAG_DELETE_SINGLE_OBJECT = "MOZ_QUESTION_SMART_TAG_DELETE_SINGLE_OBJECT";
        internal const string MOZ_QUESTION_MESSAGE_DELETE_SINGLE_OBJECT = "MOZ_QUESTION_MESSAGE_DELETE_SINGLE_OBJECT";
        /// <summary>
        /// These four search match modes are mutually exclusive strings. "MOZ_SEARCH_CONTAINS" and
        /// "MOZ_SEARCH_STARTS_WITH" share only "MOZ_SEARCH_", so none of the four is a prefix of
        /// another.
        /// </summary>
        internal const string MOZ_SEARCH_CONTAINS = "MOZ_SEARCH_CONTAINS";
        internal const string MOZ_SEARCH_STARTS_WITH = "MOZ_SEARCH_STARTS_WITH";
        internal const string MOZ_SEARCH_ENDS_WITH = "MOZ_SEARCH_ENDS_WITH";
        internal const string MOZ_SEARCH_IS_EXACTLY = "MOZ_SEARCH_IS_EXACTLY";
        internal const string MOZ_SEARCH_STATUS_SEARCHING = "MOZ_SEARCH_STATUS_SEARCHING";
		internal const string MOZ_QUESTION_RUN_NEW_SEARCH = "MOZ_QUESTION_RUN_NEW_SEARCH";
		internal const string MOZ_SHOW_ALL_SEARCH_RESULTS = "MOZ_SHOW_ALL_SEARCH_RESULTS";
		internal const string MOZ_SEARCH_STATUS_FOUND_OBJECTS = "MOZ_SEARCH_STATUS_FOUND_OBJECTS";
		/// <summary>
		/// The four SEARCH_LOCATION entries parallel the four _FOLDER entries that follow, in the
		/// same order: my reports, shared reports, create report, create document. The values
		/// differ, so code that converts one family into the other needs an explicit mapping rather
		/// than string reuse.
		/// </summary>
		internal const string MOZ_SEARCH_LOCATION_MY_REPORTS = "MOZ_SEARCH_LOCATION_MY_REPORTS";
		internal const string MOZ_SEARCH_LOCATION_SHARED_REPORTS = "MOZ_SEARCH_LOCATION_SHARED_REPORTS";
		internal const string MOZ_SEARCH_LOCATION_CREATE_REPORT = "MOZ_SEARCH_LOCATION_CREATE_REPORT";
        internal const string MOZ_SEARCH_LOCATION_CREATE_DOCUMENT = "MOZ_SEARCH_LOCATION_CREATE_DOCUMENT";
        internal const string MOZ_MY_REPORTS_FOLDER = "MOZ_MY_REPORTS_FOLDER";
        internal const string MOZ_SHARED_REPORTS_FOLDER = "MOZ_SHARED_REPORTS_FOLDER";
        internal const string MOZ_CREATE_REPORT_FOLDER = "MOZ_CREATE_REPORT_FOLDER";
        internal const string MOZ_CREATE_DOCUMENT_FOLDER = "MOZ_CREATE_DOCUMENT_FOLDER";
        /// <summary>
        /// "MOZ_OBJECT_TYPE_RESERVED" is a prefix of "MOZ_OBJECT_TYPE_RESERVED_LAST_ONE" declared
        /// after the prompt subtypes, and "MOZ_OBJECT_TYPE_DATAMART" is a prefix of the later
        /// DATAMART_REPORT entry. Object types and subtypes are interleaved here, and further
        /// MOZ_OBJECT_TYPE_ entries follow later, so no single contiguous run covers the family.
        /// </summary>
        internal const string MOZ_OBJECT_TYPE_RESERVED = "MOZ_OBJECT_TYPE_RESERVED";
        internal const string MOZ_OBJECT_TYPE_STYLE = "MOZ_OBJECT_TYPE_STYLE";
        internal const string MOZ_OBJECT_TYPE_FORMAT = "MOZ_OBJECT_TYPE_FORMAT";
        internal const string MOZ_OBJECT_TYPE_DATAMART = "MOZ_OBJECT_TYPE_DATAMART";
        internal const string MOZ_OBJECT_TYPE_CUSTOM_GROUP = "MOZ_OBJECT_TYPE_CUSTOM_GROUP";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_BASE = "MOZ_OBJECT_SUBTYPE_REPORT_BASE";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_DATAMART = "MOZ_OBJECT_SUBTYPE_REPORT_DATAMART";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_ENGINE = "MOZ_OBJECT_SUBTYPE_REPORT_ENGINE";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_GRAPH = "MOZ_OBJECT_SUBTYPE_REPORT_GRAPH";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_GRID = "MOZ_OBJECT_SUBTYPE_REPORT_GRID";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_TEXT = "MOZ_OBJECT_SUBTYPE_REPORT_TEXT";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_GRID_GRAPH = "MOZ_OBJECT_SUBTYPE_REPORT_GRID_GRAPH";
        internal const string MOZ_OBJECT_SUBTYPE_REPORT_NON_INTERACTIVE = "MOZ_OBJECT_SUBTYPE_REPORT_NON_INTERACTIVE";
        internal const string MOZ_OBJECT_TYPE_DOCUMENT = "MOZ_OBJECT_TYPE_DOCUMENT";
        /// <summary>
        /// Twelve MOZ_OBJECT_SUBTYPE_PROMPT_ entries follow, up to STRING. Within them
        /// "..._PROMPT_EXPRESSION" is a prefix of "..._PROMPT_EXPRESSION_DRAFT". The DIMTY entry is
        /// kept exactly as spelled, since any stored copy of this text must match it character for
        /// character.
        /// </summary>
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_PROMPT = "MOZ_OBJECT_SUBTYPE_PROMPT_PROMPT";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_BIG_DECIMAL = "MOZ_OBJECT_SUBTYPE_PROMPT_BIG_DECIMAL";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_BOOLEAN = "MOZ_OBJECT_SUBTYPE_PROMPT_BOOLEAN";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_DATE = "MOZ_OBJECT_SUBTYPE_PROMPT_DATE";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_DIMTY = "MOZ_OBJECT_SUBTYPE_PROMPT_DIMTY";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_DOUBLE = "MOZ_OBJECT_SUBTYPE_PROMPT_DOUBLE";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_ELEMENTS = "MOZ_OBJECT_SUBTYPE_PROMPT_ELEMENTS";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_EXPRESSION = "MOZ_OBJECT_SUBTYPE_PROMPT_EXPRESSION";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_EXPRESSION_DRAFT = "MOZ_OBJECT_SUBTYPE_PROMPT_EXPRESSION_DRAFT";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_LONG = "MOZ_OBJECT_SUBTYPE_PROMPT_LONG";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_OBJECTS = "MOZ_OBJECT_SUBTYPE_PROMPT_OBJECTS";
        internal const string MOZ_OBJECT_SUBTYPE_PROMPT_STRING = "MOZ_OBJECT_SUBTYPE_PROMPT_STRING";
        internal const string MOZ_OBJECT_TYPE_RESERVED_LAST_ONE = "MOZ_OBJECT_TYPE_RESERVED_LAST_ONE";
        /// <summary>
        /// Five MOZ_ACCESS_ entries are here and eight more follow the ANSWER_ASK entry, thirteen
        /// in all. EndsWith("CONTROL") matches both FULL_CONTROL and the later CONTROL entry.
        /// "MOZ_ACCESS_USE" is a prefix of "MOZ_ACCESS_USE_EXECUTE", so exact comparison is needed.
        /// </summary>
        internal const string MOZ_ACCESS_FULL_CONTROL = "MOZ_ACCESS_FULL_CONTROL";
        internal const string MOZ_ACCESS_DENIED_ALL = "MOZ_ACCESS_DENIED_ALL";
        internal const string MOZ_ACCESS_MODIFY = "MOZ_ACCESS_MODIFY";
        internal const string MOZ_ACCESS_READ = "MOZ_ACCESS_READ";
        internal const string MOZ_ACCESS_WRITE = "MOZ_ACCESS_WRITE";
        /// <summary>
        /// Eight authentication entries follow. The integrated one is spelled
        /// MOZ_AUTHENTICAION_INTEGRATED in both its identifier and its value, so a prefix test on
        /// "MOZ_AUTHENTICATION_" matches seven of the eight. Any code or data that refers to that
        /// entry must use the spelling as declared.
        /// </summary>
        internal const string MOZ_AUTHENTICATION_STANDARD = "MOZ_AUTHENTICATION_STANDARD";
        internal const string MOZ_AUTHENTICATION_NT = "MOZ_AUTHENTICATION_NT";
        internal const string MOZ_AUTHENTICATION_LDAP = "MOZ_AUTHENTICATION_LDAP";
        internal const string MOZ_AUTHENTICATION_GUEST = "MOZ_AUTHENTICATION_GUEST";
        internal const string MOZ_AUTHENTICATION_PASSTHROUGH = "MOZ_AUTHENTICATION_PASSTHROUGH";
        internal const string MOZ_AUTHENTICATION_WAREHOUSE_PASSTHROUGH = "MOZ_AUTHENTICATION_WAREHOUSE_PASSTHROUGH";
        internal const string MOZ_AUTHENTICAION_INTEGRATED = "MOZ_AUTHENTICAION_INTEGRATED";
        internal const string MOZ_AUTHENTICATION_SIMPLE_SECURITY_PLUGIN = "MOZ_AUTHENTICATION_SIMPLE_SECURITY_PLUGIN";
        /// <summary>
        /// Twenty-two MOZ_HISTORY_STATUS_ entries run through LOADING_PROMPT.
        /// "MOZ_HISTORY_STATUS_WAITING" is a prefix of four others (FOR_CACHE, ON_GOVERNOR,
        /// FOR_PROJECT, FOR_CHILDREN). EndsWith("RESULT") matches four: RESULT,
        /// CONSTRUCTING_RESULT, HTML_RESULT and XML_RESULT.
        /// </summary>
        internal const string MOZ_HISTORY_STATUS_UNKNOWN = "MOZ_HISTORY_STATUS_UNKNOWN";
        internal const string MOZ_HISTORY_STATUS_MESSAGE_ID = "MOZ_HISTORY_STATUS_MESSAGE_ID";
        internal const string MOZ_HISTORY_STATUS_RESULT = "MOZ_HISTORY_STATUS_RESULT";
        internal const string MOZ_HISTORY_STATUS_PROMPT = "MOZ_HISTORY_STATUS_PROMPT";
        internal const string MOZ_HISTORY_STATUS_ERROR = "MOZ_HISTORY_STATUS_ERROR";
        internal const string MOZ_HISTORY_STATUS_JOB_RUNNING = "MOZ_HISTORY_STATUS_JOB_RUNNING";
        internal const string MOZ_HISTORY_STATUS_IN_SQL_ENGINE = "MOZ_HISTORY_STATUS_IN_SQL_ENGINE";
        internal const string MOZ_HISTORY_STATUS_IN_QUERY_ENGINE = "MOZ_HISTORY_STATUS_IN_QUERY_ENGINE";
        internal const string MOZ_HISTORY_STATUS_IN_ANALYTICAL_ENGINE = "MOZ_HISTORY_STATUS_IN_ANALYTICAL_ENGINE";
        internal const string MOZ_HISTORY_STATUS_IN_RESOLUTION = "MOZ_HISTORY_STATUS_IN_RESOLUTION";
        internal const string MOZ_HISTORY_STATUS_WAITING_FOR_CACHE = "MOZ_HISTORY_STATUS_WAITING_FOR_CACHE";
        internal const string MOZ_HISTORY_STATUS_UPDATING_CACHE = "MOZ_HISTORY_STATUS_UPDATING_CACHE";
        /// <summary>
        /// The bare WAITING entry sits between the cache and governor entries rather than at the
        /// head of its prefix group. Declaration order has no effect on the value, so moving it
        /// changes nothing.
        /// </summary>
        internal const string MOZ_HISTORY_STATUS_WAITING = "MOZ_HISTORY_STATUS_WAITING";
        internal const string MOZ_HISTORY_STATUS_WAITING_ON_GOVERNOR = "MOZ_HISTORY_STATUS_WAITING_ON_GOVERNOR";
        internal const string MOZ_HISTORY_STATUS_WAITING_FOR_PROJECT = "MOZ_HISTORY_STATUS_WAITING_FOR_PROJECT";
        internal const string MOZ_HISTORY_STATUS_WAITING_FOR_CHILDREN = "MOZ_HISTORY_STATUS_WAITING_FOR_CHILDREN";
        internal const string MOZ_HISTORY_STATUS_PREPARING_OUTPUT = "MOZ_HISTORY_STATUS_PREPARING_OUTPUT";
        internal const string MOZ_HISTORY_STATUS_CONSTRUCTING_RESULT = "MOZ_HISTORY_STATUS_CONSTRUCTING_RESULT";
        internal const string MOZ_HISTORY_STATUS_HTML_RESULT = "MOZ_HISTORY_STATUS_HTML_RESULT";
        internal const string MOZ_HISTORY_STATUS_XML_RESULT = "MOZ_HISTORY_STATUS_XML_RESULT";
        internal const string MOZ_HISTORY_STATUS_RUNNING_ON_OTHER_NODE = "MOZ_HISTORY_STATUS_RUNNING_ON_OTHER_NODE";
        internal const string MOZ_HISTORY_STATUS_LOADING_PROMPT = "MOZ_HISTORY_STATUS_LOADING_PROMPT";
        /// <summary>
        /// Twenty MOZ_PRESENT_AS_ entries run through VIEW_IMPLICIT. Seven of them end in
        /// "_IMPLICIT", including the bare MOZ_PRESENT_AS_IMPLICIT. A Contains("GRID") test matches
        /// five: GRID, GRID_IMPLICIT, GRID_CHART, GRID_CHART_IMPLICIT and CSV_GRID. Separating
        /// presentation kinds by substring would therefore group entries that exact comparison
        /// keeps apart.
        /// </summary>
        internal const string MOZ_PRESENT_AS_CHART = "MOZ_PRESENT_AS_CHART";
        internal const string MOZ_PRESENT_AS_CHART_IMPLICIT = "MOZ_PRESENT_AS_CHART_IMPLICIT";
        internal const string MOZ_PRESENT_AS_IMPLICIT = "MOZ_PRESENT_AS_IMPLICIT";
        internal const string MOZ_PRESENT_AS_FLATTENED = "MOZ_PRESENT_AS_FLATTENED";
        internal const string MOZ_PRESENT_AS_GRID = "MOZ_PRESENT_AS_GRID";
        internal const string MOZ_PRESENT_AS_GRID_IMPLICIT = "MOZ_PRESENT_AS_GRID_IMPLICIT";
        internal const string MOZ_PRESENT_AS_PIVOTCHART = "MOZ_PRESENT_AS_PIVOTCHART";
        internal const string MOZ_PRESENT_AS_PIVOTTABLE = "MOZ_PRESENT_AS_PIVOTTABLE";
        internal const string MOZ_PRESENT_AS_OUTLINE = "MOZ_PRESENT_AS_OUTLINE";
        internal const string MOZ_PRESENT_AS_GRID_CHART = "MOZ_PRESENT_AS_GRID_CHART";
        internal const string MOZ_PRESENT_AS_GRID_CHART_IMPLICIT = "MOZ_PRESENT_AS_GRID_CHART_IMPLICIT";
        /// <summary>
        /// This is the only entry that contains both PIVOTTABLE and PIVOTCHART, so a Contains test
        /// for either of those words matches it as well as its own single-word entry.
        /// </summary>
        internal const string MOZ_PRESENT_AS_PIVOTTABLE_PIVOTCHART = "MOZ_PRESENT_AS_PIVOTTABLE_PIVOTCHART";
        internal const string MOZ_PRESENT_AS_CSV_GRID = "MOZ_PRESENT_AS_CSV_GRID";
        internal const string MOZ_PRESENT_AS_FLASH = "MOZ_PRESENT_AS_FLASH";
        internal const string MOZ_PRESENT_AS_FLASH_IMPLICIT = "MOZ_PRESENT_AS_FLASH_IMPLICIT";
        internal const string MOZ_PRESENT_AS_PDF = "MOZ_PRESENT_AS_PDF";
        /// <summary>
        /// "MOZ_PRESENT_AS_FLASH" is not a prefix of the CUSTOM_FLASH entries, but
        /// Contains("FLASH") matches all four flash-related presentation values.
        /// </summary>
        internal const string MOZ_PRESENT_AS_CUSTOM_FLASH = "MOZ_PRESENT_AS_CUSTOM_FLASH";
        internal const string MOZ_PRESENT_AS_CUSTOM_FLASH_IMPLICIT = "MOZ_PRESENT_AS_CUSTOM_FLASH_IMPLICIT";
        internal const string MOZ_PRESENT_AS_VIEW = "MOZ_PRESENT_AS_VIEW";
        internal const string MOZ_PRESENT_AS_VIEW_IMPLICIT = "MOZ_PRESENT_AS_VIEW_IMPLICIT";
        /// <summary>
        /// ANSWER_ASK is separate from the YES, NO and IF_MISSING answer entries declared further
        /// down. The four MOZ_ANSWER_ values are all distinct.
        /// </summary>
        internal const string MOZ_ANSWER_ASK = "MOZ_ANSWER_ASK";
        /// <summary>
        /// Eight more MOZ_ACCESS_ entries, which brings the family to thirteen.
        /// "MOZ_ACCESS_EXECUTE" is not a prefix of "MOZ_ACCESS_USE_EXECUTE", but
        /// EndsWith("EXECUTE") matches both.
        /// </summary>
        internal const string MOZ_ACCESS_VIEW = "MOZ_ACCESS_VIEW";
        internal const string MOZ_ACCESS_BROWSE = "MOZ_ACCESS_BROWSE";
        internal const string MOZ_ACCESS_CONTROL = "MOZ_ACCESS_CONTROL";
        internal const string MOZ_ACCESS_DELETE = "MOZ_ACCESS_DELETE";
        internal const string MOZ_ACCESS_USE_EXECUTE = "MOZ_ACCESS_USE_EXECUTE";
        internal const string MOZ_ACCESS_USE = "MOZ_ACCESS_USE";
        internal const string MOZ_ACCESS_EXECUTE = "MOZ_ACCESS_EXECUTE";
        internal const string MOZ_ACCESS_INHERITABLE = "MOZ_ACCESS_INHERITABLE";
		/// <summary>
		/// The larger MOZ_OBJECT_TYPE_ run starts here and ends with UNKNOWN. It contains several
		/// prefix pairs: FUNCTION / FUNCTION_PACKAGE_DEFINITION, ATTRIBUTE / ATTRIBUTE_FORM, FACT /
		/// FACT_GROUP, TABLE / TABLE_SOURCE, CATALOG / CATALOG_DEFINITION, SEARCH / SEARCH_FOLDER
		/// and CONSOLIDATION / CONSOLIDATION_ELEMENT. In each pair a StartsWith test on the shorter
		/// value accepts both.
		/// </summary>
		internal const string MOZ_OBJECT_TYPE_FILTER = "MOZ_OBJECT_TYPE_FILTER";
        internal const string MOZ_OBJECT_TYPE_TEMPLATE = "MOZ_OBJECT_TYPE_TEMPLATE";
        internal const string MOZ_OBJECT_TYPE_REPORT = "MOZ_OBJECT_TYPE_REPORT";
        internal const string MOZ_OBJECT_TYPE_METRIC = "MOZ_OBJECT_TYPE_METRIC";
        internal const string MOZ_OBJECT_TYPE_AGG_METRIC = "MOZ_OBJECT_TYPE_AGG_METRIC";
        internal const string MOZ_OBJECT_TYPE_FOLDER = "MOZ_OBJECT_TYPE_FOLDER";
        internal const string MOZ_OBJECT_TYPE_PROMPT = "MOZ_OBJECT_TYPE_PROMPT";
        internal const string MOZ_OBJECT_TYPE_FUNCTION = "MOZ_OBJECT_TYPE_FUNCTION";
        internal const string MOZ_OBJECT_TYPE_ATTRIBUTE = "MOZ_OBJECT_TYPE_ATTRIBUTE";
        internal const string MOZ_OBJECT_TYPE_FACT = "MOZ_OBJECT_TYPE_FACT";
        internal const string MOZ_OBJECT_TYPE_HIERARCHY = "MOZ_OBJECT_TYPE_HIERARCHY";
        internal const string MOZ_OBJECT_TYPE_TABLE = "MOZ_OBJECT_TYPE_TABLE";
        /// <summary>
        /// This DATAMART_REPORT type value differs from MOZ_OBJECT_SUBTYPE_REPORT_DATAMART declared
        /// earlier. Both words appear, but in a different order and under different prefixes.
        /// </summary>
        internal const string MOZ_OBJECT_TYPE_DATAMART_REPORT = "MOZ_OBJECT_TYPE_DATAMART_REPORT";
        internal const string MOZ_OBJECT_TYPE_FACT_GROUP = "MOZ_OBJECT_TYPE_FACT_GROUP";
        internal const string MOZ_OBJECT_TYPE_SHORTCUT = "MOZ_OBJECT_TYPE_SHORTCUT";
        internal const string MOZ_OBJECT_TYPE_RESOLUTION = "MOZ_OBJECT_TYPE_RESOLUTION";
        internal const string MOZ_OBJECT_TYPE_ATTRIBUTE_FORM = "MOZ_OBJECT_TYPE_ATTRIBUTE_FORM";
        internal const string MOZ_OBJECT_TYPE_SCHEMA = "MOZ_OBJECT_TYPE_SCHEMA";
        internal const string MOZ_OBJECT_TYPE_CATALOG = "MOZ_OBJECT_TYPE_CATALOG";
        internal const string MOZ_OBJECT_TYPE_CATALOG_DEFINITION = "MOZ_OBJECT_TYPE_CATALOG_DEFINITION";
        internal const string MOZ_OBJECT_TYPE_COLUMN = "MOZ_OBJECT_TYPE_COLUMN";
        internal const string MOZ_OBJECT_TYPE_PROPERTY_SET = "MOZ_OBJECT_TYPE_PROPERTY_SET";
        internal const string MOZ_OBJECT_TYPE_DB_ROLE = "MOZ_OBJECT_TYPE_DB_ROLE";
        internal const string MOZ_OBJECT_TYPE_DB_LOGIN = "MOZ_OBJECT_TYPE_DB_LOGIN";
        internal const string MOZ_OBJECT_TYPE_DB_CONNECTION = "MOZ_OBJECT_TYPE_DB_CONNECTION";
        internal const string MOZ_OBJECT_TYPE_PROJECT = "MOZ_OBJECT_TYPE_PROJECT";
        internal const string MOZ_OBJECT_TYPE_SERVER_DEFINITION = "MOZ_OBJECT_TYPE_SERVER_DEFINITION";
        internal const string MOZ_OBJECT_TYPE_USER = "MOZ_OBJECT_TYPE_USER";
        internal const string MOZ_OBJECT_TYPE_CONFIGURATION = "MOZ_OBJECT_TYPE_CONFIGURATION";
        internal const string MOZ_OBJECT_TYPE_REQUEST = "MOZ_OBJECT_TYPE_REQUEST";
        internal const string MOZ_OBJECT_TYPE_SCRIPT = "MOZ_OBJECT_TYPE_SCRIPT";
        internal const string MOZ_OBJECT_TYPE_SEARCH = "MOZ_OBJECT_TYPE_SEARCH";
        internal const string MOZ_OBJECT_TYPE_SEARCH_FOLDER = "MOZ_OBJECT_TYPE_SEARCH_FOLDER";
        internal const string MOZ_OBJECT_TYPE_FUNCTION_PACKAGE_DEFINITION = "MOZ_OBJECT_TYPE_FUNCTION_PACKAGE_DEFINITION";
        /// <summary>
        /// "MOZ_OBJECT_TYPE_ROLE" is not a prefix of "MOZ_OBJECT_TYPE_SECURITY_ROLE", but
        /// EndsWith("ROLE") matches both of those and the DB_ROLE entry, which gives three matches.
        /// </summary>
        internal const string MOZ_OBJECT_TYPE_ROLE = "MOZ_OBJECT_TYPE_ROLE";
        internal const string MOZ_OBJECT_TYPE_SECURITY_ROLE = "MOZ_OBJECT_TYPE_SECURITY_ROLE";
        internal const string MOZ_OBJECT_TYPE_CONSOLIDATION = "MOZ_OBJECT_TYPE_CONSOLIDATION";
        internal const string MOZ_OBJECT_TYPE_CONSOLIDATION_ELEMENT = "MOZ_OBJECT_TYPE_CONSOLIDATION_ELEMENT";
        internal const string MOZ_OBJECT_TYPE_SCHEDULE_EVENT = "MOZ_OBJECT_TYPE_SCHEDULE_EVENT";
        internal const string MOZ_OBJECT_TYPE_SCHEDULE_OBJECT = "MOZ_OBJECT_TYPE_SCHEDULE_OBJECT";
        internal const string MOZ_OBJECT_TYPE_SCHEDULE_TRIGGER = "MOZ_OBJECT_TYPE_SCHEDULE_TRIGGER";
        internal const string MOZ_OBJECT_TYPE_LINK = "MOZ_OBJECT_TYPE_LINK";
        internal const string MOZ_OBJECT_TYPE_DB_TABLE = "MOZ_OBJECT_TYPE_DB_TABLE";
        internal const string MOZ_OBJECT_TYPE_TABLE_SOURCE = "MOZ_OBJECT_TYPE_TABLE_SOURCE";
        /// <summary>
        /// "MOZ_OBJECT_TYPE_DOCUMENT", declared among the subtypes above, is a prefix of this
        /// DOCUMENT_DEFINITION value.
        /// </summary>
        internal const string MOZ_OBJECT_TYPE_DOCUMENT_DEFINITION = "MOZ_OBJECT_TYPE_DOCUMENT_DEFINITION";
        internal const string MOZ_OBJECT_TYPE_DRILL_MAP = "MOZ_OBJECT_TYPE_DRILL_MAP";
        internal const string MOZ_OBJECT_TYPE_DBMS = "MOZ_OBJECT_TYPE_DBMS";
        internal const string MOZ_OBJECT_TYPE_UNKNOWN = "MOZ_OBJECT_TYPE_UNKNOWN";
        /// <summary>
        /// Eleven MOZ_PROMPT_OPERATION_ entries complete the family here, for 17 + 11 = 28 in
        /// total. NOT_BEGIN and NOT_END differ in form from the earlier BEGINS and ENDS (no
        /// trailing S), so code that builds a negated name by inserting "NOT_" produces text that
        /// matches neither.
        /// </summary>
        internal const string MOZ_PROMPT_OPERATION_NOT_EQUALS = "MOZ_PROMPT_OPERATION_NOT_EQUALS";
        internal const string MOZ_PROMPT_OPERATION_GREATER_EQUAL = "MOZ_PROMPT_OPERATION_GREATER_EQUAL";
        internal const string MOZ_PROMPT_OPERATION_LESS = "MOZ_PROMPT_OPERATION_LESS";
        internal const string MOZ_PROMPT_OPERATION_LESS_EQUAL = "MOZ_PROMPT_OPERATION_LESS_EQUAL";
        internal const string MOZ_PROMPT_OPERATION_NOT_CONTAINS = "MOZ_PROMPT_OPERATION_NOT_CONTAINS";
        internal const string MOZ_PROMPT_OPERATION_NOT_BEGIN = "MOZ_PROMPT_OPERATION_NOT_BEGIN";
        internal const string MOZ_PROMPT_OPERATION_NOT_END = "MOZ_PROMPT_OPERATION_NOT_END";
        internal const string MOZ_PROMPT_OPERATION_LIKE = "MOZ_PROMPT_OPERATION_LIKE";
        internal const string MOZ_PROMPT_OPERATION_NOT_LIKE = "MOZ_PROMPT_OPERATION_NOT_LIKE";
        /// <summary>
        /// IN_LIST and NOT_IN_LIST coexist with the bare IN entry declared earlier. All three are
        /// distinct strings, but the bare one is a prefix of IN_LIST.
        /// </summary>
        internal const string MOZ_PROMPT_OPERATION_IN_LIST = "MOZ_PROMPT_OPERATION_IN_LIST";
        internal const string MOZ_PROMPT_OPERATION_NOT_IN_LIST = "MOZ_PROMPT_OPERATION_NOT_IN_LIST";
		/// <summary>
		/// These entries stand alone rather than in families. MOZ_ELEMENTS and MOZ_ADD share only
		/// the MOZ_ prefix with everything else.
		/// </summary>
		internal const string MOZ_ELEMENTS = "MOZ_ELEMENTS";
		internal const string MOZ_ADD = "MOZ_ADD";
		/// <summary>
		/// Three file-filter-named entries follow, then a title and an extension warning.
		/// "MOZ_ALL_FILES" is not a prefix of any other value.
		/// </summary>
		internal const string MOZ_TEXT_FILES = "MOZ_TEXT_FILES";
		internal const string MOZ_COMMA_DELIMITED_FILES = "MOZ_COMMA_DELIMITED_FILES";
		internal const string MOZ_ALL_FILES = "MOZ_ALL_FILES";
		internal const string MOZ_IMPORT_ELEMENTS_FROM_FILE_TITLE = "MOZ_IMPORT_ELEMENTS_FROM_FILE_TITLE";
		internal const string MOZ_WARNING_UNSUPPORTED_FILE_EXTENSION = "MOZ_WARNING_UNSUPPORTED_FILE_EXTENSION";
		internal const string MOZ_MODIFY = "MOZ_MODIFY";
		/// <summary>
		/// The two MOZ_ERROR_VALUE_NOT_ entries differ only in their final word, DATE against
		/// NUMERIC.
		/// </summary>
		internal const string MOZ_ERROR_VALUE_NOT_DATE = "MOZ_ERROR_VALUE_NOT_DATE";
		internal const string MOZ_ERROR_VALUE_NOT_NUMERIC = "MOZ_ERROR_VALUE_NOT_NUMERIC";
		/// <summary>
		/// Grid autoformat values are split across two runs: three here and four later (COLORFUL_X,
		/// LIST_X, 3D_EFFECT_X, NONE). Five of the seven end in "_X"; SIMPLE and NONE do not, so an
		/// EndsWith("_X") filter misses those two.
		/// </summary>
		internal const string MOZ_GRID_AUTOFORMAT_SIMPLE = "MOZ_GRID_AUTOFORMAT_SIMPLE";
		internal const string MOZ_GRID_AUTOFORMAT_CLASSIC_X = "MOZ_GRID_AUTOFORMAT_CLASSIC_X";
		internal const string MOZ_GRID_AUTOFORMAT_ACCOUNTING_X = "MOZ_GRID_AUTOFORMAT_ACCOUNTING_X";
		/// <summary>
		/// Three style-sharing modes, WORKBOOK, REPORT and GROUP. Each is distinct and none is a
		/// prefix of another.
		/// </summary>
		internal const string MOZ_STYLE_SHARING_MODE_WORKBOOK = "MOZ_STYLE_SHARING_MODE_WORKBOOK";
		internal const string MOZ_STYLE_SHARING_MODE_REPORT = "MOZ_STYLE_SHARING_MODE_REPORT";
		internal const string MOZ_STYLE_SHARING_MODE_GROUP = "MOZ_STYLE_SHARING_MODE_GROUP";
		/// <summary>
		/// The RSRLAYOUTREFRESHOPTION, RSGROUPBYREFRESH and RSCHARTDISPLAY groups hold three, two
		/// and three entries. Their names are kept exactly as spelled, with no separator inside the
		/// run-together words, so stored text must use the same spelling to compare equal.
		/// </summary>
		internal const string MOZ_RSRLAYOUTREFRESHOPTION_CURRENT = "MOZ_RSRLAYOUTREFRESHOPTION_CURRENT";
		internal const string MOZ_RSRLAYOUTREFRESHOPTION_LIST = "MOZ_RSRLAYOUTREFRESHOPTION_LIST";
		internal const string MOZ_RSRLAYOUTREFRESHOPTION_ALL = "MOZ_RSRLAYOUTREFRESHOPTION_ALL";
		internal const string MOZ_RSGROUPBYREFRESH_CURRENT = "MOZ_RSGROUPBYREFRESH_CURRENT";
		internal const string MOZ_RSGROUPBYREFRESH_RETRIEVEALL = "MOZ_RSGROUPBYREFRESH_RETRIEVEALL";
		internal const string MOZ_RSCHARTDISPLAY_ASIMAGE = "MOZ_RSCHARTDISPLAY_ASIMAGE";
		internal const string MOZ_RSCHARTDISPLAY_ASLIVE = "MOZ_RSCHARTDISPLAY_ASLIVE";
		internal const string MOZ_RSCHARTDISPLAY_ASDEFINED = "MOZ_RSCHARTDISPLAY_ASDEFINED";
		/// <summary>
		/// Four header options follow. Each ends in one distinct word, so a comparison on the full
		/// value or on that last word gives the same answer.
		/// </summary>
		internal const string MOZ_HEADER_OPTION_COMPACT = "MOZ_HEADER_OPTION_COMPACT";
		internal const string MOZ_HEADER_OPTION_DEVELOPER = "MOZ_HEADER_OPTION_DEVELOPER";
		internal const string MOZ_HEADER_OPTION_WEB = "MOZ_HEADER_OPTION_WEB";
		internal const string MOZ_HEADER_OPTION_OFFICE = "MOZ_HEADER_OPTION_OFFICE";
        /// <summary>
        /// Three page-selection entries. "MOZ_PAGE_SELECTION_CURRENT_LIST" is not a prefix of the
        /// others, and none of the three shares more than "MOZ_PAGE_SELECTION_" with its siblings.
        /// </summary>
        internal const string MOZ_PAGE_SELECTION_CURRENT_LIST = "MOZ_PAGE_SELECTION_CURRENT_LIST";
        internal const string MOZ_PAGE_SELECTION_ALL = "MOZ_PAGE_SELECTION_ALL";
        internal const string MOZ_PAGE_SELECTION_PROMPT = "MOZ_PAGE_SELECTION_PROMPT";
        /// <summary>
        /// These two display entries are a separate family from MOZ_DISPLAY_STATUS_ and
        /// MOZ_DISPLAY_COULDNOTNAVIGATE declared later. A "MOZ_DISPLAY_" prefix test matches all of
        /// them.
        /// </summary>
        internal const string MOZ_DISPLAY_FIXED_SIZE = "MOZ_DISPLAY_FIXED_SIZE";
        internal const string MOZ_DISPLAY_PROPORTIONAL = "MOZ_DISPLAY_PROPORTIONAL";
        /// <summary>
        /// Five slide reference positions, the centre first and then the four corners. As with
        /// every group here, declaration order gives no index.
        /// </summary>
        internal const string MOZ_SLIDE_REFERENCE_POSITION_CENTER = "MOZ_SLIDE_REFERENCE_POSITION_CENTER";
        internal const string MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT = "MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT";
        internal const string MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT = "MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT";
        internal const string MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT = "MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT";
        internal const string MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_RIGHT = "MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_RIGHT";
		/// <summary>
		/// Four paste types and then five chart image types. DEFAULT sits between BMP and GIF, not
		/// at either end, so code that iterates a list built from these must not assume the default
		/// entry is first or last.
		/// </summary>
		internal const string MOZ_PASTETYPE_OLEOBJECT = "MOZ_PASTETYPE_OLEOBJECT";
        internal const string MOZ_PASTETYPE_PICTURE = "MOZ_PASTETYPE_PICTURE";
        internal const string MOZ_PASTETYPE_ENHANCED_METAFILE = "MOZ_PASTETYPE_ENHANCED_METAFILE";
        internal const string MOZ_PASTETYPE_BITMAP = "MOZ_PASTETYPE_BITMAP";
        internal const string MOZ_CHART_IMAGE_TYPE_JPEG = "MOZ_CHART_IMAGE_TYPE_JPEG";
        internal const string MOZ_CHART_IMAGE_TYPE_PNG = "MOZ_CHART_IMAGE_TYPE_PNG";
        internal const string MOZ_CHART_IMAGE_TYPE_BMP = "MOZ_CHART_IMAGE_TYPE_BMP";
        internal const string MOZ_CHART_IMAGE_TYPE_DEFAULT = "MOZ_CHART_IMAGE_TYPE_DEFAULT";
        internal const string MOZ_CHART_IMAGE_TYPE_GIF = "MOZ_CHART_IMAGE_TYPE_GIF";
        /// <summary>
        /// Five smart-tag type display entries. "MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY" is not a
        /// prefix of the HTML_DOCUMENT one, but Contains("DOCUMENT_TYPE_DISPLAY") matches both.
        /// </summary>
        internal const string MOZ_SMART_TAG_REPORT_TYPE_DISPLAY = "MOZ_SMART_TAG_REPORT_TYPE_DISPLAY";
        internal const string MOZ_SMART_TAG_PROJECT_TYPE_DISPLAY = "MOZ_SMART_TAG_PROJECT_TYPE_DISPLAY";
        internal const string MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY = "MOZ_SMART_TAG_DOCUMENT_TYPE_DISPLAY";
        internal const string MOZ_SMART_TAG_HTML_DOCUMENT_TYPE_DISPLAY = "MOZ_SMART_TAG_HTML_DOCUMENT_TYPE_DISPLAY";
        internal const string MOZ_SMART_TAG_UNKNOWN_TYPE_DISPLAY = "MOZ_SMART_TAG_UNKNOWN_TYPE_DISPLAY";
		/// <summary>
		/// Eleven header, title, filter, detail and footer entries run through PROJECT_FOOTER.
		/// PROJECT_HEADER and PROJECT_FOOTER bracket them, and EXPORT_HEADER and EXPORT_FOOTER sit
		/// just inside those.
		/// </summary>
		internal const string MOZ_PROJECT_HEADER = "MOZ_PROJECT_HEADER";
        internal const string MOZ_EXPORT_HEADER = "MOZ_EXPORT_HEADER";
        internal const string MOZ_REPORT_TITLE = "MOZ_REPORT_TITLE";
        internal const string MOZ_REPORT_DESCRIPTION = "MOZ_REPORT_DESCRIPTION";
        internal const string MOZ_REPORT_FILTER = "MOZ_REPORT_FILTER";
        internal const string MOZ_LAST_UPDATE_TIME = "MOZ_LAST_UPDATE_TIME";
        internal const string MOZ_REPORT_DETAIL_DATA = "MOZ_REPORT_DETAIL_DATA";
        internal const string MOZ_REPORT_LIMIT = "MOZ_REPORT_LIMIT";
        internal const string MOZ_PAGE_DETAILS = "MOZ_PAGE_DETAILS";
        internal const string MOZ_EXPORT_FOOTER = "MOZ_EXPORT_FOOTER";
        internal const string MOZ_PROJECT_FOOTER = "MOZ_PROJECT_FOOTER";
        /// <summary>
        /// The column-width and row-height entries form two parallel triples. In each triple the
        /// bare entry is a prefix of its _AUTOFIT and _DEFAULT siblings, so
        /// "MOZ_APPLY_COLUMN_WIDTHS" needs an exact comparison to be told apart.
        /// </summary>
        internal const string MOZ_APPLY_COLUMN_WIDTHS = "MOZ_APPLY_COLUMN_WIDTHS";
        internal const string MOZ_APPLY_COLUMN_WIDTHS_AUTOFIT = "MOZ_APPLY_COLUMN_WIDTHS_AUTOFIT";
        internal const string MOZ_APPLY_COLUMN_WIDTHS_DEFAULT = "MOZ_APPLY_COLUMN_WIDTHS_DEFAULT";
        internal const string MOZ_APPLY_ROW_HEIGHTS = "MOZ_APPLY_ROW_HEIGHTS";
        internal const string MOZ_APPLY_ROW_HEIGHTS_AUTOFIT = "MOZ_APPLY_ROW_HEIGHTS_AUTOFIT";
        internal const string MOZ_APPLY_ROW_HEIGHTS_DEFAULT = "MOZ_APPLY_ROW_HEIGHTS_DEFAULT";
        /// <summary>
        /// The three display-status values, NONE, FULL and PARTIAL, are not prefixes of one
        /// another.
        /// </summary>
        internal const string MOZ_DISPLAY_STATUS_NONE = "MOZ_DISPLAY_STATUS_NONE";
        internal const string MOZ_DISPLAY_STATUS_FULL = "MOZ_DISPLAY_STATUS_FULL";
        internal const string MOZ_DISPLAY_STATUS_PARTIAL = "MOZ_DISPLAY_STATUS_PARTIAL";
        /// <summary>
        /// This is one of several MOZ_RESTART_OPTION_ entries spread through the class; others
        /// appear with the flash trust and web services entries. A full list has to be gathered
        /// from all those places.
        /// </summary>
        internal const string MOZ_RESTART_OPTION_MENU = "MOZ_RESTART_OPTION_MENU";
        internal const string MOZ_GRID_AUTOFORMAT_COLORFUL_X = "MOZ_GRID_AUTOFORMAT_COLORFUL_X";
        internal const string MOZ_GRID_AUTOFORMAT_LIST_X = "MOZ_GRID_AUTOFORMAT_LIST_X";
        internal const string MOZ_GRID_AUTOFORMAT_3D_EFFECT_X = "MOZ_GRID_AUTOFORMAT_3D_EFFECT_X";
        internal const string MOZ_GRID_AUTOFORMAT_NONE = "MOZ_GRID_AUTOFORMAT_NONE";
        /// <summary>
        /// "MOZ_BUTTON_STYLE_ICON" is a prefix of "MOZ_BUTTON_STYLE_ICON_CAPTION", and
        /// EndsWith("CAPTION") matches both CAPTION entries.
        /// </summary>
        internal const string MOZ_BUTTON_STYLE_ICON = "MOZ_BUTTON_STYLE_ICON";
        internal const string MOZ_BUTTON_STYLE_CAPTION = "MOZ_BUTTON_STYLE_CAPTION";
        internal const string MOZ_BUTTON_STYLE_ICON_CAPTION = "MOZ_BUTTON_STYLE_ICON_CAPTION";
        /// <summary>
        /// Four XML dump suffix entries are here and the DOCUMENT one comes much later, five in
        /// all. "MOZ_XML_DUMP_PROMPT_SUFFIX" is not a prefix of
        /// "MOZ_XML_DUMP_PROMPT_ANSWER_SUFFIX", but all five end in "_SUFFIX".
        /// </summary>
        internal const string MOZ_XML_DUMP_RESULT_SUFFIX = "MOZ_XML_DUMP_RESULT_SUFFIX";
        internal const string MOZ_XML_DUMP_PROMPT_ANSWER_SUFFIX = "MOZ_XML_DUMP_PROMPT_ANSWER_SUFFIX";
        internal const string MOZ_XML_DUMP_PROMPT_SUFFIX = "MOZ_XML_DUMP_PROMPT_SUFFIX";
        internal const string MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX = "MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX";
		internal const string MOZ_ANSWER_YES = "MOZ_ANSWER_YES";
		internal const string MOZ_ANSWER_NO = "MOZ_ANSWER_NO";
		/// <summary>
		/// The options caption and the MOZ_OPTIONS_NODE_ entries that follow include prefix pairs:
		/// GRID against GRID_FORMAT and GRID_LAYOUT, DEBUG against DEBUG_MESSAGES, and FLASH
		/// against FLASH_FILES. A tree keyed by StartsWith would wrongly nest those values.
		/// </summary>
		internal const string MOZ_OPTIONS_DIALOG_CAPTION = "MOZ_OPTIONS_DIALOG_CAPTION";
		internal const string MOZ_OPTIONS_NODE_GENERAL = "MOZ_OPTIONS_NODE_GENERAL";
		/// <summary>
		/// MOZ_OPTIONS_DISABLED, and later MOZ_OPTIONS_RESTART, share the "MOZ_OPTIONS_" prefix but
		/// not "MOZ_OPTIONS_NODE_". A filter on the node prefix therefore leaves them out.
		/// </summary>
		internal const string MOZ_OPTIONS_DISABLED = "MOZ_OPTIONS_DISABLED";
		internal const string MOZ_OPTIONS_NODE_VIEW = "MOZ_OPTIONS_NODE_VIEW";
		internal const string MOZ_OPTIONS_NODE_GRID = "MOZ_OPTIONS_NODE_GRID";
		internal const string MOZ_OPTIONS_NODE_GRID_FORMAT = "MOZ_OPTIONS_NODE_GRID_FORMAT";
		internal const string MOZ_OPTIONS_NODE_COLUMN_ROW = "MOZ_OPTIONS_NODE_COLUMN_ROW";
		internal const string MOZ_OPTIONS_NODE_GRID_LAYOUT = "MOZ_OPTIONS_NODE_GRID_LAYOUT";
		internal const string MOZ_OPTIONS_NODE_STYLES = "MOZ_OPTIONS_NODE_STYLES";
		internal const string MOZ_OPTIONS_NODE_CHART = "MOZ_OPTIONS_NODE_CHART";
		internal const string MOZ_OPTIONS_NODE_SCALE = "MOZ_OPTIONS_NODE_SCALE";
		internal const string MOZ_OPTIONS_NODE_DOCUMENT = "MOZ_OPTIONS_NODE_DOCUMENT";
		internal const string MOZ_OPTIONS_NODE_RSLAYOUT = "MOZ_OPTIONS_NODE_RSLAYOUT";
		internal const string MOZ_OPTIONS_NODE_FLASH = "MOZ_OPTIONS_NODE_FLASH";
		internal const string MOZ_OPTIONS_NODE_FLASH_FILES = "MOZ_OPTIONS_NODE_FLASH_FILES";
		internal const string MOZ_OPTIONS_NODE_PIVOTTABLE = "MOZ_OPTIONS_NODE_PIVOTTABLE";
		internal const string MOZ_OPTIONS_NODE_CSV = "MOZ_OPTIONS_NODE_CSV";
		internal const string MOZ_OPTIONS_NODE_PROMPT = "MOZ_OPTIONS_NODE_PROMPT";
		internal const string MOZ_OPTIONS_NODE_DEBUG = "MOZ_OPTIONS_NODE_DEBUG";
		internal const string MOZ_OPTIONS_NODE_DEBUG_MESSAGES = "MOZ_OPTIONS_NODE_DEBUG_MESSAGES";
		internal const string MOZ_OPTIONS_NODE_INTERNATIONAL = "MOZ_OPTIONS_NODE_INTERNATIONAL";
		internal const string MOZ_OPTIONS_NODE_CUSTOMIZATION = "MOZ_OPTIONS_NODE_CUSTOMIZATION";
		internal const string MOZ_OPTIONS_NODE_LOGIN = "MOZ_OPTIONS_NODE_LOGIN";
		internal const string MOZ_OPTIONS_NODE_DETAIL = "MOZ_OPTIONS_NODE_DETAIL";
		internal const string MOZ_OPTIONS_NODE_PAGEBY = "MOZ_OPTIONS_NODE_PAGEBY";
		internal const string MOZ_OPTIONS_NODE_DATAFETCH = "MOZ_OPTIONS_NODE_DATAFETCH";
		internal const string MOZ_OPTIONS_NODE_HISTORY_LIST = "MOZ_OPTIONS_NODE_HISTORY_LIST";
		internal const string MOZ_OPTIONS_NODE_EXCEL = "MOZ_OPTIONS_NODE_EXCEL";
		internal const string MOZ_OPTIONS_NODE_PLACEMENT = "MOZ_OPTIONS_NODE_PLACEMENT";
		internal const string MOZ_OPTIONS_NODE_SIZE = "MOZ_OPTIONS_NODE_SIZE";
		internal const string MOZ_OPTIONS_NODE_NAME = "MOZ_OPTIONS_NODE_NAME";
		internal const string MOZ_OPTIONS_NODE_MACRO = "MOZ_OPTIONS_NODE_MACRO";
		internal const string MOZ_OPTIONS_NODE_POWERPOINT = "MOZ_OPTIONS_NODE_POWERPOINT";
		/// <summary>
		/// These two entries break up the options-node run. Neither starts with "MOZ_OPTIONS_", so
		/// the node run resumes with POSITION after them.
		/// </summary>
		internal const string MOZ_INCLUDE_REPORT_TEXT = "MOZ_INCLUDE_REPORT_TEXT";
		internal const string MOZ_SECURITY_GROUP_NAME = "MOZ_SECURITY_GROUP_NAME";
		internal const string MOZ_OPTIONS_NODE_POSITION = "MOZ_OPTIONS_NODE_POSITION";
		internal const string MOZ_OPTIONS_NODE_WORD = "MOZ_OPTIONS_NODE_WORD";
		internal const string MOZ_OPTIONS_NODE_SECURITY = "MOZ_OPTIONS_NODE_SECURITY";
		internal const string MOZ_OPTIONS_RESTART = "MOZ_OPTIONS_RESTART";
		/// <summary>
		/// The export and import config browse captions differ only in their second word, EXPORT
		/// against IMPORT.
		/// </summary>
		internal const string MOZ_EXPORT_CONFIG_FILE_BROWSE_CAPTION = "MOZ_EXPORT_CONFIG_FILE_BROWSE_CAPTION";
		internal const string MOZ_IMPORT_CONFIG_FILE_BROWSE_CAPTION = "MOZ_IMPORT_CONFIG_FILE_BROWSE_CAPTION";
		/// <summary>
		/// Four page-sheet entries follow. The numbered ones end in the digits 1, 2 and 3, so
		/// ordinal sorting keeps them in that order, but "MOZ_PAGE_SHEET_REPORT" sorts after all
		/// three because 'R' (0x52) is greater than 'P' (0x50).
		/// </summary>
		internal const string MOZ_PAGE_SHEET_REPORT = "MOZ_PAGE_SHEET_REPORT";
		internal const string MOZ_PAGE_SHEET_PAGE1 = "MOZ_PAGE_SHEET_PAGE1";
		internal const string MOZ_PAGE_SHEET_PAGE2 = "MOZ_PAGE_SHEET_PAGE2";
		internal const string MOZ_PAGE_SHEET_PAGE3 = "MOZ_PAGE_SHEET_PAGE3";
		internal const string MOZ_INT_OUT_OF_RANGE = "MOZ_INT_OUT_OF_RANGE";
		/// <summary>
		/// Five fixed-size unit entries. Each carries a distinct final word, and none is a prefix
		/// of another.
		/// </summary>
		internal const string MOZ_FIXED_SIZE_CELLS = "MOZ_FIXED_SIZE_CELLS";
		internal const string MOZ_FIXED_SIZE_CENTIMETERS = "MOZ_FIXED_SIZE_CENTIMETERS";
		internal const string MOZ_FIXED_SIZE_INCHES = "MOZ_FIXED_SIZE_INCHES";
		internal const string MOZ_FIXED_SIZE_PIXELS = "MOZ_FIXED_SIZE_PIXELS";
		internal const string MOZ_FIXED_SIZE_POINTS = "MOZ_FIXED_SIZE_POINTS";
		internal const string MOZ_ANSWER_IF_MISSING = "MOZ_ANSWER_IF_MISSING";
		/// <summary>
		/// Four flash global settings come first. After them, three RESTART_OPTION /
		/// REMOVE_TRUSTED_PATH pairs (control, image, data) are interleaved with one extra
		/// MOZ_FLASH_REMOVE_TRUSTED_PATH, which lacks a middle word.
		/// "MOZ_FLASH_REMOVE_TRUSTED_PATH" is not a prefix of the others.
		/// </summary>
		internal const string MOZ_FLASH_SETTINGS_GLOBAL_PRIVACY = "MOZ_FLASH_SETTINGS_GLOBAL_PRIVACY";
		internal const string MOZ_FLASH_SETTINGS_GLOBAL_STORAGE = "MOZ_FLASH_SETTINGS_GLOBAL_STORAGE";
		internal const string MOZ_FLASH_SETTINGS_GLOBAL_SECURITY = "MOZ_FLASH_SETTINGS_GLOBAL_SECURITY";
		internal const string MOZ_FLASH_SETTINGS_GLOBAL_NOTIFICATIONS = "MOZ_FLASH_SETTINGS_GLOBAL_NOTIFICATIONS";
		internal const string MOZ_RESTART_OPTION_FLASH_CONTROL_TRUST = "MOZ_RESTART_OPTION_FLASH_CONTROL_TRUST";
		internal const string MOZ_FLASH_CONTROL_REMOVE_TRUSTED_PATH = "MOZ_FLASH_CONTROL_REMOVE_TRUSTED_PATH";
		internal const string MOZ_FLASH_REMOVE_TRUSTED_PATH = "MOZ_FLASH_REMOVE_TRUSTED_PATH";
		internal const string MOZ_RESTART_OPTION_FLASH_IMAGE_TRUST = "MOZ_RESTART_OPTION_FLASH_IMAGE_TRUST";
		internal const string MOZ_FLASH_IMAGE_REMOVE_TRUSTED_PATH = "MOZ_FLASH_IMAGE_REMOVE_TRUSTED_PATH";
		internal const string MOZ_RESTART_OPTION_FLASH_DATA_TRUST = "MOZ_RESTART_OPTION_FLASH_DATA_TRUST";
		internal const string MOZ_FLASH_DATA_REMOVE_TRUSTED_PATH = "MOZ_FLASH_DATA_REMOVE_TRUSTED_PATH";
		/// <summary>
		/// Three flash browse captions and two delete questions alternate here. The questions are
		/// MOZ_QUESTION_DELETE_FILES and MOZ_QUESTION_DELETE_FLASH_DATA_FILES, and the first is not
		/// a prefix of the second.
		/// </summary>
		internal const string MOZ_FLASH_FILE_BROWSE_CAPTION = "MOZ_FLASH_FILE_BROWSE_CAPTION";
		internal const string MOZ_FLASH_IMAGE_FILE_BROWSE_CAPTION = "MOZ_FLASH_IMAGE_FILE_BROWSE_CAPTION";
		internal const string MOZ_QUESTION_DELETE_FILES = "MOZ_QUESTION_DELETE_FILES";
		internal const string MOZ_FLASH_DATA_FILE_BROWSE_CAPTION = "MOZ_FLASH_DATA_FILE_BROWSE_CAPTION";
		internal const string MOZ_QUESTION_DELETE_FLASH_DATA_FILES = "MOZ_QUESTION_DELETE_FLASH_DATA_FILES";
		/// <summary>
		/// Three refresh-document entries are here, and the ACCESS one is declared much later, four
		/// in all. The reexecute and reprompt menu entries that follow have four host variants
		/// each.
		/// </summary>
		internal const string MOZ_REFRESH_DOCUMENT_EXCEL = "MOZ_REFRESH_DOCUMENT_EXCEL";
		internal const string MOZ_REFRESH_DOCUMENT_POWERPOINT = "MOZ_REFRESH_DOCUMENT_POWERPOINT";
		internal const string MOZ_REFRESH_DOCUMENT_WORD = "MOZ_REFRESH_DOCUMENT_WORD";
		internal const string MOZ_MENU_ITEM_REEXECUTE_EXCEL = "MOZ_MENU_ITEM_REEXECUTE_EXCEL";
		internal const string MOZ_MENU_ITEM_REEXECUTE_POWERPOINT = "MOZ_MENU_ITEM_REEXECUTE_POWERPOINT";
		internal const string MOZ_MENU_ITEM_REEXECUTE_WORD = "MOZ_MENU_ITEM_REEXECUTE_WORD";
		internal const string MOZ_MENU_ITEM_REEXECUTE_ACCESS = "MOZ_MENU_ITEM_REEXECUTE_ACCESS";
		internal const string MOZ_MENU_ITEM_REPROMPT_EXCEL = "MOZ_MENU_ITEM_REPROMPT_EXCEL";
		internal const string MOZ_MENU_ITEM_REPROMPT_POWERPOINT = "MOZ_MENU_ITEM_REPROMPT_POWERPOINT";
		internal const string MOZ_MENU_ITEM_REPROMPT_WORD = "MOZ_MENU_ITEM_REPROMPT_WORD";
		internal const string MOZ_MENU_ITEM_REPROMPT_ACCESS = "MOZ_MENU_ITEM_REPROMPT_ACCESS";
		/// <summary>
		/// Seven MOZ_SHORTCUT_ entries follow. "MOZ_SHORTCUT_SMARTTAG_REPORT" is not a prefix of
		/// "MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT", since they diverge after SMARTTAG_, but
		/// EndsWith("REPORT") matches six of the seven; only REPORT_PROPERTIES ends differently.
		/// </summary>
		internal const string MOZ_SHORTCUT_CLEAR_REPORT = "MOZ_SHORTCUT_CLEAR_REPORT";
		internal const string MOZ_SHORTCUT_CLEARDATA_REPORT = "MOZ_SHORTCUT_CLEARDATA_REPORT";
		internal const string MOZ_SHORTCUT_DELETE_REPORT = "MOZ_SHORTCUT_DELETE_REPORT";
		internal const string MOZ_SHORTCUT_SMARTTAG_REPORT = "MOZ_SHORTCUT_SMARTTAG_REPORT";
		internal const string MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT = "MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT";
		internal const string MOZ_SHORTCUT_REPORT_PROPERTIES = "MOZ_SHORTCUT_REPORT_PROPERTIES";
		internal const string MOZ_SHORTCUT_EDIT_REPORT = "MOZ_SHORTCUT_EDIT_REPORT";
		/// <summary>
		/// MOZ_NO_PROJECT_SOURCE_FOUND and MOZ_NO_PROJECT_FOUND here are prefixes of the ...FOUND2
		/// entries declared later. MOZ_NO_PROJECT_SOURCES is a separate, later value, so StartsWith
		/// tests on these do not reliably pick one entry.
		/// </summary>
		internal const string MOZ_WAIT_LOADING_PROJECT_SOURCES = "MOZ_WAIT_LOADING_PROJECT_SOURCES";
		internal const string MOZ_NO_PROJECT_SOURCE_FOUND = "MOZ_NO_PROJECT_SOURCE_FOUND";
		internal const string MOZ_NO_PROJECT_FOUND = "MOZ_NO_PROJECT_FOUND";
		internal const string MOZ_WAIT_CONNECTING = "MOZ_WAIT_CONNECTING";
		internal const string MOZ_APPLICATION_NOT_FOUND = "MOZ_APPLICATION_NOT_FOUND";
		/// <summary>
		/// The _SINGULAR flash-data warning pairs with the plural one after it, and the plural
		/// value is a prefix of the singular value.
		/// </summary>
		internal const string MOZ_WARN_FLASH_DATA_MISSING_SINGULAR = "MOZ_WARN_FLASH_DATA_MISSING_SINGULAR";
		internal const string MOZ_WARN_FLASH_DATA_MISSING = "MOZ_WARN_FLASH_DATA_MISSING";
		internal const string MOZ_WAIT_DELETING = "MOZ_WAIT_DELETING";
		internal const string MOZ_WAIT_CLEARING = "MOZ_WAIT_CLEARING";
		internal const string MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE = "MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE";
		/// <summary>
		/// The two MOZ_ERROR_NO_PRIVILEGES_EDIT_ entries, REPORT and DOCUMENT, are separated by
		/// MOZ_ERROR_USER_NOT_CONNECTED, which is unrelated to both.
		/// </summary>
		internal const string MOZ_ERROR_NO_PRIVILEGES_EDIT_REPORT = "MOZ_ERROR_NO_PRIVILEGES_EDIT_REPORT";
		internal const string MOZ_ERROR_USER_NOT_CONNECTED = "MOZ_ERROR_USER_NOT_CONNECTED";
		internal const string MOZ_ERROR_NO_PRIVILEGES_EDIT_DOCUMENT = "MOZ_ERROR_NO_PRIVILEGES_EDIT_DOCUMENT";
		internal const string MOZ_UPGRADE_EXIT = "MOZ_UPGRADE_EXIT";
		internal const string MOZ_QUESTION_UPGRADE_EXIT = "MOZ_QUESTION_UPGRADE_EXIT";
		/// <summary>
		/// MOZ_MENUBAR_ITEM_HELP, USER_GUIDE and ABOUT parallel the later MOZ_HELP_MENU_ entries in
		/// the same order, with different values, so the two sets do not compare equal.
		/// </summary>
		internal const string MOZ_MENUBAR_ITEM_HELP = "MOZ_MENUBAR_ITEM_HELP";
		internal const string MOZ_MENUBAR_ITEM_USER_GUIDE = "MOZ_MENUBAR_ITEM_USER_GUIDE";
		internal const string MOZ_MENUBAR_ITEM_ABOUT = "MOZ_MENUBAR_ITEM_ABOUT";
		/// <summary>
		/// Toolbar tooltip entries are scattered. The Word, PowerPoint and Access refresh tooltips
		/// are here, and the Excel refresh tooltip comes after the package menu items. The Access
		/// reports tooltip is here, the Excel one follows the Excel refresh tooltip, and the
		/// PowerPoint and Word ones come after MOZ_REFRESH_DOCUMENT_ACCESS.
		/// </summary>
		internal const string MOZ_TOOLBAR_BUTTON_MAIN_TOOLTIP = "MOZ_TOOLBAR_BUTTON_MAIN_TOOLTIP";
		internal const string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_WORD = "MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_WORD";
		internal const string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_POWERPOINT = "MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_POWERPOINT";
		internal const string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_ACCESS = "MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_ACCESS";
		internal const string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_ACCESS = "MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_ACCESS";
		internal const string MOZ_TOOLBAR_BUTTON_OPTIONS_TOOLTIP = "MOZ_TOOLBAR_BUTTON_OPTIONS_TOOLTIP";
		internal const string MOZ_ERROR_EXCEL_XP_NON_ENGLISH_LOCALE = "MOZ_ERROR_EXCEL_XP_NON_ENGLISH_LOCALE";
		internal const string MOZ_CLOSE_WORKBOOK_FOR_PACKAGE_UTILITY = "MOZ_CLOSE_WORKBOOK_FOR_PACKAGE_UTILITY";		
		/// <summary>
		/// "MOZ_MENUBAR_ITEM_PACKAGE" is a prefix of "MOZ_MENUBAR_ITEM_PACKAGE_WIZARD", so exact
		/// comparison is needed between the two.
		/// </summary>
		internal const string MOZ_MENUBAR_ITEM_PACKAGE = "MOZ_MENUBAR_ITEM_PACKAGE";
		internal const string MOZ_MENUBAR_ITEM_EXTRACT = "MOZ_MENUBAR_ITEM_EXTRACT";
		internal const string MOZ_MENUBAR_ITEM_PACKAGE_WIZARD = "MOZ_MENUBAR_ITEM_PACKAGE_WIZARD";		
		internal const string MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_EXCEL =	"MOZ_TOOLBAR_BUTTON_REFRESH_TOOLTIP_EXCEL";
		internal const string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_EXCEL = "MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_EXCEL";
		/// <summary>
		/// Six metric filter entries form three pairs: RANK, PERCENTAGE and VALUE, each with a
		/// _2_VALUES twin. In every pair the base value is a prefix of its twin.
		/// MOZ_METRIC_FILTER_WITH_LEVEL, declared a few entries later, joins the family but has no
		/// twin.
		/// </summary>
		internal const string MOZ_METRIC_FILTER_RANK = "MOZ_METRIC_FILTER_RANK";
		internal const string MOZ_METRIC_FILTER_RANK_2_VALUES = "MOZ_METRIC_FILTER_RANK_2_VALUES";
		internal const string MOZ_METRIC_FILTER_PERCENTAGE = "MOZ_METRIC_FILTER_PERCENTAGE";
		internal const string MOZ_METRIC_FILTER_PERCENTAGE_2_VALUES = "MOZ_METRIC_FILTER_PERCENTAGE_2_VALUES";
		internal const string MOZ_METRIC_FILTER_VALUE = "MOZ_METRIC_FILTER_VALUE";
		internal const string MOZ_METRIC_FILTER_VALUE_2_VALUES = "MOZ_METRIC_FILTER_VALUE_2_VALUES";
		/// <summary>
		/// Four output levels: REPORT, METRIC and ATTRIBUTE here, and NONE after the three
		/// MOZ_PROMPT_ metric/rank/percent entries.
		/// </summary>
		internal const string MOZ_PROMPT_OUTPUT_LEVEL_REPORT = "MOZ_PROMPT_OUTPUT_LEVEL_REPORT";
		internal const string MOZ_PROMPT_OUTPUT_LEVEL_METRIC = "MOZ_PROMPT_OUTPUT_LEVEL_METRIC";
		internal const string MOZ_PROMPT_OUTPUT_LEVEL_ATTRIBUTE = "MOZ_PROMPT_OUTPUT_LEVEL_ATTRIBUTE";
		internal const string MOZ_METRIC_FILTER_WITH_LEVEL = "MOZ_METRIC_FILTER_WITH_LEVEL";
		internal const string MOZ_PROMPT_METRIC_VALUE = "MOZ_PROMPT_METRIC_VALUE";
		internal const string MOZ_PROMPT_RANK = "MOZ_PROMPT_RANK";
		internal const string MOZ_PROMPT_PERCENT = "MOZ_PROMPT_PERCENT";
		internal const string MOZ_PROMPT_OUTPUT_LEVEL_NONE = "MOZ_PROMPT_OUTPUT_LEVEL_NONE";
		/// <summary>
		/// The two _2-suffixed bounds, MORE_THAN_MAXIMUM2 and LESS_THAN_MINIMUM2, stand alone, with
		/// no entry of the same name lacking the 2. Text without the trailing digit matches nothing
		/// here.
		/// </summary>
		internal const string MOZ_PROMPT_NUMERIC_REQUIRED_ERROR = "MOZ_PROMPT_NUMERIC_REQUIRED_ERROR";
		internal const string MOZ_PROMPT_MORE_THAN_MAXIMUM2 = "MOZ_PROMPT_MORE_THAN_MAXIMUM2";
		internal const string MOZ_PROMPT_LESS_THAN_MINIMUM2 = "MOZ_PROMPT_LESS_THAN_MINIMUM2";
		internal const string MOZ_OR_NOT = "MOZ_OR_NOT";
		internal const string MOZ_REFRESH_DOCUMENT_ACCESS = "MOZ_REFRESH_DOCUMENT_ACCESS";
		internal const string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_POWERPOINT = "MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_POWERPOINT";
		internal const string MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_WORD = "MOZ_TOOLBAR_BUTTON_REPORTS_TOOLTIP_WORD";
		/// <summary>
		/// The server node and the two web-services restart options come first. The proxy entries,
		/// trust buttons, trust results and URL errors that follow form small families that share
		/// no common prefix beyond MOZ_.
		/// </summary>
		internal const string MOZ_OPTIONS_NODE_SERVER = "MOZ_OPTIONS_NODE_SERVER";
		internal const string MOZ_RESTART_OPTION_WEB_SERVICES_URL = "MOZ_RESTART_OPTION_WEB_SERVICES_URL";
		internal const string MOZ_RESTART_OPTION_WEB_SERVICES_PROXY = "MOZ_RESTART_OPTION_WEB_SERVICES_PROXY";
		internal const string MOZ_DEFAULT_PROXY_NAME = "MOZ_DEFAULT_PROXY_NAME";
		internal const string MOZ_PROXY_BYPASS="MOZ_PROXY_BYPASS";
		internal const string MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_DELETE = "MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_DELETE";
		internal const string MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_CREATE = "MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_CREATE";
		internal const string MOZ_TRUST_CREATE_SUCCESS="MOZ_TRUST_CREATE_SUCCESS";
		internal const string MOZ_TRUST_DELETE_SUCCESS="MOZ_TRUST_DELETE_SUCCESS";
		internal const string MOZ_TEST_WEB_SERVICES_URL_SUCCESS = "MOZ_TEST_WEB_SERVICES_URL_SUCCESS";
		internal const string MOZ_ERROR_WEB_SERVICES_PROXY_URL_INVALID = "MOZ_ERROR_WEB_SERVICES_PROXY_URL_INVALID";
		internal const string MOZ_ERROR_WEB_URL_INVALID="MOZ_ERROR_WEB_URL_INVALID";
        /// <summary>
        /// Four page-panel and page-limit entries. "MOZ_PAGE_PANEL_LIMIT" and
        /// "MOZ_PAGE_PANEL_SELECTED" share "MOZ_PAGE_PANEL_", and the other two do not.
        /// </summary>
        internal const string MOZ_PAGE_PANEL_LIMIT = "MOZ_PAGE_PANEL_LIMIT";
        internal const string MOZ_PAGE_SELECT_DIALOG_CAPTION = "MOZ_PAGE_SELECT_DIALOG_CAPTION";
        internal const string MOZ_QUESTION_DISPLAY_PAGE_LIMIT = "MOZ_QUESTION_DISPLAY_PAGE_LIMIT";
        internal const string MOZ_PAGE_PANEL_SELECTED = "MOZ_PAGE_PANEL_SELECTED";
		/// <summary>
		/// The personal-answer entries differ by small margins. MOZ_PERSONAL_ANSWER_SAVE and
		/// MOZ_PERSONAL_ANSWERS_SAVE differ by one S. "MOZ_PERSONAL_ANSWERS_SAVE" is a prefix of
		/// "..._SAVE_NEW", and "MOZ_PERSONAL_ANSWERS_DEFAULT" is a prefix of
		/// "..._DEFAULT_AUTOCLOSE". Only full, case-sensitive equality keeps all nine apart.
		/// </summary>
		internal const string MOZ_PERSONAL_ANSWER_NAME_BLANK = "MOZ_PERSONAL_ANSWER_NAME_BLANK";
		internal const string MOZ_PERSONAL_ANSWER_NAME_CHARACTER_ERROR="MOZ_PERSONAL_ANSWER_NAME_CHARACTER_ERROR";
		internal const string MOZ_PROMPT_SAVED_PROMPT_ANSWER_NAME_ERROR="MOZ_PROMPT_SAVED_PROMPT_ANSWER_NAME_ERROR";
		internal const string MOZ_PERSONAL_ANSWERS_SAVE="MOZ_PERSONAL_ANSWERS_SAVE";
		internal const string MOZ_PERSONAL_ANSWERS_SAVE_NEW="MOZ_PERSONAL_ANSWERS_SAVE_NEW";
		internal const string MOZ_PERSONAL_ANSWER_SAVE="MOZ_PERSONAL_ANSWER_SAVE";
		internal const string MOZ_PERSONAL_ANSWERS_DEFAULT_AUTOCLOSE="MOZ_PERSONAL_ANSWERS_DEFAULT_AUTOCLOSE";
		internal const string MOZ_PERSONAL_ANSWERS_DEFAULT="MOZ_PERSONAL_ANSWERS_DEFAULT";
		internal const string MOZ_PERSONAL_ANSWERS_DO_NOT_SAVE = "MOZ_PERSONAL_ANSWERS_DO_NOT_SAVE";
		/// <summary>
		/// The numeric and date filter-type errors differ only in their type word. The two
		/// dynamic-date entries and the two prompt date-bound entries after them each share no
		/// prefix beyond MOZ_.
		/// </summary>
		internal const string MOZ_PROMPT_FILTER_NUMERIC_TYPE_ERROR = "MOZ_PROMPT_FILTER_NUMERIC_TYPE_ERROR";
		internal const string MOZ_PROMPT_FILTER_DATE_TYPE_ERROR="MOZ_PROMPT_FILTER_DATE_TYPE_ERROR";
		internal const string MOZ_DYNAMIC_DATE_RESOLVED_TO="MOZ_DYNAMIC_DATE_RESOLVED_TO";
		internal const string MOZ_NO_DEFAULT_DATE_SELECTED="MOZ_NO_DEFAULT_DATE_SELECTED";
        internal const string MOZ_PROMPT_UNDER_MIN_DATE = "MOZ_PROMPT_UNDER_MIN_DATE";
        internal const string MOZ_PROMPT_OVER_MAX_DATE = "MOZ_PROMPT_OVER_MAX_DATE";		
		/// <summary>
		/// Two close-for-package-utility entries exist: DOCUMENT here and WORKBOOK earlier. They
		/// differ only in that word.
		/// </summary>
		internal const string MOZ_CLOSE_DOCUMENT_FOR_PACKAGE_UTILITY = "MOZ_CLOSE_DOCUMENT_FOR_PACKAGE_UTILITY";
		internal const string MOZ_QUESTION_CONTINUE_DELETING = "MOZ_QUESTION_CONTINUE_DELETING";
		internal const string MOZ_DISPLAY_COULDNOTNAVIGATE = "MOZ_DISPLAY_COULDNOTNAVIGATE";
        /// <summary>
        /// The Word refresh question has a _SINGULAR variant and a plural one, and the plural value
        /// is a prefix of the singular one.
        /// </summary>
        internal const string MOZ_QUESTION_REFRESH_DOCUMENT_WORD_SINGULAR = "MOZ_QUESTION_REFRESH_DOCUMENT_WORD_SINGULAR";
        internal const string MOZ_QUESTION_REFRESH_DOCUMENT_WORD = "MOZ_QUESTION_REFRESH_DOCUMENT_WORD";
		internal const string MOZ_QUESTION_DISPLAY_RESULT_LIMIT_EXCEEDED="MOZ_QUESTION_DISPLAY_RESULT_LIMIT_EXCEEDED";
		internal const string MOZ_PLACEHOLDER = "MOZ_PLACEHOLDER";
		internal const string MOZ_XML_DUMP_DOCUMENT_SUFFIX = "MOZ_XML_DUMP_DOCUMENT_SUFFIX";
		internal const string MOZ_WAIT_DISPLAY_DOCUMENT_RESULT="MOZ_WAIT_DISPLAY_DOCUMENT_RESULT";
		internal const string MOZ_SUM_COMPARE_VALUE="MOZ_SUM_COMPARE_VALUE";
		internal const string MOZ_ERROR_EMPTY_ROOT_FOLDER="MOZ_ERROR_EMPTY_ROOT_FOLDER";
		internal const string MOZ_ERROR_RECONNECT_SESSION = "MOZ_ERROR_RECONNECT_SESSION";
		internal const string MOZ_NO_PROJECT_SOURCES="MOZ_NO_PROJECT_SOURCES";
		internal const string MOZ_SELECTED_VISUALIZATION_ERROR = "MOZ_SELECTED_VISUALIZATION_ERROR";
        /// <summary>
        /// Three entries here end in the digit 2: SAVE_NEW_URL2, PROJECT_SOURCE_FOUND2 and
        /// PROJECT_FOUND2. For the latter two, the un-numbered earlier values are prefixes, so
        /// StartsWith on the earlier values matches both forms.
        /// </summary>
        internal const string MOZ_QUESTION_PASSWORD_EXPIRED="MOZ_QUESTION_PASSWORD_EXPIRED";
        internal const string MOZ_QUESTION_SAVE_NEW_URL2 = "MOZ_QUESTION_SAVE_NEW_URL2";
        internal const string MOZ_WEB_SERVICES_INNER_ERROR = "MOZ_WEB_SERVICES_INNER_ERROR";
        internal const string MOZ_ERROR_75X_WEB_SERVICES = "MOZ_ERROR_75X_WEB_SERVICES";
        internal const string MOZ_NO_PROJECT_SOURCE_FOUND2 = "MOZ_NO_PROJECT_SOURCE_FOUND2";
        internal const string MOZ_NO_PROJECT_FOUND2 = "MOZ_NO_PROJECT_FOUND2";
		/// <summary>
		/// Three MOZ_ERROR_WEB_ entries (CONNECT, NAME_RESOLUTION, GENERIC) sit apart from
		/// MOZ_ERROR_WEB_URL_INVALID declared earlier. A prefix test on "MOZ_ERROR_WEB_" matches
		/// all four.
		/// </summary>
		internal const string MOZ_ERROR_WEB_CONNECT = "MOZ_ERROR_WEB_CONNECT";
		internal const string MOZ_ERROR_WEB_NAME_RESOLUTION = "MOZ_ERROR_WEB_NAME_RESOLUTION";
		internal const string MOZ_ERROR_WEB_GENERIC = "MOZ_ERROR_WEB_GENERIC";
		internal const string MOZ_ERROR_KERNEL_INITIALIZE = "MOZ_ERROR_KERNEL_INITIALIZE";
        internal const string MOZ_ERROR_DISPLAY_HTML_DOCUMENT_NO_DATA = "MOZ_ERROR_DISPLAY_HTML_DOCUMENT_NO_DATA";
		/// <summary>
		/// The main-dialog, shortcut, status-panel and help-menu entries follow. Each host has a
		/// MOZ_SHORTCUT_..._REPORTS and a ..._DOCUMENT_TITLE entry (Access, Excel, PowerPoint,
		/// Word), declared in alternating pairs rather than grouped by kind.
		/// </summary>
		internal const string MOZ_DUMMY_TREE_NODE="MOZ_DUMMY_TREE_NODE";
		internal const string MOZ_WAIT_LOADING_WEB_PAGE = "MOZ_WAIT_LOADING_WEB_PAGE";
		internal const string MOZ_WEB_SERVICES_WAIT="MOZ_WEB_SERVICES_WAIT";
		internal const string MOZ_WEB_NAME="MOZ_WEB_NAME";
		internal const string MOZ_SHORTCUT_MY_REPORTS="MOZ_SHORTCUT_MY_REPORTS";
		internal const string MOZ_SHORTCUT_SHARED_REPORTS="MOZ_SHORTCUT_SHARED_REPORTS";
		internal const string MOZ_SHORTCUT_ACCESS_REPORTS="MOZ_SHORTCUT_ACCESS_REPORTS";
		internal const string MOZ_ACCESS_DOCUMENT_TITLE="MOZ_ACCESS_DOCUMENT_TITLE";
		internal const string MOZ_MAIN_DIALOG_CAPTION="MOZ_MAIN_DIALOG_CAPTION";
		internal const string MOZ_SHORTCUT_EXCEL_REPORTS="MOZ_SHORTCUT_EXCEL_REPORTS";
		internal const string MOZ_EXCEL_DOCUMENT_TITLE="MOZ_EXCEL_DOCUMENT_TITLE";
		internal const string MOZ_SHORTCUT_POWERPOINT_REPORTS="MOZ_SHORTCUT_POWERPOINT_REPORTS";
		internal const string MOZ_POWERPOINT_DOCUMENT_TITLE="MOZ_POWERPOINT_DOCUMENT_TITLE";
		internal const string MOZ_SHORTCUT_WORD_REPORTS="MOZ_SHORTCUT_WORD_REPORTS";
		internal const string MOZ_WORD_DOCUMENT_TITLE="MOZ_WORD_DOCUMENT_TITLE";
		internal const string MOZ_WAIT_LOADING_HISTORY="MOZ_WAIT_LOADING_HISTORY";
		internal const string MOZ_WAIT_CANCEL_FROM_HISTORY="MOZ_WAIT_CANCEL_FROM_HISTORY";
		/// <summary>
		/// Six MOZ_STATUS_PANEL_ entries. "MOZ_STATUS_PANEL_PROJECT" is a prefix of
		/// "MOZ_STATUS_PANEL_PROJECT_SOURCE", so exact comparison is needed to tell them apart.
		/// </summary>
		internal const string MOZ_STATUS_PANEL_PROJECT_SOURCE="MOZ_STATUS_PANEL_PROJECT_SOURCE";
		internal const string MOZ_STATUS_PANEL_SERVER="MOZ_STATUS_PANEL_SERVER";
		internal const string MOZ_STATUS_PANEL_PROJECT="MOZ_STATUS_PANEL_PROJECT";
		internal const string MOZ_STATUS_PANEL_USER_NAME ="MOZ_STATUS_PANEL_USER_NAME";
		internal const string MOZ_STATUS_PANEL_LOGIN_ID ="MOZ_STATUS_PANEL_LOGIN_ID";
		internal const string MOZ_STATUS_PANEL_FOLDER="MOZ_STATUS_PANEL_FOLDER";
		internal const string MOZ_HELP_MENU_HELP="MOZ_HELP_MENU_HELP";
		internal const string MOZ_HELP_MENU_USER_GUIDE="MOZ_HELP_MENU_USER_GUIDE";
		internal const string MOZ_HELP_MENU_ABOUT="MOZ_HELP_MENU_ABOUT";
		internal const string MOZ_MAIN_DIALOG_VIEW_MENU_MY_REPORTS="MOZ_MAIN_DIALOG_VIEW_MENU_MY_REPORTS";
		internal const string MOZ_MAIN_DIALOG_VIEW_MENU_SHARED_REPORTS="MOZ_MAIN_DIALOG_VIEW_MENU_SHARED_REPORTS";
		/// <summary>
		/// The two web-view change questions differ by the trailing "_NEW_EDITOR", and the shorter
		/// value is a prefix of the longer one.
		/// </summary>
		internal const string MOZ_QUESTION_CHANGE_FROM_WEB_VIEW="MOZ_QUESTION_CHANGE_FROM_WEB_VIEW";
		internal const string MOZ_QUESTION_CHANGE_FROM_WEB_VIEW_NEW_EDITOR = "MOZ_QUESTION_CHANGE_FROM_WEB_VIEW_NEW_EDITOR";
		internal const string MOZ_SHORTCUT_HISTORY_LIST="MOZ_SHORTCUT_HISTORY_LIST";
		internal const string MOZ_SHORTCUT_PROJECTS="MOZ_SHORTCUT_PROJECTS";
        internal const string MOZ_SHORTCUT_SMART_TAGS = "MOZ_SHORTCUT_SMART_TAGS";
        internal const string MOZ_SHORTCUT_SEARCH_RESULTS="MOZ_SHORTCUT_SEARCH_RESULTS";
		/// <summary>
		/// Seven editor and template entries are followed by eight MOZ_WAIT_LOADING_ entries. Most
		/// editor entries have a matching wait entry, but the wait run adds VISUAL_INSIGHT, which
		/// has no editor counterpart, so a mapping built by adding "WAIT_LOADING_" covers only part
		/// of the set.
		/// </summary>
		internal const string MOZ_REPORT_EDITOR="MOZ_REPORT_EDITOR";
		internal const string MOZ_REPORT_TEMPLATES="MOZ_REPORT_TEMPLATES";
		internal const string MOZ_DOCUMENT_EDITOR="MOZ_DOCUMENT_EDITOR";
		internal const string MOZ_DOCUMENT_TEMPLATES="MOZ_DOCUMENT_TEMPLATES";
		internal const string MOZ_PROMPT_EDITOR="MOZ_PROMPT_EDITOR";
		internal const string MOZ_FILTER_EDITOR="MOZ_FILTER_EDITOR";
		internal const string MOZ_CUSTOM_GROUP_EDITOR="MOZ_CUSTOM_GROUP_EDITOR";
		internal const string MOZ_WARN_FOLDER_NOT_BROWSABLE="MOZ_WARN_FOLDER_NOT_BROWSABLE";
        internal const string MOZ_SERVER_NOT_CONNECTED_TO_WEB_ERROR="MOZ_SERVER_NOT_CONNECTED_TO_WEB_ERROR";
        internal const string MOZ_WEB_CONNECTION_ERROR = "MOZ_WEB_CONNECTION_ERROR";
		internal const string MOZ_WAIT_LOADING_REPORT_EDITOR="MOZ_WAIT_LOADING_REPORT_EDITOR";
		internal const string MOZ_WAIT_LOADING_REPORT_TEMPLATES="MOZ_WAIT_LOADING_REPORT_TEMPLATES";
		internal const string MOZ_WAIT_LOADING_DOCUMENT_TEMPLATES="MOZ_WAIT_LOADING_DOCUMENT_TEMPLATES";
		internal const string MOZ_WAIT_LOADING_DOCUMENT_EDITOR="MOZ_WAIT_LOADING_DOCUMENT_EDITOR";
		internal const string MOZ_WAIT_LOADING_VISUAL_INSIGHT="MOZ_WAIT_LOADING_VISUAL_INSIGHT";
		internal const string MOZ_WAIT_LOADING_PROMPT_EDITOR="MOZ_WAIT_LOADING_PROMPT_EDITOR";
		internal const string MOZ_WAIT_LOADING_FILTER_EDITOR="MOZ_WAIT_LOADING_FILTER_EDITOR";
		internal const string MOZ_WAIT_LOADING_CUSTOM_GROUP_EDITOR="MOZ_WAIT_LOADING_CUSTOM_GROUP_EDITOR";
		/// <summary>
		/// The search shortcut here is distinct from MOZ_SHORTCUT_SEARCH_RESULTS, and its value is
		/// a prefix of that one.
		/// </summary>
		internal const string MOZ_SHORTCUT_SEARCH="MOZ_SHORTCUT_SEARCH";
		internal const string MOZ_WAIT_LOADING_OBJECTS="MOZ_WAIT_LOADING_OBJECTS";
		/// <summary>
		/// The remaining entries cover package and extract errors and assets. MOZ_PACKAGE_ERROR is
		/// a prefix of MOZ_PACKAGE_ERROR_ASSET_PATH_MISSING. MOZ_EXTRACT_ERROR and
		/// MOZ_EXTRACT_PART_ERROR both end in "_ERROR", but neither is a prefix of the other.
		/// </summary>
		internal const string MOZ_PU_APP_NAME="MOZ_PU_APP_NAME";				
		internal const string MOZ_API_INITIALIZATION_ERROR="MOZ_API_INITIALIZATION_ERROR";				
		internal const string MOZ_SOURCE_FILE_NOT_FOUND="MOZ_SOURCE_FILE_NOT_FOUND";
		internal const string MOZ_ERROR_OPENING_EXCEL_FILE="MOZ_ERROR_OPENING_EXCEL_FILE";
		internal const string MOZ_ERROR_OPENING_PP_FILE="MOZ_ERROR_OPENING_PP_FILE";
		internal const string MOZ_ERROR_OPENING_WORD_FILE="MOZ_ERROR_OPENING_WORD_FILE";
		internal const string MOZ_PACKAGE_ERROR="MOZ_PACKAGE_ERROR";
		/// <summary>
		/// Three package asset types follow. Two end in "_SWF" and one in "_IMAGE", so an
		/// EndsWith("_SWF") filter selects exactly two.
		/// </summary>
		internal const string MOZ_PACKAGE_ASSET_TYPE_IMAGE="MOZ_PACKAGE_ASSET_TYPE_IMAGE";
		internal const string MOZ_PACKAGE_ASSET_TYPE_VIEWER_SWF="MOZ_PACKAGE_ASSET_TYPE_VIEWER_SWF";
		internal const string MOZ_PACKAGE_ASSET_TYPE_FONT_SWF="MOZ_PACKAGE_ASSET_TYPE_FONT_SWF";
		internal const string MOZ_PACKAGE_ERROR_ASSET_PATH_MISSING="MOZ_PACKAGE_ERROR_ASSET_PATH_MISSING";		
		internal const string MOZ_ERROR_ASSET_MAP_PROCESSING="MOZ_ERROR_ASSET_MAP_PROCESSING";
		/// <summary>
		/// MOZ_FILE_NOT_FOUND is not a prefix of MOZ_SOURCE_FILE_NOT_FOUND.
		/// EndsWith("FILE_NOT_FOUND") matches both, so these two need exact comparison to stay
		/// apart.
		/// </summary>
		internal const string MOZ_FILE_NOT_FOUND="MOZ_FILE_NOT_FOUND";
		internal const string MOZ_ADDING_TO_PACKAGE="MOZ_ADDING_TO_PACKAGE";
		internal const string MOZ_EXTRACT_ERROR="MOZ_EXTRACT_ERROR";
		/// <summary>
		/// The last two entries, EXTRACT_NO_PARTS and EXTRACT_PART_ERROR, close the class. After
		/// them come only blank space and the closing braces, so any new constant can go anywhere
		/// in the class without changing an existing value.
		/// </summary>
		internal const string MOZ_EXTRACT_NO_PARTS="MOZ_EXTRACT_NO_PARTS";
		internal const string MOZ_EXTRACT_PART_ERROR="MOZ_EXTRACT_PART_ERROR";
												
	}
}
