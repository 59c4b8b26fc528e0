/*
 * Builds an Excel PivotTable, and optionally a PivotChart, from a report's CSV result, or
 * refreshes one built earlier. Render is the entry point: it binds the workbook and target sheet,
 * loads the layout XML and chooses a data source. The source is either an ADO recordset read
 * through the Jet/ACE text driver from a temporary copy of the CSV described by a generated
 * schema.ini, or a worksheet grid written by RenderCSVToExcelGrid. DefineFieldsFromXML fills the
 * row, column and page header lists that the schema writer, the grid header fixer, the field
 * renamer and the orienting code all read, so it must run before them. The unique-name tables are
 * reset at the start of each Render. The finally block of Render closes ADO objects, deletes the
 * temporary files and directory, and restores screen updating and sheet visibility.
 */
using System;
using PExcel = Microsoft.Office.Interop.Excel;
using System.Collections;
using System.IO;
using System.Xml;
using Threading = System.Threading;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using ADODB;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using ExcelHelpers;
using DataType = ADODB.DataTypeEnum;
using Missing = System.Reflection.Missing;
using System.Collections.Generic;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Turns one report instance into a PivotTable using the workbook, sheet, cell and pivot names
	/// kept in inherited fields such as _workbook, _sheetNameTable and _pivotTableName. The caller
	/// sets InputInstance, DisplaySettings and the data sheet and cell names before calling Render.
	/// The same object can be rendered again, because Render clears the per-render lists and tables
	/// first.
	/// </summary>
	class RenderCSVADOToPivot : RenderExcelGridToPivot
    {
        /// <summary>
        /// Cell named by _cellNameTable on the table worksheet, resolved in SetupExcelObjects;
        /// SetupExcelObjects returns false when that address cannot be resolved.
        /// </summary>
        protected PExcel.Range _cell;
        /// <summary>
        /// Cell where RenderPivotTable anchors a new PivotTable, several rows below _cellNameTable.
        /// OrientReportResults also copies it into a local range.
        /// </summary>
        protected PExcel.Range _destRange;

        /// <summary>
        /// Report instance that supplies the CSV path, layout XML, metrics, page-by settings and
        /// cancel status; every logging call reads its Guid, so it must be set before Render.
        /// </summary>
        protected ReportInstance _instance;
        /// <summary>
        /// Set by CreateSourceFile to "PivotCSV_" plus a month-day-year, hour-minute-second stamp;
        /// the CSV copy is named after it.
        /// </summary>
        protected string _tableName;
        protected string _sourceFileName;
        /// <summary>
        /// Temporary directory that holds the CSV copy and schema.ini. The text driver treats this
        /// directory as the database and each file in it as a table. Render's finally block deletes
        /// it when it is set.
        /// </summary>
        protected string _directoryName;
        /// <summary>
        /// Full path of the CSV copy that the recordset reads; deleted in Render's finally block.
        /// </summary>
        protected string _fullSourceFilePath;
        /// <summary>
        /// Path of schema.ini, written next to the CSV copy so that the text driver picks up the
        /// column names and types from it.
        /// </summary>
        protected string _fullSchemaFilePath;
        /// <summary>
        /// Parsed report layout. It stays null when ReportLayout is null, and then no header lists
        /// are filled, so the orienting steps return without placing any fields.
        /// </summary>
        protected XmlDocument _layoutDoc;

        /// <summary>
        /// Row-axis fields in layout order, including one metric field per report metric when the
        /// metrics unit sits on rows. DefineFieldsFromXML appends to this list, which is why Render
        /// clears it first.
        /// </summary>
        protected List<FieldInfo> _rowHeaders;
        protected List<FieldInfo> _colHeaders;
        protected List<FieldInfo> _pageHeaders;
        /// <summary>
        /// Points at whichever of the row, column or page lists holds the metrics; it is an alias,
        /// not a copy, and OrientDefaultResults reads data fields from it.
        /// </summary>
        protected List<FieldInfo> _metricAxisHeaders;
        /// <summary>
        /// Text of the layout unit marked as the metrics unit, recorded by DefineFieldsFromXML.
        /// </summary>
        protected string _metricColumnName;
        /// <summary>
        /// Number of report metrics, set by GetMetricFields. With more than one metric the
        /// orienting code moves the PivotTable's data field onto an axis.
        /// </summary>
        protected int _numberOfMetrics;

        /// <summary>
        /// True when the PivotTable reads an ADO recordset and false when it reads a worksheet
        /// grid; chosen in Render and forced back to true by ClearOriginalPivotTable.
        /// </summary>
        protected bool _buildFromADO;
        protected Recordset _adoRS;
        protected Connection _adoConn;
        /// <summary>
        /// Grid writer used on the worksheet path. RefreshPivot and RenderPivotTableFromGrid ask it
        /// for the data range, so it must have been created by RenderCSVToGrid in the same render.
        /// </summary>
        protected RenderCSVToExcelGrid _csvGrid;

        /// <summary>
        /// Top-left cell address on the data sheet where the grid path writes the CSV.
        /// </summary>
        protected string _cellNameForData;
        /// <summary>
        /// Sheet that receives the grid on the worksheet path. Outside Word it is made very hidden
        /// once the PivotTable exists.
        /// </summary>
        protected string _sheetNameForData;
        /// <summary>
        /// Set only after the recordset or connection opened successfully, so that Render's finally
        /// block closes just what was opened.
        /// </summary>
        protected bool _recordSetOpen;
        protected bool _connectionOpen;

        /// <summary>
        /// Converts metric format strings into number formats for the data fields.
        /// </summary>
        protected ExcelLocalizationHelper _localizationHelper;
        protected DisplaySettings _displaySettings;

        /// <summary>
        /// ScreenUpdating value saved before it is switched off in Word and written back in
        /// Render's finally block.
        /// </summary>
        protected bool _excelUpdateScreening;
        /// <summary>
        /// Visibility of the table sheet before SetupExcelObjects made it visible; Render's finally
        /// block puts it back.
        /// </summary>
        protected PExcel.XlSheetVisibility _priorVisibility;
        /// <summary>
        /// Names already given to fields as CSV or schema column names, keyed by the name itself;
        /// DetermineUniqueFieldName reads and fills it.
        /// </summary>
        protected Hashtable _uniqueFieldNames;
        /// <summary>
        /// Display names already handed out, used by DetermineOriginalFieldName so that no two
        /// pivot fields get the same caption.
        /// </summary>
        protected Hashtable _uniqueOriginalNames;

        /// <summary>
        /// Starts at 1 and rises by one for each field placed on the rows; used to estimate the
        /// PivotTable width when TableRange2 cannot be read.
        /// </summary>
        protected int _itemsOnRow = 1;
        /// <summary>
        /// Leaves the pivot and chart names empty and creates the lists and tables that Render
        /// later clears rather than reallocates.
        /// </summary>
        internal RenderCSVADOToPivot()
        {
            _pivotTableName = String.Empty;
            _pivotChartName = String.Empty;
            _numberOfMetrics = 0;
            _recordSetOpen = false;
            _connectionOpen = false;
            _buildFromADO = false;
            _rowHeaders = new List<FieldInfo>();
            _colHeaders = new List<FieldInfo>();
            _pageHeaders = new List<FieldInfo>();
            _localizationHelper = new ExcelLocalizationHelper();
            _uniqueFieldNames = new System.Collections.Hashtable();
            _uniqueOriginalNames = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Returns true when the PivotTable, and the chart if presentAs asks for one, was built or
        /// refreshed. It returns false on cancel, no data, or any failure, all of which are logged.
        /// A refresh falls back to a full build when the old table cannot be found or is cleared.
        /// </summary>
        internal bool Render(EnumPresentAs presentAs)
        {
            bool result = false;
            // Records whether this call started as a refresh; the code below may reset _refresh to
            // false when the old table cannot be reused.
            _refreshChart = _refresh;
            try
            {
                // Are we still okay to go ahead and create the chart?
                if (_instance.HasDisplayBeenCanceled())
                {
                    // Returning here still runs the finally block, which deletes the result CSV
                    // unless SaveReportXML is set.
                    return false;
                }

                // Clear out the list of unique field names and original field names
                _uniqueFieldNames.Clear();
                // Both name tables must be empty before fields are named again. Otherwise
                // DetermineUniqueFieldName and DetermineOriginalFieldName would see the previous
                // render's names and add digit suffixes that no longer match the new CSV headers.
                _uniqueOriginalNames.Clear();
                // The header lists are appended to by DefineFieldsFromXML, so they are emptied to
                // avoid doubling fields on a second render.
                _rowHeaders.Clear();
                _colHeaders.Clear();
                _pageHeaders.Clear();

                // Binds _workbook and _tableWorksheet, makes the table sheet visible and records
                // its prior visibility, which the finally block relies on.
                SetupExcelObjects();

                // Inside Word, screen updating is switched off directly on the workbook's
                // application unless the paste type is a bitmap; errors doing so are ignored.
                if (_isEmbedded)
                {
                    // Turn off pagination when in Word
                    try
                    {
                        if (Kernel.ConfigOptions.WordGridPasteType != EnumPasteType.PASTE_BITMAP)
                        {
                            _excelUpdateScreening = _workbook.Application.ScreenUpdating;
                            _workbook.Application.ScreenUpdating = false;
                        }
                    }
                    catch { }
                }
                else
                    SetScreenUpdating(_instance, false);

                // Generate an unique value should it not already exist
                if (_uniqueValueIdentifier == null || _uniqueValueIdentifier.Length == 0)
                    _uniqueValueIdentifier = System.DateTime.Now.ToString("MMddyy_HHmmss");

                // Load the XML layout into an XML document
                if (_instance.ReportLayout != null)
                {
                    // The layout XML drives field naming, types and orientation; a parse error
                    // here jumps to the outer catch and Render returns false.
                    _layoutDoc = new XmlDocument();
                    _layoutDoc.LoadXml(_instance.ReportLayout);
                }
                else
                {
                    Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderCSVToPivot.Render",
                        _instance.Guid, "Original report layout is null; PivotTable might not be formatted correctly.");
                }

                // Get PivotTable if this is a refresh
                if (_refresh)
                {
                    // If either the sheet or the named PivotTable cannot be found, the call
                    // carries on as a fresh build by clearing _refresh and _pivotTable.
                    try
                    {
                        // Get the worksheet that contains the pivot table.
                        _tableWorksheet = _workbook.Worksheets[this._sheetNameTable];

                        // Get the pivot table.
                        _pivotTable = _tableWorksheet.PivotTables(this._pivotTableName);
                    }
                    catch
                    {
                        _refresh = false;
                        _pivotTable = null;
                    }
                }

                // Decide whether the PivotTable is built from ADO or from a worksheet grid
                if (Utils.OfficeAppVersion > 9.0f && !_isEmbedded)
                {
                    // Outcomes by case: a fresh build uses ADO unless PivotTableLoadGrid is set. A
                    // refresh of a table that has SourceData uses the grid if there is CSV text
                    // and PivotTableLoadGrid is set, and otherwise clears the old table and uses
                    // ADO. A refresh of a table without SourceData clears it and uses the grid if
                    // PivotTableLoadGrid is set, and otherwise keeps ADO and the existing table.
                    try
                    {
                        bool hasSourceData = false;
                        _buildFromADO = true;
                        if (_refresh)
                        {
                            try
                            {
                                // If reading SourceData throws, the table is treated as having no
                                // source data.
                                if (_pivotTable.SourceData != null)
                                    hasSourceData = true;
                            }
                            catch
                            {
                                hasSourceData = false;
                            }

                            if (hasSourceData)
                            {
                                // ClearOriginalPivotTable, called in the other cases, sets
                                // _refresh false and _pivotTable null, so the code below builds a
                                // new table instead of refreshing.
                                if (_instance.ResultCSV != null && _instance.ResultCSV.Length > 0 && Kernel.ConfigOptions.PivotTableLoadGrid)
                                    _buildFromADO = false;
                                else
                                    ClearOriginalPivotTable();
                            }
                            else if (Kernel.ConfigOptions.PivotTableLoadGrid)
                            {
                                ClearOriginalPivotTable();
                                _buildFromADO = false;
                            }
                        }
                        else if (Kernel.ConfigOptions.PivotTableLoadGrid)
                        {
                            _buildFromADO = false;
                        }
                    }
                    catch { }
                }
                else
                    _buildFromADO = false;

                // If file is empty then bail, unless responding to prompt
                if (Utils.IsCSVFileEmpty(_instance.ResultCSV, _rowHeaders.Count, _colHeaders.Count, _pageHeaders.Count))
                {
                    // The header counts are all zero at this point because the lists were just
                    // cleared. With no data, a fresh ADO build asks the user whether to continue,
                    // a fresh grid build stops, and a refresh goes on only on the ADO path.
                    if (!_refresh)
                    {
                        if (_buildFromADO)
                        {
                            // Any answer other than Yes logs the no-data error and ends the render
                            // with false.
                            DialogResult dr = Utils.DisplayEVRELOROfficeQuestion(_instance.ExecuteStatusDialog, Utils.GetEVRELOROfficeString("MOZ_QUESTION_DISPLAY_NODATA", _instance.ReportName),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessageDisplayNoData);

                            if (!(dr == DialogResult.Yes))
                            {
                                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.Render",
                                    _instance.Guid, Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _instance.ReportName));

                                return false;
                            }
                        }
                        else
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.Render",
                                _instance.Guid, Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _instance.ReportName));
                            return false;
                        }

                    }
                    else if (!_buildFromADO)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.Render",
                            _instance.Guid, Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _instance.ReportName));
                        return false;
                    }
                }

                // Render empty Gridview to create formatting for PivotTable
                if (_buildFromADO)
                    result = CreateRecordSet();
                else
                    result = RenderCSVToGrid();

                // Are we still okay to go ahead and create the chart?
                if (_instance.HasDisplayBeenCanceled() || _instance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                {
                    // Cancellation is checked again after the source is built; the finally block
                    // still closes the recordset and deletes the temporary files.
                    return false;
                }


                // Refresh only when the earlier table is still in place. If the refresh succeeds
                // and a chart was requested but its chart can no longer be found, a new chart is
                // built for the refreshed table.
                if (_refresh && _pivotTable != null)
                {
                    result = RefreshPivot(presentAs);
                    if (result && (presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART || presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART))
                    {
                        if (!ChartFound())
                        {
                            _refresh = false;
                            result = RenderPivotChart();
                        }
                    }
                }
                else
                {
                    // A new table is built for the table-only view, or whenever there is no table
                    // yet; a chart-only request with a table already held skips straight to the
                    // chart.
                    if (presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE || _pivotTable == null)
                        result = RenderPivotTable();

                    if (result)
                    {
                        if (presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART || presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                            result = RenderPivotChart();
                    }
                }
                // Apply data table and legend options to the chart
                if (result)
                {
                    // Applies the DisplaySettings data table options to the chart. Embedded charts
                    // are reached through GetChart and others through their ChartObject; any error
                    // is logged without changing the result.
                    if (presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
                        presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                    {
                        try
                        {
                            PExcel.ChartObject chartObject = null;
                            PExcel.Chart chart = null;
                            if (_isEmbedded)
                            {
                                GetChart(ref chart);
                            }
                            else
                            {
                                GetChartObject(ref chartObject);
                                if (chartObject != null)
                                    chart = chartObject.Chart;
                            }
                            if (chart != null)
                            {
                                // HasDataTable is written only when it differs from the setting,
                                // and ShowLegendKey only applies while a data table is shown.
                                if (chart.HasDataTable != _displaySettings.ChartShowDataTable)
                                {
                                    chart.HasDataTable = _displaySettings.ChartShowDataTable;
                                }
                                if (chart.HasDataTable)
                                {
                                    chart.DataTable.ShowLegendKey = _displaySettings.ChartShowLegendKey;
                                }
                            }
                            if (_isEmbedded)
                            {
                                chart.Activate();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.Render",
                                _instance.Guid, "Failed to display the data table:" + ex.Message);
                        }
                    }
                }


            }
            catch (Exception e)
            {
                // Any unexpected failure is logged and returns false; the finally block still runs
                // its cleanup.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.Render",
                    _instance.Guid, "Failed to define PivotTable:  " + e.Message);

                return false;
            }
            finally
            {
                try
                {
                    // The flags ensure that a recordset or connection that never opened is not
                    // closed.
                    if (_recordSetOpen)
                        _adoRS.Close();
                    if (_connectionOpen)
                        _adoConn.Close();

                    // The original result CSV is kept only when SaveReportXML is set; the copy and
                    // schema.ini in the temporary directory are always removed, and then the
                    // directory itself.
                    if (!Kernel.ConfigOptions.SaveReportXML)
                        Utils.DeleteFile(_instance.ResultCSV);

                    Utils.DeleteFile(_fullSourceFilePath);
                    Utils.DeleteFile(_fullSchemaFilePath);

                    // Errors in this cleanup are swallowed, so a failure to delete never changes
                    // the result of Render.
                    if (_directoryName != null && _directoryName.Length > 0)
                        Directory.Delete(_directoryName);

                    if (_isEmbedded)
                    {
                        try
                        {
                            if (Kernel.ConfigOptions.WordGridPasteType != EnumPasteType.PASTE_BITMAP)
                            {
                                _workbook.Application.ScreenUpdating = _excelUpdateScreening;
                            }
                        }
                        catch { }
                    }

                }
                catch{}
                
                // Screen updating is restored outside the cleanup try, so it runs even if a
                // deletion above threw.
                if (!_isEmbedded)
                    SetScreenUpdating(_instance, true);

                // Puts back the visibility recorded in SetupExcelObjects, which may be hidden or
                // very hidden.
                if (_tableWorksheet != null)
                {
                    // Set back to hidden
                    _tableWorksheet.Visible = _priorVisibility;
                }
            }
            return result;

        }

        /// <summary>
        /// Empties an existing PivotTable so that a new one can be built in its place. It hides
        /// every field, clears the cells the table used plus a margin, and deletes its chart. It
        /// then sets _refresh false, _buildFromADO true and _pivotTable null, which Render reads to
        /// choose a fresh ADO build. Errors are logged and leave these fields unchanged.
        /// </summary>
        internal void ClearOriginalPivotTable()
        {
            try
            {
                int numCols = 1;
                int numRows = 1;
                int rowCount = 1;
                // Extra rows cleared beyond the table, for the axis and page rows above it; at
                // least 2, or the field count when there are more than 2 fields.
                int axisCount = 2;

                PExcel.PivotFields pivotFields = _pivotTable.PivotFields();
                // The field count is read once before hiding, and the loop indexes fields from 1
                // as Excel collections do.
                rowCount = pivotFields.Count;

                // Remove all fields but keep the headers on the sheet
                for (int f = 1; f <= rowCount; f++)
                {
                    PExcel.PivotField pField = pivotFields.Item(f);
                    pField.Orientation = PExcel.XlPivotFieldOrientation.xlHidden;
                }

                // Example: 5 fields and a TableRange2 of 10 rows by 4 columns give numRows 10 + 5
                // = 15 and numCols 4, before any grand totals are added.
                try
                {
                    if (rowCount > 2)
                        axisCount = rowCount;
                    numCols = _pivotTable.TableRange2.Columns.Count;
                    numRows = _pivotTable.TableRange2.Rows.Count + axisCount;

                }
                catch
                {
                    // Fallback when TableRange2 throws: it sizes the area from the data body plus
                    // the row-field columns counted in _itemsOnRow, with a field-count threshold
                    // of 3 instead of 2.
                    if (rowCount > 3)
                        axisCount = rowCount;
                    numCols = _itemsOnRow + _pivotTable.DataBodyRange.Columns.Count;
                    numRows = _pivotTable.DataBodyRange.Rows.Count + axisCount;
                }

                // Grand total rows and columns each need one more row or column cleared.
                if (_pivotTable.RowGrand)
                    numRows++;
                if (_pivotTable.ColumnGrand)
                    numCols++;

                // Clear out the rest of the data
                _tableWorksheet.Visible = PExcel.XlSheetVisibility.xlSheetVisible;
                // Clearing starts at _cellNameTable, not at the table's own corner, and covers
                // numRows by numCols cells from there; only contents are cleared, so cell
                // formatting stays.
                PExcel.Range cell = _tableWorksheet.get_Range(this._cellNameTable, Missing.Value);
                PExcel.Range range = cell.get_Resize(numRows, numCols);
                range.ClearContents();

                // The chart bound to the old table is removed only when the display settings
                // include a chart; an embedded chart is a Chart, otherwise a ChartObject on a
                // sheet.
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                {
                    PExcel.Chart chart = null; ;
                    try
                    {
                        if (_isEmbedded)
                        {
                            GetChart(ref chart);
                            if (chart != null)
                                chart.Delete();
                        }
                        else
                        {
                            PExcel.ChartObject chartObject = null;
                            GetChartObject(ref chartObject);
                            if (chartObject != null)
                                chartObject.Delete();
                        }
                    }
                    catch
                    {
                        // A chart the user removed is not found by its name; there is nothing to delete.
                    }
                }
                // These assignments tell Render to build a new table from ADO rather than refresh
                // the one just cleared.
                _refresh = false;
                _buildFromADO = true;
                _pivotTable = null;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.ClearOriginalPivotTable",
                    _instance.Guid, "Failed to clear original PivotTable:  " + e.Message);
            }
        }

        #region Private Properties

        internal string SheetNameForData
        {
            get { return _sheetNameForData; }
            set { _sheetNameForData = value; }
        }

        internal string CellNameForData
        {
            get { return _cellNameForData; }
            set { _cellNameForData = value; }
        }

        internal ReportInstance InputInstance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        internal DisplaySettings DisplaySettings
        {
            get { return _displaySettings; }
            set { _displaySettings = value; }
        }

        internal string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        #endregion

        #region Private Functions

        private bool RenderPivotTable()
        {
            object m = Missing.Value;
            // Reset for each build, because OrientReportResults and OrientDefaultResults count row
            // fields from 1 again.
            _itemsOnRow = 1;
            try
            {
                // Are we still okay to go ahead and create the chart?
                if (_instance.HasDisplayBeenCanceled())
                {
                    return false;
                }

                // Returns false without logging an exception when no workbook was bound; the same
                // happens when no worksheet can be made for _sheetNameTable.
                if (_workbook == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RenderPivotTable",
                          _instance.Guid, "Unable to locate valid workbook.");
                    return false;
                }

                // get the worksheet
                _tableWorksheet = OfficeAdapters.AdapterDisplay.Render.CreateOrGetWorksheet(ref _sheetNameTable, _workbook);
                if (_tableWorksheet == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVToPivot.RenderPivotTable",
                        _instance.Guid, "Worksheet could not be created from:  " + _sheetNameTable);
                    return false;
                }

                // CreateOrGetWorksheet takes the name by reference, so the sheet's actual name is
                // read back and used for later lookups.
                _sheetNameTable = _tableWorksheet.Name;

                _tableWorksheet.Visible = PExcel.XlSheetVisibility.xlSheetVisible;

                // Get the destination range
                _destRange = _tableWorksheet.get_Range(_cellNameTable, m);

                // Move the pivot table window down beyond the end of the PageBy fields
                // by the number of PageBy fields if in "report" mode
                int numItemsBeforeData = 3;
                // With the report layout, each page field beyond the first moves the anchor down
                // one more row. Example: 3 page headers give 3 + 3 - 1 = 5, so _destRange becomes
                // the cell four rows below _cellNameTable.
                if (Kernel.ConfigOptions.PivotTableLayout == EnumPivotTableLayout.PIVOTTABLE_LAYOUT_REPORT)
                {
                    // The are more axis at the top of the table, depending if the report is in the report layout or not
                    // this is neccessary for offlines refresh.
                    numItemsBeforeData = numItemsBeforeData + _pageHeaders.Count - 1;
                }
                _destRange = _destRange[numItemsBeforeData, 1];
                // The identifier makes the name differ between renders; Excel's actual name is
                // read back after creation.
                _pivotTableName = _instance.ReportName + "_" + _uniqueValueIdentifier;

                // Render the PivotTable
                if (_buildFromADO)
                    _pivotTable = RenderPivotTableFromADO();
                else
                    _pivotTable = RenderPivotTableFromGrid();

                if (_pivotTable != null)
                {
                    _pivotTableName = _pivotTable.Name;
                    // Order matters here: ChangeFieldNames renames pivot fields from their CSV
                    // names to their display names, and OrientResults then looks fields up by
                    // those display names.
                    FormatPivotTable(InputInstance.Guid);

                    ChangeFieldNames();

                    // With the empty layout setting no fields are placed, and the user gets a
                    // blank PivotTable field list.
                    if (Kernel.ConfigOptions.PivotTableLayout != EnumPivotTableLayout.PIVOTTABLE_LAYOUT_EMPTY)
                        OrientResults();

                    try
                    {
                        // Total size is stored for later layout; the fallback adds _itemsOnRow
                        // columns for row labels and 3 rows for page, column and metric header
                        // rows.
                        _totalColumnsOfPivotTable = _pivotTable.TableRange2.Columns.Count;
                        // Add two is so not to miss the page fields that are above table if report layout is used.
                        _totalRowsOfPivotTable = _pivotTable.TableRange2.Rows.Count + 2;  // use 1 based
                    }
                    catch
                    {
                        // Include the added columns of itemsOnRow
                        _totalColumnsOfPivotTable = _itemsOnRow + _pivotTable.DataBodyRange.Columns.Count;  // use 1 based
                        // Use three, page fields, col metrics, row metrics 
                        _totalRowsOfPivotTable = _pivotTable.DataBodyRange.Rows.Count + 3;  // use 1 based
                    }

                    // Do not hide the sheet if PivotTable was built using ADO
                    if (!_isEmbedded && !_buildFromADO)
                    {
                        // On the grid path outside Word, the data sheet is set very hidden, so it
                        // does not appear in Excel's unhide list.
                        PExcel.Worksheet dataWorksheet = _workbook.Worksheets[_sheetNameForData];
                        dataWorksheet.Visible = PExcel.XlSheetVisibility.xlSheetVeryHidden;
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RenderPivotTable",
                    _instance.Guid, "Error rendering PivotTable: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates an external-source PivotCache, attaches the open recordset and builds the
        /// PivotTable at _destRange. It returns null after logging on any error, and
        /// RenderPivotTable then returns false.
        /// </summary>
        private PExcel.PivotTable RenderPivotTableFromADO()
        {
            PExcel.PivotTable pivotTable = null;
            object m = Missing.Value;

            try
            {
                // Set the source type
                PExcel.PivotCaches caches = _workbook.PivotCaches();
                PExcel.PivotCache cache = null;

                // Cache creation depends on the Excel version: below 12 uses Add, 12 up to but not
                // including 14 uses Create with version 12, and 14 or later uses Create with
                // version 14.
                if (Utils.OfficeExcelVersion < 12.0f)
                    cache = caches.Add(PExcel.XlPivotTableSourceType.xlExternal, m);
                else if (Utils.OfficeExcelVersion < 14.0f)
                    cache = caches.Create(PExcel.XlPivotTableSourceType.xlExternal, m, PExcel.XlPivotTableVersionList.xlPivotTableVersion12);
                else if (Utils.OfficeExcelVersion >= 14.0f)
                    cache = caches.Create(PExcel.XlPivotTableSourceType.xlExternal, m, PExcel.XlPivotTableVersionList.xlPivotTableVersion14);

                // The recordset must already be open from CreateRecordSet; the cache reads its
                // rows when the table is created.
                cache.Recordset = _adoRS;

                pivotTable = cache.CreatePivotTable(_destRange, _pivotTableName, true, m);

                return pivotTable;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RenderPivotTableFromADO",
                    _instance.Guid, "Error rendering PivotTable: " + e.Message);
                return null;
            }
        }

        private PExcel.PivotTable RenderPivotTableFromGrid()
        {
            object m = Missing.Value;
            PExcel.Range rangeOfData = null;
            PExcel.PivotTable pivotTable = null;
            try
            {
                // The grid must have been rendered by RenderCSVToGrid in this call, since _csvGrid
                // supplies the range; a false result logs and returns null.
                if (!_csvGrid.GetRangeOfData(ref rangeOfData))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RenderPivotTableFromGrid",
                        _instance.Guid, "Failed to retrieve range of data.");
                    return null;
                }
                // And convert it to a PivotTable
                if (Utils.OfficeAppVersion < 10.0f)
                {
                    // Before Office version 10 the PivotTableWizard call builds the table straight
                    // from the sheet range.
                    pivotTable = _tableWorksheet.PivotTableWizard(
                            PExcel.XlPivotTableSourceType.xlDatabase,
                            rangeOfData,
                            _destRange,
                            _pivotTableName,
                            m, m, true, m, m, m, m, true, m, m, true, m);
                }
                else
                {
                    PExcel.PivotCaches caches = _workbook.PivotCaches();
                    PExcel.PivotCache cache = caches.Add(PExcel.XlPivotTableSourceType.xlDatabase, rangeOfData);

                    pivotTable = cache.CreatePivotTable(_destRange, _pivotTableName, true, m);
                }
                 // Excel may adjust the requested name, so the stored name follows the created
                 // table.
                 _pivotTableName = pivotTable.Name;
                return pivotTable;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RenderPivotTableFromGrid",
                    _instance.Guid, "Error rendering PivotTable" + e.Message);
                return null;
            }

        }
        /// <summary>
        /// Dispatches on the configured layout: report and compact layouts have their own placing
        /// steps, and any other value leaves the fields as created.
        /// </summary>
        private void OrientResults()
        {
            if (Kernel.ConfigOptions.PivotTableLayout == EnumPivotTableLayout.PIVOTTABLE_LAYOUT_REPORT)
            {
                OrientReportResults();
            }
            else if (Kernel.ConfigOptions.PivotTableLayout == EnumPivotTableLayout.PIVOTTABLE_LAYOUT_COMPACT)
            {
                OrientDefaultResults();
            }
        }

        /// <summary>
        /// Places every header field on its own axis in report layout. Metrics become summed data
        /// fields with their number formats, and other fields become row, column or page fields. It
        /// then moves the data field to the metrics axis and sets page-by selections. Failures for
        /// a single field are ignored, and any other error is logged.
        /// </summary>
        private void OrientReportResults()
        {
            try
            {
                // Without layout XML the header lists are empty, so nothing is placed.
                if (_layoutDoc == null)
                    return;

                // Add the column fields from the column definitions
                PExcel.Range cell = _destRange;
                // Tracks the axis of the last metric placed; it decides where the data field goes
                // when there are several metrics.
                PExcel.XlPivotFieldOrientation metricOrientation = PExcel.XlPivotFieldOrientation.xlRowField;
                FieldInfo field = null;
                PExcel.PivotField pivotField = null;

                PExcel.PivotFields cols = _pivotTable.PivotFields();

                // Writes each pivot field name to the debug log.
                for (int c = 1; c <= cols.Count; c++)
                {
                    pivotField = cols.Item(c);
                    string fieldName = pivotField.Name;
                    Logger.WriteLogEntry("Display", "Debug", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.OrientReportResults",
                        _instance.Guid, "Field Name is:  " + fieldName);

                }

                // Add the column fields from the column definitions
                for (int r = 0; r < _rowHeaders.Count; r++)
                {
                    field = _rowHeaders[r];
                    try
                    {
                        String originalName = field.OriginalName;
                        // Pivot field names over 64 characters are looked up by their first 64
                        // characters. These pass through DetermineUniqueFieldName, which changes
                        // spaces to underscores and registers the shortened name.
                        if (originalName.Length > 64)
                        {
                            originalName = DetermineUniqueFieldName(originalName.Substring(0, 64));
                        }
                        pivotField = _pivotTable.PivotFields(originalName);
                        if (field.IsMetric)
                        {
                            // temporarily orient, technically set the metric field to have the metric column as the axis.
                            // It gets put to "Data" after being added as a data field
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlDataField);
                            // Metrics are always summed; a blank or null format leaves Excel's
                            // default number format.
                            pivotField.Function = (PExcel.XlConsolidationFunction.xlSum);
                            if (field.NumberFormat != null && field.NumberFormat.Length > 0)
                                pivotField.NumberFormat = (field.NumberFormat);

                            metricOrientation = PExcel.XlPivotFieldOrientation.xlRowField;
                        }
                        else
                        {
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlRowField);
                        }
                        // Counted for metric and non-metric row fields alike, since both take
                        // space on the row side of the table.
                        _itemsOnRow++;
                    }
                    catch
                    { // ignore problems here; result will be apparent in the excel
                    }
                }

                // Add the column fields from the column definitions
                for (int c = 0; c < _colHeaders.Count; c++)
                {
                    field = _colHeaders[c];
                    try
                    {
                        string originalName = field.OriginalName;
                        if (originalName.Length > 64)
                        {
                            originalName = DetermineUniqueFieldName(originalName.Substring(0, 64));
                        }
                        pivotField = _pivotTable.PivotFields(originalName);
                        if (field.IsMetric)
                        {
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlDataField);
                            pivotField.Function = (PExcel.XlConsolidationFunction.xlSum);
                            if (field.NumberFormat != null && field.NumberFormat.Length > 0)
                                pivotField.NumberFormat = (field.NumberFormat);
 
                            // Metric fields on columns set the data field's target axis to
                            // columns, overriding any row metrics placed earlier.
                            metricOrientation = PExcel.XlPivotFieldOrientation.xlColumnField;
                        }
                        else
                        {
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlColumnField);
                        }
                    }
                    catch
                    { // ignore problems here; result will be apparent in the excel
                    }
                }

                // Add the page by fields from the column definitions
                for (int p = 0; p < _pageHeaders.Count; p++)
                {
                    field = _pageHeaders[p];
                    try
                    {
                        string originalName = field.OriginalName;
                        if (originalName.Length > 64)
                        {
                            originalName = DetermineUniqueFieldName(originalName.Substring(0, 64));
                        }
                        pivotField = _pivotTable.PivotFields(originalName);
                        if (field.IsMetric)
                        {
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlDataField);
                            pivotField.Function = (PExcel.XlConsolidationFunction.xlSum);
                            // On this axis an empty NumberFormat string is also applied, unlike
                            // the row and column loops, which skip empty formats.
                            if (field.NumberFormat != null)
                                pivotField.NumberFormat = (field.NumberFormat);
                            metricOrientation = PExcel.XlPivotFieldOrientation.xlPageField;
                        }
                        else
                        {
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlPageField);
                        }
                    }
                    catch
                    { // ignore problems here; result will be apparent in the excel
                    }
                }

                // With more than one metric, Excel groups the data fields in one data field. It is
                // moved to the metrics axis, unless the metrics were on the page axis, where it
                // stays as Excel placed it.
                if (Utils.OfficeExcelVersion > 9.0  &&
                    _numberOfMetrics > 1 && metricOrientation != PExcel.XlPivotFieldOrientation.xlPageField)
                {
                    _pivotTable.DataPivotField.Orientation = metricOrientation;
                }


                // Set up fields that are still in the page area to match the designated page by properties
                if (InputInstance.PageByInfo != null)
                {
                    // for the case where the pagebyname has a colon and isn't formatted with the ":" separator e.g. attributename1:formname:pagebyelementname
                    PExcel.PivotFields fields = _pivotTable.PivotFields();
                    // Each page-by entry names a field and carries its selection in CEDisplayName.
                    // The colon-separated pieces are applied in order: piece 0 to the matching
                    // field, piece k to the field k positions after it. Example: "East:Q1" sets
                    // field j to East and field j+1 to Q1.
                    for (int i = 0; i < InputInstance.PageByInfo.Length; i++)
                    {
                        bool found = false;
                        string pageByAttrName = InputInstance.PageByInfo[i].AttrName;
                        string[] peices = InputInstance.PageByInfo[i].CEDisplayName.Split(':');

                        for (int j = 1; j <= fields.Count && !found; j++)
                        {
                            PExcel.PivotField pivotPageByField;
                            try
                            {
                                pivotPageByField = fields.Item(j);
                                if (pivotPageByField.Name == pageByAttrName)
                                {
                                    found = true;
                                    pivotPageByField.CurrentPage = peices[0];		// Set the Element
                                    if (peices.Length > 1)
                                    {
                                        for (int k = 1; k < peices.Length; k++)
                                        {
                                            pivotPageByField = fields.Item(j + k);
                                            pivotPageByField.CurrentPage = peices[k];	// Set the Element
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // A failure ends the search for this page-by entry; the remaining
                                // entries are still processed.
                                found = true;
                            }

                        }
                    }
                }
                // Keeps cell formatting when the table is refreshed or re-laid out later.
                _pivotTable.PreserveFormatting = true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.OrientReportResults",
                    _instance.Guid, "Error orienting results" + e.Message);
            }

        }
        /// <summary>
        /// Compact layout places only the first row header on rows and makes each metric on the
        /// metric axis a summed data field. Names are used as they are, without the 64-character
        /// shortening of the report layout. With several metrics the data field goes to columns.
        /// Errors are logged.
        /// </summary>
        private void OrientDefaultResults()
        {
            try
            {
                FieldInfo field = null;
                PExcel.PivotField pivotField = null;
                if (_layoutDoc == null)
                    return;

                // Add the column fields from the column definitions
                if (_rowHeaders.Count > 0)
                {
                    try
                    {
                        field = _rowHeaders[0];
                        // Fails quietly when the first row header is a metric, because metrics are
                        // not placed as row fields here.
                        pivotField = _pivotTable.PivotFields(field.OriginalName);
                        pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlRowField);
                        _itemsOnRow++;
                    }
                    catch
                    { // ignore problems here; result will be apparent in the excel
                    }
                }

                // _metricAxisHeaders is only set by DefineFieldsFromXML, which runs whenever
                // _layoutDoc is present, the condition checked above.
                for (int c = 0; c < _metricAxisHeaders.Count; c++)
                {
                    field = _metricAxisHeaders[c];
                    try
                    {
                        pivotField = _pivotTable.PivotFields(field.OriginalName);
                        if (field.IsMetric)
                        {
                            pivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlDataField);
                            pivotField.Function = (PExcel.XlConsolidationFunction.xlSum);
                            if (field.NumberFormat != null && field.NumberFormat.Length > 0)
                                pivotField.NumberFormat = (field.NumberFormat);
                        }
                    }
                    catch
                    {
                    }
                }

                if (Utils.OfficeExcelVersion > 9.0 && _numberOfMetrics > 1)
                {
                    _pivotTable.DataPivotField.Orientation = (PExcel.XlPivotFieldOrientation.xlColumnField);
                }

                _pivotTable.PreserveFormatting = true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.OrientDefaultResults",
                    _instance.Guid, "Error orienting results: " + e.Message);
            }

        }

        /// <summary>
        /// Prepares the ADO source in a fixed order. It copies the CSV into a temporary directory
        /// and defines the fields from the layout, which needs _layoutDoc. It writes schema.ini
        /// from those fields, then opens a connection on the directory and a static read-only
        /// recordset over the file. It returns false when a step fails, and sets the open flags
        /// that Render's finally block checks.
        /// </summary>
        protected virtual bool CreateRecordSet()
        {
            try
            {
                // CreateSourceFile also sets _directoryName and _sourceFileName, which
                // CreateSchemaFile and the connection need.
                if (!CreateSourceFile())
                    return false;
                if (_layoutDoc != null && !DefineFieldsFromXML())
                    return false;

                // create schema file
                CreateSchemaFile();

                string provider;

                // Office 14 or later uses the ACE provider, and earlier versions the Jet 4.0
                // provider; both read delimited text through the connection properties below.
                if (Utils.OfficeAppVersion >= 14.0)
                    provider = "Microsoft.ACE.OLEDB.12.0";
                else
                    provider = "Microsoft.Jet.OLEDB.4.0";

                // The Data Source is the directory, not the file. HDR=YES takes the first CSV line
                // as headers, and the schema.ini in the same directory supplies the column names
                // and types.
                string connectionString = string.Format("Provider={0};Data Source={1};Extended Properties=\"text;HDR=YES;FMT=Delimited\"",
                    provider, _directoryName);
                _adoConn = new Connection();
                _adoConn.Open(connectionString, string.Empty, string.Empty, 0);
                // Marked open only after Open returns, so a failed open is not closed later.
                _connectionOpen = true;

                _adoRS = new Recordset();
                // If log optimization enabled, set client cursor
                if (Kernel.ConfigOptions.PivotTableClientCursor)
                    _adoRS.CursorLocation = CursorLocationEnum.adUseClient;

                // The CSV file name acts as the table name, as in "Select * from PivotCSV_….csv".
                string selectStatement = GenerateSelectStatement();
                // A static, read-only cursor is enough for a PivotCache. The last argument 1 is
                // adCmdText, so the string is run as a SQL command.
                _adoRS.Open(selectStatement, _adoConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly, 1);
                _recordSetOpen = true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.CreateRecordSet",
                    _instance.Guid, "Failed to create RecordSet for PivotTable:  " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the CSV to the data sheet with RenderCSVToExcelGrid, then fills in blank header
        /// cells with field names so the PivotTable has a name for each column. It returns false
        /// when the grid fails or the layout cannot be parsed. A cancel during display returns
        /// true, because Render checks the cancel state itself.
        /// </summary>
        private bool RenderCSVToGrid()
        {
            FieldInfo field = null;
            int startColumn;
            int extraMetricAdjustment;
            PExcel.Range headerColumn = null;

            try
            {
                // A new grid writer is made for each render; it takes the workbook, application,
                // data sheet and cell, and the report instance.
                _csvGrid = new RenderCSVToExcelGrid();
                _csvGrid.Workbook = Workbook;
                _csvGrid.Application = _app;
                _csvGrid.CellName = _cellNameForData;
                _csvGrid.SheetName = _sheetNameForData;
                _csvGrid.Embedded = _isEmbedded;
                _csvGrid.InputInstance = _instance;
                // Use a new name for the grid.. don'tedit the source one
                _csvGrid.TableName = _instance.ReportName + "_" + System.DateTime.Now.ToString("MMddyy_HHmmss");
                if (!_csvGrid.Render())
                    return false;
                // On a cancel, the caller's own cancel check ends the render, so no headers are
                // fixed.
                if (_instance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    return true;
                // Here the fields are defined after the grid exists, while the ADO path defines
                // them before writing schema.ini.
                if (_layoutDoc != null && !DefineFieldsFromXML())
                    return false;

                startColumn = 0;
                extraMetricAdjustment = 0;
                PExcel.Range startCell = null;
                PExcel.Range headersRange = null;

                // The range's top-left cell is the first CSV header cell; offsets below are taken
                // from it, and FixCSVColumnHeaderName shrinks the offset range to one cell.
                _csvGrid.GetRangeOfData(ref startCell);
                // Once a metric has been seen, this holds the report's metric count, and later
                // headers shift left by that many columns.
                int metricIndentFix = 0;
                // Walks rows, then pages, then columns, keeping one running column counter.
                // Example with row headers A, B, M1, M2, C and two metrics: A goes to offset 0 and
                // B to 1. M1 and M2 set the shift to 2 and fix nothing. C has counter 4, so it
                // goes to offset 4 - 2 = 2.
                for (int r = 0; r < _rowHeaders.Count; r++)
                {
                    field = _rowHeaders[r];
                    if (!field.IsMetric)
                    {
                        // issue here is that CSVGrid writer, groups metrics together, into one column. In the definition of rows
                        // there are multiple columns for the single header (called 'Custom Metric' in all my testing) because the metric definition
                        // passed the number of metrics, and the implementation of ui just copies it over for the number of metrics. 
                        // This solution is to keep track of the number of metrics (to adjust indent for the single header), but not break out
                        // the metrics.
                        // In short, calculate how many 'extra' metrics there are  
                        extraMetricAdjustment = startColumn - metricIndentFix;
                        // A negative result falls back to the first column, so the offset stays
                        // inside the grid on the left.
                        if (extraMetricAdjustment >= 0)
                            headerColumn = startCell.get_Offset(0, extraMetricAdjustment);
                        else
                            headerColumn = startCell.get_Offset(0, 0);
                    }
                    else
                        metricIndentFix = _instance.Metrics.Count;
                    // Metric entries reach this call with the previous header's cell, but
                    // FixCSVColumnHeaderName ignores metrics.
                    FixCSVColumnHeaderName(field, headerColumn);
                    startColumn++;
                }
                // Page headers continue the same counter and shift after the row headers.
                for (int p = 0; p < _pageHeaders.Count; p++)
                {
                    field = _pageHeaders[p];
                    if (!field.IsMetric)
                    {
                        // issue here is that CSVGrid writer, groups metrics together, into one column. In the definition of rows
                        // there are multiple columns for the single header (called 'Custom Metric' in all my testing) because the metric definition
                        // passed the number of metrics, and the implementation of ui just copies it over for the number of metrics. 
                        // This solution is to keep track of the number of metrics (to adjust indent for the single header), but not break out
                        // the metrics.
                        // In short, calculate how many 'extra' metrics there are  
                        extraMetricAdjustment = startColumn - metricIndentFix;
                        if (extraMetricAdjustment >= 0)
                            headerColumn = startCell.get_Offset(0, extraMetricAdjustment);
                        else
                            headerColumn = startCell.get_Offset(0, 0);
                    }
                    else
                        metricIndentFix = _instance.Metrics.Count;
                    FixCSVColumnHeaderName(field, headerColumn);
                    startColumn++;
                }
                // Column headers come last, matching the order in which CreateSchemaFile lists the
                // columns.
                for (int c = 0; c < _colHeaders.Count; c++)
                {
                    field = _colHeaders[c];
                    if (!field.IsMetric)
                    {
                        // issue here is that CSVGrid writer, groups metrics together, into one column. In the definition of rows
                        // there are multiple columns for the single header (called 'Custom Metric' in all my testing) because the metric definition
                        // passed the number of metrics, and the implementation of ui just copies it over for the number of metrics. 
                        // This solution is to keep track of the number of metrics (to adjust indent for the single header), but not break out
                        // the metrics.
                        // In short, calculate how many 'extra' metrics there are  
                        extraMetricAdjustment = startColumn - metricIndentFix;
                        if (extraMetricAdjustment >= 0)
                            headerColumn = startCell.get_Offset(0, extraMetricAdjustment);
                        else
                            headerColumn = startCell.get_Offset(0, 0);
                    }
                    else
                        metricIndentFix = _instance.Metrics.Count;
                    FixCSVColumnHeaderName(field, headerColumn);
                    startColumn++;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RenderCSVToGrid",
                    _instance.Guid, "Failed to render CSV file to grid for PivotTable: " + e.Message);
                return false;
            }
            return true;
        }

        private void FixCSVColumnHeaderName(FieldInfo field, PExcel.Range headerColumn)
        {
            PExcel.Range cell = null;
            // Metrics are skipped, as is a null cell.
            if (!field.IsMetric && (headerColumn != null))
            {
                cell = headerColumn.get_Resize(1, 1);
                // Only an empty or whitespace-only header cell is overwritten, so a header already
                // present in the CSV wins over the layout name.
                if (cell.Value2 == null)
                {
                    cell.Value2 = field.Name;
                }
                else
                {
                    // A non-null cell value is cast to string before its trimmed length is
                    // checked.
                    string name = (string)cell.Value2;
                    if (name.Trim().Length == 0)
                        cell.Value2 = field.Name;
                }
            }
        }

        protected virtual bool CreateSourceFile()
        {
            // The table name carries a month-day-year, hour-minute-second stamp; the temporary
            // directory under the user's temp path is named by a stamp taken separately.
            _tableName = "PivotCSV_" + System.DateTime.Now.ToString("MMddyy_HHmmss");
            // ValidWindowsFileName turns the table name plus ".csv" into the file name that
            // schema.ini and the SELECT statement both refer to.
            _sourceFileName = Utils.ValidWindowsFileName(this._tableName + ".csv");
            _directoryName = Path.Combine(Path.GetTempPath(), System.DateTime.Now.ToString("MMddyy_HHmmss"));
            _fullSourceFilePath = Path.Combine(_directoryName, _sourceFileName);
            try
            {
                // The directory is created only when missing; the copy overwrites a file of the
                // same name.
                if (!Directory.Exists(_directoryName))
                {
                    Directory.CreateDirectory(_directoryName);
                }

                File.Copy(_instance.ResultCSV, _fullSourceFilePath, true);
                return true;

            }
            catch (Exception e)
            {
                // Unlike most failures in this class, this one is shown to the user as an error
                // message, not just logged.
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_XML_FILE_DIR_CREATE", 
                    "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.CreateSourceFile", e.Message));
                return false;
            }
        }

        /// <summary>
        /// Reads the layout XML into the row ("rt"), column ("cts") and page ("pts") header lists.
        /// Each "t" child is one unit. A unit whose "tp" attribute is "1" expands into one field
        /// per report metric, and any other unit becomes one field. Each "stl" child after the
        /// first adds a further field. The method returns false after logging on any error and
        /// points _metricAxisHeaders at the axis holding the metrics.
        /// </summary>
        protected bool DefineFieldsFromXML()
        {
            XmlNodeList nodes1 = null;
            XmlNode node1 = null;
            XmlNode node = null;
            FieldInfo field = null;
            FieldInfo lastHeader = null;

            string name;
            bool isMetricInRows = false;
            bool isMetricInColumns = false;

            try
            {
                // The three axis sections are optional; a missing one adds no fields for that
                // axis.
                XmlNode rows = _layoutDoc.DocumentElement.SelectSingleNode("./rt");
                if (rows != null)
                {
                    nodes1 = rows.SelectNodes("./t");
                    for (int i = 0; i < nodes1.Count; i++)
                    {
                        node1 = nodes1[i];
                        node = node1.Attributes.GetNamedItem("tp");
                        // A missing "tp" attribute, or any value other than "1", makes the unit an
                        // ordinary field.
                        if (node == null || node.InnerText != "1")
                        { // not 'Metrics'
                            field = new FieldInfo();
                            field.DataType = GetDataType(node1.InnerText);
                            // Name is the unique, underscore form used as a CSV or schema column
                            // name; OriginalName is the caption shown in the PivotTable.
                            field.Name = DetermineUniqueFieldName(node1.InnerText);
                            field.OriginalName = DetermineOriginalFieldName(node1.InnerText);
                            _rowHeaders.Add(field);
                            lastHeader = field;
                        }
                        else
                        {
                            // Metrics on rows read their XML under "./rh/rw", although
                            // GetMetricFields builds the fields from the instance's metric list.
                            _metricColumnName = node1.InnerText;
                            string metricNodeName = "./rh/rw";
                            GetMetricFields(metricNodeName, true, _rowHeaders);
                            isMetricInRows = true;
                        }
                        XmlNodeList staggerNodes = node1.SelectNodes("./stl");
                        if (staggerNodes != null)
                        {
                            // The first "stl" entry is skipped; the unit's own field was added
                            // above, and each later entry adds one more column.
                            for (int k = 1; k < staggerNodes.Count; k++)
                            {
                                XmlNode staggerNode = staggerNodes[k].Attributes.GetNamedItem("n");
                                if (staggerNode != null)
                                {
                                    // A stagger entry with an "n" attribute becomes a field named
                                    // "unit:form". Example: unit Region with form Code gives
                                    // "Region:Code", with the unique form "Region:Code" too
                                    // because it has no spaces.
                                    field = new FieldInfo();
                                    field.DataType = GetDataType(staggerNode.InnerText);
                                    name = node1.InnerText + ":" + staggerNode.InnerText;
                                    field.Name = DetermineUniqueFieldName(name);
                                    field.OriginalName = DetermineOriginalFieldName(name);
                                    _rowHeaders.Add(field);
                                }
                                else
                                {
                                    // An entry without "n" repeats the last header: same type,
                                    // metric flag and caption, with a fresh unique column name.
                                    FieldInfo field2 = new FieldInfo();
                                    field2.DataType = lastHeader.DataType;
                                    field2.IsMetric = lastHeader.IsMetric;
                                    field2.Name = DetermineUniqueFieldName(lastHeader.OriginalName);
                                    field2.OriginalName = lastHeader.OriginalName;
                                    _rowHeaders.Add(field2);
                                }
                            }
                        }
                    }
                }
                XmlNode columns = _layoutDoc.DocumentElement.SelectSingleNode("./cts");
                if (columns != null)
                {
                    nodes1 = columns.SelectNodes("./t");
                    for (int i = 0; i < nodes1.Count; i++)
                    {
                        node1 = nodes1[i];
                        node = node1.Attributes.GetNamedItem("tp");
                        if (node == null || node.InnerText != "1")
                        { // not 'Metrics'
                            field = new FieldInfo();
                            field.DataType = GetDataType(node1.InnerText);
                            field.Name = DetermineUniqueFieldName(node1.InnerText);
                            field.OriginalName = DetermineOriginalFieldName(node1.InnerText);
                            _colHeaders.Add(field);
                            lastHeader = field;
                        }
                        else
                        {
                            _metricColumnName = node1.InnerText;
                            string metricNodeName = "./chs/ch";
                            GetMetricFields(metricNodeName, false, _colHeaders);
                            isMetricInColumns = true;
                        }
                        XmlNodeList staggerNodes = node1.SelectNodes("./stl");
                        if (staggerNodes != null)
                        {
                            for (int k = 1; k < staggerNodes.Count; k++)
                            {
                                XmlNode staggerNode = staggerNodes[k].Attributes.GetNamedItem("n");
                                if (staggerNode != null)
                                {
                                    field = new FieldInfo();
                                    field.DataType = GetDataType(staggerNode.InnerText);
                                    name = node1.InnerText + ":" + staggerNode.InnerText;
                                    field.Name = DetermineUniqueFieldName(name);
                                    field.OriginalName = DetermineOriginalFieldName(name);
                                    _colHeaders.Add(field);
                                }
                                else
                                {
                                    FieldInfo field2 = new FieldInfo();
                                    field2.DataType = lastHeader.DataType;
                                    field2.IsMetric = lastHeader.IsMetric;
                                    field2.OriginalName = lastHeader.OriginalName;
                                    field2.Name = DetermineUniqueFieldName(lastHeader.OriginalName);
                                    _colHeaders.Add(field2);
                                }
                            }
                        }
                    }
                }
                XmlNode page = _layoutDoc.DocumentElement.SelectSingleNode("./pts");
                if (page != null)
                {
                    nodes1 = page.SelectNodes("./t");
                    for (int i = 0; i < nodes1.Count; i++)
                    {
                        node1 = nodes1[i];
                        node = node1.Attributes.GetNamedItem("tp");
                        if (node == null || node.InnerText != "1")
                        { // not 'Metrics'
                            field = new FieldInfo();
                            field.DataType = GetDataType(node1.InnerText);
                            field.Name = DetermineUniqueFieldName(node1.InnerText);
                            field.OriginalName = DetermineOriginalFieldName(node1.InnerText);
                            _pageHeaders.Add(field);
                            lastHeader = field;
                        }
                        else
                        {
                            // A metrics unit on the page axis does not set an axis flag, which is
                            // fine because the page list is the default metric axis below.
                            _metricColumnName = node1.InnerText;
                            string metricNodeName = "./phs/ph";
                            GetMetricFields(metricNodeName, false, _pageHeaders);
                        }
                        XmlNodeList staggerNodes = node1.SelectNodes("./stl");
                        if (staggerNodes != null)
                        {
                            for (int k = 1; k < staggerNodes.Count; k++)
                            {
                                XmlNode staggerNode = staggerNodes[k].Attributes.GetNamedItem("n");
                                if (staggerNode != null)
                                {
                                    field = new FieldInfo();
                                    field.DataType = GetDataType(staggerNode.InnerText);
                                    name = node1.InnerText + ":" + staggerNode.InnerText;
                                    field.Name = DetermineUniqueFieldName(name);
                                    field.OriginalName = DetermineOriginalFieldName(name);
                                    _pageHeaders.Add(field);
                                }
                                else
                                {
                                    FieldInfo field2 = new FieldInfo();
                                    field2.DataType = lastHeader.DataType;
                                    field2.IsMetric = lastHeader.IsMetric;
                                    field2.OriginalName = lastHeader.OriginalName;
                                    field2.Name = DetermineUniqueFieldName(lastHeader.OriginalName);
                                    _pageHeaders.Add(field2);
                                }
                            }
                        }
                    }
                }
                // Rows win over columns when both hold metrics; with neither, the page list is
                // used even if it has no metrics.
                if (isMetricInRows)
                {
                    _metricAxisHeaders = _rowHeaders;
                }
                else if (isMetricInColumns)
                {
                    _metricAxisHeaders = _colHeaders;
                }
                else
                {
                    _metricAxisHeaders = _pageHeaders;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.DefineFieldsFromXML",
                    _instance.Guid, "Error:  " + e.ToString());
                return false;
            }

            return true;

        }
        /// <summary>
        /// Returns the name as given on first use and registers it. A repeated name gets the lowest
        /// free digit suffix. Example: "Region" twice gives "Region" and then "Region1", and a
        /// third time "Region2". On error it logs and returns the input unchanged.
        /// </summary>
        private string DetermineOriginalFieldName(String originalName)
        {
            String finalResult = originalName;
            try
            {
                if (_uniqueOriginalNames.Contains(originalName))
                {
                    int i = 1;
                    Boolean done = false;
                    while (!done)
                    {
                        // The suffix is always appended to the input name, not to an earlier
                        // attempt, so tries run "Region1", "Region2" and so on.
                        String newName = finalResult + (i++).ToString();
                        if (!_uniqueOriginalNames.Contains(newName))
                        {
                            finalResult = newName;
                            _uniqueOriginalNames.Add(finalResult, finalResult);
                            done = true;
                        }
                    }
                }
                else
                {
                    _uniqueOriginalNames.Add(finalResult, finalResult);
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.DetermineOriginalFieldName",
                    _instance.Guid, "Failed to determine new original name for field " + originalName + ": " + e.Message);
            }

            return finalResult;
        }

        /// <summary>
        /// Replaces spaces with underscores and registers the result. A name already taken has its
        /// last character dropped and a counter appended. Example: "Sales Amount" gives
        /// "Sales_Amount", then "Sales_Amoun1", then "Sales_Amoun2". A one-character name such as
        /// "A" repeats as "1", "2" and so on.
        /// </summary>
        private string DetermineUniqueFieldName(String originalName)
        {
            String finalResult = originalName.Replace(" ", "_");
            try
            {
                // for the regular data, change space to underscore, since it is possible to have the custom group names badly wrong for metrics breakdown 
                if (_uniqueFieldNames.Contains(finalResult))
                {
                    // Get next version of name
                    int i = 1;
                    Boolean done = false;
                    while (!done)
                    {
                        // The counter replaces the last character instead of lengthening the name.
                        String replacementResult = finalResult.Substring(0, finalResult.Length - 1);
                        String newName = replacementResult + (i++).ToString();
                        if (!_uniqueFieldNames.Contains(newName))
                        {
                            finalResult = newName;
                            _uniqueFieldNames.Add(finalResult, finalResult);
                            done = true;
                        }
                    }
                }
                else
                {
                    _uniqueFieldNames.Add(finalResult, finalResult);
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.DetermineUniqueFieldName",
                    _instance.Guid, "Failed to determine new field name for field " + originalName + ": " + e.Message);
            }

            return finalResult;
        }
        /// <summary>
        /// Finds the schema.ini type for a layout field name by searching the instance's header
        /// info. An attribute whose name matches takes the type of its first form. Otherwise a
        /// matching form name from the second form on gives that form's type. The method returns
        /// "Text" when there is no header info or when lookup throws.
        /// </summary>
        private string GetDataType(string fieldName)
        {
            string dataType = "Text";

            EnumMWSDataType columnDataType = EnumMWSDataType.MWSDataTypeChar;
            try
            {
                if (_instance.InitialExecutionInfo.HeaderInfo != null)
                {
                    bool notFound = false;

                    // The loop stops once notFound has been set true by a match.
                    for (int i = 0; i < _instance.InitialExecutionInfo.HeaderInfo.Length && !notFound; i++)
                    {
                        XmlDocument hdrXML = new XmlDocument();
                        hdrXML.LoadXml(_instance.InitialExecutionInfo.HeaderInfo[i].HdrXML);
                        XmlNode selectedField = hdrXML.SelectSingleNode("./mi/in/oi");

                        if (selectedField != null)
                        {

                            // A header whose "oi" node lacks an "n" attribute throws here, and the
                            // method returns "Text".
                            if (selectedField.Attributes.GetNamedItem("n").InnerText == fieldName)
                            {
                                notFound = true;
                                // A matching attribute without forms keeps the Char default, which
                                // maps to Memo.
                                if (_instance.InitialExecutionInfo.HeaderInfo[i].ArrayAttributeForms != null)
                                {
                                    columnDataType = _instance.InitialExecutionInfo.HeaderInfo[i].ArrayAttributeForms[0].DataType;
                                }
                            }
                            else if (_instance.InitialExecutionInfo.HeaderInfo[i].ArrayAttributeForms != null)
                            {
                                // Form 0 is skipped in this search because it stands for the
                                // attribute itself, matched just above.
                                for (int j = 1; j < _instance.InitialExecutionInfo.HeaderInfo[i].ArrayAttributeForms.Length && !notFound; j++)
                                {
                                    if (_instance.InitialExecutionInfo.HeaderInfo[i].ArrayAttributeForms[j].AttributeFormName == fieldName)
                                    {
                                        notFound = true;
                                        columnDataType = _instance.InitialExecutionInfo.HeaderInfo[i].ArrayAttributeForms[j].DataType;
                                    }
                                }
                            }

                        }
                    }

                    // Character data maps to Memo, date and time types to DateTime, fractional
                    // types to Double, and integral types also to Double. With no match, the default
                    // Char type gives Memo.
                    switch (columnDataType)
                    {
                        case EnumMWSDataType.MWSDataTypeChar:
                            dataType = "Memo";
                            break;

                        case EnumMWSDataType.MWSDataTypeDate:
                        case EnumMWSDataType.MWSDataTypeTime:
                        case EnumMWSDataType.MWSDataTypeTimeStamp:
                            dataType = "DateTime";
                            break;

                        case EnumMWSDataType.MWSDataTypeDecimal:
                        case EnumMWSDataType.MWSDataTypeReal:
                        case EnumMWSDataType.MWSDataTypeDouble:
                        case EnumMWSDataType.MWSDataTypeFloat:
                            dataType = "Double";
                            break;

                        case EnumMWSDataType.MWSDataTypeInteger:
                        case EnumMWSDataType.MWSDataTypeNumeric:
                        case EnumMWSDataType.MWSDataTypeShort:
                        case EnumMWSDataType.MWSDataTypeLong:
                            dataType = "Double";
                            break;

                        default:
                            dataType = "Text";
                            break;
                    }
                }
            }
            catch
            {
                return "Text";
            }

            return dataType;
        }

        /// <summary>
        /// Writes schema.ini for the text driver. The section name is the CSV file name, followed
        /// by format options and one "ColN" line per column, in this order: non-metric row, page
        /// and column fields, then the metrics as Double. The driver maps ColN lines to CSV columns
        /// by position, so this order must match the file. Errors are logged and leave the file
        /// partly written or missing.
        /// </summary>
        private void CreateSchemaFile()
        {

            string line;
            FieldInfo field;
            int colCount = 0;
            bool isMetricInRows = false;
            bool isMetricInColumns = false;
            StreamWriter sw = null;
            try
            {

                this._fullSchemaFilePath = Path.Combine(this._directoryName, "schema.ini");
                // The file is written as Unicode, and CharacterSet=Unicode below tells the driver
                // to read the CSV the same way.
                sw = new StreamWriter(this._fullSchemaFilePath, false, System.Text.Encoding.Unicode);
                // The section header must equal the CSV file name exactly, or the driver ignores
                // these definitions.
                line = "[" + this._sourceFileName + "]";
                sw.WriteLine(line);
                line = "ColNameHeader=True";
                sw.WriteLine(line);
                line = "Format=CSVDelimited";
                sw.WriteLine(line);
                line = "DecimalSymbol=.";
                sw.WriteLine(line);
                // The driver would scan two rows to guess the type of any column not listed; all
                // header fields are listed explicitly.
                line = "MaxScanRows=2";
                sw.WriteLine(line);
                line = "CharacterSet=Unicode";
                sw.WriteLine(line);
                // Example: row fields Region and Product plus metrics Sales and Units on rows give
                // Col1="Region" Memo, Col2="Product" Memo, Col3="Sales" Double and Col4="Units"
                // Double, with the type depending on GetDataType.
                for (int i = 0; i < _rowHeaders.Count; i++)
                {
                    field = _rowHeaders[i];

                    if (!field.IsMetric)
                    {
                        colCount++;
                        line = "Col" + colCount.ToString() + "=\"" + field.Name + "\" " + field.DataType;
                        sw.WriteLine(line);
                    }
                    else
                    {
                        isMetricInRows = true;
                    }
                }
                // Page fields come between row and column fields in the column numbering, the same
                // order RenderCSVToGrid uses for header offsets.
                for (int i = 0; i < _pageHeaders.Count; i++)
                {
                    field = _pageHeaders[i];

                    if (!field.IsMetric)
                    {
                        colCount++;
                        line = "Col" + colCount.ToString() + "=\"" + field.Name + "\" " + field.DataType;
                        sw.WriteLine(line);
                    }
                }
                for (int i = 0; i < _colHeaders.Count; i++)
                {
                    field = _colHeaders[i];
                    if (!field.IsMetric)
                    {
                        colCount++;
                        line = "Col" + colCount.ToString() + "=\"" + field.Name + "\" " + field.DataType;
                        sw.WriteLine(line);
                    }
                    else
                    {
                        isMetricInColumns = true;
                    }
                }
                // Metrics need to be rendered in order of their appearance in the axis
                List<FieldInfo> headers = null;
                // Metric columns always come last and follow the order of the axis that holds
                // them; they are typed Double regardless of their format.
                if (isMetricInRows)
                {
                    headers = _rowHeaders;
                }
                else if (isMetricInColumns)
                {
                    headers = _colHeaders;
                }
                else
                {
                    headers = _pageHeaders;
                }
                for (int i = 0; i < headers.Count; i++)
                {
                    field = headers[i];
                    if (field.IsMetric)
                    {
                        colCount++;
                        line = "Col" + colCount.ToString() + "=\"" + field.Name + "\" Double";
                        sw.WriteLine(line);
                    }
                }

                sw.Close();
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.CreateSchemaFile",
                    _instance.Guid, "Failed to create schema file '" + this._fullSchemaFilePath + "':  " + e.Message);
                return;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// The CSV file name serves as the table name for the text driver.
        /// </summary>
        private string GenerateSelectStatement()
        {
            return String.Format("Select * from {0}", _sourceFileName);
        }

        /// <summary>
        /// The purpose of this method is to add a field for each metric of the report to the headers of an axis.
        /// </summary>
        /// <param name="nodeName">The Path of the XmlNodeList having the metrics for the axis. rows="./rh/rw" columns="./chs/ch"</param>
        /// <param name="isRowAxis">True if this is the rows, false if it's the columns axis.</param>
        /// <param name="fields">The headers of the axis that receive the metric fields.</param>
        private void GetMetricFields(string nodeName, bool isRowAxis, List<FieldInfo> fields)
        {
            FieldInfo field = null;
            try
            {
                // One field per metric in instance order. Name and OriginalName pass through
                // separate tables, so the two can differ, for example when a metric name has
                // spaces.
                for (int stagger = 0; stagger < _instance.Metrics.Count; stagger++)
                {
                    MWSMetricInfo info = (MWSMetricInfo)_instance.Metrics[stagger];
                    field = new FieldInfo();
                    field.IsMetric = true;
                    field.Name = DetermineUniqueFieldName(info.MetricName);
                    field.OriginalName = DetermineOriginalFieldName(info.MetricName); ;
                    field.SetDataType(info.MetricFormat);
                    field.NumberFormat = _localizationHelper.LocalizeNumberFormatString(info.MetricFormat);
                    fields.Add(field);
                }
                // Recorded even when a later metric throws partway, so the count may exceed the
                // fields actually added.
                _numberOfMetrics = _instance.Metrics.Count;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.GetMetricFields",
                    _instance.Guid, "Error:  " + e.Message);
            }
        }


        /// <summary>
        /// Renames the PivotTable's fields from their CSV column names to their captions on all
        /// three axes. Fields missing from the table are skipped one by one in ChangeHeaderNames.
        /// </summary>
        private void ChangeFieldNames()
        {
            try
            {
                ChangeHeaderNames(_pivotTable, _rowHeaders);
                ChangeHeaderNames(_pivotTable, _colHeaders);
                ChangeHeaderNames(_pivotTable, _pageHeaders);
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.ChangeFieldNames",
                    _instance.Guid, "Error:  " + e.ToString());
            }


        }

        /// <summary>
        /// Looks each field up by Name and renames it to OriginalName; a lookup or rename that
        /// throws is skipped, so the other fields are still renamed.
        /// </summary>
        internal static void ChangeHeaderNames(PExcel.PivotTable pivotTable, List<FieldInfo> headers)
        {

            FieldInfo field = null;
            PExcel.PivotField pivotField = null;
            for (int i = 0; i < headers.Count; i++)
            {
                try
                {
                    field = headers[i];
                    pivotField = pivotTable.PivotFields(field.Name);
                    pivotField.Name = field.OriginalName;
                }
                catch { }
            }
        }


        /// <summary>
        /// Refreshes an existing PivotTable in place and returns true on success. It finds the
        /// sheet and table, realigns the table with _cellNameTable when report details changed, and
        /// remembers page selections. It then rebinds the data source, refreshes, and restores
        /// those selections. Last it updates the size totals, hides the grid sheet, and activates
        /// or moves the chart.
        /// </summary>
        private bool RefreshPivot(EnumPresentAs presentAs)
        {
            PExcel.PivotFields pivotFieldsCol = null;
            PExcel.Range cell = null;
            try
            {
                String pivotSheet = String.Empty;

                PExcel.Chart chart = null;
                if (_workbook == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RefreshPivot",
                          _instance.Guid, "Unable to locate valid workbook.");
                    return false;
                }

                // Get the worksheet.
                PExcel.Worksheet workSheet = null;
                try
                {
                    workSheet = _workbook.Worksheets[this._sheetNameTable];
                }
                catch
                {
                    workSheet = null;
                }

                if (workSheet == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RefreshPivot",
                        _instance.Guid, "Could not retrieve worksheet.");
                    return false;
                }

                // Get the pivot table.
                try
                {
                    _pivotTable = workSheet.PivotTables(this._pivotTableName);
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RefreshPivot",
                        _instance.Guid, "Failed to find pivot table:  " + e.ToString());
                    return false;
                }

                try
                {
                    pivotFieldsCol = _pivotTable.PivotFields(Missing.Value);
                    int addAmount = 0;
                    // An emptied table with no fields sits two rows lower than its anchor, which
                    // the -2 corrects.
                    if (pivotFieldsCol.Count == 0)
                        addAmount = -2;

                    cell = _pivotTable.TableRange2[1, 1];
                    PExcel.Range activeCell = workSheet.get_Range(this._cellNameTable, Missing.Value);
                    int pivotRow = cell.Row + addAmount;
                    int pivotCol = cell.Column;
                    int curRow = activeCell.Row;
                    // Example: table corner at row 5 and _cellNameTable at row 7 inserts two rows
                    // at row 5. A corner at row 9 with the cell at row 7 deletes row 7 twice,
                    // moving the table up. Shifting happens only when report details changed and a
                    // table view is requested.
                    if (pivotRow != curRow)
                    {
                        if (_displaySettings.ReportDetailsChanged)
                        {
                            if (presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE || presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                            {
                                if (curRow > pivotRow)
                                {
                                    int diff = curRow - pivotRow;
                                    for (int i = 0; i < diff; i++)
                                        workSheet.Rows[pivotRow, Missing.Value].Insert(PExcel.XlInsertShiftDirection.xlShiftDown, Missing.Value);
                                }
                                else if (curRow < pivotRow)
                                {
                                    int diff = pivotRow - curRow;
                                    for (int i = 0; i < diff; i++)
                                        workSheet.Rows[curRow, Missing.Value].Delete(PExcel.XlDeleteShiftDirection.xlShiftUp);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RefreshPivot",
                        _instance.Guid, "Error inserting rows:  " + e.Message);
                }

                if (!_buildFromADO)
                {
                    string sourceData = (string)_pivotTable.SourceData;
                    pivotSheet = Utils.GetSheetNameFromSourceName(sourceData);
                }

                // Remember the visible item of each field, to restore it after the refresh
                PExcel.PivotFields pivotFields = _pivotTable.PivotFields(Missing.Value);
                string[] pivotRowValues = new string[pivotFields.Count];
                // Example: items A hidden, B visible and C visible store "B". A field whose items
                // are all visible stores nothing, so it is not reset after the refresh.
                for (int i = 1; i <= pivotFields.Count; i++)
                {
                    PExcel.PivotField pivotField = pivotFields.Item(i);
                    PExcel.PivotItems pivotItems = pivotField.PivotItems(Missing.Value);
                    bool visibleItemFound = false;
                    bool hiddenItemFound = false;
                    // The scan stops as soon as both a visible and a hidden item have been seen.
                    for (int j = 1; j <= pivotItems.Count && !(visibleItemFound && hiddenItemFound); j++)
                    {
                        PExcel.PivotItem pivotItem = pivotItems.Item(j);
                        if (pivotItem.Visible)
                        {
                            if (!visibleItemFound)
                                pivotRowValues[i - 1] = pivotItem.Value;
                            visibleItemFound = true;
                        }
                        else
                            hiddenItemFound = true;
                    }
                    // A field with every item visible shows all items, so nothing is restored.
                    if (!hiddenItemFound)
                        pivotRowValues[i - 1] = null;
                }

                // The ADO path swaps in the new recordset; the grid path points SourceData at the
                // new grid range on the data sheet.
                if (_buildFromADO)
                {
                    _pivotTable.PivotCache().Recordset = _adoRS;
                }
                else
                {
                    PExcel.Range rangeOfData = null;
                    // Retrieve the range of data.
                    if (!_csvGrid.GetRangeOfData(ref rangeOfData))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RefreshPivot",
                            _instance.Guid, "Failed to retrieve range of data");
                        return false;
                    }
                    // The address is taken in local R1C1 form and prefixed with the data sheet
                    // name, for example "Data!R1C1:R20C5".
                    string localAddress = rangeOfData.get_AddressLocal(Missing.Value, Missing.Value, PExcel.XlReferenceStyle.xlR1C1, Missing.Value, Missing.Value);
                    string pivotTableSource = _sheetNameForData + "!" + localAddress;
                    _pivotTable.SourceData = pivotTableSource;
                }

                // default is true, only false if config option is false 
                if (Utils.OfficeAppVersion > 9.0f)
                {
                    // MissingItemsLimit none drops items that no longer occur in the data; the
                    // default setting keeps them.
                    if (!Kernel.ConfigOptions.PivotTableShowItemWithNoData)
                    {
                        _pivotTable.PivotCache().MissingItemsLimit = PExcel.XlPivotTableMissingItems.xlMissingItemsNone; // Allow excel to show row if data is missing
                    }
                    else
                    {
                        _pivotTable.PivotCache().MissingItemsLimit = PExcel.XlPivotTableMissingItems.xlMissingItemsDefault; // Force excel to show row even though all data is missing
                    }
                }

                PExcel.XlSheetVisibility visibility = PExcel.XlSheetVisibility.xlSheetVisible;

                // Selecting a sheet requires it to be visible, so a hidden or very hidden sheet is
                // shown for the selection and then set back to its prior state.
                if (workSheet.Visible == PExcel.XlSheetVisibility.xlSheetHidden)
                {
                    workSheet.Visible = PExcel.XlSheetVisibility.xlSheetVisible;
                    visibility = PExcel.XlSheetVisibility.xlSheetHidden;
                }
                else if (workSheet.Visible == PExcel.XlSheetVisibility.xlSheetVeryHidden)
                {
                    workSheet.Visible = PExcel.XlSheetVisibility.xlSheetVisible;
                    visibility = PExcel.XlSheetVisibility.xlSheetVeryHidden;
                }
                workSheet.Select(Missing.Value);

                _pivotTable.TableRange2[1, 1].Select();
                if (visibility != PExcel.XlSheetVisibility.xlSheetVisible)
                {
                    workSheet.Visible = visibility;
                }

                // Refresh it
                _pivotTable.RefreshTable();

                // Runs after RefreshTable. Setting CurrentPage only applies to page fields; for
                // other fields, or items that vanished, the exception is ignored.
                for (int i = 1; i <= pivotFields.Count; i++)
                {
                    try
                    {
                        PExcel.PivotField field = pivotFields.Item(i);
                        if (pivotRowValues[i - 1] != null)
                            field.CurrentPage = pivotRowValues[i - 1];
                    }
                    catch
                    { }
                }

                // Sizes are stored with 2 rows added for the page fields above the table in report
                // layout.
                _totalColumnsOfPivotTable = _pivotTable.TableRange2.Columns.Count;  // use 1 based
                // Add two is so not to miss the page fields that are above table if report layout is used.
                _totalRowsOfPivotTable = _pivotTable.TableRange2.Rows.Count + 2;  // use 1 based

                // As after a fresh grid build, the data sheet is set very hidden outside Word; a
                // missing sheet is ignored.
                if (!_isEmbedded && !_buildFromADO)
                {
                    try
                    {
                        PExcel.Worksheet sheetToHide = _workbook.Worksheets[_sheetNameForData];
                        sheetToHide.Visible = PExcel.XlSheetVisibility.xlSheetVeryHidden;
                    }
                    catch
                    {
                    }
                }

                // In Word the table sheet is activated for table-only views, and otherwise the
                // chart found by GetChart.
                if (_isEmbedded)
                {
                    if (presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
                    {
                        _tableWorksheet.Activate();
                    }
                    else
                    {
                        if (GetChart(ref chart))
                            chart.Activate();
                    }
                }
                else
                {
                    try
                    {
                        if (presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
                            presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                        {
                            // Outside Word, chart views turn on the chart shortcut menus, but only
                            // when the application assistant is the Excel one.
                            if (Kernel.ApplicationAssistant is AssistExcel)
                            {
                                // Enable chart shortcut menus
                                AssistExcel excelAssistant = (AssistExcel)Kernel.ApplicationAssistant;
                                excelAssistant.EnableChartShortcutMenus(true);

                                // Move chart if report details changed
                                if (_displaySettings.ReportDetailsChanged)
                                {
                                    PExcel.Worksheet chartWorkSheet = _workbook.Worksheets[_sheetNameForChart];
                                    PExcel.Range activeCell = null;
                                    activeCell = chartWorkSheet.get_Range(this._cellNameTable, Missing.Value);

                                    float top;
                                    // For table-plus-chart views the chart's top is placed just
                                    // below TableRange2, with two extra rows when the table had no
                                    // fields. Example: 12 rows give Cells[13, col], or Cells[15,
                                    // col] for an empty table. Otherwise the chart goes to
                                    // _cellNameTable on the chart sheet.
                                    if (presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART && cell != null)
                                    {
                                        // this handles an issue due to the fact that
                                        // the chart was being calculated, before the re-creation of the pivottable
                                        // (when it deletes all the items)
                                        // However, sometimes we need to take the height not just for the pivottable chart between
                                        // the start of the pivot table and the pivotchart, sometimes we need to take this plus the number of rows that the
                                        // pivottable was using previously.
                                        int startTableArea = activeCell.Column;             // start of the pivottable
                                        int endTableArea = _pivotTable.TableRange2.Row;   // start of the pivottable chart
                                        int numberOfRowsPivotTableChart = _pivotTable.TableRange2.Rows.Count;
                                        int numberOfRowsPivotTableData = _pivotTable.TableRange1.Rows.Count;
                                        if (pivotFieldsCol == null || pivotFieldsCol.Count == 0) // add 2 because all data is gone and the location for the chart must be adjusted.
                                            numberOfRowsPivotTableChart += 2;
                                        activeCell = _pivotTable.TableRange2.Cells[numberOfRowsPivotTableChart + 1, startTableArea];
                                    }
                                    float cellTop = (float)(double)activeCell.Top;
                                    top = cellTop;
                                    // Moves the chart shape named _pivotChartName; errors in this
                                    // block are ignored, so the refresh still returns true.
                                    chartWorkSheet.Shapes.Item(_pivotChartName).Top = top;
                                }
                            }

                        }
                    }
                    catch { }
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.RefreshPivot",
                    _instance.Guid, "Error:  " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Binds the workbook and table worksheet for a render. It uses the bound workbook, else
        /// the active one, else a new one. It takes the table sheet by name or adds it, with
        /// "Sheet1" and "A1" as defaults. It then makes the sheet visible and resolves _cell. It
        /// returns false, after logging, when no application or workbook exists, the sheet cannot
        /// be made, or the cell address is invalid.
        /// </summary>
        protected bool SetupExcelObjects()
        {
            Missing m = Missing.Value;
            try
            {
                // One of application or workbook is needed; with only a workbook, no new workbook
                // can be added.
                if (_app == null && _workbook == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.SetupExcelObjects",
                        _instance.Guid, "Application and workbook are null");
                    return false;
                }

                // Get active workbook and sheet
                if (_workbook == null)
                {
                    if (_app != null)
                        _workbook = _app.ActiveWorkbook;
                    if (_workbook == null)
                    {
                        // A failed Add is logged but not returned, so the sheet lookup below then
                        // fails and the outer catch returns false.
                        try { _workbook = _app.Workbooks.Add(m); }
                        catch (Exception e)
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.SetupExcelObjects",
                                _instance.Guid, "Add workbook failed: " + e.Message);
                        }
                    }
                }

                // An empty sheet or cell name falls back to "Sheet1" and "A1", and these names are
                // stored back into the fields.
                if (_sheetNameTable.Length == 0)
                    _sheetNameTable = "Sheet1";

                try
                {
                    _tableWorksheet = _workbook.Worksheets[_sheetNameTable];
                }
                catch
                {
                    _tableWorksheet = ExcelWorkbookCalls.AddWorksheet(_workbook, _sheetNameTable);
                }
                if (_tableWorksheet == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.SetupExcelObjects",
                        _instance.Guid, "Table Worksheet is null");
                    return false;
                }


                // Visibility is recorded before the sheet is made visible, because building the
                // table needs a visible sheet; Render restores it at the end.
                _priorVisibility = _tableWorksheet.Visible;
                _tableWorksheet.Visible = PExcel.XlSheetVisibility.xlSheetVisible;

                if (_cellNameTable.Length == 0)
                    _cellNameTable = "A1";

                try
                {
                    _cell = _tableWorksheet.get_Range(_cellNameTable, m);
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.SetupExcelObjects",
                        _instance.Guid, "Cell get range: " + e.Message);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderCSVADOToPivot.SetupExcelObjects",
                    _instance.Guid, "Error setting up Excel objects: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets the PivotTable totals; when embedded, closes the current Workbook and opens a new one if createWorksheet is true.
        /// </summary>
        /// <param name="createWorksheet">Indicates whether a new Workbook should be opened.</param>
        /// <returns>True in all cases.</returns>
        internal bool ResetWriter(bool createWorksheet)
        {
            Missing m = Missing.Value;

            // The size totals start again at 0 for the next report.
            _totalRowsOfPivotTable = 0;
            _totalColumnsOfPivotTable = 0;
            if (_isEmbedded)
            {
                if (createWorksheet)
                {
                    try
                    {
                        if (_workbook != null)
                        {
                            // clears ole cache
                            Utils.CloseWorkbook(_workbook);
                        }
                        this._workbook = _app.Workbooks.Add(m);
                        _workbook.Activate();
                    }
                    catch
                    {
                        _workbook = null;
                    }
                }

            }
            else
            {
                // Outside Word the workbook is dropped, so the next SetupExcelObjects uses the
                // active workbook.
                _workbook = null;
            }

            return true;
        }

        /// <summary>
        /// Returns a chart sheet name not used in the workbook. While the name exists, it cuts the
        /// name to at most 28 characters and overwrites its last characters with a counter.
        /// Example: "Sales" taken gives "Sale1", and if that is also taken, "Sale2". A 30-character
        /// name becomes its first 27 characters plus "1".
        /// </summary>
        protected string DetermineUniqueChartNameInWorkbook(string chartName)
        {
            PExcel.Chart testWorkSheet = null;
            string curName = chartName;
            string postFix = string.Empty;
            int count;
            int len = 1;
            int length;
            int sheetCount = _workbook.Charts.Count;

            count = sheetCount;
            Boolean found = true;
            while (found)
            {
                try
                {
                    // Indexing a missing chart name throws, and that ends the loop with the
                    // current name free.
                    testWorkSheet = _workbook.Charts[curName];
                    postFix = len.ToString();
                    length = curName.Length >= 28 ? 28 : curName.Length;

                    // The counter replaces the end of the name rather than extending it, so the
                    // result never exceeds 28 characters.
                    curName = curName.Substring(0, length - postFix.Length) + postFix;
                    len++;
                }
                catch
                {
                    found = false;
                }
            }
            return curName;
        }

        /// <summary>
        /// Creates the PivotChart of this pivot table; an embedded one gets a chart sheet named
        /// after the report, made unique in the workbook.
        /// </summary>
        private bool RenderPivotChart()
        {
            // The report name is made valid as a sheet name before the uniqueness check, so the
            // check compares the final form of the name.
            return RenderPivotChart(DetermineUniqueChartNameInWorkbook(Utils.ValidExcelSheetName(_instance.ReportName)), _instance.Guid);
        }

        /// <summary>
        /// Reports whether the chart named _pivotChartName still exists, either as a chart sheet in
        /// the workbook or as a chart object on the chart sheet. It returns false only when both
        /// lookups fail, which makes Render build a new chart after a refresh.
        /// </summary>
        private bool ChartFound()
        {
            bool found = true;

            // See if we can get the chart
            PExcel.Chart chart = null;
            PExcel.ChartObject chartObject = null;

            try
            {
                chart = _workbook.Charts[_pivotChartName];
            }
            catch
            {
                chart = null;
            }

            // See if we can get the chart
            try
            {
                PExcel.Worksheet sheet = _workbook.Worksheets[_sheetNameForChart];
                chartObject = sheet.ChartObjects(_pivotChartName);
            }
            catch
            {
                chartObject = null;
            }

            if (chart == null && chartObject == null)
            {
                found = false;
            }


            return found;
        }

        /// <summary>
        /// Treats CSV text as empty when it has at most one line, meaning only a header. It reads
        /// at most two lines. Example: "h" returns true, while "h" followed by a data line returns
        /// false. Any exception, such as null text, returns false.
        /// </summary>
        public bool IsCSVEmpty(string csv)
        {
            StringReader sr = null;
            int iLines = 0;
            try
            {
                sr = new StringReader(csv);
                do
                {
                    if (sr.ReadLine() == null)
                    {
                        break;
                    }
                    iLines++;
                }
                while (iLines <= 1);
                return (iLines <= 1);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
        #endregion
    }
}
