/*
 * Element and attribute names plus a layout version for smart-tag XML, exposed to COM as a public
 * struct of constants. The root "mi" and the XML declaration match LoggerXML. "li" means a log
 * node there but the login attribute here, so the constant's struct, not its text, gives its
 * meaning.
 */
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// XML Constants to be used in the Smart Tags.
	/// </summary>
	[GuidAttribute ( "8F937CD4-F3DF-3AB2-98D0-EBC1CA787277" )]
	public struct SmartTagXML
	{
		public const string SMART_TAG_XML_XML_VERSION	= "<?xml version=\"1.0\"?>";
		public const string SMART_TAG_XML_ROOT			= "mi";
		public const string SMART_TAG_XML_NODE_REPORT_INFO = "ri";
		public const string SMART_TAG_XML_NODE_PROJECT_INFO = "pi";
		public const string SMART_TAG_XML_NODE_DOCUMENT_INFO = "di";
		public const string SMART_TAG_XML_NODE_HTML_DOCUMENT_INFO = "hi";
		public const string SMART_TAG_XML_ATTR_VERSION	= "ver";
		public const string SMART_TAG_XML_ATTR_NAME		= "name";
		public const string SMART_TAG_XML_ATTR_ID		= "id";
		public const string SMART_TAG_XML_ATTR_PROJECT_SOURCE = "ps";
		public const string SMART_TAG_XML_ATTR_SERVER	= "srv";
		public const string SMART_TAG_XML_ATTR_PROJECT	= "prj";
		public const string SMART_TAG_XML_ATTR_PROJECT_ID	= "prjID";
		public const string SMART_TAG_XML_ATTR_LOGIN_ID	= "li";
		public const string SMART_TAG_XML_ATTR_AUTH_MODE = "am";
		public const string SMART_TAG_XML_ATTR_ALIAS	= "alias";
		public const string SMART_TAG_XML_ATTR_REGULAR_EXPRESSION = "regex";

		/// <summary>
		/// Version of this element layout, separate from the "1.0" inside the XML declaration.
		/// </summary>
		public const int SMART_TAG_XML_VERSION			= 1;
	}
}
