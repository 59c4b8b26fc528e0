/*
 * Chooses the Excel sheet and cell where the next result page goes, and stores the choice as a
 * PresentationExcel in _outputPlacement. Decide first checks its inputs and picks a reference
 * block from the pages already shown. It then copies that block's size into _prevRowSize and
 * _prevColumnSize. The configured placement mode then sets the target: vertical layout puts the
 * new cell below the reference block, page-per-worksheet asks DetermineNewSheetName for a sheet
 * name, and the prompt mode lets the user pick in a dialog. The static helpers build sheet names
 * from the report name and page specification, using the same naming options.
 */
using System;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.LogicClasses
{
	/// <summary>
	///  This decision assists in deciding where the information should be pasted on Excel.
	/// </summary>
	internal class DecisionPagePlacement_Excel : DecisionPagePlacement {
		/// <summary>
		/// Supplies the active workbook to all three placement modes and to FurthestVertical, so it
		/// must be set through ExcelInterface before Decide runs.
		/// </summary>
		protected OfficeAdapters.AdapterDisplay.ExcelUIInterface _excelInterface;
		/// <summary>
		/// Rows taken up by the reference block, filled in by DecideForChartDisplays or
		/// DecideForGridDisplays; vertical layout adds this to the block's start row to skip past
		/// it.
		/// </summary>
		private int _prevRowSize;
		private int _prevColumnSize;

		internal DecisionPagePlacement_Excel() {}

		/// <summary>
		/// Returns true only after storing a placement in _outputPlacement. An empty sheet name, a
		/// cancelled dialog or a failed vertical calculation returns false, and so does any
		/// exception in the main body, which is logged first.
		/// </summary>
		internal override bool Decide() {

			if (!ValidInputs()) {
				return false;
			}

			object missing = Missing.Value;
			OfficeAdapters.AdapterDisplay.PresentationExcel pe = null;
			Block significantBlock  = null;
			OfficeAdapters.AdapterDisplay.PresentationInformation resultingPresentation = null;
			OfficeAdapters.AdapterDisplay.PresentationExcel presentation = null;
			string sheetName = string.Empty;

			try	{
				//We need to find the result that has gone furthest along a path
				significantBlock = DetermineFurthestBlock();
				// Both branches read the reference block's presentation area into the size fields.
				// The grid branch falls back to 0 when that read throws, while a failure in the
				// chart branch reaches the outer catch.
				switch (_inputDisplaySettings.PresentAs) {
					case BelraBex.EnumPresentAs.PRESENTAS_CHART:
					case BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART:
					case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
					case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART:
					case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
					case BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
						DecideForChartDisplays(significantBlock);
						break;
					default:
						DecideForGridDisplays(significantBlock);
						break;
				}

				resultingPresentation	= significantBlock.DisplayPlacement;
				// A null reference block, such as one from FurthestVertical when no blocks exist,
				// ends up in the outer catch here or earlier, and Decide returns false.
				presentation			= (OfficeAdapters.AdapterDisplay.PresentationExcel)resultingPresentation;

				pe = new OfficeAdapters.AdapterDisplay.PresentationExcel();

			var placement = BelraBex.Kernel.ConfigOptions.ExcelPlacementPageByResult;
			if (placement == BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_VERTICAL_LAYOUT)
				{
					pe.DisplaySheetName = presentation.DisplaySheetName;
					try	{
						Worksheet workSheet;
						// If looking up the sheet by name throws, the active sheet is used
						// instead.
						try	{workSheet = (Worksheet)_excelInterface.ActiveWorkbook.Worksheets[presentation.DisplaySheetName];}
						catch {workSheet = (Worksheet)_excelInterface.ActiveWorkbook.ActiveSheet;}
                        Range range = ((_Worksheet)workSheet).get_Range(presentation.DisplayCellName, missing);
						// The next cell starts below the previous block plus the configured gap.
						// For example, a block at row 5 spanning 10 rows with a gap of 2 gives row
						// 17, in the same column.
						int row = range.Row + _prevRowSize + BelraBex.Kernel.ConfigOptions.ExcelPlacementVerticalLayout;
						int col = range.Column;
						range = (Range)workSheet.Cells[row, col];
						// Turns the row and column back into a relative A1 address with no dollar
						// signs; row 17, column 2 becomes B17.
						pe.DisplayCellName = range.get_AddressLocal(0, 0, XlReferenceStyle.xlA1, missing, missing);
					}
					catch {
						BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionPagePlacement_Excel.Decide", "Unable to calculate next location.");
						return(false);
					}
				}
			else if (placement == BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET)
				{
					// When naming is not report-only and the spec's element list is not empty, the
					// name is the element list alone or the element list joined to the report name
					// by " - ". Otherwise it is the report name. Any other naming value leaves
					// sheetName empty.
					if ((BelraBex.Kernel.ConfigOptions.ExcelSheetNaming != BelraBex.EnumExcelSheetNaming.SHEET_NAMING_REPORT)
						&& (_theSpec.ElementList().Length > 0))
						{
							if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_SPEC)
								sheetName = _theSpec.ElementList();
							else if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC)
								sheetName = _inputReportingElement.Name + " - " + _theSpec.ElementList();
							else if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT)
								sheetName = _theSpec.ElementList() + " - " + _inputReportingElement.Name;
                        }
					else
						sheetName = _inputReportingElement.Name;
					
					// An empty name from DetermineNewSheetName ends the decision with false.
					pe.DisplaySheetName = BelraBex.Utils.DetermineNewSheetName(_excelInterface.ActiveWorkbook, sheetName);
					if(pe.DisplaySheetName.Length == 0)
					return false;
		
				// Only the sheet changes; the reference block's cell address is reused, so the new
				// sheet starts at the same position.
				pe.DisplayCellName = presentation.DisplayCellName;
			}
			else if (placement == BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PROMPT) {
				
							// Same naming rules as page-per-worksheet, but here the name only
							// seeds the dialog.
							if ((BelraBex.Kernel.ConfigOptions.ExcelSheetNaming != BelraBex.EnumExcelSheetNaming.SHEET_NAMING_REPORT)
							&& (_theSpec.ElementList().Length > 0))
							{
								if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_SPEC)
									sheetName = _theSpec.ElementList();
								else if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC) 
									sheetName = _inputReportingElement.Name + " - " + _theSpec.ElementList();
								else if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT) 
									sheetName = _theSpec.ElementList() + " - " + _inputReportingElement.Name;
							}
						else
							sheetName = _inputReportingElement.Name;
					
						string newSheetName = BelraBex.Utils.DetermineNewSheetName(_excelInterface.ActiveWorkbook, sheetName);
						if(newSheetName.Length == 0)
		
						return(false);

					MineVio.ExcelPlacementDialog dialog = new MineVio.ExcelPlacementDialog();
					
					// Combines the report name with the spec's Name(), which is blank when there
					// is no spec.
					string proposedMessage = 
						_inputReportingElement.Name + ": " + 
						(_theSpec == null ? string.Empty : _theSpec.Name());
					
						dialog.Initialize(
						newSheetName,
						presentation.DisplayCellName,
						_excelInterface.ActiveWorkbook.Sheets,
						proposedMessage);

					// If the stautus pane is showing show the excel dialog from the status dialog	
					if (_inputReportingElement.ObjectInstance.ExecuteStatusDialog != null)
					{						
						// Passes the dialog to the status dialog's ShowDialogDelegate through
						// Invoke.
						this._inputReportingElement.ObjectInstance.ExecuteStatusDialog.Invoke(
							_inputReportingElement.ObjectInstance.ExecuteStatusDialog.ShowDialogDelegate, new object[] { dialog });
					}
					else
					{
						// ExecuteStatusDialog is null on this branch, so the dialog is shown
						// without an owner.
						dialog.ShowDialog(_inputReportingElement.ObjectInstance.ExecuteStatusDialog);
					}
					
					// Cancelling returns false and leaves _outputPlacement unchanged.
					if(dialog.IsCancelled)
						return(false);

					pe.DisplaySheetName = dialog.ExcelSheet;
					pe.DisplayCellName	= dialog.ExcelCell;
				}

			// Also reached for any placement mode other than the three above; in that case pe gets
			// no sheet or cell from this method.
			_outputPlacement = pe;
				return(true);
			}
			catch (Exception ex){
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionPagePlacement_Excel.Decide", "Unable to decide." + ex.ToString());
				return(false);
			}
		}

		/// <summary>
		/// Unlike the grid variant, this catches nothing, so a missing placement or area reaches
		/// Decide's outer catch.
		/// </summary>
		protected void DecideForChartDisplays(Block theSignificantBlock) {
			OfficeAdapters.AdapterDisplay.PresentationExcel pe = (OfficeAdapters.AdapterDisplay.PresentationExcel)theSignificantBlock.DisplayPlacement;

			// Count the number of rows the Excel chart ocupies.
			_prevRowSize = theSignificantBlock.DisplayPlacement.AreaOfPresentation.Rows;
			_prevColumnSize = theSignificantBlock.DisplayPlacement.AreaOfPresentation.Columns;
		}

		/// <summary>
		/// Any failure reading the area sets both sizes to 0. Vertical layout then offsets the new
		/// cell by the configured gap alone.
		/// </summary>
		protected void DecideForGridDisplays(Block theSignificantBlock) {
			object missing = Missing.Value;
			try {
				_prevRowSize = theSignificantBlock.DisplayPlacement.AreaOfPresentation.Rows;
				_prevColumnSize = theSignificantBlock.DisplayPlacement.AreaOfPresentation.Columns;
			} catch {_prevRowSize = 0; _prevColumnSize = 0;}
		}

		/// <summary>
		/// Logs and returns false when the reporting element or the display settings is missing;
		/// Decide calls this before doing anything else.
		/// </summary>
		protected bool ValidInputs() {
			if (_inputReportingElement == null || _inputDisplaySettings == null) {
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionPagePlacement_Excel.ValidInputs", "Invalid inputs to decision.");
				return(false);
			}
			return(true);
		}

		/// <summary>
		///  Use the logic provided in DESIGN_session_management.doc to determine the
		///  block furthest along its path, which will be used to place the INFO block.
		/// </summary>
		private Block DetermineFurthestBlock() {
			Block significantBlock = null;
			
			Page lastDisplayedPage = _inputReportingElement.DisplayedPages.GetLastPage();

			// Only vertical layout scans every block; every other mode takes the last block of the
			// last displayed page.
			switch (BelraBex.Kernel.ConfigOptions.ExcelPlacementPageByResult) {
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET:
					significantBlock = lastDisplayedPage.DisplayedBlocks.GetLastBlock();
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_VERTICAL_LAYOUT:
					significantBlock = FurthestVertical();
					break;
				default:
					significantBlock = lastDisplayedPage.DisplayedBlocks.GetLastBlock();
					break;	
			}

			return(significantBlock);
		}

		/// <summary>
		/// Keeps the block whose cell has the highest row, resolving each address on the active
		/// sheet rather than on the block's own sheet. maxRow starts at 0, so the first block
		/// always wins at least once, and ties keep the earlier block. The result is null only when
		/// no displayed page holds any block.
		/// </summary>
		private Block FurthestVertical() {
			Block significantBlock	= null;
			Block checkBlock = null;
			int maxRow = 0;
			int checkRow = 0;
			
			OfficeAdapters.AdapterDisplay.PresentationExcel pe = null;
			Worksheet sht = (Worksheet)_excelInterface.ActiveWorkbook.ActiveSheet;
			Range rng = null;
			object missing = Missing.Value;

			Page pg = null;
			for (int cnt1 = 0; cnt1 < _inputReportingElement.DisplayedPages.Count; cnt1++) {
				pg = _inputReportingElement.DisplayedPages.Item(cnt1);
				for (int cnt2 = 0; cnt2 < pg.DisplayedBlocks.Count; cnt2++) {
					checkBlock = pg.DisplayedBlocks.Item(cnt2);
					pe = (OfficeAdapters.AdapterDisplay.PresentationExcel)checkBlock.DisplayPlacement;
					rng = ((_Worksheet)sht).get_Range(pe.DisplayCellName, missing);
					checkRow = rng.Row;
					if (checkRow > maxRow) {
						maxRow = checkRow;
						significantBlock = checkBlock;
					}
				}
			}
			return (significantBlock);

		}

		internal OfficeAdapters.AdapterDisplay.ExcelUIInterface ExcelInterface { set { _excelInterface = value; } }

		/// <summary>
		/// Builds the same name as Decide's page-per-worksheet branch, using the report name alone
		/// when pageSpec is null, then passes it through DetermineNewSheetName. Any exception
		/// returns an empty string.
		/// </summary>
		static internal string CreateWorkshetName(string reportName, PageSpecification pageSpec, Microsoft.Office.Interop.Excel.Workbook excelWorkbook) {
			try {
				string workbookName = string.Empty;
				// Work sheet naming
				if (pageSpec == null) {
					workbookName = reportName;
				} else {
					if ((BelraBex.Kernel.ConfigOptions.ExcelSheetNaming != BelraBex.EnumExcelSheetNaming.SHEET_NAMING_REPORT)
						&& (pageSpec.ElementList().Length > 0)) {
							if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_SPEC)
								workbookName = pageSpec.ElementList();
							else if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC)
								workbookName = reportName + " - " + pageSpec.ElementList();
							else if (BelraBex.Kernel.ConfigOptions.ExcelSheetNaming == BelraBex.EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT)
								workbookName = pageSpec.ElementList() + " - " + reportName;
						} else
						workbookName = reportName;
				}

				workbookName = BelraBex.Utils.DetermineNewSheetName(excelWorkbook, workbookName);
				return (workbookName);
			} catch {return "";}
			
		}

		/// <summary>
		/// pi must be a PresentationExcel or the cast throws; the same object, now carrying the new
		/// sheet name, is assigned back to pi.
		/// </summary>
		static internal void DetermineRSSheetName(ref OfficeAdapters.AdapterDisplay.PresentationInformation pi, string reportName, PageSpecification pspec, Microsoft.Office.Interop.Excel.Workbook wkbk) {
			OfficeAdapters.AdapterDisplay.PresentationExcel pe = (OfficeAdapters.AdapterDisplay.PresentationExcel)pi;
			pe.DisplaySheetName = CreateWorkshetName(reportName, pspec, wkbk);
			pi = pe;
		}

	}
}
