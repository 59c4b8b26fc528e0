/*
 * Renders a report grid, already written to a data sheet, as an Excel chart through Office
 * interop. Render is the entry point: it checks for cancellation and a workbook, turns off alerts
 * and screen updating, fills a lookup of the workbook's palette colours, then refreshes the chart
 * placed before (RefreshNewChart) or creates one (CreateNewChart) and formats it through
 * SetProperty. Its finally block restores the Excel state on every path. Create and refresh both
 * resolve the sheets by name through FindSheets and reset _seriesToDelete and _cntr before the
 * series are built. The chart is held in _chart, and its name in _chartName lets a later refresh
 * or a delete find it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    internal partial class RenderExcelGridToExcelChart : Render
    {
        /// <summary>
        /// Workbook that every sheet and chart lookup goes through; Render takes the grid's
        /// workbook only when none was set through the Workbook property.
        /// </summary>
        private Workbook _workbook = null;
        /// <summary>
        /// Display sheet name, "Sheet1" unless set: the sheet that holds the chart object when the
        /// chart is not embedded, and the sheet DeleteChart searches for a chart object.
        /// </summary>
        private string _sheetName = "Sheet1";
        /// <summary>
        /// Data sheet name; FindSheets and CreateBubbleChart look the sheet up by it without a
        /// guard, so a name with no sheet ends that render with an error.
        /// </summary>
        private string _dataSheetName;
        /// <summary>
        /// Top-left cell on the display sheet; CreateNewChart places the chart object at this
        /// cell's Left and Top.
        /// </summary>
        private string _cellName = "A1";
        /// <summary>
        /// Cell on the data sheet from which CreateBubbleChart counts its row and column offsets.
        /// </summary>
        private string _dataCellName;

        private bool _is3D = false;
        private bool _newSheet = false;

        /// <summary>
        /// Chart metadata from the grid: the source of chart type, plot direction, series width and
        /// the formats the SetProperty steps apply.
        /// </summary>
        private BelraBex.DataHelpers.EVRELORChartXMLHelper _chartInfo = null;
        /// <summary>
        /// Chart being rendered; stays null until create or refresh finds or makes one, which
        /// Render's finally block checks before activating it.
        /// </summary>
        private Chart _chart = null;
        /// <summary>
        /// Display sheet found by FindSheets; for an embedded chart it can stay null or keep an
        /// earlier value when that lookup fails.
        /// </summary>
        private Worksheet _worksheet;
        private Worksheet _dataSheet;

        protected XlSheetVisibility _priorVisibility;
        /// <summary>
        /// Sheet that Render's finally block makes very hidden, so it cannot be shown again from
        /// the Excel sheet menus, when presenting as grid and chart.
        /// </summary>
        private Worksheet _tempSheet;

        private RenderReportXMLToExcelGrid _grid;
        private BelraBex.DisplaySettings _displaySettings;
        /// <summary>
        /// DisplayAlerts value read before Render switches alerts off; written back in the finally
        /// block.
        /// </summary>
        private bool _excelDisplayAlerts;
        /// <summary>
        /// Name Excel gave the chart sheet or chart object on creation; refresh finds the chart by
        /// it, and create first deletes any chart left under it.
        /// </summary>
        private string _chartName;

        /// <summary>
        /// list the series index numbers to delete
        /// </summary>
        private List<int> _seriesToDelete = new List<int>();

        /// <summary>
        /// Passed for optional COM parameters so Excel uses its own defaults.
        /// </summary>
        private object _missing = System.Reflection.Missing.Value;

        #region delegates
        /// <summary>
        /// Handed by ref to JoinChartEvents on both create and refresh, so the handlers are kept in
        /// these fields.
        /// </summary>
        ChartEvents_BeforeRightClickEventHandler _eventDel_ChartBeforeRightClick;
        ChartEvents_DeactivateEventHandler _eventDel_ChartDeactivate;
        #endregion

        //Local attributes
        private int _sizeInRows = 0;
        private int _sizeInColumns = 0;
        private object[,] _originalValues = null;
        private object _originalLineStyle = null;
        /// <summary>
        /// Maps each workbook palette colour value to its palette index; Render clears and refills
        /// it on every call.
        /// </summary>
        private Hashtable _excelColors = new Hashtable();
        private string _numberFormat;

        /// <summary>
        /// Reset to 1 before SetNewSeries on both the create and refresh paths.
        /// </summary>
        private int _cntr;
        /// <summary>
        /// Series count worked out by CreateBubbleChart from the grid size; 1 until then.
        /// </summary>
        private int _numberOfSeries = 1;
        private int _columnSeriesCount = 1; //only used when plot by is columns

        #region constructors
        public RenderExcelGridToExcelChart()
        {
        }
        #endregion

        /// <summary>
        /// Returns true only when the chart was created or refreshed and its properties set;
        /// cancellation, no workbook, grid information of another type or any exception gives
        /// false, each but cancellation logged. Changes made to Excel at the start are undone in
        /// finally, early returns included. DisplaySettings must be set before this call, since
        /// both the body and the finally block read it.
        /// </summary>
        internal bool Render(RenderReportXMLToExcelGrid theGrid)
        {
            bool retval = true;
            // Becomes true only after DisplayAlerts was read, so finally never writes back a value
            // that was never saved.
            bool alertsSaved = false;

            try
            {
                // Set first so the catch block and the finally block can read the report through
                // _grid.
                _grid = theGrid;

                //abort if the display has been canceled
                if (theGrid.ReportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return false;
                }

                //setup the graph and grid range
                if (_workbook == null)
                    _workbook = theGrid.Workbook;
                if (_workbook == null)
                {
                    // _grid is assigned at the start of the try block, so this log line can read it.
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.Render", _grid.ReportLoc.ReportInstance.Guid, "Unable to locate valid workbook");
                    return false;
                }

                // Embedded charts change alerts and screen updating on the workbook's application;
                // otherwise screen updating goes through SetScreenUpdating on the object instance.
                if (_isEmbedded)
                {
                    //control excel alerts
                    _excelDisplayAlerts = _workbook.Application.DisplayAlerts;
                    alertsSaved = true;
                    try
                    {
                        // A failure to turn alerts off is ignored; rendering goes on with alerts
                        // shown.
                        _workbook.Application.DisplayAlerts = false;
                    }
                    catch { }

                    // Screen updating stays on for bitmap pasting; finally turns it back on under
                    // the same test, so the two stay paired.
                    if (Kernel.ConfigOptions.WordGridPasteType != BelraBex.EnumPasteType.PASTE_BITMAP)
                        _workbook.Application.ScreenUpdating = false;
                }
                else
                {
                    SetScreenUpdating(theGrid.ReportLoc.ObjectInstance, false);
                }

                // Exact type test: a type derived from EVRELORChartXMLHelper is also rejected
                // here.
                if (theGrid.GridInformation.GetType() != typeof(BelraBex.DataHelpers.EVRELORChartXMLHelper))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.Render", _grid.ReportLoc.ReportInstance.Guid, "Failed to cast gridInformation to EVRELORChartXMLHelper");
                    return false;
                }

                _excelColors.Clear();
                // Palette indices run 1 to 56, as the loop stops before 57. A colour found at two
                // indices keeps the lower one, since ContainsKey skips later repeats; if indices 2
                // and 30 held the same value, the map stores 2.
                for (int i = 1; i < 57; i++)
                {
                    if (!_excelColors.ContainsKey(_workbook.Colors[i]))
                    {
                        _excelColors.Add(_workbook.Colors[i], i);
                    }
                }

                _chartInfo = (BelraBex.DataHelpers.EVRELORChartXMLHelper)theGrid.GridInformation;
                _grid = theGrid;

                //reset chart wrong stock format in order to not cause conflict between 2 charts
                _chartInfo.Chart.WrongStockFormat = false;

                // ALWAYS and NEVER force AutoScaleFont; any other setting keeps the value the
                // metadata already has.
                if (Kernel.ConfigOptions.OfficeChartAutoScale == BelraBex.EnumChartAutoScale.ALWAYS_AUTOSCALE)
                    _chartInfo.Chart.AutoScaleFont = true;
                else if (Kernel.ConfigOptions.OfficeChartAutoScale == BelraBex.EnumChartAutoScale.NEVER_AUTOSCALE)
                    _chartInfo.Chart.AutoScaleFont = false;

                // On refresh, the report's formats are applied only when ApplyEVRELORChartFormats
                // is set. Otherwise only the value-axis line style kept in _originalLineStyle is
                // put back, so the user's own formatting survives.
                if (_refresh)
                {
                    retval = RefreshNewChart(theGrid); //to get width and height

                    //if successful, set chart properties
                    if (retval)
                    {
                        if (_displaySettings.ApplyEVRELORChartFormats)
                        {
                            SetProperty(_chartInfo, _chart);
                        }
                        else if (_originalLineStyle != null)
                        {
                            try
                            {
                                // Errors are ignored, so a chart with no primary value axis, such
                                // as a pie, keeps its line style as it is.
                                dynamic axis = _chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary);
                                axis.Border.LineStyle = _originalLineStyle;
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    // With no earlier chart to keep, the report's formats are always applied after
                    // creation.
                    retval = CreateNewChart(theGrid); //to get width and height

                    //      set chart properties
                    if (retval)
                        SetProperty(_chartInfo, _chart);
                }

                // The data table follows the display settings on both paths, whether or not the
                // report's formats were applied.
                if (retval)
                {
                    try
                    {
                        // HasDataTable is written, and the table's font scaling switched off, only
                        // when the setting differs; a table already shown keeps its own font
                        // scaling.
                        if (_chart.HasDataTable != _displaySettings.ChartShowDataTable)
                        {
                            _chart.HasDataTable = _displaySettings.ChartShowDataTable;
                            _chart.DataTable.AutoScaleFont = false;
                        }
                        if (_chart.HasDataTable)
                        {
                            _chart.DataTable.ShowLegendKey = _displaySettings.ChartShowLegendKey;
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.Render", _grid.ReportLoc.ReportInstance.Guid, "Failed to display the data table:" + e.Message);
                    }
                }

                return retval;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.Render", _grid.ReportLoc.ReportInstance.Guid, e.Message);
                return false;
            }
            finally
            {
                if (_isEmbedded)
                {
                    try
                    {
                        if (alertsSaved)
                            _workbook.Application.DisplayAlerts = _excelDisplayAlerts;
                    }
                    catch { }

                    // _workbook is tested because an early return can happen before any workbook
                    // was found.
                    if (_workbook != null && Kernel.ConfigOptions.WordGridPasteType != BelraBex.EnumPasteType.PASTE_BITMAP)
                        _workbook.Application.ScreenUpdating = true;

                    // _chart is checked for null here, since an early return can happen before a
                    // chart exists.
                    if (_chart != null)
                        _chart.Activate();
                }
                else
                {
                    //Format and display the data if applicable.
                    if (_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART
                        || _displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        // Only this grid-and-chart presentation hides the sheet; other
                        // presentations leave its visibility as it is.
                        if (_tempSheet != null)
                            _tempSheet.Visible = XlSheetVisibility.xlSheetVeryHidden;
                    }
                    SetScreenUpdating(_grid.ReportLoc.ObjectInstance, true);
                    // Activating the display sheet brings it to the front after rendering.
                    if (_worksheet != null)
                        _worksheet.Activate();
                }
            }
        }


        /// <summary>
        /// Stores the metadata and chart for the steps that follow. When the report has a status
        /// dialog, the formatting runs through the dialog's ExcelSetChartPropertiesDelegate with
        /// this renderer as argument, and the method then returns true whatever those steps return;
        /// without a dialog, the result of SetProperty() is returned.
        /// </summary>
        internal bool SetProperty(BelraBex.DataHelpers.EVRELORChartXMLHelper chartInfo, Chart chart)
        {
            bool retval = true;
            _chartInfo = chartInfo;
            _chart = chart;

            MineVio.ExecuteStatusDialog d = null;
            // A failure reading the dialog counts as having no dialog.
            try
            {
                d = _grid.ReportLoc.ReportInstance.ExecuteStatusDialog;
            }
            catch { }

            if (d != null)
                d.Invoke(d.ExcelSetChartPropertiesDelegate, new object[] { this });
            else
                retval = SetProperty();

            return retval;
        }


        /// <summary>
        /// Every step runs even after an earlier one fails, so one failing area does not stop the
        /// others from being formatted; the result is false if any step failed. Series come first,
        /// then areas, legend, title and axes, then the type-specific steps, with 3D and depth
        /// last.
        /// </summary>
        internal bool SetProperty()
        {
            bool retval = true;

            if (!SetSeriesCollectionProperty())
                retval = false;

            if (!SetChartAreaProperties())
                retval = false;

            if (!SetPlotAreaProperties())
                retval = false;

            if (!SetLegendProperties())
                retval = false;

            if (!SetTitleProperty())
                retval = false;

            if (!SetAxisProperty())
                retval = false;

            if (!SetDataLabelsProperty())
                retval = false;

            if (!SetVerticalBarProperty())
                retval = false;

            if (!SetHorizontalBarProperty())
                retval = false;

            if (!SetPieProperty())
                retval = false;

            if (!SetBubbleProperty())
                retval = false;

            if (!SetRadarProperty())
                retval = false;

            if (!SetRisersProperty())
                retval = false;

            if (!SetStockProperty())
                retval = false;

            if (!SetSurfaceProperty())
                retval = false;

            if (!Set3DProperty())
                retval = false;

            if (!Set2DDepthProperty())
                retval = false;

            return retval;
        }


        /// <summary>
        /// Helper function to get access to the ChartObject in excel
        /// </summary>
        /// <param name="chartObject">ChartObject reference that will point to EmbedChart</param>
        /// <returns>false for an error</returns>
        internal bool GetChartObject(ref ChartObject chartObject)
        {
            // False means only that no workbook is set; the sheet and chart-object lookups by name
            // are not guarded here.
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[_sheetName];
                chartObject = worksheet.ChartObjects(_chartName);

                return true;
            }
            else
            {
                chartObject = null;
                return false;
            }
        }

        /// <summary>
        /// Helper function to get access to the Chart in excel
        /// </summary>
        /// <param name="chart">Chart reference that will point to embed chart</param>
        /// <returns>false for an error</returns>
        internal bool GetChart(ref Chart chart)
        {
            if (_workbook != null)
            {
                // An embedded chart is a chart sheet of its own, found in Charts by its stored
                // name, passed as an object for the COM indexer.
                if (_isEmbedded)
                {
                    object optional = _chartName;
                    chart = _workbook.Charts[optional];
                    return true;
                }
                else
                {
                    // Here the stored name is not used: the chart comes from the active chart's
                    // parent ChartObject, so a chart on a worksheet has to be active.
                    ChartObject chartObject = _workbook.ActiveChart.Parent;
                    chart = chartObject.Chart;
                    return true;
                }
            }

            chart = null;
            return false;
        }

        internal string SheetName
        {
            get
            {
                return _sheetName;
            }
            set
            {
                _sheetName = value;
            }
        }

        /// <summary>
        /// Must name an existing sheet before create or refresh runs, since FindSheets looks it up
        /// without a guard.
        /// </summary>
        internal string DataSheetName
        {
            get
            {
                return _dataSheetName;
            }
            set
            {
                _dataSheetName = value;
            }
        }

        internal string CellName
        {
            get
            {
                return _cellName;
            }
            set
            {
                _cellName = value;
            }
        }

        /// <summary>
        /// Read only by the bubble chart path.
        /// </summary>
        internal string DataCellName
        {
            get
            {
                return _dataCellName;
            }
            set
            {
                _dataCellName = value;
            }
        }

        internal bool Is3D
        {
            set
            {
                _is3D = value;
            }
        }

        /// <summary>
        /// Setter only; read by Render, the create and refresh paths and GetChartSize.
        /// </summary>
        internal BelraBex.DisplaySettings DisplaySettings
        {
            set
            {
                _displaySettings = value;
            }
        }

        /// <summary>
        /// When left null, Render takes the workbook from the grid.
        /// </summary>
        internal Workbook Workbook
        {
            get
            {
                return _workbook;
            }
            set
            {
                _workbook = value;
            }
        }

        /// <summary>
        /// Null until FindSheets has run.
        /// </summary>
        internal Worksheet Worksheet
        {
            get
            {
                return _worksheet;
            }
        }

        internal Worksheet DataSheet
        {
            get
            {
                return _dataSheet;
            }
        }

        /// <summary>
        /// Setting this before Render lets a refresh find a chart placed earlier; a new chart
        /// overwrites it with the name Excel gives.
        /// </summary>
        internal string ChartName
        {
            get
            {
                return _chartName;
            }
            set
            {
                _chartName = value;
            }
        }

        internal bool NewSheet
        {
            get
            {
                return _newSheet;
            }
            set
            {
                _newSheet = value;
            }
        }

        /// <summary>
        /// Gives the chart size in points from the settings of the host application chosen by the
        /// type of Kernel.ApplicationAssistant: Excel, PowerPoint or Word, and 0 by 0 for any
        /// other. Proportional scaling starts from the captured chart size in pixels, turns it into
        /// points and scales it by the width and height ratios, keeping the aspect ratio when
        /// locked; any other option converts the fixed width and height from their unit.
        /// </summary>
        internal void GetChartSize(RenderReportXMLToExcelGrid grid, out float widthPoints, out float heightPoints)
        {
            BelraBex.EnumScaleDisplayOption displayOption;
            BelraBex.EnumScaleFixedSizeUnit fixedSizeUnit;
            float fixedWidth, fixedHeight;
            int widthRatio, heightRatio;
            bool maintainAspectRatio = false;

            if (Kernel.ApplicationAssistant is AssistExcel)
            {
                displayOption = _displaySettings.ExcelDisplaySettings.GraphDisplayOption;
                fixedSizeUnit = _displaySettings.ExcelDisplaySettings.GraphFixedSizeUnit;
                fixedWidth = _displaySettings.ExcelDisplaySettings.GraphFixedWidth;
                fixedHeight = _displaySettings.ExcelDisplaySettings.GraphFixedHeight;
                widthRatio = _displaySettings.ExcelDisplaySettings.GraphWidthRatio;
                heightRatio = _displaySettings.ExcelDisplaySettings.GraphHeightRatio;
                maintainAspectRatio = _displaySettings.ExcelDisplaySettings.GraphLockAspectRatio;

            }
            else if (Kernel.ApplicationAssistant is AssistPowerPoint)
            {
                displayOption = _displaySettings.PowerPointDisplaySettings.GraphDisplayOption;
                fixedSizeUnit = _displaySettings.PowerPointDisplaySettings.GraphFixedSizeUnit;
                fixedWidth = _displaySettings.PowerPointDisplaySettings.GraphFixedWidth;
                fixedHeight = _displaySettings.PowerPointDisplaySettings.GraphFixedHeight;
                widthRatio = _displaySettings.PowerPointDisplaySettings.GraphWidthRatio;
                heightRatio = _displaySettings.PowerPointDisplaySettings.GraphHeightRatio;
                maintainAspectRatio = _displaySettings.PowerPointDisplaySettings.GraphLockAspectRatio;
            }
            else if (Kernel.ApplicationAssistant is AssistWord)
            {
                displayOption = _displaySettings.WordDisplaySettings.GraphDisplayOption;
                fixedSizeUnit = _displaySettings.WordDisplaySettings.GraphFixedSizeUnit;
                fixedWidth = _displaySettings.WordDisplaySettings.GraphFixedWidth;
                fixedHeight = _displaySettings.WordDisplaySettings.GraphFixedHeight;
                widthRatio = _displaySettings.WordDisplaySettings.GraphWidthRatio;
                heightRatio = _displaySettings.WordDisplaySettings.GraphHeightRatio;
                maintainAspectRatio = _displaySettings.WordDisplaySettings.GraphLockAspectRatio;
            }
            else
            {
                widthPoints = heightPoints = 0.0f;
                return;
            }

            // `as` gives null for metadata of another type, which then falls back to the fixed
            // size even when proportional scaling is set.
            BelraBex.DataHelpers.EVRELORChartXMLHelper chartMetadata = grid.GridInformation as BelraBex.DataHelpers.EVRELORChartXMLHelper;
            if (displayOption == BelraBex.EnumScaleDisplayOption.SCALE_PROPORTIONAL && chartMetadata != null)
            {
                float captureWidthPoints = BelraBex.Utils.PixelsToPoints(chartMetadata.Chart.OriginalChartWidth);
                float captureHeightPoints = BelraBex.Utils.PixelsToPoints(chartMetadata.Chart.OriginalChartHeight);

                BelraBex.Utils.ScalePointSize(captureWidthPoints, captureHeightPoints, widthRatio, heightRatio, maintainAspectRatio, out widthPoints, out heightPoints);
            }
            else
            {
                heightPoints = BelraBex.Utils.OtherUnitsToPointsHeight(fixedSizeUnit, fixedHeight);
                widthPoints = BelraBex.Utils.OtherUnitsToPointsWidth(fixedSizeUnit, fixedWidth);
            }
        }

        /// <summary>
        /// Creates the chart: embedded, a chart sheet of its own that GetChart finds by name;
        /// otherwise a chart object on the display sheet at the display cell, sized by the display
        /// settings. A chart left under the same name is deleted first. The series are then built
        /// from the data sheet.
        /// </summary>
        private bool CreateNewChart(RenderReportXMLToExcelGrid theGrid)
        {
            try
            {
                if (!string.IsNullOrEmpty(_chartName))
                {
                    // Runs before FindSheets, removing both a chart sheet and a chart object left
                    // under that name.
                    DeleteChart(_chartName, _sheetName);
                }

                FindSheets();
                if (_isEmbedded)
                {
                    // Adds a chart sheet; the name Excel gives it is kept so refresh and GetChart
                    // can find it again.
                    _chart = (Chart)_workbook.Charts.Add(_missing, _missing, _missing);
                    _chartName = _chart.Name;
                }
                else
                {
                    Range cell = _worksheet.get_Range(_cellName, _missing);
                    float widthPoints, heightPoints;
                    GetChartSize(theGrid, out widthPoints, out heightPoints);

                    // The chart object's top-left corner is the display cell's Left and Top; a
                    // host other than Excel, PowerPoint or Word gives it a size of 0 by 0.
                    ChartObject chartObject = ((ChartObjects)_worksheet.ChartObjects(_missing)).Add((double)cell.Left, (double)cell.Top, widthPoints, heightPoints);
                    _chart = chartObject.Chart;
                    _chartName = chartObject.Name;
                    // Chart events are joined only for a chart object on a worksheet, not for a
                    // chart sheet.
                    JoinChartEvents(_chart, ref _eventDel_ChartBeforeRightClick, ref _eventDel_ChartDeactivate);
                }

                // Excel may have drawn series from the active cell's region; the series are built
                // from the data sheet below instead.
                SeriesCollection autoSeries = (SeriesCollection)_chart.SeriesCollection(_missing);
                // Deletes from the last series back to 1, because the collection is 1-based and
                // renumbers after each delete; going forward would skip series.
                for (int i = autoSeries.Count; i >= 1; i--)
                {
                    autoSeries.Item(i).Delete();
                }

                // The type is set once the series are gone, before the series are built.
                _chart.ChartType = _chartInfo.Chart.ChartType;
                _seriesToDelete.Clear();
                _cntr = 1;
                // Bubble series need x values, y values and sizes, so they are built by
                // CreateBubbleChart instead of SetNewSeries.
                if (_chartInfo.Chart.ChartType == XlChartType.xlBubble)
                {
                    return CreateBubbleChart(theGrid);
                }
                return SetNewSeries();
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.CreateNewChart", theGrid.ReportLoc.ReportInstance.Guid, "Failed to create chart: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds the chart placed before under its stored name and points its series at the new
        /// data. The user's chart type is kept unless the report's formats are applied again. A
        /// chart that can no longer be found is created anew.
        /// </summary>
        private bool RefreshNewChart(RenderReportXMLToExcelGrid theGrid)
        {
            try
            {
                FindSheets();
                if (_isEmbedded)
                {
                    // The chart sheet is looked up by the stored name; a missing name throws and
                    // falls to creating a new chart.
                    _chart = (Chart)_workbook.Charts[_chartName];
                }
                else
                {
                    _chart = ((ChartObject)_worksheet.ChartObjects(_chartName)).Chart;
                }
            }
            catch (Exception e)
            {
                // Any failure here, a missing data sheet included, leads to CreateNewChart, which
                // calls FindSheets again.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.RefreshNewChart", theGrid.ReportLoc.ReportInstance.Guid, "Chart not found, creating a new one: " + e.Message);
                return CreateNewChart(theGrid);
            }

            try
            {
                // Render puts this line style back when the report's formats are not applied.
                try
                {
                    // Read before the series are rebuilt, so Render can put back the user's axis
                    // line style; null when there is no primary value axis.
                    _originalLineStyle = _chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary).Border.LineStyle;
                }
                catch
                {
                    _originalLineStyle = null;
                }

                // Without the report's formats, the chart keeps whatever type the user gave it.
                if (_displaySettings.ApplyEVRELORChartFormats)
                {
                    _chart.ChartType = _chartInfo.Chart.ChartType;
                }
                // A chart object on a worksheet is joined to the events again on each refresh, as
                // on creation.
                if (!_isEmbedded)
                {
                    JoinChartEvents(_chart, ref _eventDel_ChartBeforeRightClick, ref _eventDel_ChartDeactivate);
                }
                _seriesToDelete.Clear();
                _cntr = 1;
                return SetNewSeries();
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.RefreshNewChart", theGrid.ReportLoc.ReportInstance.Guid, "Failed to refresh chart: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up the data sheet and the display sheet by their names. An embedded chart has a
        /// chart sheet of its own, so there a missing display sheet is no error.
        /// </summary>
        private void FindSheets()
        {
            // No guard: a missing data sheet throws to the caller.
            _dataSheet = (Worksheet)_workbook.Worksheets[_dataSheetName];
            try
            {
                // For an embedded chart a failed lookup is swallowed, and _worksheet keeps
                // whatever value it held before.
                _worksheet = (Worksheet)_workbook.Worksheets[_sheetName];
            }
            catch
            {
                if (!_isEmbedded)
                    throw;
            }
        }

        /// <summary>
        /// Builds a bubble chart from a block of the data sheet that starts at the metrics offset
        /// from the data cell and is sized by the series count. Returns false, after logging, on
        /// any error, including a series width of zero, which makes the integer division throw.
        /// </summary>
        private bool CreateBubbleChart(RenderReportXMLToExcelGrid theGrid)
        {
            try
            {
                Range chartRange = null;
                Worksheet dataSheetTemp = null;
                Range dataCell = null;
                Range temp = null;

                dataSheetTemp = _workbook.Worksheets[_dataSheetName];
                dataCell = dataSheetTemp.get_Range(_dataCellName, _missing);

                // gridRows takes the data's column total and gridCols its row total; below,
                // gridCols is the range height and the width comes from gridRows.
                int gridRows = _chartInfo.TotalColumnsInData;
                int gridCols = _chartInfo.TotalRowsInData;

                //if there is no subtotals displayed, the row and column count would change
                int targetCol = 1;
                // With subtotals hidden, subtotal columns come off gridRows and subtotal rows off
                // gridCols.
                if (!_chartInfo.Chart.DisplaySubtotal)
                {
                    gridRows -= theGrid.SubtotalColumnsCount;
                    gridCols -= theGrid.SubtotalRows.Count;
                }

                //determine the range to select here
                if (_chartInfo.Chart.PlotBy == XlRowCol.xlColumns)
                {
                    // Integer division: gridRows 9 and 3 columns per series give 3 series and a
                    // range 6 columns wide and gridCols high.
                    _numberOfSeries = gridRows / _chartInfo.Chart.NumberOfColumnsInSeries;
                    targetCol = _numberOfSeries * 2;
                }
                else
                {
                    // By rows each series takes two rows: gridCols 4, gridRows 6 and 3 columns per
                    // series give 4 series, a range 8 rows high and (6 / 3) * 3 = 6 columns wide.
                    _numberOfSeries = gridCols;
                    gridCols = gridCols * 2;
                    targetCol = (gridRows / _chartInfo.Chart.NumberOfColumnsInSeries) * 3;
                }

                // get_Item(1, 1) is dataCell itself, so the +1 places a start offset of 0 on
                // dataCell's own row and column.
                chartRange = ((Range)dataCell.get_Item(_chartInfo.StartRowOf(BelraBex.DataHelpers.EnumLayoutType.METRICS) + 1, _chartInfo.StartColumnOf(BelraBex.DataHelpers.EnumLayoutType.METRICS) + 1)).get_Resize(gridCols, targetCol);

                if (_chartInfo.Chart.PlotBy == XlRowCol.xlRows)
                {
                    // For rows the block for TransferDataForBubbleByRow starts at the data cell's
                    // first row in the metrics column and is twice the grid's total rows high. For
                    // columns temp stays null and is passed as null to ChangeBubbleSeries.
                    temp = (Range)dataCell.get_Item(1, _chartInfo.StartColumnOf(BelraBex.DataHelpers.EnumLayoutType.METRICS) + 1);

                    //transfer the data here
                    TransferDataForBubbleByRow(temp.get_Resize(_grid.TotalRows * 2, targetCol));
                }

                // The type is written again after the source data is assigned.
                _chart.SetSourceData(chartRange, _chartInfo.Chart.PlotBy);
                _chart.ChartType = _chartInfo.Chart.ChartType;

                //then, change the bubble sizes here
                ChangeBubbleSeries(_chartInfo.Chart.PlotBy, temp);
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderExcelGridToExcelChart.CreateBubbleChart", _grid.ReportLoc.ReportInstance.Guid, "Failed to set bubble chart: " + e.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Deletes a chart sheet named chartName and a chart object of that name on the sheet
        /// chartResidence. Each attempt is separate and its errors, such as no such chart or sheet,
        /// are swallowed, so it always returns true.
        /// </summary>
        private bool DeleteChart(string chartName, string chartResidence)
        {
            Chart existingChart = null;
            ChartObject chartObject = null;
            try
            {
                existingChart = _workbook.Charts[chartName];
                existingChart.Delete();
            }
            catch { existingChart = null; }
            try
            {
                Worksheet sheet = _workbook.Worksheets[chartResidence];
                chartObject = sheet.ChartObjects(chartName);
                chartObject.Delete();
            }
            catch { chartObject = null; }

            return true;
        }
    }
}
