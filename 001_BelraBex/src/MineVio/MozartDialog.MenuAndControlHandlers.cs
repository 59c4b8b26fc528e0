/*
 * Connects the menu items, popup menus, details lists, folder tree and form move and resize events
 * of MozartDialog to the dialog's helper methods. Nearly every handler forwards in one line. It
 * picks an EnumDetailsView to show, or an EnumPresentAs to run the selection with (a fixed value
 * or the configured Kernel.ConfigOptions.PresentationType), or a comparison type for a clicked
 * column. Show/hide toggles come in pairs, one in the View menu and one in a popup: each flips its
 * own check mark, copies it to its twin, then shows or hides the pane. Selection changes in every
 * details list refresh the description first and the menus second.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	public partial class MozartDialog : System.Windows.Forms.Form
	{
		#region ViewMenu_GUIHandlers
		/// <summary>
		/// Toggles the shortcut bar. The check mark is flipped first and then copied to
		/// _popupShortcutsShow, so whichever menu the user opens next shows the same state;
		/// _popupShortcutsShow_Click does the mirror image. ShowShortcutBarView receives the new
		/// state: a checked item that is clicked becomes false and the bar is hidden.
		/// </summary>
		private void _viewMenuShowShortcut_Click(System.Object sender, System.EventArgs e)
		{
			this._viewMenuShowShortcut.Checked = !this._viewMenuShowShortcut.Checked;
			// Copying the value rather than toggling the popup item too keeps the twins equal even
			// if they had drifted apart.
			this._popupShortcutsShow.Checked = this._viewMenuShowShortcut.Checked;
			ShowShortcutBarView(this._viewMenuShowShortcut.Checked);
		}
		
		
		/// <summary>
		/// Same toggle pattern for the folder tree pane, kept in step with _popupFolderTreeShow.
		/// </summary>
		private void _viewMenuShowFolderTree_Click(System.Object sender, System.EventArgs e)
		{
			this._viewMenuShowFolderTree.Checked = !this._viewMenuShowFolderTree.Checked;
			this._popupFolderTreeShow.Checked = this._viewMenuShowFolderTree.Checked;
			ShowFolderTreeView(this._viewMenuShowFolderTree.Checked);
		}
		
		
		/// <summary>
		/// Same toggle pattern for the description pane, kept in step with
		/// _popupDescriptionShowDesc.
		/// </summary>
		private void _viewMenuShowDesc_Click(System.Object sender, System.EventArgs e)
		{
			this._viewMenuShowDesc.Checked = !this._viewMenuShowDesc.Checked;
			this._popupDescriptionShowDesc.Checked = this._viewMenuShowDesc.Checked;
			ShowDescriptionView(this._viewMenuShowDesc.Checked);
		}
		
		
		/// <summary>
		/// Each View menu shortcut switches the details area to one EnumDetailsView. The popup
		/// shortcut menu further down has handlers that pass the same values, so either route lands
		/// on the same view.
		/// </summary>
		private void _viewMenuMyReports_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_MY_REPORTS);
		}
		
		private void _viewMenuSharedReports_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS);
		}
		
		private void _viewMenuHistoryList_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_HISTORY_LIST);
		}

        private void _viewMenuReportInfo_Click(System.Object sender, System.EventArgs e)
        {
            ShowDetails(EnumDetailsView.DETAILS_VIEW_REPORT_INFO);
        }

        private void _viewMenuProjects_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_PROJECT);
		}

		

		
		private void _viewMenuSmartTags_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_SMART_TAG);
		}
		#endregion
		#region ToolsMenu
		
		private void _toolsMenuOptions_Click(System.Object sender, System.EventArgs e)
		{
			OpenOptionsDialog();
		}
		#endregion
		#region Details_Controls
		/// <summary>
		/// When a project row is selected, the description pane is refilled from the project list
		/// first and the menus are re-evaluated afterwards. Every details list's
		/// SelectedIndexChanged handler in this file keeps this same two-step order.
		/// </summary>
		private void _detailsProjects_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			PopulateDescription(this._detailsProjects);
			PopulateMenus();
		}
		#endregion
		#region FileMenu_GUIHandlers
		
		private void _fileMenuConnectToNewProject_Click(System.Object sender, System.EventArgs e)
		{
			ConnectToNewProject();
		}
		#endregion
		#region FolderDetails_Handlers
		/// <summary>
		/// Double-clicking in the folder details runs or drills into the selection with the
		/// configured presentation type. The false argument matches the Return key path in
		/// _detailsFolder_KeyDown, so both gestures behave the same.
		/// </summary>
		private void _detailsFolder_DoubleClick(System.Object sender, System.EventArgs e)
		{
			ExecuteOrDrillFolderDetailsSelection(Kernel.ConfigOptions.PresentationType, false);
		}

		/// <summary>
		/// Keyboard shortcuts for the folder list: Backspace goes up one folder, Return behaves
		/// like a double-click and Delete removes the selection. Other keys fall through untouched,
		/// because nothing here sets e.Handled.
		/// </summary>
		private void _detailsFolder_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back)
			{
				DrillUpFolder();
			}
			else if (e.KeyCode == Keys.Return)
			{				
				ExecuteOrDrillFolderDetailsSelection(Kernel.ConfigOptions.PresentationType, false);
			}
			else if (e.KeyCode == Keys.Delete)
			{
				DeleteFolderDetailsSelection();
			}
		}
		#endregion
		#region ShortcutsList
		private void _shortcutsList_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			ShowSelectedShortcutDetails();
		}
		#endregion
		#region FolderTree
		
		private void _folderTree_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// WinForms calls AfterSelect for many reasons, not just when the user selects
			// a node. So we need to be sure that AfterSelect is called in response to a 
			// user selection before we populate the _detailsFolder control.
            if (e.Action != TreeViewAction.Unknown)
			{
				// Passes true here, whereas AfterExpand passes false. Only this path then
				// refreshes the folder details, so expanding a node calls PopulateFolderTree
				// without touching the details list.
				PopulateFolderTree(e.Node, true);
				ShowFolderDetails();
			}
		}
		
		/// <summary>
		/// Runs on every expansion, including ones WinForms raises itself, because unlike
		/// AfterSelect there is no e.Action test here.
		/// </summary>
		private void _folderTree_AfterExpand(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			PopulateFolderTree(e.Node, false);
		}
		#endregion
		#region FolderDetails
		private void _detailsFolder_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			PopulateDescription(this._detailsFolder);
			PopulateMenus();
		}
		
		/// <summary>
		/// Chooses a comparer type per column. The name column sorts as text with the extra
		/// arguments true and 3. The modification time column sorts as dates, so chronological
		/// order wins over string order: as text "10/02" precedes "9/30", while as dates it
		/// follows. Every other column falls back to plain text.
		/// </summary>
		private void _detailsFolder_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if (e.Column == this._detailsFolderColName.Index)
			{
				Utils.SortListViewColumns(this._detailsFolder, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, true, 3);
			}
			else if (e.Column == this._detailsFolderColModTime.Index)
			{
				Utils.SortListViewColumns(this._detailsFolder, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME);
			}
			else
			{
				Utils.SortListViewColumns(this._detailsFolder, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
			}
		}
		#endregion
		#region HistoryDetails
		/// <summary>
		/// In the history list both the creation and the finish time columns compare as dates, and
		/// all others compare as text. Columns are matched through each header's Index, so the
		/// mapping follows the headers if their order in the Columns collection changes.
		/// </summary>
		private void _detailsHistory_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if ((e.Column == this._detailsHistoryColCreationTime.Index) ||
				(e.Column == this._detailsHistoryColFinishTime.Index))
			{
				Utils.SortListViewColumns(this._detailsHistory, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME);
			}
			else
			{
				Utils.SortListViewColumns(this._detailsHistory, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
			}
		}
		#endregion
		#region Projects Details
		/// <summary>
		/// The projects and smart tags lists use the overload that takes only the list and the
		/// column, leaving the comparison to the default of Utils.SortListViewColumns.
		/// </summary>
		private void _detailsProjects_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Utils.SortListViewColumns(this._detailsProjects, e.Column);
		}
        #endregion
        #region SmartTags Details
        private void _detailsSmartTags_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Utils.SortListViewColumns(this._detailsSmartTags, e.Column);
		}

		#endregion
		#region HelpMenu
		
		private void _helpMenuAbout_Click(System.Object sender, System.EventArgs e)
		{
			OpenAboutDialog();
		}
		#endregion
		#region CloseMenu
		private void _fileMenuHide_Click(System.Object sender, System.EventArgs e)
		{
			HideDialog();
		}
		#endregion
		#region ReportsMenu
		/// <summary>
		/// All Reports menu run items go through ProcessDetailsSelection. The plain Run item uses
		/// the configured Kernel.ConfigOptions.PresentationType, while each Run To item forces one
		/// EnumPresentAs value regardless of that setting.
		/// </summary>
		private void _reportsMenuRunReport_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		
		/// <summary>
		/// Same as Run Report but with the second argument set to true; the folder popup's Run To
		/// History item passes the same pair.
		/// </summary>
		private void _reportsMenuRunToHistory_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(Kernel.ConfigOptions.PresentationType, true);
		}
		
		private void _reportsMenuRunToGrid_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_GRID);
		}
		
		private void _reportsMenuRunToChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_CHART);
		}
		
		private void _reportsMenuRunToOutline_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_OUTLINE_MODE);
		}
		
		private void _reportsMenuRunToCSVGrid_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_CSV_GRID);
		}
		
		private void _popupFolderDetailRunToOutline_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_OUTLINE_MODE);
		}
		
		/// <summary>
		/// Unlike its folder and history counterparts, this search popup item routes through
		/// ExecuteOrNavigateSearchDetailsSelection rather than ProcessDetailsSelection.
		/// </summary>
		private void _popupSearchDetailRunToOutline_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_OUTLINE_MODE);
		}
		
		private void _popupHistoryDetailRunToOutline_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_OUTLINE_MODE);
		}
		
		private void _reportsMenuRunToPivotTable_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE);
		}
		
		private void _reportsMenuRunToPivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTCHART);
		}
		
		private void _reportsMenuRunToPivotTablePivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART);
		}
		
		private void _reportsMenuRunFlattened_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLATTENED);
		}
        /// <summary>
        /// Refreshes the selected report information entries with both flags false. Double-click
        /// and Return on _detailsReportInfo make the identical call.
        /// </summary>
        private void _reportsMenuRefreshReport_Click(Object sender, EventArgs e)
        {
            _detailsReportInfo.RefreshReportInformationSelection(false, false);
        }
        private void _reportsMenuRefreshDocument_Click(System.Object sender, System.EventArgs e)
		{
			RefreshOfficeDocument();
		}

		/// <summary>
		/// Flips the Format Results check mark and writes the new state straight into
		/// Kernel.ConfigOptions.FormatResults, so after each click the check mark and the option
		/// hold the same value.
		/// </summary>
		private void _reportsMenuFormatReportResult_Click(System.Object sender, System.EventArgs e)
		{
			this._reportsMenuFormatReportResult.Checked = !this._reportsMenuFormatReportResult.Checked;
            Kernel.ConfigOptions.FormatResults = this._reportsMenuFormatReportResult.Checked;
        }
        #endregion
        #region HistoryList
        private void _detailsHistory_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			PopulateDescription(this._detailsHistory);
			PopulateMenus();
		}
		
		
		/// <summary>
		/// Double-click and Return both execute the selected history entries with the configured
		/// presentation type, and Delete removes them.
		/// </summary>
		private void _detailsHistory_DoubleClick(System.Object sender, System.EventArgs e)
		{
			ExecuteHistoryDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		
		private void _detailsHistory_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				ExecuteHistoryDetailsSelection(Kernel.ConfigOptions.PresentationType);
			else if (e.KeyCode == Keys.Delete)
				DeleteHistoryListSelection();
		}
		#endregion
		#region SmartTags
		/// <summary>
		/// Delete is the only key the smart tags list reacts to.
		/// </summary>
		private void _detailsSmartTags_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				DeleteSmartTagsDetailsSelection();
			}
		}
		#endregion
		#region ProjectDetails
		/// <summary>
		/// Double-click, Return, the popup Connect item and the File menu Connect item all funnel
		/// into ConnectProjectDetailsSelection.
		/// </summary>
		private void _detailsProjects_DoubleClick(System.Object sender, System.EventArgs e)
		{
			ConnectProjectDetailsSelection();
		}
		
		private void _detailsProjects_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ConnectProjectDetailsSelection();
			}
		}
        #endregion
        #region ReportInfoDetails
        /// <summary>
        /// Column widths are saved before the description and menus are refreshed. The description
        /// is built from the inner ReportInfoList of _detailsReportInfo rather than from the
        /// control itself.
        /// </summary>
        private void _detailsReportInfo_SelectedIndexChanged(Object sender, EventArgs e)
        {
            SaveColumnWidths();
            PopulateDescription(_detailsReportInfo.ReportInfoList);
            PopulateMenus();
        }

        private void _detailsReportInfo_DoubleClick(Object sender, EventArgs e)
        {
            _detailsReportInfo.RefreshReportInformationSelection(false, false);
        }

        /// <summary>
        /// Return refreshes the selected report information just like a double-click. Delete
        /// removes it with EnumClearDelete.DELETE_ALL, the same mode the Edit menu Delete uses.
        /// </summary>
        private void _detailsReportInfo_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _detailsReportInfo.RefreshReportInformationSelection(false, false);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteReportInfoDetailsSelection(EnumClearDelete.DELETE_ALL);
            }

        }
        #endregion
		#region ViewMenuRefresh
		/// <summary>
		/// Refreshes whichever view _currentDetailsView names at click time, whereas each popup
		/// Refresh View item names its own fixed view.
		/// </summary>
		private void _viewMenuRefreshView_Click(System.Object sender, System.EventArgs e)
		{
			RefreshDetails(this._currentDetailsView);
		}
		#endregion
		#region SmartTags
		private void _detailsSmartTags_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			PopulateDescription(this._detailsSmartTags);
			PopulateMenus();
		}
		
		/// <summary>
		/// The report and alias report smart tag actions differ only in the boolean they pass. The
		/// history and folder popups repeat the same pair.
		/// </summary>
		private void _smartTagsMenuReport_Click(System.Object sender, System.EventArgs e)
		{
			ReportSmartTagDetailsSelection(false);
		}
		
		private void _smartTagsMenuAliasReport_Click(System.Object sender, System.EventArgs e)
		{
			ReportSmartTagDetailsSelection(true);
		}
		
		private void _smartTagsMenuProject_Click(System.Object sender, System.EventArgs e)
		{
			ProjectSmartTagDetailsSelection(false);
		}
		
		private void _smartTagsMenuAliasProject_Click(System.Object sender, System.EventArgs e)
		{
			ProjectSmartTagDetailsSelection(true);
		}
		#endregion
		#region EditMenus
		/// <summary>
		/// Folder Up in the View menu shares DrillUpFolder with the Backspace key in the folder
		/// list.
		/// </summary>
		private void _viewMenuFolderUp_Click(System.Object sender, System.EventArgs e)
		{
			DrillUpFolder();
		}
		private void _editMenuDelete_Click(System.Object sender, System.EventArgs e)
		{
			DeleteDetailsSelection(EnumClearDelete.DELETE_ALL);
		}
		#endregion
		#region PopupShortcutsMenu
		/// <summary>
		/// Popup twin of _viewMenuShowShortcut_Click: flips its own check mark, copies it to the
		/// View menu item, then shows or hides the shortcut bar.
		/// </summary>
		private void _popupShortcutsShow_Click(System.Object sender, System.EventArgs e)
		{
			this._popupShortcutsShow.Checked = !this._popupShortcutsShow.Checked;
			this._viewMenuShowShortcut.Checked = this._popupShortcutsShow.Checked;
			ShowShortcutBarView(this._popupShortcutsShow.Checked);
		}
		
		
		/// <summary>
		/// Popup shortcut entries mirror the View menu ones and pass the same EnumDetailsView
		/// values.
		/// </summary>
		private void _popupShortcutsMyReports_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_MY_REPORTS);
		}
		
		
		private void _popupShortcutsSharedReports_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS);
		}
		
		private void _popupShortcutsHistoryList_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_HISTORY_LIST);
		}


        private void _popupShortcutsReportInfo_Click(System.Object sender, System.EventArgs e)
        {
            ShowDetails(EnumDetailsView.DETAILS_VIEW_REPORT_INFO);
        }

        private void _popupShortcutsProjects_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_PROJECT);
		}


        private void _popupShortcutsSearchResults_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_SEARCH);
		}


        private void _popupShortcutsSmartTags_Click(System.Object sender, System.EventArgs e)
        {
            ShowDetails(EnumDetailsView.DETAILS_VIEW_SMART_TAG);
        }
		#endregion
		#region PopupViewsMenu
		/// <summary>
		/// Popup twin of the View menu folder tree toggle, with the same flip, copy and show order.
		/// </summary>
		private void _popupFolderTreeShow_Click(System.Object sender, System.EventArgs e)
		{
			this._popupFolderTreeShow.Checked = !this._popupFolderTreeShow.Checked;
			this._viewMenuShowFolderTree.Checked = this._popupFolderTreeShow.Checked;
			ShowFolderTreeView(this._popupFolderTreeShow.Checked);
		}
		
		/// <summary>
		/// Popup twin of the View menu description toggle, with the same flip, copy and show order.
		/// </summary>
		private void _popupDescriptionShowDesc_Click(System.Object sender, System.EventArgs e)
		{
			this._popupDescriptionShowDesc.Checked = !this._popupDescriptionShowDesc.Checked;
			this._viewMenuShowDesc.Checked = this._popupDescriptionShowDesc.Checked;
			ShowDescriptionView(this._popupDescriptionShowDesc.Checked);
		}
		#endregion
		#region SmartTagDetailsPopup
		private void _popupSmartTagsDetailDelete_Click(System.Object sender, System.EventArgs e)
		{
			DeleteSmartTagsDetailsSelection();
		}
		
		private void _popupSmartTagsDetailRefreshView_Click(System.Object sender, System.EventArgs e)
		{
			RefreshDetails(EnumDetailsView.DETAILS_VIEW_SMART_TAG);
		}
		#endregion
		#region ProjectDetailsPopup
		private void _popupProjectDetailConnect_Click(System.Object sender, System.EventArgs e)
		{
			ConnectProjectDetailsSelection();
		}
		
		/// <summary>
		/// In the projects view the selected rows are disconnected. From any other view the active
		/// project is disconnected instead, but only when one exists and is connected. With no
		/// active project, or one that is already disconnected, the click does nothing.
		/// </summary>
		private void _popupProjectDetailDisconnectProject_Click(System.Object sender, System.EventArgs e)
		{
			if (this._currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT)
			{
				DisconnectProjectDetailsSelection();
			}
			else //the show backdeck popup menu needs to disconnect the active project.
			{
				// The null test comes first, and && short-circuits, so IsConnected is only read
				// when an active project exists.
				if ((this._applicationAssistant.ActiveProject != null) && (this._applicationAssistant.ActiveProject.IsConnected))
				{
					DisconnectFromProject(this._applicationAssistant.ActiveProject);
				}
			}
		}
		
		private void _popupProjectDetailSmartTagProject_Click(System.Object sender, System.EventArgs e)
		{
			ProjectSmartTagDetailsSelection(false);
		}
		
		private void _popupProjectDetailSmartTagAliasProject_Click(System.Object sender, System.EventArgs e)
		{
			ProjectSmartTagDetailsSelection(true);
		}
		
		private void _popupProjectDetailRefreshView_Click(System.Object sender, System.EventArgs e)
		{
			RefreshDetails(EnumDetailsView.DETAILS_VIEW_PROJECT);
		}
		#endregion
		#region ProjectMenu
		/// <summary>
		/// Makes the same two-way choice as the popup Disconnect item: the selected projects in the
		/// projects view, otherwise the active project if it is connected.
		/// </summary>
		private void _fileMenuDisconnectProject_Click(System.Object sender, System.EventArgs e)
		{
			if (this._currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT)
			{
				DisconnectProjectDetailsSelection();
			}
			else if ((this._applicationAssistant.ActiveProject != null) && (this._applicationAssistant.ActiveProject.IsConnected))
			{
				DisconnectFromProject(this._applicationAssistant.ActiveProject);
			}
		}
		
		/// <summary>
		/// Passes the source that the active project's ProjectSource member exposes through its own
		/// ProjectSource property.
		/// </summary>
		private void _fileMenuDisconnectProjectSource_Click(System.Object sender, System.EventArgs e)
		{
            DisconnectFromProjectSource(_applicationAssistant.ActiveProject.ProjectSource.ProjectSource);
        }
		#endregion
		#region HistoryDetailsPopup
		/// <summary>
		/// History popup run items mirror the Reports menu ones and go through
		/// ProcessDetailsSelection with either the configured or a forced EnumPresentAs.
		/// </summary>
		private void _popupHistoryDetailRunReport_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		
		private void _popupHistoryDetailRunToGrid_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_GRID);
		}
		
		private void _popupHistoryDetailRunToChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_CHART);
		}
		
		private void _popupHistoryDetailRunToPivotTable_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE);
		}
		
		private void _popupHistoryDetailRunToPivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTCHART);
		}
		
		private void _popupHistoryDetailRunToPivotTablePivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART);
		}
		
		private void _popupHistoryDetailRunToCSVGrid_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_CSV_GRID);
		}
		
		private void _popupHistoryDetailRunFlattened_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLATTENED);
		}
		
		private void _popupHistoryDetailSmartTagReport_Click(System.Object sender, System.EventArgs e)
		{
			ReportSmartTagDetailsSelection(false);
		}
		
		private void _popupHistoryDetailSmartTagAliasReport_Click(System.Object sender, System.EventArgs e)
		{
			ReportSmartTagDetailsSelection(true);
		}
		
		/// <summary>
		/// Refresh View here always reloads the history list, whatever _currentDetailsView holds.
		/// </summary>
		private void _popupHistoryDetailRefreshView_Click(System.Object sender, System.EventArgs e)
		{
			RefreshDetails(EnumDetailsView.DETAILS_VIEW_HISTORY_LIST);
		}
		#endregion
		#region PopupFolderDetailsMenu
		/// <summary>
		/// Folder popup run items use the same mapping as the Reports menu, including Run To
		/// History with true.
		/// </summary>
		private void _popupFolderDetailRunReport_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		
		private void _popupFolderDetailRunToHistory_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(Kernel.ConfigOptions.PresentationType, true);
		}
		
		private void _popupFolderDetailRunToGrid_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_GRID);
		}
		
		private void _popupFolderDetailRunToChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_CHART);
		}
		
		private void _popupFolderDetailRunToPivotTable_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE);
		}
		
		private void _popupFolderDetailRunToPivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTCHART);
		}
		
		private void _popupFolderDetailRunToPivotTablePivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART);
		}
		
		private void _popupFolderDetailRunToCSVGrid_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_CSV_GRID);
		}
		
		private void _popupFolderDetailRunFlattened_Click(System.Object sender, System.EventArgs e)
		{
			ProcessDetailsSelection(EnumPresentAs.PRESENTAS_FLATTENED);
		}
		
		private void _popupFolderDetailSmartTagReport_Click(System.Object sender, System.EventArgs e)
		{
			ReportSmartTagDetailsSelection(false);
		}
		
		private void _popupFolderDetailSmartTagAliasReport_Click(System.Object sender, System.EventArgs e)
		{
			ReportSmartTagDetailsSelection(true);
		}
		
		private void _popupFolderDetailRefreshView_Click(System.Object sender, System.EventArgs e)
		{
			RefreshDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
		}
		#endregion
		#region ReportsMenuOptions
		/// <summary>
		/// Flips Hide After Execute and stores it in ConfigOptions.HideDialogAfterExecute. The next
		/// handler repeats this click-then-copy pattern for HideDialogAfterNavigate.
		/// </summary>
		private void _reportsMenuHideDialog_Click(System.Object sender, System.EventArgs e)
		{
			this._reportsMenuHideDialog.Checked = !this._reportsMenuHideDialog.Checked;
            ConfigOptions.HideDialogAfterExecute = this._reportsMenuHideDialog.Checked;
        }

        private void _reportsMenuHideDialogAfterNavigate_Click(System.Object sender, System.EventArgs e)
		{
			this._reportsMenuHideDialogAfterNavigate.Checked = !this._reportsMenuHideDialogAfterNavigate.Checked;
            ConfigOptions.HideDialogAfterNavigate = this._reportsMenuHideDialogAfterNavigate.Checked;
        }
		
		/// <summary>
		/// Reads ConfigOptions.HideDialogAfterNavigate to decide whether to hide the dialog. When
		/// it is set, the dialog is hidden first and GoToReportInformationSelection runs
		/// afterwards; when it is clear, the dialog stays open and only the navigation happens.
		/// </summary>
		private void _reportsMenuGoToResult_Click(System.Object sender, System.EventArgs e)
		{
			if (ConfigOptions.HideDialogAfterNavigate)
			{
				HideDialog();
			}
			this._detailsReportInfo.GoToReportInformationSelection();
		}
		#endregion
		#region SearchResults
		private void _viewMenuSearchResults_Click(System.Object sender, System.EventArgs e)
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_SEARCH);
		}
		#endregion
		#region Search_PopupMenu
		/// <summary>
		/// Search popup run items pass the presentation type to
		/// ExecuteOrNavigateSearchDetailsSelection, the same method that double-click and Return
		/// use in the search list.
		/// </summary>
		private void _popupSearchDetailRunReport_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		
		private void _popupSearchDetailRunToHistory_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(Kernel.ConfigOptions.PresentationType, true);
		}
		
		private void _popupSearchDetailRunToGrid_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_GRID);
		}
		
		private void _popupSearchDetailRunToChart_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_CHART);
		}
		
		private void _popupSearchDetailRunToPivotTable_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE);
		}
		
		private void _popupSearchDetailRunToPivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTCHART);
		}
		
		private void _popupSearchDetailRunToPivotTablePivotChart_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART);
		}
		
		private void _popupSearchDetailRunToCSVGrid_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_CSV_GRID);
		}
		
		private void _popupSearchDetailRunFlattened_Click(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs.PRESENTAS_FLATTENED);
		}
		
		/// <summary>
		/// Smart tag items in the search popup call SmartTagSearchDetailsSelection instead of
		/// ReportSmartTagDetailsSelection.
		/// </summary>
		private void _popupSearchDetailSmartTagReport_Click(System.Object sender, System.EventArgs e)
		{
			SmartTagSearchDetailsSelection(false);
		}
		
		private void _popupSearchDetailSmartTagAliasReport_Click(System.Object sender, System.EventArgs e)
		{
			SmartTagSearchDetailsSelection(true);
		}
		
		private void _popupSearchDetailNewSearch_Click(System.Object sender, System.EventArgs e)
		{
			SearchForObjects();
		}
		#endregion
		#region Search_Details
		private void _detailsSearch_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			PopulateDescription(this._detailsSearch);
			PopulateMenus();
		}
		
		private void _detailsSearch_DoubleClick(System.Object sender, System.EventArgs e)
		{
			ExecuteOrNavigateSearchDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		
		private void _detailsSearch_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ExecuteOrNavigateSearchDetailsSelection(Kernel.ConfigOptions.PresentationType);
			}
		}
		
		/// <summary>
		/// Uses the same column mapping as the folder list: name as text with true and 3,
		/// modification time as dates, all others as text.
		/// </summary>
		private void _detailsSearch_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if (e.Column == this._detailsSearchColName.Index)
			{
				Utils.SortListViewColumns(this._detailsSearch, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, true, 3);
			}
			else if (e.Column == this._detailsSearchColModTime.Index)
			{
				Utils.SortListViewColumns(this._detailsSearch, e.Column, 
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME);
			}
			else
			{
				Utils.SortListViewColumns(this._detailsSearch, e.Column,
					ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
			}
		}
		
		/// <summary>
		/// Renames an object after an in-place label edit. WinForms supplies a null Label when the
		/// edit is cancelled, so that case is ignored, and so is an unchanged name. Otherwise
		/// Kernel.RenameObject receives the active project, this dialog, the edited item's Tag as
		/// ObjectInfo and the new text. The search view is refreshed only when RenameObject returns
		/// true. For example, changing "Sales" to "Sales Q1" renames and reloads, while leaving
		/// "Sales" as it is calls nothing.
		/// </summary>
		private void _detailsSearch_AfterLabelEdit(System.Object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
            if ((e.Label != null) && (e.Label != _detailsSearch.Items[e.Item].Text))
            {
                if (Kernel.RenameObject(_applicationAssistant.ActiveProject, 
                    this, _detailsSearch.Items[e.Item].Tag as ObjectInfo, e.Label))
                {
                    RefreshDetails(EnumDetailsView.DETAILS_VIEW_SEARCH);
                }
            }
		}
		#endregion
		#region Search_PopupMenu_NavigateFolder
		/// <summary>
		/// Go To Folder in the search popup, the View menu and the folder popup all call
		/// NavigateDetailsSelection with the configured presentation type.
		/// </summary>
		private void _popupSearchDetailGotoFolder_Click(System.Object sender, System.EventArgs e)
		{
			NavigateDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		#endregion
		#region ViewMenu_NavigateFolder
		private void _viewMenuGotoFolder_Click(System.Object sender, System.EventArgs e)
		{
			NavigateDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		#endregion
		#region Folder_PopupMenu_NavigateFolder
		private void _popupFolderDetailGotoFolder_Click(System.Object sender, System.EventArgs e)
		{
			NavigateDetailsSelection(Kernel.ConfigOptions.PresentationType);
		}
		#endregion
        #region ViewFoldersMenu
        /// <summary>
        /// Each of the four view-style items hands a System.Windows.Forms.View value to
        /// SetFolderDetailsViewStyle. The search results menu below does the same through
        /// SetSearchDetailsViewStyle.
        /// </summary>
        private void _viewMenuFolderViewLargeIcons_Click(Object sender, EventArgs e)
        {
            this.SetFolderDetailsViewStyle(View.LargeIcon);
        }

        private void _viewMenuFolderViewSmallIcons_Click(Object sender, EventArgs e)
        {
            this.SetFolderDetailsViewStyle(View.SmallIcon);
        }

        private void _viewMenuFolderViewList_Click(Object sender, EventArgs e)
        {
            this.SetFolderDetailsViewStyle(View.List);
        }

        private void _viewMenuFolderViewDetails_Click(Object sender, EventArgs e)
        {
            this.SetFolderDetailsViewStyle(View.Details);
        }
        #endregion
        #region ViewSearchResultsMenu
        private void _viewMenuSearchResultsViewLargeIcons_Click(Object sender, EventArgs e)
        {
            this.SetSearchDetailsViewStyle(View.LargeIcon);
        }

        private void _viewMenuSearchResultsViewSmallIcons_Click(Object sender, EventArgs e)
        {
            this.SetSearchDetailsViewStyle(View.SmallIcon);
        }

        private void _viewMenuSearchResultsViewList_Click(Object sender, EventArgs e)
        {
            this.SetSearchDetailsViewStyle(View.List);
        }

        private void _viewMenuSearchResultsViewDetails_Click(Object sender, EventArgs e)
        {
            this.SetSearchDetailsViewStyle(View.Details);
        }
        #endregion
        #region MozartSizeMove
        /// <summary>
        /// Saves the form position into ConfigOptions, except while the form is minimized. Windows
        /// then reports a placeholder location instead of the restored one, and recording it would
        /// overwrite the last real position. Maximized positions are still stored.
        /// </summary>
        private void MozartDialog_LocationChanged(Object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                ConfigOptions.MainDialogX = this.Location.X;
                ConfigOptions.MainDialogY = this.Location.Y;
            }
        }

        /// <summary>
        /// Same rule for the size: a minimized form reports its minimized dimensions, so only
        /// normal or maximized sizes reach MainDialogWidth and MainDialogHeight.
        /// </summary>
        private void MozartDialog_SizeChanged(Object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                ConfigOptions.MainDialogWidth = this.Size.Width;
                ConfigOptions.MainDialogHeight = this.Size.Height;
            }
        }
        #endregion
        #region FolderTreeGotoCF
        /// <summary>
        /// Any click on the folder tree, not only a change of node, switches the details area to
        /// the folder view.
        /// </summary>
        private void _folderTree_Click(Object sender, EventArgs e)
        {
            this.ShowDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
        }
        #endregion
        #region HelpMenu2
        private void _helpMenuHelp_Click(Object sender, EventArgs e)
        {
            OpenHelp();
        }
        #endregion
        #region Menu_EnableCFView
        /// <summary>
        /// The View menu Current Folder item leads to the same folder view as clicking the tree.
        /// </summary>
        private void _viewMenuCurrentFolder_Click(Object sender, EventArgs e)
        {
            this.ShowDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
        }

        private void _fileMenuConnectProject_Click(Object sender, EventArgs e)
        {
            ConnectProjectDetailsSelection();
        }
        #endregion
    }
}
