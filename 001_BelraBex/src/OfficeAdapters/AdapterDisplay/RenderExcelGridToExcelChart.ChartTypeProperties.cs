#region "Using Directives"
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using BelraBex;
using BelraBex.DataHelpers;
#endregion

namespace OfficeAdapters.AdapterDisplay
{
	internal partial class RenderExcelGridToExcelChart : Render
	{
		/// <summary>
		/// Set the properties for a Series object.
		/// </summary>
		/// <param name="index">Index of the Series.</param>
		/// <param name="point">The Point object.</param>
		/// <returns>true or false.</returns>
		private bool SetSeriesProperty(int index, ref Point point)
		{
			// -1 means no custom palette index was found. Each colour lookup below overwrites this
			// value.
			int customColorIndex = -1;

			try
			{
				//Set the color.
				if (_chartInfo.Chart.LegendColor != null && index < _chartInfo.Chart.LegendColor.Count)
				{
					int color = _chartInfo.Chart.LegendColor[index];
					// FindCustomColor returns -1 when the colour has no custom palette index, and
					// the raw RGB value is used then. Otherwise the palette index is assigned, so
					// the colour matches an entry already in the palette.
					customColorIndex = FindCustomColor(color);
					if (customColorIndex == -1)
						point.Interior.Color = (int)_chartInfo.Chart.LegendColor[index];
					else
						point.Interior.ColorIndex = customColorIndex;
				}
				// The fill is forced solid even when no legend colour applies, so points without a
				// colour entry keep the default colour but not an inherited pattern.
				point.Interior.Pattern = XlPattern.xlPatternSolid;

				// 2D line and radar series are drawn as lines, so border and fill settings are
				// skipped and only the line and marker visibility flags are applied.
				if (!_chartInfo.Chart.IsLineChart2D() && !_chartInfo.Chart.IsRadarChart())
				{
					//Set default invisible border.
					point.Border.Weight = XlBorderWeight.xlThin;
					// The border starts invisible and only a valid entry in SeriesBorderLineFormat
					// can show it. A transparent line colour keeps it hidden.
					point.Border.LineStyle = XlLineStyle.xlLineStyleNone;

					//Set series border line format.
					if (_chartInfo.Chart.SeriesBorderLineFormat.Count > 0 &&
						index < _chartInfo.Chart.SeriesBorderLineFormat.Count)
					{
						EVRELORLineFormat lineFormat = _chartInfo.Chart.SeriesBorderLineFormat[index];
						if (lineFormat.HasTransparentColor == false)
						{
							//Line style.
							point.Border.LineStyle = lineFormat.LineStyle;

							//Line weight.
							point.Border.Weight = lineFormat.LineWeight;

							//Line color.
							customColorIndex = FindCustomColor(lineFormat.LineColor);
							if (customColorIndex == -1)
								point.Border.Color = lineFormat.LineColor;
							else
								point.Border.ColorIndex = customColorIndex;
						}
						else
							point.Border.LineStyle = XlLineStyle.xlLineStyleNone;
					}

					//Set compound or tri-plex pattern format.
					if (index < _chartInfo.Chart.Series.Count &&
						_chartInfo.Chart.Series[index].PatternFormat != null &&
						_chartInfo.Chart.Series[index].PatternFormat.ValidPattern == true)
					{
						//Set pattern type.
						point.Fill.Patterned(_chartInfo.Chart.Series[index].PatternFormat.PatternType);

						//Find closest color index for series color and pattern backcolor.
						int seriesColor = FindClosestColor(_chartInfo.Chart.LegendColor[index]);
						// Pattern colours are set through SchemeColor, which takes a palette
						// index, so RGB values are reduced to the closest index first. This step
						// reads LegendColor[index] without the bounds check used above.
						int patternBackColor = FindClosestColor(_chartInfo.Chart.Series[index].PatternFormat.BackColor);

						//Set fill color.
						if (_chartInfo.Chart.Series[index].PatternFormat.SwitchColors == true)
						{
							//Fore color is pattern color.
							point.Fill.BackColor.SchemeColor = seriesColor;

							//Back color is cell background color.
							point.Fill.ForeColor.SchemeColor = patternBackColor;
						}
						else
						{
							//Fore color is pattern color.
							point.Fill.ForeColor.SchemeColor = seriesColor;

							//Back color is cell background color.
							point.Fill.BackColor.SchemeColor = patternBackColor;
						}
					}
				}
				else
				{
					//Set line show lines flag.
					if (_chartInfo.Chart.LineShowLines == false)
					{
						//Invisible series border line.
						point.Border.Weight = XlBorderWeight.xlThin;
						point.Border.LineStyle = XlLineStyle.xlLineStyleNone;
					}

					//Set line show markers flag.
					if (_chartInfo.Chart.LineShowMarkers == false)
						point.MarkerStyle = XlMarkerStyle.xlMarkerStyleNone;
				}
			}
			catch (Exception ex)
			{
				// All failures are logged against the report instance and reported as false, so
				// the caller decides whether to go on after a failure.
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set Point properties: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Set the properties for horizontal bar charts.
		/// </summary>
		/// <returns>true or false.</returns>
		private bool SetHorizontalBarProperty()
		{
			if (_chartInfo.Chart.ChartType != XlChartType.xlBarClustered	&&
				_chartInfo.Chart.ChartType != XlChartType.xlBarStacked		&&
				_chartInfo.Chart.ChartType != XlChartType.xlBarStacked100)
				return true;

			try
			{
				// ChartGroups(1) is the primary axis group. Group 2 exists only when a secondary
				// axis is present, which is why it is read only under HasDualAxis.
				ChartGroup chartGroup = (dynamic)_chart.ChartGroups(1);
				chartGroup.Overlap = _chartInfo.Chart.BarOverlap;
				chartGroup.GapWidth = _chartInfo.Chart.BarGapWidth;

				if (_chartInfo.Chart.HasDualAxis)
				{
					chartGroup = (dynamic)_chart.ChartGroups(2);
					chartGroup.GapWidth = _chartInfo.Chart.BarGapWidthSecondary;
					chartGroup.Overlap = _chartInfo.Chart.BarOverlapSecondary;
				}

				Axis categoryAxis = (dynamic)_chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlPrimary);
				// Horizontal bars list categories from bottom to top by default. Reversing the
				// plot order and crossing at the maximum puts the first category at the top, with
				// the value axis staying along the bottom.
				categoryAxis.ReversePlotOrder = true;
				categoryAxis.Crosses = XlAxisCrosses.xlAxisCrossesMaximum;
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetHorizontalBarProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set properties for horizontal bar charts: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Set the properties for pie charts.
		/// </summary>
		/// <returns>true or false.</returns>
		private bool SetPieProperty()
		{
			Series firstSeries = null;
			SeriesCollection seriesCollection = null;

			if (_chartInfo.Chart.ChartType != XlChartType.xlPie			&&
				_chartInfo.Chart.ChartType != XlChartType.xl3DPie		&&
				_chartInfo.Chart.ChartType != XlChartType.xlDoughnut	&&
				_chartInfo.Chart.ChartType != XlChartType.xl3DPieExploded &&
				_chartInfo.Chart.ChartType != XlChartType.xlPieExploded)
				return true;

			try
			{
				Point point;
				Points points;
				int customColorIndex;

				//Set the common data labels properties.
				if (_chartInfo.Chart.HasDataLabels)
				{
					//Get the first series since we only need to use one series for pie charts.
					seriesCollection = (dynamic)_chart.SeriesCollection(_missing);
					// Pie charts plot only one series, so labels are configured on the first
					// series only.
					firstSeries = seriesCollection.Item(1);
					DataLabels dataLabels = (dynamic)firstSeries.DataLabels(_missing);

					// All label parts are cleared first, so only the parts enabled below are
					// shown. Doughnut charts keep all parts off here.
					dataLabels.ShowPercentage = false;
					dataLabels.ShowCategoryName = false;
					dataLabels.ShowValue = false;

					//Adjust data label position.
					if (_chartInfo.Chart.ChartType != XlChartType.xlDoughnut)
					{
						if (_chartInfo.Chart.PieShowValueLabels == true)
						{
							//Only Excel 2007 or later will support the ShowPercentage property.
							if (Utils.OfficeAppVersion > 9)
							{
								if (_chartInfo.Chart.PieShowPercentageLabel == false)
									dataLabels.ShowValue = true;
								else
									dataLabels.ShowPercentage = true;
							}

							//Set the position of pie chart data label.
							dataLabels.Position = _chartInfo.Chart.PieValuePosition;
						}
						else if (_chartInfo.Chart.PieShowDataLabels == true)
						{
							//Only Excel 2007 or later will support the ShowPercentage property.
							if (Utils.OfficeAppVersion > 9)
								dataLabels.ShowValue = false;

							//Set the position of pie chart data label.
							dataLabels.Position = _chartInfo.Chart.PieDataLabelPosition;
						}

						if (_chartInfo.Chart.PieShowDataLabels == true)
							if (Utils.OfficeAppVersion > 9)
								dataLabels.ShowCategoryName = true;
					}

					//Set the pie show leader lines flag.
					firstSeries.HasLeaderLines = _chartInfo.Chart.PieShowLeaderLines;
				}

	            //Only 3D pie charts have these properties.
				if (_chartInfo.Chart.ChartType == XlChartType.xl3DPie		||
					_chartInfo.Chart.ChartType == XlChartType.xl3DPieExploded)
				{
					//Set the elevation.
					if (_chartInfo.Chart.PieElevation < 10)
						_chart.Elevation = 10;
					else
						_chart.Elevation = _chartInfo.Chart.PieElevation;

					//Set height percent.
					int heightPercent = (int)_chartInfo.Chart.PieHeightPercent;
					// Worked example: elevation 70 and PieHeightPercent 50 give 200; elevation 30
					// gives 100; elevation 20 or below leaves 50 unchanged. The multiplier is
					// chosen from the elevation already applied to the chart, so the elevation
					// must be set before this step.
					if (_chart.Elevation > 60)
						heightPercent = (int)(heightPercent * 4);
					else if (_chart.Elevation > 20)
						heightPercent = (int)(heightPercent * 2);
					// Clamp to 5..500 after scaling, so a large source percent (for example 200
					// times 4 = 800) ends at 500 and zero or negative input ends at 5.
					if (heightPercent < 5)
						heightPercent = 5;
					else if (heightPercent > 500)
						heightPercent = 500;
					_chart.Rotation = _chartInfo.Chart.PieRotation;
					_chart.HeightPercent = heightPercent;
				}
				else
				{
					//Set the first slice angle for 2D pie charts.
					ChartGroup chartGroup = (dynamic)_chart.ChartGroups(1);
					// 2D pies have no chart Rotation setting, so the same PieRotation value is
					// used as the angle of the first slice.
					chartGroup.FirstSliceAngle = _chartInfo.Chart.PieRotation;
				}

				//Set the border.
				_chart.PlotArea.Border.LineStyle = XlLineStyle.xlLineStyleNone;

                point = null;
				points = null;

				//Set the properties for each slice if the series has points information.
				if (seriesCollection != null && seriesCollection.Count == 1)
				{
					firstSeries = seriesCollection.Item(1);
					points = (dynamic)firstSeries.Points(_missing);
				}
				if (points != null && _chartInfo.Chart.HasSeriesPoints)
				{
					// Points is a one-based collection, so item i + 1 is read while i indexes the
					// zero-based Series list.
					for (int i = 0; i < points.Count; i++)
					{
						point = points.Item(i + 1);

						//Set the properties of data label.
						EVRELORLabelFormat labelFormat = null;
						// Slice i is matched to Series[i] by position, so the loop assumes there
						// are at least as many series entries as points. ValueLabel takes
						// precedence over DataLabel, as in the label set-up above.
						if (_chartInfo.Chart.PieShowValueLabels)
							labelFormat = _chartInfo.Chart.Series[i].ValueLabel;
						else if (_chartInfo.Chart.PieShowDataLabels)
							labelFormat = _chartInfo.Chart.Series[i].DataLabel;
						if (labelFormat != null)
						{
							//Set label font.
							try
							{
								// A font failure is swallowed here so that one bad label font does
								// not stop rotation, border and fill from being applied to the
								// same slice.
								SetFont(point.DataLabel.Font, labelFormat.LabelFont);
							}
							catch
							{
								//Wrong font name may cause exception.
							}

							//Set the text rotation.
							point.DataLabel.Orientation = labelFormat.Rotation;

							//Set the shadow and border.
							if (labelFormat.HasBoundingBox)
							{
								//Set the border.
								if (!labelFormat.IsColorTransparent)
								{
									//LineStyle.
									point.DataLabel.Border.LineStyle = labelFormat.LineFormat.LineStyle;

									//LineWeight.
									point.DataLabel.Border.Weight = labelFormat.LineFormat.LineWeight;

									//LineColor.
									customColorIndex = FindCustomColor(labelFormat.LineFormat.LineColor);
									if (customColorIndex == -1)
										point.DataLabel.Border.Color = labelFormat.LineFormat.LineColor;
									else
										point.DataLabel.Border.ColorIndex = customColorIndex;
								}
								else
									point.DataLabel.Border.LineStyle = XlLineStyle.xlLineStyleNone;

								//Set the fill color.
								if (labelFormat.GradientFormat != null)
									SetGradientFill(point.DataLabel.Fill, labelFormat.GradientFormat);
								else if (i < _chartInfo.Chart.Series.Count &&
									labelFormat.PatternFormat != null &&
									labelFormat.PatternFormat.ValidPattern == true)
								{
									//Set pattern type.
									point.DataLabel.Fill.Patterned(labelFormat.PatternFormat.PatternType);

									//Find closest color index for plot area and pattern backcolor.
									int plotAreaColor = FindClosestColor(labelFormat.BackgroundColor);
									int patternBackColor = FindClosestColor(labelFormat.PatternFormat.BackColor);

									//Set fill color.
									if (labelFormat.PatternFormat.SwitchColors == true)
									{
										//Fore color is pattern color.
										point.DataLabel.Fill.BackColor.SchemeColor = plotAreaColor;

										//Back color is plot area.
										point.DataLabel.Fill.ForeColor.SchemeColor = patternBackColor;
									}
									else
									{
										//Fore color is pattern color.
										point.DataLabel.Fill.ForeColor.SchemeColor = plotAreaColor;

										//Back color is plot area.
										point.DataLabel.Fill.BackColor.SchemeColor = patternBackColor;
									}
									// The fill is made visible explicitly after patterning so the
									// pattern shows behind the label text.
									point.DataLabel.Fill.Visible = MsoTriState.msoTrue;
								}
								else
								{
									customColorIndex = FindCustomColor(labelFormat.BackgroundColor);
									if (customColorIndex == -1)
										point.DataLabel.Interior.Color = labelFormat.BackgroundColor;
									else
										point.DataLabel.Interior.ColorIndex = customColorIndex;
								}
							}
							else
								point.DataLabel.Interior.ColorIndex = XlColorIndex.xlColorIndexNone;
						}
					}
				}
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetPieProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set properties for pie charts: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Set the properties for bubble charts.
		/// </summary>
		/// <returns>true or false.</returns>
		private bool SetBubbleProperty()
		{
			ChartGroup chartGroup = null;

			if (_chartInfo.Chart.ChartType != XlChartType.xlBubble)
				return true;

			try
			{
				//Set the bubble scale.
				ChartGroups chartGroups = (dynamic)_chart.ChartGroups(_missing);
				chartGroup = chartGroups.Item(1);
				chartGroup.BubbleScale = _chartInfo.Chart.BubbleScale;

				if (_chartInfo.Chart.HasDualAxis)
				{
					// The same BubbleScale is used for the secondary group, so both axes draw
					// bubbles at one scale.
					chartGroup = chartGroups.Item(2);
					chartGroup.BubbleScale = _chartInfo.Chart.BubbleScale;
				}
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetBubbleProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set properties for bubble charts: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Set the properties for vertical bar charts.
		/// </summary>
		/// <returns>true or false.</returns>
		private bool SetVerticalBarProperty()
		{
			if (_chartInfo.Chart.ChartType != XlChartType.xlColumnClustered	&&
				_chartInfo.Chart.ChartType != XlChartType.xlColumnStacked	&&
				_chartInfo.Chart.ChartType != XlChartType.xlColumnStacked100)
				return true;

			try
			{
				ChartGroup chartGroup = (dynamic)_chart.ChartGroups(1);
				chartGroup.Overlap = _chartInfo.Chart.BarOverlap;
				chartGroup.GapWidth = _chartInfo.Chart.BarGapWidth;

				// This check uses HasSecondaryAxis, while the horizontal bar method uses
				// HasDualAxis for the same second group.
				if (_chartInfo.Chart.HasSecondaryAxis)
				{
					chartGroup = (dynamic)_chart.ChartGroups(2);
					chartGroup.GapWidth = _chartInfo.Chart.BarGapWidthSecondary;
					chartGroup.Overlap = _chartInfo.Chart.BarOverlapSecondary;
				}
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetVerticalBarProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set properties of veritcal bar charts: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Set the properties for radar charts.
		/// </summary>
		/// <returns>true or false.</returns>
		private bool SetRadarProperty()
		{
			if (_chartInfo.Chart.ChartType != XlChartType.xlRadarMarkers)
				return true;

			try
			{
				_chart.PlotArea.Border.LineStyle = XlLineStyle.xlLineStyleNone;
				// The plot area is reset to the automatic colour, and the value axis line is
				// hidden on each axis that is present.
				_chart.PlotArea.Interior.ColorIndex = XlColorIndex.xlColorIndexAutomatic;

				ChartGroup chartGroup = (dynamic)_chart.ChartGroups(1);
				chartGroup.RadarAxisLabels.Font.Size = 8;

				Axis axis = (dynamic)_chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
				axis.Border.LineStyle = XlLineStyle.xlLineStyleNone;

				if (_chartInfo.Chart.HasDualAxis)
				{
					chartGroup = (dynamic)_chart.ChartGroups(2);
					// Radar axis labels on the secondary group are deleted so category labels are
					// not drawn twice around the chart.
					chartGroup.RadarAxisLabels.Delete();

					axis = (dynamic)_chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlSecondary);
					axis.Border.LineStyle = XlLineStyle.xlLineStyleNone;
				}
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetRadarProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set properties of radar charts: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Set the properties for risers charts.
		/// </summary>
		/// <returns>true or false.</returns>
		private bool SetRisersProperty()
		{
			if (_chartInfo.Chart.ChartType != XlChartType.xlCylinderCol		&&
				_chartInfo.Chart.ChartType != XlChartType.xlPyramidCol		&&
				_chartInfo.Chart.ChartType != XlChartType.xl3DArea			&&
				_chartInfo.Chart.ChartType != XlChartType.xl3DAreaStacked	&&
				_chartInfo.Chart.ChartType != XlChartType.xl3DAreaStacked100 &&
				_chartInfo.Chart.ChartType != XlChartType.xl3DLine)
				return true;

			try
			{
				SeriesCollection seriesCollection = (dynamic)_chart.SeriesCollection(_missing);
				Series series = null;

				// BarShape applies only to cylinder and pyramid columns. Area and line risers get
				// only the depth and rotation settings.
				if (_chartInfo.Chart.ChartType == XlChartType.xlCylinderCol ||
					_chartInfo.Chart.ChartType == XlChartType.xlPyramidCol)
				{
					for (int i = 0; i < seriesCollection.Count; i++)
					{
						series = seriesCollection.Item(i + 1);

						//Set the bar shape.
						series.BarShape = _chartInfo.Chart.RiserBarShape;
					}
				}

				//Set the chart depth percent.
				_chart.DepthPercent = _chartInfo.Chart.DepthPercent;
				_chart.Rotation = _chartInfo.Chart.RiserRotation;
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry(
					"Display",
					"Error",
					"OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetRisersProperty",
					_grid.ReportLoc.ReportInstance.Guid,
					"Failed to set properties of risers charts: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sets the stock property.
		/// </summary>
		/// <returns>True if no exceptions occur, false otherwise</returns>
		private bool SetStockProperty()
		{
			if (_chartInfo.Chart.ChartType != XlChartType.xlStockOHLC)
				return true;

			ChartGroup chartGroup = null;

			try
			{
				ChartGroups chartGroups = (dynamic)_chart.ChartGroups(_missing);
				chartGroup = chartGroups.Item(1);
				// 16777215 is 0xFFFFFF, the RGB value for white, so down bars are filled white.
				chartGroup.DownBars.Interior.Color = 16777215;
			}
			catch (Exception ex)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetStockProperty", _grid.ReportLoc.ReportInstance.Guid, "Failed to set properties of stock charts: " + ex.Message);
				return false;
			}

			return true;
		}
	}
}
