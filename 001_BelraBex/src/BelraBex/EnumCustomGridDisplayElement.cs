/*
 * Names grid parts with distinct bit values, so they combine with OR.
 */
namespace BelraBex
{
	#region EnumCustomGridDisplayElement
	public enum EnumCustomGridDisplayElement
	{
		DISPLAY_TITLES = 1,
		DISPLAY_COLUMNHEADERS = 2,
		DISPLAY_ROWHEADERS = 4,
		DISPLAY_DATA = 8
	}
	#endregion
}
