namespace BelraBex
{
	/// <summary>
	///  Constants to define the components being logged
	/// </summary>
	internal struct LoggerComponent
	{
		/// <summary>
		/// These strings are written into log entries, so renaming one changes what existing log
		/// readers match on.
		/// </summary>
		public const string COMPONENT_SESSION			= "Session";
		public const string COMPONENT_EXECUTION			= "Execution";
		public const string COMPONENT_DISPLAY			= "Display";
		public const string COMPONENT_REFRESH			= "Refresh";
		public const string COMPONENT_PERSISTENCE		= "Persistence";
		public const string COMPONENT_API				= "API";
		public const string COMPONENT_GUI				= "GUI";
		public const string COMPONENT_PROMPT			= "Prompt";
		public const string COMPONENT_MICROSOFT_OFFICE	= "Office";
		public const string COMPONENT_SMART_TAG			= "Smart Tag";
		public const string COMPONENT_WEB_SERVICES		= "Web Services";
		public const string COMPONENT_MISC				= "Miscellaneous";
	}

	/// <summary>
	/// Constants to be used in the event field
	/// </summary>
	internal struct LoggerEvent
	{
		public const string EVENT_WARNING				= "Warning";
		public const string EVENT_ERROR					= "Error";
		public const string EVENT_FATAL				    = "Fatal";
		public const string EVENT_DEBUG				    = "Debug";
		public const string EVENT_SECURITY				= "Security";
		public const string EVENT_PROFILE				= "Profile";
		public const string EVENT_INFO					= "Information";
		public const string EVENT_I18N                  = "International";
	}

	/// <summary>
	/// Constants associated with XML log files
	/// </summary>
	internal struct LoggerXML
	{
		public const string LOG_XML_XML_VERSION			= "<?xml version=\"1.0\"?>";
		/// <summary>
		/// {0} is filled with the stylesheet href by string formatting.
		/// </summary>
		public const string LOG_XML_STYLESHEET      	= "<?xml-stylesheet type=\"text/xsl\" href=\"{0}\"?>";
		/// <summary>
		/// The short element and attribute names keep each log line small; anything parsing the
		/// logs depends on them.
		/// </summary>
		public const string LOG_XML_ROOT				= "mi";
		public const string LOG_XML_NODE_LOG_INFO		= "li";
		public const string LOG_XML_ATTR_VERSION		= "ver";
		public const string LOG_XML_ATTR_TIME_STAMP		= "ts";
		public const string LOG_XML_ATTR_COMPONENT		= "cmp";
		public const string LOG_XML_ATTR_METHOD			= "mth";
		public const string LOG_XML_ATTR_EVENT			= "evt";
		public const string LOG_XML_ATTR_ID				= "id";
		public const string LOG_XML_ATTR_MEMORY_TOTAL   = "mem";
		public const string LOG_XML_ATTR_MEMORY_G0		= "g0";
		public const string LOG_XML_ATTR_MEMORY_G1		= "g1";
		public const string LOG_XML_ATTR_MEMORY_G2		= "g2";
		public const string LOG_XML_ATTR_MEMORY_LOH     = "loh";

		/// <summary>
		/// Log format version, written to the "ver" attribute; raise it when the XML layout
		/// changes.
		/// </summary>
		public const int LOG_XML_VERSION				= 3;
	}

	/// <summary>
	/// Component names for the log entry's component field.
	/// </summary>
	internal struct EnumLogCategory
	{
		public const string DISPLAY		= LoggerComponent.COMPONENT_DISPLAY;
		public const string EXECUTION	= LoggerComponent.COMPONENT_EXECUTION;
		public const string MISC		= LoggerComponent.COMPONENT_MISC;
		public const string SESSION		= LoggerComponent.COMPONENT_SESSION;
	}

	/// <summary>
	/// Event names for the log entry's event field.
	/// </summary>
	internal struct EnumLogSubCategory
	{
		public const string ERROR		= LoggerEvent.EVENT_ERROR;
		public const string INFORMATION	= LoggerEvent.EVENT_INFO;
		public const string PROFILE		= LoggerEvent.EVENT_PROFILE;
		public const string SECURITY	= LoggerEvent.EVENT_SECURITY;
	}

	/// <summary>
	/// Event names for the log entry's event field.
	/// </summary>
	internal struct EnumLoggerLevel
	{
		public const string LOGGER_LEVEL_DEBUG	= LoggerEvent.EVENT_DEBUG;
		public const string LOGGER_LEVEL_ERROR	= LoggerEvent.EVENT_ERROR;
	}

	/// <summary>
	/// Component names for the log entry's component field.
	/// </summary>
	internal struct EnumLoggerCategory
	{
		public const string LOGGER_CATEGORY_DISPLAY			= LoggerComponent.COMPONENT_DISPLAY;
		public const string LOGGER_CATEGORY_MISCELLANEOUS	= LoggerComponent.COMPONENT_MISC;
		public const string LOGGER_CATEGORY_OFFICE			= LoggerComponent.COMPONENT_MICROSOFT_OFFICE;
		public const string LOGGER_CATEGORY_PERSISTENCE		= LoggerComponent.COMPONENT_PERSISTENCE;
	}

	/// <summary>
	/// Event names for the log entry's event field.
	/// </summary>
	internal struct LoggingLevelKeys
	{
		public const string LOGGING_LEVEL_COMMENT_STRING_ERROR			= LoggerEvent.EVENT_ERROR;
		public const string LOGGING_LEVEL_COMMENT_STRING_INFORMATION	= LoggerEvent.EVENT_INFO;
	}

	/// <summary>
	/// Component and event names for the log entry's component and event fields.
	/// </summary>
	internal struct EnumLogLevel
	{
		public const string Display			= LoggerComponent.COMPONENT_DISPLAY;
		public const string Error			= LoggerEvent.EVENT_ERROR;
		public const string Miscellaneous	= LoggerComponent.COMPONENT_MISC;
	}

	/// <summary>
	/// Component names for the log entry's component field.
	/// </summary>
	internal struct LogCategory
	{
		public const string Miscellaneous	= LoggerComponent.COMPONENT_MISC;
	}

	/// <summary>
	/// Event names for the log entry's event field.
	/// </summary>
	internal struct LogLevel
	{
		public const string Error	= LoggerEvent.EVENT_ERROR;
	}
}
