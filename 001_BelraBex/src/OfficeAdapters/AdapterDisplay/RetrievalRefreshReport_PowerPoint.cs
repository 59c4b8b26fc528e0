/*
 * Refreshes a report result that is already on a PowerPoint slide, in one of three ways: a paged
 * grid fetched window by window, a CSV grid, or a pivot table or pivot chart. Initialize must run
 * first, because it stores the display helper, its PowerPoint-typed view and the retrieval helpers
 * that the refresh methods use. RefreshPage loops over result windows and renders each one into
 * the block at the matching position on the page. It reuses an existing block and its embedded
 * workbook where possible, or creates a new block when none exists at that position. The CSV and
 * pivot refreshes work on the first block of the first displayed page, and SetAndClearWorkbook
 * supplies a cleared embedded workbook to all three refresh paths. Each refresh method turns
 * screen updating back on in its finally block, whatever the outcome.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using MozartAddIn.EVRELORWebServices;
using MineVio;
using BelraBex;
using BelraBex.DataHelpers;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Used to refresh an output or consolidation to the PowerPoint environment
    /// </summary>
    internal class RetrievalRefreshReport_PowerPoint : RetrievalRefreshReport
    {
        /// <summary>
        /// Typed version of AdapterDispaly output for the PowerPoint environment
        /// </summary>
        protected DisplayPowerPoint _displayPower;

        /// <summary>
        /// Starts with the configured PowerPoint display limits as the default window size;
        /// RefreshPage later replaces both values with the report's own fetch size.
        /// </summary>
        internal RetrievalRefreshReport_PowerPoint()
        {
            _defaultRetrievalRows = Kernel.ConfigOptions.PowerPointDisplayRowLimit;
            _defaultRetrievalColumns = Kernel.ConfigOptions.PowerPointDisplayColumnLimit;
        }

        /// <summary>
        /// Intitializes the required dependencies used when displaying a result.
        /// </summary>
        /// <param name="displayHelper">Data helper class that needs to contain all the required dependencies to Display and Inbox in the required host.</param>
        /// <returns>True or False if the class was intitialized correctly.</returns>
        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            // An exception from the cast or from either Initialize call is caught below and turns
            // into a false return. _displayHelper has already been assigned by the time the cast
            // runs.
            try
            {
                _displayHelper = displayHelper;
                // The cast fails unless the helper is the PowerPoint display type, and
                // SetAndClearWorkbook needs that typed reference to reach embedded workbooks.
                _displayPower = (DisplayPowerPoint)displayHelper;
                // The helper is initialized before it is handed to the initial retrieval manager,
                // which initializes itself from it on the next lines.
                _displayHelper.Initialize();
                _initialRetrievalMgr = new RetrievalReport_PowerPoint();
                _initialRetrievalMgr.Initialize(_displayHelper);
                _decidePagePlacement = new DecisionPagePlacement_PowerPoint();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.Initialize",
                    _reportLocation.ReportInstance.Guid, "Cast failed of displayHelper: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Gets the Page Limit allow when displaying to the PowerPoint environment
        /// </summary>
        /// <returns>Page Limit allow in PowerPoint</returns>
        protected override int PageLimit()
        {
            // Caps how many result pages may be shown in PowerPoint, read from configuration on
            // each call.
            return Kernel.ConfigOptions.PowerPointResultPageLimit;
        }
                
        /// <summary>
        /// Refreshes an existing report within the PowerPoint environment.
        /// </summary>
        /// <param name="thePage">Existing displayed Page object</param>
        /// <param name="totalPages">Total number of pages for the instance</param>
        /// <param name="cancelled">True or false if the result was refreshed</param>
        /// <returns>True or False if the page was refreshed.</returns>
        protected override bool RefreshPage(Page thePage, int totalPages, ref bool cancelled)
        {
            // Any exception in the refresh is logged and returns false, and the finally block
            // still turns screen updating back on.
            try
            {

                // The status dialog can be null, and every use of it below is guarded, so the
                // refresh also runs without progress reporting.
                ExecuteStatusDialog status = _reportLocation.ReportInstance.ExecuteStatusDialog;
                MWSResultsWindow resultsWindow = null;
                MWSExecuteInfo executionInfo = null;
                PageSpecification pageSpec;
                bool reuseSheet = false;
                int totalRows = 0;
                bool chartOnly = false;
                bool chartAllImage = false;
                bool finishedDoingFetches = true;
                int endRow = 0;
                int endCol = 0;
                // Counts loop passes starting at 1. The first pass uses the executionInfo that
                // VerifyResultLimits filled in instead of calling RetrieveResults.
                int fetchPagePasses = 1;  // Initialize temp page for 1st fetch
                // The cell offset reported to the progress bar; it grows by one window's cell
                // count per pass and never passes totalCells.
                int resultsPosition = 0;  // used to set the progress bars for progress update
                int totalCells = 0;
                int totalFetches = 0;
                int totalCellsToFetch = 0;
                Block currentBlock;
                Fetch newFetch;
                BlockLocation tmpBlockLocation;
                bool continueRefresh = true;
                bool manualFetch = false;
                // The 1-based block position on the page; pass n renders into block n, so a
                // refresh lines up its fetches with the blocks shown before.
                int row = 1;
                int count = 0;
                bool datamart = false;

                cancelled = false;
                pageSpec = thePage.PageSpec;

                // The report's own PowerPoint fetch size overrides the constructor defaults for
                // this refresh.
                int defaultRows = _reportLocation.DisplaySettings.PowerPointDisplaySettings.FetchSizeRows;
                int defaultCols = _reportLocation.DisplaySettings.PowerPointDisplaySettings.FetchSizeColumns;



                _defaultRetrievalRows = defaultRows;
                _defaultRetrievalColumns = defaultCols;
                // Creates the default window size
                resultsWindow = WebServicesHelper.CreateMWSResultsWindow(1, 1, defaultRows, defaultCols, false);

                // For visualization DataMart we don't need the page by specs
                if (pageSpec.Dimensionality > 0)
                {
                    // Page-by specs are attached only when the page has dimensions; a page with
                    // none, such as a DataMart view, gets no page-by.
                    resultsWindow.PageBySpecs = pageSpec.CreatePageBy();
                }

                // Cube presentation is handled the same way as DataMart: one fetch, sized from the
                // grid totals instead of the execution info.
                datamart = DisplayResultAsDataMart(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs) || DisplayResultAsCube(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs);

                // The start time for progress estimates; it is shifted later to discount the time
                // spent before fetching begins.
                DateTime startAt = System.DateTime.Now;

                // Verify the limits are not larger than the minimum limits of the application
                if (!(VerifyResultLimits(_reportLocation.ReportInstance, pageSpec, Kernel.ConfigOptions.PowerPointResultRowLimit, Kernel.ConfigOptions.PowerPointResultColumnLimit, datamart, ref totalRows, ref count, ref executionInfo)))
                {
                    // VerifyResultLimits fills totalRows, count (the column count) and
                    // executionInfo by ref; when the limits are exceeded nothing on the page is
                    // touched.
                    return false;
                }

                // The delay measured from here to the start of fetching is subtracted from
                // startAt. For example, a 2-second gap moves startAt 2 seconds earlier.
                DateTime refreshAt = System.DateTime.Now;

                // A cancellation before any block is touched counts as success with cancelled set,
                // so the caller can tell it apart from a failure.
                if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
                {
                    cancelled = true;
                    return true;
                }

                Blocks displayedBlocks;
                displayedBlocks = thePage.DisplayedBlocks;
                // The existing blocks are renumbered and revalidated before the loop looks them up
                // by position. Blocks that the loop reuses are marked valid again, and
                // RemoveInvalidBlocks drops the others after the loop.
                displayedBlocks.ResetBlockIDs();
                displayedBlocks.ValidateBlocks(false);

                //Page Class - the totalRows/TotalColums should only represent the current block
                thePage.TotalColumns = count;
                // These totals replace the page's previous totals; the loop clamps its progress
                // text and the single-page check against them.
                thePage.TotalRows = totalRows;

                // Determine if the user wants this as an image
                chartOnly = _reportLocation.DisplaySettings.ChartAsImage;

                // chartOnly ends up true only when the chart-as-image setting is on and the result
                // is shown as an explicit or implicit chart.
                chartAllImage = (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT);
                chartOnly = (chartOnly) && (chartAllImage);

                // The grid skips its processing only for a chart-only image when report details
                // are off.
                _grid.AvoidProcess = ((chartOnly) && (!(_reportLocation.DisplaySettings.ReportDetailsOn)));

                // Keeps each fetch's information separate in the grid, since every fetch becomes
                // its own block.
                _grid.SeperateFetchInformation = true;

                // The result counts as empty only when both the row and the column counts are
                // zero.
                if (totalRows == 0 && count == 0)
                {
                    _grid.EmptyResults = true;
                }


                if (_grid.EmptyResults)
                {
                    // An empty result fails the refresh for any chart presentation,
                    // grid-with-chart included, while a plain grid goes on to render empty.
                    if (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT || _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPage", _reportLocation.ReportInstance.Guid, Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", _reportLocation.ReportInstance.ReportName));
                        return false;
                    }
                }
                // For example, 500 rows by 20 columns gives 10,000 cells, which becomes the upper
                // end of the progress range.
                totalCells = (totalRows * count);

                if (datamart == false)
                {
                    // Determine the progress required to show between the number of fetches
                    totalCellsToFetch = (executionInfo.ResultsInfo.MaxRows * executionInfo.ResultsInfo.MaxCols);
                    // The window's cell count comes from the execution info; a window of 100 rows
                    // by 20 columns gives 2,000 cells per fetch.
                    totalFetches = CalculateTotalFetches(totalCellsToFetch, totalCellsToFetch, totalCells);
                    _grid.NumberOfFetches = totalFetches;
                }
                // Visualization DataMart different way, always 1 fetch.
                else
                    _grid.NumberOfFetches = 1;

                if (status != null)
                {
                    // Resets the progress range to 1..totalCells before any fetch is reported.
                    status.Invoke(status.ResetFetchRangeDelegate, 1, totalCells);
                }

                // Need to determine if we need to show the fetch begin stopped as well
                finishedDoingFetches = (totalPages <= 1) ? (thePage.TotalRows > resultsWindow.MaxRows) : true;

                // The line above sets finishedDoingFetches to true for multi-page instances, and
                // for a single page only when its rows exceed one window. It decides whether fetch
                // progress text is shown on each pass, and DataMart or cube results always turn it
                // off.
                if (datamart)
                    finishedDoingFetches = false;

                fetchPagePasses = 1;

                // Set optimistically here; each pass recomputes it for the block it renders into.
                reuseSheet = true;
                if (status != null)
                {
                    status.CurrentObjectInstance = _reportLocation.ReportInstance;
                    // Shows the fetch section of the dialog, with the flag deciding whether its
                    // stop state is shown too.
                    status.Invoke(status.ShowFetchDelegate, finishedDoingFetches);
                }

                TimeSpan fetchDelay = System.DateTime.Now - refreshAt;
                startAt = startAt.Subtract(fetchDelay);

                // Each pass renders one results window into one block. The loop repeats only for
                // non-DataMart results while the server reports more data and the fetch mode is
                // not PREVIEW, so preview mode renders a single window.
                do
                {
                    // Cancellation is checked before the status wait, after it and after
                    // retrieval, so a cancel stops the loop before the next block is changed.
                    if ((_reportLocation.ReportInstance.HasDisplayBeenCanceled()) || (_reportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        cancelled = true;
                        break;
                    }

                    if (finishedDoingFetches)
                    {
                        // The visible end row is clamped to the page total; for example, a start
                        // of 101 with a 100-row window gives 200, cut to 150 when the page has 150
                        // rows.
                        endRow = resultsWindow.StartRow + resultsWindow.MaxRows - 1;
                        if (endRow > thePage.TotalRows)
                        {
                            endRow = thePage.TotalRows;
                        }
                        endCol = resultsWindow.StartCol + resultsWindow.MaxCols - 1;
                        if (endCol > thePage.TotalColumns)
                        {
                            endCol = thePage.TotalColumns;
                        }

                        // Builds the localized progress text, with thousands separators, from the
                        // window start, the clamped end and the page totals.
                        var currentFetch = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_COLUMNS_PROGRESS", resultsWindow.StartRow.ToString("n0"), endRow.ToString("n0"), thePage.TotalRows.ToString("n0"), resultsWindow.StartCol.ToString("n0"), endCol.ToString("n0"), thePage.TotalColumns.ToString("n0"));

                        if (status != null)
                        {
                            // BeginInvoke posts to the dialog's thread without waiting;
                            // fetchPagePasses - 1 is the number of passes already done.
                            status.BeginInvoke(status.UpdateFetchStatusDelegate, resultsPosition, currentFetch, startAt, totalFetches, fetchPagePasses - 1);
                            status.BeginInvoke(status.UpdatePageStatusDelegate, thePage.Name());

                            // Advances the progress offset for the next pass and caps it at
                            // totalCells so the bar cannot overshoot on a final partial window.
                            resultsPosition += totalCellsToFetch;
                            if (resultsPosition > totalCells)
                                resultsPosition = totalCells;

                            // Need to get a good refresh time stamp to help the progress bar to update accurately
                            startAt = WaitForManualFetch(_reportLocation.ReportInstance, startAt, ref cancelled);
                        }

                        // WaitForManualFetch can set cancelled through its ref argument, so the
                        // display state is checked again before fetching.
                        if ((_reportLocation.ReportInstance.HasDisplayBeenCanceled()) || (_reportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                        {
                            cancelled = true;
                            break;
                        }
                    }

                    // Only the first pass is treated as manual, so only later passes call
                    // RetrieveResults.
                    manualFetch = (fetchPagePasses == 1);

                    // RetrieveResults refreshes executionInfo for the current window, and the
                    // fetch sizes and the next window are computed from it below.
                    if ((!(manualFetch)) && !BelraBex.Kernel.RetrieveResults(_reportLocation.ReportInstance, resultsWindow, ref executionInfo))
                    {
                        Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to paste object into PowerPoint");
                        continueRefresh = false;
                        break;
                    }

                    // Incremented after retrieval, so from the second pass onward every window is
                    // fetched from the server.
                    fetchPagePasses++;

                    if ((_reportLocation.ReportInstance.HasDisplayBeenCanceled()) || (_reportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED))
                    {
                        cancelled = true;
                        break;
                    }

                    PresentationPowerPoint presentationOption = null;
                    bool reusingOldBlock = false;

                    // Determine location where to place new block.
                    currentBlock = displayedBlocks.ByPosition(row);
                    
                    // No block exists at this position, so a new one is created with the
                    // configured placement for multiple results. It gets no sheet reuse and no
                    // workbook left over from a previous pass.
                    if (currentBlock == null)
                    {
                        currentBlock = new Block(row, _reportLocation.ObjectInstance.Guid);
                        presentationOption = new PresentationPowerPoint();
                        presentationOption.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
                        _displayHelper.RefreshDisplay = false;
                        reuseSheet = false;
                        _grid.Workbook = null;
                    }
                    else
                    {
                        // Reusing an existing slide or address location
                        reusingOldBlock = true;
                        // An existing block takes the current object's guid and is forced onto the
                        // same slide, so the refresh replaces the content where it was.
                        currentBlock.Guid = _reportLocation.ObjectInstance.Guid;
                        presentationOption = (PresentationPowerPoint)currentBlock.DisplayPlacement;

                        // just force the issue
                        presentationOption.PresentationOption = EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE;

                        // Refers to the same placement object; it is passed by ref to
                        // ResetInformation below.
                        PresentationInformation tempPresentation = currentBlock.DisplayPlacement;

                        // Reuse needs both the ReuseWorksheet decision and a workbook that
                        // SetAndClearWorkbook could fetch and clear; otherwise it falls back to a
                        // new workbook.
                        reuseSheet = SetDisplay_PowerPoint.ReuseWorksheet(_reportLocation, currentBlock);
                        Excel.Workbook workbook = null;

                        if (reuseSheet)
                        {
                            if (!(SetAndClearWorkbook(currentBlock, ref workbook)))
                            {
                                reuseSheet = false;
                            }
                            else
                            {
                                _grid.Workbook = workbook;
                                _grid.ReuseWorkbook = true;
                            }
                        }
                        // The old fetches are dropped and the block is marked valid, so
                        // RemoveInvalidBlocks keeps it after the loop.
                        currentBlock.ClearFetches();
                        currentBlock.Valid = true;

                        _displayHelper.ResetInformation(ref tempPresentation);
                        
                        // Clear the block, but not the linked document section 
                        _displayHelper.Clear(currentBlock, _reportLocation, _reportLocation.DisplaySettings, true);
                        // Focus returns to the host application after clearing, and RefreshDisplay
                        // is set to true for an existing block only.
                        _displayHelper.ResetFocusToApp();
                        _displayHelper.RefreshDisplay = true;
                    }


                    // Reset each pass so a location from the previous block is never reused.
                    tmpBlockLocation = null;

                    // Create the new fetch
                    newFetch = new Fetch();
                    // The fetch records where this window starts in the full result and how big
                    // the returned window is.
                    newFetch.StartRow = resultsWindow.StartRow;
                    newFetch.StartColumn = resultsWindow.StartCol;
                    if (datamart == false)
                    {
                        // The sizes come from the execution info of the current window, which can
                        // be smaller than the requested fetch size at the result's edges.
                        newFetch.NumberOfRows = executionInfo.ResultsInfo.MaxRows;
                        newFetch.NumberOfColumns = executionInfo.ResultsInfo.MaxCols;
                    }
                    else
                    {
                        // For Visualization DataMart we will just use the actual values
                        newFetch.NumberOfRows = _grid.TotalRows;
                        // For DataMart or cube there is one fetch, sized from the grid's totals.
                        newFetch.NumberOfColumns =  _grid.TotalColumns;
                    }

                    // Add the fetch to the applications model
                    currentBlock.AddFetch(newFetch);

                    // The location ties the report, page and block together for
                    // SetGridForRefreshDisplay and later for the display helper.
                    tmpBlockLocation = new BlockLocation();
                    tmpBlockLocation.ReportElement = _reportLocation;
                    tmpBlockLocation.Page = thePage;
                    tmpBlockLocation.Block = currentBlock;

                    // The helper prepares the grid before the placement settings are applied, and
                    // the writer is reset after both.
                    _displayHelper.PrepareForExcelGrid(ref _grid);

                    SetDisplay_PowerPoint.SetGridForRefreshDisplay(_grid, tmpBlockLocation, presentationOption);

                    // ResetWriter(true) starts writing fresh when no cleared workbook is reused,
                    // and ResetWriter(false) keeps the reused one. Its result seeds
                    // continueRefresh.
                    if (reuseSheet != true)
                    {
                        continueRefresh = _grid.ResetWriter(true);
                    }
                    else
                    {
                        continueRefresh = _grid.ResetWriter(false);
                    }

                    // Clears any outline mode the grid may still hold from an earlier pass.
                    _grid.ClearOutlineMode();

                    // Check to see if the Headers are turned on - if so then we need extra rows for that
                    if (_reportLocation.DisplaySettings.GridShowHeaderDescriptions)
                    {
                        // Header descriptions need extra rows, so the current execution's header
                        // info is passed to the grid before the XML is loaded.
                        _grid.ReportHeaders = executionInfo.HeaderInfo;
                    }

                    // The && short-circuits, so the XML file is not loaded when ResetWriter
                    // failed.
                    continueRefresh = continueRefresh && _grid.AddReportXMLFile(_reportLocation.ReportInstance.ResultXMLFile, true, true);
                    // The prompt flag is copied from the grid information after the XML load.
                    _reportLocation.HasPrompts = _grid.GridInformation.HasPrompts;

                    // Only complete rendering if addReportXMLFile is successful
                    if (continueRefresh)
                    {
                        // Rendering is completed only after a successful XML load.
                        continueRefresh = continueRefresh && _grid.CompleteRendering();
                    }

                    // Any grid failure ends the loop, and the page status is set after the loop to
                    // partial or none depending on the blocks left.
                    if (continueRefresh != true)
                    {
                        Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to add XML to grid");
                        continueRefresh = false;
                        break;
                    }

                    // A new block gets its placement only after rendering succeeds; a reused block
                    // already holds the same object.
                    if (!reusingOldBlock)
                    {
                        currentBlock.DisplayPlacement = presentationOption;
                    }

                    // Stores what the grid actually rendered so the block knows its rendered area.
                    currentBlock.GridRenderingInfo = new GridRenderingInfo(_grid.RenderedArea);

                    // The presentation area takes the grid's final size, which can differ from the
                    // fetch size.
                    presentationOption.AreaOfPresentation.Rows = _grid.TotalRows;
                    presentationOption.AreaOfPresentation.Columns = _grid.TotalColumns;

                    // The helper needs the current location set before Display_IDR places the grid
                    // on the slide.
                    tmpBlockLocation.ReportElement = _reportLocation;
                    tmpBlockLocation.Page = thePage;
                    tmpBlockLocation.Block = currentBlock;
                    _displayHelper.CurrentBlockLocation = tmpBlockLocation;

                    // Screen updating stays off while the block is displayed and is turned back on
                    // at the end of the pass, or before breaking on failure.
                    _displayHelper.AppAssistant.UpdateScreen(false);
                    // Display_IDR puts the rendered grid on the slide using the report layout and
                    // the placement chosen above.
                    if (_displayHelper.Display_IDR(_grid, _reportLocation.DisplaySettings, _reportLocation.ReportInstance.ReportLayout, presentationOption) == false)
                    {
                        Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to add fetch to block");
                        _displayHelper.AppAssistant.UpdateScreen(true);
                        continueRefresh = false;
                        break;
                    }

                    // Check to see if user has cancelled (and we haven't finished).
                    if (_reportLocation.ReportInstance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    {
                        // A cancel during display returns at once with cancelled set. Invalid
                        // blocks are not removed, IDs are not reset and a new block is not added,
                        // and the finally block still restores the screen.
                        cancelled = true;
                        return true;
                    }

                    if (!reusingOldBlock)
                    {
                        // A new block joins the page only after it displayed successfully, so a
                        // failed pass adds nothing to the page.
                        thePage.DisplayedBlocks.Add(currentBlock);
                    }

                    // Calculate the next window if required
                    if (datamart == false)
                    {
                        // CalculateNextWindow moves resultsWindow forward using executionInfo. A
                        // failure ends the loop without changing continueRefresh, so the blocks
                        // placed so far stand.
                        if (!(RetrievalManager.CalculateNextWindow(ref resultsWindow, executionInfo, _reportLocation.ReportInstance.Guid)))
                        {
                            Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to calculate the next start positions");
                            break;
                        }
                    }

                    // Get ready for the next block.
                    row = row + 1;

                    // Screen updating is turned back on after each pass so the slide shows
                    // progress between fetches.
                    _displayHelper.AppAssistant.UpdateScreen(true);
                } while ((datamart == false) && ((executionInfo.HasMoreData) && ((Kernel.ConfigOptions.IncrementalFetchRefreshMode != EnumDataFetch.PREVIEW))));

                // Drops the blocks that no pass reused, such as extra blocks left over when the
                // result now has fewer windows.
                displayedBlocks.RemoveInvalidBlocks(_displayHelper);

                if (continueRefresh != true)
                {
                    // On failure the page is partial if any blocks remain, and has no display
                    // status otherwise.
                    if (thePage.DisplayedBlocks.Count > 0)
                    {
                        thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_PARTIAL;
                    }
                    else
                    {
                        thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_NONE;
                    }
                }

                // Records a cancel that arrived during the last pass even when the loop ended
                // normally.
                if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
                {
                    cancelled = true;
                }

                // Renumbers the blocks after additions and removals.
                displayedBlocks.ResetBlockIDs();

                // True means every pass rendered and displayed; cancelled is reported separately
                // through the ref argument.
                return continueRefresh;
            }
            catch (System.Exception ex)
            {
                // Any exception is logged with its message and ends the refresh as failed, and the
                // finally block still turns screen updating on.
                Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to refresh page: " + ex.Message);
                return false;
            }
            finally
            {
                // Make sure the screen is updated
                _displayHelper.AppAssistant.UpdateScreen(true);
            }
        }

        /// <summary>
        /// Refreshes a CSV document into the PowerPoint environment.
        /// </summary>
        /// <returns>True or False if the result was refreshed.</returns>
        protected override bool RefreshCSVPage()
        {
            // The return true at the end is reached only when the try block completes without an
            // early return.
            try
            {
                // The CSV refresh always works on the first displayed page and its first block.
                Page pg = _reportLocation.DisplayedPages.Item(0);

                Block currentBlock = pg.DisplayedBlocks.Item(0);
                PresentationInformation tempPresentation = currentBlock.DisplayPlacement;

                // A new CSV renderer in refresh mode is built on every call and bound to the
                // report instance and its settings.
                _csvGrid = new RenderCSVToExcelGrid();
                _csvGrid.Refresh = true;
                _csvGrid.InputInstance = _reportLocation.ReportInstance;
                _csvGrid.DisplaySettings = _reportLocation.DisplaySettings;
                // The update time is stored as the current local time, in string form.
                _reportLocation.LastUpdateTime = System.DateTime.Now.ToString();

                // now setting this AFTER running of sql to save proper time
                _displayHelper.ResetInformation(ref tempPresentation);
                // The CSV result flags are updated from the current display settings before the
                // results are checked.
                _reportLocation.ReportInstance.UpdateCSVResultFlags(_reportLocation.DisplaySettings);

                bool reuseWorksheet;

                // When no CSV is held, the results are retrieved first; a failed retrieval logs
                // and returns false before any block is cleared.
                if (_reportLocation.ReportInstance.ResultCSV.Length == 0)
                {
                    MWSResultsWindow window = WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    MWSExecuteInfo executionInfo = null;
                    bool rc2;
                    rc2 =
                    BelraBex.Kernel.RetrieveResults(_reportLocation.ReportInstance, window,
                    ref executionInfo);
                    if (!rc2)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshCSVPage",
                           _reportLocation.ReportInstance.Guid,
                           "Failed to retrieve CSV results");
                        return false;
                    }
                }

              
                // Attempt to reuse the worksheet as you need to
                reuseWorksheet = SetDisplay_PowerPoint.ReuseWorksheet(_reportLocation, currentBlock);

                // Reuse needs both ReuseWorksheet and a workbook that SetAndClearWorkbook could
                // fetch and clear; otherwise the renderer writes without a reused workbook.
                Excel.Workbook workbook = null;
                if (reuseWorksheet)
                {
                    if (!(SetAndClearWorkbook(currentBlock, ref workbook)))
                    {
                        reuseWorksheet = false;
                    }
                    else
                    {
                        _csvGrid.Workbook = workbook;
                        _csvGrid.ReuseWorkbook = true;
                    }
                }
                // Unlike in the grid path, RefreshDisplay is set to true here whether or not the
                // workbook is reused.
                _displayHelper.RefreshDisplay = true;

                // Clearing is full unless auto format is NONE, the same rule SetAndClearWorkbook
                // uses for CSV grids.
                _displayHelper.Clear(currentBlock, _reportLocation, _reportLocation.DisplaySettings, !(_reportLocation.DisplaySettings.GridAutoFormat == EnumGridAutoFormat.GRID_AUTOFORMAT_NONE));

                _displayHelper.ResetFocusToApp();
                // The helper prepares the renderer before the refresh placement is applied and the
                // writer is reset.
                _displayHelper.PrepareForCSVGrid(ref _csvGrid);

                BlockLocation tmpBlockLocation = new BlockLocation();
                tmpBlockLocation.ReportElement = _reportLocation;
                tmpBlockLocation.Page = pg;
                tmpBlockLocation.Block = currentBlock;
                // The block's placement must be the PowerPoint type for SetCSVForRefreshDisplay.
                PresentationPowerPoint tempPresentationPpt = (PresentationPowerPoint)(currentBlock.DisplayPlacement);

                SetDisplay_PowerPoint.SetCSVForRefreshDisplay(_csvGrid, tmpBlockLocation, tempPresentationPpt);

                // ResetWriter(true) writes fresh when no cleared workbook is reused, and
                // ResetWriter(false) keeps it; its result is not checked here.
                if (reuseWorksheet != true)
                {
                    _csvGrid.ResetWriter(true);
                }
                else
                {
                    _csvGrid.ResetWriter(false);
                }

                // A failed render returns false without a log entry of its own.
                if (_csvGrid.Render() == false)
                {
                    return false;
                }

                // The page and the block's presentation area both take the rendered CSV size.
                pg.TotalRows = _csvGrid.TotalRows;
                pg.TotalColumns = _csvGrid.TotalColumns;

                currentBlock.DisplayPlacement.AreaOfPresentation.Rows = _csvGrid.TotalRows;
                currentBlock.DisplayPlacement.AreaOfPresentation.Columns = _csvGrid.TotalColumns;


                {
                    tmpBlockLocation.ReportElement = _reportLocation;
                    tmpBlockLocation.Page = pg;


                    // The block keeps the rendered CSV grid before the helper displays it.
                    currentBlock.SetCSVGrid(_csvGrid);


                    tmpBlockLocation.Block = currentBlock;

                    _displayHelper.CurrentBlockLocation = tmpBlockLocation;
                    // Screen updating is off while Display_CSV runs; the finally block turns it
                    // back on.
                    _displayHelper.AppAssistant.UpdateScreen(false);
                    // A display failure is logged and returns false, and the block keeps the new
                    // size set above.
                    if (_displayHelper.Display_CSV(_csvGrid, _reportLocation, (PresentationInformation)currentBlock.DisplayPlacement) == false)
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshCSVPage",
                           _reportLocation.ReportInstance.Guid,
                           "Failed to display CSV file");
                        return false;
                    }

                }
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshCSVPage",
                    _reportLocation.ReportInstance.Guid,
                    "Failure while refreshing CSV page: " + ex.Message);
                return false;
            }


            finally
            {
                // Make sure the screen is updated
                _displayHelper.AppAssistant.UpdateScreen(true);
            }
            // Reached only when every step in the try block succeeded.
            return true;
        }

        /// <summary>
        /// Refreshes a pivot table or pivot chart into the PowerPoint environment.
        /// </summary>
        /// <returns>True or False if the result was refreshed.</returns>
        protected override bool RefreshPivotPage()
        {
            try
            {
                // The pivot refresh also works on the first displayed page and its first block,
                // and drops that block's old fetches before new results arrive.
                PresentationPowerPoint presentationOption = null;
                Page pg = _reportLocation.DisplayedPages.Item(0);

                Block currentBlock = pg.DisplayedBlocks.Item(0);
                currentBlock.ClearFetches();

                // The placement must be the PowerPoint type; the pivot table and chart names are
                // read from it.
                presentationOption = (PresentationPowerPoint)currentBlock.DisplayPlacement;

                //Get results
                if (GetResults(_reportLocation.ReportInstance) == false)
                {
                    // The existing pivot is left untouched when the results cannot be obtained.
                    return false;
                }
                // If we have a bookmark we have csv data else we have a result set
                if (_reportLocation.ReportInstance.ResultCSV.Length > 0)
                {
                    // A non-empty ResultCSV selects the CSV-based pivot renderer, and an empty one
                    // selects the recordset-based renderer.
                    _pivot = new RenderCSVADOToPivot();
                }
                else
                {
                    _pivot = new RenderADORecordsetToPivot();
                }

                _pivot.DisplaySettings = _reportLocation.DisplaySettings;
                // The names stored at the last display point the renderer at the same pivot table
                // and chart.
                _pivot.PivotChartName = presentationOption.PresentationExcel.ChartName;
                _pivot.PivotTableName = presentationOption.PresentationExcel.PivotTableName;
                _pivot.InputInstance = _reportLocation.ReportInstance;


                // The update time is stored as the current local time, in string form.
                _reportLocation.LastUpdateTime = System.DateTime.Now.ToString();

                // now setting this AFTER running of sql to save proper time
                PresentationInformation tmpPresentation = currentBlock.DisplayPlacement;
                // Resets the helper's information for this block's placement, passed by ref.
                _displayHelper.ResetInformation(ref tmpPresentation);

                bool reusingWorksheet;
                // Attempt to reuse the worksheet
                reusingWorksheet = SetDisplay_PowerPoint.ReuseWorksheet(_reportLocation, currentBlock);

                // Is CSV empty?
                if (_pivot.IsCSVEmpty(_reportLocation.ResultCSV))
                {
                    // An empty CSV result never reuses the old worksheet.
                    reusingWorksheet = false;
                }

                // When SetAndClearWorkbook fails, reuse is turned off and the renderer gets no
                // workbook.
                Excel.Workbook workbook = null;
                if (reusingWorksheet)
                {
                    if (!(SetAndClearWorkbook(currentBlock, ref workbook)))
                    {
                        reusingWorksheet = false;
                    }
                    else
                    {
                        _pivot.Workbook = workbook;
                        _pivot.ReuseWorkbook = true;
                    }
                }


                // Clearing follows the ApplyEVRELORFormats setting, the same rule
                // SetAndClearWorkbook uses for non-CSV presentations.
                _displayHelper.Clear(currentBlock, _reportLocation, _reportLocation.DisplaySettings, _reportLocation.DisplaySettings.ApplyEVRELORFormats);


                _displayHelper.ResetFocusToApp();
                // Both the helper and the renderer go into refresh mode only when the worksheet is
                // reused.
                _displayHelper.RefreshDisplay = reusingWorksheet;
                _pivot.Refresh = reusingWorksheet;
                _displayHelper.PrepareForPivot(ref _pivot);

                // Only PIVOTTABLE is set up as a table; every other presentation goes down the
                // pivot chart path.
                if (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
                {
                    SetDisplay_PowerPoint.SetForDisplayAsPivotTable(_pivot, presentationOption,
                        _reportLocation.ReportInstance.ReportName, true);
                }
                else
                {
                    SetDisplay_PowerPoint.SetForDisplayAsPivotChart(_pivot, _reportLocation.DisplaySettings,
                        _reportLocation.ReportInstance.ReportName, presentationOption, true);
                }

                // ResetWriter(true) writes fresh when no cleared workbook is reused, and
                // ResetWriter(false) keeps it.
                if (reusingWorksheet != true)
                {
                    _pivot.ResetWriter(true);
                }
                else
                {
                    _pivot.ResetWriter(false);
                }

                // A render failure sets the instance to ERROR_DURING_DISPLAY before returning
                // false.
                if (_pivot.Render(_reportLocation.DisplaySettings.PresentAs) == false)
                {
                    _reportLocation.ReportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return false;
                }

                // The names the renderer actually used are written back so the next refresh finds
                // the same pivot table and chart.
                presentationOption.PresentationExcel.PivotTableName = _pivot.PivotTableName;
                presentationOption.PresentationExcel.ChartName = _pivot.PivotChartName;
                // Page totals and the presentation area take the pivot table's rendered size.
                pg.TotalRows = _pivot.TotalRowsOfPivotTable;
                pg.TotalColumns = _pivot.TotalColumnsOfPivotTable;
                currentBlock.DisplayPlacement.AreaOfPresentation.Rows = _pivot.TotalRowsOfPivotTable;
                currentBlock.DisplayPlacement.AreaOfPresentation.Columns = _pivot.TotalColumnsOfPivotTable;

                // Screen updating is off while Display_Pivot runs; the finally block turns it back
                // on.
                _displayHelper.AppAssistant.UpdateScreen(false);

                if (_displayHelper.Display_Pivot(_pivot, _reportLocation, (PresentationInformation)currentBlock.DisplayPlacement) == false)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPivotPage",
                       _reportLocation.ReportInstance.Guid,
                       "Failed to refresh CSV file to PivotTable");
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.RefreshPivotPage",
                    _reportLocation.ReportInstance.Guid,
                    "Failure while rendering CSV file to PivotTable: " + ex.Message);
                return false;
            }


            finally
            {
                // Make sure the screen is updated
                _displayHelper.AppAssistant.UpdateScreen(true);
            }
            // Reached only when every step in the try block succeeded.
            return true;
        }

        /// <summary>
        /// This Create the Size of the window for the MWSRetrieval to use.
        /// </summary>
        /// <returns>MWSResultsWidow filled or null</returns>
        private MWSResultsWindow CreateWindowSize()
        {
            // Builds a window starting at 0,0 with the report's PowerPoint fetch size.
            MWSResultsWindow resultsWindow = null;

            int defaultRows = _reportLocation.DisplaySettings.PowerPointDisplaySettings.FetchSizeRows;
            int defaultCols = _reportLocation.DisplaySettings.PowerPointDisplaySettings.FetchSizeColumns;

            resultsWindow = WebServicesHelper.CreateMWSResultsWindow(0, 0, defaultRows, defaultCols, false);	// Creates the default window size
            return resultsWindow;
        }

        /// <summary>
        /// Determines if the inputs are correct to be in the refresh methods.
        /// </summary>
        /// <returns>True or False if the inputs are correct.</returns>
        protected override bool ValidInputs()
        {
            // Only checks that a report location is set before a refresh runs.
            if (_reportLocation == null)
            {
                Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.ValidInputs",
                    _reportLocation.ReportInstance.Guid,
                                     "Input report location is null");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets an embedded workbook for the document and clears it as needed.
        /// </summary>
        /// <param name="theBlock">Existing block that is being displayed in the PowerPoint environment.</param>
        /// <param name="workbook">Oupt[ut workbook object</param>
        /// <returns>True or False if the process was completed successfully.</returns>
        private bool SetAndClearWorkbook(Block theBlock, ref Excel.Workbook workbook)
        {
            // Any exception is logged and returns false, and workbook stays null in that case.
            try
            {
                Excel.Workbook wb = null;

                bool success = true;
                // Cleared first, so the caller gets null on every failure path.
                workbook = null;

                PresentationPowerPoint pp = (PresentationPowerPoint)theBlock.DisplayPlacement;
                // Fetches the workbook embedded for this block through the PowerPoint display
                // helper, identified by the placement and the block's guid.
                if (!_displayPower.RetrieveWorkbook(pp, true, theBlock.Guid, ref wb))
                {
                    success = false;
                }
                // Grab the worksheet and clear if it exists
                if (success)
                {
                    // The clearer works on the embedded workbook for this block and follows the
                    // report's refresh state and display settings.
                    ClearExcelRendering pptWorkbook = new ClearExcelRendering();
                    pptWorkbook.Workbook = wb;
                    pptWorkbook.IncomingBlock = theBlock;
                    pptWorkbook.Refresh = _reportLocation.Refreshing;
                    pptWorkbook.DisplaySettings = _reportLocation.DisplaySettings;
                    pptWorkbook.Embedded = true;
                    // CSV grids are cleared fully unless auto format is NONE, and every other
                    // presentation follows ApplyEVRELORFormats.
                    if (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CSV_GRID)
                    {
						//handle case where we pull out the AutoFormat in CSV as Text.
                        pptWorkbook.ClearAll = !(_reportLocation.DisplaySettings.GridAutoFormat == EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
                    }
                    else
                    {
                        pptWorkbook.ClearAll = _reportLocation.DisplaySettings.ApplyEVRELORFormats;
                    }

                    // A failed clear returns false without handing out the workbook, and the
                    // caller then falls back to writing without reuse.
                    if (!(pptWorkbook.Clear()))
                    {
                        Logger.WriteLogEntry("Refresh", "Error",
                            "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.SetAndClearWorkbook",
                            _reportLocation.ReportInstance.Guid,
                            "ClearExcelRendering.clearWork() failed");
                        return false;
                    }
                    // The workbook is handed out only after it was found and cleared.
                    workbook = wb;
                }
                else
                {
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error",
                    "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_PowerPoint.SetAndClearWorkbook",
                    _reportLocation.ReportInstance.Guid,
                    "Failed retrieving embedded Workbook: " + ex.Message);
                return false;
            }
            return true;
        }
    }
}
