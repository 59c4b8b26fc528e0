/*
 * Displays report results inside Word: it fetches result windows through the web services layer,
 * renders each one through a grid, pivot or CSV renderer, and hands the rendered block to the Word
 * display helper for placement. Initialize must run before any rendering method, because
 * RetrieveSinglePage, RenderCSVPage and RenderPivot all go through _displayHelper and
 * MoveCursorToNextPosition uses _wordApp. Every successful render is recorded as a Page holding
 * Blocks, and each Block holds Fetch ranges. These are kept on _outputReportLocation so later code
 * can find what was placed. Each rendering method turns screen updating off around the display
 * call and restores the configured setting in its finally block.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using MineVio;
using OfficeAdapters.LogicClasses;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
    internal class RetrievalReport_Word : RetrievalReport
    {
        #region Constructor
        /// <summary>
        /// Sets the Word-specific pieces used by the base retrieval logic: the Word page placement
        /// decision and the default window size taken from the Word row and column options. The
        /// display helper stays null until Initialize supplies one.
        /// </summary>
        internal RetrievalReport_Word()
        {
            _displayHelper = null;
            _decidePagePlacement = new DecisionPagePlacement_Word();
            _defaultRetrievalRows = Kernel.ConfigOptions.WordDisplayRow;
            _defaultRetrievalColumns = Kernel.ConfigOptions.WordDisplayColumn;
        }
        #endregion Constructor

        #region Initialization
       
        /// <summary>
        /// Word application taken from the display helper in Initialize; it is only used to convert
        /// shape heights into lines when moving the cursor.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _wordApp;

        /// <summary>
        /// Binds this retrieval to a Word display helper. The explicit cast throws when the helper
        /// is not a DisplayWord, and that case ends up in the catch block, which logs it and
        /// returns false. A false result means no rendering method can be used.
        /// </summary>
        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            try
            {
                _displayHelper = (DisplayWord)displayHelper;
                _displayHelper.Initialize();
                _wordApp = (Microsoft.Office.Interop.Word.Application)_displayHelper.AppAssistant.Application;
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display",
                                        "Error",
                                        "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.Initialize",
                                        _reportInstance.Guid,
                                        "Cast failed of displayHelper: " + ex.Message);
                return false;
            }
        }
        #endregion Initialization

        /// <summary>
        /// Fetches one page of report results, possibly over several web service round trips, and
        /// renders each fetch as its own Block placed after the previous one in the document.
        /// Returns true on success, and also returns true when the user cancels, with cancelled
        /// set. Returns false on a failure or when an empty result is declined. On a failure after
        /// some blocks are shown, the page is marked partial.
        /// </summary>
        protected  override bool RetrieveSinglePage(PageSpecification pageSpec, PresentationInformation startPlacement, ref Page thePage, 
                                                        int totalPages, ref bool cancelled)
        {
            #region Declarations
            bool pastedSuccessfully = true;
            bool retChart = false;
            bool isChart = false;
            bool incremental = false;
            int totalRows = 0;
            int totalCols = 0;
            int minRows = 1;
            int minCols = 1;
            int stopRow = 0;          // row to stop the fetch at
            int stopCol = 0;          // col to stop the fetch at
            int incrementCount = 0;   // used for status bar
            int firstInc = 0;         // used for status bar
            int numFetches = 0;       // used for status bar
            
            // Default window size for each web service fetch. Together with the minimum of 1 row
            // and 1 column it shapes the results window created below.
            int defaultRow = Kernel.ConfigOptions.WordDisplayRow;
            int defaultCol = Kernel.ConfigOptions.WordDisplayColumn;

            MozartAddIn.EVRELORWebServices.MWSResultsWindow window = null;
            MozartAddIn.EVRELORWebServices.MWSExecuteInfo retValue = null;

            PresentationWord startWordPosition = null;
            // blockId numbers the blocks placed within this page, and pageRequestCounter counts
            // fetches so that only the first pass reuses the results returned by
            // VerifyResultLimits.
            int blockId = 1;
            int pageRequestCounter = 1;
            bool firstRequest = true; 
            BlockLocation tempBlockLocation = null;
            Block tempBlock = null;
            Fetch tempFetch = null;
            bool checkForMoreData = true;
            DialogResult retVal;
            #endregion
            
            try
            {
                cancelled = false;
                thePage = new Page();
                // The direct cast throws for a placement of another type, which the catch handles.
                // The null test below only covers a null start placement.
                startWordPosition = (PresentationWord)startPlacement;
                if (startWordPosition == null)
                {
                    Logger.WriteLogEntry("Display",
                                            "Error",
                                            "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                            _reportInstance.Guid,
                                            "Failed to cast the start position to a Word position");
                    return false;
                }

                #region Display As Chart Setup
                isChart = ((_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART) ||
                          (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT));
                // Grid processing is skipped only for charts rendered as images when report
                // details are off.
                _grid.AvoidProcess = ((_displaySettings.ChartAsImage) && isChart) && !(_outputReportLocation.DisplaySettings.ReportDetailsOn);

                #endregion Display As Chart Setup

                _grid.SeperateFetchInformation = true;

                // The first window starts at row 1 and column 1 and uses the configured default
                // size; CalculateNextWindow advances it after each fetch.
                window = WebServicesHelper.CreateMWSResultsWindow(minRows, minCols, defaultRow, defaultCol, false);

                if (pageSpec != null)
                {
                    window.PageBySpecs = pageSpec.CreatePageBy();
                    thePage.PageSpec = pageSpec;
                }

                // Data mart and cube results are handled as a single chart fetch: the fetch count
                // is fixed at 1, incremental fetching is disabled and the loop runs once.
                retChart = (DisplayResultAsDataMart(_reportInstance, _displaySettings.PresentAs)) ||
                           (DisplayResultAsCube(_reportInstance, _displaySettings.PresentAs));

                DateTime executionTime = System.DateTime.Now;
                // Runs the query against the Word row and column limits and fills totalRows,
                // totalCols and the first retValue. The first loop pass renders that retValue
                // without fetching again.
                if (VerifyResultLimits(_reportInstance, pageSpec,
                                        Kernel.ConfigOptions.WordResultRowLimit, Kernel.ConfigOptions.WordResultColumnLimit, 
                                        retChart, ref totalRows, ref totalCols, ref retValue) == false)
                    return false;

                DateTime queryTime = System.DateTime.Now;
                // A cancel at this point counts as success with cancelled set, so the caller stops
                // without treating it as an error.
                if (_reportInstance.HasDisplayBeenCanceled()== true)
                {
                    cancelled = true;
                    return true;
                }
                thePage.TotalColumns = totalCols;
                thePage.TotalRows = totalRows;

                // A result with zero rows and zero columns that is not a chart. Grid presentations
                // ask the user whether to show it anyway, and chart presentations are answered No
                // without asking, so an empty chart always ends the method with false.
                if (totalRows == 0 && totalCols == 0 && retChart == false )
                {
                    _grid.EmptyResults = true;
                    if (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART &&
                        _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART_IMPLICIT &&
                        _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_CHART &&
                        _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        retVal = Utils.DisplayEVRELOROfficeQuestion(_reportInstance.ExecuteStatusDialog,
                                                                    Utils.GetEVRELOROfficeString("MOZ_QUESTION_DISPLAY_NODATA", _reportInstance.ReportName),
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes,
                                                                    BelraBex.Kernel.ConfigOptions.MessageDisplayNoData);
                    }
                    else
                    {
                        retVal = DialogResult.No;
                    }

                    // PersistStatus records the user's choice to keep the empty page.
                    thePage.PersistStatus = (retVal == DialogResult.Yes);

                    if (retVal == DialogResult.No)
                    {
                        Logger.WriteLogEntry("Display",
                                            "Error",
                                            "OfficeAdapters.AdapterDisplay.RetrievalReport_Word",
                                            _reportInstance.Guid,
                                            Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _reportInstance.ReportName));
                        #region Clean Up
                        return false;
                        #endregion Clean Up
                    }
                }

                // Cells per fetch are the product of the window size the server returned. For
                // example, 500 rows by 20 columns gives 10,000 cells, compared against totalCells
                // to size the fetch count and the status bar range.
                int totalCells = totalRows * totalCols;
                if (!retChart)
                {
                    // cells brought down by a single fetch
                    incrementCount = retValue.ResultsInfo.MaxRows * retValue.ResultsInfo.MaxCols;

                    // set the number of fetches
                    numFetches = CalculateTotalFetches(incrementCount, incrementCount, totalCells);
                    _grid.NumberOfFetches = numFetches;
                }
                else
                {
                    _grid.NumberOfFetches = 1;
                }

                
                #region Status Bar Initialize
                if (_reportInstance.ExecuteStatusDialog != null)
                    _reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ResetFetchRangeDelegate,
                                                                1, totalCells);
                #endregion Status Bar Initialize

                // Incremental mode shows per-fetch progress and can pause between fetches. It
                // needs a non-preview fetch mode and either several pages or more rows than one
                // window holds. For example, a single page of 5,000 rows with a 1,000-row window
                // is incremental, and the same page with 800 rows is not. Charts never are.
                incremental = Kernel.ConfigOptions.IncrementalFetchMode != EnumDataFetch.PREVIEW;
                incremental = incremental && ( (totalPages > 1 ? true : thePage.TotalRows > window.MaxRows) );
                if (retChart == true)
                    incremental = false;

                #region Status Bar New Page Call
                if (_reportInstance.ExecuteStatusDialog != null)
                {
                    _reportInstance.ExecuteStatusDialog.CurrentObjectInstance = _reportInstance;
                    _reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ShowFetchDelegate, incremental);
                }
                #endregion Status Bar New Page Call

                // Moves the start timestamp earlier by the time spent since the query returned.
                // Together with the queryTime capture, this adjusts the execution time passed to
                // the status dialog and WaitForManualFetch.
                TimeSpan executeTime  = System.DateTime.Now - queryTime;
                executionTime = executionTime.Subtract(executeTime);
                do
                {
                    #region If cancelled
                    // Cancellation is checked at the start of each pass, again after a possible
                    // manual-fetch wait, and again after the fetch. A break keeps
                    // pastedSuccessfully unchanged, so a cancel still returns true.
                    if (_reportInstance.HasDisplayBeenCanceled() == true ||
                        _reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        cancelled = true;
                        break;
                    }
                    #endregion

                    #region Accessing the Result Grid
                    if (incremental)
                    {
                        // The last row and column of this fetch are clamped to the page totals.
                        // For example, StartRow 1001 with MaxRows 1000 and 1,500 total rows gives
                        // 1,500 rather than 2,000.
                        stopRow = window.StartRow + window.MaxRows - 1;
                        if (stopRow > thePage.TotalRows)
                        {
                            stopRow = thePage.TotalRows;
                        }
                        stopCol = window.StartCol + window.MaxCols - 1;
                        if (stopCol > thePage.TotalColumns)
                        {
                            stopCol = thePage.TotalColumns;
                        }
                        string progressMessage = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_COLUMNS_PROGRESS",
                                                                         window.StartRow.ToString("n0"), stopRow.ToString("n0"), thePage.TotalRows.ToString("n0"),
                                                                         window.StartCol.ToString("n0"), stopCol.ToString("n0"), thePage.TotalColumns.ToString("n0"));

                        #region Status Bar Fetch Progression
                        if (_reportInstance.ExecuteStatusDialog != null)
                        {
                            // BeginInvoke posts to the dialog's thread without waiting. The
                            // message uses firstInc before it is advanced, and pageRequestCounter
                            // - 1 is the number of fetches already made.
                            _reportInstance.ExecuteStatusDialog.BeginInvoke(_reportInstance.ExecuteStatusDialog.UpdateFetchStatusDelegate, 
                                                                                firstInc, progressMessage, executionTime, 
                                                                                numFetches, pageRequestCounter - 1);

                            _reportInstance.ExecuteStatusDialog.BeginInvoke(_reportInstance.ExecuteStatusDialog.UpdatePageStatusDelegate, 
                                                                                thePage.Name());
                            firstInc += incrementCount;

                            // Caps the progress counter so the last, smaller fetch cannot push the
                            // status bar past its range.
                            if (firstInc > totalCells)
                                firstInc = totalCells;

                            // Runs only when a status dialog exists. It can update executionTime
                            // and set cancelled, which is why cancellation is checked again right
                            // after.
                            executionTime = WaitForManualFetch(_reportInstance, executionTime ,ref cancelled);
                        }
                        #endregion Status Bar Fetch Progression

                        if (_reportInstance.HasDisplayBeenCanceled() == true ||
                            _reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                        {
                            cancelled = true;
                            break;
                        }
                    }
                    #endregion Accessing the Result Grid

                    firstRequest = (pageRequestCounter == 1);
                    if (!firstRequest)
                    {
                        // Later passes request the window advanced by CalculateNextWindow and
                        // replace retValue with the new results.
                        if (!Kernel.RetrieveResults(_reportInstance, window, ref retValue))
                        {
                            Logger.WriteLogEntry("Display",
                                                    "Error",
                                                    "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                                    _reportInstance.Guid,
                                                    "Failed to paste object into Word");

                            pastedSuccessfully = false;
                            break;
                        }
                    }

                    pageRequestCounter++;

                    if (_reportInstance.HasDisplayBeenCanceled() == true || _reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        cancelled = true;
                        break;
                    }

                    // ---------------------
                    // - PAGE INFORMATION  -
                    // ---------------------
                    #region Page Information
                    tempBlockLocation = new BlockLocation();
                    // Each pass builds a new Block tied to this page and to the report's output
                    // location. Its Fetch records which part of the result grid it holds.
                    tempBlock = new Block(blockId, _reportInstance.Guid);
                    tempBlockLocation.ReportElement = _outputReportLocation;
                    tempBlockLocation.Page = thePage;
                    tempBlockLocation.Block = tempBlock;

                    // actual page information
                    tempFetch = new Fetch(); //<BlockLocation><Page number='1'><Block id=1><Fetch sR=1><newPlacement>
                    tempFetch.StartRow = window.StartRow;
                    tempFetch.StartColumn = window.StartCol;
                    // Chart fetches take their size from the grid totals, because a chart is
                    // fetched in one go rather than in windows.
                    if(!retChart)
                    {
                        tempFetch.NumberOfRows = retValue.ResultsInfo.MaxRows;
                        tempFetch.NumberOfColumns = retValue.ResultsInfo.MaxCols;
                    }
                    else
                    {
                        tempFetch.NumberOfRows = _grid.TotalRows;
                        tempFetch.NumberOfColumns = _grid.TotalColumns;
                    }
                    if (!tempBlock.AddFetch(tempFetch))
                    {
                        Logger.WriteLogEntry("Display",
                                                "Error",
                                                "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                                _reportInstance.Guid,
                                                "Failed to add fetch to block");
                        pastedSuccessfully = false;
                        break;
                    }
                    #endregion Page Information
                
                    // -------------------------------------------
                    // - PAGING INFORMATION FOR DISPLAY DIRECTOR -
                    // -------------------------------------------
                    #region Paging Information
                    
                    _displayHelper.PrepareForExcelGrid(ref _grid);
                    // The grid is set up for this block id and Word position, and its writer is
                    // reset so that output from the previous block is not carried over.
                    SetDisplay_Word.SetGridForDisplay(_grid, _outputReportLocation, startWordPosition, blockId);
                    _grid.ResetWriter(true);

                    _grid.ClearOutlineMode();
                    if (_displaySettings.GridShowHeaderDescriptions == true)
                    {
                        _grid.ReportHeaders = retValue.HeaderInfo;
                    }

                    // Turns off the number-as-text error check on the grid's application before
                    // the result XML is loaded.
                    _grid.Application.ErrorCheckingOptions.NumberAsText = false;
                    // checkForMoreData is combined with &&, so once the XML load or the final
                    // rendering fails it stays false. CompleteRendering runs only if the load
                    // succeeded.
                    checkForMoreData = checkForMoreData && _grid.AddReportXMLFile(_reportInstance.ResultXMLFile, false, true);
                    // The prompt flag from the grid is copied to the output location on every
                    // pass, so the last rendered block decides its value.
                    _outputReportLocation.HasPrompts = _grid.GridInformation.HasPrompts;
                    if (checkForMoreData == true)
                    {
                        checkForMoreData = checkForMoreData && _grid.CompleteRendering();
                    }
                    if (!checkForMoreData)
                    {
                        Logger.WriteLogEntry("Display",
                                                    "Error",
                                                    "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                                    _reportInstance.Guid,
                                                    "Failed to add XML to grid");
                        tempBlock.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_NONE;
                        pastedSuccessfully = false;
                        break;
                    }
                    // The block's placement is the current Word position, and its presentation
                    // area is set to the grid's rendered size.
                    tempBlock.DisplayPlacement = startWordPosition;
                    startWordPosition.AreaOfPresentation.Rows = _grid.TotalRows;
                    startWordPosition.AreaOfPresentation.Columns = _grid.TotalColumns;
                    tempBlockLocation.ReportElement = _outputReportLocation;
                    tempBlockLocation.Page = thePage;
                    tempBlockLocation.Block = tempBlock;
                    // The helper is told which block it is displaying before Display_IDR runs.
                    // Screen updating is switched off so Word does not redraw during the paste.
                    _displayHelper.CurrentBlockLocation = tempBlockLocation;
                    _displayHelper.AppAssistant.UpdateScreen(false);
                    if (!_displayHelper.Display_IDR(_grid, _displaySettings, _reportInstance.ReportLayout, startWordPosition))
                    {
                        Logger.WriteLogEntry("Display",
                                                "Error",
                                                "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                                _reportInstance.Guid,
                                                "Failed to add fetch to block");
                        pastedSuccessfully = false;
                        break;
                    }
                    #endregion Paging Information

                    // A cancel raised during display returns at once, before this block is added
                    // to the page. The finally block still restores screen updating.
                    if (_reportInstance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    {
                        cancelled = true;
                        return true;
                    }

                    // Only blocks that displayed fully reach the page. The count of
                    // DisplayedBlocks later decides between a partial status and a none status.
                    tempBlock.GridRenderingInfo = new GridRenderingInfo(_grid.RenderedArea);
                    thePage.DisplayedBlocks.Add(tempBlock);

                    #region Calculate Next Move

                    if (!retChart)
                    {
                        // On failure this breaks without clearing pastedSuccessfully, so the
                        // method returns true with the blocks placed so far and the page status is
                        // not changed.
                        if (RetrievalManager.CalculateNextWindow(ref window, retValue, _reportInstance.Guid) == false)
                        {
                            Logger.WriteLogEntry("Display",
                                                    "Error",
                                                    "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                                    _reportInstance.Guid,
                                                    "Failed to calculate the next start position");
                            break;
                        }
                    }
                    #endregion Calculate Next Move

                    _displayHelper.AppAssistant.UpdateScreen(ConfigOptions.ExecutionStatusDialogScreenUpdating);
                    // Moves past the shape just placed, so the fresh PresentationWord for the next
                    // block starts below it.
                    MoveCursorToNextPosition(startWordPosition);
                    startWordPosition = new PresentationWord();
                    blockId++;
    
                }while (!retChart && (retValue.HasMoreData == true && Kernel.ConfigOptions.IncrementalFetchMode != EnumDataFetch.PREVIEW));



                #region Return to the application
                // After a failure, the page status tells the caller whether anything was shown:
                // partial if at least one block was displayed, none otherwise.
                if (pastedSuccessfully == false)
                {
                    if (thePage.DisplayedBlocks.Count > 0)
                        thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_PARTIAL;
                    else
                        thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_NONE;

                }
                if (_reportInstance.HasDisplayBeenCanceled() == true)
                {
                    cancelled = true;
                }
                #endregion Return to the application

                return pastedSuccessfully;

            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display",
                                         "Error",
                                        "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RetrieveSinglePage",
                                        _reportInstance.Guid,
                                        "Failed to retrieve single page: " + ex.Message);
                // Any exception is logged with its message and reported as failure. Blocks already
                // added stay on thePage, but this path does not change the page status.
                return false;
            }
            finally
            {
                // Restores the configured screen-updating setting on every exit path, including
                // early returns and exceptions.
                _displayHelper.AppAssistant.UpdateScreen(ConfigOptions.ExecutionStatusDialogScreenUpdating);
            }
        }

        /// <summary>
        /// Renders the whole result as a CSV grid inside the Word document as one page with one
        /// block. The results are fetched first if no CSV data is held yet. Returns false on a
        /// fetch, render or display failure.
        /// </summary>
        protected override bool RenderCSVPage()
        {
            #region Declarations
            PresentationWord startWordPosition;
            #endregion
            try
            {
                #region Excel Grid Setup
                _csvGrid = new RenderCSVToExcelGrid();
                _csvGrid.InputInstance = _reportInstance;
                _csvGrid.DisplaySettings = _displaySettings;

                _displayHelper.PrepareForCSVGrid(ref _csvGrid);
                startWordPosition = (PresentationWord)_startPosition;
                PresentationExcel tempExcel;

                // The CSV is written into the embedded workbook behind the Word position, always
                // starting at Sheet1 A1.
                tempExcel = startWordPosition.PresentationExcel;
                tempExcel.DisplaySheetName = "Sheet1";
                tempExcel.DisplayCellName = "A1";
                #endregion

                #region No CSV file
                // With no CSV data on the instance, the full result is requested through a window
                // created with its CSV flag set, before rendering.
                if (_reportInstance.ResultCSV.Length == 0)
                {
                    MozartAddIn.EVRELORWebServices.MWSResultsWindow window;
                    MozartAddIn.EVRELORWebServices.MWSExecuteInfo retValue = null;
                    window = WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    if (!Kernel.RetrieveResults(_reportInstance, window, ref retValue))
                    {
                        Logger.WriteLogEntry("Display",
                                                 "Error",
                                                "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RenderCSVPage",
                                                _reportInstance.Guid,
                                                "Failed to retrieve CSV results");
                        return false;
                    }
                }
                #endregion

                SetDisplay_Word.SetCSVForDisplayAsGrid(_csvGrid, _outputReportLocation, _startPosition, false);

                _csvGrid.ResetWriter(true);
                // A render failure returns false without a log entry.
                if (!_csvGrid.Render())
                {
                    return false;
                }

                Page thePage = new Page();
                Block theBlock = new Block(_csvGrid, _reportInstance.Guid);
                thePage.TotalRows = _csvGrid.TotalRows;
                thePage.TotalColumns = _csvGrid.TotalColumns;
                _startPosition.AreaOfPresentation.Rows = _csvGrid.TotalRows;
                _startPosition.AreaOfPresentation.Columns = _csvGrid.TotalColumns;

                theBlock.DisplayPlacement = _startPosition;
                thePage.DisplayedBlocks.Add(theBlock);
                // The page is added to the output location before Display_CSV runs, so it stays
                // recorded even if display then fails.
                _outputReportLocation.DisplayedPages.Add(thePage, false);

                BlockLocation theBlockLocation = new BlockLocation();
                theBlockLocation.ReportElement = _outputReportLocation;
                theBlockLocation.Page = thePage;
                theBlockLocation.Block = theBlock;
                // The helper gets the block location before display, as in RetrieveSinglePage, and
                // screen updating is suspended during the call.
                _displayHelper.CurrentBlockLocation = theBlockLocation;
                _displayHelper.AppAssistant.UpdateScreen(false);
                if (!_displayHelper.Display_CSV(_csvGrid, _outputReportLocation, _startPosition))
                {
                    Logger.WriteLogEntry("Display",
                                            "Error",
                                            "OfficeAdapters.AdapterDisplay.RetrievalReport.RenderCSVPage",
                                            _reportInstance.Guid,
                                            "Failed to display CSV file");
                    return false;
                }
                
                MoveCursorToNextPosition(startWordPosition);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display",
                                        "Error", 
                                        "OfficeAdapters.AdapterDisplay.RetrievalReport.RenderCSVPage",
                                        _reportInstance.Guid,
                                        "Failure while rendering CSV page: " + ex.Message);
                return false;
            }
            finally
            {
                _displayHelper.AppAssistant.UpdateScreen(ConfigOptions.ExecutionStatusDialogScreenUpdating);
            }
            return true;
        }

        /// <summary>
        /// Renders the results as a pivot table or pivot chart in the Word document, as a single
        /// page with one block that covers the whole pivot. The renderer is chosen by whether CSV
        /// results exist after GetResults.
        /// </summary>
        protected override bool RenderPivot()
        {
            #region Declarations
            PresentationWord startWordPosition;
            #endregion
            try
            {
                startWordPosition = (PresentationWord)_startPosition;
                string currPosition;
                Page newPage = new Page();
                Block newBlock = new Block(1, _reportInstance.Guid);

                #region CSV File
                if (!GetResults(_reportInstance))
                {
                    return false;
                }
                // CSV results use the CSV-based pivot renderer. Otherwise the recordset-based
                // renderer is used.
                if (_reportInstance.ResultCSV.Length > 0)
                {
                    _pivot = new RenderCSVADOToPivot();
                }
                else
                {
                    _pivot = new RenderADORecordsetToPivot();
                }
                #endregion
                
                _pivot.InputInstance = _reportInstance;
                // Display settings come from the output location rather than _displaySettings,
                // although the table-or-chart choice below reads _displaySettings.
                _pivot.DisplaySettings = _outputReportLocation.DisplaySettings;
                _outputReportLocation.LastUpdateTime = System.DateTime.Now.ToString();

                _displayHelper.PrepareForPivot(ref _pivot);

                // Any presentation other than a pivot table is set up as a pivot chart.
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
                {
                    SetDisplay_Word.SetForDisplayAsPivotTable(_pivot, startWordPosition, _reportInstance.ReportName, false);
                }
                else
                {
                    SetDisplay_Word.SetForDisplayAsPivotChart(_pivot, _displaySettings, _reportInstance.ReportName, startWordPosition);
                }

                currPosition = startWordPosition.PresentationExcel.DisplayCellName;

                _pivot.ResetWriter(true);

                // A render failure also marks the report instance as having failed during display.
                if (!_pivot.Render(_displaySettings.PresentAs))
                {
                    _reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return false;
                }

                // Save Pivot Table and Pivot Chart name
                startWordPosition.PresentationExcel.PivotTableName = _pivot.PivotTableName;
                // The pivot table and chart names are stored on the embedded Excel presentation so
                // later code can find the objects that were created.
                startWordPosition.PresentationExcel.ChartName = _pivot.PivotChartName;
                newPage.TotalRows = _pivot.TotalRowsOfPivotTable;
                newPage.TotalColumns = _pivot.TotalColumnsOfPivotTable;
                _startPosition.AreaOfPresentation.Rows = _pivot.TotalRowsOfPivotTable;
                _startPosition.AreaOfPresentation.Columns = _pivot.TotalColumnsOfPivotTable;

                // A single fetch that starts at row 1, column 1 and spans the whole pivot table
                // describes the block.
                Fetch newFetch = new Fetch();
                newFetch.StartRow = 1;
                newFetch.StartColumn = 1;
                newFetch.NumberOfRows = _pivot.TotalRowsOfPivotTable;
                newFetch.NumberOfColumns = _pivot.TotalColumnsOfPivotTable;
                newBlock.AddFetch(newFetch);

                newBlock.DisplayPlacement = _startPosition;
                newPage.DisplayedBlocks.Add(newBlock);
                // As in RenderCSVPage, the page is recorded before display, so a display failure
                // leaves it on the output location.
                _outputReportLocation.DisplayedPages.Add(newPage, false);

                _displayHelper.AppAssistant.UpdateScreen(false);
                if (!_displayHelper.Display_Pivot(_pivot, _outputReportLocation, _startPosition))
                {
                    Logger.WriteLogEntry("Display",
                                            "Error",
                                            "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RenderPivot",
                                            _reportInstance.Guid,
                                            "Failed to display CSV file as a PivotTable/PivotChart");
                    return false;
                }
                
                MoveCursorToNextPosition(startWordPosition);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display",
                                        "Error",
                                        "OfficeAdapters.AdapterDisplay.RetrievalReport_Word.RenderPivot",
                                        _reportInstance.Guid,
                                        "Failure while rendering CSV to PivotTable/PivotChart: " + ex.Message);
                return false;
            }
            finally
            {
                _displayHelper.AppAssistant.UpdateScreen(ConfigOptions.ExecutionStatusDialogScreenUpdating);
            }
            return true;
        }

        
        #region Helpers
        /// <summary>
        /// Moves the Word cursor down past the results shape so the next block is placed below it.
        /// Word converts the shape height from points to lines, and Convert.ToInt32 rounds the
        /// result to the nearest whole line. For example, 3.6 lines becomes 4. Requires _wordApp,
        /// which Initialize sets.
        /// </summary>
        private void MoveCursorToNextPosition(PresentationWord presentWord)
        {
            float floatHeight = presentWord.ResultsShape.Height;
            // Convert from points to lines
            // Doing the math ourselves will not give the right
            // number of lines, and Word does the calculation for us
            float numLines = _wordApp.PointsToLines(presentWord.ResultsShape.Height);
            int numLinesInt = System.Convert.ToInt32(numLines);
            AssistWord.Spacing(_wordApp, 1, Microsoft.Office.Interop.Word.WdUnits.wdLine, numLinesInt, false);
        }
        #endregion Helpers

        #region General Retrieval Methods

        /// <summary>
        /// Supplies the Word page limit from the configuration as the override of the base class's
        /// page cap.
        /// </summary>
        protected override int PageLimit()
        {
            return Kernel.ConfigOptions.WordResultPageLimit;
        }
        #endregion General Retrieval Methods
    }
}
