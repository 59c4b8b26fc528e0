/*
 * Copies axis settings from the chart description in _chartInfo.Chart onto the Excel chart in
 * _chart, one axis at a time: category, value X (with the category-axis title), primary value,
 * series and secondary value. Each axis has its own try block. A failure in any block is logged
 * with the report instance Guid from _grid and makes the method return false at once, so the axes
 * after it are never touched. Most blocks follow the same steps: tick-label font and rotation,
 * label background when the chart area has a valid pattern, scale limits, gridlines through
 * SetGridLine, line colour through FindCustomColor, then the title and its fill through SetFont
 * and SetGradientFill. The primary value axis and the series axis are deleted when the chart does
 * not have them; the other axes are left as they are.
 */
using System;
using Microsoft.Office.Interop.Excel;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    internal partial class RenderExcelGridToExcelChart : Render
    {
        /// <summary>
        /// Returns true only when all five sections finish without an exception. False means the
        /// first section that threw was logged and every later section was skipped. It reads
        /// _chartInfo, _chart, _grid and _numberFormat, and it calls SetFont, SetGridLine,
        /// SetGradientFill and FindCustomColor. _chart must already hold a chart whose axes can be
        /// fetched by type and group, because every section starts with an Axes call.
        /// </summary>
        private bool SetAxisProperty()
        {
            // Holds the most recent FindCustomColor result. The code treats -1 as "no matching
            // palette entry". Every lookup below assigns it again before it is tested, so no
            // result carries over from one axis to the next.
            var index = -1;
            //                           ****** Category Axis ***********

            //Set Category Axis Properties

            try
            {
                // The whole category section is skipped when the chart has no category axis.
                // Unlike the primary value and series axes, the category axis is not deleted in
                // that case.
                if (_chartInfo.Chart.HasCategoryAxis)
                {
                    // All category settings below are written through this one primary category
                    // axis object.
                    Axis xlAxis = _chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);

                    //Set Category Axis Font Property
                    SetFont(xlAxis.TickLabels.Font, _chartInfo.Chart.CategoryAxisFont);
                    // The same chart-wide AutoScaleFont flag is applied to every tick-label set
                    // and title in this method.
                    xlAxis.TickLabels.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;

                    // The label background is changed only when the chart area has a valid
                    // pattern. The bounding-box flag then selects opaque labels, and its absence
                    // selects transparent labels. The null test comes first and && short-circuits,
                    // so ValidPattern is never read on a null format. Without a valid pattern,
                    // Excel's existing background is left in place.
                    if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                    {

                        if (_chartInfo.Chart.HasCategoryAxisLabelsBoundingBox)
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundOpaque;
                        }
                        else
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }

                    // -1 means "keep Excel's current orientation". Casting an int to
                    // XlTickLabelOrientation does not check that the value is a defined member, so
                    // any value other than -1 reaches Excel unchanged.
                    if (_chartInfo.Chart.CategoryAxisLabelRotation != -1)
                    {
                        xlAxis.TickLabels.Orientation =
                            (XlTickLabelOrientation)_chartInfo.Chart.CategoryAxisLabelRotation;
                    }

                    //Set scale frequency
                    xlAxis.TickLabelSpacing = _chartInfo.Chart.CategoryScaleFreq;

                    // Major and minor gridlines are delegated to SetGridLine with this axis's
                    // gridline settings and its major and minor line formats. The ShowAxisLine
                    // flag on the same gridline object then decides whether the axis line itself
                    // is styled.
                    SetGridLine(xlAxis, _chartInfo.Chart.CategoryGridline,
                                _chartInfo.Chart.CategoryAxisMajorLineFormat,
                                _chartInfo.Chart.CategoryAxisMinorLineFormat, true);

                    //Set Axis Line Property
                    if (_chartInfo.Chart.CategoryGridline.ShowAxisLine)
                    {
                        // The palette is tried first. If FindCustomColor returns 5,
                        // Border.ColorIndex becomes 5. If it returns -1, the stored LineColor is
                        // written directly to Border.Color. The line style and weight are set the
                        // same way in both cases.
                        index = FindCustomColor(_chartInfo.Chart.CategoryAxisBodyLineFormat.LineColor);

                        if (index == -1)
                        {
                            //Set the line color
                            xlAxis.Border.Color =
                                _chartInfo.Chart.CategoryAxisBodyLineFormat.LineColor;
                        }
                        else
                        {
                            xlAxis.Border.ColorIndex = index;
                        }

                        //Set the line style
                        xlAxis.Border.LineStyle =
                            _chartInfo.Chart.CategoryAxisBodyLineFormat.LineStyle;

                        // Set the line's weight
                        xlAxis.Border.Weight =
                            _chartInfo.Chart.CategoryAxisBodyLineFormat.LineWeight;
                    }
                }
            }
            catch (Exception e)
            {
                // The message names the section that failed, and the report instance Guid links
                // the log entry to the report being rendered.
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetAxisProperty"
                                     , _grid.ReportLoc.ReportInstance.Guid,
                                     "Failed to set properties for Category Axis: " + e.Message);

                // Returning here skips the value X, primary value, series and secondary sections
                // entirely.
                return false;
            }

            //                   ****** Value X Axis ************

            //Set Value X Axis Properties

            try
            {
                // The value X settings apply only when the chart flags a value X axis. Unlike the
                // category section, this section also sets scale limits, scale type and plot
                // order.
                if (_chartInfo.Chart.HasValueXAxis)
                {
                    // This fetches the same primary category axis used above. When both
                    // HasCategoryAxis and HasValueXAxis are true, the font, AutoScaleFont and
                    // rotation written here replace the category values.
                    Axis xlAxis = _chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);

                    // Set Value X Axis Font Property
                    SetFont(xlAxis.TickLabels.Font, _chartInfo.Chart.ValueXAxisFont);
                    xlAxis.TickLabels.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;

                    // The rotation comes from CategoryAxisLabelRotation, the field the category
                    // section also reads, and -1 again leaves Excel's orientation alone.
                    if (_chartInfo.Chart.CategoryAxisLabelRotation != -1)
                    {
                        xlAxis.TickLabels.Orientation =
                            (XlTickLabelOrientation)_chartInfo.Chart.CategoryAxisLabelRotation;
                    }

                    //Set Maximum scale
                    xlAxis.MaximumScaleIsAuto = _chartInfo.Chart.ValueXAxisMaxScaleAuto;

                    // The auto flag is written first, and the explicit value only when auto is
                    // off. For example, with ValueXAxisMaxScaleAuto false and ValueXAxisMaxScale
                    // 100, Excel receives MaximumScaleIsAuto false and then MaximumScale 100. With
                    // the flag true, only the flag is sent and the stored 100 is ignored.
                    if (!_chartInfo.Chart.ValueXAxisMaxScaleAuto)
                    {
                        xlAxis.MaximumScale = _chartInfo.Chart.ValueXAxisMaxScale;
                    }

                    //Set minimum scale
                    xlAxis.MinimumScaleIsAuto = _chartInfo.Chart.ValueXAxisMinScaleAuto;

                    // The minimum bound follows the same rule: MinimumScale is written only when
                    // auto is off.
                    if (!_chartInfo.Chart.ValueXAxisMinScaleAuto)
                    {
                        xlAxis.MinimumScale = _chartInfo.Chart.ValueXAxisMinScale;
                    }

                    //Set Major Unit scale
                    xlAxis.MajorUnitIsAuto = _chartInfo.Chart.ValueXAxisMajorUnitAuto;

                    // The major tick unit follows the same rule, so a fixed MajorUnit is sent only
                    // when ValueXAxisMajorUnitAuto is false.
                    if (!_chartInfo.Chart.ValueXAxisMajorUnitAuto)
                    {
                        xlAxis.MajorUnit = _chartInfo.Chart.ValueXAxisMajorUnit;
                    }

                    //Set Scale Type - linear or logarithmic

                    xlAxis.ScaleType = _chartInfo.Chart.ValueXAxisScaleType;

                    //Reverse Plot order
                    xlAxis.ReversePlotOrder = _chartInfo.Chart.ValueXAxisReversePlotOrder;

                    // The value X gridlines and line formats go through the same SetGridLine call
                    // used for the category axis.
                    SetGridLine(xlAxis, _chartInfo.Chart.ValueXGridline,
                                _chartInfo.Chart.ValueXAxisMajorLineFormat,
                                _chartInfo.Chart.ValueXAxisMinorLineFormat, true);

                    //Set Axis Line Property
                    if (_chartInfo.Chart.ValueXGridline.ShowAxisLine)
                    {
                        // The axis line uses ValueXAxisBodyLineFormat with the same rule: a
                        // palette index when one is found, otherwise the raw colour, followed by
                        // style and weight.
                        index = FindCustomColor(_chartInfo.Chart.ValueXAxisBodyLineFormat.LineColor);

                        if (index == -1)
                        {
                            //Set the line color
                            xlAxis.Border.Color =
                                _chartInfo.Chart.ValueXAxisBodyLineFormat.LineColor;
                        }
                        else
                        {
                            xlAxis.Border.ColorIndex = index;
                        }

                        //Set the line style
                        xlAxis.Border.LineStyle =
                            _chartInfo.Chart.ValueXAxisBodyLineFormat.LineStyle;

                        // Set the line's weight
                        xlAxis.Border.Weight =
                            _chartInfo.Chart.ValueXAxisBodyLineFormat.LineWeight;
                    }
                }


                //Show the title for either of the axes
                if ((_chartInfo.Chart.HasValueXAxis) || _chartInfo.Chart.HasCategoryAxis)
                {
                    // The title step runs when either of the two axes is present and writes to the
                    // same primary category axis. The first branch requires HasValueXAxisTitle and
                    // a non-empty CategoryAxisTitle. The second requires a non-empty
                    // CategoryAxis3DTitle. Otherwise the title is removed. A null caption string
                    // would throw on Length, which the catch below logs as an X Axis failure
                    // before returning false.
                    Axis xlAxis = _chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);

                    //Set Category Axis Title Property
                    if (_chartInfo.Chart.HasValueXAxisTitle &&
                        _chartInfo.Chart.CategoryAxisTitle.Length > 0)
                    {
                        // HasTitle is set to true first so that AxisTitle exists before its
                        // caption, font, alignment and fill are written.
                        xlAxis.HasTitle = true;
                        xlAxis.AxisTitle.Caption = _chartInfo.Chart.CategoryAxisTitle;
                        SetFont(xlAxis.AxisTitle.Font, _chartInfo.Chart.CategoryAxisTitleFont);
                        xlAxis.AxisTitle.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
                        xlAxis.AxisTitle.HorizontalAlignment =
                            _chartInfo.Chart.CategoryAxisTitleFont.FontAlignment;

                        //Set Gradient Fill for the bounding box?
                        if (_chartInfo.Chart.CategoryAxisTitleGradientFormat != null)
                        {
                            // Only one fill choice applies, in this order: a gradient when one is
                            // defined, then the bounding-box colour, then, failing both, the
                            // chart-area-pattern fallback.
                            SetGradientFill(xlAxis.AxisTitle.Fill,
                                            _chartInfo.Chart.CategoryAxisTitleGradientFormat);
                        }
                        else if (_chartInfo.Chart.HasCategoryAxisBoundingBox)
                        {
                            // A transparent background clears the title interior with
                            // xlColorIndexNone. Otherwise the palette index is used when found,
                            // and the raw CategoryAxisBackgroundColor when the lookup returns -1.
                            if (_chartInfo.Chart.HasCategoryAxisTransparentBackgroundColor)
                            {
                                xlAxis.AxisTitle.Interior.ColorIndex =
                                    XlColorIndex.xlColorIndexNone;
                            }
                            else
                            {
                                // The palette is tried first, so a colour that matches a palette
                                // entry is applied by index.
                                index =
                                    FindCustomColor(_chartInfo.Chart.CategoryAxisBackgroundColor);
                                if (index != -1)
                                {
                                    xlAxis.AxisTitle.Interior.ColorIndex = index;
                                }
                                else
                                {
                                    xlAxis.AxisTitle.Interior.Color =
                                        _chartInfo.Chart.CategoryAxisBackgroundColor;
                                }
                            }
                        }
                        //set axis title background color
                        else if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                        {
                            // In this fallback it is the tick-label font background that is made
                            // transparent, not the title interior.
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }
                    else if (_chartInfo.Chart.CategoryAxis3DTitle.Length > 0)
                    {
                        // This 3D branch reads the same gradient, bounding-box and background
                        // fields as the branch above. Only the caption text and title font differ.
                        xlAxis.HasTitle = true;
                        xlAxis.AxisTitle.Caption = _chartInfo.Chart.CategoryAxis3DTitle;
                        SetFont(xlAxis.AxisTitle.Font, _chartInfo.Chart.CategoryAxis3DTitleFont);
                        xlAxis.AxisTitle.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
                        xlAxis.AxisTitle.HorizontalAlignment =
                            _chartInfo.Chart.CategoryAxis3DTitleFont.FontAlignment;

                        //Set Gradient Fill for the bounding box?
                        if (_chartInfo.Chart.CategoryAxisTitleGradientFormat != null)
                        {
                            // The gradient fill comes from CategoryAxisTitleGradientFormat here
                            // too, so both title branches share one fill setting.
                            SetGradientFill(xlAxis.AxisTitle.Fill,
                                            _chartInfo.Chart.CategoryAxisTitleGradientFormat);
                        }
                        else if (_chartInfo.Chart.HasCategoryAxisBoundingBox)
                        {
                            if (_chartInfo.Chart.HasCategoryAxisTransparentBackgroundColor)
                            {
                                xlAxis.AxisTitle.Interior.ColorIndex =
                                    XlColorIndex.xlColorIndexNone;
                            }
                            else
                            {
                                index =
                                    FindCustomColor(_chartInfo.Chart.CategoryAxisBackgroundColor);
                                if (index != -1)
                                {
                                    xlAxis.AxisTitle.Interior.ColorIndex = index;
                                }
                                else
                                {
                                    xlAxis.AxisTitle.Interior.Color =
                                        _chartInfo.Chart.CategoryAxisBackgroundColor;
                                }
                            }
                        }
                        else if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }
                    else
                    {
                        // Neither caption is available, so any existing title on the category axis
                        // is removed.
                        xlAxis.HasTitle = false;
                    }
                }
            }
            catch (Exception e)
            {
                // This message covers both the value X settings and the shared title step above,
                // because both run inside the same try block.
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetAxisProperty"
                                     , _grid.ReportLoc.ReportInstance.Guid,
                                     "Failed to set properties for X Axis: " + e.Message);

                return false;
            }

            //             ***********   Value Y Axis Primary  **************

            //Set Value Y Primary Axis Properties

            try
            {
                // The primary value axis is configured only when HasPrimaryAxis is set. Otherwise
                // the else branch below deletes it.
                if (_chartInfo.Chart.HasPrimaryAxis)
                {
                    // This fetches the value axis in the primary group. The secondary section
                    // later uses the same type with the secondary group.
                    Axis xlAxis = _chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
                    SetFont(xlAxis.TickLabels.Font, _chartInfo.Chart.PrimaryAxisFont);
                    xlAxis.TickLabels.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;

                    // The primary axis has its own rotation field, and -1 leaves the orientation
                    // as Excel set it.
                    if (_chartInfo.Chart.PrimaryAxisLabelRotation != -1)
                    {
                        xlAxis.TickLabels.Orientation =
                            (XlTickLabelOrientation)_chartInfo.Chart.PrimaryAxisLabelRotation;
                    }

                    //Set background color for the primary value axis TickLabels
                    if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                    {
                        // This follows the same rule as the category labels: opaque with a
                        // bounding box, transparent without one, and only when the chart area
                        // pattern is valid.
                        if (_chartInfo.Chart.HasPrimaryAxisLabelsBoundingBox)
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundOpaque;
                        }
                        else
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }

                    //Set Maximum scale
                    xlAxis.MaximumScaleIsAuto = _chartInfo.Chart.PrimaryAxisMaxScaleAuto;

                    // For example, with PrimaryAxisMinScaleAuto false, PrimaryAxisMinScale 0 and
                    // PrimaryAxisMaxScaleAuto true, Excel receives MaximumScaleIsAuto true,
                    // MinimumScaleIsAuto false and MinimumScale 0. The stored maximum is never
                    // sent.
                    if (!_chartInfo.Chart.PrimaryAxisMaxScaleAuto)
                    {
                        xlAxis.MaximumScale = _chartInfo.Chart.PrimaryAxisMaxScale;
                    }

                    //Set minimum scale
                    xlAxis.MinimumScaleIsAuto = _chartInfo.Chart.PrimaryAxisMinScaleAuto;

                    if (!_chartInfo.Chart.PrimaryAxisMinScaleAuto)
                    {
                        xlAxis.MinimumScale = _chartInfo.Chart.PrimaryAxisMinScale;
                    }

                    //Set Major Unit scale
                    xlAxis.MajorUnitIsAuto = _chartInfo.Chart.PrimaryAxisMajorUnitAuto;

                    if (!_chartInfo.Chart.PrimaryAxisMajorUnitAuto)
                    {
                        xlAxis.MajorUnit = _chartInfo.Chart.PrimaryAxisMajorUnit;
                    }

                    //Set Scale Type - linear or logarithmic

                    xlAxis.ScaleType = _chartInfo.Chart.PrimaryAxisScaleType;

                    //Reverse Plot Order
                    xlAxis.ReversePlotOrder = _chartInfo.Chart.PrimaryAxisReversePlotOrder;

                    // Gridlines are set before the axis line and the title, using the primary
                    // gridline settings and line formats.
                    SetGridLine(xlAxis, _chartInfo.Chart.PrimaryGridline,
                                _chartInfo.Chart.PrimaryAxisMajorLineFormat,
                                _chartInfo.Chart.PrimaryAxisMinorLineFormat, true);

                    //Set Axis Line Property
                    if (_chartInfo.Chart.PrimaryGridline.ShowAxisLine)
                    {
                        // The line colour is matched to a palette index where possible, and
                        // LineColor is used otherwise. The style and weight come from
                        // PrimaryAxisBodyLineFormat.
                        index = FindCustomColor(_chartInfo.Chart.PrimaryAxisBodyLineFormat.LineColor);

                        if (index == -1)
                        {
                            //Set the line color
                            xlAxis.Border.Color =
                                _chartInfo.Chart.PrimaryAxisBodyLineFormat.LineColor;
                        }
                        else
                        {
                            xlAxis.Border.ColorIndex = index;
                        }

                        //Set the line style
                        xlAxis.Border.LineStyle =
                            _chartInfo.Chart.PrimaryAxisBodyLineFormat.LineStyle;

                        // Set the line's weight
                        xlAxis.Border.Weight =
                            _chartInfo.Chart.PrimaryAxisBodyLineFormat.LineWeight;
                    }

                    // Set Axis Title Property
                    if (_chartInfo.Chart.HasPrimaryAxisTitle &&
                        _chartInfo.Chart.PrimaryAxisTitle.Length > 0)
                    {
                        // A title is shown only when HasPrimaryAxisTitle is set and
                        // PrimaryAxisTitle is non-empty. Either test failing leads to HasTitle
                        // false below.
                        xlAxis.HasTitle = true;
                        xlAxis.AxisTitle.Caption = _chartInfo.Chart.PrimaryAxisTitle;
                        SetFont(xlAxis.AxisTitle.Font, _chartInfo.Chart.PrimaryAxisTitleFont);
                        xlAxis.AxisTitle.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
                        xlAxis.AxisTitle.HorizontalAlignment =
                            _chartInfo.Chart.PrimaryAxisTitleFont.FontAlignment;

                        //Set Gradient Fill for the bounding box?
                        if (_chartInfo.Chart.PrimaryAxisTitleGradientFormat != null)
                        {
                            // The precedence is the same as for the category title: gradient
                            // first, then the bounding-box colour, then the chart-area-pattern
                            // fallback.
                            SetGradientFill(xlAxis.AxisTitle.Fill,
                                            _chartInfo.Chart.PrimaryAxisTitleGradientFormat);
                        }
                        else if (_chartInfo.Chart.HasPrimaryAxisBoundingBox)
                        {
                            // A transparent background clears the interior. Otherwise a palette
                            // match is applied by index, and the raw colour is used on -1.
                            if ((_chartInfo.Chart.HasPrimaryAxisTransparentBackgroundColor))
                            {
                                xlAxis.AxisTitle.Interior.ColorIndex =
                                    XlColorIndex.xlColorIndexNone;
                            }
                            else
                            {
                                index = FindCustomColor(_chartInfo.Chart.PrimaryAxisBackgroundColor);
                                if (index != -1)
                                {
                                    xlAxis.AxisTitle.Interior.ColorIndex = index;
                                }
                                else
                                {
                                    xlAxis.AxisTitle.Interior.Color =
                                                                                         _chartInfo.Chart.
                                                                                             PrimaryAxisBackgroundColor;
                                }
                            }
                        }
                        else if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                        {
                            // This fallback changes the tick-label font background, not the
                            // title's interior.
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }
                    else
                    {
                        // Removes any primary title when the flag is off or the caption is empty.
                        xlAxis.HasTitle = false;
                    }

                    // format axis labels when subtotal rows exist but are not displayed
                    if (!_chartInfo.Chart.DisplaySubtotal && _numberFormat != null
                        && _chartInfo.Chart.SubtotalRows != null && _chartInfo.Chart.SubtotalRows.Count > 0)
                    {
                        // The format is applied only when all four conditions hold. For example,
                        // with DisplaySubtotal false, _numberFormat set and two SubtotalRows, the
                        // tick labels get _numberFormat. With DisplaySubtotal true or an empty
                        // list, Excel's existing format stays. The null test before Count avoids
                        // an exception on a missing list.
                        xlAxis.TickLabels.NumberFormat = _numberFormat;
                    }
                }
                else // Remove the primary axis when the chart has none
                {
                    // Any exception from fetching or deleting is discarded here. Without this
                    // inner catch it would reach the outer catch, which would log it and return
                    // false before the series and secondary sections run.
                    try
                    {
                        Axis xlAxis = _chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
                        // Deleting removes the primary value axis from the chart when the
                        // description has none.
                        xlAxis.Delete();
                    }
                    catch
                    {
                    }
                }


            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetAxisProperty"
                                     , _grid.ReportLoc.ReportInstance.Guid,
                                     "Failed to set properties for Value Y Primary Axis: " + e.Message);

                return false;
            }

            //         ***************  Series Axis *****************

            //Set Series Axis Properties

            try
            {
                // The series axis receives only font, rotation and title settings. No scale,
                // gridline or axis-line values are written for it.
                if (_chartInfo.Chart.HasSeriesAxis)
                {
                    // xlSeriesAxis in the primary group is the depth axis that the title and font
                    // settings below are applied to.
                    Axis xlAxis = _chart.Axes(XlAxisType.xlSeriesAxis, XlAxisGroup.xlPrimary);

                    //Set Series Axis Font Property
                    SetFont(xlAxis.TickLabels.Font, _chartInfo.Chart.SeriesAxisFont);
                    xlAxis.TickLabels.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;

                    // The series axis has its own rotation field, and -1 keeps Excel's
                    // orientation.
                    if (_chartInfo.Chart.SeriesAxisLabelRotation != -1)
                    {
                        xlAxis.TickLabels.Orientation =
                            (XlTickLabelOrientation)_chartInfo.Chart.SeriesAxisLabelRotation;
                    }

                    //Set Axis Title Property
                    if (_chartInfo.Chart.SeriesAxisTitle.Length > 0)
                    {
                        // The title depends only on SeriesAxisTitle being non-empty; no separate
                        // flag is checked. No fill or bounding-box settings are applied to this
                        // title.
                        xlAxis.HasTitle = true;
                        xlAxis.AxisTitle.Caption = _chartInfo.Chart.SeriesAxisTitle;
                        SetFont(xlAxis.AxisTitle.Font, _chartInfo.Chart.SeriesAxisTitleFont);
                        xlAxis.AxisTitle.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
                        xlAxis.AxisTitle.HorizontalAlignment =
                            _chartInfo.Chart.SeriesAxisTitleFont.FontAlignment;
                    }
                    else
                    {
                        // Clears the series title when the caption is empty.
                        xlAxis.HasTitle = false;
                    }
                }
                else // Remove the series axis when the chart has none
                {
                    // As with the primary axis, a failed fetch or delete is discarded so that this
                    // section still counts as having succeeded.
                    try
                    {
                        Axis xlAxis = _chart.Axes(XlAxisType.xlSeriesAxis, XlAxisGroup.xlPrimary);
                        xlAxis.Delete();
                    }
                    catch
                    {
                    }
                }


            }
            catch (Exception e)
            {
                // Returning here means the secondary value axis is never configured.
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetAxisProperty"
                                     , _grid.ReportLoc.ReportInstance.Guid,
                                     "Failed to set properties for Series Axis: " + e.Message);

                return false;
            }

            //  ******* Value Axis Secondary ***********

            //Set Value Axis Secondary Axis Properties

            try
            {
                // The secondary section runs only when HasSecondaryAxis is set. When it is not,
                // nothing is deleted and the axis is left as Excel has it.
                if (_chartInfo.Chart.HasSecondaryAxis)
                {
                    // This fetches the value axis in the secondary group, which is distinct from
                    // the primary value axis fetched earlier.
                    Axis xlAxis = _chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlSecondary);
                    SetFont(xlAxis.TickLabels.Font, _chartInfo.Chart.SecondaryAxisFont);
                    xlAxis.TickLabels.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;

                    // The secondary axis uses its own rotation field, with the same -1 rule.
                    if (_chartInfo.Chart.SecondaryAxisLabelRotation != -1)
                    {
                        xlAxis.TickLabels.Orientation =
                            (XlTickLabelOrientation)_chartInfo.Chart.SecondaryAxisLabelRotation;
                    }

                    //Set background color for the second value axis TickLabels
                    if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                    {
                        // Opaque or transparent labels are chosen as for the other value axis,
                        // again only when the chart area pattern is valid.
                        if (_chartInfo.Chart.HasSecondaryAxisLabelsBoundingBox)
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundOpaque;
                        }
                        else
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }

                    //Set Axis Line Color Property
                    index = FindCustomColor(_chartInfo.Chart.SecondaryAxisFont.FontColor);

                    // Here the border colour comes from SecondaryAxisFont.FontColor, not from a
                    // body line format. No ShowAxisLine check is made, and only the colour is set;
                    // the line style and weight stay as Excel has them.
                    if (index == -1)
                    {
                        //Set the line color
                        xlAxis.Border.Color = _chartInfo.Chart.SecondaryAxisFont.FontColor;
                    }
                    else
                    {
                        xlAxis.Border.ColorIndex = index;
                    }

                    //Set Maximum scale
                    xlAxis.MaximumScaleIsAuto = _chartInfo.Chart.SecondaryAxisMaxScaleAuto;

                    // The same auto-then-explicit order applies to the secondary maximum, minimum
                    // and major unit.
                    if (!_chartInfo.Chart.SecondaryAxisMaxScaleAuto)
                    {
                        xlAxis.MaximumScale = _chartInfo.Chart.SecondaryAxisMaxScale;
                    }

                    //Set minimum scale
                    xlAxis.MinimumScaleIsAuto = _chartInfo.Chart.SecondaryAxisMinScaleAuto;

                    if (!_chartInfo.Chart.SecondaryAxisMinScaleAuto)
                    {
                        xlAxis.MinimumScale = _chartInfo.Chart.SecondaryAxisMinScale;
                    }

                    //Set Major Unit scale
                    xlAxis.MajorUnitIsAuto = _chartInfo.Chart.SecondaryAxisMajorUnitAuto;

                    if (!_chartInfo.Chart.SecondaryAxisMajorUnitAuto)
                    {
                        xlAxis.MajorUnit = _chartInfo.Chart.SecondaryAxisMajorUnit;
                    }

                    //Set Scale Type - linear or logarithmic

                    xlAxis.ScaleType = _chartInfo.Chart.SecondaryAxisScaleType;

                    //Reverse Plot Order
                    xlAxis.ReversePlotOrder = _chartInfo.Chart.SecondaryAxisReversePlotOrder;

                    // Gridlines use the secondary gridline settings and line formats through
                    // SetGridLine.
                    SetGridLine(xlAxis, _chartInfo.Chart.SecondaryGridline,
                                _chartInfo.Chart.SecondaryAxisMajorLineFormat,
                                _chartInfo.Chart.SecondaryAxisMinorLineFormat, true);

                    //Set Axis Title Property
                    if (_chartInfo.Chart.HasSecondaryAxisTitle &&
                        _chartInfo.Chart.SecondaryAxisTitle.Length > 0)
                    {
                        // A title appears only when HasSecondaryAxisTitle is set and
                        // SecondaryAxisTitle is non-empty.
                        xlAxis.HasTitle = true;
                        xlAxis.AxisTitle.Caption = _chartInfo.Chart.SecondaryAxisTitle;
                        SetFont(xlAxis.AxisTitle.Font, _chartInfo.Chart.SecondaryAxisTitleFont);
                        xlAxis.AxisTitle.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
                        xlAxis.AxisTitle.HorizontalAlignment =
                            _chartInfo.Chart.SecondaryAxisTitleFont.FontAlignment;

                        //Set Gradient Fill for the bounding box?
                        if (_chartInfo.Chart.SecondaryAxisTitleGradientFormat != null)
                        {
                            // The precedence is the same as for the other titles: gradient first,
                            // then the bounding box (transparent or colour), then the tick-label
                            // fallback.
                            SetGradientFill(xlAxis.AxisTitle.Fill,
                                            _chartInfo.Chart.SecondaryAxisTitleGradientFormat);
                        }
                        else if (_chartInfo.Chart.HasSecondaryAxisBoundingBox)
                        {
                            if (_chartInfo.Chart.HasSecondaryAxisTransparentBackgroundColor)
                            {
                                xlAxis.AxisTitle.Interior.ColorIndex =
                                    XlColorIndex.xlColorIndexNone;
                            }
                            else
                            {
                                // The palette is tried first, and the raw
                                // SecondaryAxisBackgroundColor is used when the lookup returns -1.
                                index =
                                    FindCustomColor(_chartInfo.Chart.SecondaryAxisBackgroundColor);
                                if (index != -1)
                                {
                                    xlAxis.AxisTitle.Interior.ColorIndex = index;
                                }
                                else
                                {
                                    xlAxis.AxisTitle.Interior.Color =
                                        _chartInfo.Chart.SecondaryAxisBackgroundColor;
                                }
                            }
                        }
                        else if (_chartInfo.Chart.ChartAreaPatternFormat != null && _chartInfo.Chart.ChartAreaPatternFormat.ValidPattern)
                        {
                            xlAxis.TickLabels.Font.Background =
                                XlBackground.xlBackgroundTransparent;
                        }
                    }
                    else
                    {
                        // Removes any secondary title when the flag is off or the caption is
                        // empty.
                        xlAxis.HasTitle = false;
                    }
                }
            }
            catch (Exception e)
            {
                // This is the last section, so a failure here still leaves every earlier axis
                // fully configured.
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetAxisProperty"
                                     , _grid.ReportLoc.ReportInstance.Guid,
                                     "Failed to set properties for Value Y Secondary Axis: " + e.Message);
                return false;
            }

            // Reached only when none of the five sections threw.
            return true;
        }
    }
}
