using System.Xml.XPath;

namespace XmlProcessing
{
	/// <summary>
	/// Summary description for MSTRXMLRow.
	/// </summary>
	internal class MSTRXMLRow
	{
		/// <summary>
		/// Has no members.
		/// </summary>
		internal MSTRXMLRow()
		{
		}
	}
}
