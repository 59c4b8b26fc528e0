/*
 * Integer identifiers for background, pattern, gradient and bounding-box fill settings; FILL_TYPE,
 * at 10002, lies outside the others' 561–601 range.
 */
namespace BelraBex.DataHelpers
{
	internal struct FillConstants
	{
		public const int CHART_DISPLAY_TRANSPARENT_BACKGROUND = 563;
		public const int PATTERN_BACKGROUND_COLOR = 561;
		public const int BACKGROUND_COLOR = 564;
		public const int FILL_TYPE = 10002;
		public const int GRADIENT_FILL_DETAILS = 567;
		public const int BOUNDING_BOX = 601;
		public const int BACKGROUND_PATTERN = 566;
	}
}
