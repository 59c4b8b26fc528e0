/*
 * Lists the report blocks stored in the host Office document in a details ListView and runs report
 * actions on the selected rows. Initialize must be called after construction and before anything
 * else. It binds the ApplicationAssistant, and the menu captions, column set and population
 * routine all depend on whether that assistant is exactly an AssistAccess, AssistExcel,
 * AssistPowerPoint or AssistWord. Each row's Tag holds a BlockLocation. Refresh, delete, clear,
 * navigate, smart tag and properties actions read those tags, hand them to the assistant, and then
 * rebuild the list. HideDialog, UpdateToolbar and SelectedIndexChanged let the hosting form react.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;
using BelraBex;

namespace MineVio
{
	/// <summary>
	/// ListView control with its context menu. Every public action assumes Initialize has already
	/// set _applicationAssistant, because each action dereferences it without a null check.
	/// </summary>
	[ComVisible(false)]
	internal class ReportInfoControl : UserControl
	{
		/// <summary>
		/// Only builds the designer controls and tunes the tooltip. The assistant and alias dialog
		/// stay null until Initialize.
		/// </summary>
		internal ReportInfoControl()
		{
			InitializeComponent();
			_applicationAssistant = null;
			_aliasDialog = null;
			// With no sorter, rows keep the order in which the populate methods add them until a
			// header click sorts them in _reportInfoList_ColumnClick.
			_reportInfoList.ListViewItemSorter = null;			
			// Tooltip timings are in milliseconds: half a second before showing or reshowing, and
			// ten seconds before hiding.
			_toolTip.InitialDelay = 500; 
			_toolTip.ReshowDelay = 500;
			_toolTip.AutoPopDelay = 10000;
			_toolTip.Active = true;
		}

		//******************************************************************
		// Internal Members
		//******************************************************************
		internal void Initialize(ApplicationAssistant applicationAssistant)
		{
			// The assistant must be stored first, because InitializeMenus and
			// PopulateReportInformationDetailsColumns both branch on its runtime type.
			_applicationAssistant = applicationAssistant;
            _aliasDialog = new SmartTagAliasDialog();
			// The icon each row gets from MozartDialog.GetPresentAsIcon during population is
			// resolved against these shared image lists.
			_reportInfoList.SmallImageList = _applicationAssistant.MozartDialog.SmallImageList;
			_reportInfoList.LargeImageList = _applicationAssistant.MozartDialog.LargeImageList;
			InitializeMenus();
			// Builds the column headers once per Initialize. The populate methods then add
			// sub-items in the same positional order.
			PopulateReportInformationDetailsColumns();
            _mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}
		/// <summary>
		/// Exposes the list to the host. PopulateReportInfoDetailPopup also reads its item count to
		/// enable document-level commands.
		/// </summary>
		internal ListView ReportInfoList
		{
			get { return _reportInfoList; }
		}
		/// <summary>
		/// Rebuilds the rows for whichever host the assistant is, shows a wait cursor meanwhile,
		/// and then raises UpdateToolbar. The populate methods' true/false results are ignored
		/// here.
		/// </summary>
		internal void PopulateReportInformationDetails()
		{
			Cursor reset = this.Cursor;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// The check compares exact runtime types, so an assistant that is a subclass of these
			// four matches no branch and the list is left as it was.
			if(_applicationAssistant.GetType() == typeof(AssistAccess))
			{
				PopulateAccessReportInformationDetails();
			}
			else if(_applicationAssistant.GetType() == typeof(AssistExcel))
			{
				PopulateExcelReportInformationDetails();
			}
			else if(_applicationAssistant.GetType() == typeof(AssistPowerPoint))
			{
				PopulatePowerPointReportInformationDetails();
			}
			else if(_applicationAssistant.GetType() == typeof(AssistWord))
			{
				PopulateWordReportInformationDetails();
			}

			// Raised after the rows are rebuilt, so subscribers see the new item set and
			// selection.
			if( UpdateToolbar != null )
			{
				UpdateToolbar();
			}
			this.Cursor = reset;
		}
		/// <summary>
		/// Widths are applied by Utils.SetColumnWidths, which parses the string and receives the
		/// list by ref.
		/// </summary>
		internal void SetColumnWidths(string columnWidths)
		{
			Utils.SetColumnWidths(ref _reportInfoList, columnWidths);
		}
		/// <summary>
		/// Opens the properties dialog for the selected rows using the host-specific routine. For
		/// an Access assistant the call does nothing.
		/// </summary>
		internal void DisplayReportProperties()
		{
			if(_applicationAssistant.GetType() == typeof(AssistAccess))
			{
				DisplayAccessReportProperties();
			}
			else if(_applicationAssistant.GetType() == typeof(AssistExcel))
			{
				DisplayExcelReportProperties();
			}
			else if(_applicationAssistant.GetType() == typeof(AssistPowerPoint))
			{
				DisplayPowerPointReportProperties();
			}
			else if(_applicationAssistant.GetType() == typeof(AssistWord))
			{
				DisplayWordReportProperties();
			}
		}
		/// <summary>
		/// Refreshes each distinct report behind the selected rows. noCache and rePrompt are passed
		/// through unchanged: double-click, Enter and Refresh use (false,false), Re-execute uses
		/// (true,false) and Re-prompt uses (false,true).
		/// </summary>
		internal void RefreshReportInformationSelection(bool noCache, bool rePrompt)
		{
			ReportingElements reportList = new ReportingElements();
			for (int i = 0; i < _reportInfoList.SelectedItems.Count; i ++)
			{
				BlockLocation location = (BlockLocation)_reportInfoList.SelectedItems[i].Tag;
				// Several rows can point to the same report, one per page or block. InList keeps
				// each report once, so selecting two blocks of report A and one of B refreshes two
				// reports, not three.
				if ( ! reportList.InList(location.ReportElement) )
				{
					reportList.Add(location.ReportElement, false);
				}
			}
			// With nothing selected the method neither hides the container nor refreshes.
			if ( reportList.Count > 0 )
			{
				// When configured, the host is asked to hide before the refresh starts.
				if ( ConfigOptions.HideDialogAfterExecute )
				{
					HideContainer();
				}
				_applicationAssistant.RefreshLocations(reportList, true, true, ConfigOptions.ChangeOfficeLocationOnRefresh, true, noCache, rePrompt);
				// The refresh can change sizes and update times, so the list is rebuilt from the
				// document afterwards.
				PopulateReportInformationDetails();
			}
		}
		/// <summary>
		/// Refreshes every report in the document through RefreshAll, whatever the selection, then
		/// rebuilds the list.
		/// </summary>
		internal void RefreshOfficeDocument(bool noCache, bool rePrompt)
		{
			if ( ConfigOptions.HideDialogAfterExecute )
			{
				HideContainer();
			}
			_applicationAssistant.RefreshAll(true, ConfigOptions.ChangeOfficeLocationOnRefresh, true, noCache, rePrompt);
			PopulateReportInformationDetails();
		}
		/// <summary>
		/// Deletes or clears the locations of every selected row. Unlike refresh, rows of the same
		/// report are not merged, so each block location is passed on its own.
		/// </summary>
		internal void DeleteReportInformationSelection(EnumClearDelete clearOrDeleteOption)
		{
			if(_reportInfoList.SelectedItems.Count == 0) return;
			BlockLocations locations = new BlockLocations();
			for (int i = 0; i < _reportInfoList.SelectedItems.Count; i ++)
			{
				locations.Add((BlockLocation)_reportInfoList.SelectedItems[i].Tag);
			}
			// Only DELETE_ALL can ask for confirmation. CLEAR_ALL and CLEAR_DATA go straight to
			// the assistant.
			if ( clearOrDeleteOption == EnumClearDelete.DELETE_ALL )
			{
				// A MessageConfirmDeletion value of YES or ASK shows the question. Any other value
				// deletes without asking.
				if ( (Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_YES)  
						|| (Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK) )
				{
					if (	Utils.DisplayEVRELOROfficeQuestion(this.ParentForm, 
															Utils.GetEVRELOROfficeString("MOZ_QUESTION_MESSAGE_DELETE_REPORT_INSTANCE"), 
															System.Windows.Forms.MessageBoxButtons.YesNo, 
															System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
					{
						// Any answer other than Yes aborts before anything is removed.
						return;
					}
				}
			}
			_applicationAssistant.DeleteBlockLocations(locations, clearOrDeleteOption, true);
			PopulateReportInformationDetails();
		}
		/// <summary>
		/// Applies the given option to every row, not just the selection, and never asks for
		/// confirmation. The list is repopulated first so the collected tags match the document's
		/// current reports, and again afterwards to show the result.
		/// </summary>
		internal void DeleteAllReports(EnumClearDelete clearOrDeleteOptions)
		{
			PopulateReportInformationDetails();
			BlockLocations locations = new BlockLocations();
			for (int i = 0; i < _reportInfoList.Items.Count; i ++)
			{
				locations.Add((BlockLocation)_reportInfoList.Items[i].Tag);
			}
			_applicationAssistant.DeleteBlockLocations(locations, clearOrDeleteOptions, true);
			PopulateReportInformationDetails();		
		}
		/// <summary>
		/// Navigates only to the first selected row, even when several are selected.
		/// </summary>
		internal void GoToReportInformationSelection()
		{
			if(_reportInfoList.SelectedItems.Count > 0)
			{
				if ( ConfigOptions.HideDialogAfterNavigate )
				{
					HideContainer();
				}
				_applicationAssistant.NavigateTo((BlockLocation)_reportInfoList.SelectedItems[0].Tag);
			}
		}
		/// <summary>
		/// Saves one smart tag per selected row to the file from Utils.GetSmartTagXMLFilePath. When
		/// getAlias is true, the alias dialog is shown once, for the first row only, and its answer
		/// names every tag saved in this call.
		/// </summary>
		internal void ReportSmartTagReportInformationSelection(bool getAlias)
		{
            string aliasName = string.Empty;
			if(_reportInfoList.SelectedItems.Count == 0) return;
			for (int i = 0; i < _reportInfoList.SelectedItems.Count; i ++)
			{
				ReportingElement report = ((BlockLocation)_reportInfoList.SelectedItems[i].Tag).ReportElement;
                string name;
				if ( getAlias )
				{
                    // Cancelling the alias dialog returns before any tag is saved. Otherwise
                    // getAlias is cleared so later rows reuse the same aliasName.
                    if (GetSmartTagAlias(report.Name, out aliasName))
                    {
                        getAlias = false;
                    }
                    else
                    {
                        return;
                    }
				}
                // An empty alias falls back to each report's own name. With reports A and B and
                // alias "Sales", both tags are named "Sales"; without an alias they are named A
                // and B.
                if (aliasName == "")
                {
                    name = report.Name;
                }
                else
                {
                    name = aliasName;
                }
                SmartTag aSmartTag = new SmartTag(EnumSmartTagType.SMART_TAG_TYPE_REPORT, 
                                                    report.ObjectID, 
                                                    report.Name, 
                                                    name, 
                                                    report.ObjectInstance.Project.ProjectSource.ProjectSourceName, 
                                                    report.ObjectInstance.Project.ProjectSource.ServerName, 
                                                    report.ObjectInstance.Project.ProjectName, 
                                                    report.ObjectInstance.Project.ProjectID,
                                                    report.ObjectInstance.Project.ProjectSource.LoginID,
                                                    report.ObjectInstance.Project.ProjectSource.AuthenticationMode);
                // A failed save stops the loop. Tags already written for earlier rows stay in the
                // file.
                if (aSmartTag.SaveToXML(Utils.GetSmartTagXMLFilePath()) == false)
                {
                    return;
                }
			}
		}
		/// <summary>
		/// These Can* predicates feed PopulateReportInfoDetailPopup. Most of them only require a
		/// non-empty selection.
		/// </summary>
		internal bool CanExecuteSelection()
		{
			return _reportInfoList.SelectedItems.Count > 0;
		}
		/// <summary>
		/// Stops at the first selected row whose report HasPrompts. An empty selection returns
		/// false.
		/// </summary>
		internal bool CanEnableRePrompt()
		{
			bool foundPrompted = false;;
			for (int i = 0; i < _reportInfoList.SelectedItems.Count && !foundPrompted; i ++)
			{
				BlockLocation location = (BlockLocation)_reportInfoList.SelectedItems[i].Tag;
				foundPrompted = location.ReportElement.HasPrompts;
			}
			return foundPrompted;
		}
        /// <summary>
        /// True if any selected location says it can clear its data. An empty selection returns
        /// false.
        /// </summary>
        internal bool CanClearData()
        {
            for (int i = 0; i < _reportInfoList.SelectedItems.Count; i ++)
            {
                if (((BlockLocation)_reportInfoList.SelectedItems[i].Tag).CanClearData())
                {
                    return true;
                }
            }
            return false;
        }
		internal bool CanGoToSelection()
		{
			return _reportInfoList.SelectedItems.Count > 0;
		}
		internal bool CanSmartTagSelection()
		{
			return _reportInfoList.SelectedItems.Count > 0;
		}
		internal bool CanDeleteSelection()
		{
			return _reportInfoList.SelectedItems.Count > 0;
		}
		internal bool CanViewPropertiesSelection()
		{
			return _reportInfoList.SelectedItems.Count > 0;
		}

		//******************************************************************
		// Private Members
		//******************************************************************
		private void PopulateReportInformationDetailsColumns()
		{
			// Used only to capture the indexes of the columns that _reportInfoList_ColumnClick
			// sorts numerically or by date.
			ColumnHeader columnHeader = null;

			try
			{
				// Clearing first also removes the placeholder column that the designer code added.
				_reportInfoList.Columns.Clear();
				// A width of -2 makes WinForms size each column to its header text.
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_NAME"), -2, HorizontalAlignment.Left);
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_PAGE"), -2, HorizontalAlignment.Left);
				if(_applicationAssistant.GetType() == typeof(AssistAccess))
				{
				}
				else if(_applicationAssistant.GetType() == typeof(AssistExcel))
				{
					_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_EXCEL_SHEET"), -2, HorizontalAlignment.Left);
					_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_EXCEL_CELL"), -2, HorizontalAlignment.Left);
				}
				else if(_applicationAssistant.GetType() == typeof(AssistPowerPoint))
				{
					_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_BLOCK"), -2, HorizontalAlignment.Left);
					columnHeader = _reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_POWERPOINT_SLIDE_NUMBER"), -2, HorizontalAlignment.Left);
					// Only PowerPoint sets _slideIDColumn, here index 3. In other hosts it stays
					// -1 and so never matches a clicked column.
					_slideIDColumn = columnHeader.Index;
				}
				else if(_applicationAssistant.GetType() == typeof(AssistWord))
				{
					_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_BLOCK"), -2, HorizontalAlignment.Left);
				}
				columnHeader = _reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_ROWS"), -2, HorizontalAlignment.Left);
				// The index depends on the host: Rows is column 4 for Excel and PowerPoint, 3 for
				// Word, and 2 for Access.
				_rowsColumn = columnHeader.Index;
				columnHeader = _reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_COLUMNS"), -2, HorizontalAlignment.Left);
				_columnsColumn = columnHeader.Index;
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_PRESENT_AS"), -2, HorizontalAlignment.Left);
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_FORMATTED"), -2, HorizontalAlignment.Left);
				columnHeader = _reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_LAST_UPDATE"), -2, HorizontalAlignment.Left);
				_lastUpdateColumn = columnHeader.Index;
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_PROJECT_SOURCE"), -2, HorizontalAlignment.Left);
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_PROJECT"), -2, HorizontalAlignment.Left);
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_SERVER"), -2, HorizontalAlignment.Left);
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_LOGIN_ID"), -2, HorizontalAlignment.Left);
				_reportInfoList.Columns.Add(Utils.GetEVRELOROfficeString("MOZ_REPORT_INFO_COL_AUTH_MODE"), -2, HorizontalAlignment.Left);
			}
			catch(Exception e)
			{
				// The error is shown and the method returns, so the list may keep only the columns
				// added before the failure.
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}
		/// <summary>
		/// Adds one row per persisted report location, carrying only the name and icon with no
		/// sub-items. The tag points at page 0, block 0.
		/// </summary>
		private bool PopulateAccessReportInformationDetails()
		{
			try
			{
				_reportInfoList.Items.Clear();
				ReportLocations reportLocations;
				_applicationAssistant.RetrieveListOfPersistedReports(out reportLocations);
				for (int reportIndx = 0; reportIndx < reportLocations.Count; reportIndx ++)
				{
					// A report that fails is skipped by the empty catch, and the remaining reports
					// are still listed.
					try
					{
						ListViewItem listViewItem = _reportInfoList.Items.Add(reportLocations.Item(reportIndx).ReportInstance.ReportName, MozartDialog.GetPresentAsIcon(reportLocations.Item(reportIndx).DisplaySettings.PresentAs, false));
						listViewItem.Tag = new BlockLocation(reportLocations.Item(reportIndx), 0, 0);
					}
					catch
					{
					}
				}			
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Adds one row per displayed page of each report, but first skips the whole rebuild when
		/// nothing appears to have changed.
		/// </summary>
		private bool PopulateExcelReportInformationDetails()
		{
			try
			{
				PresentationExcel presentationExcel;
				ReportingElements reports;
				ReportingElement report;
				Page page;
				ListViewItem listViewItem;
				string guid = PersistExcel.GetModifiedGUID();
				// All three must hold to keep the existing rows: the same modified GUID, the same
				// workbook FileName, and a PersistMgr that is not Invalid.
				if ( guid == _excelLastModifiedGUID && _applicationAssistant.FileName == _excelLastModifiedWorkbook && _applicationAssistant.ReportManager.PersistMgr.Invalid != true )
				{
					// already up to date in the list.  No need to populate it.
					return true;
				}
				// The cache keys are recorded before the rows are cleared and rebuilt.
				_excelLastModifiedGUID = guid;
				_excelLastModifiedWorkbook = _applicationAssistant.FileName;
				_reportInfoList.Items.Clear();
				_applicationAssistant.RetrieveListOfPersistedReports(out reports);
				for (int reportIndx = 0; reportIndx < reports.Count; reportIndx ++)
				{
					// The empty catch below swallows failures for one report so the rest still
					// list. Rows already added for earlier pages of the failing report remain.
					try
					{
						report = reports.Item(reportIndx);
						// A report that is an RSLocation gets a different icon and Present As
						// text, because isRSD is passed to both lookups.
						bool isRSD = report is RSLocation;
						for (int pageIndx = 0; pageIndx < report.DisplayedPages.Count; pageIndx ++)
						{
							page = report.DisplayedPages.Item(pageIndx);
							listViewItem = _reportInfoList.Items.Add(report.Name, MozartDialog.GetPresentAsIcon(report.DisplaySettings.PresentAs,isRSD));
							// Each Excel row represents a whole page, so the tag always points at
							// block 0.
							listViewItem.Tag = new BlockLocation(report, pageIndx, 0);
							listViewItem.SubItems.Add(page.Name());
							// Placement, sheet, cell and size are read from block 0 of the page
							// only.
							presentationExcel = (PresentationExcel)page.DisplayedBlocks.Item(0).DisplayPlacement;
							listViewItem.SubItems.Add(presentationExcel.DisplaySheetName);
							listViewItem.SubItems.Add(presentationExcel.DisplayCellName);
							// The "n0" format adds group separators and no decimals, so 12345
							// becomes "12,345" in an en-US culture.
							listViewItem.SubItems.Add(page.DisplayedBlocks.Item(0).DisplayPlacement.AreaOfPresentation.Rows.ToString("n0"));
							listViewItem.SubItems.Add(page.DisplayedBlocks.Item(0).DisplayPlacement.AreaOfPresentation.Columns.ToString("n0"));
							listViewItem.SubItems.Add(PresentEnumConverter.GetPresentAs(report.DisplaySettings.PresentAs,isRSD));
							listViewItem.SubItems.Add(Utils.GetBooleanString(report.DisplaySettings.ApplyEVRELORFormats));
							listViewItem.SubItems.Add(report.LastUpdateTime);
							listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.ProjectSourceName);
							listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectName);
							listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.ServerName);
							// When the login ID is not persisted, an empty string still fills its
							// cell, which keeps Auth Mode in the last column.
							if ( Kernel.ConfigOptions.PersistLoginID )
							{
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.LoginID);
							}
							else
							{
								listViewItem.SubItems.Add("");
							}
							listViewItem.SubItems.Add(WebServicesHelper.ToString(report.ObjectInstance.Project.ProjectSource.AuthenticationMode));
						}
					}
					catch
					{
					}
				}			
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Adds one row per displayed block of every page, so the tag's page and block indexes pick
		/// out one block. Unlike the Excel routine, it rebuilds on every call.
		/// </summary>
		private bool PopulatePowerPointReportInformationDetails()
		{
			try
			{
				_reportInfoList.Items.Clear();
				PresentationPowerPoint presentationPowerPoint;
				ReportingElements reports;
				_applicationAssistant.RetrieveListOfPersistedReports(out reports);
				for (int reportIndx = 0; reportIndx < reports.Count; reportIndx ++)
				{
					try
					{
						ReportingElement report = reports.Item(reportIndx);
						bool isRSD = report is RSLocation;
						for (int pageIndx = 0; pageIndx < report.DisplayedPages.Count; pageIndx ++)
						{
							Page page = report.DisplayedPages.Item(pageIndx);
							for (int blockIndx = 0; blockIndx < page.DisplayedBlocks.Count; blockIndx ++)
							{
								ListViewItem listViewItem = _reportInfoList.Items.Add(report.Name, MozartDialog.GetPresentAsIcon(report.DisplaySettings.PresentAs, isRSD));
								listViewItem.Tag = new BlockLocation(report, pageIndx, blockIndx);
								listViewItem.SubItems.Add(page.Name());
								// The block's PositionID fills the Block column. The slide number
								// follows, read through the PowerPoint placement cast.
								listViewItem.SubItems.Add(page.DisplayedBlocks.Item(blockIndx).PositionID.ToString());
								presentationPowerPoint = (PresentationPowerPoint)page.DisplayedBlocks.Item(blockIndx).DisplayPlacement;
								listViewItem.SubItems.Add(presentationPowerPoint.SlideNumber.ToString());
								listViewItem.SubItems.Add(page.DisplayedBlocks.Item(blockIndx).DisplayPlacement.AreaOfPresentation.Rows.ToString("n0"));
								listViewItem.SubItems.Add(page.DisplayedBlocks.Item(blockIndx).DisplayPlacement.AreaOfPresentation.Columns.ToString("n0"));
								listViewItem.SubItems.Add(PresentEnumConverter.GetPresentAs(report.DisplaySettings.PresentAs,isRSD));
								listViewItem.SubItems.Add(Utils.GetBooleanString(report.DisplaySettings.ApplyEVRELORFormats));
								listViewItem.SubItems.Add(report.LastUpdateTime);
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.ProjectSourceName);
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectName);
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.ServerName);
								// As in the Excel routine, an empty cell replaces the login ID
								// when it is not persisted, keeping later columns aligned.
								if ( Kernel.ConfigOptions.PersistLoginID )
								{
									listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.LoginID);
								}
								else
								{
									listViewItem.SubItems.Add("");
								}
								listViewItem.SubItems.Add(WebServicesHelper.ToString(report.ObjectInstance.Project.ProjectSource.AuthenticationMode));
							}
						}
					}
					catch
					{
					}
				}			
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Follows the same per-page, per-block walk as the PowerPoint routine but without a slide
		/// column, matching the Word header set.
		/// </summary>
		private bool PopulateWordReportInformationDetails()
		{
			try
			{
				_reportInfoList.Items.Clear();
				PresentationWord presentationWord;
				ReportingElements reports;
				_applicationAssistant.RetrieveListOfPersistedReports(out reports);
				for (int reportIndx = 0; reportIndx < reports.Count; reportIndx ++)
				{
					try
					{
						// A failure anywhere in a report's pages or blocks abandons that report
						// via the empty catch below, and the loop moves on to the next report.
						ReportingElement report = reports.Item(reportIndx);
						bool isRSD = report is RSLocation;
						for (int pageIndx = 0; pageIndx < report.DisplayedPages.Count; pageIndx ++)
						{
							Page page = report.DisplayedPages.Item(pageIndx);
							for (int blockIndx = 0; blockIndx < page.DisplayedBlocks.Count; blockIndx ++)
							{
								ListViewItem listViewItem = _reportInfoList.Items.Add(report.Name, MozartDialog.GetPresentAsIcon(report.DisplaySettings.PresentAs, isRSD));
								listViewItem.Tag = new BlockLocation(report, pageIndx, blockIndx);
								listViewItem.SubItems.Add(page.Name());
								listViewItem.SubItems.Add(page.DisplayedBlocks.Item(blockIndx).PositionID.ToString());
								presentationWord = (PresentationWord)page.DisplayedBlocks.Item(blockIndx).DisplayPlacement;
								listViewItem.SubItems.Add(page.DisplayedBlocks.Item(blockIndx).DisplayPlacement.AreaOfPresentation.Rows.ToString("n0"));
								listViewItem.SubItems.Add(page.DisplayedBlocks.Item(blockIndx).DisplayPlacement.AreaOfPresentation.Columns.ToString("n0"));
								listViewItem.SubItems.Add(PresentEnumConverter.GetPresentAs(report.DisplaySettings.PresentAs,isRSD));
								listViewItem.SubItems.Add(Utils.GetBooleanString(report.DisplaySettings.ApplyEVRELORFormats));
								listViewItem.SubItems.Add(report.LastUpdateTime);
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.ProjectSourceName);
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectName);
								listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.ServerName);
								if ( Kernel.ConfigOptions.PersistLoginID )
								{
									listViewItem.SubItems.Add(report.ObjectInstance.Project.ProjectSource.LoginID);
								}
								else
								{
									listViewItem.SubItems.Add("");
								}
								listViewItem.SubItems.Add(WebServicesHelper.ToString(report.ObjectInstance.Project.ProjectSource.AuthenticationMode));
							}
						}
					}
					catch
					{
					}
				}			
				return true;
			}
			catch
			{
				return false;
			}
		}
		private void DisplayAccessReportProperties()
		{
			// Access is not supported at this time
		}
		/// <summary>
		/// Works in two passes. First it builds an ExcelReportProperties object for each selected
		/// row, along with parallel arrays of locations and query strings indexed by selection
		/// order. If the dialog returns OK, it then applies the edited values row by row and
		/// rebuilds the Excel list.
		/// </summary>
		private void DisplayExcelReportProperties()
		{
			PresentationExcel presentationExcel;
			ReportingElement report;
			BlockLocation location;
			Page page;
			ExcelReportProperties reportProperties;

			int count = _reportInfoList.SelectedItems.Count;
			ReportProperties[] propertiesArray = new ReportProperties[count];
			BlockLocation[] locationsArray = new BlockLocation[count];
			string[] queryStrings = new string[count];
			for (int i= 0; i < count; i ++)
			{
				location = (BlockLocation)_reportInfoList.SelectedItems[i].Tag;
				page = location.Page;
				reportProperties = new ExcelReportProperties();
				presentationExcel = (PresentationExcel)location.PresentationInformation;
				// Fills the property object from its location so the dialog opens showing the
				// current settings.
				reportProperties.PopulateReportProperties(location);
				propertiesArray[i] = reportProperties;
				locationsArray[i] = location;
				queryStrings[i] = location.ReportElement.QueryString;
			}
			// On OK, OpenPropertiesDialog has already called SaveReportDetails, so each properties
			// object now holds the edited values.
			if ( OpenPropertiesDialog(propertiesArray, queryStrings) )
			{
				// verified records that the clear warning has been shown. ok holds the user's
				// answer, and that answer applies to every later row in this loop.
				bool verified = false;
				bool ok = true;
				for (int i= 0; i < count; i ++)
				{
					location = locationsArray[i];
					report = location.ReportElement;
					// Each report's State is set before the rest of the work on that row,
					// including rows later skipped because ok is false.
					report.State = EnumLocationState.LOCATION_STATE_DELETE;
					presentationExcel = (PresentationExcel)location.PresentationInformation;
					reportProperties = (ExcelReportProperties)propertiesArray[i];
					AssistExcel applicationAssistant = (AssistExcel)_applicationAssistant;
					// A row that needs its output cleared has its locations deleted. Any other row
					// only has its persisted info removed before it is saved again.
					if ( reportProperties.DetermineReportClearRequired(location) ) 
					{
						// The warning is shown once. Declining sets ok to false, so this row and
						// every row after it is left unsaved, while rows earlier in the loop stay
						// saved.
						if ( ! verified )
						{
							verified = true;
							ok = reportProperties.DisplayClearReportWarning();
						}
						if ( ok )
						{
							ReportingElements reports = new ReportingElements();
							reports.Add(report, false);
							applicationAssistant.DeleteLocations(reports, false);
						}
					}
					else if ( ok )
					{
						applicationAssistant.DeletePersistedInfo(report);
					}
					if ( ok )
					{
						reportProperties.SaveReportProperties(report, presentationExcel);
						// Chart position is copied only while no clear has been accepted in this
						// pass. With three rows where only the second needs clearing, only the
						// first keeps its chart position.
						if (!verified) 
						{
							presentationExcel.ChartTop = reportProperties.ChartTopPosition;
							presentationExcel.ChartLeft = reportProperties.ChartLeftPosition;
						}
						_applicationAssistant.Persist(report);
					}
				}
				// Rebuilds the list. This goes through the GUID cache check, so the rows are
				// rebuilt only if that check reports a change.
				PopulateExcelReportInformationDetails();
			}
		}
		/// <summary>
		/// Works like the Excel routine with two differences. Only the first row that needs
		/// clearing is tested and cleared, through ClearLocations. After an accepted clear, every
		/// later saved row also has its PresentationExcel sheet name blanked.
		/// </summary>
		private void DisplayPowerPointReportProperties()
		{
			PresentationPowerPoint presentationPowerPoint;
			ReportingElement report;
			BlockLocation location;
			Page page;
			PowerPointReportProperties reportProperties;

			int count = _reportInfoList.SelectedItems.Count;
			ReportProperties[] propertiesArray = new ReportProperties[count];
			BlockLocation[] locationsArray = new BlockLocation[count];
			string[] queryStrings = new string[count];
			for (int i= 0; i < count; i ++)
			{
				location = (BlockLocation)_reportInfoList.SelectedItems[i].Tag;
				page = location.Page;
				reportProperties = new PowerPointReportProperties();
				presentationPowerPoint = (PresentationPowerPoint)location.PresentationInformation;
				reportProperties.PopulateReportProperties(location);
				propertiesArray[i] = reportProperties;
				locationsArray[i] = location;
				queryStrings[i] = location.ReportElement.QueryString;
			}
			if ( OpenPropertiesDialog(propertiesArray, queryStrings) )
			{
				bool verified = false;
				bool ok = true;
				for (int i= 0; i < count; i ++)
				{
					location = locationsArray[i];
					report = location.ReportElement;
					report.State = EnumLocationState.LOCATION_STATE_DELETE;
					presentationPowerPoint = (PresentationPowerPoint)location.PresentationInformation;
					reportProperties = (PowerPointReportProperties)propertiesArray[i];
					AssistPowerPoint applicationAssistant = (AssistPowerPoint)_applicationAssistant;
					// Because of !verified, later rows that also need clearing skip this block and
					// are not cleared separately. For rows A (no clear), B (clear) and C (clear):
					// A is saved as is, B is cleared and saved with a blank sheet name, and C is
					// saved with a blank sheet name.
					if ( reportProperties.DetermineReportClearRequired(location) && ! verified )
					{
						verified = true;
						ok = reportProperties.DisplayClearReportWarning();
						if ( ok )
						{
							ReportingElements reports = new ReportingElements();
							reports.Add(report, false);
							applicationAssistant.ClearLocations(reports, false);
						}
					}
					if ( ok )
					{
						// verified stays true for the rest of the loop, so every row after the
						// accepted clear has its sheet name blanked.
						if ( verified )
						{
							presentationPowerPoint.PresentationExcel.DisplaySheetName = "";
						}
						reportProperties.SaveReportProperties(report, presentationPowerPoint);
						_applicationAssistant.Persist(report);
					}
				}
				PopulatePowerPointReportInformationDetails();
			}
		}
		/// <summary>
		/// Follows the PowerPoint flow, including the single warning and the blanked sheet name,
		/// but stores each report with AssistWord.UpdateReportPersistence instead of Persist.
		/// </summary>
		private void DisplayWordReportProperties()
		{
			PresentationWord presentationWord;
			ReportingElement report;
			BlockLocation location;
			Page page;
			WordReportProperties reportProperties;

			int count = _reportInfoList.SelectedItems.Count;
			ReportProperties[] propertiesArray = new ReportProperties[count];
			BlockLocation[] locationsArray = new BlockLocation[count];
			string[] queryStrings = new string[count];
			for (int i= 0; i < count; i ++)
			{
				location = (BlockLocation)_reportInfoList.SelectedItems[i].Tag;
				page = location.Page;
				reportProperties = new WordReportProperties();
				presentationWord = (PresentationWord)location.PresentationInformation;
				reportProperties.PopulateReportProperties(location);
				propertiesArray[i] = reportProperties;
				locationsArray[i] = location;
				queryStrings[i] = location.ReportElement.QueryString;
			}
			if ( OpenPropertiesDialog(propertiesArray, queryStrings) )
			{
				bool verified = false;
				bool ok = true;
				for (int i= 0; i < count; i ++)
				{
					location = locationsArray[i];
					report = location.ReportElement;
					report.State = EnumLocationState.LOCATION_STATE_DELETE;
					presentationWord = (PresentationWord)location.PresentationInformation;
					reportProperties = (WordReportProperties)propertiesArray[i];
					AssistWord applicationAssistant = (AssistWord)_applicationAssistant;
					// The clear test, warning and ClearLocations call run at most once per dialog
					// pass.
					if ( reportProperties.DetermineReportClearRequired(location) && ! verified )
					{
						verified = true;
						ok = reportProperties.DisplayClearReportWarning();
						if ( ok )
						{
							ReportingElements reports = new ReportingElements();
							reports.Add(report, false);
							applicationAssistant.ClearLocations(reports, false);
						}
					}
					if ( ok )
					{
						if ( verified )
						{
							presentationWord.PresentationExcel.DisplaySheetName = "";
						}
						reportProperties.SaveReportProperties(report, presentationWord);
						applicationAssistant.UpdateReportPersistence(report);
					}
				}
				PopulateWordReportInformationDetails();
			}
		}
		/// <summary>
		/// Sets the three document-level captions from strings specific to the host. Any other
		/// assistant type keeps the designer text.
		/// </summary>
		private void InitializeMenus()
		{
			if(_applicationAssistant.GetType() == typeof(AssistAccess))
			{
				_popupReportInfoDetailRefreshDocument.Text = Utils.GetEVRELOROfficeString("MOZ_REFRESH_DOCUMENT_ACCESS");
				_popupReportInfoDetailReExecuteDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_ACCESS");
				_popupReportInfoDetailRePromptDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_ACCESS");
			}
			else if(_applicationAssistant.GetType() == typeof(AssistExcel))
			{
				_popupReportInfoDetailRefreshDocument.Text = Utils.GetEVRELOROfficeString("MOZ_REFRESH_DOCUMENT_EXCEL");
				_popupReportInfoDetailReExecuteDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_EXCEL");
				_popupReportInfoDetailRePromptDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_EXCEL");
			}
			else if(_applicationAssistant.GetType() == typeof(AssistPowerPoint))
			{
				_popupReportInfoDetailRefreshDocument.Text = Utils.GetEVRELOROfficeString("MOZ_REFRESH_DOCUMENT_POWERPOINT");
				_popupReportInfoDetailReExecuteDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_POWERPOINT");
				_popupReportInfoDetailRePromptDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_POWERPOINT");
			}
			else if(_applicationAssistant.GetType() == typeof(AssistWord))
			{
				_popupReportInfoDetailRefreshDocument.Text = Utils.GetEVRELOROfficeString("MOZ_REFRESH_DOCUMENT_WORD");
				_popupReportInfoDetailReExecuteDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REEXECUTE_WORD");
				_popupReportInfoDetailRePromptDocument.Text = Utils.GetEVRELOROfficeString("MOZ_MENU_ITEM_REPROMPT_WORD");
			}
		}
		/// <summary>
		/// Shows the dialog modally over this control. On OK it calls SaveReportDetails before
		/// returning true, so the callers' apply loops read edited values.
		/// </summary>
		private bool OpenPropertiesDialog(ReportProperties[] reportPropertiesArray, string[] queryStringArray)
		{    
			PropertiesDialog propertiesDialog = new PropertiesDialog();
			propertiesDialog.DefineSelectedObjects(reportPropertiesArray);
			propertiesDialog.DefineQueryString(queryStringArray);
			if(propertiesDialog.ShowDialog(this) == DialogResult.OK)
			{
				propertiesDialog.SaveReportDetails();
				return true;
			}
			return false;
		}
        /// <summary>
        /// This overload passes no query strings and returns the OK result without calling
        /// SaveReportDetails.
        /// </summary>
        private bool OpenPropertiesDialog(ReportProperties[] reportPropertiesArray)
        {
            PropertiesDialog propertiesDialog = new PropertiesDialog();
            propertiesDialog.DefineSelectedObjects(reportPropertiesArray);
            return (propertiesDialog.ShowDialog(this) == DialogResult.OK);
        }
        /// <summary>
        /// Shows the reused alias dialog and reads Alias even when the dialog was cancelled. The
        /// result is true unless IsCancelled is set.
        /// </summary>
        private bool GetSmartTagAlias(string objectName, out string aliasName)
        {
            _aliasDialog.Display(objectName);
            aliasName = _aliasDialog.Alias;
            return (_aliasDialog.IsCancelled == false);
        }
		/// <summary>
		/// Runs each time the context menu opens, so enabled states reflect the current selection.
		/// Document commands need only a non-empty list, and Refresh View is always enabled.
		/// </summary>
		private void PopulateReportInfoDetailPopup()
		{
			_popupReportInfoDetailRefreshReport.Enabled = CanExecuteSelection();
			_popupReportInfoDetailReExecuteReport.Enabled = CanExecuteSelection();
			_popupReportInfoDetailRePromptReport.Enabled = CanEnableRePrompt();
			_popupReportInfoDetailRefreshDocument.Enabled = (ReportInfoList.Items.Count > 0);
			_popupReportInfoDetailReExecuteDocument.Enabled = _popupReportInfoDetailRefreshDocument.Enabled;
			_popupReportInfoDetailRePromptDocument.Enabled = _popupReportInfoDetailRefreshDocument.Enabled;
			_popupReportInfoDetailGoToResult.Enabled = CanGoToSelection();
			_popupReportInfoDetailDelete.Enabled = CanDeleteSelection();
            _popupReportInfoDetailClearAll.Enabled = CanDeleteSelection();
            _popupReportInfoDetailClearData.Enabled = CanClearData();
			_popupReportInfoDetailSmartTagReport.Enabled = CanSmartTagSelection();
            _popupReportInfoDetailSmartTagAliasReport.Enabled = CanSmartTagSelection();
			_popupReportInfoDetailViewProperties.Enabled = CanViewPropertiesSelection();
			_popupReportInfoDetailRefreshView.Enabled = true;
			// The smart tag items and the separator before them are shown or hidden together,
			// based on ShowSmartTagsMenuItems.
			_popupReportInfoDetailSmartTagReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupReportInfoDetailSmartTagAliasReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupReportInfoDetailSep3.Visible = ConfigOptions.ShowSmartTagsMenuItems;
		}
		/// <summary>
		/// Raises HideDialog only if the host has subscribed. With no subscriber, the hide settings
		/// have no effect.
		/// </summary>
		private void HideContainer()
		{
			if(HideDialog != null)
			{
				HideDialog();
			}
		}

		//******************************************************************
		//*** Event Handling 
		//******************************************************************
		internal event ChangedEventHandler SelectedIndexChanged;
		/// <summary>
		/// Raised through HideContainer when HideDialogAfterExecute or HideDialogAfterNavigate is
		/// set.
		/// </summary>
		internal event HideDialogEventHandler HideDialog;
		/// <summary>
		/// Raised at the end of each PopulateReportInformationDetails call.
		/// </summary>
		internal event UpdateToolbarEventHandler UpdateToolbar;
		/// <summary>
		/// Refresh passes noCache false and rePrompt false.
		/// </summary>
		private void _popupReportInfoDetailRefreshReport_Click(object sender, System.EventArgs e)
		{
			RefreshReportInformationSelection(false, false);
		}
		private void _popupReportInfoDetailRefreshDocument_Click(object sender, System.EventArgs e)
		{
            RefreshOfficeDocument(false, false);
		}
		private void _popupReportInfoDetailGoToResult_Click(object sender, System.EventArgs e)
		{
			GoToReportInformationSelection();
		}
		/// <summary>
		/// Menu Delete uses DELETE_ALL, so the confirmation rules in
		/// DeleteReportInformationSelection apply.
		/// </summary>
		private void _popupReportInfoDetailDelete_Click(object sender, System.EventArgs e)
		{
			DeleteReportInformationSelection(EnumClearDelete.DELETE_ALL);
		}
		private void _popupReportInfoDetailClear_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Saves the tags under each report's own name, with no alias prompt.
		/// </summary>
		private void _popupReportInfoDetailSmartTagReport_Click(object sender, System.EventArgs e)
		{
			ReportSmartTagReportInformationSelection(false);
		}
        private void _popupReportInfoDetailSmartTagAliasReport_Click(object sender, System.EventArgs e)
        {
			ReportSmartTagReportInformationSelection(true);
        }
		private void _popupReportInfoDetailViewProperties_Click(object sender, System.EventArgs e)
		{
			DisplayReportProperties();
		}
		private void _popupReportInfoDetailRefreshView_Click(object sender, System.EventArgs e)
		{
			PopulateReportInformationDetails();
		}
		/// <summary>
		/// Chooses the comparison by column: Last Update as dates, Slide, Rows and Columns as
		/// integers, and everything else as text. In Word, clicking column 3 (Rows) sorts
		/// numerically.
		/// </summary>
		private void _reportInfoList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(e.Column == _lastUpdateColumn) Utils.SortListViewColumns(_reportInfoList, e.Column, BelraBex.ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME);
			else if(e.Column == _slideIDColumn || e.Column == _rowsColumn || e.Column == _columnsColumn) Utils.SortListViewColumns(_reportInfoList, e.Column, BelraBex.ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_INT);
			else Utils.SortListViewColumns(_reportInfoList, e.Column, BelraBex.ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
		}
		/// <summary>
		/// Wired to the context menu's Opened event in the designer code.
		/// </summary>
		private void _popupReportInfoDetail_Popup(object sender, System.EventArgs e)
		{
			PopulateReportInfoDetailPopup();
		}
		private void _reportInfoList_DoubleClick(object sender, System.EventArgs e)
		{
			RefreshReportInformationSelection(false, false);
		}
		/// <summary>
		/// Forwards the list's event with this control as the sender.
		/// </summary>
		private void _reportInfoList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(SelectedIndexChanged != null) SelectedIndexChanged(this, e);
		}
		/// <summary>
		/// Enter refreshes the selection like a double-click. Delete uses DELETE_ALL and may ask
		/// for confirmation.
		/// </summary>
		private void _reportInfoList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return) RefreshReportInformationSelection(false, false);
			else if(e.KeyCode == System.Windows.Forms.Keys.Delete) DeleteReportInformationSelection(EnumClearDelete.DELETE_ALL);
		}
		/// <summary>
		/// Re-execute passes noCache true.
		/// </summary>
		private void _popupReportInfoDetailReExecuteReport_Click(object sender, System.EventArgs e)
		{
			RefreshReportInformationSelection(true, false);
		}
		/// <summary>
		/// Re-prompt passes rePrompt true.
		/// </summary>
		private void _popupReportInfoDetailRePromptReport_Click(object sender, System.EventArgs e)
		{
			RefreshReportInformationSelection(false, true);
		}
		private void _popupReportInfoDetailReExecuteDocument_Click(object sender, System.EventArgs e)
		{
			RefreshOfficeDocument(true, false);
		}
		private void _popupReportInfoDetailRePromptDocument_Click(object sender, System.EventArgs e)
		{
			RefreshOfficeDocument(false, true);
		}
		/// <summary>
		/// _lastIndex and _lastColumnIndex are passed by ref, so Utils.SetToolTip keeps its state
		/// in these fields between mouse moves.
		/// </summary>
		private void _reportInfoList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Utils.SetToolTip(_reportInfoList, _toolTip,  e.X, e.Y, ref _lastIndex, ref _lastColumnIndex);
		}
		/// <summary>
		/// Both clear commands use the same selection path as delete, but without any confirmation
		/// prompt.
		/// </summary>
		private void _popupReportInfoDetailClearAll_Click(object sender, System.EventArgs e)
		{
			DeleteReportInformationSelection(EnumClearDelete.CLEAR_ALL);
		}
		private void _popupReportInfoDetailClearData_Click(object sender, System.EventArgs e)
		{
			DeleteReportInformationSelection(EnumClearDelete.CLEAR_DATA);
		}

		//******************************************************************
		//*** Generated Code
		//******************************************************************
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportInfoControl));
			this._reportInfoList = new System.Windows.Forms.ListView();
			this._reportInfoListColName = new System.Windows.Forms.ColumnHeader();
			this._popupReportInfoDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._popupReportInfoDetailRefreshReport = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailReExecuteReport = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailRePromptReport = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSep0 = new System.Windows.Forms.ToolStripSeparator();
			this._popupReportInfoDetailRefreshDocument = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailReExecuteDocument = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailRePromptDocument = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSep1 = new System.Windows.Forms.ToolStripSeparator();
			this._popupReportInfoDetailGoToResult = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSep2 = new System.Windows.Forms.ToolStripSeparator();
			this._popupReportInfoDetailClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailClearData = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailDelete = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSep3 = new System.Windows.Forms.ToolStripSeparator();
			this._popupReportInfoDetailSmartTagReport = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSmartTagAliasReport = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSep4 = new System.Windows.Forms.ToolStripSeparator();
			this._popupReportInfoDetailViewProperties = new System.Windows.Forms.ToolStripMenuItem();
			this._popupReportInfoDetailSep5 = new System.Windows.Forms.ToolStripSeparator();
			this._popupReportInfoDetailRefreshView = new System.Windows.Forms.ToolStripMenuItem();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._popupReportInfoDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// _reportInfoList
			// 
			this._reportInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._reportInfoListColName});
			this._reportInfoList.ContextMenuStrip = this._popupReportInfoDetail;
			resources.ApplyResources(this._reportInfoList, "_reportInfoList");
			this._reportInfoList.FullRowSelect = true;
			this._mozartHelp.SetHelpString(this._reportInfoList, resources.GetString("_reportInfoList.HelpString"));
			this._reportInfoList.HideSelection = false;
			this._reportInfoList.Name = "_reportInfoList";
			this._mozartHelp.SetShowHelp(this._reportInfoList, ((bool)(resources.GetObject("_reportInfoList.ShowHelp"))));
			this._reportInfoList.UseCompatibleStateImageBehavior = false;
			this._reportInfoList.View = System.Windows.Forms.View.Details;
			this._reportInfoList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._reportInfoList_ColumnClick);
			this._reportInfoList.SelectedIndexChanged += new System.EventHandler(this._reportInfoList_SelectedIndexChanged);
			this._reportInfoList.DoubleClick += new System.EventHandler(this._reportInfoList_DoubleClick);
			this._reportInfoList.KeyDown += new System.Windows.Forms.KeyEventHandler(this._reportInfoList_KeyDown);
			this._reportInfoList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._reportInfoList_MouseMove);
			// 
			// _reportInfoListColName
			// 
			resources.ApplyResources(this._reportInfoListColName, "_reportInfoListColName");
			// 
			// _popupReportInfoDetail
			// 
			this._popupReportInfoDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._popupReportInfoDetailRefreshReport,
            this._popupReportInfoDetailReExecuteReport,
            this._popupReportInfoDetailRePromptReport,
            this._popupReportInfoDetailSep0,
            this._popupReportInfoDetailRefreshDocument,
            this._popupReportInfoDetailReExecuteDocument,
            this._popupReportInfoDetailRePromptDocument,
            this._popupReportInfoDetailSep1,
            this._popupReportInfoDetailGoToResult,
            this._popupReportInfoDetailSep2,
            this._popupReportInfoDetailClearAll,
            this._popupReportInfoDetailClearData,
            this._popupReportInfoDetailDelete,
            this._popupReportInfoDetailSep3,
            this._popupReportInfoDetailSmartTagReport,
            this._popupReportInfoDetailSmartTagAliasReport,
            this._popupReportInfoDetailSep4,
            this._popupReportInfoDetailViewProperties,
            this._popupReportInfoDetailSep5,
            this._popupReportInfoDetailRefreshView});
			this._popupReportInfoDetail.Name = "_popupReportInfoDetail";
			resources.ApplyResources(this._popupReportInfoDetail, "_popupReportInfoDetail");
			this._popupReportInfoDetail.Opened += new System.EventHandler(this._popupReportInfoDetail_Popup);
			// 
			// _popupReportInfoDetailRefreshReport
			// 
			resources.ApplyResources(this._popupReportInfoDetailRefreshReport, "_popupReportInfoDetailRefreshReport");
			this._popupReportInfoDetailRefreshReport.MergeIndex = 0;
			this._popupReportInfoDetailRefreshReport.Name = "_popupReportInfoDetailRefreshReport";
			this._popupReportInfoDetailRefreshReport.Click += new System.EventHandler(this._popupReportInfoDetailRefreshReport_Click);
			// 
			// _popupReportInfoDetailReExecuteReport
			// 
			this._popupReportInfoDetailReExecuteReport.MergeIndex = 1;
			this._popupReportInfoDetailReExecuteReport.Name = "_popupReportInfoDetailReExecuteReport";
			resources.ApplyResources(this._popupReportInfoDetailReExecuteReport, "_popupReportInfoDetailReExecuteReport");
			this._popupReportInfoDetailReExecuteReport.Click += new System.EventHandler(this._popupReportInfoDetailReExecuteReport_Click);
			// 
			// _popupReportInfoDetailRePromptReport
			// 
			resources.ApplyResources(this._popupReportInfoDetailRePromptReport, "_popupReportInfoDetailRePromptReport");
			this._popupReportInfoDetailRePromptReport.MergeIndex = 2;
			this._popupReportInfoDetailRePromptReport.Name = "_popupReportInfoDetailRePromptReport";
			this._popupReportInfoDetailRePromptReport.Click += new System.EventHandler(this._popupReportInfoDetailRePromptReport_Click);
			// 
			// _popupReportInfoDetailSep0
			// 
			this._popupReportInfoDetailSep0.MergeIndex = 3;
			this._popupReportInfoDetailSep0.Name = "_popupReportInfoDetailSep0";
			resources.ApplyResources(this._popupReportInfoDetailSep0, "_popupReportInfoDetailSep0");
			// 
			// _popupReportInfoDetailRefreshDocument
			// 
			this._popupReportInfoDetailRefreshDocument.MergeIndex = 4;
			this._popupReportInfoDetailRefreshDocument.Name = "_popupReportInfoDetailRefreshDocument";
			resources.ApplyResources(this._popupReportInfoDetailRefreshDocument, "_popupReportInfoDetailRefreshDocument");
			this._popupReportInfoDetailRefreshDocument.Click += new System.EventHandler(this._popupReportInfoDetailRefreshDocument_Click);
			// 
			// _popupReportInfoDetailReExecuteDocument
			// 
			this._popupReportInfoDetailReExecuteDocument.MergeIndex = 5;
			this._popupReportInfoDetailReExecuteDocument.Name = "_popupReportInfoDetailReExecuteDocument";
			resources.ApplyResources(this._popupReportInfoDetailReExecuteDocument, "_popupReportInfoDetailReExecuteDocument");
			this._popupReportInfoDetailReExecuteDocument.Click += new System.EventHandler(this._popupReportInfoDetailReExecuteDocument_Click);
			// 
			// _popupReportInfoDetailRePromptDocument
			// 
			this._popupReportInfoDetailRePromptDocument.MergeIndex = 6;
			this._popupReportInfoDetailRePromptDocument.Name = "_popupReportInfoDetailRePromptDocument";
			resources.ApplyResources(this._popupReportInfoDetailRePromptDocument, "_popupReportInfoDetailRePromptDocument");
			this._popupReportInfoDetailRePromptDocument.Click += new System.EventHandler(this._popupReportInfoDetailRePromptDocument_Click);
			// 
			// _popupReportInfoDetailSep1
			// 
			this._popupReportInfoDetailSep1.MergeIndex = 7;
			this._popupReportInfoDetailSep1.Name = "_popupReportInfoDetailSep1";
			resources.ApplyResources(this._popupReportInfoDetailSep1, "_popupReportInfoDetailSep1");
			// 
			// _popupReportInfoDetailGoToResult
			// 
			this._popupReportInfoDetailGoToResult.MergeIndex = 8;
			this._popupReportInfoDetailGoToResult.Name = "_popupReportInfoDetailGoToResult";
			resources.ApplyResources(this._popupReportInfoDetailGoToResult, "_popupReportInfoDetailGoToResult");
			this._popupReportInfoDetailGoToResult.Click += new System.EventHandler(this._popupReportInfoDetailGoToResult_Click);
			// 
			// _popupReportInfoDetailSep2
			// 
			this._popupReportInfoDetailSep2.MergeIndex = 9;
			this._popupReportInfoDetailSep2.Name = "_popupReportInfoDetailSep2";
			resources.ApplyResources(this._popupReportInfoDetailSep2, "_popupReportInfoDetailSep2");
			// 
			// _popupReportInfoDetailClearAll
			// 
			resources.ApplyResources(this._popupReportInfoDetailClearAll, "_popupReportInfoDetailClearAll");
			this._popupReportInfoDetailClearAll.MergeIndex = 10;
			this._popupReportInfoDetailClearAll.Name = "_popupReportInfoDetailClearAll";
			this._popupReportInfoDetailClearAll.Click += new System.EventHandler(this._popupReportInfoDetailClearAll_Click);
			// 
			// _popupReportInfoDetailClearData
			// 
			this._popupReportInfoDetailClearData.MergeIndex = 11;
			this._popupReportInfoDetailClearData.Name = "_popupReportInfoDetailClearData";
			resources.ApplyResources(this._popupReportInfoDetailClearData, "_popupReportInfoDetailClearData");
			this._popupReportInfoDetailClearData.Click += new System.EventHandler(this._popupReportInfoDetailClearData_Click);
			// 
			// _popupReportInfoDetailDelete
			// 
			resources.ApplyResources(this._popupReportInfoDetailDelete, "_popupReportInfoDetailDelete");
			this._popupReportInfoDetailDelete.MergeIndex = 12;
			this._popupReportInfoDetailDelete.Name = "_popupReportInfoDetailDelete";
			this._popupReportInfoDetailDelete.Click += new System.EventHandler(this._popupReportInfoDetailDelete_Click);
			// 
			// _popupReportInfoDetailSep3
			// 
			this._popupReportInfoDetailSep3.MergeIndex = 13;
			this._popupReportInfoDetailSep3.Name = "_popupReportInfoDetailSep3";
			resources.ApplyResources(this._popupReportInfoDetailSep3, "_popupReportInfoDetailSep3");
			// 
			// _popupReportInfoDetailSmartTagReport
			// 
			resources.ApplyResources(this._popupReportInfoDetailSmartTagReport, "_popupReportInfoDetailSmartTagReport");
			this._popupReportInfoDetailSmartTagReport.MergeIndex = 14;
			this._popupReportInfoDetailSmartTagReport.Name = "_popupReportInfoDetailSmartTagReport";
			this._popupReportInfoDetailSmartTagReport.Click += new System.EventHandler(this._popupReportInfoDetailSmartTagReport_Click);
			// 
			// _popupReportInfoDetailSmartTagAliasReport
			// 
			this._popupReportInfoDetailSmartTagAliasReport.MergeIndex = 15;
			this._popupReportInfoDetailSmartTagAliasReport.Name = "_popupReportInfoDetailSmartTagAliasReport";
			resources.ApplyResources(this._popupReportInfoDetailSmartTagAliasReport, "_popupReportInfoDetailSmartTagAliasReport");
			this._popupReportInfoDetailSmartTagAliasReport.Click += new System.EventHandler(this._popupReportInfoDetailSmartTagAliasReport_Click);
			// 
			// _popupReportInfoDetailSep4
			// 
			this._popupReportInfoDetailSep4.MergeIndex = 16;
			this._popupReportInfoDetailSep4.Name = "_popupReportInfoDetailSep4";
			resources.ApplyResources(this._popupReportInfoDetailSep4, "_popupReportInfoDetailSep4");
			// 
			// _popupReportInfoDetailViewProperties
			// 
			resources.ApplyResources(this._popupReportInfoDetailViewProperties, "_popupReportInfoDetailViewProperties");
			this._popupReportInfoDetailViewProperties.MergeIndex = 17;
			this._popupReportInfoDetailViewProperties.Name = "_popupReportInfoDetailViewProperties";
			this._popupReportInfoDetailViewProperties.Click += new System.EventHandler(this._popupReportInfoDetailViewProperties_Click);
			// 
			// _popupReportInfoDetailSep5
			// 
			this._popupReportInfoDetailSep5.MergeIndex = 18;
			this._popupReportInfoDetailSep5.Name = "_popupReportInfoDetailSep5";
			resources.ApplyResources(this._popupReportInfoDetailSep5, "_popupReportInfoDetailSep5");
			// 
			// _popupReportInfoDetailRefreshView
			// 
			this._popupReportInfoDetailRefreshView.MergeIndex = 19;
			this._popupReportInfoDetailRefreshView.Name = "_popupReportInfoDetailRefreshView";
			resources.ApplyResources(this._popupReportInfoDetailRefreshView, "_popupReportInfoDetailRefreshView");
			this._popupReportInfoDetailRefreshView.Click += new System.EventHandler(this._popupReportInfoDetailRefreshView_Click);
			// 
			// ReportInfoControl
			// 
			this.Controls.Add(this._reportInfoList);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "ReportInfoControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._popupReportInfoDetail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Disposes the designer container, which owns the context menu created with it, and then
		/// the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		//******************************************************************
		// Private Members
		//******************************************************************
		private ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Created in Initialize and reused for every alias prompt.
        /// </summary>
        private SmartTagAliasDialog _aliasDialog;
		/// <summary>
		/// Column indexes for sorting. -1 means the column is absent and can never match a clicked
		/// index. PopulateReportInformationDetailsColumns sets them.
		/// </summary>
		private int _slideIDColumn = -1;
		private int _rowsColumn = -1;
		private int _columnsColumn = -1;
		private int _lastUpdateColumn = -1;
		/// <summary>
		/// Last modified GUID and workbook name seen by the Excel populate routine. When both still
		/// match and PersistMgr is not Invalid, the rows are not rebuilt.
		/// </summary>
		private string _excelLastModifiedGUID = "";
		private string _excelLastModifiedWorkbook = "";

		// Various menus
		private ToolStripMenuItem _popupReportInfoDetailReExecuteReport;
		private ToolStripMenuItem _popupReportInfoDetailRePromptReport;
		private ToolStripMenuItem _popupReportInfoDetailReExecuteDocument;
		private ToolStripMenuItem _popupReportInfoDetailRePromptDocument;
        private ToolStripMenuItem _popupReportInfoDetailClearAll;
        private ToolStripMenuItem _popupReportInfoDetailClearData;
		private ToolStripSeparator _popupReportInfoDetailSep0;
		private ToolStripSeparator _popupReportInfoDetailSep1;
		private ToolStripSeparator _popupReportInfoDetailSep2;
		/// <summary>
		/// Shown or hidden together with the smart tag menu items.
		/// </summary>
		private ToolStripSeparator _popupReportInfoDetailSep3;
		private ToolStripSeparator _popupReportInfoDetailSep4;
		private ToolStripSeparator _popupReportInfoDetailSep5;

		// Controls on this form
		private ListView  _reportInfoList;
		/// <summary>
		/// Assigned as the list's ContextMenuStrip in the designer code. Its Opened event
		/// recomputes the item states.
		/// </summary>
		private ContextMenuStrip _popupReportInfoDetail;
		private ToolStripMenuItem _popupReportInfoDetailRefreshReport;
		private ToolStripMenuItem _popupReportInfoDetailRefreshDocument;
		private ToolStripMenuItem _popupReportInfoDetailGoToResult;
		private ToolStripMenuItem _popupReportInfoDetailDelete;
		private ToolStripMenuItem _popupReportInfoDetailSmartTagReport;
        private ToolStripMenuItem _popupReportInfoDetailSmartTagAliasReport;
		private ToolStripMenuItem _popupReportInfoDetailViewProperties;
		private ToolStripMenuItem _popupReportInfoDetailRefreshView;
		private HelpProvider _mozartHelp;
		private ColumnHeader  _reportInfoListColName;

		// Formatting the UI
        private int _lastIndex = -1;
        /// <summary>
        /// Tooltip position state handed by ref to Utils.SetToolTip on each MouseMove.
        /// </summary>
        private int _lastColumnIndex = -1;
		/// <summary>
		/// Its delays are set in the constructor.
		/// </summary>
		private ToolTip _toolTip = new ToolTip();

		// Components
		private System.ComponentModel.IContainer components = null;
	}	// end of class ReportInfoControl
}	// end of namespace MineVio
