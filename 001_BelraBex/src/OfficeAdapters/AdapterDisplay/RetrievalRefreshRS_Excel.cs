/*
 * Refreshes a Report Services document that is shown in Excel. Initialize links a display helper,
 * an Excel initial-retrieval manager and an Excel page-placement decider, and the decider shares
 * the host's ExcelUIInterface. The base class's Retrieve then calls RefreshSingleLayout for each
 * layout. That method re-executes the layout on the server with export options built here, renders
 * the result into the active workbook, and adds the rendered pages to the location's displayed
 * pages. Initialize must run before any refresh, because rendering reads the Excel interface that
 * Initialize stores.
 */
namespace OfficeAdapters.AdapterDisplay
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Excel;
    using MineVio;
    using BelraBex;
    using MozartAddIn.EVRELORWebServices;
    using OfficeAdapters.LogicClasses;

    /// <summary>
    /// Implements the refresh logic for display of Report Services Documents
    /// </summary>
    internal class RetrievalRefreshRS_Excel : RetrievalRefresh_RSDocument
    {
        /// <summary>
        /// Cast from the display helper's office UI interface in Initialize and also handed to the
        /// page-placement decider; it is null until Initialize succeeds.
        /// </summary>
        private ExcelUIInterface _excelInterface;

        internal RetrievalRefreshRS_Excel()
            : base()
        { }

        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            try
            {
                this._displayHelper = displayHelper;

                this._displayHelper.Initialize();

                this._initialRetrievalMgr = new RetrievalRS_Excel();

                this._initialRetrievalMgr.Initialize(this._displayHelper);

                // The explicit cast throws if the host interface is not an ExcelUIInterface, so
                // the catch logs the error and Initialize returns false.
                this._excelInterface = (ExcelUIInterface)displayHelper.AppAssistant.OfficeUIInterface;

                DecisionPagePlacement_Excel decider;
                decider = new DecisionPagePlacement_Excel();
                decider.ExcelInterface = this._excelInterface;

                // Storing the decider in the base field lets Retrieve use it to place layouts the
                // user newly selects, before it hands them to the initial retrieval manager.
                this._decidePagePlacement = decider;

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_Excel.Initialize", _rsLocation.RSInstance.Guid, "Cast failed of displayHelper: " + ex.Message);
                return false;
            }
        }

        protected override bool RefreshSingleLayout(LayoutInfo layoutInfo, ref bool canceled)
        {
            try
            {
                // Set Execution Settings
                MWSRSExecutionSettings rsExecSettings = new MWSRSExecutionSettings();
                // Retrieve passes a null layout when the instance has no layout options, so
                // SelectedLayout stays null and the document is executed once without a layout
                // choice.
                if (layoutInfo == null)
                {
                    rsExecSettings.SelectedLayout = null;
                }
                else
                {
                    rsExecSettings.SelectedLayout = layoutInfo.ID;
                }

                // The comment-block and embed-images options are always sent. A third slot for
                // chart rendering is added only when charts are not displayed as defined. For
                // example, RSCHARTDISPLAY_ASIMAGE gives a size of 3 with MWSRSEmbedGraphs set to
                // "1", and any other non-default value sends "0".
                int exportOptionArraySize = 2;
                MWSRSExportSetting graphRenderOption = null;

                MWSRSExportSetting comments = new MWSRSExportSetting();
                comments.ESettingFlag = EnumMWSRSExportSetting.MWSRSAddOfficeCommentBlock;
                comments.SettingValue = "1";

                MWSRSExportSetting embedImages = new MWSRSExportSetting();
                embedImages.ESettingFlag = EnumMWSRSExportSetting.MWSRSEmbedImages;
                embedImages.SettingValue = "1";

                if (_rsLocation.DisplaySettings.RSChartDisplay != EnumRSChartDisplay.RSCHARTDISPLAY_ASDEFINED)
                {
                    exportOptionArraySize = 3;
                    graphRenderOption = new MWSRSExportSetting();
                    graphRenderOption.ESettingFlag = EnumMWSRSExportSetting.MWSRSEmbedGraphs;
                    graphRenderOption.SettingValue = (_rsLocation.DisplaySettings.RSChartDisplay == EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE ? "1" : "0");
                }

                // put all options into the execution setting
                rsExecSettings.ExportOptions = new MWSRSExportSetting[exportOptionArraySize];

                rsExecSettings.ExportOptions[0] = comments;
                rsExecSettings.ExportOptions[1] = embedImages;
                if (graphRenderOption != null)
                    rsExecSettings.ExportOptions[2] = graphRenderOption;

                MWSObjectExecuteInfo objExecInfo = null;

                // Retrieve Results
                if (!Kernel.RetrieveResults(_rsLocation.RSInstance, rsExecSettings, ref objExecInfo))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshRS_Excel.RefreshSingleLayout", _rsLocation.Guid.ToString(), "Failed to retrieve the results.");
                    // On this false return, Retrieve marks the instance ERROR_DURING_DISPLAY
                    // unless its status is already a cancel or display-stopped state, and it skips
                    // the remaining layouts.
                    return false;
                }

                // Render the results into the active excel workbook.
                RenderRSDocumentToExcelGrid renderer = new RenderRSDocumentToExcelGrid();
                // Output always goes to the workbook that is active at refresh time, not to a
                // workbook kept from the first display.
                renderer.Workbook = _excelInterface.ActiveWorkbook;
                renderer.InputRSInstance = _rsLocation.RSInstance;
                renderer.StartPosition = null;

                // Tag the new objects we create with the last update time and the location guid
                // so that we can find them later on refresh.
                renderer.Tag = _rsLocation.LastUpdateTime + _rsLocation.Guid.ToString();
                renderer.SingleLayoutInfo = layoutInfo;
                renderer.MatchLocation = _rsLocation;
                renderer.DisplaySettings = _rsLocation.DisplaySettings;
                renderer.Refresh = true;

                PresentationExcel presExcel = _rsLocation.PresentationInfo as PresentationExcel;
                // A named range is passed on only for an Excel presentation whose range name is
                // non-empty; otherwise the renderer keeps its own default placement.
                if (presExcel != null && presExcel.NamedRange.Length > 0)
                {
                    renderer.NamedRange = presExcel.NamedRange;
                }

                if (!renderer.Render())
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshRS_Excel.RefreshSingleLayout", _rsLocation.Guid.ToString(), "Failed to render.");
                    return false;
                }
                else
                {
                    // add rendered pages to list of displayed pages
                    _rsLocation.DisplayedPages.Add(renderer.OutputRenderedPages, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Screen updating is restored here before the exception is logged, and Retrieve's
                // finally block restores it again afterwards.
                _displayHelper.AppAssistant.UpdateScreen(true);
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshRS_Excel.RefreshSingleLayout", _rsLocation.Guid.ToString(), "Failed to retrieve refreshed RS Document: " + ex.ToString());
                return false;
            }
        }

        protected override int PageLimit()
        {
            // No page limit with excel since all pages are rendered into one spreadsheet
            return -1;
        }
    }
}
