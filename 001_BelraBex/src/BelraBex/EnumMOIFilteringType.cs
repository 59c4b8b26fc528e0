namespace BelraBex
{
	#region EnumMOIFilteringType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("DAAD6319-9749-3DAE-9A9F-6B666B29182A")]
	public enum EnumMOIFilteringType
	{
		/// <summary>
		/// Reserved takes 0, so a default-initialized value reads as Reserved rather than Apply.
		/// </summary>
		MOIFilteringTypeReserved = 0,
		MOIFilteringTypeApply = 1,
		MOIFilteringTypeAbsolute = 2,
		MOIFilteringTypeIgnore = 3,
		MOIFilteringTypeNone = 4
	}
	#endregion
}
