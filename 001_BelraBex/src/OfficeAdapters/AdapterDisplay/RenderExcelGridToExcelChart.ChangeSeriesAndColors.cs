using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using BelraBex;
using BelraBex.DataHelpers;
using MineVio;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Renders the data of a report grid into an Excel chart.
	/// </summary>
	internal partial class RenderExcelGridToExcelChart : Render
	{
		#region internal variables
		/// <summary>
		/// Function that refreshes all of the chart's series data
		/// </summary>
		/// <param name="plotBy">Indication of which direction to plot the data</param>
		private bool ChangeSeries(Microsoft.Office.Interop.Excel.XlRowCol plotBy)
		{
			try
			{
				ExecuteStatusDialog status = _grid.ReportLoc.ReportInstance.ExecuteStatusDialog;
				Microsoft.Office.Interop.Excel.SeriesCollection series = (Microsoft.Office.Interop.Excel.SeriesCollection)_chart.SeriesCollection(_missing);
				Int32 seriesCount = series.Count;

				// Columns mode: each series takes its values from one metric column, its category
				// labels from the row titles and its name from the column header above it.
				if (plotBy == Microsoft.Office.Interop.Excel.XlRowCol.xlColumns)	//If plotting based on columns, the xvalues will be in the Rowtitles, and the names will be in the column headers
				{
					for (int index = 0; index < seriesCount; index++)
					{
						// SkipSubTotal takes the 1-based series number and returns the 1-based
						// number of the next series that is not a hidden subtotal, or -1 when none
						// is left. Setting index to one less makes series.Item(index + 1) address
						// that series, and the loop's increment moves on from it.
						Int32 skipIndex = SkipSubTotal(index + 1, index);
						if (skipIndex == -1)
							break;
						else
							index = skipIndex - 1;

						int totalRowTitles = 1;
						// When subtotal rows are hidden and forms are shown, the category range
						// spans every row-title column. Otherwise it ends at the first metric
						// column.
						if (_grid.SubtotalRows.Count > 0 && _chartInfo.Chart.DisplaySubtotal == false && _displaySettings.GridShowForms == true)
							totalRowTitles = _chartInfo.TotalTitles(EnumLayoutType.ROWTITLES);
						else
							totalRowTitles = _chartInfo.StartColumnOf(EnumLayoutType.METRICS);

						// With a status dialog present, each Excel call goes through the dialog's
						// Invoke with the same arguments as the direct call in the else branch.
						// Keep the two argument lists identical.
						if (status != null)
							status.Invoke(status.ExcelSetSeriesXValuesDelegate, new object[] { this, series.Item(index + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.ROWHEADERS) + 1 + _grid.NumberOfRowsForPageHeader,
                                1,
                                _grid.TotalRows,
                                totalRowTitles,
								true
                            });
						else
							SetSeriesXValues(series.Item(index + 1), _dataSheetName, _dataCellName,
								_chartInfo.StartRowOf(EnumLayoutType.ROWHEADERS) + 1 + _grid.NumberOfRowsForPageHeader,
								1,
								_grid.TotalRows,
								totalRowTitles,
								true);

						if (status != null)
							status.Invoke(status.ExcelSetSeriesValuesDelegate, new object[] { this, series.Item(index + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1 + _grid.NumberOfRowsForPageHeader,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index + 1,
                                _grid.TotalRows,
                                (_chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index + 1),
								true
                            });
						else
							SetSeriesValues(series.Item(index + 1), _dataSheetName, _dataCellName,
								_chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1 + _grid.NumberOfRowsForPageHeader,
								(_chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index + 1),
								_grid.TotalRows,
								(_chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index + 1),
								true);



						if (status != null)
							status.Invoke(status.ExcelSetSeriesNameDelegate, new object[] { this, series.Item(index + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS) + 1 + _grid.NumberOfRowsForPageHeader
                                , _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + index + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS),
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + index + 1,
								false
                            });
						else
							SetSeriesName(series.Item(index + 1), _dataSheetName, _dataCellName,
											_chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS) + 1 + _grid.NumberOfRowsForPageHeader,
											(_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + index + 1),
											_chartInfo.StartRowOf(EnumLayoutType.METRICS),
											(_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + index + 1),
											false);

						// A pie chart shows only one series, so pushing index past seriesCount
						// ends the loop after the first series is set.
						if (_chart.ChartType == Microsoft.Office.Interop.Excel.XlChartType.xl3DPie || _chart.ChartType == Microsoft.Office.Interop.Excel.XlChartType.xlPie)
						{
							index = seriesCount;
						}

					}

				}
				else	//if plotBy Rows, the data is organized with the xvalues in the column headers, and the legend names in the row titles
				{

					// Rows mode is the transpose: category labels come from the column headers,
					// and each series takes one metric row, offset by the page header rows.
					for (int index = 0; index < seriesCount; index++)
					{
						Int32 skipIndex = SkipSubTotal(index + 1, index);
						if (skipIndex == -1)
							break;
						else
							index = skipIndex - 1;

						// Both pie and non-pie chart types use the full count of column titles for
						// the category range.
						int totalColumnTitles = _chartInfo.TotalTitles(EnumLayoutType.COLUMNTITLES);
						Microsoft.Office.Interop.Excel.XlChartType chartType = _chartInfo.Chart.ChartType;
						if (chartType == Microsoft.Office.Interop.Excel.XlChartType.xl3DPie || chartType == Microsoft.Office.Interop.Excel.XlChartType.xl3DPieExploded || chartType == Microsoft.Office.Interop.Excel.XlChartType.xlPie || chartType == Microsoft.Office.Interop.Excel.XlChartType.xlPieExploded)
						{
							totalColumnTitles = _chartInfo.TotalTitles(EnumLayoutType.COLUMNTITLES);
						}
						if (status != null)
							status.Invoke(status.ExcelSetSeriesXValuesDelegate, new object[] { this, series.Item(index + 1), _dataSheetName, _dataCellName,
                                1 + _grid.NumberOfRowsForPageHeader,
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + 1,
								totalColumnTitles,
                                _grid.TotalColumns,
								true
                            });
						else
							SetSeriesXValues(series.Item(index + 1), _dataSheetName, _dataCellName,
								1 + _grid.NumberOfRowsForPageHeader,
								_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + 1,
								totalColumnTitles,
								_grid.TotalColumns,
								true);



						if (status != null)
							status.Invoke(status.ExcelSetSeriesValuesDelegate, new object[] { this, series.Item(index + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader,
                                (_chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1),
                                (_chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader),
                                _grid.TotalColumns,
								true
                            });
						else
							SetSeriesValues(series.Item(index + 1), _dataSheetName, _dataCellName,
								_chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader,
								(_chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1),
								(_chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader),
								_grid.TotalColumns,
								true);


						if (status != null)
							status.Invoke(status.ExcelSetSeriesNameDelegate, new object[] { this, series.Item(index + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader, 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader,
								(_chartInfo.StartColumnOf(EnumLayoutType.METRICS)),
								false
                            });
						else
							SetSeriesName(series.Item(index + 1), _dataSheetName, _dataCellName,
											_chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader, 1,
												_chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + 1 + _grid.NumberOfRowsForPageHeader,
												(_chartInfo.StartColumnOf(EnumLayoutType.METRICS)),
												false);

						// Same single-series stop for pie charts as in the columns branch.
						if (_chart.ChartType == Microsoft.Office.Interop.Excel.XlChartType.xl3DPie || _chart.ChartType == Microsoft.Office.Interop.Excel.XlChartType.xlPie)
						{
							index = seriesCount;
						}
					}
				}

				//Delete series that are supposed to be hidden in excel
				for (int j = _seriesToDelete.Count - 1; j >= 0; j--)
				{
					// Deleting from the last recorded entry back to the first keeps the lower
					// series numbers from shifting before they are used. The Count check skips
					// numbers that no longer exist, for example after series at the end were
					// already removed.
					int seriesDelete = _seriesToDelete[j];
					if (seriesDelete <= series.Count)
						series.Item(seriesDelete).Delete();
				}

				// Returns false only when an Excel call throws. In that case the chart may be left
				// with some series updated and others not.
				return true;
			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.ChangeSeries", _grid.ReportLoc.ReportInstance.Guid, "Failed to refresh chart series: " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// Checks to see if the subtotal is supposed to be hidden in the chart
		/// </summary>
		/// <param name="index">index of subtotal to check to see if it is hidden in the chart</param>
		/// <param name="seriesIndex">index of series to imitate the index of the subtotal</param>
		/// <returns></returns>
		private Int32 SkipSubTotal(int index, int seriesIndex)
		{
			try
			{
				// Looks up the collection each time to get the current Count, which is used to
				// clear legend keys once the data runs out.
				Microsoft.Office.Interop.Excel.SeriesCollection series = (Microsoft.Office.Interop.Excel.SeriesCollection)_chart.SeriesCollection(_missing);

				if (_chartInfo.Chart.PlotBy == Microsoft.Office.Interop.Excel.XlRowCol.xlColumns)
				{
					if (_chartInfo.Chart.DisplaySubtotal == false)
					{
						// Hidden subtotal columns are matched by their absolute column, meaning
						// the first metric column plus the 1-based series number. Every hidden
						// column passed over is recorded in _seriesToDelete for ChangeSeries to
						// remove. Scanning stops once the number passes the data width.
						while (_chartInfo.Chart.SubtotalColumns != null && _chartInfo.Chart.SubtotalColumns.Count > 0 && _chartInfo.Chart.SubtotalColumns.Contains(_chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index))
						{
							_seriesToDelete.Add(index);
							index++;

							if (index > _chartInfo.TotalColumnsInData)
							{
								break;
							}
						}
					}

					// Past the last data column there is nothing left to plot. The legend keys of
					// every series above the one being processed are removed, and -1 tells the
					// caller to stop.
					if (index > _chartInfo.TotalColumnsInData)
					{
						Int32 count = series.Count;
						for (int legend = count; legend > seriesIndex; legend--)
						{
							Microsoft.Office.Interop.Excel.LegendEntry entry = (Microsoft.Office.Interop.Excel.LegendEntry)_chart.Legend.LegendEntries(legend);
							entry.LegendKey.Delete();
						}
						return -1;
					}
					else
						return index;
				}
				else
				{
					// Rows mode matches subtotal rows by absolute row, so the page header rows are
					// added the same way ChangeSeries adds them when it addresses a metric row.
					while (_chartInfo.Chart.DisplaySubtotal == false && _chartInfo.Chart.SubtotalRows != null && _chartInfo.Chart.SubtotalRows.Count > 0 && _chartInfo.Chart.SubtotalRows.Contains(_chartInfo.StartRowOf(EnumLayoutType.METRICS) + index + _grid.NumberOfRowsForPageHeader))
					{
						_seriesToDelete.Add(index);
						index++;

						if (index > _chartInfo.TotalRowsInData)
							break;
					}

					if (index > _chartInfo.TotalRowsInData)
					{
						Int32 count = series.Count;
						for (int legend = count; legend > seriesIndex; legend--)
						{
							Microsoft.Office.Interop.Excel.LegendEntry entry = (Microsoft.Office.Interop.Excel.LegendEntry)_chart.Legend.LegendEntries(legend);
							entry.LegendKey.Delete();
						}

						return -1;
					}
					else
						return index;
				}
			}
			catch (System.Exception s)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SkipSubTotal", _grid.ReportLoc.ReportInstance.Guid, "Error occurred adjusting series data: " + s.Message);
				// Returning -1 on any error makes the caller stop filling series rather than risk
				// pointing them at the wrong range.
				return -1;
			}
		}

		/// <summary>
		/// Look up a given color and see if it is a custom indexed color the user may have set
		/// </summary>
		/// <param name="color">Color (converted from OLERGB) to look up</param>
		/// <returns>index value of the custom color found, -1 if not found</returns>
		private int FindCustomColor(int color)
		{
			int index = -1;
			// The _excelColors keys are doubles, so the int color has to be converted before the
			// lookup will match.
			double colorValue = Convert.ToDouble(color);

			if (_excelColors.ContainsKey(colorValue))
				index = (Int32)_excelColors[colorValue];

			return index;

		}

		/// <summary>
		/// Finds the palette index Excel uses for a color by applying it to a worksheet cell
		/// </summary>
		/// <param name="color">Color (converted from OLERGB) to look up</param>
		/// <returns>index value of the nearest color</returns>
		private int FindClosestColor(int color)
		{
			try
			{
				int maxIndex = -1;
				int origIndex = -1;
				// When no worksheet is set, the grid's worksheet is used. The cell named by
				// _cellName serves as a probe whose fill is changed and then put back.
				Microsoft.Office.Interop.Excel.Worksheet sheet = _worksheet;
				if (_worksheet == null)
					sheet = _grid.Worksheet;
				Microsoft.Office.Interop.Excel.Range cell = sheet.Range[_cellName, _cellName];

				// Save off the original color of the range so it can be restored
				origIndex = (int)cell.Interior.ColorIndex;

				//Set the color of the range
				cell.Interior.Color = color;
				//Read back the palette index Excel picked for the color
				maxIndex = (int)cell.Interior.ColorIndex;

				//Revert back to the original color
				cell.Interior.ColorIndex = origIndex;

				return maxIndex;
			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.FindClosestColor", _grid.ReportLoc.ReportInstance.Guid, "Error occurred finding the color: " + e.Message);
				// -1 tells the caller no palette index was found.
				return -1;
			}
		}

		/// <summary>
		/// Renders a color gradient given the passed in color data.
		/// </summary>
		/// <param name="fillFormat">Pass in an Excel ChartFillFormat reference</param>
		/// <param name="gradientFormat">The gradient colors, transition type, angle and offsets to render</param>
		internal void SetGradientFill(Microsoft.Office.Interop.Excel.ChartFillFormat fillFormat, EVRELORGradientFormat gradientFormat)
		{
			//Declare the direction of the gradient
			try
			{
				Microsoft.Office.Core.MsoGradientStyle gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientHorizontal;
				//Declare the position variant
				int gradientPositionVariant = 1;

				//Declare the embedded color indexes
				int gradientColor1 = -1;
				// -1 means not yet resolved. Custom palette entries are tried before falling back
				// to the cell probe.
				int gradientColor2 = -1;

				//This is required if the chart was formatted by the end user.
				fillFormat.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;

				//Transition type determines style and the XOffset and
				//YOffset values determine variant
				switch (gradientFormat.TransitionType)
				{
					//Path, center and box transitions radiate from the center or a corner
					case (int)EVRELORChartXMLHelper.EnumGradientTransitionType.TYPE_PATH:
					case (int)EVRELORChartXMLHelper.EnumGradientTransitionType.TYPE_CENTER:
					case (int)EVRELORChartXMLHelper.EnumGradientTransitionType.TYPE_BOX:
						// An offset between 45 and 55 on both axes counts as centred. Anything
						// else radiates from a corner, and variant 1 stays as the default when
						// neither offset is above 50. If either offset is exactly 50, no variant
						// branch matches and variant 1 is kept.
						if (gradientFormat.XOffset >= 45 && gradientFormat.XOffset < 55 && gradientFormat.YOffset >= 45 && gradientFormat.YOffset < 55)
							gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientFromCenter;
						else
						{
							gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientFromCorner;

							if (gradientFormat.XOffset > 50 && gradientFormat.YOffset > 50)
								gradientPositionVariant = 4;
							else if (gradientFormat.XOffset < 50 && gradientFormat.YOffset > 50)
								gradientPositionVariant = 3;
							else if (gradientFormat.XOffset > 50 && gradientFormat.YOffset < 50)
								gradientPositionVariant = 2;
						}
						break;
					case (int)EVRELORChartXMLHelper.EnumGradientTransitionType.TYPE_COLUMN:	//Column contains sub types and does not always properly reflect its direction.
					case (int)EVRELORChartXMLHelper.EnumGradientTransitionType.TYPE_ROW:
					default:
						// These angle bands map to the four Office linear styles: 11–80 and
						// 215–260 map to diagonal down, 101–165 and 281–339 to diagonal up, and
						// 81–100 and 260–280 to horizontal. Every other angle, including 0, falls
						// back to vertical.
						if ((gradientFormat.TransitionAngle > 10 && gradientFormat.TransitionAngle < 81) ||
							(gradientFormat.TransitionAngle > 214 && gradientFormat.TransitionAngle < 261))
						{
							gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientDiagonalDown;

							if (gradientFormat.XOffset > 51 && gradientFormat.YOffset < 50)
							{
								gradientPositionVariant = 2;
							}
						}
						else if ((gradientFormat.TransitionAngle > 100 && gradientFormat.TransitionAngle < 166) ||
							(gradientFormat.TransitionAngle > 280 && gradientFormat.TransitionAngle < 340))
						{
							gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientDiagonalUp;
						}
						else if ((gradientFormat.TransitionAngle > 80 && gradientFormat.TransitionAngle < 101) ||
							(gradientFormat.TransitionAngle > 259 && gradientFormat.TransitionAngle < 281))
						{
							gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientHorizontal;
						}
						else
							gradientStyle = Microsoft.Office.Core.MsoGradientStyle.msoGradientVertical;

						// The offsets choose which end the gradient starts from. When both are
						// below 49, variant 2 is used. When both are above 49, variant 3 is used.
						if (gradientFormat.XOffset < 49 && gradientFormat.YOffset < 49)
						{
							gradientPositionVariant = 2;
						}

						else if (gradientFormat.XOffset > 49 && gradientFormat.YOffset > 49)
						{
							gradientPositionVariant = 3;
						}
						break;
				}


				//Look up the color in custom colors for the index value
				gradientColor1 = FindCustomColor(gradientFormat.StartColor);
				gradientColor2 = FindCustomColor(gradientFormat.EndColor);

				//Now, check to see if the custom colors index was found
				if (gradientColor1 == -1)
					gradientColor1 = FindClosestColor(gradientFormat.StartColor);

				if (gradientColor2 == -1)
					gradientColor2 = FindClosestColor(gradientFormat.EndColor);

				//Set the Gradient static single color gradient (shading) and single color gradient values
				//if the start and end color is the same, it is a single color gradient
				if (gradientFormat.StartColor == gradientFormat.EndColor)
				{
					// 0 is the darkness/lightness degree for a one-color gradient.
					fillFormat.OneColorGradient(gradientStyle, gradientPositionVariant, 0);
					fillFormat.ForeColor.SchemeColor = gradientColor1;
				}
				else
				{
					fillFormat.TwoColorGradient(gradientStyle, gradientPositionVariant);
					fillFormat.ForeColor.SchemeColor = gradientColor1;
					fillFormat.BackColor.SchemeColor = gradientColor2;
				}


			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Adds text to a chart
		/// </summary>
		/// <param name="text">The text to add to the chart</param>
		internal bool AddText(string text, string tag)
		{
			object missing = System.Reflection.Missing.Value;

			//40 is about 2 lines of 10pt text
			float left = 50;
			float top = 50;
			float height = (float)40;
			float width = (float)150;

			// Only an embedded chart gets the text box. For other charts this returns true without
			// adding anything.
			if (!_isEmbedded)
				return true;

			try
			{
				Microsoft.Office.Interop.Excel.Shape aShape = _chart.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, left, top, width, height);

				Microsoft.Office.Interop.Excel.Characters charac = aShape.TextFrame.Characters(missing, missing);

				//Set the size of charac.Text to max 255
				if (text.Length > 255)
				{
					charac.Text = text.Substring(0, 255);
				}
				else
					charac.Text = text;

			}
			catch (System.Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.AddText", _grid.ReportLoc.ReportInstance.Guid, "Error occurred setting the chart text: " + e.Message);
				return false;
			}
			return true;
		}
		#endregion

		internal int SizeInRows
		{
			get
			{
				return _sizeInRows;
			}
		}

		internal int SizeInColumns
		{
			get
			{
				return _sizeInColumns;
			}
		}
	}
}
