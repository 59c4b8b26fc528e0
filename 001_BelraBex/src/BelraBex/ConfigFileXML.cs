/*
 * Element and attribute names for an XML configuration file, kept as constants so every reader and
 * writer of that file spells each name the same way.
 */
namespace BelraBex
{
	#region ConfigFileXML
	internal struct ConfigFileXML
	{
		/// <summary>
		/// The whole XML declaration line, written as a literal string.
		/// </summary>
		public const string CONFIG_FILE_XML_VERSION = "<?xml version=\"1.0\"?>";
		/// <summary>
		/// Name of the root element that encloses every other node.
		/// </summary>
		public const string CONFIG_FILE_XML_ROOT = "configuration";

		// Node names
		public const string CONFIG_FILE_XML_NODE_APP_SETTINGS = "appSettings";
		public const string CONFIG_FILE_XML_NODE_RESTRICTIONS = "restrictions";
		public const string CONFIG_FILE_XML_NODE_MACHINE = "machine";
		public const string CONFIG_FILE_XML_NODE_HOST = "host";
		public const string CONFIG_FILE_XML_NODE_IP = "ip";
		public const string CONFIG_FILE_XML_NODE_USER = "user";
		public const string CONFIG_FILE_XML_NODE_RESTRICTION = "restriction";
		public const string CONFIG_FILE_XML_NODE_ADD = "add";
		// Attribute names
		public const string CONFIG_FILE_XML_ATTR_KEY = "key";
		public const string CONFIG_FILE_XML_ATTR_VALUE = "value";
		public const string CONFIG_FILE_XML_ATTR_ENABLE = "enable";
		public const string CONFIG_FILE_XML_ATTR_OVERRIDE = "override";
		/// <summary>
		/// The stored name is just id, even though the identifier mentions restriction.
		/// </summary>
		public const string CONFIG_FILE_XML_ATTR_RESTRICTION_ID = "id";
	}
	#endregion
}
