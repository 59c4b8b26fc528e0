using System;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// The members DisplayPowerPoint has for its slides, written for Word's floating shapes: finding
	/// a shape by name, pasting the clipboard as a shape, the chart and PivotChart displays, and
	/// opening the workbook embedded in a shape.
	/// </summary>
	internal partial class DisplayWord
	{
		/// <summary>
		/// The floating shape of the active document with this name, or null when there is none.
		/// </summary>
		/// <param name="shapeName">Name of the shape.</param>
		/// <returns>The shape, or null.</returns>
		internal Word.Shape FindShape(string shapeName)
		{
			if (shapeName == null || shapeName.Length == 0)
			{
				return null;
			}
			try
			{
				foreach (Word.Shape shape in _app.ActiveDocument.Shapes)
				{
					if (shape.Name == shapeName)
					{
						return shape;
					}
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_MISCELLANEOUS, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.FindShape", e.Message);
			}
			return null;
		}

		/// <summary>
		/// Pastes what was copied from the workbook at the selection as a shape floating over the
		/// text, in the given Word paste format. The shape becomes the primary or secondary results
		/// shape, goes back to the stored position on refresh and is sized by the display settings.
		/// </summary>
		/// <param name="workbook">The workbook the clipboard content was copied from.</param>
		/// <param name="displaySettings">Object encapsulating properties for presenting data per user design.</param>
		/// <param name="presentWord">Presentation information that receives the shape.</param>
		/// <param name="linkToSource">True to link the pasted object to its source.</param>
		/// <param name="wordPasteType">The Word WdPasteDataType to paste as.</param>
		/// <param name="primary">True for the primary (results) shape, False for the secondary (data) shape.</param>
		/// <param name="isGraph">True if it is a graph, False for a grid or pivot.</param>
		/// <param name="guid">Guid used for error messages.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool Paste(Excel.Workbook workbook, DisplaySettings displaySettings, ref PresentationWord presentWord, object linkToSource, object wordPasteType, bool primary, bool isGraph, string guid)
		{
			object missing = System.Reflection.Missing.Value;
			object placement = Word.WdOLEPlacement.wdFloatOverText;
			object displayAsIcon = false;

			try
			{
				_app.Selection.PasteSpecial(ref missing, ref linkToSource, ref placement, ref displayAsIcon, ref wordPasteType, ref missing, ref missing);

				// The pasted shape is the one selected after the paste.
				Word.Shape pastedShape = FindShape(_app.Selection.ShapeRange.Name);
				if (pastedShape == null)
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Paste", guid, "Failed to find the pasted shape");
					return false;
				}

				if (primary)
				{
					presentWord.ResultsShape = pastedShape;
					if (_refresh)
					{
						pastedShape.Top = presentWord.PrimaryTop;
						pastedShape.Left = presentWord.PrimaryLeft;
					}
				}
				else
				{
					presentWord.SecondaryResultsShape = pastedShape;
					if (_refresh)
					{
						pastedShape.Top = presentWord.SecondaryTop;
						pastedShape.Left = presentWord.SecondaryLeft;
					}
				}

				SetObjectHeightWidth(displaySettings, presentWord, primary, isGraph, guid);
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.Paste", guid, "Failed to paste into Word: " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// Keeps the formatting of a shape about to be replaced (SetShapeInfo puts it on the new
		/// one), selects its anchor so the new shape lands in the same paragraph, and deletes it. A
		/// missing shape is skipped.
		/// </summary>
		/// <param name="shape">The shape to replace, or null.</param>
		/// <param name="guid">Guid used for error messages.</param>
		private void RemoveShape(Word.Shape shape, string guid)
		{
			if (shape != null)
			{
				GetShapeInfo(shape, guid);
				shape.Anchor.Select();
				shape.Delete();
			}
		}

		/// <summary>
		/// Shows a graph report: the report's chart image, or the grid rendered as an Excel chart in
		/// the hidden workbook and pasted as the primary shape. For grid-with-chart results the grid
		/// is pasted beside it as the secondary shape.
		/// </summary>
		/// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
		/// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
		/// <param name="presentWord">Presentation information.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, PresentationWord presentWord)
		{
			string guid = grid.ReportLoc.ReportInstance.Guid;
			EnumPasteType pasteType = displaySettings.WordDisplaySettings.PasteType;
			float widthPoints, heightPoints;

			try
			{
				if (displaySettings.ChartAsImage)
				{
					if (_refresh)
					{
						RemoveShape(FindShape(presentWord.ResultsShapeName), guid);
					}
					if (!SetUpImage(displaySettings, grid, presentWord, guid))
					{
						return false;
					}
					presentWord.ResultsShapeName = presentWord.ResultsShape.Name;
					return true;
				}

				if (grid.GridInformation.GetType() != typeof(EVRELORChartXMLHelper))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowChart", guid, "Failed to cast gridInformation to EVRELORChartXMLHelper");
					return false;
				}
				EVRELORChartXMLHelper helper = (EVRELORChartXMLHelper)grid.GridInformation;

				RenderExcelGridToExcelChart chartRender = new RenderExcelGridToExcelChart();
				// The chart of the reused workbook is refreshed only for an OLE refresh; a picture
				// is always drawn from a new chart.
				chartRender.Refresh = _refresh && pasteType == EnumPasteType.PASTE_OLE_OBJECT;
				chartRender.Embedded = true;
				chartRender.SheetName = presentWord.PresentationExcel.DisplaySheetName;
				chartRender.CellName = presentWord.PresentationExcel.DisplayCellName;
				chartRender.DataSheetName = presentWord.PresentationExcel.DataSheetName;
				chartRender.DataCellName = presentWord.PresentationExcel.DataCellName;
				chartRender.ChartName = presentWord.PresentationExcel.ChartName;
				chartRender.DisplaySettings = grid.DisplaySettings;

				if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}

				// Rendering is tried a second time only when the stock chart format was wrong.
				if (!chartRender.Render(grid) && (!helper.Chart.WrongStockFormat || !chartRender.Render(grid)))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowChart", guid, "Failed to render grid to chart");
					return false;
				}

				string pageInfo = displaySettings.PageHeadersOn ? grid.PageInfo() : String.Empty;
				if (displaySettings.ReportDetailsOn)
				{
					if (!displaySettings.ReportDetailsInComments || pasteType == EnumPasteType.PASTE_OLE_OBJECT)
					{
						RenderDetailsToGrid details = new RenderDetailsToGrid();
						details.InputReportingElement = grid.ReportLoc;
						details.InputXMLFile = grid.LastXMLFile;
						details.Workbook = grid.Workbook;
						string info = details.RenderToText(displaySettings.ReportDetailLayout, _currentBlock);
						chartRender.AddText(pageInfo.Length > 0 ? info + "\n" + pageInfo : info, String.Empty);
					}
				}
				else if (pageInfo.Length > 0)
				{
					chartRender.AddText(pageInfo, String.Empty);
				}
				presentWord.PresentationExcel.ChartName = chartRender.ChartName;

				if (!PlaceChartToClipboard(chartRender, pasteType, guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowChart", guid, "Failed to copy chart to clipboard");
					return false;
				}
				if (!_refresh || displaySettings.WordDisplaySettings.GraphRefreshUsingPersistedSize)
				{
					presentWord.PrimaryWidth = widthPoints;
					presentWord.PrimaryHeight = heightPoints;
				}
				if (_refresh)
				{
					RemoveShape(FindShape(presentWord.ResultsShapeName), guid);
				}
				if (!Paste(grid.Workbook, displaySettings, ref presentWord, false, WordChartPasteType(pasteType), true, true, guid))
				{
					return false;
				}

				if (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
				{
					grid.GetDisplayableLimitsForExcel(ref _numberOfDisplayableRows, ref _numberOfDisplayableColumns);
					if (!PlaceGridToClipboard(grid, pasteType, guid, out widthPoints, out heightPoints))
					{
						Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowChart", guid, "Failed to copy grid to clipboard");
						return false;
					}
					if (!_refresh || displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
					{
						presentWord.SecondaryWidth = widthPoints;
						presentWord.SecondaryHeight = heightPoints;
					}
					if (_refresh)
					{
						RemoveShape(FindShape(presentWord.SecondaryShapeName), guid);
					}
					if (!Paste(grid.Workbook, displaySettings, ref presentWord, false, WordGridPasteType(pasteType), false, false, guid))
					{
						return false;
					}
					// On first display the grid goes 20 points right of the chart, at its top.
					if (!_refresh)
					{
						presentWord.SecondaryTop = presentWord.SecondaryResultsShape.Top = presentWord.PrimaryTop;
						presentWord.SecondaryLeft = presentWord.SecondaryResultsShape.Left = presentWord.PrimaryLeft + presentWord.PrimaryWidth + 20;
					}
					if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
					{
						AdjustValues(presentWord, false, grid, 0);
					}
				}

				presentWord.AreaOfPresentation.Rows = grid.TotalRows;
				presentWord.AreaOfPresentation.Columns = grid.TotalColumns;
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowChart", guid, "Failed to show chart: " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// Builds a pivot table with its PivotChart from the grid in the hidden workbook and pastes
		/// the chart as the primary shape. As in PowerPoint, a PivotChart is sized by the grid
		/// (non-graph) settings.
		/// </summary>
		/// <param name="grid">Class holding the information for the EVRELOR grid to display and its location.</param>
		/// <param name="displaySettings">Class holding presentation settings for the EVRELOR grid.</param>
		/// <param name="reportLayout">The layout for the report element being rendered.</param>
		/// <param name="presentWord">Presentation information.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowPivotChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportLayout, PresentationWord presentWord)
		{
			string guid = grid.ReportLoc.ReportInstance.Guid;
			EnumPasteType pasteType = displaySettings.WordDisplaySettings.PasteType;
			float widthPoints, heightPoints;

			try
			{
				RenderExcelGridToPivot pivot = new RenderExcelGridToPivot();
				pivot.Embedded = true;
				if (_refresh)
				{
					pivot.Refresh = true;
					pivot.PivotTableName = presentWord.PresentationExcel.PivotTableName;
					pivot.PivotChartName = presentWord.PresentationExcel.ChartName;
				}
				pivot.SheetNameForTable = presentWord.PresentationExcel.DataSheetName;
				pivot.CellNameForTable = presentWord.PresentationExcel.DataCellName;
				pivot.SheetNameForChart = presentWord.PresentationExcel.DisplaySheetName;
				pivot.CellNameForChart = presentWord.PresentationExcel.DisplayCellName;
				pivot.UniqueValueIdentifier = DateTime.Now.ToString("MMddyy_HHmmss");
				pivot.ReportLayout = reportLayout;

				if (grid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}
				if (!pivot.Render(grid, displaySettings.PresentAs))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotChart", guid, "Failed to render grid as PivotChart");
					return false;
				}

				if (displaySettings.ReportDetailsOn &&
					(!displaySettings.ReportDetailsInComments || pasteType == EnumPasteType.PASTE_OLE_OBJECT))
				{
					RenderDetailsToGrid details = new RenderDetailsToGrid();
					details.InputReportingElement = grid.ReportLoc;
					details.InputXMLFile = grid.LastXMLFile;
					details.Workbook = grid.Workbook;
					pivot.AddText(details.RenderToText(displaySettings.ReportDetailLayout, _currentBlock), String.Empty);
				}
				presentWord.PresentationExcel.ChartName = pivot.PivotChartName;
				presentWord.PresentationExcel.PivotTableName = pivot.PivotTableName;

				if (!PlacePivotChartToClipboard(pivot, pasteType, guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotChart", guid, "Failed to copy PivotChart to clipboard");
					return false;
				}
				if (!_refresh || displaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
				{
					presentWord.PrimaryWidth = widthPoints;
					presentWord.PrimaryHeight = heightPoints;
				}
				if (_refresh)
				{
					RemoveShape(FindShape(presentWord.ResultsShapeName), guid);
				}
				if (!Paste(grid.Workbook, displaySettings, ref presentWord, false, WordChartPasteType(pasteType), true, false, guid))
				{
					return false;
				}

				presentWord.AreaOfPresentation.Rows = pivot.TotalRowsOfPivotTable;
				presentWord.AreaOfPresentation.Columns = pivot.TotalColumnsOfPivotTable;
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotChart", guid, "Failed to show PivotChart: " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// PivotChart from CSV or ADO data: the same steps as ShowPivotTable with the pivot's chart
		/// copied in place of its table.
		/// </summary>
		/// <param name="pivot">PivotTable helper holding the chart.</param>
		/// <param name="reportLoc">Report Location object from EVRELOR.</param>
		/// <param name="presentWord">Presentation information.</param>
		/// <returns>True if method succeeds, False if it fails and logs the error.</returns>
		private bool ShowPivotChart(RenderCSVADOToPivot pivot, ReportLocation reportLoc, PresentationWord presentWord)
		{
			string guid = reportLoc.ReportInstance.Guid;
			float widthPoints, heightPoints;

			try
			{
				if (!CheckLimits(reportLoc, Kernel.ConfigOptions.WordResultRowLimit, Kernel.ConfigOptions.WordResultColumnLimit))
				{
					return false;
				}
				if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
				{
					return true;
				}
				if (reportLoc.DisplaySettings.ReportDetailsOn &&
					(!reportLoc.DisplaySettings.ReportDetailsInComments || reportLoc.DisplaySettings.WordDisplaySettings.PasteType == EnumPasteType.PASTE_OLE_OBJECT))
				{
					WriteDetails(reportLoc, pivot);
				}

				EnumPasteType pasteType = reportLoc.DisplaySettings.WordDisplaySettings.PasteType;
				if (!PlacePivotChartToClipboard(pivot, pasteType, guid, out widthPoints, out heightPoints))
				{
					Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotChart", guid, "Failed to copy PivotChart to clipboard");
					return false;
				}
				if (!_refresh || reportLoc.DisplaySettings.WordDisplaySettings.NonGraphRefreshUsingPersistedSize)
				{
					presentWord.PrimaryWidth = widthPoints;
					presentWord.PrimaryHeight = heightPoints;
				}
				if (_refresh)
				{
					RemoveShape(FindShape(presentWord.ResultsShapeName), guid);
				}
				if (!Paste(pivot.Workbook, reportLoc.DisplaySettings, ref presentWord, false, WordChartPasteType(pasteType), true, false, guid))
				{
					return false;
				}

				presentWord.AreaOfPresentation.Rows = pivot.TotalRowsOfPivotTable;
				presentWord.AreaOfPresentation.Columns = pivot.TotalColumnsOfPivotTable;
				if (pasteType == EnumPasteType.PASTE_OLE_OBJECT)
				{
					Utils.CloseWorkbook(pivot.Workbook);
				}
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_DISPLAY, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.ShowPivotChart", guid, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Opens the workbook embedded in the primary or secondary shape. Only an OLE paste holds a
		/// workbook, so pictures and bitmaps return false.
		/// </summary>
		/// <param name="presentWord">Presentation information naming the shapes.</param>
		/// <param name="primaryShape">True for the primary shape, False for the secondary shape.</param>
		/// <param name="guid">Guid used for error messages.</param>
		/// <param name="updatePlacement">True to keep the shape found in presentWord, for a refresh that replaces it.</param>
		/// <param name="displaySettings">Display settings of the report, for its paste type.</param>
		/// <param name="workbook">Receives the embedded workbook, or null.</param>
		/// <returns>True if the workbook was opened, False otherwise.</returns>
		internal bool RetrieveWorkbook(PresentationWord presentWord, bool primaryShape, string guid, bool updatePlacement, DisplaySettings displaySettings, ref Excel.Workbook workbook)
		{
			workbook = null;
			if (displaySettings.WordDisplaySettings.PasteType != EnumPasteType.PASTE_OLE_OBJECT)
			{
				return false;
			}

			Word.Shape shape = FindShape(primaryShape ? presentWord.ResultsShapeName : presentWord.SecondaryShapeName);
			if (shape == null || shape.Type != Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject)
			{
				return false;
			}

			try
			{
				object selected = true;
				shape.Select(ref selected);
				shape.OLEFormat.Activate();
				workbook = (Excel.Workbook)shape.OLEFormat.Object;

				if (updatePlacement)
				{
					if (primaryShape)
					{
						presentWord.ResultsShape = shape;
					}
					else
					{
						presentWord.SecondaryResultsShape = shape;
					}
				}
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry(EnumLoggerCategory.LOGGER_CATEGORY_OFFICE, EnumLoggerLevel.LOGGER_LEVEL_ERROR, "OfficeAdapters.AdapterDisplay.DisplayWord.RetrieveWorkbook", guid, e.Message);
				workbook = null;
				return false;
			}
			return true;
		}
	}
}
