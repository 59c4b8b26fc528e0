namespace BelraBex
{
	#region EnumFlashRetrieval
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("E6DF81E7-B372-400c-ACB9-D7881C60E7B1")]
	public enum EnumFlashRetrieval
	{
		/// <summary>
		/// Starts at 1, so a default-initialized value of 0 matches no member.
		/// </summary>
		FLASH_RETRIEVAL_NO = 1,
		FLASH_RETRIEVAL_YES = 2,
		FLASH_RETRIEVAL_IF_MISSING = 3
	}
	#endregion
}
