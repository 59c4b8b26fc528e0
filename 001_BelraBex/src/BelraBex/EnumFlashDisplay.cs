namespace BelraBex
{
	#region EnumFlashDisplay
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("2BEE1CC2-0E33-483d-BF94-C1184759E11F")]
	public enum EnumFlashDisplay
	{
		/// <summary>
		/// Starts at 1, so a default value of 0 matches no member.
		/// </summary>
		DISPLAY_DEFAULT = 1,
		ALWAYS_DISPLAY_FLASH = 2,
		NEVER_DISPLAY_FLASH = 3
	}
	#endregion
}
