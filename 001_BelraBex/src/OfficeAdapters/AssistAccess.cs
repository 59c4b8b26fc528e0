/*
 * Adapts the add-in's shared assistant behaviour to Microsoft Access. SetOfficeApplication stores
 * the host object and a typed Access reference, and MakeToolbar and MakeMenubar then build the
 * add-in's command bars through that reference. Cleanup writes the toolbar's position and
 * visibility to ConfigOptions, and MakeToolbar reads the position back, so the toolbar reappears
 * where it was left. Report display, location and refresh queries return false or null, and the
 * alert, save and shortcut hooks do nothing.
 */
using System;
using Microsoft.Office.Interop.Access;
using BelraBex;

namespace OfficeAdapters
{
    /// <summary>
    /// AssistAccess carries out the Access side of BelraBex
    /// </summary>
    internal class AssistAccess : ApplicationAssistant
    {
        /// <summary>
        /// Dereferenced by MakeToolbar and MakeMenubar, so a successful SetOfficeApplication call
        /// must come before them.
        /// </summary>
        Microsoft.Office.Interop.Access.Application _theAccessApp;

        internal AssistAccess() : base() { }

        public override bool SetOfficeApplication(object application)
        {
            // The base Application is assigned before the cast, so it keeps the object even when
            // the cast fails and false is returned.
            Application = application;
            try
             {
                // If the object is not an Access Application the cast throws, false is returned
                // and _theAccessApp keeps its earlier value.
                _theAccessApp = (Microsoft.Office.Interop.Access.Application)application;
                return true;
            }
             catch (Exception)
             {
                return false;
            }
        }


        public override bool RetrieveReportDisplay(ReportInstance theReportInstance, AdapterDisplay.PresentationInformation theStartPosition, DisplaySettings displaySettings, ref ReportLocation reportLoc)
        {
            // Returns false without assigning reportLoc, so the caller's reference is unchanged.
            return false;
        }



        public override ReportingElement FindReportAtCurrentLocation()
        {
            return null;
        }

        public override BlockLocation FindBlockAtCurrentLocation()
        {
            return null;
        }


        public override void Cleanup()
        {
            // Base cleanup runs first; the toolbar fields are only read after it.
            base.Cleanup();

            if (_toolbar != null)
            {
                // Row index and left position are the values MakeToolbar passes back on the next
                // creation.
                ConfigOptions.AccessToolbarRowIndex = _toolbar.RowIndex;
                ConfigOptions.AccessToolbarLeft = _toolbar.Left;
                ConfigOptions.ShowOfficeToolbar = _toolbar.Visible;
            }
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


        public override bool DisplayPackageUtilityWarningMessage(out string filename)
        {
            // Reports true with an empty file name and shows nothing.
            filename = string.Empty;
            return true;
        }

        public override bool UpdateMenubar()
        {
            try
            {
                // If any menu item is null or a lookup throws, the remaining captions are skipped,
                // the error is logged, and true is still returned.
                _browseMenuItem.Caption = Utils.CallaViaMenuItemName;
                _refreshMenuItem.Caption = Utils.RefreshAccessMenuItemName;
                _reportsMenuItem.Caption = Utils.ReportsMenuItemName;
                _optionsMenuItem.Caption = Utils.OptionsMenuItemName;
                // The help and about captions come from resource keys with the product name
                // inserted.
                _helpMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_HELP", Utils.ProductName);
                _helpAboutMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_ABOUT", Utils.ProductName);
            }
            catch (Exception e1)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistAccess.UpdateMenubar", e1.Message);
            }

            return true;
        }

        public override bool MakeShortcutMenus(string menubarName)
        {
            return true;

        }

        /// <summary>
        /// Creates the add-in toolbar through Access's command bars where it was last left.
        /// </summary>
        public override bool MakeToolbar(string toolbarName)
        {
            // Passes Access's command bars and the stored row and left position to the base
            // overload.
            return MakeToolbar(_theAccessApp.CommandBars, toolbarName, ConfigOptions.AccessToolbarRowIndex, ConfigOptions.AccessToolbarLeft);
        }

        /// <summary>
        /// Adds the add-in menu to Access's menu bar.
        /// </summary>
        public override bool MakeMenubar(string menubarName)
        {
            // The menu is attached to whichever menu bar is active, and a fixed identifier string
            // is passed to the base.
            return MakeMenubar(_theAccessApp.CommandBars.ActiveMenuBar, menubarName, "MozartAddIn.MozartAddIn.AccessMenubar");
        }

        internal override void EnableShortcutMenus(bool enable)
        {
        }


        internal override bool DisplayRefreshed(ReportLocation reportLocation)
        {
            // Report locations are always reported as not refreshing.
            return false;
        }

        // Returns true if a refresh for this object is currently taking place
        internal override bool DisplayRefreshed(RSLocation rsLocation)
        {
            return false;
        }

        // GUI Code

        public override void Report_Properties_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool someBool)
        {

        }

        public override bool DeterminePresentation(ReportInstance currentReport, ReportingElement previousLocation,
                                                   out AdapterDisplay.PresentationInformation thePI)
        {
            // The out value is set to null because the method reports failure.
            thePI = null;
            return false;
        }

        public override ReportLocation DisplayReport(ReportInstance theReport, AdapterDisplay.PresentationInformation thePI,
                                                     DisplaySettings displaySettings, bool changeActiveSelection, bool refreshing)
        {
            // Callers get no ReportLocation back.
            return null;

        }
    }
}
