/*
 * Groups integer identifiers and defaults for chart axes, 3D view, chart size and display toggles
 * into const-only structs, and declares enums for report sections, grid areas, layout order and
 * chart formatting codes. The structs hold no state; they only name values that callers compare
 * against. Most enum members carry explicit numbers, while the trendline and range-status enums
 * count up from 0. Some enums are single-bit flag sets and the rest are plain choices, so check
 * which kind an enum is before ORing its members together.
 */
using System;


namespace BelraBex.DataHelpers
{
	// Constants used in Axis processing
	internal struct AxisConstants
	{
		/// <summary>
		/// Title identifiers run value X, primary, secondary as 124–126, and the number formatting
		/// ones below keep the same order as 618–620.
		/// </summary>
		public const int CHART_DISPLAY_VALUEX_AXIS_TITLE = 124;
		public const int CHART_DISPLAY_PRIMARY_AXIS_TITLE = 125;
		public const int CHART_DISPLAY_SECONDARY_AXIS_TITLE = 126;
		
		public const int CATEGORY_SCALE_FREQUENCE = 87;
		public const int DEFAULT_SECONDARY_AXIS_COLOR = 0x00FF0000;
		
		public const int CHART_DISPLAY_VALUEX_NUMBER_FORMATTING = 618;
		public const int CHART_DISPLAY_PRIMARY_NUMBER_FORMATTING = 619;
		public const int CHART_DISPLAY_SECONDARY_NUMBER_FORMATTING = 620;
	}

		// Constants used in 3D process
	internal struct Chart3DConstants
	{
		public const int CHART_DIRECTION = 18;
		public const int CHART_USE_DEPTH = 21;
		public const int CHART_DEPTH = 20;
	}

    // Constants used in chart creation
	internal struct ChartConstants
	{
		public const int DEFAULT_CHART_HEIGHT = 400;
		public const int DEFAULT_CHART_WIDTH = 696;
		public const int DEFAULT_3D_ROTATION = 40;
		public const int DEFAULT_DEPTH_PERCENT = 300;
		public const int DEFAULT_AREA_DEPTH_PERCENT = 150;
		public const int DEFAULT_AREA_STACKED_DEPTH_PERCENT = 250;
		public const int DEFAULT_3D_ELEVATION = 5;
        public const int DEFAULT_3D_PERSPECTIVE = 0;
        public const int DEFAULT_3D_LEFT_ROTATION = 1;
        public const int DEFAULT_3D_RIGHT_ROTATION = 359;
        public const string GRADIENT_VALUE = "14";
	}

	internal struct DisplayConstants
	{
		public const int    CHART_DISPLAY_DATALABEL      =113;
		public const int    CHART_DATALABEL_POSITION     =66;
		public const int    CHART_DISPLAY_LEGEND         =116;
		public const int    CHART_DISPLAY_LEGEND_FRAME   =250;
		public const int    CHART_DISPLAY_FOOTNOTE       =596;
		public const int    CHART_DISPLAY_SUBTITLE       =597;
		public const int    CHART_DISPLAY_TITLE          =598;
		/// <summary>
		/// These two share the numbers of GraphObjectIDConstants.CHART_DISPLAY and
		/// CHART_ALL_TITLES, so an int alone does not show which group it belongs to.
		/// </summary>
		public const int	TITLE_STRING			    =9999;
		public const int	TITLE_MACRO				    =10001;
	}

	internal enum EnumDetailSections
	{
		REPORTDETAILS_PRE	= 0,
		PAGEDETAILS			= 1,
		REPORTDETAILS_POST	= 2
	}
	
	internal enum EnumGridSections
	{
		TITLE_AREA			= 0,
		ROWHEADERS_AREA		= 1,
		COLUMNHEADERS_AREA	= 2,
		DATA_AREA			= 3
	}

	// Enum for the layout data  --> Order in which it comes back from
	// EVRELOR.
	internal enum EnumLayoutType
	{
		/// <summary>
		/// Numbers 0–6 follow the arrival order of the layout data, and NOLAYOUT = 7 sits past
		/// them; renumbering any member breaks that match.
		/// </summary>
		COLUMNTITLES		= 0,
		ROWTITLES			= 1,
		COLUMNHEADERS		= 2,
		ROWHEADERS			= 3,
		PAGEHEADERS			= 4,
		PAGETITLES			= 5,
		METRICS             = 6,
		NOLAYOUT			= 7
	}

	internal enum EnumEVRELORGridLine
	{
		/// <summary>
		/// Each member is one bit, so options combine with OR: base line plus major gridline is 1 |
		/// 4 = 5. A mask tests a single option, e.g. 5 &amp; 2 = 0 means no labels.
		/// </summary>
		SHOW_AXIS_BASE_LINE			= 1,
		SHOW_AXIS_LABELS			= 2,
		SHOW_AXIS_MAJOR_GRIDLINE	= 4,
		SHOW_AXIS_MINOR_GRIDLINE	= 8,
		SHOW_AXIS_SUPER_GRIDLINE	= 16,
		/// <summary>
		/// 31 is 1 | 2 | 4 | 8 | 16, with every bit above set at once.
		/// </summary>
		SHOW_ALL					= 31
	}
	
	internal enum EnumEVRELORLegendPosition
	{
		/// <summary>
		/// Positions start at 1, so this enum's default value 0 matches no named position.
		/// </summary>
		LEGEND_LOCK_RIGHT		= 1,
		LEGEND_LOCK_LEFT		= 2,
		LEGEND_LOCK_BOTTOM		= 3
	}
	
	// Line Pattern definitions (EnumEVRELORLinePattern)
	internal enum EnumEVRELORLinePattern
	{
		/// <summary>
		/// Patterns run 0–15 without gaps; 0 is solid, which is also the enum's default value.
		/// </summary>
		LINEPAT_SOLID					= 0,
		LINEPAT_DASH					= 1,
		LINEPAT_DOT						= 2,
		LINEPAT_DOT_AND_DASH			= 3,
		LINEPAT_DASH_AND_TWO_DOTS		= 4,
		LINEPAT_MEDIUM_DASH				= 5,
		LINEPAT_SHORT_DASH				= 6,
		LINEPAT_LONGEST_DASH			= 7,
		LINEPAT_LONG_DOT				= 8,
		LINEPAT_DOT_DOT_DOT				= 9,
		LINEPAT_DASH_DASH_DOT			= 10,
		LINEPAT_DASH_DASH_DOT_DOT		= 11,
		LINEPAT_LONG_DASH_DOT			= 12,
		LINEPAT_LONG_DASH_DOT_DOT		= 13,
		LINEPAT_LONG_DASH_DASH_DOT		= 14,
		LINEPAT_LONG_DASH_DASH_DOT_DOT	= 15
	}
	
	// Marker Shape definitions (EnumEVRELORMarkerShape)
	internal enum EnumEVRELORMarkerShape
	{
		/// <summary>
		/// Shapes run 0–49 without gaps, and the default value 0 means no marker.
		/// </summary>
		MARKER_SHAPE_NO_MARKER			= 0,
		MARKER_SHAPE_RECECTANGLE		= 1,
		MARKER_SHAPE_STAR				= 2,
		MARKER_SHAPE_PLUS				= 3,
		MARKER_SHAPE_CIRCLE				= 4,
		MARKER_SHAPE_DIAMOND			= 5,
		MARKER_SHAPE_SPIKED_X			= 6,
		MARKER_SHAPE_PLAIN_X			= 7,
		MARKER_SHAPE_ISTRI1				= 8,
		MARKER_SHAPE_STAR_SKEWED		= 9,
		MARKER_SHAPE_FAT_PLUS			= 10,
		MARKER_SHAPE_STAR_90			= 11,
		MARKER_SHAPE_SOFT_X				= 12,
		MARKER_SHAPE_PIRATE_PLUS		= 13,
		MARKER_SHAPE_FAT_X				= 14,
		MARKER_SHAPE_CASTLE				= 15,
		MARKER_SHAPE_ISTRI2				= 16,
		MARKER_SHAPE_ISTRI3				= 17,
		MARKER_SHAPE_ISTRI4				= 18,
		MARKER_SHAPE_RTRI1				= 19,
		MARKER_SHAPE_RTRI2				= 20,
		MARKER_SHAPE_RTRI3				= 21,
		MARKER_SHAPE_RTRI4				= 22,
		MARKER_SHAPE_ELIPSE				= 23,
		MARKER_SHAPE_SQUARE				= 24,
		MARKER_SHAPE_HEXAGON			= 25,
		MARKER_SHAPE_PENTAGON			= 26,
		MARKER_SHAPE_HOUSE				= 27,
		MARKER_SHAPE_PENTAGRAM			= 28,
		MARKER_SHAPE_FONTMARKER			= 29,
		MARKER_SHAPE_BOXED_PLUS			= 30,
		MARKER_SHAPE_BOXEDX				= 31,
		MARKER_SHAPE_HOURGLASS			= 32,
		MARKER_SHAPE_HOURGLASS_TRANSPARENT	= 33,
		MARKER_SHAPE_VERTICAL_LINE		= 34,
		MARKER_SHAPE_HORIZONTAL_LINE	= 35,
		MARKER_SHAPE_ASTERISK			= 36,
		MARKER_SHAPE_STAR5				= 37,
		MARKER_SHAPE_STAR6				= 38,
		MARKER_SHAPE_STAR8				= 39,
		MARKER_SHAPE_BEVEL_BOX			= 40,
		MARKER_SHAPE_RESERVE_BEVEL_BOX	= 41,
		MARKER_SHAPE_SLIM_HORIZONTAL_LINE	= 42,
		MARKER_SHAPE_SLIM_VERTICAL_LINE		= 43,
		MARKER_SHAPE_SLIM_PLUS				= 44,
		MARKER_SHAPE_SLIM_BOX_PLUS			= 45,
		MARKER_SHAPE_SLIM_X					= 46,
		MARKER_SHAPE_SLIM_BOX_X				= 47,
		MARKER_SHAPE_ROTATED_HOUR_GLASS		= 48,
		MARKER_SHAPE_SMALL_BEVEL_BOX		= 49
	}

	// PieChartLabels definitions (EnumEVRELORPieChartLabels)
	internal enum EnumEVRELORPieChartLabels
	{
		/// <summary>
		/// Each member is a single bit, so labels can be ORed: value with percentage gives 1 | 32 =
		/// 33.
		/// </summary>
		PIE_CHART_LABEL_VALUE				= 1,
		PIE_CHART_LABEL_DATA				= 2,
		PIE_CHART_LABEL_PERCENTAGE			= 32
	}

	// Series type definitions (EnumEVRELORSeriesType)
	internal enum EnumEVRELORSeriesType
	{
		SERIES_TYPE_DEFAULT								= 0,
		SERIES_TYPE_RISER								= 1,
		SERIES_TYPE_AREA								= 2,
		SERIES_TYPE_LINE								= 3
	}

	// Trend Line Type
	internal enum EnumEVRELORTrendlineType
	{
		/// <summary>
		/// There are no explicit numbers, so members take 0–6 in declaration order; NONE is the
		/// default, and reordering the members changes their values.
		/// </summary>
		TRENDLINE_TYPE_NONE,
		TRENDLINE_TYPE_LINEAR,
		TRENDLINE_TYPE_LOGARITHMIC,
		TRENDLINE_TYPE_POLYNOMIAL,
		TRENDLINE_TYPE_POWER,
		TRENDLINE_TYPE_EXPONENTIAL,
		TRENDLINE_TYPE_MOVING_AVERAGE
	}

	// Range Status
	internal enum EnumRangeStatus
	{
		/// <summary>
		/// NOT_SET is 0, so a field of this type that was never assigned reads as NOT_SET.
		/// </summary>
		NOT_SET,
		SET,
		ERROR
	}

	internal enum EnumShowLongNameStyle
	{
		/// <summary>
		/// ORIGINAL is -1, so the enum's default value 0 is OFF, not ORIGINAL.
		/// </summary>
		SHOW_LONG_NAME_STYLE_ORIGINAL			= -1,
		SHOW_LONG_NAME_STYLE_OFF				= 0,
		SHOW_LONG_NAME_STYLE_ON					= 1,
		SHOW_LONG_NAME_STYLE_FORM_NAME_ONLY		= 2,
		SHOW_LONG_NAME_STYLE_ATTRIBUTE_NAME_ONCE= 3,
		SHOW_LONG_NAME_STYLE_AUTOMATIC			= 4
	}
}
