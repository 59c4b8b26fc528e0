using System;

namespace OfficeAdapters
{
	/// <summary>
	/// Holds the names used for the report location node and its children: connection information,
	/// page-by selections, blocks, shapes, queries, visualization and prompt answers. Several
	/// values repeat names from PersistenceXML ("name", "id", "rows" and others), and both must
	/// stay equal for the same attribute to be found. Element names such as "pg" serve two
	/// constants at once, so parsing must tell them apart by their place in the tree.
	/// </summary>
	internal struct ReportLocationPersistenceXML
	{
		/// <summary>Defines the report source location persistence node schema.</summary>
		internal const string PERSISTENCE_XML_RS_LOCATION_NODE_V6                    = "rsloc";

		/// <summary>Defines the report location persistence node schema.</summary>
		internal const string PERSISTENCE_XML_REPORT_LOCATION_NODE_V6 				= "rptloc";

		// Defines the report instance persistence node schema.
		internal const string PERSISTENCE_XML_REPORT_INSTANCE_NODE 					= "ri";

		/// <summary>Attribute name used to denote the name of the object.</summary>
		internal const string PERSISTENCE_XML_ATTR_NAME								= "name";

		/// <summary>Attribute name used to denote the ID of the object.</summary>
		internal const string PERSISTENCE_XML_ATTR_ID									= "id";

		/// <summary>Attribute name used to denote the path to Intelligence map or report in Repository</summary>
		internal const string PERSISTENCE_XML_ATTR_PATH_V3							= "path";

		/// <summary>Attribute name used to denote whether the visualization type is Flash.</summary>
		internal const string PERSISTENCE_XML_ATTR_IS_CUSTOM_FLASH_ENABLED_V19	= "cf";

		/// <summary>Attribute name used to denote the maximum number of rows for fetching data from the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_ROWS 								= "rows";

		/// <summary>Attribute name used to denote the maximum number of columns for fetching data from the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_COLUMNS								= "cols";

		// Defines the connect information persistence node schema.
		internal const string PERSISTENCE_XML_CONNECT_NODE							= "ci";

		/// <summary>Attribute name used to denote the project source.</summary>
		internal const string PERSISTENCE_XML_ATTR_PROJECT_SOURCE						= "ps";

		/// <summary>Attribute name used to denote the server associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_SERVER 							= "srv";

		/// <summary>Attribute name used to denote the project associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_PROJECT 							= "prj";

		/// <summary>Attribute name used to denote the project id associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_PROJECT_ID_V19                   = "prjid";

		/// <summary>Attribute name used to denote the login associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_LOGIN_ID							= "li";

		/// <summary>Attribute name used to denote the authentication mode associated with the Intelligence map or report.</summary>
		internal const string PERSISTENCE_XML_ATTR_AUTH_MODE 							= "am";

		// Defines the last update time for report instance persistence node schema.
		internal const string PERSISTENCE_XML_REPORT_LAST_UPDATE_NODE					= "lu";

		/// <summary>Attribute name used to denote the time stamp when the Intelligence data is persisted.</summary>
		internal const string PERSISTENCE_XML_ATTR_UPDATE_TIME							= "ut";

		/// <summary>
		/// Attribute name used to denote the session id.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_SESSION_ID							= "si"; 

		/// <summary>
		/// This attribute name is case sensitive in XML, so it must be written exactly as given.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_MESSAGE_ID							= "msgID"; // Error Notification message id

		/// <summary>Attribute name used to denote whether the xml contains prompt.</summary>
		internal const string PERSISTENCE_XML_HASPROMPT_ATTR_V12                      = "prompt";

		/// <summary>Attribute name used to denote whether the xml contains page by element.</summary>
		internal const string PERSISTENCE_XML_HASPAGEBY_ATTR_V11                      = "hasPG";

		// Defines the page by selections persistence node schema.
		internal const string PERSISTENCE_XML_PAGES_NODE_V6							= "pgs";

		/// <summary>Attribute name used to denote the page by numbers.</summary>
		internal const string PERSISTENCE_XML_ATTR_PAGES_V6                           = "pages";

		// Defines the page by element persistence node schema.
		internal const string PERSISTENCE_XML_PAGE_NODE_V6							= "pg";

		// Defines the page by element persistence node schema.
		internal const string PERSISTENCE_XML_PAGESPEC_NODE_V6						= "pg";

		// Defines the attribute element object persistence node schema.
		internal const string PERSISTENCE_XML_ATTRELEMENT_NODE_V6						= "attEl";

		/// <summary>Attribute name used to denote the name of the attribute element.</summary>
		internal const string PERSISTENCE_XML_ATTR_ATTRELEMENTNAME_V6					= "aen";

		/// <summary>Attribute name used to denote the display (long) name of the attribute element.</summary>
		internal const string PERSISTENCE_XML_ATTR_ATTRELEMENTDISPLAYNAME_V6			= "aedn";

		/// <summary>Attribute name used to denote the unique guid of the attribute element.</summary>
		internal const string PERSISTENCE_XML_ATTR_ATTRELEMENTID_V6					= "aeid";

		// Defines the block persistence node schema.
		internal const string PERSISTENCE_XML_BLOCKS_NODE_V6							= "bls";

		// Defines the block persistence node schema.
		internal const string PERSISTENCE_XML_BLOCK_NODE_V6							= "bl";

		/// <summary>Attribute name used to denote the start row.</summary>
		internal const string PERSISTENCE_XML_ATTR_STARTROW_V6						= "sr";

		/// <summary>Attribute name used to denote the start column.</summary>
		internal const string PERSISTENCE_XML_ATTR_STARTCOL_V6						= "sc";

		/// <summary>Attribute name used to denote the number of retrieved columns.</summary>
		internal const string PERSISTENCE_XML_ATTR_NUMRETRIEVEDCOLS_V6				= "nrc";

		/// <summary>Attribute name used to denote the number of retrieved rows.</summary>
		internal const string PERSISTENCE_XML_ATTR_NUMRETRIEVEDROWS_V6				= "nrr";

		/// <summary>Attribute name used to denote the position id.</summary>
		internal const string PERSISTENCE_XML_ATTR_POSITIONID_V6						= "posid";

		/// <summary>Attribute name used to denote the total number of rows fetched.</summary>
		internal const string PERSISTENCE_XML_ATTR_ROWSFETCHED_V6						= "rfetch";

		/// <summary>Attribute name used to denote the total number of columns fetched.</summary>
		internal const string PERSISTENCE_XML_ATTR_COLUMNSFETCHED_V6					= "cfetch";

		// Defines the shape persistence node schema.
		internal const string PERSISTENCE_XML_SHAPES_NODE_V14							= "shapes";

		// Defines the shape persistence node schema.
		internal const string PERSISTENCE_XML_SHAPE_NODE_V14							= "shape";

		/// <summary>Defines the report query strings persisted for report building.</summary> 
		internal const string PERSISTENCE_XML_REPORT_QUERY_STRINGS_NODE_V15          = "sqls";

		// Defines the report query string persisted for report building.
		internal const string PERSISTENCE_XML_REPORT_QUERY_STRING_NODE_V15            = "sql";

		/// <summary>Attribute name used to denote the MDX query string.</summary>
		internal const string PERSISTENCE_XML_ATTR_QUERY_STRING_MDX_V15              = "mdx";

		/// <summary>
		/// Flag for whether Flash is enabled on the saved report.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_ENABLED_V17					= "fe";

		/// <summary>
		/// Flag for whether the visualization is enabled.
		/// </summary>
		internal const string PERSISTENCE_XML_VISUALIZATION_ENABLED_V19			= "ve";

		/// <summary>
		/// Visualization view mode.
		/// </summary>
		internal const string PERSISTENCE_XML_VISUALIZATION_VIEWMODE_V19			= "vm";

		/// <summary>
		/// Height of the Flash display.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_HEIGHT_V17					= "fh";

		/// <summary>
		/// Width of the Flash display.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_WIDTH_V17						= "fw";

		/// <summary>
		/// Path to the Flash control.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_CONTROL_PATH_V17				= "flashpth";

		/// <summary>
		/// Path to the Flash image.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_IMAGE_PATH_V17					= "fimagepth";

		/// <summary>
		/// Name of the SWF file.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_SWF_NAME_V17					= "swfn";

		/// <summary>
		/// Path to the Flash data.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_DATA_PATH_V17					= "datap";

		/// <summary>
		/// Name of the Flash data.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_DATA_NAME_V17					= "dn";

		/// <summary>
		/// Name of the Flash definition.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_DEFN_NAME_V17					= "rn";

		/// <summary>
		/// Name of the asset map.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_ASSET_MAP_NAME_V17			= "amap";

		/// <summary>
		/// Name of the Flash localization.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_LOCALIZATION_NAME_V17			= "flocal";

		/// <summary>
		/// Variables passed to Flash.
		/// </summary>
		internal const string PERSISTENCE_XML_FLASH_VARS_V18						= "fvars";

		/// <summary>
		/// Container node for the saved prompt answers.
		/// </summary>
		internal const string PERSISTENCE_XML_PROMPT_ANSWERS_NODE_V19				= "ans";

		/// <summary>
		/// A single prompt answer node inside "ans".
		/// </summary>
		internal const string PERSISTENCE_XML_PROMPT_ANSWER_NODE_V19				= "pan";

		/// <summary>
		/// Key of the prompt that an answer belongs to.
		/// </summary>
		internal const string PERSISTENCE_XML_PROMPT_KEY_V19						= "pk";

		/// <summary>
		/// Guid of the prompt answer.
		/// </summary>
		internal const string PERSISTENCE_XML_PROMPT_ANSWER_GUID_V19				= "aid";

		/// <summary>
		/// The selected visualization.
		/// </summary>
		internal const string PERSISTENCE_XML_SELECTED_VISUALIZATION_V19			= "vis";

		/// <summary>
		/// Display name of the selected visualization.
		/// </summary>
		internal const string PERSISTENCE_XML_ATTR_SELECTED_VIS_DISPLAY_NAME_V19	= "dvis";
	}
}
