/*
 * Wraps one report run against the web service and holds its outcome: one shared result string,
 * layout, page-by and graph settings, metrics and flash data. Execute may run a pre-execute Office
 * macro, connects unless the report is a deep copy, sets execution flags and submits through
 * Kernel.ExecuteReport. It then loops through prompt handling while Status stays
 * PROMPT_ANSWER_REQUIRED. GetResults polls Kernel.GetReportResults while Status is EXECUTING, and
 * AnswerPrompt sends a prompt answer. Status, as set by these calls, drives every branch, and
 * Cancel and Uninitialize end or reset a run.
 */
namespace BelraBex
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using MozartAddIn;
    using MozartAddIn.EVRELORWebServices;
    using OfficeAdapters;
    using XmlProcessing;

    /// <summary>
    /// ClassInterfaceType.None generates no class interface for COM, so COM clients reach this
    /// object through the interfaces it implements, such as IMOIReportInstance, under the fixed
    /// Guid.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None),
        Guid("A69C0C25-6615-416E-A37A-DA17456FA9FD")
    ]
    public class ReportInstance: ObjectInstance, IMOIReportInstance
    {

        #region Attributes

        /// <summary>
        /// The report this run belongs to. It is null when either constructor receives null, and
        /// ReportName, Project, Path and ReportID all dereference it.
        /// </summary>
        private Report _report;
        /// <summary>
        /// One backing field for ResultXMLFile, ResultHTML and ResultCSV. Which getter exposes it
        /// depends on _dataRepresentation.
        /// </summary>
        private string _result;
        private string _queryString;
        private string _reportLayout;
        private MWSPageByInfo[] _pageByInfo;
        private EnumMWSGraphType _graphType;
        private MWSExecuteInfo _initialExecInfo;
        private bool _lastReportForDocument;
        /// <summary>
        /// Created once in the constructor. Uninitialize clears it in place rather than replacing
        /// it, so a list obtained earlier through Metrics is emptied too.
        /// </summary>
        private ArrayList _metrics;
        private string _imageAttachmentFileName;
        private int _totalColumns, _totalRows;
       
        /// <summary>
        /// Protected so derived classes can reach it. The constructor always gives it a fresh
        /// FlashInformation, and the setter can replace it.
        /// </summary>
        protected FlashInformation _flashInformation;

        #endregion

        /// <summary>
        /// Passes null, and the chained constructor then leaves the report-related fields unset.
        /// </summary>
        public ReportInstance()
            : this(null)
        {
        }

        /// <summary>
        /// A non-null report's ID and name are copied into the base object fields.
        /// </summary>
        internal ReportInstance(Report report)
            : base()
        {
            this._report = report;
            // Defaults for a new run: first in its group, XML data representation, not a document,
            // and no re-prompt.
            this._firstInGroup = true;
            this._dataRepresentation = EnumMOIExecutionType.MOIXml;
            this._isDocument = false;
            this._rePrompt = false;
            if (_report != null)
            {
                this._objectID = _report.ReportID;
                this._objectName = _report.ReportName;
            }
            // The result and query start empty. Uninitialize later sets _result to null, so
            // readers of _result must allow both empty and null.
            this._result = String.Empty;
            this._queryString = String.Empty;
            this._metrics = new ArrayList();
            // Starts true and is changed only through LastReportForDocument.
            this._lastReportForDocument = true;
            this._flashInformation  = new FlashInformation();
            // Clears the project's reconnect flag for this run. It is skipped when the report or
            // its project is null.
            if (_report != null && _report.Project != null)
                _report.Project.HasBeenReconnected=false;
        }

        #region Properties

        public Report Report
        {
            get { return _report; }
        }

        public string ReportName
        {
            get { return _report.ReportName; }
        }

        internal override Project Project
        {
            get { return _report.Project; }
        }

        public string ReportID
        {
            get { return _report.ReportID; }
            set
            {
                _report.ReportID = value;
            }
        }

        public int TotalColumns
        {
            get { return _totalColumns; }
            set
            {
                _totalColumns = value;
            }
        }

        public int TotalRows
        {
            get { return _totalRows; }
            set
            {
                _totalRows = value;
            }
        }

        internal override string Path
        {
            get { return this._report.Path; }
        }

        internal bool LastReportForDocument
        {
            get { return _lastReportForDocument; }
            set { _lastReportForDocument = value; }
        }

        public MWSExecuteInfo InitialExecutionInfo
        {
            get { return this._initialExecInfo; }
            set { this._initialExecInfo = value; }
        }

        internal EnumMWSGraphType GraphType
        {
            get { return this._graphType; }
            set { this._graphType = value; }
        }

        internal ArrayList Metrics
        {
            get { return this._metrics; }
        }

        /// <summary>
        /// Returns _result only when the representation is MOIXml; otherwise it returns an empty
        /// string even if a result is stored. For example, with MOICsv and _result "a,b",
        /// ResultXMLFile gives "" while ResultCSV gives "a,b".
        /// </summary>
        internal string ResultXMLFile
        {
            get
            {
                if (this._dataRepresentation == EnumMOIExecutionType.MOIXml)
                    return this._result;
                else
                    return String.Empty;
            }
            // All three result setters write the same field whatever the representation is, so the
            // last one set wins.
            set { this._result = value; }
        }
        /// <summary>
        /// Holds the image attachment file name. GetResults writes it out for XML output when it is
        /// not null.
        /// </summary>
        internal string ResultImageAttachment
        {
            get
            {
                return this._imageAttachmentFileName;
            }
            set { this._imageAttachmentFileName = value; }
        }

        /// <summary>
        /// Same rule as ResultXMLFile, but it returns _result only for MOIHtml.
        /// </summary>
        internal string ResultHTML
        {
            get
            {
                if (this._dataRepresentation == EnumMOIExecutionType.MOIHtml)
                    return this._result;
                else
                    return String.Empty;
            }
            set { this._result = value; }
        }

        /// <summary>
        /// Returns _result only for MOICsv. Execute and GetResults pair a CSV result with
        /// ReportLayout when they dump the layout.
        /// </summary>
        internal string ResultCSV
        {
            get
            {
                if (this._dataRepresentation == EnumMOIExecutionType.MOICsv)
                    return this._result;
                else
                    return String.Empty;
            }
            set { this._result = value; }
        }

        internal string QueryString
        {
            get { return this._queryString; }
            set { this._queryString = value; }
        }

        internal FlashInformation FlashInformation
        {
            get { return _flashInformation; }
            set { _flashInformation = value; }
        }


        internal string ReportLayout
        {
            get { return _reportLayout; }
            set { _reportLayout = value; }
        }
        internal MWSPageByInfo[] PageByInfo
        {
            get { return _pageByInfo; }
            set { _pageByInfo = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs the report end to end and returns the final Status. Any exception is caught, logged
        /// and turned into ERROR_DURING_EXECUTION, so callers learn of failures only through the
        /// returned status.
        /// </summary>
        internal override EnumProcessStatus Execute(bool toHistoryList, bool flattenResult,
                                                    bool processPrompts, string answerPrompt,
                                                    bool noCache, bool rePrompt)
        {
            try
            {
                // Execute macro to be executed before execution        
                int iCancel = 0;
                bool bRet = true;
                // Only the branch matching the host application's assistant type can run a macro,
                // and only if that host's pre-execute option is on.
                if (((Kernel.ApplicationAssistant is AssistExcel) && 
                     (Kernel.ConfigOptions.ExcelMacroRunPreExecute)))
                    bRet = Utils.RunMacro(Kernel.ConfigOptions.ExcelMacroPreExecute,
                                          Kernel.ApplicationAssistant, this,
                                          this.Guid, out iCancel);
                else if ((Kernel.ApplicationAssistant is AssistPowerPoint) && 
                    (Kernel.ConfigOptions.PowerPointMacroRunPreExecute))
                    bRet = Utils.RunMacro(Kernel.ConfigOptions.PowerPointMacroPreExecute,
                                          Kernel.ApplicationAssistant, this, Guid,
                                          out iCancel);
                else if ((Kernel.ApplicationAssistant is AssistWord) && 
                    (Kernel.ConfigOptions.WordMacroRunPreExecute))
                    bRet = Utils.RunMacro(Kernel.ConfigOptions.WordMacroPreExecute,
                                          Kernel.ApplicationAssistant, this, this.Guid,
                                          out iCancel);
                // A failed macro ends the run before anything is sent to the server.
                if (!bRet)
                {
                    Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                    
                    return Status;
                }

                // A non-zero cancel value returned by the macro stops the run with a cancel
                // status.
                if (iCancel != 0)
                {
                    Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                    return Status;
                }

                bool executePrompts = true;
                // These are stored before any result fetch, because GetResults reads
                // _processPrompts and _rePrompt when it handles prompts.
                _processPrompts = processPrompts;
                _rePrompt = rePrompt;

                // Cleared before submission so no execution info from an earlier run remains.
                _initialExecInfo = null;

                Logger.WriteLogEntry("Execution", "Profile", 
                    "BelraBex.ReportInstance.Execute", Guid, 
                    "---> Submiting to MWS...");
                Status = EnumProcessStatus.SUBMITTING_TO_MWS;

                UpdateDisplayStatus();

                // Deep copies skip connecting and Initialize. Any other report must connect first,
                // and a failed connection returns CONNECTION_ERROR before any execution flags are
                // set.
                if (!_report.DeepCopy)
                {
                    if (!_report.EstablishConnection(_executeStatusDialog))
                    {
                        Status = EnumProcessStatus.CONNECTION_ERROR;
                        return Status;
                    }
                    Initialize(this._presentAs, this._chartAsImage,
                               this._chartImageType);
                }

                SetExecutionFlag(true, toHistoryList, flattenResult, noCache);

                Logger.WriteLogEntry("Execution", "Profile", 
                    "BelraBex.ReportInstance.Execute", Guid, 
                    "---> Execute...");
                // Kernel.ExecuteReport sets Status, and the branches below read it.
                Kernel.ExecuteReport(this, answerPrompt);
                // When the run goes to the history list and a prompt is needed, GetResults runs
                // first and may handle the prompts itself using the _processPrompts value stored
                // above.
                if ((toHistoryList) && 
                    (Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED))
                {
                    UpdateDisplayStatus();
                    GetResults();
                }
                // The loop ends when Status leaves PROMPT_ANSWER_REQUIRED or prompt handling
                // returns false. When processPrompts is false, it runs ProcessReportPrompts once
                // and then exits.
                while (Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED &&
                       executePrompts)
                {
                    Logger.WriteLogEntry("Execution", "Profile", 
                        "BelraBex.ReportInstance.Execute", Guid, 
                        "---> Prompt Answer Required...");
                    UpdateDisplayStatus();
                    // Each pass gets a new handler fed the latest _promptXML, because every answer
                    // can bring a new set of prompts.
                    _promptHandler = new PromptHandler();
                    _promptHandler.ObjectInstance = this;
                    _promptHandler.ReportPromptXML = _promptXML;
                    executePrompts = _promptHandler.ProcessReportPrompts(
                        processPrompts, _rePrompt);
                    if (processPrompts)
                    {
                        if (executePrompts)
                        {
                            string answerXML = _promptHandler.AnswerXML;
                            Logger.WriteLogEntry("Execution", "Profile", 
                                "BelraBex.ReportInstance.Execute",
                                Guid, "---> Get Report Results...");
                            Kernel.GetReportResults(this, answerXML);
                        }
                        else
                        {
                            // Declined prompts cancel the server run. Cancel already sets the
                            // cancel status, and the next line sets it again.
                            Cancel();
                            Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                        }
                    }
                    else
                    {
                        executePrompts = false;
                    }
                }
                if (Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    // With SaveReportXML on and CSV output, the layout is dumped only when both
                    // the result and the layout are non-empty.
                    if ((Kernel.ConfigOptions.SaveReportXML) &&
                        (this._dataRepresentation == EnumMOIExecutionType.MOICsv))
                    {
                        if ((this._result != null) && (this._result.Length > 0) &&
                            (_reportLayout != null) && (_reportLayout.Length > 0))
                            Utils.WriteXMLResult(this._reportLayout, ReportName,
                                Utils.GetEVRELOROfficeString(
                                    "MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX"));
                    }
                }
            }
            catch (Exception exc)
            {
                // Host alerts are reset after a failure, and the message is logged under this
                // instance's Guid.
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Kernel.ApplicationAssistant.ResetAlerts();
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.ReportInstance.Execute", Guid, exc.Message);
            }
            // The final status is logged on every path that reaches here, including after a caught
            // exception.
            Logger.WriteLogEntry("Execution", "Profile", 
                "BelraBex.ReportInstance.Execute", Guid, 
                "---> Status: " + this.Status.ToString());
            return Status;
        }

        /// <summary>
        /// Fetches a result already queued under messageID, connecting first unless the report is a
        /// deep copy. For graph or grid-and-graph reports with OfficeChartImages on, it ORs the
        /// graph-bytes and JPEG flags into the existing result flags.
        /// </summary>
        internal override EnumProcessStatus GetHistoryResult(string messageID)
        {
            if (!_report.DeepCopy)
                _report.EstablishConnection(_executeStatusDialog);
            if (_report.SubType ==
                EnumMWSObjSubType.MWSSubTypeReportGraph ||
                _report.SubType ==
                EnumMWSObjSubType.MWSSubTypeReportGridAndGraph)
            {
                if (Kernel.ConfigOptions.OfficeChartImages == true)
                {
                    _resultFlags |= EnumMWSResultFlags.MWSReturnGraphBytes;
                    _resultFlags |= EnumMWSResultFlags.MWSGraphImgJPEG;
                }
            }

            // The message ID is stored on the instance before GetResults starts polling.
            _messageID = messageID;
            GetResults();
            return Status;
        }

        /// <summary>
        /// Sends a prompt answer. If the server asks for prompts again, the old prompt entries are
        /// removed and the new _promptXML is parsed with processPrompts false.
        /// </summary>
        internal override void AnswerPrompt(string answerXML)
        {
            Kernel.GetReportResults(this, answerXML);
            if (this.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // Removes by index from the end so every entry is visited.
                for (int i = this.Prompts.Count - 1; i >= 0; i--)
                    this.Prompts.Remove(i);
                this.PromptHandler.ReportPromptXML = this._promptXML;
                this.PromptHandler.ProcessReportPrompts(false, _rePrompt);
            }
        }

        /// <summary>
        /// Polls while Status is EXECUTING and handles any prompts inline until the run completes,
        /// is cancelled or fails. The finally block stops the timing marker and logs it whatever
        /// the outcome.
        /// </summary>
        public override void GetResults()
        {
            XmlProcessing.EventMarker pEventMarker = new XmlProcessing.EventMarker("Get Results");
            pEventMarker.StartNow();

            try
            {
                bool executePrompts = true;
                // Checks for cancellation once before the first poll.
                HasExecutionBeenCanceled();
                while (this.Status == EnumProcessStatus.EXECUTING &&
                      executePrompts &&
                      !HasBeenCanceled)
                {
                    Kernel.GetReportResults(this,null);
                    Logger.WriteLogEntry("Execution", "Profile", 
                                         "BelraBex.ReportInstance.GetResults", 
                                         Guid, "---> Status: " + Status.ToString());
                    // The inner loop handles prompts returned by a poll. It exits when Status
                    // leaves PROMPT_ANSWER_REQUIRED, prompt handling returns false or a cancel is
                    // seen.
                    while (this.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED &&
                           executePrompts &&
                           !HasBeenCanceled)
                    {
                        UpdateDisplayStatus();
                        _promptHandler = new PromptHandler();
                        _promptHandler.ObjectInstance = this;
                        _promptHandler.ReportPromptXML = _promptXML;
                        executePrompts = _promptHandler.ProcessReportPrompts(
                            _processPrompts, _rePrompt);
                        if (_processPrompts)
                        {
                            if (!HasBeenCanceled)
                            {
                                if (executePrompts)
                                {
                                    // Status is set back to EXECUTING before the answer is sent,
                                    // so the outer loop keeps polling if the answer does not
                                    // finish the run.
                                    Status = EnumProcessStatus.EXECUTING;
                                    UpdateDisplayStatus();
                                    string answerXML = _promptHandler.AnswerXML;
                                    Kernel.GetReportResults(this, answerXML);
                                }
                                else
                                {
                                    Cancel();
                                    Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                                }
                            }
                            else
                            {
                                // If a cancel is seen after prompt handling, only the status is
                                // set, without calling Cancel again.
                                Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                            }
                        }
                        else
                        {
                            // If prompts are not processed, clearing executePrompts ends both
                            // loops and leaves Status at PROMPT_ANSWER_REQUIRED.
                            executePrompts = false;
                        }
                    }
                    // Between polls it sleeps WebServicesResultPollingTimer milliseconds, checking
                    // for cancellation both before and after the wait.
                    if (this.Status == EnumProcessStatus.EXECUTING &&
                        !HasBeenCanceled)
                    {
                        HasExecutionBeenCanceled();
                        System.Threading.Thread.Sleep(
                            Kernel.ConfigOptions.WebServicesResultPollingTimer);
                        HasExecutionBeenCanceled();
                    }
                }
                // ResultXMLFile returns an empty string, not null, for non-XML output, so this
                // test also passes for CSV. XML output then writes only the image attachment, and
                // CSV output writes only the layout.
                if ((this.Status == EnumProcessStatus.EXECUTION_COMPLETE) &&
                    (Kernel.ConfigOptions.SaveReportXML) &&
                    (this.ResultXMLFile != null))
                {
                    if (this._dataRepresentation == EnumMOIExecutionType.MOIXml)
                    {
                        if (this._imageAttachmentFileName != null)
                        {
                            Utils.WriteImageResult(this._imageAttachmentFileName,
                                                   ReportName, _chartImageType);
                        }
                    }
                    else if (this._dataRepresentation == EnumMOIExecutionType.MOICsv)
                    {
                        if ((this._result != null) && (this._result.Length > 0) &&
                            (_reportLayout != null) && (_reportLayout.Length > 0))
                            Utils.WriteXMLResult(this._reportLayout, ReportName,
                                Utils.GetEVRELOROfficeString(
                                    "MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX"));
                    }
                }
            }
            catch (Exception exc)
            {
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Kernel.ApplicationAssistant.ResetAlerts();
                Logger.WriteLogEntry("Execution", "Error", 
                                     "BelraBex.ReportInstance.GetResults", 
                                     Guid, exc.Message);
            }
                
            finally
            {
                pEventMarker.StopNow();
                Logger.WriteLogEntry("Execution", "Profile",
                    "BelraBex.ReportInstance.GetResults", Guid,
                    pEventMarker.ToString());
            }
            return;
        }

        /// <summary>
        /// Returns false if display was cancelled or an exception occurs. When Status is
        /// EXECUTION_COMPLETE or DISPLAYING, it returns Kernel.RetrieveResults' result. Any other
        /// status returns true without sending a request.
        /// </summary>
        public bool RetrieveVisualizationResults()
        {
            bool bRetVal = true;
            try
            {
                if (HasDisplayBeenCanceled())
                    return false;

                if (_status == EnumProcessStatus.EXECUTION_COMPLETE ||
                    _status == EnumProcessStatus.DISPLAYING)
                {
                    MWSExecuteInfo executeInfo = null;

                    // These assignments replace any earlier result and execution flags rather than
                    // adding to them: attachment index plus SWF and XML visualization, run
                    // asynchronously.
                    _resultFlags = EnumMWSResultFlags.MWSReturnAttachmentIndex;
                    _resultFlags |= EnumMWSResultFlags.MWSVisualizationSWF;
                    _resultFlags |= EnumMWSResultFlags.MWSVisualizationXML;
                    _executionFlags = EnumMWSExecutionFlags.MWSRunAsync;
                    SetExportSettings(null);
                    // Falls back to the report's default visualization when none is selected or
                    // the selection is empty.
                    if (SelectedVisualization == null ||
                        SelectedVisualization.Length == 0)
                        SelectedVisualization =
                            this.Report.DefaultVisualization;
                    bRetVal = Kernel.RetrieveResults(this, (MWSResultsWindow)null, ref executeInfo);
                    // The display name is taken from the report's ObjectName after retrieval.
                    Name = _report.ObjectName;
                }
            }
            catch (Exception exc)
            {
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Kernel.ApplicationAssistant.ResetAlerts();
                Logger.WriteLogEntry("Execution", "Error", 
                    "BelraBex.ReportInstance.RetrieveVisualizationResults",
                    Guid, exc.Message);
                return false;
            }
            return bRetVal;
        }
 
        /// <summary>
        /// Calls the base class first, then drops this run's state. Because _result becomes null,
        /// the result getter that matches the representation can return null afterwards.
        /// </summary>
        public override void Uninitialize()
        {
            base.Uninitialize();
            this._initialExecInfo = null;
            this._metrics.Clear();
            this._reportLayout = null;
            this._result = null;
        }
        
        public override void Cancel()
        {
            // The flag is set before the kernel call, so the polling and prompt loops that test
            // HasBeenCanceled stop.
            HasBeenCanceled = true;
            Kernel.CancelReport(this);
            Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
        }
        /// <summary>
        /// Cancels the server request unless a prompt answer is still pending or AutoHistoryList is
        /// on.
        /// </summary>
        internal override void ReleaseMessageID()
        {
            if (this.Status != EnumProcessStatus.PROMPT_ANSWER_REQUIRED &&
                !Kernel.ConfigOptions.AutoHistoryList)
                Kernel.CancelReport(this);
        }
        internal override void UpdateDisplayStatusMessage()
        {
            // Does nothing when the status dialog is missing or hidden.
            if (_executeStatusDialog == null || !_executeStatusDialog.Visible)
                return;
            else
            {
                string message =
                    Utils.GetEVRELOROfficeString("MOZ_WAIT_DISPLAY_RESULT", Name) ;
                // BeginInvoke posts the message to the dialog's UI thread without waiting, so the
                // caller is not blocked.
                _executeStatusDialog.BeginInvoke(
                    _executeStatusDialog.SetMessageDelegate,
                    new object[] { message });
            }
        }
        #endregion
    }
 }
