/*
 * Holds the descriptive fields of a server object and turns execution requests into calls on the
 * matching concrete type. It also supplies a small list type for such objects. Each execute method
 * first checks the stored type, and on some paths the subtype, and returns a wrong-type status
 * instead of running; otherwise it hands the work to Report, Document or RSDocument. The
 * display-in-Office methods derive an execution format and a flatten flag from the requested
 * display type, run the report, and pass the returned location to the display call only on
 * success. The default-display methods route by type and subtype, and the document paths need
 * Kernel.ApplicationAssistant to be set.
 */
namespace BelraBex
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using MozartAddIn;
	using MozartAddIn.EVRELORWebServices ;
	using OfficeAdapters.AdapterDisplay;


	/// <summary>
	/// Exposed to COM with no generated class interface, so callers reach it through
	/// IMOIObjectInfo; the fixed GUID keeps its COM identity stable across builds.
	/// </summary>
	[GuidAttribute("9C99BE09-34CE-4ddb-AE30-E605601ACCA8")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ObjectInfo : Component, IMOIObjectInfo
	{
		#region Attributes
		/// <summary>
		/// Server metadata kept as plain strings; the times and the access value are stored as text
		/// and never parsed here.
		/// </summary>
		protected string _objectID;
		protected string _objectName;
		protected string _description;
		protected string _creationTime;
		protected string _modificationTime;
		protected string _owner;
		protected string _access;	

		private string _path;
		private string _folderID;

		/// <summary>
		/// Type and subtype drive the dispatch in the execute methods, which refuse to run when
		/// these don't match the requested operation.
		/// </summary>
		protected EnumMWSObjectType _type;
		protected EnumMWSObjSubType _subType;
		private bool _isHidden;

		#endregion
		public ObjectInfo()
		{
		}
				
		public string ObjectID 
		{	get {return _objectID;}
			set { _objectID = value;}
		}
		
		public string ObjectName
		{
			get{return _objectName;}
			set{_objectName = value;}
		}
		
		public string Description		
		{
			get{return _description;}
			set{_description = value;}
		}
		
		public string CreationTime
		{
			get{return _creationTime;}
			set{_creationTime = value;}
		}
		
		public string ModificationTime 
		{
			get{return _modificationTime;}
			set{_modificationTime = value;}
		}
		
		public string Owner
		{ 
			get{return _owner;}
			set{_owner=value;}
		}
		
		public string Access
		{
			get{return _access;}
			set{_access=	value;}
		}

		public string Path 
		{
			get {return _path;}
			set {_path = value;}
		}

		public string FolderID 
		{
			get {return _folderID;}
			set {_folderID = value;}
		}

		public EnumMWSObjectType Type
		{
			get{return _type;}
			set{_type = value;}
		}

		public EnumMWSObjSubType SubType
		{
			get{return _subType;}
			set{_subType=value;}
		}

		public bool IsHidden
		{
			get{return _isHidden;}
			set{_isHidden = value;}
		}
				
		/// <summary>
		/// Every output gets a value first (nulls and a generic execution error), so each early
		/// return leaves defined results. Only objects typed as reports go on, and the actual run
		/// is done by Report.ExecuteReport with the possibly adjusted flatten flag.
		/// </summary>
		public void ExecuteReport(bool toHistoryList, bool flattenReport, 
								  EnumMOIExecutionType executionType, bool displayPrompts, 
								  string answerPrompt, bool runAsync,
								  bool noCache, bool rePrompt,
								  out ReportLocation reportLocation, out Prompts prompts, 
								  out EnumMOIErrorStatus status)
		{
			reportLocation = null;
			prompts = null;
			status = EnumMOIErrorStatus.MOIErrorExecutingReport;

			// Returns before the cast below when the stored type is not a report, giving
			// MOIWrongTypeOfObject.
			if (_type != EnumMWSObjectType.MWSReport)
			{
				status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
				return;
			}

			// Quick fix for the problem when getting the CSV from report service:
			// It gets the FullPath in the body and the Binder in the header.
			// To get around the problem, we decided to always flatten report that return CSV!
			if (executionType == EnumMOIExecutionType.MOICsv && Kernel.ConfigOptions.CSVFlatten)
				flattenReport = true;

			// A cast through object compiles regardless of static types; at runtime this instance
			// must really be a Report or a subclass, or an InvalidCastException is thrown, so
			// _type has to agree with the concrete class.
			Report report = (Report)(object)this;

			// The status returned by the report replaces the default error status set at the top.
			status = report.ExecuteReport(toHistoryList, flattenReport, executionType, 
										  displayPrompts, answerPrompt, runAsync,
										  noCache, rePrompt, 
										  out reportLocation, out prompts);
		}

 
		/// <summary>
		/// Shorter overload that runs with noCache and rePrompt both false.
		/// </summary>
		public void ExecuteReport(bool toHistoryList, bool flattenReport, 
								  EnumMOIExecutionType executionType, bool displayPrompts, 
								  string answerPrompt, bool runAsync, out ReportLocation reportLocation, 
								  out Prompts prompts, out EnumMOIErrorStatus status)
		{
			ExecuteReport(toHistoryList, flattenReport, executionType, displayPrompts, 
						  answerPrompt, runAsync, false, false, 
						  out reportLocation, out prompts, out status);
		}
		
		/// <summary>
		/// Builds and runs a DocumentInstance here rather than delegating. The final status comes
		/// from three checks on the process status, made in order, and a later matching check
		/// overrides an earlier one.
		/// </summary>
		public void ExecuteDocument(bool toHistoryList, bool flattenReport, 
									EnumMOIExecutionType executionType, bool displayPrompts, 
									string answerPrompt, bool runAsync,
									bool noCache, bool rePrompt,
									out ReportLocations reportLocations, 
									out DocumentInstance documentInstance, 
									out Prompts prompts, out EnumMOIErrorStatus status)
		{
			reportLocations = null;
			documentInstance = null;
			prompts = null;
			status = EnumMOIErrorStatus.MOIErrorExecutingReport;

			if (_type != EnumMWSObjectType.MWSDocumentDefinition)
			{
				status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
				return;
			}

			// Same runtime-type rule as in ExecuteReport: this must really be a Document. Run mode
			// and output format are set before Initialize and Execute are called.
			documentInstance = new DocumentInstance((Document)(object)this);
			documentInstance.RunAsync = runAsync;
			documentInstance.DataRepresentation = executionType;

			// Quick fix for the problem when getting the CSV from report service:
			// It gets the FullPath in the body and the Binder in the header.
			// To get around the problem, we decided to always flatten report that return CSV!
			if (executionType == EnumMOIExecutionType.MOICsv && Kernel.ConfigOptions.CSVFlatten)
				flattenReport = true;

			// Uses implicit presentation, and takes the chart-image options from the
			// configuration.
			documentInstance.Initialize(EnumPresentAs.PRESENTAS_IMPLICIT, 
				  						 Kernel.ConfigOptions.OfficeChartImages,
									     Kernel.ConfigOptions.OfficeChartImagesType);
				
			EnumProcessStatus procStatus = 
				documentInstance.Execute(toHistoryList, flattenReport, displayPrompts, 
										 answerPrompt, noCache, rePrompt);

			// On completion each report instance of the document is wrapped in its own
			// ReportLocation, in index order. With zero report instances the collection is empty,
			// but the status is still success.
			if (procStatus == EnumProcessStatus.EXECUTION_COMPLETE)
			{
				// Create a collection of ReportLocations for the ReportInstances.
				reportLocations = new ReportLocations();
				for (int i=0; i<documentInstance.ReportInstances.Count; i++)
				{
					ReportLocation reportLocation = new ReportLocation();
					reportLocation.ReportInstance = documentInstance.ReportInstances.Item(i);
					reportLocations.Add(reportLocation);
				}

				status = EnumMOIErrorStatus.MOISuccess;
			}

			// A run still in EXECUTING counts only when it is asynchronous or sent to the history
			// list. History-list runs report success and plain async runs report still-executing.
			// A synchronous run left executing keeps the error status.
			if ((documentInstance.RunAsync || toHistoryList) && 
				 procStatus == EnumProcessStatus.EXECUTING)
			{
				if(!toHistoryList)
					status = EnumMOIErrorStatus.MOIReportStillExecuting;
				else
					status = EnumMOIErrorStatus.MOISuccess;
			}

			// When prompts need answers and the caller chose not to display them, the prompts
			// object is returned so the caller can supply the answers.
			if ((procStatus == EnumProcessStatus.PROMPT_ANSWER_REQUIRED) &&
				(displayPrompts == false))
			{
				prompts = documentInstance.Prompts;
				status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
			}
		}

		/// <summary>
		/// Shorter overload with noCache and rePrompt both false.
		/// </summary>
		public void ExecuteDocument(bool toHistoryList, bool flattenReport, 
									EnumMOIExecutionType executionType, bool displayPrompts, 
									string answerPrompt, bool runAsync, 
									out ReportLocations reportLocations, 
									out DocumentInstance documentInstance, 
									out Prompts prompts, out EnumMOIErrorStatus status)
		{
			ExecuteDocument(toHistoryList, flattenReport, executionType, displayPrompts, 
						    answerPrompt, runAsync, false, false, 
						    out reportLocations, out documentInstance, 
						    out prompts, out status);
		}
		
		/// <summary>
		/// Delegates to RSDocument.ExecuteDocument. If that run has already completed, it marks the
		/// instance as executing again and fetches its results.
		/// </summary>
		public void ExecuteRSDocument(bool toHistoryList, bool displayPrompts, 
									  string answerPrompt, bool runAsync, 
									  bool noCache, bool rePrompt,
									  out RSLocation reportLocation, 
									  out Prompts prompts, out EnumMOIErrorStatus status)
		{
			reportLocation = null;
			prompts = null;
			status = EnumMOIErrorStatus.MOIErrorExecutingReport;

			if (_type != EnumMWSObjectType.MWSDocumentDefinition && 
				_subType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
			{
				status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
				return;
			}

			// As with the other casts, this instance must really be an RSDocument at runtime.
			RSDocument rsDocument = (RSDocument)(object)this;

			status = rsDocument.ExecuteDocument(toHistoryList, displayPrompts, answerPrompt, runAsync, noCache, rePrompt, out reportLocation, out prompts);

			// The location can be null after the call, so it is tested first. The status is reset
			// to EXECUTING before GetResults is called.
			if (reportLocation != null && reportLocation.RSInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
			{
				reportLocation.RSInstance.Status = EnumProcessStatus.EXECUTING;
				reportLocation.RSInstance.GetResults();
			}
		}
		
		/// <summary>
		/// Shorter overload with noCache and rePrompt both false.
		/// </summary>
		public void ExecuteRSDocument(bool toHistoryList, bool displayPrompts, 
                                      string answerPrompt, bool runAsync, 
                                      out RSLocation reportLocation, 
                                      out Prompts prompts, out EnumMOIErrorStatus status)
		{
			ExecuteRSDocument(toHistoryList, displayPrompts, answerPrompt, 
							  runAsync, false, false,
							  out reportLocation, out prompts, out status);
		}
		

		/// <summary>
		/// Picks the format from the display type: XML by default, CSV for the quick grid and the
		/// pivot table and chart kinds, and Flash for the two Flash kinds. The report then runs
		/// synchronously and not to the history list. Example: MOIDisplayPivotChartPie gives
		/// flatten true and CSV.
		/// </summary>
		public void ExecuteAndDisplayInExcel(bool displayPrompts, string answerPrompt, 
								 string sheetName, string cellName, bool changeCurrentLocation, 
								 bool formatData,
								 EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, 
								 out ReportLocation reportLocation, 
								 out Prompts prompts, out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;
			EnumMOIExecutionType execType = EnumMOIExecutionType.MOIXml;

			bool flattenReport = FlattenReport(displayType);

			if ((displayType == EnumMOIDisplayType.MOIDisplayQuickGrid) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotTable) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartBar) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartBar3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartColumn) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartColumn3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartLine) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartLine3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartPie) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartPie3D))
				execType = EnumMOIExecutionType.MOICsv;

			if ((displayType == EnumMOIDisplayType.MOIDisplayCustomFlash) || 
				(displayType == EnumMOIDisplayType.MOIDisplayFlash))
				execType = EnumMOIExecutionType.MOIFlash;

			ExecuteReport(false, flattenReport, execType, 
						  displayPrompts, answerPrompt, false,
						  out reportLocation, out prompts, out status);

			// Display is tried only after a successful run, and the display's own status then
			// replaces the execution status.
			if (status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayReportInExcel(sheetName, cellName, 
					changeCurrentLocation, formatData, 
					displayType, newSheet, keepDataWithChart, out status);
			}
		}

		/// <summary>
		/// Reports run as XML with prompts shown, an empty answer string and no flattening.
		/// Documents are routed by subtype to the same document helpers that the PowerPoint and
		/// Word defaults use.
		/// </summary>
		public void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;

			if (_type == EnumMWSObjectType.MWSReport)
			{
				ReportLocation reportLocation = null;
				Prompts prompts = null;
				bool flatten = false;

				ExecuteReport(false, flatten, EnumMOIExecutionType.MOIXml, 
										   true, "", false, 
										   out reportLocation, out prompts, out status);
				if (status == EnumMOIErrorStatus.MOISuccess)
				{
					reportLocation.DisplayDefaultInExcel(out status);
				}
			}
			else if (_type == EnumMWSObjectType.MWSDocumentDefinition)
			{
				if (_subType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					ExecuteAndDisplayDocument(out status);
				else if (_subType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					ExecuteAndDisplayRSDocument(out status);
				else
					status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
			}
			else
				status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
		}

		/// <summary>
		/// Checks for the application assistant before executing, so nothing runs when the result
		/// cannot be displayed.
		/// </summary>
		public void ExecuteAndDisplayDocument(out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;

			if (Kernel.ApplicationAssistant == null)
				{
					status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
					return;
				}

			ReportLocations reportLocations ;
			ReportingElement pdoc = null;

			DocumentInstance docInstance ;
			Prompts prompts ;

			ExecuteDocument(false, false, EnumMOIExecutionType.MOIXml, 
									   true, "", false, 
									   out reportLocations, 
									   out docInstance, 
									   out prompts, out status);
			if (status == EnumMOIErrorStatus.MOISuccess)
			{
				ReportLocation prevLocation = null;
				// No previous location is passed. A null result from DisplayDocument turns a
				// successful run into MOIDisplayError.
				pdoc = Kernel.ApplicationAssistant.DisplayDocument(docInstance, prevLocation,
										EnumPresentAs.PRESENTAS_IMPLICIT, true, true);
			
				if (pdoc == null)
					status = EnumMOIErrorStatus.MOIDisplayError;
			}
		}

		/// <summary>
		/// Runs with prompts shown and no preset answer, then displays the result through the
		/// application assistant.
		/// </summary>
		public void ExecuteAndDisplayRSDocument(out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;

			if (Kernel.ApplicationAssistant == null)
			{
					status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
					return;
			}

			RSLocation reportLocation = null;
			RSLocation newReportLocation = null;
			Prompts prompts;

			ExecuteRSDocument(false, true, "", false, out reportLocation, out prompts, out status);
			if (status == EnumMOIErrorStatus.MOISuccess)
			{
				// Activates the application document before the presentation is worked out.
				Kernel.ApplicationAssistant.OfficeUIInterface.SetActiveApplicationDocument(); 

				PresentationInformation presInfo;
				// DeterminePresentation has to succeed to supply presInfo. Its failure, or a null
				// location from DisplayRSDocument, yields MOIDisplayError.
				if (Kernel.ApplicationAssistant.DeterminePresentation(reportLocation.RSInstance, (ReportingElement)null, out presInfo))
				{

					newReportLocation = Kernel.ApplicationAssistant.DisplayRSDocument(reportLocation.RSInstance, presInfo,
									reportLocation.RSInstance.PresentAs, true, true);

					if (newReportLocation == null)
						status = EnumMOIErrorStatus.MOIDisplayError;
				}
				else
					status = EnumMOIErrorStatus.MOIDisplayError;
			}
		}
		
		/// <summary>
		/// Uses the same format and flatten choice as the Excel path, and passes the placement
		/// option on to the PowerPoint display.
		/// </summary>
		public void ExecuteAndDisplayInPowerPoint(bool displayPrompts, string answerPrompt, 
										EnumResultPlacement placementOption,
										bool formatData,
										EnumMOIDisplayType displayType, bool keepDataWithChart, 
										out ReportLocation reportLocation, 
										out Prompts prompts, out EnumMOIErrorStatus status)
		{
			// Outputs are set before any work, although ExecuteReport assigns them again.
			status = EnumMOIErrorStatus.MOIError;
			reportLocation = null;
			prompts = null;
			EnumMOIExecutionType execType = EnumMOIExecutionType.MOIXml;
			bool flattenReport = FlattenReport(displayType);

			if ((displayType == EnumMOIDisplayType.MOIDisplayQuickGrid) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotTable) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartBar) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartBar3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartColumn) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartColumn3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartLine) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartLine3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartPie) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartPie3D))
				execType = EnumMOIExecutionType.MOICsv;

			if ((displayType == EnumMOIDisplayType.MOIDisplayCustomFlash) || 
				(displayType == EnumMOIDisplayType.MOIDisplayFlash))
				execType = EnumMOIExecutionType.MOIFlash;

			ExecuteReport(false, flattenReport, execType, 
						  displayPrompts, answerPrompt, false,
						  out reportLocation, out prompts, out status);
			
			if (status == EnumMOIErrorStatus.MOISuccess)
			{
				reportLocation.DisplayReportInPowerPoint(placementOption, formatData, displayType, keepDataWithChart,
														out status);
			}
		}

		/// <summary>
		/// Routes by type and subtype exactly as the Excel default does; only the report branch
		/// calls the PowerPoint display.
		/// </summary>
		public void ExecuteAndDisplayDefaultInPowerPoint(
					out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;

			if (_type == EnumMWSObjectType.MWSReport)
			{
				ReportLocation reportLocation = null;
				Prompts prompts = null;
				bool flatten = false;
				ExecuteReport(false, flatten, EnumMOIExecutionType.MOIXml, 
										   true, "", false, 
										   out reportLocation, out prompts, out status);
				if (status == EnumMOIErrorStatus.MOISuccess)
				{
					reportLocation.DisplayDefaultInPowerPoint(out status);
				}
			}
			else if (_type == EnumMWSObjectType.MWSDocumentDefinition)
			{
				if (_subType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					ExecuteAndDisplayDocument(out status);

				else if (_subType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					ExecuteAndDisplayRSDocument(out status);

				else
					status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
			}
			else
				status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
		}

		/// <summary>
		/// Uses the same format and flatten choice as the Excel path, but displays in Word with no
		/// placement arguments.
		/// </summary>
		public void ExecuteAndDisplayInWord(bool displayPrompts, string answerPrompt,
											bool formatData, 
											EnumMOIDisplayType displayType, bool keepDataWithChart,
											out ReportLocation reportLocation, 
											out Prompts prompts, out EnumMOIErrorStatus status)
		{
            status = EnumMOIErrorStatus.MOIError;
			reportLocation = null;
			prompts = null;
			EnumMOIExecutionType execType = EnumMOIExecutionType.MOIXml;

			bool flattenReport = FlattenReport(displayType);

			if ((displayType == EnumMOIDisplayType.MOIDisplayQuickGrid) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotTable) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartBar) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartBar3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartColumn) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartColumn3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartLine) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartLine3D) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartPie) ||
				(displayType == EnumMOIDisplayType.MOIDisplayPivotChartPie3D))
				execType = EnumMOIExecutionType.MOICsv;


			if ((displayType == EnumMOIDisplayType.MOIDisplayCustomFlash) || 
				(displayType == EnumMOIDisplayType.MOIDisplayFlash))
				execType = EnumMOIExecutionType.MOIFlash;

			ExecuteReport(false, flattenReport, execType, 
						  displayPrompts, answerPrompt, false,
						  out reportLocation, out prompts, out status);
			if (status == EnumMOIErrorStatus.MOISuccess)
			{
				
				reportLocation.DisplayReportInWord(formatData, displayType, keepDataWithChart, out status);
			}
			
		}

		/// <summary>
		/// Routes as the Excel default does; only the report branch calls the Word display.
		/// </summary>
		public void ExecuteAndDisplayDefaultInWord(
                                     out EnumMOIErrorStatus status)
		{
			status = EnumMOIErrorStatus.MOIError;

			if (_type == EnumMWSObjectType.MWSReport)
			{
				ReportLocation reportLocation = null;
				Prompts prompts = null;
				bool flatten = false;
				ExecuteReport(false, flatten, EnumMOIExecutionType.MOIXml, 
						    					true, "", false, 
												out reportLocation, out prompts, out status);
				if (status == EnumMOIErrorStatus.MOISuccess)
				{
					reportLocation.DisplayDefaultInWord(out status);
				}
			}
			else if (_type == EnumMWSObjectType.MWSDocumentDefinition)
			{
				if (_subType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
					ExecuteAndDisplayDocument(out status);

				else if (_subType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					ExecuteAndDisplayRSDocument(out status);

				else
					status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
			}
			else
				status = EnumMOIErrorStatus.MOIWrongTypeOfObject;
		}

		/// <summary>
		/// Returns true for the pivot table, every pivot chart kind and the flattened grid. The
		/// quick grid flattens only when CSVFlatten is on, and all other types stay unflattened.
		/// Example: the quick grid with CSVFlatten off gives false, the callers still pick CSV, and
		/// ExecuteReport's CSV check also leaves it unflattened.
		/// </summary>
		internal bool FlattenReport(EnumMOIDisplayType displayType)
		{
			bool flatten = false;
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
					flatten = true;
					break;
				case EnumMOIDisplayType.MOIDisplayGridFlattened:
					flatten = true;
					break;
				case EnumMOIDisplayType.MOIDisplayQuickGrid:
				{
					if (Kernel.ConfigOptions.CSVFlatten == true)
                        flatten = true;
            
					break;
				}
				default:
					break;
			}

			return flatten;
		}
	}

	/// <summary>
	/// A COM-visible list of ObjectInfo items built on CollectionBase.
	/// </summary>
	[GuidAttribute("28052102-2E08-433e-89DB-97CBC01396D4")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ObjectInfos : CollectionBase, IMOIObjectInfos
	{

		public ObjectInfo Item(int index)
		{
			// An index out of range throws from the underlying list instead of returning null.
			return (ObjectInfo) List[index];
		}

		/// <summary>
		/// Out-parameter form of Item for COM callers.
		/// </summary>
		public void Item(int index, out ObjectInfo objectInfo)
		{
			objectInfo = Item(index);
		}
		
		public void Add(ObjectInfo theObjectInfo)
		{
			List.Add(theObjectInfo);
		}

		public void Remove(int index)
		{
			// Indexes outside 0..Count-1 are ignored rather than throwing; with Count 3, Remove(3)
			// and Remove(-1) do nothing.
			if ((index <= (Count -1)) && (index >= 0))
				List.RemoveAt(index);
		}

		public void ExecuteAndDisplayObjects(ReportingElement prevLocation, 
								EnumPresentAs presentAs,
								bool toHistory, bool noCache, bool rePrompt)
		{
			// Passes the whole collection to the application assistant, so
			// Kernel.ApplicationAssistant must already be set.
			Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(this, prevLocation, presentAs, toHistory, noCache, rePrompt);
		}
		
	}
}
