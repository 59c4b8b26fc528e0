/*
 * Serves as the top-level entry point of the add-in. It connects to a project, initializes against
 * a host application passed as a plain object, and lists project sources. It can refresh,
 * re-execute or re-prompt reports already placed, display report XML from a string or a file in
 * Excel, PowerPoint or Word, and look up placed reports. Errors come back as EnumMOIErrorStatus,
 * either returned or through an out parameter, and GetErrorMessage maps a status to a string. The
 * interface itself enforces no order between Initialize, the other calls and Uninitialize.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIOffice

    [Guid("1B2D23B9-B9A1-43b1-86D6-7C88988559E6")]
    public interface IMOIOffice
    {
        /// <summary>
        /// Connect is the only method here that gives its status as the return value; the others
        /// use an out parameter or report none.
        /// </summary>
        EnumMOIErrorStatus Connect(string projectSourceServerName, 
                           string projectSourceName, 
                           string projectName, 
                           string loginID, 
                           string password,
                           EnumMWSAuthMode authMode,
                           out Project project
                           );
        /// <summary>
        /// Initialize and OfflineInitialize share one signature and differ only in name.
        /// </summary>
        void Initialize(object application, out EnumMOIErrorStatus status);
        void OfflineInitialize(object application, out EnumMOIErrorStatus status);
        void Uninitialize();
        string GetErrorMessage(EnumMOIErrorStatus status);
        void GetProjectSources(out ProjectSources projectSources);
        void GetPromptAnswers(out PromptAnswers promptAnswers);

        /// <summary>
        /// The three bulk operations share one signature: flags for showProgress,
        /// changeCurrentLocation and runAsync, plus a status.
        /// </summary>
        void RefreshAllReports(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status);
        void ReExecuteAllReports(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status);
        void RePromptAllReports(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status);

        /// <summary>
        /// This acts on the single placed element named by locationID and takes the same flags as
        /// the bulk operations.
        /// </summary>
        void RefreshDisplayedElement(string locationID, bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status);

        /// <summary>
        /// Each XML and XMLFile pair takes the same options, one with the result XML as a string
        /// and the other with a file name. The Excel pair adds sheet, cell, changeCurrentLocation
        /// and newSheet.
        /// </summary>
        void DisplayReportXMLInExcel(string xmlResult, string sheetName, string cellName, bool changeCurrentLocation,
            bool formatData, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, out EnumMOIErrorStatus status);

        void DisplayReportXMLFileInExcel(string fileName, string sheetName, string cellName, bool changeCurrentLocation,
            bool formatData, EnumMOIDisplayType displayType, bool newSheet, bool keepDataWithChart, out EnumMOIErrorStatus status);

        /// <summary>
        /// The PowerPoint variants take a placementOption in place of the sheet and cell.
        /// </summary>
        void DisplayReportXMLInPowerPoint(string xmlResult, EnumResultPlacement placementOption, bool formatData, 
            EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status);

        void DisplayReportXMLFileInPowerPoint(string fileName, EnumResultPlacement placementOption, bool formatData,
            EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status);

        /// <summary>
        /// The Word variants take neither a sheet and cell nor a placement option.
        /// </summary>
        void DisplayReportXMLInWord(string xmlResult, bool formatData, 
            EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status);

        void DisplayReportXMLFileInWord(string fileName, bool formatData, 
            EnumMOIDisplayType displayType, bool keepDataWithChart, out EnumMOIErrorStatus status);

        /// <summary>
        /// Unlike Connect, this takes a server name with no project source name and returns the
        /// Document and a status through out parameters.
        /// </summary>
        void InitializeDocument(
                            string serverName,
                            EnumMWSAuthMode authMode,
                            string projectName,
                            string loginID,
                            string password,
                            string documentID,
                            string documentName,
                            out Document document,
        out EnumMOIErrorStatus status);

        /// <summary>
        /// These give two views of the persisted placements, one as ReportLocations and one as
        /// ReportingElements, and neither returns a status.
        /// </summary>
        void GetPersistedReportLocations(out ReportLocations reportLocations);
        void GetPersistedReportingElements(out ReportingElements reportingElements);
        void DeleteDisplayedElement(string locationID, bool deletePersistence);
        void GetConfigOptions(out ConfigOptions configOptions);

        /// <summary>
        /// Both finders return a ReportingElement directly. This one takes no arguments, and the
        /// next takes a worksheet name and a cell name.
        /// </summary>
        ReportingElement FindReportAtCurrentLocation();

        ReportingElement FindReportAtCell(string worksheetName, string cellName);
    }
    #endregion // IMOIOffice
}
