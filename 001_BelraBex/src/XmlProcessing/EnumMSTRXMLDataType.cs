using System;

namespace XmlProcessing
{
	/// <summary>
	/// Cell data types ("sm") of the report XML that carry a link, numbered after the plain data
	/// types of EVRELOROfficeXL.Constants.EnumMDataType (1 to 8). A simple URL is the link itself;
	/// an image URL and a hyperlink hold an HTML anchor whose text is shown and whose href is kept.
	/// </summary>
	internal enum EnumMSTRXMLDataType
	{
		HYPERLINK = 9,
		SIMPLE_URL = 10,
		SIMPLE_IMAGEURL = 11
	}
}
