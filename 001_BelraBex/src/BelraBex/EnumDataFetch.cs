namespace BelraBex
{
	#region EnumDataFetch
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("696833A5-68B8-4fbe-891A-1A53E94EBE53")]
	public enum EnumDataFetch
	{
		/// <summary>
		/// Starts at 1, so a default value of 0 matches no member.
		/// </summary>
		SMART_FETCH = 1,
		MANUAL_FETCH = 2,
		PREVIEW = 3
	}
	#endregion
}
