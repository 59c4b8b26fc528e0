using System;

namespace XmlProcessing
{
	/// <summary>
	/// Values of the grid XML.
	/// </summary>
	internal class EVRELORGridXML
	{
		/// <summary>
		/// Display data types of grid cells; an e-mail address (6, the display mode the report
		/// XML renderer writes as a mailto link) is linked with "mailto:" in front.
		/// </summary>
		internal enum EVRELORGridDataType
		{
			EVRELOR_GRID_DATA_EMAIL = 6
		}
	}
}
