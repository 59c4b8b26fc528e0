/*
 * Rebinds the series of an existing Excel bubble or scatter chart to ranges on the sheet named by
 * _dataSheetName and _dataCellName, so the chart follows the grid's current layout. Both methods
 * read the start row and column of the metrics and column-header areas from _chartInfo and walk
 * the chart's series in order. For each series they set X values, Y values and a name, either
 * through the shared status dialog's Invoke with the matching delegate or directly through
 * SetSeriesXValues, SetSeriesValues and SetSeriesName. The bubble path also sets bubble sizes, can
 * write _originalValues back to the sheet in row mode, and deletes series beyond _numberOfSeries.
 * Before most bindings SkipSubTotal is checked, and a result of -1 ends the method early with
 * success.
 */
using System;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using BelraBex;
using OfficeAdapters.AdapterDisplay;
using Microsoft.Office.Core;
using BelraBex.DataHelpers;
using MineVio;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// This class is used to keep the chart and data in sync.  Creates the excel chart object 
    /// as well as the actual local data.
    /// </summary>
	internal partial class RenderExcelGridToExcelChart : Render
    {
        #region Chart Helper Functions

        /// <summary>
        /// Changes a bubble chart series.
        /// </summary>
        /// <param name="plotBy">Rows or Columns</param>
        /// <returns>True/False</returns>
        private bool ChangeBubbleSeries(Excel.XlRowCol plotBy, Excel.Range dataStartRange)
        {
            // Any exception not caught by the inner handlers lands in the outer catch, which logs
            // it and returns false; every other exit returns true.
            try
            {
                // When the report has a status dialog, each series update is passed to its Invoke
                // with the matching delegate and the same arguments; when it is null the helper
                // method is called directly.
                ExecuteStatusDialog statusDlg = _grid.ReportLoc.ReportInstance.ExecuteStatusDialog;

                // Series items are addressed 1-based, so loop counter i maps to Item(i + 1).
                Excel.SeriesCollection seriesCollection = (Excel.SeriesCollection)_chart.SeriesCollection(_missing);
                int index = 0;
                // In column mode this is the width of one series' column group; for a bubble
                // series the group holds X, Y and size in that order.
                int numberOfColumnsInSeries = _chartInfo.Chart.NumberOfColumnsInSeries;
                // Column mode reads each value set down one column; row mode, in the else branch,
                // reads each series across one row.
                if (plotBy == Excel.XlRowCol.xlColumns)
                {
                    // Loops over _numberOfSeries rather than the chart's current count, so the
                    // chart must already hold at least that many series; extra ones are deleted
                    // after the loops.
                    for (int i = 0; i < _numberOfSeries; i++)
                    {
                        //X Values
                        index = i * (numberOfColumnsInSeries) + 1; //x value index

                        // A result of -1 ends the method here with true, which also skips the
                        // deletion of leftover series at the end.
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        // X values run down one column from the row after the metrics start to
                        // _grid.TotalRows. Example with 3 columns per series: series i=1 gets
                        // index 4, so its X column is StartColumnOf(METRICS) + 4.
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesXValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);
                        else
                            this.SetSeriesXValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);

                        // Moves to the next column of the group, which holds the Y values (index 5
                        // in the i=1 example).
                        index++;

                        // Checked again because the Y column may be the one SkipSubTotal rejects.
                        if (SkipSubTotal(index, i) == -1)
                            return true;


                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);
                        else
                            this.SetSeriesValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);

                        // Moves on to the bubble size column (index 6 in the i=1 example); the
                        // name binding below does not use index.
                        index++;
                        // Set Name
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesNameDelegate, this,
                                seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS) + 1,
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS),
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1,
                                false);
                        else
                            this.SetSeriesName(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                            _chartInfo.StartRowOf(BelraBex.DataHelpers.EnumLayoutType.COLUMNHEADERS) + 1,
                            _chartInfo.StartColumnOf(BelraBex.DataHelpers.EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1,
                            _chartInfo.StartRowOf(BelraBex.DataHelpers.EnumLayoutType.METRICS),
                            _chartInfo.StartColumnOf(BelraBex.DataHelpers.EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1,
                            false);

                        // The name range spans the column-header rows from
                        // StartRowOf(COLUMNHEADERS) + 1 down to StartRowOf(METRICS), in the first
                        // column of this series' group: COLUMNHEADERS start + 3*i + 1 with 3
                        // columns per series.
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        //Bubble size
                        try
                        {
                            Excel.Range valueDataRange = null;
                            // Bubble sizes are assigned on the series directly, never through the
                            // status dialog; the out range is not used afterwards.
                            seriesCollection.Item(i + 1).BubbleSizes = this.GenerateSeriesValue(_dataSheetName, _dataCellName,
                                    _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1,
                                    _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                    _grid.TotalRows,
                                    _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                    true,
                                    out valueDataRange);
                        }
                        catch (Exception e)
                        {
                            // A failed bubble size is logged and the loop continues with the next
                            // series, so the method can still return true.
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.ChangeBubbleSeries", _grid.ReportLoc.ReportInstance.Guid, "Failed to change bubble size: " + e.Message);
                        }
                    }
                }
                else //By Rows
                {
                    // In row mode each series takes exactly one sheet row, so index becomes i + 1
                    // and the name row is StartRowOf(METRICS) + i + 1.
                    numberOfColumnsInSeries = 1;

                    // The row is split into three equal blocks of _columnSeriesCount columns: X,
                    // then Y, then bubble size. Example with _columnSeriesCount = 4: X columns 1
                    // to 4, Y columns 5 to 8, sizes 9 to 12, all offset from
                    // StartColumnOf(METRICS).
                    for (int i = 0; i < _numberOfSeries; i++)
                    {
                        //X Values
                        index = i * (numberOfColumnsInSeries) + 1; //x value index

                        // Returning here leaves any later series unbound, skips the deletion pass
                        // and skips restoring _originalValues.
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        // X values are the first block of this series' row: columns
                        // StartColumnOf(METRICS) + 1 through StartColumnOf(METRICS) +
                        // _columnSeriesCount.
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesXValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + _columnSeriesCount, true);
                        else
                            this.SetSeriesXValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + _columnSeriesCount, true);


                        // Y Values
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        // Y values are the second block, from _columnSeriesCount + 1 to
                        // _columnSeriesCount * 2 past the metrics start column.
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + _columnSeriesCount + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + (_columnSeriesCount * 2), true);
                        else
                            this.SetSeriesValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + _columnSeriesCount + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + (_columnSeriesCount * 2), true);

                        // Set Name
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        // The name comes from the same row, from column 1 up to the metrics start
                        // column, so the cells to the left of the metrics form the series label.
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesNameDelegate, this,
                                seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                                1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS), false);
                        else
                            this.SetSeriesName(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                            _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                            1,
                            _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                            _chartInfo.StartColumnOf(EnumLayoutType.METRICS), false);

                        // Build the bubble size formula
                        try
                        {
                            Excel.Range valueDataRange = null;
                            // Sizes are the third block, from _columnSeriesCount * 2 + 1 to
                            // _columnSeriesCount * 3 past the metrics start column, on the same
                            // row as X and Y.
                            seriesCollection.Item(i + 1).BubbleSizes = this.GenerateSeriesValue(_dataSheetName, _dataCellName,
                                    _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                    _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + (_columnSeriesCount * 2) + 1,
                                    _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                    _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + (_columnSeriesCount * 3),
                                    true, out valueDataRange);
                        }
                        catch (Exception e)
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.ChangeBubbleSeries", _grid.ReportLoc.ReportInstance.Guid, "Failed to change bubble size: " + e.Message);
                        }
                    }

                    // The restore runs only in row mode, after all series are bound, and only when
                    // the caller passed a start range.
                    if (dataStartRange != null)
                    {
                        // Set the original values back in to the Excel range.
                        Excel.Range workRange = (Excel.Range)dataStartRange[(_grid.TotalRows + 1), 1];
                        // The block starts _grid.TotalRows + 1 rows into dataStartRange, counting
                        // the range indexer 1-based and relative to its top-left cell. It is sized
                        // _grid.TotalRows by three times _columnSeriesCount, matching the X, Y and
                        // size blocks, so _originalValues must have those dimensions.
                        Excel.Range range = workRange.get_Resize(_grid.TotalRows, _columnSeriesCount * 3);
                        // Value2 writes the whole array in one assignment.
                        range.Value2 = _originalValues;
                    }
                }

                // Delete any extra series that are left
                int totalNumberOfExistingSeries = seriesCollection.Count;
                // If the chart holds no more than _numberOfSeries series, this is zero or negative
                // and the loop below does nothing.
                int numberOfSeriesToDelete = totalNumberOfExistingSeries - _numberOfSeries;
                // Example: 7 existing series and _numberOfSeries = 5 give 2 passes.
                for (int deleteLoop = 0; deleteLoop < numberOfSeriesToDelete; deleteLoop++)
                {
                    try
                    {
                        // Always deletes the item just past the kept series, because each deletion
                        // shifts the later series down one place. A failed delete is logged and
                        // the same position is tried on the next pass.
                        seriesCollection.Item(_numberOfSeries + 1).Delete();
                    }
                    catch (Exception e)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.ChangeBubbleSeries", _grid.ReportLoc.ReportInstance.Guid, "Failed to delete bubble chart series: " + e.Message);
                    }
                }

                // Reached after both modes. In column mode nothing is restored to the sheet.
                return true;
            }
            catch (Exception e)
            {
                // Failure is reported through the return value only; the chart may be left partly
                // rebound.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.ChangeBubbleSeries", _grid.ReportLoc.ReportInstance.Guid, "Failed to change bubble chart series: " + e.Message);
                return false;
            }
		}
		
		/// <summary>
		/// Changes a scatter chart series.
		/// </summary>
		/// <param name="plotBy">Rows or Columns</param>
		/// <returns>True/False</returns>
		private bool ChangeScatterSeries(Excel.XlRowCol plotBy)
        {
            // Works like the bubble version but binds only X values, Y values and names. It has no
            // bubble sizes, no restore of original values and no deletion pass.
            try
            {
                ExecuteStatusDialog statusDlg = _grid.ReportLoc.ReportInstance.ExecuteStatusDialog;

                Excel.SeriesCollection seriesCollection = (Excel.SeriesCollection)_chart.SeriesCollection(_missing);
                int index = 0;
                int numberOfColumnsInSeries = _chartInfo.Chart.NumberOfColumnsInSeries;
                if (plotBy == Excel.XlRowCol.xlColumns)
                {
                    // Iterates over the chart's own series count, so every existing series is
                    // rebound and the count is never changed here.
                    for (int i = 0; i < seriesCollection.Count; i++)
                    {
                        //X Values
                        index = i * (numberOfColumnsInSeries) + 1; //x value index

                        // An early return of true leaves the remaining series with their previous
                        // bindings.
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesXValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);
                        else
                            this.SetSeriesXValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);

                        index++;

                        // The Y column is index + 1; with 2 columns per series, series i=1 uses
                        // column 3 for X and column 4 for Y.
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);
                        else
                            this.SetSeriesValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalRows, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + index, true);

                        // Set Name
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesNameDelegate, this,
                                seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS) + 1,
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS),
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1, false);
                        else
                            this.SetSeriesName(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.COLUMNHEADERS) + 1,
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS),
                                _chartInfo.StartColumnOf(EnumLayoutType.COLUMNHEADERS) + (numberOfColumnsInSeries * i) + 1, false);
                    }
                }
                else //By Rows
                {
                    // numberOfColumnsInSeries is not reset to 1 here, so each series spans that
                    // many rows. With 2, series i=0 reads X from metrics row 1 and Y from row 2,
                    // and series i=1 reads from rows 3 and 4.
                    for (int i = 0; i < seriesCollection.Count; i++)
                    {
                        //X Values
                        index = i * (numberOfColumnsInSeries) + 1; //x value index

                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        // X values run across the row from the column after the metrics start to
                        // _grid.TotalColumns.
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesXValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalColumns, true);
                        else
                            this.SetSeriesXValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalColumns, true);

                        // The next row of the series' block holds its Y values.
                        index++;

                        // Y Values
                        if (SkipSubTotal(index, i) == -1)
                            return true;

                        // Y values use the same column span as the X values, one row lower.
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesValuesDelegate, this, seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalColumns, true);
                        else
                            this.SetSeriesValues(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + index,
                                _grid.TotalColumns, true);

                        // Set Name
                        if (statusDlg != null)
                            statusDlg.Invoke(statusDlg.ExcelSetSeriesNameDelegate, this,
                                seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                                1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS), false);
                        else
                            this.SetSeriesName(seriesCollection.Item(i + 1), _dataSheetName, _dataCellName,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                                1,
                                _chartInfo.StartRowOf(EnumLayoutType.METRICS) + (numberOfColumnsInSeries * i) + 1,
                                _chartInfo.StartColumnOf(EnumLayoutType.METRICS), false);
                    }
                }

                // Returns true even when some series were skipped through the early exits above.
                return true;
            }
            catch (Exception e)
            {
	            
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.ChangeScatterSeries", _grid.ReportLoc.ReportInstance.Guid, "Failed to refresh scatter chart series: " + e.Message);
                // The caller gets false, and the error text names scatter series refresh.
                return false;
            }
		}

        #endregion
    }
}
