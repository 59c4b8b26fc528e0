/*
 * Sets up the renderer objects (an Excel grid, a CSV grid, or a CSV/ADO pivot) with the sheets and
 * cells they write to in an Excel workbook embedded in a Word document. SetGridForDisplay picks a
 * configurator from DisplaySettings.PresentAs. SetGridForRefreshDisplay and
 * SetCSVForRefreshDisplay work out a start cell when a workbook is reused; for non-grid modes,
 * SetGridForRefreshDisplay hands off to SetGridForDisplay. PresentationWord.PresentationExcel is
 * the shared state: it holds the data and display sheet and cell names, which are read back on
 * refresh and written once names are chosen. ReuseWorksheet lets DecisionReuseWorksheet decide
 * whether a stored worksheet is used again.
 */
using System;
using ADODB;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;
using DataHelpers = BelraBex.DataHelpers;
using LogicClasses = OfficeAdapters.LogicClasses;
using BelraBex;
using OfficeAdapters.LogicClasses;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
	/// Summary description for SetDisplay_Word.
	/// </summary>
	internal class SetDisplay_Word
	{
		internal SetDisplay_Word()
        {
            
        }

        /// <summary>
        /// Picks placement by presentation mode. Grid-like modes start at sheet1!A1 on a first
        /// render. When refreshing, they start at the display sheet and cell stored earlier in
        /// presentWord. They then write the chosen location back, so the next refresh starts from
        /// it. Chart and pivot modes pass blockNumber so each block gets its own base name. A mode
        /// not listed here configures nothing. The method returns true whatever the helper methods
        /// return.
        /// </summary>
        internal static bool SetGridForDisplay(RenderReportXMLToExcelGrid grid, BelraBex.ReportLocation reportLoc, PresentationWord presentWord, int blockNumber)
        {
            BelraBex.EnumPresentAs viewMode;
            string sheetName;
            string cellName;

            viewMode = reportLoc.DisplaySettings.PresentAs;

            switch (viewMode)
            {
                case EnumPresentAs.PRESENTAS_GRID:
                case EnumPresentAs.PRESENTAS_FLATTENED:
                case EnumPresentAs.PRESENTAS_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
                case EnumPresentAs.PRESENTAS_CSV_GRID:
                    sheetName = "sheet1";
                    cellName = "A1";
                    // For the refreshing cellName is the previous cellName
                    if(reportLoc.Refreshing)
                    {
                        // This relies on an earlier call having stored these names. Otherwise the
                        // grid gets whatever PresentationExcel currently holds.
                        sheetName = presentWord.PresentationExcel.DisplaySheetName;
                        cellName = presentWord.PresentationExcel.DisplayCellName;
                    }

                    SetGridForDisplayAsGrid(grid, reportLoc.DisplaySettings, sheetName, cellName);
                    // On a first render this stores sheet1 and A1. On a refresh it writes back the
                    // same values it read.
                    presentWord.PresentationExcel.DisplaySheetName = sheetName;
                    presentWord.PresentationExcel.DisplayCellName = cellName;
                    break;
                case EnumPresentAs.PRESENTAS_CHART:
                case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_CHART:
                case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                    // The refreshing flag is not passed for chart modes. SetGridForDisplayAsChart
                    // uses grid.ReuseWorkbook instead to decide whether to choose new names.
                    SetGridForDisplayAsChart(grid, reportLoc.DisplaySettings,  reportLoc.ReportInstance.ReportName, presentWord, blockNumber);
                    break;
                case EnumPresentAs.PRESENTAS_PIVOTTABLE:
                    SetGridForDisplayAsPivotTable(grid, reportLoc.DisplaySettings, reportLoc.ReportInstance.ReportName, presentWord, blockNumber, reportLoc.Refreshing);
                    break;
                case EnumPresentAs.PRESENTAS_PIVOTCHART:
                case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    SetGridForDisplayAsPivotChart(grid, reportLoc.DisplaySettings, reportLoc.ReportInstance.ReportName, presentWord, blockNumber);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Takes the report from the block's ReportElement, the block number from Block.PositionID,
        /// and the size of the block's detail area. The cast throws if ReportElement is not a
        /// ReportLocation. Only grid-like modes are handled here; every other mode goes to
        /// SetGridForDisplay.
        /// </summary>
        internal static bool SetGridForRefreshDisplay(RenderReportXMLToExcelGrid grid, BlockLocation bloc, PresentationWord presentWord)
        {
            BelraBex.ReportLocation reportLoc = (BelraBex.ReportLocation)bloc.ReportElement;
            int blockNumber = bloc.Block.PositionID;
            BelraBex.EnumPresentAs viewMode;
            BelraBex.DataHelpers.GridSize gs = bloc.Block.AreaOfDetails;
            string cellName = "A1";
            string sheetName;

            viewMode = reportLoc.DisplaySettings.PresentAs;

            switch(viewMode)
            {
                case EnumPresentAs.PRESENTAS_GRID:
                case EnumPresentAs.PRESENTAS_FLATTENED:
                case EnumPresentAs.PRESENTAS_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
                case EnumPresentAs.PRESENTAS_CSV_GRID:
                    if (grid.ReuseWorkbook)
                    {
                        // Reuse the workbook so find a bottom corner to start at...
                        int nrows = gs.Rows;
                        // The column count becomes a zero-based offset, while the row count stays
                        // a count. For example, Rows 10 and Columns 5 pass 10 and 4. Columns 0
                        // passes 0, so the offset never goes negative.
                        int ncols = gs.Columns == 0 ? 0 : gs.Columns - 1;
                        sheetName = "Sheet1";
                        // The start cell comes from DisplayExcel.AdjustCellName, given the
                        // workbook, Sheet1, the base cell A1, and the block's extents. This
                        // replaces the default A1.
                        cellName = DisplayExcel.AdjustCellName(grid.Workbook, sheetName, cellName, nrows, ncols);
                    }
                    else
                    {
                        sheetName = "Sheet1";
                        cellName = "A1";
                    }


                    // The grid writes at the computed cellName. The stored display cell, however,
                    // is set to A1, so a later SetGridForDisplay refresh reads A1 back.
                    SetGridForDisplayAsGrid(grid, reportLoc.DisplaySettings, "Sheet1", cellName);
                    presentWord.PresentationExcel.DisplaySheetName = sheetName;
                    presentWord.PresentationExcel.DisplayCellName = "A1";
                    break;
                case EnumPresentAs.PRESENTAS_CHART:// These are charts - flags which specify a sheet specifically...
                case EnumPresentAs.PRESENTAS_PIVOTTABLE:
                case EnumPresentAs.PRESENTAS_PIVOTCHART:
                case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_CHART:
                case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                // The default branch also catches modes not named above. SetGridForDisplay handles
                // the chart and pivot modes.
                default:
                    SetGridForDisplay(grid, reportLoc, presentWord, blockNumber);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Copies the placement and settings onto the grid. Flattened is true only for
        /// PRESENTAS_FLATTENED. In that case attribute forms are forced on and AutoFilter is
        /// copied. In every other case the grid's AutoFilters value is left as it was. The method
        /// always returns true.
        /// </summary>
        internal static bool SetGridForDisplayAsGrid(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string sheetName, string cellName)
        {
            grid.SheetName = sheetName;
            grid.CellName = cellName;
            grid.Embedded = true;
            grid.Flattened = (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED);
            grid.DisplaySettings = displaySettings;
            grid.DisplayAttributeForms = displaySettings.GridShowForms;
            if (grid.Flattened)
            {
                grid.AutoFilters = displaySettings.AutoFilter;
                grid.DisplayAttributeForms = true;
            }

            return true;
        }
        /// <summary>
        /// Works in two guarded phases. First, unless the workbook is reused,
        /// DecisionSheetCellNames chooses data and display names, which are stored in presentWord.
        /// Second, the grid is pointed at the stored data sheet and cell. When the workbook is
        /// reused, Decide is never called, and the grid uses whatever presentWord already holds.
        /// Any failure is logged with the report Guid and returns false.
        /// </summary>
        internal static bool SetGridForDisplayAsChart(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string reportName, PresentationWord presentWord, int blockNumber)
        {
            try
            {
                LogicClasses.DecisionSheetCellNames decisionNames = new LogicClasses.DecisionSheetCellNames();
                decisionNames.Workbook = grid.Workbook;
                decisionNames.EmbeddedExcel = true;
                decisionNames.InputDisplaySetting = displaySettings;
                // The base name is the report name followed by the block number, with no
                // separator. For example, "Sales" and block 3 give "Sales3".
                String baseName = reportName + blockNumber.ToString();
                decisionNames.InputBaseName = baseName;
                // A fresh PresentationExcel is used as the decision input, so presentWord is
                // changed only after Decide succeeds.
                PresentationExcel presentExcel = new PresentationExcel();
                presentExcel.DisplaySheetName = baseName;
                presentExcel.DisplayCellName = "A1";
                decisionNames.InputPresentationForExcel = presentExcel;

                if (!grid.ReuseWorkbook)
                {
                    if (!decisionNames.Decide())
                    {
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsChart", grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names");
                        return false;
                    }
                    presentWord.PresentationExcel.DataSheetName = decisionNames.DataSheetName;
                    presentWord.PresentationExcel.DataCellName = decisionNames.DataCellName;
                    presentWord.PresentationExcel.DisplaySheetName = decisionNames.DisplaySheetName;
                    presentWord.PresentationExcel.DisplayCellName = decisionNames.DisplayCellName;
                }
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsChart", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }


            try
            {
                grid.Embedded = true;
                // The grid writes to the data location, not the display location. The chart series
                // is read from there.
                grid.SheetName = presentWord.PresentationExcel.DataSheetName;
                grid.CellName = presentWord.PresentationExcel.DataCellName;
                grid.Flattened = false;
                grid.DisplayAttributeForms = displaySettings.GridShowForms;
                grid.ApplyTitles = true; // Since we are only writing the chart series, we have to apply the headers
                // The Word display limits cap how many rows and columns of the series are written.
                grid.DisplayableRows = displaySettings.WordDisplaySettings.MaxDisplayRows;
                grid.DisplayableColumns = displaySettings.WordDisplaySettings.MaxDisplayColumns;
                grid.DisplaySettings = displaySettings;
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsChart", grid.ReportLoc.ReportInstance.Guid, "Failed to write data to grid: " + e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// On a first render, the display sheet is set to the base name with A1. The grid then
        /// targets a new sheet named by DetermineNewSheetName from "f" plus that name, checked
        /// against the workbook. On a refresh, the grid targets the stored DataSheetName. In both
        /// cases it writes flattened rows starting at A1.
        /// </summary>
        internal static bool SetGridForDisplayAsPivotTable(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string reportName, PresentationWord presentWord, int blockNumber, bool isRefreshing)
        {
            string displaySheetName;

            try
            {
                if(!isRefreshing)
                {
                    // Same base-name rule as the chart path: report name plus block number.
                    String baseName = reportName + blockNumber.ToString();
                    presentWord.PresentationExcel.DisplaySheetName = baseName;
                    presentWord.PresentationExcel.DisplayCellName = "A1";
                    displaySheetName = Utils.DetermineNewSheetName(grid.Workbook, "f" + presentWord.PresentationExcel.DisplaySheetName);
                }
                else
                {
                    displaySheetName = presentWord.PresentationExcel.DataSheetName;
                }
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }


            try
            {
                grid.Embedded = true;
                grid.SheetName = displaySheetName;
                grid.CellName = "A1";
                grid.Flattened = true;
                grid.DisplayAttributeForms = true;// prevents titles from being written to the same row
                grid.DisplaySettings = displaySettings;
                return true;
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to write data to grid: " + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Unlike the chart path, Decide always runs here. Its names are stored in presentWord only
        /// when the workbook is not reused. The grid's sheet is then built from "f" plus the stored
        /// display sheet name. Only DetermineNewSheetName is given the workbook; the reuse path
        /// builds the name from the string alone through ValidExcelSheetName.
        /// </summary>
        internal static bool SetGridForDisplayAsPivotChart(RenderReportXMLToExcelGrid grid, BelraBex.DisplaySettings displaySettings, string reportName, PresentationWord presentWord, int blockNumber)
        {
            string displaySheetName;
            LogicClasses.DecisionSheetCellNames decisionNames = null;

            try
            {
                decisionNames = new LogicClasses.DecisionSheetCellNames();
                decisionNames.Workbook = grid.Workbook;
                decisionNames.EmbeddedExcel = true;
                decisionNames.InputDisplaySetting = displaySettings;
                String baseName = reportName + blockNumber.ToString();
                decisionNames.InputBaseName = baseName;
                PresentationExcel presentExcel = new PresentationExcel();
                presentExcel.DisplaySheetName = baseName;
                presentExcel.DisplayCellName = "A1";
                decisionNames.InputPresentationForExcel = presentExcel;
                // If Decide fails, presentWord is left unchanged and the method returns false
                // before any sheet name is built.
                if (!decisionNames.Decide())
                {
                    BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names");
                    return false;
                }
                if (!grid.ReuseWorkbook)
                {
                    presentWord.PresentationExcel.DataSheetName = decisionNames.DataSheetName;
                    presentWord.PresentationExcel.DataCellName = decisionNames.DataCellName;
                    presentWord.PresentationExcel.DisplaySheetName = decisionNames.DisplaySheetName;
                    presentWord.PresentationExcel.DisplayCellName = decisionNames.DisplayCellName;
                }
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }

            try
            {
                if(!grid.ReuseWorkbook)
                {
                    displaySheetName = Utils.DetermineNewSheetName(grid.Workbook, "f" + presentWord.PresentationExcel.DisplaySheetName);
                }
                else
                {
                    displaySheetName = Utils.ValidExcelSheetName("f" + presentWord.PresentationExcel.DisplaySheetName);
                }
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }


            try
            {
                grid.Embedded = true;
                grid.SheetName = displaySheetName;
                grid.CellName = "A1";
                // Flattened rows with attribute forms, the same layout as the pivot-table path.
                grid.Flattened = true;
                grid.DisplayAttributeForms = true;// prevents titles from being written to the same row
                grid.DisplaySettings = displaySettings;
                return true;
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to write data to grid: " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the display sheet and cell from the PresentationWord inside presentInfo. A
        /// presentInfo of any other type makes the cast throw inside the try, so the method returns
        /// false. The table name is the report name plus a timestamp to the second. Two calls for
        /// the same report within one second therefore produce the same name.
        /// </summary>
        internal static bool SetCSVForDisplayAsGrid(RenderCSVToExcelGrid grid, BelraBex.ReportLocation reportLocation,
            PresentationInformation presentInfo, bool refreshing)
        {
            try
            {
                PresentationWord wordPresent = (PresentationWord)presentInfo;
                PresentationExcel excelPresent = wordPresent.PresentationExcel;
                grid.SheetName = excelPresent.DisplaySheetName;
                grid.CellName =  excelPresent.DisplayCellName;
				// The table name string can only have 31 chars and must start with a letter, so we append the report name
				grid.TableName =  reportLocation.ReportInstance.ReportName + "_" + DateTime.Now.ToString("MMddyy_HHmmss");
				// The generated name is stored on PresentationExcel next to the sheet and cell
				// names.
				excelPresent.QueryTableName = grid.TableName;
                grid.Embedded = true;
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetCSVForDisplayAsGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to define sheet and cell names: " + e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// On a first render, DetermineNewSheetName picks the display sheet from reportName. It
        /// then picks the data sheet from "f" plus that result, and both are stored. The display
        /// sheet must be chosen first because the data name is built from it. On a refresh, the
        /// stored DataSheetName is used. The pivot reads its data at A1 of the data sheet and
        /// places the table at A1 of the display sheet.
        /// </summary>
        internal static bool SetForDisplayAsPivotTable(RenderCSVADOToPivot pivot, PresentationWord presentWord,  string reportName, bool isRefreshing)
        {
            string dataSheetName;
            try
            {
                if(!isRefreshing)
                {
                    string displaySheetName = Utils.DetermineNewSheetName(pivot.Workbook, reportName);
                    presentWord.PresentationExcel.DisplaySheetName = displaySheetName;
                    presentWord.PresentationExcel.DisplayCellName = "A1";
                    dataSheetName = Utils.DetermineNewSheetName(pivot.Workbook, "f" + presentWord.PresentationExcel.DisplaySheetName);
                    presentWord.PresentationExcel.DataSheetName = dataSheetName;
                }
                else
                {
                    dataSheetName = presentWord.PresentationExcel.DataSheetName;
                }
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetForDisplayAsPivotTable", pivot.InputInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }


            try
            {
                pivot.Embedded = true;
                // This reads presentWord rather than the local dataSheetName. Both branches above
                // make the two equal.
                pivot.SheetNameForData = presentWord.PresentationExcel.DataSheetName;
                pivot.CellNameForData = "A1";
                pivot.SheetNameForTable = presentWord.PresentationExcel.DisplaySheetName;
                pivot.CellNameForTable = "A1";
                return true;
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetForDisplayAsPivotTable", pivot.InputInstance.Guid, "Failed to write data to grid: " + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// When the workbook is not reused, presentWord.PresentationExcel itself is seeded with
        /// reportName and A1 and passed to Decide. It is therefore changed even if Decide fails. A
        /// new data sheet is always named from "f" plus the stored display sheet. The pivot table
        /// goes to the stored data location, the chart to the stored display location, and the raw
        /// data to A1 of that new sheet.
        /// </summary>
        internal static bool SetForDisplayAsPivotChart(RenderCSVADOToPivot pivot, BelraBex.DisplaySettings displaySettings, string reportName, PresentationWord presentWord)
        {
            string displaySheetName;
            LogicClasses.DecisionSheetCellNames decisionNames = null;
            try
            {
                if (!pivot.ReuseWorkbook)
                {
                    decisionNames = new LogicClasses.DecisionSheetCellNames();
                    decisionNames.Workbook = pivot.Workbook;
                    decisionNames.EmbeddedExcel = true;
                    decisionNames.InputDisplaySetting = displaySettings;
                    decisionNames.InputBaseName = reportName;
                    presentWord.PresentationExcel.DisplaySheetName = reportName;
                    presentWord.PresentationExcel.DisplayCellName = "A1";
                    decisionNames.InputPresentationForExcel = presentWord.PresentationExcel;
                    if (!decisionNames.Decide())
                    {
                        BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to decide on sheet and cell names.");
                        return false;
                    }
                    presentWord.PresentationExcel.DataSheetName = decisionNames.DataSheetName;
                    presentWord.PresentationExcel.DataCellName = decisionNames.DataCellName;
                    presentWord.PresentationExcel.DisplaySheetName = decisionNames.DisplaySheetName;
                    presentWord.PresentationExcel.DisplayCellName = decisionNames.DisplayCellName;
                }
                // Runs on both paths. When the workbook is reused, the name is built from the
                // display sheet already held in presentWord.
                displaySheetName = Utils.DetermineNewSheetName(pivot.Workbook, "f" + presentWord.PresentationExcel.DisplaySheetName);
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to determine sheet names." + e.ToString());
                return false;
            }

            try
            {
                pivot.SheetNameForTable = presentWord.PresentationExcel.DataSheetName;
                pivot.SheetNameForChart = presentWord.PresentationExcel.DisplaySheetName;
                pivot.CellNameForTable = presentWord.PresentationExcel.DataCellName;
                pivot.CellNameForChart = presentWord.PresentationExcel.DisplayCellName;
                pivot.CellNameForData = "A1";
                pivot.SheetNameForData = displaySheetName;
                pivot.Embedded = true;
                return true;
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Word.SetGridForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Uses the same start-cell rule as SetGridForRefreshDisplay. The computed sheet and cell
        /// are written into presentWord first, because SetCSVForDisplayAsGrid reads them from
        /// there. Afterwards they are reset to Sheet1 and A1. The method returns true whatever
        /// SetCSVForDisplayAsGrid returns.
        /// </summary>
        internal static bool SetCSVForRefreshDisplay(RenderCSVToExcelGrid csvGrid, BlockLocation bloc, PresentationWord presentWord)
        {
            BelraBex.ReportLocation reportLoc = (BelraBex.ReportLocation)bloc.ReportElement;
            BelraBex.DataHelpers.GridSize gs = bloc.Block.AreaOfDetails;
            string cellName = "A1";
            string sheetName;
            string cellFormat = "A1";
            PresentationExcel presentationExcel;
            if (csvGrid.ReuseWorkbook)
            {
                // Reuse the workbook so find a bottom corner to start at...
                int nrows = gs.Rows;
                // For example, a detail area of 8 rows and 3 columns passes 8 and 2. Zero columns
                // passes 0.
                int ncols = gs.Columns == 0 ? 0 : gs.Columns - 1;
                sheetName = "Sheet1";
                cellName = DisplayExcel.AdjustCellName(csvGrid.Workbook, sheetName, cellFormat, nrows, ncols);
            }
            else
            {
                sheetName = "Sheet1";
            }
            presentationExcel = presentWord.PresentationExcel;
            presentationExcel.DisplaySheetName = sheetName;
            presentationExcel.DisplayCellName = cellName;
            SetCSVForDisplayAsGrid(csvGrid, reportLoc, presentWord, true);
            presentWord.PresentationExcel.DisplaySheetName = "Sheet1";
            presentWord.PresentationExcel.DisplayCellName = "A1";

            return true;
        }

        #region REUSE_WORKSHEETS

        /// <summary>
        /// If no display sheet name is stored, it returns false without consulting the decision.
        /// Otherwise the decision receives the refreshing flag, the display settings and the Word
        /// paste type, and its OutputReuse is returned. The cast of DisplayPlacement throws if the
        /// placement is not a PresentationWord, and that exception is not caught here.
        /// </summary>
        internal static bool ReuseWorksheet(BelraBex.ReportLocation reportLoc, Block block)
        {
            LogicClasses.DecisionReuseWorksheet reuseWorksheet = new LogicClasses.DecisionReuseWorksheet();
            PresentationWord presentInDisplay = (PresentationWord)block.DisplayPlacement;
            if(presentInDisplay.PresentationExcel.DisplaySheetName == null ||
                presentInDisplay.PresentationExcel.DisplaySheetName.Length == 0)
            {
                return false;
            }
            // The decision is reset before its inputs are set.
            reuseWorksheet.Reset();
            reuseWorksheet.IsRefreshing = reportLoc.Refreshing;
            reuseWorksheet.DisplaySettings = reportLoc.DisplaySettings;
            reuseWorksheet.PasteType = reportLoc.DisplaySettings.WordDisplaySettings.PasteType;

            reuseWorksheet.Decide();
            return reuseWorksheet.OutputReuse;
        }
        #endregion
    }
}
