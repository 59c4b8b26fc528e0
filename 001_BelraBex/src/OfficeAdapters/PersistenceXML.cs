using System;

namespace OfficeAdapters
{
	/// <summary>
	/// Holds the element and attribute names of the link data saved inside an Office file. These
	/// strings are read back from files already saved, so changing a value breaks loading of those
	/// files. A _Vn suffix on a name appears to mark the schema version the item belongs to.
	/// </summary>
	internal struct PersistenceXML
	{
		/// <summary>
		/// Schema version written with the saved data. It is written under the "ver" attribute and
		/// applies to every Office application. Raise it when the layout changes, so that readers
		/// can tell older data apart by its number.
		/// </summary>
		internal const int PERSISTENCE_XML_VERSION                      = 22;
		
		#region Root element and versioning

		/// <summary>
		/// Name of the root element. Each attribute below sits on this element or on a node nested
		/// under it, so renaming it makes every saved link unreadable.
		/// </summary>
		internal const string PERSISTENCE_XML_ROOT                      = "mi";

		/// <summary>Attribute name used to denote the Intelligence data guid in v6 and higher.</summary>
		internal const string PERSISTENCE_XML_ATTR_GUID_V6              = "guid";

		#endregion
		
		#region Common attributes

		/// <summary>Attribute name used to denote whether the Intelligence object is Excel, PowerPoint, or Access counterpart.</summary>
		internal const string PERSISTENCE_XML_ATTR_OFFICE_APP           = "app";

		/// <summary>
		/// Defines the version number of the current schema.
		/// </summary>
		/// <remarks>
		/// Note: It is true that the version attribute is now in the "Excel persistence xml" and PowerPoint,
		/// but the version attribute, "PERSISTENCE_XML_VERSION", will stay in "PersistenceXML" since it applies
		/// for all the applications.
		/// </remarks>
		internal const string PERSISTENCE_XML_ATTR_VERSION              = "ver";

		/// <summary>Attribute name used to denote the name of the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_NAME                 = "name";

		/// <summary>Attribute name used to denote the report Guid.</summary>
		internal const string PERSISTENCE_XML_ATTR_ID                   = "id";

		/// <summary>Attribute name used to denote the path to Intelligence map or report in Repository</summary>
		internal const string PERSISTENCE_XML_ATTR_PATH_V3                = "path";

		/// <summary>Attribute name used to denote whether the visualization type is Flash.</summary>
		internal const string PERSISTENCE_XML_ATTR_IS_CUSTOM_FLASH_ENABLED_V19	= "cf";

		/// <summary>Attribute name used to denote the project source.</summary>
		internal const string PERSISTENCE_XML_ATTR_PROJECT_SOURCE       = "ps";

		/// <summary>Attribute name used to denote the server associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_SERVER               = "srv";
		
		/// <summary>Attribute name used to denote the project associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_PROJECT              = "prj";

		/// <summary>Attribute name used to denote the login associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_LOGIN_ID             = "li";

		/// <summary>Attribute name used to denote the authentication mode associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_AUTH_MODE            = "am";

		/// <summary>Attribute name used to denote the maximum number of rows for fetching data from the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_ROWS                 = "rows";

		/// <summary>Attribute name used to denote the maximum number of columns for fetching data from the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_COLUMNS              = "cols";

		/// <summary>Attribute name used to denote how Intelligence data is presented, table, chart, or pivot.</summary>
		internal const string PERSISTENCE_XML_ATTR_PRESENT_AS           = "pa";

		/// <summary>Attribute name used to denote the time stamp when the Intelligence data is persisted.</summary>
		internal const string PERSISTENCE_XML_ATTR_UPDATE_TIME          = "ut";

		#endregion

		#region Excel specific attributes

		/// <summary>Attribute name used to denote the chart name in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_CHART_NAME				= "cn";

		/// <summary>Attribute name used to denote the pivot table name in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_PIVOTTABLE_NAME_V3				= "ptn";

		/// <summary>Attribute name used to denote the query table name in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_QUERYTABLE_NAME_V10				= "qtn";

		/// <summary>Attribute name used to denote the chart type in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_CHART_TYPE               = "ct";
		
		/// <summary>Attribute name used to denote whether it is a 3D chart in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_CHART_3D                 = "c3";

		/// <summary>Attribute name used to denote whether to hide sheet in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_HIDE_SHEET               = "hs";
		
		/// <summary>Attribute name used to denote whether to keep source after unLinkObject operation.</summary>
		internal const string PERSISTENCE_XML_ATTR_KEEP_SOURCE              = "ks";
		
		/// <summary>Attribute name used to denote whether to apply column formats in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_APPLY_FORMATS            = "fmt";

		/// <summary>Attribute name used to denote whether to show attribute forms</summary>
		internal const string PERSISTENCE_XML_ATTR_SHOW_ATTRFORMS			= "saf";

		/// <summary>Attribute name used to denote the persistence for auto-fit grid width</summary>
		internal const string PERSISTENCE_XML_ATTR_AUTOFIT_GRID_V2          = "afg";

        /// <summary>Attribute name used to denote the persistence for save Excel file as locked. This would enable user has the option to save as locked.</summary>
        internal const string PERSISTENCE_XML_ATTR_LOCK_PERSISTENCE_V3	= "lck";

        /// <summary>Attribute name used to denote the name of the shape on slide to be linked to the primary placeholder.</summary>
		internal const string PERSISTENCE_XML_ATTR_PRIMARYPLACEHOLDER_SHAPENAME_V10		= "pph_name";
        
        /// <summary>Attribute name used to denote the name of the shape on slide to be linked to the secondary placeholder.</summary>
		internal const string PERSISTENCE_XML_ATTR_SECONDARYPLACEHOLDER_SHAPENAME_V10	= "sph_name";

		/// <summary>
		/// Defines the export information persistence node schema.
		/// </summary>
		internal const string PERSISTENCE_XML_EXPORTINFORMATION_NODE_V10					= "export";

		///<summary>
		/// The export page option is a bit flag where the first bit indicates whether to delte the
		/// page-by fields or not and the second bit indicates whether to make the page-by
		/// fields appear on the same sheet or on seperate sheets each.
		///</summary>
		internal const string PERSISTENCE_XML_ATTR_EXPORTPAGEPOPTION_V10				    = "pgopt";

		#endregion

		#region Excel specific persistence

		/// <summary>Defines the Excel specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_EXCEL_NODE_V6 						= "excel";

		/// <summary>Defines the primary table specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_EXCEL_PRIMARY_OBJECT_NODE_V6 			= "epo";

		/// <summary>Defines the secondary table specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_EXCEL_SECONDARY_DATA_OBJECT_NODE_V6 	= "esdo";

		/// <summary>Defines the chart specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_EXCEL_CHART_NODE_V6 					= "chart";

		/// <summary>Attribute name used to denote the Excel worksheet.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_WORKSHEET_NAME 			= "ews";

		/// <summary>Attribute name used to denote the primary table specific cell.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CELL 						= "ece";

		/// <summary>Attribute name used to denote the chart resident sheet.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_RESIDENT_SHEET 		= "ecr";

		/// <summary>Attribute name used to denote the chart top for embedded chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_TOP 					= "ect";

		/// <summary>Attribute name used to denote the chart left for embedded chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_LEFT 				= "ecl";

		/// <summary>Attribute name used to denote the chart height for embedded chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_HEIGHT 				= "ech";

		/// <summary>Attribute name used to denote the chart width for embedded chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_WIDTH 				= "ecw";

		// Below are the attributes in previous version (before v3).
		/// <summary>Attribute name used to denote worksheet containing the primary table.</summary>
		internal const string PERSISTENCE_XML_ATTR_ORIGINAL_SHEET_V3              = "oes";

		/// <summary>Attribute name used to denote primary table specific cell when linked to an Excel worksheet.</summary>
		internal const string PERSISTENCE_XML_ATTR_ORIGINAL_CELL_V3              = "oec";

		/// <summary>
		/// Attribute name used to denote the Excel data sheet. Its _V4 suffix places it in schema
		/// version 4.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_DATASHEET_V4 				= "eds";

		/// <summary>Attribute name used to denote the named range in Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_NAMED_RANGE_V21			= "enr";

		#region Attributes for exporting charts v20 and higher

		/// <summary>Defines the size option to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_OPTION_V20                         = "eco";

		/// <summary>Defines the width ratio to use when exporting a chart.</summary>
        internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_WIDTH_RATIO_V20                    = "ecwr";

		/// <summary>Defines the height ratio to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_HEIGHT_RATIO_V20                   = "echr";

		/// <summary>Defines whether the chart's aspect ratio is locked.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_LOCK_ASPECT_RATIO_V20              = "eclar";

		/// <summary>Defines the width (in points) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_FIXED_WIDTH_V20                    = "ecfw";

		/// <summary>Defines the height (in points) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_FIXED_HEIGHT_V20                   = "ecfh";

		/// <summary>Defines the unit for the width/height (inches/cm) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_FIXED_SIZE_UNIT_V20                = "ecfsu";

		/// <summary>Defines whether the chart should refresh with persisted size or not.</summary>
		internal const string PERSISTENCE_XML_ATTR_EXCEL_CHART_REFRESH_USING_PERSISTED_SIZE_V20   = "ecrups";

		#endregion

		#endregion

		#region PowerPoint specific persistence

		/// <summary>Defines the PowerPoint specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_POWERPOINT_NODE_V6 					= "pp";

		/// <summary>Defines the primary object specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_POWERPOINT_PRIMARY_OBJECT_NODE_V6 		= "ppo";

		/// <summary>Defines the secondary table specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_POWERPOINT_SECONDARY_DATA_OBJECT_NODE_V6 = "psdo";

		/// <summary>Attribute name used to denote the slide name in PowerPoint.</summary> 
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_SLIDE 			= "psn";

		/// <summary>Attribute name used to denote the slide ID in PowerPoint</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_ID				= "pid";

		/// <summary>Attribute name used to denote the shape ID in PowerPoint.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_SHAPE_ID_V20 = "psid";

		/// <summary>Attribute name used to denote the chart data ID in PowerPoint.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_DATAID			= "pdid";

		/// <summary>Attribute name used to denote the primary object paste type.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_PASTETYPE_V3		= "ppt";

		/// <summary>Attribute name used to denote the primary object paste height.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_PASTEHEIGHT_V4	= "pph";

		/// <summary>Attribute name used to denote the primary object paste width.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_PASTEWIDTH_V4		= "ppw";

		/// <summary>Attribute name used to denote the primary object left position.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITIONLEFT_V4	= "ppleft";

		/// <summary>Attribute name used to denote the primary object top position.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITIONTOP_V4	= "pptop";

		/// <summary>Attribute name used to denote the secondary object paste height.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_PASTEHEIGHTDATA_V4	= "pphd";

		/// <summary>Attribute name used to denote the secondary object paste width.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_PASTEWIDTHDATA_V4	= "ppwd";

		/// <summary>Attribute name used to denote the secondary object left position.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITIONLEFTDATA_V4	= "ppleftd";

		/// <summary>Attribute name used to denote the secondary object top position.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITIONTOPDATA_V4	= "pptopd";

		#region Attributes for exporting charts v20 and higher

		// Attribute name used to denote the size option when exporting a chart to the PowerPoint slide.
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_OPTION_V20								= "ppco";
		
		/// <summary>Defines the width ratio to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_WIDTH_RATIO_V20							= "ppcwr";
		
		/// <summary>Defines the height ratio to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_HEIGHT_RATIO_V20						= "ppchr";

		/// <summary>Defines whether the chart's aspect ratio is locked.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_LOCK_ASPECT_RATIO_V20					= "ppclar";

		/// <summary>Defines the width (in points) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_FIXED_WIDTH_V20							= "ppcfw";

		/// <summary>Defines the height (in points) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_FIXED_HEIGHT_V20						= "ppcfh";

		/// <summary>Defines the unit for the width/height (inches/cm) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_FIXED_SIZE_UNIT_V20					= "ppcfsu";

		// Attribute name used to denote whether the slide should not exceed the dimensions of the PowerPoint slide when exporting as a chart.
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_NOT_EXCEED_SLIDE_V20					= "ppcnes";
		/// <summary>
		/// Percentage used together with the "ppcnes" flag that limits a chart against the slide
		/// dimensions. It is only meaningful when that flag is set.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_NOT_EXCEED_SLIDE_PERCENT_V20			= "ppcnesp";

		/// <summary>Defines whether the chart should refresh with persisted size or not.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_CHART_REFRESH_USING_PERSISTED_SIZE_V20		= "ppcrups";

		// Attribute name used to denote the size option when exporting anything besides a chart to the PowerPoint slide.
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_OPTION_V20							= "ppnco";

		/// <summary>Defines the width ratio to use when exporting anything besides a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_WIDTH_RATIO_V20						= "ppncwr";

		/// <summary>Defines the height ratio to use when exporting anything besides a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_HEIGHT_RATIO_V20					= "ppnchr";

		/// <summary>Defines whether the non-chart's aspect ratio is locked.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_LOCK_ASPECT_RATIO_V20				= "ppnclar";

		/// <summary>Defines the width (in points) to use when exporting the non-chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_FIXED_WIDTH_V20					= "ppncfw";

		/// <summary>Defines the height (in points) to use when exporting the non-chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_FIXED_HEIGHT_V20					= "ppncfh";

		/// <summary>Defines the unit for the width/height (inches/cm) to use when exporting the non-chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_FIXED_SIZE_UNIT_V20					= "ppncfsu";

		// Attribute name used to denote whether the slide should not exceed the dimensions of the PowerPoint slide when exporting something besides a chart.
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_V20				= "ppncnes";
		/// <summary>
		/// Percentage used together with the "ppncnes" flag that limits a non-chart object against
		/// the slide dimensions. It is only meaningful when that flag is set.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT_V20		= "ppncnesp";

		/// <summary>Defines whether the non-chart should refresh with persisted size or not.</summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_NON_CHART_REFRESH_USING_PERSISTED_SIZE_V20	= "ppncrups";

		// Defines where the object should be located on the slide.
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_HORIZONTAL_FROM_V20					= "ppphf";
		/// <summary>
		/// Horizontal offset from the reference given by "ppphf". It is read in the unit stored
		/// under "ppphosu".
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_HORIZONTAL_OFFSET_V20				= "pppho";
		/// <summary>
		/// Unit for the horizontal offset. It is stored apart from the offset so the number keeps
		/// its meaning when read back.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_HORIZONTAL_OFFSET_SIZE_UNIT_V20		= "ppphosu";
		/// <summary>
		/// Vertical reference point for placing the object on the slide. It works in the same way
		/// as "ppphf".
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_VERTICAL_FROM_V20					= "pppvf";
		/// <summary>
		/// Vertical offset from the reference given by "pppvf". It is read in the unit stored under
		/// "pppvosu".
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_VERTICAL_OFFSET_V20					= "pppvo";
		/// <summary>
		/// Unit for the vertical offset.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_VERTICAL_OFFSET_SIZE_UNIT_V20		= "pppvosu";
		/// <summary>
		/// Whether a refresh puts the object back at the saved location.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_REFRESH_USING_PERSISTED_LOCATION_V20	= "ppprupl";
		/// <summary>
		/// Whether the object is centered on the slide.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_POWERPOINT_POSITION_CENTER_ON_SLIDE_V20					= "pppcos";

		#endregion

		#endregion

		#region Word specific persistence

		/// <summary>Defines the Word specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_WORD_NODE_V6 							= "word";

		/// <summary>Defines the primary object specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_WORD_PRIMARY_OBJECT_NODE_V6 			= "wpo";

		/// <summary>Defines the secondary table specific persistence node schema.</summary>
		internal const string PERSISTENCE_XML_WORD_SECONDARY_DATA_OBJECT_NODE_V6 	= "wsdo";

		/// <summary>Attribute name used to denote the shape name in Word.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_SHAPE_NAME					= "son";

		/// <summary>Attribute name used to denote the primary object paste type.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_PASTETYPE_V3				= "wpt";

		/// <summary>Attribute name used to denote the primary object paste height.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_PASTEHEIGHT_V6				= "wph";

		/// <summary>Attribute name used to denote the primary object paste width.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_PASTEWIDTH_V6				= "wpw";

		/// <summary>Attribute name used to denote the primary object left position.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_POSITIONLEFT_V6				= "wleft";

		/// <summary>Attribute name used to denote the primary object top position.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_POSITIONTOP_V6				= "wtop";

		#region Attributes for exporting charts v20 and higher

		// Attribute name used to denote the size option when exporting a chart to the Word print layout page.
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_OPTION_V20							= "wco";

		/// <summary>Defines the width ratio to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_WIDTH_RATIO_V20						= "wcwr";

		/// <summary>Defines the height ratio to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_HEIGHT_RATIO_V20						= "wchr";

		/// <summary>Defines whether the chart's aspect ratio is locked.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_LOCK_ASPECT_RATIO_V20					= "wclar";

		/// <summary>Defines the width (in points) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_FIXED_WIDTH_V20						= "wcfw";

		/// <summary>Defines the height (in points) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_FIXED_HEIGHT_V20						= "wcfh";

		/// <summary>Defines the unit for the width/height (inches/cm) to use when exporting a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_FIXED_SIZE_UNIT_V20					= "wcfsu";

		// Attribute name used to denote whether the print layout page should not exceed the dimensions of the Word print layout page when exporting as a chart.
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_NOT_EXCEED_PAGE_V20					= "wcnep";
		/// <summary>
		/// Percentage used together with the "wcnep" flag that limits a chart against the Word page
		/// dimensions.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_NOT_EXCEED_PAGE_PERCENT_V20			= "wcnepp";

		/// <summary>Defines whether the chart should refresh with persisted size or not.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_CHART_REFRESH_USING_PERSISTED_SIZE_V20		= "wcrups";

		// Attribute name used to denote the size option when exporting anything besides a chart to the Word print layout page.
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_OPTION_V20								= "wnco";

		/// <summary>Defines the width ratio to use when exporting anything besides a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_WIDTH_RATIO_V20							= "wncwr";

		/// <summary>Defines the height ratio to use when exporting anything besides a chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_HEIGHT_RATIO_V20							= "wnchr";

		/// <summary>Defines whether the non-chart's aspect ratio is locked.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_LOCK_ASPECT_RATIO_V20						= "wnclar";

		/// <summary>Defines the width (in points) to use when exporting the non-chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_FIXED_WIDTH_V20							= "wncfw";

		/// <summary>Defines the height (in points) to use when exporting the non-chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_FIXED_HEIGHT_V20						= "wncfh";

		/// <summary>Defines the unit for the width/height (inches/cm) to use when exporting the non-chart.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_FIXED_SIZE_UNIT_V20						= "wncfsu";

		// Attribute name used to denote whether the print layout page should not exceed the dimensions of the Word print layout page when exporting something besides a chart.
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_NOT_EXCEED_PAGE_V20						= "wncnep";
		/// <summary>
		/// Percentage used together with the "wncnep" flag that limits a non-chart object against
		/// the Word page dimensions.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_NOT_EXCEED_PAGE_PERCENT_V20				= "wncnepp";

		/// <summary>Defines whether the non-chart should refresh with persisted size or not.</summary>
		internal const string PERSISTENCE_XML_ATTR_WORD_NON_CHART_REFRESH_USING_PERSISTED_SIZE_V20			= "wncrups";

		#endregion

		#endregion

		#region Attribute Values

		/// <summary>Attribute value used to indicate that the origin of the Intelligence object is from Access.</summary>
		internal const string PERSISTENCE_XML_ATTR_VALUE_OFFICE_APP_ACCESS 		= "a";

		/// <summary>Attribute value used to indicate that the origin of the Intelligence object is from Excel.</summary>
		internal const string PERSISTENCE_XML_ATTR_VALUE_OFFICE_APP_EXCEL 		= "e";

		/// <summary>Attribute value used to indicate that the origin of the Intelligence object is from PowerPoint.</summary>
		internal const string PERSISTENCE_XML_ATTR_VALUE_OFFICE_APP_POWERPOINT 	= "p";

		/// <summary>Attribute value used to indicate that the origin of the Intelligence object is from Word.</summary>
		internal const string PERSISTENCE_XML_ATTR_VALUE_OFFICE_APP_WORD		= "w";

		#endregion

		#region Deprecated attributes

		/// <summary>Attribute name used to denote the page by rank. [deprecated]</summary>
		internal const string PERSISTENCE_XML_ATTR_RANK_V14                     = "rank";

		/// <summary>Attribute name used to denote the display status of the rank column. [deprecated]</summary>
		internal const string PERSISTENCE_XML_ATTR_DISPLAY_STATUS_V14           = "ds";

		#endregion
	}
}
