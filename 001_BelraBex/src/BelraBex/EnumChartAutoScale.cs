namespace BelraBex
{
	#region EnumChartAutoScale
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("6492664C-5C95-4d75-8C7C-8C174A0A3D81")]
	public enum EnumChartAutoScale
	{
		/// <summary>
		/// Starts at 1, so a default value of 0 matches no member.
		/// </summary>
		USE_CHART_DEFINITION = 1,
		NEVER_AUTOSCALE = 2,
		ALWAYS_AUTOSCALE = 3
	}
	#endregion
}
