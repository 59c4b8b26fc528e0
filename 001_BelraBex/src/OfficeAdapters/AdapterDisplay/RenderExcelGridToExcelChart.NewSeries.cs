/*
 * Rebuilds a chart's series from the worksheet data range during rendering. SetNewSeries first
 * rejects an open-high-low-close stock chart that has fewer than four data columns or rows. On a
 * refresh that keeps the existing formatting, it records the current series and point colour
 * indexes into LegendColor. It then prepares subtotal rows and columns, works out the range of
 * metric labels and data on the data sheet, and passes control to the bubble, scatter or general
 * series routines, followed by AddSeries. In the general case the recorded colours are put back in
 * the order they were read, and a false return means the chart layout does not fit the data.
 */
using System;
using System.Collections.Generic;

using BelraBex.DataHelpers;
using BelraBex;

using Excel = Microsoft.Office.Interop.Excel;
namespace OfficeAdapters.AdapterDisplay
{
    partial class RenderExcelGridToExcelChart : Render
    {
        bool SetNewSeries()
        {
            Excel.SeriesCollection seriesCol = _chart.SeriesCollection(_missing);

            Excel.XlRowCol plotBy = _chartInfo.Chart.PlotBy;
            Excel.XlChartType type = _chartInfo.Chart.ChartType;
            // A stock OHLC series needs four values (open, high, low, close). The check counts
            // columns when series run down columns and rows otherwise, and a shortfall sets
            // WrongStockFormat and returns before the chart is changed.
            if (plotBy == Excel.XlRowCol.xlColumns)
            {
                if (type == Excel.XlChartType.xlStockOHLC && _chartInfo.TotalColumnsInData < 4) //Stock Chart is wrong
                {
                    _chartInfo.Chart.WrongStockFormat = true;
                    return false;
                }
            }
            else
            {
                if (type == Excel.XlChartType.xlStockOHLC && _chartInfo.TotalRowsInData < 4) //Stock Chart is wrong
                {
                    _chartInfo.Chart.WrongStockFormat = true;
                    return false;
                }
            }
            // Colours are recorded only on a refresh where the chart formats are not being
            // reapplied. The list is flat, holding each series colour followed by its points'
            // colours, so two series of three points give eight entries ordered
            // s1,p1,p2,p3,s2,p1,p2,p3. Any COM error while reading stops the capture silently.
            if (!_displaySettings.ApplyEVRELORChartFormats && _refresh)
            {
                try
                {
                    if (_chartInfo.Chart.LegendColor != null)
                    {
                        _chartInfo.Chart.LegendColor.Clear();
                    }
                    else
                    {
                        _chartInfo.Chart.LegendColor = new List<int>();
                    }
                    for (int i = 0; i < seriesCol.Count; i++)
                    {
                        // Excel collections are 1-based, hence i + 1 here and j + 1 for points.
                        Excel.Series s = seriesCol.Item(i + 1);
                        _chartInfo.Chart.LegendColor.Add(s.Interior.ColorIndex);
                        Excel.Points points = s.Points(_missing);

                        for (int j = 0; j < points.Count; j++)
                        {
                            _chartInfo.Chart.LegendColor.Add(points.Item(j + 1).Interior.ColorIndex);
                        }
                    }
                }
                catch { }
            }

            // prepare sub total rows and columns
            PrepareSubtotalRowsColumns();

            Excel.Range dataRng = null;
            Excel.Worksheet dataSheet;
            Excel.Range totalRng = null; // this variable is a range covering the metric label and metric data

            // we don't base the chart on chart info, but rather on the whole data range in the excel sheet
            dataSheet = (Excel.Worksheet)_workbook.Worksheets[_dataSheetName];
            // dataRng is the anchor cell, and every later get_Item is 1-based relative to it, so
            // (1, k + 1) is the cell k columns to its right.
            dataRng = dataSheet.get_Range(_dataCellName, _missing);

            if (type == Excel.XlChartType.xlStockOHLC)
            {
                if (plotBy == Excel.XlRowCol.xlColumns)
                {
                    totalRng = dataRng.get_Item(1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1);
                    // This takes four columns, for open, high, low and close, across every grid
                    // row, starting at the first metric column.
                    totalRng = totalRng.get_Resize(_grid.TotalRows, 4);
                }
                else
                {
                    totalRng = dataRng.get_Item(_chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, 1);
                    totalRng = totalRng.get_Resize(4, _grid.TotalColumns);
                }
            }
            else if (IsPie(type))
            {
                if (plotBy == Excel.XlRowCol.xlColumns)
                {
                    totalRng = dataRng.get_Item(1, _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1);
                }
                else
                {
                    totalRng = dataRng.get_Item(_chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1, 1);
                }
                // An empty pie cell gets the text "1" written into the worksheet itself.
                if (totalRng.Value2 == null)
                {
                    totalRng.Value2 = "1";
                }

            }
            else if (plotBy == Excel.XlRowCol.xlColumns)
            {
                // This skips the page-header rows and takes everything from the first metric
                // column to the last grid column. For example, 10 total rows with 2 header rows,
                // 12 columns and metrics starting at 3 give an 8 by 9 range.
                totalRng = dataRng.get_Item(1 + _grid.NumberOfRowsForPageHeader,
                    _chartInfo.StartColumnOf(EnumLayoutType.METRICS) + 1);
                totalRng = totalRng.get_Resize(
                    _grid.TotalRows - _grid.NumberOfRowsForPageHeader,
                    _grid.TotalColumns - _chartInfo.StartColumnOf(EnumLayoutType.METRICS)
                    );
            }
            else
            {
                totalRng = dataRng.get_Item(_chartInfo.StartRowOf(EnumLayoutType.METRICS) + 1 + _grid.NumberOfRowsForPageHeader, 1);
                int rows = _grid.TotalRows - _chartInfo.StartRowOf(EnumLayoutType.METRICS) - _grid.NumberOfRowsForPageHeader;
                // The count is clamped so Resize always receives at least one row, even when the
                // metric start plus the header rows reaches the grid height.
                if (rows < 1)
                    rows = 1;
                totalRng = totalRng.get_Resize(rows, _grid.TotalColumns);
            }
            // The bubble path is also taken when the chart type says otherwise but the chart's
            // first existing series is already a bubble series.
            if (type == Excel.XlChartType.xlBubble ||
                (seriesCol.Count > 0 && seriesCol.Item(1).ChartType == Excel.XlChartType.xlBubble))
            {
                _chart.SetSourceData(totalRng, plotBy);

                int columnCounts = _chartInfo.TotalColumnsInData;
                if (!_chartInfo.Chart.DisplaySubtotal)
                {
                    columnCounts = columnCounts - _grid.SubtotalColumnsCount;
                }
                // Integer division drops a partial series. For example, 7 data columns less 2
                // hidden subtotal columns, at 2 columns per series, gives 2 series.
                _numberOfSeries = columnCounts / _chartInfo.Chart.NumberOfColumnsInSeries;
                if (!ChangeBubbleSeries(plotBy, null))
                    return false; // chart is set wrong
            }
            else if (type == Excel.XlChartType.xlXYScatter
                || type == Excel.XlChartType.xlXYScatterLines
                || type == Excel.XlChartType.xlXYScatterLinesNoMarkers
                || type == Excel.XlChartType.xlXYScatterSmooth
                || type == Excel.XlChartType.xlXYScatterSmoothNoMarkers)
            {
                if (!ChangeScatterSeries(plotBy))
                    return false; // chart is set wrong

                Excel.SeriesCollection seriesNewCollection = _chart.SeriesCollection(_missing);
                // AddSeries receives the count left after ChangeScatterSeries, so it works from
                // the series that already exist.
                int seriesCount = seriesNewCollection.Count;

                AddSeries(seriesCount, _chartInfo.Chart.ChartType, _chartInfo.Chart.PlotBy,
                    _chartInfo.Chart.NumberOfColumnsInSeries);
            }
            else
            {
                if (!ChangeSeries(plotBy))
                    return false; // chart is set wrong

                Excel.SeriesCollection seriesNewCollection = _chart.SeriesCollection(_missing);
                int seriesCount = seriesNewCollection.Count;

                AddSeries(seriesCount, _chartInfo.Chart.ChartType, _chartInfo.Chart.PlotBy,
                    _chartInfo.Chart.NumberOfColumnsInSeries);

                // Colours are restored only if they were captured under the same refresh condition
                // and the chart has an interior to colour.
                if (!_displaySettings.ApplyEVRELORChartFormats && _refresh && _chartInfo.Chart.HasInterior)
                {
                    try
                    {
                        int colorIndex = 0;
                        // reapply series color and data point color
                        for (int i = 0; i < seriesNewCollection.Count; i++)
                        {
                            Excel.Series s = seriesNewCollection.Item(i + 1);
                            // The index walks the flat list in the same series-then-points order
                            // it was written. If there are now more series or points than
                            // recorded, the extras keep their new colours, and leftover entries
                            // are ignored.
                            if (colorIndex < _chartInfo.Chart.LegendColor.Count)
                            {
                                s.Interior.ColorIndex = _chartInfo.Chart.LegendColor[colorIndex++];
                            }
                            Excel.Points points = s.Points(_missing);

                            for (int j = 0; j < points.Count; j++)
                            {
                                if (colorIndex < _chartInfo.Chart.LegendColor.Count)
                                {
                                    points.Item(j + 1).Interior.ColorIndex = _chartInfo.Chart.LegendColor[colorIndex++];
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return true;
        }

    }
}
