using System.Xml;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Stub presentation information that writes nothing to XML and always reports a successful
	/// load.
	/// </summary>
	internal class PresentationAccess : PresentationInformation
	{
		internal PresentationAccess()
		{
		}
		
		internal override void BuildXML(XmlNode parentXMLNode)
		{
			// Description:  Nothing can currently be built into XML.
		}
		
		internal override bool LoadFromXML(XmlNode parentXmlNode)
		{
			return true;
		}
	}
}
