/*
 * Builds an Excel PivotTable, and optionally a PivotChart of it, from the data range of a
 * RenderReportXMLToExcelGrid through Office interop, or refreshes one built by an earlier call.
 * Render is the entry point: when the inherited _refresh flag is set, it finds the sheet and pivot
 * table by their stored names and hands over to RefreshPivot, which repoints the source data and
 * restores page filters. Otherwise RenderPivotTable runs the PivotTable wizard, applies the
 * configured auto format and orients fields from the report layout XML or the grid headers, and
 * RenderPivotChart then draws the chart. The sheet, cell, table and chart names, the workbook and
 * the pivot table are kept in fields between calls, so a later refresh can find what an earlier
 * render created. Failures are written through BelraBex.Logger and reported to the caller as a
 * false result rather than thrown.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Xml;
using System.Windows.Forms;


namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// This class will be used for displaying the results as a pivot table, pivot chart, or both.
    /// The choice of which to display is made by one of the callers.
    /// </summary>
    internal class RenderExcelGridToPivot : Render
    {
        /// <summary>
        /// Excel application handle, only stored and returned through the Application property; no
        /// method shown here reads it.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.Application _app;
        /// <summary>
        /// Sheet that holds the pivot table. It is passed by ref to CreateOrGetWorksheet and then
        /// overwritten with the worksheet's real name, so a refresh finds the sheet that was
        /// actually used.
        /// </summary>
        protected string _sheetNameTable;
        /// <summary>
        /// Address of the anchor cell for the table; the wizard places the table two rows below it.
        /// </summary>
        protected string _cellNameTable;
        /// <summary>
        /// Sheet for a non-embedded chart object; also the sheet GetChartObject searches.
        /// </summary>
        protected string _sheetNameForChart;
        /// <summary>
        /// Top-left cell of the area the non-embedded chart object is sized to.
        /// </summary>
        protected string _cellNameForChart;
        /// <summary>
        /// Name Excel reports for the pivot table after the wizard runs; RefreshPivot and the
        /// refresh branch of Render look the table up by it.
        /// </summary>
        protected string _pivotTableName;
        /// <summary>
        /// Name of the chart sheet (embedded) or chart object (non-embedded) set by
        /// RenderPivotChart, and the key GetChart and GetChartObject use.
        /// </summary>
        protected string _pivotChartName;
        /// <summary>
        /// Suffix joined to the report name with an underscore to form the name passed to the
        /// wizard.
        /// </summary>
        protected string _uniqueValueIdentifier;
        /// <summary>
        /// Layout XML read by RenderPivotTable; its rt, cts and pts children list row, column and
        /// page fields.
        /// </summary>
        protected string _reportLayout;
        /// <summary>
        /// Workbook the table and chart live in; when null, RenderPivotTable and RefreshPivot take
        /// it from the grid.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.Workbook _workbook;
        protected Microsoft.Office.Interop.Excel.Worksheet _tableWorksheet;
        protected Microsoft.Office.Interop.Excel.Worksheet _chartWorksheet;
        /// <summary>
        /// Pivot table from the last render or refresh; RenderPivotChart uses its range as the
        /// chart source.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.PivotTable _pivotTable;
        /// <summary>
        /// Row count of the whole pivot table, including page fields, plus a margin of 2 (or 3 on
        /// the fallback path); callers can add to it through AddNumberOfRows.
        /// </summary>
        protected int _totalRowsOfPivotTable;
        protected int _totalColumnsOfPivotTable;
        /// <summary>
        /// Copy of _refresh taken at the start of Render, before a failed lookup can clear
        /// _refresh.
        /// </summary>
        protected bool _refreshChart;
        /// <summary>
        /// Handlers stored by JoinChartEvents when a chart object is created, held here so they
        /// stay referenced for the chart's lifetime.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.ChartEvents_BeforeRightClickEventHandler
                                            _eventDel_ChartBeforeRightClick;
        protected Microsoft.Office.Interop.Excel.ChartEvents_DeactivateEventHandler
                                            _eventDel_ChartDeactivate;
         
        /// <summary>
        /// Empty names make the name lookups of a first refresh fail, so Render falls back to
        /// building a new table.
        /// </summary>
        internal RenderExcelGridToPivot()
        {
            _pivotTableName = "";
            _pivotChartName = "";
        }
      
        /// <summary>
        /// Returns true when the table and any requested chart were created or refreshed. Chart
        /// option errors are logged but do not change the result.
        /// </summary>
        internal bool Render(
                        RenderReportXMLToExcelGrid theGrid,
                        BelraBex.EnumPresentAs presentAs)
        {
            bool res = false;

            // Captured before the try below may set _refresh to false.
            this._refreshChart = this._refresh;

            // A canceled display stops here before any workbook is touched.
            if (theGrid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
            {
                return false;
            }

            if (this._refresh)
            {
                ////////////////////////////////////////////////////////////
                // REFRESH EXISTING PIVOT TABLE
                ////////////////////////////////////////////////////////////
                try
                {
                    // Also sets _tableWorksheet, which RefreshPivot later activates when the
                    // result is shown as a table only.
                    this._tableWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)
                        theGrid.Workbook.Worksheets[this._sheetNameTable];
                    this._pivotTable = (Microsoft.Office.Interop.Excel.PivotTable)this._tableWorksheet.PivotTables(this._pivotTableName);
                }
                catch
                {
                    // Any failure to find the sheet or the named table turns this into a new
                    // build, not an error.
                    this._refresh = false;
                    this._pivotTable = null;
                }
            }
            if (this._refresh && this._pivotTable != null)
            {
                res = this.RefreshPivot(theGrid, presentAs);
            }
            else
            {
                ////////////////////////////////////////////////////////////
                // NEW PIVOT TABLE
                ////////////////////////////////////////////////////////////
                if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE || this._pivotTable == null)
                {
                    res = this.RenderPivotTable(theGrid);
                }
                if (res)
                {
                    // The chart is created only after a successful table build, because it takes
                    // its source from _pivotTable.
                    if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART ||
                        presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                    {
                        res = this.RenderPivotChart(theGrid);
                    }
                }
            }
            if (res)
            {
                ////////////////////////////////////////////////////////////
                // CHART OPTIONS
                ////////////////////////////////////////////////////////////
                if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART ||
                    presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                {

                    // Embedded charts are chart sheets found through GetChart; others are chart
                    // objects found through GetChartObject on the chart sheet.
                    try
                    {
                        ChartObject theChartObject = null;
                        Microsoft.Office.Interop.Excel.Chart theChart = null;

                        if (this._isEmbedded)
                        {
                            this.GetChart(ref theChart);
                        }
                        else
                        {
                            this.GetChartObject(ref theChartObject);
                            if (theChartObject != null)
                            {
                                theChart = theChartObject.Chart;
                            }
                        }

                        if (theChart != null)
                        {
                            // The property is written only when it differs from the display
                            // settings, which avoids a needless change on each call.
                            if (theChart.HasDataTable != theGrid.DisplaySettings.ChartShowDataTable)
                            {
                                theChart.HasDataTable = theGrid.DisplaySettings.ChartShowDataTable;
                            }
                            // The legend key setting applies to the data table, so it is set only
                            // when a data table is shown.
                            if (theChart.HasDataTable)
                            {
                                theChart.DataTable.ShowLegendKey = theGrid.DisplaySettings.ChartShowLegendKey;
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.Render",
                            theGrid.ReportLoc.ReportInstance.Guid,
                            "Failed to display the data table:" + e.Message);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Adds a horizontal text box at 50,50 points, 150 wide and 40 high, to the chart. Nothing
        /// is added unless the chart is embedded, and the method returns true either way; the tag
        /// argument is not used.
        /// </summary>
        internal bool AddText(string text, string tag)
        {
            object missingValue = System.Reflection.Missing.Value;
            object objLeft = (float)50.0;
            object objTop = (float)50.0;
            object objWidth = (float)150;
            object objHeight = (float)40;

            // Right now this only supports embedded objects
            if (this._isEmbedded)
            {

                Microsoft.Office.Interop.Excel.Chart theChart = null;
                this.GetChart(ref theChart);
                Microsoft.Office.Interop.Excel.Shape theShape = theChart.Shapes.AddTextbox(
                                       Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal,
                                       (float)objLeft, (float)objTop, (float)objWidth, (float)objHeight);

                Microsoft.Office.Interop.Excel.TextFrame theTextFrame = theShape.TextFrame;

                // Characters with both arguments missing covers the whole text frame, so the text
                // replaces any earlier content.
                theTextFrame.Characters(missingValue, missingValue).Text =
                                                        text;
            }
            return true;
        }

        internal Microsoft.Office.Interop.Excel.Application Application
        {
            get
            {
                return this._app;
            }
            set
            {
                this._app = value;
            }
        }

        internal string SheetNameForTable
        {
            get
            {
                return this._sheetNameTable;
            }
            set
            {
                this._sheetNameTable = value;
            }
        }

        internal string CellNameForTable
        {
            get
            {
                return this._cellNameTable;
            }
            set
            {
                this._cellNameTable = value;
            }
        }

        internal string SheetNameForChart
        {
            get
            {
                return this._sheetNameForChart;
            }
            set
            {
                this._sheetNameForChart = value;
            }
        }
        internal string CellNameForChart
        {
            get
            {
                return this._cellNameForChart;
            }
            set
            {
                this._cellNameForChart = value;
            }
        }
        internal Microsoft.Office.Interop.Excel.Workbook Workbook
        {
            get
            {
                return this._workbook;
            }
            set
            {
                this._workbook = value;
            }
        }
        internal string PivotTableName
        {
            get
            {
                return this._pivotTableName;
            }
            set
            {
                this._pivotTableName = value;
            }
        }
        internal string PivotChartName
        {
            get
            {
                return this._pivotChartName;
            }
            set
            {
                this._pivotChartName = value;
            }
        }
        internal string ReportLayout
        {
            get
            {
                return this._reportLayout;
            }
            set
            {
                this._reportLayout = value;
            }
        }

        /// <summary>
        /// Write-only: the value is read only when RenderPivotTable builds the pivot table name.
        /// </summary>
        internal string UniqueValueIdentifier
        {
            set
            {
                this._uniqueValueIdentifier = value;
            }
        }

        /// <summary>
        /// Set by Render on refresh and by RenderPivotTable; null until one of them has run.
        /// </summary>
        internal Microsoft.Office.Interop.Excel.Worksheet TableWorksheet
        {
            get
            {
                return this._tableWorksheet;
            }
        }
        internal Microsoft.Office.Interop.Excel.Worksheet ChartWorksheet
        {
            get
            {
                return this._chartWorksheet;
            }
        }
        /// <summary>
        /// Column count of TableRange2 after the last build or refresh, or the fallback estimate
        /// from RenderPivotTable.
        /// </summary>
        internal int TotalColumnsOfPivotTable
        {
            get
            {
                return this._totalColumnsOfPivotTable;
            }
        }
        internal Microsoft.Office.Interop.Excel.PivotTable PivotTableObject
        {
            get
            {
                return this._pivotTable;
            }
        }
        internal int TotalRowsOfPivotTable
        {
            get
            {
                return this._totalRowsOfPivotTable;
            }
        }
        /// <summary>
        /// Adds num to the stored row total, for example 12 + 3 gives 15. A negative num reduces
        /// it.
        /// </summary>
        internal void AddNumberOfRows(int num)
        {
            this._totalRowsOfPivotTable += num;
        }
        // Getter for the chart object
        internal bool GetChartObject(ref Microsoft.Office.Interop.Excel.ChartObject chartObject)
        {
            // Returns true whenever a workbook is set, even though the lookups below throw instead
            // of returning null when a name is not found.
            if (this._workbook != null)
            {

                // Embedded: gets the sheet's ChartObjects collection first, then picks the item
                // named _pivotChartName.
                if (this._isEmbedded == true)
                {
                    object missing = System.Reflection.Missing.Value;
                    chartObject = (Microsoft.Office.Interop.Excel.ChartObject)
                            ((Microsoft.Office.Interop.Excel.ChartObjects)
                            ((Microsoft.Office.Interop.Excel._Worksheet)
                                this._workbook.Worksheets[this._sheetNameForChart]).ChartObjects(missing)).Item(this._pivotChartName);
                }
                else
                {
                    // Non-embedded: ChartObjects called with the name returns the single chart
                    // object directly.
                    Microsoft.Office.Interop.Excel.Worksheet theWorksheet =
                        (Microsoft.Office.Interop.Excel.Worksheet)this._workbook.Worksheets[this._sheetNameForChart];
                    chartObject = (Microsoft.Office.Interop.Excel.ChartObject)theWorksheet.ChartObjects(this._pivotChartName);
                }
                return true;
            }
            else
            {
                chartObject = null;
                return false;
            }
        }
        //Getter for the chart object.
        internal bool GetChart(ref Microsoft.Office.Interop.Excel.Chart chart)
        {
            // Like GetChartObject, true only means a workbook was set; a failed lookup throws.
            if (this._workbook != null)
            {
                // Embedded charts are chart sheets, so they are found by name in the workbook's
                // Charts collection.
                if (this._isEmbedded == true)
                {
                    chart = (Microsoft.Office.Interop.Excel.Chart)this._workbook.Charts[this._pivotChartName];
                }
                else
                {
                    // Otherwise the chart is taken from whatever chart is active, whose Parent is
                    // the ChartObject that holds it; this works only while an embedded chart is
                    // active.
                    Microsoft.Office.Interop.Excel.ChartObject embeddedChart =
                        (Microsoft.Office.Interop.Excel.ChartObject)this._workbook.ActiveChart.Parent;

                    chart = embeddedChart.Chart;
                }
                return true;
            }
            else
            {
                chart = null;
                return false;
            }
        }

        /// <summary>
        /// Creates the PivotChart of the pivot table built from the grid.
        /// </summary>
        private bool RenderPivotChart(RenderReportXMLToExcelGrid theGrid)
        {
            // No sheet name is given, so an embedded chart sheet keeps the name Excel assigns.
            return this.RenderPivotChart(null, theGrid.ReportLoc.ReportInstance.Guid);
        }

        /// <summary>
        /// Creates the PivotChart of the pivot table built before, of the configured Office chart
        /// type. Embedded, it is a chart sheet of its own (named chartSheetName when one is given)
        /// that GetChart finds by name; otherwise a chart object on the chart sheet at the chart
        /// cell, as many rows high and columns wide as the configured chart area.
        /// </summary>
        protected bool RenderPivotChart(string chartSheetName, string guid)
        {
            // Missing.Value fills the optional COM arguments.
            object missingValue = System.Reflection.Missing.Value;

            try
            {
                Microsoft.Office.Interop.Excel.Chart theChart = null;
                if (this._isEmbedded)
                {
                    // Charts.Add with every argument missing creates a new chart sheet in the
                    // workbook.
                    theChart = (Microsoft.Office.Interop.Excel.Chart)this._workbook.Charts.Add(missingValue, missingValue, missingValue);
                    if (chartSheetName != null)
                    {
                        theChart.Name = chartSheetName;
                    }
                    // Stored so GetChart can find this chart sheet again by name.
                    this._pivotChartName = theChart.Name;
                }
                else
                {
                    // May create the sheet and change _sheetNameForChart to the name actually
                    // used.
                    this._chartWorksheet = OfficeAdapters.AdapterDisplay.Render.CreateOrGetWorksheet(ref this._sheetNameForChart, this._workbook);
                    // Example: a chart cell of "B2" with a configured height of 15 and width of 8
                    // gives the range B2:I16, whose position and size in points size the chart
                    // object.
                    Microsoft.Office.Interop.Excel.Range chartArea = this._chartWorksheet.get_Range(this._cellNameForChart, missingValue).get_Resize(
                        BelraBex.Kernel.ConfigOptions.OfficeChartHeight, BelraBex.Kernel.ConfigOptions.OfficeChartWidth);
                    ChartObject theChartObject = ((ChartObjects)this._chartWorksheet.ChartObjects(missingValue)).Add(
                        (double)chartArea.Left, (double)chartArea.Top, (double)chartArea.Width, (double)chartArea.Height);
                    theChart = theChartObject.Chart;
                    // The chart object's name, not the sheet's, is what GetChartObject later looks
                    // up.
                    this._pivotChartName = theChartObject.Name;
                    // Connects the right-click and deactivate events of the new chart, keeping the
                    // handlers in the two delegate fields.
                    JoinChartEvents(theChart, ref this._eventDel_ChartBeforeRightClick, ref this._eventDel_ChartDeactivate);
                }

                // A chart drawn from the pivot table's range is a PivotChart of that table.
                theChart.SetSourceData(this._pivotTable.TableRange1, missingValue);
                // Applies the configured Office chart type after the source is set, so the type
                // applies to the PivotChart series.
                this.SetChartType(ref theChart, BelraBex.Kernel.ConfigOptions.OfficeChartType, false);
                return true;
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry(
                    "Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotChart",
                    guid,
                    "Failed to create PivotChart: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true when a table was built, or when the grid has no results, in which case no
        /// table is created and _pivotTable keeps its earlier value. The table sheet's visibility
        /// is restored in the finally block whatever the outcome.
        /// </summary>
        private bool RenderPivotTable(RenderReportXMLToExcelGrid theGrid)
        {
            object missingValue = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Range theSourceData = null;
            Microsoft.Office.Interop.Excel.Range theDestination = null;
            BelraBex.DataHelpers.EVRELORGridXMLHelper theGridInformation = null;
            Microsoft.Office.Interop.Excel.PivotTable thePivotTable = null;
            Microsoft.Office.Interop.Excel.Range celll = null;
            // Starts at 1 and grows by one per row field; it feeds the column estimate used when
            // TableRange2 cannot be read.
            int pageIncrement = 1;
            Microsoft.Office.Interop.Excel.XlSheetVisibility chartWorkSheetVisibility
                = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;

            try
            {
                // Prepare data
                theGridInformation = theGrid.GridInformation;
                // theSourceData receives the grid's data range, which becomes the pivot cache
                // source.
                if (!theGrid.GetRangeOfData(ref theSourceData, false))
                {
                    BelraBex.Logger.WriteLogEntry(
                        "Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotTable",
                        theGrid.ReportLoc.ReportInstance.Guid,
                        "Failed to retrieve range of data.");
                    return false;
                }

                // A workbook set by a caller takes precedence over the grid's workbook.
                if (this._workbook == null)
                {
                    this._workbook = theGrid.Workbook;
                    if (this._workbook == null)
                    {
                        BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotTable",
                            theGrid.ReportLoc.ReportInstance.Guid,
                            "Unable to locate valid workbook.");
                        return false;
                    }
                }
                // Create or get a worksheet.
                this._tableWorksheet =
                            RenderExcelGridToPivot.CreateOrGetWorksheet(ref this._sheetNameTable, this._workbook);

                if (this._tableWorksheet == null)
                {
                    BelraBex.Logger.WriteLogEntry(
                        "Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotTable",
                        theGrid.ReportLoc.ReportInstance.Guid,
                        "Worksheet could not be created from:  " + this._sheetNameTable);
                    return false;
                }
                // The name actually used is stored so later refreshes look up the right sheet.
                this._sheetNameTable = this._tableWorksheet.Name;
                // The sheet's visibility is saved, the sheet is shown for the build, and the
                // finally block puts the saved value back.
                chartWorkSheetVisibility = this._tableWorksheet.Visible;
                this._tableWorksheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;

                // Define the destination range.
                theDestination = this._tableWorksheet.get_Range(this._cellNameTable, missingValue);
                // Item(3, 1) is relative to the anchor cell, so an anchor of A1 places the table
                // at A3, two rows lower.
                theDestination = (Microsoft.Office.Interop.Excel.Range)theDestination.get_Item(3, 1); // Offset by a few rows

                if (!theGrid.EmptyResults)
                {

                    try
                    {
                        // Example: report "Sales" with identifier "7" asks for a table named
                        // "Sales_7".
                        String pivotTableSheetAndName = theGrid.ReportLoc.ReportInstance.ReportName + "_" + this._uniqueValueIdentifier;
                        int numberOfItemsInCache = this._workbook.PivotCaches().Count;
                        // Source type xlDatabase builds the cache from the worksheet range; the
                        // three true arguments are SaveData, OptimizeCache and ReadData.
                        thePivotTable = (Microsoft.Office.Interop.Excel.PivotTable)
                                 ((Microsoft.Office.Interop.Excel._Worksheet)this._tableWorksheet).PivotTableWizard(
                                      Microsoft.Office.Interop.Excel.XlPivotTableSourceType.xlDatabase, theSourceData,
                                      theDestination, pivotTableSheetAndName,
                                      missingValue, missingValue, true, missingValue, missingValue,
                                      missingValue, missingValue,
                                      true, missingValue, missingValue, true, missingValue);

                        // The table is fetched again by the requested name from the sheet's
                        // PivotTables collection.
                        thePivotTable = (Microsoft.Office.Interop.Excel.PivotTable)
                            ((Microsoft.Office.Interop.Excel._Worksheet)this._tableWorksheet).PivotTables(pivotTableSheetAndName);
                        // Excel's own name for the table is kept for later refreshes.
                        this._pivotTableName = thePivotTable.Name;
                    }
                    catch (Exception e)
                    {
                        BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotTable",
                            theGrid.ReportLoc.ReportInstance.Guid,
                            "Failed to define PivotTable:  " + e.ToString());
                        return false;
                    }
                    // Set before FormatPivotTable, which works on the field rather than on a
                    // parameter.
                    this._pivotTable = thePivotTable;

                    // The auto format is applied before fields are oriented; a formatting error is
                    // logged inside and does not stop the build.
                    this.FormatPivotTable(theGrid.ReportLoc.ReportInstance.Guid);

                   
                    // With the EMPTY layout, the table is left with no fields placed.
                    if (BelraBex.Kernel.ConfigOptions.PivotTableLayout
                                != BelraBex.EnumPivotTableLayout.PIVOTTABLE_LAYOUT_EMPTY)
                    {
                        // Define the fields & orientations
                        try
                        {
                            celll = theGrid.StartingCellObject;
                            string theName;
                            PivotField theField = null;
                            // The layout XML drives orientation only when it exists and the REPORT
                            // layout is configured; otherwise the grid headers are used.
                            if (this._reportLayout != null && 
                                    BelraBex.Kernel.ConfigOptions.PivotTableLayout ==
                                     BelraBex.EnumPivotTableLayout.PIVOTTABLE_LAYOUT_REPORT)
                            {
                                XmlNodeList subNodes = null;
                                XmlNode aroot = null;
                                XmlNode typenode = null;
                                XmlDocument layoutXML = new XmlDocument();
                                layoutXML.LoadXml(this._reportLayout);

                                // Each of rt, cts and pts is optional; a missing section leaves
                                // that axis empty.
                                XmlNode rows = layoutXML.DocumentElement.SelectSingleNode("./rt");

                                if (rows != null)
                                {
                                    // The text of each t node is the pivot field name to place on
                                    // this axis.
                                    subNodes = rows.SelectNodes("./t");
                                    for (int i = 0; i < subNodes.Count; i++)
                                    {
                                        aroot = subNodes[i];
                                        typenode = aroot.Attributes.GetNamedItem("tp");

                                        // Add item if it's not metric-related or
                                        // if it's not the metric transform for 
                                        // multiple metrics (no need to show) 
                                        if (typenode == null || typenode.InnerText != "1")
                                        {
                                            // PivotFields throws when no field has this name,
                                            // which the catch below logs as a failed orientation.
                                            theField = thePivotTable.PivotFields(aroot.InnerText);
                                            theField.Orientation =
                                               Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlRowField;
                                            // Only row fields are counted, because the fallback
                                            // column estimate depends on them.
                                            pageIncrement++;
                                        }
                                        else
                                        {
                                            // A tp of "1" marks the metric entry: all metric
                                            // columns are added as data fields, and the data
                                            // pseudo-field is put on this axis.
                                            OrientFormatMetrics(theGrid, thePivotTable, celll,
                                                                Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlRowField);
                                        }
                                    }
                                }
                                // Same handling as rows, but fields go on the column axis and do
                                // not change pageIncrement.
                                XmlNode columns = layoutXML.DocumentElement.SelectSingleNode("./cts");

                                if (columns != null)
                                {
                                    subNodes = columns.SelectNodes("./t");
                                    for (int i = 0; i < subNodes.Count; i++)
                                    {
                                        aroot = subNodes[i];
                                        typenode = aroot.Attributes.GetNamedItem("tp");

                                        // Add item if it's not metric-related or
                                        // if it's not the metric transform for 
                                        // multiple metrics (no need to show) 
                                        if (typenode == null || typenode.InnerText != "1")
                                        {
                                            theField = thePivotTable.PivotFields(aroot.InnerText);
                                            theField.Orientation =
                                               Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlColumnField;
                                        }
                                        else
                                        {
                                            OrientFormatMetrics(theGrid, thePivotTable, celll,
                                                                Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlColumnField);
                                        }
                                    }
                                }
                                // Page fields become report filters above the table; RefreshPivot
                                // restores their selected item after a refresh.
                                XmlNode pages = layoutXML.DocumentElement.SelectSingleNode("./pts");

                                if (pages != null)
                                {
                                    subNodes = pages.SelectNodes("./t");
                                    for (int i = 0; i < subNodes.Count; i++)
                                    {
                                        aroot = subNodes[i];
                                        typenode = aroot.Attributes.GetNamedItem("tp");

                                        // Add item if it's not metric-related or
                                        // if it's not the metric transform for 
                                        // multiple metrics (no need to show) 
                                        if (typenode == null || typenode.InnerText != "1")
                                        {
                                            theField = thePivotTable.PivotFields(aroot.InnerText);
                                            theField.Orientation =
                                               Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlPageField;
                                        }
                                        else
                                        {
                                            OrientFormatMetrics(theGrid, thePivotTable, celll,
                                                                Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlPageField);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Get the Title headers.  Use first one as row
                                // orientation..  unknown how to do col headers.
                                if (theGridInformation.TotalTitles(BelraBex.DataHelpers.EnumLayoutType.ROWTITLES) > 0)
                                {
                                    // The header in the grid's first column names the field used
                                    // as the single row field.
                                    Microsoft.Office.Interop.Excel.Range theHeader = (Microsoft.Office.Interop.Excel.Range)celll.get_Item(1, 1);
                                    theName = (string)theHeader.Value2;
                                    theField = thePivotTable.PivotFields(theName);
                                    theField.Orientation = Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlRowField;
                                    pageIncrement++;

                                }
                                // Without layout XML, the metrics always go to the column axis,
                                // even when there are no row titles.
                                OrientFormatMetrics(theGrid, thePivotTable, celll,
                                                    Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlColumnField);

                            }
                        }
                        catch (System.Exception e)
                        {
                            BelraBex.Logger.WriteLogEntry(
                                "Display",
                                "Error",
                                "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotTable",
                                theGrid.ReportLoc.ReportInstance.Guid,
                                "Failed to orient the data: " + e.Message);
                            return false;
                        }
                    }
                    try
                    {
                        // TableRange2 covers the whole table including page fields; 2 is added to
                        // the row count as a margin.
                        this._totalColumnsOfPivotTable = this._pivotTable.TableRange2.Columns.Count;
                        this._totalRowsOfPivotTable = this._pivotTable.TableRange2.Rows.Count + 2;
                    }
                    catch
                    {
                        // Fallback when TableRange2 cannot be read: for example 2 row fields give
                        // pageIncrement 3, and a data body 4 columns wide gives 7 columns; rows
                        // are data body rows plus 3.
                        this._totalColumnsOfPivotTable =
                                pageIncrement + thePivotTable.DataBodyRange.Columns.Count;
                        this._totalRowsOfPivotTable = thePivotTable.DataBodyRange.Rows.Count + 3;
                    }
                }


                return true;
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry(
                    "Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RenderPivotTable",
                    theGrid.ReportLoc.ReportInstance.Guid,
                    "Misc error:  " + e.Message);
                return false;
            }
            finally
            {
                if (this._tableWorksheet != null)
                {
                    // Restores the visibility saved before the build, even when an error made the
                    // method return early.
                    this._tableWorksheet.Visible = chartWorkSheetVisibility;
                }
            }
        }
        /// <summary>
        /// Turns every grid column from the metrics start column to the end into a summed data
        /// field, copying each one's number format from the first data cell under its header. If
        /// all formats match, the whole data body also gets that format.
        /// </summary>
        private void OrientFormatMetrics(
                                RenderReportXMLToExcelGrid theGrid,
                                Microsoft.Office.Interop.Excel.PivotTable pivotTable,
                                Microsoft.Office.Interop.Excel.Range cell,
                                Microsoft.Office.Interop.Excel.XlPivotFieldOrientation metricOrientation)
        {
            Microsoft.Office.Interop.Excel.PivotField theField = null;
            string theName;
            bool equivalentFormatPresent = true;
            // Zero-based column where metrics start; Excel's Item index is one-based, which is why
            // i + 1 is used below.
            int column = theGrid.GridInformation.StartColumnOf(
                BelraBex.DataHelpers.EnumLayoutType.METRICS);
            int totalColumns = theGrid.GridInformation.TotalColumns;
            // One entry per metric column; for example start 2 and 5 total columns give three
            // metrics in grid columns 3 to 5.
            string[] numberFormats = new string[totalColumns - column];
            int x = 0;

            for (int i = column; i < totalColumns; i++)
            {
                // Row 1 of the grid's starting range holds the headers, which are the pivot field
                // names.
                Microsoft.Office.Interop.Excel.Range theHeader = (Microsoft.Office.Interop.Excel.Range)cell.get_Item(1, i + 1);
                theName = (string)theHeader.Value2;
                theField = pivotTable.PivotFields(theName);
                theField.Orientation = Microsoft.Office.Interop.Excel.XlPivotFieldOrientation.xlDataField;
                // Every metric is summed, whatever the source column holds.
                theField.Function = Microsoft.Office.Interop.Excel.XlConsolidationFunction.xlSum;

                // Row 2 is the first data row, whose cell style provides the metric's number
                // format.
                Microsoft.Office.Interop.Excel.Range theValue = (Microsoft.Office.Interop.Excel.Range)cell.get_Item(2, i + 1);
                Microsoft.Office.Interop.Excel.Style theStyle = theValue.Style;
                theField.NumberFormat = theStyle.NumberFormat;
                // Only the first section of a format, before any semicolon, is stored.
                string[] number = theStyle.NumberFormat.Split(new Char[] { (Char)';' });
                numberFormats[x] = number[0];
                // The flag stays true only while every stored entry equals the current full format
                // string; once false, it stays false for all later metrics.
                for (int j = 0; j < x && equivalentFormatPresent != false; j++)
                {
                    if (numberFormats[j] != theStyle.NumberFormat)
                    {
                        equivalentFormatPresent = false;
                    }
                }
                x++;
            }

            // Orient the dataField
            // For total count we have to subtract 1 because we are using
            // column starting with 0.
            if (BelraBex.Utils.OfficeExcelVersion > 9 &&
                (totalColumns - column) > 1)
            {
                pivotTable.DataPivotField.Orientation = metricOrientation;
            }
            // Keeps the number formats set above when the table is refreshed or rearranged.
            pivotTable.PreserveFormatting = true;
            if (equivalentFormatPresent)
            {
                // Uses the first metric's format for the whole data body when all metrics share
                // it.
                Microsoft.Office.Interop.Excel.Range theFirstItem = (Microsoft.Office.Interop.Excel.Range)cell.get_Item(2, column + 1);
                Microsoft.Office.Interop.Excel.Style theStyle = theFirstItem.Style;
                pivotTable.DataBodyRange.NumberFormat = theStyle.NumberFormat;
            }
        }
        /// <summary>
        /// This method will apply the PivotTable format..  for a list of values see the Excel online help file.
        /// </summary>
        /// <param name="guid">a guid for debug purposes</param>
        protected void FormatPivotTable(String guid)
        {
            try
            {
                // Maps the configured auto format to Excel's format type; a value not listed,
                // including the classic one, gets xlPTClassic.
                switch (BelraBex.Kernel.ConfigOptions.PivotTableAutoFormat)
                {
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_1:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport1);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_2:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport2);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_3:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport3);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_4:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport4);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_5:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport5);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_6:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport6);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_7:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport7);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_8:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport8);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_9:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport9);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_REPORT_10:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlReport10);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_1:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable1);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_2:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable2);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_3:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable3);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_4:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable4);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_5:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable5);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_6:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable6);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_7:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable7);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_8:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable8);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_9:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable9);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_TABLE_10:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlTable10);
                        break;
                    case BelraBex.EnumPivotTableAutoFormat.PIVOTTABLE_AUTOFORMAT_NONE:
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlPTNone);
                        break;
                    default: // CLASSIC_PIVOT_TABLE
                        this._pivotTable.Format(Microsoft.Office.Interop.Excel.XlPivotFormatType.xlPTClassic);
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Formatting errors are logged only, so the caller continues with an unformatted
                // table.
                BelraBex.Logger.WriteLogEntry(
                    "Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.FormatPivotTable",
                    guid,
                    "Misc error:  " + e.ToString());
            }
        }

        /// <summary>
        /// Repoints the stored pivot table at the grid's current data range and refreshes it,
        /// keeping the selected item of each page field. It returns false when the data range,
        /// workbook, sheet or named table cannot be found.
        /// </summary>
        private bool RefreshPivot(
                                RenderReportXMLToExcelGrid theGrid,
                                BelraBex.EnumPresentAs presentAs)
        {

            Microsoft.Office.Interop.Excel.Range theDestination = null;
            BelraBex.DataHelpers.EVRELORGridXMLHelper theGridInformation = null;

            try
            {
                // Prepare data
                theGridInformation = theGrid.GridInformation;
                // Despite its name, theDestination receives the grid's data range, which becomes
                // the new pivot source.
                if (!theGrid.GetRangeOfData(ref theDestination, false))
                {
                    BelraBex.Logger.WriteLogEntry(
                        "Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RefreshPivot",
                        theGrid.ReportLoc.ReportInstance.Guid,
                        "Failed to retrieve range of data");
                    return false;
                }
                if (this._workbook == null)
                {
                    this._workbook = theGrid.Workbook;
                    if (this._workbook == null)
                    {
                        BelraBex.Logger.WriteLogEntry(
                            "Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RefreshPivot",
                            theGrid.ReportLoc.ReportInstance.Guid,
                            "Unable to locate valid workbook");
                        return false;
                    }
                }
                Microsoft.Office.Interop.Excel.Worksheet theWorksheet = null;

                try
                {
                    // The indexer throws when no sheet has the name; that is turned into null and
                    // reported below.
                    theWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)this._workbook.Worksheets[this._sheetNameTable];
                }
                catch
                {
                    theWorksheet = null;
                }
                if (theWorksheet == null)
                {
                    BelraBex.Logger.WriteLogEntry(
                        "Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RefreshPivot",
                        theGrid.ReportLoc.ReportInstance.Guid,
                        "Could not retrieve worksheet");
                    return false;
                }

                try
                {
                    this._pivotTable =
                        (Microsoft.Office.Interop.Excel.PivotTable)theWorksheet.PivotTables(this._pivotTableName);
                }
                catch (System.Exception e)
                {
                    BelraBex.Logger.WriteLogEntry(
                        "Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RefreshPivot",
                        theGrid.ReportLoc.ReportInstance.Guid,
                        "Failed to find pivot table:  " + e.Message);
                    return false;
                }

                // Must save the filter settings 
                Microsoft.Office.Interop.Excel.PivotFields pivotFields = this._pivotTable.PivotFields(System.Type.Missing);
                // One entry per pivot field, indexed from zero, while Excel's fields are indexed
                // from one.
                string[] theCurrentPage = new string[pivotFields.Count];

                for (int i = 1; i <= pivotFields.Count; i++)
                {
                    Microsoft.Office.Interop.Excel.PivotField theField = pivotFields.Item(i);
                    Microsoft.Office.Interop.Excel.PivotItems theItems = theField.PivotItems(System.Type.Missing);
                    bool notFoundVisibleYet = false;
                    // Stops at the first visible item of each field; a field with no visible item
                    // leaves its entry null.
                    for (int j = 1; j <= theItems.Count && notFoundVisibleYet == false; j++)
                    {
                        Microsoft.Office.Interop.Excel.PivotItem theItem = theItems.Item(j);
                        if (theItem.Visible == true)
                        {
                            notFoundVisibleYet = true;
                            theCurrentPage[i - 1] = theItem.Value;
                        }
                    }
                }
                /* The Excel 2007 PivotTable doesn't always like our NET cache,
                 * so change the selection before refreshing.  Then we'll
                 * change the filter back again.
                 */
                try
                {
                    // SourceData names the sheet the current cache was built from; that sheet is
                    // parsed out of it and, for non-embedded output, shown and deleted before the
                    // source changes. Any failure here is ignored.
                    String currentDataCacheSheet = this._pivotTable.SourceData;
                    String currentDataCacheSheetName = BelraBex.Utils.GetSheetNameFromSourceName(currentDataCacheSheet);
                    if (this._isEmbedded == false)
                    {
                        Microsoft.Office.Interop.Excel.Worksheet temporarySheet =
                            this._workbook.Worksheets[currentDataCacheSheetName];
                        temporarySheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                        temporarySheet.Delete();
                    }
                }
                catch
                {
                }


                // Change the datasource
                String newRange = 
                    theDestination.get_AddressLocal(System.Type.Missing, 
                                                    System.Type.Missing,
                                                    Microsoft.Office.Interop.Excel.XlReferenceStyle.xlR1C1, 
                                                    System.Type.Missing,
                                                    System.Type.Missing);
                // Example: sheet "Data" and a range address of R1C1:R20C5 give "Data!R1C1:R20C5".
                String newSource = theGrid.SheetName + "!" + newRange;

                // Changing the source data and then calling RefreshTable rebuilds the cache from
                // the new range.
                this._pivotTable.SourceData = newSource;
                this._pivotTable.RefreshTable();

                // Redo the filter settings.
                for (int i = 1; i <= pivotFields.Count; i++)
                {
                    // A field that refuses the saved selection is skipped so that the other fields
                    // are still restored.
                    try
                    {
                        Microsoft.Office.Interop.Excel.PivotField pivField = pivotFields.Item(i);
                        pivField.CurrentPage = theCurrentPage[i - 1];
                    }
                    catch
                    {
                    }
                }


                // Same row and column totals as the main path of RenderPivotTable, so callers see
                // the same measures after a refresh.
                this._totalColumnsOfPivotTable = this._pivotTable.TableRange2.Columns.Count;
                this._totalRowsOfPivotTable = this._pivotTable.TableRange2.Rows.Count + 2;

                if (this._isEmbedded == true)
                {
                    // Only embedded output is activated: the table sheet for a table-only result,
                    // otherwise the chart sheet GetChart finds. _tableWorksheet was set by Render
                    // before this call.
                    if (presentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE)
                    {
                        this._tableWorksheet.Activate();
                    }
                    else
                    {
                        Microsoft.Office.Interop.Excel.Chart theChart = null;
                        if (this.GetChart(ref theChart))
                        {
                            theChart.Activate();
                        }
                    }
                }
                return true;
            }
            catch (System.Exception e)
            {
                BelraBex.Logger.WriteLogEntry(
                    "Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.RenderExcelGridToPivot.RefreshPivot",
                    theGrid.ReportLoc.ReportInstance.Guid, e.Message);
                return false;
            }
        }
    }
}
