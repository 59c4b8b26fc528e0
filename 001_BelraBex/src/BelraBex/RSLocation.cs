/*
 * Represents one placed report-services document inside the host document, wrapping an
 * RSDocumentInstance (_rsInstance) as a ReportingElement. It runs, refreshes and displays that
 * document through Kernel.ApplicationAssistant. It maps the instance's EnumProcessStatus to the
 * EnumMOIErrorStatus codes it returns to callers. It writes itself to XML in the Build*Node
 * methods and reads it back in LoadFromXML. The attribute names used on both sides must stay in
 * step. Most members read through _rsInstance, so RSInstance must be set, either directly or by
 * LoadFromXML, before anything else is called. When a display method succeeds, it copies the guid
 * of the location it produced into this object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using BelraBex.DataHelpers;
using MozartAddIn.EVRELORWebServices;
using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;

namespace BelraBex
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through the interfaces it
    /// implements, such as IMOIRSLocation, and not through a generated class interface. The fixed
    /// Guid keeps the COM class identity the same from build to build.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("304F3086-74D6-4314-B98C-577D3CDA85A7")]
    public class RSLocation : ReportingElement, IMOIRSLocation
    {

        #region Local Members
        // The instance of RSDocument that the location is encapsulating.
        //
        private RSDocumentInstance _rsInstance;

        // The item used to hold the presentation properties (i.e. Top Left Cell, Sheet Name, Slide and Element Name)
        //
        private OfficeAdapters.AdapterDisplay.PresentationInformation _presentationInfo;
        #endregion

        /// <summary>
        /// A new location has no instance and an empty page list. _hasPrompts starts true, so until
        /// LoadFromXML reads a "prompt" attribute, BuildReportInfoNode writes "1" and tries to
        /// persist prompt answers.
        /// </summary>
        public RSLocation()
        {
            _rsInstance = null;
            _pages = new Pages();
            _hasPrompts = true;
        }

        #region Reporting Element Overrides

        /// <summary>
        /// Retrieves the ID of the report.
        /// </summary>
        public override string ObjectID
        {
            // Reads straight through to the wrapped instance, so RSInstance must already be set.
            // The same holds for Name and QueryString below.
            get { return _rsInstance.DocumentID; }
        }

        /// <summary>
        /// Persists the report
        /// </summary>
        /// <param name="persistMgr"></param>
        /// <returns></returns>
        internal override bool PersistTo(PersistenceManager persistMgr)
        {
            // Hands this element to the persistence manager and returns whatever success flag it
            // reports.
            return persistMgr.Persist(this);
        }

        /// <summary>
        /// Retrieves the name of the report
        /// </summary>
        public override string Name
        {
            get { return _rsInstance.DocumentName; }
        }

        /// <summary>
        /// Retrieves the query string used to identify the report
        /// </summary>
        public override string QueryString
        {
            get { return _rsInstance.QueryString; }
        }

        /// <summary>
        /// Deletes persistence information for the report
        /// </summary>
        /// <param name="persistMgr"></param>
        /// <returns></returns>
        internal override bool RemovePersistenceFrom(PersistenceManager persistMgr)
        {
            // Mirror of PersistTo: the manager removes the stored entry for this element and
            // reports success.
            return persistMgr.Delete(this);
        }

        /// <summary>
        /// Clears the display of the report
        /// </summary>
        /// <param name="displayHelper"></param>
        /// <param name="clearAll"></param>
        /// <returns></returns>
        internal override bool ClearDisplay(DisplayEVRELORData displayHelper, bool clearAll)
        {
            // clearAll is passed through unchanged. What is actually cleared is up to the display
            // helper.
            return displayHelper.Clear(this, clearAll);
        }

        /// <summary>
        /// Refreshes the report
        /// </summary>
        internal override bool Refresh(bool noCache, bool rePrompt)
        {
            // The RSDocument copy is made before execution starts. If Copy throws, the catch below
            // logs the error and Refresh returns false without touching the status.
            RSDocument rsdoc = null;
            bool toReturn = false;

            try
            {
                rsdoc = new RSDocument();
                rsdoc.Copy(_rsInstance.Document);

                // OR-ing the flag keeps any result flags already set on the instance and adds page
                // exporting for this run.
                _rsInstance.ResultFlags |= ExportInfo.PageExporting;
                // The five parameters go in by position. Only the third (noCache) and fourth
                // (rePrompt) come from the caller; the first two are always false and the last is
                // always true.
                ThreadParameters tp = new ThreadParameters();
                tp.Parameters.Add(false);
                tp.Parameters.Add(false);
                tp.Parameters.Add(noCache);
                tp.Parameters.Add(rePrompt);
                tp.Parameters.Add(true);
                // Execution is synchronous from this method's point of view. The status it leaves
                // behind decides which branch runs next.
                _rsInstance.ExecuteAndGetResults(tp);

                // We will now try to display the results
                //
                if (_rsInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    // DISPLAYING is set before the display call, so the display code and any
                    // cancel handling can see that display is under way. The start and end times
                    // bracket the call.
                    _rsInstance.Status = EnumProcessStatus.DISPLAYING;
                    _rsInstance.UpdateDisplayStartTime(DateTime.Now);
                    // Returns true only when the display succeeded. Any other outcome leaves
                    // toReturn false.
                    bool displayStatus = Kernel.ApplicationAssistant.DisplayRefreshed(this);
                    if (displayStatus)
                    {
                        // If we were successful in retrieving results  we want to
                        // set the status to EnumProcessStatus.DISPLAY_COMPLETE.
                        //
                        _rsInstance.Status = EnumProcessStatus.DISPLAY_COMPLETE;
                        toReturn = true;
                    }
                    else
                    {
                        // There was some error during display of the report, for example it could
                        // be due to the fact that the user clicked on the Cancel button.
                        //
                        if (_rsInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY)
                        {
                            _rsInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                        }
                    }
                    // The end time and message release run after both successful and failed
                    // displays.
                    _rsInstance.UpdateDisplayEndTime(DateTime.Now);
                    _rsInstance.ReleaseMessageID();
                }
                else if (_rsInstance.Status == EnumProcessStatus.ERROR_DURING_EXECUTION)
                {
                    _rsInstance.ReleaseMessageID();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, tagged with the instance guid. The status
                // is left as it was when the exception was thrown.
                Logger.WriteLogEntry("Execution", 
                    "Error",
                    "BelraBex.RSLocation.Refresh",
                    _rsInstance.Guid, ex.Message);
                toReturn = false;
                return toReturn;
            }
            return toReturn;
        }

        /// <summary>
        /// Appends every page of the incoming location to this location's pages in order, passing
        /// true to each Add. It returns false at the first page that Add refuses, and pages added
        /// before that stay added. An incoming location with no pages returns true without changing
        /// anything.
        /// </summary>
        internal bool MergePages(RSLocation incoming)
        {
            // Merge pages
            Pages incomingPages = incoming.DisplayedPages;
            Page incomingPage = null;

            try
            {
                for (int i = 0; i < incomingPages.Count; i++)
                {
                    incomingPage = incomingPages.Item(i);
                    if (!_pages.Add(incomingPage, true))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Used when two persisted elements for the same report must be combined. Only the page
        /// lists are merged; this location's instance and settings are kept.
        /// </summary>
        public override bool MergeData(ReportingElement incomingElement)
        {
            RSLocation incomingLocation = null;

            try
            {
                // If the element isn't an RSLocation, the cast throws. The empty catch turns that
                // into false without a log entry. Only a failed page merge is logged.
                incomingLocation = (RSLocation)incomingElement;

                if (!MergePages(incomingLocation))
                {
                    Logger.WriteLogEntry("Persistence",
                        "Error",
                        "BelraBex.RSLocation.MergeData",
                        "Failed to merge data for Report Services document locations");
                    return false;
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Fills each requested details item by kind. The title comes from the document name and
        /// the last update from _lastUpdateTime. The four header and footer kinds come from the XML
        /// file, and only when it loaded. If loading fails, those items keep the values they came
        /// in with. Kinds not listed here are set to an empty string. The method returns true
        /// whether or not the file loaded.
        /// </summary>
        public override bool ExtractReportInformationFromFile(string xmlFileName, ref List<DetailsItem> modifiedList)
        {
            XMLExtractDetailsForReport xmlDetails = new XMLExtractDetailsForReport();
            bool status = true;
            DetailsItem thisItem;

            // A failed load doesn't stop the method. It only switches off the XML-backed cases
            // below through status.
            if (!xmlDetails.LoadXMLFromFile(xmlFileName))
            {
                status = false;
            }
            for (int i = 0; i < modifiedList.Count; i++)
            {
                thisItem = modifiedList[i];
                switch (thisItem.Item)
                {
                    case EnumDetailsItem.REPORT_TITLE:
                        thisItem.Value = _rsInstance.DocumentName;
                        break;
                    case EnumDetailsItem.LAST_UPDATE_TIME:
                        thisItem.Value = _lastUpdateTime;
                        break;
                    case EnumDetailsItem.PROJECT_HEADER:
                        if (status)
                        {
                            thisItem.Value = xmlDetails.GetValue(EnumDetailsItem.PROJECT_HEADER);
                        }
                        break;
                    case EnumDetailsItem.PROJECT_FOOTER:
                        if (status)
                        {
                            thisItem.Value = xmlDetails.GetValue(EnumDetailsItem.PROJECT_FOOTER);
                        }
                        break;
                    case EnumDetailsItem.EXPORT_HEADER:
                        if (status)
                        {
                            thisItem.Value = xmlDetails.GetValue(EnumDetailsItem.EXPORT_HEADER);
                        }
                        break;
                    case EnumDetailsItem.EXPORT_FOOTER:
                        if (status)
                        {
                            thisItem.Value = xmlDetails.GetValue(EnumDetailsItem.EXPORT_FOOTER);
                        }
                        break;
                    default:
                        thisItem.Value = string.Empty;
                        break;
                }
            }
            return true;
        }
        #endregion

        #region IMOIRSLocation Implementation
        /// <summary>
        /// Builds the answer XML from the prompt handler's current answers and submits it. The
        /// instance status after submission is then turned into a caller status: another prompt
        /// needed, complete, still executing, or error for anything else.
        /// </summary>
        public override void AnswerPrompt(ref Prompts prompts, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIError;
            try
            {
                // GenerateAnswerString must run first. It refreshes AnswerXML, which is read on
                // the next line.
                _rsInstance.PromptHandler.GenerateAnswerString();
                _rsInstance.AnswerPrompt(_rsInstance.PromptHandler.AnswerXML);
                switch (_rsInstance.Status)
                {
                    case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
                        status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
                        break;
                    case EnumProcessStatus.EXECUTION_COMPLETE:
                        status = EnumMOIErrorStatus.MOISuccess;
                        break;
                    case EnumProcessStatus.EXECUTING:
                        status = EnumMOIErrorStatus.MOIReportStillExecuting;
                        break;
                    default:
                        status = EnumMOIErrorStatus.MOIError;
                        break;
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIError;
            }
            // This is outside the try, so the caller receives the instance's current prompt
            // collection even when submission failed.
            prompts = _rsInstance.Prompts;
        }

        public void CancelRSDocument()
        {
            // Cancellation is handled by the kernel for this instance. This location doesn't
            // change its own status here.
            Kernel.CancelRSDocument(this._rsInstance);
        }

        /// <summary>
        /// Deletes the rs document
        /// </summary>
        public void DeleteRSDocument(bool deletePersistence)
        {
            // The assistant methods work on collections, so this location is wrapped in a
            // one-element collection. deletePersistence picks between deleting the locations and
            // only clearing them. The false argument is passed to both calls.
            ReportingElements elements = null;

            elements = new ReportingElements();
            elements.Add(this, false);
            if (deletePersistence)
            {
                Kernel.ApplicationAssistant.DeleteLocations(elements,false);
            }
            else
            {
                Kernel.ApplicationAssistant.ClearLocations(elements, false);
            }
        }
        /// <summary>
        /// Picks the display type from how the instance is currently presented. Flash or implicit
        /// flash maps to MOIDisplayFlash, and everything else maps to grid. DisplayResults may
        /// still fall back to grid if the document isn't flash-enabled.
        /// </summary>
        public void DisplayRSDocumentInExcel(String sheetName, String cellName, Boolean formatResults, Boolean changeOfficeLocation, out EnumMOIErrorStatus status)
        {
            EnumMOIDisplayType displayType;

            displayType = EnumMOIDisplayType.MOIDisplayGrid;
            if ((_rsInstance.PresentAs == EnumPresentAs.PRESENTAS_FLASH) ||
                (_rsInstance.PresentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
            {
                displayType = EnumMOIDisplayType.MOIDisplayFlash;
            }
            DisplayRSDocumentInExcel(sheetName, cellName, displayType, formatResults, changeOfficeLocation, out status);
        }

        /// <summary>
        /// Displays the results in the spreadsheet host at a named sheet and cell. Checks run in
        /// order: pending prompt, assistant present, then exact assistant type. Each failure
        /// returns its own status. Any exception, or a null location from DisplayResults, leaves
        /// MOIDisplayError.
        /// </summary>
        public void DisplayRSDocumentInExcel(String sheetName, String cellName, EnumMOIDisplayType displayType, Boolean formatResults, Boolean changeOfficeLocation, out EnumMOIErrorStatus status)
        {
            PresentationExcel excelPresentInfo;
            RSLocation rsLocation = null;

            status = EnumMOIErrorStatus.MOIDisplayError;

            // This check sits before the try, so it needs a non-null _rsInstance. Results can't be
            // displayed until the prompt answers have been supplied through AnswerPrompt.
            if (_rsInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // The caller needs to provide the prompt response before we can respond to this method
                //
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    // GetType compared with typeof is an exact match, so an assistant of a class
                    // derived from AssistExcel is reported as MOIWrongApplication.
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistExcel))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                    }
                    else
                    {
                        // The host's own document is made active first, so that the sheet and cell
                        // properties below apply to it and not to whatever the user has focused.
                        Kernel.ApplicationAssistant.OfficeUIInterface.SetActiveApplicationDocument();
                        // The sheet name is passed through Utils.ValidExcelSheetName before use.
                        // ForceUseSheetName tells the presentation to use this sheet name.
                        excelPresentInfo = new PresentationExcel
                        {
                            DisplaySheetName = Utils.ValidExcelSheetName(sheetName),
                            ForceUseSheetName = true,
                            DisplayCellName = cellName
                        };
                        // The helper is cast to DisplayExcel to set ApplyFormats. If the helper is
                        // some other type, the cast throws and the catch reports MOIDisplayError.
                        DisplayExcel displayer = (DisplayExcel)Kernel.ApplicationAssistant.DisplayHelper;
                        displayer.ApplyFormats = formatResults;
                        rsLocation = DisplayResults(displayType, formatResults, changeOfficeLocation, excelPresentInfo);
                        if (rsLocation != null)
                        {
                            // Taking the guid of the location that was actually displayed lets
                            // this object, and RSLocationID, refer to that placement from now on.
                            _guid = rsLocation._guid;
                            status = EnumMOIErrorStatus.MOISuccess;
                        }
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// PowerPoint variant that always asks for MOIDisplayFlash with formatting on.
        /// DisplayResults falls back to grid if the document isn't flash-enabled. The status checks
        /// follow the same order as the Excel method.
        /// </summary>
        public void DisplayRSDocumentInPowerPoint(EnumResultPlacement placementOption, Boolean changeOfficeLocation, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            RSLocation rsLocation = null;

            if (_rsInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // The caller needs to provide the prompt response before we can respond to this method
                //
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistPowerPoint))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                    }
                    else
                    {
                        AssistPowerPoint ppAssist = (AssistPowerPoint)Kernel.ApplicationAssistant;
                        PresentationPowerPoint ppPresentInfo;
                                                            
                        // Only the placement option is set on the presentation. Slide and position
                        // are left for the assistant to decide.
                        ppPresentInfo = new PresentationPowerPoint
                        {
                            PresentationOption = placementOption
                        };
                        // The casts of the assistant and helper serve as type checks. If the
                        // helper isn't a DisplayPowerPoint, the cast throws and the result is
                        // MOIDisplayError.
                        DisplayPowerPoint displayer = (DisplayPowerPoint)Kernel.ApplicationAssistant.DisplayHelper;
                        rsLocation = DisplayResults(EnumMOIDisplayType.MOIDisplayFlash, true, changeOfficeLocation, ppPresentInfo);
                        if (rsLocation != null)
                        {
                            _guid = rsLocation._guid;
                            status = EnumMOIErrorStatus.MOISuccess;
                        }
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }
        /// <summary>
        /// Same as the overload above, except the caller picks the display type instead of it being
        /// fixed to flash.
        /// </summary>
        public void DisplayRSDocumentInPowerPoint(EnumMOIDisplayType displayType, EnumResultPlacement placementOption, Boolean changeOfficeLocation, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            RSLocation rsLocation = null;

            if (_rsInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // The caller needs to provide the prompt response before we can respond to this method
                //
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistPowerPoint))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                    }
                    else
                    {
                        AssistPowerPoint ppAssist = (AssistPowerPoint)Kernel.ApplicationAssistant;
                        PresentationPowerPoint ppPresentInfo;

                        ppPresentInfo = new PresentationPowerPoint
                        {
                            PresentationOption = placementOption
                        };
                        DisplayPowerPoint displayer = (DisplayPowerPoint)Kernel.ApplicationAssistant.DisplayHelper;
                        rsLocation = DisplayResults(displayType, true, changeOfficeLocation, ppPresentInfo);
                        if (rsLocation != null)
                        {
                            _guid = rsLocation._guid;
                            status = EnumMOIErrorStatus.MOISuccess;
                        }
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }
        /// <summary>
        /// Word variant with a fixed flash display type and formatting on. It needs an AssistWord
        /// assistant and a DisplayWord helper, otherwise the result is MOIWrongApplication or,
        /// through the cast exception, MOIDisplayError.
        /// </summary>
        public void DisplayRSDocumentInWord(Boolean changeOfficeLocation, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            RSLocation rsLocation = null;

            if (_rsInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // The caller needs to provide the prompt response before we can respond to this method
                //
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistWord))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                    }
                    else
                    {
                        AssistWord assistant = (AssistWord)Kernel.ApplicationAssistant;
                        // A default PresentationWord carries no placement values, so where the
                        // result goes is left to the assistant.
                        PresentationWord presentWord = new PresentationWord();
                        DisplayWord displayer = (DisplayWord)Kernel.ApplicationAssistant.DisplayHelper;

                        rsLocation = DisplayResults(EnumMOIDisplayType.MOIDisplayFlash, true, changeOfficeLocation, presentWord);
                        if (rsLocation != null)
                        {
                            _guid = rsLocation._guid;
                            status = EnumMOIErrorStatus.MOISuccess;
                        }
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }
        /// <summary>
        /// Same as the overload above, with the display type chosen by the caller.
        /// </summary>
        public void DisplayRSDocumentInWord(EnumMOIDisplayType displayType, Boolean changeOfficeLocation, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            RSLocation rsLocation = null;

            if (_rsInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // The caller needs to provide the prompt response before we can respond to this method
                //
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistWord))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                    }
                    else
                    {
                        AssistWord assistant = (AssistWord)Kernel.ApplicationAssistant;
                        PresentationWord presentWord = new PresentationWord();
                        DisplayWord displayer = (DisplayWord)Kernel.ApplicationAssistant.DisplayHelper;

                        rsLocation = DisplayResults(displayType, true, changeOfficeLocation, presentWord);
                        if (rsLocation != null)
                        {
                            _guid = rsLocation._guid;
                            status = EnumMOIErrorStatus.MOISuccess;
                        }
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }

        /// <summary>
        /// If execution has finished, fetches the results in the form the instance is presented as.
        /// If not, GetResults is called, which may move the status forward. Either way the final
        /// instance status is turned into a caller status. EXECUTION_COMPLETE gives MOISuccess,
        /// PROMPT_ANSWER_REQUIRED gives MOIPromptAnswerRequired, and CANCEL_DURING_EXECUTION gives
        /// MOIExecutionCancelled. Every other status, including the error statuses set here, gives
        /// MOIErrorExecutingReport.
        /// </summary>
        public override void GetReportResults(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            MWSObjectExecuteInfo oei = null;
            MWSRSExecutionSettings rsSettings = null;

            if (_rsInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
            {
                // PDF results go through a separate kernel call after the result flags are
                // prepared. A failure is recorded as ERROR_DURING_DISPLAY, which the final switch
                // reports as MOIErrorExecutingReport.
                if (_rsInstance.PresentAs == EnumPresentAs.PRESENTAS_PDF)
                {
                    _rsInstance.SetResultFlags();
                    if (!Kernel.GetRSDocumentResults(_rsInstance, string.Empty))
                    {
                        _rsInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    }
                }
                else
                {
                    rsSettings = new MWSRSExecutionSettings();
                    rsSettings.SelectedLayout = null;
                    {
                        // setIndex is the number of export settings, which is also the array
                        // length. It is 2 by default and 3 when a chart setting is added.
                        int setIndex = 2;
                        MWSRSExportSetting chartSettings = null;
                        string chartSettingValue;
                        // The comment-block and embed-images settings are always sent, each with
                        // the value "1".
                        MWSRSExportSetting commentsSetting = new MWSRSExportSetting
                        {
                            ESettingFlag = EnumMWSRSExportSetting.MWSRSAddOfficeCommentBlock,
                            SettingValue = "1"
                        };
                        MWSRSExportSetting embedImagesSetting = new MWSRSExportSetting
                        {
                            ESettingFlag = EnumMWSRSExportSetting.MWSRSEmbedImages,
                            SettingValue = "1"
                        };
                        // A third setting is added only when the chart display option isn't
                        // ASDEFINED. With ASIMAGE its value is "1". With any other non-ASDEFINED
                        // option it is "0". For example, ASIMAGE gives three settings ending in
                        // MWSRSEmbedGraphs "1", and ASDEFINED sends only the first two.
                        if (Kernel.ConfigOptions.RSChartDisplay != EnumRSChartDisplay.RSCHARTDISPLAY_ASDEFINED)
                        {
                            setIndex = 3;
                            chartSettingValue = "0";
                            if (Kernel.ConfigOptions.RSChartDisplay == EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE)
                            {
                                chartSettingValue = "1";
                            }
                            chartSettings = new MWSRSExportSetting
                            {
                                ESettingFlag = EnumMWSRSExportSetting.MWSRSEmbedGraphs,
                                SettingValue = chartSettingValue
                            };
                        }
                        // The array is sized before it is filled. Index 2 exists only when
                        // setIndex is 3, which happens exactly when chartSettings is non-null.
                        rsSettings.ExportOptions = new MWSRSExportSetting[setIndex];
                        rsSettings.ExportOptions[0] = commentsSetting;
                        rsSettings.ExportOptions[1] = embedImagesSetting;
                        if (chartSettings != null)
                        {
                            rsSettings.ExportOptions[2] = chartSettings;
                        }
                    }
                    // A failed retrieval is logged under this location's guid and marked
                    // ERROR_DURING_EXECUTION. A successful one leaves EXECUTION_COMPLETE, which
                    // gives MOISuccess.
                    if (!Kernel.RetrieveResults(_rsInstance, rsSettings, ref oei))
                    {
                        Logger.WriteLogEntry("Display",
                            "Error",
                            "BelraBex.RSLocation.GetReportResults",
                            this.Guid, "Failed to retrieve the results");
                        _rsInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
                    }
                }
            }
            else
            {
                // Execution hasn't completed, so the instance is asked for results. The status
                // after this call is what the switch below reports.
                _rsInstance.GetResults();
            }
            switch (_rsInstance.Status)
            {
                case EnumProcessStatus.EXECUTION_COMPLETE:
                    status = EnumMOIErrorStatus.MOISuccess;
                    break;
                case EnumProcessStatus.PROMPT_ANSWER_REQUIRED:
                    status = EnumMOIErrorStatus.MOIPromptAnswerRequired;
                    break;
                case EnumProcessStatus.EXECUTING:
                    status = EnumMOIErrorStatus.MOIErrorExecutingReport;
                    break;
                case EnumProcessStatus.CANCEL_DURING_EXECUTION:
                    status = EnumMOIErrorStatus.MOIExecutionCancelled;
                    break;
                default:
                    status = EnumMOIErrorStatus.MOIErrorExecutingReport;
                    break;
            }
            return;
        }
        /// <summary>
        /// A null or empty name keeps whatever visualization the instance already has selected. Any
        /// other value replaces it before the results are retrieved.
        /// </summary>
        public bool RetrieveVisualizationResults(string selectedVisualization)
        {
            if (selectedVisualization != null && selectedVisualization.Length > 0)
            {
                RSInstance.SelectedVisualization = selectedVisualization;
            }
            bool status = RSInstance.RetrieveVisualizationResults();
            return status;
        }

        public void PersistRSDocument()
        {
            // Persisting goes through the application assistant, so an initialized assistant is
            // required. It then reaches PersistTo and the Build*Node methods.
            Kernel.ApplicationAssistant.Persist(this);
        }
        /// <summary>
        /// Short form that leaves noCache and rePrompt false.
        /// </summary>
        public void RefreshRSDocument(bool showProgress, bool changeCurrentLocation, bool runAsync, out EnumMOIErrorStatus status)
        {
            RefreshRSDocument(showProgress, changeCurrentLocation, runAsync, false, false, out status);
        }

        /// <summary>
        /// Reporting-element entry point. It forwards all arguments to RefreshRSDocument.
        /// </summary>
        public override void RefreshReport(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status)
        {
            RefreshRSDocument(showProgress, changeCurrentLocation, runAsync, noCache, rePrompt, out status);
        }
        /// <summary>
        /// Refreshes this location through the assistant as a one-element collection. The third
        /// argument to RefreshLocations is always true. The result is MOISuccess only when
        /// RefreshLocations returns true. A false result leaves MOIError, and an exception gives
        /// MOIErrorExecutingReport.
        /// </summary>
        public void RefreshRSDocument(bool showProgress, bool changeCurrentLocation, bool runAsync, bool noCache, bool rePrompt, out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIError;
            bool results;
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    ReportingElements etr = new ReportingElements();
                    etr.Add(this, false); 
                    results = Kernel.ApplicationAssistant.RefreshLocations(etr, showProgress, true, changeCurrentLocation, runAsync, noCache, rePrompt);
                    if (results)
                    {
                        status = EnumMOIErrorStatus.MOISuccess;
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIErrorExecutingReport;
            }
            return;
        }
        /// <summary>
        /// Displays in the spreadsheet host using the assistant's chosen placement and the
        /// configured formatting and location options. Unlike DisplayResults, it keeps the
        /// instance's current PresentAs and doesn't fetch results first.
        /// </summary>
        public override void DisplayDefaultInExcel(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            RSLocation rsLocation = null;

            if (_rsInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
            {
                // The caller needs to provide the prompt response before we can respond to this method
                //
                status = EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer;
                return;
            }
            try
            {
                if (Kernel.ApplicationAssistant == null)
                {
                    status = EnumMOIErrorStatus.MOIApplicationNotInitialized;
                }
                else
                {
                    // Here the wrong-application case returns immediately from inside the try,
                    // with MOIWrongApplication already set.
                    if (Kernel.ApplicationAssistant.GetType() != typeof(AssistExcel))
                    {
                        status = EnumMOIErrorStatus.MOIWrongApplication;
                        return;
                    }
                    Kernel.ApplicationAssistant.OfficeUIInterface.SetActiveApplicationDocument();

                    PresentationInformation presentInfo;
                    // Passing null lets the assistant choose the placement. If it can't, the
                    // result is MOIDisplayError and nothing is displayed.
                    if (Kernel.ApplicationAssistant.DeterminePresentation(_rsInstance,
                                                                          null,
                                                                          out presentInfo))
                    {
                        rsLocation = Kernel.ApplicationAssistant.DisplayRSDocument(_rsInstance,
                                                                                   presentInfo,
                                                                                   _rsInstance.PresentAs,
                                                                                   Kernel.ConfigOptions.FormatResults,
                                                                                   ConfigOptions.ChangeOfficeLocationOnExecute);
                        if (rsLocation != null)
                        {
                            _guid = rsLocation._guid;
                            status = EnumMOIErrorStatus.MOISuccess;
                        }
                        else
                        {
                            status = EnumMOIErrorStatus.MOIDisplayError;
                        }
                    }
                    else
                    {
                        status = EnumMOIErrorStatus.MOIDisplayError;
                    }
                }
            }
            catch
            {
                status = EnumMOIErrorStatus.MOIDisplayError;
            }
        }
        /// <summary>
        /// Default PowerPoint display: the configured placement, and
        /// ConfigOptions.OfficeChartKeepSource passed as the change-location flag. The status
        /// assigned first is always overwritten by the call.
        /// </summary>
        public void DisplayDefaultInPowerPoint(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            DisplayRSDocumentInPowerPoint(Kernel.ConfigOptions.PowerPointPlacementResult, ConfigOptions.OfficeChartKeepSource, out status);
        }
        /// <summary>
        /// Default Word display, passing ConfigOptions.OfficeChartKeepSource as the change-location
        /// flag. The call overwrites the initial status.
        /// </summary>
        public void DisplayDefaultInWord(out EnumMOIErrorStatus status)
        {
            status = EnumMOIErrorStatus.MOIDisplayError;
            DisplayRSDocumentInWord(ConfigOptions.OfficeChartKeepSource, out status);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Shared by the explicit display methods. It sets the selection behaviour, makes the host
        /// document active, and chooses PresentAs from the requested type and what the document
        /// supports. It then marks the instance EXECUTING, fetches results, and asks the assistant
        /// to display them. It returns the displayed location, or null on any exception.
        /// </summary>
        internal RSLocation DisplayResults(EnumMOIDisplayType displayType,
                                                Boolean formatResults,
                                                Boolean changeOfficeLocation,
                                                PresentationInformation presentInfo)
        {
            RSLocation rsLocation = null;

            // Reports embedded within office products should take precedence over Change Current Location specified in Mozart Browse / Manage Mozart dialog
            //

            try
            {
                // Set before anything else, so the display call below honours the caller's choice
                // on whether the active selection moves.
                Kernel.ApplicationAssistant.ChangeActiveSelection = changeOfficeLocation;

                // Set the active application to the ThisWorkbook, ThisPresentation or ThisDocument
                // to make sure that the user does not interfere in the operation and the display
                // properties are SET/GET from the right application.
                //
                Kernel.ApplicationAssistant.OfficeUIInterface.SetActiveApplicationDocument();

                // A flash type is used only when the document supports it. For example,
                // MOIDisplayFlash on a document with IsFlashEnabled false falls through to
                // PRESENTAS_GRID. The chosen PresentAs stays on the instance, so the
                // three-argument DisplayRSDocumentInExcel later reads it.
                if (displayType == EnumMOIDisplayType.MOIDisplayFlash && _rsInstance.Document.IsFlashEnabled)
                {
                    _rsInstance.PresentAs = EnumPresentAs.PRESENTAS_FLASH;
                }
                else if (displayType == EnumMOIDisplayType.MOIDisplayCustomFlash && _rsInstance.Document.IsCustomFlashEnabled)
                {
                    _rsInstance.PresentAs = EnumPresentAs.PRESENTAS_CUSTOM_FLASH;
                }
                else
                {
                    _rsInstance.PresentAs = EnumPresentAs.PRESENTAS_GRID;
                }

                // EXECUTING is set before GetResults, so results are fetched again for the chosen
                // presentation before display.
                _rsInstance.Status = EnumProcessStatus.EXECUTING;
                _rsInstance.GetResults();

                rsLocation = Kernel.ApplicationAssistant.DisplayRSDocument(_rsInstance,
                                                                                presentInfo,
                                                                                _rsInstance.PresentAs,
                                                                                formatResults,
                                                                                changeOfficeLocation);
            }
            catch
            {
                rsLocation = null;
            }
            return rsLocation;
        }

        /// <summary>
        /// The element name "rsloc" must match the "/mi/rsloc" path that LoadFromXML looks up.
        /// </summary>
        protected override XmlNode BuildMainNode(XmlDocument theDOM)
        {
            XmlNode mainNode;

            mainNode = theDOM.CreateNode(XmlNodeType.Element, "rsloc", null);
            return mainNode;
        }

        /// <summary>
        /// Writes the document's identity, its feature flags and its stored display data as
        /// attributes of an "ri" element. Booleans are written as "1" or "0". LoadFromXML treats
        /// any value other than "0" as true. The attribute names here must match what LoadFromXML
        /// reads. Any exception is logged and null is returned instead of a partial node.
        /// </summary>
        protected override XmlNode BuildReportInfoNode(XmlDocument theDOM)
        {
            XmlNode riNode = null;
            XmlAttribute attr;

            try
            {
                riNode = theDOM.CreateNode(XmlNodeType.Element, "ri", null);
                attr = theDOM.CreateAttribute("name");
                attr.Value = this.RSInstance.DocumentName;
                riNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("id");
                attr.Value = this.RSInstance.DocumentID;
                riNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("path");
                attr.Value = this.RSInstance.Document.Path;
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("cf");
                attr.Value = this.RSInstance.Document.IsCustomFlashEnabled ? "1" : "0";
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("prompt");
                attr.Value = this._hasPrompts ? "1" : "0";
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("fe");
                attr.Value = this.RSInstance.Document.IsFlashEnabled ? "1" : "0";
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("ve");
                attr.Value = this.RSInstance.Document.IsVisualizationEnabled ? "1" : "0";
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("vm");
                attr.Value = this.RSInstance.Document.VisualizationViewMode.ToString();
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("flashpth");
                attr.Value = this._rsInstance.FlashInformation.FlashControlPath;
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("fimagepth");
                attr.Value = this._rsInstance.FlashInformation.FlashImagePath;
                riNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("swfn");
                attr.Value = this._rsInstance.FlashInformation.FlashSWFFileName;
                riNode.Attributes.Append(attr);

                attr = theDOM.CreateAttribute("fvars");
                attr.Value = this._rsInstance.FlashInformation.FlashVars;
                riNode.Attributes.Append(attr);
                // "vis" is written only when a visualization is selected. "dvis" is always
                // written. It holds the display name of the selected visualization, or of the
                // document's default visualization when none is selected.
                if (_rsInstance.SelectedVisualization != null && _rsInstance.SelectedVisualization.Length > 0)
                {
                    attr = theDOM.CreateAttribute("vis");
                    attr.Value = this._rsInstance.SelectedVisualization;
                    riNode.Attributes.Append(attr);

                    attr = theDOM.CreateAttribute("dvis");
                    attr.Value = this._rsInstance.Project.GetVisualizationDisplayName(this._rsInstance.SelectedVisualization);
                    riNode.Attributes.Append(attr);
                } else
                {
                    attr = theDOM.CreateAttribute("dvis");
                    attr.Value = this._rsInstance.Project.GetVisualizationDisplayName(this._rsInstance.Document.DefaultVisualization);
                    riNode.Attributes.Append(attr);
                }

                // Prompt answers are written only if the location is marked as having prompts and
                // a handler exists. _objectInstance is the same object as _rsInstance because the
                // RSInstance setter assigns both.
                if (_hasPrompts)
                {
                    if (_objectInstance.PromptHandler != null)
                    {
                        // persist the prompts
                        //
                        _objectInstance.BuildPromptAnswerNodes(theDOM, riNode);
                    }
                }
                return riNode;
            }
            catch (Exception ex)
            {   
                Logger.WriteLogEntry("Persistence", "Error",
                    "BelraBex.RSLocation.BuildReportInfoNode",
                    ex.Message);
                return null;
            }
        }

        /// <summary>
        /// "ut" is read from _lastUpdateTime with the current culture, converted to UTC and written
        /// with the invariant culture. LoadFromXML reverses this for version 16 and later. If the
        /// stored string doesn't parse, the exception is logged and null is returned.
        /// </summary>
        protected override XmlNode BuildUpdateInfoNode(XmlDocument theDOM)
        {
            try
            {
                XmlNode cuNode = theDOM.CreateNode(XmlNodeType.Element, "lu", null);
                XmlAttribute attr;
                attr = theDOM.CreateAttribute("ut");
                attr.Value = DateTime.Parse(_lastUpdateTime).ToUniversalTime().ToString(CultureInfo.InvariantCulture);
                cuNode.Attributes.Append(attr);
                // The session and message IDs are saved so that LoadFromXML can put them back on
                // the project and the instance.
                attr = theDOM.CreateAttribute("si");
                attr.Value = _rsInstance.Project.SessionID;
                cuNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("msgID");
                attr.Value = _rsInstance.MessageID;
                cuNode.Attributes.Append(attr);
                return cuNode;
            }
            catch (Exception ex)
            {   
                Logger.WriteLogEntry("Persistence", "Error",
                    "BelraBex.RSLocation.BuildUpdateInfoNode",
                    ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Report-services locations write no query-string node and return null.
        /// </summary>
        protected override XmlNode BuildQueryStringNode(XmlDocument theDOM)
        {
            return null;
        }

        /// <summary>
        /// Writes the connection details under "ci". The login ID is written only when
        /// ConfigOptions.PersistLoginID is on, otherwise the attribute is present but empty. The
        /// authentication mode goes through ToXMLCode. LoadFromXML reads it back with FromXMLCode
        /// and falls back to MWSStandard if it is missing.
        /// </summary>
        protected override XmlNode BuildConnectInfoNode(XmlDocument theDOM)
        {
            try
            {
                XmlNode ciNode = theDOM.CreateNode(XmlNodeType.Element,
                    "ci", null);
                XmlAttribute attr;
                attr = theDOM.CreateAttribute("ps");
                attr.Value = this.RSInstance.Project.ProjectSource.ProjectSourceName;
                ciNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("srv");
                attr.Value = this.RSInstance.Project.ProjectSource.ServerName;
                ciNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("prj");
                attr.Value = this.RSInstance.Project.ProjectName;
                ciNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("prjid");
                attr.Value = this.RSInstance.Project.ProjectID;
                ciNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("li");
                if (Kernel.ConfigOptions.PersistLoginID)
                {
                    attr.Value = this.RSInstance.Project.ProjectSource.LoginID;
                }
                else
                {
                    attr.Value = string.Empty;
                }
                ciNode.Attributes.Append(attr);
                attr = theDOM.CreateAttribute("am");
                attr.Value = WebServicesHelper.ToXMLCode(this.RSInstance.Project.ProjectSource.AuthenticationMode);
                ciNode.Attributes.Append(attr);
                return ciNode;
            }
            catch (Exception ex)
            {   
                Logger.WriteLogEntry("Persistence", "Error",
                    "BelraBex.RSLocation.BuildConnectInfoNode",
                    ex.Message);
                return null;
            }
        }

        protected override void BuildDisplaySettings(XmlNode mainNode)
        {
            // For chart presentation shown as an image, the apply-formats flag is switched off. In
            // every other case, including charts not shown as images, it follows
            // ConfigOptions.FormatOnRefresh. The flag is set on the settings just before BuildXML
            // writes them.
            if (_displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
                _displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
            {
                if (_displaySettings.ChartAsImage)
                {
                    _displaySettings.ApplyEVRELORFormats = false;
                }
                else
                {
                    _displaySettings.ApplyEVRELORFormats = Kernel.ConfigOptions.FormatOnRefresh;
                }
            }
            else
            {
                _displaySettings.ApplyEVRELORFormats = Kernel.ConfigOptions.FormatOnRefresh;
            }
            _displaySettings.BuildXML(mainNode);
        }
        internal override DisplaySettings DisplaySettings
        {
            get
            {
                return _displaySettings;
            }
            // The setter changes the PresentAs of the settings it is given. Anything other than
            // the two flash values, the two custom-flash values and PRESENTAS_GRID_IMPLICIT
            // becomes PRESENTAS_GRID. For example, PRESENTAS_CHART becomes PRESENTAS_GRID, while
            // PRESENTAS_GRID_IMPLICIT is kept.
            set
            {
                _displaySettings = value;
                if (
                        (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH) &&
                        (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT) &&
                        (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_GRID_IMPLICIT) &&
                        (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH) &&
                        (_displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
                    )
                {
                    _displaySettings.PresentAs = EnumPresentAs.PRESENTAS_GRID;
                }
            }
        }

        /// <summary>
        /// Rebuilds this location from persisted XML in a fixed order. First the root version, then
        /// the guid, rank and display status on "rsloc". Next the document and instance from "ri",
        /// the connection from "ri/ci", and the update info from "ri/lu". Last come the display
        /// settings and pages from "do" and "rsloc". A required node that is missing, or any
        /// exception outside the small local catches, returns false. On failure, state set up to
        /// that point is kept.
        /// </summary>
        public override bool LoadFromXML(String persistenceXML)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode node;
            XmlNode persistenceNode = null;
            XmlNode attrNode;
            int xmlVersion;

            try
            {
                Logger.WriteLogEntry("Persistence", "Information",
                             "BelraBex.RSLocation.ParsePersistenceXML",
                             "Loading persisted Report Services document location");

                xmlDocument.LoadXml(persistenceXML);
                XmlAttributeCollection attrCollection = xmlDocument.DocumentElement.Attributes;
                // The root element must carry a "ver" attribute. It is parsed as an integer and
                // later decides how "ut" is read. If it is missing the load fails. If it isn't
                // numeric, the parse throws and the outer catch returns false.
                if (attrCollection.Count > 0)
                {
                    persistenceNode = attrCollection.GetNamedItem("ver");
                    if (persistenceNode != null)
                    {
                        xmlVersion = int.Parse(persistenceNode.InnerText);
                    }
                    else
                    {
                        // There is a problem
                        return false;
                    }
                }
                else
                {
                    // There is a problem
                    return false;
                }
                string xpath = "/mi/rsloc";
                node = xmlDocument.DocumentElement.SelectSingleNode(xpath);
                if (node == null)
                {
                    // There is a problem
                    return false;
                }
                // Saved prompt answers are read before the instance exists. They are attached to
                // it as soon as it is created below.
                PersistedSavedPromptAnswers saved = LoadSavedPromptAnswer(node);

                attrCollection = node.Attributes;

                // Load guid
                //
                string loadedID = string.Empty;
                persistenceNode = attrCollection.GetNamedItem("guid");
                if (persistenceNode != null)
                {
                    loadedID = persistenceNode.InnerText;
                }

                // A missing guid attribute still results in SetGuid(string.Empty). In both cases
                // the guid is marked explicit.
                SetGuid(loadedID);
                this.ExplicitGuid = true;

                persistenceNode = attrCollection.GetNamedItem("rank");
                if (persistenceNode != null)
                {
                    // A rank that isn't numeric throws to the outer catch and fails the whole
                    // load. A missing rank defaults to 0.
                    _rank = int.Parse(persistenceNode.InnerText);
                }
                else
                {
                    _rank = 0;
                }

                // Unlike rank, a bad display status is caught here and defaults to
                // DISPLAY_STATUS_FULL, so the load carries on.
                try
                {
                    attrNode = attrCollection.GetNamedItem("ds");
                    if (attrNode != null)
                    {
                        _displayStatus = (EnumDisplayStatus)int.Parse(attrNode.InnerText);
                    }
                    else
                    {
                        _displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
                    }
                }
                catch
                {
                    _displayStatus = EnumDisplayStatus.DISPLAY_STATUS_FULL;
                }

                // Extract the information about the EVRELOR Report from the xml 
                xpath = "/mi/rsloc/ri";
                XmlNode reportNode = xmlDocument.DocumentElement.SelectSingleNode(xpath);

                if (reportNode == null)
                {
                    Logger.WriteLogEntry("Persistence", "Error",
                        "BelraBex.RSLocation.LoadFromXML",
                        "No report information found in XML");
                    return false;
                }

                attrCollection = reportNode.Attributes;
                if (attrCollection.Count > 0)
                {
                    // The document is built from "name", "id", "path" and "cf" before it is
                    // wrapped. Each attribute is optional and is skipped when absent.
                    RSDocument rsDoc = new RSDocument();

                    persistenceNode = attrCollection.GetNamedItem("name");
                    if (persistenceNode != null)
                    {
                        rsDoc.DocumentName = persistenceNode.InnerText;
                    }
                    persistenceNode = attrCollection.GetNamedItem("id");
                    if (persistenceNode != null)
                    {
                        rsDoc.DocumentID = persistenceNode.InnerText;
                    }
                    persistenceNode = attrCollection.GetNamedItem("path");
                    if (persistenceNode != null)
                    {
                        rsDoc.Path = persistenceNode.InnerText;
                    }

                    XmlNode cfNode = attrCollection.GetNamedItem("cf");
                    if (cfNode != null)
                    {
                        rsDoc.IsCustomFlashEnabled = (cfNode.InnerText == "0") ? false : true;
                    }
                    // RSInstance has to be set here, because every FlashInformation assignment
                    // below goes through _rsInstance. The setter also sets _objectInstance.
                    RSInstance = new RSDocumentInstance(rsDoc);
                    RSInstance.PersistedPromptAnswers = saved;

                    XmlNode promptNode = attrCollection.GetNamedItem("prompt");
                    if (promptNode != null)
                    {
                        // A missing "prompt" attribute counts as having prompts. Any value other
                        // than "0" also does.
                        _hasPrompts = (promptNode.InnerText == "0") ? false : true;
                    }
                    else
                    {
                        _hasPrompts = true;
                    }

                    XmlNode flashNode = attrCollection.GetNamedItem("fe");
                    if (flashNode != null)
                    {
                        rsDoc.IsFlashEnabled = (flashNode.InnerText == "0") ? false : true;
                    }
                    XmlNode visualNode = attrCollection.GetNamedItem("ve");
                    if (visualNode != null)
                    {
                        rsDoc.IsVisualizationEnabled = (visualNode.InnerText == "0") ? false : true;
                    }
                    XmlNode visModeNode = attrCollection.GetNamedItem("vm");
                    if (visModeNode != null)
                    {
                        rsDoc.VisualizationViewMode = Convert.ToInt32(visModeNode.InnerText);
                    }

                    XmlNode flashPthNode = attrCollection.GetNamedItem("flashpth");
                    if (flashPthNode != null)
                    {
                        this._rsInstance.FlashInformation.FlashControlPath = flashPthNode.InnerText;
                    }

                    XmlNode imagePthNode = attrCollection.GetNamedItem("fimagepth");
                    if (imagePthNode != null)
                    {
                        this._rsInstance.FlashInformation.FlashImagePath = imagePthNode.InnerText;
                    }
                    XmlNode swfNameNode = attrCollection.GetNamedItem("swfn");
                    if (swfNameNode != null)
                    {
                        this._rsInstance.FlashInformation.FlashSWFFileName = swfNameNode.InnerText;
                    }

                    // When "fvars" is present, it is the only flash data source, and
                    // SetFlashProperties is called after it is stored. BuildReportInfoNode always
                    // writes "fvars", so the older per-file attributes ("datap", "dn", "rn",
                    // "amap", "flocal") are read only from XML that lacks it.
                    XmlNode flashVarsNode = attrCollection.GetNamedItem("fvars");
                    if (flashVarsNode != null)
                    {
                        this._rsInstance.FlashInformation.FlashVars = flashVarsNode.InnerText;
                        this._rsInstance.FlashInformation.SetFlashProperties();
                    }
                    else
                    {
                        XmlNode flashDataPthNode = attrCollection.GetNamedItem("datap");
                        if (flashDataPthNode != null)
                        {
                            this._rsInstance.FlashInformation.FlashDataPath = flashDataPthNode.InnerText;
                        }
                        XmlNode swfdataNode = attrCollection.GetNamedItem("dn");
                        if (swfdataNode != null)
                        {
                            // The data and report-definition file names are each stored twice:
                            // once as the current name and once as the original name.
                            this._rsInstance.FlashInformation.FlashDataFileName = swfdataNode.InnerText;
                            this._rsInstance.FlashInformation.OriginalFlashDataFileName = swfdataNode.InnerText;
                        }
                        XmlNode swfrdNode = attrCollection.GetNamedItem("rn");
                        if (swfrdNode != null)
                        {
                            this._rsInstance.FlashInformation.FlashReportDefinitionFileName = swfrdNode.InnerText;
                            this._rsInstance.FlashInformation.OriginalFlashDefnFileName = swfrdNode.InnerText;
                        }
                        XmlNode swfamapNode = attrCollection.GetNamedItem("amap");
                        if (swfamapNode != null)
                        {
                            this._rsInstance.FlashInformation.FlashAssetMapFileName = swfamapNode.InnerText;
                        }
                        XmlNode lclNode = attrCollection.GetNamedItem("flocal");
                        if (lclNode != null)
                        {
                            this._rsInstance.FlashInformation.FlashLocalizationFileName = lclNode.InnerText;
                        }
                    }

                    XmlNode visNameNode = attrCollection.GetNamedItem("vis");
                    if (visNameNode != null)
                    {
                        this._rsInstance.SelectedVisualization = visNameNode.InnerText;
                    }
                    XmlNode visDispNameNode = attrCollection.GetNamedItem("dvis");
                    if (visDispNameNode != null)
                    {
                        this._rsInstance.SelectedVisualizationDisplayName = visDispNameNode.InnerText;
                    }

                    // The project and its connected project source are created empty. The "ci"
                    // attributes below fill them in.
                    rsDoc.Project = new Project();
                    ProjectSource projSource = new ProjectSource();
                    rsDoc.Project.ProjectSource = new ConnectedProjectSource(projSource);

                    // Extract the project connectivity information. 
                    xpath = "/mi/rsloc/ri/ci";
                    XmlNode connectNode = xmlDocument.DocumentElement.SelectSingleNode(xpath);

                    // If there is no "ci" node, this dereference throws and the outer catch
                    // returns false. A "ci" node with no attributes also returns false.
                    attrCollection = connectNode.Attributes;
                    if (attrCollection.Count == 0)
                    {
                        return false;
                    }

                    persistenceNode = attrCollection.GetNamedItem("ps");
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.ProjectSource.ProjectSourceName = persistenceNode.InnerText;
                    }
                    persistenceNode = attrCollection.GetNamedItem("srv");
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.ProjectSource.ServerName = persistenceNode.InnerText;
                    }
                    persistenceNode = attrCollection.GetNamedItem("prj");
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.ProjectName = persistenceNode.InnerText;
                    }
                    persistenceNode = attrCollection.GetNamedItem("li");
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.ProjectSource.LoginID = persistenceNode.InnerText;
                    }
                    persistenceNode = attrCollection.GetNamedItem("am");
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.ProjectSource.AuthenticationMode = WebServicesHelper.FromXMLCode(persistenceNode.InnerText);
                    }
                    else
                    {
                        rsDoc.Project.ProjectSource.AuthenticationMode = EnumMWSAuthMode.MWSStandard;
                    }
                    persistenceNode = attrCollection.GetNamedItem("prjid");
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.ProjectID = persistenceNode.InnerText;
                    }

                    // Extract the last updated information. 
                    xpath = "/mi/rsloc/ri/lu";
                    XmlNode lastUpdateNode = xmlDocument.DocumentElement.SelectSingleNode(xpath);

                    // The same goes for "lu": if it is missing, the load fails through the outer
                    // catch.
                    attrCollection = lastUpdateNode.Attributes;
                    {
                        string dateStringFormat;
                        DateTime lastUpdateDateTime;
                        try
                        {
                            persistenceNode = attrCollection.GetNamedItem("ut");
                            if (persistenceNode != null)
                            {
                                // For version 16 and later, "ut" is an invariant-culture UTC time
                                // converted to local time. For example, a file with ver 15 takes
                                // the older branch and parses the text as-is in the current
                                // culture, with no conversion. In both cases the time is kept as a
                                // current-culture string.
                                if (xmlVersion >= 16)
                                {
                                    dateStringFormat = persistenceNode.InnerText;
                                    lastUpdateDateTime = DateTime.Parse(dateStringFormat, CultureInfo.InvariantCulture).ToLocalTime();
                                    _lastUpdateTime = lastUpdateDateTime.ToString();
                                }
                                else
                                {
                                    dateStringFormat = persistenceNode.InnerText;
                                    _lastUpdateTime = DateTime.Parse(dateStringFormat).ToString();
                                }
                            }
                            else
                            {
                                _lastUpdateTime = DateTime.Now.ToString();
                            }
                        }
                        catch
                        {
                            // A missing or unparsable time is replaced with the current time, so
                            // the load doesn't fail over it.
                            _lastUpdateTime = DateTime.Now.ToString();
                        }
                    }
                    persistenceNode = attrCollection.GetNamedItem("msgID");
                    if (persistenceNode != null)
                    {
                        _rsInstance.MessageID = persistenceNode.InnerText;
                    }

                    persistenceNode = attrCollection.GetNamedItem("si"); 
                    if (persistenceNode != null)
                    {
                        rsDoc.Project.SessionID = persistenceNode.InnerText;
                    }

                    // Extract the display options from the info extracted from XML
                    xpath = "/mi/rsloc/do";
                    // The display options node "do" is required. Without it the load fails after
                    // the document and connection have already been set up.
                    XmlNode displayNode = xmlDocument.DocumentElement.SelectSingleNode(xpath);

                    if (displayNode == null)
                    {
                        return false;
                    }

                    attrCollection = displayNode.Attributes;
                    // If "pa" is absent, the presentation defaults to PRESENTAS_IMPLICIT. The
                    // field is assigned directly, so the GRID normalization in the DisplaySettings
                    // setter doesn't apply here.
                    EnumPresentAs presentAs = EnumPresentAs.PRESENTAS_IMPLICIT;

                    // first figure out how we want to present this report.
                    //
                    persistenceNode = attrCollection.GetNamedItem("pa");
                    if (persistenceNode != null)
                    {
                        presentAs = (EnumPresentAs)int.Parse(persistenceNode.InnerText);
                    }

                    // create a new display settings object based on the value in the XML
                    //
                    _displaySettings = new DisplaySettings(presentAs);
                    _displaySettings.XMLVersion = xmlVersion;
                    // Both the settings and the pages load from the "rsloc" node, not from "do".
                    // The settings get the file version first, so they can read the format that
                    // matches it.
                    _displaySettings.LoadFromXML(node);
                    _pages.LoadFromXML(node);
                    // The presentation info is taken from the placement of the first block on the
                    // first loaded page.
                    _presentationInfo = _pages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the list of layouts this location's pages use. Any list the caller passes in is
        /// replaced by a new one. Grouping by sheet is always turned off. Pages without layout
        /// information are skipped, and each kept layout is marked for refresh. Duplicates are
        /// dropped as far as LayoutInfo's equality, used by Contains, detects them. With no pages
        /// the list comes back empty. The method always returns true.
        /// </summary>
        internal bool DetermineLayoutsUsed(ref List<LayoutInfo> layoutArray, ref bool groupByPerSheet)
        {
            layoutArray = new List<LayoutInfo>();
            Dictionary<String, LayoutInfo> layoutDictionary = new Dictionary<String, LayoutInfo>();
            Page page = null;
            LayoutInfo layout = null;


            // report services isn't worrying about sheets or slides.  don't group by sheet!
            //
            groupByPerSheet = false;
            for (int i = 0; i < _pages.Count; i++)
            {
                page = _pages.Item(i);
                layout = new LayoutInfo(page.PageSpec);
                if (!layout.NoLayoutInfo)
                {
                    layout.SelectionType = LayoutInfo.EnumSelectionType.LAYOUTSELECTION_REFRESH;
                    if (!layoutArray.Contains(layout))
                    {
                        layoutArray.Add(layout);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Regenerates the answer XML on every call, so it reflects the handler's current answers.
        /// It returns an empty string when the instance has no prompt handler.
        /// </summary>
        public override string GetPromptAnswerXMLString()
        {
            string xmltoreturn = string.Empty;
            if (_rsInstance.PromptHandler != null)
            {
                _rsInstance.PromptHandler.GenerateAnswerString();
                xmltoreturn = _rsInstance.PromptHandler.AnswerXML;
            }
            return xmltoreturn;
        }
        #endregion

        #region Properties

        internal RSDocumentInstance RSInstance
        {
            get
            {
                return _rsInstance;
            }
            // Both fields are set together. Base-class code and BuildReportInfoNode reach the same
            // instance through _objectInstance.
            set
            {
                _rsInstance = value;
                _objectInstance = value;
            }
        }
        internal PresentationInformation PresentationInfo
        {
            get
            {
                return _presentationInfo;
            }
            set
            {
                _presentationInfo = value;
            }
        }

        public string ResultHTML
        {
            get
            {
                return _rsInstance.ResultHTML;
            }
        }
        public string ResultMHT
        {
            get
            {
                return _rsInstance.ResultHTML;
            }
        }
        public string ResultOOXML
        {
            get
            {
                return _rsInstance.ResultOOXML;
            }
        }

        public EnumMOIExecutionType DataRepresentation
        {
            get
            {
                return _rsInstance.DataRepresentation;
            }
            
        }
        /// <summary>
        /// This is the location's Guid. After a successful display it is the guid of the displayed
        /// location that the display methods copied in.
        /// </summary>
        public string RSLocationID
        {
            get
            {
                return this.Guid;
            }
        }

        /// <summary>
        /// The flash properties from here on can be used without an instance. Getters return 0 or
        /// an empty string when _rsInstance is null, and setters do nothing. Otherwise they read
        /// and write the instance's FlashInformation.
        /// </summary>
        public int FlashHeight
        {
            get
            {
                if (_rsInstance == null)
                {
                    return 0;
                }
                return this._rsInstance.FlashInformation.FlashHeight;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashHeight = value;
                }
            }
        }
        public int FlashWidth
        {
            get
            {
                if (_rsInstance == null)
                {
                    return 0;
                }
                return this._rsInstance.FlashInformation.FlashWidth;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashWidth = value;
                }
            }
        }
        public string FlashControlPath
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashControlPath;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashControlPath = value;
                }
            }
        }
        public string FlashImagePath
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashImagePath;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashImagePath = value;
                }
            }
        }
        /// <summary>
        /// LoadFromXML sets this value only from the older "datap" attribute, which it reads only
        /// when "fvars" is missing.
        /// </summary>
        public string FlashDataPath
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashDataPath;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashDataPath = value;
                }
            }
        }
        public string FlashSWFFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashSWFFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashSWFFileName = value;
                }
            }
        }
        /// <summary>
        /// LoadFromXML fills this from "dn" and also stores the same text as the original data file
        /// name. Setting it here changes only the current name.
        /// </summary>
        public string FlashDataFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashDataFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashDataFileName = value;
                }
            }
        }
        /// <summary>
        /// As with the data file name, LoadFromXML sets this from "rn" together with the original
        /// definition name. This setter changes only the current one.
        /// </summary>
        public string FlashReportDefinitionFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashReportDefinitionFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashReportDefinitionFileName = value;
                }
            }
        }
        public string FlashAssetMapFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashAssetMapFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashAssetMapFileName = value;
                }
            }
        }
        /// <summary>
        /// Neither this value nor the date localization file name is written or read by this
        /// class's XML methods. They exist only on the instance's FlashInformation.
        /// </summary>
        public string FlashExtraInfoFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashExtraInfoFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashExtraInfoFileName = value;
                }
            }
        }
        public string FlashLocalizationFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashLocalizationFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashLocalizationFileName = value;
                }
            }
        }
        public string FlashDateLocalizationFileName
        {
            get
            {
                if (_rsInstance == null)
                {
                    return string.Empty;
                }
                return this._rsInstance.FlashInformation.FlashDateLocalizationFileName;
            }
            set
            {
                if (_rsInstance != null)
                {
                    this._rsInstance.FlashInformation.FlashDateLocalizationFileName = value;
                }
            }
        }

                #endregion
    }
}
