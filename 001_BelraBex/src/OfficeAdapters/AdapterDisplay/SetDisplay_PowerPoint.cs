using System;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Sets the sheet and cell names for the embedded Excel source behind a PowerPoint slide. It
    /// covers grids, charts, pivot tables and pivot charts, and decides whether an existing
    /// worksheet can be reused.
    /// </summary>
    internal class SetDisplay_PowerPoint
    {
        #region Constructors

        /// <summary>
        /// Default constructor - marked internal as no one should access this constructor.
        /// </summary>
        internal SetDisplay_PowerPoint() { }

        #endregion


        #region SetGrid

        /// <summary>
		/// This method will help determine the sheet and cell name to use for displaying the report
        /// in outline mode in PowerPoint
		/// </summary>
		/// <param name="grid">Grid object that has been populated</param>
		/// <param name="bloc">Block Location information</param>
        internal static bool SetGridForRefreshDisplay(RenderReportXMLToExcelGrid grid, BlockLocation bloc, PresentationPowerPoint presentPower)
        {
            // The block's report element must be a ReportLocation, or this cast throws.
            ReportLocation reportLoc = (ReportLocation) bloc.ReportElement;
            int blockIndex = bloc.Block.PositionID;

            switch (reportLoc.DisplaySettings.PresentAs)
            {
                case EnumPresentAs.PRESENTAS_GRID:
                case EnumPresentAs.PRESENTAS_FLATTENED:
                case EnumPresentAs.PRESENTAS_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
                case EnumPresentAs.PRESENTAS_CSV_GRID:
                    {
                        // determine the size of the block
                        BelraBex.DataHelpers.GridSize gridSize = bloc.Block.AreaOfDetails;
                        string sheetName = "Sheet1";
                        string cellName = "A1";

                        // create a calculated cell name
                        if (grid.ReuseWorkbook == true)
                        {
                            // determine the cell name to use for the report
                            int rowsAdded = gridSize.Rows;
                            // The first column of the block is already counted at the anchor, so
                            // only the extra columns move the cell to the right. A block 5 columns
                            // wide gives an offset of 4, and a 0-column block gives 0 instead of
                            // -1.
                            int columnsAdded = gridSize.Columns == 0 ? 0 : gridSize.Columns - 1;

                            // calculate the cell name
                            cellName = DisplayExcel.AdjustCellName(grid.Workbook, sheetName, cellName, rowsAdded, columnsAdded);
                        }

                        // setup the grid to process the dossier and store the result in excel
                        SetGridForDisplayAsGrid(grid, reportLoc.DisplaySettings,
                            sheetName, cellName);

                        // The grid above may have been given a calculated cell, but the slide
                        // always records the display origin as Sheet1/A1.
                        presentPower.PresentationExcel.DisplaySheetName = "Sheet1";
                        presentPower.PresentationExcel.DisplayCellName = "A1";
                    }
                    break;
                default:
                {
                    // Chart and pivot modes are sent on to SetGridForDisplay, which works out the
                    // sheet names by block position.
                    SetGridForDisplay(grid, reportLoc, presentPower, blockIndex);
                }
                    break;
            }

            return true;

        }

		/// <summary>
		/// This method will help determine the sheet and cell name to use for displaying the report
		/// in charts, pivot tables, pivot charts in PowerPoint
		/// </summary>
		/// <param name="grid">Grid object that has been populated</param>
		/// <param name="reportLoc">Report Location information</param>
        internal static bool SetGridForDisplay(RenderReportXMLToExcelGrid grid, ReportLocation reportLoc, PresentationPowerPoint presentPower, int blockNumber)
        {
            // setup the grid to determine the display name
            switch (reportLoc.DisplaySettings.PresentAs)
            {
                case EnumPresentAs.PRESENTAS_GRID:
                case EnumPresentAs.PRESENTAS_FLATTENED:
                case EnumPresentAs.PRESENTAS_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                case EnumPresentAs.PRESENTAS_OUTLINE_MODE:
                case EnumPresentAs.PRESENTAS_CSV_GRID:
                {
                    // setup the grid to process the dossier and store the result in excel
					SetGridForDisplayAsGrid(grid, reportLoc.DisplaySettings, "Sheet1", "A1");
                    // In this path the grid modes always write to Sheet1/A1, with no offset
                    // calculated.
                    presentPower.PresentationExcel.DisplaySheetName = "Sheet1";
                    presentPower.PresentationExcel.DisplayCellName = "A1";
                }
                    break;

                case EnumPresentAs.PRESENTAS_CHART:
                case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
                case EnumPresentAs.PRESENTAS_GRID_CHART:
                case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
                    SetGridForDisplayAsChart(grid, reportLoc.DisplaySettings,
                    reportLoc.ReportInstance.ReportName, presentPower, blockNumber);
                    break;
                case EnumPresentAs.PRESENTAS_PIVOTTABLE:
                SetGridForDisplayAsPivotTable(grid, reportLoc.DisplaySettings, 
                    reportLoc.ReportInstance.ReportName, presentPower, blockNumber, 
                    reportLoc.Refreshing);
                    break;
                case EnumPresentAs.PRESENTAS_PIVOTCHART:
                case EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
                    SetGridForDisplayAsPivotChart(grid, reportLoc.DisplaySettings, 
                    reportLoc.ReportInstance.ReportName, presentPower, blockNumber);
                    break;
            }

			// Modes not listed above leave the grid unchanged and still return true.
			return true;
        }

        /// <summary>
        /// This method sets the grid for displaying a dossier as a grid in excel.
        /// </summary>
        /// <param name="grid">Grid object that has been populated</param>
        /// <param name="displaySettings">Display settings</param>
        internal static bool SetGridForDisplayAsGrid(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, string sheetName, string cellName)
        {
            grid.SheetName = sheetName;
            grid.CellName = cellName;
            grid.Embedded = true;
            // Only the FLATTENED mode is written flat. All other grid modes keep the outline
            // layout.
            grid.Flattened = displaySettings.PresentAs == EnumPresentAs.PRESENTAS_FLATTENED;
            grid.DisplaySettings = displaySettings;
            grid.DisplayAttributeForms = displaySettings.GridShowForms;

            if (grid.Flattened)
            {
                grid.AutoFilters = displaySettings.AutoFilter;
                // A flattened grid always shows attribute forms, whatever GridShowForms says, and
                // it takes its auto-filter setting from the display settings.
                grid.DisplayAttributeForms = true;
            }
			return true;
        }

        /// <summary>
        /// // set the grid for displaying the dossier as a chart
        /// </summary>
        /// <param name="grid">Grid object that has been populated</param>
        /// <param name="displaySettings">Display settings</param>
        /// <param name="reportName">Display settings</param>
        /// <param name="presentPower">Presentation excel object</param>
        /// <param name="blockNumber">Block that is being assigned</param>
        internal static bool SetGridForDisplayAsChart(RenderReportXMLToExcelGrid grid, DisplaySettings displaySettings, 
            string reportName, PresentationPowerPoint presentPower, int blockNumber)
        {
            try
            {
                // determine the sheet names to use for the display
                LogicClasses.DecisionSheetCellNames dsn = new LogicClasses.DecisionSheetCellNames();
                dsn.Workbook = grid.Workbook;
                dsn.EmbeddedExcel = true;
                dsn.InputDisplaySetting = displaySettings;
                // The base sheet name joins the report name and the block position, so blocks of
                // one report get different sheets. For example, "Sales" and block 2 give "Sales2".
                string sheetName = reportName + blockNumber.ToString();
                dsn.InputBaseName = sheetName;

                PresentationExcel pres = new PresentationExcel();
                pres.DisplaySheetName = sheetName;
                pres.DisplayCellName = "A1";
                dsn.InputPresentationForExcel = pres;

                // only decide on new names when the workbook is not reused
                if (grid.ReuseWorkbook == false)
                {
                    if (dsn.Decide() == false)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsChart",
                            grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names");
                        return false;
                    }

                // update sheet and cell name
                presentPower.PresentationExcel.DataSheetName = dsn.DataSheetName;
                presentPower.PresentationExcel.DataCellName = dsn.DataCellName;
                presentPower.PresentationExcel.DisplaySheetName = dsn.DisplaySheetName;
                presentPower.PresentationExcel.DisplayCellName = dsn.DisplayCellName;
                }

            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsChart",
                    grid.ReportLoc.ReportInstance.Guid, "Failed to determine sheet names: " + err.ToString());
                return false;
            }

            // set the grid properties
            try
            {
                grid.Embedded         = true;
                // These are read back from the presentation, not from dsn. This means the
                // reused-workbook path picks up the names stored from an earlier placement.
                grid.SheetName        = presentPower.PresentationExcel.DataSheetName;
                grid.CellName         = presentPower.PresentationExcel.DataCellName;
                grid.Flattened        = false;
                grid.DisplayAttributeForms = displaySettings.GridShowForms;
                grid.ApplyTitles      = true;
                grid.DisplaySettings  = displaySettings;
                // Limits the rows and columns fed to the chart to the PowerPoint display maximums.
                grid.DisplayableRows  = displaySettings.PowerPointDisplaySettings.MaxDisplayRows;
                grid.DisplayableColumns = displaySettings.PowerPointDisplaySettings.MaxDisplayColumns;
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsChart",
                    grid.ReportLoc.ReportInstance.Guid, "Failed to write data to grid: " + err.ToString());
                return false;
            }
			return true;
        }

        /// <summary>
        /// // set the grid for displaying the dossier as a table
        /// </summary>
        /// <param name="grid">Grid object that has been populated</param>
        /// <param name="displaySettings">Display settings</param>
        /// <param name="reportName">Display settings</param>
        /// <param name="presentPower">Presentation excel object</param>
        /// <param name="blockNumber">Block that is being assigned</param>
        internal static bool SetGridForDisplayAsPivotTable(RenderReportXMLToExcelGrid grid,
            DisplaySettings displaySettings, string reportName, PresentationPowerPoint presentPower,
            int blockNumber, bool isRefreshing)
        {
            string dataSheetName;
            string tableSheetName;

            // determine the sheet names to use for the display
            try
            {
                if (isRefreshing == false)
                {
				    tableSheetName = reportName + blockNumber.ToString();
                    presentPower.PresentationExcel.DisplaySheetName = tableSheetName;
                    presentPower.PresentationExcel.DisplayCellName = "A1";
                
                    // The data sheet name is built from the display sheet name with an "f" prefix.
                    // The display name must be set first, on the line above, for this to work. For
                    // example, "Sales2" leads to a data sheet based on "fSales2", checked against
                    // the sheets already in the workbook.
                    dataSheetName = BelraBex.Utils.DetermineNewSheetName(grid.Workbook, "f" + presentPower.PresentationExcel.DisplaySheetName);
                }
                else
                {
                    // On refresh, the stored data sheet name is used again, and the display names
                    // stay untouched, so the existing pivot keeps pointing at the same source.
                    dataSheetName = presentPower.PresentationExcel.DataSheetName;
                }

            }
			catch (Exception err)
			{
                Logger.WriteLogEntry("Display", "Error", 
                        "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsPivotTable",
                        grid.ReportLoc.ReportInstance.Guid,
                        "Failed to determine sheet names: " + err.ToString());
                return false;
			}


            // set the grid properties
            try
            {
                grid.Embedded = true;
                grid.SheetName = dataSheetName;
				grid.CellName = "A1";
                // Pivot source data is always written flattened, with attribute forms, starting at
                // A1 of the data sheet.
                grid.Flattened = true;
                grid.DisplayAttributeForms = true;
                grid.DisplaySettings = displaySettings;
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                        "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsPivotTable",
                        grid.ReportLoc.ReportInstance.Guid,
                        "Failed to write data to grid: " + err.ToString());
                return false;
            }
			return true;
		}

		/// <summary>
		/// // set the grid for displaying the dossier as a pivot chart
		/// </summary>
		/// <param name="grid">Grid object that has been populated</param>
		/// <param name="displaySettings">Display settings</param>
		/// <param name="reportName">Display settings</param>
		/// <param name="presentPower">Presentation excel object</param>
		/// <param name="blockNumber">Block that is being assigned</param>
        internal static bool SetGridForDisplayAsPivotChart(RenderReportXMLToExcelGrid grid,
            DisplaySettings displaySettings, string reportName, PresentationPowerPoint presentPower,
            int blockNumber)
        {
            string dataSheetName;

            // determine the sheet names to use for the display
            try
            {
                // determine the sheet names to use for the display
                LogicClasses.DecisionSheetCellNames dsn = new LogicClasses.DecisionSheetCellNames();
                dsn.Workbook = grid.Workbook;
                dsn.EmbeddedExcel = true;
                dsn.InputDisplaySetting = displaySettings;
                string sheetName = reportName + blockNumber.ToString();
                dsn.InputBaseName = sheetName;

                PresentationExcel pres = new PresentationExcel();
                pres.DisplaySheetName = sheetName;
                pres.DisplayCellName = "A1";
                dsn.InputPresentationForExcel = pres;

                // only decide on new names when the workbook is not reused
                if (grid.ReuseWorkbook == false)
                {
                    if (dsn.Decide() == false)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsPivotChart",
                            grid.ReportLoc.ReportInstance.Guid, "Failed to decide on sheet and cell names");
                        return false;
                    }

                    // update sheet and cell name
                    presentPower.PresentationExcel.DataSheetName = dsn.DataSheetName;
                    presentPower.PresentationExcel.DataCellName = dsn.DataCellName;
                    presentPower.PresentationExcel.DisplaySheetName = dsn.DisplaySheetName;
                    presentPower.PresentationExcel.DisplayCellName = dsn.DisplayCellName;
                }
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsPivotChart",
                    grid.ReportLoc.ReportInstance.Guid,
                    "Failed to determine sheet names: " + err.ToString());
                return false;
            }

            // determine the sheet names to use for the data
            try
            {
                if (grid.ReuseWorkbook == false)
                {
                    // A fresh workbook gets a data sheet name checked against its existing sheets.
                    dataSheetName = BelraBex.Utils.DetermineNewSheetName(grid.Workbook, "f" + presentPower.PresentationExcel.DisplaySheetName);
                }
                else
                {
                    // A reused workbook only has the "f"-prefixed name made valid for Excel. It is
                    // not made unique, so it matches the sheet from the earlier placement.
                    dataSheetName = BelraBex.Utils.ValidExcelSheetName("f" + presentPower.PresentationExcel.DisplaySheetName);
                }
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsPivotChart",
                    grid.ReportLoc.ReportInstance.Guid,
                    "Failed to determine sheet names: " + err.ToString());
                return false;
            }


            // set the grid properties
            try
            {
                grid.Embedded         = true;
                grid.SheetName        = dataSheetName;
				grid.CellName         = "A1";
                grid.Flattened        = true;
                grid.DisplayAttributeForms = true;
                grid.DisplaySettings  = displaySettings;
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetGridForDisplayAsPivotChart",
                    grid.ReportLoc.ReportInstance.Guid,
                    "Failed to write data to grid: " + err.ToString());
                return false;
            }
			return true;
        }

        #endregion Sets Grid for Display


        #region Sets CSV

        /// <summary>
		/// This method will help determine the sheet and cell name to use for displaying the csv report
        /// in outline mode in PowerPoint
		/// </summary>
		/// <param name="csvGrid">Grid object that has been populated</param>
		/// <param name="bloc">Block Location information</param>
        internal static bool SetCSVForRefreshDisplay(RenderCSVToExcelGrid csvGrid, BlockLocation bloc, PresentationPowerPoint presentPower)
        {
            ReportLocation reportLoc = (ReportLocation) bloc.ReportElement;
            int blockIndex = bloc.Block.PositionID;

            // determine the size of the block
            BelraBex.DataHelpers.GridSize gridSize = bloc.Block.AreaOfDetails;
            string sheetName = "Sheet1";
            string cellName = "A1";

            // create a calculated cell name
            if (csvGrid.ReuseWorkbook == true)
            {
                // determine the cell name to use for the report
                int rowsAdded = gridSize.Rows;
                int columnsAdded = gridSize.Columns == 0 ? 0 : gridSize.Columns - 1;

                // calculate the cell name
                cellName = DisplayExcel.AdjustCellName(csvGrid.Workbook, sheetName, cellName, rowsAdded, columnsAdded);
            }

            PresentationExcel presentExcel = presentPower.PresentationExcel;
            // SetCSVForDisplayAsGrid reads these display names into the grid, so the calculated
            // cell must be stored here before that call.
            presentExcel.DisplaySheetName = "Sheet1";
            presentExcel.DisplayCellName = cellName;

            // setup the grid to process the dossier and store the result in excel
            SetCSVForDisplayAsGrid(csvGrid, reportLoc, presentPower, true);

            // After the grid has taken the calculated cell, the slide's display origin is set back
            // to Sheet1/A1.
            presentPower.PresentationExcel.DisplaySheetName = "Sheet1";
            presentPower.PresentationExcel.DisplayCellName = "A1";

            return true;

        }

        /// <summary>
        /// This method sets the CSV grid for displaying a dossier as a grid in excel.
        /// </summary>
        /// <param name="grid">Grid object that has been populated</param>
        /// <param name="reportLocation">Display settings</param>
        internal static bool SetCSVForDisplayAsGrid(RenderCSVToExcelGrid grid, ReportLocation reportLocation, 
            PresentationInformation presentInfo, bool refreshing)
        {
            try
            {
                // If presentInfo is not a PresentationPowerPoint, this cast throws, and the method
                // logs the error and returns false.
                PresentationPowerPoint powerInfo = (PresentationPowerPoint) presentInfo;
                PresentationExcel presentExcel = powerInfo.PresentationExcel;

                // update the grid to show the right information
                grid.SheetName  = presentExcel.DisplaySheetName;
                grid.CellName = presentExcel.DisplayCellName;

                // The following code is to fix the old query table issue from VSTO, we can just keep using the code
                grid.TableName = reportLocation.ReportInstance.ReportName + "_" + DateTime.Now.ToString("MMddyy_HHmmss");
                presentExcel.QueryTableName = grid.TableName;

                grid.Embedded   = true;


                // A refresh always replaces the result on the same slide. A new placement follows
                // the configured multiple-placement option.
                if (refreshing == true)
                {
                    powerInfo.PresentationOption =  EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE;
                }
                else
                {
                    powerInfo.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
                }

            }
			catch (Exception err)
			{
                Logger.WriteLogEntry("Display", "Error", 
                        "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetCSVForDisplayAsGrid",
                        grid.ReportLoc.ReportInstance.Guid,
                        "Failed to define sheet and cell names: " + err.ToString());
                return false;
			}
            return true;
        }

        /// <summary>
        // set the grid for displaying the dossier as a table
        /// </summary>
        /// <param name="pivot">Pivot object that has been populated</param>
        /// <param name="presentPP">Presentation PowerPoint object</param>
        /// <param name="reportName">Report name</param>
        /// <param name="isRefreshing">Whether the report is being refreshed</param>
        internal static bool SetForDisplayAsPivotTable(RenderCSVADOToPivot pivot, 
            PresentationPowerPoint presentPP, string reportName, bool isRefreshing)
        {
            string cellNameForTable;

            // determine the sheet names to use for the display
            try
            {
                if (isRefreshing == false)
                {
                    // The display sheet is named first. The data sheet name on the line after
                    // depends on the DisplaySheetName stored here.
                    cellNameForTable = BelraBex.Utils.DetermineNewSheetName(pivot.Workbook, reportName);
				    presentPP.PresentationExcel.DisplaySheetName = cellNameForTable;
				    presentPP.PresentationExcel.DisplayCellName = "A1";
                    cellNameForTable = BelraBex.Utils.DetermineNewSheetName(pivot.Workbook, "f" + presentPP.PresentationExcel.DisplaySheetName);
                    presentPP.PresentationExcel.DataSheetName = cellNameForTable;
                }
                else
                {
                    // On refresh, no new sheets are created. The existing data sheet is reused,
                    // and the table keeps the stored display sheet.
                    cellNameForTable = presentPP.PresentationExcel.DataSheetName;
                }

            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetForDisplayAsPivotTable", 
                    pivot.InputInstance.Guid,
                    "Failed to determine sheet names: " + err.ToString());
                return false;
            }
            // set the grid properties
            try
            {
                pivot.Embedded = true;
                pivot.SheetNameForData = cellNameForTable;
                pivot.CellNameForData  = "A1";
                pivot.SheetNameForTable = presentPP.PresentationExcel.DisplaySheetName;
                pivot.CellNameForTable  = "A1";

                if (isRefreshing == true)
                {
                    presentPP.PresentationOption = EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE;
                }
                else
                {
                    presentPP.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
                }
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry(
                    "Display", 
                    "Error",
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetForDisplayAsPivotTable",
                    pivot.InputInstance.Guid,
                    "Failed to write data to grid: " + err.ToString());
                return false;
            }
			return true;
		}

		/// <summary>
		// set the grid for displaying the dossier as a chart
		/// </summary>
		/// <param name="pivot">Pivot object that has been populated</param>
		/// <param name="displaySettings">Display settings</param>
		/// <param name="reportName">Report name</param>
		/// <param name="presentPP">Presentation PowerPoint object</param>
		/// <param name="refreshing">Whether the report is being refreshed</param>
        internal static bool SetForDisplayAsPivotChart(RenderCSVADOToPivot pivot, 
            DisplaySettings displaySettings, string reportName, PresentationPowerPoint presentPP, bool refreshing)
        {
            string getTableSheetName = reportName;

			// determine the sheet names to use for the display
            try
            {
                // Only a fresh workbook decides new sheet and cell names. A reused one keeps the
                // names in the presentation.
                if (pivot.ReuseWorkbook == false)
                {
                    // determine the sheet names to use for the display
                    LogicClasses.DecisionSheetCellNames dsn = new LogicClasses.DecisionSheetCellNames();
                    dsn.Workbook = pivot.Workbook;
                    dsn.EmbeddedExcel = true;
                    dsn.InputDisplaySetting = displaySettings;
                    dsn.InputBaseName = reportName;

                    presentPP.PresentationExcel.DisplaySheetName = reportName;
                    presentPP.PresentationExcel.DisplayCellName = "A1";
                    // This passes the presentation's own PresentationExcel object, not a new copy,
                    // so Decide sees the report name set just above.
                    dsn.InputPresentationForExcel = presentPP.PresentationExcel;
                    if (dsn.Decide() == false)
                    {
                        Logger.WriteLogEntry(
                            "Display",
                            "Error", 
                            "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetForDisplayAsPivotChart",
                            pivot.InputInstance.Guid,
                            "Failed to decide on sheet and cell names.");
                        return false;
                    }
                    // update sheet and cell name
                    presentPP.PresentationExcel.DataSheetName = dsn.DataSheetName;
                    presentPP.PresentationExcel.DataCellName = dsn.DataCellName;
                    presentPP.PresentationExcel.DisplaySheetName = dsn.DisplaySheetName;
                    presentPP.PresentationExcel.DisplayCellName = dsn.DisplayCellName;
                
                }
                // This runs on both paths, so even a reused workbook asks for a new "f"-prefixed
                // data sheet name. It is based on whichever display name is current at this point.
                getTableSheetName = BelraBex.Utils.DetermineNewSheetName(pivot.Workbook, "f" + presentPP.PresentationExcel.DisplaySheetName);
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetForDisplayAsPivotChart",
                    pivot.InputInstance.Guid,
                    "Failed to determine sheet names." + err.ToString());
                return false;
            }

			// set the grid properties
			try
			{
				// The pivot table goes to the decided data sheet and the chart to the display
				// sheet. The raw rows go to the separate "f" sheet.
				pivot.SheetNameForTable = presentPP.PresentationExcel.DataSheetName;
                pivot.SheetNameForChart = presentPP.PresentationExcel.DisplaySheetName;
                pivot.CellNameForTable        = presentPP.PresentationExcel.DataCellName;
                pivot.CellNameForChart = presentPP.PresentationExcel.DisplayCellName;
                pivot.CellNameForData  = "A1";
                pivot.SheetNameForData  = getTableSheetName;
                pivot.Embedded         = true;
                if (refreshing == true)
                {
                    presentPP.PresentationOption =  EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE;
                }
                else
                {
                    presentPP.PresentationOption = Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
                }
            }
            catch (Exception err)
            {
                Logger.WriteLogEntry("Display", "Error", 
                    "OfficeAdapters.AdapterDisplay.SetDisplay_PowerPoint.SetForDisplayAsPivotChart",
                    pivot.InputInstance.Guid,
                    "Failed to determine sheet names: " + err.ToString());
                return false;
            }
            return true;
        }

        #endregion // Sets CSV


        #region Determine Properties

		/// <summary>
		/// This method determines the parameters required to decide on whether a sheet
        /// can be re-used instead of creating a new sheet.
		/// </summary>
		/// <param name="reportLoc">Result report location object.</param>
		/// <returns>bool</returns>
        internal static bool ReuseWorksheet(ReportLocation reportLoc, Block block)
        {
            var decide = new LogicClasses.DecisionReuseWorksheet();
            PresentationPowerPoint presentPower = (PresentationPowerPoint)block.DisplayPlacement;

            // A missing or empty display sheet name means there is nothing placed yet that could
            // be reused.
            if (presentPower.PresentationExcel.DisplaySheetName == null || presentPower.PresentationExcel.DisplaySheetName.Length == 0)
            {
                return false;
            }

            // Reset clears earlier state before the inputs are set, so Decide works only from this
            // report's values.
            decide.Reset();
            decide.IsRefreshing = reportLoc.Refreshing;
            decide.DisplaySettings = reportLoc.DisplaySettings;
            decide.PasteType = reportLoc.DisplaySettings.PowerPointDisplaySettings.PasteType;
                    
            decide.Decide();
            return decide.OutputReuse;

        }

        #endregion // Determines Properties
    }
}
