/*
 * Builds the Excel view of one report result, either as an incrementally fetched grid, a CSV grid
 * or a PivotTable/PivotChart, and records where each piece landed so later pages and report
 * details can be placed after it. Initialize has to run first, because it sets the display helper,
 * the Excel interface and the page placement decider that the other methods use.
 * RetrieveSinglePage checks result limits and sizes the fetches with DetermineFetchSize. It then
 * loops, fetching windows of results into the inherited _grid, finishes and displays the grid, and
 * wraps it with report header and detail regions. RenderCSVPage and RenderPivot follow a shorter
 * path of header space, rendered body, page/block bookkeeping, display and details. Every method
 * shares the inherited report instance, display settings, output location and start position.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using BelraBex;
using BelraBex.DataHelpers;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Express Report is responsible for Creating and Displaying (if required) an Express Report.
    /// </summary>
    internal class RetrievalReport_Excel : RetrievalReport
    {
        #region Declarations
        /// <summary>
        /// Excel interface taken from the display helper in Initialize; it stays null until
        /// Initialize gets past the cast, and its ActiveWorkbook is read whenever a sheet, cell
        /// name or grid needs the current workbook.
        /// </summary>
        private ExcelUIInterface _excelInterface;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor that sets the initialization size based on config information
        /// </summary>
        internal RetrievalReport_Excel()
        {
            // The helper and the placement decider stay null until Initialize supplies them, so no
            // retrieval or rendering may run before Initialize.
            _displayHelper = null;
            _decidePagePlacement = null;
            // Default retrieval sizes come from the Excel options; _defaultRetrievalRows sets the
            // end row shown in the progress message for the first fetch in RetrieveSinglePage.
            _defaultRetrievalRows = Kernel.ConfigOptions.ExcelFetchInitialRowSize;
            _defaultRetrievalColumns = Kernel.ConfigOptions.ExcelResultColumnLimitMaximum;
        }
        #endregion // Constructor

        #region Initialize Functions
        /// <summary>
        /// Initializes the Display Helper For Express Report.
        /// </summary>
        /// <param name="displayHelper">Interface for Display</param>
        /// <returns>True if Successful - False if Failure</returns>
        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            // Any exception here, including the cast of OfficeUIInterface to ExcelUIInterface, is
            // logged and turned into a false return. _displayHelper may already be assigned when
            // that happens.
            try
            {
                _displayHelper = displayHelper;
                // The helper is initialized before its application interface is read and cast.
                _displayHelper.Initialize();
                _excelInterface = (ExcelUIInterface)displayHelper.AppAssistant.OfficeUIInterface;
                // The placement decider works against the same Excel interface as this report, so
                // page placement and rendering see the same workbook.
                _decidePagePlacement = new OfficeAdapters.LogicClasses.DecisionPagePlacement_Excel
                {
                    ExcelInterface = _excelInterface
                };
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.Initialize", _reportInstance.Guid,
                                     "Cast failed of displayHelper: " + e.Message);
                return false;
            }
        }
        #endregion // Initialize Functions

        #region Retrieve a Page for Excel Grid
        /// <summary>
        /// Retrieves 1 page of the ExcelPresentation for Express Report
        /// </summary>
        /// <param name="pageSpec">Used To Get a Page of Results (value should be null if this is a single Page report)</param>
        /// <param name="startPlacement">Starting Position of Result</param>
        /// <param name="thePage">Out - information for position of where page was displayed</param>
        /// <param name="totalPages">Used To Support Total Fetch Count (number of pages)</param>
        /// <param name="canceled">Whether or Not the user Cancelled Retrieval/Displaying</param>
        /// <returns>True if Successful - False if Failure</returns>
        protected override bool RetrieveSinglePage(PageSpecification pageSpec, PresentationInformation startPlacement,
            ref Page thePage, int totalPages, ref bool canceled)
        {
            /**
             * Main steps are as follows:
             * 1) Get Result Set (get all results from EVRELOR)
             * 2) Create Grid and Map Results to Grid
             * 3) Write Grid to Excel 
             * 
             * An Individual Fetch is Defined as Step 1/2 by pulling a block of results
             * and Putting them into the Grid.
             */

            MWSResultsWindow resultsWindow = null;
            // Filled first by VerifyResultLimits, then replaced by each later
            // Kernel.RetrieveResults call; its ResultsInfo sizes, HasMoreData and HeaderInfo drive
            // the fetch loop.
            MWSExecuteInfo resultsInfo = null;

            PresentationExcel position = null;
            string cellName;
            bool displayResults = false;
            // Fetch counter is 1-based; fetch 1 reuses the results VerifyResultLimits already
            // returned, and only fetches 2 and later call the web service again.
            int currentFetchNumber = 1;

            // The first results window starts at row 1, column 1 with zero rows and columns; its
            // real size is set once the total result size is known.
            int beginRow = 1;
            int beginCol = 1;
            int totalRetrievalRowsNeeded = 0;
            int totalRetrievalColsNeeded = 0;
            int totalFetchSize = 0;
            Fetch tempFetch = null;
            EnumMWSExecutionFlags beforeExecutionFlags;
            // Total result cells (rows times columns); used as the progress range and as the cap
            // on rowsRetrievedSoFar.
            int gridTotalCells = 0;
            // Despite the name, this holds a cell count: rows per later fetch times result
            // columns.
            int totalRowsToRetrieve = 0;
            int rowsRetrievedSoFar = 0;
            int resultRows = 0;
            int resultCols = 0;
            int numberOfRowsRendered = 0;
            Block tempBlock = null;
            // Cell count of the first result window (MaxRows times MaxCols reported by the first
            // retrieval).
            int rowsOfBlockAndDetails = 0;
            RenderDetailsToGrid reportHeaderPortion = null;
            RenderDetailsToGrid reportDetails = null;
            // True when the presentation is a chart, explicit or implicit; it only feeds
            // isChartAsImage.
            bool checkCancel = false;
            bool isChartAsImage = false;
            int fetchTo;
            string innerCellName;
            // True when the result is shown as a data mart or cube; such results use a single 1x1
            // window and exactly one pass through the loop.
            bool resultsReTriever = false;

            try
            {
                // Cleared up front so an earlier value from the caller cannot be reported back.
                canceled = false;

                // Make sure the chart is rendered when chart only output is
                // specified in the options

                checkCancel = _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
                              _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT;
                // A chart counts as an image only when the option is on and the presentation is a
                // chart.
                isChartAsImage = _displaySettings.ChartAsImage && checkCancel;
                // The grid skips processing only for a chart drawn as an image with report details
                // switched off.
                _grid.AvoidProcess = isChartAsImage && !_outputReportLocation.DisplaySettings.ReportDetailsOn;
                resultsReTriever = DisplayResultAsDataMart(_reportInstance, _displaySettings.PresentAs) || DisplayResultAsCube(_reportInstance, _displaySettings.PresentAs);

                // A direct cast throws on a wrong type, which the catch below logs; the null test
                // covers a null startPlacement.
                position = (PresentationExcel)startPlacement;
                if (position == null)
                {
                    Logger.WriteLogEntry("Display", "Error",
                                         "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage",
                                         _reportInstance.Guid,
                                         "Failed to cast the start position to an Excel position");
                    displayResults = false;
                    return displayResults;
                }

                // The caller's page is replaced before any retrieval, so it holds a fresh Page
                // even when this method fails later.
                thePage = new Page();

                // The flags captured here are written back once sizing is done, so the fetch loop
                // runs with the flags that were set before the limit check.
                beforeExecutionFlags = _reportInstance.ExecutionFlags;

                // Created with zero rows and columns because the fetch size is unknown until the
                // first result has been checked and measured.
                resultsWindow = WebServicesHelper.CreateMWSResultsWindow(beginRow, beginCol,
                    totalRetrievalRowsNeeded, totalRetrievalColsNeeded, false);

                // Phase 1 of retrieval complete - the MD/Template retrieved
                if (pageSpec != null)
                {
                    // Page-by specs are applied only for multi-page reports; for a single page
                    // pageSpec is null and the window keeps no page-by.
                    resultsWindow.PageBySpecs = pageSpec.CreatePageBy();
                    thePage.PageSpec = pageSpec;
                }

                // Start time for the progress display; it is shifted later so that local setup
                // time counts toward elapsed time.
                DateTime beforeRetrievalTime = DateTime.Now;

                // Runs the first retrieval against the Excel row and column limits and fills
                // resultRows, resultCols and resultsInfo; false ends the page with a false result.
                if (!VerifyResultLimits(_reportInstance, pageSpec, Kernel.ConfigOptions.ExcelResultRowLimit,
                                       Kernel.ConfigOptions.ExcelResultColumnLimit, resultsReTriever, 
                                       ref resultRows, ref resultCols, ref resultsInfo))
                {
                    displayResults = false;
                    return displayResults;
                }

                DateTime afterRetrievalTime = DateTime.Now;
                bool okToContinue = true;

                // An empty result is only questioned for plain reports; cubes and data marts go on
                // without asking. A Yes keeps going with the grid flagged as empty, and a No is
                // logged and returns false.
                if ((resultRows == 0) && (resultCols == 0) && !resultsReTriever)
                {
                    _grid.EmptyResults = true;
                    okToContinue = Utils.DisplayEVRELOROfficeQuestion(_reportInstance.ExecuteStatusDialog,
                                                                  Utils.GetEVRELOROfficeString(
                                                                      "MOZ_QUESTION_DISPLAY_NODATA",
                                                                      _reportInstance.ReportName),
                                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                  DialogResult.Yes,
                                                                  Kernel.ConfigOptions.MessageDisplayNoData) ==
                                     DialogResult.Yes;

                    if (!okToContinue)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                                             "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel", _reportInstance.Guid,
                                             Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA",
                                                                      _reportInstance.ReportName));
                        displayResults = false;
                        return displayResults;
                    }
                }

                // The page keeps the full result size, not the size of one fetch.
                thePage.TotalColumns = resultCols;
                thePage.TotalRows = resultRows;

                /**
                 * Charts rendered as images and results based on a Cube or Data Mart
                 * only need a minimal window; otherwise determine the incremental fetch size
                 */
                if ((isChartAsImage) || (resultsReTriever))
                {
                    // Chart images and cube or data mart results need no incremental fetching, so
                    // a 1x1 window is enough.
                    resultsWindow.MaxRows = 1;
                    resultsWindow.MaxCols = 1;
                }
                else
                {
                    // Sizes the later fetches from the first result; a false return ends the
                    // method, and the finally block still restores screen updating.
                    if (!DetermineFetchSize(thePage, resultsInfo, ref totalRetrievalRowsNeeded,
                                            ref totalRetrievalColsNeeded))
                    {
                        return false;
                    }

                    // Every fetch after the first asks for this many rows and the full column
                    // width.
                    resultsWindow.MaxRows = totalRetrievalRowsNeeded;
                    resultsWindow.MaxCols = totalRetrievalColsNeeded;
                }

                // Puts back the flags captured before the limit check.
                _reportInstance.ExecutionFlags = beforeExecutionFlags;

                // Phase 2 - Determine "blocks" to retrieve and "fetch" (Results = More Raws/Columns)
                tempBlock = new Block(1, _reportInstance.Guid);
                // Passed by ref, so the helper may replace _grid itself; any grid setup must come
                // after this call.
                _displayHelper.PrepareForExcelGrid(ref _grid);

                if (_displaySettings.GridShowHeaderDescriptions)
                {
                    // Header descriptions are attached only when the option asks for them.
                    _grid.ReportHeaders = resultsInfo.HeaderInfo;
                }

                displayResults = true;
                // A cancel at this point returns true with canceled set, which lets the caller
                // tell a cancel apart from a failure.
                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    canceled = true;
                    return true;
                }

                gridTotalCells = resultRows * resultCols;

                if (!resultsReTriever)
                {
                    // Example: 1000 result rows sized to 250 rows per fetch with 20 columns gives
                    // 5000 cells per later fetch; rowsOfBlockAndDetails is the first window's cell
                    // count, and CalculateTotalFetches turns these into a fetch count for the
                    // grid.
                    totalRowsToRetrieve = totalRetrievalRowsNeeded * resultCols;
                    rowsOfBlockAndDetails = resultsInfo.ResultsInfo.MaxRows * resultsInfo.ResultsInfo.MaxCols;                   
                    totalFetchSize = CalculateTotalFetches(totalRowsToRetrieve, rowsOfBlockAndDetails, gridTotalCells);
                    _grid.NumberOfFetches = totalFetchSize;
                }
                else
                {
                    // Cube and data mart results are fetched once.
                    _grid.NumberOfFetches = 1;
                }

                // Phase 3 - Loop Fetch Results/Put In Grid/Write To Display
                // Phase 3.1 - Reset Number of Fetches in the Status Dialog
                if (_reportInstance.ExecuteStatusDialog != null)
                {
                    // Progress runs from 1 to the total cell count, the same unit that
                    // rowsRetrievedSoFar uses.
                    _reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ResetFetchRangeDelegate,
                                                               new object[] { 1, gridTotalCells });
                }

                // Grid, flattened and CSV-grid presentations put headers on top. For these AllTop
                // becomes false, and report details are split into a portion above the grid and a
                // portion below it; other presentations put all details above.
                bool areHeadersOnTop = _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID ||
                                       _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT ||
                                       _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED ||
                                       _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CSV_GRID;

                // The original anchor cell is kept so the position can be restored to it after the
                // grid has been placed below the header rows.
                cellName = position.DisplayCellName;
                reportHeaderPortion = new RenderDetailsToGrid
                {
                    AllTop = !areHeadersOnTop,
                    Workbook = _excelInterface.ActiveWorkbook,
                    SheetName = position.DisplaySheetName,
                    CellName = cellName,
                    InputReportingElement = _outputReportLocation
                };

                // Reserves the header rows first, then moves the grid anchor down by that many
                // rows and 0 columns; with 3 header rows, the grid starts 3 rows below cellName.
                reportHeaderPortion.MakeRoom(_outputReportLocation.DisplaySettings.ReportDetailLayout, true);
                innerCellName = DisplayExcel.AdjustCellName(_excelInterface.ActiveWorkbook, position.DisplaySheetName,
                                                            cellName, reportHeaderPortion.TotalRows, 0);
                numberOfRowsRendered = reportHeaderPortion.TotalRows;
                // Outline grouping (fetch panel, manual fetch wait, progress text) is off in
                // PREVIEW mode, for chart images and for cube/data mart results, and also when all
                // rows fit in one window. Any non-cube/data-mart report with more than one page
                // turns it back on.
                bool outlineGrouping = !(Kernel.ConfigOptions.IncrementalFetchMode == EnumDataFetch.PREVIEW);
                outlineGrouping = outlineGrouping && !isChartAsImage && !resultsReTriever;

                if (outlineGrouping && thePage.TotalRows <= resultsWindow.MaxRows)
                {
                    outlineGrouping = false;
                }

                if ((totalPages > 1) && (!resultsReTriever))
                {
                    outlineGrouping = true;
                }

                bool showGrid = ApplicationAssistant.PresentShowGrid(_outputReportLocation.DisplaySettings.PresentAs) && outlineGrouping;

                // Phase 3.2 - Display or Do not display the Fetch Panel
                if (_reportInstance.ExecuteStatusDialog != null)
                {
                    // The status dialog is pointed at this report before it is told whether to
                    // show the fetch panel.
                    _reportInstance.ExecuteStatusDialog.CurrentObjectInstance = _reportInstance;

                    _reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ShowFetchDelegate,
                                                           new object[] { outlineGrouping });
                }

                // Moves the start time back by the setup time since retrieval ended: start 0s,
                // retrieval done at 5s, now 8s gives 3s elapsed and a new start of -3s.
                TimeSpan iElapsedTime = DateTime.Now - afterRetrievalTime;
                beforeRetrievalTime = beforeRetrievalTime.Subtract(iElapsedTime);

                /** 
                 * Phase 3.3 - Begin the Loop that does the following:
                 * 1) Updates the Fetch Panel with Fetch Information
                 * 2) Fetches Results From the System
                 * 3) Puts Fetched Results into the Grid
                 * 4) Displays the Grid
                 */
                do
                {
                    // Each pass checks for cancel before and after the manual-fetch wait and again
                    // after retrieval. The loop repeats only for non-image, non-cube/data-mart
                    // reports while the last retrieval reports more data and the mode is not
                    // PREVIEW, so PREVIEW always yields one fetch.
                    if (_reportInstance.HasDisplayBeenCanceled() || 
                        (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        canceled = true;
                        break;
                    }

                    if (outlineGrouping)
                    {
                        if (currentFetchNumber == 1)
                        {
                            // Example: the first fetch at StartRow 1 with 100 default rows reports
                            // rows 1 to 100. A later fetch at StartRow 101 with MaxRows 250
                            // reports up to 350, capped below at 300 if the page has only 300
                            // rows.
                            fetchTo = resultsWindow.StartRow + _defaultRetrievalRows - 1;
                        }
                        else
                        {
                            fetchTo = resultsWindow.StartRow + resultsWindow.MaxRows - 1;
                        }

                        if (fetchTo > thePage.TotalRows)
                        {
                            fetchTo = thePage.TotalRows;
                        }

                        // Row numbers are formatted with group separators ("n0") for the progress
                        // message.
                        string fetchMessage = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_PROGRESS", resultsWindow.StartRow.ToString("n0"),
                            fetchTo.ToString("n0"), thePage.TotalRows.ToString("n0"));

                        if (_reportInstance.ExecuteStatusDialog != null)
                        {
                            _reportInstance.ExecuteStatusDialog.Invoke(
                                    _reportInstance.ExecuteStatusDialog.UpdateFetchStatusDelegate,
                                    new object[]
                                        {
                                            rowsRetrievedSoFar, fetchMessage, beforeRetrievalTime, 
                                            totalFetchSize, (currentFetchNumber - 1)
                                        });

                            _reportInstance.ExecuteStatusDialog.Invoke(
                                    _reportInstance.ExecuteStatusDialog.UpdatePageStatusDelegate,
                                    new object[] { thePage.Name() });
                        }
                    }

                    // Progress is counted in cells: the first fetch adds the first window's cells
                    // and each later fetch adds the per-fetch cells, capped at the total grid
                    // cells.
                    if (currentFetchNumber == 1)
                    {
                        rowsRetrievedSoFar = rowsRetrievedSoFar + rowsOfBlockAndDetails;
                    }
                    else
                    {
                        rowsRetrievedSoFar = rowsRetrievedSoFar + totalRowsToRetrieve;
                    }
                    if (rowsRetrievedSoFar > gridTotalCells)
                    {
                        rowsRetrievedSoFar = gridTotalCells;
                    }

                    if (outlineGrouping)
                    {
                        // In outline mode the user may have to ask for the next fetch; the wait
                        // can set canceled and returns an adjusted start time for the progress
                        // display.
                        beforeRetrievalTime = WaitForManualFetch(_reportInstance, beforeRetrievalTime, ref canceled);
                    }

                    if (_reportInstance.HasDisplayBeenCanceled() || 
                        (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        canceled = true;
                        break;
                    }

                    /** 
                     * The First Report has already been Fully Retrieved (did this so that the total amount
                     * of results could be determined)
                     * 
                     * Note: Only Done for Reports, not cubes/data marts since we only have 1 result
                     */
                    if ((currentFetchNumber > 1) && (!Kernel.RetrieveResults(_reportInstance, resultsWindow, ref resultsInfo)))
                    {
                        // A failed later retrieval ends the loop with displayResults false, so the
                        // grid built so far is neither completed nor displayed.
                        Logger.WriteLogEntry("Display", "Error",
                                             "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage" +
                                             string.Format("[{0}/{1}]", currentFetchNumber, totalFetchSize),
                                             _reportInstance.Guid, "Failed to retrieve results for the page");
                        displayResults = false;
                        break;
                    }

                    // Setup done once, on the first fetch: the position is moved to the cell below
                    // the reserved header rows, and the grid is set up for display with its writer
                    // reset and outline mode cleared before any XML is appended.
                    if (currentFetchNumber == 1)
                    {
                        // Phase 3.4 - Display the Property Settings before Runtime Properties and Attributes
                        position.DisplayCellName = innerCellName;
                        reportHeaderPortion.InputXMLFile = _reportInstance.ResultXMLFile;
                        SetDisplay_Excel.SetGridForDisplay(_grid, _outputReportLocation, position, 1);
                        _grid.ResetWriter(false);
                        _grid.ClearOutlineMode();
                    }

                    if (_reportInstance.HasDisplayBeenCanceled() ||
                        (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        canceled = true;
                        break;
                    }

                    /**
                     * The Grid makes a reference to the workbook that has been put into focus
                     * This is needed because the reference to the workbook could have changed in the interim
                     * of the thread that is checking for number of fetches
                     */
                    _grid.Workbook = _excelInterface.ActiveWorkbook;
                    // Column and row headers are written only with the first fetch's XML so later
                    // fetches append data alone.
                    bool addHeader = currentFetchNumber == 1;

                    // Phase 3.5 - Put the XML portion into the Grid
                    _grid.PageSpecAppend = pageSpec;
                    // Appends this fetch's result XML to the grid; a failure ends the loop with
                    // displayResults false.
                    if (!_grid.AddReportXMLFile(_reportInstance.ResultXMLFile, false, addHeader))
                    {
                        Logger.WriteLogEntry("Display", "Error",
                                             "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage" +
                                             string.Format("[{0}/{1}]", currentFetchNumber, totalFetchSize),
                                             _reportInstance.Guid, "Failed to add XML to grid");
                        displayResults = false;
                        break;
                    }
                    // Prompt presence is copied from what the grid found in the XML.
                    _outputReportLocation.HasPrompts = _grid.GridInformation.HasPrompts;

                    // Phase 3.6: Store the Fetch Information for the Grid
                    tempFetch = new Fetch
                    {
                        StartRow = resultsWindow.StartRow,
                        StartColumn = resultsWindow.StartCol
                    };
                    // The fetch records the window size the service reported, or the grid's totals
                    // when no window information came back.
                    if (resultsInfo.ResultsInfo != null)
                    {
                        tempFetch.NumberOfRows = resultsInfo.ResultsInfo.MaxRows;
                        tempFetch.NumberOfColumns = resultsInfo.ResultsInfo.MaxCols;
                    }
                    else
                    {
                        tempFetch.NumberOfRows = _grid.TotalRows;
                        tempFetch.NumberOfColumns = _grid.TotalColumns;
                    }
                    // Incremented before AddFetch, so a failure message from AddFetch or
                    // CalculateNextWindow shows the next fetch number.
                    currentFetchNumber++;

                    if (!tempBlock.AddFetch(tempFetch))
                    {
                        Logger.WriteLogEntry("Display", "Error",
                                             "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage" +
                                             string.Format("[{0}/{1}]", currentFetchNumber, totalFetchSize),
                                             _reportInstance.Guid, "Failed to add fetch to block");
                        displayResults = false;
                        break;
                    }

                    // Phase 3.7 - Get the next Start Row & Column
                    if (!resultsReTriever)
                    {
                        // Moves resultsWindow to the next start row and column. A failure ends the
                        // loop but leaves displayResults true, so what was fetched is still
                        // completed and displayed.
                        if (!RetrievalManager.CalculateNextWindow(ref resultsWindow, resultsInfo, _reportInstance.Guid))
                        {
                            Logger.WriteLogEntry("Display", "Error",
                                                 "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage" +
                                                 string.Format("[{0}/{1}]", currentFetchNumber, totalFetchSize),
                                                 _reportInstance.Guid, "Failed to calculate the next start positions");
                            break;
                        }
                    }

                    // Phase 3.8 - Delete the Saved XML File (if necessary)
                    if (!Kernel.ConfigOptions.SaveReportXML)
                    {
                        // The fetched XML file is removed after each pass unless the option to
                        // keep result XML is set.
                        Utils.DeleteFile(_reportInstance.ResultXMLFile);
                    }
                } while (!isChartAsImage && !resultsReTriever && resultsInfo.HasMoreData &&
                        (Kernel.ConfigOptions.IncrementalFetchMode != EnumDataFetch.PREVIEW));

                // Cancel after the loop counts as success with canceled set, and the grid is not
                // completed.
                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    canceled = true;
                    return true;
                }

                /**
                 * Phase 4 - Complete the Rendering to the Grid
                 * 1) Write out the footer information
                 * 2) Determine final rendering to the grid
                 */
                if (displayResults)
                {
                    // Writes the footer and finishes the grid; on success the named range moves to
                    // the position and is cleared on the grid so a later page does not inherit it.
                    displayResults = _grid.CompleteRendering();

                    if (displayResults)
                    {
                        position.NamedRange = _grid.NamedRange;
                        _grid.NamedRange = string.Empty;
                    }
                }

                // Phase 5 - Display the results of the retrieval
                if (displayResults)
                {
                    // Screen updating is off while Display_IDR runs and is turned back on whether
                    // it succeeds or fails.
                    _grid.SetScreenUpdating(_reportInstance, false);
                    if (!_displayHelper.Display_IDR(_grid, _displaySettings, _reportInstance.ReportLayout, position))
                    {
                        Logger.WriteLogEntry("Display", "Error",
                                             "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage",
                                             _reportInstance.Guid, "Failed to display results");
                        _grid.SetScreenUpdating(_reportInstance, true);
                        displayResults = false;
                        return displayResults;
                    }
                    _grid.SetScreenUpdating(_reportInstance, true);
                }

                // A cancel raised during display is reported as a cancel, not a failure.
                if (_reportInstance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                {
                    canceled = true;
                    return true;
                }

                if (!displayResults)
                {
                    return displayResults;
                }

                // Phase 6 - Record the Block Completion & Location for use of the Details
                tempBlock.AddShapesRendered(_grid);
                // Counts grid rows after the header rows and moves the inner anchor below the
                // grid, where trailing details go.
                numberOfRowsRendered = numberOfRowsRendered + _grid.TotalRows;
                innerCellName = DisplayExcel.AdjustCellName(_excelInterface.ActiveWorkbook, position.DisplaySheetName, 
                                                            innerCellName, _grid.TotalRows, 0);

                // Trailing details exist only when AllTop is false, that is, for the
                // headers-on-top presentations.
                if (!reportHeaderPortion.AllTop)
                {
                    reportDetails = new RenderDetailsToGrid
                    {
                        Workbook = _excelInterface.ActiveWorkbook,
                        SheetName = position.DisplaySheetName,
                        InputReportingElement = _outputReportLocation,
                        InputXMLFile = _reportInstance.ResultXMLFile,
                        CellName = innerCellName
                    };
                    reportDetails.MakeRoom(_outputReportLocation.DisplaySettings.ReportDetailLayout, false);
                    numberOfRowsRendered = numberOfRowsRendered + reportDetails.TotalRows;
                }

                // Cleans up the grid display for this position and block.
                SetDisplay_Excel.CleanupDisplay(_grid, _outputReportLocation, position, 1);

                // Phase 7 - Record Ending Location for use by Next Starting Location
                if (_outputReportLocation.IsGrid())
                {
                    position.AreaOfPresentation.Rows = numberOfRowsRendered;
                    position.AreaOfPresentation.Columns = _grid.TotalColumns;
                }
                else
                {
                    if (reportHeaderPortion != null)
                    {
                        position.AreaOfPresentation.Rows = position.AreaOfPresentation.Rows +
                                                           reportHeaderPortion.TotalRows;
                    }
                    if (reportDetails != null)
                    {
                        position.AreaOfPresentation.Rows = position.AreaOfPresentation.Rows + reportDetails.TotalRows;
                    }
                }

                // Restores the original anchor so the block's placement points at the top of
                // everything rendered for it.
                position.DisplayCellName = cellName;
                tempBlock.DisplayPlacement = position;
                // The block keeps the grid's rendered area together with its placement.
                tempBlock.GridRenderingInfo = new GridRenderingInfo(_grid.RenderedArea);

                thePage.DisplayedBlocks.Add(tempBlock);
                tempBlock.AreaOfDetails = new GridSize();
                // Detail area height is the grid's page-header rows plus the header portion rows,
                // at the header portion's width.
                tempBlock.AreaOfDetails.Rows = _grid.NumberOfRowsForPageHeader + reportHeaderPortion.TotalRows;
                tempBlock.AreaOfDetails.Columns = reportHeaderPortion.TotalColumns;
                BlockLocation attributeAndPageLocation = new BlockLocation();
                attributeAndPageLocation.ReportElement = _outputReportLocation;
                attributeAndPageLocation.Page = thePage;
                attributeAndPageLocation.Block = tempBlock;

                // Cube and data mart pages are recorded as 1x1 before the details are rendered
                // against this page.
                if (resultsReTriever)
                {
                    thePage.TotalRows = 1;
                    thePage.TotalColumns = 1;
                }
                // Phase 8 - Display Report Details (if necessary)
                if (reportDetails != null)
                {
                    reportDetails.CellName = innerCellName;
                    reportDetails.Render(_outputReportLocation.DisplaySettings.ReportDetailLayout, attributeAndPageLocation, false);
                }
                reportHeaderPortion.CellName = cellName;
                reportHeaderPortion.Render(_outputReportLocation.DisplaySettings.ReportDetailLayout, attributeAndPageLocation, true);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the page with a logged false result; the finally block still
                // runs.
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RetrieveSinglePage", _reportInstance.Guid,
                                     "Failed to retrieve single page: " + ex.Message);
                displayResults = false;
                return displayResults;
            }
            finally
            {
                // Non-chart presentations always get screen updating back. Chart presentations get
                // it back only on failure or cancel, so a successful chart keeps whatever state
                // the display step left.
                if ((_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART) && 
                    (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART_IMPLICIT))
                {
                    _grid.SetScreenUpdating(_reportInstance, true);
                }
                else if (!displayResults || canceled)
                {
                    _grid.SetScreenUpdating(_reportInstance, true);
                }
            }
        }
        #endregion // Retrieve a Page for Excel Grid

        #region Render Functions
        /// <summary>
        /// Renders a Page in CSV Format
        /// </summary>
        /// <returns>True if Successful - False if Failure</returns>
        protected override bool RenderCSVPage()
        {
            // Reserves header rows, renders the CSV grid below them (unless a pivot presentation
            // is asked for), records a one-block page, displays it, then renders trailing details
            // and the header. A cancel at any check returns true, and exceptions return false.
            try
            {
                RenderDetailsToGrid reportHeaderPortion = null;
                RenderDetailsToGrid reportDetails = null;
                PresentationExcel position = (PresentationExcel)_startPosition;
                string innerCellName;
                int numOfRowsRendered = 0;
                string cellName;
                ExcelUIInterface adapterInterface =
                    (ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface;
                Page thePage = new Page();
                Block tempBlock = new Block(1, _reportInstance.Guid);

                // A new CSV grid is built on each call, bound to the current workbook, this report
                // and its display settings.
                _csvGrid = new RenderCSVToExcelGrid
                               {
                                   Workbook = adapterInterface.ActiveWorkbook,
                                   InputInstance = _reportInstance,
                                   DisplaySettings = _displaySettings
                               };


                // Stores the local time as a string in the output location.
                _outputReportLocation.LastUpdateTime = DateTime.Now.ToString();

                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                // Phase 4 - Make sure there is a CSV file to display
                if (_reportInstance.ResultCSV.Length == 0 )
                {
                    // With no CSV result yet, the results are fetched before rendering; a failed
                    // fetch is logged and returns false.
                    MWSResultsWindow resultsWindow = WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    MWSExecuteInfo executeInformation = null;

                    if (!Kernel.RetrieveResults(_reportInstance, resultsWindow, ref executeInformation))
                    {
                        Logger.WriteLogEntry("Display", "Error",
                                             "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RenderCSVPage",
                                             _reportInstance.Guid, "Failed to retrieve CSV results");

                        return false;
                    }
                }

                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                // Phase 3.4 - Display the Property Settings before Runtime Properties and Attributes
                _displayHelper.PrepareForCSVGrid(ref _csvGrid);
                // The CSV grid is prepared and set up for display before the anchors are computed.
                SetDisplay_Excel.SetCSVForDisplayAsGrid(_csvGrid, _outputReportLocation, _startPosition, false);

                cellName = position.DisplayCellName;

                // AllTop false splits report details into a header portion above and a trailing
                // portion below the CSV rows.
                reportHeaderPortion = new RenderDetailsToGrid();
                reportHeaderPortion.AllTop = false;
                reportHeaderPortion.Workbook = adapterInterface.ActiveWorkbook;
                reportHeaderPortion.SheetName = position.DisplaySheetName;
                reportHeaderPortion.CellName = cellName;
                reportHeaderPortion.InputReportingElement = _outputReportLocation;
                reportHeaderPortion.MakeRoom(_outputReportLocation.DisplaySettings.ReportDetailLayout, true);
                // The CSV body is anchored below the reserved header rows, offset by that row
                // count and 0 columns.
                innerCellName = DisplayExcel.AdjustCellName(adapterInterface.ActiveWorkbook, position.DisplaySheetName,
                                                            cellName, reportHeaderPortion.TotalRows, 0);
                numOfRowsRendered = reportHeaderPortion.TotalRows;
                _csvGrid.CellName = innerCellName;

                // The PivotTable and/or PivotChart are rendered in Pivot
                if ((_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTCHART) &&
                    (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE) &&
                    (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART))
                {
                    // A failed render returns false with nothing recorded; the named range is
                    // taken only when the body was rendered here.
                    if (!_csvGrid.Render())
                    {
                        return false;
                    }
                    position.NamedRange = _csvGrid.NamedRange;
                    _csvGrid.NamedRange = string.Empty;
                }

                // Phase 6 - Record Ending Location for use by Next Starting Location
                numOfRowsRendered = numOfRowsRendered + _csvGrid.TotalRows;

                // Second anchor, below the CSV rows, for the trailing details.
                string innerCellName2 = DisplayExcel.AdjustCellName(adapterInterface.ActiveWorkbook, position.DisplaySheetName,
                                                            innerCellName, _csvGrid.TotalRows, 0);

                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                // AllTop was set false above, so trailing details are normally sized here after
                // the CSV body.
                if (!reportHeaderPortion.AllTop)
                {
                    reportDetails = new RenderDetailsToGrid
                    {
                        Workbook = _csvGrid.Workbook,
                        SheetName = position.DisplaySheetName,
                        InputReportingElement = _outputReportLocation,
                        CellName = innerCellName2
                    };
                    reportDetails.MakeRoom(_outputReportLocation.DisplaySettings.ReportDetailLayout, false);
                    numOfRowsRendered = numOfRowsRendered + reportDetails.TotalRows;
                }

                // Page size is the CSV grid's size; the presentation area also counts header and
                // detail rows.
                thePage.TotalRows = _csvGrid.TotalRows;
                thePage.TotalColumns = _csvGrid.TotalColumns;

                // Area height is header rows plus CSV rows plus trailing detail rows, at the CSV
                // grid's width.
                _startPosition.AreaOfPresentation.Rows = numOfRowsRendered;
                _startPosition.AreaOfPresentation.Columns = _csvGrid.TotalColumns;

                // The whole CSV is recorded as one fetch starting at row 1, column 1.
                Fetch tempFetch = new Fetch
                {
                    StartRow = 1,
                    StartColumn = 1,
                    NumberOfRows = _csvGrid.TotalRows,
                    NumberOfColumns = _csvGrid.TotalColumns
                };
                tempBlock.AddFetch(tempFetch);
                tempBlock.DisplayPlacement = _startPosition;

                thePage.DisplayedBlocks.Add(tempBlock);

                // The page is registered on the output location before Display_CSV runs.
                _outputReportLocation.DisplayedPages.Add(thePage, false);
                if (!_displayHelper.Display_CSV(_csvGrid, _outputReportLocation, _startPosition))
                {
                    Logger.WriteLogEntry("Display", "Error",
                                         "OfficeAdapters.AdapterDisplay.RetrievalReport.RenderCSVPage", _reportInstance.Guid,
                                         "Failed to display CSV file");
                    return false;
                }

                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                // Phase 7/8 - Display Report Details (if necessary)
                BlockLocation csvBlockLocation = new BlockLocation
                {
                    ReportElement = _outputReportLocation,
                    Page = thePage,
                    Block = tempBlock
                };

                // Trailing details render first below the CSV rows, then the header portion at the
                // original anchor.
                if (reportDetails != null)
                {
                    reportDetails.CellName = innerCellName2;
                    reportDetails.Render(_outputReportLocation.DisplaySettings.ReportDetailLayout, csvBlockLocation, false);
                }
                reportHeaderPortion.CellName = cellName;
                reportHeaderPortion.Render(_outputReportLocation.DisplaySettings.ReportDetailLayout, csvBlockLocation, true);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false.
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RenderCSVPage", _reportInstance.Guid,
                                     "Failure while rendering CSV page: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renders a Page to a Pivotable
        /// </summary>
        /// <returns>True if Successful - False if Failure</returns>
        protected override bool RenderPivot()
        {
            // Gets the results, picks a pivot renderer, reserves header rows, renders the pivot
            // below them, records a one-block page, displays it and renders the header details.
            try
            {
                RenderDetailsToGrid reportInfo = null;
                PresentationExcel position = (PresentationExcel)_startPosition;
                string innerCellName;
                int numOfRowsRendered = 0;
                string cellName;
                ExcelUIInterface adapterInterface =
                    (ExcelUIInterface)Kernel.ApplicationAssistant.OfficeUIInterface;

                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                // Results must be available before a renderer is chosen; a failure returns false.
                if (!GetResults(_reportInstance))
                {
                    return false;
                }

                Page thePage = new Page();
                Block tempBlock = new Block(1, _reportInstance.Guid);

                // A CSV result goes through the CSV renderer; otherwise the recordset renderer is
                // used.
                if (_reportInstance.ResultCSV.Length > 0)
                {
                    _pivot = new RenderCSVADOToPivot();
                }
                else
                {
                    _pivot = new RenderADORecordsetToPivot();
                }

                _pivot.Workbook = adapterInterface.ActiveWorkbook;
                _pivot.DisplaySettings = _outputReportLocation.DisplaySettings;
                _pivot.InputInstance = _reportInstance;
                // The table name is the report name, an underscore, and a timestamp in month, day,
                // two-digit year, then 24-hour hours, minutes and seconds, so repeated runs get
                // distinct names down to the second.
                _pivot.TableName = _reportInstance.ReportName + "_" + DateTime.Now.ToString("MMddyy_HHmmss");

                _outputReportLocation.LastUpdateTime = DateTime.Now.ToString();

                _displayHelper.PrepareForPivot(ref _pivot);

                // A PivotTable-only presentation uses table setup; every other pivot presentation
                // uses chart setup.
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
                {
                    SetDisplay_Excel.SetForDisplayAsPivotTable(_pivot, position);
                }
                else
                {
                    SetDisplay_Excel.SetForDisplayAsPivotChart(_pivot, _outputReportLocation.DisplaySettings,
                                                               _outputReportLocation.ReportInstance.ReportName,
                                                               position, false);
                }

                cellName = position.DisplayCellName;
                // AllTop true keeps all report details above the pivot, so no trailing portion is
                // created.
                reportInfo = new RenderDetailsToGrid
                {
                    AllTop = true,
                    Workbook = adapterInterface.ActiveWorkbook,
                    SheetName = position.DisplaySheetName,
                    CellName = cellName,
                    InputReportingElement = _outputReportLocation
                };

                reportInfo.MakeRoom(_outputReportLocation.DisplaySettings.ReportDetailLayout, true);
                innerCellName = DisplayExcel.AdjustCellName(adapterInterface.ActiveWorkbook, position.DisplaySheetName,
                                                            cellName, reportInfo.TotalRows, 0);
                numOfRowsRendered = reportInfo.TotalRows;
                _pivot.CellNameForTable = innerCellName;
                // A render failure also marks the report status as an error during display.
                if (!_pivot.Render(_displaySettings.PresentAs))
                {
                    _reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return false;
                }

                // Pivot table and chart names are kept on the position for later access.
                position.PivotTableName = _pivot.PivotTableName;
                position.ChartName = _pivot.PivotChartName;

                // Phase 6 - Record Ending Location for use by Next Starting Location
                numOfRowsRendered = numOfRowsRendered + _pivot.TotalRowsOfPivotTable;

                thePage.TotalRows = _pivot.TotalRowsOfPivotTable;
                thePage.TotalColumns = _pivot.TotalColumnsOfPivotTable;

                // Area height is the header rows plus the pivot table rows.
                _startPosition.AreaOfPresentation.Rows = numOfRowsRendered;
                _startPosition.AreaOfPresentation.Columns = _pivot.TotalColumnsOfPivotTable;

                // The pivot table is recorded as one fetch from row 1, column 1.
                Fetch tempFetch = new Fetch
                {
                    StartRow = 1,
                    StartColumn = 1,
                    NumberOfRows = _pivot.TotalRowsOfPivotTable,
                    NumberOfColumns = _pivot.TotalColumnsOfPivotTable
                };
                tempBlock.AddFetch(tempFetch);
                tempBlock.DisplayPlacement = _startPosition;

                thePage.DisplayedBlocks.Add(tempBlock);

                // The page is registered before Display_Pivot runs.
                _outputReportLocation.DisplayedPages.Add(thePage, false);
                if (!_displayHelper.Display_Pivot(_pivot, _outputReportLocation, _startPosition))
                {
                    Logger.WriteLogEntry("Display", "Error",
                                         "OfficeAdapters.AdapterDisplay.RetrievalReport.RenderPivot", _reportInstance.Guid,
                                         "Failed to display CSV file as a PivotTable/PivotChart");
                    return false;
                }

                // The table worksheet is hidden for a PivotChart only
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART)
                {
                    // Very hidden sheets cannot be unhidden from the Excel user interface, only
                    // from code.
                    _pivot.TableWorksheet.Visible = XlSheetVisibility.xlSheetVeryHidden;
                }

                BlockLocation pivotBlockLocation = new BlockLocation
                {
                    ReportElement = _outputReportLocation,
                    Page = thePage,
                    Block = tempBlock
                };

                // The header portion renders at the original anchor above the pivot.
                reportInfo.CellName = cellName;
                reportInfo.Render(_outputReportLocation.DisplaySettings.ReportDetailLayout, pivotBlockLocation, true);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.RenderPivot", _reportInstance.Guid,
                                     "Failure while rendering CSV to PivotTable/PivotChart: " + ex.Message);
                return false;
            }
            return true;
        }
        #endregion // Render Functions

        #region Page Limit Functions
        /// <summary>
        /// Retrieves the Config Value for number of pages to retrieve
        /// </summary>
        /// <returns>Config Value for number of pages to retrieve</returns>
        protected override int PageLimit()
        {
            // Page limit for Excel output comes from configuration.
            return Kernel.ConfigOptions.ExcelResultPageLimit;
        }

        /// <summary>
        /// Changes the worksheet name if display configuration is set for one worksheet per
        /// Report Page.
        /// </summary>
        /// <param name="presentation">Placement Information</param>
        /// <param name="pageSpec">Page Specification</param>
        protected override void AdjustInitialWorksheetName(PresentationInformation presentation,
            PageSpecification pageSpec)
        {
            // Any exception, including a failed cast or a null pageSpec, is swallowed and the
            // sheet name stays unchanged.
            try
            {
                PresentationExcel positionInfo =
                    (PresentationExcel)presentation;
                // Renaming happens only when the first result goes to a new sheet, the naming mode
                // is not report-only, and the page spec lists elements.
                if ((Kernel.ConfigOptions.ExcelPlacementFirstResult ==
                        EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET) &&
                    (Kernel.ConfigOptions.ExcelSheetNaming !=
                        EnumExcelSheetNaming.SHEET_NAMING_REPORT) &&
                    (pageSpec.ElementList().Length > 0))
                {
                    // Stays empty when the naming mode matches none of the three cases below; an
                    // empty result never replaces the sheet name.
                    string suggestedWorkbookName = string.Empty;
                    if (Kernel.ConfigOptions.ExcelSheetNaming ==
                            EnumExcelSheetNaming.SHEET_NAMING_SPEC)
                    {
                        suggestedWorkbookName = pageSpec.ElementList();
                    }
                    else if (Kernel.ConfigOptions.ExcelSheetNaming ==
                                EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC)
                    {
                        // Report-then-spec names join the two with " - ".
                        suggestedWorkbookName = _reportInstance.Name + " - " +
                                                pageSpec.ElementList();
                    }
                    else if (Kernel.ConfigOptions.ExcelSheetNaming ==
                                EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT)
                    {
                        suggestedWorkbookName = pageSpec.ElementList() + " - " +
                                                _reportInstance.Name;
                    }

                    // The workbook is asked for a usable sheet name based on the suggestion; only
                    // a non-empty result is applied.
                    suggestedWorkbookName = Utils.DetermineNewSheetName(_excelInterface.ActiveWorkbook,
                                                                        suggestedWorkbookName);
                    if (suggestedWorkbookName.Length > 0)
                    {
                        positionInfo.DisplaySheetName = suggestedWorkbookName;
                    }
                }
            }
            catch
            { }
        }
        #endregion // Page Limit Functions

        #region Help Functions
        /// <summary>
        /// Calculates the size of the incremental Fetch
        /// </summary>
        /// <param name="thePage">Page to Fetch</param>
        /// <param name="execInfo">Execute Information which contains the result attachment</param>
        /// <param name="numRowsToGet">In Out - Row Size to Fetch</param>
        /// <param name="numColsToGet">In Out - Col Size to Fetch</param>
        /// <returns>True if Successful - False If Failure</returns>
        protected bool DetermineFetchSize(Page thePage, MWSExecuteInfo execInfo, ref int numRowsToGet,
            ref int numColsToGet)
        {
            // Header counts default to 1 and are replaced only once the result XML has been
            // loaded.
            int rowHeaders = 1;
            int columnHeaders = 1;
            // Data cells of the whole page, from the sizes found by the limit check.
            int detailsCells = thePage.TotalRows * thePage.TotalColumns;
            string resultFileLocation = string.Empty;

            // Need to retrieve first page in order to get the header titles
            if (execInfo.AttachInfo != null)
            {
                // The first result's XML attachment is written to a file so its row and column
                // titles can be counted; a missing attachment is logged with the inline XML length
                // and returns false.
                resultFileLocation = Kernel.GetXMLAttachmentAsFile(execInfo.AttachInfo, _reportInstance, null);
            }
            else
            {
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.DetermineFetchSize",
                                     _reportInstance.Guid,
                                     string.Format("Expected MTOM attachment is missing: resultXML.Length={0}", (execInfo.ResultXML == null) ? "NULL" : execInfo.ResultXML.Length.ToString()));
                return false;
            }

            if (resultFileLocation.Length > 0)
            {
                EVRELORGridXMLHelper gridHelper 
                    = RenderReportXMLToExcelGrid.CreateXMLHelper(_displaySettings);
                gridHelper.Guid = _reportInstance.Guid;
                // The helper is built and loaded with the same display settings the grid uses, so
                // title counts match the rendering.
                gridHelper.LoadXMLFromFile(resultFileLocation, _displaySettings);

                // Header cells are estimated as title count times page rows (row titles) and title
                // count times page columns (column titles).
                rowHeaders = gridHelper.TotalTitles(EnumLayoutType.ROWTITLES) * thePage.TotalRows;
                columnHeaders = gridHelper.TotalTitles(EnumLayoutType.COLUMNTITLES) * thePage.TotalColumns;
            }
            else
            {
                Logger.WriteLogEntry("Display", "Error",
                                     "OfficeAdapters.AdapterDisplay.RetrievalReport_Excel.DetermineFetchSize", _reportInstance.Guid,
                                     "Error writing result XML file");
                return false;
            }

            int totalCells = rowHeaders + columnHeaders + detailsCells;
            // Fetch count is total cells divided by the configured cells per fetch, at least 1.
            // Example: 1000x20 page, 2 row titles, 1 column title gives 20000 + 2000 + 20 = 22020
            // cells; with 5000 per fetch that makes 4 fetches.
            int fetchSize = totalCells / Kernel.ConfigOptions.ExcelFetchCellSize;

            fetchSize = fetchSize > 0 ? fetchSize : 1;

            // Now determine how many rows to get that will
            // yield the amount of work needed
            numRowsToGet = thePage.TotalRows / fetchSize;
            numRowsToGet = numRowsToGet > 0 ? numRowsToGet : 1;
            numColsToGet = thePage.TotalColumns;
            
            return true;
        }
        #endregion // Help Functions
    }
}
