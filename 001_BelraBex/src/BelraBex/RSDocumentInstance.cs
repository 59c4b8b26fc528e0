using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace BelraBex
{
    /// <summary>
    /// Represents a execution instance of a RSDocument. If the RSDocument does not have any prompts it can be executed synchronously.
	/// In case the RSDocument inlcudes prompts, first the instance has to be initialized and then prompt answering and exection would
	/// require two separate method calls - see RSDocument.Initialize, RSDocumentInstance.Execute, RSDocumentInstance.AnswerPrompt
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1408A166-1D1F-4063-9C2A-6F9FE6DED05B")]
    public class RSDocumentInstance : ObjectInstance, IMOIRSDocumentInstance
    {
        #region Private Member Variables

        private RSDocument _document;
        private string _result;
        private string _queryString;
        /// <summary>
        /// Information required to display (i.e. Present) a Flash representation of a Report to a Host Application.
        /// Indicates the location on disk where the DashboardViewerCtl is available at.  Because inactive COM objects
		/// are not automatically activated - as find by CreateObject in Basic - we need to copy all the needed files
		/// under the \Program Files\CallaVia\Distribution Services\resources directory at the application start.
        /// </summary>
        protected FlashInformation _flashInformation;
        /// <summary>
        /// Execution control flags indicate various processing paths and information needed about the execution of
        /// either a Document or Report.
        /// </summary>
        protected MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags _executionFlags;
        /// <summary>
        /// A result flag indicates which primary and associated supplimentary documents to be streamed back
        /// from the Intelligence Server to the Office Interface libraries that manage RWDocuments, RSDocuments, and Reports
        /// </summary>
        protected MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags _resultFlags;
        protected MozartAddIn.EVRELORWebServices.MWSRSLayoutInfo[] _layoutOptions;

        /// <summary>
		/// UseOOXML indicates whether to get data in HTML or Office Open XML.
		/// </summary>
		private bool _useOOXML;

        #endregion

        #region Constructor

		/// <summary>
		/// Passes null, and the chained constructor then leaves the document-related fields unset.
		/// </summary>
		public RSDocumentInstance():this(null){}

		#endregion

        #region Constructor

        internal RSDocumentInstance(RSDocument document)
        {
            _document = document;

            _firstInGroup = true;
            _isDocument = true;
            _rePrompt = false;

            // The representation and _useOOXML are both taken from the same setting, so they start
            // out consistent. Either can be changed later through its own property.
            if (Kernel.ConfigOptions.RSUseOOXML)
            {
                _dataRepresentation = EnumMOIExecutionType.MOIOOXML;
            }
            else
            {
                _dataRepresentation = EnumMOIExecutionType.MOIHtml;
            }

            if (document != null && document.Project != null)
            {
                // Each new instance clears the reconnect flag on the document's project.
                document.Project.HasBeenReconnected = false;
            }
            if (_document != null)
            {
                _objectID = _document.DocumentID;
                _objectName = _document.DocumentName;
            }

            _result = string.Empty;
            _queryString = string.Empty;
            _flashInformation = new FlashInformation();

            _useOOXML = Kernel.ConfigOptions.RSUseOOXML;
            //Uses HTML Table doc instance for now.
            _resultFlags = WebServicesHelper.GetResultFlagForRSDocumentHT(_useOOXML);
        }

        #endregion

        #region IMOIRSDocumentInstance Members

        public RSDocument Document
		{
			get { return _document; }
		}

        public string DocumentName
        {
            get { return _document.DocumentName; }
        }

        public string DocumentID
		{
			get { return _document.DocumentID; }
			set { _document.DocumentID = value; }		
		}

        #endregion

        #region Internal Properties

        internal override Project Project
		{
			get { return _document.Project; }
		}

		internal override string Path
		{
			get { return _document.Path; }
		}

        internal MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags ExecutionFlags
		{
			get { return _executionFlags; }
			set { _executionFlags = value; }
		}

        internal MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags ResultFlags
		{
			get { return _resultFlags; }
			set { _resultFlags = value; }
		}

        /// <summary>
        /// XML Data Representation for the result of the RSDocument
        /// </summary>
        internal string ResultXML
        {
            get
            {
                // Only one result string is stored. Each getter returns it only when the
                // representation matches its format, and returns an empty string otherwise. All
                // three setters write the same field.
                if (_dataRepresentation == EnumMOIExecutionType.MOIXml)
                    return _result;
                else
                    return string.Empty;
            }
            set { _result = value; }
        }

        /// <summary>
        /// HTML Data Representation for the result of the RSDocument
        /// </summary>
        internal string ResultHTML
        {
            get
            {
                if (_dataRepresentation == EnumMOIExecutionType.MOIHtml)
                    return _result;
                else
                    return string.Empty;
            }
            set { _result = value; }
        }

        /// <summary>
        /// OOXML Data Representation for the result of the RSDocument
        /// </summary>
        internal string ResultOOXML
        {
            get
            {
                // Unlike the XML and HTML variants, this returns a file name, not the content of
                // the result.
                if (_dataRepresentation == EnumMOIExecutionType.MOIOOXML)
                    return _OOXMLFileName;
                else
                    return string.Empty;
            }
            set { _OOXMLFileName = value; }
        }

        /// <summary>
        /// Contains Flash information for the result of the RSDocument
        /// </summary>
        internal FlashInformation FlashInformation
        {
            get { return _flashInformation; }
            set { _flashInformation = value; }
        }

        /// <summary>
        /// Query string of the RSDocument instance
        /// </summary>
        internal string QueryString
        {
            get { return _queryString; }
            set { _queryString = value; }
        }
        #endregion

        #region Internal Methods

        /// <summary>
		/// Called to execute the RSDocument
		/// </summary>
		/// <param name="toHistoryList">Indicates whether to add the result to the History List of the porject.</param>
		/// <param name="flattenResult">Indicates whether to flatten the view of the resultant data. If false, the herarchical view of the result is returned.</param>
		/// <param name="displayPrompts"></param>
		/// <param name="answerPrompt">XML containing the prompt answers. This XML will be predominantly used by Scripting environments and not by the Add-In UI.</param>
		/// <param name="noCache">True if this RSDocument should not execute result from cache</param>
		/// <param name="rePrompt">True if this RSDocument should be forced to re-prompt</param>
		/// <returns>EnumProcessStatus - depending on the outcome of the execution</returns>
		internal override EnumProcessStatus Execute(bool toHistoryList, bool flattenResult, bool displayPrompts, string answerPrompt, bool noCache, bool rePrompt)
		{
			try
			{
                // Stays 0 when no pre-execute macro runs, so the cancel check below passes.
                int macroRetCode = 0;
                bool bRetVal = true;

                // Get preexecuteDoc.cs return value and set it as the execution status.
                if (Kernel.ApplicationAssistant is OfficeAdapters.AssistExcel && 
                    Kernel.ConfigOptions.ExcelMacroRunPreExecuteRS)
                    bRetVal = Utils.RunMacro(Kernel.ConfigOptions.ExcelMacroPreExecuteRS, Kernel.ApplicationAssistant, this, Guid, out macroRetCode);
                else if (Kernel.ApplicationAssistant is OfficeAdapters.AssistPowerPoint && 
                    Kernel.ConfigOptions.PowerPointMacroRunPreExecuteRS)
                    bRetVal = Utils.RunMacro(Kernel.ConfigOptions.PowerPointMacroPreExecuteRS, Kernel.ApplicationAssistant, this, Guid, out macroRetCode);
                else if (Kernel.ApplicationAssistant is OfficeAdapters.AssistWord && 
                    Kernel.ConfigOptions.WordMacroRunPreExecuteRS)
                    bRetVal = Utils.RunMacro(Kernel.ConfigOptions.WordMacroPreExecuteRS, Kernel.ApplicationAssistant, this, Guid, out macroRetCode);

                if (!bRetVal)
                {
                    Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                    return EnumProcessStatus.ERROR_DURING_EXECUTION;
                }

                if(macroRetCode != 0)
                {
                    Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                    return EnumProcessStatus.CANCEL_DURING_EXECUTION;
                }

				// At the beginning of a report, status is EXECUTING. 
				// Set the initial execution status to execute to avoid counting down the timer
				Status = EnumProcessStatus.SUBMITTING_TO_MWS;
                // The status is set before the connection check, so the dialog shows submission
                // even while reconnecting.
                UpdateDisplayStatus();

                bool continueExecute = true;
				_processPrompts = displayPrompts;
				_rePrompt = rePrompt;

				if(!this.Project.IsConnected)
				{
                    // The status dialog is passed as the parent form for any login dialog.
                    if (!_document.EstablishConnection(_executeStatusDialog))
                    {
                        Status = EnumProcessStatus.CONNECTION_ERROR;
                        return Status;
                    }
				}

				//Set execution flags for this document. Some default flags will be set here.
				SetExecutionFlag(true, toHistoryList, flattenResult, noCache);

				//Execute RS Document on server and obtain result if available. If answer prompts are needed
				//they can be answered and results can be fetched by calling AnswerPrompt  method.
				Kernel.ExecuteRSDocument(this, answerPrompt);

				//RefreshDocument updated the status
				//Also if toHisotryList - OOTB support for display of the prompts need to be available
				//Refresh only updates history list, Execute still shows the asked prompts
				if (toHistoryList && Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
				{
					UpdateDisplayStatus();
					GetResults();
				}
            
				// Loops for as long as the server keeps returning PROMPT_ANSWER_REQUIRED, for
				// example after the answers were changed. Without displayPrompts it runs once and
				// exits, leaving the status for the caller to check.
				while(Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED && continueExecute)
				{
					Logger.WriteLogEntry("Execution", "Profile", "BelraBex.RSDocumentInstance.Execute", this.Guid, "---> Prompt Answer Required...");

					UpdateDisplayStatus();

					//Process prompts
					_promptHandler = new PromptHandler();
					_promptHandler.ObjectInstance = this;
					_promptHandler.ReportPromptXML = _promptXML;
					_promptHandler.IsRSDocumentPrompt = true;

					continueExecute = _promptHandler.ProcessReportPrompts(displayPrompts, _rePrompt);
					
					//Prompts are either auto answered (by passing answers in answerPrompt) or need to be answered by interacting with UI.
					if (displayPrompts)
					{
						if( continueExecute )
						{	
							//got the answers, now retrieve result
							string promptAnswer = _promptHandler.AnswerXML;
							Kernel.GetRSDocumentResults(this, promptAnswer);
						}
						else
						{	//if process was cancelled cancel execution
							Cancel();
							Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
						}
					}
					else
						continueExecute = false;
				}

				//Write out the XML or HTML dump file if the Debug tools setting to Save XML Result is set, and this is a history list report.
				if (Status == EnumProcessStatus.EXECUTION_COMPLETE && Kernel.ConfigOptions.SaveReportXML)
				{
					if (_dataRepresentation == EnumMOIExecutionType.MOIXml)
					{
						Utils.WriteXMLResult(_result, this.Document.DocumentName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"));
					}
					else if (_dataRepresentation == EnumMOIExecutionType.MOIHtml)
					{
						//This calls WriteHTMLResultDebug which calls WriteHTMLResult and Normalize which
						// in turns call WriteXMLResult.  Both write the _result string.
						Utils.WriteHTMLResultDebug(_result, this.Document.DocumentName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"));
					}
				}
			}
			catch(Exception e)
			{
				// All exceptions turn into ERROR_DURING_EXECUTION, and only the message is logged.
				Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.RSDocumentInstance.Execute", this.Guid, e.Message);
			}

			return Status;
		}
        
        /// <summary>
        /// Called to retrieve the result for a history list instance. The veracity of the
        /// messageID is left to the caller to provide.
        /// </summary>
        /// <param name="messageID">messageID that is already executing or completed.</param>
        /// <returns>EnumProcessStatus - depending on the outcome of the fetch</returns>
        internal override EnumProcessStatus GetHistoryResult(string messageID)
        {
            // The message ID must be set before GetResults runs, because polling uses it.
            _messageID = messageID;
            GetResults();
            return Status;
        }

		/// <summary>
		/// Called to answer the prompt and retrieve the RSDocument result
		/// </summary>
		/// <param name="answerXML"></param>
		internal override void AnswerPrompt(string answerXML)
		{
			Kernel.GetRSDocumentResults(this, answerXML);

			//This will happen if the user modified the prompts
			if(Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
			{
                //remove the prompts that were received earlier
                for (int i = this.Prompts.Count - 1; i >= 0; i--)
                {
                    this.Prompts.Remove(i);
                }

                this.PromptHandler.ReportPromptXML = PromptXML;
                // The new prompts are rebuilt without dialogs. The caller has to answer them
                // again.
                this.PromptHandler.ProcessReportPrompts(false, _rePrompt);
            }
        }
        
        /// <summary>
		/// Called before executing a RSDocument. Sets the execution flags for the RSDocument.
		/// </summary>
		/// <param name="initFlags">Whether to init the flags</param>
		/// <param name="toHistoryList">Whether to add to history or not</param>
		/// <param name="flattenResult">Whether to flattenList or not</param>
		/// <param name="noCache">True if the document should not execute result from cache</param>
        internal override void SetExecutionFlag(bool initFlags, bool toHistoryList, bool flattenResult, bool noCache)
		{
			if (initFlags)
				_executionFlags = 0;

			if(toHistoryList)
				_executionFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags.MWSRSAddToHistory;
			else
			{
				//AutoHistoryList config setting takes priority
				if(Kernel.ConfigOptions.AutoHistoryList)
				{
					_executionFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags.MWSRSExecuteWithSaveToHistory;
				}
			}

			if (noCache)
				_executionFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags.MWSRSNoCache;

            // Default prompt answers are never requested together with a forced re-prompt, because
            // re-prompt disables them.
            if (Kernel.ConfigOptions.PromptUseDefault && !_rePrompt)
                _executionFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags.MWSRSUseDefaultPrompts;

            if (_rePrompt)
                _executionFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags.MWSRSRePrompt;

			//Refresh this method will just save the history.
			if(_runAsync)				
			{
				if (!toHistoryList)
				{
					_executionFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSExecutionFlags.MWSRSRunAsync;

					// In refresh, execute always gets called with toHistoryList = true.
					// So, this won't be true during refresh.
				}
			}

			SetResultFlags();
		}

        /// <summary>
        /// Retrieves the result for a RSDocument. If the user must answer prompts on instance, a Prompt dialog
        /// will be displayed.  If the user Cancels the Prompt dialog, the retrieval stops.
        /// </summary>        
        public override void GetResults()
        {
            try
            {
                bool continueExecute = true;

                // Called before the loop so that a cancel made beforehand stops the polling
                // without a server call.
                HasExecutionBeenCanceled();

                // Flags are recomputed on each call, so the presentation mode chosen at EXECUTING
                // status decides what the server returns.
                SetResultFlags();

                // Polls until the status leaves EXECUTING or the user cancels. There is no attempt
                // limit, only the sleep interval between requests.
                while (Status == EnumProcessStatus.EXECUTING && continueExecute && !HasBeenCanceled)
                {
                    Kernel.GetRSDocumentResults(this, null);

                    //Status is set in Kernel.GetRSDocumentResults
                    while (Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED && continueExecute && !HasBeenCanceled)
                    {
                        UpdateDisplayStatus();

                        _promptHandler = new PromptHandler();
                        _promptHandler.ObjectInstance = this;
                        _promptHandler.ReportPromptXML = _promptXML;
                        _promptHandler.IsRSDocumentPrompt = true;

                        continueExecute = _promptHandler.ProcessReportPrompts(_processPrompts, _rePrompt);

                        //Prompts are either auto answered (by passing answers in answerPrompt) or need to be answered by interacting with UI.
                        //However this is an asynchronous execution - the user can alter the prompt after seeing the partial result also.
                        if (_processPrompts)
                        {
                            if (!HasBeenCanceled)
                            {
                                if (continueExecute)
                                {
                                    // Forcing EXECUTING here keeps the outer loop polling for the
                                    // answered result.
                                    Status = EnumProcessStatus.EXECUTING; //reset status for another try at retrieving result

                                    UpdateDisplayStatus(); //so the waiting message will appear again

                                    string promptAnswer = _promptHandler.AnswerXML;
                                    Kernel.GetRSDocumentResults(this, promptAnswer);
                                }
                                else
                                {	//if process was cancelled cancel execution
                                    Cancel();
                                    Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                                }
                            }
                            else
                                Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                        }
                        else
                            continueExecute = false;
                    }

                    //Since the Report Server (MWS RS) may take a while to return results, the client (Kernel) will keep
                    //making requests to the Report Server as long as more executing is indicated.
                    if (Status == EnumProcessStatus.EXECUTING && !HasBeenCanceled)
                    {
                        HasExecutionBeenCanceled();
                        // Cancel is checked both before and after the sleep, so a cancel during
                        // the wait stops the loop without a further request.
                        Thread.Sleep(Kernel.ConfigOptions.WebServicesResultPollingTimer);
                        HasExecutionBeenCanceled();
                    }
                }

                //Write the Debug tools XML dump file if the config setting to Save XML Result is set, and this is a history list report.
                if (Status == EnumProcessStatus.EXECUTION_COMPLETE && Kernel.ConfigOptions.SaveReportXML)
                {
                    if (_dataRepresentation == EnumMOIExecutionType.MOIXml)
                    {
                        Utils.WriteXMLResult(_result, this.Document.DocumentName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"));
                    }
                    else if (_dataRepresentation == EnumMOIExecutionType.MOIHtml)
                    {
                        if (WebServicesHelper.ResultContainsRSDocumentHT(_resultFlags))
                        {
                        	//This calls WriteHTMLResultDebug which calls WriteHTMLResult and Normalize which
                            // in turns call WriteXMLResult.  Both write the _result string.
                            Utils.WriteHTMLResultDebug(_result, this.Document.DocumentName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"));
                        }
                    }
                    else if (_dataRepresentation == EnumMOIExecutionType.MOIOOXML)
                    {
                        WebServicesHelper.ResultContainsRSDocumentOOXML(_resultFlags);
                    }
                }
            }
            catch (Exception e)
            {
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.RSDocumentInstance.GetResults", this.Guid, e.Message);
            }
        }

        /// <summary>
        /// Retrieves the visualization result for a RSDocument instance.
        /// </summary>
        public bool RetrieveVisualizationResults()
        {
            bool bVal = true;
            try
            {
                if (HasDisplayBeenCanceled())
                    return false;

                // Only fetches when a result already exists. Otherwise it returns true without any
                // server call.
                if (_status == EnumProcessStatus.EXECUTION_COMPLETE || _status == EnumProcessStatus.DISPLAYING)
                {
                    // This replaces all earlier result flags rather than adding to them, so later
                    // calls must recompute the flags.
                    _resultFlags = MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSReturnAttachmentIndex;
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSVisualizationSWF;
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSVisualizationXML;

                    bVal = Kernel.GetRSDocumentResults(this, string.Empty);
                }
            }
            catch (Exception e)
            {
                Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                Kernel.ApplicationAssistant.ResetAlerts();
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.RSDocumentInstance.RetrieveVisualizationResults", this.Guid, e.Message);
                return false;
            }

            return bVal;
        }

        /// <summary>
        /// Release the resources of the RSDocument Instance. Called before exiting the assembly.
        /// </summary>
        public override void Uninitialize()
        {
            base.Uninitialize();
            _queryString = null;
            _result = null;
        }

        /// <summary>
        /// Cancels the execution of the RSDocument instance.
        /// </summary>
        public override void Cancel()
        {
            HasBeenCanceled = true;
            // The status is set before the server cancel, so loops that are polling see the cancel
            // even if that call fails.
            Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
            Kernel.CancelRSDocument(this);
        }

		/// <summary>
		/// Clear the MessageID of the instance (before exiting the MOI assembly) as the session is going away
		/// </summary>
		internal override void ReleaseMessageID()
        {
			//No need to cancel otherwise
            if (this.Status != EnumProcessStatus.PROMPT_ANSWER_REQUIRED && !Kernel.ConfigOptions.AutoHistoryList)
                Kernel.CancelRSDocument(this);
        }

        #endregion

        #region Private Methods

		/// <summary>
		/// Updates the status message in the status dialog.
		/// </summary>
		internal override void UpdateDisplayStatusMessage()
		{
			if (_executeStatusDialog != null && _executeStatusDialog.Visible)
			{
				String msg = Utils.GetEVRELOROfficeString("MOZ_WAIT_DISPLAY_RS_DOCUMENT_RESULT", new object[] {Name});
				object[] objs = new object[1];
				objs[0] = msg;
				// Uses BeginInvoke so the update runs on the dialog's UI thread without blocking
				// the worker thread that calls it.
				_executeStatusDialog.BeginInvoke( _executeStatusDialog.SetMessageDelegate, objs);
			}
		}

        /// <summary>
        /// Helper method to set result flags based on what result presentation is requested
        /// </summary>
        internal void SetResultFlags()
        {
            // The presentation mode is only switched while the instance is still executing. After
            // that the chosen mode is kept, and only the flags are recomputed.
            if (_status == EnumProcessStatus.EXECUTING)
            {
                _origPresentAs = _presentAs;
                if (_presentAs == EnumPresentAs.PRESENTAS_IMPLICIT)
                {
                    // A custom flash implicit mode is only used when the visualization view mode
                    // is 50. Any other value switches it back to implicit.
                    if (_document.IsCustomFlashEnabled && _document.VisualizationViewMode == 50)
                        _presentAs = EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT;
                }
                else if (_presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
                {
                    if (_document.VisualizationViewMode != 50)
                        _presentAs = EnumPresentAs.PRESENTAS_IMPLICIT;
                }
            }


            if (_presentAs == EnumPresentAs.PRESENTAS_PDF)
            {
                _resultFlags = MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSPDF;
                _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSExportCurrent;
            }
            else if (_presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH ||
                _presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
            {
                // Custom flash requests no result flags, so any set earlier are cleared.
                _resultFlags = 0;
            }
            else if (_presentAs == EnumPresentAs.PRESENTAS_IMPLICIT)
            {
                // Document instance obeys the datasetview rule
                _resultFlags = WebServicesHelper.GetResultFlagForRSDocumentHT(_useOOXML);
                _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSReturnLayouts;
            }
            else if (_presentAs == EnumPresentAs.PRESENTAS_FLASH)
            {
                // Do nothing: in case a ReportDocument is refreshed in Flash view, the result flags are already set in RefreshFlash().
            }
            else
            {
                //Must be paper/html wiggetized

                //There should really be no need for this logic here as the ObjectInstance's EnumPresentAs should already be properly set with respect
                //to what the RS Document can actually enable.
                //Removed condition as flash mode is supported only from configuration
                if (!_document.IsFlashEnabled)
                {
                    _resultFlags = WebServicesHelper.GetResultFlagForRSDocumentHT(_useOOXML);
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSReturnLayouts;
                    if (_status == EnumProcessStatus.EXECUTING)
                    {
                        //  Maps to PRESENTAS_GRID.  Document runs in Data mode if not flash enabled
                        _presentAs = EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
                    }
                }

                //at this point RS Document is flash enabled
                //Since this is a document, and paper view is default, the flash control will not be initialized by the
                //assembly. Since it will not be initialized, it will not download and need to be kept on disk,
                //so we override this here when we know that the document instance will implicitly switch to a flash
                //view.
                else if (Kernel.ConfigOptions.ExcelFlashDisplay == EnumFlashDisplay.DISPLAY_DEFAULT)
                {
                    //Only set the view mode to Flash for Implicit mode
                    if (_document.DefaultViewMode == EnumRWViewModes.VIEW_MODE_FLASH)
                    {
                        if (_status == EnumProcessStatus.EXECUTING)
                        {
                            _presentAs = EnumPresentAs.PRESENTAS_FLASH_IMPLICIT;
                        }
                    }
                    else
                    {
                        _resultFlags = WebServicesHelper.GetResultFlagForRSDocumentHT(_useOOXML);
                        _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSReturnLayouts;
                        if (_status == EnumProcessStatus.EXECUTING)
                        {
                            //  Without this a document in data mode is presented as Paper
                            _presentAs = EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
                        }
                    }
                }
                else if (Kernel.ConfigOptions.ExcelFlashDisplay == EnumFlashDisplay.ALWAYS_DISPLAY_FLASH)
                {
                    _presentAs = EnumPresentAs.PRESENTAS_FLASH_IMPLICIT;
                }
                else // Paper preferred.
                {
                    _resultFlags = WebServicesHelper.GetResultFlagForRSDocumentHT(_useOOXML);
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSReturnLayouts;
                    _presentAs = EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
                }
            }

            // Set the result flags MACROS if RS Document is in FLASH mode.
            if (_presentAs == EnumPresentAs.PRESENTAS_FLASH || _presentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
            {
                SetMWSResultFlags();
            }  
        }

        private void SetMWSResultFlags()
        {
            _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSReturnAttachmentIndex;

            string mqdsVersion = WebServicesHelper.GetDashboardVersion();
            // The combined form is requested only when the project allows it. Otherwise the
            // separate binary data flag is used.
            if (WebServicesHelper.AllowFlashCombinedBinaryXML(this.Project))
            {
                // MWS 8.1.0 returns binary data in one file, rather than mutilple files
                _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlashCombinedBinaryXML;
            }
            else
            {
                _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlashBinaryDataXML;
            }
            // The file name embeds the dashboard version, for example version 9.0 gives
            // "DashboardViewer_9.0.swf".
            _flashInformation.FlashSWFFileName = "DashboardViewer_" + mqdsVersion + ".swf";

            string swfPath = System.IO.Path.Combine(_flashInformation.FlashControlPath, Utils.ValidWindowsFileName(_flashInformation.FlashSWFFileName));
            // When the viewer file is already on disk, the dashboard file is not requested again.
            // The other files are requested only if the configuration asks for them.
            if (File.Exists(swfPath))
            {
                if (Kernel.ConfigOptions.FlashOtherFilesToRetrieve == EnumFlashRetrieval.FLASH_RETRIEVAL_YES)
                {
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlash3rdPartySWF;
                }
            }
            else
            {
                if (Kernel.ConfigOptions.FlashOtherFilesToRetrieve == EnumFlashRetrieval.FLASH_RETRIEVAL_YES)
                {
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlashAll;
                }
                else
                {
                    _resultFlags |= MozartAddIn.EVRELORWebServices.EnumMWSRSResultFlags.MWSRSFlashDashboardSWF;
                }
            }
        }
        #endregion

        internal MozartAddIn.EVRELORWebServices.MWSRSLayoutInfo[] LayoutOptions
        {
            get { return _layoutOptions; }
            set { _layoutOptions = value; }
        }

        internal bool UseOOXML
        {
            get { return _useOOXML; }
            set { _useOOXML = value; }
        }
    }
}
