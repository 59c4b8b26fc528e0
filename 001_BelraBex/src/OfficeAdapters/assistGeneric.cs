/*
 * Provides an ApplicationAssistant for when no Office application is attached, so every override
 * either does nothing or returns a fixed value. Most bool members return false to report that
 * nothing was shown, built or refreshed. SetOfficeApplication also writes an error log entry
 * before it refuses. DisplayPackageUtilityWarningMessage is the exception: it returns true with an
 * empty filename.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using OfficeAdapters.AdapterDisplay;

namespace OfficeAdapters
{
    internal class AssistGeneric : ApplicationAssistant
    {
        #region Constructors

        internal AssistGeneric() : base()
        { }

        #endregion


        #region OVERRIDDEN METHODS

        public override bool RetrieveReportDisplay(BelraBex.ReportInstance theReportInstance,
            PresentationInformation theStartPosition, BelraBex.DisplaySettings displaySettings,
            ref BelraBex.ReportLocation reportLoc)
        {
            // Returns false without touching reportLoc, so the caller's location stays as it was.
            return false;
        }

        public override bool SetOfficeApplication(object application)
        {
            BelraBex.Logger.WriteLogEntry(
                "Miscellaneous",
                "Error",
                "OfficeAdapters.AssistGeneric.SetOfficeApplication",
                "AssistGeneric does not support Office applications.");
            return false;
        }

        public override void TurnOffAlerts()
        {
        }

        public override void ResetAlerts()
        {
        }

        public override void Save()
        {
        }

        public override bool DisplayPackageUtilityWarningMessage(out System.String filename)
        {
            // The out filename must be assigned, so it is set to an empty string while the method
            // still returns true.
            filename = string.Empty;
            return true;
        }

        public override bool DeterminePresentation(BelraBex.ReportInstance currentReport,
            BelraBex.ReportingElement previousLocation, out PresentationInformation thePI)
        {
            // Because the out parameter must be assigned, callers receive a null thePI whenever
            // this returns false.
            thePI = null;

            return false;
        }

        public override bool MakeMenubar(string menubarName)
        {
            return false;
        }
        public override bool MakeShortcutMenus(string menubarName)
        {
            return false;
        }

        public override bool MakeToolbar(string toolbarName)
        {
            return false;
        }

        public override bool UpdateMenubar()
        {
            return false;
        }

        /// <summary>
        /// Both DisplayRefreshed overloads return false for any location passed to them.
        /// </summary>
        internal override bool DisplayRefreshed(BelraBex.ReportLocation reportLoc)
        {
            return false;
        }

        internal override bool DisplayRefreshed(BelraBex.RSLocation rsLocation)
        {
            return false;
        }

        /// <summary>
        /// The enable flag is ignored.
        /// </summary>
        internal override void EnableShortcutMenus(bool enable)
        {
        }

        /// <summary>
        /// This handler does nothing, and someBool, although passed by reference, is left
        /// unchanged.
        /// </summary>
        public override void Report_Properties_Click(CommandBarButton barButton, ref bool someBool)
        {
        }

        #endregion
    }
}
