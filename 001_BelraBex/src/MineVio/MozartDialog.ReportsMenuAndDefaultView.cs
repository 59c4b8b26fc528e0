/*
 * Keeps the dialog's Reports, Document, SmartTags and Help menus, toolbar buttons, run buttons and
 * right-click popup menus in step with the current details view and what is selected in it, and
 * chooses which details view to open. Each Populate method first sets the main menu items from the
 * view held in _currentDetailsView and the matching Can... checks. It then copies those Enabled
 * values, and for most run items the Font, onto the toolbar and popup items, so the main menu
 * items act as the source for every other control. The view helpers turn a configured default, a
 * selected shortcut or an EnumWebViews value into an EnumDetailsView and pass it to ShowDetails.
 */
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using ADODB;
using BelraBex;
using OfficeAdapters;
using System.Resources;

namespace MineVio
{
    public partial class MozartDialog :
        System.Windows.Forms.Form
    {
        
        #region Main Menu

        //
        // Sets the Reports menu items enabled state and bound state.
        //
        private void PopulateReportsMenu()
        {
            //
            // Set enabled state
            //
            if (IsFolderView(_currentDetailsView))
            {
                // In folder views, Run follows the folder selection check and Run to History
                // copies it. The grid check is given Run's result as an argument, so its answer
                // can depend on whether the selection runs at all.
                _reportsMenuRunReport.Enabled = CanExecuteFolderSelection();
                _reportsMenuRunToHistory.Enabled = _reportsMenuRunReport.Enabled;
                _reportsMenuRunToGrid.Enabled = CanExecuteGridFolderSelection(_reportsMenuRunReport.Enabled);
                // The optional-displays check sets Chart, and Grid+Chart, Outline, the three pivot
                // items, Flattened and CSV Grid all copy Chart's state, so this one check enables
                // or disables the whole group.
                _reportsMenuRunToChart.Enabled = CanExecuteOptionalDisplaysFolderSelection();
                _reportsMenuRunToGridChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToOutline.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotTable.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotTablePivotChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuEdit.Enabled = CanEditFolderSelection();
                // Go to Result is only ever enabled in the report info view.
                _reportsMenuGoToResult.Enabled = false;
                _reportsMenuRunFlattened.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToCSVGrid.Enabled = _reportsMenuRunToChart.Enabled;
                // PDF, Custom Flash, View Mode and Flash each have their own folder check instead
                // of following Chart.
                _reportsMenuRunToPDF.Enabled = CanExecutePDFDisplayFolderSelection();
                _reportsMenuRunToCustomFlash.Enabled = CanExecuteCustomFlashDisplayFolderSelection();
                _reportsMenuRunToViewMode.Enabled = CanExecuteViewModeFolderSelection();
                _reportsMenuRunToFlash.Enabled = CanExecuteFlashDisplayFolderSelection();
                // Refresh, Re-execute, Re-prompt and Cancel History Item act on report info or
                // history entries, so they stay off for a folder selection.
                _reportsMenuRefreshReport.Enabled = false;
                _reportsMenuReExecuteReport.Enabled = false;
                _reportsMenuRePromptReport.Enabled = false;
                _reportsMenuCancelHistoryItem.Enabled = false;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
            {
                // Search view uses the same pattern as the folder branch, with each check asked of
                // the search result selection instead.
                _reportsMenuRunReport.Enabled = CanExecuteSearchSelection();
                _reportsMenuRunToHistory.Enabled = _reportsMenuRunReport.Enabled;
                _reportsMenuRunToGrid.Enabled = CanExecuteGridSearchSelection(_reportsMenuRunReport.Enabled);
                _reportsMenuRunToChart.Enabled = CanExecuteOptionalDisplaysSearchSelection();
                _reportsMenuRunToGridChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToOutline.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotTable.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotTablePivotChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuEdit.Enabled = CanEditSearchSelection();
                _reportsMenuGoToResult.Enabled = false;
                _reportsMenuRunFlattened.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToCSVGrid.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPDF.Enabled = CanExecutePDFDisplaySearchSelection();
                _reportsMenuRunToCustomFlash.Enabled = CanExecuteCustomFlashDisplaySearchSelection();
                _reportsMenuRunToViewMode.Enabled = CanExecuteViewModeSearchSelection();
                _reportsMenuRunToFlash.Enabled = CanExecuteFlashDisplaySearchSelection();
                _reportsMenuRefreshReport.Enabled = false;
                _reportsMenuReExecuteReport.Enabled = false;
                _reportsMenuRePromptReport.Enabled = false;
                _reportsMenuCancelHistoryItem.Enabled = false;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
            {
                // In the report info view every run and display item and Edit are off; only Go to
                // Result, Refresh, Re-execute and Re-prompt are enabled, and only from
                // _detailsReportInfo's own checks on its selection.
                _reportsMenuRunReport.Enabled = false;
                _reportsMenuRunToHistory.Enabled = false;
                _reportsMenuRunToGrid.Enabled = false;
                _reportsMenuRunToChart.Enabled = false;
                _reportsMenuRunToGridChart.Enabled = false;
                _reportsMenuRunToOutline.Enabled = false;
                _reportsMenuRunToPivotTable.Enabled = false;
                _reportsMenuRunToPivotChart.Enabled = false;
                _reportsMenuRunToPivotTablePivotChart.Enabled = false;
                _reportsMenuEdit.Enabled = false;
                _reportsMenuGoToResult.Enabled = _detailsReportInfo.CanGoToSelection();
                _reportsMenuRunFlattened.Enabled = false;
                _reportsMenuRunToCSVGrid.Enabled = false;
                _reportsMenuRunToPDF.Enabled = false;
                _reportsMenuRunToCustomFlash.Enabled = false;
                _reportsMenuRunToViewMode.Enabled = false;
                _reportsMenuRunToFlash.Enabled = false;
                // Refresh and Re-execute share the same selection check, so they are always
                // enabled together in this view.
                _reportsMenuRefreshReport.Enabled = _detailsReportInfo.CanExecuteSelection();
                _reportsMenuReExecuteReport.Enabled = _detailsReportInfo.CanExecuteSelection();
                _reportsMenuRePromptReport.Enabled = _detailsReportInfo.CanEnableRePrompt();
                _reportsMenuCancelHistoryItem.Enabled = false;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
            {

                // In the history list, Run to History and Edit are never enabled, and Cancel is
                // enabled only here.
                _reportsMenuRunReport.Enabled = CanExecuteHistorySelection();
                _reportsMenuRunToHistory.Enabled = false;
                _reportsMenuRunToGrid.Enabled = CanExecuteGridHistorySelection(_reportsMenuRunReport.Enabled);
                // Unlike the folder and search branches, each display check here is ANDed with
                // Run's state. For example, if CanExecuteHistorySelection is false and
                // CanExecuteOptionalDisplaysHistorySelection is true, Chart and every item copying
                // it end up disabled.
                _reportsMenuRunToChart.Enabled = CanExecuteOptionalDisplaysHistorySelection() && _reportsMenuRunReport.Enabled;
                _reportsMenuRunToGridChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToOutline.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotTable.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToPivotTablePivotChart.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuEdit.Enabled = false;
                _reportsMenuGoToResult.Enabled = false;
                _reportsMenuRunFlattened.Enabled = _reportsMenuRunToChart.Enabled;
                _reportsMenuRunToCSVGrid.Enabled = _reportsMenuRunToChart.Enabled;
                // PDF, Custom Flash, View Mode and Flash are also ANDed with Run, so a history
                // entry that cannot run offers no display at all.
                _reportsMenuRunToPDF.Enabled = CanExecutePDFDisplayHistorySelection() && _reportsMenuRunReport.Enabled;
                _reportsMenuRunToCustomFlash.Enabled = CanExecuteCustomFlashDisplayHistorySelection() && _reportsMenuRunReport.Enabled;
                _reportsMenuRunToViewMode.Enabled = CanExecuteViewModeHistorySelection() && _reportsMenuRunReport.Enabled;
                _reportsMenuRunToFlash.Enabled = CanExecuteFlashDisplayHistorySelection() && _reportsMenuRunReport.Enabled;
                _reportsMenuRefreshReport.Enabled = false;
                _reportsMenuReExecuteReport.Enabled = false;
                _reportsMenuRePromptReport.Enabled = false;
                // Cancel History Item is the only item in this branch that does not depend on Run.
                _reportsMenuCancelHistoryItem.Enabled = CanCancelHistorySelection();
            }
            else
            {
                // Any view not matched above, such as the project view and the web views, disables
                // every Reports item.
                _reportsMenuRunReport.Enabled = false;
                _reportsMenuRunToHistory.Enabled = false;
                _reportsMenuRunToGrid.Enabled = false;
                _reportsMenuRunToChart.Enabled = false;
                _reportsMenuRunToGridChart.Enabled = false;
                _reportsMenuRunToOutline.Enabled = false;
                _reportsMenuRunToPivotTable.Enabled = false;
                _reportsMenuRunToPivotChart.Enabled = false;
                _reportsMenuRunToPivotTablePivotChart.Enabled = false;
                _reportsMenuEdit.Enabled = false;
                _reportsMenuGoToResult.Enabled = false;
                _reportsMenuRunFlattened.Enabled = false;
                _reportsMenuRunToCSVGrid.Enabled = false;
                _reportsMenuRunToPDF.Enabled = false;
                _reportsMenuRunToCustomFlash.Enabled = false;
                _reportsMenuRunToViewMode.Enabled = false;
                _reportsMenuRunToFlash.Enabled = false;
                _reportsMenuRefreshReport.Enabled = false;
                _reportsMenuReExecuteReport.Enabled = false;
                _reportsMenuRePromptReport.Enabled = false;
                _reportsMenuCancelHistoryItem.Enabled = false;
            }

            // The two hide-dialog options are read again from ConfigOptions each time, so a change
            // to either setting shows the next time the menu is populated.
            _reportsMenuHideDialog.Checked = ConfigOptions.HideDialogAfterExecute;
            _reportsMenuHideDialogAfterNavigate.Checked = ConfigOptions.HideDialogAfterNavigate;
            // This runs before the popup items copy each menu item's Font below, so any font
            // change it makes to the menu items is carried over to the popups.
            this.SetReportsMenuDefaultItem();

            //
            // Set toolbar enabled state
            //
            _mainToolBar.Items[11].Enabled = _reportsMenuEdit.Enabled;
            // Toolbar buttons are reached by fixed positions in _mainToolBar.Items, so adding,
            // removing or reordering toolbar items would make these lines act on other buttons.
            // The item at 10 is shown or hidden together with the item at 11.
            _mainToolBar.Items[10].Visible = _mainToolBar.Items[11].Visible;
            // The toolbar item at 13 follows Run, the item at 15 follows Refresh and the item at
            // 16 follows Re-prompt.
            _mainToolBar.Items[13].Enabled = _reportsMenuRunReport.Enabled;
            _mainToolBar.Items[15].Enabled = _reportsMenuRefreshReport.Enabled;
            _mainToolBar.Items[16].Enabled = _reportsMenuRePromptReport.Enabled;

            //
            // Set popup toolbar enabled state
            //
            _mainToolBar.Items[11].Enabled = _reportsMenuEdit.Enabled;
            // Each run button copies only the Enabled state of its menu item, not its Font.
            _runButtonReport.Enabled = _reportsMenuRunReport.Enabled;
            _runButtonHistory.Enabled = _reportsMenuRunToHistory.Enabled;
            _runButtonGrid.Enabled = _reportsMenuRunToGrid.Enabled;
            _runButtonChart.Enabled = _reportsMenuRunToChart.Enabled;
            _runButtonGridChart.Enabled = _reportsMenuRunToGridChart.Enabled;
            _runButtonOutline.Enabled = _reportsMenuRunToOutline.Enabled;
            _runButtonPivotTable.Enabled = _reportsMenuRunToPivotTable.Enabled;
            _runButtonPivotChart.Enabled = _reportsMenuRunToPivotChart.Enabled;
            _runButtonPivotTablePivotChart.Enabled = _reportsMenuRunToPivotTablePivotChart.Enabled;
            _runButtonFlattened.Enabled = _reportsMenuRunFlattened.Enabled;
            _runButtonQuickGrid.Enabled = _reportsMenuRunToCSVGrid.Enabled;
            _runButtonPDF.Enabled = _reportsMenuRunToPDF.Enabled;
            _runButtonCustomFlash.Enabled = _reportsMenuRunToCustomFlash.Enabled;
            _runButtonViewMode.Enabled = _reportsMenuRunToViewMode.Enabled;
            _runButtonFlashMode.Enabled = _reportsMenuRunToFlash.Enabled;

            //
            // Set popup menu enabled state
            //
            _popupFolderDetailRunReport.Enabled = _reportsMenuRunReport.Enabled;
            // Folder popup items copy both Enabled and Font from the main menu item, so the popup
            // shows the same enabled state and the same font as the menu.
            _popupFolderDetailRunReport.Font = _reportsMenuRunReport.Font;
            // Run to History copies only Enabled, not Font.
            _popupFolderDetailRunToHistory.Enabled = _reportsMenuRunToHistory.Enabled;
            _popupFolderDetailRunToGrid.Enabled = _reportsMenuRunToGrid.Enabled;
            _popupFolderDetailRunToGrid.Font = _reportsMenuRunToGrid.Font;
            _popupFolderDetailRunToChart.Enabled = _reportsMenuRunToChart.Enabled;
            _popupFolderDetailRunToChart.Font = _reportsMenuRunToChart.Font;
            _popupFolderDetailRunToGridChart.Enabled = _reportsMenuRunToGridChart.Enabled;
            _popupFolderDetailRunToGridChart.Font = _reportsMenuRunToGridChart.Font;
            _popupFolderDetailRunToOutline.Enabled = _reportsMenuRunToOutline.Enabled;
            _popupFolderDetailRunToOutline.Font = _reportsMenuRunToOutline.Font;
            _popupFolderDetailRunToPivotTable.Enabled = _reportsMenuRunToPivotTable.Enabled;
            _popupFolderDetailRunToPivotTable.Font = _reportsMenuRunToPivotTable.Font;
            _popupFolderDetailRunToPivotChart.Enabled = _reportsMenuRunToPivotChart.Enabled;
            _popupFolderDetailRunToPivotChart.Font = _reportsMenuRunToPivotChart.Font;
            _popupFolderDetailRunToPivotTablePivotChart.Enabled = _reportsMenuRunToPivotTablePivotChart.Enabled;
            _popupFolderDetailRunToPivotTablePivotChart.Font = _reportsMenuRunToPivotTablePivotChart.Font;
            _popupFolderDetailRunFlattened.Enabled = _reportsMenuRunFlattened.Enabled;
            _popupFolderDetailRunFlattened.Font = _reportsMenuRunFlattened.Font;
            _popupFolderDetailRunToCSVGrid.Enabled = _reportsMenuRunToCSVGrid.Enabled;
            _popupFolderDetailRunToCSVGrid.Font = _reportsMenuRunToCSVGrid.Font;
            _popupFolderDetailRunToPDF.Enabled = _reportsMenuRunToPDF.Enabled;
            _popupFolderDetailRunToPDF.Font = _reportsMenuRunToPDF.Font;
            _popupFolderDetailRunToCustomFlash.Enabled = _reportsMenuRunToCustomFlash.Enabled;
            _popupFolderDetailRunToCustomFlash.Font = _reportsMenuRunToCustomFlash.Font;
            _popupFolderDetailRunToViewMode.Enabled = _reportsMenuRunToViewMode.Enabled;
            _popupFolderDetailRunToViewMode.Font = _reportsMenuRunToViewMode.Font;
            _popupFolderDetailRunToFlash.Enabled = _reportsMenuRunToFlash.Enabled;
            _popupFolderDetailRunToFlash.Font = _reportsMenuRunToFlash.Font;
            _popupFolderDetailEdit.Enabled = _reportsMenuEdit.Enabled;
            // The search popup mirrors the same set of items as the folder popup, including Edit.
            _popupSearchDetailRunReport.Enabled = _reportsMenuRunReport.Enabled;
            _popupSearchDetailRunReport.Font = _reportsMenuRunReport.Font;
            _popupSearchDetailRunToHistory.Enabled = _reportsMenuRunToHistory.Enabled;
            _popupSearchDetailRunToGrid.Enabled = _reportsMenuRunToGrid.Enabled;
            _popupSearchDetailRunToGrid.Font = _reportsMenuRunToGrid.Font;
            _popupSearchDetailRunToChart.Enabled = _reportsMenuRunToChart.Enabled;
            _popupSearchDetailRunToChart.Font = _reportsMenuRunToChart.Font;
            _popupSearchDetailRunToGridChart.Enabled = _reportsMenuRunToGridChart.Enabled;
            _popupSearchDetailRunToGridChart.Font = _reportsMenuRunToGridChart.Font;
            _popupSearchDetailRunToOutline.Enabled = _reportsMenuRunToOutline.Enabled;
            _popupSearchDetailRunToOutline.Font = _reportsMenuRunToOutline.Font;
            _popupSearchDetailRunToPivotTable.Enabled = _reportsMenuRunToPivotTable.Enabled;
            _popupSearchDetailRunToPivotTable.Font = _reportsMenuRunToPivotTable.Font;
            _popupSearchDetailRunToPivotChart.Enabled = _reportsMenuRunToPivotChart.Enabled;
            _popupSearchDetailRunToPivotChart.Font = _reportsMenuRunToPivotChart.Font;
            _popupSearchDetailRunToPivotTablePivotChart.Enabled = _reportsMenuRunToPivotTablePivotChart.Enabled;
            _popupSearchDetailRunToPivotTablePivotChart.Font = _reportsMenuRunToPivotTablePivotChart.Font;
            _popupSearchDetailRunFlattened.Enabled = _reportsMenuRunFlattened.Enabled;
            _popupSearchDetailRunFlattened.Font = _reportsMenuRunFlattened.Font;
            _popupSearchDetailRunToCSVGrid.Enabled = _reportsMenuRunToCSVGrid.Enabled;
            _popupSearchDetailRunToCSVGrid.Font = _reportsMenuRunToCSVGrid.Font;
            _popupSearchDetailRunToPDF.Enabled = _reportsMenuRunToPDF.Enabled;
            _popupSearchDetailRunToPDF.Font = _reportsMenuRunToPDF.Font;
            _popupSearchDetailRunToCustomFlash.Enabled = _reportsMenuRunToCustomFlash.Enabled;
            _popupSearchDetailRunToCustomFlash.Font = _reportsMenuRunToCustomFlash.Font;
            _popupSearchDetailRunToViewMode.Enabled = _reportsMenuRunToViewMode.Enabled;
            _popupSearchDetailRunToViewMode.Font = _reportsMenuRunToViewMode.Font;
            _popupSearchDetailRunToFlash.Enabled = _reportsMenuRunToFlash.Enabled;
            _popupSearchDetailRunToFlash.Font = _reportsMenuRunToFlash.Font;
            _popupSearchDetailEdit.Enabled = _reportsMenuEdit.Enabled;
            // The history popup has no Run to History or Edit item but adds Cancel.
            _popupHistoryDetailRunReport.Enabled = _reportsMenuRunReport.Enabled;
            _popupHistoryDetailRunReport.Font = _reportsMenuRunReport.Font;
            _popupHistoryDetailRunToGrid.Enabled = _reportsMenuRunToGrid.Enabled;
            _popupHistoryDetailRunToGrid.Font = _reportsMenuRunToGrid.Font;
            _popupHistoryDetailRunToChart.Enabled = _reportsMenuRunToChart.Enabled;
            _popupHistoryDetailRunToChart.Font = _reportsMenuRunToChart.Font;
            // Grid+Chart here reads the Chart menu item rather than the Grid+Chart item. Every
            // branch above sets the two to the same Enabled value, so only their fonts could
            // differ.
            _popupHistoryDetailRunToGridChart.Enabled = _reportsMenuRunToChart.Enabled;
            _popupHistoryDetailRunToGridChart.Font = _reportsMenuRunToChart.Font;
            _popupHistoryDetailRunToOutline.Enabled = _reportsMenuRunToOutline.Enabled;
            _popupHistoryDetailRunToOutline.Font = _reportsMenuRunToOutline.Font;
            _popupHistoryDetailRunToPivotTable.Enabled = _reportsMenuRunToPivotTable.Enabled;
            _popupHistoryDetailRunToPivotTable.Font = _reportsMenuRunToPivotTable.Font;
            _popupHistoryDetailRunToPivotChart.Enabled = _reportsMenuRunToPivotChart.Enabled;
            _popupHistoryDetailRunToPivotChart.Font = _reportsMenuRunToPivotChart.Font;
            _popupHistoryDetailRunToPivotTablePivotChart.Enabled = _reportsMenuRunToPivotTablePivotChart.Enabled;
            _popupHistoryDetailRunToPivotTablePivotChart.Font = _reportsMenuRunToPivotTablePivotChart.Font;
            _popupHistoryDetailRunFlattened.Enabled = _reportsMenuRunFlattened.Enabled;
            _popupHistoryDetailRunFlattened.Font = _reportsMenuRunFlattened.Font;
            // Cancel follows the menu's Cancel History Item, which only the history list branch
            // can enable.
            _popupHistoryDetailCancel.Enabled = _reportsMenuCancelHistoryItem.Enabled;	
            _popupHistoryDetailCancel.Font = _reportsMenuCancelHistoryItem.Font;	
            _popupHistoryDetailRunToCSVGrid.Enabled = _reportsMenuRunToCSVGrid.Enabled;
            _popupHistoryDetailRunToCSVGrid.Font = _reportsMenuRunToCSVGrid.Font;
            _popupHistoryDetailRunToPDF.Enabled = _reportsMenuRunToPDF.Enabled;
            _popupHistoryDetailRunToPDF.Font = _reportsMenuRunToPDF.Font;
            _popupHistoryDetailRunToCustomFlash.Enabled = _reportsMenuRunToCustomFlash.Enabled;
            _popupHistoryDetailRunToCustomFlash.Font = _reportsMenuRunToCustomFlash.Font;
            _popupHistoryDetailRunToViewMode.Enabled = _reportsMenuRunToViewMode.Enabled;
            _popupHistoryDetailRunToViewMode.Font = _reportsMenuRunToViewMode.Font;
            _popupHistoryDetailRunToFlash.Enabled = _reportsMenuRunToFlash.Enabled;
            _popupHistoryDetailRunToFlash.Font = _reportsMenuRunToFlash.Font;
        }

        //
        // Sets the Documents menu items enabled state and bound state.
        //
        private void PopulateDocumentMenu(bool loadReportInfo)
        {
            // When loadReportInfo is true the report info list is reloaded first, so the item
            // count checked below is current. When it is false, the count comes from the list as
            // last loaded.
            if (loadReportInfo == true)
            {
                this.PopulateReportInfoDetails();
            }

            //
            // Set enabled state
            //
            _documentMenuRefresh.Enabled = _detailsReportInfo.ReportInfoList.Items.Count > 0;
            // Refresh and every item copying it depend only on the report info list having at
            // least one item. An empty list disables Refresh, Re-execute, Re-prompt, Clear All,
            // Clear Data All and Delete All together.
            _documentMenuReExecute.Enabled = _documentMenuRefresh.Enabled;
            _documentMenuRePrompt.Enabled = _documentMenuRefresh.Enabled;
            _documentMenuClearAll.Enabled = _documentMenuRefresh.Enabled;
            _documentMenuClearDataAll.Enabled = _documentMenuRefresh.Enabled;
            _documentMenuDeleteAll.Enabled = _documentMenuRefresh.Enabled;
            // Clear Prompt Answers depends only on the stored prompt answer count in
            // BelraBex.Kernel, not on the report info list.
            _documentMenuClearPromptAnswers.Enabled = BelraBex.Kernel.PromptAnswers.Count > 0;
        }

        //
        // Sets the SmartTags menu items enabled state and bound state.
        //
        private void PopulateSmartTagsMenu()
        {
            //
            // Set enabled state
            //
            if (IsFolderView(_currentDetailsView))
            {
                // A folder selection can only offer report smart tags, and the alias item always
                // matches the plain item; project smart tags stay off.
                _smartTagsMenuReport.Enabled = CanReportSmartTagFolderSelection();
                _smartTagsMenuAliasReport.Enabled = _smartTagsMenuReport.Enabled;
                _smartTagsMenuProject.Enabled = false;
                _smartTagsMenuAliasProject.Enabled = false;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
            {
                // Search is the only view where both report and project smart tags can be enabled,
                // each from its own check on the search selection.
                _smartTagsMenuReport.Enabled = CanReportSmartTagSearchSelection();
                _smartTagsMenuAliasReport.Enabled = _smartTagsMenuReport.Enabled;
                _smartTagsMenuProject.Enabled = CanProjectSmartTagSearchSelection();
                _smartTagsMenuAliasProject.Enabled = _smartTagsMenuProject.Enabled;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT)
            {
                // The project view offers only project smart tags.
                _smartTagsMenuReport.Enabled = false;
                _smartTagsMenuAliasReport.Enabled = false;
                _smartTagsMenuProject.Enabled = CanProjectSmartTagProjectSelection();
                _smartTagsMenuAliasProject.Enabled = _smartTagsMenuProject.Enabled;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
            {
                // The history list offers report smart tags from its own selection check.
                _smartTagsMenuReport.Enabled = CanReportSmartTagHistorySelection();
                _smartTagsMenuAliasReport.Enabled = _smartTagsMenuReport.Enabled;
                _smartTagsMenuProject.Enabled = false;
                _smartTagsMenuAliasProject.Enabled = false;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
            {

                // In the report info view the report smart tag state comes from
                // _detailsReportInfo's own selection check.
                _smartTagsMenuReport.Enabled = _detailsReportInfo.CanSmartTagSelection();
                _smartTagsMenuAliasReport.Enabled = _smartTagsMenuReport.Enabled;
                _smartTagsMenuProject.Enabled = false;
                _smartTagsMenuAliasProject.Enabled = false;
            }
            else
            {
                // Any other view disables all four smart tag items.
                _smartTagsMenuReport.Enabled = false;
                _smartTagsMenuAliasReport.Enabled = false;
                _smartTagsMenuProject.Enabled = false;
                _smartTagsMenuAliasProject.Enabled = false;
            }

            //
            // Set popup menu enabled state
            //
            _popupFolderDetailSmartTagReport.Enabled = _smartTagsMenuReport.Enabled;
            // Popup items copy only Enabled here; fonts are left unchanged.
            _popupFolderDetailSmartTagAliasReport.Enabled = _smartTagsMenuAliasReport.Enabled;
            _popupSearchDetailSmartTagReport.Enabled = _smartTagsMenuReport.Enabled;
            _popupSearchDetailSmartTagAliasReport.Enabled = _smartTagsMenuAliasReport.Enabled;
            _popupHistoryDetailSmartTagReport.Enabled = _smartTagsMenuReport.Enabled;
            // The history alias item reads the plain report item instead of the alias item. Every
            // branch above sets the two to the same value, so the result is the same.
            _popupHistoryDetailSmartTagAliasReport.Enabled = _smartTagsMenuReport.Enabled;
            _popupProjectDetailSmartTagProject.Enabled = _smartTagsMenuProject.Enabled;
            _popupProjectDetailSmartTagAliasProject.Enabled = _smartTagsMenuAliasProject.Enabled;
        }

        //
        // Sets the help menu items enabled state and bound state.
        //
        private void PopulateHelpMenu()
        {
            //
            // Set enabled state
            //
            _helpMenuHelp.Enabled = true;
            _helpMenuAbout.Enabled = true;

            // The help toolbar button at fixed index 24 follows the help menu item, which is
            // always enabled here.
            _mainToolBar.Items[24].Enabled = _helpMenuHelp.Enabled;
        }

        #endregion//Main Menu

        #region Main Views

        /// <summary>
        /// Maps ConfigOptions.DefaultView to the details view to open at start. Any value not
        /// listed falls back to the shared reports view.
        /// </summary>
        private void ShowDefaultView()
        {
            if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.MY_REPORTS)
            {
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_MY_REPORTS);
            }
            else if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.SHARED_REPORTS)
            {
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS);
            }
            else if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.CREATE_REPORT)
            {
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_CREATE_REPORT);
            }
            else if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.CREATE_DOCUMENT)
            {
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT);
            }
            else if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.REPORTS_LIST)
            {
                // The REPORTS_LIST setting opens the report info view.
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_REPORT_INFO);
            }
            else if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.HISTORY_LIST)
            {
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_HISTORY_LIST);
            }
            else if (BelraBex.ConfigOptions.DefaultView == BelraBex.EnumDefaultView.PROJECTS)
            {
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_PROJECT);
            }
            else
            {
                // The fallback matches the SHARED_REPORTS branch, so an unrecognised setting still
                // opens a view.
                this.ShowDetails(EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS);
            }
        }

        /// <summary>
        /// Opens the smart tag details view directly, with no selection check.
        /// </summary>
        private void ShowSmartTagDetails()
        {
            this.ShowDetails(EnumDetailsView.DETAILS_VIEW_SMART_TAG);
        }

        /// <summary>
        /// Uses only the first selected shortcut and does nothing when none is selected. Each
        /// shortcut's Tag must hold a boxed EnumDetailsView; unboxing anything else throws.
        /// </summary>
        private void ShowSelectedShortcutDetails()
        {
            if (_shortcutsList.SelectedItems.Count > 0)
            {
                this.ShowDetails((EnumDetailsView)_shortcutsList.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// Returns true for exactly six web editor and template views and false for every other
        /// view.
        /// </summary>
        private bool IsWebView(EnumDetailsView detailsView)
        {
            return (detailsView == EnumDetailsView.DETAILS_VIEW_WEB_REPORT_EDITOR
                    || detailsView == EnumDetailsView.DETAILS_VIEW_WEB_REPORT_TEMPLATES
                    || detailsView == EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_EDITOR
                    || detailsView == EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES
                    || detailsView == EnumDetailsView.DETAILS_VIEW_WEB_PROMPT_EDITOR
                    || detailsView == EnumDetailsView.DETAILS_VIEW_WEB_FILTER_EDITOR);
        }

        /// <summary>
        /// The zero value of EnumDetailsView counts as a folder view, as do the folder, shared
        /// reports, create report and create document views. For all of these the Populate methods
        /// use the folder selection checks.
        /// </summary>
        private bool IsFolderView(EnumDetailsView detailsView)
        {
            return (detailsView == EnumDetailsView.DETAILS_VIEW_FOLDER || detailsView == 0
                    || detailsView == EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS
                    || detailsView == EnumDetailsView.DETAILS_VIEW_CREATE_REPORT
                    || detailsView == EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT);
        }

        /// <summary>
        /// Translates an EnumWebViews value into the matching details view and returns whatever the
        /// EnumDetailsView overload returns. Any value not listed returns false without calling
        /// that overload, so the current view stays as it is.
        /// </summary>
        private bool ShowDetails(OfficeAdapters.EnumWebViews webView)
        {
            switch (webView)
            {
                case OfficeAdapters.EnumWebViews.WEB_REPORT_EDITOR:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_REPORT_EDITOR);
                case OfficeAdapters.EnumWebViews.WEB_REPORT_TEMPLATES:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_REPORT_TEMPLATES);
                case OfficeAdapters.EnumWebViews.WEB_DOCUMENT_EDITOR:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_EDITOR);
                case OfficeAdapters.EnumWebViews.WEB_DOCUMENT_TEMPLATES:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES);
                case OfficeAdapters.EnumWebViews.WEB_PROMPT_EDITOR:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_PROMPT_EDITOR);
                case OfficeAdapters.EnumWebViews.WEB_FILTER_EDITOR:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_FILTER_EDITOR);
                case OfficeAdapters.EnumWebViews.WEB_CUSTOM_GROUP_EDITOR:
                    return ShowDetails(EnumDetailsView.DETAILS_VIEW_WEB_CUSTOM_GROUP_EDITOR);
                default:
                    return false;
            }
        }

        #endregion//Main Views        
    }
}
