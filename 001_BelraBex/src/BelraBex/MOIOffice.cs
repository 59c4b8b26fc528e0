/*
 * Exposes a COM-facing API for host Office applications that hands almost every call to the static
 * Kernel and to the ApplicationAssistant it currently holds. Initialize or OfflineInitialize sets
 * up Kernel and, when given a host application object, looks up an assistant for it; most later
 * methods read Kernel.ApplicationAssistant, so they depend on that step having succeeded. Report
 * refresh, delete and display calls report their outcome through an EnumMOIErrorStatus out
 * parameter, while the two initializers throw MOIOfficeException instead. Uninitialize cleans up
 * the current assistant and puts back the one saved in Kernel.OrigApplicationAssistant, if there
 * is one.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Windows.Forms;
using MozartAddIn;
using office = Microsoft.Office.Core;
using ex = Microsoft.Office.Interop.Excel;
using word = Microsoft.Office.Interop.Word;
using ppt = Microsoft.Office.Interop.PowerPoint;
using OfficeAdapters;
using System.ComponentModel;
using BelraBex;

namespace BelraBex
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
	/// this class only through IMOIOffice; the fixed Guid keeps its CLSID the same from build to
	/// build.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5D735F4A-4159-4454-BD67-5B7DD10CA46D")]
	public class MOIOffice : Component,IMOIOffice
    {
        /// <summary>
        /// COM activation needs a public parameterless constructor; all setup is left to Initialize
        /// or OfflineInitialize.
        /// </summary>
        public MOIOffice() : base() { }

        #region IMOIOffice Public Methods

        /// <summary>
        /// Runs its checks as a chain: each check after Kernel.Initialize runs only while status is
        /// still MOISuccess, so the first failure skips the rest. Any failure ends in a thrown
        /// MOIOfficeException, so a normal return always leaves status as MOISuccess. A null
        /// application skips the assistant lookup entirely.
        /// </summary>
        public void Initialize(object application, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOISuccess;

            Kernel.Initialize();

            Utils.LogEnvironment();

            if (!Kernel.IsInitialized)
                status = EnumMOIErrorStatus.MOIError;

            // Web service properties are fetched only once Kernel reports itself initialized; a
            // false result counts as an error.
            if ((status == EnumMOIErrorStatus.MOISuccess) && (!Kernel.GetWebServicesProperties()))
                status = EnumMOIErrorStatus.MOIError;

            // A null assistant for a non-null host object means the host could not be served,
            // which fails initialization.
            if ((status == EnumMOIErrorStatus.MOISuccess) && (application != null) && (Kernel.GetApplicationAssistant(application) == null))
                status = EnumMOIErrorStatus.MOIError;

            if (status != EnumMOIErrorStatus.MOISuccess)
                throw new MOIOfficeException(Utils.GetEVRELOROfficeAPIErrorMessage(status));
        }

        /// <summary>
        /// Unlike Initialize, this does not check Kernel.IsInitialized and does not fetch web
        /// service properties; the only failure it can detect is the assistant lookup, and that
        /// failure is turned into a thrown MOIOfficeException.
        /// </summary>
        public void OfflineInitialize(object application, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOISuccess;

            Kernel.OfflineInitialize();

            Utils.LogEnvironment();

            if ((status == EnumMOIErrorStatus.MOISuccess) && (application != null) && (Kernel.GetApplicationAssistant(application) == null))
                status = EnumMOIErrorStatus.MOIError;

            if (status != EnumMOIErrorStatus.MOISuccess)
                throw new MOIOfficeException(Utils.GetEVRELOROfficeAPIErrorMessage(status));
        }

        /// <summary>
        /// A new Document is always returned, even when Document.Initialize reports a failure
        /// through status, so callers must check status before using it.
        /// </summary>
        public void InitializeDocument(string serverName, MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode, string projectName, string loginID, string password, string documentID, string documentName, out Document document, out EnumMOIErrorStatus status)
        {
            document = new Document();
            document.Initialize(serverName, authMode, projectName, loginID, password, documentID, documentName, out status);
        }

		/// <summary>
		/// Turns the Kernel.FindProject result into an EnumMOIErrorStatus. project is set only on
		/// FIND_PROJECT_SUCCESS and stays null otherwise. A user cancel and any unlisted result
		/// both become MOIError.
		/// </summary>
		public EnumMOIErrorStatus Connect(string projectSourceServerName, string projectSourceName, string projectName, string loginID, string password, MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode, out Project project)
		{
			project = null;
			Project foundProject;
			EnumFindProjectStatus connectStatus = Kernel.FindProject(null, projectSourceServerName, projectSourceName, projectName, null, loginID, password, authMode, out foundProject);

			switch (connectStatus)
			{
				case EnumFindProjectStatus.FIND_PROJECT_SUCCESS:
					project = foundProject;
					return EnumMOIErrorStatus.MOISuccess;
				case EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT:
					return EnumMOIErrorStatus.MOIProjectNotFound;
				case EnumFindProjectStatus.FIND_PROJECT_NO_PROJECT_SOURCE:
					return EnumMOIErrorStatus.MOIProjectSourceNotFound;
				case EnumFindProjectStatus.FIND_PROJECT_USER_CANCEL_CONNECT:
				default:
					return EnumMOIErrorStatus.MOIError;
			}
		}

        /// <summary>
        /// Tests only whether Kernel holds an assistant; it does not consult Kernel.IsInitialized.
        /// </summary>
        public bool IsInitialized()
        {
            if (Kernel.ApplicationAssistant == null)
                return false;

            return true;
        }

        /// <summary>
        /// Calls the assistant without a null check, so it needs a successful initialization that
        /// produced an assistant; otherwise a NullReferenceException is raised.
        /// </summary>
        public void OpenConnectDialog()
        {
            Kernel.ApplicationAssistant.OpenConnectDialog();
        }

        /// <summary>
        /// Same precondition as OpenConnectDialog: Kernel.ApplicationAssistant must be set.
        /// </summary>
        public void OpenOptionsDialog()
        {
            Kernel.ApplicationAssistant.OpenOptionsDialog();
        }

        public void GetConfigOptions(out ConfigOptions configOptions)
        {
            configOptions = Kernel.ConfigOptions;
        }

        /// <summary>
        /// Errors are logged and not rethrown. If there is no assistant, or Cleanup throws, the
        /// swap below is skipped and Kernel keeps whatever assistant it had.
        /// </summary>
        public void Uninitialize()
        {
            try
            {
                ApplicationAssistant appAssist = Kernel.ApplicationAssistant;
                appAssist.Cleanup();

                // A saved original assistant is moved back into place and its slot is cleared, so
                // a second Uninitialize falls through to setting the assistant to null.
                if (Kernel.OrigApplicationAssistant != null)
                {
                    Kernel.ApplicationAssistant = Kernel.OrigApplicationAssistant;
                    Kernel.OrigApplicationAssistant = null;
                }
                else
                    Kernel.ApplicationAssistant = null;
            }
            catch(Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.MozartAPI.Uninitialize", e.Message);
            }
        }


        /// <summary>
        /// Passes null as the only argument, the same way Connect passes null for its unnamed
        /// arguments to Kernel.FindProject.
        /// </summary>
        public void GetProjectSources(out ProjectSources projectSources)
        {
            projectSources = Kernel.GetProjectSources(null);
        }

        public void GetPromptAnswers(out PromptAnswers promptAnswers)
        {
            promptAnswers = Kernel.PromptAnswers;
        }

        /// <summary>
        /// The three RefreshAll-based methods differ only in the last two flags passed to
        /// RefreshAll: (false, false) here, (true, false) in ReExecuteAllReports and (false, true)
        /// in RePromptAllReports. status starts as MOIErrorExecutingReport, so a false return from
        /// RefreshAll and any exception both leave that value; MOIApplicationNotInitialized is
        /// reported only when there is no assistant.
        /// </summary>
        public void RefreshAllReports(bool showProgress,
                                   bool changeCurrentLocation,
                                   bool runAsync,
                                   out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIErrorExecutingReport;

            try
            {
                if (Kernel.ApplicationAssistant == null)
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                else
                {
                    if (Kernel.ApplicationAssistant.RefreshAll(showProgress, changeCurrentLocation, runAsync, false, false))
                        status = EnumMOIErrorStatus.MOISuccess;
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
        }

        /// <summary>
        /// Same flow as RefreshAllReports, with the fourth RefreshAll flag set to true.
        /// </summary>
        public void ReExecuteAllReports(bool showProgress,
                                   bool changeCurrentLocation,
                                   bool runAsync,
                                   out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIErrorExecutingReport;

            try
            {
                if (Kernel.ApplicationAssistant == null)
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                else
                {
                    if (Kernel.ApplicationAssistant.RefreshAll(showProgress, changeCurrentLocation, runAsync, true, false))
                        status = EnumMOIErrorStatus.MOISuccess;
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
        } 

        /// <summary>
        /// Same flow as RefreshAllReports, with the fifth RefreshAll flag set to true.
        /// </summary>
        public void RePromptAllReports(bool showProgress,
                                   bool changeCurrentLocation,
                                   bool runAsync,
                                   out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIErrorExecutingReport;

            try
            {
                if (Kernel.ApplicationAssistant == null)
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                else
                {
                    if (Kernel.ApplicationAssistant.RefreshAll(showProgress, changeCurrentLocation, runAsync, false, true))
                        status = EnumMOIErrorStatus.MOISuccess;
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
        }

        /// <summary>
        /// Returns nothing and reports no status: an unknown locationID is ignored silently. It
        /// needs an assistant and a non-null list from RetrieveListOfPersistedReports, or it
        /// throws.
        /// </summary>
        public void DeleteDisplayedElement(string locationID,
                                   bool deletePersistence)
        {
            //in order to delete, we need the actual reportingElement that belongs to the reportlocation (since we passed in the ID)

            //get reporting element list from document
            ReportingElements reportingElements;
            Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out reportingElements);

            //find reporting element that contains this reportLocation
            ReportingElement reportingElement = reportingElements.Item(locationID);
            if (reportingElement != null)
            {
                //create a new list of reportingElements to pass into refresh
                ReportingElements elemToDelete = new ReportingElements();
                // DeleteLocations and ClearLocations take a collection, so the single match is
                // wrapped in a one-item ReportingElements.
                elemToDelete.Add(reportingElement, false);

                // deletePersistence chooses DeleteLocations; otherwise ClearLocations is used on
                // the same one-item collection.
                if (deletePersistence)
                    Kernel.ApplicationAssistant.DeleteLocations(elemToDelete, false);
                else
                    Kernel.ApplicationAssistant.ClearLocations(elemToDelete, false);
            }	

        }

        /// <summary>
        /// Both an unknown locationID and a false return from RefreshLocations give
        /// MOIErrorExecutingReport, so the caller cannot tell them apart. Unlike the RefreshAll
        /// methods, there is no null check or catch, so a missing assistant or an exception
        /// propagates to the caller.
        /// </summary>
        public void RefreshDisplayedElement(string locationID,
                                bool showProgress,
                                bool changeCurrentLocation,
                                bool runAsync,
                                out EnumMOIErrorStatus status)
        {
            bool result = false;

            //in order to refresh, we need the actual reportingElement that belongs to the reportlocation (since we passed in the ID)

            //get reporting element list from document
            ReportingElements reportingElements;
            ReportingElements newReportingElements = new ReportingElements();
            Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out reportingElements);

            //find reporting element that contains this reportLocation
            ReportingElement reportingElement = reportingElements.Item(locationID);
            if (reportingElement != null)
            {
                //create a new list of reportingElements to pass into refresh
                newReportingElements.Add(reportingElement, false);
                // The third argument is fixed at true; the other flags pass straight through from
                // the caller, and the last two are both false, as in RefreshAllReports.
                result = Kernel.ApplicationAssistant.RefreshLocations(newReportingElements, showProgress, true, changeCurrentLocation, runAsync, false, false);
            }

            if (result)
                status = EnumMOIErrorStatus.MOISuccess;
            else
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
        }

        /// <summary>
        /// Uses the ReportLocations overload of RetrieveListOfPersistedReports, then adds items at
        /// indexes 0 to Count-1 into a newly built collection; an empty list gives an empty
        /// collection rather than null.
        /// </summary>
        public void GetPersistedReportLocations(out ReportLocations reportLocations)
        {
            ReportLocations locations;
            Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out locations);

            reportLocations = new ReportLocations();

            for (int i = 0; i < locations.Count; i++)
            {
                ReportLocation loc = locations.Item(i);
                reportLocations.Add(loc);
            }
        }

        /// <summary>
        /// Same copy loop as GetPersistedReportLocations, using the ReportingElements overload and
        /// Add with false, as the other methods here do.
        /// </summary>
        public void GetPersistedReportingElements(out ReportingElements reportingElements)
        {
            ReportingElements elements;
            Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out elements);

            reportingElements = new ReportingElements();

            for (int i = 0; i < elements.Count; i++)
            {
                ReportingElement elem = elements.Item(i);
                reportingElements.Add(elem, false);
            }
        }

        /// <summary>
        /// The display work is done by a fresh ReportLocation that is not taken from the persisted
        /// list; its out status overwrites the MOIDisplayError preset. Exceptions from that call
        /// are not caught here.
        /// </summary>
        public void DisplayReportXMLInExcel(string xmlResult,
                                    string sheetName,
                                    string cellName,
                                    bool changeCurrentLocation,
                                    bool formatData,
                                    EnumMOIDisplayType displayType,  
                                    bool newSheet,
                                    bool keepDataWithChart,
                                    out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;

            ReportLocation reportlocation = new ReportLocation();

            reportlocation.DisplayReportXMLInExcel(xmlResult,
                                    sheetName,
                                    cellName,
                                    changeCurrentLocation,
                                    formatData,
                                    displayType,
                                    newSheet,
                                    keepDataWithChart,
                                    out status);

        }

        public void DisplayReportXMLFileInExcel(string fileName,
                                    string sheetName,
                                    string cellName,
                                    bool changeCurrentLocation,
                                    bool formatData,
                                    EnumMOIDisplayType displayType,
                                    bool newSheet,
                                    bool keepDataWithChart,
                                    out EnumMOIErrorStatus status)
        {
            // The file is loaded and parsed, then passed on as OuterXml text. The try block also
            // covers the display call, so a load or parse failure and any exception raised while
            // displaying all end as MOIDisplayError.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName);
                DisplayReportXMLInExcel(xmlDoc.OuterXml, sheetName, cellName, changeCurrentLocation, formatData, displayType, newSheet, keepDataWithChart, out status);
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// Same pattern as DisplayReportXMLInExcel, with a placement option in place of the sheet,
        /// cell and new-sheet arguments.
        /// </summary>
        public void DisplayReportXMLInPowerPoint(string xmlResult,
                                    EnumResultPlacement placementOption,
                                    bool formatData,
                                    EnumMOIDisplayType displayType,
                                    bool keepDataWithChart,
                                    out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;

            ReportLocation reportlocation = new ReportLocation();

            reportlocation.DisplayReportXMLInPowerPoint(xmlResult,
                                    placementOption,
                                    formatData,
                                    displayType,
                                    keepDataWithChart,
                                    out status);
        }

        public void DisplayReportXMLFileInPowerPoint(string fileName,
                                    EnumResultPlacement placementOption,
                                    bool formatData,
                                    EnumMOIDisplayType displayType,
                                    bool keepDataWithChart,
                                    out EnumMOIErrorStatus status)
        {
            // Same load-then-delegate path as DisplayReportXMLFileInExcel; any exception becomes
            // MOIDisplayError.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName);
                DisplayReportXMLInPowerPoint(xmlDoc.OuterXml, placementOption, formatData, displayType, keepDataWithChart, out status);
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// Same pattern as the Excel and PowerPoint variants, with no placement arguments at all.
        /// </summary>
        public void DisplayReportXMLInWord(string xmlResult,
                                   bool formatData,
                                   EnumMOIDisplayType displayType,
                                   bool keepDataWithChart,
                                   out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;

            ReportLocation reportlocation = new ReportLocation();

            reportlocation.DisplayReportXMLInWord(xmlResult,
                                   formatData,
                                   displayType,
                                   keepDataWithChart,
                                   out status);
        }

        public void DisplayReportXMLFileInWord(string fileName,
                                   bool formatData,
                                   EnumMOIDisplayType displayType,
                                   bool keepDataWithChart,
                                   out EnumMOIErrorStatus status)
        {
            // Same load-then-delegate path as the other file variants, with the same catch-all
            // mapping to MOIDisplayError.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName);
                DisplayReportXMLInWord(xmlDoc.OuterXml, formatData, displayType, keepDataWithChart, out status);
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        #endregion

        /// <summary>
        /// Delegates with no null check, so an assistant must be present.
        /// </summary>
        public ReportingElement FindReportAtCurrentLocation()
        {
            return (Kernel.ApplicationAssistant.FindReportAtCurrentLocation());
        }

        /// <summary>
        /// Cell lookup works only when the current assistant is an AssistExcel; any other
        /// assistant, or none (the is test is false for null), gives null.
        /// </summary>
        public ReportingElement FindReportAtCell(string worksheetName, string cellName)
        {
            if (Kernel.ApplicationAssistant is AssistExcel)
            {
                return (((AssistExcel)Kernel.ApplicationAssistant).FindReportAtCell(worksheetName, cellName));
            }

            return null;
        }

        /// <summary>
        /// Uses the same message helper that Initialize and OfflineInitialize use for their
        /// exception text, so a status maps to the same message either way.
        /// </summary>
        public string GetErrorMessage(EnumMOIErrorStatus status)
        {
            return Utils.GetEVRELOROfficeAPIErrorMessage(status);
        }

	}

    /// <summary>
    /// Carries only a message; it is thrown by Initialize and OfflineInitialize when their status
    /// is not MOISuccess.
    /// </summary>
    internal class MOIOfficeException : System.ApplicationException
    {
        public MOIOfficeException(string message)
            : base(message)
        {
        }
    }
}
