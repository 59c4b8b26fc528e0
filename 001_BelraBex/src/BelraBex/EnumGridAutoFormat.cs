namespace BelraBex
{
	#region EnumGridAutoFormat
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("A02B6F22-DF29-45ef-9668-EDE51B6DF300")]
	public enum EnumGridAutoFormat
	{
		/// <summary>
		/// Only this value is explicit. The rest count up by one, so SIMPLE is 16 and NONE is 17.
		/// </summary>
		GRID_AUTOFORMAT_CLASSIC_1 = 1,
		GRID_AUTOFORMAT_CLASSIC_2,
		GRID_AUTOFORMAT_CLASSIC_3,
		GRID_AUTOFORMAT_ACCOUNTING_1,
		GRID_AUTOFORMAT_ACCOUNTING_2,
		GRID_AUTOFORMAT_ACCOUNTING_3,
		GRID_AUTOFORMAT_ACCOUNTING_4,
		GRID_AUTOFORMAT_COLORFUL_1,
		GRID_AUTOFORMAT_COLORFUL_2,
		GRID_AUTOFORMAT_COLORFUL_3,
		GRID_AUTOFORMAT_LIST_1,
		GRID_AUTOFORMAT_LIST_2,
		GRID_AUTOFORMAT_LIST_3,
		GRID_AUTOFORMAT_3D_EFFECT_1,
		GRID_AUTOFORMAT_3D_EFFECT_2,
		GRID_AUTOFORMAT_SIMPLE,
		GRID_AUTOFORMAT_NONE
	}
	#endregion
}
