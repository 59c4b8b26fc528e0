/*
 * Integer identifiers for the series color and legend position settings.
 */
namespace BelraBex.DataHelpers
{
	internal struct LegendConstants
	{
		public const int SERIES_COLOR = 556;
		public const int LEGEND_POSITION = 644;
	}
}
