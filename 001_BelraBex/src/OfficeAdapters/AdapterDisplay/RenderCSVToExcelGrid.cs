/*
 * Loads a report's CSV result into an Excel worksheet through a text query table, then formats,
 * filters, sizes and names the imported block. Render drives the whole path: it reads the report
 * layout XML to build per-column import types, may ask the user whether to show an empty result,
 * calls SetupExcelObjects after handing it SheetName and CellName, imports the file, checks the
 * size against configured Excel limits, then calls FormatCSV, ApplyAutoFilter and ApplyAutoFit.
 * The row and column counts Render records are what GetRangeOfData uses to rebuild the data range,
 * so that range exists only after an import. Render's finally deletes the CSV unless configured to
 * keep it, removes the query table and restores the sheet's visibility.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using System.Xml;
using System.Windows.Forms;

using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;

using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    using static BelraBex.Kernel;
    internal class RenderCSVToExcelGrid : RenderCSVADOToPivot
    {
        /// <summary>
        /// Target cell and sheet names; Render copies them into _cellNameTable and _sheetNameTable
        /// before SetupExcelObjects runs, so they must be set before Render is called.
        /// </summary>
        protected string _cellName;
        protected string _sheetName;
        /// <summary>
        /// Empty means Render creates a new workbook name for the result. A non-empty value makes
        /// Render repoint that existing name instead. Render stores any name it creates here, so a
        /// second Render on the same object reuses it.
        /// </summary>
        protected string _namedRange;
        /// <summary>
        /// Size of the imported block, written only by Render after the query table refresh. Both
        /// stay zero until then, which makes GetRangeOfData fail.
        /// </summary>
        private int _totalRows;
        private int _totalColumns;

        /// <summary>
        /// Set by Render to the sheet SetupExcelObjects produced, and exposed read-only through
        /// Worksheet.
        /// </summary>
        protected Worksheet _worksheet;
        protected string _lastXMLFile;
        protected ReportLocation _reportLoc;

        protected int _numberOfDisplayableColumns;
        protected int _numberOfDisplayableRows;

        internal RenderCSVToExcelGrid()
        {
            // Starts both strings empty rather than null, so Render can test _namedRange.Length
            // without a null check.
            _lastXMLFile = string.Empty;
            _namedRange = string.Empty;
        }

        internal string SheetName
        {
            get { return _sheetName; }
            set { _sheetName = value; }
        }

        internal int DisplayableRows
        {
            get { return _numberOfDisplayableRows; }
            set { _numberOfDisplayableRows = value; }
        }

        internal int DisplayableColumns
        {
            get { return _numberOfDisplayableColumns; }
            set { _numberOfDisplayableColumns = value; }
        }

        internal string LastXMLFile
        {
            get { return _lastXMLFile; }
        }

        internal ReportLocation ReportLoc
        {
            get { return _reportLoc; }
            set { _reportLoc = value; }
        }

        internal string CellName
        {
            get { return _cellName; }
            set { _cellName = value; }
        }

        internal Worksheet Worksheet
        {
            get { return _worksheet; }
        }

        internal string NamedRange
        {
            get { return _namedRange; }
            set { _namedRange = value; }
        }

        internal int TotalRows
        {
            get { return _totalRows; }
        }

        internal int TotalColumns
        {
            get { return _totalColumns; }
        }

        /// <summary>
        /// Returns true when the data was imported, and also when the display is canceled right
        /// after the Excel objects are set up. It returns false on a cancel at the start or after
        /// the import, when the user declines an empty result, or when any exception reaches the
        /// outer catch. Errors are logged, not rethrown.
        /// </summary>
        internal bool Render()
        {
            object missing = System.Type.Missing;

            QueryTable queryTable = null;
            string strCSVFilePath = string.Empty;

            bool noException = true;
            bool isContainedInRow = false;
            bool isContainedInCol = false;

            FieldInfo fieldInfo = null;

            // Holds one XlColumnDataType per CSV column, in order. Excel applies
            // TextFileColumnDataTypes by position, so the order the loops below append in is the
            // column order the CSV is assumed to have.
            ArrayList formatArray = new ArrayList();

            try
            {
                // Checked before any layout parsing or Excel work, so a canceled display touches
                // nothing.
                if (_instance.HasDisplayBeenCanceled())
                {
                    return false;
                }

                //parse layout
                if (_instance.ReportLayout != null && _instance.ReportLayout.Length > 0)
                {
                    _layoutDoc = new XmlDocument();
                    _layoutDoc.LoadXml(_instance.ReportLayout);

                    noException = DefineFieldsFromXML();

                    if (noException)
                    {
                        // Non-metric row fields come first. Text and Memo become text columns so
                        // Excel keeps values such as leading zeros as written; every other type is
                        // imported as general. A metric here only sets the flag that picks which
                        // list supplies the metric columns later.
                        for (int i = 0; i < _rowHeaders.Count; i++)
                        {
                            fieldInfo = (FieldInfo)_rowHeaders[i];

                            if (!fieldInfo.IsMetric)
                            {
                                if (fieldInfo.DataType == "Text" || fieldInfo.DataType == "Memo")
                                {
                                    formatArray.Add(XlColumnDataType.xlTextFormat);
                                }
                                else
                                {
                                    formatArray.Add(XlColumnDataType.xlGeneralFormat);
                                }
                            }
                            else
                            {
                                isContainedInRow = true;
                            }
                        }

                        // Non-metric page fields follow the row fields. Metrics in this list set
                        // no flag, so page metrics are used only when neither the row nor the
                        // column list holds one.
                        for (int i = 0; i < _pageHeaders.Count; i++)
                        {
                            fieldInfo = (FieldInfo)_pageHeaders[i];

                            if (!fieldInfo.IsMetric)
                            {
                                if (fieldInfo.DataType == "Text" || fieldInfo.DataType == "Memo")
                                {
                                    formatArray.Add(XlColumnDataType.xlTextFormat);
                                }
                                else
                                {
                                    formatArray.Add(XlColumnDataType.xlGeneralFormat);
                                }
                            }
                        }

                        // Non-metric column fields come third, and a metric here sets
                        // isContainedInCol.
                        for (int i = 0; i < _colHeaders.Count; i++)
                        {
                            fieldInfo = (FieldInfo)_colHeaders[i];

                            if (!fieldInfo.IsMetric)
                            {
                                if (fieldInfo.DataType == "Text" || fieldInfo.DataType == "Memo")
                                {
                                    formatArray.Add(XlColumnDataType.xlTextFormat);
                                }
                                else
                                {
                                    formatArray.Add(XlColumnDataType.xlGeneralFormat);
                                }
                            }
                            else
                            {
                                isContainedInCol = true;
                            }
                        }

                        System.Collections.Generic.List<FieldInfo> fieldArray = null;

                        // Metrics are appended last, taken from one list only: the row list if it
                        // held any metric, else the column list, else the page list. Example: rows
                        // [Region Text, Sales metric], page [Year Number], columns [] gives [text,
                        // general] and then Sales as general, three entries in all.
                        if (isContainedInRow)
                        {
                            fieldArray = _rowHeaders;
                        }
                        else if (isContainedInCol)
                        {
                            fieldArray = _colHeaders;
                        }
                        else
                        {
                            fieldArray = _pageHeaders;
                        }

                        for (int i = 0; i < fieldArray.Count; i++)
                        {
                            fieldInfo = (FieldInfo)fieldArray[i];

                            if (fieldInfo.IsMetric)
                            {
                                if (fieldInfo.DataType == "Text" || fieldInfo.DataType == "Memo")
                                {
                                    formatArray.Add(XlColumnDataType.xlTextFormat);
                                }
                                else
                                {
                                    formatArray.Add(XlColumnDataType.xlGeneralFormat);
                                }
                            }
                        }
                    }
                }

                // get the csv result file
                strCSVFilePath = _instance.ResultCSV;

                if (strCSVFilePath != null && strCSVFilePath.Length > 0)
                {
                    // The empty-result prompt appears only on a first display, not on a refresh.
                    // If the path is null or empty the check is skipped and rendering goes on.
                    if (Utils.IsCSVFileEmpty(strCSVFilePath, _rowHeaders.Count, _colHeaders.Count, _pageHeaders.Count) && !_refresh)
                    {
                        bool bMessageDisplayResults = true;

                        //Display Noresults message
                        bMessageDisplayResults = Utils.DisplayEVRELOROfficeQuestion((Form)_instance.ExecuteStatusDialog,
                                                                                 Utils.GetEVRELOROfficeString(
                                                                                     "MOZ_QUESTION_DISPLAY_NODATA",
                                                                                     _instance.ReportName),
                                                                                 MessageBoxButtons.YesNo,
                                                                                 MessageBoxIcon.Question,
                                                                                 DialogResult.Yes,
                                                                                 ConfigOptions.MessageDisplayNoData) ==
                                                 DialogResult.Yes
                                                     ? true
                                                     : false;

                        // Declining the prompt logs the no-data message and returns false before
                        // any Excel object is created.
                        if (!bMessageDisplayResults)
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid",
                                                 _instance.Guid,
                                                 Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _instance.ReportName));

                            return false;
                        }
                    }
                }

                //Set the worksheet and cell name

                _sheetNameTable = SheetName;
                _cellNameTable = CellName;

                // Must follow the two assignments above, since they name the sheet and cell it
                // sets up. After it, _tableWorksheet and _cell are used as the import target.
                SetupExcelObjects();

                _worksheet = _tableWorksheet;

                // The TEXT; prefix tells Excel the connection is a text file at that path.
                string connString = "TEXT;" + strCSVFilePath;

                // This cancel returns true, unlike the other two checks, and the finally still
                // restores the sheet's visibility.
                if (_instance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                queryTable = _tableWorksheet.QueryTables.Add(connString, _cell, missing);

                queryTable.Name = _tableName;
                queryTable.FieldNames = true;
                queryTable.RowNumbers = false;
                queryTable.FillAdjacentFormulas = false;
                queryTable.PreserveFormatting = true;
                queryTable.RefreshOnFileOpen = false;
                // Overwrite mode writes over cells already under the target instead of inserting
                // cells, so content next to the grid is not shifted.
                queryTable.RefreshStyle = XlCellInsertionMode.xlOverwriteCells;
                queryTable.SavePassword = false;
                // No stored data, password or refresh on open, because the query table is deleted
                // in the finally once its cells are filled.
                queryTable.SaveData = false;
                queryTable.AdjustColumnWidth = true;
                queryTable.RefreshPeriod = 0;
                queryTable.TextFilePromptOnRefresh = false;
                queryTable.TextFilePlatform = 2;
                // Parsed as comma-delimited text from the first line, with double quotes grouping
                // values that contain commas. FieldNames makes the first line the header row.
                queryTable.TextFileStartRow = 1;
                queryTable.TextFileParseType = XlTextParsingType.xlDelimited;
                queryTable.TextFileTextQualifier = XlTextQualifier.xlTextQualifierDoubleQuote;
                queryTable.TextFileConsecutiveDelimiter = false;
                queryTable.TextFileCommaDelimiter = true;

                // Only set when the layout gave types, since an empty array would describe no
                // columns.
                if (formatArray != null && formatArray.Count > 0)
                {
                    queryTable.TextFileColumnDataTypes = formatArray.ToArray();
                }

                // Outside the CSV grid presentation, numbers are read with a fixed dot decimal and
                // comma thousands separator, so they parse the same whatever the machine's
                // regional settings. The CSV grid presentation keeps Excel's own separators.
                if (_instance.PresentAs != EnumPresentAs.PRESENTAS_CSV_GRID)
                {
                    queryTable.TextFileDecimalSeparator = ".";
                    queryTable.TextFileThousandsSeparator = ",";
                }

                // The trailing-minus property exists only from Excel version 10 on, so setting it
                // on an older version would fail.
                if (Utils.OfficeAppVersion > 9)    //OfficeXP and above
                {
                    queryTable.TextFileTrailingMinusNumbers = false;
                }

                // Passing false runs the import in the foreground, so ResultRange is complete when
                // its size is read next.
                queryTable.Refresh(false);

                // get the total number of cols and rows refreshed.
                _totalColumns = queryTable.ResultRange.Columns.Count;
                _totalRows = queryTable.ResultRange.Rows.Count;

                // check to see if we will exceed the excel Cell Limits.
                int sRow = _cell.Row;
                // The limit test adds the size to the start cell. Example: start at row 5 with 100
                // imported rows gives 105, which is compared with ExcelResultRowLimitMaximum.
                // Columns work the same way.
                int sCol = _cell.Column;
                int upLimitRow = sRow + _totalRows;
                int upLimitCol = sCol + _totalColumns;

                // If we exceed the limit, stop.
                if ((upLimitRow > ConfigOptions.ExcelResultRowLimitMaximum) ||
                     (upLimitCol > ConfigOptions.ExcelResultColumnLimitMaximum))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.Render",
                                         _instance.Guid,
                                         Utils.GetEVRELOROfficeString("MOZ_WARNING_EXCELLIMITSEXCEEDED", _instance.ReportName));

                    // Goes to the outer catch, which logs again and returns false. The finally
                    // still runs, and the imported cells are already on the sheet.
                    throw new Exception("Excel limits exceeded.");
                }

                if (_instance.HasDisplayBeenCanceled())
                {
                    return false;
                }

                // Format template
                FormatCSV();

                // Each of these steps logs its own errors and returns, so a formatting failure
                // does not stop the naming below or change Render's result.
                ApplyAutoFilter(queryTable.ResultRange);

                ApplyAutoFit(queryTable.ResultRange);

                if (_displaySettings != null && _displaySettings.ApplyBorder)
                {
                    queryTable.ResultRange.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, missing);
                }

                // Naming errors are logged here and kept from the outer catch, so a failed name
                // still leaves Render returning true.
                try
                {
                    //check whether current return a pre-existing range or need to create a new range

                    if (_namedRange.Length > 0)
                    {
                        Name name = Utils.FindNamedRange(_workbook, _namedRange);

                        // When the given name is not in the workbook, nothing is created and the
                        // result stays unnamed.
                        if (name != null)
                        {
                            name.RefersTo = queryTable.ResultRange;
                        }
                    }
                    else
                    {
                        _namedRange = Utils.DetermineNewRangeName(_workbook, _instance.ReportName);

                        // An empty name from DetermineNewRangeName means no name is added.
                        if (_namedRange.Length > 0)
                        {
                            _workbook.Names.Add(_namedRange, queryTable.ResultRange, missing, missing, missing, missing,
                                                missing, missing, missing, missing, missing);
                        }
                    }
                }
                catch (Exception namedRangeEx)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.Render",
                                         _instance.Guid, namedRangeEx.Message);
                    //no big deal
                }
                return true;
            }
            catch (Exception renderCSVToExcelGridException)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.Render",
                                     _instance.Guid, renderCSVToExcelGridException.Message);
                return false;
            }
            finally
            {
                try
                {
                    // Deletes the CSV unless SaveReportXML is set. It runs for every exit,
                    // including early cancels, and uses whatever path was read, which may still be
                    // empty.
                    if (!ConfigOptions.SaveReportXML)
                    {
                        Utils.DeleteFile(strCSVFilePath);
                    }

                    // Removes the query table object once its cells are filled. queryTable is null
                    // when Render left before the import.
                    if (queryTable != null)
                    {
                        queryTable.Delete();
                    }

                    // Restores the visibility stored in _priorVisibility. Any error in this
                    // cleanup is swallowed so it cannot replace Render's result.
                    if (_tableWorksheet != null)
                    {
                        _tableWorksheet.Visible = _priorVisibility;
                    }
                }
                catch
                {
                    //no-op
                }
            }
        }

        /// <summary>
        /// Builds the data range by resizing _cell to TotalRows by TotalColumns. Example: start
        /// cell B3 with 10 rows and 4 columns gives B3:E12. It returns false and logs if the sheet
        /// named _sheetName cannot be found or the resize fails. Before Render has run both counts
        /// are zero, and the resize fails.
        /// </summary>
        internal bool GetRangeOfData(ref Range rangeOfData)
        {
            Worksheet ws = null;
            object missing = System.Type.Missing;

            try
            {
                // The lookup is only a check: a sheet name not in the workbook throws here, and
                // the method returns false before touching _cell.
                ws = (Worksheet)_workbook.Worksheets[_sheetName];
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.GetRangeOfData", _instance.Guid,
                                     "Could not find sheet '" + _sheetName + "':  " + e.ToString());

                return false;
            }

            try
            {
                rangeOfData = _cell.Resize[_totalRows, _totalColumns];
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.GetRangeOfData", _instance.Guid,
                                     "Failed to get range:  " + e.ToString());

                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the Excel autoformat chosen in _displaySettings.GridAutoFormat to the range from
        /// GetRangeOfData. Any error is logged and not rethrown, so Render continues.
        /// </summary>
        protected void FormatCSV()
        {
            try
            {
                // Six configuration switches choose which parts of the autoformat are applied.
                // They are passed to every AutoFormat call in the order number, font, alignment,
                // border, pattern, width and height.
                bool format = ConfigOptions.CSVAutoFormatNumber;
                bool border = ConfigOptions.CSVAutoFormatBorder;
                bool font = ConfigOptions.CSVAutoFormatFont;
                bool patterns = ConfigOptions.CSVAutoFormatPatterns;
                bool alignment = ConfigOptions.CSVAutoFormatAlignment;
                bool width_height = ConfigOptions.CSVAutoFormatWidthHeight;

                Range rangeOfData = null;

                // Its return value is not checked. If it returns false, rangeOfData stays null and
                // any format other than none lands in the catch below.
                GetRangeOfData(ref rangeOfData);

                if (_displaySettings != null)
                {
                    // Each grid setting maps to the matching Excel range autoformat.
                    // GRID_AUTOFORMAT_NONE and any value not listed leave the range as imported.
                    switch (_displaySettings.GridAutoFormat)
                    {
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_NONE:
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_SIMPLE:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatSimple,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_1:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatClassic1,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_2:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatClassic2,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_CLASSIC_3:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatClassic3,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_1:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatAccounting1,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_2:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatAccounting2,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_3:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatAccounting3,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_ACCOUNTING_4:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatAccounting4,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_1:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatColor1,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_2:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatColor2,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_COLORFUL_3:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatColor3,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_1:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatList1,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_2:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatList2,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_LIST_3:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatList3,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_3D_EFFECT_1:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormat3DEffects1,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                        case EnumGridAutoFormat.GRID_AUTOFORMAT_3D_EFFECT_2:
                            rangeOfData.AutoFormat(XlRangeAutoFormat.xlRangeAutoFormat3DEffects2,
                                                    format, font, alignment, border, patterns, width_height);
                            break;
                    }
                }
            }
            catch (Exception csvFormatEx)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.FormatCSV", _instance.Guid, csvFormatEx.Message);
            }
        }

        /// <summary>
        /// Puts filter drop-downs on the imported range only when display settings exist and both
        /// FlattenQuickGrid and AutoFilter are on. Errors are logged and not rethrown.
        /// </summary>
        internal void ApplyAutoFilter(Range range)
        {
            object missing = System.Type.Missing;

            try
            {
                if (_displaySettings == null)
                {
                    return;
                }

                if (!_displaySettings.FlattenQuickGrid)
                {
                    return;
                }

                if (!_displaySettings.AutoFilter)
                {
                    return;
                }

                Worksheet worksheet = range.Worksheet;

                // Any filter already on the sheet is switched off first, since a worksheet holds
                // one AutoFilter and the new one must cover this range.
                if (worksheet.AutoFilterMode)
                {
                    worksheet.AutoFilterMode = false;
                }

                // Field 1 with no criteria filters nothing out. It only places the drop-down
                // arrows, shown because the last argument is true, on the header row.
                range.AutoFilter(1, missing, XlAutoFilterOperator.xlAnd, missing, true);
            }
            catch (Exception autoFilterEx)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.ApplyAutoFilter", _instance.Guid, autoFilterEx.Message);
            }
        }

        /// <summary>
        /// Sets the header row's alignment when a filter is shown, then sizes columns from
        /// _displaySettings. Errors are logged and not rethrown.
        /// </summary>
        internal void ApplyAutoFit(Range range)
        {
            object missing = System.Type.Missing;

            try
            {
                if (_displaySettings == null)
                {
                    return;
                }

                if (_displaySettings.FlattenQuickGrid && _displaySettings.AutoFilter)
                {
                    // When the filter is on, the first row is the header row that holds the
                    // drop-downs. Its alignment is set back to general.
                    Range row = range.Rows.Item[1, missing];
                    row.HorizontalAlignment = XlHAlign.xlHAlignGeneral;
                }

                // AUTOFIT_COLUMN_WIDTHS fits columns as the cells stand. Otherwise
                // GridAutoFitColumns switches wrapping off first, so each column is sized to its
                // full one-line text instead of wrapped lines.
                if (_displaySettings.ApplyColumnWidths == EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS)
                {
                    range.Columns.AutoFit();
                }
                else if (_displaySettings.GridAutoFitColumns)
                {
                    // Autofit columns
                    range.WrapText = false;
                    range.Columns.AutoFit();
                }
            }
            catch (Exception autoFitEx)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToExcelGrid.ApplyAutoFit", _instance.Guid, autoFitEx.Message);
            }
        }
    }
}
