/*
 * Represents one history-list entry. It exposes descriptive properties with times kept as strings,
 * a message status, and view and visualization settings. Its operations fetch the stored results,
 * run the report again, or run it and place the output in Excel, PowerPoint or Word. Results come
 * back through out parameters. Every operation except CancelHistoryItem also returns an
 * EnumMOIErrorStatus.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIHistoryItem
    [Guid("F8C86AE5-D92E-4074-8172-1CC42C53731D")]
    public interface IMOIHistoryItem
    {
        string Description { get; }
        string FinishTime { get; }
        string Folder { get; }
        string HistoryItemID { get; }
        string HistoryItemName { get; }
        EnumMWSObjectType HistoryItemType { get; }
        EnumMWSObjSubType HistoryItemSubType { get; }
        string LastUpdateTime { get; }
        string Message { get; }
        string MessageID { get; }
        EnumMWSHistoryMessageStatus MessageStatus { get; }
        string Owner { get; }
        string StartTime { get; }

        bool IsFlashEnabled { get; }
        EnumRWViewModes DefaultViewMode { get; }
        bool IsVisualizationEnabled { get; }
        /// <summary>
        /// VisualizationViewMode is a plain Int32, while DefaultViewMode is an enum, so the
        /// contract sets no range on the former.
        /// </summary>
        Int32 VisualizationViewMode { get; }
        bool IsCustomFlashEnabled { get; }
        string VisualizationList { get; }
        string DefaultVisualization { get; }

        /// <summary>
        /// The two GetHistoryResults overloads differ only in their first out type, either one
        /// ReportLocation or a ReportingElements collection. C# chooses between them from the type
        /// of the variable passed.
        /// </summary>
        void GetHistoryResults(out ReportLocation reportLocation, out EnumMOIErrorStatus status);
        void GetHistoryResults(out ReportingElements reportingElements, out EnumMOIErrorStatus status);
        /// <summary>
        /// This takes the same parameter list as the shorter ExecuteReport overload on
        /// IMOIObjectInfo, so a history entry and a catalogue object can be run the same way.
        /// </summary>
        void ExecuteReport(bool toHistoryList, bool flattenedReport, EnumMOIExecutionType executionType,
                            bool displayPrompts, string answerPrompt, bool runAsync,
                            out ReportLocation reportLocation, out Prompts prompts,
                            out EnumMOIErrorStatus status);
        /// <summary>
        /// Its parameters match IMOIObjectInfo.ExecuteAndDisplayInExcel, whose comments describe
        /// each one. displayType uses the BelraBex enum, written fully qualified.
        /// </summary>
        void ExecuteAndDisplayInExcel(bool displayPrompts, string answerPrompt,
                                      string sheetName, string cellName, bool changeCurrentLocation,
                                      bool formatData, BelraBex.EnumMOIDisplayType displayType,
                                      bool newSheet, bool keepDataWithChart,
                                      out ReportLocation reportLocation, out Prompts prompts,
                                      out EnumMOIErrorStatus status);
        /// <summary>
        /// The Default variants take no placement or formatting options and return only a status.
        /// </summary>
        void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status);
        /// <summary>
        /// Unlike the Excel variant, this has no sheet or cell; placementOption picks the target
        /// presentation instead.
        /// </summary>
        void ExecuteAndDisplayInPowerPoint(bool displayPrompts, string answerPrompt,
                                      EnumResultPlacement placementOption, bool formatData,
                                      BelraBex.EnumMOIDisplayType displayType,
                                      bool keepDataWithChart, 
                                      out ReportLocation reportLocation, out Prompts prompts,
                                      out EnumMOIErrorStatus status);
        void ExecuteAndDisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);
        /// <summary>
        /// Word takes neither a sheet and cell nor a placement option, and its remaining parameters
        /// match the other two hosts.
        /// </summary>
        void ExecuteAndDisplayInWord(bool displayPrompts, string answerPrompt,
                                      bool formatData,
                                      BelraBex.EnumMOIDisplayType displayType,
                                      bool keepDataWithChart,
                                      out ReportLocation reportLocation, out Prompts prompts,
                                      out EnumMOIErrorStatus status);
        void ExecuteAndDisplayDefaultInWord(out EnumMOIErrorStatus status);
        /// <summary>
        /// This is the only operation here without a status out parameter, so cancelling gives the
        /// caller no result code.
        /// </summary>
        void CancelHistoryItem();
    }
    #endregion // IMOIHistoryItem
}
