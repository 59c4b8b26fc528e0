namespace BelraBex
{
	#region EnumMOIFunctionType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("73784198-FA57-3043-8894-D9D7568C8BFE")]
	public enum EnumMOIFunctionType
	{
		/// <summary>
		/// Zero is MetricValue, so a default-initialized value selects it.
		/// </summary>
		MOIFunctionMetricValue = 0,
		MOIFunctionRank = 1,
		MOIFunctionPercent = 2
	}
	#endregion
}
