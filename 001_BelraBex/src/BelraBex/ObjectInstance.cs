using System;
using System.Threading;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using System.Web;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using MineVio;

namespace BelraBex
{
	/// <summary>
	/// Base for report and document runs: holds execution and result options, the status shown in
	/// the progress dialog, prompt state and result file names. Subclasses supply Execute,
	/// GetHistoryResult, AnswerPrompt, UpdateDisplayStatusMessage and ReleaseMessageID.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("56A60D7B-AD73-3429-B20F-4AF926775741")]
	abstract public class ObjectInstance : ExecutionInstance
	{
		protected bool _isDocument = false;

		/// <summary>
		/// Written directly from worker threads in several places and through the locked Status
		/// property in others, so only reads and writes via Status take the shared lock.
		/// </summary>
		protected EnumProcessStatus _status;

		// Used to set and get the _status field.  The ReaderWriterLock is only used when the
		// property is directly referenced.  Reads and set of _status field will use this variable
		private static ReaderWriterLock _readWriteLock = new ReaderWriterLock();

		protected EnumMOIExecutionType _dataRepresentation;

		protected EnumPresentAs _presentAs;

		protected bool _toHistoryListOnly = false;

		protected EnumMWSExecutionFlags _executionFlags;

		protected EnumMWSResultFlags _resultFlags;

		protected MWSExecutionSettings _exportSettings;

		/// <summary>
		/// Fixed for the life of the instance; the Guid property exposes it in "N" form and every
		/// log entry for this instance is tagged with it.
		/// </summary>
		protected Guid _guid;

		protected string _messageID = null;

		protected string _sessionID = null;

		protected bool _firstInGroup = true;

		internal PromptHandler _promptHandler = null;

		protected MWSPromptSuggestions[] _promptSuggestions = null;

		protected string _promptXML = null;

		protected string _objectID = null;

		protected string _objectName = null;

		protected bool _runAsync = false;

		protected bool _processPrompts = false;

		protected bool _rePrompt = false;

		// Determines if the object will be displayed as a chart image.
		protected bool _chartAsImage = false;

		protected EnumChartImageType _chartImageType = EnumChartImageType.CHART_IMAGE_TYPE_PNG;

		protected PersistedSavedPromptAnswers _persistedPromptAnswers = null;

		protected string _selectedVisualization = null;

		protected string _selectedVisualizationDisplayName;



		///////////////////////////////////////////////////////////////////////
		// _messageName field is only used to store the "unique"
		// name of the user created temporary report        									///
		///////////////////////////////////////////////////////////////////////
		protected string _messageName = null;

		/// <summary>
		/// Starts unsignalled; the execution methods always set it in their finally blocks, so a
		/// waiting display thread is released even when execution throws or is cancelled.
		/// </summary>
		protected ManualResetEvent _executionCompleteEvent;

		protected ExecuteStatusDialog _executeStatusDialog;

		protected MSTRWS _webServices = null;

		protected MWSConnectInfo _connectInfo;

		protected string _PDFFileName = null;

		protected string _OOXMLFileName = null;

		// Used to save the original presentation requested before any PDF/OOXML specific logic is killed.
		protected EnumPresentAs _origPresentAs;

		/// <summary>
		/// New instances start as WAITING_TO_SUBMIT_TO_MWS with XML results; Initialize may switch
		/// the representation to CSV before execution.
		/// </summary>
		internal ObjectInstance()
		{
			_status = EnumProcessStatus.WAITING_TO_SUBMIT_TO_MWS;
			_dataRepresentation = EnumMOIExecutionType.MOIXml;
			_guid = System.Guid.NewGuid();
			this._executionCompleteEvent = new ManualResetEvent(false);
		}

		internal bool IsDocument
		{
			get
			{
				return _isDocument;
			}
		}

		internal bool FirstInGroup
		{
			get
			{
				return _firstInGroup;
			}
			set
			{
				_firstInGroup = value;
			}
		}

		/// <summary>
		/// Internal manual reset event used to signal when all execution should be complete and
		/// display of results should be able to start.
		/// </summary>
		internal ManualResetEvent ExecutionCompleteEvent
		{
			get
			{
				return _executionCompleteEvent;
			}
		}

		/// <summary>
		/// Internal reference to Execution Status dialog that will hold the status of this executing instance
		/// </summary>
		internal ExecuteStatusDialog ExecuteStatusDialog
		{
			get
			{
				return this._executeStatusDialog;
			}

			set
			{
				this._executeStatusDialog = value;
			}
		}

		internal MSTRWS WebServices
		{
			get
			{
				return _webServices;
			}
			set
			{
				_webServices = value;
			}
		}

		internal EnumPresentAs OriginalPresentAs
		{
			get
			{
				return this._origPresentAs;
			}
		}

		/// <summary>
		/// Internal field to allow the setting or getting of the current execution status of this object
		/// </summary>
		internal EnumProcessStatus Status
		{
			// The lock is static, so every instance shares it; a write on one instance briefly
			// blocks reads on all the others. A timeout of -1 waits indefinitely.
			get
			{
				try 
				{
					// Acquire a reader lock and return the object.
					_readWriteLock.AcquireReaderLock(-1);
					return _status;
				}
				finally 
				{
					// Release the reader lock.
					_readWriteLock.ReleaseReaderLock();
				}
			}

			set
			{
				try 
				{
					// Acquire a writer lock and set the object
					_readWriteLock.AcquireWriterLock(-1);
					_status = value;
				}
				finally 
				{
					// Release the writer lock.
					_readWriteLock.ReleaseWriterLock();
				}
			}
		}

		internal EnumPresentAs PresentAs
		{
			get
			{
				return _presentAs;
			}
			set
			{
				_presentAs = value;
			}
		}

		internal bool ChartAsImage
		{
			get
			{
				return this._chartAsImage;
			}
			set
			{
				this._chartAsImage = value;
			}
		}

		internal EnumChartImageType ChartImageType
		{
			get
			{
				return this._chartImageType;
			}
			set
			{
				this._chartImageType = value;
			}
		}

		internal EnumMOIExecutionType DataRepresentation
		{
			get
			{
				return _dataRepresentation;
			}
			set
			{
				_dataRepresentation = value;
			}
		}

		/// <summary>
		/// "N" gives 32 hex digits with no hyphens or braces.
		/// </summary>
		public string Guid
		{
			get
			{
				return _guid.ToString("N");
			}
		}

		internal bool ToHistoryListOnly
		{
			get
			{
				return _toHistoryListOnly;
			}
		}

		public string MessageID
		{
			get
			{
				return _messageID;
			}
			set
			{
				_messageID = value;
			}
		}

		public string MessageName
		{
			get
			{
				return _messageName;
			}
			set
			{
				_messageName = value;
			}

		}

		internal string SessionID
		{
			get
			{
				return this._sessionID;
			}
			set
			{
				this._sessionID = value;
			}
		}

		/// <summary>
		/// Null until a prompt handler has been assigned, and again after Uninitialize.
		/// </summary>
		internal Prompts Prompts
		{
			get
			{
				if(_promptHandler == null)
				{
					return null;
				}
				else
				{
					return _promptHandler.Prompts;
				}
			}
		}

		internal PromptHandler PromptHandler
		{
			get
			{
				return _promptHandler;
			}
		}

		internal PersistedSavedPromptAnswers PersistedPromptAnswers
		{
			get
			{
				return _persistedPromptAnswers;
			}
			set
			{
				_persistedPromptAnswers = value;
			}
		}

		internal MWSPromptSuggestions[] PromptSuggestions
		{
			get
			{
				return _promptSuggestions;
			}
			set
			{
				_promptSuggestions = value;
			}
		}

		internal string PromptXML
		{
			get
			{
				return _promptXML;
			}
			set
			{
				_promptXML = value;
			}
		}

		internal string PDFFileName
		{
			get
			{
				return this._PDFFileName;
			}
			set
			{
				this._PDFFileName = value;
			}
		}

		internal string OOXMLFileName
		{
			get
			{
				return this._OOXMLFileName;
			}
			set
			{
				this._OOXMLFileName = value;
			}
		}

		internal string ObjectID
		{
			get
			{
				return _objectID;
			}
			set
			{
				_objectID = value;
			}
		}

		internal string Name
		{
			get
			{
				return _objectName;
			}
			set
			{
				_objectName = value;
			}
		}

		internal bool RunAsync
		{
			get
			{
				return _runAsync;
			}
			set
			{
				_runAsync = value;
			}
		}

		internal string SelectedVisualization
		{
			get
			{
				return this._selectedVisualization;
			}
			set
			{
				this._selectedVisualization = value;
			}
		}

		internal string SelectedVisualizationDisplayName
		{
			get
			{
				return this._selectedVisualizationDisplayName;
			}
			set
			{
				this._selectedVisualizationDisplayName = value;
			}
		}

        /// <summary>
        /// Base returns null; ExecuteAndGetResults reads Project.SessionID, so a subclass that runs
        /// through it has to override this.
        /// </summary>
        internal virtual Project Project
        {
            get
            {
                return null;
            }
        }

		internal virtual string Path
        {
            get
            {
                return string.Empty;
            }
        }

		internal EnumMWSExecutionFlags ExecutionFlags
		{
			get
			{
				return _executionFlags;
			}
			set
			{
				_executionFlags = value;
			}
		}

		internal EnumMWSResultFlags ResultFlags
		{
			get
			{
				return _resultFlags;
			}

			set
			{
				_resultFlags = value;
			}
		}

		internal MWSExecutionSettings ExportSettings
		{
			get
			{
				return _exportSettings;
			}
			set
			{
				_exportSettings = value;
			}
		}

		/// <summary>
		/// Public method to allow the initializing of this object.  This method will
		/// be called by Office-derived component just before execution is about to occur
		/// </summary>
		public void Initialize(EnumPresentAs presentAs, bool chartAsImage, EnumChartImageType chartImageType)
		{
			// Any exception is logged and swallowed, so a failure part way through can leave
			// _webServices unset for the following execution.
			try
			{
				// There should be no user cancels moving into the Displaying state.  Reset the
				// manual reset event here so that there is no possibility to follow into 
				// display state if cancel has been triggered
				_cancelEvent.Reset();

				// Reset the _executionCompleteEvent to false.  This is used to signal when all
				// execution is complete and display of results can start
				_executionCompleteEvent.Reset();

                this._canceled = false;

                // We want to get the results back in CSV format for QG and PT/PC.
                if (presentAs == EnumPresentAs.PRESENTAS_CSV_GRID)
				{
					_dataRepresentation = EnumMOIExecutionType.MOICsv;
				}

                // Always get results in a flattened CSV format rather
                // than XML for PC and PT.
                if (WebServicesHelper.AllowFlattenedCSV(this.Project))
                {
                    if (presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
                        presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE ||
                        presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                    {
                        _dataRepresentation = EnumMOIExecutionType.MOICsv;
                    }
                }

				// Stored only after the representation has been chosen, since both values feed the
				// flag setup that runs later.
				_presentAs = presentAs;
				_chartImageType = chartImageType;

				// False leaves _chartAsImage as it was, so an earlier true is not cleared here;
				// true is kept only when the presentation mode supports chart images.
				if (chartAsImage == true)
				{
					// This will allow us to check if the PresentAs mode supports setting result of chart as an image
					_chartAsImage = Utils.CanChartBeDisplayedAsImage(presentAs);
				}

				// Create a new web services object for use in the execute and retrieve of results
				_webServices = Kernel.CreateWebServices(Kernel.GetWebServicesURL(), Kernel.GetWebServicesCredentials());
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "BelraBex.ObjectInstance.Initialize", this.Guid, e.Message);
			}
		}

		/// <summary>
		/// Public (and virtual) method to allow the uninitializing of this object.  This method will
		/// be called by Office-derived component just after display of results has completed
		/// </summary>
		public virtual void Uninitialize()
		{
			// Drops references after display so the dialog and web service objects are not held by
			// this instance. Each execution must call Initialize again first.
			_executeStatusDialog = null;
			_webServices = null;
			_parentDialog = null;
			_promptHandler = null;
		}

		/// <summary>
		/// Internal (and virtual) method that populate the man execution flags to pass to the MWS
		/// with the execute methods
		/// </summary>
		/// <param name="toHistoryList">Will return result set to history list if true, return to Office if false.</param>
		/// <param name="flattenResult">Will return result set as flat view if true, hierarchical if false</param>
		internal virtual void SetExecutionFlag(bool initFlags, bool toHistoryList, bool flattenResult, bool noCache)
		{
			/////////////////////////////////////////////////////////
			// PDF presentation is only supported in Document and
			// Report method so far!  So we will return as PresentAs.implicit
			// and return results in .xml 
			if (_presentAs == EnumPresentAs.PRESENTAS_PDF)
			{
				// Only DocumentInstance is switched to implicit XML. Other types keep
				// PRESENTAS_PDF, which SetResultFlags turns into PDF export.
				if (this is DocumentInstance)
				{
					_dataRepresentation = EnumMOIExecutionType.MOIXml;
					_presentAs = EnumPresentAs.PRESENTAS_IMPLICIT;
				}
			}

			// Only ever set to true here, never cleared, so once an instance has gone to the
			// history list it stays marked as history-only.
			if (toHistoryList == true)
            {
                _toHistoryListOnly = true;
			}

			if (initFlags)
			{
				_executionFlags = 0;
			}

			if (toHistoryList)
			{
				_executionFlags |= EnumMWSExecutionFlags.MWSAddToHistory;
			}
			else
			{
                if (Kernel.ConfigOptions.AutoHistoryList == true)
                {
                    _executionFlags |= EnumMWSExecutionFlags.MWSExecuteWithSaveToHistory;
                }
			}

			if (noCache)
			{
				_executionFlags |= EnumMWSExecutionFlags.MWSNoCache;
			}

			if (Kernel.ConfigOptions.PromptUseDefault == true)
			{
                // Don't apply default prompt answers if we are re-prompting.
                if (_rePrompt == false)
                {
                    _executionFlags |= EnumMWSExecutionFlags.MWSUseDefaultPrompts;
                }
			}

			if (_rePrompt == true)
			{
				_executionFlags |= EnumMWSExecutionFlags.MWSRePrompt;
			}

			// An asynchronous run is never requested for history-list submissions.
			if (_runAsync == true)
			{
				if (toHistoryList == false)
				{
					_executionFlags |= EnumMWSExecutionFlags.MWSRunAsync;
				}
			}

			if (_presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT ||
				_presentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT ||
				_presentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT ||
				_presentAs == EnumPresentAs.PRESENTAS_IMPLICIT)
			{
				_executionFlags |= EnumMWSExecutionFlags.MWSRunImplicit;
			}

			// History-list submissions always ask for chart mode, whatever the presentation.
			if (toHistoryList || _presentAs == EnumPresentAs.PRESENTAS_CHART || _presentAs == EnumPresentAs.PRESENTAS_GRID_CHART)
			{
				_executionFlags |= EnumMWSExecutionFlags.MWSRunReportAsChart;
			}

			SetResultFlags(flattenResult);
		}

		internal void SetResultFlags(bool flattenResult)
		{
			// Rebuilt from zero every call; the current presentation is saved first, because the
			// custom-flash switch below can change _presentAs.
			_resultFlags = 0;
			_origPresentAs = this._presentAs;

			if (this is ReportInstance)
			{
				Report report = ((ReportInstance)this).Report;
				// View mode 50 is the trigger for swapping between implicit and custom-flash
				// implicit, in either direction.
				if (this._presentAs == EnumPresentAs.PRESENTAS_IMPLICIT && report.IsCustomFlashEnabled && report.VisualizationViewMode == 50)
				{
					this._presentAs = EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT;
				}
				else if (this._presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT && report.VisualizationViewMode != 50)
				{
					this._presentAs = EnumPresentAs.PRESENTAS_IMPLICIT;
				}
			}

			// In case where we replace the MetricName in the column header (SetMetricNameInColumnHeader = true)
			// or keep metric column in the CSV and there are thresholds in the report, we must
			// send the flag to MWS to tell it to return the appropriate data back 
			if (_dataRepresentation == EnumMOIExecutionType.MOICsv)
			{
				// NoThresholds and NoMetricsColumn set here survive only into the non-PDF
				// branches; the PDF case below replaces all flags.
				_resultFlags |= EnumMWSResultFlags.MWSCSVNoThresholds;

				if (Kernel.ConfigOptions.CSVRemoveExtraColumn == true)
				{
					_resultFlags |= EnumMWSResultFlags.MWSCSVNoMetricsColumn;
				}
			}

			if (flattenResult == true)
			{
				_resultFlags |= EnumMWSResultFlags.MWSReturnFlattened;

				if (_dataRepresentation == EnumMOIExecutionType.MOICsv)
				{
                    // This flag is needed so that we don't create the extra column for custom groups
                    // Otherwise, we end up with an extra column in the result set with just headings in the first
                    // column.
                    // This is only true ONLY where we return a Flattened CSV result set

                        _resultFlags |= EnumMWSResultFlags.MWSCSVNoMetricsColumn;
				}		
		
				// This flag tells MWS not to include formatting under the PC/PT.
				if (_presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
					_presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE ||
					_presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
				{
					_resultFlags |= EnumMWSResultFlags.MWSCSVNoFormatting;
				}
			}

			if (_presentAs == EnumPresentAs.PRESENTAS_PDF)
			{
				// Plain assignment, not OR: PDF export drops every flag set above, including
				// flattening and the CSV flags.
				_resultFlags = EnumMWSResultFlags.MWSPDF;
				_resultFlags |= EnumMWSResultFlags.MWSExportCurrentWindow;
			}
			else if (_presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || _presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
			{
				_resultFlags |= EnumMWSResultFlags.MWSReturnAttachmentIndex;
				_resultFlags |= EnumMWSResultFlags.MWSVisualizationSWF;
				_resultFlags |= EnumMWSResultFlags.MWSVisualizationXML;
			}
			else	// All other presentation modes
			{
				_resultFlags |= EnumMWSResultFlags.MWSReturnHeaderInfo;

				switch (_dataRepresentation)
				{
					case EnumMOIExecutionType.MOIHtml:
						_resultFlags |= EnumMWSResultFlags.MWSReturnAsHTML;
						break;
					case EnumMOIExecutionType.MOICsv:
						_resultFlags |= EnumMWSResultFlags.MWSReturnAsCSV;
						break;
					default:
						_resultFlags |= EnumMWSResultFlags.MWSXMLAsAttachment;
						break;
				}

				_resultFlags |= EnumMWSResultFlags.MWSReturnImages;

				SetChartFlags();

				if (Kernel.ConfigOptions.GetQueryString == true)
				{
					this._resultFlags |= EnumMWSResultFlags.MWSReturnQueryString;
				}
			}
		}

		/// <summary>
		/// Applies only to an unflattened CSV quick grid, where the user setting can either add or
		/// clear the no-metrics-column flag. Must run after SetResultFlags, which would otherwise
		/// overwrite the change.
		/// </summary>
		internal void UpdateCSVResultFlags(DisplaySettings displaySettings)
		{
			// Need to pass the Flag to remove extra column (Metric Count?).
			if (_dataRepresentation == EnumMOIExecutionType.MOICsv
				&& _presentAs == EnumPresentAs.PRESENTAS_CSV_GRID
				&& !displaySettings.FlattenQuickGrid)
			{
				if (displaySettings.RemoveExtraColumnQuickGrid)
				{
					_resultFlags = _resultFlags | EnumMWSResultFlags.MWSCSVNoMetricsColumn;
				}
				else
				{
					_resultFlags = _resultFlags & ~EnumMWSResultFlags.MWSCSVNoMetricsColumn;
				}

			}
		}

		/// <summary>
		/// Creates _exportSettings only in the cases below; otherwise any earlier value is left
		/// untouched.
		/// </summary>
		internal void SetExportSettings(DisplaySettings displaySettings)
		{
			if (_dataRepresentation == EnumMOIExecutionType.MOICsv)
			{
				if ((displaySettings != null) && (displaySettings.TrimWhitespace == true))
				{
					_exportSettings = new MWSExecutionSettings();
					_exportSettings.ExportOptions = new MWSExportSetting[1];
					_exportSettings.ExportOptions[0] = new MWSExportSetting();
					_exportSettings.ExportOptions[0].ESettingFlag = EnumMWSExportSetting.MWSTrimWhiteSpaces;
					// Export option values are passed as strings; "1" turns whitespace trimming
					// on.
					_exportSettings.ExportOptions[0].SettingValue = "1";
				}
			}
            else if( this._presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || this._presentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT )
            {
                // Falls back to the report's default visualization only when none was selected;
                // documents get no fallback.
                if( this.SelectedVisualization == null || this.SelectedVisualization.Length == 0 )
                {
                    if (this is ReportInstance)
                    {
                        ReportInstance ri = (ReportInstance)this;
                        this.SelectedVisualization = ri.Report.DefaultVisualization;                        
                    }
                }

                if (this.SelectedVisualization != null && this.SelectedVisualization.Length > 0)
                {
                    this._exportSettings = new MWSExecutionSettings();
                    this._exportSettings.SelectedVisualization = this.SelectedVisualization;
                }
            }
		}

		/// <summary>
		/// Adds graph flags only when chart-as-image is on and the mode shows charts, or for
		/// documents. Image types outside JPEG, PNG and BMP get MWSReturnGraphBytes with no format
		/// flag.
		/// </summary>
		internal void SetChartFlags()
		{
			if (_chartAsImage == true)
			{
				if (_presentAs == EnumPresentAs.PRESENTAS_IMPLICIT ||
					_presentAs == EnumPresentAs.PRESENTAS_CHART ||
					_presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT ||
					_presentAs == EnumPresentAs.PRESENTAS_GRID_CHART ||
					_presentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT ||
					_isDocument == true)
				{
					this._resultFlags |= EnumMWSResultFlags.MWSReturnGraphBytes;

					switch (_chartImageType)
					{
						case EnumChartImageType.CHART_IMAGE_TYPE_JPEG:
							_resultFlags |= EnumMWSResultFlags.MWSGraphImgJPEG;
							break;

						case EnumChartImageType.CHART_IMAGE_TYPE_PNG:
							_resultFlags |= EnumMWSResultFlags.MWSGraphImgPNG;
							break;

						case EnumChartImageType.CHART_IMAGE_TYPE_BMP:
							_resultFlags |= EnumMWSResultFlags.MWSGraphImgBMP;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Internal method to execute the report and move the results back to the host Office application.
		/// In this implementation, each object in a Project will have its own thread, making this method
		/// asynchronous in nature
		/// </summary>
		/// <param name="param">ThreadParameters holding the execution options</param>
		internal void ExecuteAndGetResults(object param)
		{
			try
			{
				DateTime startExecutionTime = DateTime.Now;

				// Get the thread specific slot in the internal thread slots and save off the Session Id.  This allows us to set the correct thread
				// id for this this execution
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot(System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()), this.Project.SessionID);

				DateTime endExecutionTime;
				ThreadParameters executionParameters = (ThreadParameters)param;
				// Parameter order is fixed: history list, flatten, no cache, init flags, process
				// prompts. Note that initFlags is passed to Execute in the rePrompt position.
				bool toHistoryList = (bool)executionParameters.Parameters[0];
				bool flattenResult = (bool)executionParameters.Parameters[1];
				bool noCache = (bool)executionParameters.Parameters[2];
				bool initFlags = (bool)executionParameters.Parameters[3];
				bool bProcessPrompts =(bool)executionParameters.Parameters[4];

				// See if Application is asking everyone to cancel before we start anything
				if ((Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false) == true) || _cancelEvent.WaitOne(0, false) == true)
				{
					// Sets the field directly, so the shared lock is not taken on this path.
					_status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
					endExecutionTime = DateTime.Now;
					UpdateDisplayStatus(startExecutionTime.ToString("T"), endExecutionTime.ToString("T"), null, null);
				}
				else
				{
					// Update the time and let the user know this has been started
					UpdateExecutionStartTime(startExecutionTime);

					// Execute this object
					Execute(toHistoryList, flattenResult, bProcessPrompts, null, noCache, initFlags);

					if (toHistoryList == true)
					{
						// If execution has completed to the history list ok, then set status, update the
						// stop execution time, and return
						if (_status == EnumProcessStatus.EXECUTING || _status == EnumProcessStatus.EXECUTION_COMPLETE)
						{
							Status = EnumProcessStatus.SUBMITTED_TO_HISTORY_LIST;
							UpdateExecutionEndTime(DateTime.Now);
							return;
						}
					}

					UpdateDisplayStatus();

					// Results are fetched only if Execute left a non-error, non-cancel status.
					if (_status == EnumProcessStatus.EXECUTING || _status == EnumProcessStatus.EXECUTION_COMPLETE)
					{
						GetResults();
					}

					// Update the time and let the user know this has been completed
					endExecutionTime = DateTime.Now;
					UpdateExecutionEndTime(endExecutionTime);
				}
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectInstance.ExecuteAndGetResults", this.Guid, e.Message);
			}
			finally
			{
				// Set the Execution Complete Event so that any other threads waiting to display results
				// can start
				_executionCompleteEvent.Set();
			}
		}

		internal void GetHistoryResultsAsync(object param)
		{
			try
			{
				// See if Application is asking everyone to cancel before we start anything
				if ((Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false) == true) || _cancelEvent.WaitOne(0, false) == true)
				{
					_status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
					UpdateDisplayStatus(DateTime.Now.ToString("T"), DateTime.Now.ToString("T"), null, null);
				}
				else
				{
					// Update the time and let the user know this has been started
					this._status = EnumProcessStatus.EXECUTING;
					UpdateExecutionStartTime(DateTime.Now);
					this.GetHistoryResult(this.MessageID);
					UpdateExecutionEndTime(DateTime.Now);
				}
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectInstance.GetHistoryResults", this.Guid, e.Message);
			}
			finally
			{
				// Set the Execution Complete Event so that any other threads waiting to display results
				// can start
				this._executionCompleteEvent.Set();
			}
		}

		/// <summary>
		/// Internal method to update the display of the parent status dialog
		/// </summary>
		internal void UpdateDisplayStatus(string startExecutionTime, string endExecutionTime, string startDisplayTime, string endDisplayTime)
		{
			// Does nothing when the dialog is missing or hidden. BeginInvoke hands the update to
			// the UI thread without blocking this worker; a null time means that column stays as
			// it is.
			if (_executeStatusDialog != null)
			{
				if (_executeStatusDialog.Visible)
				{
					// Argument order must match UpdateObjectStatusDelegate: instance, then
					// start/end execution time, then start/end display time.
					object[] parameters = new object[5];

					parameters[0] = this;
					parameters[1] = startExecutionTime;
					parameters[2] = endExecutionTime;
					parameters[3] = startDisplayTime;
					parameters[4] = endDisplayTime;

					_executeStatusDialog.BeginInvoke(_executeStatusDialog.UpdateObjectStatusDelegate, parameters);
				}
			}
		}

		// Overloaded version of UpdateDisplayStatus
		internal void UpdateDisplayStatus()
		{
			UpdateDisplayStatus(null, null, null, null);
		}

		internal void UpdateExecutionStartTime(DateTime startExecutionTime)
		{
			UpdateDisplayStatus(startExecutionTime.ToString("T"), null, null, null);
			Logger.WriteLogEntry("Execution", "Profile", "BelraBex.ObjectInstance.UpdateExecutionStartTime", Guid, string.Format("Start execution of {0} '{1}'", GetInstanceTypeString(), Name));
		}

		internal void UpdateExecutionEndTime(DateTime endExecutionTime)
		{
			UpdateDisplayStatus(null, endExecutionTime.ToString("T"), null, null);
			Logger.WriteLogEntry("Execution", "Profile", "BelraBex.ObjectInstance.UpdateExecutionEndTime", Guid, string.Format("End execution of {0} '{1}'", GetInstanceTypeString(), Name));
		}

		internal void UpdateDisplayStartTime(DateTime startDisplayTime)
		{
			UpdateDisplayStatus(null, null, startDisplayTime.ToString("T"), null);
			Logger.WriteLogEntry("Execution", "Profile", "BelraBex.ObjectInstance.UpdateDisplayStartTime", Guid, string.Format("Start display of {0} '{1}'", GetInstanceTypeString(), Name));
		}

		internal void UpdateDisplayEndTime(DateTime endDisplayTime)
		{
			UpdateDisplayStatus(null, null, null, endDisplayTime.ToString("T"));
			Logger.WriteLogEntry("Execution", "Profile", "BelraBex.ObjectInstance.UpdateDisplayEndTime", Guid, string.Format("End display of {0} '{1}'", GetInstanceTypeString(), Name));
		}

		/// <summary>
		/// Polls cancellation and calls Cancel instead of returning a result, so callers check the
		/// status afterwards.
		/// </summary>
		internal void HasExecutionBeenCanceled()
		{
			// See if Application is asking everyone to cancel
			if ((Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false) == true) || _cancelEvent.WaitOne(0, false) == true)
			{
				Cancel();
			}
		}

		/// <summary>
		/// Unlike the execution check, this only marks CANCEL_DURING_DISPLAY and leaves stopping up
		/// to the caller.
		/// </summary>
		internal bool HasDisplayBeenCanceled()
		{
			// See if Application is asking everyone to cancel
			if ((Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false) == true) || _cancelEvent.WaitOne(0, false) == true)
			{
				_status = EnumProcessStatus.CANCEL_DURING_DISPLAY;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Appends an "ans" element even when no prompt has a selected answer. Throws inside the
		/// try, and is only logged, if Prompts is null.
		/// </summary>
		internal void BuildPromptAnswerNodes(XmlDocument theDOM, XmlNode reportInfoNode)
		{
			try
			{
				XmlNode answerNode = (XmlNode)theDOM.CreateNode(XmlNodeType.Element, "ans", null);
				
				reportInfoNode.AppendChild(answerNode);

				for (int i = 0; i < this.Prompts.Count; ++i)
				{
					Prompt prompt = this.Prompts.Item(i);

					if (prompt.SelectedPromptAnswer != null)
					{
						XmlNode promptAnswerNode = (XmlNode)theDOM.CreateNode(XmlNodeType.Element, "pan", null);
						XmlAttribute promptKeyAttribute = theDOM.CreateAttribute("pk");
						promptKeyAttribute.Value = prompt.PromptKey;
						promptAnswerNode.Attributes.Append(promptKeyAttribute);
						XmlAttribute answerIdAttribute = theDOM.CreateAttribute("aid");
						answerIdAttribute.Value = prompt.SelectedPromptAnswer.GUID;
						promptAnswerNode.Attributes.Append(answerIdAttribute);

						answerNode.AppendChild(promptAnswerNode);
					}
				}
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Persistence", "Error", this.Guid, "BelraBex.ObjectInstance.BuildPromptAnswerNodes", e.Message);
			}
		}

		/// <summary>
		/// Returns the first entry whose PromptIndex matches, or null when none matches or no
		/// suggestions are set.
		/// </summary>
		internal MWSPromptSuggestions GetPromptSuggestions(int promptIndex)
		{
			MWSPromptSuggestions promptSuggestions = null;

			if (_promptSuggestions != null)
			{
				for (int counter = 0; counter < _promptSuggestions.Length; ++counter)
				{
					MWSPromptSuggestions thisPromptSuggestions = _promptSuggestions[counter];

					if (thisPromptSuggestions.PromptIndex == promptIndex)
					{
						promptSuggestions = thisPromptSuggestions;
						break;
					}
				}
			}

			return promptSuggestions;
		}

		internal abstract EnumProcessStatus Execute(bool toHistoryList, bool flattenResult, bool processPrompts, string answerPrompt, bool noCache, bool rePrompt);

		internal abstract EnumProcessStatus GetHistoryResult(string messageID);

		internal abstract void UpdateDisplayStatusMessage();

		internal abstract void AnswerPrompt(string answerXML);

		internal abstract void ReleaseMessageID();

		/// <summary>
		/// Success only when the file name is non-empty, the file exists and the viewer launches;
		/// the result is also recorded as DISPLAY_COMPLETE or ERROR_DURING_DISPLAY.
		/// </summary>
		internal bool DisplayPDFResults()
		{
			bool success = true;

			if (_PDFFileName != null && _PDFFileName.Length > 0)
			{
				if (File.Exists(_PDFFileName) == true)
				{
					success = Utils.LaunchPDFViewer(_PDFFileName, this.Guid, _executeStatusDialog);
				}
				else
				{
					Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectInstance.DisplayPDFResults", this.Guid, "PDFFileName '" + _PDFFileName + "' does not exist.");
					success = false;
				}
			}
			else
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectInstance.DisplayPDFResults", this.Guid, "PDFFileName is empty");
				success = false;
			}

			if (success == true)
			{
				_status = EnumProcessStatus.DISPLAY_COMPLETE;
			}
			else
			{
				_status = EnumProcessStatus.ERROR_DURING_DISPLAY;
			}

			return success;
		}

		/// <summary>
		/// RSDocumentInstance is tested before DocumentInstance; keep that order so the more
		/// specific label is used for it.
		/// </summary>
		private string GetInstanceTypeString()
		{
			if (this is ReportInstance)
			{
				return "report";
			}
			else if (this is RSDocumentInstance)
			{
				return "document";
			}
			else if (this is DocumentInstance)
			{
				return "HTML document";
			}
			else
			{
				return "<unknown>";
			}
		}
	}
}
