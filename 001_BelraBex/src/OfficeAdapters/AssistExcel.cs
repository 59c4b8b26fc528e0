/*
 * Connects the add-in's report and document display logic to a running Excel instance. It keeps
 * the Excel application object, builds the UI interface, display helper and persistence manager
 * around it, and reacts to workbook and right-click events passed on by the dispatch helper. A
 * display request first picks a sheet and start cell: the current cell, a new sheet, a user
 * prompt, or a spot below or to the right of the previous result. The work then goes either to
 * retrieval classes or to a flash layout with detail rows above and below it, recorded as one page
 * holding one block. Those recorded blocks are searched later to find which report sits under the
 * selected cell, chart or pivot table, which drives shortcut-menu visibility, navigation, the
 * properties dialog, refresh, and clearing or deleting. Most members read the Excel application
 * stored by SetOfficeApplication, so that call has to come first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing.Imaging;
using System.Reflection;
using System.Web;

using BelraBex;
using MineVio;
using OfficeAdapters.AdapterDisplay;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Constants = XmlProcessing.Constants;

namespace OfficeAdapters
{
    /// <summary>
    /// Override members fill in the ApplicationAssistant contract. Internal methods such as
    /// WorkbookOpen, WorkbookActivate and SheetBeforeRightClick take Excel's workbook and
    /// right-click events. The static chart handlers have no instance, so they reach the live one
    /// through Kernel.ApplicationAssistant.
    /// </summary>
    internal class AssistExcel : ApplicationAssistant
    {
        internal static ExcelLocalizationHelper LocalizationHelper = new ExcelLocalizationHelper();
        internal static string StandardFontName = "Arial";
        internal static double StandardFontSize = 12;

        /// <summary>
        /// The same object as the base _application, but typed for Excel interop.
        /// SetOfficeApplication sets it and Cleanup clears it. Only FileName and UpdateScreen guard
        /// against it being null; other members that use it then fail inside their own exception
        /// handlers or throw.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application _theExcelApp = null;

        /// <summary>
        /// Popups added to Excel's built-in context menus by MakeShortcutMenus. Each one stays null
        /// when its host menu was not found, which is why the chart popups are null-checked before
        /// use.
        /// </summary>
        protected CommandBarPopup _cellEVRELORPopup;
        protected CommandBarPopup _rowEVRELORPopup;
        protected CommandBarPopup _columnEVRELORPopup;
        protected CommandBarPopup _chartToolbarEVRELORPopup;
        protected CommandBarPopup _chartEVRELORPopup;
        protected CommandBarPopup _pictureEVRELORPopup;
        protected CommandBarPopup _pivotTableEVRELORPopup;
        protected CommandBarPopup _pivotChartEVRELORPopup;

        /// <summary>
        /// Button lists filled by MakeShortcutMenu together with each popup. EnableSubMenus casts
        /// every entry to CommandBarButton and uses the entry's position in the list to decide its
        /// visibility, so the order of entries matters.
        /// </summary>
        private System.Collections.ArrayList _cellShortcutMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _rowShortcutMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _columnShortcutMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _chartToolbarMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _chartShortcutMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _pictureShortcutMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _pivotTableShortcutMenus = new System.Collections.ArrayList();
        private System.Collections.ArrayList _pivotChartShortcutMenus = new System.Collections.ArrayList();

        private System.Collections.ArrayList _chartEvents = new System.Collections.ArrayList();
        private System.Collections.ArrayList _chartCollection = new System.Collections.ArrayList();

        /// <summary>
        /// The DisplayAlerts value captured by TurnOffAlerts so that ResetAlerts can restore it.
        /// Until TurnOffAlerts has run it holds false, so an earlier ResetAlerts turns alerts off.
        /// </summary>
        private bool _displayAlerts = false;
        /// <summary>
        /// SetLocation captures the user's selection and sheet name here, and ResetLocation uses
        /// them to return the view after a display has moved focus.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range _originalSelection = null;
        private string _originalSheetName;
        /// <summary>
        /// Exported workbooks keep persistence XML as text that starts in B1 and continues in the
        /// cells to its right on the same row. ExportedFromCallaVia and AdjustExportedPersistence
        /// both read from this cell.
        /// </summary>
        private const string EXPORT_PERSISTENCE_START_LOCATION = "B1";
        /// <summary>
        /// Connects Excel's events to this instance. SetupConnection in SetOfficeApplication and
        /// RemoveConnection in Cleanup mark the start and end of its use.
        /// </summary>
        private ExcelDispatchHelper _excelDispatchHelper;

        /// <summary>
        /// Only the dispatch helper is prepared here. The Excel application, UI interface and
        /// display helper are attached later by SetOfficeApplication.
        /// </summary>
        internal AssistExcel()
        {
            _theExcelApp = null;
            _originalSelection = null;
            _originalSheetName = String.Empty;
            _excelDispatchHelper = new ExcelDispatchHelper(this); 
        }

        /// <summary>
        /// Flash dimensions for Excel come straight from ConfigOptions on each read, so changes to
        /// the configuration apply to the next display without any state held here.
        /// </summary>
        internal override int FlashHeight
        {
            get
            {
                return Kernel.ConfigOptions.ExcelFlashHeight;
            }
        }

        internal override int FlashWidth
        {
            get
            {
                return Kernel.ConfigOptions.ExcelFlashWidth;
            }
        }

        /// <summary>
        /// Full path of the active workbook, or empty when no Excel application is attached or no
        /// workbook is open. DisplayPackageUtilityWarningMessage reads it before closing the
        /// workbook.
        /// </summary>
        internal override string FileName
        {
            get
            {
                if (_theExcelApp != null && _theExcelApp.ActiveWorkbook != null)
                {
                    return _theExcelApp.ActiveWorkbook.FullName;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        internal ArrayList ChartEvents
        {
            get
            {
                return _chartEvents;
            }
        }

        internal ArrayList ChartCollection
        {
            get
            {
                return _chartCollection;
            }
        }

        /// <summary>
        /// Chooses the display path by presentation type. The four flash types are laid out by
        /// RetrieveFlashDocument, and every other type goes through RetrievalReport_Excel. When the
        /// retrieval reports failure, reportLoc is set to null and false is returned. An exception
        /// is logged under the report's Guid, returns false and leaves reportLoc as it was.
        /// </summary>
        public override bool RetrieveReportDisplay(BelraBex.ReportInstance theReportInstance, PresentationInformation theStartPosition,
            BelraBex.DisplaySettings displaySettings, ref BelraBex.ReportLocation reportLoc)
        {
            bool success = false;

            var officeUIInterface = (ExcelUIInterface)_officeUIInterface;

            try
            {
                if ((displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH) &&
                    (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT) &&
                    (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH) &&
                    (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT))
                {
                    // The retrieval object gets the display helper before its inputs are set.
                    // Retrieve does the work, and OutputReportLocation holds the resulting
                    // location only when Retrieve succeeds.
                    RetrievalReport_Excel retrieval = new RetrievalReport_Excel();
                    retrieval.Initialize(_displayHelper);

                    retrieval.InputReportInstance = theReportInstance;
                    retrieval.InputStartPosition = theStartPosition;
                    retrieval.InputDisplaySettings = displaySettings;
                    if (retrieval.Retrieve() == false)
                    {
                        reportLoc = null;
                        success = false;
                    }
                    else
                    {
                        reportLoc = retrieval.OutputReportLocation;
                        success = true;
                    }
                }
                else
                {
                    // A null element makes RetrieveFlashDocument build a new location. Unless the
                    // instance is an RSDocumentInstance, that location is a ReportLocation, which
                    // the cast below expects.
                    ReportingElement thereporting = null;
                    success = RetrieveFlashDocument(theReportInstance, theStartPosition, displaySettings, ref thereporting);
                    reportLoc = (ReportLocation)thereporting;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.EXECUTION_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.RetrieveReportDisplay",
                    theReportInstance.Guid, ex.Message);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Lays out a flash visualization on the sheet, with report detail rows before and after
        /// it, and records the whole area on the reporting element. A null reportingElement is
        /// replaced by a new RSLocation or ReportLocation matching the instance type. A supplied
        /// element is reused and has its instance reset, which is how refreshes keep the same
        /// location object. Returns false when the flash render fails or any step throws.
        /// </summary>
        protected bool RetrieveFlashDocument(ObjectInstance objectInstance, PresentationInformation theStartPosition, BelraBex.DisplaySettings displaySettings, ref ReportingElement reportingElement)
        {
            bool success = false;
            int flashHeight = 1;
            int flashWidth = 1;

            try
            {
                int totalRows = 0;
                RenderDetailsToGrid render = null;

                string cellName;
                var officeUIInterface = (ExcelUIInterface)_officeUIInterface;
                Workbook excelWorkbook = officeUIInterface.ActiveWorkbook;
                var thestartposition = (PresentationExcel)theStartPosition;

                if (objectInstance is RSDocumentInstance)
                {
                    if (reportingElement == null)
                    {
                        reportingElement = new RSLocation();
                    }
                    ((RSLocation)reportingElement).RSInstance = (BelraBex.RSDocumentInstance)objectInstance;
                }
                else
                {
                    if (reportingElement == null)
                    {
                        reportingElement = new ReportLocation();
                    }
                    ((ReportLocation)reportingElement).ReportInstance = (BelraBex.ReportInstance)objectInstance;
                }

                reportingElement.ObjectInstance = objectInstance;
                reportingElement.DisplaySettings = displaySettings;
                // Stamps the display time. It also forms the first half of the flash Tag set
                // below.
                reportingElement.LastUpdateTime = DateTime.Now.ToString();

                string startCellName = thestartposition.DisplayCellName;

                // The first grid renderer handles the detail layout that comes before the flash.
                // MakeRoom with true reserves its rows before anything is drawn, and TotalRows
                // then reports how many rows were reserved.
                render = new RenderDetailsToGrid();
                render.Workbook = excelWorkbook;
                render.SheetName = thestartposition.DisplaySheetName;
                render.CellName = startCellName;
                render.InputReportingElement = reportingElement;
                render.MakeRoom(reportingElement.DisplaySettings.ReportDetailLayout, true);

                // The flash cell is derived from the start cell and the number of rows the first
                // renderer reserved, so the leading details and the visualization do not overlap.
                // totalRows starts from that reserved count.
                cellName = DisplayExcel.AdjustCellName(officeUIInterface.ActiveWorkbook, thestartposition.DisplaySheetName, startCellName, render.TotalRows, 0);
                totalRows = render.TotalRows;

                // render flash visualization
                RenderFlashToExcel flash = new RenderFlashToExcel();
                flash.PresentInfo = thestartposition;
                flash.ReportingElement = reportingElement;
                flash.DisplayCellName = cellName;
                // The Tag joins the update time and the element's Guid with a single space.
                flash.Tag = reportingElement.LastUpdateTime + " " + reportingElement.Guid.ToString();
                // When the bit with value 2 is set in State, the flash renders in refresh mode.
                // Both DisplayRefreshed overloads set State to 6, which has that bit; State 4, set
                // by the properties dialog, does not.
                if ((reportingElement.State & 2) == 2)
                {
                    flash.Refresh = true;
                }

                // A failed flash render ends here with false, before the leading details are drawn
                // and before any page or block is recorded on the element.
                if (!flash.Render())
                {
                    Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.RetrieveFlashDocument",
                        objectInstance.Guid, "Failed to prepare Flash display for Excel grid");
                    success = false;
                    return success;
                }

                flashHeight = flash.TotalRows;
                flashWidth = flash.TotalColumns;

                // Render options name the element with no page or block. The leading details are
                // drawn only now, after the flash has been placed at its derived cell.
                BlockLocation renderOptions = new BlockLocation();
                renderOptions.ReportElement = reportingElement;
                renderOptions.Page = null;
                renderOptions.Block = null;
                render.Render(displaySettings.ReportDetailLayout, renderOptions, true);

                // Worked example: 3 rows reserved before the flash, a flash 20 rows tall and 5
                // detail rows after it give totalRows 3 + 20 + 5 = 28. The recorded width is the
                // flash's column count alone.
                totalRows = totalRows + flashHeight;
                // The trailing details start at a cell derived from the flash cell and the flash
                // height, so they follow directly under the visualization.
                string detailDataCellName = DisplayExcel.AdjustCellName(excelWorkbook, thestartposition.DisplaySheetName,
                                                            cellName, flashHeight, 0);

                // render details below chart
                RenderDetailsToGrid renderDetailsBelowChart = new RenderDetailsToGrid();
                renderDetailsBelowChart.Workbook = excelWorkbook;
                renderDetailsBelowChart.SheetName = thestartposition.DisplaySheetName;
                renderDetailsBelowChart.CellName = detailDataCellName;
                renderDetailsBelowChart.InputReportingElement = reportingElement;
                renderDetailsBelowChart.MakeRoom(reportingElement.DisplaySettings.ReportDetailLayout, false);
                renderDetailsBelowChart.Render(reportingElement.DisplaySettings.ReportDetailLayout, renderOptions, false);

                totalRows = totalRows + renderDetailsBelowChart.TotalRows;

                // The placement is recorded as one page holding one block numbered 1. The start
                // position object itself receives the total area and becomes the block's
                // placement, so later searches such as FindReportAtCurrentLocation test the cell
                // range it now describes.
                Page page = new Page();
                Block block = new Block((short)1, objectInstance.Guid);

                theStartPosition.AreaOfPresentation.Rows = totalRows;
                theStartPosition.AreaOfPresentation.Columns = flashWidth;
                block.DisplayPlacement = theStartPosition;

                page.DisplayedBlocks.Add(block);
                reportingElement.DisplayedPages.Add(page, false);
                success = true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.EXECUTION_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.RetrieveFlashDocument",
                    objectInstance.Guid, ex.Message);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Documents whose result flags mark HT or OOXML content go through RetrievalRS_Excel, and
        /// any other result is treated as a flash document. The flash path passes the caller's
        /// rsLoc on, so an existing location is reused and a null one is created as an RSLocation.
        /// </summary>
        internal override bool RetrieveReportDisplay(BelraBex.RSDocumentInstance theDocInstance, PresentationInformation theStartPosition,
            BelraBex.DisplaySettings displaySettings, ref RSLocation rsLoc)
        {
            bool success = true;

            try
            {
                if (WebServicesHelper.ResultContainsRSDocumentHT(theDocInstance.ResultFlags) ||
                    WebServicesHelper.ResultContainsRSDocumentOOXML(theDocInstance.ResultFlags))
                {
                    RetrievalRS_Excel retrieval = new RetrievalRS_Excel();
                    retrieval.Initialize(_displayHelper);

                    retrieval.InputDocumentInstance = theDocInstance;
                    retrieval.InputStartPosition = theStartPosition;
                    retrieval.InputDisplaySettings = displaySettings;
                    if (retrieval.Retrieve() == false)
                    {
                        rsLoc = null;
                        success = false;
                    }
                    else
                    {
                        rsLoc = retrieval.OutputRSLocation;
                        success = true;
                    }
                }
                else
                {
                    ReportingElement tempo = rsLoc;
                    success = RetrieveFlashDocument(theDocInstance, theStartPosition, displaySettings, ref tempo);
                    rsLoc = (RSLocation)tempo;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.EXECUTION_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.RetrieveReportDisplay",
                    theDocInstance.Guid, ex.Message);
                success = false;
            }
            return success;
        }

        #region Application overrides
        /// <summary>
        /// Shutdown order: the base cleanup runs first. The toolbar's row index, left position and
        /// visibility are then saved to configuration, where MakeToolbar reads the row and left
        /// values next time. After that the event connection is removed, and finally both
        /// references to the Excel application are passed to Utils.NAR and set to null.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();

            // rid of any EVRELOR stuff
            if (_toolbar != null)
            {
                try
                {
                    // A failure while reading the toolbar is only logged, so the connection
                    // removal and the release below still run.
                    ConfigOptions.ExcelToolbarRowIndex = _toolbar.RowIndex;
                    ConfigOptions.ExcelToolbarLeft = _toolbar.Left;
                    ConfigOptions.ShowOfficeToolbar = _toolbar.Visible;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.Cleanup", exc.Message);
                }
            }
            
            _excelDispatchHelper.RemoveConnection();

            // get rid of excel objects
            Utils.NAR(_application);
            Utils.NAR(_theExcelApp);
            _application = null;
            _theExcelApp = null;
        }

        /// <summary>
        /// Saves Excel's current DisplayAlerts before turning alerts off; ResetAlerts restores the
        /// saved value. Calling this twice before ResetAlerts replaces the saved value with false.
        /// </summary>
        public override void TurnOffAlerts()
        {
            try
            {
                _displayAlerts = _theExcelApp.DisplayAlerts;

                _theExcelApp.DisplayAlerts = false;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.TurnOffAlerts", exc.Message);
            }
        }

        public override void ResetAlerts()
        {
            try
            {
                _theExcelApp.DisplayAlerts = _displayAlerts;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.ResetAlerts", exc.Message);
            }
        }

        /// <summary>
        /// Saves only when an active workbook has unsaved changes. Errors, including a missing
        /// Excel application, are logged rather than thrown.
        /// </summary>
        public override void Save()
        {
            try
            {
                if (_theExcelApp.ActiveWorkbook != null && _theExcelApp.ActiveWorkbook.Saved == false)
                {
                    _theExcelApp.ActiveWorkbook.Save();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.Save", exc.Message);
            }
        }

        /// <summary>
        /// Asks whether to close the active workbook before the package utility runs. Yes closes it
        /// and returns its full path through filename when that path has an extension, so a name
        /// without one yields an empty filename. No leaves the workbook open and returns true.
        /// Cancel returns false so the caller stops. With no workbook open the result is true with
        /// an empty filename, and errors are logged with proceed left true.
        /// </summary>
        public override bool DisplayPackageUtilityWarningMessage(out string filename)
        {
            object nullItem = System.Reflection.Missing.Value;
            bool proceed = true;
            string fileName = String.Empty;
            filename = String.Empty;

            try
            {
                if (_theExcelApp.ActiveWorkbook != null)
                {
                    fileName = FileName;
                    System.Windows.Forms.DialogResult result = Utils.DisplayEVRELOROfficeQuestion((Form)null, Utils.GetEVRELOROfficeString("MOZ_CLOSE_WORKBOOK_FOR_PACKAGE_UTILITY"), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.DialogResult.Yes, Kernel.ConfigOptions.MessageCloseDocumentForPackageUtility);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (System.IO.Path.GetExtension(fileName).Length > 0)
                        {
                            filename = FileName;
                        }

                        // Passing true as the first argument makes Excel save changes as it closes
                        // the workbook.
                        _theExcelApp.ActiveWorkbook.Close(true, nullItem, nullItem);
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        proceed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DisplayPackageUtilityWarningMessage", ex.Message);
            }
            return proceed;
        }

        #region Menubar

        /// <summary>
        /// Keeps the Excel application, creates the display helper, UI interface and persistence
        /// manager for it, and joins Excel's events (workbook open and activate, right click)
        /// through the dispatch helper.
        /// </summary>
        public override bool SetOfficeApplication(object application)
        {
            // The persistence manager, UI interface and display helper are all built before
            // SetupConnection, so event handlers such as WorkbookOpen find the UI interface
            // already in place. Any failure is logged and returns false, including an object that
            // cannot be cast to the Excel application.
            try
            {
                _application = application;
                _theExcelApp = (Microsoft.Office.Interop.Excel.Application)application;

                _reportingManager.PersistMgr = new PersistExcel();
                var excelUIInterface = new ExcelUIInterface();
                excelUIInterface.SetExcelApp(_theExcelApp);
                _officeUIInterface = excelUIInterface;
                _displayHelper = new DisplayExcel();
                _displayHelper.AppAssistant = this;

                _excelDispatchHelper.SetupConnection(_theExcelApp);
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.SetOfficeApplication", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the add-in toolbar through Excel's command bars where it was last left.
        /// </summary>
        public override bool MakeToolbar(string toolbarName)
        {
            // The row index and left offset are the ones Cleanup saved to configuration, so the
            // toolbar comes back where it was last left.
            return MakeToolbar(_theExcelApp.CommandBars, toolbarName, ConfigOptions.ExcelToolbarRowIndex, ConfigOptions.ExcelToolbarLeft);
        }

        /// <summary>
        /// Adds the add-in menu to Excel's menu bar.
        /// </summary>
        public override bool MakeMenubar(string menubarName)
        {
            return MakeMenubar(_theExcelApp.CommandBars.ActiveMenuBar, menubarName, "MozartAddIn.MozartAddIn.ExcelMenubar");
        }

        /// <summary>
        /// Reapplies the captions of the menu items from the string helpers. The help and about
        /// items insert the product name into their strings. A failing caption is only logged, and
        /// the method still returns true.
        /// </summary>
        public override bool UpdateMenubar()
        {
            try
            {
                _browseMenuItem.Caption = Utils.CallaViaMenuItemName;
                _refreshMenuItem.Caption = Utils.RefreshExcelMenuItemName;
                _reportsMenuItem.Caption = Utils.ReportsMenuItemName;
                _optionsMenuItem.Caption = Utils.OptionsMenuItemName;
                _helpMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_HELP", Utils.ProductName);
                _helpAboutMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_ABOUT", Utils.ProductName);
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.UpdateMenubar", exc.Message);
            }
            return true;
        }

        /// <summary>
        /// Adds this add-in's popup to each Excel context menu it finds by name. When Excel is not
        /// under user control nothing is added and success stays true. A menu that is missing keeps
        /// its popup null; an exception is logged and returns false.
        /// </summary>
        public override bool MakeShortcutMenus(string menubarName)
        {
            bool success = true;
            object nullItem = System.Reflection.Missing.Value;
            CommandBar cellCommandMenu = null;
            CommandBar rowCommandMenu = null;
            CommandBar columnCommandMenu = null;
            CommandBar chartCommandMenu = null;
            CommandBar chartToolbarCommandMenu = null;
            CommandBar chartPictureCommandMenu = null;
            CommandBar pivotTableCommandMenu = null;
            CommandBar pivotChartCommandMenu = null;

            try
            {
                if (_theExcelApp.UserControl)
                {
                    int count = _theExcelApp.CommandBars.Count;

                    // The command bar collection is 1-based. For each target name only the first
                    // bar with that name is kept, because the null checks skip any later bar of
                    // the same name.
                    for (int i = 1; i <= _theExcelApp.CommandBars.Count; i++)
                    {
                        if (_theExcelApp.CommandBars[i].Name == "Cell" && cellCommandMenu == null)
                        {
                            cellCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "Row" && rowCommandMenu == null)
                        {
                            rowCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "Column" && columnCommandMenu == null)
                        {
                            columnCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "Chart" && chartToolbarCommandMenu == null)
                        {
                            chartToolbarCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "Object/Plot" && chartCommandMenu == null)
                        {
                            chartCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "Pictures Context Menu" && chartPictureCommandMenu == null)
                        {
                            chartPictureCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "PivotTable Context Menu" && pivotTableCommandMenu == null)
                        {
                            pivotTableCommandMenu = _theExcelApp.CommandBars[i];
                        }
                        if (_theExcelApp.CommandBars[i].Name == "Pivot Chart Popup" && pivotChartCommandMenu == null)
                        {
                            pivotChartCommandMenu = _theExcelApp.CommandBars[i];
                        }
                    }

                    // The cell, row and column popups are made visible at once. The chart, picture
                    // and pivot popups keep whatever visibility MakeShortcutMenu gives them and
                    // are switched later by EnableChartShortcutMenus, EnablePictureShortcutMenus
                    // and EnableShortcutMenus.
                    if (cellCommandMenu != null)
                    {
                        _cellEVRELORPopup = MakeShortcutMenu(cellCommandMenu, menubarName, _cellShortcutMenus);
                        _cellEVRELORPopup.Visible = true;
                    }
                    if (rowCommandMenu != null)
                    {
                        _rowEVRELORPopup = MakeShortcutMenu(rowCommandMenu, menubarName, _rowShortcutMenus);
                        _rowEVRELORPopup.Visible = true;
                    }
                    if (columnCommandMenu != null)
                    {
                        _columnEVRELORPopup = MakeShortcutMenu(columnCommandMenu, menubarName, _columnShortcutMenus);
                        _columnEVRELORPopup.Visible = true;
                    }
                    if (chartToolbarCommandMenu != null)
                    {
                        _chartToolbarEVRELORPopup = MakeShortcutMenu(chartToolbarCommandMenu, menubarName, _chartToolbarMenus);
                    }
                    if (chartCommandMenu != null)
                    {
                        _chartEVRELORPopup = MakeShortcutMenu(chartCommandMenu, menubarName, _chartShortcutMenus);
                    }
                    if (chartPictureCommandMenu != null)
                    {
                        _pictureEVRELORPopup = MakeShortcutMenu(chartPictureCommandMenu, menubarName, _pictureShortcutMenus);
                    }
                    if (pivotTableCommandMenu != null)
                    {
                        _pivotTableEVRELORPopup = MakeShortcutMenu(pivotTableCommandMenu, menubarName, _pivotTableShortcutMenus);
                    }
                    if (pivotChartCommandMenu != null)
                    {
                        _pivotChartEVRELORPopup = MakeShortcutMenu(pivotChartCommandMenu, menubarName, _pivotChartShortcutMenus);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.MakeShortcutMenus", exc.Message);
                success = false;
            }
            return success;
        }
        #endregion

        /// <summary>
        /// Without a previous location the first-result placement rules apply; otherwise the new
        /// result is placed relative to the previous one. Returns true only when a placement was
        /// produced, and thePI is null whenever the result is false.
        /// </summary>
        public override bool DeterminePresentation(ReportInstance currentReportInstance, ReportingElement previousLocation, out PresentationInformation thePI)
        {
            string name = currentReportInstance.Name;
            if (previousLocation == null)
            {
                thePI = DetermineSingleReportPlacement(currentReportInstance);
            }
            else
            {
                thePI = DetermineMultipleReportPlacement(currentReportInstance, previousLocation);
            }

            return thePI != null;
        }

        /// <summary>
        /// Same choice for documents. The out value is null when placement fails, no sheet name can
        /// be made or the user cancels the prompt.
        /// </summary>
        public override bool DeterminePresentation(RSDocumentInstance docInstance, ReportingElement previousLocation, out PresentationInformation thePI)
        {
            string name = docInstance.Name;
            if (previousLocation == null)
            {
                thePI = DetermineSingleReportPlacement(docInstance);
            }
            else
            {
                thePI = DetermineMultipleReportPlacement(docInstance, previousLocation);
            }
            return thePI != null;
        }

        /// <summary>
        /// First measures how many rows and columns the previous result takes, then applies the
        /// configured rule for subsequent results to pick the sheet and start cell. Grids use the
        /// area stored on the previous last block. Charts use the chart size settings, and pivot
        /// tables are measured from the live table; either falls back to the stored area when its
        /// lookup fails. Returns null on a cancel, on an empty sheet name or on any error.
        /// </summary>
        private PresentationExcel DetermineMultipleReportPlacement(ObjectInstance objectInstance, ReportingElement previouslyDisplayedReport)
	    {
            object nullItem = System.Reflection.Missing.Value;
            PresentationExcel display = null;
            int previousRows;
            int previousCols;
            string name = objectInstance.Name;
            int nHeaderRows = 0;

            try
            {
            	var officeUIInterface = (ExcelUIInterface)_officeUIInterface;
                // Grid-like types take the stored area directly. Only the five chart and pivot
                // types listed need the sheet to be measured.
                if ((previouslyDisplayedReport.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTCHART) &&
                     (previouslyDisplayedReport.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE) &&
                    (previouslyDisplayedReport.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART) &&
                    (previouslyDisplayedReport.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART) &&
                    (previouslyDisplayedReport.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CHART_IMPLICIT))
                {
	                // Plain grid: the recorded area of the last block on the last page is taken as
	                // the footprint.
	                previousRows = previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement.AreaOfPresentation.Rows;
	                previousCols = previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement.AreaOfPresentation.Columns;
				}
				else
				{
					Worksheet worksheet = (Worksheet)officeUIInterface.ActiveWorkbook.ActiveSheet;
					var previousPresentation = 
                        (PresentationExcel)previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement;

                    // The three chart types are measured here. PRESENTAS_PIVOTTABLE and
                    // PRESENTAS_PIVOTTABLE_PIVOTCHART go to the pivot branch below.
                    if (previouslyDisplayedReport.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTCHART ||
                        previouslyDisplayedReport.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART ||
                        previouslyDisplayedReport.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
					{
                        try
                        {
                            // Chart footprint: the configured chart height plus the header rows
                            // drawn with it, and the configured chart width. The chart is looked
                            // up by its stored name first, so if that lookup fails the fallback to
                            // the stored area runs instead.
                            nHeaderRows = RenderDetailsToGrid.CalculateNumberOfHeaderRows(previouslyDisplayedReport, previouslyDisplayedReport.DisplaySettings.ReportDetailLayout , true, true);
                            string chartName = previousPresentation.ChartName;
                            ChartObject chartObj = (ChartObject)worksheet.ChartObjects(chartName);
                            previousRows = Kernel.ConfigOptions.OfficeChartHeight;
                            previousRows = previousRows + nHeaderRows;
                            previousCols = Kernel.ConfigOptions.OfficeChartWidth;
                        }
                        catch
                        {
                            previousRows = previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement.AreaOfPresentation.Rows;
                            previousCols = previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement.AreaOfPresentation.Columns;
                        }
					}
					else
					{
						string pivotTableName = previousPresentation.PivotTableName;

                        try
                        {
                            // The pivot footprint is measured from the live table. Columns are the
                            // row-label columns plus the data columns. Rows are the column-label
                            // rows plus the data rows plus a fixed allowance, then the header
                            // rows. Example: 2 row-label columns, 4 data columns, 1 column-label
                            // row, 10 data rows and 3 header rows give 6 columns and 1 + 10 + 2 +
                            // 3 = 16 rows.
                            PivotTable pivotTable = (PivotTable)worksheet.PivotTables(pivotTableName);
                            nHeaderRows = RenderDetailsToGrid.CalculateNumberOfHeaderRows(previouslyDisplayedReport, previouslyDisplayedReport.DisplaySettings.ReportDetailLayout, true, true);

                            if (pivotTable.RowRange != null && pivotTable.RowRange.Columns != null)
                            {
                                previousCols = pivotTable.RowRange.Columns.Count + pivotTable.DataBodyRange.Columns.Count;
                            }
                            else
                            {
                                previousCols = pivotTable.DataBodyRange.Columns.Count;
                            }

                            if (pivotTable.ColumnRange != null && pivotTable.ColumnRange.Rows != null)
                            {
                                previousRows = pivotTable.ColumnRange.Rows.Count + pivotTable.DataBodyRange.Rows.Count + 2; //for filter header
                            }
                            else
                            {
                                previousRows = pivotTable.DataBodyRange.Rows.Count + 3; //for filter header
                            }
                            previousRows = previousRows + nHeaderRows;

                            // When a pivot chart is shown with the table, the configured chart
                            // height and one more row are added. With a chart height of 15, the 16
                            // rows above become 32.
                            if (previouslyDisplayedReport.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                            {
                                previousRows += Kernel.ConfigOptions.OfficeChartHeight;
                                previousRows++; // because of the extra space above the datagrid on report
                            }
                        }
                        catch
                        {
                            // If the pivot table cannot be read, the stored area is used. In the
                            // combined table-and-chart case, 3 rows are then added to it and 2
                            // columns removed.
                            previousRows = previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement.AreaOfPresentation.Rows;
                            previousCols = previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement.AreaOfPresentation.Columns;

                            if (previouslyDisplayedReport.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                            {
                                previousRows += 3;
                                previousCols -= 2;
                            }
                        }
					}
				}

                // The start placement of the previous last block. Its cell and sheet anchor every
                // relative rule below; the switch checks it for null again before use.
                var previous =
                    (PresentationExcel)previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement;
                if (previous == null)
                {
                    Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                        objectInstance.Guid, "Previous location was null:  " + previouslyDisplayedReport);
                    return null;
                }

                display = new PresentationExcel();
                switch (Kernel.ConfigOptions.ExcelPlacementSubsequentResults)
                {
                    case EnumResultPlacement.PLACEMENT_EXCEL_BELOW_PREVIOUS:
                        {
                            Worksheet worksheet = (Worksheet)officeUIInterface.ActiveWorkbook.ActiveSheet;
                            if (previous == null)
                            {
                                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                                    objectInstance.Guid, "Location is not of type Excel:  " + previouslyDisplayedReport.Name);
                                return null;
                            }
                            display.DisplaySheetName = previous.DisplaySheetName;
                            try
                            {
                                Range cell = (Range)worksheet.Range[previous.DisplayCellName, nullItem];
                                // Below: the next row skips the previous footprint plus the
                                // configured gap. Example: previous start B3, 20 rows used and a
                                // gap of 2 give row 25 in column 2, so the new cell is B25.
                                int nextRow = cell.Row + previousRows + Kernel.ConfigOptions.ExcelPlacementSubsequentBelowRows;
                                int nextCol = cell.Column;
                                cell = (Range)worksheet.Cells[nextRow, nextCol];
                                // get_Address with both absolute flags false and the A1 style
                                // returns a plain reference such as B25 rather than $B$25.
                                display.DisplayCellName = cell.get_Offset(0, 0).get_Address(false, false, XlReferenceStyle.xlA1, false, nullItem);
                            }
                            catch
                            {
                                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                                    objectInstance.Guid, "Unable to calculate next location:  " + previouslyDisplayedReport.Name);
                                return null;
                            }
                        }
                        break;
                    case EnumResultPlacement.PLACEMENT_EXCEL_RIGHT_OF_PREVIOUS:
                        {
                            Worksheet worksheet = (Worksheet)officeUIInterface.ActiveWorkbook.ActiveSheet;
                            if (previous == null)
                            {
                                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                                    objectInstance.Guid, "Previous location is not Excel location:  " + previouslyDisplayedReport.Name);
                                return null;
                            }
                            display.DisplaySheetName = previous.DisplaySheetName;
                            try
                            {
                                Range cell = (Range)worksheet.Range[previous.DisplayCellName, nullItem];
                                int nextRow = cell.Row;
                                // Right: the same row, with columns skipped by the previous width
                                // plus the configured gap. Example: previous start B3, 5 columns
                                // used and a gap of 1 give column 8 in row 3, so the new cell is
                                // H3.
                                int nextCol = cell.Column + previousCols + Kernel.ConfigOptions.ExcelPlacementSubsequentRightColumns;
                                cell = (Range)worksheet.Cells[nextRow, nextCol];
                                display.DisplayCellName = cell.get_Offset(0, 0).get_Address(false, false, XlReferenceStyle.xlA1, false, nullItem);
                            }
                            catch
                            {
                                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                                    objectInstance.Guid, "Unable to calculate next location. " + previouslyDisplayedReport.Name);
                                return null;
                            }
                        }
                        break;
                    case EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET:
                        // New sheet: Utils.DetermineNewSheetName derives a sheet name from the
                        // result's name. When it returns an empty name no usable sheet exists and
                        // placement fails with null.
                        display.DisplaySheetName = Utils.DetermineNewSheetName(officeUIInterface.ActiveWorkbook, name);
                        if (display.DisplaySheetName.Length == 0)
                        {
                            return null;
                        }
                        display.DisplayCellName = "A1";
                        break;
                    case EnumResultPlacement.PLACEMENT_EXCEL_PROMPTED:
                        {
                            // The placement dialog opens through the instance's status dialog when
                            // there is one, using that dialog's Invoke with its
                            // ShowDialogDelegate. Otherwise it is shown directly as a modal
                            // dialog. A cancelled dialog yields null, and otherwise its sheet and
                            // cell become the placement.
                            MineVio.ExcelPlacementDialog ePD = new MineVio.ExcelPlacementDialog();
                            ePD.Initialize(name, "A1", _theExcelApp.Sheets, name);

                            if (objectInstance.ExecuteStatusDialog != null)
                            {
                                object[] parms = new object[1] { ePD };
                                objectInstance.ExecuteStatusDialog.Invoke(objectInstance.ExecuteStatusDialog.ShowDialogDelegate, parms);
                            }
                            else
                            {
                                ePD.ShowDialog();
                            }

                            if (ePD.IsCancelled)
                            {
                                return null;
                            }
                            display.DisplaySheetName = ePD.ExcelSheet;
                            display.DisplayCellName = ePD.ExcelCell;
                            break;
                        }
                    default:
                        // Any other configured value falls back to a new sheet at A1, with the
                        // same empty-name check.
                        display.DisplaySheetName = Utils.DetermineNewSheetName(officeUIInterface.ActiveWorkbook, name);
                        if (display.DisplaySheetName.Length == 0)
                        {
                            return null;
                        }
                        display.DisplayCellName = "A1";
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                    objectInstance.Guid, ex.Message);
                display = null;
            }
            return display;
        }

        /// <summary>
        /// Placement for a reporting element: the new result always goes to a new sheet named from
        /// the element and reuses the previous placement's start cell. Returns null when the
        /// previous block has no placement or no sheet name can be made; exceptions are not caught
        /// here.
        /// </summary>
        private PresentationExcel DetermineMultipleReportPlacement(ReportingElement rsLoc, ReportingElement previouslyDisplayedReport)
        {
            object nullItem = System.Reflection.Missing.Value;
            PresentationExcel display = null;
            PresentationExcel previousPlacement = null;

            var officeUIInterface = (ExcelUIInterface)_officeUIInterface;
            previousPlacement =
                (PresentationExcel)previouslyDisplayedReport.DisplayedPages.GetLastPage().DisplayedBlocks.GetLastBlock().DisplayPlacement;
            if (previousPlacement == null)
            {
                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineMultipleReportPlacement",
                    rsLoc.Guid, "Previous location was null:  " + previouslyDisplayedReport);
                return null;
            }

            display = new PresentationExcel();
            display.DisplaySheetName = Utils.DetermineNewSheetName(officeUIInterface.ActiveWorkbook, rsLoc.Name);
            if (display.DisplaySheetName.Length == 0)
            {
                return null;
            }
            display.DisplayCellName = previousPlacement.DisplayCellName;
            return display;
        }

        /// <summary>
        /// Places the first result according to ExcelPlacementFirstResult: at the active cell of
        /// the active sheet, on a new sheet at A1, or where the user picks in the placement dialog.
        /// Returns null when no sheet name can be formed, the user cancels or an error occurs.
        /// </summary>
        private PresentationExcel DetermineSingleReportPlacement(ObjectInstance objectInstance)
	    {
            object nullItem = System.Reflection.Missing.Value;
            PresentationExcel display = null;
            string name = objectInstance.Name;

            try
            {
                var officeUIInterface = (ExcelUIInterface)_officeUIInterface;
                display = new PresentationExcel();

                switch (Kernel.ConfigOptions.ExcelPlacementFirstResult)
                {
                    case EnumResultPlacement.PLACEMENT_CURRENT_LOCATION:
                        // If the active sheet or cell cannot be read, for instance when the active
                        // sheet is a chart sheet and the Worksheet cast throws, placement falls
                        // back to a new sheet at A1. A sheet name that Utils.ValidExcelSheetName
                        // reduces to empty fails instead, with a log entry.
                        try
                        {
                            Worksheet thesheet = (Worksheet)officeUIInterface.ActiveWorkbook.ActiveSheet;
                            display.DisplaySheetName = Utils.ValidExcelSheetName(thesheet.Name);
                            if (display.DisplaySheetName.Length == 0)
                            {
                                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineSingleReportPlacement",
                                    objectInstance.Guid, "Could not create a valid worksheet name from '" + thesheet.Name + "'");
                                return null;
                            }
                            Range theactivecell = (Range)officeUIInterface.ActiveCell;
                            display.DisplayCellName = theactivecell.get_Offset(0, 0).get_Address(false, false, XlReferenceStyle.xlA1, false, nullItem);
                        }
                        catch
                        {
                            display.DisplaySheetName = Utils.DetermineNewSheetName(officeUIInterface.ActiveWorkbook, name);
                            if (display.DisplaySheetName.Length == 0)
                            {
                                return null;
                            }
                            display.DisplayCellName = "A1";
                        }
                        break;
                    case EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET:
                        display.DisplaySheetName = Utils.DetermineNewSheetName(officeUIInterface.ActiveWorkbook, name);
                        if (display.DisplaySheetName.Length == 0)
                        {
                            return null;
                        }
                        display.DisplayCellName = "A1";
                        break;
                    case EnumResultPlacement.PLACEMENT_EXCEL_PROMPTED:
                        {
                            MineVio.ExcelPlacementDialog ePD = new MineVio.ExcelPlacementDialog();
                            ePD.Initialize(name, "A1", officeUIInterface.ActiveWorkbook.Sheets, name);

                            if (objectInstance.ExecuteStatusDialog != null)
                            {
                                object[] parms = new object[1] { ePD };
                                objectInstance.ExecuteStatusDialog.Invoke(objectInstance.ExecuteStatusDialog.ShowDialogDelegate, parms);
                            }
                            else
                            {
                                ePD.ShowDialog();
                            }

                            if (ePD.IsCancelled)
                            {
                                return null;
                            }
                            display.DisplaySheetName = ePD.ExcelSheet;
                            display.DisplayCellName = ePD.ExcelCell;
                            break;
                        }
                    default:
                        display.DisplaySheetName = Utils.DetermineNewSheetName(officeUIInterface.ActiveWorkbook, name);
                        if (display.DisplaySheetName.Length == 0)
                        {
                            return null;
                        }
                        display.DisplayCellName = "A1";
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DetermineSingleReportPlacement",
                    objectInstance.Guid, ex.Message);
                display = null;
            }
            return display;
        }

        /// <summary>
        /// Makes sure there is a usable active workbook. Reading Sheets.Count probes it, and if
        /// that throws a sheet is added. With no workbook open ActiveWorkbook is null, so both the
        /// probe and the Add throw, and the outer handler creates a new workbook and activates it.
        /// </summary>
        internal void ActivateWorkbook()
        {
            object nullItem = System.Reflection.Missing.Value;

            Workbook wb = null;
            try
            {
                wb = _theExcelApp.ActiveWorkbook;
                try
                {
                    int count = wb.Sheets.Count;
                }
                catch
                {
                    // populate this active workbook
                    _theExcelApp.ActiveWorkbook.Sheets.Add(nullItem, nullItem, nullItem, nullItem);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.ActivateWorkbook", exc.Message);
                wb = _theExcelApp.Workbooks.Add(nullItem);
                wb.Activate();
            }
        }
            
        /// <summary>
        /// Maps a sheet's tab name to its VBA code name. An unknown name or any error returns an
        /// empty string.
        /// </summary>
        internal string GetSheetCodeName(string sheetName)
        {
            try
            {
                Worksheet sheet = _theExcelApp.Worksheets[sheetName];
                return sheet.CodeName;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup: scans the 1-based Worksheets collection for the sheet whose code name
        /// matches and returns its tab name. Returns empty when none matches or on error. Only
        /// worksheets are searched, not chart sheets.
        /// </summary>
        internal string GetSheetName(string sheetCodeName)
        {
            try
            {
                for (int i = 1; i <= _theExcelApp.Worksheets.Count; i++)
                {
                    Worksheet sheet = _theExcelApp.Worksheets[i];
                    if (sheet.CodeName == sheetCodeName)
                    {
                        return (String)sheet.Name;
                    }
                }

                return String.Empty;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Turns Excel's screen redraw on or off. Does nothing before SetOfficeApplication or after
        /// Cleanup, when no application is held.
        /// </summary>
        public override void UpdateScreen(bool toDo)
        {
            if (_theExcelApp != null)
                _theExcelApp.ScreenUpdating = toDo;
        }

        /// <summary>
        /// Activates the block's sheet and selects its start cell. For the chart types the steps
        /// are not guarded, so a missing sheet or a bad cell name throws to the caller; other types
        /// only log the failure. Whenever the method returns normally the result is true.
        /// </summary>
        public override bool NavigateTo(BlockLocation blockLocation)
        {
            object nullItem = System.Reflection.Missing.Value;
            Workbook thewb = null;
            Worksheet theSheet = null;

            thewb = (Workbook)_theExcelApp.ActiveWorkbook;

            object sheetName = null;
            var displayPlacement = (PresentationExcel)blockLocation.PresentationInformation;

            switch (blockLocation.ReportElement.DisplaySettings.PresentAs)
            {
                case EnumPresentAs.PRESENTAS_CHART:
                case EnumPresentAs.PRESENTAS_PIVOTCHART:
                case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_CHART:
                case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    sheetName = displayPlacement.DisplaySheetName;
                    theSheet = (Worksheet)thewb.Worksheets[sheetName];
                    theSheet.Activate();
                    Range chartCell = null;
                    chartCell = (Range)theSheet.Range[displayPlacement.DisplayCellName, nullItem];
                    chartCell.Select();
                    break;
                default:
                    try
                    {
                        sheetName = displayPlacement.DisplaySheetName;
                        theSheet = (Worksheet)thewb.Worksheets[sheetName];
                        theSheet.Activate();
                        Range namedCell = null;
                        namedCell = (Range)theSheet.Range[displayPlacement.DisplayCellName, nullItem];
                        namedCell.Select();
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.NavigateTo", exc.Message);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Removes each location with progress feedback, passing true to DeleteReportingElement
        /// where ClearLocations passes false. Screen updating is switched off before the loop and
        /// back on in finally, even after an error. When the first location's instance has a status
        /// dialog, the switch goes through that dialog's SetScreenUpdatingDelegate; otherwise it is
        /// made directly on Excel.
        /// </summary>
        public override bool DeleteLocations(ReportingElements locations, bool showProgress)
        {
            // The wait dialog counts from 1 to the number of locations. Progress is reported as ii
            // + 1, so after the last of 4 items it reads 4.
            WaitDialog waitDialog = new WaitDialog(String.Empty, 1, locations.Count);
            bool success = false;
            ReportingElement report = null;

            try
            {
                if (showProgress)
                {
                    waitDialog.Display();
                }

                if (locations.Count > 0)
                {
                    // Only the first location's instance decides how screen updating is switched.
                    // The delegate receives false here and true in the finally block.
                    if (locations.Item(0).ObjectInstance.ExecuteStatusDialog != null)
                    {
                        object[] parms = new object[1] { false };
                        locations.Item(0).ObjectInstance.ExecuteStatusDialog.Invoke(locations.Item(0).ObjectInstance.ExecuteStatusDialog.SetScreenUpdatingDelegate, parms);
                    }
                    else
                    {
                        this.UpdateScreen(false);
                    }
                }
                else
                {
                    this.UpdateScreen(false);
                }

                for (int ii = 0; ii < locations.Count; ii++)
                {
                    report = locations.Item(ii);
                    DeleteReportingElement(report, true);
                    if (showProgress)
                    {
                        waitDialog.UpdateProgress(ii + 1);
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than logged and return false. The finally
                // block still restores screen updating and hides the wait dialog.
                Utils.DisplayEVRELOROfficeError(ex.Message);
                success = false;
            }
            finally
            {
                if (showProgress)
                {
                    waitDialog.Conceal();
                }
                if (locations.Count > 0)
                {
                    if (locations.Item(0).ObjectInstance.ExecuteStatusDialog != null)
                    {
                        object[] parms = new object[1] { true };
                        locations.Item(0).ObjectInstance.ExecuteStatusDialog.Invoke(locations.Item(0).ObjectInstance.ExecuteStatusDialog.SetScreenUpdatingDelegate, parms);
                    }
                    else
                    {
                        this.UpdateScreen(true);
                    }
                }
                else
                {
                    this.UpdateScreen(true);
                }
            }
            return success;
        }

        /// <summary>
        /// Same sequence as DeleteLocations, including the screen-updating switch and the progress
        /// count, except that DeleteReportingElement receives false for each location.
        /// </summary>
        public override bool ClearLocations(ReportingElements locations, bool showProgress)
        {
            WaitDialog waitDialog = new WaitDialog(String.Empty, 1, locations.Count);
            bool success = false;
            ReportingElement report = null;

            try
            {
                if (showProgress)
                {
                    waitDialog.Display();
                }

                if (locations.Count > 0)
                {
                    if (locations.Item(0).ObjectInstance.ExecuteStatusDialog != null)
                    {
                        object[] parms = new object[1] { false };
                        locations.Item(0).ObjectInstance.ExecuteStatusDialog.Invoke(locations.Item(0).ObjectInstance.ExecuteStatusDialog.SetScreenUpdatingDelegate, parms);
                    }
                    else
                    {
                        this.UpdateScreen(false);
                    }
                }
                else
                {
                    this.UpdateScreen(false);
                }

                for (int ii = 0; ii < locations.Count; ii++)
                {
                    report = locations.Item(ii);
                    DeleteReportingElement(report, false);
                    if (showProgress)
                    {
                        waitDialog.UpdateProgress(ii + 1);
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
                success = false;
            }
            finally
            {
                if (showProgress)
                {
                    waitDialog.Conceal();
                }
                if (locations.Count > 0)
                {
                    if (locations.Item(0).ObjectInstance.ExecuteStatusDialog != null)
                    {
                        object[] parms = new object[1] { true };
                        locations.Item(0).ObjectInstance.ExecuteStatusDialog.Invoke(locations.Item(0).ObjectInstance.ExecuteStatusDialog.SetScreenUpdatingDelegate, parms);
                    }
                    else
                    {
                        this.UpdateScreen(true);
                    }
                }
                else
                {
                    this.UpdateScreen(true);
                }
            }
            return success;
        }

        /// <summary>
        /// Finds the persisted report whose recorded area on the active sheet contains the current
        /// selection. The reference point is the active cell, replaced by the top-left cell of a
        /// selected picture or of the active chart. A chart matches by its chart object name, a
        /// pivot table by its live range, and anything else by its stored block area. A match also
        /// turns the chart shortcut menus on. Returns null when nothing matches or on error.
        /// </summary>
        public override ReportingElement FindReportAtCurrentLocation()
        {
            ReportingElement foundReport = null;
            bool found = false;
            object nullItem = System.Reflection.Missing.Value;
            string chartName = null;
            Worksheet worksheet = null;
            Range selectedCell = null;
            int row = 1;
            int column = 1;
            string officeSheetName = string.Empty;

            try
            {
                worksheet = (Worksheet)_theExcelApp.ActiveSheet;
                officeSheetName = worksheet.Name;

                selectedCell = _theExcelApp.ActiveCell;

                try
                {
                    // When the sheet has shapes, the selection is tried as a picture. If the
                    // selection is a cell range the cast throws, which is only logged, and the
                    // active cell is kept.
                    if (worksheet.Shapes.Count > 0)
                    {
                        var picture = (Microsoft.Office.Interop.Excel.Picture)_theExcelApp.Selection;
                        selectedCell = (Range)picture.TopLeftCell;
                    }
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindReportAtCurrentLocation", exc.Message);
                }

                try
                {
                    // With no active chart, reading Parent or casting it fails and chartName stays
                    // null, so the cell-range tests below are used.
                    Chart activeChart = (Chart)_theExcelApp.ActiveChart;
                    var chartObject = (ChartObject)activeChart.Parent;
                    chartName = chartObject.Name;
                    selectedCell = (Range)chartObject.TopLeftCell;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindReportAtCurrentLocation", exc.Message);
                }
                // get selected cell coord
                if (selectedCell != null)
                {
                    row = selectedCell.Row;
                    column = selectedCell.Column;
                }

                // search for chart/cell location in list of persisted info
                ReportingElements persistedReports;
                RetrieveListOfPersistedReports(out persistedReports);
                Pages pages;
                Page page;
                Block block;
                int locationIndex = 0;
                int pageIndex = 0;
                int blockIndex = 0;
                // The loop conditions test found before moving on, so after a match foundReport
                // still holds the matching element when the loops end. Without a match it holds
                // the last element examined and is discarded below.
                for (locationIndex = 0; locationIndex < persistedReports.Count && !found; locationIndex++)
                {
                    foundReport = persistedReports.Item(locationIndex);
                    pages = foundReport.DisplayedPages;
                    for (pageIndex = 0; pageIndex < pages.Count && !found; pageIndex++)
                    {
                        page = pages.Item(pageIndex);
                        for (blockIndex = 0; blockIndex < page.DisplayedBlocks.Count && !found; blockIndex++)
                        {
                            block = page.DisplayedBlocks.Item(blockIndex);
                            PresentationExcel persistedLocation = (PresentationExcel)block.DisplayPlacement;
                            // Blocks on other sheets are skipped by name before any range is
                            // resolved, so stored cell names are looked up only for blocks on the
                            // active sheet.
                            if (persistedLocation.DisplaySheetName == officeSheetName)
                            {
                                if (chartName != null && chartName.Length > 0)
                                {
                                    if (persistedLocation.ChartName == chartName &&
                                        persistedLocation.DisplaySheetName == officeSheetName)
                                    {
                                        found = true;
                                    }
                                }
                                else
                                {
                                    //Pivot table
                                    if (persistedLocation.PivotTableName != null && persistedLocation.PivotTableName.Length > 0)
                                    {
                                        try
                                        {
                                            worksheet = (Worksheet)_theExcelApp.ActiveWorkbook.Worksheets[persistedLocation.DisplaySheetName];
                                            PivotTable activePivotTable = (PivotTable)worksheet.PivotTables(persistedLocation.PivotTableName);

                                            if (activePivotTable != null)
                                            {
                                                // TableRange2 covers the whole pivot table including
                                                // its page fields. The test is half-open, so a table
                                                // starting at row 5 with 10 rows covers rows 5 to
                                                // 14.
                                                int startRow = activePivotTable.TableRange2.Cells.Row;
                                                int startCol = activePivotTable.TableRange2.Cells.Column;
                                                int rowCount = activePivotTable.TableRange2.Cells.Rows.Count;
                                                int colCount = activePivotTable.TableRange2.Cells.Columns.Count;
                                                int toRow = startRow + rowCount;
                                                int toCol = startCol + colCount;

                                                if (row >= startRow && row < toRow && column >= startCol && column < toCol)
                                                {
                                                    found = true;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            found = false;
                                        }
                                    }
                                    //Chart or Grid Part
                                    else
                                    {
                                        // The stored area is tested the same half-open way: a
                                        // block at C4 spanning 10 rows and 3 columns covers rows 4
                                        // to 13 and columns C to E.
                                        Range persistedCell = (Range)worksheet.Range[persistedLocation.DisplayCellName, nullItem];
                                        int persistedRow = persistedCell.Row;
                                        int persistedColumn = persistedCell.Column;
                                        int toRow = persistedRow + persistedLocation.AreaOfPresentation.Rows;
                                        int toCol = persistedColumn + persistedLocation.AreaOfPresentation.Columns;

                                        if (row >= persistedRow && row < toRow && column >= persistedColumn && column < toCol)
                                        {
                                            found = true;
                                        }
                                    }
                                }
                                //Right click context menu will be enable when user right click chart, pivot table
                                if (found) { EnableChartShortcutMenus(true); }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindReportAtCurrentLocation", ex.Message);
            }

            if (found)
            {
                return foundReport;
            }

            return null;
        }

        /// <summary>
        /// Like FindReportAtCurrentLocation, but for a given sheet and cell name, and with no
        /// picture or pivot-table handling. The active chart is consulted only when selectedCell
        /// stays null. An unknown sheet name makes the Worksheets lookup throw, which is logged and
        /// yields null.
        /// </summary>
        public ReportingElement FindReportAtCell(string sheetName, string cellName)
        {
            ReportingElement foundReport = null;
            bool found = false;
            object nullItem = System.Reflection.Missing.Value;
            string chartName = null;
            Worksheet worksheet = null;
            Range selectedCell = null;
            int row = 1;
            int column = 1;
            try
            {
                worksheet = (Worksheet)_theExcelApp.ActiveWorkbook.Worksheets[sheetName];
                if (worksheet != null)
                {
                    selectedCell = worksheet.Range[cellName, System.Reflection.Missing.Value];
                }

                if (selectedCell != null)
                {
                    row = selectedCell.Row;
                    column = selectedCell.Column;
                }
                else
                {
                    try
                    {
                        Chart activeChart = (Chart)_theExcelApp.ActiveChart;
                        var chartObject = (ChartObject)activeChart.Parent;
                        chartName = chartObject.Name;
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindReportAtCell", exc.Message);
                    }
                }

                ReportingElements persistedReports;
                RetrieveListOfPersistedReports(out persistedReports);
                Pages pages;
                Page page;
                Block block;
                int locationIndex = 0;
                int pageIndex = 0;
                int blockIndex = 0;
                for (locationIndex = 0; locationIndex < persistedReports.Count && !found; locationIndex++)
                {
                    foundReport = persistedReports.Item(locationIndex);
                    pages = foundReport.DisplayedPages;
                    for (pageIndex = 0; pageIndex < pages.Count && !found; pageIndex++)
                    {
                        page = pages.Item(pageIndex);
                        for (blockIndex = 0; blockIndex < page.DisplayedBlocks.Count && !found; blockIndex++)
                        {
                            block = page.DisplayedBlocks.Item(blockIndex);
                            PresentationExcel persistedLocation = (PresentationExcel)block.DisplayPlacement;
                            if (persistedLocation.DisplaySheetName == sheetName)
                            {
                                if (chartName != null && chartName.Length > 0)
                                {
                                    if (persistedLocation.ChartName == chartName &&
                                        persistedLocation.DisplaySheetName == sheetName)
                                    {
                                        found = true;
                                    }
                                }
                                else
                                {
                                    Range persistedCell = (Range)worksheet.Range[persistedLocation.DisplayCellName, nullItem];
                                    int persistedRow = persistedCell.Row;
                                    int persistedColumn = persistedCell.Column;
                                    int toRow = persistedRow + persistedLocation.AreaOfPresentation.Rows;
                                    int toCol = persistedColumn + persistedLocation.AreaOfPresentation.Columns;

                                    if (row >= persistedRow && row < toRow && column >= persistedColumn && column < toCol)
                                    {
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindReportAtCell", ex.Message);
            }

            if (found)
            {
                return foundReport;
            }

            return null;
        }

        /// <summary>
        /// Runs the same search as FindReportAtCurrentLocation but returns the exact page and block
        /// containing the selection as a BlockLocation. Here the active chart is consulted only
        /// when no cell could be found, and chart shortcut menus are not changed.
        /// </summary>
        public override BlockLocation FindBlockAtCurrentLocation()
        {
            BlockLocation currentLocation = null;
            bool found = false;
            object nullItem = System.Reflection.Missing.Value;
            string chartName = null;
            Worksheet worksheet = null;
            Range selectedCell = null;
            int row = 1;
            int column = 1;

            try
            {
                worksheet = (Worksheet)_theExcelApp.ActiveSheet;
                string officeSheetName = worksheet.Name;

                // Reading ActiveCell may fail; selectedCell is then null, so the active chart is
                // checked below.
                try
                {
                    selectedCell = _theExcelApp.ActiveCell;
                }
                catch
                {
                    selectedCell = null;
                }
                
                try
                {
                    if (worksheet.Shapes.Count > 0)
                    {
                        var picture = (Microsoft.Office.Interop.Excel.Picture)_theExcelApp.Selection;
                        selectedCell = (Range)picture.TopLeftCell;
                    }
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindBlockAtCurrentLocation", exc.Message);
                }

                if (selectedCell != null)
                {
                    row = selectedCell.Row;
                    column = selectedCell.Column;
                }
                else
                {
                    try
                    {
                        Chart activeChart = (Chart)_theExcelApp.ActiveChart;
                        chartName = activeChart.Name;
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindBlockAtCurrentLocation", exc.Message);
                    }
                }

                // search for chart/cell location in list of persisted info
                ReportingElements persistedReports;
                RetrieveListOfPersistedReports(out persistedReports);
                ReportingElement tempReport = null;
                Pages pages;
                Page page;
                Block block;
                int locationIndex = 0;
                int pageIndex = 0;
                int blockIndex = 0;
                for (locationIndex = 0; locationIndex < persistedReports.Count && !found; locationIndex++)
                {
                    tempReport = persistedReports.Item(locationIndex);
                    pages = tempReport.DisplayedPages;
                    for (pageIndex = 0; pageIndex < pages.Count && !found; pageIndex++)
                    {
                        page = pages.Item(pageIndex);
                        for (blockIndex = 0; blockIndex < page.DisplayedBlocks.Count && !found; blockIndex++)
                        {
                            block = page.DisplayedBlocks.Item(blockIndex);
                            PresentationExcel persistedLocation = (PresentationExcel)block.DisplayPlacement;
                            if (persistedLocation.DisplaySheetName == officeSheetName)
                            {
                                if (chartName != null && chartName.Length > 0)
                                {
                                    // Chart matches compare the active chart's Name with the sheet
                                    // name, a space and the stored chart name. A placement on
                                    // sheet Data with chart Chart 1 gives the string Data Chart 1.
                                    string fullChartName = persistedLocation.DisplaySheetName + " " + persistedLocation.ChartName;
                                    if (fullChartName == chartName)
                                    {
                                        found = true;
                                    }
                                }
                                else
                                {
                                    //Pivot table
                                    if (persistedLocation.PivotTableName != null && persistedLocation.PivotTableName.Length > 0)
                                    {
                                        try
                                        {
                                            worksheet = (Worksheet)_theExcelApp.ActiveWorkbook.Worksheets[persistedLocation.DisplaySheetName];
                                            PivotTable activePivotTable = (PivotTable)worksheet.PivotTables(persistedLocation.PivotTableName);

                                            if (activePivotTable != null)
                                            {
                                                int startRow = activePivotTable.TableRange2.Cells.Row;
                                                int startCol = activePivotTable.TableRange2.Cells.Column;
                                                int rowCount = activePivotTable.TableRange2.Cells.Rows.Count;
                                                int colCount = activePivotTable.TableRange2.Cells.Columns.Count;
                                                int toRow = startRow + rowCount;
                                                int toCol = startCol + colCount;

                                                if (row >= startRow && row < toRow && column >= startCol && column < toCol)
                                                {
                                                    found = true;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            found = false;
                                        }
                                    }
                                    //Chart or Grid
                                    else
                                    {
                                        Range persistedCell = (Range)worksheet.Range[persistedLocation.DisplayCellName, nullItem];
                                        int persistedRow = persistedCell.Row;
                                        int persistedColumn = persistedCell.Column;
                                        int toRow = persistedRow + persistedLocation.AreaOfPresentation.Rows;
                                        int toCol = persistedColumn + persistedLocation.AreaOfPresentation.Columns;

                                        if (row >= persistedRow && row < toRow && column >= persistedColumn && column < toCol)
                                        {
                                            found = true;
                                        }
                                    }
                                }
                            }
                            // The BlockLocation is built inside the innermost loop, before the for
                            // increments run, so pageIndex and blockIndex here are the matching
                            // block's own indices. Report_Properties_Click builds its
                            // BlockLocation after its loops and therefore subtracts one from each.
                            if (found)
                            {
                                currentLocation = new BlockLocation(tempReport, pageIndex, blockIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.FindReportAtCurrentLocation", ex.Message);
            }

            if (found)
            {
                return currentLocation;
            }

            return null;
        }

        /// <summary>
        /// Shows or hides the add-in entries on the cell, row and column menus and the whole
        /// pivot-table popup. If the pivot-table popup was never created, the assignment throws
        /// after the three lists are done and the error is only logged.
        /// </summary>
        internal override void EnableShortcutMenus(bool enable)
        {
            try
            {
                EnableSubMenus(_cellShortcutMenus, enable);
                EnableSubMenus(_rowShortcutMenus, enable);
                EnableSubMenus(_columnShortcutMenus, enable);
                _pivotTableEVRELORPopup.Visible = enable;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.EnableShortcutMenus", exc.Message);
            }
        }

        /// <summary>
        /// Sets each button's visibility by its position in the list. Positions 3, 4, 5, 13, 14 and
        /// 15 are always made visible. Position 12 follows enable only when a web URL is configured
        /// and is hidden otherwise, and every other position follows enable. Changing the order in
        /// which MakeShortcutMenu adds buttons changes which buttons these rules reach.
        /// </summary>
        protected void EnableSubMenus(ArrayList submenus, bool enable)
        {
            try
            {
                for (int ii = 0; ii < submenus.Count; ii++)
                {
                    var commandButton = (CommandBarButton)submenus[ii];
                    switch (ii)
                    {
                        case 3:
                        case 4:
                        case 5:
                        case 13:
                        case 14:
                        case 15:
                            commandButton.Visible = true;
                            break;
                        case 12:
                            if (Kernel.ConfigOptions.WebURL != null && Kernel.ConfigOptions.WebURL.Length > 0)
                            {
                                commandButton.Visible = enable;
                            }
                            else
                            {
                                commandButton.Visible = false;
                            }
                            break;
                        default:
                            commandButton.Visible = enable;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.EnableSubMenus", exc.Message);
            }
        }

        /// <summary>
        /// Acts only when Utils.OfficeExcelVersion is below 14 and not 12. With 11 the
        /// chart-toolbar, chart and pivot-chart popups are switched; with 12, 14 or higher the call
        /// does nothing. Popups that were never created are skipped.
        /// </summary>
        internal void EnableChartShortcutMenus(bool enable)
        {
            if (Utils.OfficeExcelVersion < 14 && Utils.OfficeExcelVersion != 12)
            {
                try
                {
                    if (_chartToolbarEVRELORPopup != null)
                    {
                        _chartToolbarEVRELORPopup.Visible = enable;
                    }
                    if (_chartEVRELORPopup != null)
                    {
                        _chartEVRELORPopup.Visible = enable;
                    }
                    if (_pivotChartEVRELORPopup != null)
                    {
                        _pivotChartEVRELORPopup.Visible = enable;
                    }
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.EnableChartShortcutMenus", exc.Message);
                }
            }
        }

        /// <summary>
        /// Shows or hides the picture popup. If that popup was never created the assignment throws
        /// and is only logged.
        /// </summary>
        internal void EnablePictureShortcutMenus(bool enable)
        {
            try
            {
                _pictureEVRELORPopup.Visible = enable;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.EnablePictureShortcutMenus", exc.Message);
            }
        }

        /// <summary>
        /// Captures the active sheet name and selection so that ResetLocation can return to them.
        /// Nothing new is captured when the active sheet is not a worksheet or when the display was
        /// started with changeActiveSelection set; the saved selection is then cleared, while the
        /// sheet name from an earlier call remains.
        /// </summary>
        internal override void SetLocation()
        {
            Worksheet sheet = null;

            try
            {
                sheet = (Worksheet)_theExcelApp.ActiveSheet;
            }
            catch
            {
                sheet = null;
            }

            if ((sheet != null) && (_changeActiveSelection == false))
            {
                _originalSheetName = sheet.Name;
                try
                {
                    _originalSelection = _theExcelApp.Selection;
                    // The captured selection is activated right away; if that fails the captured
                    // selection is dropped.
                    _originalSelection.Activate();
                }
                catch
                {
                    _originalSelection = null;
                }
            }
            else
            {
                _originalSelection = null;
            }
        }

        /// <summary>
        /// Reactivates the sheet saved by SetLocation and reselects the saved range. A deleted or
        /// renamed sheet is logged and nothing changes. With no saved selection only the sheet is
        /// activated.
        /// </summary>
        internal override void ResetLocation()
        {
            Worksheet sheet = null;
            object sheetName = null;

            if (_originalSheetName != null)
            {
                sheetName = _originalSheetName;
                try
                {
                    sheet = (Worksheet)_theExcelApp.Worksheets[sheetName];
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.ResetLocation", exc.Message);
                }

                try
                {
                    if (sheet != null)
                    {
                        sheet.Activate();
                        if (_originalSelection != null)
                        {
                            _originalSelection.Select();
                        }
                    }
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.ResetLocation", exc.Message);
                }
            }
        }

        /// <summary>
        /// Returns whether the active workbook has a sheet of this name, relying on the Sheets
        /// indexer throwing for an unknown name. Sheets of any kind count, not only worksheets.
        /// </summary>
        internal bool SheetCheck(string sheetNameLookup)
        {
            var officeUIInterface = (ExcelUIInterface)_officeUIInterface;

            try
            {
                object sheet = officeUIInterface.ActiveWorkbook.Sheets[sheetNameLookup];
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs when Excel opens a workbook. It records the workbook and its folder, then converts
        /// persistence left in cells by an export and stops there. Otherwise it loads the persisted
        /// reports. With refresh on open enabled, and the user agreeing or not being asked, they
        /// are refreshed. When refresh is off or declined, the embedded flash objects are
        /// reconnected and given their parameters instead.
        /// </summary>
        internal void WorkbookOpen(Workbook workbook)
        {
            bool notify = false;

            if (_officeUIInterface != null)
                ((ExcelUIInterface)_officeUIInterface).ActiveWorkbook = workbook;

            // _applicationPath takes the workbook's folder before any of the early returns below.
            _applicationPath = workbook.Path;

            if (ExportedFromCallaVia(workbook))
            {
                // For an exported workbook only the persistence is converted; no refresh or flash
                // reconnection happens on this open.
                AdjustExportedPersistence(workbook);
                return;
            }

            // has MSTRO info?
            ReportingElements locs = null;
            RetrieveListOfPersistedReports(out locs);

            // A workbook with no persisted reports needs nothing further.
            if (locs.Count < 1)
            {
                return;
            }

            // refresh on open?
            if (Kernel.ConfigOptions.RefreshOnOpen)
            {
                // A failed Initialize ends the handler with neither a refresh nor a flash
                // reconnection.
                if (!Initialize())
                {
                    // user error
                    return;
                }

                // ask?
                if (Kernel.ConfigOptions.RefreshOnOpenPrompt)
                {
                    // The prompt has a singular form for one report and a plural form that also
                    // receives the count. Any answer other than Yes skips the refresh and leads to
                    // the flash reconnection below.
                    if (locs.Count == 1)
                    {
                        if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_REFRESH_DOCUMENT_EXCEL_SINGULAR", workbook.Name), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            notify = true;
                        }
                    }
                    else
                    {
                        if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_REFRESH_DOCUMENT_EXCEL", workbook.Name, locs.Count), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            notify = true;
                        }
                    }
                }

                // refresh
                if (!notify)
                {
                    RefreshLocations(locs, true, true, ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, false);
                }
            }
            else
            {
                notify = true;
            }

            if (notify)
            {
                // After VerifyFlashFilesExist, each report's flash information is read from its
                // instance: RSDocumentInstance for RSLocation entries and ReportInstance for the
                // rest. It is passed to the shim object found on the sheet, and reports with no
                // shim found are skipped.
                VerifyFlashFilesExist(locs);

                // there may not be any EVRELOR info
                for (int i = 0; i < locs.Count; i++)
                {
                    FlashInformation flashInformation = null;
                    var element = locs.Item(i);

                    if (locs.Item(i) is RSLocation)
                    {
                        flashInformation = ((RSDocumentInstance)element.ObjectInstance).FlashInformation;
                    }
                    else
                    {
                        flashInformation = ((ReportInstance)element.ObjectInstance).FlashInformation;
                    }
                    var shimObject = FindFlashShimObject(element, workbook);
                    if (shimObject != null)
                    {
                        SetFlashParameters(shimObject, flashInformation, element.ObjectInstance);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the embedded object for a flash report on the sheet of its first block by
        /// searching each OLE object's alternative text for the element's Guid or its update-time
        /// id. The first match ends the search: a shim control is returned as it is, while a plain
        /// flash object is deleted and replaced by a new shim created by RenderFlashToExcel.
        /// Returns null when nothing matches or on error.
        /// </summary>
        internal override DBShim.CDBShimCC FindFlashShimObject(ReportingElement element, object officeDocument)
        {
            DBShim.CDBShimCC shimObject = null;

            try
            {
                var theWorkbook = (Workbook)officeDocument;
                string id = String.Empty;

                // With the bit of value 2 set in State, as after DisplayRefreshed sets State to 6,
                // the id is OriginalUpdateTime. In the RS refresh that field receives the previous
                // LastUpdateTime just before LastUpdateTime is restamped.
                if ((element.State & 2) == 2)
                {
                    id = element.OriginalUpdateTime;
                }
                else
                {
                    id = element.LastUpdateTime;
                }

                PresentationExcel persistedInfo = (PresentationExcel)element.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                string sheetName = persistedInfo.DisplaySheetName;
                var theSheet = (Worksheet)theWorkbook.Sheets[sheetName];
                // Passing Missing returns the sheet's whole OLE object collection, which is
                // indexed from 1.
                var ole = (OLEObjects)theSheet.OLEObjects(System.Reflection.Missing.Value);
                bool done = false;
                for (int i = 1; i <= ole.Count && !done; i++)
                {
                    var ole2 = (OLEObject)ole.Item(i);
                    if (ole2 != null)
                    {
                        if (ole2.ShapeRange.AlternativeText.IndexOf(element.Guid) != -1 || ole2.ShapeRange.AlternativeText.IndexOf(id) != -1)
                        {
                            // In that case the alternative text is rewritten to the Guid alone, so
                            // later searches match on the Guid.
                            if ((element.State & 2) == 2)
                            {
                                ole2.ShapeRange.AlternativeText = element.Guid;
                            }
                            // The object is activated before its Object property is checked for
                            // the shim or flash type.
                            ole2.Activate();

                            if (ole2.Object is DBShim.CDBShimCC)
                            {
                                shimObject = (DBShim.CDBShimCC)ole2.Object;
                            }
                            else if (ole2.Object is ShockwaveFlashObjects.ShockwaveFlash)
                            {
                                ole2.ShapeRange.Delete();

                                var flashRender = new RenderFlashToExcel();
                                flashRender.ReportingElement = element;
                                flashRender.PresentInfo = persistedInfo;
                                flashRender.DisplayCellName = persistedInfo.DisplayCellName;
                                flashRender.Tag = element.LastUpdateTime + " " + element.Guid.ToString();
                                // A new ExcelUIInterface bound to the active document replaces the
                                // stored one before the shim is created.
                                var excelUIInterface = new ExcelUIInterface();
                                excelUIInterface.SetActiveApplicationDocument();
                                _officeUIInterface = excelUIInterface;
                                shimObject = flashRender.CreateFlashShimObject();
                            }

                            done = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.PERSISTENCE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR,
                    "OfficeAdapters.AssistExcel.FindFlashShimObject", "Failed to find Flash object for report " + element.Name + ": " + ex.Message);
                shimObject = null;
            }
            return shimObject;
        }

        /// <summary>
        /// Keeps the UI interface's active workbook the same as Excel's. A workbook named "Object"
        /// is first passed to Utils.NAR.
        /// </summary>
        internal void WorkbookActivate(Workbook workbook)
        {
            if (workbook.Name == "Object")
            {
                Utils.NAR(workbook);
            }

            if (_officeUIInterface != null && workbook != null)
                ((ExcelUIInterface)_officeUIInterface).ActiveWorkbook = workbook;
        }

        /// <summary>
        /// Opens the properties dialog for the report block under the selection and applies
        /// accepted changes. After OK, if the change needs the report cleared, the user is warned
        /// and on agreement the whole report display is deleted; otherwise only its persisted info
        /// is dropped. When clearing goes ahead or is not needed, the new properties and details
        /// are saved and the report is persisted again. A declined warning saves nothing.
        /// </summary>
        public override void Report_Properties_Click(CommandBarButton barButton, ref bool someBool)
        {
            try
            {
                bool found = false;
                Page page = null;
                Block block = null;
                int pageIndex = 0;
                int blockIndex = 0;
                int row = 0;
                int column = 0;
                string chartName = null;
                object nullItem = System.Reflection.Missing.Value;

                ReportingElement currentReport = FindReportAtCurrentLocation();
                if (currentReport != null)
                {
                    // get the selected cell
                    Worksheet worksheet = (Worksheet)_theExcelApp.ActiveSheet;
                    string officeSheetName = worksheet.Name;
                    Range selectedCell = (Range)_theExcelApp.ActiveCell;
                    try
                    {
                        if (worksheet.Shapes.Count > 0)
                        {
                            var picture = (Microsoft.Office.Interop.Excel.Picture)_theExcelApp.Selection;
                            selectedCell = (Range)picture.TopLeftCell;
                        }
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.Report_Properties_Click", exc.Message);
                    }

                    try
                    {
                        Chart activeChart = (Chart)_theExcelApp.ActiveChart;
                        chartName = activeChart.Name;
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.Report_Properties_Click", exc.Message);
                    }

                    if (selectedCell != null)
                    {
                        row = selectedCell.Row;
                        column = selectedCell.Column;
                    }

                    // search the persistence to find any displayed from this sheet and see if the cell is within the body
                    Pages pages = currentReport.DisplayedPages;
                    for (pageIndex = 0; pageIndex < pages.Count && !found; pageIndex++)
                    {
                        page = pages.Item(pageIndex);
                        for (blockIndex = 0; blockIndex < page.DisplayedBlocks.Count && !found; blockIndex++)
                        {
                            block = page.DisplayedBlocks.Item(blockIndex);
                            PresentationExcel persistedLocation = (PresentationExcel)block.DisplayPlacement;
                            if (persistedLocation.DisplaySheetName == officeSheetName)
                            {
                                // Chart matches use the same form as FindBlockAtCurrentLocation:
                                // the sheet name, a space and the stored chart name, compared with
                                // the active chart's Name.
                                if (chartName != null && chartName.Length > 0)
                                {
                                    string fullChartName = persistedLocation.DisplaySheetName + " " + persistedLocation.ChartName;
                                    if (fullChartName == chartName)
                                    {
                                        found = true;
                                    }
                                }
                                else
                                {
                                    Range persistedCell = (Range)worksheet.Range[persistedLocation.DisplayCellName, nullItem];
                                    int persistedRow = persistedCell.Row;
                                    int persistedColumn = persistedCell.Column;
                                    int toRow = persistedRow + persistedLocation.AreaOfPresentation.Rows;
                                    int toCol = persistedColumn + persistedLocation.AreaOfPresentation.Columns;

                                    if (row >= persistedRow && row < toRow && column >= persistedColumn && column < toCol)
                                    {
                                        found = true;
                                    }
                                }
                            }
                        }
                    }

                    if (found)
                    {
                        // Single-entry arrays, because the dialog takes a list of selected objects
                        // and a list of query strings.
                        var properties = new ExcelReportProperties[1];
                        var queryStrings = new string[1];
                        // Each for loop advances its index once more before the found check stops
                        // it, so the matching block sits at pageIndex - 1 and blockIndex - 1. For
                        // a match on the first block of the first page both indices are 1 here,
                        // and 0 is passed.
                        var bl = new BlockLocation(currentReport, pageIndex - 1, blockIndex - 1);

                        var et = new ExcelReportProperties();
                        var presentationExcel = (PresentationExcel)block.DisplayPlacement;
                        et.PopulateReportProperties(bl);

                        properties[0] = et;
                        queryStrings[0] = bl.ReportElement.QueryString;

                        // display dialog
                        var propertiesDialog = new PropertiesDialog();
                        propertiesDialog.DefineSelectedObjects(properties);
                        propertiesDialog.DefineQueryString(queryStrings);
                        if (propertiesDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // State becomes 4 as soon as the dialog is accepted, whether or not
                            // anything is saved afterwards.
                            currentReport.State = 4;

                            et = properties[0];
                            bool askedUser = false;
                            bool doClear = true;
                            if (et.DetermineReportClearRequired(bl))
                            {
                                if (!askedUser)
                                {
                                    askedUser = true;
                                    doClear = et.DisplayClearReportWarning();
                                }
                                if (doClear)
                                {
                                    ReportingElements reports = new ReportingElements();
                                    reports.Add(currentReport, false);
                                    DeleteLocations(reports, false);
                                }
                            }
                            else
                            {
                                DeletePersistedInfo(currentReport);
                            }

                            // Chart top and left are copied from the dialog only on the path where
                            // no clearing warning was shown, after the properties and details have
                            // been saved.
                            if (doClear)
                            {
                                et.SaveReportProperties(currentReport, presentationExcel);
                                propertiesDialog.SaveReportDetails();
                                if (!askedUser)
                                {
                                    presentationExcel.ChartTop = et.ChartTopPosition;
                                    presentationExcel.ChartLeft = et.ChartLeftPosition;
                                }
                                Persist(currentReport);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.OFFICE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.Report_Properties_Click", ex.Message);
            }
        }

        /// <summary>
        /// Leaves Excel's own context menu in place by setting cancel to false. The add-in's cell,
        /// row and column entries are shown only when a persisted report covers the current
        /// selection; the cell argument is not used for the test. A match also enables the chart
        /// popups through FindReportAtCurrentLocation.
        /// </summary>
        internal void SheetBeforeRightClick(object sheet, Range cell, ref bool cancel)
        {
            cancel = false;
            try
            {
                if (FindReportAtCurrentLocation() != null)
                {
                    EnableShortcutMenus(true);
                }
                else
                {
                    EnableShortcutMenus(false);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.SheetBeforeRightClick", exc.Message);
            }
        }

        /// <summary>
        /// Being static, it finds the live assistant through Kernel.ApplicationAssistant and acts
        /// only when that object's exact type is AssistExcel, so an instance of a subclass is
        /// ignored.
        /// </summary>
        internal static void ChartBeforeRightClick(ref bool cancel)
        {
            cancel = false;
            try
            {
                if (Kernel.ApplicationAssistant.GetType() == typeof(AssistExcel))
                {
                    var assistExcel = (AssistExcel)Kernel.ApplicationAssistant;
                    assistExcel.EnableChartShortcutMenus(true);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.MISCELLANEOUS_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.ChartBeforeRightClick", exc.Message);
            }
        }

        /// <summary>
        /// Hides the chart popups under the same exact-type check; unlike ChartBeforeRightClick it
        /// has no exception handler.
        /// </summary>
        internal static void ChartDeactivate()
        {
            if (Kernel.ApplicationAssistant.GetType() == typeof(AssistExcel))
            {
                var assistExcel = (AssistExcel)Kernel.ApplicationAssistant;
                assistExcel.EnableChartShortcutMenus(false);
            }
        }

        /// <summary>
        /// Tells whether the active sheet holds exported persistence XML. B1 must start with
        /// "&lt;mi", and scanning B1, C1, D1 and onward must reach a cell ending with the closing
        /// tag from XMLHelper.GetCloseTag("mi"). If an empty cell comes first, its null value
        /// throws on the EndsWith call and the catch returns false.
        /// </summary>
        private bool ExportedFromCallaVia(Workbook workbook)
        {
            object nullItem = System.Reflection.Missing.Value;
            int offset = 0;
            try
            {
                Worksheet activeSheet = (Worksheet)workbook.ActiveSheet;
                string cellValue = (string)((Range)activeSheet.get_Range(EXPORT_PERSISTENCE_START_LOCATION, nullItem)).Value2;
                if (cellValue == null || cellValue.StartsWith("<mi") == false)
                {
                    return false;
                }
                do
                {
                    activeSheet = (Worksheet)workbook.ActiveSheet;
                    // offset starts at 0 and is incremented after use, so the first pass reads B1
                    // again. XML that fits entirely in B1 returns true on that pass.
                    cellValue = (string)((Range)activeSheet.get_Range(EXPORT_PERSISTENCE_START_LOCATION, nullItem)).get_Offset(0, offset++).Value2;
                    if (cellValue.EndsWith(BelraBex.DataHelpers.XMLHelper.GetCloseTag("mi")))
                    {
                        return true;
                    }
                } while (cellValue.Length != 0);
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds exported persistence XML from B1 rightwards, turns it into a reporting element,
        /// persists it, then removes the XML from the sheet and deletes its row. Returns true when
        /// no XML is found, and also when the element cannot be created or persisted. Returns false
        /// only when reading the cells, loading the XML or creating the element throws.
        /// </summary>
        internal bool AdjustExportedPersistence(Workbook workbook)
        {
            string persClob = String.Empty;
            object nullItem = System.Reflection.Missing.Value;
            int index = 0;
            Range cell;
            bool found = false;
            // load text from cells until full XML document found
            try
            {
                do
                {
                    // Cells are joined in order, and index ends as the number of cells read.
                    // Example: XML spread over B1, C1 and D1 stops once D1 is appended and the
                    // text ends with the closing tag, leaving index 3.
                    cell = (Range)((Worksheet)workbook.ActiveSheet).get_Range(EXPORT_PERSISTENCE_START_LOCATION, nullItem).get_Offset(0, index++);
                    string cellStr = null;
                    try
                    {
                        if (cell.Value2 != null)
                        {
                            cellStr = cell.Value2.ToString();
                        }
                    }
                    catch
                    {
                        cellStr = null;
                    }

                    // An empty cell ends the reading with found set to false, and text that does
                    // not start with "<mi" stops it before found is set. Either way the method
                    // returns true without changing the workbook.
                    if (cellStr == null)
                    {
                        found = false;
                        break;
                    }
                    else
                    {
                        persClob += cellStr;
                        if (found == false)
                        {
                            if (!persClob.StartsWith("<mi"))
                            {
                                break;
                            }
                            found = true;
                        }
                    }
                } while (!persClob.EndsWith(BelraBex.DataHelpers.XMLHelper.GetCloseTag("mi")));

                if (found == false)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.PERSISTENCE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR,
                    "OfficeAdapters.AssistExcel.AdjustExportedPersistence", "Couldn't adjust persistence: " + ex.Message);
                return false;
            }

            try
            {
                Logger.WriteLogEntry(Constants.PERSISTENCE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_INFORMATION,
                    "OfficeAdapters.AssistExcel.AdjustExportedPersistence", "Persistence XML produced during export: " + persClob);

                // load into a reporting element
                ReportingElement reportingElement;
                var xDom = new XmlDocument();
                // A null XmlResolver keeps LoadXml from resolving external DTDs or entities named
                // in the cell text.
                xDom.XmlResolver = null;
                xDom.LoadXml(persClob);

                // An element is created from the document's root and then filled by LoadFromXML
                // from the same text. The sheet is cleaned up only after Persist succeeds.
                if (PersistenceManager.CreateReportingElementFrom(xDom.DocumentElement, out reportingElement))
                {
                    reportingElement.LoadFromXML(persClob);
                    if (Persist(reportingElement))
                    {
                        // delete the binding info from the workbook and fix the display
                        try
                        {
                            // display saved info
                            PresentationInformation saveInfo = reportingElement.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                            var previousPresentation = (PresentationExcel)saveInfo;
                            ((Worksheet)workbook.ActiveSheet).get_Range(previousPresentation.DisplayCellName, nullItem).Select();

                            // delete the info from the bindings cell cell
                            for (int ii = 0; ii < index; ii++)
                            {
                                // Clears the index cells that were read, from B1 through the last
                                // one appended. Row 1 is then unhidden and deleted with the cells
                                // below shifted up, so every cell under it moves up by one row.
                                cell = (Range)((Worksheet)workbook.ActiveSheet).get_Range(EXPORT_PERSISTENCE_START_LOCATION, nullItem).get_Offset(0, ii);
                                cell.Value2 = String.Empty;
                            }

                            // delete the xml row
                            cell = (Range)((Worksheet)workbook.ActiveSheet).get_Range(EXPORT_PERSISTENCE_START_LOCATION, nullItem).get_Offset(0, 0);
                            cell.EntireRow.Hidden = false;
                            cell.EntireRow.Delete(XlDeleteShiftDirection.xlShiftUp);
                        }
                        catch (Exception exc)
                        {
                            Logger.WriteLogEntry(Constants.PERSISTENCE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.AdjustExportedPersistence", exc.Message);
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry(Constants.PERSISTENCE_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.AdjustExportedPersistence", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Displays a document and persists its location, wrapped by the optional pre-display and
        /// post-display macros. A failing macro sets ERROR_DURING_DISPLAY, and a non-zero macro
        /// return sets CANCEL_DURING_DISPLAY; each gives null. Custom flash types need
        /// SelectVisualization to succeed first. An exception is logged, marks the instance with an
        /// error and returns null.
        /// </summary>
        public override RSLocation DisplayRSDocument(BelraBex.RSDocumentInstance theDocumentInstance, PresentationInformation thePI,
            BelraBex.EnumPresentAs presentAs, bool applyFormatting, bool changeActiveSelection)
        {
            RSLocation theRSLoc = null;

            BelraBex.EnumOfficeChartType chartType = Kernel.ConfigOptions.OfficeChartType;
            bool chart3D = ConfigOptions.OfficeChart3D;

            bool success = true;
            Workbook originalWorkbook;
            int macroReturnValue = 0;
            bool macroSuccess = true;
            var displaySettings = new BelraBex.DisplaySettings(presentAs);

            try
            {
                // A display that was already cancelled returns null at once, before any macro
                // runs.
                if (theDocumentInstance.HasDisplayBeenCanceled())
                {
                    return null;
                }
                if (Kernel.ConfigOptions.ExcelMacroRunPreDisplayRS)
                {
                    macroSuccess = BelraBex.Utils.RunMacro(Kernel.ConfigOptions.ExcelMacroPreDisplayRS, this, theDocumentInstance, theDocumentInstance.Guid, out macroReturnValue);
                }

                if (!macroSuccess)
                {
                    theDocumentInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    return null;
                }

                if (macroReturnValue != 0)
                {
                    theDocumentInstance.Status = EnumProcessStatus.CANCEL_DURING_DISPLAY;
                    return null;
                }                

                // SetLocation reads this flag and skips capturing the user's selection when it is
                // true.
                _changeActiveSelection = changeActiveSelection;

                var officeUIInterface = (ExcelUIInterface)_officeUIInterface;
                originalWorkbook = officeUIInterface.ActiveWorkbook;

                // Custom flash needs a visualization chosen first. If that fails, the document is
                // cancelled and marked CANCEL_DURING_EXECUTION, theRSLoc stays null and nothing is
                // persisted.
                if ((displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH) ||
                    (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT))
                {
                    success = SelectVisualization(theDocumentInstance);
                    if (!success)
                    {
                        theDocumentInstance.Cancel();
                        theDocumentInstance.Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
                    }
                    else
                    {
                        success = RetrieveReportDisplay(theDocumentInstance, thePI, displaySettings, ref theRSLoc);
                    }
                }
                else
                {
                    success = RetrieveReportDisplay(theDocumentInstance, thePI, displaySettings, ref theRSLoc);
                }

                if (!success)
                {
                    theRSLoc = null;
                }

                // Put back even when retrieval failed, so the UI interface again names the
                // workbook that was active at the start.
                officeUIInterface.ActiveWorkbook = originalWorkbook;

                // A location is persisted only when the display was not cancelled. A persistence
                // failure is logged under the document name and the result is dropped.
                if (theDocumentInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY)
                {
                    if (theRSLoc != null)
                    {
                        if (_reportingManager.Persist(theRSLoc) == false)
                        {
                            Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DisplayRSDocument",
                                theDocumentInstance.Guid, Utils.GetEVRELOROfficeString("MOZ_PERSISTENCE_FAIL_DOCUMENT_DISPLAY", theDocumentInstance.DocumentName));
                            theRSLoc = null;
                        }
                    }
                }
                else
                {
                    theRSLoc = null;
                }

                // The post-display macro receives the location, which is null when display failed.
                // If no post-display macro is configured, macroReturnValue is still 0 from the
                // start or from the pre-display macro, so the cancel check below does not trigger.
                if (Kernel.ConfigOptions.ExcelMacroRunPostDisplayRS)
                {
                    macroSuccess = BelraBex.Utils.RunMacro(Kernel.ConfigOptions.ExcelMacroPostDisplayRS, this, theRSLoc, theDocumentInstance.Guid, out macroReturnValue);
                }
                if (!macroSuccess)
                {
                    theDocumentInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    theRSLoc = null;
                }
                if (macroReturnValue != 0)
                {
                    theDocumentInstance.Status = EnumProcessStatus.CANCEL_DURING_DISPLAY;
                    theRSLoc = null;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DisplayRSDocument",
                    theDocumentInstance.Guid, ex.Message);

                theDocumentInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                theRSLoc = null;
            }

            return theRSLoc;
        }

        /// <summary>
        /// Redraws a refreshed report in place and persists it on success. A cancelled display
        /// counts as success and does nothing. Non-flash types go through
        /// RetrievalRefreshReport_Excel after DeterminePresentAsType. Flash types clear the old
        /// display and are laid out again by RetrieveFlashDocument at the first block's placement,
        /// reusing the same location object.
        /// </summary>
        internal override bool DisplayRefreshed(ReportLocation reportLocation)
        {
            bool success = true;

            try
            {
                if (reportLocation.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }
                
                // State 6 carries the bit of value 2, which makes RetrieveFlashDocument render the
                // flash in refresh mode.
                reportLocation.State = 6;
                
                PresentationExcel presentationExcel;
                
                var officeDisplay = (DisplayExcel)_displayHelper;
                // Focus moves to the display sheet before either path draws.
                officeDisplay.SetSheetFocus();

                if ((reportLocation.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH) &&
                    (reportLocation.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT) &&
                    (reportLocation.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH) &&
                    (reportLocation.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
                {
                    RetrievalRefreshReport_Excel retrieval = new RetrievalRefreshReport_Excel();
                    retrieval.Initialize(_displayHelper);

                    retrieval.InputReportLocation = reportLocation;
                    DeterminePresentAsType(reportLocation, reportLocation.DisplaySettings, reportLocation.ReportInstance, true);
                    DisplayHelper.RefreshDisplay = true;
                    success = retrieval.Retrieve();
                }
                else
                {
                    var startBlock = reportLocation.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock();
                    presentationExcel = (PresentationExcel)startBlock.DisplayPlacement;
                    reportLocation.StartLocation = presentationExcel;
                    reportLocation.ClearDisplay(_displayHelper, true);

                    // check sheet to present to
                    if (SheetCheck(presentationExcel.DisplaySheetName) == false)
                    {
                        // If the target sheet is gone, the user decides. No removes the report
                        // from the reporting manager and returns false; Yes goes on with the same
                        // placement.
                        if (Utils.DisplayEVRELOROfficeQuestion(reportLocation.ObjectInstance.ExecuteStatusDialog, Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_REFRESH1", presentationExcel.DisplaySheetName), MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.DialogResult.No, Kernel.ConfigOptions.MessageRecreateMissingWorksheet) == System.Windows.Forms.DialogResult.No)
                        {
                            _reportingManager.Delete(reportLocation);
                            success = false;
                            return false;
                        }
                    }
                    ReportingElement tempElement = reportLocation;
                    success = RetrieveFlashDocument(reportLocation.ObjectInstance, presentationExcel, reportLocation.DisplaySettings, ref tempElement);
                }

                // The details-changed flag is reset whether or not the redraw succeeded; only a
                // success is persisted.
                reportLocation.DisplaySettings.ReportDetailsChanged = false;
                if (success)
                { 
                    Persist(reportLocation);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry(Constants.EXECUTION_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DisplayReportLocation",
                    reportLocation.Guid.ToString(), ex.Message);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Redraws a refreshed document in place. A changed presentation type first removes the old
        /// display; otherwise HT, OOXML and flash displays are cleared. After the sheet check, HT
        /// or OOXML results are redrawn by RetrievalRefreshRS_Excel and any other result by an
        /// inline flash layout. On a failure that is not a display cancel, the finally block marks
        /// an error and removes the element, including after the early returns inside the try.
        /// </summary>
        internal override bool DisplayRefreshed(RSLocation rsLoc)
	    {
    	    bool success = true;
    	    int flashHeight = 1;
            int flashWidth = 1;

            try
            {
                // A cancelled display returns true. Because success stays true, the finally block
                // leaves the element alone.
                if (rsLoc.ObjectInstance.HasDisplayBeenCanceled())
                {
                    return true;
                }

                var officeUIInterface = (ExcelUIInterface)_officeUIInterface;
                Workbook excelWorkbook = officeUIInterface.ActiveWorkbook;

                rsLoc.State = 6;
               
                // PresentAs is switched back to OriginalPresentAs only for the Delete(true) call,
                // so the old display is removed under the type it was drawn with. The new type is
                // then restored for the redraw.
                if (rsLoc.RSInstance.PresentAs != rsLoc.RSInstance.OriginalPresentAs)
                {
                    // do to display change situation
                    BelraBex.EnumPresentAs saveDisplay = rsLoc.RSInstance.PresentAs;
                    rsLoc.DisplaySettings.PresentAs = rsLoc.RSInstance.OriginalPresentAs;
                    rsLoc.Delete(true);
                    rsLoc.DisplaySettings.PresentAs = saveDisplay;
                }
                else
                {
                    if (WebServicesHelper.ResultContainsRSDocumentHT(rsLoc.RSInstance.ResultFlags) ||
                        WebServicesHelper.ResultContainsRSDocumentOOXML(rsLoc.RSInstance.ResultFlags) ||
                        (rsLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH) ||
                        (rsLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT) ||
                        (rsLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLASH) ||
                        (rsLoc.DisplaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
                    {
                        _displayHelper.RefreshDisplay = true;
                        rsLoc.ClearDisplay(_displayHelper, true);
                    }
                }

                // The old update time moves to OriginalUpdateTime before LastUpdateTime is
                // restamped. With State 6 set, FindFlashShimObject searches the alternative text
                // for this older value.
                rsLoc.OriginalUpdateTime = rsLoc.LastUpdateTime;
                rsLoc.LastUpdateTime = DateTime.Now.ToString();
                var block = rsLoc.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock();
                PresentationExcel presentationExcel = (PresentationExcel)block.DisplayPlacement;
                rsLoc.PresentationInfo = presentationExcel;

                // check sheet to present to
                if (SheetCheck(presentationExcel.DisplaySheetName) == false)
                {
                    if (Utils.DisplayEVRELOROfficeQuestion(rsLoc.RSInstance.ExecuteStatusDialog, Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_REFRESH1", presentationExcel.DisplaySheetName), MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.DialogResult.No, Kernel.ConfigOptions.MessageRecreateMissingWorksheet) == System.Windows.Forms.DialogResult.No)
                    {
                        _reportingManager.Delete(rsLoc);
                        success = false;
                        return false;
                    }
                }
                if (WebServicesHelper.ResultContainsRSDocumentHT(rsLoc.RSInstance.ResultFlags) ||
                    WebServicesHelper.ResultContainsRSDocumentOOXML(rsLoc.RSInstance.ResultFlags))
                {
                    RetrievalRefreshRS_Excel retrieval = new RetrievalRefreshRS_Excel();
                    retrieval.Initialize(_displayHelper);

                    retrieval.InputRSLocation = rsLoc;
                    if (retrieval.Retrieve() == false)
                    {
                        success = false;
                    }
                    else
                    {
                        success = true;
                    }
                }
                else
                {
                    // Inline flash layout following the same steps as RetrieveFlashDocument, with
                    // refresh mode always on. Only the row count of the presentation area is
                    // updated here; the column count keeps its earlier value, and no new page or
                    // block is added.
                    int nextRow;
                    string cellName = presentationExcel.DisplayCellName;
                    RenderDetailsToGrid render = new RenderDetailsToGrid();
                    render.Workbook = excelWorkbook;
                    render.SheetName = presentationExcel.DisplaySheetName;
                    render.CellName = cellName;
                    render.InputReportingElement = rsLoc;
                    render.MakeRoom(rsLoc.DisplaySettings.ReportDetailLayout, true);

                    cellName = DisplayExcel.AdjustCellName(excelWorkbook, presentationExcel.DisplaySheetName, cellName, render.TotalRows, 0);
                    nextRow = render.TotalRows;

                    // render flash visualization
                    RenderFlashToExcel flash = new RenderFlashToExcel();
                    flash.PresentInfo = presentationExcel;
                    flash.ReportingElement = rsLoc;
                    flash.DisplayCellName = cellName;
                    flash.Refresh = true;
                    flash.Tag = rsLoc.LastUpdateTime + " " + rsLoc.Guid.ToString();

                    // A failed flash render returns false. The finally block then marks the error
                    // and deletes the element unless the display was cancelled.
                    if (!flash.Render())
                    {
                        Logger.WriteLogEntry(Constants.DISPLAY_KEY, LoggingLevelKeys.LOGGING_LEVEL_COMMENT_STRING_ERROR, "OfficeAdapters.AssistExcel.DisplayedRefreshed",
                            rsLoc.ObjectInstance.Guid, "Failed to prepare Flash display for Excel grid");
                        success = false;
                        return success;
                    }

                    flashHeight = flash.TotalRows;
                    flashWidth = flash.TotalColumns;

                    BlockLocation renderOptions = new BlockLocation();
                    renderOptions.ReportElement = rsLoc;
                    renderOptions.Page = null;
                    renderOptions.Block = null;
                    render.Render(rsLoc.DisplaySettings.ReportDetailLayout, renderOptions, true);

                    nextRow = nextRow + flashHeight;
                    string detailDataCellName = DisplayExcel.AdjustCellName(excelWorkbook, presentationExcel.DisplaySheetName,
                                                                cellName, flashHeight, 0);

                    // render details below chart
                    RenderDetailsToGrid renderDetailsBelowChart = new RenderDetailsToGrid();
                    renderDetailsBelowChart.Workbook = excelWorkbook;
                    renderDetailsBelowChart.SheetName = presentationExcel.DisplaySheetName;
                    renderDetailsBelowChart.CellName = detailDataCellName;
                    renderDetailsBelowChart.InputReportingElement = rsLoc;
                    renderDetailsBelowChart.MakeRoom(rsLoc.DisplaySettings.ReportDetailLayout, false);
                    renderDetailsBelowChart.Render(rsLoc.DisplaySettings.ReportDetailLayout, renderOptions, false);

                    nextRow = nextRow + renderDetailsBelowChart.TotalRows;

                    // Example: 3 leading detail rows, a 20-row flash and 5 trailing rows set Rows
                    // to 28.
                    rsLoc.PresentationInfo.AreaOfPresentation.Rows = nextRow;
                }

                rsLoc.DisplaySettings.ReportDetailsChanged = false;
                if (success)
                {
                    Persist(rsLoc);
                }
            }
            catch
            {
                // Any exception only sets success to false; the finally block below then handles
                // the failure.
                success = false;
            }
            finally
            {
                if (!success)
                {
                    // A display cancel keeps the element. Any other failure marks
                    // ERROR_DURING_DISPLAY and calls DeleteReportingElement with false. Because
                    // finally also runs after the early return when the user declines the missing
                    // sheet, that path reaches here as well.
                    if (rsLoc.ObjectInstance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY)
                    {
                        rsLoc.ObjectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                        DeleteReportingElement(rsLoc, false);
                    }
                }
            }
            return success;
        }
        #endregion
    }
}
