using System;
using System.Reflection;
using ADODB;
using MozartAddIn.EVRELORWebServices;
using MineVio;
using BelraBex;
using BelraBex.DataHelpers;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using OConfig = BelraBex.ConfigOptions;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
   /// <summary>
   /// This is a subclass of RetrievalRefreshReport for Microsoft Word
   /// </summary>
   class RetrievalRefreshReport_Word : RetrievalRefreshReport
   {
      /// <summary>
      /// The Display class for Microsoft Word
      /// </summary>
      protected DisplayWord _displayWord;

      /// <summary>
      /// Constructor
      /// </summary>
      internal RetrievalRefreshReport_Word()
      {
         // These defaults are replaced by the report's own Word fetch sizes when each page is
         // refreshed.
         _defaultRetrievalRows    = BelraBex.Kernel.ConfigOptions.WordDisplayRow;
         _defaultRetrievalColumns = BelraBex.Kernel.ConfigOptions.WordDisplayColumn;
      }

      /// <summary>
      /// initialize the class
      /// </summary>
      /// <param name="displayHelper">DisplayEVRELORData for this Office adapter</param>
      /// <returns>the execution status</returns>
      internal override bool Initialize(DisplayEVRELORData displayHelper)
      {
         try
         {
            _displayHelper = displayHelper;
            // Throws if the helper is not a DisplayWord; the catch turns that into a false return.
            _displayWord = (DisplayWord)displayHelper;
            _displayHelper.Initialize();

            // initialize the initial retrieval for each refresh
            _initialRetrievalMgr = new RetrievalReport_Word();
            _initialRetrievalMgr.Initialize(_displayHelper);
            _decidePagePlacement = new DecisionPagePlacement_Word();  
         }
         catch (Exception e)
         {
            Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.Initialize", _reportLocation.ReportInstance.Guid, "Cast failed of displayHelper: " + e.Message);   
            return (false);
         }   
         return (true);   
      }

      /// <summary>
      /// updates the specified page 
      /// </summary>
      /// <param name="thePage">the page to update</param>
      /// <param name="totalPages">the number of pages of the report</param>
      /// <param name="cancelled">set when the display has been cancelled</param>
      protected override bool RefreshPage(Page thePage, int totalPages, ref bool cancelled)
      {
         MWSResultsWindow manualResultsWindow = null;
         MWSExecuteInfo manualExecuteInfo = null;
         PageSpecification manualPageSpecification = null;
         bool wReuseSheet = false;
         bool wHasChart = false;
         bool wHtmlDocument = false;
         bool wAvoidProcess = false;
         bool promptNeeded = true;
         int colsToReturn = 0;
         int rowsToReturn = 0;
         bool hasMoreFetchRows = true;
         int fetchEndRow = 0;
         int fetchEndColumn = 0;
         int fetchCount = 1;
         int totalRowsFetched = 0;
         int expectedFetchCount = 0;
         int maxFetchedRowsCols = 0;
         int totalFetchArea = 0;
         Blocks theBlocks = null;
         bool reuseBlock = false;
         PresentationWord presentationInformation = null;
         Block theBlock = null;
         Fetch thisFetch = null;
         BlockLocation newBlockLocation = null;
         bool displaySuccessful = true;
         bool clearWorkbook = false;
         int blockCounter = 1;
         int defaultRetrievalRows = 0;
         int defaultRetrievalColumns = 0;
         bool isFixedSpacing = false;
         object missingValue = System.Reflection.Missing.Value;
         int height = 2;
         object wdunit4 = Word.WdUnits.wdLine;

         Word.Application app = (Word.Application)_displayWord.AppAssistant.Application;

         try
         {
            cancelled = false;

            manualPageSpecification = thePage.PageSpec;
            ExecuteStatusDialog dlg = _reportLocation.ReportInstance.ExecuteStatusDialog;

            // get the fetch window size from the display settings
            defaultRetrievalRows = _reportLocation.DisplaySettings.WordDisplaySettings.FetchSizeRows;
            defaultRetrievalColumns = _reportLocation.DisplaySettings.WordDisplaySettings.FetchSizeColumns;
            _defaultRetrievalRows    = defaultRetrievalRows;
            _defaultRetrievalColumns = defaultRetrievalColumns;

            // start by getting all of the results
            manualResultsWindow = BelraBex.WebServicesHelper.CreateMWSResultsWindow(1, 1, defaultRetrievalRows, defaultRetrievalColumns,false);

            if (manualPageSpecification.Dimensionality > 0)
            {
               manualResultsWindow.PageBySpecs = manualPageSpecification.CreatePageBy();
            }
         

            // check if the results is cube or data mart.
            wHtmlDocument = this.DisplayResultAsDataMart(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs) ||
                            this.DisplayResultAsCube(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs);
            
            DateTime now1 = DateTime.Now;

            if (!VerifyResultLimits(_reportLocation.ReportInstance, manualPageSpecification, BelraBex.Kernel.ConfigOptions.WordResultRowLimit, BelraBex.Kernel.ConfigOptions.WordResultColumnLimit, wHtmlDocument, ref rowsToReturn, ref colsToReturn, ref manualExecuteInfo))
            {
               return false;
            }

            DateTime now2 = DateTime.Now;

            if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
            {
               cancelled = true;
               return true;   // stopped , doesn't need to set page status
            }

            // get handle to the blocks collection
            theBlocks = thePage.DisplayedBlocks;

            theBlocks.ResetBlockIDs();
            theBlocks.ValidateBlocks(false);

            // always set page size to TotalRows and TotalColumns
            thePage.TotalColumns = colsToReturn;
            thePage.TotalRows = rowsToReturn;

            wReuseSheet = false;
            wReuseSheet = _reportLocation.DisplaySettings.ChartAsImage;
            wHasChart = _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
                           _reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT;
            // When a chart is kept as an image and the chart sheet is reused, grid processing is
            // skipped unless report details must also be shown.
            wAvoidProcess = wReuseSheet && wHasChart;
            _grid.AvoidProcess = wAvoidProcess && !(_reportLocation.DisplaySettings.ReportDetailsOn);
            _grid.SeperateFetchInformation = true;

            //Empty results message will be generically handled. Just a plain table
            // will be left in the report for empty results.
            if (rowsToReturn == 0 && colsToReturn == 0)
            {
               _grid.EmptyResults = true;
            }

            if (_grid.EmptyResults)
            {
               // Chart presentations cannot be drawn from empty data, so the page fails here; grid
               // forms fall through and leave a plain empty table.
               if (_reportLocation.DisplaySettings.PresentAs ==
                     EnumPresentAs.PRESENTAS_CHART ||
                     _reportLocation.DisplaySettings.PresentAs ==
                     EnumPresentAs.PRESENTAS_CHART_IMPLICIT ||
                     _reportLocation.DisplaySettings.PresentAs ==
                     EnumPresentAs.PRESENTAS_GRID_CHART ||
                     _reportLocation.DisplaySettings.PresentAs ==
                     EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
               {
                  Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPage", _reportLocation.ReportInstance.Guid, Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_NODATA", new object[]{_reportLocation.ReportInstance.ReportName}));
                  return (false);
               }
            }

            // Total cells in the page, used both for the progress range and for the fetch-count
            // estimate. For example, 500 rows by 20 columns gives 10,000.
            totalFetchArea = rowsToReturn * colsToReturn;

            // do not fetch by rows/columns if result to return is DHTML/XML
            if (wHtmlDocument == false)
            {
               // Cells per fetch window; CalculateTotalFetches divides the total area by this, so
               // it must not be zero here. For example, a 100 x 10 window over 10,000 cells gives
               // about 10 fetches.
               maxFetchedRowsCols = manualExecuteInfo.ResultsInfo.MaxRows * manualExecuteInfo.ResultsInfo.MaxCols;

               // max rows * max columns can never be zero
               expectedFetchCount = CalculateTotalFetches(maxFetchedRowsCols, maxFetchedRowsCols, totalFetchArea);
               _grid.NumberOfFetches = expectedFetchCount;
               
               }
            else
            {
               _grid.NumberOfFetches = 1;
            }

            if (dlg != null)
            {
               dlg.Invoke(dlg.ResetFetchRangeDelegate, new object[] { 1, totalFetchArea });
            }

            // A single page whose rows fit in one window needs no prompt between fetches; with
            // several pages the initial value of true is kept, so the user is prompted before each
            // window.
            if (totalPages <= 1)
            {
               if (thePage.TotalRows <= manualResultsWindow.MaxRows)
                  promptNeeded = false;
               else
                  promptNeeded = true;
            }
            // HTML/XML output is never fetched incrementally, so it never prompts.
            if (wHtmlDocument == true)
            {
               promptNeeded = false;
            }
            fetchCount = 1;

            // Activate progress dialog
            if (dlg != null)
            {
               dlg.CurrentObjectInstance = _reportLocation.ReportInstance;

               dlg.Invoke(dlg.ShowFetchDelegate, new object[] { (promptNeeded == true ? true : false) });
            }

            // We already did the time for getting results.  minus off that time so we only
            // wait for the user clicking the retrieve button- don't count the time it took to get the result list.
            TimeSpan ts_calcDuration = DateTime.Now - now2;
            // The prompt wait is measured from now1, so shifting it forward by the time spent
            // since the limits check stops that processing time from counting as user wait time.
            now1 = now1.Subtract(ts_calcDuration);

            // Each pass fetches one window of rows and columns and renders it into the block at
            // position blockCounter, reusing an existing block there or creating a new one.
            // Cancellation is checked before the prompt, after the prompt and after the retrieval,
            // so a stop request never starts a render.
            do
            {
               if (_reportLocation.ReportInstance.HasDisplayBeenCanceled() ||
                  _reportLocation.ReportInstance.Status ==
                  EnumProcessStatus.DISPLAY_STOPPED)
               {
                  cancelled = true;
                  break;
               }

               if (promptNeeded == true)
               {
                  fetchEndRow = manualResultsWindow.StartRow + manualResultsWindow.MaxRows - 1;
                  if (fetchEndRow > thePage.TotalRows)
                  {
                     fetchEndRow = thePage.TotalRows;
                  }

                  // need to calculate fetched row number and column number seperately
                  fetchEndColumn = manualResultsWindow.StartCol + manualResultsWindow.MaxCols - 1;
                  if (fetchEndColumn > thePage.TotalColumns)
                  {
                     fetchEndColumn = thePage.TotalColumns;
                  }

                  string areaFetched = Utils.GetEVRELOROfficeString(
                      "MOZ_FETCH_ROWS_COLUMNS_PROGRESS",
                      new object[]{manualResultsWindow.StartRow.ToString("n0"),
                            fetchEndRow.ToString("n0"),
                            thePage.TotalRows.ToString("n0"),
                            manualResultsWindow.StartCol.ToString("n0"),
                            fetchEndColumn.ToString("n0"),
                            thePage.TotalColumns.ToString("n0")}
                            );
                  if (dlg != null)
                  {
                     dlg.BeginInvoke(dlg.UpdateFetchStatusDelegate,
                        new object[]{totalRowsFetched,
                           areaFetched,
                           now1,
                           expectedFetchCount,
                           fetchCount - 1});

                     dlg.BeginInvoke(dlg.UpdatePageStatusDelegate, new object[] { thePage.Name() });

                     // The progress total advances by one full window area (MaxRows * MaxCols) per
                     // fetch, which can overshoot on the last window, so it is capped at the total
                     // area below. For example, a 100 x 10 result fetched in 30 x 10 windows
                     // advances 300, 600, 900, 1200, and the last step is capped at 1000.
                     totalRowsFetched += maxFetchedRowsCols;

                     if (totalRowsFetched > totalFetchArea)
                     {
                        totalRowsFetched = totalFetchArea;
                     }
                     now1 = this.WaitForManualFetch(_reportLocation.ReportInstance, now1, ref cancelled);
                  }

                  if (_reportLocation.ReportInstance.HasDisplayBeenCanceled() ||
                     _reportLocation.ReportInstance.Status ==
                     EnumProcessStatus.DISPLAY_STOPPED)
                  {
                     cancelled = true;
                     break;
                  }

               }

               // the first set of results has already been retrieved,
               // only the following fetches need to call RetrieveResults.
               bool needRetrieval = (fetchCount != 1);
               if (needRetrieval && !BelraBex.Kernel.RetrieveResults(_reportLocation.ReportInstance, manualResultsWindow, ref manualExecuteInfo))
               {
                  Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to paste object into Word");
                  displaySuccessful = false;
                  break;
               }

               fetchCount++;

               if (_reportLocation.ReportInstance.HasDisplayBeenCanceled() ||
                  _reportLocation.ReportInstance.Status ==
                  EnumProcessStatus.DISPLAY_STOPPED)
               {
                  cancelled = true;
                  break;
               }

               #region block prepare
               // retrieve existing block if one exists.....
               bool reuseBlock_Excel;

               reuseBlock = false;

               // check the existing blocks to see if any can be reused.
               theBlock = theBlocks.ByPosition(blockCounter);

               // if no block exists in this position then create a new one, otherwise reuse the block
               if (theBlock == null)
               {
                  theBlock = new Block(blockCounter, _reportLocation.ObjectInstance.Guid);
                  // new block, so new presentationInfor needed, and therefore need to adjust spacing.
                  if (presentationInformation != null)
                  {
                     double heightSpacing = presentationInformation.PrimaryHeight;
                     double dbHeight = app.PointsToLines(Convert.ToSingle(heightSpacing));
                     int intHeight = Convert.ToInt32(dbHeight);
                     AssistWord.Spacing(app, 1,
                                        Word.WdUnits.wdLine, intHeight,
                                        isFixedSpacing);
                  }
                  presentationInformation = new PresentationWord(); // Wrong storage class

                  _displayHelper.RefreshDisplay = false;
                  reuseBlock_Excel = false;
                  // Clearing the workbook makes the grid build a new embedded workbook instead of
                  // writing into the one left from the previous block.
                  _grid.Workbook = null;      // start from scratch on this workbook instance.
               }
               else
               {
                  reuseBlock = true;

                  /* Apply GUID update to rename shape of everything touched */
                  theBlock.Guid = _reportLocation.ObjectInstance.Guid;

                  // A reused block keeps its own placement; it is reset first, and then the
                  // embedded worksheet is reused only if that is allowed and it can be retrieved
                  // and cleared.
                  PresentationInformation presentation_Information = theBlock.DisplayPlacement;
                  _displayHelper.ResetInformation(ref presentation_Information);
                  reuseBlock_Excel = SetDisplay_Word.ReuseWorksheet(_reportLocation, theBlock);

                  if (reuseBlock_Excel == true)
                  {
                     Excel.Workbook workbook = null;
                     if (!this.SetAndClearWorkbook(theBlock, out workbook))
                     {
                        reuseBlock_Excel = false;
                     }
                     else
                     {
                        _grid.Workbook = workbook;
                        _grid.ReuseWorkbook = true;
                     }
                  }

                  // reset some stuff, class level hasn't been cleared
                  presentationInformation = (PresentationWord)theBlock.DisplayPlacement;

                  // Clear each time- even the last fetch.
                  theBlock.ClearFetches();
                  theBlock.Valid = true;

                  // SetAndClearWorkbook has already cleared the block when the workbook was
                  // reused, so the display is cleared only when it was not.
                  if (!reuseBlock_Excel)
                  { // don't call again if it was just called successfully call above

                     _displayHelper.Clear(theBlock, _reportLocation,
                                          _reportLocation.DisplaySettings,
                                          true);
                  }
                  _displayHelper.RefreshDisplay = true;
               }

               thisFetch = new Fetch();
               thisFetch.StartRow = manualResultsWindow.StartRow;
               thisFetch.StartColumn = manualResultsWindow.StartCol;

               // For HTML/XML output the fetch covers the whole grid rather than a server window.
               if (wHtmlDocument == false)
               {
                  thisFetch.NumberOfRows = manualExecuteInfo.ResultsInfo.MaxRows;
                  thisFetch.NumberOfColumns = manualExecuteInfo.ResultsInfo.MaxCols;
               }
               else
               {
                  thisFetch.NumberOfRows = _grid.TotalRows;
                  thisFetch.NumberOfColumns = _grid.TotalColumns;
               }
               theBlock.AddFetch(thisFetch);

               newBlockLocation = new BlockLocation();
               newBlockLocation.ReportElement = _reportLocation;
               newBlockLocation.Page = thePage;
               newBlockLocation.Block = theBlock;
               #endregion

               _displayHelper.PrepareForExcelGrid(ref _grid);
               SetDisplay_Word.SetGridForRefreshDisplay(
                                _grid, newBlockLocation,
                                presentationInformation);

               // A new workbook needs a full writer reset; a reused one keeps its existing content
               // structure.
               if (reuseBlock_Excel == false)
               {
                  displaySuccessful = _grid.ResetWriter(true);
               }
               else
               {
                  displaySuccessful = _grid.ResetWriter(false);
               }

               _grid.ClearOutlineMode();              

               // check if report header is set as "show as tooltip"
               if(_reportLocation.DisplaySettings.GridShowHeaderDescriptions)
               {
                  _grid.ReportHeaders = manualExecuteInfo.HeaderInfo;
               }

               displaySuccessful =
                  displaySuccessful &&
                  _grid.AddReportXMLFile(
                     _reportLocation.ReportInstance.ResultXMLFile, true, true);

               // update the flag to indicate if this grid has prompts
               _reportLocation.HasPrompts = _grid.GridInformation.HasPrompts;

               // Rendering is completed only if both the writer reset and the XML load succeeded.
               if (displaySuccessful)
               {
                  displaySuccessful = displaySuccessful && _grid.CompleteRendering();
               }

               if (displaySuccessful == false)
               {
                  Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to add XML to grid");
                  displaySuccessful = false;
                  break;
               }

               // Only new blocks are added to the page; reused ones are already in its collection.
               if (reuseBlock == false)
               {
                  theBlock.DisplayPlacement = presentationInformation;
                  thePage.DisplayedBlocks.Add(theBlock);
               }

               theBlock.GridRenderingInfo = new GridRenderingInfo(_grid.RenderedArea);

               // set properties for this Block
               presentationInformation.AreaOfPresentation.Rows = _grid.TotalRows;
               presentationInformation.AreaOfPresentation.Columns =
                                 _grid.TotalColumns;

               // Part 3: Set up BlockLocation, AddIn
               newBlockLocation.ReportElement = _reportLocation;
               newBlockLocation.Page = thePage;
               newBlockLocation.Block = theBlock;
               _displayHelper.CurrentBlockLocation = newBlockLocation;

               // Screen updating is turned off while the block is drawn and is turned back on at
               // the end of each pass and in the finally block.
               _displayHelper.AppAssistant.UpdateScreen(false);
               if (_displayHelper.Display_IDR(_grid,
                                   _reportLocation.DisplaySettings,
                                   _reportLocation.ReportInstance.ReportLayout,
                                   presentationInformation) == false)
               {
                  Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to add fetch to block");
                  displaySuccessful = false;

                  _displayHelper.AppAssistant.UpdateScreen(OConfig.ExecutionStatusDialogScreenUpdating);
                  break;
               }

               // A cancel during display returns at once without removing invalid blocks or
               // setting the page status.
               if (_reportLocation.ReportInstance.Status ==
                   EnumProcessStatus.CANCEL_DURING_DISPLAY)
               {
                  cancelled = true;
                  return true; // it's cancelled, doesn't need to handle invalid block causing wrong page status
               }

               // use the grid to generate the next start rows/end columns before the next round
               if (wHtmlDocument == false && !RetrievalManager.CalculateNextWindow(ref manualResultsWindow, manualExecuteInfo, _reportLocation.ReportInstance.Guid))
               {
                  // this would be an unexpected error
                  Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to calculate the next start positions");
                  break; // stop processing
               }

               blockCounter++;
               _displayHelper.AppAssistant.UpdateScreen(OConfig.ExecutionStatusDialogScreenUpdating);
            } while (wHtmlDocument == false && manualExecuteInfo.HasMoreData &&
                 BelraBex.Kernel.ConfigOptions.IncrementalFetchRefreshMode != EnumDataFetch.PREVIEW);
            
            // remove incomplete blocks in current page due to partial display
            theBlocks.RemoveInvalidBlocks(_displayHelper);

            // need to set page status and delete the block that has partial display or nothing display
            if (displaySuccessful == false)
            {
               // Any remaining block means the page is partly shown; none means nothing is shown.
               if (thePage.DisplayedBlocks.Count > 0)
               {
                  thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_PARTIAL;
               }
               else
               {
                  thePage.DisplayStatus = EnumDisplayStatus.DISPLAY_STATUS_NONE;
               }
            }
            if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
            {
               cancelled = true;
            }

            // make sure all fetches other than the current one have their valid flags 
            // set correctly
            theBlocks.ResetBlockIDs();

            return true;
         }
         catch (Exception e)
         {
            Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPage", _reportLocation.ReportInstance.Guid, "Failed to refresh page:  " + e.Message);
            return false;
         }
         finally
         {
            _displayHelper.AppAssistant.UpdateScreen(OConfig.ExecutionStatusDialogScreenUpdating);
         }
      }

      /// <summary>
      /// Handles the refresh for CSV grid
      /// </summary>
      protected override bool RefreshCSVPage()
      {
         try
         {
            // Clear the CSV Grid display area
            Page thePage = _reportLocation.DisplayedPages.Item(0);
            Block theBlock = thePage.DisplayedBlocks.Item(0);
            PresentationInformation presentation_Info = theBlock.DisplayPlacement;

            // create the CSV Grid object
            _csvGrid = new RenderCSVToExcelGrid();

            _csvGrid.Refresh = true;

            _csvGrid.InputInstance = _reportLocation.ReportInstance;
            _csvGrid.DisplaySettings = _reportLocation.DisplaySettings;
         
            _reportLocation.LastUpdateTime = DateTime.Now.ToString();

            // Clear the display
            _displayHelper.ResetInformation(ref presentation_Info);
            bool reuseBlock_Excel = SetDisplay_Word.ReuseWorksheet(_reportLocation, theBlock);

            // Need to retrieve the CSV if not retrieved for this report
            _reportLocation.ReportInstance.UpdateCSVResultFlags(_reportLocation.DisplaySettings);

            // An empty CSV means the CSV was never retrieved, so the whole dataset is requested in
            // one window, where -1 rows and columns mean no limit.
            if (_reportLocation.ReportInstance.ResultCSV.Length == 0)
            {  // manipulate to be get whole dataset
               MWSResultsWindow resultsWindow = 
                  BelraBex.WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
               MWSExecuteInfo execInfo = null;
               if (!BelraBex.Kernel.RetrieveResults(_reportLocation.ReportInstance,
                                resultsWindow, ref execInfo))
               {
                  Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshCSVPage", _reportLocation.ReportInstance.Guid, "Failed to retrieve CSV results");
                  return false;
               }
            }

              
            if(reuseBlock_Excel)
            {
               Excel.Workbook workbook = null;
               if (!this.SetAndClearWorkbook(theBlock, out workbook))
               {
                  reuseBlock_Excel = false;
               }
               else
               {
                  _csvGrid.Workbook = workbook;
                  _csvGrid.ReuseWorkbook = true;
               }
            }

            // The display is always cleared here, even when the workbook was reused, and a full
            // clear is done only when auto format is set.
            _displayHelper.Clear(theBlock, _reportLocation,
                           _reportLocation.DisplaySettings,
                           (_reportLocation.DisplaySettings.GridAutoFormat != EnumGridAutoFormat.GRID_AUTOFORMAT_NONE));
            _displayHelper.ResetFocusToApp();  // Force the cursor back to the application

            _displayHelper.RefreshDisplay = true;
               
            // Refresh Flag is critical for grids/ column widths
            _displayHelper.PrepareForCSVGrid(ref _csvGrid);
            BlockLocation newBlockLocation = new BlockLocation();
            newBlockLocation.ReportElement = _reportLocation;
            newBlockLocation.Page = thePage;
            newBlockLocation.Block = theBlock;

            PresentationWord presentation_InfoEmbedded = 
                             (PresentationWord)theBlock.DisplayPlacement;

            SetDisplay_Word.SetCSVForRefreshDisplay(
                        _csvGrid,
                        newBlockLocation,
                        presentation_InfoEmbedded);

            if (reuseBlock_Excel == false)
            {
               _csvGrid.ResetWriter(true);
            }
            else
            {
               _csvGrid.ResetWriter(false);
            }
                      
            if (!_csvGrid.Render())
            {
               return false;
            }

            thePage.TotalRows = _csvGrid.TotalRows;
            thePage.TotalColumns = _csvGrid.TotalColumns;

            // Adjust the Full dimensions
            theBlock.DisplayPlacement.AreaOfPresentation.Rows = _csvGrid.TotalRows;
            theBlock.DisplayPlacement.AreaOfPresentation.Columns =
                              _csvGrid.TotalColumns;

            newBlockLocation.ReportElement = _reportLocation;
            newBlockLocation.Page = thePage;

            theBlock.SetCSVGrid(_csvGrid);

            newBlockLocation.Block = theBlock;
            _displayHelper.CurrentBlockLocation = newBlockLocation;               

            _displayHelper.AppAssistant.UpdateScreen(false);
            if (_displayHelper.Display_CSV(_csvGrid, _reportLocation, theBlock.DisplayPlacement) == false) {
               Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshCSVPage", _reportLocation.ReportInstance.Guid, "Failed to display CSV file");
               return (false);
            }
         }
         catch (Exception e)
         {
            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshCSVPage", _reportLocation.ReportInstance.Guid, "Failure while refreshing CSV page: " + e.Message);
            return false;
         }
         finally
         {
            _displayHelper.AppAssistant.UpdateScreen(OConfig.ExecutionStatusDialogScreenUpdating);
         }   

         return true;
      }

      /// <summary>
      /// Refreshes the data on the page assuming that it is displayed as a PivotTable or PivotChart
      /// </summary>
      /// <returns>the execution status</returns>
      protected override bool RefreshPivotPage()
      {
         try
         {
            PresentationWord presentation_Info = null;
            
            // Part 1: Get first block of first page
            Page page = _reportLocation.DisplayedPages.Item(0);
            Block theBlock = page.DisplayedBlocks.Item(0);
            theBlock.ClearFetches();   // ensure no fetches are there....

            presentation_Info = (PresentationWord)theBlock.DisplayPlacement;

            // Figure out what CSV file name is..... save result locally
            if (!this.GetResults(_reportLocation.ReportInstance))
            {
               return false;
            }

            // Prepare Pivot Settings

            if (_reportLocation.ReportInstance.ResultCSV.Length > 0)
            {
               // CSV
               _pivot = new RenderCSVADOToPivot();
            }
            else
            {
               // recordset result
               _pivot = new RenderADORecordsetToPivot();
            }

            // this flag is used when pivot table is reused and later part of code refreshes the pivot table
            _pivot.Refresh = true;

            _pivot.DisplaySettings = _reportLocation.DisplaySettings;
            _pivot.PivotChartName = presentation_Info.PresentationExcel.ChartName;
            _pivot.PivotTableName = presentation_Info.PresentationExcel.PivotTableName;
            _pivot.InputInstance = _reportLocation.ReportInstance;

            _reportLocation.LastUpdateTime = DateTime.Now.ToString();

            // Part 2: Clear out the Block
            PresentationInformation presenation_Information =
                                                theBlock.DisplayPlacement;
            _displayHelper.ResetInformation(ref presenation_Information);
            bool reuseBlock_Excel = SetDisplay_Word.ReuseWorksheet(_reportLocation, theBlock);

            // An empty CSV never reuses the workbook, because the old workbook may still hold a
            // large chart.
            if (_pivot.IsCSVEmpty(_reportLocation.ResultCSV))
            {
               // if CSV is empty, don't use workbook (may contains big chart)
               reuseBlock_Excel = false;
            }
            

            if (reuseBlock_Excel == true)
            {
               Excel.Workbook workbook = null;
               if (!this.SetAndClearWorkbook(theBlock, out workbook))
               {
                  reuseBlock_Excel = false;
               }
               else
               {
                  _pivot.Workbook = workbook;
                  _pivot.ReuseWorkbook = true;
               }
            }

            _displayHelper.Clear(theBlock, _reportLocation,
                           _reportLocation.DisplaySettings,
                           (_reportLocation.DisplaySettings.ApplyEVRELORFormats));

            _displayHelper.ResetFocusToApp();         // Force the cursor back to the application
            _displayHelper.RefreshDisplay = true;

            // Refresh is true only when the pivot workbook is reused, which makes the renderer
            // refresh the existing pivot objects instead of building new ones.
            _pivot.Refresh = reuseBlock_Excel;     // use flag to choose chart or pivot table method

            _displayHelper.PrepareForPivot(ref _pivot);

            if (_reportLocation.DisplaySettings.PresentAs ==
                EnumPresentAs.PRESENTAS_PIVOTTABLE)
            {
               SetDisplay_Word.SetForDisplayAsPivotTable(_pivot,
                                presentation_Info,
                                _reportLocation.ReportInstance.ReportName,
                                true);
            }
            else
            {
               SetDisplay_Word.SetForDisplayAsPivotChart(
                             _pivot, _reportLocation.DisplaySettings,
                             _reportLocation.ReportInstance.ReportName,
                             presentation_Info);
            }

            if (reuseBlock_Excel == false)
            {  // We need to rebuild the source data when rebuilile the pivot table from scratch
               _pivot.ResetWriter(true); 
            }
            else
            {  // else we are just reusing the pivot source data from previous refresh
               _pivot.ResetWriter(false);
            }


            if (!_pivot.Render(_reportLocation.DisplaySettings.PresentAs))
            {
               _reportLocation.ReportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
               return false;
            }

            // Needs to be named with the new pivot name
            presentation_Info.PresentationExcel.PivotTableName =
                  _pivot.PivotTableName;

            presentation_Info.PresentationExcel.ChartName =
                   _pivot.PivotChartName;

            page.TotalRows = _pivot.TotalRowsOfPivotTable;
            page.TotalColumns = _pivot.TotalColumnsOfPivotTable;

            // Adjust the Full dimensions
            theBlock.DisplayPlacement.AreaOfPresentation.Rows =
                           _pivot.TotalRowsOfPivotTable;
            theBlock.DisplayPlacement.AreaOfPresentation.Columns =
                           _pivot.TotalColumnsOfPivotTable;

            // Part 3: Set up BlockLocation, AddIn, and display
            BlockLocation newBlockLocation = new BlockLocation();
            newBlockLocation.ReportElement = _reportLocation;
            newBlockLocation.Page = page;
            newBlockLocation.Block = theBlock;

            _displayHelper.CurrentBlockLocation = newBlockLocation;   // AddQueriedFileProperties
                                                                      // needs this

            _displayHelper.AppAssistant.UpdateScreen(false);
            if (_displayHelper.Display_Pivot(_pivot, _reportLocation,
                                   theBlock.DisplayPlacement) == false)
            {
               Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPivotPage", _reportLocation.ReportInstance.Guid, "Failed to render CSV file to PivotTable");
               return false;
            }               
         }
         catch (Exception e)
         {
            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.RefreshPivotPage", _reportLocation.ReportInstance.Guid, "Failure while rendering CSV file to PivotTable: " + e.Message);
            return false;
         }
         finally
         {
            _displayHelper.AppAssistant.UpdateScreen(OConfig.ExecutionStatusDialogScreenUpdating);
         }
         return true;
      }        

      /// <summary>
      /// retrieve and clear the workbook.  The Block is required
      /// and will have the workbook assigned to it.  Also returns a reference
      /// to the Excel work book which the block holds and this function clears.
      /// </summary>
      /// <param name="theBlock">the Block containing the DisplayPlacement</param>
      /// <param name="workbook">out variable for the workbook to be
      /// cleared.</param>
      /// <returns>success status</returns>
      private bool SetAndClearWorkbook(Block theBlock, out Excel.Workbook workbook)
      {
         try
         {
            // Retrieves the embedded workbook for the block and clears its content. The out
            // workbook is set only when both steps succeed and is null on any failure.
            Excel.Workbook workbook1 = null;
            bool check = true;
            workbook = null;

            // Get the workbook of the block and update block
            // pointers to the new workbook which will have been retrieved.
            PresentationWord presentationInformation =
                                 (PresentationWord)theBlock.DisplayPlacement;

            if (!_displayWord.RetrieveWorkbook(
                              presentationInformation,
                              true, theBlock.Guid, true,
                              _reportLocation.DisplaySettings,
                              ref workbook1))
            {
               check = false;
            }

            if (check)
            {
               ClearExcelRendering clean = new ClearExcelRendering();
               clean.Workbook = workbook1;
               clean.IncomingBlock = theBlock;
               clean.Refresh = _reportLocation.Refreshing;
               clean.DisplaySettings = _reportLocation.DisplaySettings;
               theBlock.DisplayPlacement = presentationInformation;

               clean.Embedded = true;

               // For CSV grids the clearing is based on the grid auto format,
               // otherwise on whether the formats are applied.
               if (_reportLocation.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CSV_GRID)
               {
                  clean.ClearAll = (_reportLocation.DisplaySettings.GridAutoFormat !=
                                    EnumGridAutoFormat.GRID_AUTOFORMAT_NONE);
               }
               else
               {
                  clean.ClearAll =
                                  _reportLocation.DisplaySettings.ApplyEVRELORFormats;
               }

               if (!clean.Clear())
               {
                  Logger.WriteLogEntry("Refresh", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.SetAndClearWorkbook", _reportLocation.ReportInstance.Guid, "ClearExcelRendering.clearWork() failed");
                  return false;
               }
               workbook = workbook1;
            }
            else
            {
               return false;
            }
         }
         catch (Exception e)
         {
            workbook = null;
            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport_Word.SetAndClearWorkbook", _reportLocation.ReportInstance.Guid, "Failed retrieving embedded workbook: " + e.Message);
            return false;
         }
         return true;
      }

      /// <summary>
      /// In Word Adapter, this will be called after re-display.
      /// This is to adjust the vertical space between the text. otherwise
      /// the spacing of the previous display will affect current now.
      /// </summary>
      protected override void AdjustSpacing()
      {
         // Spacing is based on the last block of the last page, since that is the one drawn last;
         // PrimaryHeight in points is converted to whole lines.
         Block theBlock = this._reportLocation.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock();
         PresentationWord _presentationInformation = (PresentationWord)theBlock.DisplayPlacement;
         Word.Application app = (Word.Application)_displayWord.AppAssistant.Application;

         double heightSpacing = _presentationInformation.PrimaryHeight;
         double dbHeight = app.PointsToLines(Convert.ToSingle(heightSpacing));
         int intHeight = Convert.ToInt32(dbHeight);
         AssistWord.Spacing(app, 1, Word.WdUnits.wdLine, intHeight, false);

         return;
      }

      /// <summary>
      /// This property decides the limitation of page when using manual fetch mode,
      /// </summary>
      /// <returns>the limitation count of page</returns>
      protected override int PageLimit()
      {
         return BelraBex.Kernel.ConfigOptions.WordResultPageLimit;
      }
   }
}
