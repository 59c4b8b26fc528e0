/*
 * Wraps an Excel application and one of its workbooks so callers can reach the workbook's active
 * sheet. A caller first sets the application, then SetToActiveWorkbook stores whichever workbook
 * Excel reports as active, and ActiveWorksheet reads from that stored workbook. AddWorksheet is
 * static and works on any workbook passed to it. Errors are caught rather than thrown, and two of
 * the methods log them.
 */
using BelraBex;
using System;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHelpers
{
    class ExcelWorkbookCalls
    {
        private Excel.Application _excelApp;
        private Excel.Workbook _workbook;
        private string _defaultStyleName;

        internal ExcelWorkbookCalls() 
        {
            _excelApp = null;
            _workbook = null;
            _defaultStyleName = null;
        }

        internal Excel.Application ExcelApplication { set { _excelApp = value; } }

        internal Excel.Workbook Workbook
        {
            get { return _workbook; }
            set { _workbook = value; }
        }

        internal Excel.Worksheet ActiveWorksheet
        {
            get
            {
                try
                {
                    // The cast throws when the active sheet is not a Worksheet, such as a chart
                    // sheet, and a null workbook throws too; both cases yield null.
                    return (Excel.Worksheet)_workbook.ActiveSheet;
                }
                catch
                {
                    return null;
                }
            }
        }

        internal Excel.Workbook SetToActiveWorkbook()
        {
            // Without an application set through ExcelApplication, the stored workbook is left
            // unchanged.
            if (_excelApp == null)
            {
                return null;
            }
            try
            {
                // Stored before returning so ActiveWorksheet later reads this same workbook.
                _workbook = _excelApp.ActiveWorkbook;
                return _workbook;
            }
            catch(Exception xcp)
            {
                Logger.WriteLogEntry("Display", "Error", "ExcelHelpers.ExcelWorkbookCalls.SetToActiveWorkbook", xcp.Message);
                return null;
            }
        }

        internal static Excel.Worksheet AddWorksheet(Excel.Workbook workbook, string sheetName)
        {
            object misValue = System.Reflection.Missing.Value;
            Excel.Worksheet newWorksheet = null;
            try
            {
                if (workbook.ActiveSheet == null)
                {
                    newWorksheet = (Excel.Worksheet)workbook.Worksheets.Add(misValue, misValue, misValue, misValue);
                }
                else
                {
                    // The second argument is After, so the new sheet lands right behind the active
                    // one.
                    newWorksheet = (Excel.Worksheet)workbook.Worksheets.Add(misValue, workbook.ActiveSheet, misValue, misValue);
                }
                // If renaming throws, for example on a duplicate name, the catch logs it but the
                // created sheet is still returned under Excel's default name.
                if (sheetName != null)
                {
                    newWorksheet.Name = sheetName;
                }
            }
            catch (Exception xcp)
            {
                Logger.WriteLogEntry("Office", "Error", "ExcelHelpers.ExcelWorkbookCalls.AddWorksheet", "Failed to create new worksheet: " + xcp.Message);
            }
            return newWorksheet;
        }
    }
}
