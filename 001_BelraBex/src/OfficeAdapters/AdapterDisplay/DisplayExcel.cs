/*
 * Renders report results into an Excel workbook as pivot tables, pivot charts, native charts or
 * chart images, and clears earlier renderings. Before rendering, a Prepare method calls
 * PrepareApplicationForData, which sets the shared _workbook to the active workbook or a new one
 * using the _app captured by ExtractApplicationInformation; the pivot-table and placeholder paths
 * read _workbook, so that step must run first. The display methods cast the placement to
 * PresentationExcel and hand its sheet and cell names to a renderer object. They then write the
 * chart name, chart top and the rows and columns the output occupies back into that
 * PresentationExcel. The _refresh flag makes them reuse stored names and positions, and most
 * failures are logged and returned as false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;

using Extensibility;
using Microsoft.Office;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using ADODB;
using BelraBex;
using BelraBex.DataHelpers;

using ExcelHelpers;

namespace OfficeAdapters.AdapterDisplay
{
	using static BelraBex.Kernel;
	/// <summary>
	/// Excel display adapter: it turns rendered report grids into pivot, chart or image output on
	/// worksheets and records where that output landed, so later refreshes and clears can find it
	/// again.
	/// </summary>
	internal class DisplayExcel : DisplayEVRELORData
	{
		/// <summary>
		/// Excel application set by ExtractApplicationInformation; stays null if that cast fails,
		/// and the CSV and pivot Prepare methods then refuse to continue.
		/// </summary>
		private Excel.Application		_app = null;
		/// <summary>
		/// Workbook chosen by PrepareApplicationForData; DisplayPivotTable_IDR and
		/// WritePlaceholderToCell index its worksheets, so it must be set before they run.
		/// </summary>
		private Excel.Workbook			_workbook = null;

		internal DisplayExcel()
		{
		}

		#region Rendering methods
		internal override bool Display(RenderRSDocumentToExcelGrid grid,
										DisplaySettings displaySettings,
										PresentationInformation pi)
		{
			return true;
		}

		private Excel.Shape FindImage(Excel.Worksheet sht, string imageName)
		{
			Excel.Shape	fileShape = null;

			try
			{
				fileShape = sht.Shapes.Item(imageName);
			}
			catch
			{
				fileShape = null;
			}

			return fileShape;
		}

        internal override bool Display_CSV(RenderCSVToExcelGrid grid,
										   ReportLocation reportLoc,
										   PresentationInformation pi)
		{
			return true;
		}

		/// <summary>
		/// Positions an existing PivotChart on its sheet and records the chart geometry in the
		/// PresentationExcel. A refresh returns at once, leaving the stored geometry untouched.
		/// </summary>
		internal override bool Display_Pivot(RenderCSVADOToPivot pivot,
											 ReportLocation reportLoc,
											 PresentationInformation pi)
		{
			Excel.ChartObject	chartObject = null;
			Excel.Range			sourceRange = null, displayRange = null;
			double				chartPosition = 0;
			object				missing = Type.Missing;
			PresentationExcel	presentationExcel = (PresentationExcel)pi;

			if (pivot.Refresh)
			{
				return true;
			}

			try
			{
				// Only the chart-only and table-plus-chart modes have a chart to place; a
				// table-only pivot falls through and still returns true.
				if (reportLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
					reportLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
				{
					sourceRange = pivot.TableWorksheet.Range[pivot.CellNameForTable, missing];
					pivot.GetChartObject(ref chartObject);

					//If this is a dual pivot then resize the source range to be the size of the pivottable
					if (reportLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
					{
						// Grows the anchor cell into a range the size of the pivot table, so
						// DetermineChartPosition has a fallback height when the pivot has no data
						// body.
						displayRange = sourceRange.get_Resize(pivot.TotalRowsOfPivotTable, pivot.TotalColumnsOfPivotTable);
						chartPosition = DetermineChartPosition(pivot.PivotTableObject, sourceRange, displayRange);
					}
					else
					{
						chartPosition = (double)sourceRange.Top;
					}

					// A ChartTop already greater than zero wins over the computed position, so a
					// chart placed earlier keeps its vertical spot; only 0 or less is replaced.
					presentationExcel.ChartTop = (presentationExcel.ChartTop > 0 ? presentationExcel.ChartTop : chartPosition);
					presentationExcel.ChartLeft = chartObject.Left;
					presentationExcel.ChartHeight = chartObject.Height;
					presentationExcel.ChartWidth = chartObject.Width;

					chartObject.Top = presentationExcel.ChartTop;
					// The configured chart size is added on top of whatever area the pivot table
					// already claimed, so the reported area covers both.
					presentationExcel.AreaOfPresentation.Rows += ConfigOptions.OfficeChartHeight;
					presentationExcel.AreaOfPresentation.Columns += ConfigOptions.OfficeChartWidth;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Display_Pivot",
					reportLoc.ObjectInstance.Guid, "Failed to render PivotChart: " + ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the A1 address of the cell that lies rowOffset rows and colOffset columns away
		/// from ogCell on sheetName, creating the sheet if the lookup throws. Cells is 1-based
		/// relative to the range, so Cells[1,1] is ogCell itself; for ogCell "B3", rowOffset 2 and
		/// colOffset 1 the call is Cells[3,2], which is C5, returned as "$C$5". On any failure the
		/// unchanged ogCell is returned.
		/// </summary>
		internal static string AdjustCellName(Excel.Workbook wkbk, string sheetName, string ogCell, int rowOffset, int colOffset)
		{
			Excel.Worksheet sheetNew = null;
			object missing = Type.Missing;

			try
			{
				try
				{
					// Indexing Worksheets by a name that does not exist throws, and the catch uses
					// that to add the sheet.
					sheetNew = (Excel.Worksheet)wkbk.Worksheets[sheetName];
				}
				catch
				{
					sheetNew = ExcelWorkbookCalls.AddWorksheet(wkbk, sheetName);
				}

				Excel.Range cell1 = sheetNew.Range[ogCell, missing];
				Excel.Range cell2 = cell1.Cells[rowOffset + 1, colOffset + 1];

				// Passing Type.Missing for the absolute flags keeps Excel's defaults, which give
				// an absolute reference such as "$C$5".
				return cell2.Address[missing, missing, Excel.XlReferenceStyle.xlA1, missing, missing];
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.AdjustCellName", ex.Message);
				return ogCell;
			}
		}
		#endregion

		#region Private and Protected methods
		/// <summary>
		/// Makes sure a workbook is ready and hands the active workbook to the grid renderer.
		/// Unlike the CSV and pivot variants, it does not require _app to be set first.
		/// </summary>
		internal override bool PrepareForExcelGrid(ref RenderReportXMLToExcelGrid grid)
		{
			if (PrepareApplicationForData(grid.ReportLoc.ReportInstance.Guid) == false)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.PrepareForExcelGrid",
					grid.ReportLoc.ReportInstance.Guid, "Failed to prepare display for Excel grid");
				return false;
			}

			grid.Workbook = ((ExcelUIInterface)ApplicationAssistant.OfficeUIInterface).ActiveWorkbook;

			return true;
		}

		internal override bool PrepareForCSVGrid(ref RenderCSVToExcelGrid grid)
		{
			// Short-circuit order matters: with no application captured, PrepareApplicationForData
			// is not called, because it would dereference a null _app when no workbook is active.
			if (_app == null || PrepareApplicationForData(grid.InputInstance.Guid) == false)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.PrepareForCSVGrid",
					grid.ReportLoc.ReportInstance.Guid, "Failed to prepare display for Quick Grid");
				return false;
			}

			grid.Application = _app;

			return true;
		}

		/// <summary>
		/// Same guard as the CSV case; on success the pivot renderer shares this adapter's Excel
		/// application.
		/// </summary>
		internal override bool PrepareForPivot(ref RenderCSVADOToPivot pivot)
		{
			if (_app == null || PrepareApplicationForData(pivot.InputInstance.Guid) == false)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.PrepareForPivot",
					pivot.InputInstance.Guid, "Failed to prepare display for PivotTable");
				return false;
			}

			pivot.Application = _app;

			return true;
		}

		/// <summary>
		/// Builds a PivotChart, or a PivotTable plus PivotChart, from a rendered grid in two
		/// stages. The first try renders through RenderExcelGridToPivot, and a refresh ends there.
		/// The second try places the chart vertically, records the chart and pivot names, and sets
		/// the presentation area. A cancelled display returns true at either stage without further
		/// work.
		/// </summary>
		protected override bool DisplayPivotChart_IDR(RenderReportXMLToExcelGrid grid,
													  DisplaySettings displaySettings,
													  string reportLayout,
													  PresentationInformation pi)
		{
			object					missing = Type.Missing;
			PresentationExcel		presentInfo = null;
			RenderExcelGridToPivot	gridToPivot = null;

			//Validate that presentInfo is PresentationExcel
			presentInfo = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);

			if (presentInfo == null)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotChart_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to cast presentationInfo to presentationExcel");
				return false;
			}

			try
			{
				gridToPivot = new RenderExcelGridToPivot();
				// On refresh the renderer is pointed at the stored pivot table, data sheet and
				// chart so it updates them rather than creating new ones.
				if (_refresh)
				{
					gridToPivot.Refresh = true;
					gridToPivot.PivotTableName = presentInfo.PivotTableName;
					gridToPivot.SheetNameForTable = presentInfo.DataSheetName;
					gridToPivot.PivotChartName = presentInfo.ChartName;
				}

				gridToPivot.SheetNameForChart = presentInfo.DisplaySheetName;
				gridToPivot.CellNameForChart = presentInfo.DisplayCellName;
				gridToPivot.SheetNameForTable = presentInfo.DataSheetName;
				gridToPivot.CellNameForTable = presentInfo.DataCellName;
				gridToPivot.ReportLayout = reportLayout;
				// Timestamp to the second in month-day-year form; two renders started within the
				// same second get the same value.
				gridToPivot.UniqueValueIdentifier = DateTime.Now.ToString("MMddyy_HHmmss");

				if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				if (gridToPivot.Render(grid, displaySettings.PresentAs) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotChart_IDR",
						grid.ReportLoc.ReportInstance.Guid, "Failed to render PivotChart from grid");

					return false;
				}
				else if (gridToPivot.Refresh)
				{
					// A refresh keeps the existing chart position and area, so the positioning
					// stage is skipped.
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotChart_IDR",
									grid.ReportLoc.ReportInstance.Guid, "Failed to render PivotChart:" + ex.Message);

				return false;
			}

			try
			{
				if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				//Position the DisplayCellName of the chart at the next incremental
				//position from the previous one
				Excel.Worksheet displayWkst = (Excel.Worksheet)gridToPivot.ChartWorksheet;
				Excel.Range pasteRange = displayWkst.Range[presentInfo.DisplayCellName, missing];

				//Chart Position
				Excel.ChartObject	chartObj = null;

				if (gridToPivot.GetChartObject(ref chartObj) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotChart_IDR",
						grid.ReportLoc.ReportInstance.Guid, "Failed to retrieve chart object");

					return false;
				}

				double currentChartPos = (double)pasteRange.Top;
				double iterationHeight = 0;

				// A first render resets the area to the configured chart size; a refresh keeps the
				// area already recorded.
				if (!_refresh)
				{
					//Adjust presentation information rows and columns
					presentInfo.AreaOfPresentation.Rows = ConfigOptions.OfficeChartHeight;
					presentInfo.AreaOfPresentation.Columns = ConfigOptions.OfficeChartWidth;
				}

				if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
				{
					//For Dual pivot the height of the chart will be the height of the
					//pivot table as well.
					Excel.Range dataRange = null;

					grid.GetRangeOfData(ref dataRange, false);

					// In dual mode the chart sits below the pivot table, so its top comes from the
					// table's height rather than from the paste cell.
					iterationHeight = DetermineChartPosition(gridToPivot.PivotTableObject,
																	 pasteRange,
																	 dataRange);

					if (!_refresh)
					{
						// The pivot table adds its rows, less one, and all its columns to the
						// chart area, so the area spans table and chart together.
						presentInfo.AreaOfPresentation.Rows += (gridToPivot.TotalRowsOfPivotTable - 1);
						presentInfo.AreaOfPresentation.Columns += gridToPivot.TotalColumnsOfPivotTable;
					}
				}
				else
				{
					iterationHeight = (double)pasteRange.Top;
				}

				//Save presentation information
				presentInfo.ChartTop = (presentInfo.ChartTop > 0 ? presentInfo.ChartTop : iterationHeight);
				chartObj.Top = presentInfo.ChartTop;

				presentInfo.ChartName = chartObj.Name;

				// In chart-only mode the pivot table is only the chart's data source, so its
				// worksheet is hidden.
				if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART)
				{
					Excel.Worksheet displayWkstTbl = (Excel.Worksheet)gridToPivot.TableWorksheet;
					displayWkstTbl.Visible = Excel.XlSheetVisibility.xlSheetHidden;
				}

				presentInfo.PivotTableName = gridToPivot.PivotTableName;
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotChart_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to render position PivotChart: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Renders a PivotTable from a grid at the display sheet and cell, records its size and
		/// name, and on a first render selects the display cell. A refresh returns after the size
		/// is updated. A failure to select the cell is only logged and still counts as success.
		/// </summary>
		protected override bool DisplayPivotTable_IDR(RenderReportXMLToExcelGrid grid,
													  DisplaySettings displaySettings,
													  string reportLayout,
													  PresentationInformation pi)
		{
			object					missing = Type.Missing;
			PresentationExcel		presentInfo = null;
			RenderExcelGridToPivot	gridToPivot = null;

			//Validate that presentInfo is PresentationExcel
			presentInfo = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);

			if (presentInfo == null)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotTable_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to cast presentationInfo to presentationExcel");
				return false;
			}

			try
			{
				gridToPivot = new RenderExcelGridToPivot();
				if (_refresh)
				{
					gridToPivot.Refresh = true;
					gridToPivot.PivotTableName = presentInfo.PivotTableName;
					gridToPivot.SheetNameForTable = presentInfo.DisplaySheetName;
				}

				gridToPivot.SheetNameForTable = presentInfo.DisplaySheetName;
				gridToPivot.CellNameForTable = presentInfo.DisplayCellName;
				gridToPivot.ReportLayout = reportLayout;
				gridToPivot.UniqueValueIdentifier = DateTime.Now.ToString("MMddyy_HHmmss");

				if (gridToPivot.Render(grid, displaySettings.PresentAs) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotTable_IDR",
						grid.ReportLoc.ReportInstance.Guid, "Failed to render PivotTable");
					return false;
				}

				//Update PresentationExcel
				presentInfo.AreaOfPresentation.Rows = gridToPivot.TotalRowsOfPivotTable;
				presentInfo.AreaOfPresentation.Columns = gridToPivot.TotalColumnsOfPivotTable;

				if (gridToPivot.Refresh)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotTable_IDR",
									grid.ReportLoc.ReportInstance.Guid, "Failed to render PivotTable: " + ex.Message);
				return false;
			}

			try
			{
				presentInfo.PivotTableName = gridToPivot.PivotTableName;

				//Select the display cell of the pivot table
				object sheetCurrObj = gridToPivot.SheetNameForTable;
				// Reads _workbook, so PrepareApplicationForData must have run for this adapter
				// before this point.
				Excel.Worksheet wkstCurPasteLoc = (Excel.Worksheet)_workbook.Worksheets[sheetCurrObj];

				try
				{
					Excel.Range cell = wkstCurPasteLoc.Range[presentInfo.DisplayCellName, missing];

					cell.Select();
				}
				catch (Exception ex)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotTable_IDR",
						ex.Message);
				}

				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayPivotTable_IDR",
					grid.ReportLoc.ReportInstance.Guid,	"Failed to position and paste PivotTable: " + ex.Message);
				return false;
			}
		}

		protected override bool DisplayGrid_IDR(RenderReportXMLToExcelGrid grid,
												DisplaySettings displaySettings,
												PresentationInformation pi)
		{
			return true;
		}

		/// <summary>
		/// Renders a native Excel chart for chart-only or grid-plus-chart modes, or hands off to
		/// DisplayChartImage when the chart is shown as an image. After validation the first try
		/// renders and handles refresh, repositioning an existing chart when needed. The second try
		/// places a new chart below the grid or below the page headers and records the chart's top
		/// and name. In chart-only modes the grid sheet is hidden at the end.
		/// </summary>
		protected override bool DisplayChart_IDR(RenderReportXMLToExcelGrid grid,
												 DisplaySettings displaySettings,
												 PresentationInformation pi)
		{
			if (displaySettings.ChartAsImage)
			{
				return DisplayChartImage(grid, displaySettings, pi);
			}

			object					missing = Type.Missing;
			EVRELORChartXMLHelper		chartXmlHelper = null;
			int						numberOfRowsPageHdr = 0;
			PresentationExcel		presentInfo = null;
			Excel.Worksheet			sheetForChart = null;
			Excel.Range				cellForChart = null;

			//Validate that presentInfo is PresentationExcel
			presentInfo = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);

			if (presentInfo == null)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to caste presentInfo to presentationExcel");
				return false;
			}

			// This is an exact type match, so a subclass of EVRELORChartXMLHelper is rejected.
			if (grid.GridInformation.GetType() != typeof(EVRELORChartXMLHelper))
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to caste gridInformation to EVRELORChartXMLHelper");
				return false;
			}

			chartXmlHelper = (EVRELORChartXMLHelper)grid.GridInformation;

			RenderExcelGridToExcelChart gridToExcelChart = null;

			try
			{
				gridToExcelChart = new RenderExcelGridToExcelChart();
				if (_refresh)
				{
					gridToExcelChart.Refresh = true;
				}

				gridToExcelChart.SheetName = presentInfo.DisplaySheetName;
				gridToExcelChart.CellName = presentInfo.DisplayCellName;
				gridToExcelChart.ChartName = presentInfo.ChartName;
				gridToExcelChart.DataSheetName = presentInfo.DataSheetName;
				gridToExcelChart.DataCellName = presentInfo.DataCellName;
				gridToExcelChart.DisplaySettings = grid.DisplaySettings;

				if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				// When a stock chart's data is flagged as in the wrong format, one more render is
				// attempted before failing; any other chart fails on the first false.
				if (gridToExcelChart.Render(grid) == false)
				{
					if (chartXmlHelper.Chart.WrongStockFormat == false ||
						(chartXmlHelper.Chart.WrongStockFormat == true &&
						gridToExcelChart.Render(grid) == false))
					{
						Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
							grid.ReportLoc.ReportInstance.Guid, "Failed to render chart from grid");
						return false;
					}
				}

				// Starts the area as the grid's size; the grid-chart branch below replaces it with
				// a combined figure.
				presentInfo.AreaOfPresentation.Rows = grid.TotalRows;
				presentInfo.AreaOfPresentation.Columns = grid.TotalColumns;

				sheetForChart = gridToExcelChart.Worksheet;
				// The chart anchor cell on the renderer's worksheet; later steps move it down past
				// headers or the grid.
				cellForChart = sheetForChart.Range[presentInfo.DisplayCellName, missing];

				//Handle refresh cases - both grid/chart presentation and chart
				if (gridToExcelChart.Refresh)
				{
					// In chart-only refreshes, page headers are written again and the data sheet
					// stays hidden.
					if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
						displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
					{
						if (displaySettings.PageHeadersOn)
						{
							gridToExcelChart.PageInfo(grid.GridInformation.GridNavigator, cellForChart,
										displaySettings.PageHeadersCompactOn, out numberOfRowsPageHdr);
						}

						Excel.Worksheet wksDataChart = gridToExcelChart.DataSheet;
						wksDataChart.Visible = Excel.XlSheetVisibility.xlSheetHidden;
					}
					else if (displaySettings.ReportDetailsChanged)
					{
						Excel.Range	chartRange = null;

						//On all but the first iteration we may need to reposition our chart
						if (grid.GetRangeOfData(ref chartRange, true))
						{
							Excel.Range	start = chartRange.Cells[1,1], end = null;
							end = grid.Worksheet.Cells.get_Item(start.Row	+ chartRange.Rows.Count,
																start.Column);

							float topPos = (float)(double)end.Top;

							//Actually move the chart - will not pick up shape if the
							//shape has been deleted from the sheet
							grid.Worksheet.Shapes.Item(gridToExcelChart.ChartName).Top = topPos;
						}
					}
					return true;
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to render chart: " + ex.Message);
				return false;
			}

			try
			{
				Excel.Range	chartDataRange = null;
				if (grid.GetRangeOfData(ref chartDataRange, true) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
						grid.ReportLoc.ReportInstance.Guid, "Failed to retrieve range of data");
					return false;
				}

				Excel.ChartObject   chartObj = null;
				if (gridToExcelChart.GetChartObject(ref chartObj) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
						grid.ReportLoc.ReportInstance.Guid, "Failed to retrieve chart object");
					return false;
				}

				double currentChartPos = (double)chartDataRange.Top;

				double iterationHeight = 0;
				if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART ||
					displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
				{
					// Grid-plus-chart area is the chart size plus the grid rows plus header rows
					// less one. For a configured chart height H, 20 grid rows and 3 header rows,
					// Rows becomes H + 22; with no header rows nothing extra is added.
					presentInfo.AreaOfPresentation.Rows = ConfigOptions.OfficeChartHeight;
					presentInfo.AreaOfPresentation.Columns = ConfigOptions.OfficeChartWidth;

					double dataRangeHeight = (double)chartDataRange.Height;

					iterationHeight = currentChartPos + dataRangeHeight;

					presentInfo.AreaOfPresentation.Rows += grid.TotalRows +
															   (grid.NumberOfRowsForPageHeader > 0 ?
															   grid.NumberOfRowsForPageHeader - 1 : grid.NumberOfRowsForPageHeader);
					// Columns take the wider of the chart width and the grid.
					if (grid.TotalColumns > presentInfo.AreaOfPresentation.Columns)
					{
						presentInfo.AreaOfPresentation.Columns = grid.TotalColumns;
					}

					// Moves the anchor to the first row after the grid and its headers: from
					// display cell A1 with 20 rows and 3 header rows, Cells[24,1] is A24.
					cellForChart = cellForChart.Cells[grid.TotalRows + grid.NumberOfRowsForPageHeader + 1, 1];
				}
				else
				{
					if (displaySettings.PageHeadersOn)
					{
						// In chart-only mode, page headers are written at the anchor and the chart
						// starts on the last header row. For 3 header rows from A1 the anchor
						// moves to A3 and the area gains 2 rows.
						gridToExcelChart.PageInfo(grid.GridInformation.GridNavigator, cellForChart,
								displaySettings.PageHeadersCompactOn, out numberOfRowsPageHdr);
						if (numberOfRowsPageHdr > 0)
						{
							Excel.Range pastePageHeaderCell = cellForChart.Cells[numberOfRowsPageHdr, 1];
							presentInfo.AreaOfPresentation.Rows += (numberOfRowsPageHdr - 1);
							cellForChart = pastePageHeaderCell;
						}
					}
				}

				// The chart top is the top of the final anchor cell, so whichever branch ran
				// decides where the chart lands.
				iterationHeight = (double)cellForChart.Top;

				presentInfo.ChartTop = (presentInfo.ChartTop > 0 ? presentInfo.ChartTop : iterationHeight);
				chartObj.Top = presentInfo.ChartTop;

				presentInfo.ChartName = chartObj.Name;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChart_IDR",
					grid.ReportLoc.ReportInstance.Guid, "Failed to position and size chart: " + ex.Message);
				return false;
			}

			if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
				displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
			{
				//Need to hide the display sheet - but not the result sheet - dangerous middle ground
				grid.Visible = Excel.XlSheetVisibility.xlSheetHidden;
			}

			return true;
		}

		/// <summary>
		/// Shows the chart as a picture through RenderResultImageToExcel and records its geometry.
		/// A non-empty ChartName means an image already exists, so the render is treated as a
		/// refresh and the new picture is given the old position. A new render copies the picture's
		/// geometry back into presentInfo. In grid-plus-chart modes the picture is placed below the
		/// grid data.
		/// </summary>
		protected override bool DisplayChartImage(RenderReportXMLToExcelGrid grid,
												  DisplaySettings displaySettings,
												  PresentationInformation pi)
		{
			PresentationExcel presentInfo = null;
			presentInfo = ValidateLocation_internal(pi, grid.ReportLoc.ReportInstance.Guid);

			if (presentInfo == null)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChartImage",
					grid.ReportLoc.ReportInstance.Guid, "Failed to cast presentInfo to presentationExcel");
				return false;
			}

			RenderResultImageToExcel imageRender = new RenderResultImageToExcel();
			imageRender.FileName = grid.ReportLoc.ReportInstance.ResultImageAttachment;
			// A fresh PresentationExcel carrying only the display sheet and cell; the image
			// renderer fills in the name and geometry, which are then copied back selectively.
			PresentationExcel newPresentInfo = new PresentationExcel();
			newPresentInfo.DisplayCellName = presentInfo.DisplayCellName;
			newPresentInfo.DisplaySheetName = presentInfo.DisplaySheetName;
			imageRender.PresentExcel = newPresentInfo;
			imageRender.Workbook = grid.Workbook;
			imageRender.Grid = grid;
			imageRender.Refresh = false;
			imageRender.DisplaySettings = displaySettings;

			if (presentInfo.ChartName.Length > 0)
			{
				imageRender.Refresh = true;
			}

			if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
			{
				return true;
			}

			EVRELORChartXMLHelper chartXmlHelper = grid.GridInformation as EVRELORChartXMLHelper;
			imageRender.ChartXMLHelper = chartXmlHelper;
			imageRender.Render();

			if (imageRender.Refresh)
			{
				//Set dimensions based on the attachment in values
				if (displaySettings.ExcelDisplaySettings.GraphRefreshUsingPersistedSize == false)
				{
					//Set position values to that of the preserved chart, because we are essentially
					//pasting the new chart over the old one
					imageRender.SetDimensions((float)presentInfo.ChartTop,
											  (float)presentInfo.ChartLeft,
											  (float)presentInfo.ChartHeight,
											  (float)presentInfo.ChartWidth);
				}
				else
				{
					imageRender.SetDimensions((float)presentInfo.ChartTop,
											  (float)presentInfo.ChartLeft,
											  -1,
											  -1);
				}

				presentInfo.ChartName = newPresentInfo.ChartName;

				if ((displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART ||
					displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT) &&
					displaySettings.ReportDetailsChanged)
				{
					//On all but the first iteration we may need to reposition our chart
					Excel.Range	chartRange = null;
					// Same repositioning as the native chart refresh: the picture is moved to the
					// top of the first row after the data range.
					if (grid.GetRangeOfData(ref chartRange, true))
					{
						Excel.Range	start = chartRange.Cells[1,1], end = null;
						end = grid.Worksheet.Cells.get_Item(start.Row	+ chartRange.Rows.Count,
															start.Column);

						float topPos = (float)(double)end.Top;

						grid.Worksheet.Shapes.Item(presentInfo.ChartName).Top = topPos;
					}
				}
			}
			else
			{
				presentInfo.ChartName = newPresentInfo.ChartName;
				presentInfo.ChartTop = newPresentInfo.ChartTop;
				presentInfo.ChartLeft = newPresentInfo.ChartLeft;
				presentInfo.ChartHeight = newPresentInfo.ChartHeight;
				presentInfo.ChartWidth = newPresentInfo.ChartWidth;
			}

			//Adjust presentation information rows and columns
			presentInfo.AreaOfPresentation.Rows = imageRender.SizeInRows;
			presentInfo.AreaOfPresentation.Columns = imageRender.SizeInColumns;

			if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART ||
				displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
			{
				Excel.Range	chartDataRange = null;
				double topPos = presentInfo.ChartTop;

				if (grid.GetRangeOfData(ref chartDataRange, true) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.DisplayChartImage",
						grid.ReportLoc.ReportInstance.Guid, "Failed to retrieve range of data");
					return false;
				}

				double dataRangeHeight = (double)chartDataRange.Height;

				// On a first render the picture goes below the data: a chart top of 100 points
				// with a data range 300 points tall gives a top of 400.
				topPos += dataRangeHeight;

				// On refresh the area and position set above are kept, and the grid rows are not
				// added again.
				if (_refresh == false)
				{
					//Adjust presentation information rows and columns
					presentInfo.AreaOfPresentation.Rows += grid.TotalRows +
															   (grid.NumberOfRowsForPageHeader > 0 ?
															   grid.NumberOfRowsForPageHeader - 1 : grid.NumberOfRowsForPageHeader);
					if (grid.TotalColumns > presentInfo.AreaOfPresentation.Columns)
					{
						presentInfo.AreaOfPresentation.Columns = grid.TotalColumns;
					}

					imageRender.SetDimensions((float)topPos, (float)presentInfo.ChartLeft,
											  (float)presentInfo.ChartHeight, (float)presentInfo.ChartWidth);
				}
			}

			if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
				displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
			{
				//Need to hide the display sheet - but not the result sheet - dangerous middle ground
				grid.Visible = Excel.XlSheetVisibility.xlSheetHidden;
			}
			return true;
		}

		/// <summary>
		/// Returns the vertical position, in points, for a chart placed below a pivot table: the
		/// start cell's top plus the pivot's column-area and data-body heights plus a 40-point gap.
		/// For a top of 150, column area 30 and data body 200 the result is 420.
		/// </summary>
		protected double DetermineChartPosition(Excel.PivotTable pivotTable, Excel.Range startCell, Excel.Range pivotTableRange)
		{
			double	chartPosition = 0;
			double	undefinedRows = (double)startCell.Top;

			try
			{
				double pivotPageRows = (double)pivotTable.ColumnRange.Rows.Height;
				double pivotDataRows = (double)pivotTable.DataBodyRange.Rows.Height;

				chartPosition = undefinedRows + pivotPageRows + pivotDataRows + 40;
			}
			catch	//catch if empty result set
			{
				if (pivotTableRange != null)
				{
					double pivotDataRows = (double)pivotTableRange.Height;
					chartPosition = undefinedRows + pivotDataRows + 40;
				}
			}
			return chartPosition;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Row count held by the adapter; DetermineRowsColumnsLimit caps it at the configured Excel
		/// limit.
		/// </summary>
		internal int NumberOfRows
		{
			get { return _numberOfRows; }
		}

		internal int NumberOfColumns
		{
			get { return _numberOfColumns; }
		}

		#endregion
		#region Helper methods
		internal override void Initialize()
		{
		}

		/// <summary>
		/// Captures the host application as an Excel application; any failed cast returns false and
		/// leaves _app as it was.
		/// </summary>
		protected override bool ExtractApplicationInformation(ApplicationAssistant appAssist)
		{
			try
			{
				_app = (Excel.Application)appAssist.Application;

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Writes a placeholder text into a block's display cell. The block's page name and
		/// position form the argument, for example "Summary (2)" for page Summary at position 2,
		/// which is merged into a localized string. The block's DisplayPlacement must be a
		/// PresentationExcel, or the cast throws and the failure is logged.
		/// </summary>
		internal override bool Placeholder(BlockLocation blockLoc, DisplaySettings displaySettings)
		{
			try
			{
				string rowCol = string.Empty;
				rowCol += blockLoc.Page.PageSpec.Name();
				rowCol += " (" + blockLoc.Block.PositionID.ToString() + ")";

				string insert = Utils.GetEVRELOROfficeString("MOZ_PLACEHOLDER", rowCol);
				PresentationExcel pi = (PresentationExcel)blockLoc.Block.DisplayPlacement;
				WritePlaceholderToCell(pi, insert, blockLoc.Block.Guid);
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Placeholder",
										blockLoc.Block.Guid, "Placeholder failure: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Clears every displayed block on every displayed page of a report location, reusing one
		/// ClearExcelRendering and resetting its inputs for each block. The first block that fails
		/// to clear stops the loop and returns false. A null location counts as nothing to clear
		/// and returns true.
		/// </summary>
		internal override bool Clear(ReportLocation reportLocation, bool clearAll)
		{
			string objectGuid = string.Empty;

			try
			{
				if (reportLocation == null)
				{
					return true;
				}

				DisplaySettings	displaySettings = null;

				ClearExcelRendering clear = new ClearExcelRendering();
				clear.Application = _app;

				if (reportLocation.ObjectInstance != null)
				{
					objectGuid = reportLocation.ReportInstance.Guid;
				}
				else
				{
					objectGuid = reportLocation.Guid;
				}

				displaySettings = reportLocation.DisplaySettings;

				IEnumerator pageKvp;

				//Iterate through the pages
				pageKvp = reportLocation.DisplayedPages.GetEnumerator();

				Page page = null;
				Block	block = null;

				while (pageKvp.MoveNext() == true)
				{
					// DisplayedPages enumerates as DictionaryEntry pairs, and the page is the
					// entry's value.
					page = (Page)(((DictionaryEntry)pageKvp.Current).Value);
					for (int j = 0; j < page.DisplayedBlocks.Count; j++)
					{
						block = page.DisplayedBlocks.Item(j);
						//Let's clear!
						clear.IncomingBlock = block;
						clear.ClearAll = clearAll;
						clear.DisplaySettings = displaySettings;
						clear.Workbook = ((ExcelUIInterface)_appAssist.OfficeUIInterface).ActiveWorkbook;
						clear.IncomingElement = reportLocation;
						// Outside a refresh chart objects are always cleared; during a refresh the
						// configured option decides.
						clear.ClearChartObject = (_refresh ? ConfigOptions.OfficeChartRefreshFormatting : true);
						clear.Refresh = _refresh;

						if (clear.Clear() == false)
						{
							Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
									objectGuid, "Unable to clear block " + j.ToString() +
									" of " + page.DisplayedBlocks.Count.ToString() + " of page '" + page.Name() + "'");
							return false;
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
							objectGuid, "Error clearing report location: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Clears only the first block of the first displayed page of an RS document location, then
		/// its shapes. A shape-clearing failure is logged but still returns true, while a block
		/// failure returns false. Only SystemException-derived errors are caught here.
		/// </summary>
		internal override bool Clear(RSLocation rsLocation, bool clearAll)
		{
			string objectGuid = string.Empty;

			try
			{
				if (rsLocation == null)
				{
					return true;
				}

				Block			block = null;
				DisplaySettings displaySettings = null;

				ClearExcelRendering clear = new ClearExcelRendering();
				clear.Application = _app;

				if (rsLocation.ObjectInstance != null)
				{
					objectGuid = rsLocation.RSInstance.Guid;
				}
				else
				{
					objectGuid = rsLocation.Guid;
				}

				try
				{
					// Any error reaching the first page or block is logged and treated as a failed
					// clear.
					block = rsLocation.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock();
					displaySettings = rsLocation.DisplaySettings;
				}
				catch (Exception ex)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
						   rsLocation.Guid.ToString(), "Unable to retrieve block: " + ex.Message);
					return false;
				}

				//Let's clear!
				clear.IncomingBlock = block;
				clear.ClearAll = clearAll;
				clear.DisplaySettings = displaySettings;
				clear.Workbook = ((ExcelUIInterface)_appAssist.OfficeUIInterface).ActiveWorkbook;
				clear.ClearChartObject = (_refresh ? ConfigOptions.OfficeChartRefreshFormatting : true);
				clear.Refresh = _refresh;

				if (clear.Clear() == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
									rsLocation.Guid.ToString(), "Unable to clear block of data");
					return false;
				}

				if (clear.ClearShapes(rsLocation) == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
								rsLocation.Guid.ToString(), "Unable to clear shapes of reportLocation");
				}

				return true;
			}
			catch (SystemException ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
							rsLocation.Guid.ToString(), "Error clearing RS Document location: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Clears a single block owned by a reporting element, passing the owner so the clearer
		/// knows the context; the same refresh rule for chart objects applies.
		/// </summary>
		internal override bool Clear(Block block, ReportingElement owner, DisplaySettings displaySettings, bool clearAll)
		{
			//Validate that blockLoc.Block.DisplayPlacement is a presentationExcel
			PresentationInformation pi = block.DisplayPlacement;

			PresentationExcel pe = ValidateLocation_internal(pi, block.Guid);

			try
			{
				ClearExcelRendering clear = new ClearExcelRendering();
				clear.Application = _app;
				clear.IncomingBlock = block;
				clear.IncomingElement = owner;
				clear.ClearAll = clearAll;
				clear.DisplaySettings = displaySettings;
				clear.Workbook = ((ExcelUIInterface)_appAssist.OfficeUIInterface).ActiveWorkbook;
				clear.ClearChartObject = (_refresh ? ConfigOptions.OfficeChartRefreshFormatting : true);
				clear.Refresh = _refresh;

				if (clear.Clear() == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
											block.Guid, "Unable to clear block of data");
					return false;
				}
				
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
										block.Guid, "Clear block failure: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Like the single-block clear, but it sets CLEAR_DATA so only the block's data is cleared.
		/// </summary>
		internal override bool ClearData(Block block, DisplaySettings displaySettings, bool clearAll)
		{
			//Validate that blockLoc.Block.DisplayPlacement is a presentationExcel
			PresentationInformation pi = block.DisplayPlacement;

			PresentationExcel pe = ValidateLocation_internal(pi, block.Guid);

			try
			{
				ClearExcelRendering clear = new ClearExcelRendering();
				clear.Application = _app;
				clear.IncomingBlock = block;
				clear.ClearAll = clearAll;
				clear.ClearRangeOptions =	EnumClearDelete.CLEAR_DATA;
				clear.DisplaySettings = displaySettings;
				clear.Workbook = ((ExcelUIInterface)_appAssist.OfficeUIInterface).ActiveWorkbook;
				clear.ClearChartObject = (_refresh ? ConfigOptions.OfficeChartRefreshFormatting : true);
				clear.Refresh = _refresh;

				if (clear.Clear() == false)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.ClearData",
											block.Guid, "Unable to clear block of data");
					return false;
				}
				
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.Clear",
										block.Guid, "Clear block failure: " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Caps the row and column counts at the configured Excel limits: with 1500 rows and a row
		/// limit of 1000, rowLimit is 1000; with 800 rows it stays 800.
		/// </summary>
		internal override void DetermineRowsColumnsLimit(out int rowLimit, out int colLimit)
		{
			rowLimit = (_numberOfRows > ConfigOptions.ExcelResultRowLimit ?
						ConfigOptions.ExcelResultRowLimit : _numberOfRows);

			colLimit = (_numberOfColumns > ConfigOptions.ExcelResultColumnLimit ?
						ConfigOptions.ExcelResultColumnLimit : _numberOfColumns);
		}

		protected override bool ValidateLocation(PresentationInformation pi, string guid)
		{
			return (ValidateLocation_internal(pi, guid) != null);
		}

		/// <summary>
		/// Returns the placement as PresentationExcel, or null after logging. A placement of
		/// another type throws on the cast and is logged twice, once for the exception and once as
		/// null; a null placement casts to null and is logged once.
		/// </summary>
		private PresentationExcel ValidateLocation_internal(PresentationInformation pi, string guid)
		{
			PresentationExcel presentInfo = null;

			try
			{
				presentInfo = (PresentationExcel)pi;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.ValidateLocation_internal",
					ex.Message);
			}

			if (presentInfo == null)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.ValidateLocation",
					guid, "StartLocation is null");
				return null;
			}

			return presentInfo;
		}

		/// <summary>
		/// Uses the UI's active workbook, or adds a new one through _app when none is active, and
		/// stores it in _workbook for the display and placeholder methods. The guid only tags the
		/// log entry on failure.
		/// </summary>
		internal override bool PrepareApplicationForData(string guid)
		{
			object missing = Type.Missing;
			try
			{
				_workbook = ((ExcelUIInterface)ApplicationAssistant.OfficeUIInterface).ActiveWorkbook;

				if (_workbook == null)
				{
					_workbook = _app.Workbooks.Add(missing);
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.PrepareApplicationForData",
					guid, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Finds the display cell name from an Excel, Word or PowerPoint placement; Word and
		/// PowerPoint placements carry an embedded PresentationExcel. The type checks are exact,
		/// and any other type is cast to PresentationPowerPoint, so an unrelated type throws
		/// InvalidCastException. When the embedded PresentationExcel is null, an empty string is
		/// returned.
		/// </summary>
		internal string DetermineCellName(PresentationInformation presentInfo)
		{
			//Presentation Commands always have the exact same PI as the report to which it will return control so
			//we don't have to specifically handle the result presentation
			string cellName = string.Empty;
			PresentationExcel pe;

			if (presentInfo.GetType() == typeof(PresentationExcel))
			{
				pe = (PresentationExcel)presentInfo;
			}
			else if (presentInfo.GetType() == typeof(PresentationWord))
			{
				PresentationWord pw = (PresentationWord)presentInfo;
				pe = pw.PresentationExcel;
			}
			else
			{
				PresentationPowerPoint pp = (PresentationPowerPoint)presentInfo;
				pe = pp.PresentationExcel;
			}

			if (pe != null)
			{
				cellName = pe.DisplayCellName;
			}

			return cellName;
		}

        /// <summary>
        /// Selects cell A1 of the active sheet in the active workbook; failures are only logged.
        /// </summary>
        internal void SetSheetFocus()
        {
            ExcelUIInterface appExcelUi;
            Excel.Worksheet wkstCurPasteLoc;
            Excel.Range cell;

            try
            {
                appExcelUi = (ExcelUIInterface)ApplicationAssistant.OfficeUIInterface;
                wkstCurPasteLoc = appExcelUi.ActiveWorkbook.ActiveSheet;

                cell = wkstCurPasteLoc.Cells[1, 1];
                cell.Select();
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.SetSheetFocus",
                    ex.Message);
            }
        }

		/// <summary>
		/// Writes the placeholder text into the display cell on the display sheet of _workbook,
		/// adding the sheet when the lookup throws. Returns false if no sheet could be obtained or
		/// the write fails.
		/// </summary>
		private bool WritePlaceholderToCell(PresentationExcel pe, string placeholder, string guid)
		{
			try
			{
				object			missing = Type.Missing;
				Excel.Range		cell;
				Excel.Worksheet	sheet;

				try
				{
					sheet = (Excel.Worksheet)_workbook.Worksheets[pe.DisplaySheetName];
				}
				catch
				{
					sheet = ExcelWorkbookCalls.AddWorksheet(_workbook, pe.DisplaySheetName);
				}

				if (sheet == null)
				{
					Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.WritePlaceholderToCell",
						guid, "Failed to create worksheet");
					return false;
				}

				cell = sheet.Range[pe.DisplayCellName, missing];
				// Value2 writes the raw value without currency or date conversion, so the text
				// lands as given.
				cell.Value2 = placeholder;
				return true;
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.DisplayExcel.WritePlaceholderToCell",
					guid, "Failed to write placeholder to cell: " + ex.Message);
				return false;
			}
		}
		#endregion
	}
}
