namespace BelraBex
{
	#region EnumMOIExecutionType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("6272D13C-5228-3A40-B54B-EA6D611EBC9A")]
	public enum EnumMOIExecutionType
	{
		/// <summary>
		/// Zero is MOIXml, so a default-initialized value selects XML.
		/// </summary>
		MOIXml = 0,
		MOIHtml = 1,
		MOIRSXML = 2,
		MOIRSObject = 3,
		MOICsv = 4,
		MOIFlash = 5,
		MOIPDF = 6,
		MOIOOXML = 7
	}
	#endregion
}
