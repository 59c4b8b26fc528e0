using System;
using Microsoft.Office.Interop.Excel;
using DataHelpers = BelraBex.DataHelpers;
using EnumLayoutType = BelraBex.DataHelpers.EnumLayoutType;
using Utils = BelraBex.Utils;
using Logger = BelraBex.Logger;
using ExecuteStatusDialog = MineVio.ExecuteStatusDialog;


namespace OfficeAdapters.AdapterDisplay
{

    internal partial class RenderExcelGridToExcelChart : Render
    {
		/// <summary>
		/// Sets properties for all data labels onto the chart.
		/// </summary>
		private bool SetDataLabelsProperty()
		{
			try
			{
				// Returns true when every series was processed. Label visibility starts from the
				// chart-wide HasDataLabels flag.
				Series s = null;
				DataLabels dataLabels = null;
				bool showLabel = false;

				if (_chartInfo.Chart.HasDataLabels)
				{
					// showLabel is not reset inside the loop. Series beyond the configured list
					// keep whatever value the previous iteration left.
					showLabel = true;
				}

				SeriesCollection sc = (SeriesCollection)((_Chart)_chart).SeriesCollection(_missing); 
                
				for (int i = 0; i < sc.Count; i++)
				{
					s = (Series)sc.Item(i + 1);
					// Per-series label settings are ignored for pie types, so those charts keep
					// the chart-wide flag. The configured series list is zero-based while the COM
					// collection is one-based, so index i here matches Item(i + 1).
					if (_chartInfo.Chart.HasSeriesDataLabels && i < _chartInfo.Chart.Series.Count && _chart.ChartType != XlChartType.xl3DPie && _chart.ChartType !=
						XlChartType.xl3DPieExploded && _chart.ChartType != XlChartType.xlPie && _chart.ChartType != XlChartType.xlPieExploded && 
						_chart.ChartType != XlChartType.xlPieOfPie)
					{
						showLabel = _chartInfo.Chart.Series[i].ShowLabel;
					}

					if (showLabel)
					{
						// When the Excel version reports 9, the older four-argument
						// ApplyDataLabels entry point is used. Otherwise the ten-argument form is
						// used.
						if (Utils.OfficeExcelVersion == 9)
						{
							s._ApplyDataLabels(XlDataLabelsType.xlDataLabelsShowValue, _missing, _missing, _missing);
						}
						else
						{
							s.ApplyDataLabels(XlDataLabelsType.xlDataLabelsShowValue, _missing, _missing, _missing, _missing, _missing, _missing, _missing, 
								_missing, _missing);
						}

                        // Labels must be applied before DataLabels is read, or the collection is
                        // not available to format.
                        dataLabels = (DataLabels)s.DataLabels(_missing);
						SetFont(dataLabels.Font, _chartInfo.Chart.DataLabelFont);
						dataLabels.AutoScaleFont = _chartInfo.Chart.AutoScaleFont;
						dataLabels.HorizontalAlignment = _chartInfo.Chart.DataLabelFont.FontAlignment;
						dataLabels.Orientation = _chartInfo.Chart.DataLabelsRotation;

						// The fill pattern is applied only when a pattern format exists and
						// reports itself valid.
						if (_chartInfo.Chart.DateLabelsPatternFormat != null && _chartInfo.Chart.DateLabelsPatternFormat.ValidPattern)
						{
							dataLabels.Fill.Patterned(_chartInfo.Chart.DateLabelsPatternFormat.PatternType);
						}

						//Set the postion of data labels.
						try
						{
							// Codes 0, 2, 3 and 4 are mapped explicitly. Code 1 and any unknown
							// value fall back to outside end.
							switch (_chartInfo.Chart.DataLabelsPosition)
							{
								case 0:
									dataLabels.Position = XlDataLabelPosition.xlLabelPositionCenter;
									break;
								case 2:
									dataLabels.Position = XlDataLabelPosition.xlLabelPositionInsideBase;
									break;
								case 3:
									dataLabels.Position = XlDataLabelPosition.xlLabelPositionInsideEnd;
									break;
								case 4:
									dataLabels.Position = XlDataLabelPosition.xlLabelPositionOutsideEnd;
									break;
								default:
									dataLabels.Position = XlDataLabelPosition.xlLabelPositionOutsideEnd;
									break;
							}
						}
						catch (Exception ex)
						{
							Logger.WriteLogEntry("Display", "Debug", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetDataLabelsProperty", 
								_grid.ReportLoc.ReportInstance.Guid, "Failed to set data label position: " + ex.Message);
						}
					}
                }
			}
			catch (Exception ex)
			{
				// Any other failure stops the loop, so later series stay unformatted and the
				// method returns false.
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetDataLabelsProperty",
					_grid.ReportLoc.ReportInstance.Guid, "Failed to set properties for data labels: " + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Transfers EVRELORFont onto component's Excel chart grid Font.
		/// </summary>
		private void SetFont(Microsoft.Office.Interop.Excel.Font componentFont, DataHelpers.EVRELORChartFont evrelorFont)
		{
			// Every font property is copied unconditionally, so the source font must be fully
			// populated.
			componentFont.Name = evrelorFont.FontName;
			componentFont.Size = evrelorFont.FontSize;
			componentFont.Color = evrelorFont.FontColor;
			componentFont.Italic = evrelorFont.FontItalic;
			componentFont.Bold = evrelorFont.FontBold;
			componentFont.Underline = evrelorFont.FontUnderline;
		}

		/// <summary>
		/// Adds series data to the chart.
		/// </summary>
		private bool AddSeries(int index, XlChartType chartType, XlRowCol plotBy, int step)
		{
			int column = 0;

			try
			{
				ExecuteStatusDialog d = _grid.ReportLoc.ReportInstance.ExecuteStatusDialog;

				SeriesCollection sc = (SeriesCollection)((_Chart)_chart).SeriesCollection(_missing);

				// Subtotal rows and columns must be prepared before the membership checks below
				// read them.
				PrepareSubtotalRowsColumns();

				if (plotBy == XlRowCol.xlColumns)
				{
					//Chose to plot data series in columns.
					if (_chartInfo.TotalColumnsInData < 4 && chartType == XlChartType.xlStockOHLC)
					{
						//We do not have enough columns for stock chart. Each stock data series will be defined by at least
						//5 columns (HLOC + label) - step 4.
						_chartInfo.Chart.WrongStockFormat = true;
						return false;
					}

					// Integer division drops leftover columns. For example, 10 data columns with
					// step 4 give i = index..1, so at most two series.
					for (int i = index; i < _chartInfo.TotalColumnsInData / step; i++)
					{
						// Subtotal positions are stored as absolute one-based columns, hence i +
						// METRICS start + 1. When subtotals are displayed or none exist, every i
						// passes.
						if (_chartInfo.Chart.DisplaySubtotal || _chartInfo.Chart.SubtotalColumns == null || _chartInfo.Chart.SubtotalColumns.Count <= 0 || !_chartInfo.Chart.SubtotalColumns.Contains(i+_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+1))
						{
                            
							// A stock chart takes at most four series. Extra columns are ignored
							// rather than failing.
							if (sc.Count >= 4 && chartType == XlChartType.xlStockOHLC)
							{
								//We already have 4 stocks - this is the maximum.
								break;
							}

							if (chartType == XlChartType.xlXYScatterLines || chartType == XlChartType.xlXYScatter)
							{
								//For xy line - the first column defines categories, all other columns define data series. 
								//The step can NOT be more than 2 for this particular case.
								//For scatter chart - the first column defines categories, all other columns define data series. 
								//The step can NOT be more than 2 for this particular case.
								column = i*step + 1;

								// This skips the column without creating a series, so no empty
								// series is left behind.
								if (!_chartInfo.Chart.DisplaySubtotal && _chartInfo.Chart.SubtotalColumns != null && _chartInfo.Chart.SubtotalColumns.Count > 0 && _chartInfo.Chart.SubtotalColumns.Contains(column+_chartInfo.StartColumnOf(EnumLayoutType.METRICS)))
								{
									//No need to continue - this is subtotal column!
									continue;
								}
								else					
								{
									sc.NewSeries();
									if(d != null)
									{
										// When a status dialog exists, the call goes through its
										// Invoke with the same arguments as the direct call in the
										// else branch. The argument order must match what
										// SetSeriesXValues expects.
										d.Invoke(d.ExcelSetSeriesXValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,_grid.TotalRows,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,true});
									}
									else
									{
										SetSeriesXValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,_grid.TotalRows,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,true);
									}
									// Y values are read from the column after the X column.
									column++;
								}

								// Each pass advances column past a subtotal column. If column
								// reaches TotalColumnsInData, the series just added is deleted
								// and the method returns true, which ends all further series.
								while (!_chartInfo.Chart.DisplaySubtotal && _chartInfo.Chart.SubtotalColumns != null && _chartInfo.Chart.SubtotalColumns.Count > 0 && _chartInfo.Chart.SubtotalColumns.Contains(column+_chartInfo.StartColumnOf(EnumLayoutType.METRICS)))
								{
									//No need to continue - this is subtotal column!
									column++;
									if (column >= _chartInfo.TotalColumnsInData)
									{
										sc.Item(sc.Count).Delete();
										return true;
									}
								}

								if(d != null)
								{
									d.Invoke(d.ExcelSetSeriesValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,_grid.TotalRows,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,true});
								}
								else
								{
									SetSeriesValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,_grid.TotalRows,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+column,true);
								}
							}
							else
							{
								//Regular data preparation down the columns
								//For non-XY line chart - the first column defines categories, all other columns define data series. The amount of data series 
								//to be included depends on the number of definitions per series (current number is threee - Open, Low, High Close) - "step"
								int col = 1;

								//The additional check for the pie charts - since pie charts can only take one data series as 
								//owell as it cannot use titles and subtotals.
								if (_grid.SubtotalRows.Count > 0 && !_chartInfo.Chart.DisplaySubtotal && _displaySettings.GridShowForms)
								{
									// With subtotal rows hidden and forms shown, the category
									// range ends at the row-title count instead of the METRICS
									// start column.
									col = _chartInfo.TotalTitles(EnumLayoutType.ROWTITLES);
								}
								else
								{
									col = _chartInfo.StartColumnOf(EnumLayoutType.METRICS);
								}

								sc.NewSeries();

								if(d != null)
								{
									d.Invoke(d.ExcelSetSeriesXValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.ROWHEADERS)+1+_grid.NumberOfRowsForPageHeader,1,_grid.TotalRows,col,true});
								}
								else
								{
									SetSeriesXValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.ROWHEADERS)+1+_grid.NumberOfRowsForPageHeader,1,_grid.TotalRows,col,true);
								}

								if(d != null)
								{
									// Values come from column METRICS start + step*i + 1, one
									// column per series. For example, step 1 and i = 3 give
									// METRICS start + 4.
									d.Invoke(d.ExcelSetSeriesValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+step*i+1,_grid.TotalRows,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+step*i+1,true});
								}
								else
								{
									SetSeriesValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+step*i+1,_grid.TotalRows,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+step*i+1,true);
								}
							}

							if(d != null)
							{
								// The series name spans the column-header rows above the metrics,
								// in the same column as the values.
								d.Invoke(d.ExcelSetSeriesNameDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS)+step*i+1,_chartInfo.StartRowOf(EnumLayoutType.METRICS),_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS)+step*i+1,false});
							}
							else
							{
								SetSeriesName(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS)+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS)+step*i+1,_chartInfo.StartRowOf(EnumLayoutType.METRICS),_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS)+step*i+1,false);
							}

							//Chart Type
							if (_chartInfo.Chart.ChartType != XlChartType.xlStockOHLC)
							{
								sc.Item(sc.Count).ChartType = _chartInfo.Chart.ChartType;
							}
							else
							{
								sc.Item(sc.Count).Type = 3;
							}

							//Office/Excel Chart - If a Pie Chart - just one measure
							if (chartType == XlChartType.xl3DPie || chartType == XlChartType.xlPie)
							{
								break;
							}
						}
					}
				}
				else
				{
					//Chose to plot data series in rows.
					if (_chartInfo.TotalRowsInData < 4 && chartType == XlChartType.xlStockOHLC)
					{
						//We do not have enough columns for stock chart. Each stock data series will be defined by at least
						//5 columns (HLOC + label) - step 4.
						_chartInfo.Chart.WrongStockFormat = true;
						return false;
					}

					// In the row variant, each series is built from a run of rows in the same way
					// as the column variant builds from columns.
					for (int i = index; i < _chartInfo.TotalRowsInData / step; i++)
					{
						// Row subtotals are absolute rows that include the page-header rows, so
						// the offset adds NumberOfRowsForPageHeader + 1.
						if (_chartInfo.Chart.DisplaySubtotal || _chartInfo.Chart.SubtotalRows == null || _chartInfo.Chart.SubtotalRows.Count <= 0 || !_chartInfo.Chart.SubtotalRows.Contains(i+_chartInfo.StartRowOf(EnumLayoutType.METRICS) + _grid.NumberOfRowsForPageHeader+1))
						{
							if (chartType == XlChartType.xlStockOHLC)
							{
								if (sc.Count >= 4)
								{
									//We already have 4 stocks - this is the maximum.
									break;
								}
							}

							if (chartType == XlChartType.xlXYScatterLines || chartType == XlChartType.xlXYScatter)
							{
								//For xy line - the first column defines categories, all other columns define data series. 
								//The step can NOT be more than 2 for this particular case.
								//For scatter chart - the first column defines categories, all other columns define data series. 
								//The step can NOT be more than 2 for this particular case.
								column = i*step + 1;

								if (!_chartInfo.Chart.DisplaySubtotal && _chartInfo.Chart.SubtotalColumns != null && _chartInfo.Chart.SubtotalColumns.Count > 0 && _chartInfo.Chart.SubtotalColumns.Contains(column+_chartInfo.StartColumnOf(EnumLayoutType.METRICS)))
								{
									//No need to continue - this is subtotal column!
									continue;

								}
								else					
								{
									sc.NewSeries();
									if(d != null)
									{
										d.Invoke(d.ExcelSetSeriesXValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+column+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+1,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+column+_grid.NumberOfRowsForPageHeader,_grid.TotalColumns,true});
									}
									else
									{
										SetSeriesXValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+column+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+1,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+column+_grid.NumberOfRowsForPageHeader,_grid.TotalColumns,true);
									}
									column++;
								}

								// Same as the column case, but the bound here is
								// TotalRowsInData. Reaching it deletes the newest series
								// and returns true.
								while (!_chartInfo.Chart.DisplaySubtotal && _chartInfo.Chart.SubtotalColumns != null && _chartInfo.Chart.SubtotalColumns.Count > 0 && _chartInfo.Chart.SubtotalColumns.Contains(column+_chartInfo.StartColumnOf(EnumLayoutType.METRICS)))
								{
									//No need to continue - this is subtotal column!
									column++;
									if (column >= _chartInfo.TotalRowsInData)
									{
										sc.Item(sc.Count).Delete();
										return true;
									}
								}

								if(d != null)
								{
									// The row variant reads values two rows below the METRICS
									// start plus the header rows, with columns starting at METRICS
									// start + 2.
									d.Invoke(d.ExcelSetSeriesValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+2+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+2,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+2+_grid.NumberOfRowsForPageHeader,_grid.TotalColumns,true});
								}
								else
								{
									SetSeriesValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+2+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+2,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+2+_grid.NumberOfRowsForPageHeader,_grid.TotalColumns,true);
								}
							}
							else
							{
								//Regular data preparation down the columns
								//For non-XY line chart - the first column defines categories, all other columns define data series. The amount of data series 
								//to be included depends on the number of definitions per series (current number is threee - Open, Low, High Close) - "step"
								sc.NewSeries();

								// The pie check below assigns the same value, so every chart type
								// ends up with the column-title count.
								int col = _chartInfo.TotalTitles(EnumLayoutType.COLUMNTITLES);

								if (chartType == XlChartType.xl3DPie || chartType == XlChartType.xl3DPieExploded || chartType == XlChartType.xlPie || 
									chartType == XlChartType.xlPieExploded)
								{
									col = _chartInfo.TotalTitles(EnumLayoutType.COLUMNTITLES);
								}

								if(d != null)
								{
									// Categories are read from the first sheet row below the page
									// header, across the column headers.
									d.Invoke(d.ExcelSetSeriesXValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS)+1,col,_grid.TotalColumns,true});
								}
								else
								{
									SetSeriesXValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS)+1,col,_grid.TotalColumns,true);
								}
								
								if(d != null)
								{
									// Each series takes one row, at METRICS start + step*i + 1
									// plus the header rows, across all grid columns.
									d.Invoke(d.ExcelSetSeriesValuesDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+1,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,_grid.TotalColumns,true});
								}
								else
								{
									SetSeriesValues(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS)+1,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,_grid.TotalColumns,true);
								}
							}

							if(d != null)
							{
								// The name is read from the same row, from column 1 up to the
								// METRICS start column.
								d.Invoke(d.ExcelSetSeriesNameDelegate, new object[]{this,sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,1,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS),false});
							}
							else
							{
								SetSeriesName(sc.Item(sc.Count),_dataSheetName,_dataCellName,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,1,_chartInfo.StartRowOf(EnumLayoutType.METRICS)+step*i+1+_grid.NumberOfRowsForPageHeader,_chartInfo.StartColumnOf(EnumLayoutType.METRICS),false);
							}								

							//Chart Type
							if (_chartInfo.Chart.ChartType != XlChartType.xlStockOHLC)
							{
								sc.Item(sc.Count).ChartType = _chartInfo.Chart.ChartType;
							}
							else
							{
								sc.Item(sc.Count).Type = 3;
							}

							//Office/Excel Chart - If a Pie Chart - just one measure
							if (chartType == XlChartType.xl3DPie || chartType == XlChartType.xlPie)
							{
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Series added before the failure remain on the chart. Callers see only false.
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.AddSeries",
				_grid.ReportLoc.ReportInstance.Guid, "Failed to add all series to the chart: " + ex.Message);
				return false;
			}

			return true;
		}

	}
}
