/*
 * Subscribes to the events an Excel application object raises through a COM connection point and
 * passes each one to the AssistExcel given at construction. SetupConnection advises this object as
 * the event sink and keeps the returned cookie. RemoveConnection unadvises with that cookie and
 * then clears it. A nonzero cookie marks an active subscription, so setup must come before
 * removal, and repeated setup calls do nothing. Failures in either step are logged, not thrown.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using ADODB;
using System.Runtime.InteropServices;

using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;

namespace OfficeAdapters
{
    public class ExcelDispatchHelper
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint _connectionPoint = null;
        private int _connectionPointCookie = 0;
        private AssistExcel _assistExcel = null;

        internal ExcelDispatchHelper(AssistExcel assistExcel)
        {
            _connectionPoint = null;
            _connectionPointCookie = 0;
            this._assistExcel = assistExcel;
        }

        internal void SetupConnection(Microsoft.Office.Interop.Excel.Application excelApp)
        {
            // A nonzero cookie means this object is already advised; returning early stops it from
            // being registered twice.
            if (_connectionPointCookie != 0)
                return;

            try
            {
                Guid appEventsInterfaceId = new Guid("{00024413-0000-0000-C000-000000000046}");
                System.Runtime.InteropServices.ComTypes.IConnectionPointContainer connectionPointContainer =
                    (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)excelApp;
                // The cast throws if the application object is not a connection point container,
                // and that error is logged below.
                connectionPointContainer.FindConnectionPoint(ref appEventsInterfaceId, out _connectionPoint);
                // The cookie returned here is the only handle RemoveConnection has to end the
                // subscription.
                _connectionPoint.Advise(this, out _connectionPointCookie);
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry(
                   "Miscellaneous",
                   "Error",
                   "OfficeAdapters.ExcelDispatchHelper.SetupConnection",
                   e.Message);
            }
        }

        internal void RemoveConnection()
        {
            try
            {
                if (_connectionPointCookie != 0)
                {
                    // The fields are cleared only after Unadvise succeeds, so if it throws the
                    // cookie stays set and a later call can retry.
                    _connectionPoint.Unadvise(_connectionPointCookie);
                    _connectionPoint = null;
                    _connectionPointCookie = 0;
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry(
                    "Miscellaneous",
                    "Error",
                    "OfficeAdapters.ExcelDispatchHelper.RemoveConnection",
                   e.Message);
            }
        }

        #region EXCEL EVENTS

        /// <summary>
        /// The sink receives calls by dispatch id, so these numbers, not the method names, decide
        /// which event reaches which method.
        /// </summary>
        [DispId(1567)]
        public void WorkbookOpen(Microsoft.Office.Interop.Excel.Workbook workbook)
        {
            _assistExcel.WorkbookOpen(workbook);
        }

        [DispId(1568)]
        public void WorkbookActivate(Microsoft.Office.Interop.Excel.Workbook workbook)
        {
            _assistExcel.WorkbookActivate(workbook);
        }

        [DispId(1560)]
        public void SheetBeforeRightClick(object sheet, Microsoft.Office.Interop.Excel.Range cell, ref bool cancel)
        {
            _assistExcel.SheetBeforeRightClick(sheet, cell, ref cancel);
        }

        #endregion
    }
}
