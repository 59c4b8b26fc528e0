namespace BelraBex
{
	#region EnumGridFormatComponents
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("D9DF0962-2BAA-4b12-83D4-5F95EE4C3BAF")]
	public enum EnumGridFormatComponents
	{
		/// <summary>
		/// Powers of two, so components can be OR-ed together; all six together make 63.
		/// </summary>
		GRID_FORMAT_COMPONENT_NUMBER = 1,
		GRID_FORMAT_COMPONENT_BORDER = 2,
		GRID_FORMAT_COMPONENT_FONT = 4,
		GRID_FORMAT_COMPONENT_PATTERNS = 8,
		GRID_FORMAT_COMPONENT_ALIGNMENT = 16,
		GRID_FORMAT_COMPONENT_WIDTH_HEIGHT = 32
	}
	#endregion
}
