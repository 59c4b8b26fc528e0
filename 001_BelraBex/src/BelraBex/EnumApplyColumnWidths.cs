namespace BelraBex
{
	#region EnumApplyColumnWidths
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("32988699-D6F2-4414-83A3-DB248B20566A")]
	public enum EnumApplyColumnWidths
	{
		/// <summary>
		/// Starts at 1, so a default-initialized value of 0 matches no member.
		/// </summary>
		APPLY_DEFINED_COLUMN_WIDTH = 1,
		AUTOFIT_COLUMN_WIDTHS = 2,
		DEFAULT_COLUMN_WIDTHS = 3
	}
	#endregion
}
