using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	/// <summary>
	/// Summary description for HistoryItem.
	/// </summary>
	[Guid("B06C3DC4-1AFC-410c-928F-D05DE6278932"), ClassInterface(ClassInterfaceType.None)]
	public class HistoryItem : System.ComponentModel.Component, IMOIHistoryItem
	{
		internal HistoryItem()
		{
		}

		/// <summary>
		/// Project object ownning the history list item.
		/// </summary>
		public Project Project
		{
			get { return _project; }
			set { _project = value; }
		}

		/// <summary>
		/// Re: EVRELOR History Item ID.
		/// </summary>
		public string HistoryItemID
		{
			get { return _historyItemID; }
			set { _historyItemID = value; }
		}

		/// <summary>
		/// EVRELOR history item name
		/// </summary>
		public string HistoryItemName
		{
			get { return _historyItemName; }
			set { _historyItemName = value; }
		}

		/// <summary>
		/// The object type of the history item.
		/// </summary>
		public EnumMWSObjectType HistoryItemType
		{
			get { return _historyItemType; }
			set { _historyItemType = value; }
		}

		/// <summary>
		/// The object sub type of the history item.
		/// </summary>
		public EnumMWSObjSubType HistoryItemSubType
		{
			get { return _historyItemSubType; }
			set { _historyItemSubType = value; }
		}

		/// <summary>
		/// Status of the historyitem.  
		/// </summary>
		public EnumMWSHistoryRequestStatus Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Date in which the history item was put in the queue.
		/// </summary>
		public string StartTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		/// <summary>
		/// Date in which the history item finished. 
		/// </summary>
		public string FinishTime
		{
			get { return _finishTime; }
			set { _finishTime = value; }
		}

		/// <summary>
		/// Date in which the history item was last updated. 
		/// </summary>
		public string LastUpdateTime
		{
			get { return _lastUpdateTime; }
			set { _lastUpdateTime = value; }
		}

		/// <summary>
		/// Description entered for the history item.
		/// </summary>
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// Owner of the history item
		/// </summary>
		public string Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}
		
		/// <summary>
		/// Place(folder) at which the history item is 
		/// located at.
		/// </summary>
		public string Folder
		{
			get { return _folder; }
			set { _folder = value; }
		}

		/// <summary>
		/// Description for a message.  This will
		/// be a error message for a failure and 
		/// description of the results for a result.
		/// </summary>
		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// Intelligence Server's ID for the message.  
		/// </summary>
		public string MessageID
		{
			get { return _messageID; }
			set { _messageID = value; }
		}

		/// <summary>
		/// Description of the message. If the status of
		/// the messagecontains an EVRELOR error, then 
		/// this will return the success or failure.
		/// </summary>
		public EnumMWSHistoryMessageStatus MessageStatus
		{
			get { return _messageStatus; }
			set { _messageStatus = value; }
		}

		/// <summary>
		/// BOOLEAN flag to determine if Flash graphs 
		/// can be displayed for this report
		/// </summary>
		public bool IsFlashEnabled
		{
			get { return _isFlashEnabled; }
			set { _isFlashEnabled = value; }
		}

		/// <summary>
		/// View mode for Document being displayed.
		/// </summary>
		private EnumRWViewModes _defaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
		/// <summary>
		/// View mode for Document being displayed.
		/// </summary>
		public EnumRWViewModes DefaultViewMode
		{
			get { return _defaultViewMode; }
			set { _defaultViewMode = value; }
		}

		/// <summary>
		/// Specifies whether or not the column/row visualization
		/// feature is enabled for this object
		/// </summary>
		public bool IsVisualizationEnabled
		{
			get { return _isVisualizationEnabled; }
			set { _isVisualizationEnabled = value; }
		}

		/// <summary>
		/// Specifies the visualization view mode (Normal versus expanded) for this
		/// report or document. 
		/// </summary>
		public int VisualizationViewMode
		{
			get { return _visualizationViewMode; }
			set { _visualizationViewMode = value; }
		}

		/// <summary>
		/// Specifies whether or not custom Flash is enabled for this object.
		/// </summary>
		public bool IsCustomFlashEnabled
		{
			get { return _isCustomFlashEnabled; }
			set { _isCustomFlashEnabled = value; }
		}
  
		/// <summary>
		/// List of available visualizations in a specific order, that is, 
		/// a report can usually have several default visualziations 
		/// </summary>
		public string VisualizationList
		{
			get { return _visualizationList; }
			set { _visualizationList = value; }
		}

		/// <summary>
		/// The visualization currently displayed, or which
		/// will be displayed the next time the report or document gets executed
		/// </summary>
		public string DefaultVisualization
		{
			get { return _defaultVisualization; }
			set { _defaultVisualization = value; }
		}

		/// <summary>
		/// Retrieves the history item results.
		/// </summary>
		/// <param name="reportLocation">The returned report instance</param>
		/// <param name="status">The output status of the operation</param>
		public void GetHistoryResults(out ReportLocation reportLocation, out EnumMOIErrorStatus status)
		{
			// Both outs are set first so every return path leaves them defined; reportLocation
			// stays null and status stays MOIError unless the fetch ends complete or still
			// executing.
			reportLocation = null;
			status = EnumMOIErrorStatus.MOIError;

			Report report = CreateReport();
			ReportInstance reportInstance = new ReportInstance(report);
			// The instance is marked EXECUTING before the fetch, so a status still EXECUTING
			// afterwards is read as a pending item rather than as a failure.
			reportInstance.Status = EnumProcessStatus.EXECUTING;
			//Set the display options to their default value.
			reportInstance.Initialize(EnumPresentAs.PRESENTAS_IMPLICIT, Kernel.ConfigOptions.OfficeChartImages, Kernel.ConfigOptions.OfficeChartImagesType);
			// Only the first execution flag is set; the other three are passed as false.
			reportInstance.SetExecutionFlag(true,false,false,false);
			//Turn off the result flags
			reportInstance.SetResultFlags(false);

			//make the call to get the result			
			reportInstance.GetHistoryResult(_messageID);

			// Any status other than EXECUTION_COMPLETE or EXECUTING leaves status as MOIError and
			// reportLocation as null.
			if(reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
			{
				reportLocation = new ReportLocation();
				reportLocation.ReportInstance = reportInstance;	
				status = EnumMOIErrorStatus.MOISuccess;
			}
			else if(reportInstance.Status == EnumProcessStatus.EXECUTING)
			{
				status = EnumMOIErrorStatus.MOIReportStillExecuting;
			}
		}

		/// <summary>
		/// Retrieves the history item results (report or document)
		/// </summary>
		/// <param name="reportingElements">The returned report or document instances.  
		/// Can contain one report instance or several Document instances.</param>
		/// <param name="status">The output status of the operation</param>
		public void GetHistoryResults(out ReportingElements reportingElements, out EnumMOIErrorStatus status)
		{
			// The collection is created up front, so callers always get a non-null
			// ReportingElements, which is empty on every failure path.
			reportingElements = new ReportingElements();
			ObjectInstance objInstance = null;
			status = EnumMOIErrorStatus.MOIError;

			// Only reports and the two document subtypes are handled; any other type or document
			// subtype leaves objInstance null and the method returns with MOIError.
			switch(_historyItemType)
			{
				case EnumMWSObjectType.MWSTReport:
				    Report report = CreateReport();
					if(report == null)
					{
						// This only logs; the null report still goes to CreateObjectInstance,
						// which returns null for it, and the method then exits at the null check
						// below.
						Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Could not create report from history item");
					}
					objInstance = CreateObjectInstance(report);
					break;
				case EnumMWSObjectType.MWSTDocument:
				    if(_historyItemSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					{
						Document HTMLDocument = CreateDocument();
						if(HTMLDocument == null)
						{
							Logger.WriteLogEntry("Display", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Could not create HTML document from history item");
						}
						objInstance = CreateObjectInstance(HTMLDocument); 
					}
					else if(_historyItemSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					{
						RSDocument RSDocument = CreateRSDocument();
						if(RSDocument == null)
						{
							Logger.WriteLogEntry("Display", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Could not create Report Services document from history item");
						}
						objInstance = CreateObjectInstance(RSDocument); 
					}
					break; 
			}

			// Reached with null when the type is unsupported, when creation failed, or when an
			// instance constructor threw and the exception was logged and swallowed.
			if(objInstance == null)
				return;

			// As in the single-report overload, EXECUTING is set first so a still-pending result
			// can be told apart from an error.
			objInstance.Status = EnumProcessStatus.EXECUTING;
			//Set the display options to their default value.
			objInstance.Initialize(EnumPresentAs.PRESENTAS_IMPLICIT, Kernel.ConfigOptions.OfficeChartImages, EnumChartImageType.CHART_IMAGE_TYPE_PNG);
			objInstance.SetExecutionFlag(true,false,false,false);
			//Turn off the result flags
			objInstance.SetResultFlags(false);
 
			//make the call to get the result			
			objInstance.GetHistoryResult(_messageID);

			if(objInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
			{
				// Each cast below matches the branch that built objInstance for the same
				// _historyItemType and _historyItemSubType, so the casts cannot fail while both
				// switches agree.
				switch(_historyItemType)
				{
					case EnumMWSObjectType.MWSTReport:
						ReportLocation reportLocation = new ReportLocation();
						reportLocation.ReportInstance = ((ReportInstance)objInstance);   
						reportingElements.Add(reportLocation,false);
						break;
					case EnumMWSObjectType.MWSTDocument:
						if(_historyItemSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
						{
							DocumentInstance docInstance = (DocumentInstance)objInstance;

							// A document can hold several reports, so one ReportLocation is added
							// per contained report instance, in the document's own order; a
							// document with no reports gives an empty collection with MOISuccess.
							for(int i=0;i<docInstance.ReportInstances.Count;i++)
							{
								ReportLocation newReportLocation = new ReportLocation();
								newReportLocation.ReportInstance = docInstance.ReportInstances.Item(i); 
								reportingElements.Add(newReportLocation,false);
							}
						}
						else if(_historyItemSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
						{
							RSLocation RSLocation = new RSLocation();
							RSLocation.RSInstance = ((RSDocumentInstance)objInstance);
							reportingElements.Add(RSLocation,false);
						}
						break;
				}
				// Success is reported whenever the instance completes, even if no element was
				// added.
				status = EnumMOIErrorStatus.MOISuccess;
			}
			else if(objInstance.Status == EnumProcessStatus.EXECUTING)
			{
				status = EnumMOIErrorStatus.MOIReportStillExecuting; 
			}
		}

		/// <summary>
		/// Creates a ReportInstance object from a Report object. 
		/// </summary>
		/// <param name="report">The Report object to create the report instance from.
		/// This information is sent to the server so that the result could be obtained</param>
		/// <returns></returns>
		private ObjectInstance CreateObjectInstance(Report report)
		{
			ReportInstance reportInstance = null;
			try
			{
				// A null input is logged and gives null here, which the caller treats as failure.
				if(report == null) 
				{
					Logger.WriteLogEntry("Execution", "Error", "BelraBex.HistoryItem.CreateObjectInstance", "Report is null");
					return null;
				}
				reportInstance = new ReportInstance(report);
			}
			catch(Exception x)
			{
				// Exceptions from the constructor are logged and swallowed, so the caller sees
				// only a null return.
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.HistoryItem.CreateObjectInstance", x.Message);
			}
			return reportInstance;
		}

		/// <summary>
		/// Creates a DocumentInstance instance object from a Document instance.
		/// </summary>
		/// <param name="document">The Document object to create the document instance from.
		/// This information is sent to the server so that the result could be obtained</param>
		/// <returns></returns>
		private ObjectInstance CreateObjectInstance(Document document)
		{
			DocumentInstance documentInstance = null;
			try
			{
				// A null input is logged and gives null here, which the caller treats as failure.
				if(document == null)
				{
					Logger.WriteLogEntry("Execution", "Error", "BelraBex.HistoryItem.CreateObjectInstance", "HTML document is null.");
					return null;
				}
				documentInstance = new DocumentInstance(document);							
			}
			catch(Exception x)
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.HistoryItem.CreateObjectInstance", x.Message);
			}
			return documentInstance;
		}

		/// <summary>
		/// Creates a RSDocumentInstance object from a document object.
		/// </summary>
		/// <param name="rsDocument">The RSDocument object to create the report instance from.
		/// This information is sent to the server so that the result could be obtained</param>
		/// <returns></returns>
		private ObjectInstance CreateObjectInstance(RSDocument rsDocument)
		{
			RSDocumentInstance rsDocumentInstance = null;
			try
			{
				if(rsDocument == null)
				{
					Logger.WriteLogEntry("Execution", "Error", "BelraBex.HistoryItem.CreateObjectInstance", "Report Services document is null");
					return null;
				}
				// The data representation depends on UseOOXML of the new instance, so it can only
				// be set after construction.
				rsDocumentInstance = new RSDocumentInstance(rsDocument);							

				//The Data Representation of the document will use ooxml if the doc
				//will be displayed in an ooxml office app - Excel 2007, Word 2007, Powerpoint 2007
				rsDocumentInstance.DataRepresentation = WebServicesHelper.RSDocumentDataRepresentation(rsDocumentInstance.UseOOXML);
			}
			catch(Exception x)
			{
				// If setting the data representation throws, the instance that was already built
				// is still returned, with its default representation.
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.HistoryItem.CreateObjectInstance", x.Message);
			}
			return rsDocumentInstance;

		}

		/// <summary>
		/// Executes the report object. 
		/// </summary>
		/// <param name="toHistoryList">Indicates whether the we should execute the
		/// report in synchronous or asynchronous mode</param>
		/// <param name="flattenedReport">Indicates whether the report should be 
		/// flattened before being sent to Office</param>
		/// <param name="executionType">Indicates whether data to be returned 
		/// to display or data to refresh</param>
		/// <param name="displayPrompts">Indicates whether Office should display the prompts
		/// for the report being executed.</param>
		/// <param name="answerPrompt">Indicates the answers to be applied to the report
		/// PromptsAnswerXML is needed in this case</param>
		/// <param name="runAsync">TRUE if the report to be executed is run asynchronously</param>
		/// <param name="reportLocation">The ReportLocation object returned by CallaVia Intelligence Server</param>
		/// <param name="status">The output status of the operation</param>
		/// <param name="prompts">Prompts returned by the report</param>
		public void ExecuteReport(bool toHistoryList, bool flattenedReport, EnumMOIExecutionType executionType, bool displayPrompts, string answerPrompt, bool runAsync, out ReportLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status)
		{
			reportLocation = null;
			prompts = null;
			status = EnumMOIErrorStatus.MOIError;

			// The history item is turned into a Report and run through the report's own execute
			// path; all outputs come from that call.
			Report report = CreateReport();
			report.ExecuteReport(toHistoryList, flattenedReport, executionType, displayPrompts, answerPrompt, runAsync, out reportLocation, out prompts, out status);
		}

		/// <summary>
		/// Executes and displays the history item in excel - specific location or default setting for the report
		/// </summary>
		/// <param name="displayPrompts">Do you want to display the prompts returned by the report or not?</param>
		/// <param name="answerPrompt">What is the prompt answereXML for this report?</param>
		/// <param name="sheetName">The name of the Excel sheet to place the report</param>
		/// <param name="cellName">The place where the information (upper left) should start from</param>
		/// <param name="changeCurrentLocation">Indicates if user's current location should be changed to this location</param>
		/// <param name="formatData">Indicates whether the Mozart default formats should applied to the report after being placed on the active sheet</param>
		/// <param name="displayType">If you are displying a PivotTable or a PivotCharttable then we need to know, otherwise report will be flattened</param>
		/// <param name="newSheet">Indicates whether we should create a new sheet for displaying the result</param>
		/// <param name="keepDataWithChart">Indicates whether the data should be kept with the chart when displayed as a ChartSheet</param>
		/// <param name="reportLocation">The ReportLocation object being displayed by Excel</param>
		/// <param name="status">The output status of the operation</param>
		/// <param name="prompts">Prompts returned by the report</param>
		public void ExecuteAndDisplayInExcel(bool displayPrompts, string answerPrompt, string sheetName, string cellName, bool changeCurrentLocation, bool formatData, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, out ReportLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status)
		{
			reportLocation = null;  
			prompts = null;
			status = EnumMOIErrorStatus.MOIError;

			// Pivot table and pivot chart display types need flattened data; every other display
			// type asks for unflattened results.
			bool flattenedReport = FlattenReport(displayType); 

			//When result is changed to false, if server cache hasn't been enabled on the server side,
			//getResult will force an execution and give back the result.
			this.ExecuteReport(false, flattenedReport, EnumMOIExecutionType.MOIXml, displayPrompts, answerPrompt, false, out reportLocation, out prompts, out status);

			// Display is attempted only after a successful execution; otherwise the execution
			// status is returned as it stands.
			if(status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayReportInExcel(sheetName,cellName,changeCurrentLocation,formatData, displayType, newSheet, keepDataWithChart, out status);
			}
		}

		/// <summary>
		/// This method displays the history item results in the default Excel location
		/// </summary>
		/// <param name="status">The output status of the operation</param>
		public void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;
			ReportLocation reportLocation;
			Prompts prompts;

			//When result is changed to false, if server cache hasn't been enabled on the server side,
			//getResult will force an execution and give back the result.
			ExecuteReport(false, false, EnumMOIExecutionType.MOIXml, true, "",false, out reportLocation, out prompts, out status);

			if(status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayDefaultInExcel(out status);			
			}
		}


		/// <summary>
		/// Executes and Displays the history item in a PowerPoint slide
		/// </summary>
		/// <param name="displayPrompts">Indicates if the prompts returned by the 
		/// report should be displayed</param>
		/// <param name="answerPrompt">The AnswerPromptXML for this report</param>
		/// <param name="placementOption">Where the report should be placed in
		/// the presentation</param>
		/// <param name="formatData">Indicates if default CallaVia formats
		/// should be applied to the report</param>
		/// <param name="displayType">Display Data with formatting, plus pie, bar or line chart result</param>
		/// <param name="keepDataWithChart">Whether display Data with the chart even though Display Type is a chart</param>
		/// <param name="reportLocation">The ReportLocation object in which the report is</param>
		/// <param name="status">The output status of the operation</param>
		/// <param name="prompts">Prompts returned by the report</param>
		public void ExecuteAndDisplayInPowerPoint(bool displayPrompts, string answerPrompt, EnumResultPlacement placementOption, bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out ReportLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status)
		{
			// Unlike the Excel overload, reportLocation and prompts are not reset here;
			// ExecuteReport assigns both before any of them is read.
			status = EnumMOIErrorStatus.MOIError;
			
			bool flattenedReport = FlattenReport(displayType); 

			this.ExecuteReport(false, flattenedReport, EnumMOIExecutionType.MOIXml, displayPrompts, answerPrompt , false, out reportLocation, out prompts, out status);

			if(status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayReportInPowerPoint(placementOption, formatData, displayType, keepDataWithChart, out status);
			}
		}

		
		/// <summary>
		/// This method displays the history item using
		/// default settings - picture graphical slide
		/// </summary>
		/// <param name="status">The output status of the operation</param>
		public void ExecuteAndDisplayDefaultInPowerPoint(out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;
			ReportLocation reportLocation;
			Prompts prompts;

			//When result is changed to false, if server cache hasn't been enabled on the server side,
			//getResult will force an execution and give back the result.
			this.ExecuteReport(false, false, EnumMOIExecutionType.MOIXml, true, "" , false, out reportLocation, out prompts, out status);

			if(status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayDefaultInPowerPoint(out status);
			}
		}

		
		/// <summary>
		/// Displays the report results in Microsoft Word
		/// and the Report Services Document is refresh
		/// by default
		/// </summary>
		/// <param name="displayPrompts">Indicates if the prompts should be
		/// displayed</param>
		/// <param name="answerPrompt">The answerXML for the prompts returned 
		/// by the report</param>
		/// <param name="formatData"> Indicates if the default CallaVia
		/// formats should be applied to the data before being displayed</param>
		/// <param name="reportLocation">A ReportLocation object</param>
		/// <param name="status">The output status of the operation</param>
		/// <param name="prompts">Prompts returned by the report</param>
		public void ExecuteAndDisplayInWord(bool displayPrompts, string answerPrompt, bool formatData, EnumMOIDisplayType displayType, bool keepDataWithChart, out ReportLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;

			// Flattening follows the same pivot rule as the Excel and PowerPoint paths, even
			// though the target is Word.
			bool flattenedReport = FlattenReport(displayType); 

			this.ExecuteReport(false, flattenedReport, EnumMOIExecutionType.MOIXml, displayPrompts, answerPrompt , false, out reportLocation, out prompts, out status);

			if(status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayReportInWord(formatData, displayType, keepDataWithChart, out status);
			}
		}

		/// <summary>
		/// Executes and displays the history item in the document default way
		/// </summary>
		/// <param name="status">The output status of the operation</param>
		public void ExecuteAndDisplayDefaultInWord(out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;
			ReportLocation reportLocation;
			Prompts prompts;

			//When result is changed to false, if server cache hasn't been enabled on the server side,
			//getResult will force an execution and give back the result.
			this.ExecuteReport(false, false, EnumMOIExecutionType.MOIXml, true, "" , false, out reportLocation, out prompts, out status);
		
			if(status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayDefaultInWord(out status);
			}
		}

		/// <summary>
		/// Cancel a history item
		/// </summary>
		public void CancelHistoryItem()
		{	
			// An item whose status is already MWSResult has finished, so there is nothing to
			// cancel and the call is skipped.
			if(_status !=  EnumMWSHistoryRequestStatus.MWSResult )
				Kernel.CancelHistoryItem(this);
		}

		/// <summary>
		/// Creates a report object from the history item
		/// </summary>
		/// <returns></returns>
		internal Report CreateReport()
		{
			// The history item ID becomes the report ID, and the start and last update times
			// become the creation and modification times.
			Report report = new Report();
			report.ReportID = _historyItemID;
			report.ReportName = _historyItemName;
			report.SubType = _historyItemSubType;
			report.Description = _description;
			report.Owner = _owner;
			report.CreationTime = _startTime;
			report.ModificationTime = _lastUpdateTime;
			report.Project = _project;
			//properties that came from WS
			report.DefaultVisualization = _defaultVisualization;
			report.IsCustomFlashEnabled = _isCustomFlashEnabled;
			report.IsVisualizationEnabled = _isVisualizationEnabled;
			report.VisualizationList = _visualizationList;
			report.VisualizationViewMode = _visualizationViewMode;
			return report;
		}
  
		/// <summary>
		/// Creates a HTML document from the history item
		/// </summary>
		/// <returns></returns>
		internal Document CreateDocument()
		{
			// An HTML document gets only the shared identity fields and no visualization or Flash
			// settings.
			Document document = new Document();		
			document.DocumentID = _historyItemID;
			document.DocumentName = _historyItemName;
			document.SubType = _historyItemSubType;
			document.Description = _description;
			document.Owner = _owner;
			document.CreationTime = _startTime;
			document.ModificationTime = _lastUpdateTime;
			document.Project = _project;
			return document;
		}

		/// <summary>
		/// Creates a Report Services document from the history item
		/// </summary>
		/// <returns></returns>
		internal RSDocument CreateRSDocument()
		{
			RSDocument document = new RSDocument();		
			document.DocumentID = _historyItemID;
			document.DocumentName = _historyItemName;
			document.SubType = _historyItemSubType;
			document.Description = _description;
			document.Owner = _owner;
			document.CreationTime = _startTime;
			document.ModificationTime = _lastUpdateTime;
			document.Project = _project;
			//report services specific
			document.IsFlashEnabled = _isFlashEnabled;
			document.DefaultViewMode = _defaultViewMode;
			document.DefaultVisualization = _defaultVisualization;
			document.IsCustomFlashEnabled = _isCustomFlashEnabled;
			document.IsVisualizationEnabled = _isVisualizationEnabled;
			document.VisualizationList = _visualizationList;
			document.VisualizationViewMode = _visualizationViewMode;
			return document;
		}

		/// <summary>
		/// Has this report been flagged as a flattened report. 
		/// By default a report result will be returned un-flattened. 
		/// This means that the results of the report will be returned in graph mode.  
		/// When this property is set to TRUE,all of the data points in the report will 
		/// be returned. When this property is set to FALSE,the summary data of 
		/// the report will be returned.  
		/// On a chart based report, the graph would not be performed and values 
		/// would come back in sorted order, like a spreadsheet.
		/// </summary>
		/// <returns>Boolean indicating true/false</returns>
		internal bool FlattenReport(EnumMOIDisplayType displayType)
		{
            // Pivot displays need every data point rather than summary data, so only the pivot
            // table and the eight pivot chart types return true.
            bool isFlatten = false;
                switch (displayType)
                {
                    case EnumMOIDisplayType.MOIDisplayPivotTable:
					case EnumMOIDisplayType.MOIDisplayPivotChartBar:
					case EnumMOIDisplayType.MOIDisplayPivotChartBar3D:
					case EnumMOIDisplayType.MOIDisplayPivotChartColumn:
					case EnumMOIDisplayType.MOIDisplayPivotChartColumn3D:
					case EnumMOIDisplayType.MOIDisplayPivotChartLine:
					case EnumMOIDisplayType.MOIDisplayPivotChartLine3D:						
					case EnumMOIDisplayType.MOIDisplayPivotChartPie:
					case EnumMOIDisplayType.MOIDisplayPivotChartPie3D:
						isFlatten = true;
						break;				
				}
			return isFlatten;
		}

		Project _project;
		string _historyItemID;
		string _historyItemName;
		EnumMWSObjectType _historyItemType;
		EnumMWSObjSubType _historyItemSubType;
		EnumMWSHistoryRequestStatus _status;
		string _startTime;
		string _finishTime;
		string _lastUpdateTime;
		string _description;
		string _owner;
		string _folder;
		string _message;
		string _messageID;
		EnumMWSHistoryMessageStatus _messageStatus;
		bool _isFlashEnabled;
		bool _isVisualizationEnabled;
		int _visualizationViewMode;
		string _visualizationList;
		string _defaultVisualization;
		bool _isCustomFlashEnabled;
	}
}
