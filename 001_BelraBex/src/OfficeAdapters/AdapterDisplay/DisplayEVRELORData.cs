/*
 * Puts report results into an Office host through Excel interop, leaving the target-specific work
 * to subclasses. A caller assigns AppAssistant, which hands the assistant to the subclass's
 * ExtractApplicationInformation, and then calls Display_IDR. Display_IDR runs
 * VerifyDisplayPlacement, which validates the location, prepares the application and prepares the
 * display area, in that order. It then dispatches on the presentation type to a grid, chart, pivot
 * table or pivot chart routine. The Clear and Placeholder overloads walk a report's pages and
 * blocks down to a per-block Clear. The PlaceXToClipboard helpers copy a rendered range or chart
 * area to the clipboard and report its size in points, which ScalePointSize can rescale by
 * percentages.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Summary description for DisplayEVRELORData.
    /// </summary>
    internal abstract class DisplayEVRELORData
    {
        #region Members

        /// <summary>
        /// Host Excel instance, exposed read-only through ExcelApp. It starts null and nothing in
        /// this class assigns it, so a subclass has to set it.
        /// </summary>
        protected Microsoft.Office.Interop.Excel.Application _excelApp;
        protected BelraBex.DataHelpers.EVRELORGridXMLHelper _gridXMLHelper;
        /// <summary>
        /// Assistant set through the AppAssistant property. Assigning it also runs
        /// ExtractApplicationInformation, so subclass state derived from it is refreshed on each
        /// assignment.
        /// </summary>
        protected internal ApplicationAssistant _appAssist;
        protected int _numberOfDisplayableRows;
        protected int _numberOfDisplayableColumns;
        protected bool _noData;
        protected bool _refresh;

        /// <summary>
        /// Size of the incoming result set, compared against the caller's limits in CheckLimits.
        /// Both start at zero, so CheckLimits passes unless a subclass fills them in first.
        /// </summary>
        protected int _numberOfRows;
        protected int _numberOfColumns;

        protected bool _applyFormats;
        /// <summary>
        /// Display_IDR sets this to true for the flattened presentation and never resets it, so it
        /// stays true for later calls until the Flattened property clears it.
        /// </summary>
        protected bool _flattened;

        protected bool _displayForms;
        protected bool _autoFitGrid;
        /// <summary>
        /// Block currently being rendered; WriteDetails hands it to the details renderer.
        /// </summary>
        protected BlockLocation _currentBlock;

        #endregion

        #region	Interface
        // Abstract Methods:

        protected abstract bool ExtractApplicationInformation(ApplicationAssistant appAssist);

        /// <summary>
        /// Subclass supplies the maximum number of rows and columns its display target can take.
        /// </summary>
        internal abstract void DetermineRowsColumnsLimit(out int rowLimit, out int colLimit);

        // Constructors:

        internal DisplayEVRELORData()
        {
            // Only the helper, the Excel instance and the result-size counters are reset here. The
            // bool flags and the display limits keep their default values of false and zero.
            _gridXMLHelper = null;
            _numberOfColumns = 0;
            _numberOfRows = 0;
            _excelApp = null;
        }

        // Properties:

        internal ApplicationAssistant AppAssistant
        {
            get
            {
                return _appAssist;
            }
            set
            {
                _appAssist = value;
                // Runs on every assignment, including assigning null. Its bool result is
                // discarded, so the setter's caller gets no success or failure signal.
                ExtractApplicationInformation(_appAssist);
            }
        }

        internal BlockLocation CurrentBlockLocation
        {
            get
            {
                return _currentBlock;
            }
            set
            {
                _currentBlock = value;
            }
        }

        internal bool NoData
        {
            get
            {
                return _noData;
            }
            set
            {
                _noData = value;
            }
        }

        internal bool ApplyFormats
        {
            get
            {
                return _applyFormats;
            }
            set
            {
                _applyFormats = value;
            }
        }

        internal bool Flattened
        {
            get
            {
                return _flattened;
            }
            set
            {
                _flattened = value;
            }
        }

        internal bool DisplayAttributeForms
        {
            get
            {
                return _displayForms;
            }
            set
            {
                _displayForms = value;
            }
        }

        internal bool AutoFitGrid
        {
            get
            {
                return _autoFitGrid;
            }
            set
            {
                _autoFitGrid = value;
            }
        }

        internal bool RefreshDisplay
        {
            // Write-only; nothing in this class reads the stored flag, so only subclasses can act
            // on it.
            set { _refresh = value; }
        }

        internal Microsoft.Office.Interop.Excel.Application ExcelApp { get { return _excelApp; } } 

        // Methods:

        /// <summary>
        /// General method used as a default for configuring initial information about your
        /// display session. Meant to be doing anything specific to a DisplayController (e.g. 
        /// Word, Excel, etc.)
        /// </summary>
        internal virtual void Initialize()
        {
        }

        /// <summary>
        /// Validates the display location, prepares the hosting application for the incoming
        /// data and prepares the display area. Returns false as soon as one of these steps fails.
        /// </summary>
        /// <returns></returns>
        internal bool VerifyDisplayPlacement(PresentationInformation pi, string guid)
        {
            // The three steps run in order and stop at the first false, so the display area is
            // never prepared for a location that failed validation. Any exception thrown by a
            // subclass step is swallowed and reported as false, with no log entry.
            try
            {
                if (!ValidateLocation(pi, guid))
                    return false;

                if (!PrepareApplicationForData(guid))
                    return false;

                if (!PrepareDisplayArea(pi, guid))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Virtual
        /// <summary>
        /// Default hook accepts every location; subclasses override it to reject unusable targets
        /// before anything is prepared.
        /// </summary>
        protected virtual bool ValidateLocation(PresentationInformation pi, string guid)
        {
            return true;
        }

        internal virtual bool PrepareApplicationForData(string guid)
        {
            return true;
        }

        /// <summary>
        /// This function is meant to setup the display location. Makes sure it exists, if it needs to be created. 
        /// Removes data from the display location. It's almost like a soft clearing off of a data presentation area.
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        protected virtual bool PrepareDisplayArea(PresentationInformation pi, string guid)
        {
            return true;
        }

        /// <summary>
        /// Checks to see whether the row or column limit will be surpassed by the result set being sent back.
        /// If the maximum row or column limit is surpassed, a message notifying the user of 
        /// this limit is presented and the user makes a choice to continue or to cancel the operation.
        /// The reasoning for returning false when cancel is chosen
        /// is to gracefully exit the area without continuing on with the present/display process.
        /// </summary>
        /// <param name="reportLoc"></param>
        /// <param name="rowLimit"></param>
        /// <param name="colLimit"></param>
        /// <returns></returns>
        protected virtual bool CheckLimits(BelraBex.ReportLocation reportLoc, int rowLimit, int colLimit)
        {
            // Either dimension alone triggers the question. For example, rowLimit 65536 with
            // _numberOfRows 70000 asks the user even when the columns fit, while equal values pass
            // because the test is strictly less than.
            if ((rowLimit < _numberOfRows) || (colLimit < _numberOfColumns))
            {
                // The question is parented to the report's status dialog, names the report with
                // its actual row and column counts, and defaults to No. Only a No answer returns
                // false; any other dialog result continues the display.
                if (BelraBex.Utils.DisplayEVRELOROfficeQuestion((System.Windows.Forms.Form)reportLoc.ObjectInstance.ExecuteStatusDialog,
                    BelraBex.Utils.GetEVRELOROfficeString("MOZ_QUESTION_DISPLAY_RESULT_LIMIT_EXCEEDED", reportLoc.ReportInstance.ReportName, _numberOfRows, _numberOfColumns),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.DialogResult.No, BelraBex.Kernel.ConfigOptions.MessageDisplayResultOverLimit) ==
                    System.Windows.Forms.DialogResult.No)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// when inheriting - overriding - this function is meant to do something after apply is complete
        /// </summary>
        /// <returns></returns>
        internal virtual bool Cleanup()
        {
            return true;
        }

        internal virtual bool Clear(BelraBex.ReportLocation reportLoc, bool clearAll)
        {
            Page page = null;
            Block block = null;

            try
            {
                // Pages and blocks are indexed from zero through Item(k), and each block is
                // cleared with the report's own display settings through the per-block Clear
                // overload.
                for (int k = 0; k < reportLoc.DisplayedPages.Count; k++)
                {
                    page = reportLoc.DisplayedPages.Item(k);
                    for (int j = 0; j < page.DisplayedBlocks.Count; j++)
                    {
                        block = page.DisplayedBlocks.Item(j);

                        Clear(block, reportLoc, reportLoc.DisplaySettings, clearAll);
                    }
                }
                return true;
            }
            catch (Exception E)
            {
                // Any exception from a page, block or subclass Clear stops the walk. Blocks
                // already cleared stay cleared, the error is logged with the report's guid, and
                // false is returned.
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.Clear", reportLoc.ReportInstance.Guid,
                    "Failed to determine sheet names: " + E.ToString());
                return false;
            }
        }

        internal virtual bool Clear(BelraBex.RSLocation rsLoc, bool clearAll)
        {
            return true;
        }

        internal virtual void ResetFocusToApp()
        {
        }

        internal virtual bool AdjustPresentation(PresentationInformation pi, string guid)
        {
            return true;
        }

        /// <summary>
        /// Preparation of the window prior to presenting a grid - meant for a clean 
        /// workspace so that previous steps do not interfere with the new presentation.
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        internal virtual bool PrepareForExcelGrid(ref RenderReportXMLToExcelGrid grid)
        {
            return true;
        }

        /// <summary>
        /// a little cleaning of the house - pre-rendering.
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        internal virtual bool PrepareForCSVGrid(ref RenderCSVToExcelGrid grid)
        {
            return true;
        }

        internal virtual bool PrepareForPivot(ref RenderCSVADOToPivot Pivot)
        {
            return true;
        }

        internal virtual bool Clear(Page page, BelraBex.ReportingElement owner, BelraBex.DisplaySettings displaySettings, bool clearAll)
        {
            // Each displayed block on the page is cleared in turn. The per-block results are
            // ignored, so this overload always returns true unless a block's Clear throws.
            Blocks blocks = page.DisplayedBlocks;
            for (int k = 0; k < blocks.Count; k++)
            {
                Clear(blocks.Item(k), owner, displaySettings, clearAll);
            }

            return true;
        }
        
        internal virtual bool Placeholder(Page page, BelraBex.ReportingElement owner, BelraBex.DisplaySettings displaySettings, bool clearAll)
        {
            Blocks blocks = page.DisplayedBlocks;
            BlockLocation blockLocation = null;
            for (int k = 0; k < blocks.Count; k++)
            {
                // A fresh BlockLocation per block carries the page and block to the placeholder
                // hook. Every block is cleared first, and the placeholder hook is called only when
                // the KeepPlaceHolder option is on.
                blockLocation = new BlockLocation();
                blockLocation.Page = page;
                blockLocation.Block = blocks.Item(k);
                Clear(blocks.Item(k), owner, displaySettings, clearAll);
                if (BelraBex.Kernel.ConfigOptions.KeepPlaceHolder)
                    Placeholder(blockLocation, displaySettings);
            }

            return true;
        }

        internal virtual bool Placeholder(BlockLocation blockLoc, BelraBex.DisplaySettings displaySettings)
        {
            return true;
        }

        internal virtual bool Clear(BlockLocation blockLocation, BelraBex.DisplaySettings displaySettings, bool clearAll)
        {
            bool returnValue = true;

            // The most specific target wins: a block is cleared before a page is considered, and
            // the report element is used only when both are null. If all three are null nothing is
            // cleared and true is returned.
            if (blockLocation.Block != null)
                returnValue = Clear(blockLocation.Block, blockLocation.ReportElement, displaySettings, clearAll);
            else if (blockLocation.Page != null)
                returnValue = Clear(blockLocation.Page, blockLocation.ReportElement, displaySettings, clearAll);
            else if (blockLocation.ReportElement != null)
            {
                try
                {
                    // For a result-set location, the block's presentation information is copied
                    // onto it before clearing, so the RSLocation overload of Clear sees the
                    // current placement.
                    if (blockLocation.ReportElement is BelraBex.RSLocation)
                    {
                        BelraBex.RSLocation rsLoc = (BelraBex.RSLocation)blockLocation.ReportElement;
                        rsLoc.PresentationInfo = blockLocation.PresentationInformation;
                        Clear(rsLoc, clearAll);
                    }
                    else
                    {
                        // Any element that is not an RSLocation is cast to ReportLocation. Another
                        // type throws InvalidCastException, which is caught and logged below.
                        BelraBex.ReportLocation reportLoc = (BelraBex.ReportLocation)blockLocation.ReportElement;
                        Clear(reportLoc, clearAll);
                    }
                    return true;
                }
                catch (Exception E)
                {
                    BelraBex.Logger.WriteLogEntry("Miscellaneous",
                        "Error",
                        "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.Clear", E.Message);
                }
            }

            return returnValue;
        }

        internal virtual bool Clear(Block block, BelraBex.ReportingElement owner, BelraBex.DisplaySettings displaySettings, bool clearAll)
        {
            return true;
        }

        internal virtual bool ClearData(Block block, BelraBex.DisplaySettings displaySettings, bool clearAll)
        {
            return true;
        }

        internal virtual bool Delete(Block block)
        {
            return true;
        }

        internal virtual bool ResetInformation(ref PresentationInformation pi)
        {
            return true;
        }
        #endregion

        #region Concrete
        #region Send To Office and Export to Office
                               
        internal virtual bool Display_IDR(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
        {
            bool presentationResult = false;

            // A report cancelled during display counts as success: nothing is verified or drawn,
            // and the caller gets true.
            if (grid.ReportLoc.ReportInstance.Status == BelraBex.EnumProcessStatus.CANCEL_DURING_DISPLAY)
                return true;

            // Placement must succeed before any rendering; a failed validation or preparation
            // returns false without touching the presentation.
            if (!VerifyDisplayPlacement(pi, grid.ReportLoc.ReportInstance.Guid))
                return false;
            
            // Each presentation type is mapped to exactly one subclass routine, and that routine's
            // result is returned as is.
            switch (displaySettings.PresentAs)
            {
                // Flattened output uses the ordinary grid routine; the only difference is the
                // _flattened flag that routine can read.
                case BelraBex.EnumPresentAs.PRESENTAS_FLATTENED:
                    _flattened = true;
                    presentationResult = DisplayGrid_IDR(grid, displaySettings, pi);
                    break;

                case BelraBex.EnumPresentAs.PRESENTAS_GRID:
                case BelraBex.EnumPresentAs.PRESENTAS_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_OUTLINE_MODE:
                // The CSV grid type also goes through the XML grid routine here, because this path
                // always receives a RenderReportXMLToExcelGrid.
                case BelraBex.EnumPresentAs.PRESENTAS_CSV_GRID:
                    presentationResult = DisplayGrid_IDR(grid, displaySettings, pi);

                    break;
                // The combined grid-and-chart types are routed to the chart routine as well, so
                // any grid part of them is left to that routine.
                case BelraBex.EnumPresentAs.PRESENTAS_CHART:
                case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART:
                case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                    presentationResult = DisplayChart_IDR(grid, displaySettings, pi);
                    break;

                case BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE:
                    presentationResult = DisplayPivotTable_IDR(grid, displaySettings, reportLayout, pi);
                    break;

                case BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART:
                case BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    presentationResult = DisplayPivotChart_IDR(grid, displaySettings, reportLayout, pi);
                    break;

                // An unrecognised presentation type reports failure without rendering anything.
                default:
                    return false;
            }

            return presentationResult;
        }

        /// <summary>
        /// Default reports failure; only subclasses that can show a CSV grid override it.
        /// </summary>
        internal virtual bool Display_CSV(RenderCSVToExcelGrid grid, BelraBex.ReportLocation reportLoc, PresentationInformation pi)
        {
            return (false);
        }

        internal virtual bool DisplayRS_Single(Worksheet contentSheet, RSExcelSheet theRSSheet, PresentationInformation pi,
            BelraBex.DisplaySettings displaySettings, string guid)
        {
            return (false);
        }
        #endregion

        protected bool CopyExcelArea(Microsoft.Office.Interop.Excel.Worksheet wkst, string startCellName, int rows, int columns, bool copy, out float widthPoints, out float heightPoints)
        {
            // Both sizes are zeroed first so the out parameters are assigned even if an interop
            // call below throws.
            widthPoints = heightPoints = 0;
            Microsoft.Office.Interop.Excel.Range rngStart = null;
            Microsoft.Office.Interop.Excel.Range rngFinish = null;
            object missingValue = System.Reflection.Missing.Value;
            // Store initial sheet visibility so we can restore it after the copy.
            Microsoft.Office.Interop.Excel.XlSheetVisibility initialVisiblity = wkst.Visible;
            // Make the sheet visible so we can copy from it.
            wkst.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;

            ((Microsoft.Office.Interop.Excel._Worksheet)wkst).Select(missingValue);
            // The starting cell is looked up by name, for example "C5", on the sheet that was just
            // made visible and selected.
            rngStart = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)wkst).get_Range(startCellName, missingValue);

            int endRow = 0, endColumn = 0, tempRow, tempCol;
            tempRow = rngStart.Row;
            tempCol = rngStart.Column;

            // The end cell is counted inclusively from the start. For example, a start at C5 (row
            // 5, column 3) with rows 10 and columns 4 gives end row 14 and end column 6, which is
            // F14, so the range is C5:F14.
            endRow = tempRow + rows - 1;
            endColumn = tempCol + columns - 1;
            Microsoft.Office.Interop.Excel.Range endRange = (Microsoft.Office.Interop.Excel.Range)(wkst.Cells[endRow, endColumn]);

            // The final range is built from the A1-style addresses of the start and end cells.
            rngFinish = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)wkst).get_Range(
                rngStart.get_Address(missingValue, missingValue, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, missingValue, missingValue),
                endRange.get_Address(missingValue, missingValue, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, missingValue, missingValue));
            // Copy leaves the source cells in place, while Cut marks them to be moved when pasted.
            if (copy)
                rngFinish.Copy(missingValue);
            else
                rngFinish.Cut(missingValue);
            
            // Restore original sheet visibility.
            wkst.Visible = initialVisiblity;
            
            if (rngFinish != null)
            {
                // Range.Width and Range.Height come back from interop as objects, so they are
                // turned into float by way of their string form.
                widthPoints = float.Parse(rngFinish.Width.ToString());
                heightPoints = float.Parse(rngFinish.Height.ToString());
            }
            return true;
        }

        internal virtual bool Display_Pivot(RenderCSVADOToPivot pivot, BelraBex.ReportLocation reportLoc, PresentationInformation pi)
        {
            return (false);
        }

        internal virtual bool Display(RenderRSDocumentToExcelGrid grid,
            BelraBex.DisplaySettings displaySettings, PresentationInformation pi)
        {
            return (false);
        }

        protected void WriteDetails(BelraBex.ReportLocation reportLoc, RenderExcelGridToPivot grid)
        {
            try
            {
                // The details renderer is placed at the top, reads from the report location rather
                // than from an XML file, and uses the pivot grid's Excel application.
                RenderDetailsToGrid detailsRender = new RenderDetailsToGrid();
                detailsRender.AllTop = true;
                int rowsUsedForDetails = 0;
                detailsRender.InputReportingElement = reportLoc;
                detailsRender.InputXMLFile = String.Empty;
                detailsRender.Application = grid.Application;
                // Details are rendered only when the Word paste type is an OLE object; any other
                // paste type returns here and leaves the grid unchanged.
                if (reportLoc.DisplaySettings.WordDisplaySettings.PasteType != BelraBex.EnumPasteType.PASTE_OLE_OBJECT)
                    return;
                detailsRender.RenderInsert(grid.TableWorksheet, grid.CellNameForTable,
                    reportLoc.DisplaySettings.ReportDetailLayout, _currentBlock, ref rowsUsedForDetails);
                // The rows taken up by the details are added to the grid's row count, so later
                // sizing of the table area includes them. Errors are logged and never passed on to
                // the caller.
                grid.AddNumberOfRows(rowsUsedForDetails);
            }
            catch (Exception E)
            {
                BelraBex.Logger.WriteLogEntry("Miscellaneous",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.WriteDetails", E.Message);
            }
        }
        #endregion

        #region Display_IDR Concrete
        /// <summary>
        /// The display routines below report failure by default, so Display_IDR returns false for
        /// any presentation a subclass does not implement.
        /// </summary>
        protected virtual bool DisplayGrid_IDR(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, PresentationInformation pi)
        {
            return false;
        }
                
        protected virtual bool DisplayChart_IDR(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, PresentationInformation pi)
        {
            return false;
        }
                
        protected virtual bool DisplayChartImage(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, PresentationInformation pi)
        {
            return false;
        }
                
        protected virtual bool DisplayPivotTable_IDR(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
        {
            return false;
        }

                
        protected virtual bool DisplayPivotChart_IDR(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string reportLayout, PresentationInformation pi)
        {
            return false;
        }
        #endregion

        #region Place on Clipboard

        /// <summary>
        /// helper function to present a report as a grid - used for Send to Office and Export to Office
        /// - by the time this is called - so much preparation has been done - the actual presentation has become something simple and achievable. 
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="pasteType"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        protected bool PlaceGridToClipboard(RenderReportXMLToExcelGrid grid, BelraBex.EnumPasteType pasteType,
            string guid, out float oWidthPoints, out float oHeightPoints)
        {
            // Both sizes start at zero, and on failure they are returned that way along with
            // false.
            object missingValue = System.Reflection.Missing.Value;
            oWidthPoints = oHeightPoints = 0;
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet wkst = grid.Worksheet;
                // The sheet is activated and made visible before copying. Unlike CopyExcelArea,
                // this method leaves it visible afterwards.
                wkst.Activate();
                wkst.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                Microsoft.Office.Interop.Excel.Range r = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)wkst).get_Range(grid.CellName, missingValue);
                // A zero count is raised to one so Resize always gets a valid size. For example,
                // TotalRows 0 with TotalColumns 5 copies a 1 by 5 range starting at CellName.
                int totalRows = (grid.TotalRows != 0) ? grid.TotalRows : 1;
                int totalCols = (grid.TotalColumns != 0) ? grid.TotalColumns : 1;
                Microsoft.Office.Interop.Excel.Range r2 = r.get_Resize(totalRows, totalCols);
                if (r2 != null)
                {
                    r2.Copy(missingValue);
                    // The copied range's size in points is returned to the caller, for example to
                    // feed ScalePointSize.
                    oWidthPoints = float.Parse(r2.Width.ToString());
                    oHeightPoints = float.Parse(r2.Height.ToString());
                }
            }
            catch (Exception E)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlaceGridToClipboard", guid,
                    "Failed to place grid on clipboard: " + E.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same steps as PlaceGridToClipboard, applied to a CSV-rendered grid: the sheet is
        /// activated and shown, zero counts become one, the range is copied and its size returned.
        /// </summary>
        protected bool PlaceCSVGridToClipboard(RenderCSVToExcelGrid grid, BelraBex.EnumPasteType pasteType,
            string guid, out float oWidthPoints, out float oHeightPoints)
        {
            object missingValue = System.Reflection.Missing.Value;
            oWidthPoints = oHeightPoints = 0;
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet wkst = grid.Worksheet;
                wkst.Activate();
                wkst.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                Microsoft.Office.Interop.Excel.Range r = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)wkst).get_Range(grid.CellName, missingValue);
                int totalRows = (grid.TotalRows != 0) ? grid.TotalRows : 1;
                int totalCols = (grid.TotalColumns != 0) ? grid.TotalColumns : 1;
                Microsoft.Office.Interop.Excel.Range r2 = r.get_Resize(totalRows, totalCols);
                if (r2 != null)
                {
                    r2.Copy(missingValue);
                    oWidthPoints = float.Parse(r2.Width.ToString());
                    oHeightPoints = float.Parse(r2.Height.ToString());
                }
            }
            catch (Exception E)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlaceGridToClipboard", guid,
                    "Failed to place Quick Grid on clipboard: " + E.Message);
                return false;
            }
            return true;
        }

        protected bool PlaceChartToClipboard(RenderExcelGridToExcelChart newChartRender, BelraBex.EnumPasteType pasteType,
            string guid, out float oWidthPoints, out float oHeightPoints)
        {
            Microsoft.Office.Interop.Excel.Chart chart = null;
            oWidthPoints = oHeightPoints = 0;
            // If the renderer cannot supply its chart, the failure is logged and false is returned
            // before any copy is tried.
            if (!newChartRender.GetChart(ref chart))
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlaceChartToClipboard", guid,
                    "Failed to retrieve chart");
                return false;
            }
            
            try
            {
                // When GetChart succeeds but returns no chart, nothing is copied, yet the method
                // still returns true with both sizes at zero.
                if (chart != null)
                {
                    chart.ChartArea.Copy();
                    // The whole chart area is what goes to the clipboard, so its width and height,
                    // as doubles, are the size that is reported.
                    oWidthPoints = (float)chart.ChartArea.Width;
                    oHeightPoints = (float)chart.ChartArea.Height;
                }
            }
            catch (Exception E)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlaceChartToClipboard", guid,
                    "Failed to place chart on clipboard: " + E.Message);
                return false;
            }
            return true;
        }

        protected bool PlacePivotTableToClipboard(RenderExcelGridToPivot pivotRender, BelraBex.EnumPasteType pasteType,
            string guid, out float widthPoints, out float heightPoints)
        {
            object missingValue = System.Reflection.Missing.Value;
            widthPoints = heightPoints = 0;
            Microsoft.Office.Interop.Excel.Range r;
            Microsoft.Office.Interop.Excel.Worksheet wk;
            Microsoft.Office.Interop.Excel.Range r1;
            try
            {
                object sheetName = pivotRender.SheetNameForTable;
                // The pivot table's sheet is looked up by name in the renderer's workbook; a
                // missing name makes the indexer throw, which is logged below.
                wk = (Microsoft.Office.Interop.Excel.Worksheet)pivotRender.Workbook.Worksheets[sheetName];
                wk.Activate();
                wk.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                r1 = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)wk).get_Range(pivotRender.CellNameForTable, missingValue);
                // The range is sized straight from the pivot table's row and column totals,
                // starting at the table's anchor cell.
                r = r1.get_Resize(pivotRender.TotalRowsOfPivotTable, pivotRender.TotalColumnsOfPivotTable);
                if (r != null)
                {
                    r.Copy(missingValue);
                    widthPoints = float.Parse(r.Width.ToString());
                    heightPoints = float.Parse(r.Height.ToString());
                }
            }
            catch (Exception E)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlacePivotTableToClipboard", guid,
                    "Failed to place PivotTable on clipboard: " + E.Message);
                return false;
            }
            return true;
        }

        protected bool PlacePivotChartToClipboard(RenderExcelGridToPivot pivotRender, BelraBex.EnumPasteType pasteType,
            string guid, out float widthPoints, out float heightPoints)
        {
            Microsoft.Office.Interop.Excel.Chart chart = null;
            widthPoints = heightPoints = 0;
            // Mirrors PlaceChartToClipboard for the pivot renderer's chart, with the same
            // null-chart and failure rules.
            if (!pivotRender.GetChart(ref chart))
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlacePivotChartToClipboard", guid,
                    "Failed to retrieve PivotChart object");
                return false;
            }
            
            try
            {
                if (chart != null)
                {
                    chart.ChartArea.Copy();
                    widthPoints = (float)chart.ChartArea.Width;
                    heightPoints = (float)chart.ChartArea.Height;
                }
            }
            catch (Exception E)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error",
                    "OfficeAdapters.AdapterDisplay.DisplayEVRELORData.PlacePivotChartToClipboard", guid,
                    "Failed to place PivotChart on clipboard: " + E.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region Helpers

        protected void ScalePointSize(float origWidth, float origHeight, int widthRatio, int heightRatio, bool lockAspectRatio, out float widthInPoints, out float heightInPoints)
        {
            // With the aspect ratio locked, the smaller percentage is applied to both sides. For
            // example, 200 by 100 points at 50% width and 80% height gives 100 by 50. Unlocked,
            // each side uses its own percentage and gives 100 by 80.
            if (lockAspectRatio)
            {
                // lowerRatio is a float, so dividing it by 100 keeps the fraction. Dividing the
                // int ratios on their own would truncate any value below 100 to zero, which is why
                // the unlocked branch divides by 100f.
                float lowerRatio = Math.Min(widthRatio, heightRatio);
                widthInPoints = (float)(origWidth * (lowerRatio / 100));
                heightInPoints = (float)(origHeight * (lowerRatio / 100));
            }
            else
            {
                widthInPoints = (float)(origWidth * (widthRatio / 100f));
                heightInPoints = (float)(origHeight * (heightRatio / 100f));
            }
        }
        #endregion
    }
}
