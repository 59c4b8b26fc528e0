/*
 * Holds chart formatting settings as mutable in-memory objects and turns numeric pattern codes
 * into Office fill pattern values. A series format owns a trendline font, a trendline line format
 * and two label formats, and each label format in turn owns its own font and line format. Gradient
 * and pattern formats are left null until a caller assigns them. Apart from SetPatternType, every
 * field is read and written through a plain get/set property with no validation, so whatever a
 * caller stores is what a reader gets back. SetPatternType must run before PatternType,
 * ValidPattern and SwitchColors reflect a parsed code.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace BelraBex.DataHelpers
{
    /// <summary>
    /// Line and marker settings for one chart element. Series and label formats each create their
    /// own instance, so changing one object's settings does not affect another's unless a setter
    /// hands the same instance to both.
    /// </summary>
    internal class EVRELORLineFormat
    {
        private bool _showLines;
        private bool _showMarkers;
        /// <summary>
        /// Colour kept as a plain int; nothing here checks its range or encoding, so writers and
        /// readers must agree on the format stored.
        /// </summary>
        private int _lineColor;
        private bool _hasTransparentColor;
        private Excel.XlLineStyle _lineStyle;
        private Excel.XlBorderWeight _lineWeight;
        private Excel.XlMarkerStyle _markerStyle;

        /// <summary>
        /// A new instance shows both lines and markers, drawn as a thin continuous line with colour
        /// value 0 and no transparency.
        /// </summary>
        internal EVRELORLineFormat()
        {
            _lineColor = 0;
            _hasTransparentColor = false;
            _showMarkers = true;
            _showLines = true;
            _lineStyle = Excel.XlLineStyle.xlContinuous;
            _lineWeight = Excel.XlBorderWeight.xlThin;
            // The literal 0 converts implicitly to any C# enum, so the marker style starts as the
            // enum's zero value, whether or not a named member has that value.
            _markerStyle = 0;
        }

        /// <summary>
        /// ShowLines and ShowMarkers are independent flags; nothing here stops both from being
        /// false at once.
        /// </summary>
        internal bool ShowLines
        {
            get { return _showLines; }
            set { _showLines = value;}
        }
        internal bool ShowMarkers
        {
            get { return _showMarkers; }
            set { _showMarkers = value;}
        }
        internal int LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value;}
        }
        internal bool HasTransparentColor
        {
            get { return _hasTransparentColor; }
            set { _hasTransparentColor = value;}
        }
        internal Excel.XlLineStyle LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value;}
        }
        internal Excel.XlBorderWeight LineWeight
        {
            get { return _lineWeight; }
            set { _lineWeight = value;}
        }
        internal Excel.XlMarkerStyle MarkerStyle
        {
            get { return _markerStyle; }
            set { _markerStyle = value;}
        }
    }

    /// <summary>
    /// Formatting for one chart series, including its trendline and two label formats. Reading
    /// members through GradientFormat or PatternFormat throws NullReferenceException until a caller
    /// assigns them, because the constructor never creates those two objects.
    /// </summary>
    internal class EVRELORSeriesFormat
    {
        private EnumEVRELORSeriesType _seriesType;
        private bool _showLabel;
        private bool _isColorTransparent;
        private bool _isOnSecondaryAxis;
        private int _emphasisType;
        private EVRELORGradientFormat _gradientFormat; 
        private EnumEVRELORTrendlineType _trendlineType;
        private EVRELORChartFont _trendlineFont;
        private EVRELORLineFormat _trendlineLineFormat;
        /// <summary>
        /// Order and period are plain ints starting at 0; nothing here bounds them or ties them to
        /// TrendlineType.
        /// </summary>
        private int _trendlineOrder;
        private int _trendlinePeriod;
        private bool _trendlineShowEquation;
        private bool _trendlineShowCoefficient;
        private bool _trendlineSameColorAsSeries;
        private EVRELORPatternFormat _patternFormat;
        private EVRELORLabelFormat _valueLabel;
        private EVRELORLabelFormat _dataLabel;

        /// <summary>
        /// Every reference field except _gradientFormat and _patternFormat gets its own new object
        /// here, so two series never share a trendline or label format unless a setter makes them
        /// share one.
        /// </summary>
        internal EVRELORSeriesFormat()
        {
            _seriesType = EnumEVRELORSeriesType.SERIES_TYPE_DEFAULT;
            _showLabel = false;
            _isColorTransparent = false;
            _isOnSecondaryAxis = false;
            _emphasisType = 0;
            _trendlineType = EnumEVRELORTrendlineType.TRENDLINE_TYPE_NONE;
            _trendlineFont = new EVRELORChartFont();
            _trendlineLineFormat = new EVRELORLineFormat();
            _trendlineOrder = 0;
            _trendlinePeriod = 0;
            _trendlineShowEquation = false;
            _trendlineShowCoefficient = false;
            // The only boolean in this class that starts true; every other flag starts false.
            _trendlineSameColorAsSeries = true;
            _valueLabel = new EVRELORLabelFormat();
            _dataLabel = new EVRELORLabelFormat();

        }

        internal EnumEVRELORSeriesType SeriesType
        { 
            get { return _seriesType; }
            set { _seriesType = value; }
        }
        internal bool ShowLabel
        {
            get { return _showLabel; }
            set { _showLabel = value; }
        }
        internal bool IsColorTransparent
        {
            get { return _isColorTransparent; }
            set { _isColorTransparent = value; }
        }
        internal bool IsOnSecondaryAxis
        {
            get { return _isOnSecondaryAxis; }
            set { _isOnSecondaryAxis = value; }
        }
        internal int EmphasisType
        {
            get { return _emphasisType; }
            set { _emphasisType = value; }
        }
        /// <summary>
        /// Null after construction; the setter stores the caller's reference as is, so later
        /// changes to that object show up through this series too.
        /// </summary>
        internal EVRELORGradientFormat GradientFormat
        {
            get { return _gradientFormat; }
            set { _gradientFormat = value; }
        }
        /// <summary>
        /// Also null after construction. Once assigned, its ValidPattern flag tells whether
        /// SetPatternType matched a known code.
        /// </summary>
        internal EVRELORPatternFormat PatternFormat
        {
            get { return _patternFormat; }
            set { _patternFormat = value; }
        }
        internal EnumEVRELORTrendlineType TrendlineType
        {
            get { return _trendlineType; }
            set { _trendlineType = value; }
        }
        internal EVRELORChartFont TrendlineTextFont
        {
            get { return _trendlineFont; }
            set { _trendlineFont = value; }
        }
        /// <summary>
        /// Replacing this reference swaps the whole line format; the instance created in the
        /// constructor is dropped.
        /// </summary>
        internal EVRELORLineFormat TrendlineLineFormat
        {
            get { return _trendlineLineFormat; }
            set { _trendlineLineFormat = value; }
        }
        internal int TrendlineOrder
        {
            get { return _trendlineOrder; }
            set { _trendlineOrder = value; }
        }
        internal int TrendlinePeriod
        {
            get { return _trendlinePeriod; }
            set { _trendlinePeriod = value; }
        }
        internal bool TrendlineShowEquation
        {
            get { return _trendlineShowEquation; }
            set { _trendlineShowEquation = value; }
        }
        internal bool TrendlineShowCoefficient
        {
            get { return _trendlineShowCoefficient; }
            set { _trendlineShowCoefficient = value; }
        }
        internal bool TrendlineSameColorAsSeries
        {
            get { return _trendlineSameColorAsSeries; }
            set { _trendlineSameColorAsSeries = value; }
        }

        /// <summary>
        /// Value and data labels are two separate objects, each built in the constructor with its
        /// own font and line format, so styling one leaves the other unchanged.
        /// </summary>
        internal EVRELORLabelFormat ValueLabel
        {
            get { return _valueLabel; }
            set { _valueLabel = value; }
        }
        internal EVRELORLabelFormat DataLabel
        {
            get { return _dataLabel; }
            set { _dataLabel = value; }
        }
    }

    /// <summary>
    /// Appearance of a label box: fill, bounding box, rotation, font and border line. Only the font
    /// and line format are created in the constructor; GradientFormat and PatternFormat start null
    /// and BackgroundColor starts at 0 because nothing sets it.
    /// </summary>
    internal class EVRELORLabelFormat
    {
        private bool _isColorTransparent;
        private bool _hasBoundingBox;
        private int _backgroundColor;
        private int _rotation;
        private EVRELORGradientFormat _gradientFormat;
        private EVRELORChartFont _labelFont;
        private EVRELORPatternFormat _patternFormat;
        private EVRELORLineFormat _lineFormat;

        internal EVRELORLabelFormat()
        {
            _isColorTransparent = false;
            _hasBoundingBox = false;
            _rotation = 0;
            _labelFont = new EVRELORChartFont();
            _lineFormat = new EVRELORLineFormat();
        }

        internal bool IsColorTransparent
        {
            get { return _isColorTransparent; }
            set { _isColorTransparent = value; }
        }
        internal bool HasBoundingBox
        {
            get { return _hasBoundingBox; }
            set { _hasBoundingBox = value; }
        }
        internal int Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        /// <summary>
        /// The line format made in the constructor starts with lines and markers shown;
        /// HasBoundingBox is a separate flag and nothing here links the two.
        /// </summary>
        internal EVRELORLineFormat LineFormat
        {
            get { return _lineFormat; }
            set { _lineFormat = value; }
        }
        internal int BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }
        internal EVRELORGradientFormat GradientFormat
        {
            get { return _gradientFormat; }
            set { _gradientFormat = value; }
        }
        internal EVRELORPatternFormat PatternFormat
        {
            get { return _patternFormat; }
            set { _patternFormat = value; }
        }
        internal EVRELORChartFont LabelFont
        {
            get { return _labelFont; }
            set { _labelFont = value; }
        }
    }

    /// <summary>
    /// Gradient fill settings held as six ints. The empty constructor leaves each at its default of
    /// 0, so a new instance has equal start and end colours and zero type, angle and offsets until
    /// a caller sets them.
    /// </summary>
    internal class EVRELORGradientFormat
    {
        private int _startColor;
        private int _endColor;
        private int _transitionType;
        private int _transitionAngle;
        private int _xOffset;
        private int _yOffset;

        internal EVRELORGradientFormat()
        {
        }

        internal int StartColor
        {
            get { return _startColor; }
            set { _startColor = value; }
        }
        internal int EndColor
        {
            get { return _endColor; }
            set { _endColor = value; }
        }
        internal int TransitionType
        {
            get { return _transitionType; }
            set { _transitionType = value; }
        }
        internal int TransitionAngle
        {
            get { return _transitionAngle; }
            set { _transitionAngle = value; }
        }
        internal int XOffset
        {
            get { return _xOffset; }
            set { _xOffset = value; }
        }
        internal int YOffset
        {
            get { return _yOffset; }
            set { _yOffset = value; }
        }
    }

    /// <summary>
    /// Fill pattern for a series or label: an Office pattern type, a back colour and two flags.
    /// SetPatternType writes PatternType, ValidPattern and SwitchColors from a numeric code, and
    /// the setters can also write them directly.
    /// </summary>
    internal class EVRELORPatternFormat
    {
        /// <summary>
        /// Not set by the constructor, so it holds the MsoPatternType zero value until
        /// SetPatternType matches a code or the setter is used.
        /// </summary>
        private MsoPatternType _patternType;
        private int _backColor;
        /// <summary>
        /// Becomes true when SetPatternType matches any listed code; after that only the setter can
        /// set it back to false.
        /// </summary>
        private bool _validPattern;
        /// <summary>
        /// SetPatternType sets this true only for codes 18, 19, 20, 38, 45 and 51 and never sets it
        /// false, so once true it stays true across later calls unless the setter clears it.
        /// </summary>
        private bool _switchColors;

        internal EVRELORPatternFormat()
        {
            // Back colour starts at 0xFFFFFF rather than 0, unlike the other colour fields in this
            // file, which all start at 0.
            _backColor = 0xFFFFFF;
            _switchColors = false;
            _validPattern = false;
        }

        internal MsoPatternType PatternType
        {
            get { return _patternType; }
            set { _patternType = value; }
        }
        internal int BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
        internal bool SwitchColors
        {
            get { return _switchColors; }
            set { _switchColors = value; }
        }
        internal bool ValidPattern
        {
            get { return _validPattern; }
            set { _validPattern = value; }
        }

        /// <summary>
        /// Parses a pattern code string and, when the number matches a case, stores the matching
        /// MsoPatternType and sets ValidPattern. Several codes share one result: 2, 16 and 40 all
        /// give msoPatternLightVertical, and 23, 31 and 39 all give msoPatternOutlinedDiamond. A
        /// number with no case, such as 1, 5, 30 or 56, changes nothing, so the fields keep
        /// whatever earlier calls or setters left in them.
        /// </summary>
        internal void SetPatternType(string evrelorPatternNumber)
        {
            try
            {
                // Convert.ToInt32 returns 0 for a null string, which has no case and so changes
                // nothing; text that is not a whole number throws FormatException and a value
                // beyond the int range throws OverflowException, both landing in the catch below.
                // Surrounding white space is accepted, so " 7 " parses to 7 and gives
                // msoPattern50Percent.
                switch (Convert.ToInt32(evrelorPatternNumber))
                {
                    case 2:
                        _patternType = MsoPatternType.msoPatternLightVertical;
                        _validPattern = true;
                        break;
                    case 3:
                        _patternType = MsoPatternType.msoPatternLightDownwardDiagonal;
                        _validPattern = true;
                        break;
                    case 4:
                        _patternType = MsoPatternType.msoPatternLightUpwardDiagonal;
                        _validPattern = true;
                        break;
                    case 7:
                        _patternType = MsoPatternType.msoPattern50Percent;
                        _validPattern = true;
                        break;
                    case 8:
                        _patternType = MsoPatternType.msoPatternWideDownwardDiagonal;
                        _validPattern = true;
                        break;
                    case 9:
                        _patternType = MsoPatternType.msoPatternWideUpwardDiagonal;
                        _validPattern = true;
                        break;
                    case 10:
                        _patternType = MsoPatternType.msoPatternDarkVertical;
                        _validPattern = true;
                        break;
                    case 11:
                        _patternType = MsoPatternType.msoPatternDarkHorizontal;
                        _validPattern = true;
                        break;
                    case 12:
                        _patternType = MsoPatternType.msoPatternSmallGrid;
                        _validPattern = true;
                        break;
                    case 13:
                        _patternType = MsoPatternType.msoPatternLargeGrid;
                        _validPattern = true;
                        break;
                    case 16:
                        _patternType = MsoPatternType.msoPatternLightVertical;
                        _validPattern = true;
                        break;
                    case 17:
                        _patternType = MsoPatternType.msoPatternLightHorizontal;
                        _validPattern = true;
                        break;
                    case 18:
                        // Codes 18, 19, 20 and 38 pick 80, 75, 70 and 60 percent fills and also
                        // set SwitchColors, while the percentage codes 7 and 21 (50 percent) and
                        // 44 (30 percent) leave SwitchColors untouched.
                        _patternType = MsoPatternType.msoPattern80Percent;
                        _validPattern = true;
                        _switchColors = true;
                        break;
                    case 19:
                        _patternType = MsoPatternType.msoPattern75Percent;
                        _validPattern = true;
                        _switchColors = true;
                        break;
                    case 20:
                        _patternType = MsoPatternType.msoPattern70Percent;
                        _validPattern = true;
                        _switchColors = true;
                        break;
                    case 21:
                        _patternType = MsoPatternType.msoPattern50Percent;
                        _validPattern = true;
                        break;
                    case 22:
                        _patternType = MsoPatternType.msoPatternSmallCheckerBoard;
                        _validPattern = true;
                        break;
                    case 23:
                        _patternType = MsoPatternType.msoPatternOutlinedDiamond;
                        _validPattern = true;
                        break;
                    case 24:
                        _patternType = MsoPatternType.msoPatternDarkDownwardDiagonal;
                        _validPattern = true;
                        break;
                    case 25:
                        _patternType = MsoPatternType.msoPatternLargeConfetti;
                        _validPattern = true;
                        break;
                    case 26:
                        _patternType = MsoPatternType.msoPatternWave;
                        _validPattern = true;
                        break;
                    case 27:
                        _patternType = MsoPatternType.msoPatternDivot;
                        _validPattern = true;
                        break;
                    case 28:
                        _patternType = MsoPatternType.msoPatternDiagonalBrick;
                        _validPattern = true;
                        break;
                    case 29:
                        _patternType = MsoPatternType.msoPatternHorizontalBrick;
                        _validPattern = true;
                        break;
                    case 31:
                        _patternType = MsoPatternType.msoPatternOutlinedDiamond;
                        _validPattern = true;
                        break;
                    case 33:
                        _patternType = MsoPatternType.msoPatternWideDownwardDiagonal;
                        _validPattern = true;
                        break;
                    case 34:
                        _patternType = MsoPatternType.msoPatternDiagonalBrick;
                        _validPattern = true;
                        break;
                    case 35:
                        _patternType = MsoPatternType.msoPatternSmallCheckerBoard;
                        _validPattern = true;
                        break;
                    case 36:
                        _patternType = MsoPatternType.msoPatternSmallGrid;
                        _validPattern = true;
                        break;
                    case 37:
                        _patternType = MsoPatternType.msoPatternSphere;
                        _validPattern = true;
                        break;
                    case 38:
                        _patternType = MsoPatternType.msoPattern60Percent;
                        _validPattern = true;
                        _switchColors = true;
                        break;
                    case 39:
                        _patternType = MsoPatternType.msoPatternOutlinedDiamond;
                        _validPattern = true;
                        break;
                    case 40:
                        _patternType = MsoPatternType.msoPatternLightVertical;
                        _validPattern = true;
                        break;
                    case 41:
                        _patternType = MsoPatternType.msoPatternSmallGrid;
                        _validPattern = true;
                        break;
                    case 42:
                        _patternType = MsoPatternType.msoPatternDarkDownwardDiagonal;
                        _validPattern = true;
                        break;
                    case 43:
                        _patternType = MsoPatternType.msoPatternHorizontalBrick;
                        _validPattern = true;
                        break;
                    case 44:
                        _patternType = MsoPatternType.msoPattern30Percent;
                        _validPattern = true;
                        break;
                    case 45:
                        // Codes 37, 45 and 55 all pick msoPatternSphere, but only 45 also sets
                        // SwitchColors.
                        _patternType = MsoPatternType.msoPatternSphere;
                        _validPattern = true;
                        _switchColors = true;
                        break;
                    case 46:
                        _patternType = MsoPatternType.msoPatternWeave;
                        _validPattern = true;
                        break;
                    case 48:
                        _patternType = MsoPatternType.msoPatternLargeGrid;
                        _validPattern = true;
                        break;
                    case 49:
                        _patternType = MsoPatternType.msoPatternLightHorizontal;
                        _validPattern = true;
                        break;
                    case 50:
                        _patternType = MsoPatternType.msoPatternWideUpwardDiagonal;
                        _validPattern = true;
                        break;
                    case 51:
                        // Code 51 is the only one that picks msoPatternLargeCheckerBoard, and it
                        // also sets SwitchColors.
                        _patternType = MsoPatternType.msoPatternLargeCheckerBoard;
                        _validPattern = true;
                        _switchColors = true;
                        break;
                    case 52:
                        _patternType = MsoPatternType.msoPatternLightHorizontal;
                        _validPattern = true;
                        break;
                    case 53:
                        _patternType = MsoPatternType.msoPatternSmallCheckerBoard;
                        _validPattern = true;
                        break;
                    case 54:
                        _patternType = MsoPatternType.msoPatternPlaid;
                        _validPattern = true;
                        break;
                    case 55:
                        _patternType = MsoPatternType.msoPatternSphere;
                        _validPattern = true;
                        break;
                }
            }
            catch (Exception e)
            {
                // Only the conversion can throw in this block, and it throws before any field is
                // written. The exception's message goes to Logger with this call's category, level
                // and location text, and the exception is not rethrown, so the caller sees no
                // error and all fields keep their prior values.
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.DataHelpers.EVRELORChart.SetPatternType", e.Message);
            }
        }
    }
}
