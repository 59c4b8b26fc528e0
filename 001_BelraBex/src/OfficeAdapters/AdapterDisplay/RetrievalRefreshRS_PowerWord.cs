namespace OfficeAdapters.AdapterDisplay
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Excel;
    using MineVio;
    using BelraBex;
    using MozartAddIn.EVRELORWebServices;
    using OfficeAdapters.LogicClasses;

    /// <summary>
    /// Implements the refresh logic for display of Report Services Documents
    /// </summary>
    internal class RetrievalRefreshRS_PowerWord : RetrievalRefresh_RSDocument
    {
        internal RetrievalRefreshRS_PowerWord()
            : base()
        {
            // No decider exists yet; Retrieve and RefreshSingleLayout need one set through
            // DecisionMaker before new pages are placed.
            _decidePagePlacement = null;
        }

        internal override bool Initialize(DisplayEVRELORData displayHelper)
        {
            try
            {
                this._displayHelper = displayHelper;

                this._displayHelper.Initialize();

                this._initialRetrievalMgr = new RetrievalRS_PowerWord();

                this._initialRetrievalMgr.Initialize(this._displayHelper);
                // Passes on whatever decider is set at this point, possibly null; Retrieve assigns
                // it again before executing new layouts.
                this._initialRetrievalMgr.DecisionMaker = _decidePagePlacement;

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.Initialize", _rsLocation.Guid, "Cast failed of displayHelper: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches results, opens them as a temporary Excel workbook and redraws each sheet into
        /// the host slide or document. Existing pages are refreshed in place and new page-by values
        /// get a new placement. The temporary file is deleted in finally unless report XML is kept
        /// by configuration.
        /// </summary>
        protected override bool RefreshSingleLayout(LayoutInfo layoutInfo, ref bool canceled)
        {
            RSFile rsFile = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            bool retVal = true;
            try
            {
                // Set Execution Settings
                MWSRSExecutionSettings rsExecSettings = new MWSRSExecutionSettings();
                if (layoutInfo == null)
                {
                    rsExecSettings.SelectedLayout = null;
                }
                else
                {
                    rsExecSettings.SelectedLayout = layoutInfo.ID;
                }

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
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshRS_PowerWord.RefreshSingleLayout", _rsLocation.Guid.ToString(), "Failed to retrieve the results.");
                    return false;
                }

                // A cancel during execution counts as success so that Retrieve does not mark the
                // instance as a display error.
                if (_rsLocation.RSInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                if (!OpenExcelFile(_rsLocation, layoutInfo, out workbook, out rsFile))
                {
                    return false;
                }

                // Open an excel workbook: We know the report document has several sheets, open them one at a time and display them
                Page pg = null;
                Microsoft.Office.Interop.Excel.Worksheet wrksh;

                System.Collections.Generic.IEnumerator<AdapterDisplay.RSExcelSheet> sheetIter = rsFile.RSExcelSheetIterator;
                AdapterDisplay.RSExcelSheet sheet;
                PageSpecification pgspec;
                PresentationInformation pres = null;

                while (sheetIter.MoveNext())
                {
                    pg = new Page();
                    sheet = sheetIter.Current;
                    pgspec = sheet.PageSpec;

                    try
                    {
                        // A single-sheet HTML result has only one worksheet, so every entry maps
                        // to sheet 1 rather than to a sheet name.
                        if (rsFile.IsSingleSheetHTML)
                            wrksh = (Worksheet)(workbook.Sheets[1]);
                        else
                            wrksh = (Worksheet)(workbook.Sheets[sheet.SheetName]);
                    }
                    catch
                    {
                        // ignore any sheets that are not present in the Excel workbook
                        // Word sometimes does odd things with Powerpoint files, for example it will claim a ppt file has 
                        // two slides, when it really only has one -- so we will ignore the second slide.
                        continue;
                    }

                    // First determine if this page has already been displayed.  If so, refresh it,
                    // if not, display it.
                    Page theExistingPage = null;
                    PresentationInformation prevPresLocation = null;
                    // With no page-by dimensions there is at most one page, so the first displayed
                    // page is reused.
                    if (pgspec == null || pgspec.Dimensionality == 0)
                    {
                        // No page by selections
                        theExistingPage = _rsLocation.DisplayedPages.GetFirstPage();
                    }
                    else
                    {
                        theExistingPage = _rsLocation.DisplayedPages.Item(pgspec);
                    }

                    if (theExistingPage == null)
                    {
                        // With group-by refresh current only page-by values already shown are
                        // updated; a value not shown before is skipped.
                        if (_rsLocation.DisplaySettings.RSRefreshGroupBy == EnumRSRefreshGroupBy.RSGROUPBY_REFRESHCURRENT)
                        {
                            // This must be a shift in page by and we are doing group by refresh current, therefore this
                            // new (unexisting) page by should not be placed.
                            continue;
                        }
                        prevPresLocation = null;
                    }
                    else
                    {
                        Block firstblock = theExistingPage.DisplayedBlocks.GetFirstBlock();
                        // The first block's placement stands for the whole page when it is
                        // redrawn.
                        prevPresLocation = firstblock.DisplayPlacement;
                    }

                    if (prevPresLocation == null)
                    {
                        // New page by unit must use PageSpecification (assumed to be hooked to a presentation object)
                        // Create the Presentation object to place data into.
                        _decidePagePlacement.InputReportingElement = _rsLocation;
                        _decidePagePlacement.InputDisplaySettings = _rsLocation.DisplaySettings;
                        _decidePagePlacement.PageSpec = pgspec;
                        // Stops the sheet loop, but retVal stays true, so the caller still sees
                        // success.
                        if (!_decidePagePlacement.Decide())
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshRS_PowerWord.RefreshSingleLayout", _rsLocation.Guid, "DecidePagePlacement failed");
                            break;
                        }

                        pres = _decidePagePlacement.OutputPlacement;

                    }
                    else
                    {
                        pres = prevPresLocation;
                        //always necessary with powerpoint so that we dont have it created a new slide everytime
                        if (pres is PresentationPowerPoint)
                        {
                            PresentationPowerPoint pptPresInfo = (PresentationPowerPoint)pres;
                            pptPresInfo.PresentationOption = EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE;
                        }
                    }

                    // New placements are drawn with fresh settings keeping only PresentAs.
                    // Existing ones reset their placement first and reuse the location's full
                    // settings.
                    if (theExistingPage == null || prevPresLocation == null)
                    {
                        //refresh is new page display
                        _displayHelper.RefreshDisplay = false;
                        _displayHelper.DisplayRS_Single(wrksh, sheet, pres, new DisplaySettings(_rsLocation.DisplaySettings.PresentAs), _rsLocation.Guid);
                    }
                    else
                    {
                        _displayHelper.RefreshDisplay = true;
                        _displayHelper.ResetInformation(ref pres);
                        _displayHelper.DisplayRS_Single(wrksh, sheet, pres, _rsLocation.DisplaySettings, _rsLocation.Guid);
                    }

                    // Only new placements are recorded; existing pages are already in
                    // DisplayedPages. Rows and columns are copied so later refreshes know the area
                    // the sheet occupied.
                    if (prevPresLocation == null)
                    {
                        // The presentation object is specific to this sheet, create a page to hold sheet information

                        pg.PageSpec = pgspec;
                        pres.AreaOfPresentation.Rows = sheet.NumberOfRows;
                        pres.AreaOfPresentation.Columns = sheet.NumberOfColumns;

                        Block b = new Block(_rsLocation.Guid);
                        b.DisplayPlacement = pres;
                        pg.DisplayedBlocks.Add(b);
                        pg.TotalRows = sheet.NumberOfRows;
                        pg.TotalColumns = sheet.NumberOfColumns;
                        _rsLocation.DisplayedPages.Add(pg, true);
                    }

                    // check to see if excel should oly display first sheet
                    if (_rsLocation.RSInstance.Status == EnumProcessStatus.DISPLAY_STOPPED)
                    {
                        break;
                    }
                }
                // The workbook is closed in finally for every host.
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.RefreshSingleLayout", _rsLocation.Guid, "Failed to retrieve single layout: " + ex.Message);
                return false;
            }
            finally
            {
                // Deletion runs even after failure or an early return; an error here is logged and
                // does not change the result.
                try
                {
                    if (workbook != null)
                    {
                        Utils.CloseWorkbook(workbook);
                    }
                    if (rsFile != null && !Kernel.ConfigOptions.SaveReportXML)
                    {
                        rsFile.DeleteFile();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefreshRS_PowerWord.RefreshSingleLayout", _rsLocation.Guid, string.Format("Failed to delete temporary Excel workbook '{0}': {1}", rsFile.FileName, ex.Message));
                }
            }
        }
        /// <summary>
        /// Copies the RSL from its source location (memory stream or xml file) to an excel file in the TEMP directory.
        /// </summary>
        /// <returns>True if the workbook was opened; false if the function failed</returns>
        protected bool OpenExcelFile(RSLocation rsLocation, LayoutInfo layoutInfo, out Workbook openedWorkbook, out RSFile theRSFile)
        {
            object missing = System.Reflection.Missing.Value;
            Workbook workbook = null;
            bool ret = false;
            openedWorkbook = null;

            // Get an RSFile (this will allocate a random unique file name).
            theRSFile = new RSFile(_rsLocation.RSInstance);

            try
            {
                if ((_rsLocation.DataRepresentation == EnumMOIExecutionType.MOIOOXML && (_rsLocation.ResultOOXML == null || _rsLocation.ResultOOXML.Length == 0))
                    || (rsLocation.DataRepresentation == EnumMOIExecutionType.MOIHtml && (rsLocation.ResultHTML == null || rsLocation.ResultHTML.Length == 0)))
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.ApapterDisplay.RetrievalRefreshRS_PowerWord.OpenExcelFile", _rsLocation.Guid, "Document result attachment is empty.");
                    return false;
                }

                if (!theRSFile.LoadStream())
                    return false;

                // A single-sheet HTML result carries no page-by of its own, so its one sheet is
                // given a Layout page specification. Without it the refresh could not match the
                // sheet to pages already displayed for that layout.
                if (theRSFile.IsSingleSheetHTML && layoutInfo != null)
                {
                    // Set the page by specification so we are directed to the current layout.
                    IEnumerator<RSExcelSheet> iter = theRSFile.RSExcelSheetIterator;
                    iter.MoveNext();
                    RSExcelSheet sheet = iter.Current;

                    PageSpecification sheetPS = new PageSpecification();
                    AttributeElement attElem = new AttributeElement("Layout", layoutInfo.Name, layoutInfo.ID);
                    sheetPS.Add(attElem);
                    sheet.PageSpec = sheetPS;
                }

                //we need to use the apps from displayhelper to open the workbook otherwise we cannot open more than one 
                //documen using different instances (revist for fix), we still need the excelinterface to open the workbook.
                Microsoft.Office.Interop.Excel.Application TheExcelApp = _displayHelper.ExcelApp;
                // A fresh interface is bound to the display helper's Excel application so the
                // workbook opens in that instance.
                ExcelUIInterface excelInterface = new ExcelUIInterface();
                excelInterface.SetExcelApp(TheExcelApp);

                // Open the workbook with the display helper's Excel application.
                workbook = excelInterface.OpenWorkbook(theRSFile.FileName);
                openedWorkbook = workbook;

                ret = true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRS_PowerWord.OpenExcelFile", rsLocation.Guid, "Failed to retrieve single layout: " + ex.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// -1 means no page limit.
        /// </summary>
        protected override int PageLimit()
        {
            // no limit for PowerPoint documents, unless there is a specific reason why, in which case we would need
            // "buttons" to pan through each page.
            return -1;
        }
    }
}
