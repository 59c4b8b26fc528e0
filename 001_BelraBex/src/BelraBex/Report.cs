/*
 * Wraps a single report, identified by an ID and a name within a project, and runs it through a
 * ReportInstance. The resulting process status becomes an EnumMOIErrorStatus, plus an optional
 * ReportLocation and Prompts. A report is set up in one of three ways: by locating its project on
 * a server, by reading its name and ID from a report XML file, or by copying another report.
 * EstablishConnection can later swap in a freshly found project. ExecuteAndDisplayReport skips the
 * status mapping and hands the report to the application assistant. ID, name and object type are
 * inherited fields that are not declared in this class.
 */
using System;
using System.Xml;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// Report is the handle to the report object carried in CallaVia
	/// projects.  It has members to run the report with options, execute the
	/// report, rebind to a user connection, and disconnect the report from a
	/// a user's connection. 
	/// </summary>
	[Guid("6206E735-CD1B-43ee-8EDE-8877615800E9")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Report : ObjectInfo, IMOIReport
	{
        /// <summary>
        /// Only marks the inherited object type as a report. ID, name and project stay unset until
        /// the setters, Initialize, InitializeFromXMLFile or Copy assign them.
        /// </summary>
        public Report()
        {
            _type = EnumMWSObjectType.MWSReport;
        }

		#region Microsoft Office Object Access CODE

		/// <summary>
		/// Returns the CallaVia Report ID for an CallaVia report
		/// Sets the CallaVia Report ID for an CallaVia report
		/// </summary>
		public string ReportID
		{
			get { return _objectID; }
			set { _objectID = value; }
		}
		/// <summary>
		/// Returns the name for an CallaVia Report
		/// Sets the name for an CallaVia Report
		/// </summary>
		public string ReportName
		{
			get { return _objectName; }
			set { _objectName = value; }
		}
		/// <summary>
		/// Returns the project containing the report
		/// Sets the project that contains the report.
		/// </summary>
		public Project Project
		{
			get { return _project; }
			set { _project = value; }
		}
        /// <summary>
        /// Set to true only by a successful Initialize within this class.
        /// </summary>
        internal bool DeepCopy
        {
            get { return _deepCopy; }
            set { _deepCopy = value; }
        }
        public bool IsVisualizationEnabled
        {
            get { return _isVisualizationEnabled; }
            set { _isVisualizationEnabled = value; }
        }
        public int VisualizationViewMode
        {
            get { return _visualizationViewMode; }
            set { _visualizationViewMode = value; }
        }
        public bool IsCustomFlashEnabled
        {
            get { return _isCustomFlashEnabled; } 
            set { _isCustomFlashEnabled = value; }  
        }

       public string VisualizationList
        {
            get { return _visualizationList; }
            set { _visualizationList = value; }
        }
        public string DefaultVisualization
        {
            get { return _defaultVisualization; }
            set { _defaultVisualization = value; }
        }
        #endregion

        #region Microsoft MOI CODE  

        /// Executes a CallaVia Report returning an error status.  Related propeties can
        /// be examined for more information abotu the report execution
        public EnumMOIErrorStatus ExecuteReport(bool toHistoryList, bool flattenReport, EnumMOIExecutionType executionType, bool displayPrompts, string answerPrompt, bool runAsync, bool noCache, bool rePrompt, out ReportLocation reportLocation, out Prompts prompts)
		{
			reportLocation = null;
            prompts = null;
            // Empties the kernel-wide UsedPromptKeys collection at the start of every execution,
            // before any prompts of this run are handled.
            Kernel.UsedPromptKeys.Clear();

            // Starts from failure: any status not matched below, such as an execution error or a
            // cancellation, returns MOIErrorExecutingReport with both out parameters left null.
            EnumMOIErrorStatus returnValue = EnumMOIErrorStatus.MOIErrorExecutingReport;
            EnumProcessStatus status;

            // Grid-plus-chart is the default; only the PDF and Flash execution types switch the
            // presentation.
            EnumPresentAs presentAs = EnumPresentAs.PRESENTAS_GRID_CHART;

            ReportInstance reportInstance = new ReportInstance(this);
            reportInstance.RunAsync = runAsync;
            reportInstance.DataRepresentation = executionType;

            if (executionType == EnumMOIExecutionType.MOIPDF)
            {
                presentAs = EnumPresentAs.PRESENTAS_PDF;
            }
            else if (executionType == EnumMOIExecutionType.MOIFlash)
            {
                presentAs = EnumPresentAs.PRESENTAS_CUSTOM_FLASH;
            }

			reportInstance.Initialize(presentAs, Kernel.ConfigOptions.OfficeChartImages, Kernel.ConfigOptions.OfficeChartImagesType);

            status = reportInstance.Execute(toHistoryList, flattenReport, displayPrompts, answerPrompt, noCache, rePrompt);

            // The three checks below are independent, but each tests a different status value, so
            // at most one of them fills the outputs.
            if (status == EnumProcessStatus.EXECUTION_COMPLETE)
			{
                reportLocation = new ReportLocation();
                reportLocation.ReportInstance = reportInstance;
                returnValue = EnumMOIErrorStatus.MOISuccess;
			}

            // A still-running execution counts only for async or history-list runs. For example,
            // runAsync true with toHistoryList false returns MOIReportStillExecuting with a
            // location, while a history-list run returns MOISuccess. A synchronous run still
            // EXECUTING falls through to the error result.
            if ((reportInstance.RunAsync | toHistoryList) && status == EnumProcessStatus.EXECUTING)
            {
                reportLocation = new ReportLocation();
                reportLocation.ReportInstance = reportInstance;
                if (!toHistoryList)
                {
                    returnValue = EnumMOIErrorStatus.MOIReportStillExecuting;
                }
                else
                {
                    returnValue = EnumMOIErrorStatus.MOISuccess;
                }
            }

			// Pending prompts are handed back only when displayPrompts is false. With
			// displayPrompts true, this status ends in the error result and prompts stay null.
			if ((status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED) && (!displayPrompts))
			{
                reportLocation = new ReportLocation();
                reportLocation.ReportInstance = reportInstance;
				prompts = reportInstance.Prompts;
                returnValue = EnumMOIErrorStatus.MOIPromptAnswerRequired;
			}
            return returnValue;
		}
        /// <summary>
        /// Passes false for both noCache and rePrompt.
        /// </summary>
        public EnumMOIErrorStatus ExecuteReport(bool toHistoryList, bool flattenReport, EnumMOIExecutionType executionType, bool displayPrompts, string answerPrompt, bool runAsync, out ReportLocation reportLocation, out Prompts prompts)
        {
            return ExecuteReport(toHistoryList, flattenReport, executionType, displayPrompts, answerPrompt, runAsync, false, false, out reportLocation, out prompts);
        }
		/// <summary>
		/// Initializes the report with the project found on the given server
		/// </summary>
		public void Initialize(string serverName, EnumMWSAuthMode authMode, string projectName, string loginID, 
								string password, string reportID, string reportName, out EnumMOIErrorStatus status)
		{
			Project project = null;
			EnumFindProjectStatus returnValue = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE;
			// Any find result other than success or no-project leaves this default status in
			// place.
			status = EnumMOIErrorStatus.MOIProjectSourceNotFound;
            // The server name is passed as both the server and the project source name; no parent
            // dialog or project ID is given.
            returnValue = Kernel.FindProject(null, serverName, serverName, projectName, null, loginID, password, authMode, out project);
			if (returnValue == EnumFindProjectStatus.FIND_PROJECT_SUCCESS)
			{
                // Fields change only on success; a failed lookup keeps the previous project, name
                // and ID.
                _deepCopy = true;
				_project = project;
				// An empty or null report name falls back to the report ID so the name is never blank.
				if (reportName == null || reportName.Length == 0)
				{
					_objectName = reportID;
				}
				else
				{
					_objectName = reportName;
				}
				// For example, reportID "R1" with an empty reportName ends up with both the ID and
				// the name set to "R1".
				_objectID = reportID;
				status = EnumMOIErrorStatus.MOISuccess;
			}
			if (returnValue == EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT)
			{
				status = EnumMOIErrorStatus.MOIProjectNotFound;
			}
		}

		/// <summary>
		/// Runs this report as a one-element ObjectInfos through the application assistant, with
		/// noCache and rePrompt false. Any exception, including a failed cast of the result, yields
		/// null instead of propagating.
		/// </summary>
		public ReportLocation ExecuteAndDisplayReport(ReportLocation prevReportLoc, EnumPresentAs presentAs,
									bool toHistory, bool firstInGroup)
		{
			ReportLocation reportLocation = null;
            ObjectInfos reports = new ObjectInfos();
			try
			{
				reports.Add(this);
                reportLocation = (ReportLocation)Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(reports, prevReportLoc, presentAs, toHistory, false, false);
			}
			catch 
			{
                reportLocation = null;
			}
			return reportLocation;

		}

        /// <summary>
        /// Looks up the current project again with its stored server, source, name, ID, password
        /// and authentication mode, letting the kernel use parentDialog. On success the report
        /// switches to the returned project; otherwise it keeps the old one. Requires _project and
        /// its ProjectSource to be set.
        /// </summary>
        internal bool EstablishConnection(System.Windows.Forms.Form parentDialog)
        {

            Project newProject;
            string loginID = String.Empty;
            // The stored login ID is sent only when the configuration persists login IDs;
            // otherwise an empty ID goes to FindProject.
            if (Kernel.ConfigOptions.PersistLoginID)
            {
                loginID = _project.ProjectSource.LoginID;
            }
            EnumFindProjectStatus status = Kernel.FindProject(parentDialog, _project.ProjectSource.ServerName, 
                _project.ProjectSource.ProjectSourceName, _project.ProjectName, 
                _project.ProjectID, loginID, _project.ProjectSource.Password, 
                _project.ProjectSource.AuthenticationMode, out newProject);

            if (status == EnumFindProjectStatus.FIND_PROJECT_SUCCESS)
            {
                _project = newProject;
                return true;
            }
            return false;

        }

		/// <summary>
		/// Returns false when neither expected node exists. When the file cannot be loaded or
		/// parsed, it shows the error message and returns false. The name is assigned before the
		/// ID, so a later failure can leave only the name changed.
		/// </summary>
		internal bool InitializeFromXMLFile(string reportXMLFile)
		{

			try
			{
                System.Xml.XPath.XPathDocument reportXD = new System.Xml.XPath.XPathDocument(reportXMLFile);
                System.Xml.XPath.XPathNavigator reportXPN = reportXD.CreateNavigator();
                System.Xml.XPath.XPathNavigator reportNode = null;
                string reportXPath;
                string tempStr = String.Empty;

				// The ord path is tried first and the rd path is the fallback; only the first
				// matching node is read.
				reportXPath = "/mi/rit/ord/mi/in/oi";
				reportNode = reportXPN.SelectSingleNode(reportXPath);
				if (reportNode == null)
				{
					reportXPath = "/mi/rit/rd/mi/in/oi";
					reportNode = reportXPN.SelectSingleNode(reportXPath);
				}

				if (reportNode != null)
				{
					_objectName = reportNode.GetAttribute("n", System.String.Empty);
				}
				else
				{
					return false;
				}

				// A non-empty odid attribute wins; otherwise did is used. GetAttribute returns an
				// empty string for an absent attribute, so the ID can end up empty.
				tempStr = reportNode.GetAttribute("odid", System.String.Empty);

				if (tempStr.Length > 0)
				{
					_objectID = tempStr;
				}
				else
				{
					_objectID = reportNode.GetAttribute("did", System.String.Empty);
				}

				return true;

			}
			catch (System.Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ex.Message);
				return false;
			}

		}

        /// <summary>
        /// Copies ID and name and gives this report its own new Project filled from the original's
        /// project. Visualization settings and the deep-copy flag are not copied.
        /// </summary>
        internal void Copy(Report origReport)
        {
            _objectID = origReport.ReportID;
            _objectName = origReport.ReportName;
            _project = new Project();
            _project.Copy(origReport.Project);

        }
		#endregion


		private Project _project = null;
		private bool _deepCopy = false;
        private bool _isVisualizationEnabled = false;
        private int _visualizationViewMode = 0;
        private string _visualizationList = null;
        private string _defaultVisualization = null;
        private bool _isCustomFlashEnabled = false;
	}
}
