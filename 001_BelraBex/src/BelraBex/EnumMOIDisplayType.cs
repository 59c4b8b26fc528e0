namespace BelraBex
{
	#region EnumMOIDisplayType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("391456BB-C0E6-391A-9AB7-674F47CD6923")]
	public enum EnumMOIDisplayType
	{
		/// <summary>
		/// Pivot charts 2 to 9 and plain charts 10 to 17 share one order. A plain chart is its
		/// pivot counterpart plus 8, for example PivotChartPie 5 and ChartPie 13.
		/// </summary>
		MOIDisplayGrid = 0,
		MOIDisplayPivotTable = 1,
		MOIDisplayPivotChartColumn = 2,
		MOIDisplayPivotChartBar = 3,
		MOIDisplayPivotChartLine = 4,
		MOIDisplayPivotChartPie = 5,
		MOIDisplayPivotChartColumn3D = 6,
		MOIDisplayPivotChartBar3D = 7,
		MOIDisplayPivotChartLine3D = 8,
		MOIDisplayPivotChartPie3D = 9,
		MOIDisplayChartColumn = 10,
		MOIDisplayChartBar = 11,
		MOIDisplayChartLine = 12,
		MOIDisplayChartPie = 13,
		MOIDisplayChartColumn3D = 14,
		MOIDisplayChartBar3D = 15,
		MOIDisplayChartLine3D = 16,
		MOIDisplayChartPie3D = 17,
		MOIDisplayGridFlattened = 18,
		MOIDisplayDefault = 19,
		MOIDisplayQuickGrid = 20,
		MOIDisplayOutline = 21,
		MOIDisplayFlash = 22,
		MOIDisplayCustomFlash = 23
	}
	#endregion
}
