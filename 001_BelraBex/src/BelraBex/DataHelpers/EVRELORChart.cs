/*
 * Holds every setting of one Excel chart and turns a pair of numeric graph type codes into an
 * Excel.XlChartType with matching axis, fill, bar, depth and secondary-axis settings.
 * DetermineChartProperties starts the work. SetChartType picks a SetChartType_ method by
 * GraphMajorType, and that method picks a case by GraphMinorType, sets the chart type and calls a
 * SetProperty_ method. That method fills the shared fields through SetAxis, SetSeriesFill and
 * SetDualAxis. When no pair matches, the type configured in Kernel.ConfigOptions is used instead.
 * Type codes, Is3D, PlotBy and the pie flags must be set before that call, because it reads them
 * and overwrites axis flags, sizes and scale Auto flags set earlier.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace BelraBex.DataHelpers { 
	/// <summary>
	/// A settings holder that keeps no Excel chart object of its own. Its fields start with the
	/// defaults given here, and the constructor assigns most of them again. The `missing` field
	/// serves as the marker for an argument that was not passed to the private setup methods.
	/// </summary>
	internal class EVRELORChart {
		#region private members
		private bool _autoScaleFont;
		/// <summary>
		/// Code that SetChartType matches against single bit values from 1 to 131072 and against
		/// 16777216. The default of 0 matches no case.
		/// </summary>
		private int _graphMajorType = 0;
		/// <summary>
		/// Second code, read by each SetChartType_ method. Most methods accept 1, 2, 4, 8, 16 and
		/// 32, and some also accept 64, 128, 256 or 512.
		/// </summary>
		private int _graphMinorType = 0;
		/// <summary>
		/// Result of the type selection. GetOfficeChartType and the IsLineChart2D, IsRadarChart and
		/// IsLineChart3D tests read it back.
		/// </summary>
		private Excel.XlChartType _chartType;
		private string _graphTitle = "";
		private string _graphSubtitle = "";
		private string _graphFootnote = "";
		private EVRELORGradientFormat _chartAreaGradientFormat;
		private EVRELORGradientFormat _chartTitleGradientFormat;
		private EVRELORGradientFormat _plotAreaGradientFormat;
		private EVRELORGradientFormat _legendAreaGradientFormat;
		private EVRELORGradientFormat _categoryAxisTitleGradientFormat;
		private EVRELORGradientFormat _primaryAxisTitleGradientFormat;
		private EVRELORGradientFormat _secondaryAxisTitleGradientFormat;
		/// <summary>
		/// Title, subtitle, footnote and axis-title flags are only stored and returned by their
		/// properties. No method here changes them after the constructor.
		/// </summary>
		private bool _hasTitle = false;
		private bool _hasSubtitle = false;
		private bool _hasFootnote = false;
		private bool _hasCategoryAxisTitle = false;
		private bool _hasValueXAxisTitle = false;
		private bool _hasPrimaryAxisTitle = false;
		private bool _hasSecondaryAxisTitle = false;
		/// <summary>
		/// Default size of 400 by 696. SetDefaultChartType writes these same two values back every
		/// time it runs.
		/// </summary>
		private double _chartHeight = 400.0;
		private double _chartWidth = 696.0;
		/// <summary>
		/// Direction in which series are read. SetProperty_Pie flips it once. SetProperty_Riser and
		/// SetProperty_3D overwrite it only when a value is passed to them. SetChartType_Bubble
		/// refuses rows.
		/// </summary>
		private Excel.XlRowCol _plotBy = Excel.XlRowCol.xlColumns;
		private bool _wrongStockFormat = false;
		/// <summary>
		/// Set true on entry to each SetChartType_ method. It goes back to false when the minor
		/// type or the plot direction is not supported, and SetChartType then falls back to the
		/// default type.
		/// </summary>
		private bool _findMatch = false;
		/// <summary>
		/// Data columns taken per series: 1 for most types, 2 for scatter and 3 for bubble charts.
		/// The SetProperty_ methods set it, and SetDefaultChartType resets it to 1 first.
		/// </summary>
		private int _numberOfColumnsInSeries = 1;
		/// <summary>
		/// Read when a selector chooses between a 2D and a 3D type. SetProperty_Pie,
		/// SetProperty_Surface, SetChartType_Scatter and SetChartType_Radar overwrite it.
		/// </summary>
		private bool _is3D = false;
		/// <summary>
		/// Cleared by SetChartType_Risers, SetChartType_ConnectGroup, SetChartType_ConnectSeries
		/// and SetChartType_Surface. Otherwise it changes only through HasDepth.
		/// </summary>
		private bool _hasDepth = false;
		private int _chart3DDepth = 0;
		private int _chart3DDirection = 0;
		private bool _displaySubtotal = false; 
		private bool _hasSecondaryAxisInformation = false;
		/// <summary>
		/// Stored apart from _chartWidth and _chartHeight, so the reset in SetDefaultChartType
		/// leaves these two alone.
		/// </summary>
		private int _originalChartWidth;
		private int _originalChartHeight;

		// Chart Title
		private bool _hasChartTitleBoundingBox = false;
		/// <summary>
		/// The title frame and background fields have no initializer. Colors start at 0, and line
		/// style and weight start at their enum's default value until set.
		/// </summary>
		private int _chartTitleBackgroundColor;
		private bool _hasChartTitleTransparentBackgroundColor = false;
		private int _chartTitleFrameLineColor;
		private Excel.XlLineStyle _chartTitleFrameLineStyle;
		private Excel.XlBorderWeight _chartTitleFrameLineWeight;
		private bool _hasChartTitleTransparentFrameLineColor = false;
		private EVRELORPatternFormat _chartTitlePatternFormat;

		// Chart Area
		private int _chartAreaBackgroundColor = Convert.ToInt32(0xFFFFFF);
		private int _chartAreaFrameLineColor = Convert.ToInt32(0);
		private Excel.XlLineStyle _chartAreaFrameLineStyle = Excel.XlLineStyle.xlLineStyleNone;
		private Excel.XlBorderWeight _chartAreaFrameLineWeight = Excel.XlBorderWeight.xlHairline;
		private bool _hasChartAreaTransparentFrameLineColor = false;
		private bool _hasChartAreaTransparentBackgroundColor = false;
		private EVRELORPatternFormat _chartAreaPatternFormat;

		// Plot Area
		private int _plotAreaBackgroundColor = Convert.ToInt32(0xFFFFFF);
		private int _plotAreaFrameLineColor = Convert.ToInt32(0);
		private Excel.XlLineStyle _plotAreaFrameLineStyle = Excel.XlLineStyle.xlLineStyleNone;
		private Excel.XlBorderWeight _plotAreaFrameLineWeight = Excel.XlBorderWeight.xlHairline;
		private bool _hasPlotAreaTransparentFrameLineColor = false;
		private bool _hasPlotAreaTransparentBackgroundColor = false;
		private EVRELORPatternFormat _plotAreaPatternFormat;

		// Left Wall
		private int _leftWallBackgroundColor;
		private int _leftWallFrameLineColor;
		private Excel.XlLineStyle _leftWallFrameLineStyle;
		private Excel.XlBorderWeight _leftWallFrameLineWeight;
		private bool _hasLeftWallTransparentFrameLineColor = false;
		private bool _hasLeftWallTransparentBackgroundColor = false;
		private EVRELORGradientFormat _leftWallGradientFormat;

		// Floor
		private int _floorBackgroundColor;
		private int _floorFrameLineColor;
		private Excel.XlLineStyle _floorFrameLineStyle;
		private Excel.XlBorderWeight _floorFrameLineWeight;
		private bool _hasFloorTransparentFrameLineColor = false;
		private bool _hasFloorTransparentBackgroundColor = false;
		private EVRELORGradientFormat _floorGradientFormat;

		// Legend
		private int _legendBackgroundColor = Convert.ToInt32(0xFFFFFF);
		private int _legendFrameLineColor = Convert.ToInt32(0);
		private Excel.XlLineStyle _legendFrameLineStyle;
		private Excel.XlBorderWeight _legendFrameLineWeight;
		/// <summary>
		/// The legend is off by default while its frame flag is on. Its position defaults to the
		/// right side.
		/// </summary>
		private bool _hasLegend = false;
		private bool _hasLegendFrame = true;
		private bool _hasLegendTransparentFrameLineColor = false;
		private bool _hasLegendTransparentBackgroundColor = false;
		private Excel.XlLegendPosition _legendPosition = Excel.XlLegendPosition.xlLegendPositionRight;
		/// <summary>
		/// Starts as an empty list. The LegendColor setter stores the caller's list itself rather
		/// than a copy.
		/// </summary>
		private List<int> _legendColor = new List<int>();
		private EVRELORPatternFormat _legendAreaPatternFormat;
		private EVRELORPatternFormat _legendTextPatternFormat;

		/// <summary>
		/// No initializer, so SubtotalColumns and SubtotalRows return null until a list is
		/// assigned.
		/// </summary>
		private List<int> _subtotalColumns;
		private List<int> _subtotalRows;

		/// <summary>
		/// The four axis-presence flags are written by SetAxis whenever a type is chosen. They are
		/// all false until then.
		/// </summary>
		private bool _hasCategoryAxis = false;
		private bool _hasValueXAxis = false;
		private bool _hasPrimaryAxis = false;
		private bool _hasSecondaryAxis = false;
		private bool _hasSeriesAxis = false;
		private bool _hasDataLabels = false;
		private bool _hasSeriesDataLabels = false;
		/// <summary>
		/// Together with _hasSecondaryAxis and _seriesChartType, this is written by SetDualAxis.
		/// All three show whether some series are drawn with a second chart type on their own axis.
		/// </summary>
		private bool _hasDualAxis = false;
		/// <summary>
		/// Chart type used for the secondary-axis series. SetDualAxis replaces it only when a type
		/// is passed, so a chart without dual axis keeps the previous value, which is
		/// xlColumnClustered at first.
		/// </summary>
		private Excel.XlChartType _seriesChartType = Excel.XlChartType.xlColumnClustered;
		/// <summary>
		/// Starts empty. The SecondaryAxisSeries setter stores the caller's list rather than a
		/// copy.
		/// </summary>
		private List<int> _secondaryAxisSeries = new List<int>();
		private int _categoryScaleFreq = 1;
		/// <summary>
		/// Axis line formats are created once here and again in the constructor. Their properties
		/// are getter-only, so callers change these objects in place.
		/// </summary>
		private EVRELORLineFormat _categoryAxisBodyLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _categoryAxisMajorLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _categoryAxisMinorLineFormat = new EVRELORLineFormat();

		// CategoryAxis Title
		private bool _hasCategoryAxisBoundingBox = false;
		private bool _hasCategoryAxisLabelsBoundingBox = false;
		private bool _hasCategoryAxisTransparentBackgroundColor = false;
		private int _categoryAxisBackgroundColor;
		private EVRELORPatternFormat _categoryAxisPatternFormat;

		// Primary Axis
		private double _primaryAxisMaxScale = 0.0;
		private double _primaryAxisMinScale = 0.0;
		private bool _primaryAxisMaxScaleAuto = true;
		private bool _primaryAxisMinScaleAuto = true;
		private double _primaryAxisMajorUnit = 0.0;
		private bool _primaryAxisMajorUnitAuto = true;
		private Excel.XlScaleType _primaryAxisScaleType = Excel.XlScaleType.xlScaleLinear;
		private bool _primaryAxisReversePlotOrder = false;
		private EVRELORLineFormat _primaryAxisBodyLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _primaryAxisMajorLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _primaryAxisMinorLineFormat = new EVRELORLineFormat();

		// Primary Axis Title
		private bool _hasPrimaryAxisBoundingBox = false;
		private bool _hasPrimaryAxisLabelsBoundingBox = false;
		private bool _hasPrimaryAxisTransparentBackgroundColor = false;
		private int _primaryAxisBackgroundColor;
		private EVRELORPatternFormat _primaryAxisPatternFormat;

		// Secondary Axis
		private double _secondaryAxisMaxScale = 0.0;
		private double _secondaryAxisMinScale = 0.0;
		private bool _secondaryAxisMaxScaleAuto = true;
		private bool _secondaryAxisMinScaleAuto = true;
		private double _secondaryAxisMajorUnit = 0.0;
		private bool _secondaryAxisMajorUnitAuto = true;
		private Excel.XlScaleType _secondaryAxisScaleType = Excel.XlScaleType.xlScaleLinear;
		private bool _secondaryAxisReversePlotOrder = false;
		private EVRELORLineFormat _secondaryAxisBodyLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _secondaryAxisMajorLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _secondaryAxisMinorLineFormat = new EVRELORLineFormat();

		// Secondary Axis Title
		private bool _hasSecondaryAxisLabelsBoundingBox = false;
		private bool _hasSecondaryAxisBoundingBox = false;
		private bool _hasSecondaryAxisTransparentBackgroundColor = false;
		private int _secondaryAxisBackgroundColor;
		private EVRELORPatternFormat _secondaryAxisPatternFormat;

		// Value X Axis
		private double _valueXAxisMaxScale = 0.0;
		private double _valueXAxisMinScale = 0.0;
		private bool _valueXAxisMaxScaleAuto = true;
		private bool _valueXAxisMinScaleAuto = true;
		private double _valueXAxisMajorUnit = 0.0;
		private bool _valueXAxisMajorUnitAuto = true;
		private Excel.XlScaleType _valueXAxisScaleType = Excel.XlScaleType.xlScaleLinear;
		private bool _valueXAxisReversePlotOrder = false;
		private EVRELORLineFormat _valueXAxisBodyLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _valueXAxisMajorLineFormat = new EVRELORLineFormat();
		private EVRELORLineFormat _valueXAxisMinorLineFormat = new EVRELORLineFormat();

		// Series Axis
		private bool _switchedAxes = false;

		// Data Label
		private int _dataLabelsPosition;
		private int _dataLabelsRotation = 0;
		private EVRELORPatternFormat _dataLabelsPatternFormat;

		/// <summary>
		/// Written by SetSeriesFill: filled interior for area, bar, bubble, riser and 3D types,
		/// markers for line, scatter, radar and stock, and per-point coloring for pies.
		/// </summary>
		private bool _hasInterior = false;
		private bool _hasMarker = false;
		private Excel.XlMarkerStyle _markerStyle = Excel.XlMarkerStyle.xlMarkerStyleCircle;
		private bool _hasSeriesPoints = false;
		/// <summary>
		/// The three series lists start empty. Their properties return the same list objects for
		/// callers to fill.
		/// </summary>
		private List<EVRELORLineFormat> _lineSeries = new List<EVRELORLineFormat>();
		private List<EVRELORSeriesFormat> _series = new List<EVRELORSeriesFormat>();
		private List<EVRELORLineFormat> _seriesBorderLineFormat = new List<EVRELORLineFormat>();

		// Font Area
		private EVRELORChartFont _titleFont;
		private EVRELORChartFont _subtitleFont;
		private EVRELORChartFont _footnoteFont;
		private EVRELORChartFont _categoryAxisFont;
		private EVRELORChartFont _valueXAxisFont;
		private EVRELORChartFont _primaryAxisFont;
		private EVRELORChartFont _secondaryAxisFont;
		private EVRELORChartFont _seriesAxisFont;
		private EVRELORChartFont _legendMarkerFont;
		private EVRELORChartFont _dataLabelFont;
		private EVRELORChartFont _primaryAxisTitleFont;
		private EVRELORChartFont _categoryAxisTitleFont;
		private EVRELORChartFont _secondaryAxisTitleFont;
		private EVRELORChartFont _categoryAxis3DTitleFont;
		private EVRELORChartFont _seriesAxisTitleFont;
		private EVRELORPatternFormat _seriesAxisPatternFormat;

		// add chart options
		// Primary Axis Label and Page
		private string _primaryAxisTitle;
		/// <summary>
		/// -1 is the default for every label rotation field. The properties store and return values
		/// unchanged.
		/// </summary>
		private int _primaryAxisLabelRotation = -1;
		private EVRELORPatternFormat _primaryAxisTitlePatternFormat;

		// Category Axis Label and Page
		private string _categoryAxisTitle;
		private int _categoryAxisLabelRotation = -1;
		private EVRELORPatternFormat _categoryAxisTitlePatternFormat;

		// Value X Axis Label and Page
		private int _valueXAxisLabelRotation = -1;

		// Secondary Axis Label and Page
		private string _secondaryAxisTitle;
		private int _secondaryAxisLabelRotation = -1;
		private EVRELORPatternFormat _secondaryAxisTitlePatternFormat;

		// Series Axis Label and Page
		private int _seriesAxisLabelRotation = -1;

		// Category Axis 3D
		private string _categoryAxis3DTitle;

		// Series Axis Title
		private string _seriesAxisTitle;

		/// <summary>
		/// Grid line objects are created in the constructor. The setters replace them with the
		/// caller's objects.
		/// </summary>
		private AxisGridLine _categoryGridline; 
		private AxisGridLine _valueXGridline;
		private AxisGridLine _primaryGridline;
		private AxisGridLine _secondaryGridline;

		/// <summary>
		/// Bar overlap and gap width for the primary and secondary bar groups. Only SetProperty_Bar
		/// writes them, so non-bar setups leave the last values in place.
		/// </summary>
		private int _barOverlap = 0;
		private int _barOverlapSecondary = 0;
		private int _barGapWidth = 0;
		private int _barGapWidthSecondary = 0;

		// Pie settings
		private bool _pieShowTilt = false;
		/// <summary>
		/// Pie defaults are an elevation of 65, a rotation of 90, a height percent of 100 and no
		/// explosion. SetChartType_Pie picks an exploded type for any non-zero _pieExplosion.
		/// </summary>
		private int _pieElevation = 65;
		private int _pieRotation = 90;
		private int _pieHeightPercent = 100;
		private int _pieExplosion = 0;
		private bool _pieShowDataLabels = false;
		private bool _pieShowLeaderLines = false;
		private bool _pieShowValueLabels = false;
		private bool _pieShowPercentageLabel = false;
		/// <summary>
		/// Label positions for pies start at inside end. No method here changes them.
		/// </summary>
		private Excel.XlDataLabelPosition _pieDataLabelPosition = Excel.XlDataLabelPosition.xlLabelPositionInsideEnd;
		private Excel.XlDataLabelPosition _pieValuePosition = Excel.XlDataLabelPosition.xlLabelPositionInsideEnd;

		// Riser settings
		private int _riserRotation = 0;
		private Excel.XlBarShape _riserBarShape = Excel.XlBarShape.xlBox;

		/// <summary>
		/// Stays 0 until a setup sets it: 150 or 250 for 3D areas, and 300 for 3D lines, risers, 3D
		/// types and surfaces.
		/// </summary>
		private int _depthPercent = 0;

		// Bubble settings
		private int _bubbleScale = 0;

		// Line settings
		private bool _lineShowLines = true;
		private bool _lineShowMarkers = true;

		/// <summary>
		/// Selects the path taken in DetermineChartProperties.
		/// </summary>
		private bool _displayAsChart = false;
		/// <summary>
		/// When true, SetDefaultChartType may go through SetChartType. SetChartType sets it false
		/// before its own fallback call, so that fallback goes straight to SetDefaultExcelChartType
		/// and cannot loop.
		/// </summary>
		private bool _hasChartAttribute = true;
		/// <summary>
		/// With its default of true, minor types that ask for a secondary axis get a 2D type with a
		/// dual axis even when _is3D is set. These are 16 and 32, and also 512 for bars.
		/// </summary>
		private bool _create2DChartIfSecondaryAxis = true;
		#endregion

		/// <summary>
		/// Missing.Value is a single shared instance. The == and != tests against this field are
		/// therefore reference checks that tell "nothing passed" apart from a boxed enum value,
		/// which is always a distinct object.
		/// </summary>
		private object missing = System.Reflection.Missing.Value;
		#region constructor
		/// <summary>
		/// Assigns again most defaults from the field initializers and creates the fonts and grid
		/// lines. It leaves the gradient and pattern formats and the subtotal lists unset. It also
		/// does not touch _hasDepth, _chartTitleBackgroundColor or the wall and floor colors.
		/// </summary>
		public EVRELORChart() {
			_autoScaleFont = false;

			_graphMajorType = 0;
			_graphMinorType = 0;
			_chartType = Excel.XlChartType.xlColumnClustered;
			_graphTitle = string.Empty;
			_graphSubtitle = string.Empty;
			_graphFootnote = string.Empty;
			_hasTitle = false;
			_hasSubtitle = false;
			_hasFootnote = false;
			_hasCategoryAxisTitle = false;
			_hasValueXAxisTitle = false;
			_hasPrimaryAxisTitle = false;
			_hasSecondaryAxisTitle = false;
			_chartHeight = 400;
			_chartWidth = 696;
			_plotBy = Excel.XlRowCol.xlColumns;
			_wrongStockFormat = false;
			_findMatch = false;
			_numberOfColumnsInSeries = 1;
			_is3D = false;
			_chart3DDirection = 0;
			_chart3DDepth = 0;
			_hasCategoryAxis = false;
			_hasValueXAxis = false;
			_hasPrimaryAxis = false;
			_hasSecondaryAxis = false;
			_hasSeriesAxis = false;
			_hasDataLabels = false;
			_hasSeriesDataLabels = false;
			_hasDualAxis = false;
			_seriesChartType = Excel.XlChartType.xlColumnClustered;
			// A new list replaces the one from the field initializer, so an instance never shares
			// this list with another.
			_secondaryAxisSeries = new List<int>();

			_categoryAxisBodyLineFormat = new EVRELORLineFormat();
			_categoryAxisMajorLineFormat = new EVRELORLineFormat();
			_categoryAxisMinorLineFormat = new EVRELORLineFormat();
			_primaryAxisMaxScale = 0.0;
			_primaryAxisMinScale = 0.0;
			_primaryAxisMaxScaleAuto = true;
			_primaryAxisMinScaleAuto = true;
			_primaryAxisMajorUnit = 0.0;
			_primaryAxisMajorUnitAuto = true;
			_primaryAxisScaleType = Excel.XlScaleType.xlScaleLinear;
			_primaryAxisReversePlotOrder = false;
			_primaryAxisBodyLineFormat = new EVRELORLineFormat();
			_primaryAxisMajorLineFormat = new EVRELORLineFormat();
			_primaryAxisMinorLineFormat = new EVRELORLineFormat();
			_secondaryAxisMaxScale = 0.0;
			_secondaryAxisMinScale = 0.0;
			_secondaryAxisMaxScaleAuto = true;
			_secondaryAxisMinScaleAuto = true;
			_secondaryAxisMajorUnit = 0.0;
			_secondaryAxisMajorUnitAuto = true;
			_secondaryAxisScaleType = Excel.XlScaleType.xlScaleLinear;
			_secondaryAxisReversePlotOrder = false;
			_secondaryAxisBodyLineFormat = new EVRELORLineFormat();
			_secondaryAxisMajorLineFormat = new EVRELORLineFormat();
			_secondaryAxisMinorLineFormat = new EVRELORLineFormat();
			_valueXAxisMaxScale = 0.0;
			_valueXAxisMinScale = 0.0;
			_valueXAxisMaxScaleAuto = true;
			_valueXAxisMinScaleAuto = true;
			_valueXAxisMajorUnit = 0.0;
			_valueXAxisMajorUnitAuto = true;
			_valueXAxisScaleType = Excel.XlScaleType.xlScaleLinear;
			_valueXAxisReversePlotOrder = false;
			_valueXAxisBodyLineFormat = new EVRELORLineFormat();
			_valueXAxisMajorLineFormat = new EVRELORLineFormat();
			_valueXAxisMinorLineFormat = new EVRELORLineFormat();
			_categoryScaleFreq = 1;
			_switchedAxes = false;
			_hasSecondaryAxisInformation = false;

			// Chart area and plot area both start as a white background with a black,
			// hairline-weight frame whose line style is none.
			_chartAreaBackgroundColor = Convert.ToInt32(0xFFFFFF);
			_chartAreaFrameLineColor = Convert.ToInt32(0);
			_chartAreaFrameLineWeight = Excel.XlBorderWeight.xlHairline;
			_chartAreaFrameLineStyle = Excel.XlLineStyle.xlLineStyleNone;
			_plotAreaBackgroundColor = Convert.ToInt32(0xFFFFFF);
			_plotAreaFrameLineColor = Convert.ToInt32(0);
			_plotAreaFrameLineWeight = Excel.XlBorderWeight.xlHairline;
			_plotAreaFrameLineStyle = Excel.XlLineStyle.xlLineStyleNone;

			_hasLegend = false;
			_hasLegendFrame = true;
			_legendBackgroundColor = Convert.ToInt32(0xFFFFFF);
			_legendPosition = Excel.XlLegendPosition.xlLegendPositionRight;
			_legendColor = new List<int>();
			_hasInterior = false;
			_hasMarker = false;
			_markerStyle = Excel.XlMarkerStyle.xlMarkerStyleCircle;
			_hasSeriesPoints = false;
			_lineSeries = new List<EVRELORLineFormat>();
			_series = new List<EVRELORSeriesFormat>();
			_seriesBorderLineFormat = new List<EVRELORLineFormat>();
			// Data label rotation starts at 0, while the axis label rotations keep -1 from their
			// initializers.
			_dataLabelsRotation = 0;

			// Title, subtitle and footnote get size 14 and an empty font name. The other fonts
			// keep the defaults of EVRELORChartFont.
			_titleFont = new EVRELORChartFont();
			_titleFont.FontName = "";
			_titleFont.FontSize = 14;
			_subtitleFont = new EVRELORChartFont();
			_subtitleFont.FontName = "";
			_subtitleFont.FontSize = 14;
			_footnoteFont = new EVRELORChartFont();
			_footnoteFont.FontName = "";
			_footnoteFont.FontSize = 14;
			_categoryAxisFont = new EVRELORChartFont();
			_valueXAxisFont = new EVRELORChartFont();
			_primaryAxisFont = new EVRELORChartFont();
			_secondaryAxisFont = new EVRELORChartFont();
			_seriesAxisFont = new EVRELORChartFont();
			_legendMarkerFont = new EVRELORChartFont();
			_dataLabelFont = new EVRELORChartFont();
			_primaryAxisTitleFont = new EVRELORChartFont();
			_categoryAxisTitleFont = new EVRELORChartFont();
			_secondaryAxisTitleFont = new EVRELORChartFont();
			_categoryAxis3DTitleFont = new EVRELORChartFont();
			_seriesAxisTitleFont = new EVRELORChartFont();

			// Axis titles start as empty strings rather than null.
			_primaryAxisTitle = string.Empty;
			_categoryAxisTitle = string.Empty;
			_secondaryAxisTitle = string.Empty;
			_categoryAxis3DTitle = string.Empty;
			_seriesAxisTitle = string.Empty;

			// Category and value X major gridlines are turned off. The primary and secondary
			// gridlines keep the values that AxisGridLine starts with.
			_categoryGridline = new AxisGridLine();
			_categoryGridline.ShowAxisMajorGridline = false;
			_valueXGridline = new AxisGridLine();
			_valueXGridline.ShowAxisMajorGridline = false;
			_primaryGridline = new AxisGridLine();
			_secondaryGridline = new AxisGridLine();

			// The bar values start at 0. Only a bar setup gives them other values.
			_barOverlap = 0;
			_barOverlapSecondary = 0;
			_barGapWidth = 0;
			_barGapWidthSecondary = 0;

			_pieElevation = 65;
			_pieRotation = 90;
			_pieHeightPercent = 100;
			_pieExplosion = 0;
			_pieShowTilt = false;
			_pieShowDataLabels = false;
			_pieShowLeaderLines = false;
			_pieShowValueLabels = false;
			_pieShowPercentageLabel = false;
			_pieDataLabelPosition = Excel.XlDataLabelPosition.xlLabelPositionInsideEnd;
			_pieValuePosition = Excel.XlDataLabelPosition.xlLabelPositionInsideEnd;

			// Rotation 0 and box shape remain until a riser, 3D or surface setup runs.
			_riserRotation = 0;
			_riserBarShape = Excel.XlBarShape.xlBox;

			_depthPercent = 0;
			_bubbleScale = 0;
			_lineShowLines = true;
			_lineShowMarkers = true;

			_displayAsChart = false;

			// A new chart assumes it carries its own type codes. SetChartType clears this flag
			// only when those codes are not supported.
			_hasChartAttribute = true;
		}
		#endregion

		#region methods
		/// <summary>
		/// Resets the series column count, the nine axis Auto flags and the 400 by 696 size, then
		/// chooses a type. Any size or Auto flag set before this call is lost.
		/// </summary>
		internal void SetDefaultChartType() {
			_numberOfColumnsInSeries = 1;

			_primaryAxisMaxScaleAuto = true;
			_primaryAxisMinScaleAuto = true;
			_primaryAxisMajorUnitAuto = true;

			_secondaryAxisMaxScaleAuto = true;
			_secondaryAxisMinScaleAuto = true;
			_secondaryAxisMajorUnitAuto = true;

			_valueXAxisMaxScaleAuto = true;
			_valueXAxisMinScaleAuto = true;
			_valueXAxisMajorUnitAuto = true;

			_chartHeight = 400;
			_chartWidth = 696;

			// The chart's own codes are used only when it has them and the configuration does not
			// force the default type. Otherwise Kernel.ConfigOptions.OfficeChartType decides.
			if ((_hasChartAttribute) && (!Kernel.ConfigOptions.OfficeChartAlwaysUseDefaultType)) {
				this.SetChartType();
			} else {
				this.SetDefaultExcelChartType(Kernel.ConfigOptions.OfficeChartType);
			}
		}

		/// <summary>
		/// Maps the configured office chart type to one fixed Excel type and its setup. None of
		/// these cases requests a secondary axis. An enum value without a case leaves _chartType
		/// and all derived fields as they were.
		/// </summary>
		internal void SetDefaultExcelChartType(EnumOfficeChartType chartType) {
			switch (chartType) {
				case EnumOfficeChartType.OFFICE_CHART_COLUMN:
					_chartType = Excel.XlChartType.xlColumnClustered;
					// Column and bar defaults use no overlap, a gap width of 50 and no secondary
					// bar values.
					this.SetProperty_Bar(0, 50, 0, 0, missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_BAR:
					_chartType = Excel.XlChartType.xlBarClustered;
					this.SetProperty_Bar(0, 50, 0, 0, missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_LINE:
					_chartType = Excel.XlChartType.xlLineMarkers;
					this.SetProperty_Line(missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_AREA:
					_chartType = Excel.XlChartType.xlArea;
					this.SetProperty_Area(missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_COLUMN:
					_chartType = Excel.XlChartType.xl3DColumn;
					// 3D column, line and area types from the configuration set the plot direction
					// to columns. The SetChartType path passes `missing` and keeps _plotBy.
					this.SetProperty_Riser(Excel.XlBarShape.xlBox, Excel.XlRowCol.xlColumns);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_LINE:
					_chartType = Excel.XlChartType.xl3DLine;
					this.SetProperty_3D(Excel.XlRowCol.xlColumns);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_PIE:
					_chartType = Excel.XlChartType.xl3DPie;
					// SetProperty_Pie also flips _plotBy the first time any pie setup runs on this
					// object.
					this.SetProperty_Pie(true);
					break;
				case EnumOfficeChartType.OFFICE_CHART_PIE:
					_chartType = Excel.XlChartType.xlPie;
					this.SetProperty_Pie(true);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_AREA:
					_chartType = Excel.XlChartType.xl3DArea;
					this.SetProperty_3D(Excel.XlRowCol.xlColumns);
					break;
				case EnumOfficeChartType.OFFICE_CHART_DOUGHNUT:
					_chartType = Excel.XlChartType.xlDoughnut;
					this.SetProperty_Pie(false);
					break;
				case EnumOfficeChartType.OFFICE_CHART_RADAR:
					_chartType = Excel.XlChartType.xlRadarMarkers;
					this.SetProperty_Radar(missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_SURFACE:
					_chartType = Excel.XlChartType.xlSurfaceTopView;
					// The flat surface is the top view. Passing false makes SetProperty_Surface
					// leave out the primary axis.
					this.SetProperty_Surface(false);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_SURFACE:
					_chartType = Excel.XlChartType.xlSurface;
					this.SetProperty_Surface(true);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_CYLINDER:
					_chartType = Excel.XlChartType.xlCylinderCol;
					// Cylinder, cone and pyramid columns differ only in the bar shape passed to
					// SetProperty_Riser.
					this.SetProperty_Riser(Excel.XlBarShape.xlCylinder, Excel.XlRowCol.xlColumns);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_CONE:
					_chartType = Excel.XlChartType.xlConeCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlConeToPoint, Excel.XlRowCol.xlColumns);
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_PYRAMID:
					_chartType = Excel.XlChartType.xlPyramidCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlPyramidToPoint, Excel.XlRowCol.xlColumns);
					break;
				case EnumOfficeChartType.OFFICE_CHART_BUBBLE:
					_chartType = Excel.XlChartType.xlBubble;
					this.SetProperty_Bubble(missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_SCATTER:
					_chartType = Excel.XlChartType.xlXYScatterLines;
					this.SetProperty_Scatter(missing);
					break;
				case EnumOfficeChartType.OFFICE_CHART_STOCK:
					_chartType = Excel.XlChartType.xlStockOHLC;
					this.SetProperty_Stock();
					break;
			}
		}

		/// <summary>
		/// Reverses SetDefaultExcelChartType for the types that method produces and also maps
		/// xlBarStacked to a bar. Every other Excel type, such as xlColumnStacked,
		/// xl3DColumnClustered or xlPieExploded, gives OFFICE_CHART_NONE.
		/// </summary>
		internal EnumOfficeChartType GetOfficeChartType() {
			EnumOfficeChartType enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_BAR;

			switch (_chartType) {
				case Excel.XlChartType.xlBubble:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_BUBBLE;
					break;
				case Excel.XlChartType.xlColumnClustered:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_COLUMN;
					break;
				case Excel.XlChartType.xlBarClustered:
				case Excel.XlChartType.xlBarStacked:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_BAR;
					break;
				case Excel.XlChartType.xlArea:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_AREA;
					break;
				case Excel.XlChartType.xl3DColumn:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_COLUMN;
					break;
				case Excel.XlChartType.xl3DLine:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_LINE;
					break;
				case Excel.XlChartType.xlPie:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_PIE;
					break;
				case Excel.XlChartType.xl3DPie:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_PIE;
					break;
				case Excel.XlChartType.xl3DArea:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_AREA;
					break;
				case Excel.XlChartType.xlDoughnut:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_DOUGHNUT;
					break;
				case Excel.XlChartType.xlLineMarkers:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_LINE;
					break;
				case Excel.XlChartType.xlXYScatterLines:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_SCATTER;
					break;
				case Excel.XlChartType.xlRadarMarkers:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_RADAR;
					break;
				case Excel.XlChartType.xlSurfaceTopView:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_SURFACE;
					break;
				case Excel.XlChartType.xlConeCol:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_CONE;
					break;
				case Excel.XlChartType.xlSurface:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_SURFACE;
					break;
				case Excel.XlChartType.xlCylinderCol:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_CYLINDER;
					break;
				case Excel.XlChartType.xlPyramidCol:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_3D_PYRAMID;
					break;
				case Excel.XlChartType.xlStockOHLC:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_STOCK;
					break;
				default:
					enumOfficeChartType = EnumOfficeChartType.OFFICE_CHART_NONE;
					break;
			}
			return enumOfficeChartType;
		}

		/// <summary>
		/// Entry point for type selection. With _displayAsChart set, the sizes and Auto flags are
		/// reset first. Without it, SetChartType runs directly and reaches that reset only through
		/// its fallback.
		/// </summary>
		internal void DetermineChartProperties() {
			if (_displayAsChart) {
				this.SetDefaultChartType();
			} else {
				this.SetChartType();
			}
		}

		/// <summary>
		/// Returns true for the four pie types, doughnut, cylinder columns and pyramid columns, and
		/// for xlSurface only while _is3D is set. Every other type gives false. It reads _is3D but
		/// changes no state.
		/// </summary>
		internal bool SwitchAxesGraphType(Excel.XlChartType chartType) {
			bool retVal = false;

			switch (chartType) {
				case Excel.XlChartType.xlPie:
				case Excel.XlChartType.xlPieExploded:
				case Excel.XlChartType.xl3DPie:
				case Excel.XlChartType.xl3DPieExploded:
				case Excel.XlChartType.xlDoughnut:
				case Excel.XlChartType.xlCylinderCol:
				case Excel.XlChartType.xlPyramidCol:
					retVal = true;
					break;
				case Excel.XlChartType.xlSurface:
					if (_is3D) {
						retVal = true;
					}
					break;
				default:
					break;
			}
			return retVal;
		}

		/// <summary>
		/// A two-level dispatch: the major type picks a SetChartType_ method, and that method reads
		/// the minor type. When the configuration forces the default type, both codes are ignored.
		/// </summary>
		private void SetChartType() {
			if (!Kernel.ConfigOptions.OfficeChartAlwaysUseDefaultType) {
				switch (_graphMajorType) {
					// The major codes are single bits such as 1, 2, 4 and 8. Values without a
					// case, such as 256 or 4096, run no branch.
					case 1:
						this.SetChartType_VerticalArea();
						break;
					case 2:
						this.SetChartType_HorizontalArea();
						break;
					case 4:
						this.SetChartType_VerticalBar();
						break;
					case 8:
						this.SetChartType_HorizontalBar();
						break;
					case 16:
						this.SetChartType_VerticalLine();
						break;
					case 32:
						this.SetChartType_HorizontalLine();
						break;
					case 64:
						this.SetChartType_Pie();
						break;
					case 128:
						this.SetChartType_Scatter();
						break;
					case 512:
						this.SetChartType_Radar();
						break;
					case 1024:
						this.SetChartType_Bubble();
						break;
					case 2048:
						this.SetChartType_Stock();
						break;
					case 8192:
						this.SetChartType_Risers();
						break;
					case 16384:
						this.SetChartType_Floating();
						break;
					case 32768:
						this.SetChartType_ConnectGroup();
						break;
					case 65536:
						this.SetChartType_ConnectSeries();
						break;
					case 131072:
						this.SetChartType_Surface();
						break;
					// Major type 16777216 reuses other families with the same minor type: 1 or 2
					// go to vertical bar, 4 or 8 to vertical area, and 16 or 32 to horizontal
					// line. For example, minor 16 ends in case 16 of SetChartType_HorizontalLine,
					// which gives xlLineMarkers with a secondary axis when 2D is allowed.
					case 16777216:
						if ((_graphMinorType == 1) ||
							(_graphMinorType == 2)) {
							this.SetChartType_VerticalBar();
						} else if ((_graphMinorType == 4) ||
							(_graphMinorType == 8)) {
							this.SetChartType_VerticalArea();
						} else if ((_graphMinorType == 16) ||
							(_graphMinorType == 32)) {
							this.SetChartType_HorizontalLine();
						}
						break;
				}
				// This is false when the chosen method rejected the minor type. On a fresh object
				// it is also false when no branch ran at all.
				if (!_findMatch) {
					Logger.WriteLogEntry("Display", "Information",
						"BelraBex.DataHelpers.EVRELORChart.SetChartType",
						string.Format("Unsupported graph major type ({0}), use default graph type instead", _graphMajorType));

					// Clearing the flag first makes SetDefaultChartType take its configuration
					// branch, so this call cannot come back here.
					_hasChartAttribute = false;
					this.SetDefaultChartType();
				}
			} else {
				this.SetDefaultExcelChartType(Kernel.ConfigOptions.OfficeChartType);
			}
		}

		/// <summary>
		/// Minor types 1 and 4 give plain areas, 2 and 8 stacked areas, and 64 stacked to 100
		/// percent. Types 16 and 32 add a secondary axis whose series use the same area type. The
		/// 3D type is used when _is3D is set, but for 16 and 32 only when
		/// _create2DChartIfSecondaryAxis is false.
		/// </summary>
		private void SetChartType_VerticalArea() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DArea;
					} else {
						_chartType = Excel.XlChartType.xlArea;
					}
					this.SetProperty_Area(missing);
					break;
				case 2:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DAreaStacked;
					} else {
						_chartType = Excel.XlChartType.xlAreaStacked;
					}
					this.SetProperty_Area(missing);
					break;
				case 4:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DArea;
					} else {
						_chartType = Excel.XlChartType.xlArea;
					}
					this.SetProperty_Area(missing);
					break;
				case 8:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DAreaStacked;
					} else {
						_chartType = Excel.XlChartType.xlAreaStacked;
					}
					this.SetProperty_Area(missing);
					break;
				case 16:
					// Default flags with _is3D set still reach this 2D branch, because
					// _create2DChartIfSecondaryAxis starts as true.
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlArea;
						this.SetProperty_Area(Excel.XlChartType.xlArea);
					} else {
						_chartType = Excel.XlChartType.xl3DArea;
						this.SetProperty_Area(missing);
					}
					break;
				case 32:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlAreaStacked;
						this.SetProperty_Area(Excel.XlChartType.xlAreaStacked);
					} else {
						_chartType = Excel.XlChartType.xl3DAreaStacked;
						this.SetProperty_Area(missing);
					}
					break;
				case 64:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DAreaStacked100;
					} else {
						_chartType = Excel.XlChartType.xlAreaStacked100;
					}
					this.SetProperty_Area(missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Area setup: category and primary axes, filled interior and one data column per series.
		/// Passing a chart type turns on both the dual and the secondary axis, and `missing` turns
		/// both off.
		/// </summary>
		private void SetProperty_Area(object seriesChartType) {
			this.SetAxis(true, false, true, false);
			this.SetSeriesFill(true, false, false, missing);
			_numberOfColumnsInSeries = 1;

			// Depth follows _is3D rather than the chosen type. Stacked 3D areas get 250 and
			// everything else 150, so minor 16 with the 2D override and _is3D set still gets 150.
			// Without _is3D, the earlier depth stays.
			if (_is3D) {
				if ((_chartType == Excel.XlChartType.xl3DAreaStacked) ||
					(_chartType == Excel.XlChartType.xl3DAreaStacked100)) {
					_depthPercent = 250;
				} else {
					_depthPercent = 150;
				}
			}

			if (seriesChartType == missing) {
				this.SetDualAxis(false, false, missing);
			} else {
				this.SetDualAxis(true, true, seriesChartType);
			}
		}

		/// <summary>
		/// Same mapping as SetChartType_VerticalArea, case for case and with the same Excel types.
		/// </summary>
		private void SetChartType_HorizontalArea() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DArea;
					} else {
						_chartType = Excel.XlChartType.xlArea;
					}
					this.SetProperty_Area(missing);
					break;
				case 2:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DAreaStacked;
					} else {
						_chartType = Excel.XlChartType.xlAreaStacked;
					}
					this.SetProperty_Area(missing);
					break;
				case 4:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DArea;
					} else {
						_chartType = Excel.XlChartType.xlArea;
					}
					this.SetProperty_Area(missing);
					break;
				case 8:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DAreaStacked;
					} else {
						_chartType = Excel.XlChartType.xlAreaStacked;
					}
					this.SetProperty_Area(missing);
					break;
				case 16:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlArea;
						this.SetProperty_Area(Excel.XlChartType.xlArea);
					} else {
						_chartType = Excel.XlChartType.xl3DArea;
						this.SetProperty_Area(missing);
					}
					break;
				case 32:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlAreaStacked;
						this.SetProperty_Area(Excel.XlChartType.xlAreaStacked);
					} else {
						_chartType = Excel.XlChartType.xl3DAreaStacked;
						this.SetProperty_Area(missing);
					}
					break;
				case 64:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DAreaStacked100;
					} else {
						_chartType = Excel.XlChartType.xlAreaStacked100;
					}
					this.SetProperty_Area(missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Types 1 and 4 give clustered columns with no overlap, 2 and 8 stacked columns with full
		/// overlap, and 64 stacked to 100 percent. Types 128 and 256 reuse the clustered and
		/// stacked types, both with overlap 100. Types 16, 32 and 512 request a secondary axis
		/// unless the 3D type is chosen.
		/// </summary>
		private void SetChartType_VerticalBar() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnClustered;
					} else {
						_chartType = Excel.XlChartType.xlColumnClustered;
					}
					this.SetProperty_Bar(0, 50, 0, 0, missing);
					break;
				case 2:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnStacked;
					} else {
						_chartType = Excel.XlChartType.xlColumnStacked;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 4:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnClustered;
					} else {
						_chartType = Excel.XlChartType.xlColumnClustered;
					}
					this.SetProperty_Bar(0, 50, 0, 0, missing);
					break;
				case 8:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnStacked;
					} else {
						_chartType = Excel.XlChartType.xlColumnStacked;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 16:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlColumnClustered;
						// Clustered with a secondary axis: overlap -100 and gap 100 on the primary
						// group, and -100 and 300 on the secondary group.
						this.SetProperty_Bar(-100, 100, -100, 300, Excel.XlChartType.xlColumnClustered);
					} else {
						_chartType = Excel.XlChartType.xl3DColumnClustered;
						this.SetProperty_Bar(0, 50, 0, 0, missing);
					}
					break;
				case 32:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlColumnStacked;
						// Stacked with a secondary axis: overlap 100 and gap 100, secondary
						// overlap 100 and gap 350.
						this.SetProperty_Bar(100, 100, 100, 350, Excel.XlChartType.xlColumnStacked);
					} else {
						_chartType = Excel.XlChartType.xl3DColumnStacked;
						this.SetProperty_Bar(100, 50, 0, 0, missing);
					}
					break;
				case 64:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnStacked100;
					} else {
						_chartType = Excel.XlChartType.xlColumnStacked100;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 128:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnClustered;
					} else {
						_chartType = Excel.XlChartType.xlColumnClustered;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 256:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DColumnStacked;
					} else {
						_chartType = Excel.XlChartType.xlColumnStacked;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 512:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlColumnClustered;
						// Passing _chartType boxes xlColumnClustered, so the secondary series use
						// the same clustered type, with overlap 100 and gap 50 on both groups. The
						// 3D branch of this case uses a stacked type instead.
						this.SetProperty_Bar(100, 50, 100, 50, _chartType);
					} else {
						_chartType = Excel.XlChartType.xl3DColumnStacked;
						this.SetProperty_Bar(100, 50, 0, 0, missing);
					}
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Stores the four bar numbers behind the read-only BarOverlap and BarGapWidth properties,
		/// then applies the common bar axes and filled interior. A passed series type means both a
		/// dual and a secondary axis, as in SetProperty_Area.
		/// </summary>
		private void SetProperty_Bar(int overlap, int gapWidth, int secondaryOverlap, int secondaryGapWidth, object seriesChartType) {
			this.SetAxis(true, false, true, false);
			this.SetSeriesFill(true, false, false, missing);
			_barOverlap = overlap;
			_barOverlapSecondary = secondaryOverlap;
			_barGapWidth = gapWidth;
			_barGapWidthSecondary = secondaryGapWidth;
			_numberOfColumnsInSeries = 1;
			if (seriesChartType == missing) {
				this.SetDualAxis(false, false, missing);
			} else {
				this.SetDualAxis(true, true, seriesChartType);
			}
		}

		/// <summary>
		/// Mirrors SetChartType_VerticalBar with bar types and the same numbers, except that case
		/// 32 uses a primary gap of 50 instead of 100.
		/// </summary>
		private void SetChartType_HorizontalBar() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarClustered;
					} else {
						_chartType = Excel.XlChartType.xlBarClustered;
					}
					this.SetProperty_Bar(0, 50, 0, 0, missing);
					break;
				case 2:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarStacked;
					} else {
						_chartType = Excel.XlChartType.xlBarStacked;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 4:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarClustered;
					} else {
						_chartType = Excel.XlChartType.xlBarClustered;
					}
					this.SetProperty_Bar(0, 50, 0, 0, missing);
					break;
				case 8:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarStacked;
					} else {
						_chartType = Excel.XlChartType.xlBarStacked;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 16:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlBarClustered;
						this.SetProperty_Bar(-100, 100, -100, 300, Excel.XlChartType.xlBarClustered);
					} else {
						_chartType = Excel.XlChartType.xl3DBarClustered;
						this.SetProperty_Bar(0, 50, 0, 0, missing);
					}
					break;
				case 32:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlBarStacked;
						this.SetProperty_Bar(100, 50, 100, 350, Excel.XlChartType.xlBarStacked);
					} else {
						_chartType = Excel.XlChartType.xl3DBarStacked;
						this.SetProperty_Bar(100, 50, 0, 0, missing);
					}
					break;
				case 64:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarStacked100;
					} else {
						_chartType = Excel.XlChartType.xlBarStacked100;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 128:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarClustered;
					} else {
						_chartType = Excel.XlChartType.xlBarClustered;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 256:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DBarStacked;
					} else {
						_chartType = Excel.XlChartType.xlBarStacked;
					}
					this.SetProperty_Bar(100, 50, 0, 0, missing);
					break;
				case 512:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlBarClustered;
						this.SetProperty_Bar(100, 50, 100, 50, _chartType);
					} else {
						_chartType = Excel.XlChartType.xl3DBarStacked;
						this.SetProperty_Bar(100, 50, 0, 0, missing);
					}
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Only minor types 1, 4 and 16 can yield the 3D line. The stacked types 2, 8, 32 and 64
		/// always use 2D marker lines whatever _is3D says, and 16 and 32 add a secondary axis.
		/// </summary>
		private void SetChartType_VerticalLine() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DLine;
					} else {
						_chartType = Excel.XlChartType.xlLineMarkers;
					}
					this.SetProperty_Line(missing);
					break;
				case 2:
					// No stacked 3D line type is used here, so minor 2 ignores _is3D.
					_chartType = Excel.XlChartType.xlLineMarkersStacked;
					this.SetProperty_Line(missing);
					break;
				case 4:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DLine;
					} else {
						_chartType = Excel.XlChartType.xlLineMarkers;
					}
					this.SetProperty_Line(missing);
					break;
				case 8:
					_chartType = Excel.XlChartType.xlLineMarkersStacked;
					this.SetProperty_Line(missing);
					break;
				case 16:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlLineMarkers;
						this.SetProperty_Line(Excel.XlChartType.xlLineMarkers);
					} else {
						_chartType = Excel.XlChartType.xl3DLine;
						this.SetProperty_Line(missing);
					}
					break;
				case 32:
					_chartType = Excel.XlChartType.xlLineMarkersStacked;
					this.SetProperty_Line(Excel.XlChartType.xlLineMarkersStacked);
					break;
				case 64:
					_chartType = Excel.XlChartType.xlLineMarkersStacked100;
					this.SetProperty_Line(missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Line setup with markers on and no interior. The marker style stays as it was, because
		/// the current _markerStyle is passed back. With _is3D set, the depth becomes 300 even when
		/// a stacked 2D line type was chosen.
		/// </summary>
		private void SetProperty_Line(object seriesChartType) {
			this.SetAxis(true, false, true, false);
			this.SetSeriesFill(false, true, false, _markerStyle);
			_numberOfColumnsInSeries = 1;
			if (seriesChartType == missing) {
				this.SetDualAxis(false, false, missing);
			} else {
				this.SetDualAxis(true, true, seriesChartType);
			}

			if (_is3D) {
				_depthPercent = 300;
			}
		}

		/// <summary>
		/// Same mapping as SetChartType_VerticalLine, case for case.
		/// </summary>
		private void SetChartType_HorizontalLine() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DLine;
					} else {
						_chartType = Excel.XlChartType.xlLineMarkers;
					}
					this.SetProperty_Line(missing);
					break;
				case 2:
					_chartType = Excel.XlChartType.xlLineMarkersStacked;
					this.SetProperty_Line(missing);
					break;
				case 4:
					if (_is3D) {
						_chartType = Excel.XlChartType.xl3DLine;
					} else {
						_chartType = Excel.XlChartType.xlLineMarkers;
					}
					this.SetProperty_Line(missing);
					break;
				case 8:
					_chartType = Excel.XlChartType.xlLineMarkersStacked;
					this.SetProperty_Line(missing);
					break;
				case 16:
					if ((!_is3D) || (_create2DChartIfSecondaryAxis)) {
						_chartType = Excel.XlChartType.xlLineMarkers;
						this.SetProperty_Line(Excel.XlChartType.xlLineMarkers);
					} else {
						_chartType = Excel.XlChartType.xl3DLine;
						this.SetProperty_Line(missing);
					}
					break;
				case 32:
					_chartType = Excel.XlChartType.xlLineMarkersStacked;
					this.SetProperty_Line(Excel.XlChartType.xlLineMarkersStacked);
					break;
				case 64:
					_chartType = Excel.XlChartType.xlLineMarkersStacked100;
					this.SetProperty_Line(missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// The tilt flag, not _is3D, decides 3D. Types 1, 4 and 16 give a pie, in 3D when
		/// _pieShowTilt is set and exploded when _pieExplosion is not 0, while 2, 8 and 32 give a
		/// flat doughnut. For example, tilt on with explosion 10 gives xl3DPieExploded and sets
		/// _is3D to true.
		/// </summary>
		private void SetChartType_Pie() {
			_findMatch = true;

			bool is3D = false;
			switch (_graphMinorType) {
				case 1:
					if (_pieShowTilt) {
						is3D = true;
						if (_pieExplosion == 0) {
							_chartType = Excel.XlChartType.xl3DPie;
						} else {
							_chartType = Excel.XlChartType.xl3DPieExploded;
						}
					} else if (_pieExplosion == 0) {
						_chartType = Excel.XlChartType.xlPie;
					} else {
						_chartType = Excel.XlChartType.xlPieExploded;
					}
					this.SetProperty_Pie(is3D);

					break;
				case 2:
					_chartType = Excel.XlChartType.xlDoughnut;
					this.SetProperty_Pie(false);
					break;
				case 4:
					if (_pieShowTilt) {
						is3D = true;
						if (_pieExplosion == 0) {
							_chartType = Excel.XlChartType.xl3DPie;
						} else {
							_chartType = Excel.XlChartType.xl3DPieExploded;
						}
					} else if (_pieExplosion == 0) {
						_chartType = Excel.XlChartType.xlPie;
					} else {
						_chartType = Excel.XlChartType.xlPieExploded;
					}
					this.SetProperty_Pie(is3D);
					break;
				case 8:
					_chartType = Excel.XlChartType.xlDoughnut;
					this.SetProperty_Pie(false);
					break;
				case 16:
					if (_pieShowTilt) {
						is3D = true;
						if (_pieExplosion == 0) {
							_chartType = Excel.XlChartType.xl3DPie;
						} else {
							_chartType = Excel.XlChartType.xl3DPieExploded;
						}
					} else if (_pieExplosion == 0) {
						_chartType = Excel.XlChartType.xlPie;
					} else {
						_chartType = Excel.XlChartType.xlPieExploded;
					}
					this.SetProperty_Pie(is3D);

					break;
				case 32:
					_chartType = Excel.XlChartType.xlDoughnut;
					this.SetProperty_Pie(false);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Flips _plotBy only the first time a pie setup runs, so a chart set up twice is not
		/// flipped back. For example, xlColumns becomes xlRows and stays so. It then removes all
		/// axes, colors by point, overwrites _is3D and clears the dual axis.
		/// </summary>
		private void SetProperty_Pie(bool is3D) {
			if (!_switchedAxes) {
				_switchedAxes = true;
				if (_plotBy == Excel.XlRowCol.xlColumns) {
					_plotBy = Excel.XlRowCol.xlRows;
				} else {
					_plotBy = Excel.XlRowCol.xlColumns;
				}
			}
			this.SetAxis(false, false, false, false);
			this.SetSeriesFill(false, false, true, missing);
			_is3D = is3D;
			_numberOfColumnsInSeries = 1;
			this.SetDualAxis(false, false, missing);
		}

		/// <summary>
		/// _is3D is forced off. Types 1 and 4 give a scatter with lines, and 2 and 8 the same type
		/// with a secondary axis.
		/// </summary>
		private void SetChartType_Scatter() {
			_findMatch = true;
			_is3D = false;

			switch (_graphMinorType) {
				case 1:
				case 4:
					_chartType = Excel.XlChartType.xlXYScatterLines;
					this.SetProperty_Scatter(missing);
					break;
				case 2:
				case 8:
					_chartType = Excel.XlChartType.xlXYScatterLines;
					this.SetProperty_Scatter(Excel.XlChartType.xlXYScatterLines);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Scatter uses the value X and primary axes but no category axis, shows markers, and takes
		/// two data columns per series.
		/// </summary>
		private void SetProperty_Scatter(object seriesChartType) {
			this.SetAxis(false, true, true, false);
			this.SetSeriesFill(false, true, false, _markerStyle);
			_numberOfColumnsInSeries = 2;
			if (seriesChartType == missing) {
				this.SetDualAxis(false, false, missing);
			} else {
				this.SetDualAxis(true, true, seriesChartType);
			}
		}

		/// <summary>
		/// _is3D is forced off. All four minor types give a marker radar, and 4 and 8 add a
		/// secondary axis.
		/// </summary>
		private void SetChartType_Radar() {
			_findMatch = true;
			_is3D = false;

			switch (_graphMinorType) {
				case 1:
					_chartType = Excel.XlChartType.xlRadarMarkers;
					this.SetProperty_Radar(missing);
					break;
				case 2:
					_chartType = Excel.XlChartType.xlRadarMarkers;
					this.SetProperty_Radar(missing);
					break;
				case 4:
					_chartType = Excel.XlChartType.xlRadarMarkers;
					this.SetProperty_Radar(Excel.XlChartType.xlRadarMarkers);
					break;
				case 8:
					_chartType = Excel.XlChartType.xlRadarMarkers;
					this.SetProperty_Radar(Excel.XlChartType.xlRadarMarkers);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Radar keeps only the primary axis and uses markers with the current style.
		/// </summary>
		private void SetProperty_Radar(object seriesChartType) {
			this.SetAxis(false, false, true, false);
			this.SetSeriesFill(false, true, false, _markerStyle);
			_numberOfColumnsInSeries = 1;
			if (seriesChartType == missing) {
				this.SetDualAxis(false, false, missing);
			} else {
				this.SetDualAxis(true, true, seriesChartType);
			}
		}

		/// <summary>
		/// Bubbles are accepted only when _plotBy is xlColumns. Plotting by rows clears _findMatch,
		/// so SetChartType falls back to the default type. Types 2 and 8 add a secondary axis.
		/// </summary>
		private void SetChartType_Bubble() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
				case 4:
					if (_plotBy == Excel.XlRowCol.xlColumns) {
						_chartType = Excel.XlChartType.xlBubble;
						this.SetProperty_Bubble(missing);
					} else {
						_findMatch = false;
					}
					break;
				case 2:
				case 8:
					if (_plotBy == Excel.XlRowCol.xlColumns) {
						_chartType = Excel.XlChartType.xlBubble;
						this.SetProperty_Bubble(Excel.XlChartType.xlBubble);
					} else {
						_findMatch = false;
					}
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Three data columns per series, a bubble scale of 30, the value X and primary axes, and a
		/// filled interior.
		/// </summary>
		private void SetProperty_Bubble(object seriesChartType) {
			this.SetAxis(false, true, true, false);
			this.SetSeriesFill(true, false, false, missing);
			_numberOfColumnsInSeries = 3;
			_bubbleScale = 30;
			if (seriesChartType == missing) {
				this.SetDualAxis(false, false, missing);
			} else {
				this.SetDualAxis(true, true, seriesChartType);
			}
		}

		/// <summary>
		/// Only minor type 16 is accepted, and it gives the open-high-low-close stock type.
		/// </summary>
		private void SetChartType_Stock() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 16:
					_chartType = Excel.XlChartType.xlStockOHLC;
					this.SetProperty_Stock();
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Category and primary axes with markers. This setup never requests a secondary axis.
		/// </summary>
		private void SetProperty_Stock() {
			this.SetAxis(true, false, true, false);
			this.SetSeriesFill(false, true, false, _markerStyle);
			_numberOfColumnsInSeries = 1;
			this.SetDualAxis(false, false, missing);
		}

		/// <summary>
		/// All risers use column types: 1 gives a cylinder column passed the box shape, 2 a
		/// pyramid, and 4 and 8 a cylinder. Passing `missing` for the direction keeps _plotBy.
		/// </summary>
		private void SetChartType_Risers() {
			_findMatch = true;
			_hasDepth = false;

			switch (_graphMinorType) {
				case 1:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlBox, missing);
					break;
				case 2:
					_chartType = Excel.XlChartType.xlPyramidCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlPyramidToPoint, missing);
					break;
				case 4:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlCylinder, missing);
					break;
				case 8:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlCylinder, missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Sets _plotBy only when a direction is passed. It turns on every axis except value X,
		/// including the series axis, stores the bar shape, and fixes rotation 40 and depth 300
		/// without a secondary axis.
		/// </summary>
		private void SetProperty_Riser(Excel.XlBarShape barShape, object plotBy) {
			if (plotBy != missing) {
				_plotBy = (Excel.XlRowCol)plotBy;
			}
			this.SetAxis(true, false, true, true);
			this.SetSeriesFill(true, false, false, missing);
			_numberOfColumnsInSeries = 1;
			_riserBarShape = barShape;
			this.SetDualAxis(false, false, missing);
			_riserRotation = 40;
			_depthPercent = 300;
		}

		/// <summary>
		/// Both accepted minor types give the same cylinder column with a box shape. _hasDepth is
		/// left unchanged here.
		/// </summary>
		private void SetChartType_Floating() {
			_findMatch = true;

			switch (_graphMinorType) {
				case 1:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlBox, missing);
					break;
				case 2:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlBox, missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Type 1 gives a 3D area and 2 a 3D line, both through SetProperty_3D, and 4 a box-shaped
		/// riser. _is3D is not changed even though these types are 3D.
		/// </summary>
		private void SetChartType_ConnectGroup() {
			_findMatch = true;
			_hasDepth = false;

			switch (_graphMinorType) {
				case 1:
					_chartType = Excel.XlChartType.xl3DArea;
					this.SetProperty_3D(missing);
					break;
				case 2:
					_chartType = Excel.XlChartType.xl3DLine;
					this.SetProperty_3D(missing);
					break;
				case 4:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlBox, missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Same mapping as SetChartType_ConnectGroup, case for case.
		/// </summary>
		private void SetChartType_ConnectSeries() {
			_findMatch = true;
			_hasDepth = false;

			switch (_graphMinorType) {
				case 1:
					_chartType = Excel.XlChartType.xl3DArea;
					this.SetProperty_3D(missing);
					break;
				case 2:
					_chartType = Excel.XlChartType.xl3DLine;
					this.SetProperty_3D(missing);
					break;
				case 4:
					_chartType = Excel.XlChartType.xlCylinderCol;
					this.SetProperty_Riser(Excel.XlBarShape.xlBox, missing);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Same steps as SetProperty_Riser except the bar shape, so _riserBarShape keeps its
		/// earlier value.
		/// </summary>
		private void SetProperty_3D(object plotBy) {
			if (plotBy != missing) {
				_plotBy = (Excel.XlRowCol)plotBy;
			}
			this.SetAxis(true, false, true, true);
			this.SetSeriesFill(true, false, false, missing);
			_numberOfColumnsInSeries = 1;
			this.SetDualAxis(false, false, missing);
			_riserRotation = 40;
			_depthPercent = 300;
		}

		/// <summary>
		/// Minor types 1, 2 and 4 all give the 3D surface. The top view comes only from
		/// SetDefaultExcelChartType.
		/// </summary>
		private void SetChartType_Surface() {
			_findMatch = true;
			_hasDepth = false;

			switch (_graphMinorType) {
				case 1:
					_chartType = Excel.XlChartType.xlSurface;
					this.SetProperty_Surface(true);
					break;
				case 2:
					_chartType = Excel.XlChartType.xlSurface;
					this.SetProperty_Surface(true);
					break;
				case 4:
					_chartType = Excel.XlChartType.xlSurface;
					this.SetProperty_Surface(true);
					break;
				default:
					_findMatch = false;
					break;
			}
		}

		/// <summary>
		/// Writes _is3D first, then keeps the primary axis only for the 3D surface, while the top
		/// view gets category and series axes. It sets no interior, markers or point coloring, with
		/// rotation 40 and depth 300.
		/// </summary>
		private void SetProperty_Surface(bool is3D) {
			_is3D = is3D;
			if (is3D) {
				this.SetAxis(true, false, true, true);
			} else {
				this.SetAxis(true, false, false, true);
			}
			this.SetSeriesFill(false, false, false, missing);
			_numberOfColumnsInSeries = 1;
			this.SetDualAxis(false, false, missing);
			_riserRotation = 40;
			_depthPercent = 300;
		}

		/// <summary>
		/// The argument order is category, value X, primary, series. Every SetProperty_ method
		/// calls this, so axis flags set earlier through the properties are replaced whenever a
		/// type is chosen.
		/// </summary>
		private void SetAxis(bool hasCategoryAxis, bool hasValueXAxis, bool hasPrimaryAxis, bool hasSeriesAxis) {
			_hasCategoryAxis = hasCategoryAxis;
			_hasValueXAxis = hasValueXAxis;
			_hasPrimaryAxis = hasPrimaryAxis;
			_hasSeriesAxis = hasSeriesAxis;
		}

		/// <summary>
		/// Sets both flags as given. The series type changes only for a value other than `missing`,
		/// so clearing the dual axis keeps the last series type.
		/// </summary>
		private void SetDualAxis(bool hasDualAxis, bool hasSecondaryAxis, object seriesChartType) {
			_hasDualAxis = hasDualAxis;
			_hasSecondaryAxis = hasSecondaryAxis;
			if (seriesChartType != missing) {
				_seriesChartType = (Excel.XlChartType)seriesChartType;
			}
		}

		/// <summary>
		/// The interior, marker and per-point flags are always replaced. The marker style changes
		/// only for a value other than `missing`.
		/// </summary>
		private void SetSeriesFill(bool hasInterior, bool hasMarker, bool hasSeriesPoints, object markerStyle) {
			_hasInterior = hasInterior;
			_hasMarker = hasMarker;
			if (markerStyle != missing) {
				_markerStyle = (Excel.XlMarkerStyle)markerStyle;
			}
			_hasSeriesPoints = hasSeriesPoints;
		}
		#endregion

		#region properties
		internal bool AutoScaleFont {
			get {
				return _autoScaleFont;
			}
			set {
				_autoScaleFont = value;
			}
		}

		internal int GraphMajorType {
			get {
				return _graphMajorType;
			}
			set {
				_graphMajorType = value;
			}
		}

		internal int GraphMinorType {
			get {
				return _graphMinorType;
			}
			set {
				_graphMinorType = value;
			}
		}

		/// <summary>
		/// Can be set directly, but DetermineChartProperties replaces it whenever a type is
		/// matched.
		/// </summary>
		internal Excel.XlChartType ChartType {
			get {
				return _chartType;
			}
			set {
				_chartType = value;
			}
		}

		/// <summary>
		/// Read-only. SetDualAxis is its only writer.
		/// </summary>
		internal Excel.XlChartType SeriesChartType {
			get {
				return _seriesChartType;
			}
		}

		internal double ChartHeight {
			get {
				return _chartHeight;
			}
			set {
				_chartHeight = value;
			}
		}

		internal double ChartWidth {
			get {
				return _chartWidth;
			}
			set {
				_chartWidth = value;
			}
		}

		/// <summary>
		/// OriginalChartHeight and OriginalChartWidth have no initializer and start at 0.
		/// SetDefaultChartType does not reset them.
		/// </summary>
		internal int OriginalChartHeight {
			get {
				return _originalChartHeight;
			}
			set {
				_originalChartHeight = value;
			}
		}

		internal int OriginalChartWidth {
			get {
				return _originalChartWidth;
			}
			set {
				_originalChartWidth = value;
			}
		}

		internal string GraphTitle {
			get {
				return _graphTitle;
			}
			set {
				_graphTitle = value;
			}
		}

		internal string GraphSubtitle {
			get {
				return _graphSubtitle;
			}
			set {
				_graphSubtitle = value;
			}
		}

		internal string GraphFootnote {
			get {
				return _graphFootnote;
			}
			set {
				_graphFootnote = value;
			}
		}

		/// <summary>
		/// Gradient and pattern formats are null until a caller assigns them, because the
		/// constructor creates none.
		/// </summary>
		internal EVRELORGradientFormat ChartAreaGradientFormat {
			get {
				return _chartAreaGradientFormat;
			}
			set {
				_chartAreaGradientFormat = value;
			}
		}

		internal EVRELORGradientFormat ChartTitleGradientFormat {
			get {
				return _chartTitleGradientFormat;
			}
			set {
				_chartTitleGradientFormat = value;
			}
		}

		internal EVRELORGradientFormat PlotAreaGradientFormat {
			get {
				return _plotAreaGradientFormat;
			}
			set {
				_plotAreaGradientFormat = value;
			}
		}

		internal EVRELORGradientFormat LegendAreaGradientFormat {
			get {
				return _legendAreaGradientFormat;
			}
			set {
				_legendAreaGradientFormat = value;
			}
		}

		internal EVRELORGradientFormat CategoryAxisTitleGradientFormat {
			get {
				return _categoryAxisTitleGradientFormat;
			}
			set {
				_categoryAxisTitleGradientFormat = value;
			}
		}

		internal EVRELORPatternFormat CategoryAxisTitlePatternFormat {
			get {
				return _categoryAxisTitlePatternFormat;
			}
			set {
				_categoryAxisTitlePatternFormat = value;
			}
		}

		internal EVRELORGradientFormat PrimaryAxisTitleGradientFormat {
			get {
				return _primaryAxisTitleGradientFormat;
			}
			set {
				_primaryAxisTitleGradientFormat = value;
			}
		}

		internal EVRELORPatternFormat PrimaryAxisTitlePatternFormat {
			get {
				return _primaryAxisTitlePatternFormat;
			}
			set {
				_primaryAxisTitlePatternFormat = value;
			}
		}

		internal EVRELORGradientFormat SecondaryAxisTitleGradientFormat {
			get {
				return _secondaryAxisTitleGradientFormat;
			}
			set {
				_secondaryAxisTitleGradientFormat = value;
			}
		}

		internal EVRELORPatternFormat SecondaryAxisTitlePatternFormat {
			get {
				return _secondaryAxisTitlePatternFormat;
			}
			set {
				_secondaryAxisTitlePatternFormat = value;
			}
		}

		internal int ChartTitleBackgroundColor {
			get {
				return _chartTitleBackgroundColor;
			}
			set {
				_chartTitleBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat ChartTitlePatternFormat {
			get {
				return _chartTitlePatternFormat;
			}
			set {
				_chartTitlePatternFormat = value;
			}
		}

		internal int CategoryAxisBackgroundColor {
			get {
				return _categoryAxisBackgroundColor;
			}
			set {
				_categoryAxisBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat CategoryAxisPatternFormat {
			get {
				return _categoryAxisPatternFormat;
			}
			set {
				_categoryAxisPatternFormat = value;
			}
		}

		internal int PrimaryAxisBackgroundColor {
			get {
				return _primaryAxisBackgroundColor;
			}
			set {
				_primaryAxisBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat PrimaryAxisPatternFormat {
			get {
				return _primaryAxisPatternFormat;
			}
			set {
				_primaryAxisPatternFormat = value;
			}
		}

		internal int SecondaryAxisBackgroundColor {
			get {
				return _secondaryAxisBackgroundColor;
			}
			set {
				_secondaryAxisBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat SecondaryAxisPatternFormat {
			get {
				return _secondaryAxisPatternFormat;
			}
			set {
				_secondaryAxisPatternFormat = value;
			}
		}

		/// <summary>
		/// The setter keeps the caller's list itself, so later changes to that list show through
		/// this property.
		/// </summary>
		internal List<int> SecondaryAxisSeries {
			get {
				return _secondaryAxisSeries;
			}
			set {
				_secondaryAxisSeries = value;
			}
		}

		/// <summary>
		/// Like the other axis flags below, this is overwritten by the next type selection. It
		/// keeps its value only if set after DetermineChartProperties.
		/// </summary>
		internal bool HasSecondaryAxis {
			get {
				return _hasSecondaryAxis;
			}
			set {
				_hasSecondaryAxis = value;
			}
		}

		internal bool HasCategoryAxis {
			get {
				return _hasCategoryAxis;
			}
			set {
				_hasCategoryAxis = value;
			}
		}

		internal bool HasValueXAxis {
			get {
				return _hasValueXAxis;
			}
			set {
				_hasValueXAxis = value;
			}
		}

		internal bool HasSeriesAxis {
			get {
				return _hasSeriesAxis;
			}
			set {
				_hasSeriesAxis = value;
			}
		}

		internal bool HasDataLabels {
			get {
				return _hasDataLabels;
			}
			set {
				_hasDataLabels = value;
			}
		}

		internal bool HasSeriesDataLabels {
			get {
				return _hasSeriesDataLabels;
			}
			set {
				_hasSeriesDataLabels = value;
			}
		}

		internal bool HasPrimaryAxis {
			get {
				return _hasPrimaryAxis;
			}
			set {
				_hasPrimaryAxis = value;
			}
		}

		internal List<int> LegendColor {
			get {
				return _legendColor;
			}
			set {
				_legendColor = value;
			}
		}

		/// <summary>
		/// The four bar values are read-only. They change only through SetProperty_Bar.
		/// </summary>
		internal int BarOverlap {
			get {
				return _barOverlap;
			}
		}

		internal int BarOverlapSecondary {
			get {
				return _barOverlapSecondary;
			}
		}

		internal int BarGapWidth {
			get {
				return _barGapWidth;
			}
		}

		internal int BarGapWidthSecondary {
			get {
				return _barGapWidthSecondary;
			}
		}

		/// <summary>
		/// Must be set before type selection: bubble charts need xlColumns, and pie setups flip
		/// this value once.
		/// </summary>
		internal Excel.XlRowCol PlotBy {
			get {
				return _plotBy;
			}
			set {
				_plotBy = value;
			}
		}

		internal bool HasLegend {
			get {
				return _hasLegend;
			}
			set {
				_hasLegend = value;
			}
		}

		internal bool HasLegendFrame {
			get {
				return _hasLegendFrame;
			}
			set {
				_hasLegendFrame = value;
			}
		}

		/// <summary>
		/// This is 40 after any riser, 3D or surface setup, and 0 before one.
		/// </summary>
		internal int RiserRotation {
			get {
				return _riserRotation;
			}
		}

		/// <summary>
		/// xlBox until a riser setup stores another shape. SetProperty_3D and SetProperty_Surface
		/// do not change it.
		/// </summary>
		internal Excel.XlBarShape RiserBarShape {
			get {
				return _riserBarShape;
			}
		}

		/// <summary>
		/// HasInterior and HasMarker are read-only results of SetSeriesFill.
		/// </summary>
		internal bool HasInterior {
			get {
				return _hasInterior;
			}
		}

		internal bool HasMarker {
			get {
				return _hasMarker;
			}
		}

		/// <summary>
		/// Line, scatter, radar and stock setups pass this style back unchanged, so a style set
		/// before type selection survives it.
		/// </summary>
		internal Excel.XlMarkerStyle MarkerStyle {
			get {
				return _markerStyle;
			}
			set {
				_markerStyle = value;
			}
		}

		internal bool HasSeriesPoints {
			get {
				return _hasSeriesPoints;
			}
			set {
				_hasSeriesPoints = value;
			}
		}

		/// <summary>
		/// The three list properties return the live lists, and callers fill them in place.
		/// </summary>
		internal List<EVRELORLineFormat> LineSeriesFormat {
			get {
				return _lineSeries;
			}
		}

		internal List<EVRELORSeriesFormat> Series {
			get {
				return _series;
			}
		}

		internal List<EVRELORLineFormat> SeriesBorderLineFormat {
			get {
				return _seriesBorderLineFormat;
			}
		}

		/// <summary>
		/// Read by the type selectors. Pie, scatter, radar and surface setups overwrite it.
		/// </summary>
		internal bool Is3D {
			get {
				return _is3D;
			}
			set {
				_is3D = value;
			}
		}

		internal bool HasSecondaryAxisInformation {
			get {
				return _hasSecondaryAxisInformation;
			}
			set {
				_hasSecondaryAxisInformation = value;
			}
		}

		internal bool HasDepth {
			get {
				return _hasDepth;
			}
			set {
				_hasDepth = value;
			}
		}

		internal int Chart3DDirection {
			get {
				return _chart3DDirection;
			}
			set {
				_chart3DDirection = value;
			}
		}

		internal int Chart3DDepth {
			get {
				return _chart3DDepth;
			}
			set {
				_chart3DDepth = value;
			}
		}

		/// <summary>
		/// Decides between the 2D and 3D pie types in SetChartType_Pie.
		/// </summary>
		internal bool PieShowTilt {
			get {
				return _pieShowTilt;
			}
			set {
				_pieShowTilt = value;
			}
		}

		internal int PieElevation {
			get {
				return _pieElevation;
			}
			set {
				_pieElevation = value;
			}
		}

		internal int PieRotation {
			get {
				return _pieRotation;
			}
			set {
				_pieRotation = value;
			}
		}

		internal int PieHeightPercent {
			get {
				return _pieHeightPercent;
			}
			set {
				_pieHeightPercent = value;
			}
		}

		/// <summary>
		/// Any non-zero value makes SetChartType_Pie choose an exploded pie type.
		/// </summary>
		internal int PieExplosion {
			get {
				return _pieExplosion;
			}
			set {
				_pieExplosion = value;
			}
		}

		internal Excel.XlDataLabelPosition PieDataLabelPosition {
			get {
				return _pieDataLabelPosition;
			}
			set {
				_pieDataLabelPosition = value;
			}
		}

		internal Excel.XlDataLabelPosition PieValuePosition {
			get {
				return _pieValuePosition;
			}
			set {
				_pieValuePosition = value;
			}
		}

		internal bool PieShowDataLabels {
			get {
				return _pieShowDataLabels;
			}
			set {
				_pieShowDataLabels = value;
			}
		}

		internal bool PieShowLeaderLines {
			get {
				return _pieShowLeaderLines;
			}
			set {
				_pieShowLeaderLines = value;
			}
		}

		internal bool PieShowValueLabels {
			get {
				return _pieShowValueLabels;
			}
			set {
				_pieShowValueLabels = value;
			}
		}

		internal bool PieShowPercentageLabel {
			get {
				return _pieShowPercentageLabel;
			}
			set {
				_pieShowPercentageLabel = value;
			}
		}

		internal bool HasTitle {
			get {
				return _hasTitle;
			}
			set {
				_hasTitle = value;
			}
		}

		internal bool HasSubtitle {
			get {
				return _hasSubtitle;
			}
			set {
				_hasSubtitle = value;
			}
		}
		internal bool HasFootnote {
			get {
				return _hasFootnote;
			}
			set {
				_hasFootnote = value;
			}
		}

		internal bool HasCategoryAxisTitle {
			get {
				return _hasCategoryAxisTitle;
			}
			set {
				_hasCategoryAxisTitle = value;
			}
		}

		internal bool HasValueXAxisTitle {
			get {
				return _hasValueXAxisTitle;
			}
			set {
				_hasValueXAxisTitle = value;
			}
		}

		internal bool HasPrimaryAxisTitle {
			get {
				return _hasPrimaryAxisTitle;
			}
			set {
				_hasPrimaryAxisTitle = value;
			}
		}

		internal bool HasSecondaryAxisTitle {
			get {
				return _hasSecondaryAxisTitle;
			}
			set {
				_hasSecondaryAxisTitle = value;
			}
		}

		internal bool HasDualAxis {
			get {
				return _hasDualAxis;
			}
			set {
				_hasDualAxis = value;
			}
		}

		#region ChartArea
		internal bool HasChartAreaTransparentFrameLineColor {
			get {
				return _hasChartAreaTransparentFrameLineColor;
			}
			set {
				_hasChartAreaTransparentFrameLineColor = value;
			}
		}

		internal bool HasChartAreaTransparentBackgroundColor {
			get {
				return _hasChartAreaTransparentBackgroundColor;
			}
			set {
				_hasChartAreaTransparentBackgroundColor = value;
			}
		}

		internal bool HasChartTitleBoundingBox {
			get {
				return _hasChartTitleBoundingBox;
			}
			set {
				_hasChartTitleBoundingBox = value;
			}
		}

		internal int ChartTitleFrameLineColor {
			get {
				return _chartTitleFrameLineColor;
			}
			set {
				_chartTitleFrameLineColor = value;
			}
		}

		/// <summary>
		/// Reads and writes _chartTitleFrameLineStyle. The other FrameLinePattern properties follow
		/// the same naming.
		/// </summary>
		internal Excel.XlLineStyle ChartTitleFrameLinePattern {
			get {
				return _chartTitleFrameLineStyle;
			}
			set {
				_chartTitleFrameLineStyle = value;
			}
		}

		internal Excel.XlBorderWeight ChartTitleFrameLineWeight {
			get {
				return _chartTitleFrameLineWeight;
			}
			set {
				_chartTitleFrameLineWeight = value;
			}
		}

		internal bool HasChartTitleTransparentFrameLineColor {
			get {
				return _hasChartTitleTransparentFrameLineColor;
			}
			set {
				_hasChartTitleTransparentFrameLineColor = value;
			}
		}

		internal bool HasChartTitleTransparentBackgroundColor {
			get {
				return _hasChartTitleTransparentBackgroundColor;
			}
			set {
				_hasChartTitleTransparentBackgroundColor = value;
			}
		}
		#endregion

		#region CategoryAxis
		internal bool HasCategoryAxisBoundingBox {
			get {
				return _hasCategoryAxisBoundingBox;
			}
			set {
				_hasCategoryAxisBoundingBox = value;
			}
		}

		internal bool HasCategoryAxisLabelsBoundingBox {
			get {
				return _hasCategoryAxisLabelsBoundingBox;
			}
			set {
				_hasCategoryAxisLabelsBoundingBox = value;
			}
		}

		internal bool HasCategoryAxisTransparentBackgroundColor {
			get {
				return _hasCategoryAxisTransparentBackgroundColor;
			}
			set {
				_hasCategoryAxisTransparentBackgroundColor = value;
			}
		}

		#endregion

		#region PrimaryAxis
		internal bool HasPrimaryAxisBoundingBox {
			get {
				return _hasPrimaryAxisBoundingBox;
			}
			set {
				_hasPrimaryAxisBoundingBox = value;
			}
		}

		internal bool HasPrimaryAxisLabelsBoundingBox {
			get {
				return _hasPrimaryAxisLabelsBoundingBox;
			}
			set {
				_hasPrimaryAxisLabelsBoundingBox = value;
			}
		}

		internal bool HasPrimaryAxisTransparentBackgroundColor {
			get {
				return _hasPrimaryAxisTransparentBackgroundColor;
			}
			set {
				_hasPrimaryAxisTransparentBackgroundColor = value;
			}
		}

		#endregion

		#region SecondaryAxis
		internal bool HasSecondaryAxisBoundingBox {
			get {
				return _hasSecondaryAxisBoundingBox;
			}
			set {
				_hasSecondaryAxisBoundingBox = value;
			}
		}

		internal bool HasSecondaryAxisLabelsBoundingBox {
			get {
				return _hasSecondaryAxisLabelsBoundingBox;
			}
			set {
				_hasSecondaryAxisLabelsBoundingBox = value;
			}
		}

		internal bool HasSecondaryAxisTransparentBackgroundColor {
			get {
				return _hasSecondaryAxisTransparentBackgroundColor;
			}
			set {
				_hasSecondaryAxisTransparentBackgroundColor = value;
			}
		}

		#endregion

		internal bool HasPlotAreaTransparentFrameLineColor {
			get {
				return _hasPlotAreaTransparentFrameLineColor;
			}
			set {
				_hasPlotAreaTransparentFrameLineColor = value;
			}
		}

		internal bool HasPlotAreaTransparentBackgroundColor {
			get {
				return _hasPlotAreaTransparentBackgroundColor;
			}
			set {
				_hasPlotAreaTransparentBackgroundColor = value;
			}
		}

		internal bool HasLeftWallTransparentFrameLineColor {
			get {
				return _hasLeftWallTransparentFrameLineColor;
			}
			set {
				_hasLeftWallTransparentFrameLineColor = value;
			}
		}

		internal bool HasLeftWallTransparentBackgroundColor {
			get {
				return _hasLeftWallTransparentBackgroundColor;
			}
			set {
				_hasLeftWallTransparentBackgroundColor = value;
			}
		}

		internal bool HasFloorTransparentFrameLineColor {
			get {
				return _hasFloorTransparentFrameLineColor;
			}
			set {
				_hasFloorTransparentFrameLineColor = value;
			}
		}

		internal bool HasFloorTransparentBackgroundColor {
			get {
				return _hasFloorTransparentBackgroundColor;
			}
			set {
				_hasFloorTransparentBackgroundColor = value;
			}
		}

		internal bool HasLegendTransparentFrameLineColor {
			get {
				return _hasLegendTransparentFrameLineColor;
			}
			set {
				_hasLegendTransparentFrameLineColor = value;
			}
		}

		internal bool HasLegendTransparentBackgroundColor {
			get {
				return _hasLegendTransparentBackgroundColor;
			}
			set {
				_hasLegendTransparentBackgroundColor = value;
			}
		}

		internal bool WrongStockFormat {
			get {
				return _wrongStockFormat;
			}
			set {
				_wrongStockFormat = value;
			}
		}

		internal EVRELORChartFont TitleFont {
			get {
				return _titleFont;
			}
			set {
				_titleFont = value;
			}
		}

		internal EVRELORChartFont SubtitleFont {
			get {
				return _subtitleFont;
			}
			set {
				_subtitleFont = value;
			}
		}

		internal EVRELORChartFont FootnoteFont {
			get {
				return _footnoteFont;
			}
			set {
				_footnoteFont = value;
			}
		}

		internal EVRELORChartFont CategoryAxisFont {
			get {
				return _categoryAxisFont;
			}
			set {
				_categoryAxisFont = value;
			}
		}

		internal EVRELORChartFont ValueXAxisFont {
			get {
				return _valueXAxisFont;
			}
			set {
				_valueXAxisFont = value;
			}
		}

		internal EVRELORChartFont PrimaryAxisFont {
			get {
				return _primaryAxisFont;
			}
			set {
				_primaryAxisFont = value;
			}
		}

		internal EVRELORChartFont SecondaryAxisFont {
			get {
				return _secondaryAxisFont;
			}
			set {
				_secondaryAxisFont = value;
			}
		}

		internal EVRELORChartFont SeriesAxisFont {
			get {
				return _seriesAxisFont;
			}
			set {
				_seriesAxisFont = value;
			}
		}

		internal EVRELORChartFont LegendMarkerFont {
			get {
				return _legendMarkerFont;
			}
			set {
				_legendMarkerFont = value;
			}
		}

		internal EVRELORChartFont DataLabelFont {
			get {
				return _dataLabelFont;
			}
			set {
				_dataLabelFont = value;
			}
		}

		internal int DataLabelsPosition {
			get {
				return _dataLabelsPosition;
			}
			set {
				_dataLabelsPosition = value;
			}
		}

		internal int DataLabelsRotation {
			get {
				return _dataLabelsRotation;
			}
			set {
				_dataLabelsRotation = value;
			}
		}

		/// <summary>
		/// Accessor for _dataLabelsPatternFormat.
		/// </summary>
		internal EVRELORPatternFormat DateLabelsPatternFormat {
			get {
				return _dataLabelsPatternFormat;
			}
			set {
				_dataLabelsPatternFormat = value;
			}
		}

		/// <summary>
		/// Read-only: 30 after a bubble setup, otherwise 0.
		/// </summary>
		internal int BubbleScale {
			get {
				return _bubbleScale;
			}
		}

		internal bool LineShowLines {
			get {
				return _lineShowLines;
			}
			set {
				_lineShowLines = value;
			}
		}

		internal bool LineShowMarkers {
			get {
				return _lineShowMarkers;
			}
			set {
				_lineShowMarkers = value;
			}
		}

		/// <summary>
		/// Read-only: 1, 2 for scatter or 3 for bubble, as set by the last setup.
		/// </summary>
		internal int NumberOfColumnsInSeries {
			get {
				return _numberOfColumnsInSeries;
			}
		}

		/// <summary>
		/// The scale numbers are only stored. SetDefaultChartType resets the matching Auto flags to
		/// true but not these values.
		/// </summary>
		internal double PrimaryAxisMaxScale {
			get {
				return _primaryAxisMaxScale;
			}
			set {
				_primaryAxisMaxScale = value;
			}
		}

		internal double PrimaryAxisMinScale {
			get {
				return _primaryAxisMinScale;
			}
			set {
				_primaryAxisMinScale = value;
			}
		}

		internal bool PrimaryAxisMaxScaleAuto {
			get {
				return _primaryAxisMaxScaleAuto;
			}
			set {
				_primaryAxisMaxScaleAuto = value;
			}
		}

		internal bool PrimaryAxisMinScaleAuto {
			get {
				return _primaryAxisMinScaleAuto;
			}
			set {
				_primaryAxisMinScaleAuto = value;
			}
		}

		internal double PrimaryAxisMajorUnit {
			get {
				return _primaryAxisMajorUnit;
			}
			set {
				_primaryAxisMajorUnit = value;
			}
		}

		internal bool PrimaryAxisMajorUnitAuto {
			get {
				return _primaryAxisMajorUnitAuto;
			}
			set {
				_primaryAxisMajorUnitAuto = value;
			}
		}

		internal Excel.XlScaleType PrimaryAxisScaleType {
			get {
				return _primaryAxisScaleType;
			}
			set {
				_primaryAxisScaleType = value;
			}
		}

		internal bool PrimaryAxisReversePlotOrder {
			get {
				return _primaryAxisReversePlotOrder;
			}
			set {
				_primaryAxisReversePlotOrder = value;
			}
		}

		/// <summary>
		/// Getter-only. It returns the object made in the constructor, so callers change it in
		/// place.
		/// </summary>
		internal EVRELORLineFormat PrimaryAxisBodyLineFormat {
			get {
				return _primaryAxisBodyLineFormat;
			}
		}

		internal EVRELORLineFormat PrimaryAxisMajorLineFormat {
			get {
				return _primaryAxisMajorLineFormat;
			}
		}

		internal EVRELORLineFormat PrimaryAxisMinorLineFormat {
			get {
				return _primaryAxisMinorLineFormat;
			}
		}

		internal double SecondaryAxisMaxScale {
			get {
				return _secondaryAxisMaxScale;
			}
			set {
				_secondaryAxisMaxScale = value;
			}
		}

		internal double SecondaryAxisMinScale {
			get {
				return _secondaryAxisMinScale;
			}
			set {
				_secondaryAxisMinScale = value;
			}
		}

		internal bool SecondaryAxisMaxScaleAuto {
			get {
				return _secondaryAxisMaxScaleAuto;
			}
			set {
				_secondaryAxisMaxScaleAuto = value;
			}
		}

		internal bool SecondaryAxisMinScaleAuto {
			get {
				return _secondaryAxisMinScaleAuto;
			}
			set {
				_secondaryAxisMinScaleAuto = value;
			}
		}

		internal double SecondaryAxisMajorUnit {
			get {
				return _secondaryAxisMajorUnit;
			}
			set {
				_secondaryAxisMajorUnit = value;
			}
		}

		internal bool SecondaryAxisMajorUnitAuto {
			get {
				return _secondaryAxisMajorUnitAuto;
			}
			set {
				_secondaryAxisMajorUnitAuto = value;
			}
		}

		internal Excel.XlScaleType SecondaryAxisScaleType {
			get {
				return _secondaryAxisScaleType;
			}
			set {
				_secondaryAxisScaleType = value;
			}
		}

		internal bool SecondaryAxisReversePlotOrder {
			get {
				return _secondaryAxisReversePlotOrder;
			}
			set {
				_secondaryAxisReversePlotOrder = value;
			}
		}

		internal EVRELORLineFormat SecondaryAxisBodyLineFormat {
			get {
				return _secondaryAxisBodyLineFormat;
			}
		}

		internal EVRELORLineFormat SecondaryAxisMajorLineFormat {
			get {
				return _secondaryAxisMajorLineFormat;
			}
		}

		internal EVRELORLineFormat SecondaryAxisMinorLineFormat {
			get {
				return _secondaryAxisMinorLineFormat;
			}
		}

		internal double ValueXAxisMaxScale {
			get {
				return _valueXAxisMaxScale;
			}
			set {
				_valueXAxisMaxScale = value;
			}
		}

		internal double ValueXAxisMinScale {
			get {
				return _valueXAxisMinScale;
			}
			set {
				_valueXAxisMinScale = value;
			}
		}

		internal bool ValueXAxisMaxScaleAuto {
			get {
				return _valueXAxisMaxScaleAuto;
			}
			set {
				_valueXAxisMaxScaleAuto = value;
			}
		}

		internal bool ValueXAxisMinScaleAuto {
			get {
				return _valueXAxisMinScaleAuto;
			}
			set {
				_valueXAxisMinScaleAuto = value;
			}
		}

		internal double ValueXAxisMajorUnit {
			get {
				return _valueXAxisMajorUnit;
			}
			set {
				_valueXAxisMajorUnit = value;
			}
		}

		internal bool ValueXAxisMajorUnitAuto {
			get {
				return _valueXAxisMajorUnitAuto;
			}
			set {
				_valueXAxisMajorUnitAuto = value;
			}
		}

		internal Excel.XlScaleType ValueXAxisScaleType {
			get {
				return _valueXAxisScaleType;
			}
			set {
				_valueXAxisScaleType = value;
			}
		}

		internal bool ValueXAxisReversePlotOrder {
			get {
				return _valueXAxisReversePlotOrder;
			}
			set {
				_valueXAxisReversePlotOrder = value;
			}
		}

		internal EVRELORLineFormat ValueXAxisBodyLineFormat {
			get {
				return _valueXAxisBodyLineFormat;
			}
		}

		internal EVRELORLineFormat ValueXAxisMajorLineFormat {
			get {
				return _valueXAxisMajorLineFormat;
			}
		}

		internal EVRELORLineFormat ValueXAxisMinorLineFormat {
			get {
				return _valueXAxisMinorLineFormat;
			}
		}

		/// <summary>
		/// Read-only. It keeps the last depth a setup wrote, or 0 if none did.
		/// </summary>
		internal int DepthPercent {
			get {
				return _depthPercent;
			}
		}

		internal bool DisplaySubtotal {
			get {
				return _displaySubtotal;
			}
			set {
				_displaySubtotal = value;
			}
		}

		internal int ChartAreaBackgroundColor {
			get {
				return _chartAreaBackgroundColor;
			}
			set {
				_chartAreaBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat ChartAreaPatternFormat {
			get {
				return _chartAreaPatternFormat;
			}
			set {
				_chartAreaPatternFormat = value;
			}
		}

		internal int ChartAreaFrameLineColor {
			get {
				return _chartAreaFrameLineColor;
			}
			set {
				_chartAreaFrameLineColor = value;
			}
		}

		internal Excel.XlLineStyle ChartAreaFrameLinePattern {
			get {
				return _chartAreaFrameLineStyle;
			}
			set {
				_chartAreaFrameLineStyle = value;
			}
		}

		internal Excel.XlBorderWeight ChartAreaFrameLineWeight {
			get {
				return _chartAreaFrameLineWeight;
			}
			set {
				_chartAreaFrameLineWeight = value;
			}
		}

		internal int PlotAreaBackgroundColor {
			get {
				return _plotAreaBackgroundColor;
			}
			set {
				_plotAreaBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat PlotAreaPatternFormat {
			get {
				return _plotAreaPatternFormat;
			}
			set {
				_plotAreaPatternFormat = value;
			}
		}

		internal int PlotAreaFrameLineColor {
			get {
				return _plotAreaFrameLineColor;
			}
			set {
				_plotAreaFrameLineColor = value;
			}
		}

		internal Excel.XlLineStyle PlotAreaFrameLinePattern {
			get {
				return _plotAreaFrameLineStyle;
			}
			set {
				_plotAreaFrameLineStyle = value;
			}
		}

		internal Excel.XlBorderWeight PlotAreaFrameLineWeight {
			get {
				return _plotAreaFrameLineWeight;
			}
			set {
				_plotAreaFrameLineWeight = value;
			}
		}

		internal int LeftWallBackgroundColor {
			get {
				return _leftWallBackgroundColor;
			}
			set {
				_leftWallBackgroundColor = value;
			}
		}

		internal EVRELORGradientFormat LeftWallGradientFormat {
			get {
				return _leftWallGradientFormat;
			}
			set {
				_leftWallGradientFormat = value;
			}
		}

		internal int LeftWallFrameLineColor {
			get {
				return _leftWallFrameLineColor;
			}
			set {
				_leftWallFrameLineColor = value;
			}
		}

		internal Excel.XlLineStyle LeftWallFrameLinePattern {
			get {
				return _leftWallFrameLineStyle;
			}
			set {
				_leftWallFrameLineStyle = value;
			}
		}

		internal Excel.XlBorderWeight LeftWallFrameLineWeight {
			get {
				return _leftWallFrameLineWeight;
			}
			set {
				_leftWallFrameLineWeight = value;
			}
		}

		internal int FloorBackgroundColor {
			get {
				return _floorBackgroundColor;
			}
			set {
				_floorBackgroundColor = value;
			}
		}

		internal EVRELORGradientFormat FloorGradientFormat {
			get {
				return _floorGradientFormat;
			}
			set {
				_floorGradientFormat = value;
			}
		}

		internal int FloorFrameLineColor {
			get {
				return _floorFrameLineColor;
			}
			set {
				_floorFrameLineColor = value;
			}
		}

		internal Excel.XlLineStyle FloorFrameLinePattern {
			get {
				return _floorFrameLineStyle;
			}
			set {
				_floorFrameLineStyle = value;
			}
		}

		internal Excel.XlBorderWeight FloorFrameLineWeight {
			get {
				return _floorFrameLineWeight;
			}
			set {
				_floorFrameLineWeight = value;
			}
		}

		internal int LegendBackgroundColor {
			get {
				return _legendBackgroundColor;
			}
			set {
				_legendBackgroundColor = value;
			}
		}

		internal EVRELORPatternFormat LegendAreaPatternFormat {
			get {
				return _legendAreaPatternFormat;
			}
			set {
				_legendAreaPatternFormat = value;
			}
		}

		internal EVRELORPatternFormat LegendTextPatternFormat {
			get {
				return _legendTextPatternFormat;
			}
			set {
				_legendTextPatternFormat = value;
			}
		}

		internal int LegendFrameLineColor {
			get {
				return _legendFrameLineColor;
			}
			set {
				_legendFrameLineColor = value;
			}
		}

		internal Excel.XlLineStyle LegendFrameLinePattern {
			get {
				return _legendFrameLineStyle;
			}
			set {
				_legendFrameLineStyle = value;
			}
		}

		internal Excel.XlBorderWeight LegendFrameLineWeight {
			get {
				return _legendFrameLineWeight;
			}
			set {
				_legendFrameLineWeight = value;
			}
		}

		internal Excel.XlLegendPosition LegendPosition {
			get {
				return _legendPosition;
			}
			set {
				_legendPosition = value;
			}
		}

		internal int CategoryScaleFreq {
			get {
				return _categoryScaleFreq;
			}
			set {
				_categoryScaleFreq = value;
			}
		}

		/// <summary>
		/// The category and value X gridlines come with their major gridline turned off.
		/// </summary>
		internal AxisGridLine CategoryGridline {
			get {
				return _categoryGridline;
			}
			set {
				_categoryGridline = value;
			}
		}

		internal EVRELORLineFormat CategoryAxisBodyLineFormat {
			get {
				return _categoryAxisBodyLineFormat;
			}
		}

		internal EVRELORLineFormat CategoryAxisMajorLineFormat {
			get {
				return _categoryAxisMajorLineFormat;
			}
		}

		internal EVRELORLineFormat CategoryAxisMinorLineFormat {
			get {
				return _categoryAxisMinorLineFormat;
			}
		}

		internal AxisGridLine ValueXGridline {
			get {
				return _valueXGridline;
			}
			set {
				_valueXGridline = value;
			}
		}

		internal AxisGridLine PrimaryGridline {
			get {
				return _primaryGridline;
			}
			set {
				_primaryGridline = value;
			}
		}

		internal AxisGridLine SecondaryGridline {
			get {
				return _secondaryGridline;
			}
			set {
				_secondaryGridline = value;
			}
		}

		/// <summary>
		/// Returns null until a list is assigned.
		/// </summary>
		internal List<int> SubtotalColumns {
			get {
				return _subtotalColumns;
			}
			set {
				_subtotalColumns = value;
			}
		}

		internal List<int> SubtotalRows {
			get {
				return _subtotalRows;
			}
			set {
				_subtotalRows = value;
			}
		}

		/// <summary>
		/// When true, DetermineChartProperties resets sizes and Auto flags before choosing a type.
		/// </summary>
		internal bool DisplayAsChart {
			get {
				return _displayAsChart;
			}
			set {
				_displayAsChart = value;
			}
		}

		/// <summary>
		/// Set this to false to keep 3D types for the minor codes that ask for a secondary axis.
		/// Those codes then get no dual axis.
		/// </summary>
		internal bool Create2DChartIfSecondaryAxis {
			get {
				return _create2DChartIfSecondaryAxis;
			}
			set {
				_create2DChartIfSecondaryAxis = value;
			}
		}

		/// <summary>
		/// Setting this back to false lets the next pie setup flip PlotBy again.
		/// </summary>
		internal bool SwitchedAxes {
			get {
				return _switchedAxes;
			}
			set {
				_switchedAxes = value;
			}
		}

		/// <summary>
		/// Write-only. SetChartType also clears it when the type codes are not supported.
		/// </summary>
		internal bool HasChartAttribute {
			set {
				_hasChartAttribute = value;
			}
		}

		internal EVRELORChartFont PrimaryAxisTitleFont {
			get {
				return _primaryAxisTitleFont;
			}
			set {
				_primaryAxisTitleFont = value;
			}
		}

		internal string PrimaryAxisTitle {
			get {
				return _primaryAxisTitle;
			}
			set {
				_primaryAxisTitle = value;
			}
		}

		internal EVRELORChartFont CategoryAxisTitleFont {
			get {
				return _categoryAxisTitleFont;
			}
			set {
				_categoryAxisTitleFont = value;
			}
		}

		internal string CategoryAxisTitle {
			get {
				return _categoryAxisTitle;
			}
			set {
				_categoryAxisTitle = value;
			}
		}

		internal EVRELORChartFont SecondaryAxisTitleFont {
			get {
				return _secondaryAxisTitleFont;
			}
			set {
				_secondaryAxisTitleFont = value;
			}
		}

		internal string SecondaryAxisTitle {
			get {
				return _secondaryAxisTitle;
			}
			set {
				_secondaryAxisTitle = value;
			}
		}

		/// <summary>
		/// Starts at -1 and is stored exactly as given.
		/// </summary>
		internal int PrimaryAxisLabelRotation {
			get {
				return _primaryAxisLabelRotation;
			}
			set {
				_primaryAxisLabelRotation = value;
			}
		}			

		internal int CategoryAxisLabelRotation {
			get {
				return _categoryAxisLabelRotation;
			}
			set {
				_categoryAxisLabelRotation = value;
			}
		}

		internal int ValueXAxisLabelRotation {
			get {
				return _valueXAxisLabelRotation;
			}
			set {
				_valueXAxisLabelRotation = value;
			}
		}

		internal int SecondaryAxisLabelRotation {
			get {
				return _secondaryAxisLabelRotation;
			}
			set {
				_secondaryAxisLabelRotation = value;
			}
		}

		internal int SeriesAxisLabelRotation {
			get {
				return _seriesAxisLabelRotation;
			}
			set {
				_seriesAxisLabelRotation = value;
			}
		}

		internal EVRELORPatternFormat SeriesAxisPatternFormat {
			get {
				return _seriesAxisPatternFormat;
			}
			set {
				_seriesAxisPatternFormat = value;
			}
		}

		internal EVRELORChartFont CategoryAxis3DTitleFont {
			get {
				return _categoryAxis3DTitleFont;
			}
			set {
				_categoryAxis3DTitleFont = value;
			}
		}

		internal string CategoryAxis3DTitle {
			get {
				return _categoryAxis3DTitle;
			}
			set {
				_categoryAxis3DTitle = value;
			}
		}

		internal EVRELORChartFont SeriesAxisTitleFont {
			get {
				return _seriesAxisTitleFont;
			}
			set {
				_seriesAxisTitleFont = value;
			}
		}

		internal string SeriesAxisTitle {
			get {
				return _seriesAxisTitle;
			}
			set {
				_seriesAxisTitle = value;
			}
		}
		#endregion

		/// <summary>
		/// True for the 2D line types and for xlXYScatterLines, which SetChartType_Scatter uses.
		/// False for xl3DLine and for every other type.
		/// </summary>
		internal bool IsLineChart2D() {
			if ((_chartType == Excel.XlChartType.xlLine) ||
				(_chartType == Excel.XlChartType.xlLineMarkers) ||
				(_chartType == Excel.XlChartType.xlLineMarkersStacked) ||
				(_chartType == Excel.XlChartType.xlLineMarkersStacked100) ||
				(_chartType == Excel.XlChartType.xlLineStacked) ||
				(_chartType == Excel.XlChartType.xlLineStacked100) ||
				(_chartType == Excel.XlChartType.xlXYScatterLines)) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// True for the plain, filled and marker radar types. The selectors here produce only the
		/// marker radar.
		/// </summary>
		internal bool IsRadarChart() {
			if ((_chartType == Excel.XlChartType.xlRadar) ||
				(_chartType == Excel.XlChartType.xlRadarFilled) ||
				(_chartType == Excel.XlChartType.xlRadarMarkers)) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Only xl3DLine counts. The 2D line types are handled by IsLineChart2D.
		/// </summary>
		internal bool IsLineChart3D() {
			if (_chartType == Excel.XlChartType.xl3DLine) {
				return true;
			} else {
				return false;
			}
		}
	}
}
