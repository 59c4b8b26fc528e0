/*
 * Connects the shared ApplicationAssistant workflow to a running Word instance.
 * SetOfficeApplication has to run first: it stores the Word application, installs the Word
 * persistence manager, UI interface and DisplayWord helper, and subscribes to document-open and
 * right-click events. Displaying and refreshing a report branch on PresentAs. Non-Flash modes go
 * through Word retrieval classes. Flash modes are drawn by RenderFlashToWord and recorded as one
 * page holding one block, whose placement names the results shape. Finding the report under the
 * cursor compares the selected shape's name with that stored shape name in every persisted block.
 * Menus, shortcut popups, toolbar position and alert level are set up when Word is attached and
 * saved or removed again in Cleanup.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

using ADODB;

using MineVio;
using BelraBex;
using OfficeAdapters.AdapterDisplay;

using Application = Microsoft.Office.Interop.Word.Application;
using Selection = Microsoft.Office.Interop.Word.Selection;
using Document = Microsoft.Office.Interop.Word.Document;

namespace OfficeAdapters
{
    /// <summary>
    /// Represents a Word instance.
    /// </summary>
    internal partial class AssistWord : ApplicationAssistant
    {
        #region fields

        /// <summary>
        /// Typed copy of the object that SetOfficeApplication also stores in the base _application
        /// field. Nearly every member reads Word through this field, so they assume
        /// SetOfficeApplication has already set it.
        /// </summary>
        private Application _theWordApp;
        /// <summary>
        /// Toolbar name passed to the most recent MakeToolbar call; within this class it is only
        /// stored.
        /// </summary>
        private string _toolbarName;

        /// <summary>
        /// Filled by TurnOffAlerts before it silences Word, and written back by ResetAlerts. If
        /// ResetAlerts runs first, Word gets this field's default enum value.
        /// </summary>
        private WdAlertLevel _displayAlerts;      // used for alert display on/off

        /// <summary>
        /// Cleared by the constructor. DisplayReport applies its no-data reset only while this flag
        /// is false.
        /// </summary>
        bool _refreshMode;

        // Original document information
        private Selection _ogSelection = null;
        /// <summary>
        /// Character offsets captured by SetLocation. ResetLocation rebuilds a range from these
        /// numbers instead of reusing _ogSelection, because Word's Selection object follows the
        /// cursor and would no longer hold the original span.
        /// </summary>
        private int _startOGSelection = 0;
        private int _endOGSelection = 0;

        #endregion

        #region fields for menus

        /// <summary>
        /// Popups returned by MakeShortcutMenus for the picture and OLE-object shortcut bars.
        /// </summary>
        protected CommandBarPopup _pictureEVRELORPopup = null;
        protected CommandBarPopup _oleObjectEVRELORPopup = null;

        // Menu information and menu items
        protected CommandBar _oleObjectPopup = null;
        /// <summary>
        /// Filled lazily by GetOfficePopupMenus from the command bars whose Id is 157 and 235. The
        /// two control fields hold the entry named Utils.MenubarName, which EnableShortcutMenus
        /// shows or hides.
        /// </summary>
        protected CommandBar _picturePopup = null;
        protected CommandBarControl _oleObjectPopupControl = null;
        protected CommandBarControl _picturePopupControl = null;
        /// <summary>
        /// Buttons filled in by MakeShortcutMenu. EnableSubMenus compares each button's position
        /// with EnumMenuItemType values, so the order of the buttons has to follow that enum.
        /// </summary>
        private ArrayList _picturePopupMenus = new ArrayList();
        private ArrayList _oleObjectPopupMenus = new ArrayList();
        /// <summary>
        /// Guards GetOfficePopupMenus so the lookup runs only once. The flag is set before the
        /// lookup starts, so a lookup that fails part way is not tried again.
        /// </summary>
        protected bool _popupMenusLoaded = false;
        #endregion

        #region Constructor/initializer

        /// <summary>
        /// AssistWord constructor
        /// </summary>
        internal AssistWord()
        {
            // Only the refresh flag is set here; the Word handles, helpers and events arrive later
            // through SetOfficeApplication.
            _refreshMode = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property to get the flash height of Word
        /// </summary>
        internal override int FlashHeight
        {
            // Word's Flash height comes straight from configuration, not from the document or page
            // size.
            get { return Kernel.ConfigOptions.WordFlashHeight; }
        }

        /// <summary>
        /// Property to get the flash width of Word
        /// </summary>
        internal override int FlashWidth
        {
            get { return Kernel.ConfigOptions.WordFlashWidth; }
        }

        /// <summary>
        /// Property to get the filename at the active Word application
        /// </summary>
        internal override string FileName
        {
            get
            {
                // With no Word application attached the property returns an empty string.
                // Otherwise it returns the active document's full path, including the file name.
                if ((_theWordApp != null) && (_theWordApp.ActiveDocument != null))
                {
                    return _theWordApp.ActiveDocument.FullName;
                }
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// This method Retrieves the designated report, and displays it in the EVRELOR toolbar.
        /// </summary>
        /// <param name="theReportInstance">maintains report information</param>
        /// <param name="theStartPosition">starting position of report</param>
        /// <returns>true if succeeds, false if fails</returns>
        public override bool RetrieveReportDisplay(ReportInstance theReportInstance, OfficeAdapters.AdapterDisplay.PresentationInformation theStartPosition, DisplaySettings displaySettings, ref ReportLocation reportLoc)
        {
            // Returns true only when the chosen display path finished. reportLoc is passed by ref,
            // so the caller sees the location that was produced, or null after a failed non-Flash
            // retrieval.
            bool retVal = false;
            Object Missing;

            try
            {
                Missing = Type.Missing;

                // Every presentation mode other than the four Flash variants goes through
                // RetrievalReport_Word. That class builds the ReportLocation itself, so whatever
                // the caller passed in reportLoc is replaced by its output.
                if ((displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH)
                    && (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
                    && (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH)
                    && (displaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT))
                {
                    // Start the retrieve and display
                    //
                    RetrievalReport_Word newRetRep = new RetrievalReport_Word();
                    newRetRep.Initialize(_displayHelper);
                    newRetRep.InputReportInstance = theReportInstance;
                    newRetRep.InputStartPosition = theStartPosition;
                    newRetRep.InputDisplaySettings = displaySettings;
                    if (newRetRep.Retrieve() == false)
                    {
                        reportLoc = null;
                        retVal = false;
                    }
                    else
                    {
                        reportLoc = newRetRep.OutputReportLocation;
                        retVal = true;
                    }
                }
                else
                {
                    // The Flash path reuses a location the caller already has and creates one only
                    // when none was passed. Instance, settings and time are filled in before
                    // rendering because RenderFlashToWord receives the location as its
                    // ReportingElement.
                    if (reportLoc == null)
                    {
                        reportLoc = new ReportLocation();
                    }
                    reportLoc.ReportInstance = theReportInstance;
                    reportLoc.DisplaySettings = displaySettings;
                    // The update time is stored as a string in the current culture's date format.
                    reportLoc.LastUpdateTime = DateTime.Now.ToString();

                    RenderFlashToWord rff = new RenderFlashToWord();
                    rff.PresentInfo = theStartPosition;
                    rff.ReportingElement = reportLoc;
                    // After a failed render, reportLoc still holds the values set above even
                    // though false is returned.
                    if (rff.Render() == false)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.AssistWord.RetrieveReportDisplay",
                            theReportInstance.Guid, "Failed to prepare Flash display for Word");

                        retVal = false;
                        return retVal;
                    }
                    
                    retVal = true;
                    BlockLocation loc = new BlockLocation();
                    loc.ReportElement = reportLoc;
                    loc.Page = null;
                    loc.Block = null;

                    // format of Page/Block is unknown at this time
                    OfficeAdapters.Page newPage = new OfficeAdapters.Page();
                    // One page with a single block, numbered 1 and keyed by the report Guid,
                    // records where the Flash object was placed. FindReportAtCurrentLocation
                    // searches these blocks, and DisplayRefreshed reads the first block of the
                    // first page to draw again at the same spot.
                    OfficeAdapters.Block flashBlock = new OfficeAdapters.Block(1, theReportInstance.Guid);
                    flashBlock.DisplayPlacement = theStartPosition;
                    newPage.DisplayedBlocks.Add(flashBlock);
                    reportLoc.DisplayedPages.Add(newPage, false);

                    // Ensure cursor is at the end of the CallaVia results
                    ((Application)_application).Selection.EscapeKey();
                    if ((Utils.OfficeAppVersion <= 9.0) && (Utils.OfficeAppVersion >= 12.0))
                    {
                        MoveCursorToNextPosition((PresentationWord)theStartPosition);
                    }
                    else
                    {
                        // Start out on a new page
                        object oCount = 1;
                        // Moves down one line from where EscapeKey left the selection, inserts a
                        // page break and an empty paragraph, then moves down three lines. Output
                        // placed after this starts on a fresh page below the Flash object.
                        object oPageUnits = WdUnits.wdLine;
                        ((Application)_application).Selection.Move(ref oPageUnits, ref oCount);
                        object oPageBreak = WdBreakType.wdPageBreak;
                        ((Application)_application).Selection.InsertBreak(ref oPageBreak);
                        ((Application)_application).Selection.TypeParagraph();
                        object oLineCount = WdUnits.wdLine;
                        object iLines = 3;
                        object oMove = WdMovementType.wdMove;
                        ((Application)_application).Selection.MoveDown(ref oLineCount, ref iLines, ref oMove);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged against the report Guid and turned into false; reportLoc
                // keeps whatever had been assigned before the exception.
                Logger.WriteLogEntry("Display", "Error",
                    "OfficeAdapters.AssistWord.RetrieveReportDisplay",
                    theReportInstance.Guid, exc.Message);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// This method is called to trigger cleanup at the time of Application creation or deletion.
        /// </summary>
        public override void Cleanup()
        {
            // The base cleanup runs first; then the DisplayWord helper's process is ended.
            base.Cleanup();
            DisplayWord dp = null;
            if (_displayHelper != null)
            {
                // The cast depends on SetOfficeApplication having installed a DisplayWord as the
                // display helper.
                dp = (DisplayWord)_displayHelper;
                dp.KillProcess();
            }

            // save the evrelor toolbar for Word
            if (_toolbar != null)
            {
                try
                {
                    // The toolbar's row, left edge and visibility are written to configuration, so
                    // MakeToolbar can put it back in the same place next time. A failure here is
                    // logged and the menus are still removed.
                    ConfigOptions.WordToolbarRowIndex = _toolbar.RowIndex;
                    ConfigOptions.WordToolbarLeft = _toolbar.Left;
                    ConfigOptions.ShowOfficeToolbar = _toolbar.Visible;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error",
                        "OfficeAdapters.AssistWord.Cleanup",
                        exc.Message);
                }
            }

            // remove the menubar for this Word instance
            DeleteMenubar();
        }

        /// <summary>
        /// This method turns off any MS Office alerts for while the application is executing.
        /// </summary>
        public override void TurnOffAlerts()
        {
            try
            {
                // The current level is saved before alerts are turned off. Calls have to be paired
                // with ResetAlerts: a second TurnOffAlerts in a row would save wdAlertsNone as the
                // level to restore.
                _displayAlerts = _theWordApp.DisplayAlerts;
                _theWordApp.DisplayAlerts = WdAlertLevel.wdAlertsNone;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.TurnOffAlerts",
                    exc.Message);
            }
        }

        /// <summary>
        /// This method resets any MS Office alerts to their previous value.
        /// </summary>
        public override void ResetAlerts()
        {
            try
            {
                // Puts back whatever TurnOffAlerts saved; errors are logged and not rethrown.
                _theWordApp.DisplayAlerts = _displayAlerts;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.ResetAlerts",
                    exc.Message);
            }
        }

        /// <summary>
        /// Save the current document if it is unsaved.
        /// </summary>
        public override void Save()
        {
            try
            {
                // A document whose Saved flag is already true is left alone; any error from Word
                // is logged and not rethrown.
                if ((_theWordApp.ActiveDocument != null) && !_theWordApp.ActiveDocument.Saved)
                {
                    _theWordApp.ActiveDocument.Save();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.Save",
                    exc.Message);
            }
        }

        /// <summary>
        /// Asks whether the active document may be closed before the package utility runs. Yes
        /// closes the document with its changes saved and returns its path. No keeps it open and
        /// still returns true. Cancel returns false. An exception is logged and the method returns
        /// true.
        /// </summary>
        public override bool DisplayPackageUtilityWarningMessage(out string filename)
        {
            object sMissing = System.Reflection.Missing.Value;
            bool proceed = true;
            filename = string.Empty;

            try
            {
                if (_theWordApp.ActiveDocument != null)
                {
                    DialogResult result = Utils.DisplayEVRELOROfficeQuestion(null,
                        Utils.GetEVRELOROfficeString("MOZ_CLOSE_DOCUMENT_FOR_PACKAGE_UTILITY"),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, DialogResult.Yes,
                        Kernel.ConfigOptions.MessageCloseDocumentForPackageUtility);
                    if (result == DialogResult.Yes)
                    {
                        // The path is returned only when the file name has an extension; a name
                        // without one leaves filename empty.
                        if (System.IO.Path.GetExtension(FileName).Length > 0)
                        {
                            filename = FileName;
                        }

                        // Passed as true so Word saves pending changes while it closes the
                        // document; the other two Close arguments use the missing value.
                        object saveChanges = true;
                        _Document theActiveDoc = _theWordApp.ActiveDocument;
                        theActiveDoc.Close(ref saveChanges, ref sMissing, ref sMissing);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        proceed = false;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.DisplayPackageUtilityWarningMessage",
                    exc.Message);
            }

            return proceed;
        }

        /// <summary>
        /// This method is called to if the CallaVia Report processing will change the Word user experience.
        /// </summary>
        /// <param name="toDo">true will turn on parameter and false will turn it off.</param>
        public override void UpdateScreen(bool toDo)
        {
            // Screen updating is switched only when the Word grid paste type is not bitmap and a
            // Word application is attached. Otherwise the call has no effect, and callers that
            // pair false with true leave the screen as it was.
            if ((Kernel.ConfigOptions.WordGridPasteType != EnumPasteType.PASTE_BITMAP) &&
                (_theWordApp != null))
            {
                _theWordApp.ScreenUpdating = toDo;
            }
        }

        /// <summary>
        /// Deletes a set of locations at once.
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="showProgress"></param>
        /// <returns></returns>
        public override bool DeleteLocations(ReportingElements locations, bool showProgress)
        {
            // The wait dialog is built with a range from 1 to the element count even when
            // showProgress is false; it is only displayed and hidden when showProgress is set.
            WaitDialog wd = new WaitDialog(string.Empty, 1, locations.Count);
            bool retVal = false;

            try
            {
                if (showProgress)
                {
                    wd.Display();
                }

                // Screen updates are turned off for the whole loop. The finally block turns them
                // back on even when an element throws.
                UpdateScreen(false);
                ReportingElement currentElement;
                // take off the end of the list
                for (int x = locations.Count - 1; x >= 0; x--)
                {
                    // Elements are handled from the last one to the first. With three elements, x
                    // runs 2, 1, 0 and the progress bar reports 3, 2, 1.
                    currentElement = locations.Item(x);
                    // Passing true here always clears with the add-in's own formats applied;
                    // ClearLocations instead uses each element's own setting.
                    if (!currentElement.ClearDisplay(_displayHelper, true))
                    {
                        // A failure on the last element, which is the first one handled, is not
                        // asked about. After that, every failed clear asks whether to continue,
                        // and No leaves the loop with the remaining elements untouched.
                        if (x < (locations.Count - 1))
                        {
                            if (Utils.DisplayEVRELOROfficeQuestion(wd,
                                Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_DELETING", currentElement.Name),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                DialogResult.Yes,
                                Kernel.ConfigOptions.MessageContinueDelete) == DialogResult.No)
                            {
                                break;
                            }
                        }
                    }
                    // The element is removed from the reporting manager whenever the loop gets
                    // this far, including after a failed clear that the user chose to continue
                    // past.
                    _reportingManager.Delete(currentElement);

                    if (showProgress)
                    {
                        wd.UpdateProgress(x + 1);
                    }
                }

                // True means the loop ended without an exception; it is also returned when the
                // user stopped part way.
                retVal = true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Persistence", "Error", "OfficeAdapters.AssistWord.DeleteLocations", exc.Message);
                retVal = false;
            }
            finally
            {
                if (showProgress)
                {
                    wd.Conceal();
                }
                UpdateScreen(true);
            }

            return retVal;
        }

        /// <summary>
        /// Works like DeleteLocations, from the end of the list and with the same prompt on
        /// failure. Here each element is cleared and then persisted again instead of deleted, so it
        /// stays among the document's stored reports.
        /// </summary>
        public override bool ClearLocations(ReportingElements locations, bool showProgress)
        {
            WaitDialog wd = new WaitDialog(string.Empty, 1, locations.Count);
            bool retVal = false;
            ReportingElement currentElement;
            bool wasApplyEVRELORFormats = false;

            try
            {
                if (showProgress)
                {
                    wd.Display();
                }

                UpdateScreen(false);
                // take off the end of the list
                for (int x = locations.Count - 1; x >= 0; x--)
                {
                    currentElement = locations.Item(x);
                    // Each element is cleared using its own ApplyEVRELORFormats setting, not the
                    // fixed true that deletion uses.
                    wasApplyEVRELORFormats = currentElement.DisplaySettings.ApplyEVRELORFormats;
                    if (!currentElement.ClearDisplay(_displayHelper, wasApplyEVRELORFormats))
                    {
                        if (x < (locations.Count - 1))
                        {
                            if (Utils.DisplayEVRELOROfficeQuestion(wd,
                                Utils.GetEVRELOROfficeString("MOZ_QUESTION_CONTINUE_DELETING", currentElement.Name),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                DialogResult.Yes,
                                Kernel.ConfigOptions.MessageContinueDelete) == DialogResult.No)
                            {
                                break;
                            }
                        }
                    }
                    // Persisted after clearing, so the element is stored again rather than removed
                    // from the reporting manager.
                    Persist(currentElement);

                    if (showProgress)
                    {
                        wd.UpdateProgress(x + 1);
                    }
                }

                retVal = true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Persistence", "Error",
                    "OfficeAdapters.AssistWord.ClearLocations", exc.Message);
                retVal = false;
            }
            finally
            {
                if (showProgress)
                {
                    wd.Conceal();
                }
                UpdateScreen(true);
            }
            return retVal;
        }

        // delete a custom built CommandBar from the Worksheet menu
        private bool DeleteMenubar()
        {
            // Finds the add-in's menu by its tag. The count runs down because deleting a control
            // shifts the indexes of the controls after it; going backwards keeps every index not
            // yet visited valid.
            Object sMissing = System.Reflection.Missing.Value;
            bool retVal = false;
            try
            {
                CommandBar mBar = _theWordApp.CommandBars.ActiveMenuBar;
                for (int menuCount = mBar.Controls.Count; menuCount >= 1; menuCount--)
                {
                    // The tag is the one MakeMenubar assigns, so only menu entries created by this
                    // adapter are removed.
                    if (mBar.Controls[menuCount].Tag == "MozartAddIn.MozartAddIn.WordMenubar")
                    {
                        mBar.Controls[menuCount].Delete(sMissing);
                        retVal = true;
                    }
                }

                // retVal stays true only when a menu control was deleted and DeleteShortCuts also
                // deleted something. Only then is the Normal template saved.
                retVal &= DeleteShortCuts();

                // If we succeeded in deleting the menubar, save the normal template
                //
                if (retVal == true)
                {
                    _theWordApp.NormalTemplate.Save();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.DeleteMenubar", exc.Message);
            }
            return retVal;
        }

        private bool DeleteShortCuts()
        {
            System.Object sMissing = System.Reflection.Missing.Value;
            bool retVal = false;
            try
            {
                CommandBar oleobject = null;
                CommandBar picture = null;
                CommandBarControl deleter = null;

                // Command bar collections start at index 1. If more than one bar has the same Id,
                // the last one found is used.
                for (int count = 1; count <= _theWordApp.CommandBars.Count; count++)
                {
                    if (_theWordApp.CommandBars[count].Id == 235)
                    {
                        oleobject = _theWordApp.CommandBars[count];
                    }
                    if (_theWordApp.CommandBars[count].Id == 157)
                    {
                        picture = _theWordApp.CommandBars[count];
                    }
                }

                if (oleobject != null)
                {
                    for (int c = 1; c <= oleobject.Controls.Count; c++)
                    {
                        deleter = oleobject.Controls[c];
                        // Only controls whose tag starts with the add-in's popup prefix are
                        // deleted; Word's own entries on the bar stay.
                        if (deleter.Tag.StartsWith("MozartAddIn.MozartAddIn.EVRELORPopup."))
                        {
                            deleter.Delete(sMissing);
                            retVal = true;
                        }
                    }
                }
                if (picture != null)
                {
                    for (int c = 1; c <= picture.Controls.Count; c++)
                    {
                        deleter = picture.Controls[c];
                        if (deleter.Tag.StartsWith("MozartAddIn.MozartAddIn.EVRELORPopup."))
                        {
                            deleter.Delete(sMissing);
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.DeleteShortcuts", exc.Message);
            }
            // True when at least one control was deleted from either bar. An exception is logged,
            // and whatever had been set so far is returned.
            return retVal;
        }

        /// <summary>
        /// Keeps the Word application, creates the display helper, UI interface and persistence
        /// manager for it, and joins the document-open and right-click events.
        /// </summary>
        public override bool SetOfficeApplication(object application)
        {
            try
            {
                // Both the base _application field and the typed _theWordApp are set here; other
                // members read one or the other.
                _application = application;
                _theWordApp = (Microsoft.Office.Interop.Word.Application)application;

                // The shared reporting manager gets Word's persistence manager, so every later
                // Persist and RetrieveListOfPersistedReports call uses Word storage.
                _reportingManager.PersistMgr = new PersistWord();
                _officeUIInterface = new WordUIInterface();
                _displayHelper = new DisplayWord();
                // Gives the display helper a link back to this assistant.
                _displayHelper.AppAssistant = this;

                // Handlers are attached through the events interface. DocumentOpen drives restore
                // or refresh when a document opens, and WindowBeforeRightClick shows or hides the
                // shortcut menus. Each call to this method attaches them again.
                ApplicationEvents4_Event wordEvents = _theWordApp;
                wordEvents.DocumentOpen += new ApplicationEvents4_DocumentOpenEventHandler(DocumentOpen);
                wordEvents.WindowBeforeRightClick += new ApplicationEvents4_WindowBeforeRightClickEventHandler(BeforeRightClick);
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistWord.SetOfficeApplication", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the add-in toolbar through Word's command bars where it was last left.
        /// </summary>
        public override bool MakeToolbar(string toolbarName)
        {
            // The base overload builds the toolbar from the row and left position that Cleanup
            // saved to configuration.
            _toolbarName = toolbarName;
            return MakeToolbar(_theWordApp.CommandBars, toolbarName, ConfigOptions.WordToolbarRowIndex, ConfigOptions.WordToolbarLeft);
        }

        /// <summary>
        /// Adds the add-in menu to Word's menu bar, with the tag DeleteMenubar looks for.
        /// </summary>
        public override bool MakeMenubar(string menubarName)
        {
            return MakeMenubar(_theWordApp.CommandBars.ActiveMenuBar, menubarName, "MozartAddIn.MozartAddIn.WordMenubar");
        }

        /// <summary>
        /// This method is called to update the Callavia menu within the application.
        /// </summary>
        public override bool UpdateMenubar()
        {
            try
            {
                // The menu item fields are filled when the menubar is built. If one is missing,
                // the exception is logged and the captions after it are left unchanged.
                _browseMenuItem.Caption = Utils.CallaViaMenuItemName;
                _refreshMenuItem.Caption = Utils.RefreshWordMenuItemName;
                _reportsMenuItem.Caption = Utils.ReportsMenuItemName;
                _optionsMenuItem.Caption = Utils.OptionsMenuItemName;
                _helpMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_HELP", Utils.ProductName);
                _helpAboutMenuItem.Caption = Utils.GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_ABOUT", Utils.ProductName);
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.UpdateMenubar", exc.Message);
            }

            // Returns true even when a caption could not be set.
            return true;
        }

        /// <summary>
        /// This method is called to make the shortcut menus for CallaVia results.
        /// </summary>
        /// <param name="menubarName"> The menubar name </param>
        public override bool MakeShortcutMenus(string menubarName)
        {
            bool retVal = true;
            object Missing = System.Reflection.Missing.Value;
            CommandBar oleParent = null;
            CommandBar pictureParent = null;

            try
            {
                // The first bar with each name is kept. If a name is not found, null is passed on
                // to MakeShortcutMenu for that bar.
                for (int count = 1; count <= _theWordApp.CommandBars.Count; count++)
                {
                    if ((_theWordApp.CommandBars[count].Name == "Floating Picture") && (pictureParent == null))
                    {
                        pictureParent = _theWordApp.CommandBars[count];
                    }
                    if ((_theWordApp.CommandBars[count].Name == "OLE Object") && (oleParent == null))
                    {
                        oleParent = _theWordApp.CommandBars[count];
                    }
                }

                // Each call fills its own button list, and EnableSubMenus later walks these lists
                // by position.
                _pictureEVRELORPopup = MakeShortcutMenu(pictureParent, menubarName, _picturePopupMenus);
                _oleObjectEVRELORPopup = MakeShortcutMenu(oleParent, menubarName, _oleObjectPopupMenus);
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.MakeShortcutMenus", exc.Message);

                retVal = false;
            }

            return retVal;
        }

        // get handles from word that will allow the injection of custom menu items
        private void GetOfficePopupMenus()
        {
            // The lookup runs only on the first call; later calls use whatever the first call
            // found, even if it found nothing.
            if (!_popupMenusLoaded)
            {
                _popupMenusLoaded = true;

                try
                {
                    for (int count = 1; count <= _theWordApp.CommandBars.Count; count++)
                    {
                        if (_theWordApp.CommandBars[count].Id == 235)
                        {
                            _oleObjectPopup = _theWordApp.CommandBars[count];
                            // The control is looked up by its name. If it is missing, the
                            // exception ends the scan, so fields not reached stay null and
                            // EnableShortcutMenus skips them.
                            _oleObjectPopupControl = _oleObjectPopup.Controls[Utils.MenubarName];
                        }
                        if (_theWordApp.CommandBars[count].Id == 157)
                        {
                            _picturePopup = _theWordApp.CommandBars[count];
                            _picturePopupControl = _picturePopup.Controls[Utils.MenubarName];
                        }
                    }
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Office", "Error",
                        "OfficeAdapters.AssistWordPoint.GetOfficePopupMenus",
                        "Error getting command bars: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// This method is called to hide or unhide the shortcut menus that Callavia adds to the application.
        /// </summary>
        /// <param name="enable">true if they are to be enabled and false if they should not be enabled.</param>
        internal override void EnableShortcutMenus(bool enable)
        {
            try
            {
                // The popup lookup happens on first use, so the shortcut bars are resolved only
                // when a right-click first needs them.
                GetOfficePopupMenus();
                if (_oleObjectPopupControl != null)
                {
                    _oleObjectPopupControl.Visible = enable;
                    // When enabling, the parent entry and each button are made visible. When
                    // disabling, only the parent entry is hidden and the buttons keep their last
                    // visibility.
                    if (enable)
                    {
                        EnableSubMenus(_oleObjectPopupMenus, enable);
                    }
                }
                if (_picturePopupControl != null)
                {
                    _picturePopupControl.Visible = enable;
                    if (enable)
                    {
                        EnableSubMenus(_picturePopupMenus, enable);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistWord.EnableShortcutMenus", exc.Message);
            }
        }

        /// <summary>
        /// A button's position in the list is compared with EnumMenuItemType values to recognise
        /// the web-report refresh item.
        /// </summary>
        protected void EnableSubMenus(ArrayList submenus, bool enable)
        {
            try
            {
                CommandBarButton tempCBB;
                for (int count = 0; count < submenus.Count; count++)
                {
                    tempCBB = (CommandBarButton)submenus[count];
                    if (count == (int)EnumMenuItemType.MENU_REFRESH_WEBREPORT)
                    {
                        // WebURL is known - enable the menu item
                        if ((Kernel.ConfigOptions.WebURL != null) && (Kernel.ConfigOptions.WebURL.Length > 0))
                        {
                            // The web refresh item appears only when WebURL is set and not empty.
                            // With WebURL empty it stays hidden even when enable is true; every
                            // other button simply follows enable.
                            tempCBB.Visible = enable;
                        }
                        else
                        {
                            tempCBB.Visible = false;
                        }
                    }
                    else
                    {
                        tempCBB.Visible = enable;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.EnableSubMenus", exc.Message);
            }
        }

        /// <summary>
        /// This method is called when the Properties menu item is clicked.
        /// This method is to diplay the Report Properties dialog box.
        /// </summary>
        public override void Report_Properties_Click(CommandBarButton barButton, ref bool someBool)
        {
            try
            {
                ReportingElement rElem = null;

                // Nothing happens unless the selected shape belongs to a persisted block.
                BlockLocation foundBlockLoc = FindBlockAtCurrentLocation();

                if (foundBlockLoc != null)
                {
                    rElem = foundBlockLoc.ReportElement;

                    // One-element arrays because the properties dialog takes parallel lists of
                    // selected objects and query strings.
                    WordReportProperties[] selected = new WordReportProperties[1];
                    string[] queryStrings = new string[1];
                    WordReportProperties sheetRepProp = new WordReportProperties();
                    // The cast depends on the block's placement being a PresentationWord, which is
                    // the type both DeterminePresentation overloads create.
                    PresentationWord presWord = (PresentationWord)foundBlockLoc.Block.DisplayPlacement;

                    sheetRepProp.PopulateReportProperties(foundBlockLoc);
                    selected[0] = sheetRepProp;
                    queryStrings[0] = foundBlockLoc.ReportElement.QueryString;

                    PropertiesDialog rp = new PropertiesDialog();
                    rp.DefineSelectedObjects(selected);
                    rp.DefineQueryString(queryStrings);

                    // Changes apply only when the dialog returns OK; any other result leaves the
                    // report untouched.
                    if (rp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The state is marked as changed before any warning is shown, so it stays
                        // that way even if the user later declines the clear.
                        rElem.State = EnumReportElementState.PROPERTIES_CHANGED;

                        sheetRepProp = selected[0];
                        bool alreadyProcessed = false;
                        bool proceed = true;
                        // When the new properties require the current results to be cleared, the
                        // user is warned first. Declining sets proceed to false, and nothing below
                        // is saved.
                        if (sheetRepProp.DetermineReportClearRequired(foundBlockLoc))
                        {
                            if (!alreadyProcessed)
                            {
                                // only display this message once (because it is based on a
                                // per report result basis)
                                alreadyProcessed = true;
                                proceed = sheetRepProp.DisplayClearReportWarning();
                            }
                            if (proceed)
                            {
                                // Clearing uses ClearLocations with a single element and no
                                // progress, which also persists the cleared element.
                                ReportingElements elem = new ReportingElements();
                                elem.Add(rElem, false);
                                ClearLocations(elem, false);
                            }
                        }
                        if (proceed)
                        {
                            if (alreadyProcessed)
                            {
                                // alreadyProcessed can only be true here when a clear was required
                                // and accepted; in that case the Excel sheet name held by the
                                // placement is emptied before the properties are saved.
                                presWord.PresentationExcel.DisplaySheetName = string.Empty;
                            }
                            // Properties are saved onto the element and its placement, then the
                            // dialog's details, and only then is the element persisted.
                            sheetRepProp.SaveReportProperties(rElem, presWord);
                            rp.SaveReportDetails();
                            Persist(rElem);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.Report_Properties_Click", exc.Message);
            }
        }

        /// <summary>
        /// Word always gets a new, empty PresentationWord. The report and the previous location are
        /// not consulted, and false comes back only if building it throws.
        /// </summary>
        public override bool DeterminePresentation(ReportInstance currentReport, ReportingElement previousLocation,
            out OfficeAdapters.AdapterDisplay.PresentationInformation thePI)
        {
            bool retVal = false;
            thePI = null;
            try
            {
                thePI = new PresentationWord();
                retVal = true;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Same as the report overload: document instances also get a fresh PresentationWord,
        /// whatever was shown before.
        /// </summary>
        public override bool DeterminePresentation(RSDocumentInstance currentReport, ReportingElement previousLocation,
            out OfficeAdapters.AdapterDisplay.PresentationInformation thePI)
        {
            bool retVal = false;
            thePI = null;
            try
            {
                thePI = new PresentationWord();
                retVal = true;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// This method is called to cause the application to navigate to a specific results' starting location.
        /// </summary>
        /// <param name="blockLocation">The spot that the application should navigate to.</param>
        /// <returns>true if it succeeds and false if it does not.</returns>
        public override bool NavigateTo(BlockLocation blockLocation)
        {
            Document theDoc = _theWordApp.ActiveDocument;
            PresentationWord pWord = (PresentationWord)blockLocation.PresentationInformation;
            object oType = WdGoToItem.wdGoToLine;
            object oDirection = WdGoToDirection.wdGoToFirst;
            object oValue = 1;
            Range newRange;
            object npe = Type.Missing;

            DisplayWord dw = (DisplayWord)_displayHelper;
            // The results shape is looked up by the name stored in the placement. If it is
            // missing, an error is shown but the method still returns true.
            Microsoft.Office.Interop.Word.Shape s = dw.FindShape(pWord.ResultsShapeName);
            if (s == null)
            {
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_DISPLAY_COULDNOTNAVIGATE"));
            }
            else
            {
                // Selecting the shape moves Word's selection to it. The selection's start offset
                // is then passed as the count to a line GoTo, and the returned range is selected
                // in place of the shape.
                s.Select(ref npe);

                // retrieve the starting position for future reference
                oValue = _theWordApp.Selection.Range.Start;
                newRange = theDoc.GoTo(ref oType, ref oDirection, ref oValue, ref npe);
                newRange.Select();
            }
            return true;
        }

        /// <summary>
        /// Reload persisted reports if needed, upon document open.
        /// </summary>
        /// <param name="document"></param>
        private void DocumentOpen(Document document)
        {
            bool refreshed = false;
            try
            {
                // The document's folder is stored for the base class before the persisted reports
                // are read.
                _applicationPath = document.Path;

                ReportingElements foundElements = null;
                // find the persisted collection
                //
                RetrieveListOfPersistedReports(out foundElements);

                // Documents without persisted reports stop here; the finally block still marks the
                // document as saved.
                if (foundElements.Count < 1)
                {
                    return;
                }

                // Despite its name, refreshed set to true means no refresh will run. The stored
                // Flash objects are then set up again below instead. That happens when
                // refresh-on-open is off, when Initialize fails, or when the user declines.
                if ((Kernel.ConfigOptions.RefreshOnOpen) && (Initialize()))
                {
                    if (Kernel.ConfigOptions.RefreshOnOpenPrompt)
                    {
                        // The prompt text depends on the count: one report gets the singular
                        // message, several get the message that includes the count.
                        if (foundElements.Count == 1)
                        {
                            if (Utils.DisplayEVRELOROfficeQuestion(
                                Utils.GetEVRELOROfficeString("MOZ_QUESTION_REFRESH_DOCUMENT_WORD_SINGULAR", document.Name),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                // Any answer other than Yes skips the refresh.
                                refreshed = true;
                            }
                        }
                        else
                        {
                            if (Utils.DisplayEVRELOROfficeQuestion(
                                Utils.GetEVRELOROfficeString("MOZ_QUESTION_REFRESH_DOCUMENT_WORD", document.Name, foundElements.Count),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                refreshed = true;
                            }
                        }
                    }
                    if (!refreshed)
                    {
                        // The refresh runs asynchronously with progress and prompts, and uses the
                        // configured setting for whether the selection may move. In this branch
                        // the Flash setup below is skipped.
                        RefreshLocations(foundElements,
                            true, // progress
                            true, // prompts
                            ConfigOptions.ChangeOfficeLocationOnRefresh,
                            true, // run async
                            false, // no cache
                            false); // rePrompt
                    }
                }
                else
                {
                    refreshed = true;
                }

                if (refreshed == true)
                {
                    // Before the Flash objects are touched, VerifyFlashFilesExist receives the
                    // whole list of found elements.
                    VerifyFlashFilesExist(foundElements);

                    for (int count = 0; count < foundElements.Count; count++)
                    {
                        FlashInformation info = null;
                        ReportingElement element = foundElements.Item(count);
                        // RSLocation elements carry an RSDocumentInstance and all others a
                        // ReportInstance, so the cast is chosen by element type to reach the
                        // stored FlashInformation.
                        if (foundElements.Item(count) is RSLocation)
                        {
                            info = ((RSDocumentInstance)element.ObjectInstance).FlashInformation;
                        }
                        else
                        {
                            info = ((ReportInstance)element.ObjectInstance).FlashInformation;
                        }

                        // find the object and set the properties
                        ShockwaveFlashObjects.ShockwaveFlash aMovie = FindFlashObject(element, document);
                        if (aMovie != null)
                        {
                            // Parameters are applied only when the Flash object for the element is
                            // found in this document; missing ones are skipped quietly.
                            SetFlashParameters(aMovie, info, element.ObjectInstance);
                        }
                    }

                    // turn off design mode for this application
                    try
                    {
                        // Forms design is toggled only while the Control Toolbox bar is visible. A
                        // failure here is logged and does not stop the open.
                        CommandBar myBar = _theWordApp.CommandBars["Control Toolbox"];
                        if ((myBar != null) && (myBar.Visible == true))
                        {
                            document.ToggleFormsDesign();
                        }
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error",
                            "OfficeAdapters.AssistWord.DocumentOpen",
                            exc.Message);
                    }
                }
            }
            finally
            {
                try
                {
                    // Runs even after an early return or an exception. It marks the document
                    // unchanged, so setting up the reports on open does not leave it flagged as
                    // modified.
                    document.Saved = true;
                }
                catch (Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "OfficeAdapters.AssistWord.DocumentOpen", exc.Message);
                }
            }
        }

        private void BeforeRightClick(Selection selection, ref bool cancel)
        {
            // The right-click itself is never cancelled; only the visibility of the add-in's menu
            // entries changes.
            cancel = false;
            try
            {
                // The entries are shown only when the selected shape is a results shape of a
                // persisted report.
                if (FindReportAtCurrentLocation() != null)
                {
                    EnableShortcutMenus(true);
                }
                else
                {
                    EnableShortcutMenus(false);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AssistWord.BeforeRightClick", exc.Message);
            }
        }

        /// <summary>
        /// This method finds the report information at current cell / position.
        /// </summary>
        /// <returns>report located at the current selection of the active document.</returns>
        public override ReportingElement FindReportAtCurrentLocation()
        {
            object sMissing = System.Reflection.Missing.Value;
            string currentShapeName = null;
            ReportingElements relems = null;
            ReportingElement foundReport = null;
            OfficeAdapters.Page aPage;
            OfficeAdapters.Block aBlock;
            bool found = false;

            int countA = 0;
            int countB = 0;
            int countC = 0;

            try
            {
                // The selection's shape name is read only when the document has shapes. If reading
                // it throws, the error is logged and the name stays null, so the search is skipped
                // and null is returned.
                if (_theWordApp.ActiveDocument.Shapes.Count > 0)
                {
                    currentShapeName = _theWordApp.Selection.ShapeRange.Name;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.FindReportAtCurrentLocation",
                    exc.Message);
            }

            try
            {
                if (currentShapeName != null)
                {
                    // for each report...
                    RetrieveListOfPersistedReports(out relems);
                    if (relems != null)
                    {
                        // All three loops test found in their conditions, so the search stops at
                        // the first matching block and foundReport still refers to the report that
                        // owns it.
                        for (countA = 0; (countA < relems.Count) && (!found); countA++)
                        {
                            foundReport = relems.Item(countA);
                            Pages searchPages = foundReport.DisplayedPages;

                            // for each page...
                            for (countB = 0; (countB < searchPages.Count) && (!found); countB++)
                            {
                                aPage = searchPages.Item(countB);

                                // for each block...
                                for (countC = 0; (countC < aPage.DisplayedBlocks.Count) && (!found); countC++)
                                {
                                    aBlock = aPage.DisplayedBlocks.Item(countC);
                                    PresentationWord aPresPW = (PresentationWord)aBlock.DisplayPlacement;

                                    // An empty shape name never matches, even if a placement also
                                    // has an empty name.
                                    if ((currentShapeName != null) && (currentShapeName.Length > 0) && (aPresPW.ResultsShapeName == currentShapeName))
                                    {
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.FindReportAtCurrentLocation", exc.Message);
            }

            // Without a match, foundReport holds the last report examined, so found, not
            // foundReport, decides what is returned.
            if (found)
            {
                return foundReport;
            }

            return null;
        }

        /// <summary>
        /// Performs the same shape-name search as FindReportAtCurrentLocation but returns the
        /// block's position inside its report, or null.
        /// </summary>
        public override BlockLocation FindBlockAtCurrentLocation()
        {
            object sMissing = System.Reflection.Missing.Value;
            string currentShapeName = null;
            ReportingElements relems = null;
            ReportingElement foundReport = null;
            BlockLocation foundLoc = null;
            OfficeAdapters.Page aPage;
            OfficeAdapters.Block aBlock;
            bool found = false;

            int countA = 0;
            int countB = 0;
            int countC = 0;

            try
            {
                if (_theWordApp.ActiveDocument.Shapes.Count > 0)
                {
                    currentShapeName = _theWordApp.Selection.ShapeRange.Name;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.FindBlockAtCurrentLocation",
                    exc.Message);
            }

            try
            {
                if (currentShapeName != null)
                {
                    // for each report...
                    RetrieveListOfPersistedReports(out relems);
                    if (relems != null)
                    {
                        for (countA = 0; (countA < relems.Count) && (!found); countA++)
                        {
                            foundReport = relems.Item(countA);
                            Pages searchPages = foundReport.DisplayedPages;

                            // for each page...
                            for (countB = 0; (countB < searchPages.Count) && (!found); countB++)
                            {
                                aPage = searchPages.Item(countB);

                                // for each block...
                                for (countC = 0; (countC < aPage.DisplayedBlocks.Count) && (!found); countC++)
                                {
                                    aBlock = aPage.DisplayedBlocks.Item(countC);
                                    PresentationWord aPresPW = (PresentationWord)aBlock.DisplayPlacement;

                                    if ((currentShapeName != null) && (currentShapeName.Length > 0) && (aPresPW.ResultsShapeName == currentShapeName))
                                    {
                                        found = true;
                                        // The indexes are taken inside the loop body, before the
                                        // loops step forward, so they are the match's position. A
                                        // match in the first block of the second page gives page 1
                                        // and block 0.
                                        foundLoc = new BlockLocation(foundReport, countB, countC);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Office", "Error",
                    "OfficeAdapters.AssistWord.FindBlockAtCurrentLocation", exc.Message);
            }

            return foundLoc;
        }

        /// <summary>
        /// This method records the original Word selection.
        /// </summary>
        internal override void SetLocation()
        {
            // When output may move the active selection, nothing is recorded, and ResetLocation
            // leaves the cursor where the output placed it.
            if (_changeActiveSelection)
            {
                _ogSelection = null;
            }
            else
            {
                // The offsets are copied at once because the Selection object follows later cursor
                // movement.
                _ogSelection = _theWordApp.Selection;
                _startOGSelection = _ogSelection.Start;
                _endOGSelection = _ogSelection.End;
            }
        }

        internal static void Spacing(Application wordApp, int count, WdUnits units, int lines, bool refresh)
        {
            object defaultValue = System.Reflection.Missing.Value;
            object theCount = count;
            object theUnits = units;
            // On a refresh the cursor is not moved down, but paragraphs are still typed.
            if (!refresh)
            {
                wordApp.Selection.Move(ref theUnits, ref theCount);
            }

            // Modified the line number indentation by half since the Report Thumbnail and Tooltip expects the line number
            // for the bounding rectangle instead of the image
            for (int j = 0; j < lines / 2; j++)
            {
                // lines / 2 is integer division: 7 lines give 3 paragraphs, and 1 line gives none.
                wordApp.Selection.TypeParagraph();
            }
        }

        /// <summary>
        /// This method resets the cursor to the original position when the application was activated.
        /// </summary>
        internal override void ResetLocation()
        {
            try
            {
                // Acts only when SetLocation recorded a selection. The range is rebuilt on
                // whichever document is active now, using the saved start and end offsets.
                if (_ogSelection != null)
                {
                    object startCell = _startOGSelection;
                    object endCell = _endOGSelection;
                    Range tRange;

                    tRange = _theWordApp.ActiveDocument.Range(ref startCell, ref endCell);
                    tRange.Select();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.ResetLocation", exc.Message);
            }
        }

        // switches the active window to print layout before refreshing,
        // since Word may inject paragraph markers when refreshing as a result of the
        // complicated nature of Toolbars and manner in which Callavia products
        // produce output
        public override bool RefreshLocations(ReportingElements elements,
            bool showProgress, bool displayPrompts, bool changeActiveSelection,
            bool runAsync, bool noCache, bool rePrompt)
        {
            // Every refresh switches the active window to print layout before the base refresh
            // runs, and the view is not switched back afterwards.
            Microsoft.Office.Interop.Word.View theView = _theWordApp.ActiveWindow.View;
            theView.Type = WdViewType.wdPrintView;

            return base.RefreshLocations(elements, showProgress, displayPrompts,
                    changeActiveSelection, runAsync, noCache, rePrompt);
        }

        public override ReportLocation DisplayReport(ReportInstance theReportInstance,
            OfficeAdapters.AdapterDisplay.PresentationInformation thePI,
            DisplaySettings displaySettings, bool changeActiveSelection, bool refreshing)
        {
            // The base class does the display work. Afterwards, if a location came back and
            // refresh mode is off, a no-data result is reset through the Word display helper.
            ReportLocation returnedLoc = base.DisplayReport(theReportInstance, thePI, displaySettings, changeActiveSelection, refreshing);
            object Missing = System.Reflection.Missing.Value;

            if ((returnedLoc != null) && (!_refreshMode))
            {
                DisplayWord dp = null;
                // See if the report represents no data available
                dp = (DisplayWord)_displayHelper;

                if (dp.NoData)
                {
                    dp.ResetForNoData();
                }
            }

            return returnedLoc;
        }

        /// <summary>
        /// Returns true only when the chosen path finished; on a failed retrieval rsLoc is set to
        /// null for the caller.
        /// </summary>
        internal override bool RetrieveReportDisplay(RSDocumentInstance theDocInstance, OfficeAdapters.AdapterDisplay.PresentationInformation theStartPosition, DisplaySettings displaySettings, ref BelraBex.RSLocation rsLoc)
        {
            bool retVal = false;
            try
            {
                // Results flagged as either document format go through RetrievalRS_PowerWord, with
                // a Word page-placement decision maker choosing where pages go. Every other result
                // is rendered as a Flash object.
                if (WebServicesHelper.ResultContainsRSDocumentHT(theDocInstance.ResultFlags) ||
                    WebServicesHelper.ResultContainsRSDocumentOOXML(theDocInstance.ResultFlags))
                {
                    // Start the retrieve and display
                    //
                    RetrievalRS_PowerWord newRetRep = new RetrievalRS_PowerWord();
                    newRetRep.Initialize(_displayHelper);
                    newRetRep.InputDocumentInstance = theDocInstance;
                    newRetRep.InputStartPosition = theStartPosition;
                    newRetRep.InputDisplaySettings = displaySettings;
                    newRetRep.DecisionMaker = new OfficeAdapters.LogicClasses.DecisionPagePlacement_Word();
                    if (newRetRep.Retrieve() == false)
                    {
                        rsLoc = null;
                        retVal = false;
                    }
                    else
                    {
                        rsLoc = newRetRep.OutputRSLocation;
                        retVal = true;
                    }
                }
                else
                {
                    // As in the report overload, an existing location is reused. This path also
                    // stores the start position on rsLoc before rendering.
                    if (rsLoc == null)
                    {
                        rsLoc = new BelraBex.RSLocation();
                    }
                    rsLoc.RSInstance = theDocInstance;
                    rsLoc.DisplaySettings = displaySettings;
                    rsLoc.PresentationInfo = theStartPosition;
                    PresentationWord aPresPW = (PresentationWord)theStartPosition;
                    rsLoc.LastUpdateTime = System.DateTime.Now.ToString();

                    if (WebServicesHelper.ResultContainsRSDocumentHT(theDocInstance.ResultFlags) ||
                        WebServicesHelper.ResultContainsRSDocumentOOXML(theDocInstance.ResultFlags))
                    {
                        // Start the retrieve and display
                        //
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.ApplicationWord.RetrieveReportDisplay",
                            theDocInstance.Guid, "Cannot display Report Services document Excel in Word");

                        retVal = false;
                        return retVal;
                    }

                    // Renders the Flash object at the start position, using the location filled in
                    // above.
                    RenderFlashToWord rfp = new RenderFlashToWord();
                    rfp.PresentInfo = theStartPosition;
                    rfp.ReportingElement = rsLoc;
                    if (rfp.Render() == false)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.AssistWord.RetrieveReportDisplay",
                            theDocInstance.Guid, "Failed to prepare Flash display for Word");

                        retVal = false;
                        return retVal;
                    }

                    BlockLocation loc = new BlockLocation();
                    loc.ReportElement = rsLoc;
                    loc.Page = null;
                    loc.Block = null;

                    // format of Page/Block is unknown at this time
                    Page newPage = new Page();
                    // A single page holding one block with the document Guid records the Flash
                    // placement, which DisplayRefreshed later reads back as the first block.
                    Block flashBlock = new OfficeAdapters.Block(1, theDocInstance.Guid);
                    flashBlock.DisplayPlacement = theStartPosition;
                    newPage.DisplayedBlocks.Add(flashBlock);
                    rsLoc.DisplayedPages.Add(newPage, false);

                    // Ensure cursor is at the end of the CallaVia results
                    ((Application)_application).Selection.EscapeKey();
                    if ((Utils.OfficeAppVersion <= 9.0) && (Utils.OfficeAppVersion >= 12.0))
                    {
                        MoveCursorToNextPosition((PresentationWord)theStartPosition);
                    }
                    else
                    {
                        // Start out on a new page
                        object oCount = 1;
                        // The same sequence as in the report overload: one line down, a page
                        // break, an empty paragraph, then three lines down. Following output
                        // therefore starts on a new page.
                        object oPageUnits = WdUnits.wdLine;
                        ((Application)_application).Selection.Move(ref oPageUnits, ref oCount);
                        object oPageBreak = WdBreakType.wdPageBreak;
                        ((Application)_application).Selection.InsertBreak(ref oPageBreak);
                        ((Application)_application).Selection.TypeParagraph();
                        object oLineCount = WdUnits.wdLine;
                        object iLines = 3;
                        object oMove = WdMovementType.wdMove;
                        ((Application)_application).Selection.MoveDown(ref oLineCount, ref iLines, ref oMove);
                    }

                    retVal = true;
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged under the Execution category, with the document Guid, and
                // return false.
                Logger.WriteLogEntry("Execution", "Error",
                    "OfficeAdapters.AssistWord.RetrieveReportDisplay", theDocInstance.Guid, exc.Message);
                retVal = false;
            }
            return retVal;
        }

        internal override bool DisplayRefreshed(RSLocation rsLocation)
        {
            bool retVal = true;

            try
            {
                // The update time is stamped before the refresh is tried, so a failed refresh also
                // gets a new time.
                rsLocation.LastUpdateTime = System.DateTime.Now.ToString();

                if (WebServicesHelper.ResultContainsRSDocumentHT(rsLocation.RSInstance.ResultFlags) ||
                    WebServicesHelper.ResultContainsRSDocumentOOXML(rsLocation.RSInstance.ResultFlags))
                {
                    // The old display is cleared with the add-in formats applied before the
                    // refresh retrieval rebuilds it.
                    rsLocation.ClearDisplay(_displayHelper, true);
                    RetrievalRefreshRS_PowerWord newRR = null;
                    newRR = new RetrievalRefreshRS_PowerWord();
                    newRR.Initialize(_displayHelper);
                    newRR.InputRSLocation = rsLocation;
                    newRR.DecisionMaker = new OfficeAdapters.LogicClasses.DecisionPagePlacement_Word();
                    if (newRR.Retrieve() == false)
                    {
                        retVal = false;
                    }
                    else
                    {
                        retVal = true;
                    }
                }
                else
                {
                    // When the presentation mode has changed since the display was first drawn,
                    // the original mode is put back briefly. The existing display is then deleted
                    // under the mode it was drawn with, and the current mode is restored.
                    if (rsLocation.RSInstance.PresentAs != rsLocation.RSInstance.OriginalPresentAs)
                    {
                        EnumPresentAs presAs = rsLocation.RSInstance.PresentAs;

                        rsLocation.DisplaySettings.PresentAs = rsLocation.RSInstance.OriginalPresentAs;
                        rsLocation.Delete(true);
                        rsLocation.DisplaySettings.PresentAs = presAs;
                    }

                    RenderFlashToWord rff = new RenderFlashToWord();
                    // The Flash object is drawn again at the placement of the first block of the
                    // first page, the one RetrieveReportDisplay recorded. That placement is also
                    // written back to the location.
                    rff.PresentInfo = rsLocation.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                    rsLocation.PresentationInfo = rff.PresentInfo;
                    rff.ReportingElement = rsLocation;
                    rff.Refresh = true;
                    if (rff.Render() == false)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.AssistWord.DisplayedRefreshed",
                            rsLocation.ObjectInstance.Guid, "Failed to prepare Flash display for Word");

                        retVal = false;
                        return retVal;
                    }
                }

                // The details flag is reset whether or not the retrieval succeeded. Only a
                // successful one is persisted, and a failed one is returned as false.
                rsLocation.DisplaySettings.ReportDetailsChanged = false;
                if (retVal)
                {
                    Persist(rsLocation);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Execution", "Error",
                    "OfficeAdapters.AssistWord.DisplayRefreshed", rsLocation.ObjectInstance.Guid, exc.Message);
                retVal = false;
            }
            return retVal;
        }

        internal void MoveCursorToNextPosition(PresentationWord presentWord)
        {
            // The results shape's height in points is converted to Word lines below.
            float height = presentWord.ResultsShape.Height;

            // Convert.ToInt32 rounds a float to the nearest whole number, with halves going to the
            // even one. A shape 10.5 lines tall gives 10, and Spacing then types 5 paragraphs.
            float lines = (_application as Application).PointsToLines(presentWord.ResultsShape.Height);
            int si = System.Convert.ToInt32(lines);
            // Moves the cursor down one line and types the paragraphs computed from the shape
            // height.
            Spacing(_application as Application, 1, Microsoft.Office.Interop.Word.WdUnits.wdLine, si, false);

            // Finally the cursor moves to the very end of the document, wherever the spacing left
            // it.
            object oMove = WdMovementType.wdMove;
            object oUnits = WdUnits.wdStory;
            ((Application)_application).Selection.EndKey(ref oUnits, ref oMove);
        }

        internal void UpdateReportPersistence(ReportingElement theElement)
        {
            // update the settings under persistence
            try
            {
                // Wrapper that logs a failed Persist instead of throwing; Persist's result is
                // ignored.
                Persist(theElement);
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error",
                    "OfficeAdapters.AssistWord.UpdateReportPersistence", exc.Message);
            }
        }

        // this method handles displayed a refreshed report
        internal override bool DisplayRefreshed(ReportLocation reportLoc)
        {
            bool retVal = false;

            // need to avoid the reportLocation object alert message here
            _changeActiveSelection = false;
            try
            {
                // A display the user has cancelled counts as success and is left untouched.
                if (reportLoc.ReportInstance.HasDisplayBeenCanceled())
                {
                    return true; // statement of cancellation
                }
                // The display helper is reset before each refreshed display.
                _displayHelper.Initialize();

                // update for incorrect state after processor finished earlier
                reportLoc.State = EnumReportElementState.REFRESHING_DISPLAY;

                // Start the retrieve and display
                //
                if ((reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH) &&
                    (reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT) &&
                    (reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH) &&
                    (reportLoc.DisplaySettings.PresentAs != EnumPresentAs.PRESENTAS_FLASH_IMPLICIT))
                {
                    // The non-Flash path determines the presentation type again for this location
                    // and sets RefreshDisplay on DisplayHelper before the refresh retrieval runs.
                    RetrievalRefreshReport_Word newRR = new RetrievalRefreshReport_Word();
                    newRR.Initialize(_displayHelper);
                    newRR.InputReportLocation = reportLoc;

                    DeterminePresentAsType(reportLoc, reportLoc.DisplaySettings, reportLoc.ReportInstance, true);
                    DisplayHelper.RefreshDisplay = true;
                    retVal = newRR.Retrieve();
                }
                else
                {
                    // Here the location's current setting is compared with the instance's original
                    // mode. After the delete, the setting takes the instance's PresentAs value,
                    // which is not necessarily the value it had before.
                    if (reportLoc.DisplaySettings.PresentAs != reportLoc.ReportInstance.OriginalPresentAs)
                    {
                        EnumPresentAs presAs = reportLoc.ReportInstance.PresentAs;

                        reportLoc.DisplaySettings.PresentAs = reportLoc.ReportInstance.OriginalPresentAs;
                        reportLoc.Delete(true);
                        reportLoc.DisplaySettings.PresentAs = presAs;
                    }

                    RenderFlashToWord rff = new RenderFlashToWord();
                    rff.PresentInfo = reportLoc.DisplayedPages.GetFirstPage().DisplayedBlocks.GetFirstBlock().DisplayPlacement;
                    // The first block's placement becomes the location's start before the Flash
                    // object is drawn again there.
                    reportLoc.StartLocation = rff.PresentInfo;
                    rff.ReportingElement = reportLoc;
                    rff.Refresh = true;
                    retVal = rff.Render();
                    if (retVal == false)
                    {
                        Logger.WriteLogEntry("Display", "Error",
                            "OfficeAdapters.AssistWord.DisplayedRefreshed",
                            reportLoc.ObjectInstance.Guid, "Failed to prepare Flash display for Word");

                        retVal = false;
                        return retVal;
                    }
                }

                // The details flag is reset whatever the outcome. A failed Flash render has
                // already returned, so it never reaches this line.
                reportLoc.DisplaySettings.ReportDetailsChanged = false;
                if (retVal == true)
                {
                    // Only after a successful save are the outdated and no longer persisted
                    // objects removed from the document through DisplayWord.
                    if (Persist(reportLoc))
                    {
                        DisplayWord dw = (DisplayWord)_displayHelper;
                        dw.ClearOldPersistenceObjects(reportLoc);
                        dw.ClearNoLongerPersistedObjects(reportLoc);
                    }
                }
                else
                {
                    // Reached only when the non-Flash retrieval failed. The reporting element is
                    // then deleted, with false passed as the second argument.
                    DeleteReportingElement(reportLoc, false);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteLogEntry("Execution", "Error",
                    "OfficeAdapters.AssistWord.DisplayRefreshed",
                    reportLoc.ObjectInstance.Guid, exc.Message);
                // An exception is logged, and the instance's status is set to mark a display error
                // before false is returned.
                reportLoc.ObjectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                retVal = false;
            }
            return retVal;
        }
    } // end class AssistWord : ApplicationAssistant
}
