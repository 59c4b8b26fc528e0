namespace BelraBex
{
	#region EnumApplyRowHeights
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("B6A1C726-28CB-4c99-9556-84F4A7CC70E5")]
	public enum EnumApplyRowHeights
	{
		/// <summary>
		/// Starts at 1, so a default-initialized value of 0 matches no member.
		/// </summary>
		APPLY_DEFINED_ROW_HEIGHT = 1,
		AUTOFIT_ROW_HEIGHTS = 2,
		DEFAULT_ROW_HEIGHTS = 3
	}
	#endregion
}
