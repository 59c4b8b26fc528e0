/*
 * Retrieves report results from the web services layer and places them into PowerPoint, by one of
 * three routes: windowed grid retrieval in RetrieveSinglePage, whole-CSV grid rendering in
 * RenderCSVPage, or PivotTable/PivotChart rendering in RenderPivot. Initialize must succeed before
 * any render method runs, because each of them, including its finally block, dereferences
 * _displayHelper. The methods share inherited state such as _grid, _reportInstance,
 * _displaySettings, _outputReportLocation and _startPosition. Each route records what it drew as a
 * Page holding Blocks, and a Block holds Fetches, so later refreshes know where every chunk
 * landed.
 */
using System;
using System.Windows.Forms;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using BelraBex.DataHelpers;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// The PowerPoint implementation of "RetrievalReport" abstract class.
    /// </summary>
    class RetrievalReport_PowerPoint : RetrievalReport
    {
        /// <summary>
        /// Constructor to initialize the defaults for retrieval.
        /// </summary>
        internal RetrievalReport_PowerPoint()
        {
            // The helper stays null until Initialize supplies one, so every render method depends
            // on Initialize having returned true first.
            _displayHelper = null;
            _decidePagePlacement = new DecisionPagePlacement_PowerPoint();

            // Default window size comes from the PowerPoint display limits in configuration, not
            // from the result limits that VerifyResultLimits checks.
            _defaultRetrievalRows = BelraBex.Kernel.ConfigOptions.PowerPointDisplayRowLimit;
            _defaultRetrievalColumns = BelraBex.Kernel.ConfigOptions.PowerPointDisplayColumnLimit;
        }

        /// <summary>
        /// Initialization Workbook specific tools.
        /// </summary>
        /// <param name="displayHelper">PowerPoint specific display helper class</param>
        /// <returns>returns "true" if rendering was successful; "false" otherwise</returns>
        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            // The cast throws when a helper for another application is passed; the catch logs it
            // and returns false so the caller can stop before any rendering touches a null or
            // wrong helper.
            try
            {
                _displayHelper = (DisplayPowerPoint)displayHelper;
                _displayHelper.Initialize();
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.Initialize", _reportInstance.Guid, "Cast failed of displayHelper: " + exc.Message);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Retrieves results from WebServices based on the window specified.  It then places this result
        /// into PowerPoint. If the window specified has MaxRows = 0 and MaxColumns = 0 then the entire results
        /// from the server are retrieved.
        /// </summary>
        /// <param name="pageSpec">Page specificaion for the page</param>
        /// <param name="startPlacement">Starting placement for the page</param>
        /// <param name="thePage">A Page class to track the results of the execution.</param>
        /// <param name="totalPages">The total page expected to be rendered</param>
        /// <param name="cancelled">Results were not complete due to a cancel from user</param>
        /// <returns>returns "true" if rendering was successful; "false" otherwise</returns>
        override protected bool RetrieveSinglePage(PageSpecification pageSpec, PresentationInformation startPlacement, ref Page thePage, int totalPages, ref bool cancelled)
        {
            // successType carries the overall outcome of the fetch loop, while success only chains
            // the steps of rendering one block.
            bool successType = true;
            bool success = true;
            bool chartMode = false;
            bool chartAsImageMode = false;
            // Windows are 1-based, so the first window starts at row 1, column 1; stopRow and
            // stopColumn are only used for progress text.
            int startRow = 1;
            int startColumn = 1;
            int stopRow = 0;
            int stopColumn = 0;
            int totalResultRows = 0;
            int totalResultColumns = 0;
            int amtComplete = 0;
            int totalFetchArea = 0;
            int totalFetches = 0;
            int incrementalFetchSize = 0;
            // Each server window is capped at the PowerPoint display row and column limits.
            int maxRetrievalRows = Kernel.ConfigOptions.PowerPointDisplayRowLimit;
            int maxRetrievalColumns = Kernel.ConfigOptions.PowerPointDisplayColumnLimit;
            MWSResultsWindow oWin = null;
            MWSExecuteInfo pageInfo = null;
            PresentationPowerPoint theStart = null;
            DisplayPowerPoint displayMembers = null;
            // These 10-point defaults are replaced by the start placement's primary top and left
            // before the loop begins.
            float top_PowerPointLoc = 10.0f;
            float left_PowerPointLoc = 10.0f;
            int blockIndex = 1;
            int currentFetch = 1;
            bool initialFetch = true;
            BlockLocation blockPlacement = null;
            Block theBlock = null;
            Fetch theFetch = null;
            bool documentProcessing = false;
            bool doingIncrementalFetch = true;

            try
            {
                cancelled = false;
                thePage = new Page();
                // A null startPlacement casts to null and is caught by the check below; a
                // placement of another type throws instead and ends in the outer catch, which
                // returns false.
                theStart = (PresentationPowerPoint)startPlacement;
                if (theStart == null)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to cast the start position to a PowerPoint position");
                    return (false);
                }

                // Are we doing a chart by an _Object
                chartAsImageMode = (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT);
                // chartMode is true only when the presentation is a chart (explicit or implicit)
                // and the ChartAsImage setting is on.
                chartMode = (_displaySettings.ChartAsImage && chartAsImageMode);
                // The grid skips its processing only for chart-as-image output with report details
                // turned off.
                _grid.AvoidProcess = (chartMode && !_outputReportLocation.DisplaySettings.ReportDetailsOn);
                _grid.SeperateFetchInformation = true;

                // Get the fetch size only the first time
                // Retrieve the next chunk for the previous window
                oWin = WebServicesHelper.CreateMWSResultsWindow(startRow, startColumn, maxRetrievalRows, maxRetrievalColumns, false);
                // A null pageSpec means no page-by filter, so the window carries no PageBySpecs
                // and the page records no spec.
                if (pageSpec != null)
                {
                    oWin.PageBySpecs = pageSpec.CreatePageBy();
                    thePage.PageSpec = pageSpec;
                }

                // Data mart and cube results take the document path: a single fetch sized from the
                // grid, no incremental fetching, and no next window.
                documentProcessing = DisplayResultAsDataMart(_reportInstance, _displaySettings.PresentAs) || DisplayResultAsCube(_reportInstance, _displaySettings.PresentAs);
                // This start time feeds the elapsed-time progress display; VerifyResultLimits then
                // fills the result totals and pageInfo, and a false result ends the page with
                // false.
                DateTime currentWindowStartTime = DateTime.Now;

                // First determine amount of data to return
                if (!VerifyResultLimits(_reportInstance, pageSpec, Kernel.ConfigOptions.PowerPointResultRowLimit, Kernel.ConfigOptions.PowerPointResultColumnLimit, documentProcessing, ref totalResultRows, ref totalResultColumns, ref pageInfo))
                    return (false);
                DateTime verifyCompleteTime = DateTime.Now;

                // A cancel raised during verification returns true with cancelled set, so the
                // caller sees a stop rather than an error.
                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    cancelled = true;
                    return (true);
                }

                // The totals recorded on the page are the ones VerifyResultLimits reported.
                thePage.TotalColumns = totalResultColumns;
                thePage.TotalRows = totalResultRows;
                // If we have an empty page then either we have no data or the page by filter has not data
                if ((totalResultColumns == 0) && (totalResultRows == 0) && !documentProcessing)
                {
                    // empty results
                    _grid.EmptyResults = true;
                    DialogResult res;
                    // Only non-chart presentations ask the user whether to show an empty result;
                    // chart presentations are treated as No, so an empty chart page always fails.
                    if (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART &&
                        _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART_IMPLICIT &&
                        _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_CHART &&
                        _displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        res = Utils.DisplayEVRELOROfficeQuestion(_reportInstance.ExecuteStatusDialog, Utils.GetEVRELOROfficeString("MOZ_QUESTION_DISPLAY_NODATA", _reportInstance.ReportName), MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.Yes, Kernel.ConfigOptions.MessageDisplayNoData);
                    }
                    else
                    {
                        res = DialogResult.No;
                    }

                    // PersistStatus records a Yes so the empty page is kept; the loop then runs
                    // with a zero fetch area.
                    thePage.PersistStatus = (res == DialogResult.Yes);
                    if (res == DialogResult.No)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint", _reportInstance.Guid, Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _reportInstance.ReportName));
                        return (false);
                    }
                }

                // Calculate the total area to fetch
                totalFetchArea = totalResultRows * totalResultColumns;
                // Outside document processing, pageInfo from VerifyResultLimits must be present.
                // Each fetch covers MaxRows × MaxCols cells, for example 100 × 20 = 2,000 cells
                // per fetch against a 1,000 × 50 result area of 50,000.
                if (documentProcessing == false)
                {
                    // This will be set by the engine above
                    incrementalFetchSize = pageInfo.ResultsInfo.MaxRows * pageInfo.ResultsInfo.MaxCols;
                    totalFetches = CalculateTotalFetches(incrementalFetchSize, incrementalFetchSize, totalFetchArea);
                    _grid.NumberOfFetches = totalFetches;
                }
                else
                {
                    // Document processing is always shown as a single fetch.
                    _grid.NumberOfFetches = 1;
                }

                // Display the fetch information
                if (_reportInstance.ExecuteStatusDialog != null)
                {
                    // The status dialog's progress range runs from 1 to the total cell area,
                    // matching the cell counts that amtComplete accumulates.
                    _reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ResetFetchRangeDelegate,
                        new object[2] { 1, totalFetchArea });
                }

                // Are we doing incremental fetches?
                doingIncrementalFetch = (Kernel.ConfigOptions.IncrementalFetchMode != EnumDataFetch.PREVIEW);
                // Incremental fetching is off in PREVIEW mode. On a single page it is on only when
                // the rows exceed one window (80 rows in a 100-row window gives false); on
                // multi-page reports it stays on.
                doingIncrementalFetch = doingIncrementalFetch && ((totalPages <= 1) ? (thePage.TotalRows > oWin.MaxRows) : true);
                if (documentProcessing)
                {
                    doingIncrementalFetch = false;
                }

                // for each window we retrieve from the server display to PowerPoint
                top_PowerPointLoc = theStart.PrimaryTop;
                left_PowerPointLoc = theStart.PrimaryLeft;
                blockIndex = 1;
                currentFetch = 1;
                displayMembers = (DisplayPowerPoint)_displayHelper;
                // Set the window
                if (_reportInstance.ExecuteStatusDialog != null)
                {
                    // Display the fetch information
                    _reportInstance.ExecuteStatusDialog.CurrentObjectInstance = _reportInstance;
                    _reportInstance.ExecuteStatusDialog.Invoke(_reportInstance.ExecuteStatusDialog.ShowFetchDelegate, new object[1] { doingIncrementalFetch });
                }

                // Shifts the window start time earlier by the time spent since verification
                // finished, which includes any no-data question.
                TimeSpan runTime = DateTime.Now - verifyCompleteTime;
                currentWindowStartTime = currentWindowStartTime.Subtract(runTime);

                // loop below
                do
                {
                    // Cancel is checked at the top of each pass; break, unlike return, still lets
                    // the status summary after the loop run.
                    if (_reportInstance.HasDisplayBeenCanceled() || (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        cancelled = true;
                        break;
                    }

                    // Progress text shows the clipped window, e.g. StartRow 901 with MaxRows 100
                    // gives stopRow 1000, clipped to TotalRows 950.
                    if (doingIncrementalFetch)
                    {
                        // Update the current fetch number based on the location of realized data
                        stopRow = oWin.StartRow + oWin.MaxRows - 1;
                        if (stopRow > thePage.TotalRows)
                        {
                            stopRow = thePage.TotalRows;
                        }

                        stopColumn = oWin.StartCol + oWin.MaxCols - 1;
                        if (stopColumn > thePage.TotalColumns)
                        {
                            stopColumn = thePage.TotalColumns;
                        }

                        string fetchString = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_COLUMNS_PROGRESS", oWin.StartRow.ToString("n0"), stopRow.ToString("n0"), thePage.TotalRows.ToString("n0"), oWin.StartCol.ToString("n0"), stopColumn.ToString("n0"), thePage.TotalColumns.ToString("n0"));
                        if (_reportInstance.ExecuteStatusDialog != null)
                        {
                            _reportInstance.ExecuteStatusDialog.BeginInvoke(_reportInstance.ExecuteStatusDialog.UpdateFetchStatusDelegate, new object[5] { amtComplete, fetchString, currentWindowStartTime, totalFetches, currentFetch - 1 });
                            _reportInstance.ExecuteStatusDialog.BeginInvoke(_reportInstance.ExecuteStatusDialog.UpdatePageStatusDelegate, new object[1] { thePage.Name() });

                            // amtComplete advances only when a dialog exists and is capped at the
                            // total area, so the bar never passes 100%.
                            amtComplete += incrementalFetchSize;
                            if (amtComplete > totalFetchArea)
                                amtComplete = totalFetchArea;
                            // WaitForManualFetch can hold until the user asks for the next chunk,
                            // returns the start time to use next, and may set cancelled; the
                            // status check below ends the loop if the display was stopped.
                            currentWindowStartTime = WaitForManualFetch(_reportInstance, currentWindowStartTime, ref cancelled);
                        }

                        if (_reportInstance.HasDisplayBeenCanceled() || (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                        {
                            cancelled = true;
                            break;
                        }
                    }

                    // I am doing it this way because Microsoft is wacky between 97 and 2000(XP).  In 97 if you 
                    // call Excel to insert/update text it will happily do so even though it hasn't been finished
                    // rendering.  In 2000 they decided to stop on finished rendering and then do the legal update.
                    // This means you can't combine (in the same window) a call to RetrieveResults then do any
                    // other web services call.  Because of this I have to do the first iteration assuming that
                    // the data exists local (offline excel only does 1 iteration and no RetrieveResults) and the following
                    // iterations do the web services retrieval of the same.  This is what makes this code look "odd".
                    // We are calling RetrieveResults at the end of this process in this case not the beginning.
                    initialFetch = (currentFetch == 1);
                    // The first pass renders the data already on hand from verification; later
                    // passes fetch oWin, which CalculateNextWindow advanced at the end of the
                    // previous pass.
                    if (!initialFetch)
                    {
                        if (!Kernel.RetrieveResults(_reportInstance, oWin, ref pageInfo))
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to retrieve results about the page");
                            successType = false;
                            break;
                        }
                    }

                    // Incremented before rendering, so the next pass reports currentFetch - 1
                    // completed fetches.
                    currentFetch++;

                    if (_reportInstance.HasDisplayBeenCanceled() || (_reportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        cancelled = true;
                        break;
                    }

                    // Each pass creates its own Block, numbered by blockIndex, and a Fetch
                    // recording the window origin and size that the block covers.
                    blockPlacement = new BlockLocation();
                    theBlock = new Block(blockIndex, _reportInstance.Guid);
                    blockPlacement.ReportElement = _outputReportLocation;
                    blockPlacement.Page = thePage;
                    blockPlacement.Block = theBlock;
                    theFetch = new Fetch();
                    theFetch.StartRow = oWin.StartRow;
                    theFetch.StartColumn = oWin.StartCol;
                    // The document path has no server window, so the fetch size is taken from the
                    // grid's totals instead.
                    if (!documentProcessing)
                    {
                        theFetch.NumberOfRows = pageInfo.ResultsInfo.MaxRows;
                        theFetch.NumberOfColumns = pageInfo.ResultsInfo.MaxCols;
                    }
                    else
                    {
                        theFetch.NumberOfRows = _grid.TotalRows;
                        theFetch.NumberOfColumns = _grid.TotalColumns;
                    }

                    if (!theBlock.AddFetch(theFetch))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to add fetch to block");
                        successType = false;
                        break;
                    }

                    // The grid is prepared and positioned for this block before its writer is
                    // reset and the result XML is loaded.
                    _displayHelper.PrepareForExcelGrid(ref _grid);
                    SetDisplay_PowerPoint.SetGridForDisplay(_grid, _outputReportLocation, theStart, blockIndex);

                    // The success chain uses &&, so each later rendering step runs only if every
                    // earlier one succeeded.
                    success = _grid.ResetWriter(true);
                    _grid.ClearOutlineMode();
                    // Add headers
                    if (_displaySettings.GridShowHeaderDescriptions)
                    {
                        _grid.ReportHeaders = pageInfo.HeaderInfo;
                    }

                    // Turns off the host application's number-stored-as-text error check, so
                    // numeric results shown as text are not flagged.
                    _grid.Application.ErrorCheckingOptions.NumberAsText = false;

                    // new rendering technique
                    success = success && _grid.AddReportXMLFile(_reportInstance.ResultXMLFile, false, true);

                    // HasPrompts can only be read after the XML file has been added to the grid.
                    _outputReportLocation.HasPrompts = _grid.GridInformation.HasPrompts;

                    if (success)
                    {
                        success = success && _grid.CompleteRendering();
                    }

                    // A failed block is never added to the page, so the status summary after the
                    // loop counts only earlier blocks.
                    if (!success)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to add XML to grid");
                        successType = false;
                        theBlock.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_NONE;
                        break;
                    }
                    // The presentation area takes the size the grid actually rendered.
                    theBlock.DisplayPlacement = theStart;
                    theStart.AreaOfPresentation.Rows = _grid.TotalRows;
                    theStart.AreaOfPresentation.Columns = _grid.TotalColumns;

                    // Hierarchy refresh
                    blockPlacement.ReportElement = _outputReportLocation;
                    blockPlacement.Page = thePage;
                    blockPlacement.Block = theBlock;

                    // The helper places this block at the current cascade position.
                    displayMembers.GenericLeft = left_PowerPointLoc;
                    displayMembers.GenericTop = top_PowerPointLoc;

                    // This will direct the AutoApply_DisplayRendering() function to update its instance lifespan variables
                    _displayHelper.CurrentBlockLocation = blockPlacement;

                    // Screen updating stays off while Display_IDR draws; it is switched back on at
                    // the end of each pass and again in finally.
                    _displayHelper.AppAssistant.UpdateScreen(false);

                    success = _displayHelper.Display_IDR(_grid, _displaySettings, _reportInstance.ReportLayout, theStart);
                    if (!success)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to add fetch to block");
                        successType = false;
                        break;
                    }

                    // the user either cancelled or went to the design mode
                    if (_reportInstance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    {
                        cancelled = true;
                        return (true);
                    }
                    theBlock.GridRenderingInfo = new GridRenderingInfo(_grid.RenderedArea);

                    // we are done display
                    thePage.DisplayedBlocks.Add(theBlock);

                    // CalculateNextWindow advances oWin from pageInfo for the next RetrieveResults
                    // call; it is skipped on the document path because that loop never repeats.
                    if ((!documentProcessing) && (RetrievalManager.CalculateNextWindow(ref oWin, pageInfo, _reportInstance.Guid) == false))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to calculate the next start positions");
                        successType = false;
                        break;
                    }

                    // Do this to get us setup for the next loop around
                    theStart = new PresentationPowerPoint();
                    theStart.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
                    blockIndex++;

                    // On the same slide, blocks cascade 20 points down and right, and each axis
                    // wraps back to 20 once it reaches 500; from 470 the next positions are 490,
                    // then 20.
                    if (theStart.PresentationOption == EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE)
                    {
                        top_PowerPointLoc += 20;
                        left_PowerPointLoc += 20;

                        if (top_PowerPointLoc >= 500)
                        {
                            top_PowerPointLoc = 20;
                        }

                        if (left_PowerPointLoc >= 500)
                        {
                            left_PowerPointLoc = 20;
                        }
                    }

                    _displayHelper.AppAssistant.UpdateScreen(true);
                }
                while ((!documentProcessing) && (pageInfo.HasMoreData && (Kernel.ConfigOptions.IncrementalFetchMode != EnumDataFetch.PREVIEW)));

                // The loop repeats only outside document processing, while the server reports more
                // data and the mode is not PREVIEW. After a failure the page is partial if any
                // block was displayed, otherwise none.
                if (!successType)
                {
                    if (thePage.DisplayedBlocks.Count > 0)
                    {
                        thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_PARTIAL;
                    }
                    else
                    {
                        thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_NONE;
                    }
                }

                // A cancel seen after the loop takes precedence over a failure and returns true.
                if (_reportInstance.HasDisplayBeenCanceled())
                {
                    cancelled = true;
                    return (true);
                }

                return (successType);
            }
            catch (Exception exc)
            {
                // Any exception, including a failed cast, logs the message and returns false; the
                // finally block still restores screen updating.
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RetrieveSinglePage", _reportInstance.Guid, "Failed to retrieve single page: " + exc.Message);
                return (false);
            }
            finally
            {
                // Have to do this only when we are done with running
                _displayHelper.AppAssistant.UpdateScreen(true);
            }
        }

        /// <summary>
        /// Renders a CSV or a cube-to-file-result using Excel Grid Interface
        /// </summary>
        /// <returns>returns "true" if rendering was successful; "false" otherwise</returns>
        override protected bool RenderCSVPage()
        {
            // An empty ResultCSV means the CSV has not been fetched yet, so one request is made
            // with the window (0, 0, -1, -1, true) before rendering.
            try
            {
                // This is bad to do this.  We need a get max rows/columns from the server
                // for a result set that has no window.
                if (_reportInstance.ResultCSV.Length == 0)
                {
                    MWSResultsWindow tempWin = WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    MWSExecuteInfo tempInfo = null;
                    if (!Kernel.RetrieveResults(_reportInstance, tempWin, ref tempInfo))
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RenderCSVPage", _reportInstance.Guid, "Failed to retrieve CSV results");
                        return (false);
                    }
                }

                // A new CSV grid is built on every call and prepared by the PowerPoint helper
                // before its display settings are applied.
                _csvGrid = new RenderCSVToExcelGrid();
                _csvGrid.InputInstance = _reportInstance;
                _csvGrid.DisplaySettings = _displaySettings;
                _displayHelper.PrepareForCSVGrid(ref _csvGrid);

                // The embedded target is always Sheet1, cell A1, of the placement's Excel part.
                PresentationPowerPoint startPosition = (PresentationPowerPoint)_startPosition;
                PresentationExcel excelTiming = startPosition.PresentationExcel;
                excelTiming.DisplaySheetName = "Sheet1";
                excelTiming.DisplayCellName = "A1";
                SetDisplay_PowerPoint.SetCSVForDisplayAsGrid(_csvGrid, _outputReportLocation, _startPosition, false);
                _csvGrid.ResetWriter(true);

                if (!_csvGrid.Render())
                    return (false);

                // The whole CSV becomes one block on one page, and the page is registered on the
                // report location before display, so it stays recorded even if Display_CSV fails.
                Block theBlock = new Block(_csvGrid, _reportInstance.Guid);
                Page thePage = new Page();
                thePage.TotalRows = _csvGrid.TotalRows;
                thePage.TotalColumns = _csvGrid.TotalColumns;

                _startPosition.AreaOfPresentation.Rows = _csvGrid.TotalRows;
                _startPosition.AreaOfPresentation.Columns = _csvGrid.TotalColumns;

                theBlock.DisplayPlacement = _startPosition;
                thePage.DisplayedBlocks.Add(theBlock);
                _outputReportLocation.DisplayedPages.Add(thePage, false);

                // Hierarchy refresh
                BlockLocation blockPlacement = new BlockLocation();
                blockPlacement.ReportElement = _outputReportLocation;
                blockPlacement.Page = thePage;
                blockPlacement.Block = theBlock;

                // This will direct the AutoApply_DisplayRendering() function to update its instance lifespan variables
                _displayHelper.CurrentBlockLocation = blockPlacement;

                // Screen updating is off during Display_CSV and is restored in finally on every
                // exit.
                _displayHelper.AppAssistant.UpdateScreen(false);

                bool success = _displayHelper.Display_CSV(_csvGrid, _outputReportLocation, _startPosition);
                if (!success)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.RenderCSVPage", _reportInstance.Guid, "Failed to display CSV file");
                    return (false);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.RenderCSVPage", _reportInstance.Guid, "Failure while rendering CSV page: " + exc.Message);
                return (false);
            }
            finally
            {
                _displayHelper.AppAssistant.UpdateScreen(true);
            }
            return (true);
        }

        /// <summary>
        /// Renders a CSV or a cube-to-file-result using Excel Pivot interface
        /// </summary>
        /// <returns>returns "true" if rendering was successful; "false" otherwise</returns>
        override protected bool RenderPivot()
        {
            try
            {
                PresentationPowerPoint startPosition = (PresentationPowerPoint)_startPosition;
                string sheet;

                Page thePage = new Page();
                Block theBlock = new Block(1, _reportInstance.Guid);
                // The update time is stamped before results are fetched, so it is set even when a
                // later step fails.
                _outputReportLocation.LastUpdateTime = DateTime.Now.ToString();

                // Check if we need to retrieve results
                if (!GetResults(_reportInstance))
                {
                    return (false);
                }

                // Initialize the pivot table
                if (_reportInstance.ResultCSV.Length > 0)
                {
                    _pivot = new RenderCSVADOToPivot();
                }
                else
                {
                    _pivot = new RenderADORecordsetToPivot();
                }

                _pivot.InputInstance = _reportInstance;
                _pivot.DisplaySettings = _outputReportLocation.DisplaySettings;
                _displayHelper.PrepareForPivot(ref _pivot);

                // Set any display settings
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
                {
                    SetDisplay_PowerPoint.SetForDisplayAsPivotTable(_pivot, startPosition, _reportInstance.ReportName, false);
                }
                else    // Chart or Grid and Chart
                {
                    SetDisplay_PowerPoint.SetForDisplayAsPivotChart(_pivot, _displaySettings, _reportInstance.ReportName, startPosition, false);
                }

                sheet = startPosition.PresentationExcel.DisplayCellName;
                _pivot.ResetWriter(true);

                // A render failure also marks the report status ERROR_DURING_DISPLAY, unlike the
                // other failure returns in this method.
                if (!_pivot.Render(_displaySettings.PresentAs))
                {
                    _reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return (false);
                }
                // The created pivot table and chart names are stored on the placement.
                startPosition.PresentationExcel.PivotTableName = _pivot.PivotTableName;
                startPosition.PresentationExcel.ChartName = _pivot.PivotChartName;
                thePage.TotalRows = _pivot.TotalRowsOfPivotTable;
                thePage.TotalColumns = _pivot.TotalColumnsOfPivotTable;

                _startPosition.AreaOfPresentation.Rows = _pivot.TotalRowsOfPivotTable;
                _startPosition.AreaOfPresentation.Columns = _pivot.TotalColumnsOfPivotTable;

                // A single fetch from row 1, column 1 covers the whole pivot table, giving refresh
                // code one area to track.
                theBlock.AddFetch(new Fetch { StartRow = 1, StartColumn = 1, NumberOfRows = _pivot.TotalRowsOfPivotTable, NumberOfColumns = _pivot.TotalColumnsOfPivotTable });
                theBlock.DisplayPlacement = _startPosition;

                thePage.DisplayedBlocks.Add(theBlock);
                // The page is registered before display, so it remains recorded if Display_Pivot
                // fails.
                _outputReportLocation.DisplayedPages.Add(thePage, false);

                _displayHelper.AppAssistant.UpdateScreen(false);

                if (!((DisplayPowerPoint)_displayHelper).Display_Pivot(_pivot, _outputReportLocation, _startPosition))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RenderPivot", _reportInstance.Guid, "Failed to display CSV file as a PivotTable/PivotChart");
                    return (false);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport_PowerPoint.RenderPivot", _reportInstance.Guid, "Failure while rendering CSV to PivotTable/PivotChart: " + exc.Message);
                return (false);
            }
            finally
            {
                _displayHelper.AppAssistant.UpdateScreen(true);
            }
            return (true);
        }

        /// <summary>
        /// Page to retrieve data
        /// </summary>
        /// <returns>Max pages</returns>
        protected override int PageLimit()
        {
            // The maximum number of pages comes from the PowerPoint result page limit in
            // configuration.
            return (Kernel.ConfigOptions.PowerPointResultPageLimit);
        }
    }
}
