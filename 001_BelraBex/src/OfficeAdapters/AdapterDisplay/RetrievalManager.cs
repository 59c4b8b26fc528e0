using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MozartAddIn.EVRELORWebServices;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Holds the part of the report grid now shown; it starts as a new empty GridSize and is never
    /// null after construction.
    /// </summary>
    internal class ReportingInfo
    {
        private BelraBex.DataHelpers.GridSize _areaOfDisplay;  //the area of the report currently being displayed

        internal ReportingInfo()
        {
            _areaOfDisplay = new BelraBex.DataHelpers.GridSize();
        }

        internal BelraBex.DataHelpers.GridSize AreaOfDisplay
        { get { return _areaOfDisplay; } set { _areaOfDisplay = value; } }
    }

    internal abstract class RetrievalManager
    {
        protected int _defaultRetrievalRows;
        protected int _defaultRetrievalColumns;
        protected DateTime _startTime;

        internal abstract bool Retrieve();
        protected abstract int PageLimit();

        internal RetrievalManager()
        {
        }

        internal virtual bool Initialize(DisplayEVRELORData displayHelper)
        {
            return true;
        }

        protected virtual void AdjustInitialWorksheetName(PresentationInformation presentation, PageSpecification pageSpec)
        {
        }

        internal static bool CalculateNextWindow(ref MWSResultsWindow window,
                                                    MWSExecuteInfo executeInfo,
                                                    string guid)
        {
            try
            {
                //the default case is to advance the window by a screen
                //however we need to be able to be flexible about it

                int startRow = window.StartRow;
                int startCol = window.StartCol;
                int maxRow = executeInfo.ResultsInfo.MaxRows;
                int maxCol = executeInfo.ResultsInfo.MaxCols;
                int totalRow = executeInfo.ResultsInfo.TotalRows;
                int totalCol = executeInfo.ResultsInfo.TotalCols;

                int newStartRow = 1;
                int newStartCol = 1;

                //try to move right first
                newStartCol = startCol + maxCol;
                // Moves across a screen of columns first and only moves down once the next column
                // start is past the total. Example: start column 1, 50 columns per screen, 120
                // total gives 51, then 101, then 151 which is past 120, so the column resets to 1
                // and the row advances by the screen height.
                if (newStartCol <= totalCol)
                {
                    //no change to row
                    newStartRow = startRow;
                }
                else
                {
                    //reset to the first column
                    newStartCol = 1;
                    //move down a screen
                    newStartRow = startRow + maxRow;
                }

                //set window to the new values and return
                window.StartRow = newStartRow;
                window.StartCol = newStartCol;

                // The window is changed through the ref parameter only on success; a failure
                // leaves it as it was and returns false.
                return true;

            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetreivalManager.CalculateNextWindow", guid, e.Message);
                return false;
            }
        }
       
        /// <summary>
        /// Fetches the first screen for the page, fills executeInfo, and then applies the
        /// configured row and column limits unless the report is a non-display one.
        /// </summary>
        internal bool VerifyResultLimits(BelraBex.ReportInstance ri,
                                         PageSpecification pageSpec,
                                        int configRowLimit,
                                        int configColumnLimit,
                                        bool nonDisplayReport,
                                        ref int totalRows,
                                        ref int totalColumns,
                                        ref MWSExecuteInfo executeInfo)
        {
            ri.ExecutionFlags = ri.ExecutionFlags;

            MWSResultsWindow window = BelraBex.WebServicesHelper.CreateMWSResultsWindow(1, 1, _defaultRetrievalRows,
                                                                        _defaultRetrievalColumns, false);

            if (pageSpec != null)
            {
                // For a paged report the window names the page so the sizes returned belong to
                // that page and not to the whole report.
                window.PageBySpecs = pageSpec.CreatePageBy();
            }

            //check executed resultset size (ExecuteAndGetResults)
            if (!BelraBex.Kernel.RetrieveResults(ri, window, ref executeInfo))
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalReport.VerifyResultLimits", ri.Guid, "Failed to retrieve information about the page.");
                return false;
            }

            //Result limits should not be applied to non-display large reports
            if (nonDisplayReport)
            {
                // Non-display reports skip the size prompt, though executeInfo is still filled by
                // the fetch above; totalRows and totalColumns are left untouched on this path.
                return true;
            }
            else
            {
                return VerifyResultLimits(ri, ref executeInfo, pageSpec, configRowLimit,
                                      configColumnLimit, ref totalRows, ref totalColumns);
            }
        }

        /// <summary>
        /// Returns false only when the result exceeds a limit and the user answers No; the totals
        /// are always written back through the ref parameters, even when within the limits.
        /// </summary>
        internal bool VerifyResultLimits(BelraBex.ReportInstance ri,
                                        ref MWSExecuteInfo executeInfo,
                                        PageSpecification pageSpec,
                                        int configRowLimit,
                                        int configColumnLimit,
                                        ref int totalRows,
                                        ref int totalColumns)
        {
            totalColumns = executeInfo.ResultsInfo.TotalCols;
            totalRows = executeInfo.ResultsInfo.TotalRows;
            //check the result set dimensions against configuration
            if (totalColumns > configColumnLimit || totalRows > configRowLimit)
            {
                string pageDescription = ri.Name;
                if (pageSpec != null)
                {
                    pageDescription += pageSpec.ToString();
                }
                //MessageBox the user to see if it's okay to display or not
                if (BelraBex.Utils.DisplayEVRELOROfficeQuestion(ri.ExecuteStatusDialog,
                                    BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_DISPLAY_RESULT_LIMIT_EXCEEDED", pageDescription, totalRows, totalColumns),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, DialogResult.No,
                                    BelraBex.Kernel.ConfigOptions.MessageDisplayResultOverLimit) == DialogResult.No)
                {
                    BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalManager", ri.Guid, BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_RESULT_LIMIT_EXCEEDED", pageDescription, totalRows, totalColumns));
                    // Marking the status as a display error here lets callers that check status
                    // keep this refusal apart from a cancel.
                    ri.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the implicit presentation modes follow the report sub type; an explicit mode always
        /// gives false and the caller decides what that means.
        /// </summary>
        protected bool DisplayResultAsDataMart(BelraBex.ReportInstance reportInstance,
                                               BelraBex.EnumPresentAs presentAs)
        {
            switch (presentAs)
            {
                    //if Implicit
                case BelraBex.EnumPresentAs.PRESENTAS_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                    {
                        if (reportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportDatamart)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                default:
                    //explicit case. calling method handles interpretation of returning false
                    {
                        return false;
                    }
            }
        }

        protected bool DisplayResultAsCube(BelraBex.ReportInstance reportInstance,
                                           BelraBex.EnumPresentAs presentAs)
        {
            switch (presentAs)
            {
                    //if Implicit
                case BelraBex.EnumPresentAs.PRESENTAS_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                    {
                        if (reportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                default:
                    //explicit case. calling method handles interpretation of returning false
                    {
                        return false;
                    }
            }
        }

        protected int CalculateTotalFetches(int fetchCellSize, int previouslyFetchedCells, int totalCells)
        {
            int remainder = 0;
            int totalFetches = 0;
            // cellsRemaining can be zero or negative when more cells were fetched than the total;
            // the count then stays at zero before the final increment.
            int cellsRemaining = totalCells - previouslyFetchedCells;
            try
            {
                if (cellsRemaining > 0)
                {
                    // A fetchCellSize of zero throws here; the catch turns that into zero fetches,
                    // so the method still returns 1.
                    totalFetches = Math.DivRem(cellsRemaining, fetchCellSize, out remainder);
                    //if there's any remainer then add 1 for it
                    if (remainder > 0)
                    {
                        totalFetches += 1;
                    }
                }
            }
            catch (Exception)
            {
                totalFetches = 0;
            }

            // The pre-increment adds one fetch on top of the computed count, so the result is
            // never less than 1. Example: 250 cells remaining at 100 per fetch gives 2 remainder
            // 50, rounded up to 3, returned as 4; with nothing remaining the result is 1.
            return ++totalFetches;
        }

        protected bool GetResults(BelraBex.ReportInstance reportInstance)
        {
            // Results are fetched only when neither CSV nor an XML file is already present, so an
            // existing result is never fetched again.
            if (reportInstance.ResultCSV == null || reportInstance.ResultCSV.Length == 0)
            {
                if (reportInstance.ResultXMLFile == null || reportInstance.ResultXMLFile.Length == 0)
                {
                    // This window has start 0,0, sizes -1 and a final true, unlike the 1-based
                    // screen window used elsewhere; the same CreateMWSResultsWindow call builds
                    // both shapes.
                    MWSResultsWindow rw = BelraBex.WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    MWSExecuteInfo execInfo = null;
                    if (!BelraBex.Kernel.RetrieveResults(reportInstance, rw, ref execInfo))
                    {
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalManager.GetResults", reportInstance.Guid, "Failed to retrieve results");
                        return false;
                    }
                }
            }
            // Checked again after the fetch because a successful call can still leave both results
            // empty, and that case is reported as a failure.
            if (reportInstance.ResultCSV == null || reportInstance.ResultCSV.Length == 0)
            {
                if (reportInstance.ResultXMLFile == null || reportInstance.ResultXMLFile.Length == 0)
                {
                    BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalManager.GetResults", reportInstance.Guid, "Results are empty");
                    return false;
                }
            }

            return true;
        }

        protected DateTime WaitForManualFetch(
            BelraBex.ReportInstance reportInstance,
            DateTime startTime, ref bool canceled)
        {
            //need to back timer up by time waited
            DateTime actionTime = DateTime.Now;
            bool gotEventSignal = false;

            MineVio.ExecuteStatusDialog dialog = reportInstance.ExecuteStatusDialog;
            // Only manual fetch waits; with no dialog or any other fetch type the start time is
            // returned unchanged and canceled is left alone.
            if (dialog != null && dialog.FetchType == BelraBex.EnumDataFetch.MANUAL_FETCH)
            {
                // Polls in 100 ms slices rather than blocking on the event so that a cancel or a
                // stopped display is noticed while waiting; either one also ends the loop and sets
                // canceled.
                while (!gotEventSignal)
                {
                    if (dialog.FetchNextEvent.WaitOne(100, false))
                    {
                        gotEventSignal = true;
                    }
                    if (reportInstance.HasDisplayBeenCanceled() ||
                        reportInstance.Status == BelraBex.EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        canceled = true;
                        gotEventSignal = true;
                    }
                }
                // The time spent waiting for the user is subtracted from the start time so that
                // elapsed-time figures count only fetching, not the pause. Example: a start of
                // 10:00:00 and a 30 second wait gives 09:59:30.
                TimeSpan waitedTime = DateTime.Now - actionTime;
                startTime = startTime.Subtract(waitedTime);
            }

            return startTime;
        }

        /// <summary>
        /// Screen updating goes through the status dialog's Invoke when a dialog exists, so the
        /// change runs on the dialog's thread and waits for it; without a dialog the Office UI is
        /// called directly.
        /// </summary>
        internal void SetScreenUpdating(BelraBex.ObjectInstance objectInstance, bool enable)
        {
            if (objectInstance.ExecuteStatusDialog != null)
            {
                //guards against problems when refresh parameters change
                object[] input = { enable };
                objectInstance.ExecuteStatusDialog.Invoke(objectInstance.ExecuteStatusDialog.SetScreenUpdatingDelegate,
                    input);
            }
            else
            {
                BelraBex.Kernel.ApplicationAssistant.OfficeUIInterface.SetScreenUpdating(enable);
            }

        }

        internal int DefaultRetrievalRows { get { return _defaultRetrievalRows; } }
        internal int DefaultRetrievalColumns { get { return _defaultRetrievalColumns; } }

    }

    //This is the abstract base class for retrieving and refreshing reports
    internal abstract class RetrievalRefreshReport : RetrievalManager
    {
        //Representation of the report for which we are retrieving and displaying
        protected BelraBex.ReportLocation _reportLocation;

        //CallaVia render class for transforming the original XML into the Microsoft Excel map.
        //This class takes the results from CallaVia and translates that into formatted and placed
        //cell information for use placing in Excel.
        protected RenderReportXMLToExcelGrid _grid;

        //CallaVia render class for transforming the original csv into the Microsoft Excel map.
        //This class takes the results from CallaVia and translates that into formatted and placed
        //cell information for use placing in Excel.
        protected RenderCSVToExcelGrid _csvGrid;

        //CallaVia render class for transforming the original csv into the Microsoft Excel pivot
        //table and pivot chart object model.  This class creates a query table representation of the .csv
        //data and passes that as a source to the object model for the pivot objects
        protected RenderCSVADOToPivot _pivot;

        //for access to places where we can place results
        protected DisplayEVRELORData _displayHelper;

        //instance of the class to use for retrieving results in the same flavor as initial retrieval
        protected RetrievalReport _initialRetrievalMgr;

        //help determing where pages are in relation to the current data
        protected OfficeAdapters.LogicClasses.DecisionPagePlacement _decidePagePlacement;

        //constructor
        internal RetrievalRefreshReport()
        {
            _initialRetrievalMgr = null;
            _decidePagePlacement = null;
            _displayHelper = null;
            _grid = null;
            _csvGrid = null;
            _reportLocation = null;
        }

        //retrieves the results from the executed report
        //this is the public signature for all derived classes
        internal override bool Retrieve()
        {
            bool _hasPageBy = false;
            bool bOK = false;
            
            bool canceled = false;
            MWSExecuteInfo execInfo = null;
            //local variable
            BelraBex.DisplaySettings displaySettings = null;

            if (!ValidInputs())
            {
                return false;
            }

            //do everything in a try/catch in case something along the way fails
            try
            {

                //get the ReportLocation object's displaySettings, in case we change them for certain format types
                displaySettings = _reportLocation.DisplaySettings;

                // A display canceled before this point counts as success, so no error status is
                // set for a cancel.
                if (_reportLocation.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                _reportLocation.ReportInstance.SetExportSettings(displaySettings);

                //don't retrieve results if they are in memory already
                if (_reportLocation.ReportInstance.InitialExecutionInfo == null ||
                    _reportLocation.ReportInstance.InitialExecutionInfo.ResultsInfo == null)
                {
                    //even if we have csv results it would do no harm to call this, but can avoid the call
                    if ((_reportLocation.ReportInstance.ResultFlags & EnumMWSResultFlags.MWSReturnAsCSV) !=
                         EnumMWSResultFlags.MWSReturnAsCSV)
                    {
                        _reportLocation.ReportInstance.GetResults();
                    }
                }

                execInfo = _reportLocation.ReportInstance.InitialExecutionInfo;
                //The report type is checked too, since a null ResultInfo is fine for data mart or cube display
                bool bInMemoryCube = DisplayResultAsDataMart(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs)
                    || DisplayResultAsCube(_reportLocation.ReportInstance, _reportLocation.DisplaySettings.PresentAs);

                // A missing ResultsInfo is accepted for CSV results and for implicit data mart or
                // cube display, since those paths do not read it; any other report cannot
                // continue.
                if ((execInfo == null || execInfo.ResultsInfo == null) && (_reportLocation.ReportInstance.ResultFlags &
                    EnumMWSResultFlags.MWSReturnAsCSV) != EnumMWSResultFlags.MWSReturnAsCSV && !bInMemoryCube)
                {
                    BelraBex.Logger.WriteLogEntry("Display",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.Retrieve",
                        _reportLocation.ReportInstance.Guid,
                        "Retrieve single page failed - execInfo.ResultsInfo is null");
                    return false;
                }

                // Grid reports go through the page path below; CSV reports go to the CSV or pivot
                // refresh instead.
                if ((_reportLocation.ReportInstance.ResultFlags & EnumMWSResultFlags.MWSReturnAsCSV)
                    != EnumMWSResultFlags.MWSReturnAsCSV)
                {

                    //determine if the report we are retrieving has a pageby or not
                    if (execInfo != null && execInfo.ResultsInfo != null && execInfo.ResultsInfo.PageByInfo != null)
                    {
                        _hasPageBy = true;
                    }

                    //determine if this is Excel 2000
                    bool bExcel2000 = (BelraBex.Utils.OfficeAppVersion == 9.0);

                    //if this is '2003' and Outline Mode is on, we cannot show pageby information
                    bool bOutlineMode = (_reportLocation.DisplaySettings.PresentAs ==
                                             BelraBex.EnumPresentAs.PRESENTAS_OUTLINE_MODE)
                                           || (_reportLocation.DisplaySettings.OutlineMode);
                    //Excel 2000 and Pageby
                    if (bExcel2000)
                    {
                        BelraBex.Logger.WriteLogEntry("Display",
                            "Error",
                            "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.Retrieve",
                            _reportLocation.ReportInstance.Guid,
                            "Excel 2000 is no longer supported");
                        return false;
                    }
                    else
                    {
                        _grid = new RenderReportXMLToExcelGrid(_reportLocation.ReportInstance,
                                                                _reportLocation.DisplaySettings);
                        _grid.ReportLoc = _reportLocation;

                        //tell the grid whether we're refreshing or not
                        _grid.Refresh = true;
                    }
                    

                    _reportLocation.LastUpdateTime = DateTime.Now.ToString();

                    _reportLocation.HasPageBy = _hasPageBy;
                    if (_hasPageBy)
                    {
                        bOK = RetrieveMultiple();

                        //if we didn't finish retrieving, make sure the job stopped, or mark it as an error
                        if (!bOK)
                        {
                            // A cancel or a stopped display keeps its own status; any other
                            // failure is recorded as a display error before returning.
                            if (_reportLocation.ReportInstance.Status !=
                                BelraBex.EnumProcessStatus.CANCEL_DURING_EXECUTION &&
                                _reportLocation.ReportInstance.Status !=
                                BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY &&
                                _reportLocation.ReportInstance.Status !=
                                BelraBex.EnumProcessStatus.DISPLAY_STOPPED)
                            {
                                _reportLocation.ReportInstance.Status =
                                    BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // Without page-by there is a single displayed page at index 0, refreshed
                        // as page 1 of 1.
                        Page page = (Page) _reportLocation.DisplayedPages.Item(0);

                        //this is how we set up for no PageBy
                        if (_reportLocation.ReportInstance.ExecuteStatusDialog != null)
                        {
                            // Progress starts at fetch 0 of 0, page 1 of the given total, with the
                            // report name.
                            object[] prepEvent =
                                {
                                    0,
                                    0,
                                    1,
                                    1,
                                    _reportLocation.ReportInstance.ReportName
                                };
                            // BeginInvoke posts the progress update to the dialog thread without
                            // waiting for it.
                            _reportLocation.ReportInstance.ExecuteStatusDialog.BeginInvoke(
                                _reportLocation.ReportInstance.ExecuteStatusDialog.InitFetchAndPageDelegate, prepEvent);
                        }

                        bOK = RefreshPage(page, 1, ref canceled);

                        if (!bOK)
                        {
                            if (_reportLocation.ReportInstance.Status !=
                                BelraBex.EnumProcessStatus.CANCEL_DURING_EXECUTION &&
                                _reportLocation.ReportInstance.Status !=
                                BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY &&
                                _reportLocation.ReportInstance.Status !=
                                BelraBex.EnumProcessStatus.DISPLAY_STOPPED)
                            {
                                _reportLocation.ReportInstance.Status =
                                    BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
                            }
                            return false;
                        }

                        // A page left only partly displayed prompts whether to keep it; Yes is the
                        // default answer.
                        bool bOfferPersistance = (bOK &&
                                                  !(page.DisplayStatus ==
                                                    BelraBex.EnumDisplayStatus.DISPLAY_STATUS_FULL));
                        if (bOfferPersistance)
                        {
                            page.PersistStatus = BelraBex.Utils.DisplayEVRELOROfficeQuestion(
                                                     _reportLocation.ReportInstance.ExecuteStatusDialog,
                                                     BelraBex.Utils.GetEVRELOROfficeString(
                                                         "MOZ_QUESTION_PARTIAL_DISPLAY_PERSISTENCE",
                                                         _reportLocation.ReportInstance.ReportName),
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                     DialogResult.Yes,
                                                     BelraBex.Kernel.ConfigOptions.
                                                         MessagePersistPartialReport) == DialogResult.Yes;
                        }
                    }
                }
                else //return as CSV
                {
                    //if return as csv or xml, there will always be prompts
                    _reportLocation.HasPrompts = true;
                    //pivot presentations refresh through the pivot page, not the CSV page
                    if (_reportLocation.DisplaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART
                        && _reportLocation.DisplaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE
                        && _reportLocation.DisplaySettings.PresentAs != BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                    {
                        bOK = RefreshCSVPage();
                    }
                    else
                    {
                        bOK = RefreshPivotPage();
                    }
                }

                if (!bOK)
                {
                    // Unlike the paged checks above, a stopped display is turned into a display
                    // error here; only the two cancel states are kept.
                    if (_reportLocation.ReportInstance.Status !=
                        BelraBex.EnumProcessStatus.CANCEL_DURING_EXECUTION &&
                        _reportLocation.ReportInstance.Status !=
                        BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    {
                        _reportLocation.ReportInstance.Status =
                            BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
                    }
                    return false;
                }

                // A completed execution moves to displaying, and a stopped display is marked as
                // stopped and completed; other states are left as they are.
                if (_reportLocation.ReportInstance.Status ==
                    BelraBex.EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    _reportLocation.ReportInstance.Status = BelraBex.EnumProcessStatus.DISPLAYING;
                }
                else if (_reportLocation.ReportInstance.Status ==
                         BelraBex.EnumProcessStatus.DISPLAY_STOPPED)
                {
                    _reportLocation.ReportInstance.Status =
                        BelraBex.EnumProcessStatus.DISPLAY_STOPPED_COMPLETED;
                }

                return true;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Execution",
                                                         "Error",
                                                         "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.Retrieve",
                                                         _reportLocation.ReportInstance.Guid,
                                                         "Failed to retrieve: " + e.Message);
                return false;
            }
        }

        protected abstract bool RefreshPage(Page thePage, int totalPages, ref bool canceled);

        /// <summary>
        /// Splits pages into those refreshed in place, those whose cells are cleared for
        /// placeholders, and new page specs to fetch, and handles the three lists in that order.
        /// </summary>
        protected virtual bool RetrieveMultiple()
        {
            //boolean variables
            bool userCanceled = false;

            //C# Class variables
            Pages refreshPages = null;
            PageSpecifications selectedPageSpecs = null;
            PageSpecifications retrievePageSpecs = null;
            Pages needRetrievePages = null;

            //initialize it to something
            int initPages = 1;

            try
            {
                //if using current pages instead of user selection
                if (_reportLocation.DisplaySettings.PageSelection ==
                    BelraBex.EnumPageByRefresh.REFRESH_CURRENT)
                {
                    //get reference to the page elements XML
                    MWSPageByInfo[] pageByInfo = _reportLocation.ReportInstance.InitialExecutionInfo.ResultsInfo.
                                                     PageByInfo;
                    int numPageByAttr = pageByInfo.Length;
                    //create empty lists
                    needRetrievePages = new Pages();
                    refreshPages = new Pages();
                    //get an enumerator of the current pages
                    initPages = _reportLocation.DisplayedPages.Count;

                    bool found;
                    for (int i = 0; i < initPages; i++)
                    {
                        //get the page specification
                        Page page = (Page) _reportLocation.DisplayedPages.Item(i);
                        PageSpecification spec = page.PageSpec;

                        //assume it's valid unless we find some attribute/element in the specification that isn't part of the definition
                        bool validPage = true;

                        //loop through all of the page attributes in the XML and compare with the page specification
                        for (int j = 0; j < numPageByAttr; j++)
                        {
                            //page has only attribute element per pageby attribute columnk
                            AttributeElement attrElem = spec.Item(j);
                            MWSPageByElements[] pageByElem = pageByInfo[j].Elements;
                            found = false;
                            for (int k = 0; k < pageByElem.Length; k++)
                            {
                                //if we find an attribute id match in the translated XML from CallaVia, then we can stop
                                //looking, because the page spec is valid.
                                if (AttributeElement.MatchElementID(attrElem.ElementID, pageByElem[k].ElemID))
                                {
                                    found = true;
                                    break;
                                }
                            }

                            //if we failed to find it, then the page spec is invalid, and no need to look any more.
                            if (!found)
                            {
                                validPage = false;
                                break;
                            }
                        }

                        //now, if the page spec is XML valid, I can add it to the refresh pages
                        //otherwise, it will always be out of date (no need to refresh).
                        if (!validPage)
                        {
                            //add it to the list (do not clone the page)
                            needRetrievePages.Add(page, false);
                        }
                        else
                        {
                            //add it to the list (do not clone the page)
                            refreshPages.Add(page, false);
                        }
                    }
                }
                else
                {
                    //get refRetPageSpecs for selection
                    MineVio.PageSelectDialog pageSelect = new MineVio.PageSelectDialog(_reportLocation,
                                                                                                   PageLimit());

                    if (_reportLocation.DisplaySettings.PageSelection == BelraBex.EnumPageByRefresh.REFRESH_ALL)
                    {
                        // For refresh-all the dialog is never shown; the assignment below then
                        // reads PageSpecs from the same dialog, which decides the pages used.
                        selectedPageSpecs = pageSelect.GetAllPageSpecs();
                    }
                    else
                    {
                        //if the quantity is zero, we will refresh no pages at all. So need to ask the user.
                        pageSelect.Display();
                        // Cancelling the page choice marks the report as canceled during display
                        // and stops the refresh.
                        if (pageSelect.DialogResult == DialogResult.Cancel)
                        {
                            _reportLocation.ReportInstance.Status =
                                BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY;
                            return false;
                        }
                    }

                    selectedPageSpecs = pageSelect.PageSpecs;
                    initPages = selectedPageSpecs.Count;

                    // The return value is stored but not read afterwards.
                    userCanceled = _reportLocation.GetRefreshRetrievalLists(selectedPageSpecs, ref refreshPages,
                                                                            ref retrievePageSpecs,
                                                                            ref needRetrievePages);

                    //can never cancel while executing, so that was no issue here

                }

                //set up the fetch and page numbers
                if (_reportLocation.ReportInstance.ExecuteStatusDialog != null)
                {
                    object[] prepEvent =
                    {
                        0,
                        0,
                        1,
                        initPages,
                        _reportLocation.ReportInstance.ReportName
                    };
                    _reportLocation.ReportInstance.ExecuteStatusDialog.BeginInvoke(
                        _reportLocation.ReportInstance.ExecuteStatusDialog.InitFetchAndPageDelegate, prepEvent);
                }

                // RefreshDisplay stays true while existing pages are refreshed and placeholders
                // are laid out, and is switched off before new pages are fetched.
                _displayHelper.RefreshDisplay = true;

                //process the refresh pages
                //this will not retrieve any data, and return the XML subset for those pages that only need refresh
                if (!RefreshPages(refreshPages))
                {
                    BelraBex.Logger.WriteLogEntry("Execution",
                                                             "Error",
                                                             "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrieveMultiple",
                                                             _reportLocation.ReportInstance.Guid, "Failed to refresh preExisting pages");
                    return false;
                }

                //process the need retrieve
                //we need to clear the layout where the reports will be placed
                //get parameters about displaying the results now:
                if (needRetrievePages != null && needRetrievePages.Count > 0)
                {
                    Page p = null;
                    bool applyEVRELORFormats = _reportLocation.DisplaySettings.ApplyEVRELORFormats;

                    //prepare the wizard mode while placing placeholders
                    _displayHelper.PrepareApplicationForData(_reportLocation.ReportInstance.Guid);

                    //in case this needs to be done:
                    for (int i = 0; i < needRetrievePages.Count; i++)
                    {
                        p = (Page) needRetrievePages.Item(i);
                        // A placeholder that fails is logged and the loop goes on with the other
                        // pages; it does not fail the refresh.
                        if (!_displayHelper.Placeholder(p, _reportLocation,
                                                        _reportLocation.DisplaySettings, applyEVRELORFormats))
                            //use reportLocation settings that were set when we placed the oringial results
                            //this allows for refresh axis to work, but we will have to reselect the refParameters
                        {
                            BelraBex.Logger.WriteLogEntry("Display",
                                                                     "Error",
                                                                     "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrieveMultiple",
                                                                     _reportLocation.ReportInstance.Guid, "Failed to clear page");
                        }
                    }
                }
                _displayHelper.RefreshDisplay = false;

                // place the retrieved data and adjust the display spacing.
                if (retrievePageSpecs != null && retrievePageSpecs.Count > 0)
                {
                    AdjustSpacing(); //adjust spacing between pages
                    _decidePagePlacement.InputReportingElement = _reportLocation;
                    _decidePagePlacement.InputDisplaySettings = _reportLocation.DisplaySettings;
                    IEnumerator enumerator = retrievePageSpecs.GetEnumerator();
                    // Only the first new page spec is given to the placement decision; it sets
                    // where all the new pages start.
                    if (enumerator.MoveNext())
                    {
                        _decidePagePlacement.PageSpec = (PageSpecification) enumerator.Current;
                    }
                    if (!_decidePagePlacement.Decide())
                    {
                        BelraBex.Logger.WriteLogEntry("Display",
                                                                 "Error",
                                                                 "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrieveMultiple",
                                                                 _reportLocation.ReportInstance.Guid, "DecidePagePlacement failed");
                        return false;
                    }
                    
                    // New pages use the format-results option, and the format-on-refresh option is
                    // put back afterwards. A failure returns before it is put back, leaving the
                    // first option in place.
                    _reportLocation.DisplaySettings.ApplyEVRELORFormats = BelraBex.Kernel.ConfigOptions.FormatResults;
                    if (!RetrievePages(retrievePageSpecs, _decidePagePlacement.OutputPlacement))
                    {
                        BelraBex.Logger.WriteLogEntry("Display",
                                                                 "Error",
                                                                 "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrieveMultiple",
                                                                 _reportLocation.ReportInstance.Guid, "Failed to retrieve newly chosen pages");
                        return false;
                    }

                    _reportLocation.DisplaySettings.ApplyEVRELORFormats = BelraBex.Kernel.ConfigOptions.FormatOnRefresh;
                }

                return true;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                                                         "Error",
                                                         "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrieveMultiple",
                                                         _reportLocation.ReportInstance.Guid, "Failed to retrieve: " + e.Message);
                return false;
            }
        }

        //check if any additional input values and conditions are valid for continued operations
        protected virtual bool ValidInputs()
        {
            return true;
        }

        //overridden in subclasses, placeing this here to avoid call hiding in PreviousCube and DocumentBundle subclasses
        protected virtual void AdjustSpacing()
        {
        }

        //refresh all of the pages that already exist on the sheet (and are valid)
        protected virtual bool RefreshPages(Pages selectedPages)
        {
            // Each page refresh gets the same cancel flag, but only the status is checked to stop
            // the loop.
            bool _canceled = false;

            bool bOK = true;

            Page page = null;
            BelraBex.DisplaySettings displaySettings = null;

            //need displaySettings.PageSelection
            displaySettings = _reportLocation.DisplaySettings;

            //if the dialog is enabled, tell them how many pages there are
            MineVio.ExecuteStatusDialog dialog = _reportLocation.ReportInstance.ExecuteStatusDialog;

            for (int i = 0; i < selectedPages.Count; i++)
            {
                if (dialog != null) //it may not be
                {
                    //update the page progress
                    object[] prepEvent = { i + 1 };
                    // Page progress is shown as 1-based while the loop index starts at 0.
                    dialog.BeginInvoke(dialog.UpdatePageProgressDelegate, prepEvent);
                }
                page = (Page) selectedPages.Item(i);

                bOK = RefreshPage(page, selectedPages.Count, ref _canceled);

                //this is only for manual fetch
                bool bOfferPersistance = (bOK &&
                                          !(page.DisplayStatus ==
                                            BelraBex.EnumDisplayStatus.DISPLAY_STATUS_FULL));
                if (bOfferPersistance)
                {
                    DialogResult persist = BelraBex.Utils.DisplayEVRELOROfficeQuestion(dialog,
                                                                         BelraBex.Utils.GetEVRELOROfficeString(
                                                                             "MOZ_QUESTION_PARTIAL_DISPLAY_PERSISTENCE",
                                                                             _reportLocation.ReportInstance.ReportName),
                                                                         MessageBoxButtons.YesNo,
                                                                         MessageBoxIcon.Question,
                                                                         DialogResult.Yes,
                                                                         BelraBex.Kernel.ConfigOptions.
                                                                             MessagePersistPartialReport);
                    page.PersistStatus = (persist == DialogResult.Yes);
                }

                // The partial-display prompt above runs before this check, though a failed page
                // never prompts because bOK is part of that test.
                if (!bOK) //stop if anything failed
                {
                    _reportLocation.ReportInstance.Status = BelraBex.EnumProcessStatus.ERROR_DURING_DISPLAY;
                    break;
                }

                //If display stopped stop updating pages.
                if (_reportLocation.ReportInstance.Status == BelraBex.EnumProcessStatus.DISPLAY_STOPPED)
                {
                    break;
                }
            }

            // Always returns true; a failed page appears only as the display error status set
            // above.
            return true;
        }

        //abstract class. implement in derived classes to do the actual work of refreshing that class's
        //particular output location (Excel, Word, PowerPoint)
        protected abstract bool RefreshCSVPage();

        protected abstract bool RefreshPivotPage();

        //retrieves the set of pages that the user has chosen 
        //to refresh, in addition to all pages which already exist	
        protected virtual bool RetrievePages(PageSpecifications specs, PresentationInformation startPI)
        {
            try
            {
                // An empty spec list succeeds at once without touching the first-retrieval
                // manager.
                if (specs.Count == 0)
                {
                    return true; //nothing to do
                }

                // The first-retrieval manager is given this report's settings, instance, start
                // position and specs, so new pages are fetched the same way as the first run.
                _initialRetrievalMgr.InputDisplaySettings = _reportLocation.DisplaySettings;
                _initialRetrievalMgr.InputReportInstance = _reportLocation.ReportInstance;
                _initialRetrievalMgr.InputStartPosition = startPI;
                _initialRetrievalMgr.InputPageSpecs = specs;

                if (!_initialRetrievalMgr.Retrieve())
                {
                    BelraBex.Logger.WriteLogEntry("Display",
                                                             "Error",
                                                             "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrievePages",
                                                             _reportLocation.ReportInstance.Guid,
                                                             "Failed to retrieve new pages");
                    return false;
                }

                BelraBex.ReportLocation newReportLoc = _initialRetrievalMgr.OutputReportLocation;
                // New pages are fetched into a separate report location and then merged into this
                // one; a failed merge fails the retrieval even after a good fetch.
                if (!_reportLocation.MergeData(newReportLoc))
                {
                    BelraBex.Logger.WriteLogEntry("Display",
                                                             "Error",
                                                             "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrievePages",
                                                             _reportLocation.ReportInstance.Guid,
                                                             "Failed to merge new pages");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Execution",
                                                         "Error",
                                                         "OfficeAdapters.AdapterDisplay.RetrievalRefreshReport.RetrievePages",
                                                         _reportLocation.ReportInstance.Guid,
                                                         "Failed to retrieve new pages: " + e.Message);
                return false;
            }
        }

        internal BelraBex.ReportLocation InputReportLocation
        {
            set { _reportLocation = value; }
        }
    }
}
