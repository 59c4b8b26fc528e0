/*
 * Refreshes a report that is already placed on an Excel worksheet, along one of three paths: an
 * incremental grid retrieval, a CSV grid, or a PivotTable/PivotChart. Initialize must run first.
 * It wires up the display helper, a first-retrieval manager and a page-placement decider, all
 * sharing the same Excel UI interface. RefreshPage checks result limits and sizes a fetch window,
 * clears the old block, then loops, appending fetched windows into the shared _grid until data
 * runs out, the display is canceled or a single-pass mode ends. The CSV and pivot paths render
 * everything in one pass and record it as one Fetch at row 1, column 1. On every path, report
 * details are sized first with MakeRoom so the data can be placed below them, and they are drawn
 * last.
 */
using System;
using System.Windows.Forms;
using MozartAddIn;

using Microsoft.Office.Interop.Excel;
using BelraBex;
using MozartAddIn.EVRELORWebServices;
using MineVio;
using BelraBex.DataHelpers;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Excel form of RetrievalRefreshReport. It works on inherited state (_reportLocation,
    /// _displayHelper, _grid, _csvGrid, _pivot, _decidePagePlacement, _initialRetrievalMgr), so the
    /// methods below share and change the same objects across a refresh.
    /// </summary>
    internal class RetrievalRefreshReport_Excel : RetrievalRefreshReport
    {
        #region Constructor
        /// <summary>
        /// Takes the default window sizes from configuration. _defaultRetrievalRows later caps the
        /// last row shown in the progress message for the first fetch of a multi-window page.
        /// </summary>
        internal RetrievalRefreshReport_Excel()
        {
            _defaultRetrievalRows = BelraBex.Kernel.ConfigOptions.ExcelFetchInitialRowSize;
            _defaultRetrievalColumns = BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimitMaximum;
        }
        #endregion

        #region public/internal methods
        /// <summary>
        /// Stores the helper and initializes it before passing it on, so the retrieval manager gets
        /// a helper that is already set up. Any exception, including a failed cast of the UI
        /// interface to ExcelUIInterface, is logged and turned into false. Objects assigned before
        /// the failure stay in their fields.
        /// </summary>
        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            try
            {
                _displayHelper = displayHelper;
                _displayHelper.Initialize();
                _initialRetrievalMgr = new RetrievalReport_Excel();
                _initialRetrievalMgr.Initialize(_displayHelper);
                // The placement decider is given the Excel UI interface through a cast of the
                // helper's OfficeUIInterface. A non-Excel interface throws here and is handled by
                // the catch below.
                _decidePagePlacement = new DecisionPagePlacement_Excel();
                ((DecisionPagePlacement_Excel)_decidePagePlacement).ExcelInterface = (ExcelUIInterface)displayHelper.AppAssistant.OfficeUIInterface;
                return true;
            }
            catch (System.Exception exc)
            {
                // The entry is tagged with the report instance Guid, so this path reads
                // _reportLocation while logging.
                BelraBex.Logger.WriteLogEntry("Display",
                                                         "Error",
                                                         "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.Initialize",
                                                         _reportLocation.ReportInstance.Guid,
                                                         "Failed to initialize elements: " + exc.Message);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// The only precondition checked is a non-null _reportLocation. The log entry passes null
        /// for the Guid because there is no report to take one from.
        /// </summary>
        protected override bool ValidInputs()
        {
            if (_reportLocation == null)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                                                         "Error",
                                                         "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.ValidInputs",
                                                         null,
                                                         "Input report location is null");
                return false;
            }
            return true;
        }

        #region protected methods
        /// <summary>
        /// Refreshes one page of an incremental grid retrieval. It returns true on success and also
        /// on cancellation, with canceled set to true in that case. It returns false on any failure
        /// or when the user declines to recreate a missing sheet. The finally block always restores
        /// the placement anchor cell and, depending on the presentation, turns screen updating back
        /// on.
        /// </summary>
        protected override bool RefreshPage(Page thePage, int totalPages, ref bool canceled)
        {
            MWSResultsWindow window = null;
            MWSExecuteInfo execInfo = null;
            PageSpecification pageSpec = null;
            PresentationExcel placement = null;
            string cellName = null;
            bool success = false;
            // Counts passes of the fetch loop, starting at 1. Its value of 1 picks the first
            // displayed block and marks the first pass. It is raised before AddFetch, so every
            // later pass sees it above 1.
            int tempBlock = 1;
            // pageX and pageY become the window's row and column counts when DetermineFetchSize
            // sizes an incremental fetch. They stay 0 in the single-window modes.
            int pageX = 0;
            int pageY = 0;
            Blocks displayedBlocks = null;
            EnumMWSExecutionFlags flags;
            int pageRows = 0;
            int pageColumns = 0;
            // currentFetch holds the estimated number of fetches shown by the progress dialog.
            // fetchX holds the running count of cells fetched so far, capped at pageCells.
            int currentFetch = 0;
            int fetchX = 0;
            int outerFetchSize = 0;
            int innerFetchSize = 0;
            Block curBlock = null;
            int numRows = 0;
            RenderDetailsToGrid presentationDetails = null;
            RenderDetailsToGrid reportDetails = null;
            int lastRow = 0;
            string cloneRenderCell;
            bool renderDetailsOnCurrentPage = false;

            try
            {
                // Cleared up front so a false return is never mistaken for a user cancel.
                canceled = false;
                ExcelUIInterface excel = (ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface;
                MineVio.ExecuteStatusDialog statusDialog = _reportLocation.ReportInstance.ExecuteStatusDialog;

                // Data mart and cube presentations render the whole result on the current page in
                // one pass, so incremental windowing and multi-fetch progress are turned off for
                // them below.
                renderDetailsOnCurrentPage = DisplayResultAsDataMart(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs) ||
                                        DisplayResultAsCube(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs);

                // Initialize to 0,0 and let the page placement determine the fetch size
                pageSpec = thePage.PageSpec;

                // Block IDs are reset before ByPosition(1) is used to pick the block to refresh.
                displayedBlocks = thePage.DisplayedBlocks;
                displayedBlocks.ResetBlockIDs();

                flags = _reportLocation.ReportInstance.ExecutionFlags;

                // The window starts with pageX and pageY still at 0. Its MaxRows and MaxCols are
                // set further down, once the page size and fetch size are known.
                window = BelraBex.WebServicesHelper.CreateMWSResultsWindow(1, 
                                                                                      1, 
                                                                                      pageX,
                                                                                      pageY,
                                                                                      false);

                // Page-by specifications are attached only when the page has at least one page-by
                // dimension.
                if (pageSpec.Dimensionality > 0)
                {
                    window.PageBySpecs = pageSpec.CreatePageBy();
                }

                DateTime dtCurrentTime = System.DateTime.Now;

                // Fills pageRows, pageColumns and execInfo from the first retrieval, checked
                // against the Excel row and column limits. A false result ends the refresh with no
                // further change to the sheet.
                if (!VerifyResultLimits(_reportLocation.ReportInstance, 
                                        pageSpec, 
                                        BelraBex.Kernel.ConfigOptions.ExcelResultRowLimit,
                                        BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimit,
                                        renderDetailsOnCurrentPage,
                                        ref pageRows,
                                        ref pageColumns,
                                        ref execInfo))
                {
                    return false;
                }

                DateTime afterVerify = System.DateTime.Now;

                // The page keeps its full size; the window set below may cover only part of it.
                thePage.TotalColumns = pageColumns;
                thePage.TotalRows = pageRows;

                bool chartAsImage = false;

                chartAsImage = _reportLocation.DisplaySettings.ChartAsImage;

                // Chart as Image does not work if ReportDetails are turned on.
                bool isGridDisplayed = _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
                                        _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT;

                // True whenever chart-as-image is set and the presentation is a chart, whatever
                // the report details setting. The report details check is added only for
                // AvoidProcess on the next line.
                bool chartingAsImageWithoutReportDetails = chartAsImage & isGridDisplayed;

                // Processing is skipped only for a chart shown as an image with report details
                // off.
                _grid.AvoidProcess = chartingAsImageWithoutReportDetails && (!_reportLocation.DisplaySettings.ReportDetailsOn);
                _grid.Refresh = true;

                // A result is flagged empty only when both dimensions are zero; zero rows with
                // some columns does not count as empty.
                if (pageRows == 0 && pageColumns == 0)
                {
                    _grid.EmptyResults = true;
                }
                
                // Single-window modes take the whole page in one window. Otherwise
                // DetermineFetchSize picks rows per window and keeps all columns. For example, a
                // 10,000 x 20 page split into 4 fetches gives MaxRows 2,500 and MaxCols 20.
                if (chartingAsImageWithoutReportDetails || renderDetailsOnCurrentPage)
                {
                    window.MaxRows = pageRows;
                    window.MaxCols = pageColumns;
                }
                else
                {
                    // A false result, such as a missing result attachment, ends the refresh before
                    // the sheet is cleared.
                    if (!this.DetermineFetchSize(thePage, execInfo, ref pageX, ref pageY))
                    {
                        return false;
                    }
                    window.MaxRows = pageX;
                    window.MaxCols = pageY;
                }

                _reportLocation.ReportInstance.ExecutionFlags = flags;
                // _grid is passed by ref, so the helper may hand back a different grid object for
                // the rest of this method.
                _displayHelper.PrepareForExcelGrid(ref _grid);

                // When bit 2 of the element's State is set, the helper is told to refresh the
                // display. RefreshDisplay is set to true again after the loop in every case.
                if ((_reportLocation.State & 2) == 2)
                {
                    _displayHelper.RefreshDisplay = true;
                }

                // display
                curBlock = displayedBlocks.ByPosition(tempBlock);
                curBlock.ClearFetches();

                // Throws if the block's placement is not an Excel placement; the catch then
                // returns false.
                placement = (PresentationExcel)curBlock.DisplayPlacement;

                AssistExcel assist = (AssistExcel)_displayHelper.AppAssistant;

                // When the target sheet fails SheetCheck, the user is asked whether to continue,
                // with No as the default button. Answering No deletes the whole report element
                // through the report manager and returns false. Answering Yes carries on with the
                // refresh.
                if (!assist.SheetCheck(placement.DisplaySheetName)) 
				{
                    if (Utils.DisplayEVRELOROfficeQuestion(statusDialog, 
						   Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_REFRESH1", 
													 new object[1] {placement.DisplaySheetName}), 
													 MessageBoxButtons.YesNo,
													 MessageBoxIcon.Question,
													 DialogResult.No,
							                         BelraBex.Kernel.ConfigOptions.MessageRecreateMissingWorksheet) ==
															DialogResult.No)
                    {
                        assist.ReportManager.Delete(_reportLocation);
                        return false;
                    }
                }

                // The block location is needed only at the end, to render report details against
                // this page and block.
                BlockLocation blockLocation = new BlockLocation();
                blockLocation.ReportElement = _reportLocation;
                blockLocation.Page = thePage;
                blockLocation.Block = curBlock;

                // The previous content of the block is cleared before anything new is written.
                // Whether formats are cleared as well follows the ApplyEVRELORFormats setting.
                _displayHelper.Clear(curBlock, 
                                        _reportLocation, 
                                        _reportLocation.DisplaySettings, 
                                        _reportLocation.DisplaySettings.ApplyEVRELORFormats);
                // From here, success stays true unless a step in the loop fails. A failed
                // CalculateNextWindow breaks out but keeps success, so the windows already fetched
                // are still finished and shown.
                success = true;

                // A cancel at this point leaves the sheet cleared and reports a cancel, not a
                // failure.
                if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
                {
                    canceled = true;
                    return true;
                }

                // Total cells on the page, used as the upper end of the progress range and as the
                // cap for fetchX.
                int pageCells = pageRows * pageColumns;

                // The fetch-count estimate uses two sizes. The outer size is rows per window times
                // page columns. The inner size is the cell count of the first response. Example:
                // pageX 2,500 and 20 columns give an outer size of 50,000, while a first response
                // of 100 x 20 gives an inner size of 2,000.
                if (!renderDetailsOnCurrentPage)
                {
                    // calculate number of fetches, this would be the number of times that update the
                    // the fetch range in the execute status dialog.
                    outerFetchSize = pageX * pageColumns;
                    innerFetchSize = execInfo.ResultsInfo.MaxRows * execInfo.ResultsInfo.MaxCols;
                    currentFetch = CalculateTotalFetches(outerFetchSize, innerFetchSize, pageCells);
                    _grid.NumberOfFetches = currentFetch;
                }
                else
                {
                    _grid.NumberOfFetches = 1;
                }

                // Reset the fetch progress.  During outer loop we update the progress
                if (statusDialog != null)
                {
                    // Invoke runs the reset synchronously on the dialog's thread, so the range
                    // 1..pageCells is in place before any BeginInvoke update in the loop.
                    statusDialog.Invoke(statusDialog.ResetFetchRangeDelegate,
                        new object[2] { 1, pageCells });
                }

                bool newPageDefined, showFetchProgress, skipNext;

                // Grid, flattened and CSV-grid presentations split report details between top and
                // bottom (AllTop false). Any other presentation puts all details above the data.
                skipNext = _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID || 
                           _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT ||
                            _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED || 
                            _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CSV_GRID;

                cellName = placement.DisplayCellName;

                presentationDetails = new RenderDetailsToGrid();
                presentationDetails.Refresh = true;
                presentationDetails.AllTop = !skipNext;

                presentationDetails.Workbook = excel.ActiveWorkbook;
                presentationDetails.SheetName = placement.DisplaySheetName;
                presentationDetails.CellName = cellName;
                presentationDetails.InputReportingElement = _reportLocation;
                // Room for the top details is reserved first. The grid's start cell is derived
                // from the anchor using the details' row count as the row offset and 0 as the
                // column offset.
                presentationDetails.MakeRoom(_reportLocation.DisplaySettings.ReportDetailLayout, true);
                cloneRenderCell = DisplayExcel.AdjustCellName(excel.ActiveWorkbook, placement.DisplaySheetName, cellName, presentationDetails.TotalRows, 0);

                curBlock.AreaOfDetails = new GridSize();
                curBlock.AreaOfDetails.Rows = presentationDetails.TotalRows;
                curBlock.AreaOfDetails.Columns = presentationDetails.TotalColumns;

                lastRow = presentationDetails.TotalRows;

                // Multi-window progress is shown when the page has more rows than one window or
                // the report has more than one page. The single-window modes never show it.
                // Example: 5,000 total rows with MaxRows 2,000 gives true.
                newPageDefined = thePage.TotalRows > window.MaxRows || totalPages > 1;

                newPageDefined = newPageDefined && !chartingAsImageWithoutReportDetails && !renderDetailsOnCurrentPage;

                showFetchProgress = ApplicationAssistant.PresentShowGrid(_reportLocation.DisplaySettings.PresentAs) & newPageDefined;

                // Update the progress dialog - initialize the fetch range to the total cells on this sheet                        
                if (statusDialog != null)
                {
                    // The dialog is bound to this report instance and told whether to show the
                    // fetch-range display, before any fetch updates are posted.
                    statusDialog.CurrentObjectInstance = _reportLocation.ReportInstance;
                    statusDialog.Invoke(statusDialog.ShowFetchDelegate,
                        new object[1] { newPageDefined });
                } 

                TimeSpan spanSinceVerify;

                // Moves the start timestamp earlier by the time spent since verification finished.
                // Example: start at t, verify done at t+5s, this line at t+7s gives dtCurrentTime
                // = t-2s. This value feeds the progress updates and WaitForManualFetch.
                spanSinceVerify = System.DateTime.Now - afterVerify;
                dtCurrentTime = dtCurrentTime.Subtract(spanSinceVerify);

                // Each pass checks for cancel, updates progress, gets the next window (except on
                // the first pass), appends its XML to _grid, records a Fetch and moves the window
                // forward. The first pass uses the results and execInfo already obtained by
                // VerifyResultLimits.
                do
                {
                    // Cancel is checked before progress, after progress and after setup, each time
                    // breaking with canceled set. After the loop, only HasDisplayBeenCanceled
                    // leads to the early return.
                    if (_reportLocation.ReportInstance.HasDisplayBeenCanceled() ||
                        _reportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        canceled = true;
                        break;
                    }

                    // Update the display
                    if (newPageDefined)
                    {
                        // Construct the fetch message next message
                        if (tempBlock == 1)
                        {
                            // If this is the intial fetch, we're going to treat the top 
                            // rows as the prompts when displaying the message for fetch 
                            // progress.  We do not want to show anything beyond the first 
                            // window because we have the block size constrained
                            lastRow = window.StartRow + _defaultRetrievalRows - 1;
                        }
                        else
                        {
                            // Construct the fetch message message
                            lastRow = window.StartRow + window.MaxRows - 1;
                        }

                        // Example: StartRow 4,001 with MaxRows 2,000 on a 5,000-row page gives
                        // 6,000, clamped to 5,000.
                        if (lastRow > thePage.TotalRows)
                            lastRow = thePage.TotalRows;  // Last window of a set, could be partial

                        // The "n0" format prints whole numbers with the culture's group
                        // separators.
                        string fetchRanges = Utils.GetEVRELOROfficeString("MOZ_FETCH_ROWS_PROGRESS", new object[] 
                                        { window.StartRow.ToString("n0"),
                                          lastRow.ToString("n0"), 
                                          thePage.TotalRows.ToString("n0")});

                        // Update the progress dialog
                        if (statusDialog != null)
                        {
                            // BeginInvoke posts the updates without waiting. The posted fetchX is
                            // the value before this pass's increment, and the block index passed
                            // is zero-based (tempBlock - 1).
                            statusDialog.BeginInvoke(statusDialog.UpdateFetchStatusDelegate,
                                new object[5] { fetchX, fetchRanges, 
                                            dtCurrentTime, currentFetch, tempBlock - 1 });
                            statusDialog.BeginInvoke(statusDialog.UpdatePageStatusDelegate,
                                new object[1] { thePage.Name() });
                           
                            // The first pass advances fetchX by the first response's cell count;
                            // later passes advance it by a full window of rows times page columns.
                            if (tempBlock == 1)
                            {
                                // First block, this could just be the detail area
                                fetchX = fetchX + innerFetchSize;
                            }
                            else
                            {
                                // Fetch cells
                                fetchX = fetchX + outerFetchSize;
                            }
                            // The running count never goes past the page total, so the last
                            // partial window does not overshoot the progress range.
                            if (fetchX > pageCells)
                            {
                                fetchX = pageCells;
                            }
                            // Returns the timestamp to carry forward and may set canceled. It runs
                            // only when a status dialog exists and multi-window progress is on.
                            dtCurrentTime = WaitForManualFetch(_reportLocation.ReportInstance, dtCurrentTime, ref canceled);
                        }
                    }

                    if (_reportLocation.ReportInstance.HasDisplayBeenCanceled() ||
                        _reportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        canceled = true;
                        break;
                    }

                    // If it is not the first fetch, we need to get the next window or page
                    if (tempBlock > 1)
                    {
                        if (!Kernel.RetrieveResults(_reportLocation.ReportInstance,
                                                    window,
                                                    ref execInfo))
                        {
                            BelraBex.Logger.WriteLogEntry("Refresh", "Error", 
                                                                    "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPage",
                                                                    _reportLocation.ReportInstance.Guid,
                                                                    "Failed to paste object into Excel");
                            success = false;
                            break;
                        }
                    }

                    // Setup presentation details
                    if (tempBlock == 1)
                    {
                        presentationDetails.CellName = cellName;
                        presentationDetails.InputXMLFile = _reportLocation.ReportInstance.ResultXMLFile;

                        placement.DisplayCellName = cloneRenderCell;

                        // Set the display location
                        SetDisplay_Excel.SetGridForDisplay(_grid,
                                                              _reportLocation,
                                                              placement,
                                                              tempBlock);

                        // From here on refresh mode should be true
                        _grid.ResetWriter(false);

                        _grid.ClearOutlineMode();
                    }

                    if (_reportLocation.ReportInstance.HasDisplayBeenCanceled() ||
                        _reportLocation.ReportInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        canceled = true;
                        break;
                    }

                    _grid.Workbook = excel.ActiveWorkbook;

                    // Header descriptions are passed only when that display setting is on;
                    // otherwise ReportHeaders keeps its previous value.
                    if (_reportLocation.DisplaySettings.GridShowHeaderDescriptions)
                    {
                        _grid.ReportHeaders = execInfo.HeaderInfo;
                    }

                    bool firstFetch = (tempBlock == 1);

                    // Each pass gives the grid the page spec before its XML is appended.
                    _grid.PageSpecAppend = pageSpec;

                    // firstFetch lets the grid tell the opening result file apart from appended
                    // windows. A failure stops the loop with success false.
                    if (!_grid.AddReportXMLFile(_reportLocation.ReportInstance.ResultXMLFile, true, firstFetch))
                    {
                        BelraBex.Logger.WriteLogEntry("Refresh", "Error",
                                                                "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPage",
                                                                _reportLocation.ReportInstance.Guid,
                                                                "Failed to add XML to grid");
                        success = false;
                        break;
                    }
                    _reportLocation.HasPrompts = _grid.GridInformation.HasPrompts;
                    // Records the window that was rendered. Normal mode uses the response's row
                    // and column counts; details mode uses the grid's totals, since the whole
                    // result came in one pass.
                    Fetch tempFetch = new Fetch();
                    tempFetch.StartRow = window.StartRow;
                    tempFetch.StartColumn = window.StartCol;

                    if (!renderDetailsOnCurrentPage)
                    {
                        tempFetch.NumberOfRows = execInfo.ResultsInfo.MaxRows;
                        tempFetch.NumberOfColumns = execInfo.ResultsInfo.MaxCols;
                    }
                    else
                    {
                        tempFetch.NumberOfRows = _grid.TotalRows;
                        tempFetch.NumberOfColumns = _grid.TotalColumns;
                    }

                    tempBlock++;
                    if (!curBlock.AddFetch(tempFetch))
                    {
                        BelraBex.Logger.WriteLogEntry("Refresh", "Error",
                                                               "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPage",
                                                               _reportLocation.ReportInstance.Guid,
                                                               "Failed to add fetch to block");
                        success = false;
                        break;
                    }
                    // Only the incremental mode moves the window forward for the next pass.
                    if (!renderDetailsOnCurrentPage)
                    {
                        if (!RetrievalManager.CalculateNextWindow(ref window, execInfo,
                                                        _reportLocation.ReportInstance.Guid))
                        {
                            BelraBex.Logger.WriteLogEntry("Refresh", "Error",
                                                                    "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPage",
                                                                    _reportLocation.ReportInstance.Guid,
                                                                    "Failed to calculate the next start positions.");
                            break;
                        }
                    }
                    // The result XML file is deleted after each pass unless SaveReportXML is set.
                    if (!BelraBex.Kernel.ConfigOptions.SaveReportXML)
                    {
                        BelraBex.Utils.DeleteFile(_reportLocation.ReportInstance.ResultXMLFile);
                    }
                }
                // Single-window modes and the PREVIEW fetch mode run the body once. Otherwise the
                // loop repeats while the server reports more data.
                while (!chartingAsImageWithoutReportDetails && 
                       !renderDetailsOnCurrentPage && 
                       execInfo.HasMoreData && 
                       BelraBex.Kernel.ConfigOptions.IncrementalFetchRefreshMode != 
                       EnumDataFetch.PREVIEW);

                if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
                {
                    canceled = true;
                    return true;
                }

                // A non-empty named range from the placement is handed to the grid before
                // rendering is completed.
                if (success)
                {
                    if (placement.NamedRange.Length > 0)
                    {
                        _grid.NamedRange = placement.NamedRange;
                    }

                    if (success)
                    {
                        success = _grid.CompleteRendering();
                        // The name the grid kept or made afresh is moved onto the placement, as the
                        // first display does, so a later page does not inherit it.
                        placement.NamedRange = _grid.NamedRange;
                        _grid.NamedRange = string.Empty;
                    }
                }


                // Set on every path that reaches this line, whether the loop succeeded or failed.
                _displayHelper.RefreshDisplay = true;

                if (success)
                {
                    // Screen updating is switched off around Display_IDR and switched back on
                    // whether it succeeds or fails.
                    _grid.SetScreenUpdating(_reportLocation.ObjectInstance, false);

                    if (!_displayHelper.Display_IDR(_grid,
                                                         _reportLocation.DisplaySettings,
                                                         _reportLocation.ReportInstance.ReportLayout,
                                                         placement))
                    {
                        BelraBex.Logger.WriteLogEntry("Refresh", "Error",
                                                                    "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPage",
                                                                    _reportLocation.ReportInstance.Guid,
                                                                    "Failed to add fetch to block");
                        _grid.SetScreenUpdating(_reportLocation.ObjectInstance, true);
                        return false;
                    }

                    _grid.SetScreenUpdating(_reportLocation.ObjectInstance, true);
                }

                if (!success)
                {
                    return false;
                }

                // A cancel that arrives during display is reported as a cancel after the grid has
                // been shown, and the detail rendering below is skipped.
                if (_reportLocation.ReportInstance.Status == EnumProcessStatus.CANCEL_DURING_DISPLAY)
                {
                    canceled = true;
                    return true;
                }

                // The block keeps the rendered area and the shapes drawn, for later refreshes and
                // cleanup.
                curBlock.GridRenderingInfo = new GridRenderingInfo(_grid.RenderedArea);
                curBlock.AddShapesRendered(_grid);

                // Page header rows the grid added count as part of the block's details area.
                curBlock.AreaOfDetails.Rows = curBlock.AreaOfDetails.Rows + _grid.NumberOfRowsForPageHeader;
                // numRows counts the grid rows plus, for split layouts, the bottom detail rows.
                // The top detail rows are not included.
                numRows = numRows + _grid.TotalRows;

                // Cell directly below the rendered grid, derived from the grid's start cell with
                // the grid's row count as the offset; bottom details go here.
                string adjPresentationCell = DisplayExcel.AdjustCellName(excel.ActiveWorkbook, placement.DisplaySheetName, 
                                                                            cloneRenderCell, _grid.TotalRows, 0);

                // Bottom details exist only for the split layouts (AllTop false). MakeRoom with
                // false reserves space for the bottom part.
                if (!presentationDetails.AllTop)
                {
                    reportDetails = new RenderDetailsToGrid();
                    reportDetails.Refresh = true;
                    reportDetails.Workbook = _grid.Workbook;
                    reportDetails.SheetName = placement.DisplaySheetName;
                    
                    reportDetails.InputReportingElement = _reportLocation;
                    reportDetails.InputXMLFile = _reportLocation.ReportInstance.ResultXMLFile;

                    reportDetails.CellName = adjPresentationCell;
                    reportDetails.MakeRoom(_reportLocation.DisplaySettings.ReportDetailLayout, false);
                    numRows = numRows + reportDetails.TotalRows;
                }

                SetDisplay_Excel.CleanupDisplay(_grid,
                                                _reportLocation,
                                                placement,
                                                1);

                // For grids, the presentation area is set outright to grid rows plus bottom detail
                // rows and to the grid's columns. For other presentations, the detail rows are
                // added to the rows already there.
                if (_reportLocation.IsGrid())
                {
                    placement.AreaOfPresentation.Rows = numRows;
                    placement.AreaOfPresentation.Columns = _grid.TotalColumns;
                }
                else
                {
                    if (presentationDetails != null)
                        placement.AreaOfPresentation.Rows += presentationDetails.TotalRows;
                    if (reportDetails != null)
                        placement.AreaOfPresentation.Rows += reportDetails.TotalRows;
                }

                // The anchor is set back before details are rendered, so the top details start at
                // the original cell.
                placement.DisplayCellName = cellName;

                // Bottom details are rendered before the top ones, using the cell below the grid.
                if (reportDetails != null)
                {
                    reportDetails.CellName = adjPresentationCell;
                    reportDetails.Render(_reportLocation.DisplaySettings.ReportDetailLayout, blockLocation, false);
                }

                // The page and block are set to 1 x 1 so the detail renderer treats the page as
                // nearly empty, because what was drawn here is the details themselves.
                if (renderDetailsOnCurrentPage)
                {
                    // For this case, lets pretend the displayed page on the worksheet does not exist - it is actually the details
                    blockLocation.Page.TotalRows = 1;
                    blockLocation.Page.TotalColumns = 1;
                    blockLocation.Block.TotalFetchSize.Rows = 1;
                    blockLocation.Block.TotalFetchSize.Columns = 1;
                }

                presentationDetails.CellName = cellName;
                // Top details are drawn last, at the original anchor, into the rows reserved by
                // MakeRoom.
                presentationDetails.Render(_reportLocation.DisplaySettings.ReportDetailLayout, blockLocation, true);

                return true;
            }
            catch (System.Exception exc)
            {
                // Any exception is logged and turned into false. The finally block still restores
                // the anchor and screen updating.
                Logger.WriteLogEntry("Refresh", "Error", 
                                        "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPage",
                                        _reportLocation.ReportInstance.Guid,
                                        "Failed to refresh page:  " + exc.Message);
                return false;
            }
            finally
            {
                // Restores the original anchor on every exit, including early returns after the
                // placement was moved to cloneRenderCell.
                if (placement != null && cellName != null)
                {
                    placement.DisplayCellName = cellName;
                }

                // Non-chart presentations always get screen updating back. Charts get it back only
                // after a failure or cancel; after a successful chart it is left as it is.
                if (_reportLocation.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART &&
                    _reportLocation.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
                {
                    _grid.SetScreenUpdating(_reportLocation.ReportInstance, true);
                }
                else
                {
                    if (!success || canceled)
                    {
                        _grid.SetScreenUpdating(_reportLocation.ReportInstance, true);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes a CSV report in one pass on the first page and block. It checks the sheet,
        /// gets CSV results if none are held, clears the block, and renders the CSV grid between
        /// top and bottom report details. It records one Fetch covering the whole result and
        /// returns false on any failure.
        /// </summary>
        protected override bool RefreshCSVPage()
        {
            try
            {
                RenderDetailsToGrid presentationDetails = null;
                RenderDetailsToGrid reportDetails = null;
                PresentationExcel placement = null;
                string reportCell, cellName;
                int numRows = 0;

                // Only item 0 of the pages and of that page's blocks is refreshed; the CSV path
                // works with a single page and block.
                Page curPage = _reportLocation.DisplayedPages.Item(0);
                Block curBlock =curPage.DisplayedBlocks.Item(0);
                curBlock.ClearFetches();

                placement = (PresentationExcel)curBlock.DisplayPlacement;

                ExcelUIInterface excel = (ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface;

                AssistExcel assist = (AssistExcel)_displayHelper.AppAssistant;

                // Same rule as the grid path: declining to recreate a missing sheet deletes the
                // report element and returns false.
                if (!assist.SheetCheck(placement.DisplaySheetName))
                {
                    if (Utils.DisplayEVRELOROfficeQuestion(_reportLocation.ReportInstance.ExecuteStatusDialog, 
                           Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_REFRESH1", new object[1] { placement.DisplaySheetName }),
                           MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question,
                           DialogResult.No,
                           BelraBex.Kernel.ConfigOptions.MessageRecreateMissingWorksheet) ==
                           DialogResult.No)
                    {
                        assist.ReportManager.Delete(_reportLocation);
                        return false;
                    }
                }


                // A new CSV renderer is built on each refresh and given the placement's existing
                // named range.
                _csvGrid = new RenderCSVToExcelGrid();
                _csvGrid.Refresh = true;

                _csvGrid.Workbook = excel.ActiveWorkbook;
                _csvGrid.InputInstance = _reportLocation.ReportInstance;
                _csvGrid.DisplaySettings = _reportLocation.DisplaySettings;
                _csvGrid.NamedRange = placement.NamedRange;

                // Get the time that the refresh occured
                _reportLocation.LastUpdateTime = System.DateTime.Now.ToString();

                // The CSV result flags are updated from the display settings before ResultCSV is
                // checked.
                _reportLocation.ReportInstance.UpdateCSVResultFlags(_reportLocation.DisplaySettings);

                // Results are retrieved only when no CSV text is held yet. The window comes from
                // CreateMWSResultsWindow(0, 0, -1, -1, true).
                if (_reportLocation.ReportInstance.ResultCSV.Length == 0)
                {
                    MWSResultsWindow window = BelraBex.WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    MWSExecuteInfo execInfo = null;


                    if (!Kernel.RetrieveResults(_reportLocation.ReportInstance, window, ref execInfo))
                    {
                        BelraBex.Logger.WriteLogEntry("Display", "Error", 
                                                                "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshCSVPage",
                                                                _reportLocation.ReportInstance.Guid,
                                                                "Failed to retrieve CSV results");
                        return false;
                    }
                }

                // Formats are cleared along with the content only when grid autoformat is set to
                // something other than NONE.
                _displayHelper.Clear(curBlock,
                                              _reportLocation,
                                              _reportLocation.DisplaySettings,
                                              _reportLocation.DisplaySettings.GridAutoFormat != EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
                                               
                // _csvGrid is passed by ref, so the helper may replace it before it is placed for
                // display.
                _displayHelper.PrepareForCSVGrid(ref _csvGrid);

                SetDisplay_Excel.SetCSVForDisplayAsGrid(_csvGrid,
                                                            _reportLocation,
                                                            curBlock.DisplayPlacement,
                                                            true);

                // The anchor is read after SetCSVForDisplayAsGrid, so it reflects the placement as
                // that call left it.
                cellName = placement.DisplayCellName;

                presentationDetails = new RenderDetailsToGrid();
                presentationDetails.Refresh = true;
                // CSV output always splits details: the top part above the data and the bottom
                // part below it.
                presentationDetails.AllTop = false;

                presentationDetails.Workbook = _csvGrid.Workbook;
                presentationDetails.SheetName = placement.DisplaySheetName;
                presentationDetails.CellName = cellName;
                presentationDetails.InputReportingElement = _reportLocation;

                presentationDetails.MakeRoom(_reportLocation.DisplaySettings.ReportDetailLayout, true);

                // The CSV grid starts below the top details. Unlike the grid path, numRows here
                // starts with the top detail rows.
                reportCell = DisplayExcel.AdjustCellName(excel.ActiveWorkbook, placement.DisplaySheetName, cellName, presentationDetails.TotalRows, 0);


                numRows = presentationDetails.TotalRows;
                _csvGrid.CellName = reportCell;

                if (!_csvGrid.Render())
                {
                    return false;
                }
                // Example: 3 top detail rows, 1,000 CSV rows and 2 bottom rows give numRows 1,005.
                numRows = numRows + _csvGrid.TotalRows;

                string adjPresentationCell = DisplayExcel.AdjustCellName(excel.ActiveWorkbook, placement.DisplaySheetName, 
                                                                                reportCell, _csvGrid.TotalRows, 0);
                if (!presentationDetails.AllTop)
                {
                    reportDetails = new RenderDetailsToGrid();
                    reportDetails.Refresh = true;
                    reportDetails.Workbook = _csvGrid.Workbook;
                    reportDetails.SheetName = placement.DisplaySheetName;
                    reportDetails.InputReportingElement = _reportLocation;
                    reportDetails.CellName = adjPresentationCell;
                    reportDetails.MakeRoom(_reportLocation.DisplaySettings.ReportDetailLayout, false);
                    numRows = numRows + reportDetails.TotalRows;
                }

                curPage.TotalRows = _csvGrid.TotalRows;
                curPage.TotalColumns = _csvGrid.TotalColumns;

                // The whole CSV result is recorded as one fetch starting at row 1, column 1.
                Fetch tempFetch = new Fetch();
                tempFetch.StartRow = 1;
                tempFetch.StartColumn = 1;
                tempFetch.NumberOfRows = _csvGrid.TotalRows;
                tempFetch.NumberOfColumns = _csvGrid.TotalColumns;
                curBlock.AddFetch(tempFetch);

                curBlock.DisplayPlacement.AreaOfPresentation.Rows = numRows;
                curBlock.DisplayPlacement.AreaOfPresentation.Columns = _csvGrid.TotalColumns;
        
                // Display failure is logged and returns false before any report details are drawn.
                if (!_displayHelper.Display_CSV(_csvGrid, _reportLocation, curBlock.DisplayPlacement))
                {
                    BelraBex.Logger.WriteLogEntry("Display", "Error", 
                                                            "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshCSVPage",
                                                            _reportLocation.ReportInstance.Guid,
                                                            "Failed to display CSV file");
                    return false;
                }

                BlockLocation blockLocation = new BlockLocation();
                blockLocation.ReportElement = _reportLocation;
                blockLocation.Page = curPage;
                blockLocation.Block = curBlock;

                // As on the grid path, bottom details are rendered before the top ones.
                if (reportDetails != null)
                {
                    reportDetails.CellName = adjPresentationCell;
                    reportDetails.Render(_reportLocation.DisplaySettings.ReportDetailLayout, blockLocation, false);
                }

                presentationDetails.CellName = cellName;
                presentationDetails.Render(_reportLocation.DisplaySettings.ReportDetailLayout, blockLocation, true);  
 
            }
            catch (System.Exception exc)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", 
                                                        "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshCSVPage",
                                                        _reportLocation.ReportInstance.Guid,
                                                        "Failure while refreshing CSV page: " + exc.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes a PivotTable or PivotChart in one pass. It gets results first, then checks the
        /// sheet, picks a renderer, clears the block, renders the pivot below the report details
        /// and records one Fetch. Failures set the report status (ERROR_DURING_DISPLAY or
        /// CANCEL_DURING_DISPLAY) before returning false.
        /// </summary>
        protected override bool RefreshPivotPage()
        {
            try
            {
                RenderDetailsToGrid presentationDetails = null;
                PresentationExcel placement = null;
                string cellName;
                int numRows = 0;

                ExcelUIInterface excel = (ExcelUIInterface)BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface;

                // Results are gathered before the sheet check, so a failure here returns before
                // the user is asked anything.
                if (!GetResults(_reportLocation.ReportInstance))
                {
                    return false;
                }

                Page curPage = _reportLocation.DisplayedPages.Item(0);
                Block curBlock = curPage.DisplayedBlocks.Item(0);
                curBlock.ClearFetches();

                placement = (PresentationExcel)curBlock.DisplayPlacement;
                // The block takes the report instance's Guid on each refresh.
                curBlock.Guid = _reportLocation.ReportInstance.Guid;

                AssistExcel assist = (AssistExcel)_displayHelper.AppAssistant;

                if (!assist.SheetCheck(placement.DisplaySheetName))
                {
                    if (Utils.DisplayEVRELOROfficeQuestion(_reportLocation.ReportInstance.ExecuteStatusDialog, 
                                    Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_REFRESH1", 
                                                              new object[1] { placement.DisplaySheetName }),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, 
                                    DialogResult.No,
                                    BelraBex.Kernel.ConfigOptions.MessageRecreateMissingWorksheet) ==
                                    DialogResult.No)
                    {
                        assist.ReportManager.Delete(_reportLocation);
                        return false;
                    }
                }

                
                // A report holding CSV text is rendered through the CSV pivot renderer; otherwise
                // the recordset renderer is used.
                if (_reportLocation.ReportInstance.ResultCSV.Length > 0)
                {
                    _pivot = new RenderCSVADOToPivot();
                }
                else
                {
                    _pivot = new RenderADORecordsetToPivot();
                }

                _pivot.Refresh = true;
                _pivot.Workbook = excel.ActiveWorkbook;
                _pivot.DisplaySettings = _reportLocation.DisplaySettings;
                _pivot.PivotChartName = placement.ChartName;
                _pivot.PivotTableName = placement.PivotTableName;
                _pivot.InputInstance = _reportLocation.ReportInstance;

                // This needs to be unique, or else there will be
                // conflict with existing names.  Use report name
                // and time stamp
                _pivot.TableName = _reportLocation.ReportInstance.ReportName + "_" + System.DateTime.Now.ToString("MMddyy_HHmmss");

                // Get the time that the refresh occured
                _reportLocation.LastUpdateTime = System.DateTime.Now.ToString();

                // The old pivot content is cleared with the ApplyEVRELORFormats setting, as on the
                // grid path.
                _displayHelper.Clear(curBlock,
                                              _reportLocation,
                                              _reportLocation.DisplaySettings,
                                              _reportLocation.DisplaySettings.ApplyEVRELORFormats);

                // _pivot is passed by ref, so the helper may replace it before it is placed.
                _displayHelper.PrepareForPivot(ref _pivot);

                // Only PRESENTAS_PIVOTTABLE takes the table path. Every other presentation
                // reaching here is set up as a PivotChart, with splitting always on.
                if (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE)
                {
                    SetDisplay_Excel.SetForDisplayAsPivotTable(_pivot, placement);
                }
                else
                {
                    SetDisplay_Excel.SetForDisplayAsPivotChart(_pivot,
                                                                    _reportLocation.DisplaySettings,
                                                                    _reportLocation.ReportInstance.ReportName,
                                                                    placement,
                                                                    true /*always split for charts*/);
                }

                cellName = placement.DisplayCellName;
                presentationDetails = new RenderDetailsToGrid();
                presentationDetails.Refresh = true;
                // All report details go above a pivot; there is no bottom section.
                presentationDetails.AllTop = true;

                presentationDetails.Workbook = excel.ActiveWorkbook;
                presentationDetails.SheetName = placement.DisplaySheetName;
                presentationDetails.CellName = cellName;
                presentationDetails.InputReportingElement = _reportLocation;
                presentationDetails.MakeRoom(_reportLocation.DisplaySettings.ReportDetailLayout, true);
                // The pivot table is anchored below the top details, using their row count as the
                // row offset from the original cell.
                string adjPresentationCell = DisplayExcel.AdjustCellName(excel.ActiveWorkbook, placement.DisplaySheetName, 
                                                                             cellName, presentationDetails.TotalRows, 0);
                numRows = presentationDetails.TotalRows;
                _pivot.CellNameForTable = adjPresentationCell;

                // A render failure marks the report ERROR_DURING_DISPLAY.
                if (!_pivot.Render(_reportLocation.DisplaySettings.PresentAs))
                {
                    _reportLocation.ReportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return false;
                }

                // numRows counts the detail rows plus the pivot table rows.
                numRows += _pivot.TotalRowsOfPivotTable;

                curPage.TotalRows = _pivot.TotalRowsOfPivotTable;
                curPage.TotalColumns = _pivot.TotalColumnsOfPivotTable;
                // The names the renderer used are saved back to the placement, so the next refresh
                // finds the same table and chart.
                placement.PivotTableName = _pivot.PivotTableName;
                placement.ChartName = _pivot.PivotChartName;
                placement.AreaOfPresentation.Rows = numRows;
                placement.AreaOfPresentation.Columns = _pivot.TotalColumnsOfPivotTable;
                
                // Add this "fetch" to the blocks information
                Fetch tempFetch = new Fetch();
                tempFetch.StartRow = 1;
                tempFetch.StartColumn = 1;
                tempFetch.NumberOfRows = _pivot.TotalRowsOfPivotTable;
                tempFetch.NumberOfColumns = _pivot.TotalColumnsOfPivotTable;
                curBlock.AddFetch(tempFetch);

                curBlock.DisplayPlacement.AreaOfPresentation.Rows = _pivot.TotalRowsOfPivotTable;
                curBlock.DisplayPlacement.AreaOfPresentation.Columns = _pivot.TotalColumnsOfPivotTable;
               
                // Now the display
                if (!_displayHelper.Display_Pivot(_pivot,
                                                      _reportLocation,
                                                      placement))
                {
                    BelraBex.Logger.WriteLogEntry("Display", "Error",
                                                            "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPivotPage",
                                                            _reportLocation.ReportInstance.Guid,
                                                            "Failed to display CSV file as a PivotTable/PivotChart");
                    _reportLocation.ReportInstance.Status = EnumProcessStatus.CANCEL_DURING_DISPLAY;
                    return false;
                }

                BlockLocation blockLocation = new BlockLocation();
                blockLocation.ReportElement = _reportLocation;
                blockLocation.Page = curPage;
                blockLocation.Block = curBlock;

                // Top details are drawn last, at the original anchor.
                presentationDetails.CellName = cellName;
                presentationDetails.Render(_reportLocation.DisplaySettings.ReportDetailLayout, blockLocation, true);
            }
            catch (System.Exception exc)
            {
                // An exception is logged and also marks the report CANCEL_DURING_DISPLAY.
                BelraBex.Logger.WriteLogEntry("Display", "Error",
                                                        "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.RefreshPivotPage",
                                                        _reportLocation.ReportInstance.Guid,
                                                        "Failure while rendering CSV to PivotTable/PivotChart: " + exc.Message);
                _reportLocation.ReportInstance.Status = EnumProcessStatus.CANCEL_DURING_DISPLAY;
                return false;
            }
            finally
            {
                // While Rendering the data does not need to be visible, use this as an opportunity to hide 
                // the source worksheet
                if (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART &&
                    _pivot != null)
                {
                    // xlSheetVeryHidden keeps the source sheet out of Excel's Unhide list. This
                    // runs after a failure as well, whenever a pivot renderer was created.
                    _pivot.TableWorksheet.Visible = XlSheetVisibility.xlSheetVeryHidden;
                }
            }
            return true;
        }

        /// <summary>
        /// The page limit comes straight from configuration.
        /// </summary>
        protected override int PageLimit()
        {
            return BelraBex.Kernel.ConfigOptions.ExcelResultPageLimit;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Estimates how many rows to fetch per window. It needs the result attachment, which it
        /// writes to a file and loads so it can count row titles and column titles. The total
        /// workload is row titles times page rows, plus column titles times page columns, plus the
        /// grid cells. It is divided by FetchCellSize to get a fetch count, and the page rows are
        /// split evenly across those fetches; columns are never split. Example: 1,000 x 20 with 2
        /// row titles and 1 column title gives 2,000 + 20 + 20,000 = 22,020. A FetchCellSize of
        /// 5,000 then gives 4 fetches of 250 rows.
        /// </summary>
        protected bool DetermineFetchSize(Page thePage,
                                            MWSExecuteInfo execInfo,
                                            ref int numRowsToGet,
                                            ref int numColsToGet)
        {
            // Both mapping counts default to 1 and keep that value only if the results file is
            // loaded.
            int innerMappings = 1;
            int outerMappings = 1;
            int gridCells = thePage.TotalRows * thePage.TotalColumns;
            string resultsFile = string.Empty;

            // Without an attachment the method logs the result XML length (or NULL) and returns
            // false, leaving the ref outputs unchanged.
            if (execInfo.AttachInfo != null)
            {
                // Based on the mapping in the file, adjust the fetch size
                resultsFile = Kernel.GetXMLAttachmentAsFile(execInfo.AttachInfo, _reportLocation.ReportInstance, null);
            }
            else
            {
                Logger.WriteLogEntry("Display",
                                        "Error",
                                        "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.DetermineFetchSize",
                                        _reportLocation.ReportInstance.Guid,
                                        string.Format("Internal Error: Expected MTOM attachment is missing: resultXML.Length={0}",
                                                       execInfo.ResultXML == null ? "NULL" : execInfo.ResultXML.Length.ToString()));
                return false;
            }

            // An empty file path means the attachment could not be written, and sizing fails.
            if (resultsFile.Length > 0)
            {
                EVRELORGridXMLHelper renderXMLData = RenderReportXMLToExcelGrid.CreateXMLHelper(_reportLocation.DisplaySettings);

                // Make sure we render the headers and cells
                renderXMLData.Guid = _reportLocation.Guid;

                renderXMLData.LoadXMLFromFile(resultsFile, _reportLocation.DisplaySettings);
                // Title counts are scaled by the page size, so each row or column of the page
                // counts once per title level.
                innerMappings = renderXMLData.TotalTitles(EnumLayoutType.ROWTITLES) * thePage.TotalRows;
                outerMappings = renderXMLData.TotalTitles(EnumLayoutType.COLUMNTITLES) * thePage.TotalColumns;
            }
            else
            {
                Logger.WriteLogEntry("Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Excel.DetermineFetchSize",
                        _reportLocation.ReportInstance.Guid,
                        "Error writing result XML file");
                return false;
            }

            int totalSize = (innerMappings + outerMappings + gridCells);

            // Let's estimate how many cells we can get per fetch based on the fetch cell size setting
            int possibleFetches = (int)(totalSize / _reportLocation.DisplaySettings.ExcelDisplaySettings.FetchCellSize);

            // A workload smaller than FetchCellSize gives 0, raised to 1, so the whole page is
            // fetched at once.
            possibleFetches = possibleFetches > 0 ? possibleFetches : 1;
            numRowsToGet = (thePage.TotalRows / possibleFetches);
            // If there are more fetches than page rows, the quotient is 0 and is raised to 1 row
            // per window.
            numRowsToGet = numRowsToGet > 0 ? numRowsToGet : 1;

            // Every window spans all page columns, so windows advance by rows only.
            numColsToGet = thePage.TotalColumns;

            return true;
        }
        #endregion
    }
}
