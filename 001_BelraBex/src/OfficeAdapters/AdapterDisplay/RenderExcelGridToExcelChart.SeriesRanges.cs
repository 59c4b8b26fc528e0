using System;
using System.Linq;
using BelraBex.DataHelpers;
using Excel = Microsoft.Office.Interop.Excel;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Handles rendering a Grid data to an Excel Chart
    /// </summary>
    internal partial class RenderExcelGridToExcelChart : OfficeAdapters.AdapterDisplay.Render
    {
        /// <summary>
        /// Generates a specific value that can be either Categories, Serie and Values
        /// </summary>
        private string GenerateSeriesValue(string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated, out Excel.Range returnRange)
        {
            object c = System.Type.Missing;
            string sVal = string.Empty;
            Excel.Range newRange = null;
            Excel.Range copyRange = null;
            returnRange = null;
            string s = "=";
            int i;
            string sTempName = sheetName;
            var wks = (Excel.Worksheet)_workbook.Worksheets[sheetName];
            Excel.Range r = (Excel.Range)wks.Range[cell, _missing];

                // Incoming row and column indexes are 1-based and relative to the anchor cell, so
                // they are shifted here into absolute sheet coordinates. For example, an anchor at
                // C5 (row 5, column 3) with startRow 2 gives absolute row 6.
                startRow = startRow + r.Row - 1;
                endRow = endRow + r.Row - 1;
                startColumn = startColumn + r.Column - 1;
                endColumn = endColumn + r.Column - 1;
                int cTemp = (endColumn - startColumn) + 1;
                int rTemp = (endRow - startRow) + 1;
                // Heights and widths are clamped to at least 1, because Resize rejects zero or
                // negative sizes when end precedes start.
                if (rTemp < 1)
                    rTemp = 1;
                if (cTemp < 1)
                    cTemp = 1;
#region Subtotal

                #region SubtotalRowMode
                

                // Subtotal rows are removed only when plotting by columns, subtotals are hidden,
                // some subtotal rows exist and the caller marks this range as subtotal-related.
                // Otherwise the grid range is referenced directly.
                if (_chartInfo.Chart.PlotBy == Excel.XlRowCol.xlColumns && !_chartInfo.Chart.DisplaySubtotal && _chartInfo.Chart.SubtotalRows != null && _chartInfo.Chart.SubtotalRows.Count > 0 && subtotalRelated != false)
                {
                    int j = 0;
                    if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        // For grid-and-chart output, the copies go to a separate helper sheet that
                        // is created once and reused on later calls. A new name is derived from
                        // the source sheet name.
                        if (_tempSheet == null)
                        {
                            sTempName = Utils.DetermineNewSheetName(_workbook, "d" + sheetName);
                            _tempSheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook, sTempName);
                        }
                        Excel.Range tempRange = (Excel.Range)_tempSheet.Range["A2", c];
                        copyRange = (Excel.Range)tempRange.Offset[0, startColumn - 1];
                        sTempName = _tempSheet.Name;
                    }
                    else
                    {
                        _tempSheet = wks;
                        // Otherwise the copies go onto the source sheet, two rows below the grid's
                        // last row, so they do not overwrite grid data.
                        copyRange = (Excel.Range)r.Offset[_grid.TotalRows + 2, startColumn - 1];

                    }
                    Excel.Range ntemp = (Excel.Range)copyRange.Resize[rTemp, cTemp];
                    ntemp.MergeCells = false;
                    for (i = startRow; i <= endRow;)
                    {
                        // SubtotalRows holds anchor-relative 1-based row numbers, so each absolute
                        // row i is converted back before the lookup. This loop skips a leading run
                        // of subtotal rows.
                        while (_chartInfo.Chart.SubtotalRows.Contains(i - r.Row + 1))
                        {
                            i += 1;
                            if (i > endRow) break;
                        }

                        if (i <= endRow)
                        {
                            Excel.Range cell1 = (Excel.Range)wks.Cells[i, startColumn];
                            startRow = i;
                            // Extends the block over consecutive detail rows up to the next
                            // subtotal row or past endRow. The block is then copied as a single
                            // range instead of row by row.
                            while (!_chartInfo.Chart.SubtotalRows.Contains(i - r.Row + 1))
                            {
                                i++;
                                if (i > endRow) break;
                            }
                            // At this point i is the first row after the detail block, so the
                            // difference is the block height. For example, detail rows 6 to 8
                            // followed by a subtotal at row 9 give 9 - 6 = 3.
                            rTemp = i - startRow;
                            if (rTemp == 0)
                                rTemp = 1;
                            // The number format is captured once, on the first call (_cntr starts
                            // the count), and only for grid-and-chart output. It is kept so later
                            // formatting can match the source cells.
                            if (_cntr == 1 && _numberFormat == null)
                            {
                                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                                    _numberFormat = cell1.NumberFormat.ToString();
                            }
                            newRange = (Excel.Range)cell1.Resize[rTemp, cTemp];
                            newRange.Copy(c);
                            // Blocks are pasted one below another, so with the subtotal rows
                            // removed the detail cells form one contiguous range starting at
                            // copyRange.
                            Excel.Range ptr = (Excel.Range)copyRange.Offset[j, 0];

                            // The sheet is activated and the target cell selected because
                            // Worksheet.Paste pastes at the current selection of the active sheet.
                            _tempSheet.Activate();
                            ptr.Select();
                            _tempSheet.Paste(c, true);
                            j = j + rTemp;


                            // Steps over the subtotal rows that end this block, so the next pass
                            // starts on a detail row or leaves the loop.
                            while (_chartInfo.Chart.SubtotalRows.Contains(i - r.Row + 1))
                            {
                                i++;
                                if (i > endRow)
                                    break;

                            }
                        }
                    }
                    // If every row was a subtotal, nothing was copied. A height of 1 keeps Resize
                    // valid and still yields an address.
                    if (j == 0)
                        j = 1;
                    Excel.Range rt = (Excel.Range)copyRange.Resize[j, cTemp];
                        // The reference is built in R1C1 style with the sheet name quoted, so
                        // names with spaces still parse. It points at the helper copy, not at the
                        // source grid.
                        s = "=(";
                        sVal = rt.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1, Type.Missing, Type.Missing);
                        s += "'" + sTempName + "'";
                        s += "!";
                        s += sVal + ")";
                        returnRange = rt;
                        // The helper range is merged through MergeCopiedCells, while the target
                        // area was unmerged before pasting. That unmerge matters because merged
                        // cells in the target can block a paste of a different shape.
                        MergeCopiedCells(rt);
                }
                #endregion
                #region subtotalColumnMode

                else if (_chartInfo.Chart.PlotBy == Excel.XlRowCol.xlRows && !_chartInfo.Chart.DisplaySubtotal && _chartInfo.Chart.SubtotalColumns != null && _chartInfo.Chart.SubtotalColumns.Count > 0 && subtotalRelated != false)
                {
                    int j = 0;
                    if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        if (_tempSheet == null)
                        {
                            sTempName = Utils.DetermineNewSheetName(_workbook, "d" + sheetName);
                            _tempSheet = ExcelHelpers.ExcelWorkbookCalls.AddWorksheet(_workbook, sTempName);
                        }
                        Excel.Range tempRange = (Excel.Range)_tempSheet.Range["A2", c];
                        copyRange = (Excel.Range)tempRange.Offset[startRow, startColumn - 1];
                        sTempName = _tempSheet.Name;
                    }
                    else
                    {
                        _tempSheet = wks;
                        //Bubble charts use an additional block of rows, so the copied cells are placed further down
                        //to land in the correct place.
                        if (_chart.ChartType != Excel.XlChartType.xlBubble)
                        {
                            copyRange = (Excel.Range)r.Offset[_grid.TotalRows + startRow, startColumn - 1];
                        }
                        else
                        {
                            copyRange = (Excel.Range)r.Offset[(2 * _grid.TotalRows) + startRow, startColumn - 1];
                        }
                    }

                    Excel.Range ntemp = (Excel.Range)copyRange.Resize[rTemp, cTemp];
                    ntemp.MergeCells = false;
                    for (i = startColumn; i <= endColumn;)
                    {
                        // The column-mode branch mirrors the row-mode one: SubtotalColumns holds
                        // anchor-relative column numbers, and each run of detail columns is copied
                        // as one block.
                        while (_chartInfo.Chart.SubtotalColumns.Contains(i - r.Column + 1))
                        {
                            i += 1;
                            if (i > endColumn) break;
                        }

                        if (i <= endColumn)
                        {
                            Excel.Range cell1 = (Excel.Range)wks.Cells[startRow, i];
                            startColumn = i;
                            while (!_chartInfo.Chart.SubtotalColumns.Contains(i - r.Column + 1))
                            {
                                i++;
                                if (i > endColumn) break;
                            }
                            // At this point i is the first column after the detail block, so the
                            // difference is the block width. A width of 0 is raised to 1 so Resize
                            // stays valid.
                            cTemp = i - startColumn;
                            if (cTemp == 0)
                                cTemp = 1;
                            if (_cntr == 1 && _numberFormat == null)
                            {
                                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                                    _numberFormat = cell1.NumberFormat.ToString();
                            }
                            newRange = (Excel.Range)cell1.Resize[rTemp, cTemp];
                            newRange.Copy(c);
                            Excel.Range ptr = (Excel.Range)copyRange.Offset[0, j];
                            _tempSheet.Activate();
                            ptr.Select();
                            _tempSheet.Paste(c, true);
                            j = j + cTemp;

                            while (_chartInfo.Chart.SubtotalColumns.Contains(i - r.Column + 1))
                            {
                                i++;
                                if (i > endColumn)
                                    break;

                            }
                        }
                    }
                    Excel.Range rt = (Excel.Range)copyRange.Resize[rTemp, j == 0 ? 1 : j];
                    s = "=(";
                    sVal = rt.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1, Type.Missing, Type.Missing);
                    s += "'" + sTempName + "'";
                    s += "!";
                    s += sVal + ")";
                    returnRange = rt;
                    MergeCopiedCells(rt);
                }

                #endregion
#endregion
                else
                {
                    newRange = (Excel.Range)wks.Cells[startRow, startColumn];
                    newRange = (Excel.Range)newRange.Resize[rTemp, cTemp];

                    sVal = newRange.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1, Type.Missing, Type.Missing);
                    returnRange = newRange;
                    // Without subtotal filtering, the formula points straight at the source cells,
                    // for example "='Data'!R6C3:R8C5".
                    s += "'" + sheetName + "'" + "!" + sVal;
                }

            // Every call advances _cntr. This is what limits the number-format capture to the
            // first generated range.
            Logger.WriteLogEntry("Display", "Debug", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.GenerateSeriesValue", _grid.ReportLoc.ReportInstance.Guid, "Series range defined as: " + s);
            _cntr++;
            return s;
        }
        /// <summary>
        /// Defines the X Values for the series
        /// </summary>
        internal void SetSeriesXValues(Excel.Series series, string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated)
        {
            try
            {
                Excel.Range newRange = null;
                string sVal = GenerateSeriesValue(sheetName, cell, startRow, startColumn, endRow, endColumn, subtotalRelated, out newRange);
                // XValues is assigned the Range object itself, and the formula string goes unused.
                // Any exception is logged and not rethrown, so one bad series does not stop the
                // rest of the chart.
                series.XValues = newRange;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesXValues", _grid.ReportLoc.ReportInstance.Guid, exc.Message);
            }
        }
        /// <summary>
        /// Sets Series Value
        /// </summary>
        internal void SetSeriesValues(Excel.Series series, string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated)
        {
            try
            {
                Excel.Range newRange = null;
                string sVal = GenerateSeriesValue(sheetName, cell, startRow, startColumn, endRow, endColumn, subtotalRelated, out newRange);
                series.Values = newRange;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesValues", _grid.ReportLoc.ReportInstance.Guid, exc.Message);
            }
        }
        /// <summary>
        /// Sets Chart Series Name
        /// </summary>
        internal void SetSeriesName(Excel.Series series, string sheetName, string cell, int startRow, int startColumn, int endRow, int endColumn, bool subtotalRelated)
        {
            try
            {
                Excel.Range newRange = null;
                series.Name = GenerateSeriesValue(sheetName, cell, startRow, startColumn, endRow, endColumn, subtotalRelated, out newRange);
                if (newRange != null)
                {
                    try
                    {
                        Excel.Range test = (Excel.Range)newRange[1, 1];
                        // A series name taken from an empty cell is filled with a single space.
                        // Errors from this step are swallowed, because the name has already been
                        // assigned.
                        if (test.Value2 == null || test.Value2.ToString().Length == 0)
                        {
                            test.Value2 = " ";
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.SetSeriesName", _grid.ReportLoc.ReportInstance.Guid, exc.Message);
            }
        }


    }
}
