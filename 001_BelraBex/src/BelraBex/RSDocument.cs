using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelraBex
{
	/// <summary>
	/// Summary description for RSDocument.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("443C16A6-8540-416a-97DF-F810760A224B")]
	public class RSDocument : ObjectInfo, IMOIRSDocument
	{
		#region Private Member Variables

		private Project _project;

		private bool _isFlashEnabled;
		// Default to Static view if the Doc does not return the default view mode.
		private EnumRWViewModes _defaultViewMode = BelraBex.EnumRWViewModes.VIEW_MODE_STATIC;
        private bool _isVisualizationEnabled;
        private int _visualizationViewMode;
        private string _visualizationList;
        private string _defaultVisualization;
        private bool _isCustomFlashEnabled;

		#endregion

		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		/// 
		public RSDocument() : base()
		{
            _type = MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSDocumentDefinition;
            _subType = MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportWritingDocument;
		}

		#endregion

        #region IMOIReportingElement Members

        /// <summary>
		/// The ID of the RSDocument.
		/// </summary>
		/// <value></value>
		public string DocumentID
		{
			get { return _objectID;	}
			set { _objectID = value; }		
		}

		/// <summary>
		/// The Name of the RSDocument.
		/// </summary>
		/// <value></value>
		public string DocumentName
		{
			get { return _objectName; }
			set	{ _objectName = value; }
		}

        /// <summary>
        /// The Project to which RSDocument object belongs.
        /// </summary>
        /// <value></value>
		public Project Project
		{
			get { return _project; }
			set	{ _project = value;	}
        }

        /// <summary>
        /// Whether the RSDocument has a flash mode enabled
        /// </summary>
        /// <value></value>
        public bool IsFlashEnabled
        {
		   get { return _isFlashEnabled; }
		   set { _isFlashEnabled = value; }
        }

        /// <summary>
        /// The default view mode of the RSDocumnet
        /// </summary>
        /// <value></value>
        public EnumRWViewModes DefaultViewMode
        {
            get { return _defaultViewMode; }
            set { _defaultViewMode = value; }
        }

        /// <summary>
        /// Whether the RSDocument has a visualization mode enabled
        /// </summary>
        /// <value></value>
        public bool IsVisualizationEnabled
        {
            get { return _isVisualizationEnabled; }
            set { _isVisualizationEnabled = value; }
        }

        /// <summary>
        /// The visualization view mode of the RSDocumnet
        /// </summary>
        /// <value></value>
        public int VisualizationViewMode
        {
            get { return _visualizationViewMode; }
            set { _visualizationViewMode = value; }
        }

        /// <summary>
        /// The isCustomFlashEnabled of the RSDocument
        /// </summary>
        /// <value></value>
        public bool IsCustomFlashEnabled
        {
            get { return _isCustomFlashEnabled; }
            set { _isCustomFlashEnabled = value; }
        }

        /// <summary>
        /// The visualization list of the RSDocument
        /// </summary>
        /// <value></value>
        public string VisualizationList
        {
            get { return _visualizationList; }
            set { _visualizationList = value; }
        }

        /// <summary>
        /// The default visualization of the RSDocument
        /// </summary>
        /// <value></value>
        public string DefaultVisualization
        {
            get { return _defaultVisualization; }
            set { _defaultVisualization = value; }
        }

        /// <summary>
		///  Executes an RS Document. This method assumes that the Document belongs to a Project which is already logged into.
		/// Can be used progarmatically.
		/// </summary>
		/// <param name="toHistoryList">True, if choice to add the Document to History otherwise false.  If false, 
		/// the AutoAddToHistoryList configuration setting is used to determine whether to add item to History list.</param>
		/// <param name="displayPrompts">True, if prompt dialogs are to be displayed for any prompts otherwise false.</param>
		/// <param name="answerPrompt">The string containing the XML that answer any prompt automatically.</param>
		/// <param name="runAsync">RunAsync flag</param>
        /// <param name="noCache">True if the user wants to ignore cache</param>
        /// <param name="rePrompt">True if the user wants to force a re-prompt</param>
        /// <param name="reportLocation">Application Object/Location where Document instance was displayed if the Document instance had a 
		/// status of EXECUTION_COMPLETE, else "Null".</param>
		/// <param name="prompts">Prompt Collection if the Document instance had a status of PROMPT_ANSWER_REQUIRED, else "Null".</param>
		/// <returns>See EnumReportIOErrorStatus. Status can be MOISuccess, MOIError, MOIReportStillExecuting or MOIPromptAnswerRequired</returns>
		public EnumMOIErrorStatus ExecuteDocument(bool toHistoryList, bool displayPrompts, string answerPrompt, bool runAsync, bool noCache,
            bool rePrompt, out RSLocation reportLocation, out Prompts prompts)
		{
			reportLocation = null;
			prompts = null;

			//Clear the tracked prompt keys and answers for the document.
			Kernel.UsedPromptKeys.Clear();
			
			//Return code
			EnumMOIErrorStatus returnStatus = EnumMOIErrorStatus.MOIErrorExecutingReport;

			// Stays unassigned until Execute returns, so every branch below reads the status
			// produced by that one call.
			EnumProcessStatus processStatus;

			// A fresh instance is built on each call, so nothing from a previous execution of this
			// document carries over into this one.
			RSDocumentInstance documentInstance = new RSDocumentInstance(this);

			//Initialize the report instance. Report will be presented implicitly and the result data type will be
			//decided based on the RptUseXML config setting (bool arg, true => use xml config setting).
			documentInstance.Initialize(EnumPresentAs.PRESENTAS_IMPLICIT, false, Kernel.ConfigOptions.OfficeChartImagesType);
			documentInstance.RunAsync = runAsync;
            // The data representation is set after Initialize and follows the instance's UseOOXML
            // value, so it overrides whatever the constructor chose from RSUseOOXML.
            documentInstance.DataRepresentation = WebServicesHelper.RSDocumentDataRepresentation(documentInstance.UseOOXML);
			// Charts are never requested as images for this call, whatever the chart image setting
			// passed to Initialize is.
			documentInstance.ChartAsImage = false;

			//Execute the RS Document
            processStatus = documentInstance.Execute(toHistoryList, false, displayPrompts, answerPrompt, noCache, rePrompt);

			//Depending on the return status set the return values
			if(processStatus == EnumProcessStatus.EXECUTION_COMPLETE)
			{
				reportLocation = new RSLocation();
				reportLocation.RSInstance = documentInstance;
				returnStatus = EnumMOIErrorStatus.MOISuccess;
			}

			//RunAsync is turned on with addToHistoryList thats why if report is under execution then return the location so that the instance 
			//can be retrieved by calling RetrieveReportInstance method.
			if((documentInstance.RunAsync || toHistoryList) && processStatus == EnumProcessStatus.EXECUTING)
			{
				reportLocation = new RSLocation();
				reportLocation.RSInstance = documentInstance;
				if(!toHistoryList)
				{
					returnStatus = EnumMOIErrorStatus.MOIReportStillExecuting;
				}
				else
				{
					//for the History list case, executing is sufficient to indicate result was produced.
					returnStatus = EnumMOIErrorStatus.MOISuccess;
				}
			}
			
			// When displayPrompts is true, Execute answers prompts itself through the dialog loop.
			// Reaching this status with displayPrompts still true returns the error status, with
			// no location and no prompts.
			if(processStatus == EnumProcessStatus.PROMPT_ANSWER_REQUIRED && !displayPrompts)
			{
				//prompts need to be answered and answers to prompts were not provided anywhere
				reportLocation = new RSLocation();
				reportLocation.RSInstance = documentInstance;
				prompts = documentInstance.Prompts;
				returnStatus = EnumMOIErrorStatus.MOIPromptAnswerRequired;
			}

			// Any status not matched above, such as cancel or a connection error, leaves the
			// initial MOIErrorExecutingReport value in place.
			return returnStatus;

		}

        /// <summary>
        /// Executes an RS Document using the cache and without forcing a re-prompt.
        /// </summary>
        /// <param name="toHistoryList">True, if choice to add the Document to History otherwise false.</param>
        /// <param name="displayPrompts">True, if prompt dialogs are to be displayed for any prompts otherwise false.</param>
        /// <param name="answerPrompt">The string containing the XML that answer any prompt automatically.</param>
        /// <param name="runAsync">RunAsync flag</param>
        /// <param name="reportLocation">Application Object/Location where Document instance was displayed.</param>
        /// <param name="prompts">Prompt Collection if the Document instance had a status of PROMPT_ANSWER_REQUIRED, else "Null".</param>
        /// <returns>See EnumMOIErrorStatus.</returns>
        public EnumMOIErrorStatus ExecuteDocument(bool toHistoryList, bool displayPrompts, string answerPrompt, bool runAsync,
            out RSLocation reportLocation, out Prompts prompts)
        {
            // Equivalent to calling the full overload with noCache and rePrompt both false.
            return ExecuteDocument(toHistoryList, displayPrompts, answerPrompt, runAsync, false, false, out reportLocation, out prompts);
        }

        /// <summary>
        /// Initialize the RS Document. This method will find the project source and project based on the parameters passed.
        /// </summary>
        /// <param name="serverName">Name of the Intelligence server in the project source</param>
        /// <param name="authMode">Indicates the Authentication mode - EnumMWSAuthMode - Integrated or Callavia</param>
        /// <param name="projectName">The project name (only for Callavia Auth mode)</param>
        /// <param name="loginID">LoginID to connect with </param>
        /// <param name="password">Password to login with</param>
        /// <param name="documentID">The RSDocumet ID(required)</param>
        /// <param name="documentName">The RSdocumet name (optional)</param>
        /// <param name="status"> Indicates the status of RSDocument object creation - see EnumMOIErrorStatus </param>

        public void Initialize(string serverName, MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode, string projectName, string loginID, string password, string documentID, string documentName, out EnumMOIErrorStatus status)
        {
            Project projectobj = null;

            //Return code
            EnumFindProjectStatus returnStatus = EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE;
            status = EnumMOIErrorStatus.MOIProjectSourceNotFound;
            // The initial status only survives when FindProject does not succeed. Any failure,
            // whatever its kind, is reported as MOIProjectSourceNotFound.
            returnStatus = Kernel.FindProject(null, serverName, string.Empty, projectName, null, loginID, password, authMode, out projectobj);

            //Verify the return status.
            if (returnStatus == EnumFindProjectStatus.FIND_PROJECT_SUCCESS)
            {
                _project = projectobj;
                //Document name will be driven by the objectInfo entered - else RSname is not available without execution.
                if (string.IsNullOrEmpty(documentName))
                {
                    _objectName = documentID;
                }
                else
                {
                    _objectName = documentName;
                }
                _objectID = documentID;
                status = EnumMOIErrorStatus.MOISuccess;
            }
        }

        /// <summary>
		/// Used externally to execute a RSDocument instance and indicate where it should be executed and displayed.
		/// </summary>
		/// <param name="prevLocation">The Previous application location, either a WordApplication, ExcelApplication,
		/// or PowerPointSlide instance.</param>
		/// <param name="presentAs">enum (EnumPresentAs).  Default is EnumPresentAs.PRESENTAS_IMPLICIT.</param>
		/// <param name="toHistory">Indicates if the instance should save in History - True, false is the default</param>
		/// <param name="firstInGroup">Default is True.  False, indicates is not the first report in a grouping of consecutive reports to be displayed on diong a Refresh</param>
		/// <returns>RSLocation instance of where the instance was show or null if error.</returns>
		public RSLocation ExecuteAndDisplayDocument(RSLocation prevLocation, EnumPresentAs presentAs, bool toHistory, bool firstInGroup)
		{
			RSLocation location = null;
			ObjectInfos objectInfos = new ObjectInfos();

			// Any exception from presenting the object is swallowed and reported to the caller as
			// a null location.
			try
			{
				objectInfos.Add(this);
				location = (RSLocation)Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(objectInfos, prevLocation, presentAs, toHistory, false, false);
			}
			catch
			{
				location = null;
			}

			return location;
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Called to establish the connection to the Intelligence Server underlying a Project that requires
		/// authentication.
		/// </summary>
		/// <param name="parentDialog">The parent Form hosting any dialogs that might be needed</param>
		/// <returns></returns>
		internal bool EstablishConnection(Form parentDialog)
		{
			Project projectobj;
			string loginId = string.Empty;

			// Without PersistLoginID the login ID passed is empty, while the stored password is
			// still passed. What FindProject then asks the user for depends on its own handling.
			if (Kernel.ConfigOptions.PersistLoginID)
				loginId = _project.ProjectSource.LoginID;

			// _project must be non-null here. On success it is replaced by the project object that
			// FindProject returns, not updated in place.
			if (Kernel.FindProject(parentDialog, _project.ProjectSource.ServerName, _project.ProjectSource.ProjectSourceName, _project.ProjectName, _project.ProjectID, loginId,  _project.ProjectSource.Password, _project.ProjectSource.AuthenticationMode, out projectobj) == EnumFindProjectStatus.FIND_PROJECT_SUCCESS)
			{
				_project = projectobj;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Copy information from document to this object instance
		/// </summary>
		/// <param name="document">RSDocument instance</param>
		internal void Copy(RSDocument document)
		{
			_objectID = document.DocumentID;
			_objectName = document.DocumentName;

			// A new Project is created, so this object never shares its Project with the source
			// document.
			_project = new Project();
			_project.Copy(document.Project);
		}

		#endregion
	}
}
