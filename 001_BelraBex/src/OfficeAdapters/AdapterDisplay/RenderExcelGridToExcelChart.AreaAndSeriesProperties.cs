/*
 * Copies the formatting held in the _chartInfo.Chart model onto the Excel interop chart _chart:
 * fills and frame lines of the chart area and plot area, then each data series or each point.
 * SetSeriesCollectionProperty walks the series collection and calls SetSeriesProperty once per
 * series, or once per point when the model says points carry the colors. SetSeriesProperty first
 * calls SetSeriesType so that later checks on series.ChartType see any emphasis change. It then
 * applies fills, axis group, markers, borders or lines, the secondary axis and a trendline. Colors
 * go through FindCustomColor, where -1 means the raw color value is assigned, and through
 * FindClosestColor for pattern scheme colors. Failures are logged with the report instance Guid;
 * most steps report them as a false return, and some are logged and swallowed.
 */
using System;
using BelraBex;
using BelraBex.DataHelpers;
using System.Windows.Forms;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;




namespace OfficeAdapters.AdapterDisplay
{

    partial class RenderExcelGridToExcelChart : Render
    {
        #region Private Methods
        
        /// <summary>
        /// set the background and frame line properties of the ChartArea object
        /// </summary>
        private bool SetChartAreaProperties()
        {
            // Every interop call sits inside one try, so an exception in any step stops the
            // remaining steps and the method returns false; properties already set before the
            // failure stay on the chart.
            try
            {
                int excelColorIndex = -1;
                #region Background color
                // Transparency wins over gradient, solid color and pattern. The frame line below
                // is decided on its own, so a transparent background can still have a colored
                // frame.
                if (_chartInfo.Chart.HasChartAreaTransparentBackgroundColor)
                {
                    // none index = -4142
                    _chart.ChartArea.Interior.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
                }
                else
                {
                    #region Check for Gradient
                    // A gradient takes priority: when one is present, the solid color and the
                    // pattern are both skipped.
                    if (_chartInfo.Chart.ChartAreaGradientFormat != null)
                    {
                        SetGradientFill(_chart.ChartArea.Fill, _chartInfo.Chart.ChartAreaGradientFormat);
                    }
                    else
                    {
                        // FindCustomColor returning -1 is treated as no matching palette index, so
                        // the raw color value is assigned to Interior.Color; any other result is
                        // used as a ColorIndex.
                        excelColorIndex = FindCustomColor(_chartInfo.Chart.ChartAreaBackgroundColor);
                        if (excelColorIndex == -1)
                        {
                            _chart.ChartArea.Interior.Color = _chartInfo.Chart.ChartAreaBackgroundColor;
                        }
                        else
                        {
                            _chart.ChartArea.Interior.ColorIndex = excelColorIndex;
                        }

                        // The pattern is laid over the solid fill set just above and is applied
                        // only when a pattern format exists and reports ValidPattern.
                        if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                        {
                            _chart.ChartArea.Fill.Patterned(_chartInfo.Chart.ChartAreaPatternFormat.PatternType);
                            // The scheme color indexes come from FindClosestColor, not
                            // FindCustomColor, because SchemeColor takes an index rather than a
                            // raw color. The area background color is paired with the pattern's
                            // BackColor.
                            int backIndex = FindClosestColor(_chartInfo.Chart.ChartAreaBackgroundColor);
                            int foreIndex = FindClosestColor(_chartInfo.Chart.ChartAreaPatternFormat.BackColor);
                            // Without SwitchColors the area background color goes to the fill
                            // foreground and the pattern's BackColor to the fill background; with
                            // SwitchColors the two are swapped.
                            if (_chartInfo.Chart.ChartAreaPatternFormat.SwitchColors)
                            {
                                _chart.ChartArea.Fill.BackColor.SchemeColor = backIndex;
                                _chart.ChartArea.Fill.ForeColor.SchemeColor = foreIndex;
                            }
                            else
                            {
                                _chart.ChartArea.Fill.ForeColor.SchemeColor = backIndex;
                                _chart.ChartArea.Fill.BackColor.SchemeColor = foreIndex;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                #region Frame line color
                // The frame line follows the same order as the background: transparent first, then
                // a custom palette index, then the raw color.
                if (_chartInfo.Chart.HasChartAreaTransparentFrameLineColor)
                {
                    // none index = -4142
                    _chart.ChartArea.Border.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
                }
                else
                {
                    excelColorIndex = FindCustomColor(_chartInfo.Chart.ChartAreaFrameLineColor);
                    if (excelColorIndex == -1)
                    {
                        _chart.ChartArea.Border.Color = _chartInfo.Chart.ChartAreaFrameLineColor;
                    }
                    else
                    {
                        _chart.ChartArea.Border.ColorIndex = excelColorIndex;
                    }
                    // Weight and line style are set only for a visible frame; a transparent frame
                    // keeps Excel's existing weight and style.
                    _chart.ChartArea.Border.Weight = _chartInfo.Chart.ChartAreaFrameLineWeight;
                    _chart.ChartArea.Border.LineStyle = _chartInfo.Chart.ChartAreaFrameLinePattern;
                }
                #endregion
            }
            catch (Exception e)
            {
                // The log entry names this method and the report instance Guid, and the false
                // result tells the caller that the area formatting did not finish.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetChartAreaProperties", _grid.ReportLoc.ReportInstance.Guid, "Failed to set background and frame properties: " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// set the background and frame line properties of the PlotArea object
        /// </summary>
        private bool SetPlotAreaProperties()
        {
            // Follows the same steps as SetChartAreaProperties, but reads the PlotArea settings of
            // the model and writes to _chart.PlotArea.
            try
            {
                int excelColorIndex = -1;
                #region Background color
                if (_chartInfo.Chart.HasPlotAreaTransparentBackgroundColor)
                {
                    // none index = -4142
                    _chart.PlotArea.Interior.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
                }
                else
                {
                    #region Check for Gradient
                    if (_chartInfo.Chart.PlotAreaGradientFormat != null)
                    {
                        SetGradientFill(_chart.PlotArea.Fill, _chartInfo.Chart.PlotAreaGradientFormat);
                    }
                    else
                    {
                        excelColorIndex = FindCustomColor(_chartInfo.Chart.PlotAreaBackgroundColor);
                        if (excelColorIndex == -1)
                        {
                            _chart.PlotArea.Interior.Color = _chartInfo.Chart.PlotAreaBackgroundColor;
                        }
                        else
                        {
                            _chart.PlotArea.Interior.ColorIndex = excelColorIndex;
                        }
                        // As for the chart area, the pattern is applied on top of the solid color
                        // and uses the plot area background color and the pattern's BackColor as
                        // its two scheme colors.
                        if (_chartInfo.Chart.PlotAreaPatternFormat != null && _chartInfo.Chart.PlotAreaPatternFormat.ValidPattern)
                        {
                            _chart.PlotArea.Fill.Patterned(_chartInfo.Chart.PlotAreaPatternFormat.PatternType);
                            int backIndex = FindClosestColor(_chartInfo.Chart.PlotAreaBackgroundColor);
                            int foreIndex = FindClosestColor(_chartInfo.Chart.PlotAreaPatternFormat.BackColor);
                            if (_chartInfo.Chart.PlotAreaPatternFormat.SwitchColors)
                            {
                                _chart.PlotArea.Fill.BackColor.SchemeColor = backIndex;
                                _chart.PlotArea.Fill.ForeColor.SchemeColor = foreIndex;
                            }
                            else
                            {
                                _chart.PlotArea.Fill.ForeColor.SchemeColor = backIndex;
                                _chart.PlotArea.Fill.BackColor.SchemeColor = foreIndex;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                #region Frame line color
                // The plot area frame is independent of its background, so a transparent interior
                // can still have a visible border.
                if (_chartInfo.Chart.HasPlotAreaTransparentFrameLineColor)
                {
                    // none index = -4142
                    _chart.PlotArea.Border.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
                }
                else
                {
                    excelColorIndex = FindCustomColor(_chartInfo.Chart.PlotAreaFrameLineColor);
                    if (excelColorIndex == -1)
                    {
                        _chart.PlotArea.Border.Color = _chartInfo.Chart.PlotAreaFrameLineColor;
                    }
                    else
                    {
                        _chart.PlotArea.Border.ColorIndex = excelColorIndex;
                    }

                    _chart.PlotArea.Border.Weight = _chartInfo.Chart.PlotAreaFrameLineWeight;
                    _chart.PlotArea.Border.LineStyle = _chartInfo.Chart.PlotAreaFrameLinePattern;
                }
                #endregion
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetPlotAreaProperties", _grid.ReportLoc.ReportInstance.Guid, "Failed to set background and frame properties: " + e.Message);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// set the series interior properties, guarantee the number of data series matches the EVRELORChartInfo
        /// </summary>
        private bool SetSeriesCollectionProperty()
        {
            // These interop references are declared outside the try and reused for every series
            // and point in the loops below.
            Excel.Series series = null;
            Excel.Point point = null;
            Excel.Points points = null;
            // Runs before the try, so an exception thrown by it is not caught or logged here and
            // reaches the caller instead.
            SetSecondaryAxisSeries();
            try
            {
                // Passing System.Type.Missing asks for the whole collection rather than a single
                // series. Interop collections are 1-based, which is why the loops below use i + 1
                // and j + 1.
                Excel.SeriesCollection seriesCol = (Excel.SeriesCollection)_chart.SeriesCollection(System.Type.Missing);
                
                // in old backup files, if the EVRELOR defines series as the datasets pie chart only plot the 
                // first series and leaving the rest series blank, which causes error when plotting stock and scatter charts
                // here is the work around to fix it
                if (seriesCol.Count == 1)
                {
                    series = seriesCol.Item(1);
                    points = (Excel.Points)series.Points(_missing);
                    // If the single series has more than one point, the shared model's
                    // HasSeriesPoints flag is set to true. The per-point branch below then runs,
                    // and the flag stays set for any later code that reads the model.
                    if (points.Count > 1)
                    {
                        _chartInfo.Chart.HasSeriesPoints = true;
                    }
                }

                if (_chartInfo.Chart.HasSeriesPoints)
                {
                    // Per-point mode: the points of every series are formatted. The index passed
                    // on is the point position, so the formats at model index j apply to point j +
                    // 1 of each series.
                    for (int i = 0; i < seriesCol.Count; i++)
                    {
                        series = seriesCol.Item(i + 1);
                        points = (Excel.Points)series.Points(_missing);
                        for (int j = 0; j < points.Count; j++)
                        {
                            point = points.Item(j + 1);
                            // This goes to the SetSeriesProperty overload that takes an
                            // Excel.Point. The first point that fails ends the whole walk with
                            // false, and later points and series are left unformatted.
                            if (!SetSeriesProperty(j, ref point))
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // Per-series mode: series i + 1 gets the formats stored at model index i.
                    for (int i = 0; i < seriesCol.Count; i++)
                    {
                        series = seriesCol.Item(i + 1);
                        Excel.XlAxisGroup axis = series.AxisGroup;
                        // A failing series stops the loop at once, so the secondary-axis moves
                        // below never run in that case.
                        if (!SetSeriesProperty(i, ref series))
                        {
                            return false;
                        }
                    }
                    // Each entry of SecondaryAxisSeries is the zero-based index of a series that
                    // goes to the secondary axis, so series item + 1 is moved.
                    for (int j = 0; j < _chartInfo.Chart.SecondaryAxisSeries.Count; j++)
                    {
                        // The test does not depend on j. It allows these moves only when the chart
                        // has dual axes but no per-series axis information; otherwise
                        // SetSeriesProperty sets the axis group for each series itself.
                        if (_chartInfo.Chart.HasDualAxis && !_chartInfo.Chart.HasSecondaryAxisInformation)
                        {
                            // For example, SecondaryAxisSeries holding 0 and 2 moves collection
                            // items 1 and 3.
                            int item = _chartInfo.Chart.SecondaryAxisSeries[j];
                            series = seriesCol.Item(item + 1);
                            SetSecondaryAxis(ref series);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from any series are logged once here with the report instance Guid,
                // and false is returned.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesCollectionProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to set series properties: " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// set the data series interior properties
        /// </summary>
        private bool SetSeriesProperty(int index, ref Excel.Series series)
        {
            // When DisplayAsChart is set, every series setting is skipped, including the emphasis
            // type change, and the method reports success.
            if (_chartInfo.Chart.DisplayAsChart)
            {
                return true;
            }
            int evrelorColorIndex;
            int excelColorIndex = -1;
            try
            {
                // Runs first so that the ChartType tests below see the type after any emphasis
                // change. For example, an emphasized series turned into xlLine gets no interior
                // color.
                SetSeriesType(index, series);
                
                // The legend color is applied only if it exists for this index, the chart has an
                // interior and the series is not drawn as a line.
                if (_chartInfo.Chart.LegendColor != null && index < _chartInfo.Chart.LegendColor.Count && _chartInfo.Chart.HasInterior && series.ChartType != Excel.XlChartType.xlLine)
                {
                    evrelorColorIndex = (int)_chartInfo.Chart.LegendColor[index];
                    // The legend entry is cast to int for FindCustomColor; on -1 the color value
                    // itself is assigned to Interior.Color.
                    excelColorIndex = FindCustomColor(evrelorColorIndex);
                    if (excelColorIndex == -1)
                    {
                        series.Interior.Color = _chartInfo.Chart.LegendColor[index];
                    }
                    else
                    {
                        series.Interior.ColorIndex = excelColorIndex;
                    }
                }
                // Transparency is checked after the legend color, so it overrides that color for
                // non-line series.
                if (index < _chartInfo.Chart.Series.Count && series.ChartType != Excel.XlChartType.xlLine && _chartInfo.Chart.Series[index].IsColorTransparent)
                {
                    series.Interior.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
                }

                // check for gradients inside the series
                if (index < _chartInfo.Chart.Series.Count && _chartInfo.Chart.Series[index].GradientFormat != null)
                {
                    // A gradient is applied after the solid color and replaces that color in the
                    // series fill.
                    SetGradientFill(series.Fill, _chartInfo.Chart.Series[index].GradientFormat);
                }

                // check for patterns inside the series
                if (index < _chartInfo.Chart.Series.Count && _chartInfo.Chart.Series[index].PatternFormat != null && _chartInfo.Chart.Series[index].PatternFormat.ValidPattern)
                {
                    // The pattern is applied after any gradient. Its scheme colors pair the series
                    // legend color with the pattern's BackColor, and SwitchColors swaps which one
                    // becomes the fore color.
                    series.Fill.Patterned(_chartInfo.Chart.Series[index].PatternFormat.PatternType);
                    int backIndex = FindClosestColor(_chartInfo.Chart.LegendColor[index]);
                    int foreIndex = FindClosestColor(_chartInfo.Chart.Series[index].PatternFormat.BackColor);
                    if (_chartInfo.Chart.Series[index].PatternFormat.SwitchColors)
                    {
                        series.Fill.BackColor.SchemeColor = backIndex;
                        series.Fill.ForeColor.SchemeColor = foreIndex;
                    }
                    else
                    {
                        series.Fill.ForeColor.SchemeColor = backIndex;
                        series.Fill.BackColor.SchemeColor = foreIndex;
                    }
                }

                // Explicit per-series axis information assigns each series to the secondary or
                // primary group. Series at or beyond the end of the Series list keep their current
                // group.
                if (index < _chartInfo.Chart.Series.Count && _chartInfo.Chart.HasDualAxis && _chartInfo.Chart.HasSecondaryAxisInformation)
                {
                    if (_chartInfo.Chart.Series[index].IsOnSecondaryAxis)
                    {
                        series.AxisGroup = Excel.XlAxisGroup.xlSecondary;
                    }
                    else
                    {
                        series.AxisGroup = Excel.XlAxisGroup.xlPrimary;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure in the interior steps returns false before markers, borders, lines or
                // trendlines are touched.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to set Interior color: " + e.Message);
                return false;
            }
            // Markers get colored here whenever the chart has markers. The line branch below
            // therefore calls SetMarkerColors only when HasMarker is false, so it does not run
            // twice.
            if (_chartInfo.Chart.HasMarker) { SetMarkerColors(index, series); }
            // This branch covers non-line, non-radar charts whose series is not a line. It also
            // covers any series that SetSeriesType turned into area or clustered column, even on a
            // line chart.
            if ((!_chartInfo.Chart.IsLineChart2D() && !_chartInfo.Chart.IsRadarChart() && series.ChartType != Excel.XlChartType.xlLine) ||
                series.ChartType == Excel.XlChartType.xlArea || series.ChartType == Excel.XlChartType.xlColumnClustered)
            {
                // By default the border is a thin line with no visible style; a border format for
                // this index can replace it below.
                series.Border.Weight = Excel.XlBorderWeight.xlThin;
                series.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                // On a 3D line chart a series reaching this branch was turned into an area or
                // column series, so it is given the legend color as its interior. This does not
                // depend on HasInterior.
                if (_chart.ChartType == Excel.XlChartType.xl3DLine)
                {
                    evrelorColorIndex = (int)_chartInfo.Chart.LegendColor[index];
                    excelColorIndex = FindCustomColor(evrelorColorIndex);
                    if (excelColorIndex == -1)
                    {
                        series.Interior.Color = _chartInfo.Chart.LegendColor[index];
                    }
                    else
                    {
                        series.Interior.ColorIndex = excelColorIndex;
                    }
                }
                // if there is a border propertyPage info, use that, otherwise use default settings
                if (_chartInfo.Chart.SeriesBorderLineFormat.Count > 0 && index < _chartInfo.Chart.SeriesBorderLineFormat.Count)
                {
                    EVRELORLineFormat borderInfo = (EVRELORLineFormat)_chartInfo.Chart.SeriesBorderLineFormat[index];
                    if (!borderInfo.HasTransparentColor)
                    {
                        series.Border.LineStyle = borderInfo.LineStyle;
                        series.Border.Weight = borderInfo.LineWeight;
                        excelColorIndex = FindCustomColor(borderInfo.LineColor);
                        if (excelColorIndex == -1)
                        {
                            series.Border.Color = borderInfo.LineColor;
                        }
                        else
                        {
                            series.Border.ColorIndex = excelColorIndex;
                        }
                    }
                    else
                    {
                        // So if the line has a transparent color, the entire border line should not be applied
                        series.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                    }
                }
            }
            else if (!_chartInfo.Chart.LineShowLines && !_chartInfo.Chart.IsRadarChart() && series.ChartType != Excel.XlChartType.xlLine)
            {
                series.Border.Weight = Excel.XlBorderWeight.xlThin;
                series.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                if (!_chartInfo.Chart.LineShowMarkers)
                {
                    series.MarkerStyle = Excel.XlMarkerStyle.xlMarkerStyleNone;
                }                    
            }
            else // Excel shows marker and line at the same time.
            {
                series.Border.Weight = Excel.XlBorderWeight.xlThin;
                series.Border.LineStyle = Excel.XlLineStyle.xlContinuous;
                EVRELORLineFormat lineFormat = null;
                if (_chartInfo.Chart.LineSeriesFormat.Count > 0 && index < _chartInfo.Chart.LineSeriesFormat.Count)
                {
                    lineFormat = (EVRELORLineFormat)_chartInfo.Chart.LineSeriesFormat[index];
                }
                if (lineFormat != null)
                {
                    // A line is drawn only when the format shows lines and its color is not
                    // transparent; otherwise the line style is set to none while markers may still
                    // show.
                    if (lineFormat.ShowLines && !lineFormat.HasTransparentColor)
                    {
                        series.Border.LineStyle = lineFormat.LineStyle;
                        series.Border.Weight = lineFormat.LineWeight;
                        excelColorIndex = FindCustomColor(lineFormat.LineColor);
                        if (excelColorIndex == -1)
                        {
                            series.Border.Color = lineFormat.LineColor;
                        }
                        else
                        {
                            series.Border.ColorIndex = excelColorIndex;
                        }
                    }
                    else
                    {
                        series.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                    }
                    
                    // Excel always hides markers if chart is 3D
                    if (!_chartInfo.Chart.Is3D || _chartInfo.Chart.IsLineChart2D())
                    {
                        if (lineFormat.ShowMarkers)
                        {
                            if (!_chartInfo.Chart.HasMarker)
                            {
                                SetMarkerColors(index, series);
                            }
                            // A MarkerStyle of 0 leaves the style set by SetMarkerColors, or the
                            // existing style, in place.
                            if (lineFormat.MarkerStyle != 0)
                            {
                                series.MarkerStyle = lineFormat.MarkerStyle;
                            }
                        }
                        else
                        {
                            series.MarkerStyle = Excel.XlMarkerStyle.xlMarkerStyleNone;
                        }
                    }
                }
            }
            // Series[index] is read here with the bounds check used elsewhere.
            if (_chartInfo.Chart.HasDualAxis && index < _chartInfo.Chart.Series.Count && _chartInfo.Chart.Series[index].IsOnSecondaryAxis && !_chartInfo.Chart.HasSecondaryAxisInformation)
            {
                // This path is used only when the chart has dual axes without explicit axis
                // information. SetSecondaryAxis also changes the series chart type to the model's
                // SeriesChartType.
                if (!SetSecondaryAxis(ref series))
                {
                    return false;
                }
            }

            // Trendline properties
            if (index < _chartInfo.Chart.Series.Count)
            {
                // Trendline data is read only for series with an entry in the model; other series
                // get no trendline.
                EVRELORSeriesFormat sporperty = (EVRELORSeriesFormat)_chartInfo.Chart.Series[index];
                if (sporperty.TrendlineType != EnumEVRELORTrendlineType.TRENDLINE_TYPE_NONE)
                {
                    try
                    {
                        Excel.Trendline trendline = null;
                        // Missing.Value fills the optional Trendlines.Add parameters that are left
                        // to Excel. The two zeros are the forward and backward forecast periods,
                        // and b sets whether the equation is displayed.
                        object missing = System.Reflection.Missing.Value;
                        Excel.Trendlines trendlines = (Excel.Trendlines)series.Trendlines(missing);
                        object order = sporperty.TrendlineOrder;
                        object period = sporperty.TrendlinePeriod;
                        object b = sporperty.TrendlineShowEquation;
                        switch (sporperty.TrendlineType)
                        {
                            case EnumEVRELORTrendlineType.TRENDLINE_TYPE_EXPONENTIAL:
                                trendline = trendlines.Add(Excel.XlTrendlineType.xlExponential, order, period, 0, 0, missing, b, missing, missing);
                                break;
                            case EnumEVRELORTrendlineType.TRENDLINE_TYPE_LINEAR:
                                trendline = trendlines.Add(Excel.XlTrendlineType.xlLinear, order, period, 0, 0, missing, b, missing, missing);
                                break;
                            case EnumEVRELORTrendlineType.TRENDLINE_TYPE_LOGARITHMIC:
                                trendline = trendlines.Add(Excel.XlTrendlineType.xlLogarithmic, order, period, 0, 0, missing, b, missing, missing);
                                break;
                            case EnumEVRELORTrendlineType.TRENDLINE_TYPE_MOVING_AVERAGE:
                                // A moving average needs a period of at least 1, so any smaller
                                // stored period is replaced with 2. For example, a period of 0
                                // becomes 2.
                                if (sporperty.TrendlinePeriod < 1)
                                {
                                    period = 2;
                                }
                                trendline = trendlines.Add(Excel.XlTrendlineType.xlMovingAvg, order, period, 0, 0, missing, b, missing, missing);
                                break;
                            case EnumEVRELORTrendlineType.TRENDLINE_TYPE_POLYNOMIAL:
                                // in order to add this type excel has restriction for the range
                                if (sporperty.TrendlineOrder < 2 || sporperty.TrendlineOrder > 5)
                                {
                                    order = 2;
                                }
                                trendline = trendlines.Add(Excel.XlTrendlineType.xlPolynomial, order, missing, missing, missing, missing, b, missing, missing);
                                break;
                        }
                        // A trendline matching its series is drawn thin in the series legend
                        // color. Otherwise its own line format applies, or its line is hidden when
                        // that format is transparent.
                        if (sporperty.TrendlineSameColorAsSeries)
                        {
                            trendline.Border.Weight = Excel.XlBorderWeight.xlThin;
                            evrelorColorIndex = _chartInfo.Chart.LegendColor[index];
                            excelColorIndex = FindCustomColor(evrelorColorIndex);
                            if (excelColorIndex == -1)
                            {
                                trendline.Border.Color = _chartInfo.Chart.LegendColor[index];
                            }
                            else
                            {
                                trendline.Border.ColorIndex = excelColorIndex;
                            }
                        }
                        else if (!sporperty.TrendlineLineFormat.HasTransparentColor)
                        {
                            trendline.Border.LineStyle = sporperty.TrendlineLineFormat.LineStyle;
                            trendline.Border.Weight = sporperty.TrendlineLineFormat.LineWeight;
                            excelColorIndex = FindCustomColor(sporperty.TrendlineLineFormat.LineColor);
                            if (excelColorIndex == -1)
                            {
                                trendline.Border.Color = sporperty.TrendlineLineFormat.LineColor;
                            }
                            else
                            {
                                trendline.Border.ColorIndex = excelColorIndex;
                            }
                        }
                        else
                        {
                            trendline.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                        }
                        if (sporperty.TrendlineShowEquation)
                        {
                            // The equation font is set only when the equation is shown, through
                            // the trendline's DataLabel.
                            SetFont(trendline.DataLabel.Font, sporperty.TrendlineTextFont);
                        }
                    }
                    catch (Exception e)
                    {
                        // A trendline failure is logged, but the method still returns true, so the
                        // caller counts the series as formatted.
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to add Trendline: " + e.Message);
                        return true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Re-Set the chart type back to 2D if we find series have individual types.
        /// </summary>
        private void SetSeriesType(int index, Excel.Series series)
        {
            try
            {
                // if there are series settings, and this series is one of the outline series
                if (index >= _chartInfo.Chart.Series.Count)
                {
                    // Series without an entry in the model's Series list keep the chart's main
                    // type.
                    return;
                }
                if (_chartInfo.Chart.Series[index].EmphasisType == EnumEVRELOREmphasisType.EMPHASIS_TYPE_NONE)
                {
                    return;
                }
                // set custom series type respectively
                Excel.XlChartType mainType = (Excel.XlChartType)_chart.ChartType;
                // The main chart type decides the emphasized type. A line-outline emphasis becomes
                // xlLine, except on line charts, where it becomes a clustered column. Other
                // emphases become clustered column on area charts and area elsewhere. For example,
                // on an xl3DColumn chart a non-line emphasis gives xlArea. Main types not listed
                // here leave the series unchanged.
                switch (mainType)
                {
                    case Excel.XlChartType.xlArea:
                    case Excel.XlChartType.xl3DArea:
                    case Excel.XlChartType.xlAreaStacked:
                    case Excel.XlChartType.xlAreaStacked100:
                    case Excel.XlChartType.xl3DAreaStacked:
                    case Excel.XlChartType.xl3DAreaStacked100:
                        if (_chartInfo.Chart.Series[index].EmphasisType == EnumEVRELOREmphasisType.EMPHASIS_TYPE_LINE_OUTLINE)
                        {
                            series.ChartType = Excel.XlChartType.xlLine;
                        }
                        else
                        {
                            series.ChartType = Excel.XlChartType.xlColumnClustered;
                        }
                        break;
                    case Excel.XlChartType.xlColumnClustered:
                    case Excel.XlChartType.xlColumnStacked:
                    case Excel.XlChartType.xlColumnStacked100:
                    case Excel.XlChartType.xl3DColumn:
                    case Excel.XlChartType.xl3DColumnClustered:
                    case Excel.XlChartType.xl3DColumnStacked:
                    case Excel.XlChartType.xl3DColumnStacked100:
                        if (_chartInfo.Chart.Series[index].EmphasisType == EnumEVRELOREmphasisType.EMPHASIS_TYPE_LINE_OUTLINE)
                        {
                            series.ChartType = Excel.XlChartType.xlLine;
                        }
                        else
                        {
                            series.ChartType = Excel.XlChartType.xlArea;
                        }
                        break;
                    case Excel.XlChartType.xlBarClustered:
                    case Excel.XlChartType.xlBarStacked:
                    case Excel.XlChartType.xlBarStacked100:
                    case Excel.XlChartType.xl3DBarClustered:
                    case Excel.XlChartType.xl3DBarStacked:
                    case Excel.XlChartType.xl3DBarStacked100:
                        if (_chartInfo.Chart.Series[index].EmphasisType == EnumEVRELOREmphasisType.EMPHASIS_TYPE_LINE_OUTLINE)
                        {
                            series.ChartType = Excel.XlChartType.xlLine;
                        }
                        else
                        {
                            series.ChartType = Excel.XlChartType.xlArea;
                        }
                        break;
                    // handle the line sub type
                    case Excel.XlChartType.xlLine:
                    case Excel.XlChartType.xlLineStacked:
                    case Excel.XlChartType.xlLineStacked100:
                    case Excel.XlChartType.xlLineMarkers:
                    case Excel.XlChartType.xlLineMarkersStacked:
                    case Excel.XlChartType.xlLineMarkersStacked100:
                    case Excel.XlChartType.xl3DLine:
                        if (_chartInfo.Chart.Series[index].EmphasisType == EnumEVRELOREmphasisType.EMPHASIS_TYPE_LINE_OUTLINE)
                        {
                            series.ChartType = Excel.XlChartType.xlColumnClustered;
                        }
                        else
                        {
                            series.ChartType = Excel.XlChartType.xlArea;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so SetSeriesProperty goes on with the series
                // type unchanged.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesType", _grid.ReportLoc.ReportInstance.Guid, "Failed to set series type: " + e.Message);
            }
        }

        /// <summary>
        /// Select the markers on a per point basis
        /// </summary>
        private void SetMarkerColors(int index, Excel.Series series)
        {
            int evrelorColorIndex;
            int excelColorIndex = -1;
            try
            {
                // not applicable for area and column charts
                if (series.ChartType == Excel.XlChartType.xlArea || series.ChartType == Excel.XlChartType.xlColumnClustered)
                {
                    return;
                }
                if (_chartInfo.Chart.LegendColor != null && index < _chartInfo.Chart.LegendColor.Count)
                {
                    // The marker background always takes the legend color. The foreground does
                    // only for 2D charts with a marker style, for 2D line charts, or for series
                    // drawn as xlLine.
                    series.MarkerBackgroundColor = _chartInfo.Chart.LegendColor[index];
                    if ((_chartInfo.Chart.MarkerStyle != Excel.XlMarkerStyle.xlMarkerStyleNone && !_chartInfo.Chart.Is3D) ||
                        (_chartInfo.Chart.IsLineChart2D() || series.ChartType == Excel.XlChartType.xlLine))
                    {
                        series.MarkerForegroundColor = _chartInfo.Chart.LegendColor[index];
                    }
                    // we need to set border for all but xlXYScatter and xlStockOHLC
                    if (_chartInfo.Chart.ChartType != Excel.XlChartType.xlXYScatter && _chartInfo.Chart.ChartType != Excel.XlChartType.xlStockOHLC)
                    {
                        evrelorColorIndex = _chartInfo.Chart.LegendColor[index];
                        excelColorIndex = FindCustomColor(evrelorColorIndex);
                        if (excelColorIndex == -1)
                        {
                            series.Border.Color = _chartInfo.Chart.LegendColor[index];
                        }
                        else
                        {
                            series.Border.ColorIndex = excelColorIndex;
                        }
                    }
                }
                // Excel always hides markers if chart is 3D, and assign default markerstyle
                if (!_chartInfo.Chart.Is3D || _chartInfo.Chart.IsLineChart2D() || series.ChartType == Excel.XlChartType.xlLine)
                {
                    series.MarkerStyle = _chartInfo.Chart.MarkerStyle;
                    series.MarkerSize = 6;
                }
            }
            catch (Exception e)
            {
                // Marker errors are logged and swallowed, so the calling SetSeriesProperty
                // continues and can still return true.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetMarkerColors", _grid.ReportLoc.ReportInstance.Guid, "Failed to set marker properties: " + e.Message);
            }
        }

        /// <summary>
        /// Moves a series to the secondary axis group and gives it the model's SeriesChartType when
        /// its type differs. Failures are logged, and true is returned on both paths, so the check
        /// in SetSeriesProperty does not stop formatting.
        /// </summary>
        private bool SetSecondaryAxis(ref Excel.Series series)
        {
            try
            {
                series.AxisGroup = Excel.XlAxisGroup.xlSecondary;
                if (series.ChartType != _chartInfo.Chart.SeriesChartType)
                {
                    series.ChartType = _chartInfo.Chart.SeriesChartType;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSecondaryAxis", _grid.ReportLoc.ReportInstance.Guid, "Failed to set move a series to the secondary axis: " + e.Message);
                return true;
            }
            return true;
        }

        #endregion
    }
}
