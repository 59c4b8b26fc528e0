using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIObjectInfo
    /// <summary>
    /// COM contract for a browsable server object such as a report or document, together with its
    /// execution entry points.
    /// </summary>
    [Guid("1BB0E243-11B8-40fc-8E4E-456BC678C0F6")]
    public interface IMOIObjectInfo
    {
        string Access { get; }
        string CreationTime { get; }
        string Description { get; }
        bool IsHidden { get; }
        string ModificationTime { get; }
        string ObjectID { get; }
        string ObjectName { get; }
        string Owner { get; }
        string Path { get; }
        string FolderID { get; }
        EnumMWSObjectType Type { get; }
        EnumMWSObjSubType SubType { get; }

        void ExecuteReport(bool toHistoryList, bool flattenedReport, EnumMOIExecutionType executionType,
                            bool displayPrompts, string answerPrompt, bool runAsync,
                            out ReportLocation reportLocation, out Prompts prompts,
                            out EnumMOIErrorStatus status);
        /// <summary>
        /// Same as the overload above, with noCache and rePrompt added. Adding parameters to an
        /// existing overload would break COM callers, so new options come as further overloads.
        /// </summary>
        void ExecuteReport(bool toHistoryList, bool flattenedReport, EnumMOIExecutionType executionType,
                            bool displayPrompts, string answerPrompt, bool runAsync,
                            bool noCache, bool rePrompt,
                            out ReportLocation reportLocation, out Prompts prompts,
                            out EnumMOIErrorStatus status);
        /// <summary>
        /// Documents return several locations plus a document instance, whereas reports return a
        /// single location.
        /// </summary>
        void ExecuteDocument(bool toHistoryList, bool flattenReport, EnumMOIExecutionType executionType,
                            bool displayPrompts, string answerPrompt, bool runAsync,
                            out ReportLocations reportLocations, out DocumentInstance documentInstance,
                            out Prompts prompts,
                            out EnumMOIErrorStatus status);
        /// <summary>
        /// Extends the document overload above with noCache and rePrompt, in the same way as for
        /// reports.
        /// </summary>
        void ExecuteDocument(bool toHistoryList, bool flattenReport, EnumMOIExecutionType executionType,
                            bool displayPrompts, string answerPrompt, bool runAsync,
                            bool noCache, bool rePrompt,
                            out ReportLocations reportLocations, out DocumentInstance documentInstance,
                            out Prompts prompts,
                            out EnumMOIErrorStatus status);

        /// <summary>
        /// A separate entry point that returns an RSLocation rather than ReportLocation or
        /// ReportLocations.
        /// </summary>
        void ExecuteRSDocument(bool toHistoryList, bool displayPrompts, string answerPrompt,
            bool runAsync, out RSLocation reportLocation, out Prompts prompts, out EnumMOIErrorStatus status);

        /// <summary>
        /// Adds noCache and rePrompt to the overload above.
        /// </summary>
        void ExecuteRSDocument(bool toHistoryList, bool displayPrompts, string answerPrompt,
            bool runAsync, bool noCache, bool rePrompt, out RSLocation reportLocation,
            out Prompts prompts, out EnumMOIErrorStatus status);

         //Summary:
        //     Runs a report and puts the results in an Excel workbook.
        //
        //Parameters:
        //  displayPrompts: Indicates whether to display prompts when executing the report. If the original report has
        //                      unanswered prompts, the Prompts property of the Prompts object is returned.
        //
        //  answerPrompt: XML string containing answers to the report prompts. Pass in an empty string to ignore the
        //                     parameter.
        //
        //  sheetName:  A single sheet to execute or empty string, depending upon the flag, changeCurrentLocation.  
        //                  If an empty string, this parameter is unused, and the method behaves as the first overload.
        //
        //  cellName: Same as above
        //
        //  changeCurrentLocation: Updates the cell addresses or sheet placement properties for each report
        //                         already in the workbook.
        //
        //  formatData: Indicates whether to format data in the result set.
        //
        //  displayType: Parameter used to specify if the result is a Grid or a Chart
        //
        //  newSheet:	If true, then a new sheet will be added to the workbook and the results will be displayed using
        //                    the cellname parameter as the starting position on the new worksheet.
        //
        //  keepDataWithChart: Indicates whether to put the grid data on the same worksheet with a chart for the report, if the report
        //                     contains a Chart.  If cellName is not empty then this parameter is ignored.
        //                     
        //  reportLocation: Returns structure containing the pertinent information for the EVRELOR report that was placed into the workbook
        //                  Use this structure to reexecute, or map a failed placement attempt
        //
        //  prompts: Represents the EVRELOR prompt answers for this report.
        //
        //  status: Used as a return reference.
        void ExecuteAndDisplayInExcel(bool displayPrompts,
                                      string answerPrompt, string sheetName, string cellName,
                                      bool changeCurrentLocation,
                                      bool formatData, BelraBex.EnumMOIDisplayType displayType,
                                      bool newSheet, bool keepDataWithChart, 
                                      out ReportLocation reportLocation,
                                      out Prompts prompts,
                                      out EnumMOIErrorStatus status);

        //Summary: For automation
        void ExecuteAndDisplayDefaultInExcel(out EnumMOIErrorStatus status);

         //Summary:
        //     Runs a report and puts the results in a PowerPoint presentation.
        //
        //Parameters:
        //  displayPrompts: Indicates whether to display prompts when executing the report. If the original report has
        //                      unanswered prompts, the Prompts property of the Prompts object is returned.
        //
        //  answerPrompt: XML string containing answers to the report prompts. Pass in an empty string to ignore the
        //                     parameter.
        //                 
        //  placementOption:	If newPresentation, then a new Presentation window opens with the result.  
        //                      If existingPresentation, then the result will be added to the current presentation window
        //
        //  formatData: Indicates whether to format data in the result set.
        //
        //  displayType: Parameter used to specify if the result is a Grid or a Chart
        //
        //  keepDataWithChart: Indicates whether to put the grid data on the same slide that the chart for the report is on.  
        //                     
        //  reportLocation: Returns structure containing the pertinent information for the EVRELOR report that was placed into the presentation
        //                  Use this structure to reexecute, or map a failed placement attempt
        //
        //  prompts: Represents the EVRELOR prompt answers for this report.
        //
        //  status: Used as a return reference.
        void ExecuteAndDisplayInPowerPoint(bool displayPrompts, string answerPrompt, EnumResultPlacement placementOption,
                             bool formatData, BelraBex.EnumMOIDisplayType displayType, bool keepDataWithChart,
                             out ReportLocation reportLocation,                             
                             out Prompts prompts, out EnumMOIErrorStatus status);

        //Summary: For automation
        void ExecuteAndDisplayDefaultInPowerPoint(out EnumMOIErrorStatus status);
        
                //Summary:
        //     Executes the report and displays the result in a Word document.
        //
        //Parameters:
        //  displayPrompts:If true, any prompts will be displayed; user can change the prompt answers.
        //
        //  answerPrompt:   XML string containing answers to the report prompts.
        // 
        //  formatData: Indicates whether to format data in the result set.
        //
        //  displayType: Parameter used to specify if the result is a Grid or a Chart
        //
        //  keepDataWithChart: Indicates whether to put the grid data together with the chart for the report.  
        //                     
        //  reportLocation: Returns structure containing the pertinent information for the EVRELOR report that was placed into the document
        //                  Use this structure to reexecute, or map a failed placement attempt
        //
        //  prompts: Represents the EVRELOR prompt answers for this report.
        //
        //  status: Used as a return reference.
        void ExecuteAndDisplayInWord(bool displayPrompts, string answerPrompt,
                             bool formatData, BelraBex.EnumMOIDisplayType displayType, bool keepDataWithChart,
                             out ReportLocation reportLocation,                             
                             out Prompts prompts, out EnumMOIErrorStatus status);

        //Summary: For automation
        void ExecuteAndDisplayDefaultInWord(out EnumMOIErrorStatus status);

    }
    #endregion // IMOIObjectInfo
}
