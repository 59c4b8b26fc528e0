/*
 * Reshapes chart source data on the worksheet and sets axis formatting. TransferDataForBubbleByRow
 * reads a range into an array and spreads each merged cell's value over its span. It then writes
 * the data back with every triple of columns split into three column groups for a bubble chart.
 * MergeCopiedCells follows each copied cell's formula back to its source. Where that source is
 * merged, it writes the value once over a block shrunk by the subtotal rows and columns the merge
 * covers, which are the lists PrepareSubtotalRowsColumns fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
	internal partial class RenderExcelGridToExcelChart : Render
	{
		private void TransferDataForBubbleByRow(Microsoft.Office.Interop.Excel.Range rangeOfData)
		{
			try
			{
				int rowCount = rangeOfData.Rows.Count;
				int columnCount = rangeOfData.Columns.Count;
				object[,] cellValues = new object[rowCount, columnCount];
				object[,] reorderedValues = new object[rowCount, columnCount];
				this._originalValues = new object[this._grid.TotalRows, columnCount];
				// Columns are taken three at a time, one triple per series; integer division drops
				// any leftover columns from the count.
				this._columnSeriesCount = columnCount / 3;
				int targetColumn = 0;
				for (int i = 0; i < rowCount; i++)
				{
					for (int j = 0; j < columnCount; j++)
					{
						Microsoft.Office.Interop.Excel.Range range = rangeOfData[i + 1, j + 1];
						// A cell already filled from an earlier merge's span keeps that value and
						// is not read again.
						if (cellValues[i, j] == null)
						{
							cellValues[i, j] = range.Value2;
							if (range.MergeArea != null)
							{
								// Copies the merge's value along the rest of its top row and then
								// down its left column. Each walk stops at the array edge or at a
								// cell that already has a value.
								for (int k = 1; k < range.MergeArea.Columns.Count; k++)
								{
									if (j + k >= columnCount)
									{
										break;
									}
									if (cellValues[i, j + k] != null)
									{
										break;
									}
									cellValues[i, j + k] = range.Value2;
								}
								for (int l = 1; l < range.MergeArea.Rows.Count; l++)
								{
									if (i + l >= rowCount)
									{
										break;
									}
									if (cellValues[i + l, j] != null)
									{
										break;
									}
									cellValues[i + l, j] = range.Value2;
								}
							}
						}
						if (i >= this._grid.TotalRows)
						{
							this._originalValues[i - this._chartInfo.TotalRows, j] = range.Value2;
						}
					}
				}
				// Cells are unmerged only when there are at least two triples, and only before the
				// reordered array is written back.
				if (this._columnSeriesCount > 1)
				{
					rangeOfData.MergeCells = false;
				}
				for (int m = 0; m < rowCount; m++)
				{
					for (int n = 0; n < columnCount; n++)
					{
						if (m >= this._grid.TotalRows)
						{
							// Rows past the grid's TotalRows are written as the constant 1 rather
							// than reordered.
							reorderedValues[m, n] = 1;
						}
						else
						{
							// Sends the first member of each triple to the first S columns, the
							// second to the next S, and the third to the last S. For example, with
							// six columns (S = 2), source columns 0..5 land in 0, 2, 4, 1, 3, 5.
							int columnNumber = n + 1;
							int tripleIndex = columnNumber / 3;
							int memberOfTriple = columnNumber % 3;
							if (memberOfTriple == 1)
							{
								targetColumn = tripleIndex;
							}
							else if (memberOfTriple == 2)
							{
								targetColumn = tripleIndex + this._columnSeriesCount;
							}
							else
							{
								targetColumn = tripleIndex + this._columnSeriesCount * 2 - 1;
							}
							reorderedValues[m, targetColumn] = cellValues[m, n];
						}
					}
				}
				// One array assignment replaces every cell of the range at once.
				rangeOfData.Value2 = reorderedValues;
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed. A failure after the unmerge leaves the range
				// unmerged with its old values.
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.TransferDataForBubbleByRow", this._grid.ReportLoc.ReportInstance.Guid, "Failed to move data for Bubble chart: " + ex.Message);
			}
		}

		/// <summary>
		/// For each copied cell whose source is merged, writes the merged value into the top-left
		/// cell of a block and blanks the rest of the block. Subtotal rows and columns are excluded
		/// from the block size.
		/// </summary>
		private void MergeCopiedCells(Microsoft.Office.Interop.Excel.Range copiedRange)
		{
			try
			{
				object missing = System.Reflection.Missing.Value;
				int cellRow = 0;
				int cellColumn = 0;
				int blockRows = 1;
				int blockColumns = 1;
				Microsoft.Office.Interop.Excel.Range originCell = copiedRange.Resize[1, 1];
				// Moving up one row lets Offset[j + 1, i] land on row j, column i of the copied
				// range.
				originCell = originCell.Offset[-1, 0];
				for (int i = 0; i < copiedRange.Columns.Count; i++)
				{
					for (int j = 0; j < copiedRange.Rows.Count; j++)
					{
						Microsoft.Office.Interop.Excel.Range copiedCell = originCell.Offset[j + 1, i];
						string formula = copiedCell.Formula;
						if (formula.Length != 0)
						{
							// Takes the address after the last '!' or, without a sheet name, drops
							// the leading character, so "=B4" gives "B4".
							int sheetSeparatorIndex = formula.LastIndexOf("!");
							string sourceAddress;
							if (sheetSeparatorIndex > -1)
							{
								sourceAddress = formula.Substring(sheetSeparatorIndex + 1);
							}
							else
							{
								sourceAddress = formula.Substring(1);
							}
							Microsoft.Office.Interop.Excel.Range sourceCell;
							// Grid chart presentations read the source from the worksheet itself
							// and measure subtotal positions from the grid anchor cell. Other
							// presentations read the temp sheet and keep both offsets at zero.
							if (this._displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || this._displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
							{
								sourceCell = this._worksheet.Range[sourceAddress, missing];
								Microsoft.Office.Interop.Excel.Range gridAnchorCell = this._worksheet.Range[this._grid.CellName, missing];
								cellRow = gridAnchorCell.Row - 1;
								cellColumn = gridAnchorCell.Column - 1;
							}
							else
							{
								sourceCell = this._tempSheet.Range[sourceAddress, missing];
							}
							int row = sourceCell.Row;
							int column = sourceCell.Column;
							if (sourceCell != null)
							{
								// Unmerged sources leave the copied cell as it is.
								if (!Convert.ToBoolean(sourceCell.MergeCells))
								{
									continue;
								}
								object mergedValues = sourceCell.MergeArea.Value2;
								// Element (1, 1) of the merge's value array is its top-left cell,
								// which holds the merged value.
								string mergedText = ((System.Array)mergedValues).GetValue(1, 1).ToString();
								copiedCell.Value2 = mergedText;
								int subtotalRowsInBlock = 0;
								int subtotalColumnsInBlock = 0;
								int rows = sourceCell.MergeArea.Rows.Count;
								int rowsAboveInMerge = row - sourceCell.MergeArea.Row;
								if (this._chartInfo.Chart.SubtotalRows != null)
								{
									// Checks only the merge rows below the source row. For
									// example, a merge over rows 5 to 8 with the source at row 6
									// checks rows 7 and 8 against the anchor-relative subtotal
									// list.
									for (int k = 1; k < rows - rowsAboveInMerge; k++)
									{
										int item = row + k;
										if (this._chartInfo.Chart.SubtotalRows.Contains(item - cellRow))
										{
											subtotalRowsInBlock++;
										}
									}
								}
								if (this._chartInfo.Chart.SubtotalColumns != null)
								{
									for (int l = 0; l < sourceCell.MergeArea.Columns.Count; l++)
									{
										if (this._chartInfo.Chart.SubtotalColumns.Contains(column + l - cellColumn))
										{
											subtotalColumnsInBlock++;
										}
									}
								}
								// Continuing that example, with row 8 a subtotal the block is 3 -
								// 1 = 2 rows tall.
								blockRows = rows - rowsAboveInMerge - subtotalRowsInBlock;
								blockColumns = sourceCell.MergeArea.Columns.Count - subtotalColumnsInBlock;
								object[,] blockValues = new object[blockRows, blockColumns];
								blockValues[0, 0] = copiedCell.Value2;
								for (int m = 0; m < blockRows; m++)
								{
									for (int n = 0; n < blockColumns; n++)
									{
										if (m != 0 || n != 0)
										{
											blockValues[m, n] = "";
										}
									}
								}
								Microsoft.Office.Interop.Excel.Range blockRange = copiedCell.Resize[blockRows, blockColumns];
								blockRange.Value2 = blockValues;
								// Skips the rows the block covers; the loop's own increment adds
								// the final step.
								j = j + blockRows - 1;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.MergeCopiedCells", this._grid.ReportLoc.ReportInstance.Guid, "Failed to the copied cells: " + ex.Message);
			}
		}

		/// <summary>
		/// Only these five pie types count; bar-of-pie and doughnut types return false.
		/// </summary>
		private bool IsPie(XlChartType chartType)
		{
			return chartType == XlChartType.xl3DPie || chartType == XlChartType.xlPie || chartType == XlChartType.xlPieExploded || chartType == XlChartType.xlPieOfPie || chartType == XlChartType.xl3DPieExploded;
		}

		/// <summary>
		/// Sets axis line and tick label visibility unconditionally. Gridlines and their formats
		/// change only when hasGridline is true, and a format is applied only when its gridline is
		/// shown and the format is not null.
		/// </summary>
		private void SetGridLine(Microsoft.Office.Interop.Excel.Axis axis, AxisGridLine gridlineObject, EVRELORLineFormat majorLineFormat, EVRELORLineFormat minorLineFormat, bool hasGridline)
		{
			int index = -1;
			if (gridlineObject.ShowAxisLine)
			{
				axis.Border.LineStyle = XlLineStyle.xlContinuous;
			}
			else
			{
				axis.Border.LineStyle = XlLineStyle.xlLineStyleNone;
			}
			if (gridlineObject.ShowAxisLabels)
			{
				axis.TickLabelPosition = XlTickLabelPosition.xlTickLabelPositionNextToAxis;
			}
			else
			{
				axis.TickLabelPosition = XlTickLabelPosition.xlTickLabelPositionNone;
			}
			if (hasGridline)
			{
				axis.HasMajorGridlines = gridlineObject.ShowAxisMajorGridline;
				axis.HasMinorGridlines = gridlineObject.ShowAxisMinorGridline;
				if (axis.HasMajorGridlines && majorLineFormat != null)
				{
					if (majorLineFormat.HasTransparentColor)
					{
						// A failure while hiding a transparent gridline is ignored, so the
						// remaining formatting still runs.
						try
						{
							axis.MajorGridlines.Border.LineStyle = XlLineStyle.xlLineStyleNone;
						}
						catch
						{
						}
					}
					else
					{
						// Without a palette match (-1), the colour is set directly; otherwise the
						// palette index is used.
						index = FindCustomColor(majorLineFormat.LineColor);
						if (index == -1)
						{
							axis.MajorGridlines.Border.Color = majorLineFormat.LineColor;
						}
						else
						{
							axis.MajorGridlines.Border.ColorIndex = index;
						}
						axis.MajorGridlines.Border.LineStyle = majorLineFormat.LineStyle;
						axis.MajorGridlines.Border.Weight = majorLineFormat.LineWeight;
					}
				}
				if (axis.HasMinorGridlines && minorLineFormat != null)
				{
					if (minorLineFormat.HasTransparentColor)
					{
						try
						{
							axis.MinorGridlines.Border.LineStyle = XlLineStyle.xlLineStyleNone;
						}
						catch
						{
						}
					}
					else
					{
						index = FindCustomColor(minorLineFormat.LineColor);
						if (index == -1)
						{
							axis.MinorGridlines.Border.Color = minorLineFormat.LineColor;
						}
						else
						{
							axis.MinorGridlines.Border.ColorIndex = index;
						}
						axis.MinorGridlines.Border.LineStyle = minorLineFormat.LineStyle;
						axis.MinorGridlines.Border.Weight = minorLineFormat.LineWeight;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the chart's subtotal row list from the grid, reusing the existing list when
		/// there is one. Subtotal columns are only sorted, not rebuilt.
		/// </summary>
		private void PrepareSubtotalRowsColumns()
		{
			if (this._chartInfo.Chart.SubtotalRows != null)
			{
				this._chartInfo.Chart.SubtotalRows.Clear();
			}
			else
			{
				this._chartInfo.Chart.SubtotalRows = new List<int>();
			}
			for (int i = 0; i < this._grid.SubtotalRows.Count; i++)
			{
				// Shifts grid subtotal rows down by the page-header rows, giving the sheet rows
				// that MergeCopiedCells tests with Contains.
				this._chartInfo.Chart.SubtotalRows.Add(this._grid.SubtotalRows[i] + this._grid.NumberOfRowsForPageHeader);
			}
			if (this._chartInfo.Chart.SubtotalRows != null && this._chartInfo.Chart.SubtotalRows.Count > 0)
			{
				this._chartInfo.Chart.SubtotalRows.Sort();
			}
			if (this._chartInfo.Chart.SubtotalColumns != null && this._chartInfo.Chart.SubtotalColumns.Count > 0)
			{
				this._chartInfo.Chart.SubtotalColumns.Sort();
			}
		}
	}
}
