/*
 * Integer identifiers for line color, pattern, width and marker settings; 2D and 3D marker shapes
 * use separate identifiers.
 */
namespace BelraBex.DataHelpers
{
internal struct LineConstants
	{
		public const int LINE_2D_MARKER_SHAPE = 60;
		public const int CHART_DISPLAY_LINE_CHART_MARKER_AND_LINE = 96;
		public const int LINE_3D_MARKER_SHAPE = 290;
		public const int CHART_DISPLAY_TRANSPARENT_FRAME_LINE = 587;
		public const int LINE_COLOR = 588;
		public const int LINE_PATTERN = 589;
        public const int LINE_WIDTH = 605;
	}
}
