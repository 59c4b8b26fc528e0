/*
 * Defines named integer codes, grouped into five structs that hold only constants, for callers to
 * pass around instead of bare numbers. The first struct gives each major kind its own single bit,
 * so kinds can be combined with bitwise OR and tested with AND. The second restarts numbering at 1
 * within every kind, so a minor code has meaning only together with the major code it belongs to.
 * The last three structs hold plain identifiers that are neither bit flags nor ordered, and within
 * each struct no two values are equal. Nothing here holds state or needs calls in any order,
 * because every member is a compile-time constant.
 */
using Microsoft.Office.Core;

namespace BelraBex.DataHelpers
{
    /// <summary>
    /// Each value is 2 raised to a different power, from 2^0 up to 2^24, so no two constants share
    /// a bit. For example VERTICAL_BAR | COMBO is 4 | 16777216 = 16777220, and 16777220 &amp; PIE
    /// is 0 because the bit for 64 is not set.
    /// </summary>
    struct EVRELORGraphMajorType
    {
        public const int VERTICAL_AREA = 1;
        public const int HORIZONTAL_AREA = 2;
        public const int VERTICAL_BAR = 4;
        public const int HORIZONTAL_BAR = 8;
        public const int VERTICAL_LINE = 16;
        public const int HORIZONTAL_LINE = 32;
        public const int PIE = 64;
        public const int SCATTER = 128;
        public const int POLAR = 256;
        public const int RADAR = 512;
        public const int BUBBLE = 1024;
        public const int STOCK = 2048;
        public const int HISTOGRAM = 4096;
        public const int RISERS = 8192;
        public const int FLOATING = 16384;
        public const int CONNECT_GROUP = 32768;
        public const int CONNECT_SERIES = 65536;
        public const int SURFACE = 131072;
        public const int THREEDSCATTER = 262144;
        public const int GAUGE = 524288;
        public const int FUNNEL = 1048576;
        public const int PARETO = 2097152;
        public const int BOXPLOT = 4194304;
        public const int GANTT = 8388608;
        /// <summary>
        /// COMBO uses bit 24, and all 25 flags ORed together give 33554431, well inside the
        /// positive range of int. A new kind could take any bit from 25 to 30 before reaching the
        /// sign bit.
        /// </summary>
        public const int COMBO = 16777216;
    }

    /// <summary>
    /// Minor codes are single bits only within one kind, because every group starts again at 1:
    /// VERTICAL_AREA_ABSOLUTE, PIE_PIE and GANTT_GANTT all equal 1. Code that receives a minor
    /// value has to read the matching major value to know which group applies.
    /// </summary>
    struct EVRELORGraphMinorType
    {
        // Minor charts types
        public const int VERTICAL_AREA_ABSOLUTE = 1;
        public const int VERTICAL_AREA_STACKED = 2;
        public const int VERTICAL_AREA_BIPOLAR_ABSOLUTE = 4;
        public const int VERTICAL_AREA_BIPOLAR_STACKED = 8;
        public const int VERTICAL_AREA_DUALAXIS_ABSOLUTE = 16;
        public const int VERTICAL_AREA_DUALAXIS_STACKED = 32;
        public const int VERTICAL_AREA_PERCENT = 64;

        public const int HORIZONTAL_AREA_ABSOLUTE = 1;
        public const int HORIZONTAL_AREA_STACKED = 2;
        public const int HORIZONTAL_AREA_BIPOLAR_ABSOLUTE = 4;
        public const int HORIZONTAL_AREA_BIPOLAR_STACKED = 8;
        public const int HORIZONTAL_AREA_DUALAXIS_ABSOLUTE = 16;
        public const int HORIZONTAL_AREA_DUALAXIS_STACKED = 32;
        public const int HORIZONTAL_AREA_PERCENT = 64;
         
        public const int VERTICAL_BAR_SIDE_BY_SIDE = 1;
        public const int VERTICAL_BAR_STACKED = 2;
        public const int VERTICAL_BAR_BIPOLAR_SIDE_BY_SIDE = 4;
        public const int VERTICAL_BAR_BIPOLAR_STACKED = 8;
        public const int VERTICAL_BAR_DUALAXIS_SIDE_BY_SIDE = 16;
        public const int VERTICAL_BAR_DUALAXIS_STACKED = 32;            
        public const int VERTICAL_BAR_PERCENT = 64;
        /// <summary>
        /// The vertical bar group goes on past PERCENT with 128, 256 and 512, so its codes need ten
        /// bits where the area and line groups need seven.
        /// </summary>
        public const int VERTICAL_BAR_ABSOLUTE = 128;
        public const int VERTICAL_BAR_BIPOLAR_ABSOLUTE = 256;
        public const int VERTICAL_BAR_DUALAXIS_ABSOLUTE = 512;

        public const int HORIZONTAL_BAR_SIDE_BY_SIDE = 1;
        public const int HORIZONTAL_BAR_STACKED = 2;
        public const int HORIZONTAL_BAR_BIPOLAR_SIDE_BY_SIDE = 4;
        public const int HORIZONTAL_BAR_BIPOLAR_STACKED = 8;
        public const int HORIZONTAL_BAR_DUALAXIS_SIDE_BY_SIDE = 16;
        public const int HORIZONTAL_BAR_DUALAXIS_STACKED = 32;          
        public const int HORIZONTAL_BAR_PERCENT = 64;
        public const int HORIZONTAL_BAR_ABSOLUTE = 128;     
        public const int HORIZONTAL_BAR_BIPOLAR_ABSOLUTE = 256;
        public const int HORIZONTAL_BAR_DUALAXIS_ABSOLUTE = 512;

        public const int VERTICAL_LINE_ABSOLUTE = 1;
        public const int VERTICAL_LINE_STACKED = 2;
        public const int VERTICAL_LINE_BIPOLAR_ABSOLUTE = 4;
        public const int VERTICAL_LINE_BIPOLAR_STACKED = 8;
        public const int VERTICAL_LINE_DUALAXIS_ABSOLUTE = 16;
        public const int VERTICAL_LINE_DUALAXIS_STACKED = 32;
        public const int VERTICAL_LINE_PERCENT = 64;

        public const int HORIZONTAL_LINE_ABSOLUTE = 1;
        public const int HORIZONTAL_LINE_STACKED = 2;
        public const int HORIZONTAL_LINE_BIPOLAR_ABSOLUTE = 4;
        public const int HORIZONTAL_LINE_BIPOLAR_STACKED = 8;
        public const int HORIZONTAL_LINE_DUALAXIS_ABSOLUTE = 16;
        public const int HORIZONTAL_LINE_DUALAXIS_STACKED = 32;
        public const int HORIZONTAL_LINE_PERCENT = 64;

        /// <summary>
        /// Pie codes run from 1 to 32 as single bits, and they overlap numerically with every other
        /// group, so they are told apart only by the PIE major flag.
        /// </summary>
        public const int PIE_PIE = 1;
        public const int PIE_RING_PIE = 2;
        public const int PIE_MULTIPLE_PIE = 4;
        public const int PIE_MULTIPLE_RING_PIE = 8;
        public const int PIE_MULTIPLE_PROPORTIONAL = 16;
        public const int PIE_MULTIPLE_PROPORTIONAL_RING_PIE = 32;

        public const int SCATTER_XY_SCATTER = 1;
        public const int SCATTER_DUALAXIS_XY_SCATTER = 2;
        public const int SCATTER_XY_SCATTER_LABELS = 4;
        public const int SCATTER_DUALAXIS_XY_SCATTER_LABELS = 8;

        public const int POLAR_POLAR_COORDINATE = 1;
        public const int POLAR_DUALAXIS_POLAR = 2;           
        public const int POLAR_COORDINATE = 4;     

        public const int RADAR_LINE = 1;
        public const int RADAR_STACKED_AREA = 2;
        public const int RADAR_DUALAXIS_LINE = 4;
        public const int RADAR_DUALAXIS_STACKED_AREA = 8;
        public const int RADAR_AREA = 16;
        public const int RADAR_AREA_STACKED = 32;
        public const int RADAR_LINE_STACKED = 64;
        public const int RADAR_DUALAXIS_STACKED_LINE = 128;
        public const int RADAR_DUALAXIS_AREA = 256;

        public const int BUBBLE_BUBBLE = 1;
        public const int BUBBLE_DUALAXIS = 2;
        public const int BUBBLE_BUBBLE_WITH_LABELS = 4; 
        public const int BUBBLE_DUALAXIS_WITH_LABLES = 8;

        public const int STOCK_HI_LO = 1;
        public const int STOCK_DUALAXIS = 2;
        public const int STOCK_HI_LO_OPEN = 4;
        public const int STOCK_DUALAXIS_HI_LO_OPEN = 8;
        public const int STOCK_HI_LO_OPEN_CLOSE = 16;
        public const int STOCK_DUALAXIS_HI_LO_OPEN_CLOSE = 32;

        public const int HISTOGRAM_VERTICAL = 1;
        public const int HISTOGRAM_HORIZONTAL = 2;

        public const int RISERS_BAR = 1;
        public const int RISERS_PYRAMID = 2;
        public const int RISERS_OCTAGONS = 4;
        public const int RISERS_CUT_CORNER_BARS = 8;

        public const int FLOATING_CUBES = 1;
        public const int FLOATING_SPHERES = 2;

        public const int CONNECT_GROUP_AREAS = 1;
        public const int CONNECT_GROUP_RIBBONS = 2;
        public const int CONNECT_GROUP_STEPS = 4;

        public const int CONNECT_SERIES_AREAS = 1;
        public const int CONNECT_SERIES_RIBBONS = 2;
        public const int CONNECT_SERIES_STEPS = 4;

        public const int SURFACE_SURFACE = 1;
        public const int SURFACE_SURFACE_WITH_SIDES = 2;
        public const int SURFACE_HONEYCOMB = 4;

        /// <summary>
        /// These two codes repeat the values 1 and 2 of SCATTER_XY_SCATTER and
        /// SCATTER_DUALAXIS_XY_SCATTER. The major type separates the groups, not the shared SCATTER
        /// prefix.
        /// </summary>
        public const int SCATTER_XYZ = 1;
        public const int SCATTER_XYZ_LABELS = 2;  

        public const int GAUGE_GAUGE = 1;

        public const int FUNNEL_FUNNEL = 1;

        public const int PARETO_PARETO = 1;
        public const int PARETO_PERCENT = 2;

        public const int BOXPLOT_BOX_WHISKERS = 1;

        public const int GANTT_GANTT = 1;

        /// <summary>
        /// COMBO minor codes follow the same single-bit scheme, from 1 to 32.
        /// </summary>
        public const int COMBO_BAR_AREA = 1;
        public const int COMBO_BAR_LINE = 2;
        public const int COMBO_AREA_LINE = 4;
        public const int COMBO_DUALAXIS_BAR_AREA = 8;
        public const int COMBO_DUALAXIS_BAR_LINE = 16;
        public const int COMBO_DUALAXIS_AREA_LINE = 32;
    }

    /// <summary>
    /// These are plain identifiers, not flags. The values are unordered and none is a power of two,
    /// so they are compared by equality, and ORing two of them gives a value that matches neither.
    /// </summary>
    struct PieChartConstants
    {
        public const int DISPLAY_PIE_CHART_DEPTH = 192;
        public const int PIE_CHART_EXPLODE = 209;
        public const int PIE_CHART_TILT = 211;
        public const int PIE_CHART_SHOW_TILT = 212;
        public const int DISPLAY_PIE_CHART_SHOW_LEADER_LINES = 204;
        public const int DISPLAY_PIE_CHART_DATALABEL = 205;
        /// <summary>
        /// Its value is the negative of DISPLAY_PIE_CHART_DATALABEL (205), so any code that takes
        /// an absolute value or drops the sign would turn it into that other identifier.
        /// </summary>
        public const int DISPLAY_PIE_CHART_DATALABEL_LOCATION = -205;
        public const int PIE_CHART_DATA_VALUE_LOCATION = 638;
        public const int PIE_CHART_DATA_LABEL_LOCATION = 639;
        public const int PIE_CHART_ROTATION = 202;
    }

    /// <summary>
    /// Four more plain identifiers (247, 578, 140, 97), none of them a power of two, so combining
    /// them with OR gives a value that no longer matches any of them.
    /// </summary>
    struct SeriesConstants
    {
        public const int SHOW_LABELS = 247;
        public const int DATA_LABEL_ROTATION = 578;
        public const int SERIES_SECONDARY_AXIS = 140;
        public const int SERIES_TYPE = 97;
    }

    /// <summary>
    /// Type codes (102 to 110) and line codes (263 to 270) sit in separate ranges. Property codes
    /// such as TRENDLINE_SHOW_EQUATION (103) and TRENDLINE_ORDER (108) fall between the type codes,
    /// so a range test over 102 to 110 would catch them too, and each value needs an exact
    /// comparison.
    /// </summary>
    struct TrendlineConstants
    {
        public const int TRENDLINE_TYPE_EXPONENTIAL = 102;  //Exponential trendline.
        public const int TRENDLINE_TYPE_LINEAR = 104;       //Linear trendline.
        public const int TRENDLINE_TYPE_LOGARITHMIC = 106;  //Logarithmic trendline.
        public const int TRENDLINE_TYPE_POLYNOMIAL = 107;   //Polynomial trendline.
        public const int TRENDLINE_TYPE_MOVING_AVERAGE = 110;//Moving Average trendline.
        /// <summary>
        /// Each line code pairs by name suffix with a type code, but the gap is not constant (102
        /// to 263, 104 to 264), so one cannot be computed from the other and the pairs have to be
        /// mapped case by case. TRENDLINE_TEXT_FONT (268) also falls inside the line range.
        /// </summary>
        public const int TRENDLINE_LINE_EXPONENTIAL = 263;
        public const int TRENDLINE_LINE_LINEAR = 264;
        public const int TRENDLINE_LINE_LOGARITHMIC = 266;
        public const int TRENDLINE_LINE_POLYNOMIAL = 267;
        public const int TRENDLINE_LINE_MOVING_AVERAGE = 270;
        public const int TRENDLINE_TEXT_FONT = 268;

        /// <summary>
        /// The trailing notes type these settings as int or BOOL. The values 13, 14 and 101 are
        /// below every type code, and all sixteen values in this struct are distinct.
        /// </summary>
        public const int TRENDLINE_PERIOD = 14;             //int Moving Average trendline period.
        public const int TRENDLINE_ORDER = 108;             //int Polynomial trendline order.
        public const int TRENDLINE_SHOW_EQUATION = 103;     //BOOL TRUE if a trendline equation is displayed.
        public const int TRENDLINE_SHOW_COEFFICIENT = 101;  //BOOL TRUE if a trendline R-squared coefficient is displayed.
        public const int TRENDLINE_SAME_COLOR_AS_SERIES = 13;   //BOOL using same color as series
    }
}
