namespace MineVio {
    using System;
    using System.Windows.Forms;

    public partial class MozartDialog : Form {
        #region Private types /////////////////////////////////////////////////////////

        // A delegate used to show the web page
        internal delegate void DelegateShowWeb(bool showPage);

        #endregion
        #region Button event handlers /////////////////////////////////////////////////

        // Event handling methods

        // Run Report To->PDF
        void _popupSearchDetailRunToPDF_Click(object sender, EventArgs e) {
            // The false flag runs the report straight to PDF rather than to the History List.
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PDF, false);
        }

        void _popupHistoryDetailRunToPDF_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PDF, false);
        }

        void _popupFolderDetailRunToPDF_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PDF, false);
        }

        // The user is re-directed to the custom web link.
        void _helpMenuWebLink_Click(object sender, EventArgs e) {
            // The link comes from configuration and opens outside the dialog.
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.GetCustomWebLinkURL());
        }

        // Run Report To->Custom Flash
        void _reportsMenuRunToCustomFlash_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH, false);
        }

        void _popupFolderDetailRunToCustomFlash_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH, false);
        }

        void _popupSearchDetailRunToCustomFlash_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH, false);
        }

        void _popupHistoryDetailRunToCustomFlash_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH, false);
        }

        // New Report From Template
        void _fileMenuNewReportFromTemplate_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            // The template view is tied to the active project. The edit name is cleared first
            // because a new object has no name yet.
            ShowWeb(WebCreateReportFromTemplateURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_REPORT_TEMPLATES);
        }

        // New Document From Template
        void _fileMenuNewDocumentFromTemplate_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateDocumentFromTemplateURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_DOCUMENT_TEMPLATES);
        }

        // Intercept any web page navigation and cancel
        // if it was issued by our code to refresh the background
        void _detailsWeb_Navigating(object sender, WebBrowserNavigatingEventArgs e) {
            try {
                // Cast object
                WebBrowser webBrowser = (WebBrowser)sender;

                // Only pages the user can see are checked. Navigations made while the browser is
                // hidden, such as resetting DocumentText to empty, pass through untouched.
                if (_detailsWeb.Visible) {
                    // If the web page is navigating because of a refresh command it will
                    // be an HTML page containing this path: EvrelorWeb?evt=6010&btnCancelDesignChanges=1.
                    // Cancel this this navigation if we are nagivating with the intent to refresh.

                    if (webBrowser.StatusText.Contains("evt=6010") && webBrowser.StatusText.Contains("btnCancelDesignChanges=1")) {
                        // The pending navigation is dropped before any view change, so the browser
                        // never shows the refresh page that discarded the design changes.
                        CancelNavigation();
                        // Setting Cancel stops the navigation that fired this event.
                        // CancelNavigation has already blanked the page and gone back to the
                        // earlier view.
                        e.Cancel = true;
                        return;
                    }

                    // Certain web pages are encoded
                    // with different tags for Web Prompt and Filter panels.
                    for (int i = 0; i < webBrowser.Document.All.Count; i++) {
                        // Some elements have no inner HTML, and the null check keeps them from
                        // throwing inside the Contains calls.
                        if (webBrowser.Document.All[i].InnerHtml != null) {
                            // Each pair must be found in the same element: the two prompt markers
                            // together, or the two filter markers together. One marker without its
                            // partner does not cancel.
                            if (webBrowser.Document.All[i].InnerHtml.Contains("editPrompt.promptEditor.prompt.1024001") && webBrowser.Document.All[i].InnerHtml.Contains("editPrompt***.promptTabMgr***.3124")
                            || webBrowser.Document.All[i].InnerHtml.Contains("filter.ftframe.filtab.fltb.fexb.1024001") && webBrowser.Document.All[i].InnerHtml.Contains("filter***.ftframe***.filtab***.fltb***.fexb***.3124")) {
                                // This is the same cancel path as the refresh case, so prompt and
                                // filter panels leave the browser by returning to the earlier
                                // view.
                                CancelNavigation();
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception error) {
                // A failure here is only logged, so e.Cancel stays unset and the navigation goes
                // ahead.
                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.MozartDialog._detailsWeb_Navigating", error.Message);
            }
        }

        // Detect when the web page is complete
        void _detailsWeb_DocumentComplete(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // Every completed load, including the blank page set through DocumentText, goes
            // through the status check.
            CheckWebPageStatus();
         }

        // Method to navigate the browser to an empty page
        private void CancelNavigation() {
            // The order matters. The browser is hidden first so the Navigating check above skips
            // the blank-page load that DocumentText triggers. The Tag is then set to WEB_CANCELING
            // so CheckWebPageStatus does not run the save handling again while ShowPreviousView
            // runs.
            _detailsWeb.Hide();
            _detailsWeb.Stop();
            _detailsWeb.DocumentText = string.Empty;
            _detailsWeb.Tag = WEB_CANCELING;
            // Only web views have an earlier view to return to. In other views the browser is just
            // blanked.
            if (IsWebView(_currentDetailsView)) {
                ShowPreviousView();
            }

            // The Tag is cleared only after the view switch, so any event raised during the switch
            // still sees WEB_CANCELING.
            _detailsWeb.Tag = string.Empty;
        }

        // Called when the web page finishes loading
        private void CheckWebPageStatus() {
            // This scans the loaded page for marker elements. An error marker or a save marker
            // ends the scan and keeps the browser hidden. With no marker the browser is shown.
            try {
                HtmlDocument document = _detailsWeb.Document;

                bool documentLoadedSuccessfully = false;
                // The loop stops at the first marker handled, so only one error message or one
                // save refresh happens per load.
                for (int i = 0; i < document.All.Count && !documentLoadedSuccessfully; i++) {
                    // The error marker counts only when it has child elements. The message is read
                    // from the first child, so an empty marker element is ignored.
                    if (document.All[i].Id == WEB_ERROR && document.All[i].All.Count > 0) {
                        // Get the error message
                        string errorMessage = document.All[i].All[0].InnerText;

                        // Go back to previous view
                        if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES || _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_REPORT_TEMPLATES) {
                            // Template pickers cannot show their own failure, so the dialog
                            // returns to the earlier view before the message appears. Editor views
                            // stay where they are.
                            ShowPreviousView();
                        }

                        // Display the error message
                        if (errorMessage != null && errorMessage.Length > 0) {
                            // In editor views the error is only written to the log and no message
                            // box appears, since the editor page is left in place.
                            if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_EDITOR || _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_REPORT_EDITOR || _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_FILTER_EDITOR || _currentDetailsView == EnumDetailsView.DETAILS_VIEW_WEB_PROMPT_EDITOR) {
                                BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.MozartDialog.CheckWebPageStatus", errorMessage);
                            }
                            else {
                                // Outside the editors, a non-empty error message is shown to the
                                // user. An empty message shows nothing, but the page still counts
                                // as handled.
                                BelraBex.Utils.DisplayEVRELOROfficeError(this, errorMessage);
                            }
                        }

                        // This stops the scan and keeps the browser hidden for an error page.
                        documentLoadedSuccessfully = true;
                    }
                    else if ((document.All[i].Id == WEB_SAVE_SUCCESS) || (document.All[i].Id == WEB_SAVE_CONFIRMATION)) {
                        // For some reason document complete is triggered twice, so we ignore the second occurrence
                        if ((string)_detailsWeb.Tag != WEB_CANCELING) {
                            // This is the same hide, stop and blank order as CancelNavigation,
                            // with the Tag set first so events raised by these calls are ignored.
                            _detailsWeb.Tag = WEB_CANCELING;
                            _detailsWeb.Hide();
                            _detailsWeb.Stop();
                            _detailsWeb.DocumentText = string.Empty;
                            // After a save the earlier view is reloaded so the saved object shows
                            // up in its list.
                            RefreshPreviousView();
                            documentLoadedSuccessfully = true;
                            // The Tag is cleared only once the refresh is done, so later page
                            // loads are checked again.
                            _detailsWeb.Tag = string.Empty;
                        }
                    }
                }

                // No error and no save marker means a normal editor page, which is shown only now
                // that it has finished loading.
                if (!documentLoadedSuccessfully) {
                    _detailsWeb.Visible = true;
                }

                // The wait dialog and the cursor are restored together. Doing one without the
                // other would leave a busy cursor or a stale dialog.
                if (_waitWebLoadDialog.Visible) {
                    _waitWebLoadDialog.Hide();
                    this.Cursor = _originalCursor;
                }
            }
            catch (Exception error) {
                // Any DOM or view failure is shown to the user. The browser and the wait dialog
                // stay in whatever state they had reached.
                BelraBex.Utils.DisplayEVRELOROfficeError(this, error.Message);
            }
        }

        // Method to navigate the browser to an empty page
        public void ShowPreviousView() {
            // Stop the web browser from loading any pending pages
            if (_detailsWeb.Visible) {
                // The browser is blanked only if it is visible. If it is already hidden, as when
                // called from CancelNavigation, only the view switch and the cleanup run.
                _detailsWeb.Hide();
                _detailsWeb.Stop();

                _detailsWeb.DocumentText = string.Empty;
                _detailsWeb.Tag = WEB_CANCELING;
            }

            // Control returns to the view saved before the web view opened. The Tag still holds
            // WEB_CANCELING if the browser was visible, and it is cleared right after.
            ShowDetails(_originalDetailsView);
            _detailsWeb.Tag = string.Empty;

            // Hide the dialog that is shown while the web page is loading
            if (_waitWebLoadDialog.Visible) {
                // The wait dialog may still be up if the user left before the page finished
                // loading.
                _waitWebLoadDialog.Hide();
                this.Cursor = _originalCursor;
            }
        }

        // Refresh the previous view after a save
        public void RefreshPreviousView() {
            // Repopulate the previous view
            RefreshDetails(_originalDetailsView);

            // Switch the display back
            ShowDetails(_currentDetailsView);

            // Close the dialog box that is created while waiting for the 
            // web page to load
            if (_waitWebLoadDialog.Visible) {
                // This is the same wait dialog cleanup as in ShowPreviousView, since a save can
                // finish while the dialog is still visible.
                _waitWebLoadDialog.Hide();
                this.Cursor = _originalCursor;
            }
        }

       #endregion
        #region Utility methods ///////////////////////////////////////////////////////

        // Determines if Select All is a possible item since some UIs do not allow the user to select items.
        bool CanSelectAll() {
            // Report info and all web editor views return false. Every other view allows Select
            // All, though SelectAllItemsInCurrentView acts only on the list views it names.
            if (_currentDetailsView != EnumDetailsView.DETAILS_VIEW_REPORT_INFO && !IsWebView(_currentDetailsView)) {
                return true;
            }

            return false;
        }

        // Select all or none methods
        private void SelectAllItemsInCurrentView() {
            ListView detailsView = null;

            // Select all or none
            if (IsFolderView(_currentDetailsView)) {
                detailsView = _detailsFolder;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST) {
                detailsView = _detailsHistory;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT) {
                detailsView = _detailsProjects;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG) {
                detailsView = _detailsSmartTags;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH) {
                detailsView = _detailsSearch;
            }
            else {
                // This feature is not available for this UI
                return;
            }

            // An empty list does nothing.
            for (int i = 0; i < detailsView.Items.Count; i++) {
                detailsView.Items[i].Selected = true;
            }
        }

        // Select all or none methods
        private void InvertSelectionInCurrentView() {
            ListView detailsView = null;

            // Invert selection
            if (IsFolderView(_currentDetailsView)) {
                detailsView = _detailsFolder;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST) {
                detailsView = _detailsHistory;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT) {
                detailsView = _detailsProjects;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG) {
                detailsView = _detailsSmartTags;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH) {
                detailsView = _detailsSearch;
            }
            else {
                // This feature is not available for this UI
                return;
            }

            // Each item's selection state is flipped on its own. With nothing selected this
            // selects all, and with all selected it selects none.
            for (int i = 0; i < detailsView.Items.Count; i++) {
                detailsView.Items[i].Selected = !detailsView.Items[i].Selected;
            }
        }

        // Methods for enabling and disabling the Edit menu items
        // Returns false if cut action is prohibited
        private bool CanCutObjects() {
            // The project permission is checked first, then the view, then the selection. Cut
            // needs at least one selected folder item.
            if (BelraBex.WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject)
            && IsFolderView(_currentDetailsView) && _detailsFolder.SelectedItems != null 
                                                        && _detailsFolder.SelectedItems.Count > 0) {
                return true;
            }

            return false;
        }

        // Returns false if copy action is prohibited
        private bool CanCopyObjects() {
            // These are the same conditions as cut, so the cut and copy menu items are always
            // enabled together.
            if (BelraBex.WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject) 
            && IsFolderView(_currentDetailsView) && _detailsFolder.SelectedItems != null 
                                                        && _detailsFolder.SelectedItems.Count > 0) {
                return true;
            }

            return false;
        }

        // Returns false if paste action is prohibited
        private bool CanPasteObjects() {
            // Paste does not depend on the selection. It needs the permission, a folder view and a
            // clipboard that exists and has content.
            if (BelraBex.WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject)
            && IsFolderView(_currentDetailsView) && _applicationAssistant.Clipboard != null 
                                                        && _applicationAssistant.Clipboard.HasContent()) {
                return true;
            }

            return false;
        }

        // Method performs the logic of either performing a cut or copy to the 
        // internal Mozart Office clipboard
        private void CutOrCopyToClipboard(bool copy) {
            // Make sure we are allowed to cut or paste objects in this project.
            if (!BelraBex.WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject)) {
                // Without permission the call returns without touching the clipboard, even if the
                // menu item was reached.
                return;
            }

            if (IsFolderView(_currentDetailsView)) {
                // With no selection the clipboard keeps its earlier content.
                if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0) {
                    // Loop through the list view control and collect the object information
                    BelraBex.ObjectInfo[] objects = new BelraBex.ObjectInfo[_detailsFolder.SelectedItems.Count];

                    for (int i = 0; i < _detailsFolder.SelectedItems.Count; i++) {
                        BelraBex.ObjectInfo info = _detailsFolder.SelectedItems[i].Tag as BelraBex.ObjectInfo;

                        if (info != null) {
                            objects[i] = info;
                        }
                    }

                    // Post objects to the Mozart Office clipboard helper object
                    _applicationAssistant.Clipboard.AssignObjects(objects, copy);
                }
            }
        }

        // Method performs the logic of pasting content from the 
        // Mozart Office clipboard
        private void PasteFromClipboard() {
            // Make sure we are allowed to cut or paste objects in this project.
            if (!BelraBex.WebServicesHelper.AllowObjectManipulation(BelraBex.Kernel.ApplicationAssistant.ActiveProject)) {
                // Without permission nothing is pasted and nothing is refreshed.
                return;
            }

            if (IsFolderView(_currentDetailsView)) {
                if (_applicationAssistant.Clipboard.HasContent()) {
                    // Only BEING_COPIED copies. Any other clipboard status moves the objects into
                    // _currentFolder.
                    if (_applicationAssistant.Clipboard.Status == OfficeAdapters.EnumMozartClipboardStatus.BEING_COPIED) {
                        BelraBex.Kernel.CopyObjects(_applicationAssistant.ActiveProject, this, _applicationAssistant.Clipboard.GetObjects(), _currentFolder);
                    }
                    else { // Cut
                        BelraBex.Kernel.MoveObjects(_applicationAssistant.ActiveProject, this, _applicationAssistant.Clipboard.GetObjects(), _currentFolder);
                    }
                }
                
                // The folder is refreshed even when the clipboard was empty, so the list shows the
                // server's current contents.
                RefreshDetails(_currentDetailsView);
            }
        }

        #endregion
        #region Menu event handlers ///////////////////////////////////////////////////

        // Tools
        private void _toolsMenuChangePassword_Click(object sender, EventArgs e) {
            // Display the change password dialog
            ChangePasswordDialog password = new ChangePasswordDialog(_applicationAssistant.ActiveProject.ProjectSource);
            // This is a modal dialog for the active project's source. Control returns here only
            // after it closes.
            if (password.ShowDialog() == DialogResult.OK)
                _applicationAssistant.ActiveProject.ProjectSource.Password = password.NewPassword;
        }

        void _viewMenuNotes_Click(object sender, EventArgs e) {
            ViewNotesDetailsSelection();
        }

        void _popupSearchDetailNotes_Click(object sender, EventArgs e) {
            ViewNotesSearchDetailsSelection();
        }

        void _popupFolderDetailNotes_Click(object sender, EventArgs e) {
            ViewNotesFolderDetailsSelection();
        }

        // Run Report To->View Mode
        private void _reportsMenuRunToViewMode_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID, false);
        }

        void _popupFolderDetailRunToViewMode_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID, false);
        }

        void _popupSearchDetailRunToViewMode_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID, false);
        }

        void _popupHistoryDetailRunToViewMode_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID, false);
        }

        // Event handler for connecting to a new Mozart project
        private void _connectButton_Click(object sender, EventArgs e) {
            ConnectToNewProject();
        }

        // Event handler for viewing your reports and caches in this project
        private void _myReports_Click(object sender, EventArgs e) {
            ShowDetails(EnumDetailsView.DETAILS_VIEW_MY_REPORTS);
        }

        // Event handler for viewing the shared reports in this project
        private void _sharedReports_Click(object sender, EventArgs e) {
            ShowDetails(EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS);
        }

        void _newReport_Click(object sender, EventArgs e) {
            // The edit name is cleared before opening the editor, so a new object does not take
            // the name of an object edited earlier.
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateReportURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_REPORT_EDITOR);
        }

        void _newDocument_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateDocumentURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_DOCUMENT_EDITOR);
        }

        // Methods for the toolbar event handlers
        private void _editButton_Click(object sender, EventArgs e) {
            EditDetailsSelection();
        }

        /// <summary>
        /// Both flags false refreshes the selected report info without the prompt pop-up.
        /// </summary>
        private void _refreshButton_Click(object sender, EventArgs e) {
            // Call the refresh method
            _detailsReportInfo.RefreshReportInformationSelection(false, false);
        }

        /// <summary>
        /// The second flag set to true forces prompts to be shown again before the refresh.
        /// </summary>
        private void _rePromptButton_Click(object sender, EventArgs e) {
            // Call the refresh method with the prompt pop-up on by default
            _detailsReportInfo.RefreshReportInformationSelection(false, true);
        }

        private void _folderUpButton_Click(object sender, EventArgs e) {
            DrillUpFolder();
        }

        private void _deleteButton_Click(object sender, EventArgs e) {
            // DELETE_ALL is passed for the toolbar delete, whatever the selection.
            DeleteDetailsSelection(OfficeAdapters.EnumClearDelete.DELETE_ALL);
        }

        private void _searchButton_Click(object sender, EventArgs e) {
            SearchForObjects();
        }

        private void _helpButton_Click(object sender, EventArgs e) {
            OpenHelp();
        }

        private void _extractMenuCollaboration_Click(object sender, EventArgs e) {
            BelraBex.Kernel.ApplicationAssistant.OpenPackageUtilityToExtract();
        }

        // Event handler for creating a new package file
        private void _packageMenuCollaboration_Click(object sender, EventArgs e) {
            BelraBex.Kernel.ApplicationAssistant.OpenPackageUtilityToPackage();
        }

        // Event handler for packaging objects using the Package Creation Wizard
        private void _packageWizardMenuCollaboration_Click(object sender, EventArgs e) {
            BelraBex.Kernel.ApplicationAssistant.OpenPackageWizard();
        }

        // Methods for creating new reports and documents from templates
        void _newReportTemplate_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateReportFromTemplateURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_REPORT_TEMPLATES);
        }

        void _newDocumentTemplate_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateDocumentFromTemplateURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_DOCUMENT_TEMPLATES);
        }

        // Run Report View event handlers 

        void _runButtonReport_Click(object sender, EventArgs e) {
        }

        // Run to the History List with the default presentation mode
        void _runButtonHistory_Click(object sender, EventArgs e) {
            // The configured default presentation is used, and the true flag sends the run to the
            // History List.
            ProcessDetailsSelection(BelraBex.Kernel.ConfigOptions.PresentationType, true);
        }

        void _runButtonGrid_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID, false);
        }

        void _runButtonChart_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CHART, false);
        }

        void _runButtonGridChart_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART, false);
        }

        void _runButtonOutline_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_OUTLINE_MODE, false);
        }

        void _runButtonPivotTable_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE, false);
        }

        void _runButtonPivotChart_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART, false);
        }

        void _runButtonPivotTablePivotChart_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART, false);
        }

        void _runButtonFlattened_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_FLATTENED, false);
        }

        void _runButtonQuickGrid_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CSV_GRID, false);
        }

        void _runButtonPDF_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_PDF, false);
        }

        void _runButtonCustomFlash_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH, false);
        }

        void _runButtonViewMode_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_GRID, false);
        }

        void _runButtonFlashMode_Click(object sender, EventArgs e) {
            ProcessDetailsSelection(BelraBex.EnumPresentAs.PRESENTAS_FLASH, false);
        }

        // Executes when user presses the run toolbar button
        void _runButton_ButtonClick(object sender, EventArgs e) {
            // The main button runs with the configured default presentation. The drop-down items
            // pick a specific one.
            ProcessDetailsSelection(BelraBex.Kernel.ConfigOptions.PresentationType, false);
        }

        // Executes when user presses the down arrow of the run toolbar button
        // Populate the toolbar drop menu with the appropriate items
        void _runButton_DropDownOpening(object sender, EventArgs e) {
            // The drop-down list is rebuilt each time it opens, so its items match the current
            // selection.
            PopulateReportsMenu();
        }

        // History List view event handlers

        private void _popupHistoryDetailRename_Click(object sender, EventArgs e) {
            RenameHistoryListSelection();
        }

        private void _popupHistoryDetailDelete_Click(object sender, EventArgs e) {
            DeleteHistoryListSelection();
        }

        void _popupHistoryDetailMarkRead_Click(object sender, EventArgs e)
        {
            MarkReadHistoryListSelection();
        }

        void _popupHistoryDetailUnread_Click(object sender, EventArgs e)
        {
            MarkUnreadHistoryListSelection();
        }

        void _editMenuRename_Click(object sender, EventArgs e) {
            RenameDetailsSelection();
        }

        void _editMenuMarkRead_Click(object sender, EventArgs e)
        {
            MarkReadHistoryListSelection();
        }

        void _editMenuMarkUnread_Click(object sender, EventArgs e)
        {
            MarkUnreadHistoryListSelection();
        }

        private void _detailsHistory_AfterLabelEdit(object sender, LabelEditEventArgs e) {
            // Rename the item
            if (e.Label != null && e.Label != _detailsHistory.Items[e.Item].Text) {
                // The Tag must hold a HistoryItem. Any other type throws on this cast.
                RenameHistoryListMessage((BelraBex.HistoryItem)_detailsHistory.Items[e.Item].Tag, e.Label);

                // Cancel the default processing
                e.CancelEdit = true;
                PopulateHistoryListDetails();
            }
        }

        // Folder view event handlers
        void _popupFolderDetailNewReport_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateReportURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_REPORT_EDITOR);
        }

        private void _popupFolderDetailNewReportFromTemplate_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateReportFromTemplateURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_REPORT_TEMPLATES);
        }

        void _popupFolderDetailNewDocument_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateDocumentURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_DOCUMENT_EDITOR);
        }

        private void _popupFolderDetailNewDocumentFromTemplate_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateDocumentFromTemplateURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_DOCUMENT_TEMPLATES);
        }

        // The user is directed to the social network pages
        void _helpMenuSocialBlog_Click(object sender, EventArgs e)
        {
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.CallaViaSocialBlogURL);
        }

        void _helpMenuSocialFacebook_Click(object sender, EventArgs e)
        {
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.CallaViaSocialFacebookURL);
        }

        void _helpMenuSocialLinkedIn_Click(object sender, EventArgs e)
        {
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.CallaViaSocialLinkedInURL);
        }

        void _helpMenuSocialPodcast_Click(object sender, EventArgs e)
        {
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.CallaViaSocialPodcastURL);
        }

        void _helpMenuSocialTwitter_Click(object sender, EventArgs e)
        {
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.CallaViaSocialTwitterURL);
        }

        void _helpMenuSocialYouTube_Click(object sender, EventArgs e)
        {
            BelraBex.Utils.LaunchInternetExplorer(BelraBex.Utils.CallaViaSocialYouTubeURL);
        }

        // Methods added for the new Prompt Editor
        private void _fileMenuNewPrompt_Click(object sender, EventArgs e)
        {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreatePromptURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_PROMPT_EDITOR);
        }

        // Methods added for the new Filter Editor
        private void _fileMenuNewFilter_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateFilterURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_FILTER_EDITOR);
        }

        // Methods added for the new Custom Group Editor
        private void _fileMenuNewCustomGroup_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateCustomGroupURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_CUSTOM_GROUP_EDITOR);
        }

        // Methods added for the new Prompt Editor
        private void _popupFolderDetailNewPrompt_Click(object sender, EventArgs e)
        {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreatePromptURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_PROMPT_EDITOR);
        }

        // Methods added for the new Filter Editor
        private void _popupFolderDetailNewFilter_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateFilterURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_FILTER_EDITOR);
        }

        // Methods for creating new prompts in the web editor
        private void _newPrompt_Click(object sender, EventArgs e)
        {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreatePromptURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_PROMPT_EDITOR);
        }

        // Methods for creating new filters in the web editor
        private void _newFilter_Click(object sender, EventArgs e) {
            _currentEditObjectName = string.Empty;
            ShowWeb(WebCreateFilterURL(_applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, OfficeAdapters.EnumWebViews.WEB_VIEW_FILTER_EDITOR);
        }

        // Edit menu event handlers

        // Methods to support creating new folders in the folder list view
        private void _fileMenuNewFolder_Click(object sender, EventArgs e) {
            CreateFolder();
        }

        private void _editMenuCreateShortcut_Click(object sender, EventArgs e) {
            CreateShortcut();
        }

        private void _editMenuSelectAll_Click(object sender, EventArgs e) {
            SelectAllItemsInCurrentView();
        }

        private void _editMenuInvertSelection_Click(object sender, EventArgs e) {
            InvertSelectionInCurrentView();
        }

        private void _editMenuCut_Click(object sender, EventArgs e) {
            CutOrCopyToClipboard(false);
        }

        private void _editMenuCopy_Click(object sender, EventArgs e) {
            CutOrCopyToClipboard(true);
        }

        private void _editMenuPaste_Click(object sender, EventArgs e) {
            PasteFromClipboard();
        }

        void _detailsFolder_AfterLabelEdit(object sender, LabelEditEventArgs e) {
            if (e.Label != null && e.Label != _detailsFolder.Items[e.Item].Text) {
                // The list is refreshed only after a successful rename. On failure the edit is not
                // cancelled, so the typed label stays in place.
                if (BelraBex.Kernel.RenameObject(_applicationAssistant.ActiveProject, this, _detailsFolder.Items[e.Item].Tag as BelraBex.ObjectInfo, e.Label)) {
                    RefreshDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
                }
            }
        }

        // Folder view event handlers
        void _popupFolderDetailNewFolder_Click(object sender, EventArgs e) {
            CreateFolder();
        }

        void _popupFolderDetailCreateShortcut_Click(object sender, EventArgs e) {
            CreateShortcut();
        }

        // Smart Tag view event handlers
        void _detailsSmartTags_AfterLabelEdit(object sender, LabelEditEventArgs e) {
            // Rename the item
            if (e.Label != null && e.Label != _detailsSmartTags.Items[e.Item].Text) {
                // The rename result decides CancelEdit directly, so the typed label is kept or
                // reverted according to what RenameSmartTag returns.
                e.CancelEdit = RenameSmartTag((BelraBex.SmartTag)_detailsSmartTags.Items[e.Item].Tag, e.Label);
            }
        }

        #endregion
    }
}
