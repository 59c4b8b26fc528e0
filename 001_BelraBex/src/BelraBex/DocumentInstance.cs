/*
 * Runs a document on the server for one Document and collects its per-report results in a
 * ReportInstances list. Execute starts the run and loops over prompt rounds. GetResults polls
 * Kernel.GetDocumentResults until the status leaves EXECUTING, prompting on the way. The public
 * AnswerPrompt and GetDocumentResults send prompt answers and map the resulting status to
 * EnumMOIErrorStatus. All of them share the inherited Status, which each Kernel call on this
 * instance is read back through, and the _processPrompts and _rePrompt fields that Execute records
 * for later polling and prompt rounds.
 */
using System;
using System.Runtime.InteropServices;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    /// <summary>
    /// Summary description for DocumentInstance.
    /// </summary>
	[GuidAttribute("E0B9752D-F595-4cb1-A5ED-F0696C06783F"),
	ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class DocumentInstance : ObjectInstance, IMOIDocumentInstance
    {
        /// <summary>
        /// The definition being run; it supplies the project, ID and name for this instance.
        /// </summary>
        private Document _document;
        /// <summary>
        /// One entry per report of the document, read by index when building ReportLocations and
        /// when saving result files.
        /// </summary>
        private ReportInstances _reportInstances;

        /// <summary>
        /// ID and name are copied from the document once, here, so the instance keeps the values
        /// the document had at creation.
        /// </summary>
        internal DocumentInstance(Document document)
        {
            _document = document;
            _firstInGroup = true;

            _dataRepresentation = EnumMOIExecutionType.MOIXml;
            _isDocument = true;

             _reportInstances = new ReportInstances();
            _rePrompt = false;

            if (_document.Project != null)
            {
                // Clears the project's reconnected flag at the start of each new instance; it is
                // skipped when the document has no project.
                _document.Project.HasBeenReconnected = false;
            }
            _objectID = _document.DocumentID;
            _objectName = _document.DocumentName;
        }

        internal Document Document
        {
            get{return _document;}
        }

        /// <summary>
        /// Delegates to the document, so it yields null whenever the document's project was never
        /// set.
        /// </summary>
        internal override Project Project
        {
            get{return _document.Project;}
        }

        internal ReportInstances ReportInstances
        {
            get{return _reportInstances;}
        }

        public void GetPrompts(out Prompts prompts)
        {
            prompts = this.Prompts;
        }

        /// <summary>
        /// Sends the current answers and reports the outcome: an EXECUTING status becomes
        /// MOIReportStillExecuting, and a cancelled run falls to MOIError through the default
        /// branch.
        /// </summary>
        public void AnswerPrompt(ref Prompts prompts, out ReportLocations reportLocations, out EnumMOIErrorStatus status)
        {
            reportLocations = null;
            status = EnumMOIErrorStatus.MOIError;

            try
            {
                {
                    // With a handler, its answers are first regenerated into AnswerXML; without
                    // one, an empty answer string is sent.
                    if(this.PromptHandler != null)
                    {
                        this.PromptHandler.GenerateAnswerString();
                        AnswerPrompt(this.PromptHandler.AnswerXML);
                    }
                    else
                    {
                        AnswerPrompt("");
                    }

                    // Status is read as left by AnswerPrompt(string), which assigns the value
                    // returned by Kernel.GetDocumentResults.
                    switch(this.Status)
                    {
                        case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
                            status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
                            break;
                        case EnumProcessStatus.EXECUTION_COMPLETE:
                        {
                            // One ReportLocation per report instance, in list order; a document
                            // with no reports yields an empty, non-null collection.
                            reportLocations = new ReportLocations();

                            for(int idx = 0; idx < this.ReportInstances.Count; idx++)
                            {
                                ReportLocation reportLocation = new ReportLocation();
                                reportLocation.ReportInstance = this.ReportInstances.Item(idx);

                                reportLocations.Add(reportLocation);
                            }

                            status = EnumMOIErrorStatus.MOISuccess;
                            break;
                        }
                        case EnumProcessStatus.EXECUTING:
                            status = EnumMOIErrorStatus.MOIReportStillExecuting;
                            break;
                        default:
                            status = EnumMOIErrorStatus.MOIError;
                            break;
                    }
                }
            }
            catch{status = EnumMOIErrorStatus.MOIError;}
            // Runs after the catch as well, so the caller always gets back the instance's current
            // prompts, even on error.
            prompts = this.Prompts;
        }

        /// <summary>
        /// Does the same as AnswerPrompt but maps a cancelled run to MOIExecutionCancelled, while
        /// an EXECUTING status falls to MOIError.
        /// </summary>
        public void GetDocumentResults(ref Prompts prompts, out ReportLocations reportLocations, out EnumMOIErrorStatus status)
        {
            reportLocations = null;
            status = EnumMOIErrorStatus.MOIError;

            try
            {
                {
                    if(this.PromptHandler != null)
                    {
                        this.PromptHandler.GenerateAnswerString();
                        AnswerPrompt(this.PromptHandler.AnswerXML);
                    }
                    else
                    {
                        AnswerPrompt("");
                    }

                    switch(this.Status)
                    {
                        case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
                            status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
                            break;
                        case EnumProcessStatus.EXECUTION_COMPLETE:
                        {
                            reportLocations = new ReportLocations();

                            for(int idx = 0; idx < this.ReportInstances.Count; idx++)
                            {
                                ReportLocation reportLocation = new ReportLocation();
                                reportLocation.ReportInstance = this.ReportInstances.Item(idx);

                                reportLocations.Add(reportLocation);
                            }

                            status = EnumMOIErrorStatus.MOISuccess;
                            break;
                        }
                        case EnumProcessStatus.CANCEL_DURING_EXECUTION:
                            status = EnumMOIErrorStatus.MOIExecutionCancelled;
                            break;
                        default:
                            status = EnumMOIErrorStatus.MOIError;
                            break;
                    }
                }
            }
            catch{status = EnumMOIErrorStatus.MOIError;}
            // As in AnswerPrompt, the prompts are handed back whether or not an exception was
            // caught.
            prompts = this.Prompts;
        }

        /// <summary>
        /// Returns the final Status; any exception is caught, logged and turned into
        /// ERROR_DURING_EXECUTION rather than thrown.
        /// </summary>
        internal override EnumProcessStatus Execute(bool toHistoryList, bool flattenResult, bool displayPrompts, string promptAnswer, bool noCache, bool rePrompt)
        {
			try
			{
                Status = EnumProcessStatus.SUBMITTING_TO_MWS;
                UpdateDisplayStatus();

                bool keepProcessingPrompts = true;
                
                // Stored so that later GetResults and AnswerPrompt calls use the same prompt
                // display and re-prompt choices as this run.
                _processPrompts = displayPrompts;
                _rePrompt = rePrompt;

				SetExecutionFlag(true, toHistoryList, flattenResult, noCache);
                Kernel.ExecuteDocument(this, promptAnswer);

                // For history-list runs that stop at a prompt, the polling path in GetResults is
                // tried first.
                if(toHistoryList && (Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED))
                {
                    UpdateDisplayStatus();
                    GetResults();
                }

                // Each round makes a fresh PromptHandler fed with the latest PromptXML. Without
                // displayPrompts the loop ends after one pass, leaving the status at
                // PROMPT_ANSWER_REQUIRED for the caller to answer.
                while(Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED && keepProcessingPrompts)
                {
                    UpdateDisplayStatus();
                    _promptHandler = new PromptHandler();
                    _promptHandler.ObjectInstance = this;
                    _promptHandler.ReportPromptXML = PromptXML;
                    _promptHandler.IsDocumentPrompt = true;

                    // A false result means the user did not go on with the prompts. With
                    // displayPrompts set, the run is then cancelled on the server and marked
                    // cancelled.
                    keepProcessingPrompts = _promptHandler.ProcessReportPrompts(displayPrompts, rePrompt);
                    if(displayPrompts == true)
                    {
                        if(keepProcessingPrompts  == true)
                        {
                            string strAnswer = _promptHandler.AnswerXML;
                            // Status is re-read by the loop condition after this call, so a
                            // further prompt round starts only if the server asks again.
                            Kernel.GetDocumentResults(this, strAnswer);
                        }
                        else
                        {
                            Cancel();
                            Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                        }
                    }
                    else {keepProcessingPrompts = false;}
                }

                if(Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    // Result files are written only when SaveReportXML is enabled and the run
                    // completed.
                    if(Kernel.ConfigOptions.SaveReportXML == true)
                    {							
                        if(_dataRepresentation == EnumMOIExecutionType.MOIXml)
                        {
                            for(int idx = 0; idx < _reportInstances.Count; idx++)
                            {
                                if(_reportInstances.Item(idx).ResultImageAttachment != null)
                                {
                                    string fileName;
                                    // The name is the document name, then " _", then the localized
                                    // suffix formatted with the report name; for example document
                                    // "Sales" and report "Q1" give "Sales _" followed by that
                                    // formatted suffix.
                                    fileName = this.Document.DocumentName + " _" + Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_DOCUMENT_SUFFIX", _reportInstances.Item(idx).ReportName);
                                    Utils.WriteImageResult(_reportInstances.Item(idx).ResultImageAttachment, fileName, _reportInstances.Item(idx).ChartImageType);
                                }
                            }
                        }
                        else if(_dataRepresentation == EnumMOIExecutionType.MOICsv)
                        {
                            // In CSV mode, this path writes only the layout XML, and only for
                            // reports whose CSV and layout are both non-empty.
                            for(int idx = 0; idx < _reportInstances.Count; idx++)
                            {
                                if(_reportInstances.Item(idx).ResultCSV != null && _reportInstances.Item(idx).ResultCSV.Length > 0 &&
                                    _reportInstances.Item(idx).ReportLayout != null && _reportInstances.Item(idx).ReportLayout.Length > 0)
                                {
                                    Utils.WriteXMLResult(_reportInstances.Item(idx).ReportLayout, _reportInstances.Item(idx).ReportName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX"));
                                }
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.DocumentInstance.Execute", Guid, exc.Message);
			}
			return Status;
        }

        /// <summary>
        /// Assigns the returned status directly. When the server still wants answers, the old
        /// prompts are replaced by parsing the new PromptXML through the existing handler without
        /// showing a dialog.
        /// </summary>
        internal override void AnswerPrompt(string answerXML)
        {
            Status = Kernel.GetDocumentResults(this, answerXML);
            if(Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                UpdateDisplayStatus();
                // Removing by descending index keeps the lower indices valid while Count shrinks,
                // so every old prompt is removed.
                for(int idx = this.Prompts.Count - 1; idx >= 0; idx--)
                {
                    this.Prompts.Remove(idx);
                }
                this.PromptHandler.ReportPromptXML = PromptXML;
                this.PromptHandler.IsDocumentPrompt = true;
                // False keeps this round silent; the rePrompt flag recorded by the last Execute is
                // reused.
                this.PromptHandler.ProcessReportPrompts(false, _rePrompt);
            }
        }

        /// <summary>
        /// The message ID must be set before GetResults, since polling fetches results for this
        /// message.
        /// </summary>
        internal override EnumProcessStatus GetHistoryResult(string messageID)
        {
            _messageID = messageID;
            
            GetResults();
            return this.Status;
        }

		/// <summary>
		/// Polls while the status is EXECUTING, handling prompt rounds in between. It stops on
		/// completion, on an error, on a declined prompt, or once HasBeenCanceled is set.
		/// </summary>
		public override void GetResults()
		{
			try
			{
                bool keepProcessingPrompts = true;

                // Refreshes HasBeenCanceled before the first loop test, so a cancel made before
                // polling stops it at once.
                HasExecutionBeenCanceled();
                while(Status == EnumProcessStatus.EXECUTING  && keepProcessingPrompts == true && !HasBeenCanceled)
				{
					// A null answer asks only for progress or results, without answering any
					// prompt.
					Kernel.GetDocumentResults(this, null);
                    while(Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED && keepProcessingPrompts == true && !HasBeenCanceled)
                    {
						UpdateDisplayStatus();
						
                        _promptHandler = new PromptHandler();
                        _promptHandler.ObjectInstance = this;
                        _promptHandler.ReportPromptXML = PromptXML;
                        _promptHandler.IsDocumentPrompt = true;
                        
                        // Uses the flags stored by Execute, because this method may be called
                        // later, for example from GetHistoryResult.
                        keepProcessingPrompts =  _promptHandler.ProcessReportPrompts(_processPrompts, _rePrompt);
                        if(_processPrompts == true)
                        {
                            if(!HasBeenCanceled)
                            {
                                if(keepProcessingPrompts == true)
                                {
                                    // Setting EXECUTING before sending the answer keeps the outer
                                    // loop polling once this prompt round ends.
                                    Status = EnumProcessStatus.EXECUTING;
                                    UpdateDisplayStatus();
                                    string strAnswer = _promptHandler.AnswerXML;
                                    Kernel.GetDocumentResults(this, strAnswer);
                                }
                                else
                                {
                                    Cancel();
                                    Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                                }
                            }
                            else
                            {
                                // A cancel seen during the prompt round marks the run cancelled
                                // without calling Cancel again.
                                Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                            }
                        }
                        else {keepProcessingPrompts = false;}
                    }

                    // The cancel check on each side of the sleep means a cancel made during the
                    // wait ends polling without another server call.
                    if(Status == EnumProcessStatus.EXECUTING && !HasBeenCanceled) 
                    {
                        HasExecutionBeenCanceled();
                        // The wait between polls comes from the WebServicesResultPollingTimer
                        // option.
                        System.Threading.Thread.Sleep(Kernel.ConfigOptions.WebServicesResultPollingTimer);
                        HasExecutionBeenCanceled();
                    }
                }

                if(Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    if(Kernel.ConfigOptions.SaveReportXML == true)
                    {							
                        if(_dataRepresentation == EnumMOIExecutionType.MOIXml)
                        {
                            for(int idx = 0; idx < _reportInstances.Count; idx++)
                            {
                                if(_reportInstances.Item(idx).ResultImageAttachment != null)
                                {
                                    string fileName;
                                    fileName = this.Document.DocumentName + " _" + Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_DOCUMENT_SUFFIX", _reportInstances.Item(idx).ReportName);
                                    Utils.WriteImageResult(_reportInstances.Item(idx).ResultImageAttachment, fileName, _reportInstances.Item(idx).ChartImageType);
                                }
                            }
                        }
                        else if(_dataRepresentation == EnumMOIExecutionType.MOICsv)
                        {
                            // Only the CSV branch writes the CSV data itself; each report gets its
                            // own file name from DetermineResultFileName, and the report is
                            // skipped when that returns false.
                            string fileName = string.Empty;
                            for(int idx = 0; idx < _reportInstances.Count; idx++)
                            {
                                string reportName = _reportInstances.Item(idx).ReportName;

                                if(Utils.DetermineResultFileName(reportName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_DOCUMENT_SUFFIX", _reportInstances.Item(idx).ReportName), ".csv", out fileName))
                                {
                                    Utils.WriteCSVResult(_reportInstances.Item(idx).ResultCSV, fileName);
                                    if(_reportInstances.Item(idx).ResultCSV != null && _reportInstances.Item(idx).ResultCSV.Length > 0 &&
                                        _reportInstances.Item(idx).ReportLayout != null && _reportInstances.Item(idx).ReportLayout.Length > 0)
                                    {
                                        // The layout is saved beside the CSV only when both the
                                        // CSV and the layout are non-empty.
                                        Utils.WriteXMLResult(_reportInstances.Item(idx).ReportLayout, reportName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_CSV_LAYOUT_SUFFIX"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception exc)
			{
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.DocumentInstance.GetResults", Guid, exc.Message);
            }
        }

        /// <summary>
        /// The flag is set first so that the polling and prompt loops in GetResults see the cancel
        /// before the server is told.
        /// </summary>
        public override void Cancel()
        {
            HasBeenCanceled = true;
            Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
            Kernel.CancelDocument(this);
        }

        /// <summary>
        /// The server-side run is cancelled unless it is waiting for prompt answers or
        /// AutoHistoryList is on; in those cases the message stays available.
        /// </summary>
        internal override void ReleaseMessageID()
        {
            if(Status != EnumProcessStatus.PROMPT_ANSWER_REQUIRED && Kernel.ConfigOptions.AutoHistoryList == false)
            {
                Kernel.CancelDocument(this);
            }
        }

        internal override void UpdateDisplayStatusMessage()
        {
            //Check to see if Execute Status is Visible
            if(_executeStatusDialog != null)
            {
                if(_executeStatusDialog.Visible == true)
                {
                    //Format new status message
                    string displayMessage = Utils.GetEVRELOROfficeString("MOZ_WAIT_DISPLAY_DOCUMENT_RESULT", this.Name);

                    //Call Execute Status Dialog Box to update message box
                    object[] args = new object[] {displayMessage};
                    // BeginInvoke runs SetMessageDelegate on the thread that owns the dialog and
                    // returns without waiting for the update.
                    _executeStatusDialog.BeginInvoke(_executeStatusDialog.SetMessageDelegate, args);
                }
            }
        }
    }
}
