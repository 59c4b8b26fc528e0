namespace BelraBex
{
	#region EnumMOIPromptOutputLevel
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("7131B3BF-276D-4d16-BAFA-3FD96742A5A6")]
	public enum EnumMOIPromptOutputLevel
	{
		/// <summary>
		/// None is 0, so a default-initialized value means no output level.
		/// </summary>
		MOIOutputLevelNone = 0,
		MOIOutputLevelMetric = 1,
		MOIOutputLevelReport = 2,
		MOIOutputLevelAttribute = 3
	}
	#endregion
}
