using System;
using System.Reflection;
using BelraBex;
using OfficeAdapters.AdapterDisplay;
using OfficeAdapters.LogicClasses;
using InteropExcel = Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Static helpers that choose the worksheet and cell where each rendering worker writes its
    /// output, based on the PresentAs mode. The constructor does nothing.
    /// </summary>
    internal class SetDisplay_Excel
    {
        internal SetDisplay_Excel()
        {

        }

        /// <summary>Sets grid options when embedded in Excel.</summary>
        /// <param name="grid"><see cref="RenderReportXMLToExcelGrid"/> object used 
        /// to provide the results from an API request in CallaVia Report Services.</param>
        /// <param name="reportLoc">Current location information.</param>
        internal static bool SetGridForDisplay(RenderReportXMLToExcelGrid grid, ReportLocation reportLoc, 
            PresentationExcel presentExcel, int blockNumber)
        {
            // Each mode group writes to different sheets. Chart and pivot modes may also overwrite
            // the sheet and cell names in presentExcel. Unlisted modes leave the grid untouched
            // and still return true.
            switch (reportLoc.DisplaySettings.PresentAs)
            {
                case EnumPresentAs.PRESENTAS_GRID:
                case EnumPresentAs.PRESENTAS_FLATTENED:
                case EnumPresentAs.PRESENTAS_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
                case EnumPresentAs.PRESENTAS_CSV_GRID:
                    // Grid modes write straight to the display location already chosen in
                    // presentExcel.
                    SetGridForDisplayAsGrid(grid, reportLoc.DisplaySettings, presentExcel.DisplaySheetName, presentExcel.DisplayCellName);
                    break;
                case EnumPresentAs.PRESENTAS_CHART:
                case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_CHART:
                case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                    // The report name plus block number becomes the base for new sheet names, so
                    // each block of one report gets distinct sheets.
                    SetGridForDisplayAsChart(grid, reportLoc.DisplaySettings, reportLoc.ReportInstance.ReportName, presentExcel, blockNumber);
                    break;
                case EnumPresentAs.PRESENTAS_PIVOTTABLE:
                    SetGridForDisplayAsPivotTable(grid, reportLoc.DisplaySettings, reportLoc.ReportInstance.ReportName, presentExcel, blockNumber);
                    break;
                case EnumPresentAs.PRESENTAS_PIVOTCHART:
                case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    SetGridForDisplayAsPivotChart(grid, reportLoc.DisplaySettings, reportLoc.ReportInstance.ReportName, presentExcel, blockNumber);
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>Configures a Grid object and appends it to a specified Excel worksheet.</summary>
        internal static bool SetGridForDisplayAsGrid(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, 
            string sheetName, string cellName)
        {
            grid.SheetName = sheetName;
            // Gets the cell after the data.
            grid.CellName = cellName;	// next cell after data.
            grid.Embedded = false;
            // Only the flattened mode turns on flattening. It also forces attribute forms on and
            // takes its auto filter setting below, overriding GridShowForms.
            grid.Flattened = (displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED);
            grid.DisplaySettings = displaySettings;
            grid.DisplayAttributeForms = displaySettings.GridShowForms;

            // preset filtering and display attribute forms.
            if (grid.Flattened)
            {
                grid.AutoFilters = displaySettings.AutoFilter;
                grid.DisplayAttributeForms = true;
            }

            return true;
        }

        /// <summary>Configures a Grid object and appends it to a specified Excel worksheet.</summary>
        /// <param name="grid"><see cref="RenderReportXMLToExcelGrid"/> object used 
        /// to provide the results from a Report Services request.</param>
        /// <param name="displaySettings">Current display setting information.</param>
        /// <param name="reportName">Report name.</param>
        /// <param name="presentExcel">Information for Excel.</param>
        /// <returns>True on success; false otherwise.</returns>
        internal static bool SetGridForDisplayAsPivotChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportName, PresentationExcel presentExcel, int blockNumber)
        {
            object objNull = Missing.Value;

            DecisionSheetCellNames decision = null;
            string strNewSheetName;
            try
            {
                try
                {
                    decision = new DecisionSheetCellNames();
                    decision.Workbook = grid.Workbook;
                    decision.InputDisplaySetting = displaySettings;
                    // The block number is appended so several blocks of one report do not decide
                    // on the same base names; for example "Sales" with block 2 gives "Sales2".
                    string strBase = reportName + blockNumber.ToString();
                    decision.InputBaseName = strBase;
                    decision.InputPresentationForExcel = presentExcel;
                    if (!decision.Decide())
                    {
                        Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names.");
                        return false;
                    }
                    // The decided names are written back into presentExcel, so callers and later
                    // steps see the chosen sheets.
                    presentExcel.DataSheetName = decision.DataSheetName;
                    presentExcel.DataCellName = decision.DataCellName;
                    presentExcel.DisplaySheetName = decision.DisplaySheetName;
                    presentExcel.DisplayCellName = decision.DisplayCellName;
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names." + e.ToString());
                    return false;
                }

                // The grid's data goes on a new sheet named from "f" plus the display sheet.
                // Utils.DetermineNewSheetName is given the workbook, so it can pick a name not
                // already used.
                strNewSheetName = Utils.DetermineNewSheetName(grid.Workbook, "f" + presentExcel.DisplaySheetName);
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }

            try
            {
                // The pivot chart is built from flattened data starting at A1 of its own sheet.
                grid.SheetName = strNewSheetName;	// for pivot table, its always the sheet following the chart.
                grid.CellName = "A1";
                grid.Flattened = true;
                grid.DisplayAttributeForms = true;
                grid.DisplaySettings = displaySettings;
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotChart", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }
        }

        /// <summary>Configures a Grid object and appends it to a specified Excel worksheet.</summary>
        /// <param name="grid"><see cref="RenderReportXMLToExcelGrid"/> object used 
        /// to provide the results from a Report Services request.</param>
        /// <param name="displaySettings">Current display setting information.</param>
        /// <param name="reportName">Report name.</param>
        /// <param name="presentExcel">Information for Excel.</param>
        /// <returns>True on success; false otherwise.</returns>
        internal static bool SetGridForDisplayAsPivotTable(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportName, PresentationExcel presentExcel, int blockNumber)
        {
            object objNull = Missing.Value;

            string strNewSheetName;
            try
            {
                // Unlike the pivot chart path, no decision step runs here. The data sheet name
                // comes from the display sheet already in presentExcel, which must be set before
                // this call.
                strNewSheetName = Utils.DetermineNewSheetName(grid.Workbook, "f" + presentExcel.DisplaySheetName);
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }

            try
            {
                // A pivot table needs flat rows from A1 with attribute forms, so these settings
                // are fixed rather than taken from the display settings.
                grid.SheetName = strNewSheetName;	// for pivot table, its always the sheet following the chart.
                grid.CellName = "A1";
                grid.Flattened = true;
                grid.DisplayAttributeForms = true;
                grid.DisplaySettings = displaySettings;
                return true;
            }
            catch
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotTable", grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names.");
                return false;
            }
        }

        /// <summary>Configures a pivot to function as a pivot table.</summary>
        /// <param name="pivot">CSV/PivotTable helper that has been prepared with the CSV/ADO data.</param>
        /// <param name="presentExcel">Information for Excel.</param>
        /// <returns>True on success; false otherwise.</returns>
        internal static bool SetForDisplayAsPivotTable(RenderCSVADOToPivot pivot, PresentationExcel presentExcel)
        {
            object objNull = Missing.Value;

            try
            {
                // set the location where the pivot table will be placed.
                pivot.SheetNameForTable = presentExcel.DisplaySheetName;
                pivot.CellNameForTable = presentExcel.DisplayCellName;

                // create a sheet for the intermediate data.
                string strNewSheetName = Utils.DetermineNewSheetName(pivot.Workbook, "f" + presentExcel.DisplaySheetName);

                // Set the name of the data location.
                presentExcel.DataSheetName = strNewSheetName;
                presentExcel.DataCellName = "A1";

                pivot.CellNameForData = presentExcel.DataCellName;
                pivot.SheetNameForData = presentExcel.DataSheetName;

                return true;
            }
            catch
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetForDisplayAsPivotTable", pivot.InputInstance.Guid, "Failed to decide on sheet and cell names.");
                return false;
            }
        }

        /// <summary>Configures a pivot to function as a pivot chart.</summary>
        /// <param name="pivot">CSV/PivotTable helper that has been prepared with the CSV/ADO data.</param>
        /// <param name="displaySettings">Current importing/refreshing state.</param>
        /// <param name="refreshing">Indicates if refreshing.</param>
        /// <returns>True on success; false otherwise.</returns>
        internal static bool SetForDisplayAsPivotChart(RenderCSVADOToPivot pivot, DisplaySettings displaySettings, string reportName, PresentationExcel presentExcel, bool refreshing)
        {
            object objNull = Missing.Value;

            DecisionSheetCellNames decision = null;
            string strNewSheetName;
            try
            {
                try
                {
                    // When refreshing, the sheet and cell names already in presentExcel are
                    // reused, so the pivot chart is rebuilt in place. Only the intermediate data
                    // sheet gets a fresh name.
                    if (!refreshing)
                    {
                        decision = new DecisionSheetCellNames();
                        decision.Workbook = pivot.Workbook;
                        decision.InputDisplaySetting = displaySettings;
                        // Unlike the grid paths, no block number is appended here.
                        decision.InputBaseName = reportName;
                        decision.InputPresentationForExcel = presentExcel;
                        if (!decision.Decide())
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to decide on sheet and cell names.");
                            return false;
                        }
                        presentExcel.DataSheetName = decision.DataSheetName;
                        presentExcel.DataCellName = decision.DataCellName;
                        presentExcel.DisplaySheetName = decision.DisplaySheetName;
                        presentExcel.DisplayCellName = decision.DisplayCellName;
                    }

                    // create a sheet for the intermediate data.
                    strNewSheetName = Utils.DetermineNewSheetName(pivot.Workbook, "f" + presentExcel.DisplaySheetName);
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to determine sheet names." + e.ToString());
                    return false;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }

            try
            {
                // set the location where the pivot table will be placed.
                pivot.SheetNameForTable = presentExcel.DataSheetName;
                pivot.SheetNameForChart = presentExcel.DisplaySheetName;
                pivot.CellNameForTable = presentExcel.DataCellName;
                pivot.CellNameForChart = presentExcel.DisplayCellName;

                pivot.SheetNameForData = strNewSheetName;
                pivot.CellNameForData = "A1";
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsPivotChart", pivot.InputInstance.Guid, "Failed to determine sheet names: " + e.ToString());
                return false;
            }
        }

        /// <summary>Configures a Grid object and appends it to a specified Excel worksheet.</summary>
        /// <param name="grid"><see cref="RenderReportXMLToExcelGrid"/> object used 
        /// to provide the results from an API request in CallaVia Report Services.</param>
        /// <param name="displaySettings">Current display setting information.</param>
        /// <param name="reportName">Report name.</param>
        /// <param name="presentExcel">Information for Excel.</param>
        /// <returns>True on success; false otherwise.</returns>
        internal static bool SetGridForDisplayAsChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string reportName, PresentationExcel presentExcel, int blockNumber)
        {
            try
            {
                DecisionSheetCellNames decision = new DecisionSheetCellNames();
                decision.Workbook = grid.Workbook;
                // The chart's grid sits on its own data sheet, not inside the display area.
                decision.EmbeddedExcel = false;
                decision.InputDisplaySetting = displaySettings;
                decision.InputPresentationForExcel = presentExcel;
                string strBase = reportName + blockNumber.ToString();
                decision.InputBaseName = strBase;
                if (!decision.Decide())
                {
                    Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsChart", grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names");
                    return false;
                }
                presentExcel.DataSheetName = decision.DataSheetName;
                presentExcel.DataCellName = decision.DataCellName;
                presentExcel.DisplaySheetName = decision.DisplaySheetName;
                presentExcel.DisplayCellName = decision.DisplayCellName;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetGridForDisplayAsChart", grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names: " + e.ToString());
                return false;
            }

            try
            {
                grid.Embedded = false;	// chart grid is not embedded.
                // The grid feeds the chart, so it goes to the data sheet and cell that the
                // decision step chose.
                grid.SheetName = presentExcel.DataSheetName;
                grid.CellName = presentExcel.DataCellName;
                grid.Flattened = false;
                grid.DisplayAttributeForms = displaySettings.GridShowForms;
                grid.ApplyTitles = true;
                grid.DisplaySettings = displaySettings;
                // The grid is capped at the configured PowerPoint row and column limits.
                grid.DisplayableRows = displaySettings.PowerPointDisplaySettings.MaxDisplayRows;
                grid.DisplayableColumns = displaySettings.PowerPointDisplaySettings.MaxDisplayColumns;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>Configures a CSV grid object and sets its target location in Excel.</summary>
        /// <param name="grid"><see cref="RenderCSVToExcelGrid"/> object used 
        /// to provide the results from an API request in CallaVia Report Services.</param>
        /// <param name="reportLocation">Report location.</param>
        /// <returns>True on success; false otherwise.</returns>
        internal static bool SetCSVForDisplayAsGrid(RenderCSVToExcelGrid grid, ReportLocation reportLocation, 
            PresentationInformation presentInfo, bool refreshing)
        {
            try
            {
                PresentationExcel presentExcel = (PresentationExcel)presentInfo;
                grid.SheetName = presentExcel.DisplaySheetName;
                grid.CellName = presentExcel.DisplayCellName;	// set at next cell after data.
                // The time stamp has one-second resolution, so two tables for the same report
                // created in the same second get the same name.
                grid.TableName = reportLocation.ReportInstance.ReportName + "_" + DateTime.Now.ToString("MMddyy_HHmmss");

                // set the querytablename to the new table for embedded
                presentExcel.QueryTableName = grid.TableName;
                grid.Embedded = false;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.SetCSVForDisplayAsGrid", grid.ReportLoc.ReportInstance.Guid, "Failed to define sheet and cell names: " + e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>Performs any excess work to cleanup the display methodology for Excel.
        /// </summary>
        /// <param name="grid">Excel grid adapter object.</param>
        /// <param name="reportLoc">Report location.</param>
        /// <param name="presentExcel">Information for presentation in Excel.</param>
        /// <param name="blockNumber">Block number being rendered.</param>
        /// <returns>True on success; false otherwise.</returns>
        /// <remarks>
        /// This method attempts to set the sheet to its default state if it is not otherwise set
        /// by other workers.  For instance, a grid on a sheet of chart:GridChart should be 
        /// very hidden once the chart and grid have been created.  The worker is not sheet aware
        /// and does not apply this restriction.
        /// </remarks>
        internal static bool CleanupDisplay(RenderReportXMLToExcelGrid grid, ReportLocation reportLoc, 
            PresentationExcel presentExcel, int blockNumber)
        {
            // Only modes whose grid sheet is a helper behind a pivot are hidden. Plain grid, plain
            // chart and grid-and-chart sheets stay visible: a grid chart shares its sheet with the
            // grid (DecisionSheetCellNames).
            switch (reportLoc.DisplaySettings.PresentAs)
            {
                case EnumPresentAs.PRESENTAS_PIVOTTABLE:
                case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    object objNull = Missing.Value;
                    // Uses the sheet the grid was actually written to, which the setup methods
                    // above assign.
                    object sheetName = grid.SheetName;
                    InteropExcel.Workbook wb = grid.Workbook;
                    // A null workbook is skipped and still counts as success.
                    if (wb != null)
                    {
                        try
                        {
                            InteropExcel.Sheets sheets = wb.Worksheets;
                            InteropExcel.Worksheet wsh = (InteropExcel.Worksheet)sheets.get_Item(sheetName);
                            // Very hidden, unlike plain hidden, cannot be unhidden from the Excel
                            // UI. The chart or pivot still reads from the sheet.
                            wsh.Visible = InteropExcel.XlSheetVisibility.xlSheetVeryHidden;
                        }
                        catch (Exception e)
                        {
                            Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_Excel.CleanupDisplay", 
                                grid.ReportLoc.ReportInstance.Guid, "Failed to cleanup display." + e.ToString());
                            return false;
                        }
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

    }
}
