/*
 * Represents one project. It offers Connect and Disconnect, read-only paths and IDs for its
 * standard folders, and queries that return reports, folder contents, history entries, attribute
 * elements and search results through out parameters. GetFolderContents and GetHistoryList have
 * overloads taking a Windows Forms Form as parent dialog, which is why System.Windows.Forms is
 * imported.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;
using System.Windows.Forms;


namespace BelraBex
{
    #region IMOIProject
    [Guid("8B772A5A-3F5F-4e33-807E-B56008F2B733")]
    public interface IMOIProject
    {
        /// <summary>
        /// Connect takes no credentials, unlike IMOIOffice.Connect, which takes a login and a
        /// password.
        /// </summary>
        void Connect(out EnumMOIErrorStatus status);

        void Disconnect();

        /// <summary>
        /// Each standard folder is exposed both as a path and as an ID, matching the path-only and
        /// path-plus-ID GetFolderContents overloads.
        /// </summary>
        string MyReportsFolderPath { get; }
        string SharedReportsFolderPath { get; }
        string ReportObjectTemplatesFolderPath { get; }
        string DocumentObjectTemplatesFolderPath { get; }
        string MyReportsFolderID { get; }
        string SharedReportsFolderID { get; }
        string ReportObjectTemplatesFolderID { get; }
        string DocumentObjectTemplatesFolderID { get; }
        string RootFolderID { get; }
        string ProjectID { get; }
        string ProjectName { get; }
        Int32 AnswerRestriction { get; }
        
        void GetAllReports(out ObjectInfos objects);
        /// <summary>
        /// startIndex and count here come before searchRestrictions, while
        /// IMOIPrompt.GetPromptElements takes the restriction string first.
        /// </summary>
        void GetAttributeElements(PromptAttributeInfo attribute, Int32 startIndex, Int32 count, string searchRestrictions, out PromptElementInfos elements);
        void GetFolderContents(string folderPath, out ObjectInfos objectInfos);
        void GetFolderContents(string folderPath, string folderID, out ObjectInfos objectInfos);
        /// <summary>
        /// These overloads add a parent Form and otherwise match the path-only and path-plus-ID
        /// overloads above.
        /// </summary>
        void GetFolderContents(Form parentDialog, string folderPath, out ObjectInfos objectInfos);
        void GetFolderContents(Form parentDialog, string folderPath, string folderID, out ObjectInfos objectInfos);
        void GetHistoryList(out HistoryItems historyItems);
        void GetHistoryList(Form parentDialog, out HistoryItems historyItems);
        void SearchObjects(Restrictions restrictions, ObjectTypes objectType,
                EnumMWSSearchFlags searchFlags, out ObjectInfos objectInfos);
    }
    #endregion // IMOIProject
}
