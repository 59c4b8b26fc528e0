/*
 * Copies surface, depth, 3D, secondary-axis, legend and title settings from the chart description
 * in _chartInfo.Chart onto the Excel interop chart in _chart. Most color settings go through
 * FindCustomColor: a palette ColorIndex is written when it returns one, and the raw color value is
 * written when it returns -1. The formatting methods catch interop exceptions and log them through
 * Logger together with the report instance Guid. Set2DDepthProperty acts only when HasDepth is set
 * and Set3DProperty only when it is clear, so at most one of them formats a given chart.
 * SetSecondaryAxisSeries changes state in _chartInfo rather than on the Excel chart.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using BelraBex;
using System.Runtime.InteropServices;

using DataHelpers = BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// This class is for Rendering Excel Grid To Excel Chart
    /// </summary>
    internal partial class RenderExcelGridToExcelChart : Render
    {
        #region PrivateMethods
        /// <summary>
        /// Formats surface charts only: legend key colors, legend visibility, depth percent and
        /// rotation. Any other chart type returns true at once. When an interop call throws, the
        /// method logs the error and returns false.
        /// </summary>
        private bool SetSurfaceProperty()
        {
            // Set Surface Chart Properties
            if (_chartInfo.Chart.ChartType != XlChartType.xlSurface)
                return true;
            try
            {
                _chart.HasLegend = true;
                if (_chartInfo.Chart.LegendColor != null && _chartInfo.Chart.LegendColor.Count > 0)
                {
                    // Iterate through the legend entries
                    LegendEntries xLegendEntries = _chart.Legend.LegendEntries(_missing);
                    // Legend entries are 1-based and LegendColor is 0-based, so entry i takes
                    // color i-1. The break stops the loop when there are fewer colors than
                    // entries; for example, 5 entries and 3 colors color only entries 1 to 3.
                    for (int i = 1; i <= xLegendEntries.Count; i++)
                    {
                        if (i > _chartInfo.Chart.LegendColor.Count)
                            break;
                        int newColor = (int) _chartInfo.Chart.LegendColor[i - 1];
                        // A result other than -1 is used as a palette index. A result of -1 means
                        // no palette match, so the raw color is written to Interior.Color instead.
                        int colorIndex = FindCustomColor(newColor);
                        if (colorIndex == -1) 
                            xLegendEntries.Item(i).LegendKey.Interior.Color = _chartInfo.Chart.LegendColor[i - 1];
                        else
                            xLegendEntries.Item(i).LegendKey.Interior.ColorIndex = colorIndex;
                    }
                }
                _chart.HasLegend = _chartInfo.Chart.HasLegend;
                _chart.DepthPercent = _chartInfo.Chart.DepthPercent;
                _chart.Rotation = _chartInfo.Chart.RiserRotation;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSurfaceProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to set properties for surface charts: " + e.Message);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Gives a 2D chart marked HasDepth an Excel 3D look. It uses zero perspective and
        /// right-angle axes, takes elevation and rotation from Chart3DDepth and Chart3DDirection,
        /// and colors walls, floor and frame from the plot-area settings. Exceptions are logged,
        /// but the method still returns true, so callers cannot tell failure from success.
        /// </summary>
        private bool Set2DDepthProperty()
        {
            int colorIndex = -1;
            try
            {
                // Sets 3D properties for 2D Charts
                if (!_chartInfo.Chart.HasDepth)
                    return true;
                // Both scatter types leave before any property is changed. ChartType is read here
                // from the live Excel chart, not from the description.
                if (_chart.ChartType == XlChartType.xlXYScatter || _chart.ChartType == XlChartType.xlXYScatterLines)
                    // XY Chart and XY Lines Chart didn't show in Limited Width preview due to an exception, return true for this case.
                    return true;
                // rotation is the base angle, and rotationSign decides whether the depth offset
                // val is added to it or subtracted from it. val is a step count from 0 to 5 that
                // is scaled further below.
                int rotation = 1;
                int degree = _chartInfo.Chart.Chart3DDirection;
                int depth = _chartInfo.Chart.Chart3DDepth;
                bool rotationSign = true; // Positive
                int val = 0;

                _chart.Perspective = 0;
                _chart.Elevation = 5; // seems hardcoded in the ChartKit
                _chart.RightAngleAxes = true;
                _chart.PlotArea.Border.LineStyle = XlLineStyle.xlLineStyleNone;
                // 3D line charts get no gap between series in depth and take the depth percentage
                // from the description.
                if (_chartInfo.Chart.ChartType == XlChartType.xl3DLine)
                {
                    _chart.GapDepth = 0;
                    _chart.DepthPercent = _chartInfo.Chart.DepthPercent;                    
                }

                // stacked and clustered bar/col charts are  a bit different
                if (_chartInfo.Chart.ChartType == XlChartType.xl3DColumnClustered)
                    _chart.GapDepth = 500;
                
                // For chart area, fill w/ background color
                if (_chartInfo.Chart.HasChartAreaTransparentBackgroundColor)
                    _chart.PlotArea.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                else
                {
                    // The plot area interior uses ChartAreaBackgroundColor. The walls and floor
                    // are colored separately below from the PlotArea settings.
                    colorIndex = FindCustomColor(_chartInfo.Chart.ChartAreaBackgroundColor);
                    if (colorIndex == -1)
                        _chart.PlotArea.Interior.Color = _chartInfo.Chart.ChartAreaBackgroundColor;
                    else
                        _chart.PlotArea.Interior.ColorIndex = colorIndex;
                }   // done area background

                // A direction from 91 to 270 degrees sets the base rotation to 359 and subtracts
                // the offset. Otherwise the base stays 1 and the offset is added. For example, 180
                // gives 359 minus val and 45 gives 1 plus val.
                if (degree > 90 && degree < 271)
                {
                    rotation = 359;
                    rotationSign = false;
                }

                // Determine elevation and rotation
                if (depth < 50)
                    _chart.Elevation = 1;
                else if (depth > 49 && depth < 100)
                {
                    // The branches give val in depth bands of 100 (0 to 5) and elevation in bands
                    // of 50 (1 to 10). Every int, negatives included, falls into exactly one band.
                    // For example, depth 260 gives val 3 and elevation 6.
                    val = 1;
                    _chart.Elevation = 2;
                }
                else if (depth > 99 && depth < 200)
                {
                    val = 2;
                    if (depth > 99 && depth < 150)
                        _chart.Elevation = 3;
                    else
                        _chart.Elevation = 4;
                }
                else if (depth > 199 && depth < 300)
                {
                    val = 3;
                    if (depth > 199 && depth < 250)
                        _chart.Elevation = 5;
                    else
                        _chart.Elevation = 6;
                }
                else if (depth > 299 && depth < 400)
                {
                    val = 4;
                    if (depth > 299 && depth < 350)
                        _chart.Elevation = 7;
                    else
                        _chart.Elevation = 8;
                }
                else if (depth > 399)
                {
                    val = 5;
                    if (depth > 399 && depth < 450)
                        _chart.Elevation = 9;
                    else
                        _chart.Elevation = 10;
                }
                // Doubling turns val into an offset of 0 to 10 degrees. Stacked 3D area charts
                // then multiply it by 4. Worked example: depth 260 at direction 200 gives val 6,
                // so the rotation is 359 - 6 = 353; a stacked area chart would get 24 instead.
                val *= 2;

                if (_chart.ChartType == XlChartType.xl3DAreaStacked || _chart.ChartType == XlChartType.xl3DAreaStacked100)
                    val *= 4;

                // a shade different orientation for clustered charts - weird behaviour, just empirical numbers!
                if (_chart.ChartType == XlChartType.xl3DBarClustered || _chart.ChartType == XlChartType.xl3DColumnClustered ||
                    _chart.ChartType == XlChartType.xl3DBarStacked || _chart.ChartType == XlChartType.xl3DColumnStacked ||
                    _chart.ChartType == XlChartType.xl3DBarStacked100 || _chart.ChartType == XlChartType.xl3DColumnStacked100)
                {
                    // Clustered and stacked bar and column types ignore the computed values. They
                    // always get elevation 44 and rotation 44, which replaces the elevation chosen
                    // from the depth bands.
                    _chart.Elevation = 44;
                    _chart.Rotation = 44;
                }
                else if (rotationSign)
                    _chart.Rotation = rotation + val;
                else
                    _chart.Rotation = rotation - val;
                
                // For walls
                if (_chartInfo.Chart.HasPlotAreaTransparentBackgroundColor)
                {
                    // A transparent plot area clears both walls and floor. Otherwise a plot-area
                    // gradient is applied to both, and solid colors are used only when there is no
                    // gradient.
                    _chart.Walls.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                    _chart.Floor.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                }
                else if (_chartInfo.Chart.PlotAreaGradientFormat != null)
                {
                    this.SetGradientFill(_chart.Walls.Fill, _chartInfo.Chart.PlotAreaGradientFormat);
                    this.SetGradientFill(_chart.Floor.Fill, _chartInfo.Chart.PlotAreaGradientFormat);
                }
                else
                {
                    int newColor = _chartInfo.Chart.PlotAreaBackgroundColor;
                    colorIndex = FindCustomColor(newColor);
                    
                    if (colorIndex == -1)
                    {
                        _chart.Walls.Interior.Color = _chartInfo.Chart.PlotAreaBackgroundColor;
                        _chart.Floor.Interior.Color = _chartInfo.Chart.PlotAreaBackgroundColor;
                    }
                    else
                    {
                        _chart.Walls.Interior.ColorIndex = colorIndex;
                        _chart.Floor.Interior.ColorIndex = colorIndex;
                    }
                }

                
                // frame lines
                if (_chartInfo.Chart.HasPlotAreaTransparentFrameLineColor)
                {
                    // Walls and floor share one frame weight, pattern and color from the plot-area
                    // frame settings. A transparent frame color removes both borders instead.
                    _chart.Walls.Border.LineStyle = XlLineStyle.xlLineStyleNone;
                    _chart.Floor.Border.LineStyle = XlLineStyle.xlLineStyleNone;                    
                }
                else
                {
                    _chart.Walls.Border.Weight = _chartInfo.Chart.PlotAreaFrameLineWeight;
                    _chart.Walls.Border.LineStyle = _chartInfo.Chart.PlotAreaFrameLinePattern;

                    _chart.Floor.Border.Weight = _chartInfo.Chart.PlotAreaFrameLineWeight;
                    _chart.Floor.Border.LineStyle = _chartInfo.Chart.PlotAreaFrameLinePattern;

                    int newColor = _chartInfo.Chart.PlotAreaFrameLineColor;
                    colorIndex = FindCustomColor(newColor);
                    if (colorIndex == -1)
                    {
                        // change the wall and floor to match all pie and line graphs
                        _chart.Walls.Border.Color = _chartInfo.Chart.PlotAreaFrameLineColor;
                        _chart.Floor.Border.Color = _chartInfo.Chart.PlotAreaFrameLineColor;
                    }
                    else
                    {
                        _chart.Walls.Border.ColorIndex = colorIndex;
                        _chart.Floor.Border.ColorIndex = colorIndex;
                    }                
                }
            
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.Set2DDepthProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to set 3D properties for a 2D chart with depth: " + e.Message);
            }

            return true;
        }

        /// <summary>
        /// Formats true 3D chart types that do not have HasDepth. Left wall, floor and plot area
        /// are each set to transparent, gradient or solid color, and 3D area charts get drop lines.
        /// It returns true early when HasDepth is set or when the type is not one of the six
        /// listed, and it also returns true after logging an exception.
        /// </summary>
        private bool Set3DProperty()
        {
            int colorIndex = -1;
            try
            {
                if (_chartInfo.Chart.HasDepth) return true;

                // Set 3D Chart Properties
                if (_chartInfo.Chart.ChartType != XlChartType.xlCylinderCol && _chartInfo.Chart.ChartType != XlChartType.xlPyramidCol
                    && _chartInfo.Chart.ChartType != XlChartType.xl3DArea && _chartInfo.Chart.ChartType != XlChartType.xl3DLine
                    && _chartInfo.Chart.ChartType != XlChartType.xl3DColumn && _chartInfo.Chart.ChartType != XlChartType.xlSurface)
                    return true;

                // 3D line series are set with no gap between them in depth.
                if (_chartInfo.Chart.ChartType == XlChartType.xl3DLine)
                    _chart.GapDepth = 0;

                //For Walls
                if (_chartInfo.Chart.HasLeftWallTransparentBackgroundColor)
                    _chart.Walls.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                else if (_chartInfo.Chart.LeftWallGradientFormat != null)
                    this.SetGradientFill(_chart.Walls.Fill, _chartInfo.Chart.LeftWallGradientFormat);
                else
                {
                    int newColor = _chartInfo.Chart.LeftWallBackgroundColor;
                    colorIndex = FindCustomColor(newColor);
                    if (colorIndex == -1)
                    {
                        _chart.Walls.Interior.Color = _chartInfo.Chart.LeftWallBackgroundColor;
                    }
                    else
                    {
                        _chart.Walls.Interior.ColorIndex = colorIndex;
                    }
                }

                //Left wall border
                if (_chartInfo.Chart.HasLeftWallTransparentFrameLineColor)
                {
                    // A transparent frame only clears the border color. Weight and line style are
                    // applied only in the else branch, together with the frame color.
                    _chart.Walls.Border.ColorIndex = XlColorIndex.xlColorIndexNone;
                }
                else
                {
                    int newColor = _chartInfo.Chart.LeftWallFrameLineColor;
                    colorIndex = FindCustomColor(newColor);
                    if (colorIndex == -1)
                    {
                        _chart.Walls.Border.Color = _chartInfo.Chart.LeftWallFrameLineColor;
                    }
                    else
                    {
                        _chart.Walls.Border.ColorIndex = colorIndex;
                    }
                    _chart.Walls.Border.Weight = _chartInfo.Chart.LeftWallFrameLineWeight;
                    _chart.Walls.Border.LineStyle = _chartInfo.Chart.LeftWallFrameLinePattern;
                }

                //For Floor
                if (_chartInfo.Chart.HasFloorTransparentBackgroundColor)
                    _chart.Floor.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                else if (_chartInfo.Chart.FloorGradientFormat != null)
                    this.SetGradientFill(_chart.Floor.Fill, _chartInfo.Chart.FloorGradientFormat);
                else
                {
                    int newColor = _chartInfo.Chart.FloorBackgroundColor;
                    colorIndex = FindCustomColor(newColor);
                    if (colorIndex == -1)
                    {
                        _chart.Floor.Interior.Color = _chartInfo.Chart.FloorBackgroundColor;
                    }
                    else
                    {
                        _chart.Floor.Interior.ColorIndex = colorIndex;
                    }
                }

                //Floor border
                if (_chartInfo.Chart.HasFloorTransparentFrameLineColor)
                {
                    _chart.Floor.Border.ColorIndex = XlColorIndex.xlColorIndexNone;
                }
                else
                {
                    int newColor = _chartInfo.Chart.FloorFrameLineColor;
                    colorIndex = FindCustomColor(newColor);
                    if (colorIndex == -1)
                    {
                        _chart.Floor.Border.Color = _chartInfo.Chart.FloorFrameLineColor;
                    }
                    else
                    {
                        _chart.Floor.Border.ColorIndex = colorIndex;
                    }
                    _chart.Floor.Border.Weight = _chartInfo.Chart.FloorFrameLineWeight;
                    _chart.Floor.Border.LineStyle = _chartInfo.Chart.FloorFrameLinePattern;
                }

                // For plot area
                if (_chartInfo.Chart.HasPlotAreaTransparentBackgroundColor)
                    _chart.PlotArea.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                else
                {
                    // Transparency follows the plot-area flag, but the solid color comes from
                    // ChartAreaBackgroundColor.
                    int newColor = _chartInfo.Chart.ChartAreaBackgroundColor;
                    colorIndex = FindCustomColor(newColor);
                    if (colorIndex == -1)
                        _chart.PlotArea.Interior.Color = _chartInfo.Chart.ChartAreaBackgroundColor;
                    else
                        _chart.PlotArea.Interior.ColorIndex = colorIndex;
                }

                if (_chartInfo.Chart.ChartType == XlChartType.xl3DArea)
                {
                    // Drop lines are turned on for the first chart group only. ChartGroups indexes
                    // from 1.
                    ChartGroup myGroup = _chart.ChartGroups(1);
                    myGroup.HasDropLines = true;
                }
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.Set3DProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to set 3D properties for the chart: " + e.Message);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds SecondaryAxisSeries with the upper half of the series indexes, counting down,
        /// using integer division of TotalColumnsInData by NumberOfColumnsInSeries. For example, 12
        /// columns with 2 per series make series 0 to 5; half is 3, so 5, 4 and 3 are added. There
        /// is no try block here, so exceptions reach the caller.
        /// </summary>
        private void SetSecondaryAxisSeries()
        {
            // The list is cleared first so that repeated calls do not pile up duplicate indexes.
            _chartInfo.Chart.SecondaryAxisSeries.Clear();
            // When there are fewer than two full series, the half is zero. For example, 3 columns
            // with 2 per series gives 3/2/2 = 0. Both axis flags are then turned off and the list
            // stays empty.
            if (_chartInfo.TotalColumnsInData / _chartInfo.Chart.NumberOfColumnsInSeries / 2 == 0)
            {
                _chartInfo.Chart.HasDualAxis = false;
                _chartInfo.Chart.HasSecondaryAxis = false;
                return;
            }

            // The start index (Total-1)/N counts a partial last series. For example, 13 columns
            // with 2 per series start at 6 and stop at 13/2/2 = 3, which adds 6, 5, 4 and 3.
            for (int i = (_chartInfo.TotalColumnsInData - 1) / _chartInfo.Chart.NumberOfColumnsInSeries; i >= _chartInfo.TotalColumnsInData / _chartInfo.Chart.NumberOfColumnsInSeries / 2; i--)
            {
                _chartInfo.Chart.SecondaryAxisSeries.Add(i);
            }
        }

        /// <summary>
        /// This method is used to set the 'Legend Properties' on the chart 
        /// </summary>
        /// <returns></returns>
        private bool SetLegendProperties()
        {
            try
            {
                // When HasLegend is clear, the legend is removed and no other legend setting is
                // applied.
                if (_chartInfo.Chart.HasLegend)
                {
                    _chart.HasLegend = true;

                    // Set the legend font
                    this.SetFont(_chart.Legend.Font, _chartInfo.Chart.LegendMarkerFont);
                    _chart.Legend.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;

                    // Set Legend position
                    _chart.Legend.Position = _chartInfo.Chart.LegendPosition;

                    // Set the Legend frame
                    if (_chartInfo.Chart.HasLegendTransparentFrameLineColor || !_chartInfo.Chart.HasLegendFrame)
                        _chart.Legend.Border.ColorIndex = XlColorIndex.xlColorIndexNone;
                    else
                    {
                        // The frame is drawn only when the legend has a frame and its line color
                        // is not transparent. Weight and line pattern are applied only in that
                        // case.
                        int newColor = (int)_chartInfo.Chart.LegendFrameLineColor;
                        int colorIndex = FindCustomColor(newColor);

                        if (colorIndex == -1)
                            _chart.Legend.Border.Color = _chartInfo.Chart.LegendFrameLineColor;
                        else
                            _chart.Legend.Border.ColorIndex = colorIndex;

                        _chart.Legend.Border.Weight = _chartInfo.Chart.LegendFrameLineWeight;
                        _chart.Legend.Border.LineStyle = _chartInfo.Chart.LegendFrameLinePattern;
                    }
                    // Set the legend background color
                    if (_chartInfo.Chart.HasLegendTransparentBackgroundColor)
                        _chart.Legend.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                    else if (_chartInfo.Chart.LegendAreaGradientFormat != null)
                        this.SetGradientFill(_chart.Legend.Fill, _chartInfo.Chart.LegendAreaGradientFormat);
                    else
                    {
                        int newColor = _chartInfo.Chart.LegendBackgroundColor;
                        int colorIndex = FindCustomColor(newColor);

                        if (colorIndex == -1)
                            _chart.Legend.Interior.Color = _chartInfo.Chart.LegendBackgroundColor;
                        else
                            _chart.Legend.Interior.ColorIndex = colorIndex;

                        // A valid pattern is laid over the solid background; this is reached only
                        // when the background is neither transparent nor a gradient.
                        // FindClosestColor turns both pattern colors into scheme colors.
                        // LegendBackgroundColor becomes the foreground and the pattern's BackColor
                        // the background, unless SwitchColors swaps them.
                        if (_chartInfo.Chart.LegendAreaPatternFormat != null && _chartInfo.Chart.LegendAreaPatternFormat.ValidPattern)
                        {
                            _chart.Legend.Fill.Patterned(_chartInfo.Chart.LegendAreaPatternFormat.PatternType);
                            int changedForeColor = FindClosestColor(_chartInfo.Chart.LegendBackgroundColor);
                            int changedBackColor = FindClosestColor(_chartInfo.Chart.LegendAreaPatternFormat.BackColor);

                            if (_chartInfo.Chart.LegendAreaPatternFormat.SwitchColors)
                            {
                                _chart.Legend.Fill.BackColor.SchemeColor = changedForeColor;
                                _chart.Legend.Fill.ForeColor.SchemeColor = changedBackColor;
                            }
                            else
                            {
                                _chart.Legend.Fill.ForeColor.SchemeColor = changedForeColor;
                                _chart.Legend.Fill.BackColor.SchemeColor = changedBackColor;
                            }
                        }
                    }
                }
                else
                    _chart.HasLegend = false;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetLegendProperties", 
                    _grid.ReportLoc.ReportInstance.Guid, "Failed to set properties for legend: " + e.Message);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// This method is used to set the 'Title Properties' on the chart 
        /// </summary>
        /// <returns></returns>
        private bool SetTitleProperty()
        {
            // These offsets mark where the subtitle and the footnote begin and end inside the
            // combined title text.
            int subTitleBegin = 0;
            int subTitleEnd = 0;
            int footnoteBegin = 0;
            int footnoteEnd = 0;

            // Charts with DisplayAsChart set keep their title untouched, and the method reports
            // success.
            if (_chartInfo.Chart.DisplayAsChart) 
                return true;
            try
            {
                // Title, subtitle and footnote are joined into one title string with
                // Environment.NewLine between them. Each part is added only when its flag is set
                // and its text is not empty. The footnote also needs ChartDisplayFootnoteInTitle
                // in the display settings.
                if (_chartInfo.Chart.HasTitle || _chartInfo.Chart.HasSubtitle || _chartInfo.Chart.HasFootnote)
                {
                    string text = string.Empty;

                    if (_chartInfo.Chart.HasTitle && _chartInfo.Chart.GraphTitle.Length > 0)
                        text = _chartInfo.Chart.GraphTitle;

                    if (_chartInfo.Chart.HasSubtitle && _chartInfo.Chart.GraphSubtitle.Length > 0)
                    {
                        if (text.Length > 0)
                            text += Environment.NewLine;

                        // The offset is taken after the separator is added. For example, with
                        // title "Sales" on Windows, NewLine adds two characters, so the subtitle
                        // begins at offset 7.
                        subTitleBegin = text.Length;
                        text += _chartInfo.Chart.GraphSubtitle;
                        subTitleEnd = text.Length;
                    }

                    if (_displaySettings.ChartDisplayFootnoteInTitle && _chartInfo.Chart.HasFootnote && _chartInfo.Chart.GraphFootnote.Length > 0)
                    {
                        if (text.Length > 0)
                            text += Environment.NewLine;

                        footnoteBegin = text.Length;
                        text += _chartInfo.Chart.GraphFootnote;
                        footnoteEnd = text.Length;
                    }

                    _chart.HasTitle = true;
                    // Text longer than 255 characters is cut to its first 255, which can cut off
                    // the end of the subtitle or footnote.
                    if (text.Length > 255)
                    {
                        _chart.ChartTitle.Text = text.Substring(0, 255);
                    }
                    else
                    {
                        _chart.ChartTitle.Text = text; 
                    }
                    this.SetFont(_chart.ChartTitle.Font, _chartInfo.Chart.TitleFont);
                    _chart.ChartTitle.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
                    // Horizontal alignment is taken from the title font settings, not from a
                    // separate title setting.
                    _chart.ChartTitle.HorizontalAlignment = _chartInfo.Chart.TitleFont.FontAlignment;

                    // Fill precedence: a gradient wins. Otherwise a bounding box gives a solid
                    // color with an optional pattern. With no box, a valid chart-area pattern only
                    // makes the title font background transparent.
                    if (_chartInfo.Chart.ChartTitleGradientFormat != null)
                        this.SetGradientFill(_chart.ChartTitle.Fill, _chartInfo.Chart.ChartTitleGradientFormat);
                    else if (_chartInfo.Chart.HasChartTitleBoundingBox)
                    {
                        if (_chartInfo.Chart.HasChartTitleTransparentBackgroundColor)
                        {
                            _chart.ChartTitle.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
                        }
                        else
                        {
                            // The check is written as != -1, but the result matches the other
                            // methods: a palette index when one is found, and the raw color
                            // otherwise.
                            int colorIndex = FindCustomColor(_chartInfo.Chart.ChartTitleBackgroundColor);
                            if (colorIndex != -1)
                                _chart.ChartTitle.Interior.ColorIndex = colorIndex;
                            else
                                _chart.ChartTitle.Interior.Color = _chartInfo.Chart.ChartTitleBackgroundColor;

                            if (_chartInfo.Chart.ChartTitlePatternFormat != null && _chartInfo.Chart.ChartTitlePatternFormat.ValidPattern)
                            {
                                _chart.ChartTitle.Fill.Patterned(_chartInfo.Chart.ChartTitlePatternFormat.PatternType);
                                // As with the legend, a valid pattern turns both colors into
                                // scheme colors through FindClosestColor, and SwitchColors swaps
                                // foreground and background.
                                int changedForeColor = FindClosestColor(_chartInfo.Chart.ChartTitleBackgroundColor);
                                int changedBackColor = FindClosestColor(_chartInfo.Chart.ChartTitlePatternFormat.BackColor);

                                if (_chartInfo.Chart.ChartTitlePatternFormat.SwitchColors)
                                {
                                    _chart.ChartTitle.Fill.BackColor.SchemeColor = changedForeColor;
                                    _chart.ChartTitle.Fill.ForeColor.SchemeColor = changedBackColor;
                                }
                                else
                                {
                                    _chart.ChartTitle.Fill.ForeColor.SchemeColor = changedForeColor;
                                    _chart.ChartTitle.Fill.BackColor.SchemeColor = changedBackColor;
                                }
                             }
                        }
                    }
                    else if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                    {
                        _chart.ChartTitle.Font.Background = XlBackground.xlBackgroundTransparent;
                    }

                    // The border is cleared unless the title has a bounding box and a frame color
                    // that is not transparent.
                    if (_chartInfo.Chart.HasChartTitleTransparentFrameLineColor || !_chartInfo.Chart.HasChartTitleBoundingBox)
                        _chart.ChartTitle.Border.ColorIndex = XlColorIndex.xlColorIndexNone;
                    else
                    {
                        int colorIndex = FindCustomColor(_chartInfo.Chart.ChartTitleFrameLineColor);
                        
                        if (colorIndex == -1)
                            _chart.ChartTitle.Border.Color = _chartInfo.Chart.ChartTitleFrameLineColor;
                        else
                            _chart.ChartTitle.Border.ColorIndex = colorIndex;

                        _chart.ChartTitle.Border.Weight = _chartInfo.Chart.ChartTitleFrameLineWeight;
                        _chart.ChartTitle.Border.LineStyle = _chartInfo.Chart.ChartTitleFrameLinePattern;
                    }
                }
                else
                    _chart.HasTitle = false;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetTitleProperty", _grid.ReportLoc.ReportInstance.Guid, 
                    "Failed to set properties for title: " + e.Message);
                // Unlike SetLegendProperties, a failure here is logged and still returns true.
                return true;
            }
            return true;
        }
        #endregion
    }
}
