/*
 * Implements the Office Ribbon extensibility callbacks for the add-in. It supplies ribbon and
 * context-menu XML, images, labels, supertips, screentips and enabled and visible states, and
 * routes ribbon and context-menu clicks to the injected application assistant. The runtime type of
 * that assistant (Excel, PowerPoint, Word or Access) picks which localized strings are returned.
 * State is shared across callbacks in a set order. OnLoad stores the ribbon handle. OnShow fills
 * the persisted report list and then invalidates the backstage controls, so Office calls back into
 * the enabled, count and last-update methods, which read that list. Almost every text passes
 * through AdjustRibbonLabel, which strips ampersands.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using OfficeAdapters;
using BelraBex;
using Microsoft.Win32;

namespace MozartAddIn
{
    /// <summary>
    /// Helper class to support the Ribbon interface for the Office products.
    /// This class implements the Office IRibbonExtensibility interface
    /// </summary>
    internal class RibbonHelper : IRibbonExtensibility
    {
        //
        // Private class members
        //
        private ApplicationAssistant _theAppAssistant;
        /// <summary>
        /// Ribbon handle captured in OnLoad. OnShow uses it to invalidate backstage controls, so
        /// Office calls their callbacks again; it must therefore be set before the first backstage
        /// show.
        /// </summary>
        private IRibbonUI            _ribbon;
        /// <summary>
        /// Persisted report list, assigned only by OnShow through the assistant's out parameter.
        /// GetRibbonEnabled, GetReportCount and GetLastUpdateTime dereference it directly, so those
        /// callbacks rely on OnShow having run first.
        /// </summary>
        private ReportingElements    _reportingElements;

        //
        // Handle the loading of IPictureDisp objects
        //
        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode)]
        private static extern void OleLoadPictureFile(object varObj,[MarshalAs(UnmanagedType.IDispatch)] out object oOut);

        //
        // Application assistant property
        //
        internal ApplicationAssistant TheApplicationAssitant
        {
            // Write-only injection point. Every click handler and each application-specific string
            // choice goes through this object. ContextMenuClick checks it for null, and the type
            // tests in the name and tip helpers fall through to generic strings when it is null,
            // because `is` yields false for null.
            set { _theAppAssistant = value; }
        }

        //
        // Handle retrieval of image objects from Mozart resource DLLs and the custom UI directory
        //
        internal stdole.IPictureDisp LoadImage(string imageName)
        {
            // Receives the raw COM object from OleLoadPictureFile before it is cast to
            // IPictureDisp.
            object       image;
            stdole.IPictureDisp pictureDispImage;
            // Name actually looked up in the resources, which may differ from the requested name
            // by an appended suffix.
            string       evrelorImageName;
            string       imagePath;
            
            // Any failure in resource lookup, casting or file loading is caught and turned into a
            // null picture, so the callback returns no image instead of throwing into Office.
            try
            {
                // Three image sources are used: a single bitmap resource, a fixed set of icon
                // resources, and, for any other name, an image file located through
                // Utils.GetCustomFilePath.
                switch (imageName)
                {
                    case "MozartButtonPicture":
                        // This resource is cast as a Bitmap. If the stored object is not a Bitmap,
                        // the cast throws and the catch returns null.
                        pictureDispImage = ImageConverter.GetIPictureDispFromPicture((System.Drawing.Bitmap) Utils.GetResourceObject(imageName));
                        break;
                    // These names are stored as Icon resources. They are converted to bitmaps
                    // before being wrapped as IPictureDisp.
                    case "SmartTags":
                    case "Options":
                    case "MozartRibbon":
                    case "MozartLarge":
                    case "PackageLarge":
                    case "ExtractLarge":
                    case "RefreshLarge":
                    case "OptionsLarge":
                    case "HelpLarge":
                    case "MozartSmall":
                    case "RePrompt":
                    case "PackageWizardLarge":
                    case "BackstageReports":
                        evrelorImageName = imageName;
                        // For version 15 or higher, a subset of the names gets "Metro" appended.
                        // For example, "RefreshLarge" becomes "RefreshLargeMetro", while
                        // "MozartLarge", "HelpLarge", "MozartSmall", "SmartTags", "Options" and
                        // "MozartRibbon" keep their names.
                        if (Utils.OfficeAppVersion >= 15){
                            switch(evrelorImageName){
                                case "RefreshLarge":
                                case "OptionsLarge":
                                case "RePrompt":
                                case "PackageLarge":
                                case "ExtractLarge":
                                case "PackageWizardLarge":
                                case "BackstageReports":
                                    evrelorImageName += "Metro";
                                    break;
                            }
                        }
                        // If the lookup yields no Icon, the cast or the ToBitmap call throws and
                        // the catch returns a null picture.
                        pictureDispImage = ImageConverter.GetIPictureDispFromPicture(((System.Drawing.Icon)Utils.GetResourceObject(evrelorImageName)).ToBitmap());
                        break;
                    default:
                        // Any name not listed above is treated as a custom image file. An empty
                        // path means no file was found, and the method returns null without a log
                        // entry.
                        imagePath = Utils.GetCustomFilePath(imageName);
                        if (imagePath.Length > 0)
                        {
                            Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.LoadImage", string.Format("Loading custom ribbon image '{0}'", imagePath));
                            image = null;
                            // The path goes to the oleaut32 OLE picture loader as a variant. The
                            // IDispatch it hands back is then cast to IPictureDisp, and a failed
                            // cast is caught below.
                            OleLoadPictureFile(imagePath, out image);
                            pictureDispImage = (stdole.IPictureDisp)image;
                        }
                        else
                            pictureDispImage = null;
                        break;

                }
                
            }
            catch (Exception e)
            {
                // Image failures are logged at Information level, unlike the XML loading failures
                // in GetRibbonXML, which are logged as Error.
                Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.LoadImage", string.Format("Error loading image '{0}': {1}", imageName, e.Message));
                pictureDispImage = null;
            }
                
            // A null result leaves the control without an image.
            return pictureDispImage;
        }

        //
        // Handle clicks on the Ribbon buttons
        //
        internal void RibbonClickHandler(IRibbonControl control)
        {
            // Passed by ref to match the assistant's handler signatures. Its value after the call
            // is not read here.
            bool cancel = false;

            // Maps ribbon control IDs to assistant handlers, and several IDs share one handler.
            // For example, moiRefreshButton and moiRefreshMenuRefreshAll both call Refresh_Click,
            // and moiReportsButton and the backstage reports button both call Reports_Click.
            switch (control.Id)
            {
                case "moiOfficeButton":
                    // Every handler call in this class passes null as the sender. The assistant is
                    // dereferenced without a null check here, so it must have been set before the
                    // ribbon is clicked.
                    _theAppAssistant.Browse_Click(null, ref cancel);
                    break;
                case "moiRefreshButton":
                case "moiRefreshMenuRefreshAll":
                    _theAppAssistant.Refresh_Click(null, ref cancel);
                    break;
                case "moiRefreshMenuReexecuteAll":
                    _theAppAssistant.ReExecute_Click(null, ref cancel);
                    break;
                case "moiRefreshMenuRepromptAll":
                    _theAppAssistant.RePrompt_Click(null, ref cancel);
                    break;
                case "moiReportsButton":
                case "moiBackstageInfoReportsButton":
                    _theAppAssistant.Reports_Click(null, ref cancel);
                    break;
                case "moiOptionsButton":
                    _theAppAssistant.Options_Click(null, ref cancel);
                    break;
                case "moiPackageButton":
                    _theAppAssistant.Package_Click(null, ref cancel);
                    break;
                case "moiExtractButton":
                    _theAppAssistant.Extract_Click(null, ref cancel);
                    break;
                case "moiPackageWizardButton":
                    _theAppAssistant.PackageWizard_Click(null, ref cancel);
                    break;
                case "moiHelpMenuHelp":
                case "moiHelpButton":
                    _theAppAssistant.Help_Click(null, ref cancel);
                    break;
                case "moiHelpMenuUserGuide":
                    _theAppAssistant.UserGuide_Click(null, ref cancel);
                    break;
                case "moiHelpMenuAbout":
                    _theAppAssistant.HelpAbout_Click(null, ref cancel);
                    break;
                default:
                    // Unknown IDs only produce a log entry, and no handler runs.
                    Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.ToolbarMenuClick", string.Format("Unknown control ID '{0}'", control.Id));
                    break;
            }
        }

        //
        // Handle customization of the Ribbon labels
        //
        internal string GetRibbonLabel(IRibbonControl control)
        {
            // Most branches pass their text through AdjustRibbonLabel, either directly or inside
            // the Get...Name helpers, so access-key ampersands are removed before Office displays
            // the label.
            string label;

            // Each supported ID maps to a product-name property, a Utils button-name property, or
            // a string key resolved by Utils.GetEVRELOROfficeString, optionally with format
            // arguments such as the product name.
            switch (control.Id)
            {
                case "moiCallaViaTab":
                    // Return product name in all capitals for Office 2013 and later
                    if (Utils.OfficeAppVersion >= 15.0F)
                        label = AdjustRibbonLabel(Utils.MenubarName.ToUpper());
                    else
                        label = AdjustRibbonLabel(Utils.MenubarName);
                    break;
                // The ribbon group and the backstage info group both show the full product name,
                // while the main button shows the short form.
                case "moiOfficeGroup":
                    label = AdjustRibbonLabel(Utils.ProductName);
                    break;
                case "moiOfficeButton":
                    label = AdjustRibbonLabel(Utils.ProductNameShort);
                    break;
                case "moiRefreshButton":
                    label = AdjustRibbonLabel(Utils.RefreshButtonName);
                    break;
                case "moiRefreshMenuRefreshAll":
                    label = GetRefreshAllName();
                    break;
                case "moiRefreshMenuReexecuteAll":
                    label = GetReexecuteAllName();
                    break;
                case "moiRefreshMenuRepromptAll":
                    label = GetRepromptAllName();
                    break;
                case "moiReportsButton":
                    label = AdjustRibbonLabel(Utils.ReportsButtonName);
                    break;
                case "moiOptionsButton":
                    label = AdjustRibbonLabel(Utils.OptionsButtonName);
                    break;
                case "moiPackageGroup":
                    // The package group and the package button resolve the same string key with
                    // the same argument, so they show identical text.
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_PACKAGE", Utils.ProductName));
                    break;
                case "moiPackageButton":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_PACKAGE", Utils.ProductName));
                    break;
                case "moiExtractButton":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_EXTRACT", Utils.ProductName));
                    break;
                case "moiPackageWizardButton":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_PACKAGE_WIZARD", Utils.ProductName));
                    break;
                case "moiHelpGroup":
                    // The help group and the help button share the MOZ_HELP_MENU text, while the
                    // help menu items use their own keys.
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_HELP_MENU"));
                    break;
                case "moiHelpButton":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_HELP_MENU"));
                    break;
                case "moiHelpMenuHelp":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_HELP", Utils.ProductName));
                    break;
                case "moiHelpMenuUserGuide":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_USER_GUIDE", Utils.ProductName));
                    break;
                case "moiHelpMenuAbout":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_ABOUT", Utils.ProductName));
                    break;
                case "moiBackstageInfoGroup":
                    label = AdjustRibbonLabel(Utils.ProductName);
                    break;
                case "moiBackstageInfoReportsButton":
                    label = AdjustRibbonLabel(Utils.ReportsButtonName);
                    break;
                case "moiBackstageInfoGroupVersion":
                    // The version string key is chosen by installation bitness, and Version and
                    // Build are passed as its two format arguments.
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString(Utils.Is64BitInstallation() ? "MOZ_FULL_VERSION_64" : "MOZ_FULL_VERSION_32" , Utils.Version, Utils.Build));
                    break;
                case "moiBackstageInfoGroupReportCount":
                    // The count and last-update texts are computed from _reportingElements. Both
                    // can come back empty when there are no reports or no parsable update times.
                    label = AdjustRibbonLabel(GetReportCount());
                    break;
                case "moiBackstageInfoGroupLastUpdate":
                    label = AdjustRibbonLabel(GetLastUpdateTime());
                    break;
                default:
                    Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.GetToolbarMenuString", string.Format("Unknown control ID '{0}'", control.Id));
                    // For unknown IDs the label falls back to the raw control ID, which is not
                    // passed through AdjustRibbonLabel.
                    label = control.Id;
                    break;
            }

            // A label is returned for every ID, because each switch branch assigns it.
            return label;
        }

        //
        // Handle customization of the Ribbon supertips
        //
        internal string GetRibbonSupertip(IRibbonControl control)
        {
            string supertip;
            
            // Unlike labels, unknown IDs here get an empty supertip and are not logged.
            switch (control.Id)
            {
                case "moiOfficeButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_MOZART_BUTTON_SUPERTIP"));
                    break;
                case "moiRefreshButton":
                case "moiRefreshMenuRefreshAll":
                    // The refresh button and the Refresh All menu item share the same
                    // application-specific supertip.
                    supertip = GetRefreshAllSupertip();
                    break;
                case "moiRefreshMenu":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REFRESH_SPLIT_MENU_SUPERTIP"));
                    break;
                case "moiRefreshMenuReexecuteAll":
                    supertip = GetReexecuteAllSupertip();
                    break;
                case "moiRefreshMenuRepromptAll":
                    supertip = GetRepromptAllSupertip();
                    break;
                case "moiReportsButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPORTS_BUTTON_SUPERTIP"));
                    break;
                case "moiOptionsButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_OPTIONS_BUTTON_SUPERTIP", Utils.ProductName));
                    break;
                case "moiPackageButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_PACKAGE_BUTTON_SUPERTIP", Utils.ProductName));
                    break;
                case "moiExtractButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_EXTRACT_BUTTON_SUPERTIP"));
                    break;
                case "moiPackageWizardButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_PACKAGE_WIZARD_BUTTON_SUPERTIP"));
                    break;
                case "moiHelpMenuHelp":
                case "moiHelpButton":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_HELP_BUTTON_SUPERTIP", Utils.ProductName));
                    break;
                case "moiHelpMenu":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_HELP_SPLIT_MENU_SUPERTIP", Utils.ProductName));
                    break;
                case "moiHelpMenuUserGuide":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_USER_GUIDE_MENU_SUPERTIP", Utils.ProductName));
                    break;
                case "moiHelpMenuAbout":
                    supertip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_ABOUT_MENU_SUPERTIP", Utils.ProductName));
                    break;
                default:
                    supertip = string.Empty;
                    break;
            }

            // An empty supertip is returned for IDs without a case.
            return supertip;
        }

        //
        // Handle customization of the Ribbon screentips
        //
        internal string GetRibbonScreentip(IRibbonControl control)
        {
            // Mirrors GetRibbonSupertip but uses screentip keys, and the refresh entries reuse the
            // label helpers, so the screentip heading matches the visible menu text.
            string screentip;

            switch (control.Id)
            {
                case "moiOfficeButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_MOZART_BUTTON_SCREENTIP", Utils.ProductName));
                    break;
                case "moiRefreshButton":
                case "moiRefreshMenuRefreshAll":
                    // Resolves through the assistant's type, like the label, so Excel, PowerPoint,
                    // Word and Access each get their own text.
                    screentip = GetRefreshAllName();
                    break;
                case "moiRefreshMenuReexecuteAll":
                    screentip = GetReexecuteAllName();
                    break;
                case "moiRefreshMenuRepromptAll":
                    screentip = GetRepromptAllName();
                    break;
                case "moiReportsButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPORTS_BUTTON_SCREENTIP"));
                    break;
                case "moiOptionsButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_OPTIONS_BUTTON_SCREENTIP"));
                    break;
                case "moiPackageButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_PACKAGE_BUTTON_SCREENTIP"));
                    break;
                case "moiExtractButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_EXTRACT_BUTTON_SCREENTIP"));
                    break;
                case "moiPackageWizardButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_PACKAGE_WIZARD_BUTTON_SCREENTIP"));
                    break;
                case "moiHelpMenuHelp":
                case "moiHelpButton":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_HELP_BUTTON_SCREENTIP", Utils.ProductName));
                    break;
                case "moiHelpMenu":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_HELP_SPLIT_MENU_SCREENTIP", Utils.ProductName));
                    break;
                case "moiHelpMenuUserGuide":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_USER_GUIDE_MENU_SCREENTIP", Utils.ProductName));
                    break;
                case "moiHelpMenuAbout":
                    screentip = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_ABOUT_MENU_SCREENTIP", Utils.ProductName));
                    break;
                default:
                    // Unknown IDs fall back to the control's label. If the label lookup does not
                    // know the ID either, this logs it and yields the raw control ID.
                    screentip = GetRibbonLabel(control);
                    break;
            }

            // The returned screentip is never null as long as the string lookups return non-null
            // values.
            return screentip;
        }

        //
        // Handle enabling/disabling the backstage Reports button
        //
        internal bool GetRibbonEnabled(IRibbonControl control)
        {
            switch (control.Id)
            {
                case "moiBackstageInfoReportsButton":
                    // The backstage reports button is enabled only when the list from the last
                    // OnShow holds at least one report. For example, a count of 0 disables it and
                    // 2 enables it. Every other control is always reported as enabled.
                    return _reportingElements.Count > 0;
                default:
                    return true;
            }
        }

        //
        // Retrieve custom UI.
        //
        public string GetCustomUI(string ribbonID)
        {
            // Chosen by version thresholds: 14.0 or higher loads RibbonUI_2010.xml, 12.0 up to
            // below 14.0 loads RibbonUI_2007.xml, and anything lower returns an empty string. For
            // example, 15.0 gets the 2010 file and 12.0 gets the 2007 file.
            if (Utils.OfficeAppVersion >= 14.0D)
                return GetRibbonXML("RibbonUI_2010.xml");
            else
            if (Utils.OfficeAppVersion >= 12.0D)
                return GetRibbonXML("RibbonUI_2007.xml");
            else
                return string.Empty;
        }

        //
        // Handler called when the COM Add-in (Ribbon) is loaded
        //
        public void OnLoad(IRibbonUI ribbon)
        {
            // Stored so that OnShow can later invalidate individual controls.
            _ribbon = ribbon;
        }

        //
        // Handler called when a backstage tab is shown
        // We need to take advantage of this to refresh the persisted reports list
        //
        public void OnShow(object contextObject)
        {
            // The list is refetched every time the backstage tab is shown, and the previous list
            // is replaced.
            _theAppAssistant.RetrieveListOfPersistedReports(out _reportingElements);

            // Invalidation happens after the fetch, so when Office calls the callbacks again, the
            // enabled state, the report count and the last-update text all reflect the new list.
            _ribbon.InvalidateControl("moiBackstageInfoReportsButton");
            _ribbon.InvalidateControl("moiBackstageInfoGroupReportCount");
            _ribbon.InvalidateControl("moiBackstageInfoGroupLastUpdate");
        }

        //
        // Handle customization of the context menu
        //
        internal string GetContextMenuLabel(IRibbonControl control)
        {
            string label;

            switch (control.Id)
            {
                // Both context-menu roots show the menubar name, while the items below them use
                // shortcut string keys.
                case "moiPictureMenu":
                case "moiChartMenu":
                    label = AdjustRibbonLabel(Utils.MenubarName);
                    break;
                case "moiRefreshReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REFRESH_REPORT"));
                    break;
                case "moiReexecuteReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REEXECUTE_REPORT"));
                    break;
                case "moiRepromptReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REPROMPT_REPORT"));
                    break;
                // The "All" entries reuse the ribbon's application-specific name helpers, so
                // ribbon and context menu show the same wording.
                case "moiRefreshAll":
                    label = GetRefreshAllName();
                    break;
                case "moiReexecuteAll":
                    label = GetReexecuteAllName();
                    break;
                case "moiRepromptAll":
                    label = GetRepromptAllName();
                    break;
                case "moiClearReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_CLEAR_REPORT"));
                    break;
                case "moiClearReportData":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_CLEARDATA_REPORT"));
                    break;
                case "moiDeleteReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_DELETE_REPORT"));
                    break;
                case "moiSmartTagReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SMARTTAG_REPORT"));
                    break;
                case "moiSmartTagAliasReport":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_SMARTTAG_ALIAS_REPORT"));
                    break;
                case "moiReportProperties":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_REPORT_PROPERTIES"));
                    break;
                case "moiEdit":
                    label = AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_SHORTCUT_EDIT_REPORT"));
                    break;
                case "moiOffice":
                    label = AdjustRibbonLabel(Utils.ProductName);
                    break;
                case "moiReports":
                    label = AdjustRibbonLabel(Utils.ReportsButtonName);
                    break;
                case "moiOptions":
                    label = AdjustRibbonLabel(Utils.OptionsButtonName);
                    break;
                default:
                    Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.GetContextMenuLabel", string.Format("Unknown control ID '{0}'", control.Id));
                    // Unknown IDs get an empty label and a log entry.
                    label = string.Empty;
                    break;
            }

            // An empty label is returned for IDs without a case.
            return label;
        }

        //
        // Handle the visibility of the context menu
        //
        internal bool GetContextMenuVisible(IRibbonControl control)
        {
            // Below version 14.0, every context-menu control is hidden.
            if (Utils.OfficeAppVersion < 14.0)
                return false;

            // The edit item and its separator appear only when a WebURL is configured. A null or
            // empty value hides both.
            if (control.Id == "moiEdit" || control.Id == "moiMenuSep6")
            {
                return (Kernel.ConfigOptions.WebURL != null && Kernel.ConfigOptions.WebURL.Length > 0);
            }
            else
                if (control.Id == "moiPictureMenu" || control.Id == "moiChartMenu")
                {
                    // The menu root is shown only when a report exists at the current location.
                    // The check uses the concrete assistant type, so Access or any other assistant
                    // returns false.
                    try
                    {
                        if (_theAppAssistant is AssistExcel)
                            return ((AssistExcel) _theAppAssistant).FindReportAtCurrentLocation() != null;
                        else
                            if (_theAppAssistant is AssistWord)
                                return ((AssistWord) _theAppAssistant).FindReportAtCurrentLocation() != null;
                            else
                                if (_theAppAssistant is AssistPowerPoint)
                                    return ((AssistPowerPoint) _theAppAssistant).FindReportAtCurrentLocation() != null;
                                else
                                    return false;
                    }
                    catch
                    {
                        // Any exception while locating the report hides the menu instead of
                        // propagating into Office.
                        return false;
                    }
                }
                else
                {
                    Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.GetContextMenuVisible", string.Format("Unknown control ID '{0}'", control.Id));
                    return false;
                }
        }

        //
        // Retrieve the context menu
        //
        public string GetContextMenu(IRibbonControl control)
        {
            // Below version 14.0, no dynamic menu XML is returned.
            if (Utils.OfficeAppVersion < 14.0)
                return string.Empty;

            // The chart and picture menus both receive the same ContextMenu_2010.xml content,
            // loaded through the same custom-file-then-embedded lookup as the ribbon XML.
            if (control.Id == "moiChartMenu" || control.Id == "moiPictureMenu")
                return GetRibbonXML("ContextMenu_2010.xml");
            else
            {
                Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.GetContextMenu", string.Format("Unknown control ID '{0}'", control.Id));
                return string.Empty;
            }
        }

        //
        // Handle clicks on the context menu buttons
        //
        internal void ContextMenuClick(IRibbonControl control)
        {
            bool cancel;

            // Clicks are ignored entirely when no assistant has been injected.
            if (_theAppAssistant != null)
            {
                cancel = false;

                // A chain of ID comparisons. Report-scoped items call the *_Report_Click handlers,
                // while the "All" items and moiOffice, moiReports and moiOptions reuse the same
                // handlers as the ribbon buttons. An unmatched ID is logged.
                if (control.Id == "moiRefreshReport")
                    _theAppAssistant.Refresh_Report_Click(null, ref cancel);
                else
                    if (control.Id == "moiReexecuteReport")
                        _theAppAssistant.Reexecute_Report_Click(null, ref cancel);
                    else
                        if (control.Id == "moiRepromptReport")
                            _theAppAssistant.Reprompt_Report_Click(null, ref cancel);
                        else
                            if (control.Id == "moiRefreshAll")
                                _theAppAssistant.Refresh_Click(null, ref cancel);
                            else
                                if (control.Id == "moiReexecuteAll")
                                    _theAppAssistant.ReExecute_Click(null, ref cancel);
                                else
                                    if (control.Id == "moiRepromptAll")
                                        _theAppAssistant.RePrompt_Click(null, ref cancel);
                                    else
                                        if (control.Id == "moiClearReport")
                                            _theAppAssistant.Clear_Report_Click(null, ref cancel);
                                        else
                                            if (control.Id == "moiClearReportData")
                                                _theAppAssistant.ClearData_Report_Click(null, ref cancel);
                                            else
                                                if (control.Id == "moiDeleteReport")
                                                    _theAppAssistant.Delete_Report_Click(null, ref cancel);
                                                else
                                                    if (control.Id == "moiSmartTagReport")
                                                        _theAppAssistant.SmartTag_Report_Click(null, ref cancel);
                                                    else
                                                        if (control.Id == "moiSmartTagAliasReport")
                                                            _theAppAssistant.SmartTag_Alias_Report_Click(null, ref cancel);
                                                        else
                                                            if (control.Id == "moiReportProperties")
                                                                _theAppAssistant.Report_Properties_Click(null, ref cancel);
                                                            else
                                                                if (control.Id == "moiEdit")
                                                                    _theAppAssistant.Report_Edit_Click(null, ref cancel);
                                                                else
                                                                    if (control.Id == "moiOffice")
                                                                        _theAppAssistant.Browse_Click(null, ref cancel);
                                                                    else
                                                                        if (control.Id == "moiReports")
                                                                            _theAppAssistant.Reports_Click(null, ref cancel);
                                                                        else
                                                                            if (control.Id == "moiOptions")
                                                                                _theAppAssistant.Options_Click(null, ref cancel);
                                                                            else
                                                                                Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.ContextMenuClick", string.Format("Unknown control ID '{0}'", control.Id));
            }
        }

        //
        // Helper methods
        //

        //
        // Retrieve the Ribbon customization XML from external file or embedded XML file
        //
        private string GetRibbonXML(string customUI)
        {
            // Declared outside both attempts so that each finally block can close whichever reader
            // was opened.
            StreamReader reader = null;

            // A custom file found by Utils.GetCustomFilePath takes precedence over the XML
            // embedded in the assembly.
            string resPath = Utils.GetCustomFilePath(customUI);

            if (resPath.Length > 0)
            {
                Logger.WriteLogEntry("Office", "Information", "MozartAddIn.RibbonHelper.GetRibbonXML", string.Format("Loading custom Ribbon XML '{0}'", resPath));

                try
                {
                    // If reading the custom file fails, the error is logged and execution falls
                    // through to the embedded resource instead of returning.
                    reader = new StreamReader(resPath);
                    return reader.ReadToEnd();
                }
                catch (Exception e)
                {
                    Logger.WriteLogEntry("Office", "Error", "MozartAddIn.RibbonHelper.GetRibbonXML", string.Format("Error loading custom Ribbon XML '{0}': {1}", resPath, e.Message));
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            // Builds the namespace-qualified resource name. For example, "RibbonUI_2010.xml"
            // becomes "MozartAddIn.CustomUI.RibbonUI_2010.xml".
            customUI = string.Format("MozartAddIn.CustomUI.{0}", customUI);

            try
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // GetManifestResourceStream returns null for a missing resource. The StreamReader
                // constructor then throws ArgumentNullException, which the catch turns into an
                // empty string.
                Stream s = executingAssembly.GetManifestResourceStream(customUI);
                reader = new StreamReader(s);
                return reader.ReadToEnd();
            }
            catch (Exception e)
            {
                // The whole exception, not just its message, is written to the log.
                Logger.WriteLogEntry("Office", "Error", "MozartAddIn.RibbonHelper.GetRibbonXML", string.Format("Error retrieving built-in Ribbon XML '{0}': {1}", customUI, e));
                // An empty result is the same value GetCustomUI returns for unsupported versions.
                return string.Empty;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

        }

        //
        // Retrieve localized name for Refresh All. Note that this is dependent on the application
        // type that the Add-in is running under
        //
        private string GetRefreshAllName()
        {
            // Type tests run in the order Excel, PowerPoint, Word, Access, and the first match
            // wins. A null or other assistant gets the generic key. Refresh names come from Utils
            // properties rather than string keys.
            if (_theAppAssistant is AssistExcel)
                return AdjustRibbonLabel(Utils.RefreshExcelMenuItemName);

            if (_theAppAssistant is AssistPowerPoint)
                return AdjustRibbonLabel(Utils.RefreshPowerPointMenuItemName);

            if (_theAppAssistant is AssistWord)
                return AdjustRibbonLabel(Utils.RefreshWordMenuItemName);

            if (_theAppAssistant is AssistAccess)
                return AdjustRibbonLabel(Utils.RefreshAccessMenuItemName);

            return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REFRESH_GENERIC"));
        }

        //
        // Retrieve localized name for Re-execute All. Note that this is dependent on the application
        // type that the Add-in is running under
        //
        private string GetReexecuteAllName()
        {
            // Same dispatch order as GetRefreshAllName, but every variant is a string key, ending
            // in the generic re-execute key.
            if (_theAppAssistant is AssistExcel)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_EXCEL"));

            if (_theAppAssistant is AssistPowerPoint)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_POWERPOINT"));

            if (_theAppAssistant is AssistWord)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_WORD"));

            if (_theAppAssistant is AssistAccess)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_ACCESS"));

            return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_GENERIC"));
        }

        //
        // Retrieve localized name for Reprompt All. Note that this is dependent on the application
        // type that the Add-in is running under
        //
        private string GetRepromptAllName()
        {
            // Same dispatch order, with reprompt keys per application and a generic fallback.
            if (_theAppAssistant is AssistExcel)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_EXCEL"));

            if (_theAppAssistant is AssistPowerPoint)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_POWERPOINT"));

            if (_theAppAssistant is AssistWord)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_WORD"));

            if (_theAppAssistant is AssistAccess)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_ACCESS"));

            return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_GENERIC"));
        }

        //
        // Retrieve localized supertip for Refresh All. Note that this is dependent on the application
        // type that the Add-in is running under
        //
        private string GetRefreshAllSupertip()
        {
            // Supertip counterpart of GetRefreshAllName, with one key per application type plus a
            // generic key.
            if (_theAppAssistant is AssistExcel)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REFRESH_EXCEL_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistPowerPoint)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REFRESH_POWERPOINT_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistWord)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REFRESH_WORD_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistAccess)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REFRESH_ACCESS_MENU_SUPERTIP"));

            return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REFRESH_GENERIC_MENU_SUPERTIP"));
        }

        //
        // Retrieve localized supertip for Re-execute All. Note that this is dependent on the application
        // type that the Add-in is running under
        //
        private string GetReexecuteAllSupertip()
        {
            // Supertip counterpart of GetReexecuteAllName, with the same type order and a generic
            // fallback.
            if (_theAppAssistant is AssistExcel)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REEXECUTE_EXCEL_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistPowerPoint)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REEXECUTE_POWERPOINT_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistWord)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REEXECUTE_WORD_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistAccess)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REEXECUTE_ACCESS_MENU_SUPERTIP"));

            return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REEXECUTE_GENERIC_MENU_SUPERTIP"));
        }

        //
        // Retrieve localized supertip for Reprompt All. Note that this is dependent on the application
        // type that the Add-in is running under
        //
        private string GetRepromptAllSupertip()
        {
            // Supertip counterpart of GetRepromptAllName, with the same type order and a generic
            // fallback.
            if (_theAppAssistant is AssistExcel)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPROMPT_EXCEL_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistPowerPoint)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPROMPT_POWERPOINT_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistWord)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPROMPT_WORD_MENU_SUPERTIP"));

            if (_theAppAssistant is AssistAccess)
                return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPROMPT_ACCESS_MENU_SUPERTIP"));

            return AdjustRibbonLabel(Utils.GetEVRELOROfficeString("MOZ_RIBBON_REPROMPT_GENERIC_MENU_SUPERTIP"));
        }

        //
        // Retireve persisted report count
        //
        private string GetReportCount()
        {
            // Reads the list filled by OnShow, which must have run before this label is requested.
            int      reportCount   = _reportingElements.Count;
            // No reports gives an empty label, which also avoids choosing between the singular and
            // plural text.
            if (reportCount == 0)
                return string.Empty;

            // Exactly one report uses the singular key without arguments. Any larger count uses
            // the plural key with the count as argument, so 3 reports pass 3.
            if (_theAppAssistant is AssistExcel)
            {
                if (reportCount == 1)
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_REPORT_COUNT_EXCEL_SINGULAR");
                else
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_REPORT_COUNT_EXCEL_PLURAL", reportCount);
            }
            else
            if (_theAppAssistant is AssistPowerPoint)
            {
                if (reportCount == 1)
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_REPORT_COUNT_POWERPOINT_SINGULAR");
                else
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_REPORT_COUNT_POWERPOINT_PLURAL", reportCount);
            }
            else
            if (_theAppAssistant is AssistWord)
            {
                if (reportCount == 1)
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_REPORT_COUNT_WORD_SINGULAR");
                else
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_REPORT_COUNT_WORD_PLURAL", reportCount);
            }

            // Access and any other assistant type get no count text, even when reports exist.
            return string.Empty;
        }

        //
        // Retireve last update time from persisted reports
        //
        private string GetLastUpdateTime()
        {
            // MinValue marks that no valid time has been found yet, and it is tested again after
            // the loop.
            DateTime lastUpdateTime    = DateTime.MinValue;
            DateTime elementUpdateTime = DateTime.MinValue;

            // Scans every element and keeps the latest parsed time. Elements whose time string
            // fails to parse are skipped silently by the empty catch.
            for (int i = 0; i < _reportingElements.Count; i++)
            {
                try
                {
                    // DateTime.Parse uses the current culture, so the stored string must match
                    // that culture's date format to be counted.
                    elementUpdateTime = DateTime.Parse(_reportingElements.Item(i).LastUpdateTime);
                    if (elementUpdateTime > lastUpdateTime)
                        lastUpdateTime = elementUpdateTime;
                }
                catch
                {
                }
            }

            // Nothing parsable, including an empty list, yields an empty label.
            if (lastUpdateTime == DateTime.MinValue)
                return string.Empty;

            // Same-calendar-day branch. The age is measured by subtracting the two times of day.
            if (lastUpdateTime.Date == DateTime.Now.Date)
            {
                // Example: now 14:30:40 and the last update at 14:00:00 give 30.67 minutes, which
                // round to 31.
                TimeSpan updateTimeDiff = (DateTime.Now.TimeOfDay - lastUpdateTime.TimeOfDay);
                // Rounding feeds the "one minute" and "less than an hour" choices and the
                // displayed number, while the first test uses the unrounded value.
                double   updateTimeDiffMinutes = Math.Round(updateTimeDiff.TotalMinutes);
                // Example thresholds: 0.6 minutes gives "less than a minute", 1.4 rounds to 1 for
                // "one minute", 31 gives "less than an hour" with "31", and 59.6 rounds to 60, so
                // today's clock time is shown.
                if (updateTimeDiff.TotalMinutes < 1.0)
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_LAST_UPDATE_LESS_THAN_MINUTE");
                else
                if (updateTimeDiffMinutes == 1.0)
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_LAST_UPDATE_ONE_MINUTE");
                else
                if (updateTimeDiffMinutes < 60.0)
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_LAST_UPDATE_LESS_THAN_HOUR", updateTimeDiffMinutes.ToString());
                else
                    return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_LAST_UPDATE_TODAY", lastUpdateTime.ToShortTimeString());
            }    
            else
            if ((DateTime.Now.Date - lastUpdateTime.Date).TotalDays == 1.0)
                return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_LAST_UPDATE_YESTERDAY", lastUpdateTime.ToShortTimeString());
            else
                return Utils.GetEVRELOROfficeString("MOZ_BACKSTAGE_LAST_UPDATE", lastUpdateTime.ToShortDateString(), lastUpdateTime.ToShortTimeString());
        }

        //
        // Remove Ribbon keyboard shortcuts from labels
        //
        private string AdjustRibbonLabel(string label)
        {
            // Removes every ampersand, so "&Refresh" becomes "Refresh"; a literal ampersand meant
            // for display is removed too. A null label would throw here.
            return label.Replace("&", string.Empty);
        }
    }
}
