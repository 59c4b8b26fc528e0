using Microsoft.Office.Interop.Excel;
using System;
using BelraBex;

namespace OfficeAdapters.LogicClasses
{
	/// <summary>
	/// Decides the data and display sheet and cell names.
	/// </summary>
	internal class DecisionSheetCellNames : Decision {
		BelraBex.DisplaySettings _displaySettings;
		OfficeAdapters.AdapterDisplay.PresentationExcel _pe;
		string _displaySheet, _dataSheet, _displayCell, _dataCell;
		Workbook _workbook;
		string _baseName;
		bool _isEmbeddedExcel;

		internal DecisionSheetCellNames() {
			Reset();
		}

		internal override void Reset() {
			// System Properties 
			_isEmbeddedExcel = false;
			_displaySettings = null;
			_workbook = null;
			_pe = null;
			_displaySheet = "";
			_displayCell = "";
			_dataSheet = "";
			_dataCell = "";
		}

		internal override bool Decide() {
			
			// Names are worked out only for chart displays; for other displays the names stay as
			// Reset left them, empty.
			if (_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART ||
					_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT ||
					_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART ||
					_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT ||
					_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART ||
					_displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART) {
				// _displaySettings is read above, so a null value throws before this check is
				// reached.
				if (_pe == null || _displaySettings == null) {
					BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.LogicClasses.DecisionSheetCellNames.Decide", "Inputs to decision are null");
					return(false);
				} else {
					return(DetermineNamesForChart(_displaySettings, _pe));
				}
			}
			return true;
		}

		internal BelraBex.DisplaySettings InputDisplaySetting {set { _displaySettings = value;}}
		internal string InputBaseName {set { _baseName = value;}}
		internal string DataSheetName {get { return(_dataSheet);}}
		internal string DisplaySheetName {get { return(_displaySheet);}}
		internal string DataCellName {get { return(_dataCell);}}
		internal string DisplayCellName {get { return(_displayCell);}}
		internal bool EmbeddedExcel { set { _isEmbeddedExcel = value;}}
		
		internal Workbook Workbook { 
			get {return(_workbook);} 
			set { _workbook = value;}
		}
		
		internal OfficeAdapters.AdapterDisplay.PresentationExcel InputPresentationForExcel {set { _pe = value;}}

		private bool DetermineNamesForChart(BelraBex.DisplaySettings displaySettings, OfficeAdapters.AdapterDisplay.PresentationExcel chartPresentation) {
			try {
				// An existing chart name means the chart already has a data location to keep.
				bool hasChart = chartPresentation.ChartName != null && chartPresentation.ChartName != "";
				
				bool isGridChart = false;
					if (displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT || displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART || displaySettings.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
						isGridChart = true;
				string displaySheet = chartPresentation.DisplaySheetName;
				string displayCell = chartPresentation.DisplayCellName;
				// The "tbd" values are always replaced on every path below.
				string dataSheet = "tbd";
				string dataCell = "tbd";
				

				/***            TO PERSIST DATA SHEET NAME    ***/
				//When Embedded Excel we are presenting to Word but the code path is through
				//Excel.  Therefore we have to use _isEmbeddedExcel rather than the property
				//to test for Word since the property is based on the main ApplicationAssitant
				//class instance.  When we use OLE, the main AssistApp class for PowerPoint
				//is being used and not this one.  Although we could have reused this instance for
				//efficiency, we would still have to call embedded flag since not sure if we will be
				//using the owner or the embedded object.
				if (_isEmbeddedExcel) {
					// Embedded output always gets a new data sheet, prefixed "d" to the base name,
					// with data at A1, and a new unique display sheet.
					dataSheet = Utils.DetermineNewSheetName(_workbook, "d" + _baseName);
					dataCell = "A1"; 
					displaySheet = Utils.DetermineNewSheetName(_workbook, chartPresentation.DisplaySheetName);
				} else {
					// Added dataSheet for PowerPoint & Word
					if (hasChart) {
						if (isGridChart) {
							// Grid charts share the sheet and cell with the grid, so data and
							// display point to the same place.
							dataSheet = displaySheet;
							dataCell = displayCell;
						}
						else {
							dataSheet = chartPresentation.DataSheetName;
							dataCell = chartPresentation.DataCellName; }
					} else {
						if (! isGridChart){
							dataSheet = Utils.DetermineNewSheetName(_workbook, "d" + _baseName);
							dataCell = "A1";
						} else {
							dataSheet = displaySheet;
							dataCell = displayCell;
						}
					}
				}
				// Results are stored only once every name is known, so a failure leaves the
				// earlier values unchanged.
				_displaySheet = displaySheet;
				_displayCell = displayCell;
				_dataSheet = dataSheet;
				_dataCell = dataCell;
				/***            TO PERSIST DATA SHEET NAME    ***/
				return(true);
			}
			catch (Exception ex)
				{BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionSheetCellNames.DetermineNamesForChart", "Miscellaneous error:  " + ex.ToString()); 
				return(false); }
			
		}
	}
}
