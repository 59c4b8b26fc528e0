/*
 * Wraps Excel interop operations behind instance methods: adding sheets, clearing ranges, deleting
 * charts, shapes and query tables, preparing and refreshing pivot tables, writing cell values
 * under a locale, and setting sheet visibility and screen updating. Most operations also have a
 * delegate field, bound in the constructor and exposed through a read-only property, so callers
 * can pass or invoke the operation as a delegate. The shared state is the cached active workbook,
 * its Workbooks collection and the active cell, which SetExcelApp or SetActiveApplicationDocument
 * fill in. AddSheet, OpenWorkbook, GetFontName, GetFontSize and SetGridLines read those fields, so
 * one of the two setters must run first. Most methods catch exceptions and log them under
 * "Display" instead of rethrowing, so failures show up only as log entries or default return
 * values.
 */
using System;
using System.Globalization;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
	internal class ExcelUIInterface : OfficeUIInterface
	{
		/// <summary>
		/// Stays null until SetExcelApp or SetActiveApplicationDocument assigns it. Members that go
		/// through it then throw, and their own handlers log the failure.
		/// </summary>
		private Excel.Workbook _activeWorkbook;
		
		private Excel.Workbooks _workbooks;
		
		private Excel.Range _activeCell;
		
		private Excel.Application _excelApp;

		/// <summary>
		/// Each delegate field is created once in the constructor and bound to this instance, so
		/// its property returns the same delegate object on every call.
		/// </summary>
		private StringDelegate _addSheetDelegate;
		
		private RangeBoolDelegate _clearContentsDelegate;
		
		private PivotTableDelegate _clearPivotTableDelegate;
		
		private ChartObjectDelegate _deleteChartObjectDelegate;
		
		private ChartDelegate _deleteChartDelegate;
		
		private PivotTableDelegate _preparePivotTableDelegate;
		
		private QueryTableDelegate _deleteQueryTableDelegate;
		
		private RangeDelegate _deleteRangeDelegate;
		
		private ShapeDelegate _deleteShapeDelegate;
		
		private PivotTableDelegate _refreshPivotTableDelegate;
		
		private RangeObjectDelegate _setRangeValueDelegate;
		
		private SheetVisibilityDelegate _setSheetVisibilityDelegate;
		
		private BooleanDelegate _updateScreenDelegate;
		
		private DelegatePivotTableRecordset _pivotTableRecordsetDelegate;
		
		/// <summary>
		/// Builds every delegate up front. _activeCell and _excelApp keep their default null until
		/// SetExcelApp runs.
		/// </summary>
		internal ExcelUIInterface()
		{
			_activeWorkbook = null;
			_workbooks = null;
			_addSheetDelegate = new StringDelegate(AddSheet);
			_clearContentsDelegate = new RangeBoolDelegate(ClearContents);
			_clearPivotTableDelegate = new PivotTableDelegate(ClearPivotTable);
			_deleteChartDelegate = new ChartDelegate(DeleteChart);
			_deleteChartObjectDelegate = new ChartObjectDelegate(DeleteChartObject);
			_deleteQueryTableDelegate = new QueryTableDelegate(DeleteQueryTable);
			_preparePivotTableDelegate = new PivotTableDelegate(PreparePivotTable);
			_deleteRangeDelegate = new RangeDelegate(DeleteRange);
			_deleteShapeDelegate = new ShapeDelegate(DeleteShape);
			_refreshPivotTableDelegate = new PivotTableDelegate(RefreshPivotTable);
			_setRangeValueDelegate = new RangeObjectDelegate(SetRangeValue2Localized);
			_setSheetVisibilityDelegate = new SheetVisibilityDelegate(SetSheetVisibility);
			_updateScreenDelegate = new BooleanDelegate(SetScreenUpdating);
			_pivotTableRecordsetDelegate = new DelegatePivotTableRecordset(PivotTableHasRecordset);
		}

		
		/// <summary>
		/// Assignments happen in order inside one try. If reading a later property throws, the
		/// fields set before it keep their new values, the rest keep their old ones, and the method
		/// returns false with nothing logged.
		/// </summary>
		internal bool SetExcelApp(Excel.Application excelApp)
		{
			try
			{
				_activeWorkbook = excelApp.ActiveWorkbook;
				_workbooks = excelApp.Workbooks;
				_activeCell = excelApp.ActiveCell;
				_excelApp = excelApp;
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Activates the assistant's workbook first, so the ActiveWorkbook read afterwards returns
		/// that workbook. On any exception the helper prepares the application with an empty string
		/// and the fields are not read again, so they may hold earlier or partly updated values.
		/// </summary>
		internal override void SetActiveApplicationDocument()
		{
			try
			{
				((AssistExcel) BelraBex.Kernel.ApplicationAssistant).ActivateWorkbook();
				_activeWorkbook = ((Excel.Application) BelraBex.Kernel.ApplicationAssistant.Application).ActiveWorkbook;
				_workbooks = ((Excel.Application) BelraBex.Kernel.ApplicationAssistant.Application).Workbooks;
				_activeCell = ((Excel.Application) BelraBex.Kernel.ApplicationAssistant.Application).ActiveCell;
			}
			catch
			{
				BelraBex.Kernel.ApplicationAssistant.DisplayHelper.PrepareApplicationForData(String.Empty);
			}
		}
		
		internal Excel.Workbook ActiveWorkbook 
		{
			get
			{
				return this._activeWorkbook;
			}
			set
			{
				this._activeWorkbook = value;
			}
		}
		
		internal Excel.Range ActiveCell 
		{
			get
			{
				return this._activeCell;
			}
			set
			{
				this._activeCell = value;
			}
		}
		
		internal Excel.Workbooks Workbooks 
		{
			get
			{
				return this._workbooks;
			}
			set
			{
				this._workbooks = value;
			}
		}
		
		internal StringDelegate AddSheetDelegate 
		{
			get
			{
				return _addSheetDelegate;
			}
		}
		
		/// <summary>
		/// Passing Missing for every argument adds one worksheet, which Excel places before the
		/// active sheet. An empty name keeps Excel's default sheet name. A null name throws only
		/// after the sheet has been added, so the sheet stays and the error is logged.
		/// </summary>
		internal void AddSheet(string name)
		{
			object oMissing = System.Reflection.Missing.Value;
			Excel.Worksheet worksheet = null;
			try
			{
				worksheet = (Excel.Worksheet) _activeWorkbook.Sheets.Add(oMissing, oMissing, oMissing, oMissing);
				if (name.Length > 0)
				{
					worksheet.Name = name;
				}
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.AddSheet", e01.Message);
			}
		}
		
		internal RangeBoolDelegate ClearContentsDelegate
		{
			get
			{
				return _clearContentsDelegate;
			}
		}
		
		/// <summary>
		/// Excel can refuse these edits on a hidden or very hidden sheet, so the sheet is made
		/// visible first. The finally block restores its visibility even when the clear fails.
		/// originalVisibility starts as visible, so for a sheet that was already visible the
		/// finally block simply sets it visible again.
		/// </summary>
		internal void ClearContents(Excel.Range range, bool clearAll)
		{
			Excel.Worksheet worksheet = null;
			Excel.XlSheetVisibility originalVisibility = Excel.XlSheetVisibility.xlSheetVisible;
			try
			{
				worksheet = range.Worksheet;
				if (worksheet.Visible == Excel.XlSheetVisibility.xlSheetHidden || worksheet.Visible == Excel.XlSheetVisibility.xlSheetVeryHidden)
				{
					originalVisibility = worksheet.Visible;
					worksheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
				}
				// Merged cells and row outline grouping are removed before clearing. clearAll true
				// also removes formats through Clear, while false removes only values and formulas
				// through ClearContents.
				range.UnMerge();
				range.Rows.ClearOutline();
				if (clearAll == true)
				{
					range.Clear();
				}
				else
				{
					range.ClearContents();
				}
				return;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.ClearContents", e01.Message);
				return;
			}
			finally
			{
				if (worksheet != null)
				{
					worksheet.Visible = originalVisibility;
				}
			}
		}
		
		internal PivotTableDelegate ClearPivotTableDelegate
		{
			get
			{
				return _clearPivotTableDelegate;
			}
		}
		
		/// <summary>
		/// TableRange2 covers the whole pivot table including its page field area, so Clear removes
		/// both the contents and the formatting of that area.
		/// </summary>
		internal void ClearPivotTable(Excel.PivotTable pivotTable)
		{
			try
			{
				pivotTable.TableRange2.Clear();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.ClearPivotTable", e01.Message);
			}
		}

		
		internal ChartObjectDelegate DeleteChartObjectDelegate
		{
			get
			{
				return _deleteChartObjectDelegate;
			}
		}

		
		internal void DeleteChartObject(Excel.ChartObject chart)
		{
			try
			{
				chart.Delete();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.DeleteChartObject", e01.Message);
			}
		}
		
		internal ChartDelegate DeleteChartDelegate
		{
			get
			{
				return _deleteChartDelegate;
			}
		}
		
		internal void DeleteChart(Excel.Chart chart)
		{
			try
			{
				chart.Delete();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.DeleteChartObject", e01.Message);
			}
		}
		
		internal QueryTableDelegate DeleteQueryTableDelegate 
		{
			get
			{
				return _deleteQueryTableDelegate;
			}
		}

		
		internal void DeleteQueryTable(Excel.QueryTable queryTable)
		{
			try
			{
				queryTable.Delete();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.DeleteQueryTable", e01.Message);
			}
		}

		
		internal RangeDelegate DeleteRangeDelegate
		{
			get
			{
				return _deleteRangeDelegate;
			}
		}
		
		/// <summary>
		/// The remaining cells below shift up to fill the deleted area.
		/// </summary>
		internal void DeleteRange(Excel.Range range)
		{
			try
			{
				range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.DeleteRange", e01.Message);
			}
		}
		
		internal ShapeDelegate DeleteShapeDelegate
		{
			get
			{
				return _deleteShapeDelegate;
			}
		}

		
		internal void DeleteShape(Excel.Shape shape)
		{
			try
			{
				shape.Delete();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.DeleteShape", e01.Message);
			}
		}
		
		internal PivotTableDelegate PreparePivotTableDelegate
		{
			get
			{
				return _preparePivotTableDelegate;
			}
		}
		
		/// <summary>
		/// Pivot fields are indexed from 1, so this hides the table's first field. A table with no
		/// fields throws, and the error is logged.
		/// </summary>
		internal void PreparePivotTable(Excel.PivotTable pivotTable)
		{
			try
			{
				Excel.PivotField pivotField = (Excel.PivotField) pivotTable.PivotFields(1);
				pivotField.Orientation = Excel.XlPivotFieldOrientation.xlHidden;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.PreparePivotTable", e01.Message);
			}
		}
		
		/// <summary>
		/// Depends on _workbooks being set. The workbook opens read-only, without updating links,
		/// with tab as the delimiter and without adding it to the recent-file list. Version 9 only
		/// has _Open, which lacks the final two parameters that Open takes for later versions.
		/// Returns null after logging when opening fails.
		/// </summary>
		internal Excel.Workbook OpenWorkbook(string filename)
		{
			Excel.Workbook workbook = null;
			try
			{
				if (BelraBex.Utils.OfficeExcelVersion == (float) 9)
				{
					workbook = _workbooks._Open(filename, 0, true, 6, string.Empty, string.Empty, true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, false);
				}
				else
				{
					workbook = _workbooks.Open(filename, 0, true, 6, string.Empty, string.Empty, true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, false, false, false);
				}
				return workbook;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.OpenWorkbook", e01.Message);
				return null;
			}
		}
		
		/// <summary>
		/// Read through the active workbook's Application, so an unset workbook causes an exception
		/// that is logged. The method then returns String.Empty.
		/// </summary>
		internal string GetFontName()
		{
			string name = String.Empty;
			try
			{
				name = this._activeWorkbook.Application.StandardFont;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.GetFontName", e01.Message);
			}
			return name;
		}
		
		/// <summary>
		/// Returns 0 when the size cannot be read, for example when no workbook has been cached
		/// yet.
		/// </summary>
		internal double GetFontSize()
		{
			double size = 0;
			try
			{
				size = this._activeWorkbook.Application.StandardFontSize;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.GetFontSize", e01.Message);
			}
			return size;
		}

		
		/// <summary>
		/// Acts on the application's active window, which is whichever window Excel currently
		/// shows.
		/// </summary>
		internal void SetGridLines(bool enable)
		{
			try
			{
				_activeWorkbook.Application.ActiveWindow.DisplayGridlines = enable;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetGridLines", e01.Message);
			}
		}
		
		internal PivotTableDelegate RefreshPivotTableDelegate
		{
			get
			{
				return _refreshPivotTableDelegate;
			}
		}

		internal void RefreshPivotTable(Excel.PivotTable pivotTable)
		{
			try
			{
				pivotTable.RefreshTable();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.RefreshPivotTable", e01.Message);
			}
		}
		
		/// <summary>
		/// A late-bound reflection set on a COM object passes the given culture's locale ID to the
		/// dispatch call, so Excel interprets the value under its numeric-format locale instead of
		/// the default. Any failure, including an invalid locale ID, is logged, and the method
		/// returns null.
		/// </summary>
		internal static object SetPropertyLocalized(object target, string propertyName, params object[] args)
		{
			try
			{
				return target.GetType().InvokeMember(propertyName, BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance, null, target, args, new CultureInfo(BelraBex.Utils.GetExcelNumericFormatLocaleID()));
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetPropertyLocalized", e01.Message);
				return null;
			}
		}
		
		internal RangeObjectDelegate SetRangeValueDelegate
		{
			get
			{
				return _setRangeValueDelegate;
			}
		}
		
		/// <summary>
		/// Locale 1033 (US English), or a CLR version below 4, takes the direct early-bound
		/// assignment. Any other case, such as locale 1031 on CLR 4, goes through the reflection
		/// path. Exceptions from the direct assignment are not caught here and reach the caller.
		/// </summary>
		internal static void SetRangeValue2Localized(Excel.Range range, object rangeValue)
		{
			if (BelraBex.Utils.GetExcelNumericFormatLocaleID() == 1033 || BelraBex.Utils.CLRVersion < 4)
			{
				range.Value2 = rangeValue;
			}
			else
			{
				SetPropertyLocalized(range, "Value2", rangeValue);
			}
		}
		
		internal DelegatePivotTableRecordset PivotTableRecordsetDelegate
		{
			get
			{
				return _pivotTableRecordsetDelegate;
			}
		}
		
		/// <summary>
		/// Returns false both when SourceData is null and when reading it throws. The throwing case
		/// is also logged.
		/// </summary>
		internal bool PivotTableHasRecordset(Excel.PivotTable pivotTable)
		{
			bool recordsetPresent = false;
			try
			{
				// The following checks only for the recordset associated with the PivotTable and is fast.  Even works if no cache has been built.
				if (pivotTable.SourceData != null)
				{
					recordsetPresent = true;
				}
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.PivotTableHasRecordset", e01.Message);
			}
			return recordsetPresent;
		}
		
		internal SheetVisibilityDelegate SetSheetVisibilityDelegate
		{
			get
			{
				return _setSheetVisibilityDelegate;
			}
		}
		
		/// <summary>
		/// Excel rejects hiding a workbook's last visible sheet. That exception is caught and
		/// logged here.
		/// </summary>
		internal void SetSheetVisibility(Excel.Worksheet worksheet, Excel.XlSheetVisibility visibility)
		{
			try
			{
				worksheet.Visible = visibility;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetSheetVisibility", e01.Message);
			}
		}

		
		internal BooleanDelegate UpdateScreenDelegate
		{
			get
			{
				return _updateScreenDelegate;
			}
		}

		/// <summary>
		/// Acts on the kernel assistant's Application rather than on the cached workbook or
		/// _excelApp. Failures are logged under "Miscellaneous".
		/// </summary>
		internal override void SetScreenUpdating(bool update)
		{
			try
			{
				((Excel.Application) BelraBex.Kernel.ApplicationAssistant.Application).ScreenUpdating = update;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AdapterDisplay.ExcelUIInterface.SetScreenUpdating", e01.Message);
			}
		}

        /// <summary>
        /// These nested delegate types match the signatures of the methods above. Each is bound to
        /// one of those methods in the constructor.
        /// </summary>
        internal delegate void StringDelegate(string name);

        internal delegate void BooleanDelegate(bool enable);

        internal delegate void ChartDelegate(Excel.Chart chart);

        internal delegate void ChartObjectDelegate(Excel.ChartObject chartObject);

        internal delegate bool DelegatePivotTableRecordset(Excel.PivotTable pivotTable);

        internal delegate void PivotTableDelegate(Excel.PivotTable pivotTable);

        internal delegate void QueryTableDelegate(Excel.QueryTable queryTable);

        internal delegate void RangeDelegate(Excel.Range range);

        internal delegate void RangeBoolDelegate(Excel.Range range, bool boolean);

        internal delegate void RangeObjectDelegate(Excel.Range range, object obj);

        internal delegate void ShapeDelegate(Excel.Shape shape);

        internal delegate void SheetVisibilityDelegate(Excel.Worksheet worksheet, Excel.XlSheetVisibility visibility);
    }
}
