/*
 * Recomputes the enabled, visible and text state of the dialog's menus, toolbar buttons and
 * context popups from the active project, the current details view, the current selection and the
 * configuration options. PopulateMenus runs one populate method per menu in a fixed order. Each
 * method first decides its main-menu items and then copies those values onto the matching toolbar
 * items (found by index) and popup items, so each main-menu item is the one source for the
 * controls that mirror it. SetReportsMenuDefaultItem works separately and bolds the single run
 * command that matches the configured presentation type.
 */
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MineVio
{
	public partial class MozartDialog : global::System.Windows.Forms.Form
	{
        /// <summary>
        /// Gives all 22 report-menu items and run buttons the regular font, then bolds one menu
        /// item and button pair. For example, with PresentationType set to PRESENTAS_GRID, every
        /// control is reset, then _reportsMenuRunToGrid and _runButtonGrid turn bold and the method
        /// returns. A value that matches no branch falls through to the plain run-report pair, so
        /// exactly one pair is bold after each call.
        /// </summary>
        private void SetReportsMenuDefaultItem()
        {
            Font font = _reportsMenu.Font;
            // The bold font is built from the menu font, so the bold item keeps the same family
            // and size as the others.
            Font font2 = new Font(_reportsMenu.Font, FontStyle.Bold);
            // The reset has to run before the checks; without it, an item bolded on an earlier
            // call would stay bold after the presentation type changes.
            _reportsMenuRunToChart.Font = font;
            _reportsMenuRunToCSVGrid.Font = font;
            _reportsMenuRunToPDF.Font = font;
            _reportsMenuRunFlattened.Font = font;
            _reportsMenuRunToGrid.Font = font;
            _reportsMenuRunToGridChart.Font = font;
            _reportsMenuRunToOutline.Font = font;
            _reportsMenuRunToPivotChart.Font = font;
            _reportsMenuRunToPivotTable.Font = font;
            _reportsMenuRunToPivotTablePivotChart.Font = font;
            _reportsMenuRunReport.Font = font;
            _runButtonChart.Font = font;
            _runButtonQuickGrid.Font = font;
            _runButtonPDF.Font = font;
            _runButtonFlattened.Font = font;
            _runButtonGrid.Font = font;
            _runButtonGridChart.Font = font;
            _runButtonOutline.Font = font;
            _runButtonPivotChart.Font = font;
            _runButtonPivotTable.Font = font;
            _runButtonPivotTablePivotChart.Font = font;
            _runButtonReport.Font = font;
            // Each branch returns as soon as it matches, so the fallback assignments at the end
            // run only when no listed type matched.
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_CHART)
            {
                _reportsMenuRunToChart.Font = font2;
                _runButtonChart.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_CSV_GRID)
            {
                _reportsMenuRunToCSVGrid.Font = font2;
                _runButtonQuickGrid.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_FLATTENED)
            {
                _reportsMenuRunFlattened.Font = font2;
                _runButtonFlattened.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_GRID)
            {
                _reportsMenuRunToGrid.Font = font2;
                _runButtonGrid.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_GRID_CHART)
            {
                _reportsMenuRunToGridChart.Font = font2;
                _runButtonGridChart.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_OUTLINE_MODE)
            {
                _reportsMenuRunToOutline.Font = font2;
                _runButtonOutline.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_PIVOTCHART)
            {
                _reportsMenuRunToPivotChart.Font = font2;
                _runButtonPivotChart.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_PIVOTTABLE)
            {
                _reportsMenuRunToPivotTable.Font = font2;
                _runButtonPivotTable.Font = font2;
                return;
            }
            if (Kernel.ConfigOptions.PresentationType == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
            {
                _reportsMenuRunToPivotTablePivotChart.Font = font2;
                _runButtonPivotTablePivotChart.Font = font2;
                return;
            }
            // Fallback: this pair is bold for PRESENTAS_CHART... no, for any presentation type not
            // tested above.
            _reportsMenuRunReport.Font = font2;
            _runButtonReport.Font = font2;
        }
		
		/// <summary>
		/// Parameterless overload that always asks for report info to be loaded.
		/// </summary>
		private void PopulateMenus()
		{
			PopulateMenus(true);
		}
		
		/// <summary>
		/// Refreshes every menu in sequence. Only the document menu takes the loadReportInfo flag;
		/// the other menus ignore it.
		/// </summary>
		private void PopulateMenus(bool loadReportInfo)
		{
            PopulateFileMenu();
            PopulateEditMenu();
            PopulateViewMenu();
            PopulateToolsMenu();
            PopulateReportsMenu();
            PopulateDocumentMenu(loadReportInfo);
            PopulateSmartTagsMenu();
            PopulateCollaborationMenu();
            PopulateHelpMenu();
		}
		
		/// <summary>
		/// Sets File menu state from project connection, creation permissions and folder rights,
		/// then mirrors it onto the toolbar and the project and folder popups.
		/// </summary>
		private void PopulateFileMenu()
		{
			_fileMenuConnectToNewProject.Enabled = true;
			_fileMenuConnectProject.Enabled = CanConnectProjectSelection();
			_fileMenuDisconnectProjectSource.Enabled = true;
			
            // In the project details view the command depends on the selected projects; in any
            // other view it depends only on whether the active project is connected.
            if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT)
			{
				_fileMenuDisconnectProject.Enabled = CanDisconnectProjectSelection();
			}
			else
			{
				// The null check comes first, so with no active project the item is disabled and
				// IsConnected is never read.
				_fileMenuDisconnectProject.Enabled = (_applicationAssistant.ActiveProject != null && _applicationAssistant.ActiveProject.IsConnected);
			}
			
            _fileMenuHide.Enabled = true;
			
            // Each New command asks WebServicesHelper whether the active project allows that kind
            // of object to be created.
            _fileMenuNewReport.Enabled = WebServicesHelper.AllowReportCreation(Kernel.ApplicationAssistant.ActiveProject);
			_fileMenuNewReportFromTemplate.Enabled = WebServicesHelper.AllowReportCreationUsingTemplate(Kernel.ApplicationAssistant.ActiveProject);
			_fileMenuNewDocument.Enabled = WebServicesHelper.AllowDocumentCreation(Kernel.ApplicationAssistant.ActiveProject);
			_fileMenuNewDocumentFromTemplate.Enabled = WebServicesHelper.AllowDocumentCreation(Kernel.ApplicationAssistant.ActiveProject);
			_fileMenuNewFilter.Enabled = WebServicesHelper.AllowFilterCreation(Kernel.ApplicationAssistant.ActiveProject);
			_fileMenuNewPrompt.Enabled = WebServicesHelper.AllowPromptCreation(Kernel.ApplicationAssistant.ActiveProject);
			_fileMenuNewFolder.Visible = CanCreateFolder();
			// The separator follows the folder item, so it never shows on its own.
			_fileMenuNewSep3.Visible = _fileMenuNewFolder.Visible;
			
            // Toolbar buttons are addressed by fixed index: 0 connect, 5 report, 6 document, 8
            // prompt, 9 filter. Reordering the toolbar would wire these states to the wrong
            // buttons.
            _mainToolBar.Items[0].Enabled = _fileMenuConnectToNewProject.Enabled;
			_mainToolBar.Items[5].Enabled = _fileMenuNewReport.Enabled;
			_mainToolBar.Items[6].Enabled = _fileMenuNewDocument.Enabled;
			_mainToolBar.Items[8].Enabled = _fileMenuNewPrompt.Enabled;
			_mainToolBar.Items[9].Enabled = _fileMenuNewFilter.Enabled;
			// Item 7 shows when item 8 or 9 is visible. It reads Visible, not Enabled, so
			// disabling both buttons does not hide it.
			_mainToolBar.Items[7].Visible = (_mainToolBar.Items[8].Visible || _mainToolBar.Items[9].Visible);
			
            // The popups copy the menu values, so these lines must run after the menu items above
            // are set.
            _popupProjectDetailConnect.Enabled = _fileMenuConnectProject.Enabled;
			_popupProjectDetailDisconnectProject.Enabled = _fileMenuDisconnectProject.Enabled;
			
            _popupFolderDetailNewReport.Enabled = _fileMenuNewReport.Enabled;
			_popupFolderDetailNewReportFromTemplate.Enabled = _fileMenuNewReportFromTemplate.Enabled;
			_popupFolderDetailNewDocument.Enabled = _fileMenuNewDocument.Enabled;
			_popupFolderDetailNewDocumentFromTemplate.Enabled = _fileMenuNewDocumentFromTemplate.Enabled;
			_popupFolderDetailNewFilter.Enabled = _fileMenuNewFilter.Enabled;
			_popupFolderDetailNewPrompt.Enabled = _fileMenuNewPrompt.Enabled;
			_popupFolderDetailNewFolder.Visible = _fileMenuNewFolder.Visible;
			_popupFolderDetailNewSep3.Visible = _popupFolderDetailNewFolder.Visible;
		}
		
		/// <summary>
		/// Package and extract are enabled only when moipkg.exe exists in the installation folder.
		/// The file is checked each time the menus are populated, so installing or removing it
		/// takes effect on the next refresh.
		/// </summary>
		private void PopulateCollaborationMenu()
		{
            string packagerPath = Path.Combine(Utils.GetInstallationPath(), "moipkg.exe");
			if (File.Exists(packagerPath))
			{
				_packageMenuCollaboration.Enabled = true;
				_extractMenuCollaboration.Enabled = true;
				return;
			}
			_packageMenuCollaboration.Enabled = false;
			_extractMenuCollaboration.Enabled = false;
		}
		
		/// <summary>
		/// Sets Edit menu state from the current details view and its selection, then mirrors
		/// delete, rename, mark and shortcut state onto the toolbar and popups.
		/// </summary>
		private void PopulateEditMenu()
		{
			_editMenuCreateShortcut.Visible = CanCreateShortcut();
			_editMenuSep4.Visible = _editMenuCreateShortcut.Visible;
			
            _editMenuSelectAll.Enabled = CanSelectAll();
			// Invert selection uses the same test as select all.
			_editMenuInvertSelection.Enabled = CanSelectAll();
			
            _editMenuCut.Visible = CanCutObjects();
			_editMenuCopy.Visible = CanCopyObjects();
			_editMenuPaste.Visible = CanPasteObjects();
			// The separator shows if any of cut, copy or paste is visible.
			_editMenuSep6.Visible = (_editMenuCut.Visible || _editMenuCopy.Visible || _editMenuPaste.Visible);
			
            // Every branch sets all seven view-specific items, so none keeps a state left over
            // from a previous view.
            if (IsFolderView(_currentDetailsView))
			{
				_editMenuDelete.Enabled = CanDeleteFolderSelection();
				_editMenuClearAll.Enabled = false;
				_editMenuClearData.Enabled = false;
				// Rename needs the manipulation permission and exactly one selected item. With two
				// items selected it is disabled.
				_editMenuRename.Enabled = (WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject) && _detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count == 1);
				_editMenuMarkRead.Enabled = false;
				_editMenuMarkUnread.Enabled = false;
				_editMenuProperties.Enabled = false;
			}
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
			{
				// In the report info view, Delete and Clear All share one test.
				_editMenuDelete.Enabled = _detailsReportInfo.CanDeleteSelection();
				_editMenuClearAll.Enabled = _detailsReportInfo.CanDeleteSelection();
				_editMenuClearData.Enabled = _detailsReportInfo.CanClearData();
				_editMenuRename.Enabled = false;
				_editMenuMarkRead.Enabled = false;
				_editMenuMarkUnread.Enabled = false;
				_editMenuProperties.Enabled = _detailsReportInfo.CanViewPropertiesSelection();
			}
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG)
			{
				// SelectedItems is checked for null before Count is read; Delete and Properties
				// need at least one item, while Rename needs exactly one.
				_editMenuDelete.Enabled = (_detailsSmartTags.SelectedItems != null && _detailsSmartTags.SelectedItems.Count > 0);
				_editMenuClearAll.Enabled = false;
				_editMenuClearData.Enabled = false;
				_editMenuRename.Enabled = (_detailsSmartTags.SelectedItems != null && _detailsSmartTags.SelectedItems.Count == 1);
				_editMenuMarkRead.Enabled = false;
				_editMenuMarkUnread.Enabled = false;
				_editMenuProperties.Enabled = (_detailsSmartTags.SelectedItems != null && _detailsSmartTags.SelectedItems.Count > 0);
			}
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
			{
				_editMenuDelete.Enabled = (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count > 0);
				_editMenuClearAll.Enabled = false;
				_editMenuClearData.Enabled = false;
				_editMenuRename.Enabled = (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count == 1);
				// Mark read and mark unread are enabled only in the history view, each by its own
				// selection test.
				_editMenuMarkRead.Enabled = CanMarkReadHistorySelection();
				_editMenuMarkUnread.Enabled = CanMarkUnReadHistorySelection();
				_editMenuProperties.Enabled = false;
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				// Unlike the smart tag and history views, the search view also needs the project's
				// object manipulation permission.
				_editMenuDelete.Enabled = (WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject) && _detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count > 0);
				_editMenuClearAll.Enabled = false;
				_editMenuClearData.Enabled = false;
				_editMenuRename.Enabled = (WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject) && _detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count == 1);
				_editMenuMarkRead.Enabled = false;
				_editMenuMarkUnread.Enabled = false;
				_editMenuProperties.Enabled = false;
			}
			else
			{
				_editMenuDelete.Enabled = false;
				_editMenuClearAll.Enabled = false;
				_editMenuClearData.Enabled = false;
				_editMenuRename.Enabled = false;
				_editMenuMarkRead.Enabled = false;
				_editMenuMarkUnread.Enabled = false;
				_editMenuProperties.Enabled = false;
			}
			// The Clear parent item is enabled when either of its two child commands is enabled.
			_editMenuClear.Enabled = (_editMenuClearAll.Enabled || _editMenuClearData.Enabled);
			
            // Toolbar index 20 mirrors Delete.
            _mainToolBar.Items[20].Enabled = _editMenuDelete.Enabled;
			_popupSmartTagsDetailDelete.Enabled = _editMenuDelete.Enabled;
			_popupHistoryDetailDelete.Enabled = _editMenuDelete.Enabled;
			_popupHistoryDetailRename.Enabled = _editMenuRename.Enabled;
			_popupHistoryDetailMarkRead.Enabled = _editMenuMarkRead.Enabled;
			_popupHistoryDetailMarkUnread.Enabled = _editMenuMarkUnread.Enabled;
			_popupFolderDetailCreateShortcut.Visible = _editMenuCreateShortcut.Visible;
			_popupFolderDetailSep10.Visible = _popupFolderDetailCreateShortcut.Visible;
		}
		
		/// <summary>
		/// Sets View menu text and state from the active project's special folders, the
		/// configuration, the folder tree selection and the details view, then mirrors them onto
		/// the toolbar and popups.
		/// </summary>
		private void PopulateViewMenu()
		{
			// The labels are reloaded through the localized string lookup on each call, with no
			// format arguments.
			_viewMenuMyReports.Text = Utils.GetEVRELOROfficeString("MOZ_MAIN_DIALOG_VIEW_MENU_MY_REPORTS", new object[0]);
			_viewMenuSharedReports.Text = Utils.GetEVRELOROfficeString("MOZ_MAIN_DIALOG_VIEW_MENU_SHARED_REPORTS", new object[0]);
			
            // Each shortcut needs an active project that has the matching folder; otherwise it is
            // disabled.
            _viewMenuMyReports.Enabled = (_applicationAssistant.ActiveProject != null && _applicationAssistant.ActiveProject.MyReportsFolder != null);
			_viewMenuSharedReports.Enabled = (_applicationAssistant.ActiveProject != null && _applicationAssistant.ActiveProject.SharedReportsFolder != null);
			_viewMenuCreateReport.Visible = Kernel.ConfigOptions.ShowCreateObjects;
			_viewMenuCreateDocument.Visible = Kernel.ConfigOptions.ShowCreateObjects;
			
            // Enabled is computed only while the create items are shown. When they are hidden,
            // their Enabled value is left as it was.
            if (Kernel.ConfigOptions.ShowCreateObjects)
			{
				_viewMenuCreateReport.Enabled = (_applicationAssistant.ActiveProject != null && _applicationAssistant.ActiveProject.HasCreateReportFolder());
				_viewMenuCreateDocument.Enabled = (_applicationAssistant.ActiveProject != null && _applicationAssistant.ActiveProject.HasCreateDocumentFolder());
			}
			
            _viewMenuHistoryList.Enabled = true;
			_viewMenuReportInfo.Enabled = true;
			_viewMenuProjects.Enabled = true;
			_viewMenuSmartTags.Enabled = true;
			_viewMenuShowShortcut.Enabled = true;
			_viewMenuShowFolderTree.Enabled = true;
			_viewMenuShowDesc.Enabled = true;
			
            // Refresh is disabled while a web view is shown and enabled in every other view.
            if (IsWebView(_currentDetailsView))
			{
				_viewMenuRefreshView.Enabled = false;
			}
			else
			{
				_viewMenuRefreshView.Enabled = true;
			}
			
            // Folder up needs a selected node with a parent, so a root node or no selection
            // disables it.
            if (_folderTree.SelectedNode != null)
			{
				_viewMenuFolderUp.Enabled = (_folderTree.SelectedNode.Parent != null);
			}
			else
			{
				_viewMenuFolderUp.Enabled = false;
			}
			
            // Go to folder and notes use the folder selection tests in folder views and the search
            // selection tests in the search view. All other views disable both.
            if (IsFolderView(_currentDetailsView))
			{
				_viewMenuGotoFolder.Enabled = CanNavigateFolderSelection();
				_viewMenuNotes.Enabled = CanViewNotesFolderSelection();
			}
			else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
			{
				_viewMenuGotoFolder.Enabled = CanNavigateSearchSelection();
				_viewMenuNotes.Enabled = CanViewNotesSearchSelection();
			}
			else
			{
				_viewMenuGotoFolder.Enabled = false;
				_viewMenuNotes.Enabled = false;
			}
			
            // Toolbar indexes 2, 3 and 18 mirror the two folder shortcuts and folder up.
            _mainToolBar.Items[2].Enabled = _viewMenuMyReports.Enabled;
			_mainToolBar.Items[3].Enabled = _viewMenuSharedReports.Enabled;
			_mainToolBar.Items[18].Enabled = _viewMenuFolderUp.Enabled;
			// Popup labels are copied after the menu labels are reloaded above, so both show the
			// same localized text.
			_popupShortcutsMyReports.Text = _viewMenuMyReports.Text;
			_popupShortcutsSharedReports.Text = _viewMenuSharedReports.Text;
			_popupShortcutsMyReports.Enabled = _viewMenuMyReports.Enabled;
			_popupShortcutsSharedReports.Enabled = _viewMenuSharedReports.Enabled;
			_popupShortcutsHistoryList.Enabled = _viewMenuHistoryList.Enabled;
			_popupShortcutsReportInfo.Enabled = _viewMenuReportInfo.Enabled;
			_popupShortcutsProjects.Enabled = _viewMenuProjects.Enabled;
			_popupShortcutsSmartTags.Enabled = _viewMenuSmartTags.Enabled;
			_popupDescriptionShowDesc.Enabled = _viewMenuShowDesc.Enabled;
			_popupFolderDetailGotoFolder.Enabled = _viewMenuGotoFolder.Enabled;
			_popupSearchDetailGotoFolder.Enabled = _viewMenuGotoFolder.Enabled;
			_popupFolderDetailNotes.Enabled = _viewMenuNotes.Enabled;
			_popupSearchDetailNotes.Enabled = _viewMenuNotes.Enabled;
			_popupFolderDetailRefreshView.Enabled = _viewMenuRefreshView.Enabled;
			_popupHistoryDetailRefreshView.Enabled = _viewMenuRefreshView.Enabled;
			
            // Refresh state is copied to the project and smart tag popups as well.
            _popupProjectDetailRefreshView.Enabled = _viewMenuRefreshView.Enabled;
			_popupSmartTagsDetailRefreshView.Enabled = _viewMenuRefreshView.Enabled;
		}
		
		/// <summary>
		/// Enables search when any project is active, and enables password change only when the
		/// project source uses standard authentication.
		/// </summary>
		private void PopulateToolsMenu()
		{
			_toolsMenuSearch.Enabled = (_applicationAssistant.ActiveProject != null);
			_toolsMenuChangePassword.Enabled = (_applicationAssistant.ActiveProject != null && _applicationAssistant.ActiveProject.ProjectSource.AuthenticationMode == EnumMWSAuthMode.MWSStandard);
			_toolsMenuOptions.Enabled = true;
			// Toolbar index 22 and the search popup's new search item mirror the Search command.
			_mainToolBar.Items[22].Enabled = _toolsMenuSearch.Enabled;
			_popupSearchDetailNewSearch.Enabled = _toolsMenuSearch.Enabled;
        }
    }
}
