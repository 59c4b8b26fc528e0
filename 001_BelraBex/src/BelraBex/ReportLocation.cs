using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;


using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;

using MozartAddIn.EVRELORWebServices;
using BelraBex;

namespace BelraBex
{
    /// <summary>
    /// MOI Public Interface: Represents a result of an executed report. 
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("3F27C287-C4C4-4a5b-9623-BA8097C26626"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReportLocation : ReportingElement, IMOIReportLocation
    {
        #region Member variables

        /// <summary>
        /// Placement of the last page drawn for this report. Display overwrites it with the value
        /// reported by the location the application assistant returns after drawing, so it reflects
        /// the most recent non-XML display.
        /// </summary>
        PresentationInformation _lastPageLocation;

        /// <summary>
        /// Assigned only through the ReportInstance property, which sets the inherited
        /// _objectInstance to the same object at the same time. It stays null after the default
        /// constructor, and many getters and methods dereference it without a check, so it must be
        /// assigned before they are used.
        /// </summary>
        ReportInstance _reportInstance;

        /// <summary>
        /// Where a display starts. The Display entry points replace it with a new Excel, Word or
        /// PowerPoint placement before calling Display, LoadFromXML restores it and may swap it for
        /// the first block's placement, and BuildDisplaySettings writes it out only when it is not
        /// null.
        /// </summary>
        PresentationInformation _startLocation;

        /// <summary>
        /// Copied from the location returned by the application assistant after a non-XML display,
        /// and exposed to other code through HasData.
        /// </summary>
        bool _hasData;

        /// <summary>
        /// Set to true by the three XML entry points and never set back to false in this class, so
        /// it selects the XML rendering branch in Display for this object from then on.
        /// </summary>
        bool _usingXMLAPI;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor: constructs an empty report location
        /// </summary>
        public ReportLocation()
        {
            // Each new location gets a fresh identifier; LoadFromXML later replaces it through
            // SetGuid when a persisted identifier is read.
            _guid = System.Guid.NewGuid();
            _hasData = false;
            // The page collection is created here so that ParsePersistenceXMLPreVersion6,
            // MergePages and GetRefreshRetrievalLists can add to it or search it without a null
            // check.
            _pages = new Pages();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Cancel a report while it is executing. 
        /// </summary>
        public void CancelReport()
        {
            // Cancellation is delegated to the kernel with the shared report instance, so a
            // location without an instance passes null through to that call.
            Kernel.CancelReport(ReportInstance);
        }

        /// <summary>
        /// Retrieve the visualizations of a report instance
        /// </summary>
        /// <param name="selectedVisualization">
        /// The on demand visualization to retrieve
        /// </param>
        /// <returns>True of the visualization was retrieved</returns>
        public bool RetrieveVisualizationResults(string selectedVisualization)
        {
            // A null or empty argument leaves the previously selected visualization in place, so
            // the retrieval below then asks for whatever was selected before.
            if (selectedVisualization != null && selectedVisualization.Length > 0)
            {
                ReportInstance.SelectedVisualization = selectedVisualization;
            }
            return ReportInstance.RetrieveVisualizationResults();
        }

        /// <summary>
        /// Execute a report without displaying and save the report results in memory
        /// </summary>
        /// <param name="status">The status of the operation after execution completes</param>
        public override void GetReportResults(out EnumMOIErrorStatus status)
        {
            // Preset so that the status carries an execution error until the switch at the end
            // replaces it; every branch of that switch assigns a value.
            status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            // Display settings are created lazily from the instance's own presentation when no
            // display has configured them yet.
            if (_displaySettings == null)
            {
                _displaySettings = new DisplaySettings(_reportInstance.PresentAs);
            }
            // A quick CSV grid needs the CSV data representation, so both the representation and
            // the presentation of the instance are forced before execution starts.
            if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CSV_GRID)
            {
                _reportInstance.DataRepresentation = EnumMOIExecutionType.MOICsv;
                _reportInstance.PresentAs = EnumPresentAs.PRESENTAS_CSV_GRID;
            }
            // The status is set to EXECUTING before GetResults; if execution returns without
            // moving it on, the switch below maps that leftover state to MOIErrorExecutingReport.
            _reportInstance.Status = EnumProcessStatus.EXECUTING;
            _reportInstance.SetExportSettings(_displaySettings);
            _reportInstance.GetResults();
            // CSV and PDF results need one more step after a successful execution: they are
            // fetched through a results window from WebServicesHelper. If that retrieval fails the
            // status becomes ERROR_DURING_DISPLAY, which the switch maps to MOIError through its
            // default case.
            if (_reportInstance.DataRepresentation == EnumMOIExecutionType.MOICsv || _reportInstance.PresentAs == EnumPresentAs.PRESENTAS_PDF)
            {
                if (_reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    MWSResultsWindow rw = WebServicesHelper.CreateMWSResultsWindow(0, 0, -1, -1, true);
                    MWSExecuteInfo exeinfo = null;
                    bool ret = Kernel.RetrieveResults(_reportInstance, rw, ref exeinfo);
                    if (!ret)
                    {
                        _reportInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    }
                }
            }
            // Translates the process status into the public error status. For example
            // CANCEL_DURING_EXECUTION becomes MOIExecutionCancelled, while any state the switch
            // does not list, such as ERROR_DURING_DISPLAY, becomes MOIError.
            switch (_reportInstance.Status)
            {
                case EnumProcessStatus.EXECUTION_COMPLETE:
                    {
                        status = EnumMOIErrorStatus.MOISuccess;
                        break;
                    }
                case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
                    {
                        status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
                        break;
                    }
                case EnumProcessStatus.EXECUTING:
                    {
                        status = EnumMOIErrorStatus.MOIErrorExecutingReport;
                        break;
                    }
                case EnumProcessStatus.CANCEL_DURING_EXECUTION:
                    {
                        status = EnumMOIErrorStatus.MOIExecutionCancelled;
                        break;
                    }
                default:
                    {
                        status = EnumMOIErrorStatus.MOIError;
                        break;
                    }
            }
        }

        /// <summary>
        /// Refresh a report by re-executing. This method will also display the result using previous settings. 
        /// </summary>
        /// <param name="showProgress">If true, displays a progress bar during execution</param>
        /// <param name="runAsync">If true, executes the report asynchronously</param>
        /// <param name="changeCurrentLocation">If true, displays the result at the current active location in Office Application. </param>
        /// <param name="status">The status of the operation after it returns</param>
        public void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status)
        {
            // Convenience overload that refreshes with the cache allowed and without prompting
            // again.
            RefreshReport(showProgress, changeCurrentLocation, runAsync, false, false, out status);
        }

        public override void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status)
        {
            // MOIError stands when the assistant's refresh returns false; an exception thrown
            // anywhere in the block becomes MOIErrorExecutingReport instead.
            status = EnumMOIErrorStatus.MOIError;
            try
            {
                // Without an application assistant there is nothing to refresh through, so the
                // call ends with MOIApplicationNotInitialized before any collection is built.
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                    return;
                }
                // The refresh works on a collection of reporting elements, so this single location
                // is wrapped in a one-item collection and handed to the assistant together with
                // the caller's options.
                ReportingElements elements = new ReportingElements();
                elements.Add(this, false);
                bool ret = Kernel.ApplicationAssistant.RefreshLocations(elements, showProgress, true, changeCurrentLocation, runAsync, noCache, rePrompt);
                if (ret)
                {
                    status = EnumMOIErrorStatus.MOISuccess;
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
        }

        /// <summary>
        /// Delete a report and remove from persistence if specified. 
        /// </summary>
        /// <param name="deletePersistence">If true, also removes from persistence</param>
        public void DeleteReport(bool deletePersistence)
        {
            // Deleting and clearing both work on a collection, so this location is wrapped in a
            // one-item collection first.
            ReportingElements elements = new ReportingElements();
            elements.Add(this, false);
            // With deletePersistence true the location is deleted through the assistant; with
            // false it is only cleared. Both paths dereference Kernel.ApplicationAssistant without
            // checking it for null.
            if (deletePersistence)
            {                
                Kernel.ApplicationAssistant.DeleteLocations(elements, false);
            }
            else
            {
                Kernel.ApplicationAssistant.ClearLocations(elements, false);                
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The object name of the report
        /// </summary>
        public override string Name
        {
            get
            {
                // Read straight from the report instance, so it throws if no instance has been
                // assigned yet, which is the state after the default constructor.
                return _reportInstance.ReportName;
            }
        }

        /// <summary>
        ///  A query string used to execute the report
        /// </summary>
        public override string QueryString
        {
            get
            {
                // Forwarded from the report instance; this is the same text that
                // BuildQueryStringNode parses as XML when the location is persisted.
                return _reportInstance.QueryString;
            }
        }


        /// <summary>
        /// Total columns in a report
        /// </summary>
        public int TotalColumns
        {
            get
            {
                // Forwarded from the report instance each time, with no local copy kept.
                return _reportInstance.TotalColumns;
            }
        }

        /// <summary>
        /// Total rows in a report
        /// </summary>
        public int TotalRows
        {
            get
            {
                // Forwarded from the report instance each time, with no local copy kept.
                return _reportInstance.TotalRows;
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Persist a report execution
        /// </summary>
        public void PersistReport()
        {
            // Persistence goes through the application assistant, which gets the whole location
            // rather than only its report instance.
            Kernel.ApplicationAssistant.Persist(this);
        }

        /// <summary>
        /// Persist this report location with the given persistence manager
        /// </summary>
        /// <param name="persistMgr">The persistence manager</param>
        /// <returns>true if successful</returns>
        internal override bool PersistTo(PersistenceManager persistMgr)
        {
            // Because this is typed as ReportLocation here, overload resolution picks the
            // manager's Persist overload for that static type.
            return persistMgr.Persist(this);
        }

        /// <summary>
        /// Remove this report location from the given persistence manager
        /// </summary>
        /// <param name="persistMgr">The persistence manager</param>
        /// <returns>true if successful</returns>
        internal override bool RemovePersistenceFrom(PersistenceManager persistMgr)
        {
            // The cast makes overload resolution pick the Delete overload that takes a
            // ReportingElement.
            return persistMgr.Delete((ReportingElement)this);
        }

        /// <summary>
        /// Clear the display of this report location
        /// </summary>
        /// <param name="displayHelper">The display helper of the Office Application</param>
        /// <param name="clearAll">true - clear everything displayed</param>
        /// <returns>true if successful</returns>
        internal override bool ClearDisplay(DisplayEVRELORData displayHelper, bool clearAll)
        {
            // Clearing is delegated to the application-specific display helper, which receives
            // this location and the clearAll flag.
            return displayHelper.Clear(this, clearAll);
        }

        /// <summary>
        /// Re-execute the report and display the refreshed result
        /// </summary>
        /// <param name="noCache">true - do not use the cache during execution</param>
        /// <param name="rePrompt">true - prompt again during execution</param>
        /// <returns>true if the refresh was processed, false on connection error or failure</returns>
        internal override bool Refresh(bool noCache, bool rePrompt)
        {
            bool ret = false;
            try
            {
                // A report loaded from persistence is built with DeepCopy false, so the first
                // refresh must connect, initialize the instance with the stored display settings
                // and then set DeepCopy. Later refreshes skip this block. A failed connection sets
                // CONNECTION_ERROR, updates the displayed status and returns false.
                if (!ReportInstance.Report.DeepCopy)
                {
                    if (!ReportInstance.Report.EstablishConnection(ReportInstance.ExecuteStatusDialog))
                    {
                        _objectInstance.Status = EnumProcessStatus.CONNECTION_ERROR;
                        _objectInstance.UpdateDisplayStatus();
                        return false;
                    }
                    // Uses _displaySettings without a null check; locations restored by
                    // LoadFromXML or the older parser always have settings by this point.
                    _objectInstance.Initialize(_displaySettings.PresentAs, _displaySettings.ChartAsImage, _displaySettings.ChartImageType);
                    ReportInstance.Report.DeepCopy = true;
                }
                // Whether the result is requested flattened depends on both the presentation and
                // the quick-grid flattening option of the current display settings.
                bool flatten = OfficeAdapters.ApplicationAssistant.PresentFlattenResult(_displaySettings.PresentAs, _displaySettings.FlattenQuickGrid);
                // The parameters are positional, so their order has to match what
                // ExecuteAndGetResults reads: a constant false, the flatten flag, noCache,
                // rePrompt and a constant true.
                ThreadParameters parameters = new ThreadParameters();
                parameters.Parameters.Add(false);
                parameters.Parameters.Add(flatten);
                parameters.Parameters.Add(noCache);
                parameters.Parameters.Add(rePrompt);
                parameters.Parameters.Add(true);
                _objectInstance.ExecuteAndGetResults(parameters);
                // Only a completed execution moves on to display; the status passes through
                // DISPLAYING while DisplayRefreshed draws the result.
                if (_objectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    _objectInstance.Status = EnumProcessStatus.DISPLAYING;
                    _objectInstance.UpdateDisplayStartTime(DateTime.Now);
                    _objectInstance.SetExportSettings(_displaySettings);
                    ret = Kernel.ApplicationAssistant.DisplayRefreshed(this);
                    // A successful display ends as DISPLAY_COMPLETE. A failed display becomes
                    // ERROR_DURING_DISPLAY unless the display was cancelled, in which case
                    // CANCEL_DURING_DISPLAY is kept.
                    if (ret)
                    {
                        _objectInstance.Status = EnumProcessStatus.DISPLAY_COMPLETE;
                    }
                    else if (_objectInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    {
                        _objectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    }
                    // The end time is recorded and the message ID released whether or not the
                    // display succeeded.
                    _objectInstance.UpdateDisplayEndTime(DateTime.Now);
                    _objectInstance.ReleaseMessageID();
                }
                else if (_objectInstance.Status == EnumProcessStatus.ERROR_DURING_EXECUTION)
                {
                    _objectInstance.ReleaseMessageID();
                }
                // True means only that the refresh ran without an exception; execution and display
                // failures are reported through _objectInstance.Status, not through this return
                // value.
                return true;
            }
            catch (Exception e)
            {
                // Exceptions are logged under this location's Guid and reported to the caller as
                // false.
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ReportLocation.Refresh", Guid, e.Message);
                return false;
            }
        }

        /// <summary>
        /// The start location of this report execution
        /// </summary>
        internal PresentationInformation StartLocation
        {
            get
            {
                // Null until a display entry point or a persistence load assigns it.
                return _startLocation;
            }
            set
            {
                _startLocation = value;
            }
        }

        /// <summary>
        /// true if this report has data
        /// </summary>
        internal bool HasData
        {
            get
            {
                // Set by Display from the location the application assistant returns after
                // drawing.
                return _hasData;
            }
            set
            {
                _hasData = value;
            }
        }

        /// <summary>
        /// The location of the last page displayed for this report
        /// </summary>
        internal PresentationInformation LastPageLocation
        {
            get
            {
                // Set by Display from the location the application assistant returns after
                // drawing.
                return _lastPageLocation;
            }
            set
            {
                _lastPageLocation = value;
            }
        }

        /// <summary>
        ///  The underlying report instance
        /// </summary>
        internal ReportInstance ReportInstance
        {
            get
            {
                return _reportInstance;
            }
            set
            {
                // Both fields must change together: code in this class that reaches the instance
                // through _objectInstance, such as Refresh and BuildReportInfoNode, relies on it
                // being the same object as _reportInstance.
                _reportInstance = value;
                _objectInstance = value;
            }
        }

        /// <summary>
        /// The XML from the result of a report executed
        /// </summary>
        public string ResultXML
        {
            get
            {
                // The file is read through Utils on every access, so the text reflects the current
                // contents of the result file rather than a cached copy.
                return Utils.ReadXMLResult(_reportInstance.ResultXMLFile);
            }
        }

        /// <summary>
        /// The path to the XML result of the report, if executed with results saved to file 
        /// </summary>
        public string ResultXMLPath
        {
            get
            {
                // For XML passed to the XML display entry points, this is the temporary file
                // written by InitializeForXML.
                return _reportInstance.ResultXMLFile;
            }
        }

        /// <summary>
        /// The HTML path result of a file, used in display
        /// </summary>
        public string ResultHTML
        {
            get
            {
                return _reportInstance.ResultHTML;
            }
        }

        /// <summary>
        /// The CSV string of a result, if requested in execution
        /// </summary>
        public string ResultCSV
        {
            get
            {
                // The instance's ResultCSV holds a file path, as ResultCSVPath shows, and this
                // getter returns the contents read from that file.
                return Utils.ReadCSVResult(_reportInstance.ResultCSV);
            }
        }

        /// <summary>
        /// The path to the CSV result of a report, if execution with results saved to file
        /// </summary>
        public string ResultCSVPath
        {
            get
            {
                return _reportInstance.ResultCSV;
            }
        }

        /// <summary>
        /// The GUID assigned by Mozart to this location for caching purposes
        /// </summary>
        public string ReportLocationID
        {
            get
            {
                // The same Guid that Refresh and Display use when they write log entries for this
                // location.
                return Guid;
            }
        }

        /// <summary>
        /// The EVRELOR object ID of the object
        /// </summary>
        public override string ObjectID
        {
            get
            {
                // Read from the report object behind the instance, so both the instance and its
                // Report must be set.
                return _reportInstance.Report.ReportID;
            }
        }

        #endregion

        #region Visualization Methods

        /// <summary>
        /// Indicates if the last display for this report was a grid or not
        /// </summary>
        /// <returns>true - last display was a grid, false otherwise</returns>
        internal bool IsGrid()
        {
            // No display settings means no display has happened yet, so the location is not
            // treated as a grid.
            if (_displaySettings != null)
            {
                // Five presentations count as grids. Combined grid-and-chart presentations are
                // left to IsChart, and PRESENTAS_CSV_GRID and PRESENTAS_PIVOTTABLE return false
                // here.
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID ||
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_IMPLICIT ||  
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT || 
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED || 
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE)
                {
                    return true;
                }
            }
            return false;
        }

        internal override bool IsChart()
        {
            // No display settings means the location is not treated as a chart.
            if (_displaySettings != null)
            {
                // PRESENTAS_PIVOTCHART on its own is not in this list, which is why
                // ParsePersistenceXMLExcel tests it separately next to IsChart.
                if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT ||  
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT ||   
                    _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Prompting Methods

        /// <summary>
        /// Answer prompts of a report that is waiting for answers. 
        /// </summary>
        /// <param name="prompts">On entry, the prompts that should be answered
        ///                         On return, the prompts that needs to be answered.  
        /// </param>
        /// <param name="status">Status of the operation after return</param>
        public override void AnswerPrompt(ref Prompts prompts, out EnumMOIErrorStatus status)
        {
            // MOIError stands if an exception is thrown; otherwise the switch below replaces it.
            status = EnumMOIErrorStatus.MOIError;
            try
            {                
                // The answer XML is regenerated from the prompt handler's current state before it
                // is submitted, so answers set on the handler since the last call are included.
                // The incoming prompts value is not read.
                _reportInstance.PromptHandler.GenerateAnswerString();
                _reportInstance.AnswerPrompt(_reportInstance.PromptHandler.AnswerXML);
                // Unlike GetReportResults, an instance still executing here maps to
                // MOIReportStillExecuting rather than to an execution error; every unlisted state
                // maps to MOIError.
                switch (_reportInstance.Status)
                {
                    case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
                    {
                        status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
                        break;
                    }
                    case EnumProcessStatus.EXECUTION_COMPLETE:
                    {
                        status = EnumMOIErrorStatus.MOISuccess;
                        break;
                    }
                    case EnumProcessStatus.EXECUTING:
                    {
                        status = EnumMOIErrorStatus.MOIReportStillExecuting;
                        break;
                    }
                    default:
                    {
                        status = EnumMOIErrorStatus.MOIError;
                        break;
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIError;
            }
            // Runs after the try block whatever its outcome, so the caller always receives the
            // instance's current prompts, including those still waiting for answers.
            prompts = _reportInstance.Prompts;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Shared display routing for all Office Applications
        /// </summary>
        /// <param name="displayHelper">An object that contains specific interactions to the Office Application being used for display</param>
        /// <param name="displayType">The display type requested for the display</param>
        /// <param name="newSheet">true - if a new sheet, document, or slide should be used, false otherwise</param>
        /// <param name="keepDataWithChart">true - if any data needed for the chart should be kept, false otherwise</param>
        /// <param name="applyFormats">true - if EVRELOR formats should be applied to the data after display, false otherwise</param>
        /// <returns></returns>
        internal EnumMOIErrorStatus Display(DisplayEVRELORData displayHelper, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, bool applyFormats)
        {
            // ret follows the XML rendering steps, and status starts as success and is lowered
            // when a step fails.
            bool ret = true;
            EnumMOIErrorStatus status = EnumMOIErrorStatus.MOISuccess;
            // Benchmarking Start Code

            XmlProcessing.EventMarker display_event = new XmlProcessing.EventMarker("Display Time");
            // The timer starts before the try block and is stopped in the finally block, so the
            // total display time is logged on early returns and on exceptions too.
            display_event.StartNow();
            // Reads the instance's Guid and name, so an instance must be assigned before Display
            // runs.
            Logger.WriteLogEntry("Display", "Profile", "BelraBex.ReportLocation.Display", this.ReportInstance.Guid, "Start display for report '" + this.ReportInstance.ReportName + "'");            
            try
            {
                // The application's document is made active before any settings are chosen or
                // anything is drawn.
                Kernel.ApplicationAssistant.OfficeUIInterface.SetActiveApplicationDocument();

                // Each listed case replaces _displaySettings with a new object, so settings held
                // by the previous object are not carried over. A display type with no case keeps
                // the current settings, and if those are null the access after the switch throws
                // and the catch returns MOIDisplayError.
                switch (displayType)
                {
                    case EnumMOIDisplayType.MOIDisplayGrid:
                        {
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_GRID);
                            break;
                        }

                    case EnumMOIDisplayType.MOIDisplayGridFlattened:
                        {
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_FLATTENED);
                            break;
                        }
                    case EnumMOIDisplayType.MOIDisplayPivotTable:
                        {
                            // Pivot tables, pivot charts and quick grids are built from CSV data,
                            // so the instance is switched to the CSV representation before the
                            // settings are replaced.
                            _objectInstance.DataRepresentation = EnumMOIExecutionType.MOICsv;
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_PIVOTTABLE);
                            break;
                        }
                    // All eight chart kinds end up as the same PRESENTAS_CHART settings; the
                    // specific kind is not stored in the display settings here.
                    case EnumMOIDisplayType.MOIDisplayChartColumn:
                    case EnumMOIDisplayType.MOIDisplayChartBar:
                    case EnumMOIDisplayType.MOIDisplayChartLine:
                    case EnumMOIDisplayType.MOIDisplayChartPie:
                    case EnumMOIDisplayType.MOIDisplayChartColumn3D:
                    case EnumMOIDisplayType.MOIDisplayChartBar3D:
                    case EnumMOIDisplayType.MOIDisplayChartLine3D:
                    case EnumMOIDisplayType.MOIDisplayChartPie3D:
                        {
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_CHART);
                            break;
                        }
                    case EnumMOIDisplayType.MOIDisplayPivotChartColumn:
                    case EnumMOIDisplayType.MOIDisplayPivotChartBar:
                    case EnumMOIDisplayType.MOIDisplayPivotChartLine:
                    case EnumMOIDisplayType.MOIDisplayPivotChartPie:
                    case EnumMOIDisplayType.MOIDisplayPivotChartColumn3D:
                    case EnumMOIDisplayType.MOIDisplayPivotChartBar3D:
                    case EnumMOIDisplayType.MOIDisplayPivotChartLine3D:
                    case EnumMOIDisplayType.MOIDisplayPivotChartPie3D:
                        {
                            _objectInstance.DataRepresentation = EnumMOIExecutionType.MOICsv;
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_PIVOTCHART);
                            break;
                        }
                    case EnumMOIDisplayType.MOIDisplayOutline:
                        {
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_OUTLINE_MODE);
                            break;
                        }
                    case EnumMOIDisplayType.MOIDisplayQuickGrid:
                        {
                            _objectInstance.DataRepresentation = EnumMOIExecutionType.MOICsv;
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_CSV_GRID);
                            break;
                        }
                    case EnumMOIDisplayType.MOIDisplayCustomFlash:
                        {
                            // Custom flash display needs the flash data representation on the
                            // instance.
                            _objectInstance.DataRepresentation = EnumMOIExecutionType.MOIFlash;
                            _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_CUSTOM_FLASH);
                            break;
                        }
                    case EnumMOIDisplayType.MOIDisplayDefault:
                        {
                            // A graph or grid-and-graph report, or any report whose GraphType is
                            // not MWSNone, gets a chart default. For example a grid report with
                            // GraphType MWSNone becomes PRESENTAS_GRID_IMPLICIT, while the same
                            // report with a non-None GraphType becomes PRESENTAS_CHART_IMPLICIT.
                            if (ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportGraph
                                || ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportGridAndGraph
                                || ReportInstance.GraphType != EnumMWSDefaultVisualization.MWSNone)
                            {
                                // Only the grid-and-graph subtype gets both the grid and the
                                // chart; every other chart case gets the chart alone.
                                if (ReportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportGridAndGraph)
                                {
                                    _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT);
                                }
                                else
                                {
                                    _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_CHART_IMPLICIT);
                                }
                            }
                            else
                            {
                                _displaySettings = new DisplaySettings(EnumPresentAs.PRESENTAS_GRID_IMPLICIT);
                            }
                            break;
                        }
                }
                // A plain chart rendered as an image keeps whatever format flag its fresh settings
                // were created with; every other presentation takes the caller's applyFormats
                // value.
                if (!(_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART && _displaySettings.ChartAsImage == true))
                {
                    _displaySettings.ApplyEVRELORFormats = applyFormats;
                }
                // Rendering from the result XML file: a grid renderer is built from the instance
                // and settings, attached to this location and to the start location, then filled
                // from the file.
                if (_usingXMLAPI)
                {
                    RenderReportXMLToExcelGrid gridForDisplay = null;                    
                    // When Utils.OfficeAppVersion is 9, the display is refused with
                    // MOIDisplayError after a log entry, and no renderer is built.
                    bool excel2000used = (Utils.OfficeAppVersion == 9) ? true : false;                    
                    bool outlineMode = ( _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_OUTLINE_MODE ||  _displaySettings.OutlineMode) ? true : false;
                    if (excel2000used == true)
                    {
                        Logger.WriteLogEntry("Display", "Error", "BelraBex.ReportLocation.Display", _reportInstance.Guid, "Excel 2000 is no longer supported");
                        return EnumMOIErrorStatus.MOIDisplayError;
                    }
                    else
                    {                        
                        gridForDisplay = new RenderReportXMLToExcelGrid(_reportInstance, _displaySettings);                        
                    }
                    gridForDisplay.ReportLoc = this;
                    // The checks compare exact runtime types, so a subclass of a presentation type
                    // would match none of them. _startLocation must be set here, or GetType throws
                    // and the catch reports a display error.
                    if (_startLocation.GetType() == typeof(PresentationExcel))
                    {
                        PresentationExcel location = (PresentationExcel)_startLocation;
                        SetDisplay_Excel.SetGridForDisplay(gridForDisplay, this, location, 1);
                    }
                    if (_startLocation.GetType() == typeof(OfficeAdapters.AdapterDisplay.PresentationWord))
                    {
                        PresentationWord location = (PresentationWord)_startLocation;
                        SetDisplay_Word.SetGridForDisplay(gridForDisplay, this, location, 1);
                    }
                    if (_startLocation.GetType() == typeof(OfficeAdapters.AdapterDisplay.PresentationPowerPoint))
                    {
                        PresentationPowerPoint location = (PresentationPowerPoint)_startLocation;
                        SetDisplay_PowerPoint.SetGridForDisplay(gridForDisplay, this, location, 1);
                    }
                    // The helper is initialized and then prepares the grid; the renderer is passed
                    // by reference, so PrepareForExcelGrid may replace it before the file is
                    // added.
                    displayHelper.Initialize();
                    displayHelper.PrepareForExcelGrid(ref gridForDisplay);                    
                    // Each step runs only if the previous one succeeded: add the result file,
                    // complete rendering, then draw at the start location. Failure at any step
                    // yields MOIDisplayError.
                    ret = gridForDisplay.AddReportXMLFile(_reportInstance.ResultXMLFile, false, true);
                    if (ret == true)
                    {
                        ret = gridForDisplay.CompleteRendering();
                    }
                    if (ret == true)
                    {                        
                        if (!displayHelper.Display_IDR(gridForDisplay, _displaySettings, string.Empty, _startLocation))
                        {
                            status = EnumMOIErrorStatus.MOIDisplayError;
                        }
                    }
                    else
                    {                        
                        status = EnumMOIErrorStatus.MOIDisplayError;
                    }
                }
                else
                {
                    // Only the flattened result flag is carried over into SetResultFlags, which computes
                    // the flags for the presentation being displayed, not the one executed with.
                    _objectInstance.PresentAs = _displaySettings.PresentAs;
                    // Of the current result flags only the flattened flag is passed on, tested by
                    // masking: the flag counts only when ResultFlags ANDed with MWSReturnFlattened
                    // equals that flag.
                    _objectInstance.SetResultFlags((_objectInstance.ResultFlags & EnumMWSResultFlags.MWSReturnFlattened) == EnumMWSResultFlags.MWSReturnFlattened);
                    // The application assistant draws the report and returns the location it
                    // produced, or null when it fails.
                    ReportLocation displayedReport = Kernel.ApplicationAssistant.DisplayReport(ReportInstance, StartLocation, _displaySettings, false, false);                    
                    if (displayedReport == null)
                    {
                        status = EnumMOIErrorStatus.MOIDisplayError;
                    }
                    else
                    {
                        // The pages, display status, last page, update time and data flag of the
                        // drawn location are copied into this one, so later persistence and
                        // refreshes see what was actually displayed.
                        _pages = displayedReport.DisplayedPages;
                        _displayStatus = displayedReport.DisplayStatus;
                        _lastPageLocation = displayedReport.LastPageLocation;
                        _lastUpdateTime = displayedReport.LastUpdateTime;
                        _hasData = displayedReport.HasData;
                        status = EnumMOIErrorStatus.MOISuccess;
                    }
                }
                return status;
            }
            catch
            {
                // Any exception during display, including a cast or null dereference above,
                // becomes MOIDisplayError; the finally block still logs the timing.
                status = EnumMOIErrorStatus.MOIDisplayError;
                return status;
            }
            finally
            {
                display_event.StopNow();
                Logger.WriteLogEntry("Display", "Profile", "BelraBex.ReportLocation.Display", this.ReportInstance.Guid, "Total display time for report '" + this.ReportInstance.ReportName + "': " + display_event.ToString());                
                // Benchmarking End Code
            }
        }
        #endregion

        #region Public Display Routines  

        /// <summary>
        /// Invoke the default display behavior for this object
        /// </summary>
        /// <param name="status"></param>
        public override void DisplayDefaultInExcel(out EnumMOIErrorStatus status)
        {
            // MOIDisplayError is the preset result; the checks below return earlier with more
            // specific statuses.
            status = EnumMOIErrorStatus.MOIDisplayError;
            if (Kernel.ApplicationAssistant == null)
            {
                status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                return;
            }                
            Microsoft.Office.Interop.Excel.Application excel;

            // The exact assistant type must be AssistExcel; a different assistant gets
            // MOIWrongApplication.
            if (Kernel.ApplicationAssistant.GetType() != typeof(AssistExcel))
            {
                status = EnumMOIErrorStatus.MOIWrongApplication;
                return;
            }
            excel = (Microsoft.Office.Interop.Excel.Application)Kernel.ApplicationAssistant.Application;

            // The active document is set before DeterminePresentation asks for a location.
            Kernel.ApplicationAssistant.OfficeUIInterface.SetActiveApplicationDocument();
                
            PresentationInformation location;
            // The assistant chooses the Excel location for this instance, and its sheet and cell
            // feed the general Excel display with configuration defaults: the default display type
            // and a new sheet.
            Kernel.ApplicationAssistant.DeterminePresentation(_reportInstance, null, out location);
            PresentationExcel loc = (PresentationExcel)location;
            DisplayReportInExcel(loc.DisplaySheetName, loc.DisplayCellName, ConfigOptions.ChangeOfficeLocationOnExecute, Kernel.ConfigOptions.FormatResults,   
                            EnumMOIDisplayType.MOIDisplayDefault, true, ConfigOptions.OfficeChartKeepSource, out status);                            
        }

        /// <summary>
        /// Display a report in Excel
        /// </summary>
        /// <param name="sheetName">The sheet to use for the result</param>        
        /// <param name="cellName">The cell to use for the result</param>        
        /// <param name="changeCurrentLocation">If true, the current selection in Excel will change to the displayed result</param>
        /// <param name="formatData">If true, uses CallaVia formats after display</param>
        /// <param name="displayType">Display Type</param>
        /// <param name="newSheet">If true, uses a new Excel sheet for the result</param>
        /// <param name="keepDataWithChart">If ture, data with the chart is kept in the new Excel sheet</param>
        /// <param name="status">The status of the operation when completed</param>
        public void DisplayReportInExcel(string sheetName, string cellName, bool changeCurrentLocation, bool formatData, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, out EnumMOIErrorStatus status)
        {
            // The prompt check comes first and reads _reportInstance outside the try block; a
            // report waiting for prompt answers is not displayed.
            status = EnumMOIErrorStatus.MOIDisplayError;
            if (_reportInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {                
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                    return;
                }
                // The check uses the exact type, so only an AssistExcel assistant passes.
                if (Kernel.ApplicationAssistant.GetType() != typeof(AssistExcel))
                {
                    status = EnumMOIErrorStatus.MOIWrongApplication;
                    return;
                }

                AssistExcel assist = (AssistExcel)Kernel.ApplicationAssistant;
                Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Kernel.ApplicationAssistant.Application;

                PresentationExcel loc = new PresentationExcel();
                // The sheet name goes through Utils.ValidExcelSheetName before use, while the cell
                // name is stored as given.
                loc.DisplaySheetName = Utils.ValidExcelSheetName(sheetName);                
                loc.DisplayCellName = cellName;
                // The start location must be set before Display, whose XML branch reads it to
                // choose the Excel grid setup.
                StartLocation = loc;


                DisplayExcel displayHelper = (DisplayExcel)Kernel.ApplicationAssistant.DisplayHelper;
                // formatData goes both to the helper and to Display's applyFormats argument.
                displayHelper.ApplyFormats = formatData;
                // The selection-change option is stored on the shared assistant and is not
                // restored after the call, so it remains for later operations.
                Kernel.ApplicationAssistant.ChangeActiveSelection = changeCurrentLocation;
                status = Display(displayHelper, displayType, newSheet, keepDataWithChart, formatData);
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// Display the result in XML format for this report in Excel
        /// </summary>
        /// <param name="xmlResult">The XML string that contains information</param>        
        /// <param name="sheetName">The sheet to use for the result</param>
        /// <param name="cellName">The cell to use for the result</param>        
        /// <param name="changeCurrentLocation">If true, the current selection in Excel will change to the displayed result</param>
        /// <param name="formatData">If true, uses CallaVia formats after display</param>
        /// <param name="displayType">Display Type</param>
        /// <param name="newSheet">If true, uses a new Excel sheet for the result</param>
        /// <param name="keepDataWithChart">If true, data with the chart is kept in the new Excel sheet</param>      
        public void DisplayReportXMLInExcel(string xmlResult, string sheetName, string cellName, bool changeCurrentLocation, bool formatData, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // The flag is set before the XML is parsed and stays set even if initialization fails,
            // so later displays of this object use the XML branch.
            _usingXMLAPI = true;
            try
            {
                // InitializeForXML replaces the report instance with one built from the XML, so
                // the prompt check in DisplayReportInExcel sees the new instance. Its failure
                // status, such as MOIErrorProcessingXML, is returned unchanged.
                status = InitializeForXML(xmlResult);
                if (status == EnumMOIErrorStatus.MOISuccess)
                {
                    // InitializeForXML has already returned MOIApplicationNotInitialized when
                    // there is no assistant, so the assistant is not null here; only its type is
                    // checked.
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistExcel))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                        return;
                    }
                    DisplayReportInExcel(sheetName, cellName, changeCurrentLocation, formatData, displayType, newSheet, keepDataWithChart, out status);
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }


        /// <summary>
        /// Generate the default result in a report for PowerPoint
        /// </summary>
        /// <param name="status">Status of the operation</param>
        public void DisplayDefaultInPowerPoint(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // Placement, formatting and data-keeping come from configuration, with the default
            // display type.
            DisplayReportInPowerPoint(Kernel.ConfigOptions.PowerPointPlacementResult, Kernel.ConfigOptions.FormatResults,  
                                        EnumMOIDisplayType.MOIDisplayDefault,
                                        ConfigOptions.OfficeChartKeepSource,   
                                        out status);
        }

        /// <summary>
        /// Display a report in PowerPoint
        /// </summary>
        /// <param name="placementOption">The option on how to paste the result</param>
        /// <param name="formatData">If true, uses CallaVia formats after display</param>
        /// <param name="displayType">Display Type</param>
        /// <param name="keepDataWithChart">If true, data with the chart is kept in the new Excel sheet</param>     
        /// <param name="status">The status of the operation after completion</param>
        public void DisplayReportInPowerPoint(EnumResultPlacement placementOption, bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // A report waiting for prompt answers is refused before any application check.
            if (_reportInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                    return;
                }
                // Only an assistant of exactly type AssistPowerPoint passes.
                if (Kernel.ApplicationAssistant.GetType() != typeof(AssistPowerPoint))
                {
                    status = EnumMOIErrorStatus.MOIWrongApplication;
                    return;
                }
                
                AssistPowerPoint assist = (AssistPowerPoint)Kernel.ApplicationAssistant;
                Microsoft.Office.Interop.PowerPoint.Application powerpoint = (Microsoft.Office.Interop.PowerPoint.Application)Kernel.ApplicationAssistant.Application;

                // Only the placement option is set on the new PowerPoint location before it
                // becomes the start location.
                PresentationPowerPoint loc = new PresentationPowerPoint();
                loc.PresentationOption = placementOption;
                StartLocation = loc;

                DisplayPowerPoint displayHelper = (DisplayPowerPoint)Kernel.ApplicationAssistant.DisplayHelper;
                displayHelper.ApplyFormats = formatData;
                // The helper is initialized here; on the XML branch Display calls Initialize on it
                // again.
                displayHelper.Initialize();
                // PowerPoint always passes true for newSheet.
                status = Display(displayHelper, displayType, true, keepDataWithChart, formatData);
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }
                
        /// <summary>
        /// Display the result in XML format for this report in PowerPoint
        /// </summary>
        /// <param name="xmlResult">The XML string that contains information</param>        
        /// <param name="placementOption">The option on how to paste the result</param>
        /// <param name="formatData">If true, uses CallaVia formats after display</param>
        /// <param name="displayType">Display Type</param>
        /// <param name="keepDataWithChart">If true, data with the chart is kept in the new Excel sheet</param>
        public void DisplayReportXMLInPowerPoint(string xmlResult, EnumResultPlacement placementOption, bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // As with Excel, the flag stays set whatever the outcome of the XML initialization.
            _usingXMLAPI = true;
            try
            {
                status = InitializeForXML(xmlResult);
                if (status == EnumMOIErrorStatus.MOISuccess)
                {
                    // The assistant was checked for null inside InitializeForXML; here only its
                    // exact type must be AssistPowerPoint.
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistPowerPoint))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                        return;
                    }
                    DisplayReportInPowerPoint(placementOption, formatData, displayType, keepDataWithChart, out status);
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// Generate the default result in a report for Word
        /// </summary>
        /// <param name="status">Status of the operation</param>
        public void DisplayDefaultInWord(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // Formatting and data-keeping come from configuration, with the default display type.
            DisplayReportInWord(Kernel.ConfigOptions.FormatResults,  EnumMOIDisplayType.MOIDisplayDefault, ConfigOptions.OfficeChartKeepSource, out status);
        }

        /// <summary>
        /// Display a report in Word
        /// </summary>
        /// <param name="formatData">If true, uses CallaVia formats after display</param>
        /// <param name="displayType">Display Type</param>
        /// <param name="keepDataWithChart">If true, data with the chart is kept in the new Excel sheet</param>
        /// <param name="status">The status of the operation after completion</param>
        public void DisplayReportInWord(bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // A report waiting for prompt answers is refused before any application check.
            if (_reportInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                    return;
                }
                // Only an assistant of exactly type AssistWord passes.
                if (Kernel.ApplicationAssistant.GetType() != typeof(AssistWord))
                {
                    status = EnumMOIErrorStatus.MOIWrongApplication;
                    return;
                }

                AssistWord assist = (AssistWord)Kernel.ApplicationAssistant;
                Microsoft.Office.Interop.Word.Application word = (Microsoft.Office.Interop.Word.Application)Kernel.ApplicationAssistant.Application;

                // The Word start location is created with no placement properties set.
                PresentationWord loc = new PresentationWord();
                StartLocation = loc;

                DisplayWord displayHelper = (DisplayWord)Kernel.ApplicationAssistant.DisplayHelper;
                displayHelper.ApplyFormats = formatData;
                // The helper is initialized here and again by Display on the XML branch.
                displayHelper.Initialize();
                status = Display(displayHelper, displayType, true, keepDataWithChart, formatData);
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// Display the result in XML format for this report in Word
        /// </summary>
        /// <param name="xmlResult">The XML string that contains information</param>        
        /// <param name="formatData">If true, uses CallaVia formats after display</param>
        /// <param name="displayType">Display Type</param>
        /// <param name="keepDataWithChart">If true, data with the chart is kept in the new Excel sheet</param>
        public void DisplayReportXMLInWord(string xmlResult, bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            // The flag stays set whatever the outcome of the XML initialization.
            _usingXMLAPI = true;
            try
            {
                status = InitializeForXML(xmlResult);
                if (status == EnumMOIErrorStatus.MOISuccess)
                {
                    // The assistant was checked for null inside InitializeForXML; here only its
                    // exact type must be AssistWord.
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistWord))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                        return;
                    }
                    DisplayReportInWord(formatData, displayType, keepDataWithChart, out status);
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }
        #endregion

        #region Methods for parsing xml input


        /// <summary>
        /// Parses a string of xml and determines what office app this 
        /// assistance object references.
        /// 
        /// **Public for internal purposes only**
        /// </summary>
        /// <param name="persistXML"></param>
        /// <returns></returns>
        internal static string GetPersistenceXMLOfficeApp(string persistXML)
        {
            XmlDocument theXMLDoc = new XmlDocument();            
            try
            {
                // Returns the root element's app attribute, whose values the older parser switches
                // on: "a", "e", "p" and "w". Malformed XML or a missing attribute throws inside
                // the try and yields an empty string.
                theXMLDoc.LoadXml(persistXML);
                XmlAttributeCollection rootElementAttributes = theXMLDoc.DocumentElement.Attributes;
                return rootElementAttributes.GetNamedItem("app").InnerText;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parse the persistence XML for Access
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        private PresentationAccess ParsePersistenceXMLAccess(XmlAttributeCollection attributes)
        {
            // The attributes are not read; an Access location carries no placement values.
            PresentationAccess primaryLocation = new PresentationAccess();
            return primaryLocation;
        }

        /// <summary>
        /// Parse the persistence XML for Excel, with new grid placement
        /// </summary>
        /// <param name="persistenceXMLVersion">Version of the XML, 1-3 are old version</param>
        /// <param name="attributes">XML attributes</param>
        /// <returns></returns>
        private PresentationExcel ParsePersistenceXMLExcel(int persistenceXMLVersion, XmlAttributeCollection attributes)
        {
            PresentationExcel primary = new PresentationExcel();

            // Each attribute here is required: GetNamedItem returns null for a missing one and
            // InnerText then throws, failing the whole parse in ParsePersistenceXMLPreVersion6.
            primary.DisplaySheetName = attributes.GetNamedItem("ews").InnerText;
            primary.DisplayCellName = attributes.GetNamedItem("ece").InnerText;
            primary.ChartName = attributes.GetNamedItem("cn").InnerText;
            // Chart coordinates are stored as text and converted through Utils.ParseStoredDouble.
            primary.ChartTop = Utils.ParseStoredDouble(attributes.GetNamedItem("ect").InnerText);
            primary.ChartLeft = Utils.ParseStoredDouble(attributes.GetNamedItem("ecl").InnerText);
            primary.ChartHeight = Utils.ParseStoredDouble(attributes.GetNamedItem("ech").InnerText);
            primary.ChartWidth = Utils.ParseStoredDouble(attributes.GetNamedItem("ecw").InnerText);
            // The pivot table name exists from version 3, and the data sheet name from version 4.
            if (persistenceXMLVersion >= 3)
            {
                primary.PivotTableName = attributes.GetNamedItem("ptn").InnerText;
            }
            if (persistenceXMLVersion >= 4)
            {
                primary.DataSheetName = attributes.GetNamedItem("eds").InnerText;
            }
            else
            {
                // Before version 4 a chart location stored its data sheet in ews and its chart
                // sheet in ecr, so the two are swapped into the current meaning. For example
                // ews="Sheet1" and ecr="Chart1" give DataSheetName "Sheet1" and DisplaySheetName
                // "Chart1". Grids keep ews as the display sheet. This reads _displaySettings,
                // which the caller sets up first.
                if (IsChart() || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                {
                    string displaySheetName = primary.DisplaySheetName;
                    string representationSheetName = attributes.GetNamedItem("ecr").InnerText;
                    primary.DataSheetName = displaySheetName;
                    primary.DisplaySheetName = representationSheetName;
                }                
            }            
            return primary;
        }


        /// <summary>
        /// Parse the persistence XML for PowerPoint version >=1, with new grid placement
        /// </summary>
        /// <param name="persistenceXMLVersion">Version of the XML, 1-3 are old version</param>
        /// <param name="attributes">XML attributes</param>
        /// <returns></returns>
        private PresentationPowerPoint ParsePersistenceXMLPowerPoint(int persistenceXMLVersion, XmlAttributeCollection attributes)
        {
            PresentationPowerPoint primary = new PresentationPowerPoint();
            primary.PresentationExcel = new PresentationExcel();  // used but not initialized in early versions
            // Shape and slide numbers are parsed with int.Parse, so a non-numeric value throws and
            // fails the whole parse.
            primary.SlideNumber = int.Parse(attributes.GetNamedItem("psn").InnerText);            
            primary.ResultsShapeName = attributes.GetNamedItem("pid").InnerText;
            primary.ResultShapeID = int.Parse(attributes.GetNamedItem("psid").InnerText);
            primary.SecondaryShapeName = attributes.GetNamedItem("pdid").InnerText;
            primary.SecondaryShapeID = int.Parse(attributes.GetNamedItem("psid").InnerText);
            // The paste type exists from version 3 as an integer cast to EnumPasteType; earlier
            // versions are treated as bitmap pastes. This writes into _displaySettings, which must
            // already exist.
            if (persistenceXMLVersion >= 3)
            {
                _displaySettings.PowerPointDisplaySettings.PasteType = (EnumPasteType)int.Parse(attributes.GetNamedItem("ppt").InnerText);
            }
            else
            {
                _displaySettings.PowerPointDisplaySettings.PasteType = EnumPasteType.PASTE_BITMAP;
            }
            // Exact shape positions exist from version 4, and LocationAvailable is set only when
            // they were read.
            if (persistenceXMLVersion >= 4)
            {
                primary.PrimaryTop      = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("pptop").InnerText);
                primary.PrimaryLeft     = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("ppleft").InnerText);
                primary.PrimaryHeight   = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("pph").InnerText);
                primary.PrimaryWidth    = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("ppw").InnerText);
                primary.SecondaryTop    = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("pptopd").InnerText);
                primary.SecondaryLeft   = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("ppleftd").InnerText);
                primary.SecondaryHeight = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("pphd").InnerText);
                primary.SecondaryWidth  = (float)Utils.ParseStoredDouble(attributes.GetNamedItem("ppwd").InnerText);
                primary.LocationAvailable = true;
            }
            if (persistenceXMLVersion == 5)
            {
                // This was erroneously tagged under this version
                primary.PresentationExcel.DisplaySheetName = attributes.GetNamedItem("ews").InnerText;
                // These reads are made only when the version is exactly 5.
                primary.PresentationExcel.DisplayCellName = attributes.GetNamedItem("ece").InnerText;
            }
            return primary;
        }   

          /// <summary>
        /// Parse the persistence XML for Word, with new grid placement
        /// </summary>
        /// <param name="persistenceXMLVersion">Version of the XML, 1-3 are old version</param>
        /// <param name="attributes">XML attributes</param>
        /// <returns></returns>
        private PresentationWord ParsePersistenceXMLWord(int persistenceXMLVersion, XmlAttributeCollection attributes)
        {
            PresentationWord primary = new PresentationWord();
            // Word keeps only a paste type: the integer in wpt from version 3, bitmap before that.
            // The returned location has no other values set.
            if (persistenceXMLVersion >= 3)
            {
                _displaySettings.WordDisplaySettings.PasteType = (EnumPasteType)int.Parse(attributes.GetNamedItem("wpt").InnerText);
            }
            else
            {
                _displaySettings.WordDisplaySettings.PasteType = EnumPasteType.PASTE_BITMAP;
            }
            return primary;
        }


        /// <summary>
        /// Takes a string of XML and parses it to populate the fields in this object
        /// </summary>
        /// <param name="persistenceXML">The XML to parse into this object</param>                            
        internal bool ParsePersistenceXMLPreVersion6(string persistenceXML)
        {
            XmlDocument theXMLDoc = new XmlDocument();
            try
            {
                XmlAttributeCollection rootElementAttributes;

                {
                    Logger.WriteLogEntry("Persistence", "Information", "BelraBex.ReportLocation.ParsePersistenceXMLPreVersion6", persistenceXML);
                }
                // Parses the flat format, in which every value is an attribute of the root
                // element.
                theXMLDoc.LoadXml(persistenceXML);
                rootElementAttributes = theXMLDoc.DocumentElement.Attributes;

                EnumPresentAs aPresentAs;
                // The version is required; a missing or non-numeric ver throws and the method
                // returns false.
                int persistenceXMLVersion = int.Parse(rootElementAttributes.GetNamedItem("ver").InnerText);

                _comparePersistenceOld = true;  // This is required to compare the old prompt answer

                // The report is rebuilt with DeepCopy false, so the first Refresh will connect and
                // initialize it before executing.
                Report report = new Report();
                report.DeepCopy = false;
                report.ReportName = rootElementAttributes.GetNamedItem("name").InnerText;
                report.ReportID = rootElementAttributes.GetNamedItem("id").InnerText;
                report.Project = new Project();
                ProjectSource oldProjSource = new ProjectSource();
                report.Project.ProjectSource = new ConnectedProjectSource(oldProjSource);
                report.Project.ProjectSource.ProjectSourceName = rootElementAttributes.GetNamedItem("ps").InnerText;
                report.Project.ProjectSource.ServerName = rootElementAttributes.GetNamedItem("srv").InnerText;
                report.Project.ProjectName = rootElementAttributes.GetNamedItem("prj").InnerText;
                report.Project.ProjectSource.LoginID = rootElementAttributes.GetNamedItem("li").InnerText;
                // The authentication mode is decoded with FromXMLCode, the reverse of the
                // ToXMLCode call in BuildConnectInfoNode.
                report.Project.ProjectSource.AuthenticationMode = WebServicesHelper.FromXMLCode(rootElementAttributes.GetNamedItem("am").InnerText);

                try
                {
                    // From version 16 the time is stored in a culture-independent form and
                    // converted to local time; older files are parsed with the current culture.
                    // Any parse failure uses the current time. Through LoadFromXML the version is
                    // below 6 here, so the older branch runs.
                    if (persistenceXMLVersion >= 16)
                    {
                        string universalTimeString = rootElementAttributes.GetNamedItem("ut").InnerText;
                        DateTime localTime = DateTime.Parse(universalTimeString, CultureInfo.InvariantCulture);
                        localTime = localTime.ToLocalTime();
                        _lastUpdateTime = localTime.ToString();
                    }
                    else
                    {
                        _lastUpdateTime = DateTime.Parse(rootElementAttributes.GetNamedItem("ut").InnerText).ToString();
                    }
                }
                catch
                {
                    _lastUpdateTime = DateTime.Now.ToString();
                }
                
                // Existing settings are reused and only their presentation is replaced; otherwise
                // new settings are built from the stored presentation.
                aPresentAs = (EnumPresentAs)int.Parse(rootElementAttributes.GetNamedItem("pa").InnerText);
                if (_displaySettings == null)
                {
                    _displaySettings = new DisplaySettings(aPresentAs);
                }
                else
                {
                    _displaySettings.PresentAs = aPresentAs;
                }
                // Only the exact text "0" turns formatting off; any other value turns it on.
                _displaySettings.ApplyEVRELORFormats = (rootElementAttributes.GetNamedItem("fmt").InnerText == "0") ? false : true;

                report.Project.ProjectSource.Password = string.Empty;   // persisting the password is a bad idea 
                if (persistenceXMLVersion >= 3)
                {
                    // Path does not exist in Project Cache XML
                    XmlNode pathAttribute = rootElementAttributes.GetNamedItem("path");
                    if (pathAttribute != null)
                    {
                        report.Path = pathAttribute.InnerText;
                    }
                }
                PresentationInformation primaryLocation = null;
                // An unknown application code returns false, but the settings, update time and
                // comparison flag set above stay changed.
                switch (rootElementAttributes.GetNamedItem("app").InnerText)
                {
                    case "a":
                        {
                            primaryLocation = ParsePersistenceXMLAccess(rootElementAttributes);
                            break;
                        }
                    case "e":
                        {                            
                            primaryLocation = ParsePersistenceXMLExcel(persistenceXMLVersion, rootElementAttributes);
                            break;
                        }
                    case "p":
                        {                            
                            primaryLocation = ParsePersistenceXMLPowerPoint(persistenceXMLVersion, rootElementAttributes);
                            break;
                        }
                    case "w":
                        {                            
                            primaryLocation = ParsePersistenceXMLWord(persistenceXMLVersion, rootElementAttributes);
                            break;
                        }
                    default:
                        {
                            return false;
                        }
                }

                // The stored rows and columns give the area of one block on one page, so a
                // restored location has exactly one page with block number 1 placed at the parsed
                // location.
                DataHelpers.GridSize rDims = new DataHelpers.GridSize();
                rDims.Rows = int.Parse(rootElementAttributes.GetNamedItem("rows").InnerText);
                rDims.Columns = int.Parse(rootElementAttributes.GetNamedItem("cols").InnerText);
                Page primaryPage = new Page();
                primaryPage.TotalRows = int.Parse(rootElementAttributes.GetNamedItem("rows").InnerText);
                primaryPage.TotalColumns = int.Parse(rootElementAttributes.GetNamedItem("cols").InnerText);
                Block primaryBlock = new Block(1, string.Empty);
                primaryBlock.DisplayPlacement = primaryLocation;
                primaryBlock.DisplayPlacement.AreaOfPresentation = rDims;
                primaryPage.DisplayedBlocks.Add(primaryBlock);
                _pages.Add(primaryPage, false);

                // The lock flag exists from version 3; earlier files are unlocked.
                if (persistenceXMLVersion >= 3)
                {
                    _displaySettings.LockPersistence = (rootElementAttributes.GetNamedItem("lck").InnerText == "0") ? false : true;
                }
                else
                {
                    _displaySettings.LockPersistence = false;
                }
                try
                {
                    // The saf attribute is optional: a missing one throws inside this try and the
                    // configured default is used instead.
                    _displaySettings.GridShowForms = (rootElementAttributes.GetNamedItem("saf").InnerText == "0") ? false : true;
                }
                catch
                {
                    _displaySettings.GridShowForms = Kernel.ConfigOptions.ShowAttributeFormHeaders;
                }
                // Column auto-fit exists from version 2; earlier files use the configured default.
                if (persistenceXMLVersion >= 2)
                {
                    _displaySettings.GridAutoFitColumns = (rootElementAttributes.GetNamedItem("afg").InnerText == "0") ? false : true;
                }
                else
                {
                    _displaySettings.GridAutoFitColumns = Kernel.ConfigOptions.AutoFitColumnsGrid;
                }
                // Border and filter flags exist only from version 6, so when called from
                // LoadFromXML, which routes only earlier versions here, both come from
                // configuration.
                if (persistenceXMLVersion >= 6)
                {
                    _displaySettings.ApplyBorder = (rootElementAttributes.GetNamedItem("ab").InnerText == "0") ? false : true;
                }
                else
                {
                    _displaySettings.ApplyBorder = Kernel.ConfigOptions.ApplyBorder;
                }
                if (persistenceXMLVersion >= 6)
                {
                    _displaySettings.AutoFilter = (rootElementAttributes.GetNamedItem("af").InnerText == "0") ? false : true;
                }
                else
                {
                    _displaySettings.AutoFilter = Kernel.ConfigOptions.ApplyBorder;
                }
                // Before version 5 a non-zero ks attribute turns a chart into a grid with chart
                // and a pivot chart into a pivot table with pivot chart. For example
                // CHART_IMPLICIT with ks="1" becomes GRID_CHART. The chart data table is turned
                // off for all these versions.
                if (persistenceXMLVersion < 5)
                {     
                    XmlNode autoKeepSource = rootElementAttributes.GetNamedItem("ks");
                    if (autoKeepSource != null && autoKeepSource.InnerText != "0")
                    {
                        if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
                        {
                            _displaySettings.PresentAs = EnumPresentAs.PRESENTAS_GRID_CHART;
                        }
                        if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART)
                        {
                            _displaySettings.PresentAs = EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART;
                        }
                    }
                    _displaySettings.ChartShowDataTable = false;
                }

                // The instance is created last, through the property so that _objectInstance
                // matches, and the location is marked as having content.
                ReportInstance = new ReportInstance(report);
                State = EnumReportState.STATE_CONTENT_AVAILABLE;
                return true;
            }
            catch
            {
                // Any exception returns false, but changes made before it, such as an added page,
                // stay in place.
                return false;
            }
        }

        /// <summary>
        /// Initializes the report location from the result XML, written to a temporary XML file
        /// that the display reads
        /// </summary>
        /// <param name="xmlResult">The result XML of a report</param>
        /// <returns></returns>
        internal EnumMOIErrorStatus InitializeForXML(string xmlResult)
        {
            EnumMOIErrorStatus status = EnumMOIErrorStatus.MOIDisplayError;
            try
            {
                // GetTempFileName creates a new empty file with a unique name, which the result
                // XML is then written into.
                string xmlFileName = System.IO.Path.GetTempFileName();
                Utils.WriteXMLResult(xmlResult, xmlFileName);
                // The file is written before the assistant check, so it already exists when the
                // method returns MOIApplicationNotInitialized.
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                    return status;
                }
                Report xmlReport = new Report();
                // Only a report that initializes from the file replaces the instance; the file
                // path is then recorded so ResultXML, ResultXMLPath and Display's XML branch read
                // that file. On failure the existing instance is left unchanged.
                if (xmlReport.InitializeFromXMLFile(xmlFileName))
                {
                    this.ReportInstance = new ReportInstance(xmlReport);
                    _reportInstance.ResultXMLFile = xmlFileName;
                    status = EnumMOIErrorStatus.MOISuccess;
                }
                else
                {
                    status = EnumMOIErrorStatus.MOIErrorProcessingXML;
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
            return status;
        }

        #endregion
        #region Methods for persisting
        /// <summary>
        /// Build the sub-node of this object
        /// This method overrides the specific class method for ReportLocation
        /// </summary>
        /// <param name="theDOM">Yhe XML Document</param>
        /// <returns>An XML node with the entire tree of mainNode for persistence</returns>
        protected override XmlNode BuildMainNode(XmlDocument theDOM)
        {
            // Creates the rptloc element under which LoadFromXML later looks for this location's
            // data.
            XmlNode mainNode = theDOM.CreateNode(XmlNodeType.Element, "rptloc", null);
            return mainNode;
        }

        /// <summary>
        /// Build the 'reportinfo' XML node
        /// </summary>
        /// <param name="theDOM">The XML Document</param>
        /// <returns>The reportinfo XML node </returns>
        protected override XmlNode BuildReportInfoNode(XmlDocument theDOM)
        {
            XmlNode reportInfoNode = null;
            try
            {
                reportInfoNode = theDOM.CreateNode(XmlNodeType.Element, "ri", null);
                XmlAttribute reportInfoAttribute = theDOM.CreateAttribute("hasPG");
                // Flags are written as "1" or "0"; LoadFromXML treats anything other than "0" as
                // true.
                reportInfoAttribute.Value = (_hasPageBy) ? "1" : "0";
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("name");
                reportInfoAttribute.Value = ReportInstance.ReportName;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("id");
                reportInfoAttribute.Value = ReportInstance.ReportID;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("path");
                reportInfoAttribute.Value = ReportInstance.Report.Path;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("cf");
                reportInfoAttribute.Value = (ReportInstance.Report.IsCustomFlashEnabled) ? "1" : "0";
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("prompt");
                reportInfoAttribute.Value = (_hasPrompts) ? "1" : "0";
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("ve");
                reportInfoAttribute.Value = (_reportInstance.Report.IsVisualizationEnabled) ? "1" : "0";
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("vm");
                reportInfoAttribute.Value = _reportInstance.Report.VisualizationViewMode.ToString();
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("flashpth");
                reportInfoAttribute.Value = _reportInstance.FlashInformation.FlashControlPath;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("fimagepth");
                reportInfoAttribute.Value = _reportInstance.FlashInformation.FlashImagePath;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("swfn");
                reportInfoAttribute.Value = _reportInstance.FlashInformation.FlashSWFFileName;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                reportInfoAttribute = theDOM.CreateAttribute("fvars");
                reportInfoAttribute.Value = _reportInstance.FlashInformation.FlashVars;
                reportInfoNode.Attributes.Append(reportInfoAttribute);
                // The vis attribute is written only when a visualization is selected. dvis is
                // always written, holding the display name of either the selected visualization or
                // the report's default one.
                if (_reportInstance.SelectedVisualization != null && _reportInstance.SelectedVisualization.Length > 0)
                {
                    reportInfoAttribute = theDOM.CreateAttribute("vis");
                    reportInfoAttribute.Value = _reportInstance.SelectedVisualization;
                    reportInfoNode.Attributes.Append(reportInfoAttribute);

                    // Grid/Graph, grid by, attribute form grid by
                    reportInfoAttribute = theDOM.CreateAttribute("dvis");
                    reportInfoAttribute.Value = _reportInstance.Project.GetVisualizationDisplayName(_reportInstance.SelectedVisualization);
                    reportInfoNode.Attributes.Append(reportInfoAttribute);
                }
                else
                {
                    // Grid/Graph, grid by, attribute form grid by
                    reportInfoAttribute = theDOM.CreateAttribute("dvis");
                    reportInfoAttribute.Value = _reportInstance.Project.GetVisualizationDisplayName(_reportInstance.Report.DefaultVisualization);                    
                    reportInfoNode.Attributes.Append(reportInfoAttribute);
                }
                // Prompt answers are nested only when the report has prompts and a handler exists;
                // _objectInstance is the same object as _reportInstance.
                if (_hasPrompts && _objectInstance.PromptHandler != null)
                {
                    _objectInstance.BuildPromptAnswerNodes(theDOM, reportInfoNode);
                }
            }
            catch (Exception e)
            {
                // A failure anywhere in building the node is logged and null is returned instead
                // of a partial node.
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportLocation.BuildReportInfoNode", e.Message);
                return null;
            }
            return reportInfoNode;
        }

        /// <summary>
        /// Build the child node updateinfo for the XML doc
        /// </summary>
        /// <param name="theDOM">The XML Document</param>
        /// <returns>The XML node linked to the file</returns>
        protected override XmlNode BuildUpdateInfoNode(XmlDocument theDOM)
        {
            try
            {
                XmlNode updateInfoNode = theDOM.CreateNode(XmlNodeType.Element, "lu", null);
                XmlAttribute updateInfoAttribute = theDOM.CreateAttribute("ut");
                // The stored local time text is parsed with the current culture, converted to UTC
                // and written culture-independently, which is the form LoadFromXML reads back and
                // converts to local time from version 16.
                updateInfoAttribute.Value = DateTime.Parse(_lastUpdateTime).ToUniversalTime().ToString(CultureInfo.InvariantCulture);
                updateInfoNode.Attributes.Append(updateInfoAttribute);
                updateInfoAttribute = theDOM.CreateAttribute("si");
                updateInfoAttribute.Value = _reportInstance.Project.SessionID;
                updateInfoNode.Attributes.Append(updateInfoAttribute);
                updateInfoAttribute = theDOM.CreateAttribute("msgID");
                updateInfoAttribute.Value = _reportInstance.MessageID;
                updateInfoNode.Attributes.Append(updateInfoAttribute);
                return updateInfoNode;
            }
            catch (Exception e)
            {
                // Exceptions, such as an update time that cannot be parsed, are logged and yield
                // null.
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportLocation.BuildUpdateInfoNode", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Build an XML element that contains query string for this report
        /// </summary>
        /// <param name="theDOM">The XML Document</param>
        /// <returns>The XML node linked to the file</returns>
        protected override XmlNode BuildQueryStringNode(XmlDocument theDOM)
        {
            try
            {
                // LoadXml replaces the whole content of theDOM with the query string document, and
                // SelectSingleNode("sqls") then returns its top-level sqls element. An empty query
                // string yields null.
                if (_reportInstance.QueryString.Length > 0)
                {
                    theDOM.LoadXml(_reportInstance.QueryString);
                    return theDOM.SelectSingleNode("sqls");
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportLocation.BuildQueryStringNode", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Build the 'connectinfo' node for report instance
        /// </summary>
        /// <param name="theDOM">The XML Document</param>
        /// <returns>the XML 'connectinfo' node</returns>
        protected override XmlNode BuildConnectInfoNode(XmlDocument theDOM)
        {
            try
            {
                XmlNode connectInfoNode = theDOM.CreateNode(XmlNodeType.Element, "ci", null);
                XmlAttribute connectInfoAttribute = theDOM.CreateAttribute("ps");
                connectInfoAttribute.Value = ReportInstance.Project.ProjectSource.ProjectSourceName;
                connectInfoNode.Attributes.Append(connectInfoAttribute);
                connectInfoAttribute = theDOM.CreateAttribute("srv");
                connectInfoAttribute.Value = ReportInstance.Project.ProjectSource.ServerName;
                connectInfoNode.Attributes.Append(connectInfoAttribute);
                connectInfoAttribute = theDOM.CreateAttribute("prj");
                connectInfoAttribute.Value = ReportInstance.Project.ProjectName;
                connectInfoNode.Attributes.Append(connectInfoAttribute);
                connectInfoAttribute = theDOM.CreateAttribute("prjid");
                connectInfoAttribute.Value = ReportInstance.Project.ProjectID;
                connectInfoNode.Attributes.Append(connectInfoAttribute);
                connectInfoAttribute = theDOM.CreateAttribute("li");
                // The login ID is written only when configuration allows it; otherwise the
                // attribute is present but empty.
                if (Kernel.ConfigOptions.PersistLoginID)
                {
                    connectInfoAttribute.Value = _reportInstance.Project.ProjectSource.LoginID;
                }
                else
                {
                    connectInfoAttribute.Value = string.Empty;
                }
                connectInfoNode.Attributes.Append(connectInfoAttribute);
                connectInfoAttribute = theDOM.CreateAttribute("am");
                // Encoded with ToXMLCode so that LoadFromXML can decode it with FromXMLCode.
                connectInfoAttribute.Value = WebServicesHelper.ToXMLCode(_reportInstance.Project.ProjectSource.AuthenticationMode);                
                connectInfoNode.Attributes.Append(connectInfoAttribute);
                
                return connectInfoNode;
            }
            catch (Exception e)
            {
                // Any exception is logged and null is returned.
                Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportLocation.BuildConnectInfoNode", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Build the XML display settings for the report instance
        /// </summary>
        protected override void BuildDisplaySettings(XmlNode mainNode)
        {
            bool isWord = false;
            bool isPowerPoint = false;
            // The first block's placement type decides whether the paste type of the Word or
            // PowerPoint settings applies. These are is-checks, so subclasses of those placements
            // also match.
            Block firstBlock = GetFirstBlockOfFirstPage();
            if ( firstBlock.DisplayPlacement is PresentationWord )
            {
                isWord = true;                
            }
            else if (firstBlock.DisplayPlacement is PresentationPowerPoint)
            {
                isPowerPoint = true;
            }
            // The format flag is recalculated only when neither a refresh nor a persistence update
            // is in progress. Word and PowerPoint results not pasted as OLE objects use the
            // general format option, a chart shown as an image is never formatted, and everything
            // else uses the refresh format option.
            if (Refreshing == false && UpdatingPersistence == false)
            {
                if (isWord == true && _displaySettings.WordDisplaySettings.PasteType != EnumPasteType.PASTE_OLE_OBJECT) 
                {                    
                    _displaySettings.ApplyEVRELORFormats = Kernel.ConfigOptions.FormatResults;
                }
                else if (isPowerPoint == true && _displaySettings.PowerPointDisplaySettings.PasteType != EnumPasteType.PASTE_OLE_OBJECT)
                {
                    _displaySettings.ApplyEVRELORFormats = Kernel.ConfigOptions.FormatResults;
                }
                else
                {
                    if ((_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART || _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
                        && _displaySettings.ChartAsImage == true)
                    {
                        _displaySettings.ApplyEVRELORFormats = false;
                    }
                    else
                    {
                        _displaySettings.ApplyEVRELORFormats = Kernel.ConfigOptions.FormatOnRefresh;
                    }
                }
            }
            
            // When the CSV refresh-format option is off, auto-format is cleared unless both a
            // persistence update and a refresh are in progress. When the option is on, the
            // auto-format setting is kept in every case.
            if (UpdatingPersistence == false && Kernel.ConfigOptions.CSVFormatOnRefresh == false)
            {
                _displaySettings.GridAutoFormat = EnumGridAutoFormat.GRID_AUTOFORMAT_NONE;
            }
            else if (UpdatingPersistence == true && Refreshing == false && Kernel.ConfigOptions.CSVFormatOnRefresh == false)
            {
                _displaySettings.GridAutoFormat = EnumGridAutoFormat.GRID_AUTOFORMAT_NONE;
            }
            // The display settings are written first; the start location follows only when one
            // exists.
            _displaySettings.BuildXML(mainNode);
            if (_startLocation != null)
            {
                _startLocation.BuildXML(mainNode);
            }
        }

        /// <summary>
        /// Load report location information from the given XML string
        /// </summary>
        /// <param name="persistenceXML">The XML string that contains information to be persisted</param>
        /// <returns>true if successfull</returns>
        public override bool LoadFromXML(string persistenceXML)
        {
            XmlDocument theXMLDoc = new XmlDocument();
            XmlNode theMainNode, reportInfoNode;
            XmlAttributeCollection rootElementAttributes;

            try
            {
                XmlNode versionAttribute;
                Logger.WriteLogEntry("Persistence", "Information", "BelraBex.ReportLocation.LoadFromXML", persistenceXML);
                theXMLDoc.LoadXml(persistenceXML);
                rootElementAttributes = theXMLDoc.DocumentElement.Attributes;
                int theVersion;
                
                // The root must carry a numeric ver attribute; without one the XML is rejected.
                if ( rootElementAttributes.Count > 0 )
                {
                    versionAttribute = rootElementAttributes.GetNamedItem("ver");
                    if (versionAttribute != null)
                    {
                        theVersion = int.Parse(versionAttribute.InnerText);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // Versions below 6 use the flat root-attribute format and are handed to the older
                // parser.
                if (theVersion < 6)
                {   
                    ParsePersistenceXMLPreVersion6(persistenceXML);
                }
                else
                {
                    // Version 6 and later must have the location under /mi/rptloc, or the load
                    // fails.
                    theMainNode = theXMLDoc.DocumentElement.SelectSingleNode("/mi/rptloc");
                    if (theMainNode == null)
                    {
                        return false;
                    }
                    // Grab the saved prompt answers (this must be obtained first)                  
                    
                    PersistedSavedPromptAnswers thesaved = LoadSavedPromptAnswer(theMainNode);
                    // Attribute lookups from here on switch between the rptloc, ri, ci and lu
                    // elements by reassigning this variable.
                    rootElementAttributes = theMainNode.Attributes;
                    string guidAsString = string.Empty;
                    versionAttribute = rootElementAttributes.GetNamedItem("guid");
                    if (versionAttribute != null)
                    {
                        guidAsString = versionAttribute.InnerText;
                    }
                    SetGuid(guidAsString);     // by forcing the GUID here, it ensures persisted results not recalculated and marked by data
                    // The identifier read from the XML is used as this location's Guid, and
                    // ExplicitGuid records that it came from persistence.
                    ExplicitGuid = true;

                    // The rank is optional and defaults to 0, but a non-numeric value throws and
                    // fails the whole load.
                    versionAttribute = rootElementAttributes.GetNamedItem("rank");
                    if (versionAttribute != null)
                    {
                        _rank = int.Parse(versionAttribute.InnerText);
                    }
                    else
                    {
                        _rank = 0;
                    }

                    try
                    {
                        // The display status is optional; a missing or malformed value falls back
                        // to DISPLAY_STATUS_FULL.
                        XmlNode displayStatusAttribute = rootElementAttributes.GetNamedItem("ds");
                        if (displayStatusAttribute != null)
                        {
                            _displayStatus = (EnumDisplayStatus)int.Parse(displayStatusAttribute.InnerText);
                        }
                        else
                        {
                            _displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
                        }
                    }
                    catch
                    {
                        _displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
                    }                    

                    // The ri element holds the report and connection details, and without it
                    // nothing can be restored.
                    reportInfoNode = theXMLDoc.DocumentElement.SelectSingleNode("/mi/rptloc/ri");
                    if (reportInfoNode == null)
                    {
                        Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportLocation.LoadFromXML", "No report information found in XML");
                        return false;
                    }
                    rootElementAttributes = reportInfoNode.Attributes;
                    if (rootElementAttributes.Count > 0)
                    {
                        versionAttribute = rootElementAttributes.GetNamedItem("hasPG");
                        if (versionAttribute != null)
                        {
                            _hasPageBy = (versionAttribute.InnerText == "0") ? false : true;
                        }
                        else
                        {
                            _hasPageBy = false;
                        }
                        // As in the older parser, the report starts with DeepCopy false so that
                        // Refresh reconnects before executing.
                        Report theReport = new Report();
                        theReport.DeepCopy = false;
                        versionAttribute = rootElementAttributes.GetNamedItem("name");
                        if (versionAttribute != null)
                        {
                            theReport.ReportName = versionAttribute.InnerText;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("id");
                        if (versionAttribute != null)
                        {
                            theReport.ReportID = versionAttribute.InnerText;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("path");
                        if (versionAttribute != null)
                        {
                            theReport.Path = versionAttribute.InnerText;
                        }
                        XmlNode customFlashAttribute = rootElementAttributes.GetNamedItem("cf");
                        if (customFlashAttribute != null)
                        {
                            theReport.IsCustomFlashEnabled = (customFlashAttribute.InnerText == "0") ? false : true;
                        }
                        // The instance is created at this point because the flash and
                        // visualization attributes below are written to _reportInstance.
                        ReportInstance = new ReportInstance(theReport);
                        XmlNode promptAtt = rootElementAttributes.GetNamedItem("prompt");
                        if (promptAtt != null)
                        {
                            _hasPrompts = (promptAtt.InnerText == "0") ? false : true;
                        }
                        else
                        {
                            // A location saved without a prompt attribute is assumed to have
                            // prompts.
                            _hasPrompts = true;
                        }
                        XmlNode visEnabledAtt = rootElementAttributes.GetNamedItem("ve");
                        if (visEnabledAtt != null)
                        {
                            theReport.IsVisualizationEnabled = (visEnabledAtt.InnerText == "0") ? false : true;
                        }
                        XmlNode viewModeAtt = rootElementAttributes.GetNamedItem("vm");
                        if (viewModeAtt != null)
                        {
                            // Convert.ToInt32 throws on non-numeric text, which fails the whole
                            // load.
                            theReport.VisualizationViewMode = Convert.ToInt32(viewModeAtt.InnerText);
                        }
                        XmlNode flashPathAtt = rootElementAttributes.GetNamedItem("flashpth");
                        if (flashPathAtt != null)
                        {                            
                            _reportInstance.FlashInformation.FlashControlPath = flashPathAtt.InnerText;
                        }
                        XmlNode flashImagePathAtt = rootElementAttributes.GetNamedItem("fimagepth");
                        if (flashImagePathAtt != null)
                        {
                            _reportInstance.FlashInformation.FlashImagePath = flashImagePathAtt.InnerText;
                        }
                        XmlNode swfNameAtt = rootElementAttributes.GetNamedItem("swfn");
                        if (swfNameAtt != null)
                        {
                            _reportInstance.FlashInformation.FlashSWFFileName = swfNameAtt.InnerText;
                        }
                        XmlNode flashVarsAtt = rootElementAttributes.GetNamedItem("fvars");
                        if (flashVarsAtt != null)
                        {
                            _reportInstance.FlashInformation.FlashVars = flashVarsAtt.InnerText;
                            // Flash properties are applied only when the fvars attribute is
                            // present, after the paths and file name above have been set.
                            _reportInstance.FlashInformation.SetFlashProperties();
                        }
                        XmlNode visAtt = rootElementAttributes.GetNamedItem("vis");
                        if (visAtt != null)
                        {
                            _reportInstance.SelectedVisualization = visAtt.InnerText;
                        }
                        XmlNode dvisAtt = rootElementAttributes.GetNamedItem("dvis");
                        if (dvisAtt != null)
                        {
                            _reportInstance.SelectedVisualizationDisplayName = dvisAtt.InnerText;
                        }

                        theReport.Project = new Project();
                        ProjectSource oldProjSource = new ProjectSource();
                        theReport.Project.ProjectSource = new ConnectedProjectSource(oldProjSource);
                        // The ci element is required: if it is absent, the null result throws on
                        // the next line and the load returns false; with no attributes it returns
                        // false directly.
                        XmlNode connectInfoNode = theXMLDoc.DocumentElement.SelectSingleNode("/mi/rptloc/ri/ci");
                        rootElementAttributes = connectInfoNode.Attributes;
                        if ( rootElementAttributes.Count == 0)
                        {
                            return false;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("ps");
                        if ( versionAttribute != null )
                        {
                            theReport.Project.ProjectSource.ProjectSourceName = versionAttribute.InnerText;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("srv");
                        if ( versionAttribute != null )
                        {
                            theReport.Project.ProjectSource.ServerName = versionAttribute.InnerText;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("prj");
                        if ( versionAttribute != null )
                        {
                            theReport.Project.ProjectName = versionAttribute.InnerText;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("li");
                        if ( versionAttribute != null )
                        {
                            theReport.Project.ProjectSource.LoginID = versionAttribute.InnerText;
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("am");
                        if (versionAttribute != null)
                        {
                            theReport.Project.ProjectSource.AuthenticationMode = WebServicesHelper.FromXMLCode(versionAttribute.InnerText);
                        }
                        else
                        {
                            // A missing authentication mode defaults to MWSStandard.
                            theReport.Project.ProjectSource.AuthenticationMode = EnumMWSAuthMode.MWSStandard;
                        }
                        XmlNode promptIDAtt = rootElementAttributes.GetNamedItem("prjid");
                        if ( promptIDAtt != null )
                        {
                            theReport.Project.ProjectID = promptIDAtt.InnerText;
                        }
                        
                        // The prompt answers read at the start of the version 6 branch are
                        // attached to the new instance.
                        _reportInstance.PersistedPromptAnswers = thesaved;

                        // The lu element is required in the same way as ci: a missing element
                        // throws and fails the load.
                        XmlNode updateInfoNode = theXMLDoc.DocumentElement.SelectSingleNode("/mi/rptloc/ri/lu");
                        rootElementAttributes = updateInfoNode.Attributes;
                        try
                        {
                            versionAttribute = rootElementAttributes.GetNamedItem("ut");
                            if ( versionAttribute != null )
                            {
                                // Mirrors BuildUpdateInfoNode: from version 16 the stored UTC text
                                // is parsed culture-independently and shown in local time. A
                                // missing or unparseable value gives the current time.
                                if (theVersion >= 16)
                                {
                                    string universalTimeString = versionAttribute.InnerText;
                                    DateTime localTime = DateTime.Parse(universalTimeString, CultureInfo.InvariantCulture);
                                    localTime = localTime.ToLocalTime();
                                    _lastUpdateTime = localTime.ToString();
                                }
                                else
                                {
                                    _lastUpdateTime = DateTime.Parse(versionAttribute.InnerText).ToString();
                                }
                            }
                            else
                            {
                                _lastUpdateTime = DateTime.Now.ToString();
                            }
                        }
                        catch
                        {
                            _lastUpdateTime = DateTime.Now.ToString();
                        }
                        versionAttribute = rootElementAttributes.GetNamedItem("msgID");
                        if (versionAttribute != null)
                        {
                            _reportInstance.MessageID = versionAttribute.InnerText;
                        }

                        versionAttribute = rootElementAttributes.GetNamedItem("si");
                        if ( versionAttribute != null )
                        {
                            theReport.Project.SessionID = versionAttribute.InnerText;
                        }
                        try
                        {
                            // A missing sqls element throws inside this try and leaves an empty
                            // query string, so BuildQueryStringNode later writes nothing for it.
                            XmlNode queryStringNode = theXMLDoc.DocumentElement.SelectSingleNode("/mi/rptloc/ri/sqls");
                            _reportInstance.QueryString = queryStringNode.OuterXml;
                        }
                        catch
                        {
                            _reportInstance.QueryString = string.Empty;
                        }
                        XmlNode displaySettingsNode = theXMLDoc.DocumentElement.SelectSingleNode("/mi/rptloc/do");
                        if (displaySettingsNode == null)
                        {
                            return false;
                        }
                        rootElementAttributes = displaySettingsNode.Attributes;
                        // The presentation defaults to PRESENTAS_IMPLICIT when pa is missing. The
                        // version is set before the settings load so they can read
                        // version-dependent attributes.
                        EnumPresentAs aPresentAs = EnumPresentAs.PRESENTAS_IMPLICIT;
                        versionAttribute = rootElementAttributes.GetNamedItem("pa");
                        if (versionAttribute != null)
                        {
                            aPresentAs = (EnumPresentAs)int.Parse(versionAttribute.InnerText);
                        }
                        _displaySettings = new DisplaySettings(aPresentAs);
                        _displaySettings.XMLVersion = theVersion;
                        _displaySettings.LoadFromXML(theMainNode);
                        // The start location is read first and then overwritten by the first
                        // block's placement when the restored pages contain one.
                        PersistenceManager.CreateChildPresentationInformationFrom(theMainNode, out _startLocation);
                        // Implicit Mode - Load the primary display, last page, and update time
                        _pages.LoadFromXML(theMainNode);
                        if (_pages.Count > 0)
                        {
                            Blocks blocks = _pages.Item(0).DisplayedBlocks;
                            if (blocks.Count > 0)
                            {
                                _startLocation = blocks.Item(0).DisplayPlacement;
                            }
                        }
                    }
                    else    // no report info
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
          
        /// <summary>
        /// Take the contents of this report location, and merges them with the contents
        /// of "incomingElement". This method is the polymorphic implementation of the general
        /// 'MergeData' method defined in Reporting Element.  
        /// </summary>
        /// <param name="incomingElement">The objectInstance to be merged from</param>
        /// <returns>true if successful</returns>
        public override bool MergeData(ReportingElement incomingElement)
        {            
            ReportLocation incomingLocation = null;
            try
            {
                // An element that is not a ReportLocation throws on the cast, and the catch
                // returns false.
                incomingLocation = (ReportLocation)incomingElement;
                if (MergePages(incomingLocation)==false)
                {
                    Logger.WriteLogEntry("Persistence", "Error", "BelraBex.ReportLocation.MergeData", "Failed to merge data for report locations");
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the pages and merges them with the current list of pages
        /// </summary>
        /// <param name="incoming">The incoming report location to merge from</param>
        /// <returns>true, if successful</returns>
        internal bool MergePages(ReportLocation incoming)
        {
            Pages incomingPages = incoming.DisplayedPages;
            Page incomingPage = null;
            try
            {
                // Pages are added one by one; the first failed Add stops the merge and returns
                // false, leaving the pages already added in place.
                for (int i = 0; i < incomingPages.Count; i++)
                {
                    incomingPage = incomingPages.Item(i);
                    if (!_pages.Add(incomingPage, true))     
                    {
                        return false;
                    }                    
                }
                return true;
            }
            catch
            {

            }
            return false;

        }

        /// <summary>
        /// Given a list of selected pages, will return a list of pages which need to be refreshed
        /// </summary>
        /// <param name="selections">The list of page specifications which are selected</param>
        /// <param name="refreshPages">On return, will contain a list of pages which need to be refreshed.</param>
        /// <param name="newPageSelections">On return, will contain a list of pages which do not exist. </param>
        /// <returns></returns>
        internal bool GetRefreshRetrievalLists(PageSpecifications selections, ref Pages refreshPages, ref PageSpecifications newPageSelections, ref Pages unselectedPages)
        {
            PageSpecification selection = null;
            Page foundPage = null;
            // The three output lists are always replaced with new ones, so their incoming values
            // are ignored.
            newPageSelections = new PageSpecifications();
            refreshPages = new Pages();
            unselectedPages = new Pages();
            for (int idx = 0; idx < selections.Count; idx++)
            {
                selection = selections.Item(idx);
                // A selection with no matching page goes to newPageSelections. A matching page
                // goes to refreshPages and takes the selection as its PageSpec, so the second loop
                // finds it again by that spec.
                foundPage = _pages.Item(selection);
                if (foundPage == null)
                {
                    newPageSelections.Add(selection);
                }
                else
                {
                    refreshPages.Add(foundPage, false);
                    _pages.Item(selection).PageSpec = selection;
                }
            }
            // Grab this last for sanity check
            Page found2 = null;
            // Any existing page whose spec is not in refreshPages is unselected. For example, with
            // pages A, B and C and selections B and D: B is refreshed, D is new, and A and C are
            // unselected.
            for (int idx1 = 0; idx1 < _pages.Count; idx1++)
            {
                foundPage = _pages.Item(idx1);
                found2 = refreshPages.Item(foundPage.PageSpec);
                if (found2 == null)
                {
                    unselectedPages.Add(foundPage, false);
                }
            }
            return true;
        }

        /// <summary>
        /// On refresh of the persisted XML, changes are merged into the report location
        /// object. This method returns the first page, first block of the report location object
        /// for refresh. 
        /// </summary>
        /// <returns>The first block of the first page of a report location object</returns>
        internal Block GetFirstBlockOfFirstPage()
        {
            // Returns null when there are no pages or blocks, or when any lookup throws.
            try
            {
                Page first = DisplayedPages.GetFirstPage();
                Blocks blocks = first.DisplayedBlocks;
                return blocks.GetFirstBlock();
            }
            catch
            {
                return null;
            }
        }

        #endregion


        #region Implementation of ReportDetails
        /// <summary>
        /// Given a generic XML file with an execution result by reportserver, extract the 
        /// appriopriate information. Then modify the incoming list. 
        /// </summary>
        /// <param name="xmlFileName">The file to extract from</param>
        /// <param name="modifiedList">The modified list</param>
        /// <returns>true if successfull, false otherwise</returns>
        public override bool ExtractReportInformationFromFile(string xmlFileName, ref List<DetailsItem> modifiedList)
        {
            bool status = true;            
            BelraBex.DataHelpers.XMLExtractDetailsForReport helper = new BelraBex.DataHelpers.XMLExtractDetailsForReport();
            // A file that fails to load is not an error here: the loop below falls back or leaves
            // values unchanged, and the method still returns true.
            if (helper.LoadXMLFromFile(xmlFileName) == false)
            {
                status = false;
            }

            foreach (DetailsItem item in modifiedList)
            {
                switch (item.Item)
                {
                    // The title falls back to the instance's Name when the file could not be
                    // loaded. The other file-based items are left unchanged in that case.
                    case EnumDetailsItem.REPORT_TITLE:
                        if (status == true)
                        {
                            item.Value = helper.GetValue(item.Item);
                        }
                        else
                        {
                            item.Value = _reportInstance.Name;
                        }
                        break;
                    case EnumDetailsItem.REPORT_DESCRIPTION:
                    case EnumDetailsItem.REPORT_FILTER:
                    case EnumDetailsItem.REPORT_LIMITS:                        
                        if (status == true)
                        {
                            item.Value = helper.GetValue(item.Item);  
                        }
                        break;
                    // The last update time always comes from this location, whether or not the
                    // file loaded.
                    case EnumDetailsItem.LAST_UPDATE_TIME:
                        item.Value = _lastUpdateTime;                        
                        break;
                    case EnumDetailsItem.PROJECT_HEADER:
                        if (status == true)
                        {
                            item.Value = helper.GetValue(item.Item);
                        }
                        break;
                    case EnumDetailsItem.PROJECT_FOOTER:
                        if (status == true)
                        {
                            item.Value = helper.GetValue(item.Item);
                        }
                        break;
                    case EnumDetailsItem.EXPORT_HEADER:
                        if (status == true)
                        {
                            item.Value = helper.GetValue(item.Item);
                        }
                        break;
                    case EnumDetailsItem.EXPORT_FOOTER:
                        if (status == true)
                        {
                            item.Value = helper.GetValue(item.Item);
                        }
                        break;
                    // Item kinds not handled here are set to an empty string.
                    default:
                        {
                            item.Value = string.Empty;
                            break;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Return a string in AEXML format of the answer prompts
        /// </summary>
        /// <returns>The string</returns>
        public override string GetPromptAnswerXMLString()
        {
            string returnValue = string.Empty;
            // Without a prompt handler the result is an empty string; with one, the answer XML is
            // regenerated from the handler's current state before it is returned.
            if (_reportInstance.PromptHandler != null)
            {
                _reportInstance.PromptHandler.GenerateAnswerString();
                returnValue = _reportInstance.PromptHandler.AnswerXML;
            }            
            return returnValue;

        }

        #endregion
    }
}
