#pragma warning disable CA1416

namespace MineVio
{
	internal class ReportListDialog : System.Windows.Forms.Form
	{

		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuClearDataAll;
		private System.Windows.Forms.ToolStripMenuItem _editMenuClearAll;
		private System.Windows.Forms.ToolStripMenuItem _editMenuClearData;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenuHideOnExecute;
		private System.Windows.Forms.ToolStripSeparator _editMenuSep1;
		private System.Windows.Forms.ToolStripSeparator _reportsMenuSep1;
		private System.Windows.Forms.ToolStripSeparator _reportsMenuSep2;
		private System.Windows.Forms.ToolStripSeparator _documentMenuSep2;
		private System.Windows.Forms.ToolStripSeparator _documentMenuSep1;
		private System.Windows.Forms.ToolStripSeparator _helpMenuSep1;
		private System.Windows.Forms.ToolStripMenuItem _helpMenuUserGuide;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private ReportInfoControl _reportInfoControl;
		private System.Windows.Forms.MenuStrip _mainMenu;
		private System.Windows.Forms.ToolStripMenuItem _fileMenu;
		private System.Windows.Forms.ToolStripMenuItem _editMenu;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenu;
		private System.Windows.Forms.ToolStripMenuItem _smartTagMenu;
		private System.Windows.Forms.ToolStripMenuItem _helpMenu;
		private System.Windows.Forms.ToolStripMenuItem _fileMenuHide;
		private System.Windows.Forms.ToolStripMenuItem _editMenuDelete;
		private System.Windows.Forms.ToolStripMenuItem _editMenuProperties;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenuRefreshReport;
		private System.Windows.Forms.ToolStripMenuItem _smartTagMenuSmartTagReport;
		private System.Windows.Forms.ToolStripMenuItem _smartTagMenuSmartTagAliasReport;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenuGoTo;
		private System.Windows.Forms.ToolStripMenuItem _helpMenuAbout;
		private System.Windows.Forms.ToolStripMenuItem _helpMenuHelp;
		private System.Windows.Forms.ToolStripMenuItem _viewMenu;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenuReExecuteReport;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenuRePromptReport;
		private System.Windows.Forms.ToolStripMenuItem _toolsMenu;
		private System.Windows.Forms.ToolStripMenuItem _toolsMenuOptions;
		private System.Windows.Forms.ToolStripMenuItem _viewMenuRefresh;
		private System.Windows.Forms.ToolStripMenuItem _documentMenu;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuRefresh;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuReExecute;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuRePrompt;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuClearAll;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuDeleteAll;
		private System.Windows.Forms.ToolStripMenuItem _documentMenuClearPromptAnswers;
		private System.Windows.Forms.ToolStripMenuItem _reportsMenuHideOnNavigate;

		internal ReportListDialog()
		{
			this.InitializeComponent();

			// Set the dialog's size, location, and state based on cached values from configuration option settings.
			int x = BelraBex.ConfigOptions.ReportListDialogX;
			int y = BelraBex.ConfigOptions.ReportListDialogY;
			int width = BelraBex.ConfigOptions.ReportListDialogWidth;
			int height = BelraBex.ConfigOptions.ReportListDialogHeight;
			this.Location = new System.Drawing.Point(x >= 0 ? x : 0, y >= 0 ? y : 0);
			this.Size = new System.Drawing.Size(width <= this.MinimumSize.Width ? this.MinimumSize.Width : width, height <= this.MinimumSize.Height ? this.MinimumSize.Height : height);
			this.TopMost = BelraBex.ConfigOptions.AlwaysOnTop;

			_applicationAssistant = null;

			// Set the dialog's icon.
			System.Drawing.Icon icon = BelraBex.Utils.GetCustomIcon("reports");
			if (icon != null)
			{
				this.Icon = icon;
			}

			// Register the hide dialog event.
			_reportInfoControl.HideDialog += new HideDialogEventHandler(this.HideDialogHandler);

			// Set the namespace to the location where the help resides.
			_mozartHelp.HelpNamespace = BelraBex.Utils.GetHelpFilePath();
		}

		internal void Initialize(OfficeAdapters.ApplicationAssistant applicationAssistant)
		{
			_applicationAssistant = applicationAssistant;

			// Set the report information dialog's application assistant.
			_reportInfoControl.Initialize(_applicationAssistant);

			// Set the column widths for the report information dialog's list control.
			this.SetColumnWidths();

			// Set the dialog's menus and caption based on the application.
			this.InitializeMenusAndCaption();
		}

		internal void Display()
		{
			if (_applicationAssistant == null)
				return;

			// Populate the report information.
			this.PopulateReportInformation();

			// Set the dialog's menus and caption based, as the selections or focus may have changed.
			this.InitializeMenusAndCaption();

			// Set the dialog's window state to normal, in case it was minimized.
			if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;

			// Bring the dialog to the front and make it visible.
			this.BringToFront();
			this.Show();
		}

		internal void SaveColumnWidths()
		{
			// Save the column widths for the report information dialog's list control to the user's preferences.
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
				BelraBex.ConfigOptions.ReportListDialogAccessColumnWidths = BelraBex.Utils.GetColumnWidths(_reportInfoControl.ReportInfoList);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
				BelraBex.ConfigOptions.ReportListDialogExcelColumnWidths = BelraBex.Utils.GetColumnWidths(_reportInfoControl.ReportInfoList);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
				BelraBex.ConfigOptions.ReportListDialogPowerPointColumnWidths = BelraBex.Utils.GetColumnWidths(_reportInfoControl.ReportInfoList);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
				BelraBex.ConfigOptions.ReportListDialogWordColumnWidths = BelraBex.Utils.GetColumnWidths(_reportInfoControl.ReportInfoList);
		}

		internal void SetColumnWidths()
		{
			// Set the column widths for the report information dialog's list control from the user's preferences.
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
				_reportInfoControl.SetColumnWidths(BelraBex.ConfigOptions.ReportListDialogAccessColumnWidths);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
				_reportInfoControl.SetColumnWidths(BelraBex.ConfigOptions.ReportListDialogExcelColumnWidths);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
				_reportInfoControl.SetColumnWidths(BelraBex.ConfigOptions.ReportListDialogPowerPointColumnWidths);
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
				_reportInfoControl.SetColumnWidths(BelraBex.ConfigOptions.ReportListDialogWordColumnWidths);
		}

		private void PopulateReportInformation()
		{
			_reportInfoControl.PopulateReportInformationDetails();
		}

		private void InitializeMenusAndCaption()
		{
			// Tools menu.
			_toolsMenu.Visible = BelraBex.ConfigOptions.ShowOptions;

			// Set the title bar caption and document menu based on the Office application.
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
			{
				this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_LIST_DIALOG_CAPTION", BelraBex.Utils.ProductName, "Access");
				_documentMenu.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ACCESS_DOCUMENT_TITLE");
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
			{
				this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_LIST_DIALOG_CAPTION", BelraBex.Utils.ProductName, "Excel");
				_documentMenu.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXCEL_DOCUMENT_TITLE");
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
			{
				this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_LIST_DIALOG_CAPTION", BelraBex.Utils.ProductName, "PowerPoint");
				_documentMenu.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_POWERPOINT_DOCUMENT_TITLE");
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
			{
				this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_REPORT_LIST_DIALOG_CAPTION", BelraBex.Utils.ProductName, "Word");
				_documentMenu.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_WORD_DOCUMENT_TITLE");
			}

			// Reports menu.
			_reportsMenuHideOnExecute.Checked = BelraBex.ConfigOptions.HideDialogAfterExecute;

			// Smart Tags menu.
			_smartTagMenu.Visible = BelraBex.ConfigOptions.ShowSmartTagsMenuItems;

			// Help menu.
			_helpMenuHelp.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_HELP_MENU_HELP", BelraBex.Utils.ProductName);
			_helpMenuUserGuide.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_HELP_MENU_USER_GUIDE", BelraBex.Utils.ProductName);
			_helpMenuAbout.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_HELP_MENU_ABOUT", BelraBex.Utils.ProductName);
		}

		private void OpenAboutDialog()
		{
			// Open the About dialog.
			AboutDialog about = new AboutDialog();
			about.Display();
		}

		private void OpenHelp()
		{
			// Open the main topic of the help file.
			System.Windows.Forms.Help.ShowHelp(this, BelraBex.Utils.GetHelpFilePath(), System.Windows.Forms.HelpNavigator.TableOfContents);
		}

		public void HideDialog()
		{
			this.Hide();
		}

		private void HideDialogHandler()
		{
			HideDialog();
		}

		// Disposing only hides the dialog, so that it can be shown again.
		protected override void Dispose(bool disposing)
		{
			HideDialog();
		}

		private void _fileMenuHide_Click(System.Object sender, System.EventArgs e)
		{
			// Close the Report List dialog.
			this.Close();
		}

		private void _editMenu_Popup(System.Object sender, System.EventArgs e)
		{
			// Enable or disable menu items, based on the selection.
			_editMenuClearAll.Enabled = _reportInfoControl.CanDeleteSelection();
			_editMenuClearData.Enabled = _reportInfoControl.CanClearData();
			_editMenuDelete.Enabled = _reportInfoControl.CanDeleteSelection();
			_editMenuProperties.Enabled = _reportInfoControl.CanViewPropertiesSelection();
		}

		private void _editMenuDelete_Click(System.Object sender, System.EventArgs e)
		{
			// Delete the selected report information.
			_reportInfoControl.DeleteReportInformationSelection(OfficeAdapters.EnumClearDelete.DELETE_ALL);
		}

		private void _editMenuClear_Click(System.Object sender, System.EventArgs e)
		{
			// Clear the selected report information.
			_reportInfoControl.DeleteReportInformationSelection(OfficeAdapters.EnumClearDelete.CLEAR_ALL);
		}

		private void _editMenuClearData_Click(System.Object sender, System.EventArgs e)
		{
			// Clear the data of the selected report information.
			_reportInfoControl.DeleteReportInformationSelection(OfficeAdapters.EnumClearDelete.CLEAR_DATA);
		}

		private void _editMenuProperties_Click(System.Object sender, System.EventArgs e)
		{
			// Display the properties for the selected report information.
			_reportInfoControl.DisplayReportProperties();
		}

		private void _viewMenuRefresh_Click(System.Object sender, System.EventArgs e)
		{
			// Populate the report information as to refresh the display with any changes, as a report could have been executed or deleted from the Web or Developer while the dialog is open.
			_reportInfoControl.PopulateReportInformationDetails();
		}

		private void _reportsMenu_Popup(System.Object sender, System.EventArgs e)
		{
			// Enable or disable menu items, based on the selection.
			_reportsMenuRefreshReport.Enabled = _reportInfoControl.CanExecuteSelection();
			_reportsMenuReExecuteReport.Enabled = _reportInfoControl.CanExecuteSelection();
			_reportsMenuRePromptReport.Enabled = _reportInfoControl.CanEnableRePrompt();
			_reportsMenuGoTo.Enabled = _reportInfoControl.CanGoToSelection();
		}

		private void _reportsMenuRefreshReport_Click(System.Object sender, System.EventArgs e)
		{
			// Refresh the selected report.
			_reportInfoControl.RefreshReportInformationSelection(false, false);
		}

		private void _reportsMenuReExecuteReport_Click(System.Object sender, System.EventArgs e)
		{
			// Re-execute the selected report.
			_reportInfoControl.RefreshReportInformationSelection(true, false);
		}

		private void _reportsMenuRePromptReport_Click(System.Object sender, System.EventArgs e)
		{
			// Re-execute the selected report and re-prompt the user.
			_reportInfoControl.RefreshReportInformationSelection(false, true);
		}

		private void _reportsMenuGoTo_Click(System.Object sender, System.EventArgs e)
		{
			// Navigate to the selected report.
			_reportInfoControl.GoToReportInformationSelection();
		}

		private void _smartTagMenu_Popup(System.Object sender, System.EventArgs e)
		{
			// Enable or disable menu items, based on the selection.
			_smartTagMenuSmartTagReport.Enabled = _reportInfoControl.CanSmartTagSelection();
			_smartTagMenuSmartTagAliasReport.Enabled = _reportInfoControl.CanSmartTagSelection();
		}

		private void _smartTagMenuSmartTagReport_Click(System.Object sender, System.EventArgs e)
		{
			// Display the Smart Tag dialog for the selected report, based on report ID.
			_reportInfoControl.ReportSmartTagReportInformationSelection(false);
		}

		private void _smartTagMenuSmartTagAliasReport_Click(System.Object sender, System.EventArgs e)
		{
			// Display the Smart Tag dialog for the selected report, based on a report alias.
			_reportInfoControl.ReportSmartTagReportInformationSelection(true);
		}

		private void _helpMenuHelp_Click(System.Object sender, System.EventArgs e)
		{
			// Open the Help file.
			OpenHelp();
		}

		private void _helpMenuAbout_Click(System.Object sender, System.EventArgs e)
		{
			// Open the About dialog.
			OpenAboutDialog();
		}

		private void ReportListDialog_LocationChanged(System.Object sender, System.EventArgs e)
		{
			// Save the dialog's location to the user's preferences.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				BelraBex.ConfigOptions.ReportListDialogX = this.Location.X;
				BelraBex.ConfigOptions.ReportListDialogY = this.Location.Y;
			}
		}

		private void ReportListDialog_SizeChanged(System.Object sender, System.EventArgs e)
		{
			// Save the dialog's size to the user's preferences.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				BelraBex.ConfigOptions.ReportListDialogWidth = this.Width;
				BelraBex.ConfigOptions.ReportListDialogHeight = this.Height;
			}
		}

		private void ReportListDialog_Activated(System.Object sender, System.EventArgs e)
		{
			// Re-populate the report information, as a report could have been executed, renamed, or deleted from the Web or Developer while the dialog is open.
			_reportInfoControl.PopulateReportInformationDetails();

			// Set the dialog's menus and caption based on the Office application, as the selections or focus may have changed.
			this.InitializeMenusAndCaption();
		}

		private void _toolsMenuOptions_Click(System.Object sender, System.EventArgs e)
		{
			// Display the options dialog.
			_applicationAssistant.OpenOptionsDialog();
		}

		private void _documentMenu_Popup(System.Object sender, System.EventArgs e)
		{
			// Refresh all of the reports, as the document might have been switched or changed.
			this.PopulateReportInformation();

			// Enable or disable menu items, based on the availability of reports, and if prompt answers are available.
			_documentMenuRefresh.Enabled = _reportInfoControl.ReportInfoList.Items.Count > 0;
			_documentMenuReExecute.Enabled = _documentMenuRefresh.Enabled;
			_documentMenuRePrompt.Enabled = _documentMenuRefresh.Enabled;
			_documentMenuClearAll.Enabled = _documentMenuRefresh.Enabled;
			_documentMenuClearDataAll.Enabled = _documentMenuRefresh.Enabled;
			_documentMenuDeleteAll.Enabled = _documentMenuRefresh.Enabled;
			_documentMenuClearPromptAnswers.Enabled = BelraBex.Kernel.PromptAnswers.Count > 0;
		}

		private void _documentMenuRefresh_Click(System.Object sender, System.EventArgs e)
		{
			// Refresh all of the reports.
			_reportInfoControl.RefreshOfficeDocument(false, false);
		}

		private void _documentMenuReExecute_Click(System.Object sender, System.EventArgs e)
		{
			// Re-execute all of the reports.
			_reportInfoControl.RefreshOfficeDocument(true, false);
		}

		private void _documentMenuRePrompt_Click(System.Object sender, System.EventArgs e)
		{
			// Re-prompt all of the reports.
			_reportInfoControl.RefreshOfficeDocument(false, true);
		}

		private void _documentMenuClearAll_Click(System.Object sender, System.EventArgs e)
		{
			// Clear all of the reports.
			_reportInfoControl.DeleteAllReports(OfficeAdapters.EnumClearDelete.CLEAR_ALL);
		}

		private void _documentMenuClearDataAll_Click(System.Object sender, System.EventArgs e)
		{
			// Clear the data for all of the reports.
			_reportInfoControl.DeleteAllReports(OfficeAdapters.EnumClearDelete.CLEAR_DATA);
		}

		private void _documentMenuDeleteAll_Click(System.Object sender, System.EventArgs e)
		{
			// Delete all of the reports.
			_reportInfoControl.DeleteAllReports(OfficeAdapters.EnumClearDelete.DELETE_ALL);
		}

		private void _documentMenuClearPromptAnswers_Click(System.Object sender, System.EventArgs e)
		{
			// Open the Clear Prompt Answers dialog.
			ClearPromptAnswersDialog clearPromptAnswers = new ClearPromptAnswersDialog();
			clearPromptAnswers.ShowDialog();
		}

		private void _helpMenuUserGuide_Click(System.Object sender, System.EventArgs e)
		{
			// Open the PDF User Guide.
			_applicationAssistant.DisplayReaderNotInstalledMessage = true;
			BelraBex.Utils.LaunchPDFViewer(BelraBex.Utils.GetUserGuideFilePath(), null, null);
		}

		private void _reportsMenuHideOnExecute_Click(System.Object sender, System.EventArgs e)
		{
			// Toggle the Hide On Execute check mark.
			_reportsMenuHideOnExecute.Checked = !_reportsMenuHideOnExecute.Checked;
			BelraBex.ConfigOptions.HideDialogAfterExecute = _reportsMenuHideOnExecute.Checked;
		}

		private void _reportsMenuHideOnNavigate_Click(System.Object sender, System.EventArgs e)
		{
			// Toggle the Hide On Navigate check mark.
			_reportsMenuHideOnNavigate.Checked = !_reportsMenuHideOnNavigate.Checked;
			BelraBex.ConfigOptions.HideDialogAfterNavigate = _reportsMenuHideOnNavigate.Checked;
		}

		private void _reportsMenu_Click(System.Object sender, System.EventArgs e)
		{
			// Initialize the Hide On Execute and Hide on Navigate check marks, as the settings could have been changed by the options dialog.
			_reportsMenuHideOnExecute.Checked = BelraBex.ConfigOptions.HideDialogAfterExecute;
			_reportsMenuHideOnNavigate.Checked = BelraBex.ConfigOptions.HideDialogAfterNavigate;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportListDialog));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._reportInfoControl = new ReportInfoControl();
			this._mainMenu = new System.Windows.Forms.MenuStrip();
			// MenuItems
			this._fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._fileMenuHide = new System.Windows.Forms.ToolStripMenuItem();
			this._editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._editMenuClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this._editMenuClearData = new System.Windows.Forms.ToolStripMenuItem();
			this._editMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this._editMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this._editMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
			this._viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._viewMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this._toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._toolsMenuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenuRefreshReport = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenuReExecuteReport = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenuRePromptReport = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this._reportsMenuGoTo = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
			this._reportsMenuHideOnExecute = new System.Windows.Forms.ToolStripMenuItem();
			this._reportsMenuHideOnNavigate = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuReExecute = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuRePrompt = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this._documentMenuClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuClearDataAll = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this._documentMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
			this._documentMenuClearPromptAnswers = new System.Windows.Forms.ToolStripMenuItem();
			this._smartTagMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._smartTagMenuSmartTagReport = new System.Windows.Forms.ToolStripMenuItem();
			this._smartTagMenuSmartTagAliasReport = new System.Windows.Forms.ToolStripMenuItem();
			this._helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._helpMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this._helpMenuUserGuide = new System.Windows.Forms.ToolStripMenuItem();
			this._helpMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this._helpMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this._mainMenu.SuspendLayout();
			this.SuspendLayout();
			// _reportInfoControl
			resources.ApplyResources(this._reportInfoControl, "_reportInfoControl");
			this._mozartHelp.SetHelpString(this._reportInfoControl, resources.GetString("_reportInfoControl.HelpString"));
			this._reportInfoControl.Name = "_reportInfoControl";
			this._mozartHelp.SetShowHelp(this._reportInfoControl, (bool)resources.GetObject("_reportInfoControl.ShowHelp"));
			// _mainMenu
			this._mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._fileMenu, this._editMenu, this._viewMenu, this._toolsMenu, this._reportsMenu, this._documentMenu, this._smartTagMenu, this._helpMenu });
			resources.ApplyResources(this._mainMenu, "_mainMenu");
			this._mainMenu.Name = "_mainMenu";
			// _fileMenu
			this._fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._fileMenuHide });
			this._fileMenu.MergeIndex = 0;
			this._fileMenu.Name = "_fileMenu";
			resources.ApplyResources(this._fileMenu, "_fileMenu");
			// _fileMenuHide
			this._fileMenuHide.MergeIndex = 0;
			this._fileMenuHide.Name = "_fileMenuHide";
			resources.ApplyResources(this._fileMenuHide, "_fileMenuHide");
			this._fileMenuHide.Click += new System.EventHandler(this._fileMenuHide_Click);
			// _editMenu
			this._editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._editMenuClearAll, this._editMenuClearData, this._editMenuDelete, this._editMenuSep1, this._editMenuProperties });
			this._editMenu.MergeIndex = 1;
			this._editMenu.Name = "_editMenu";
			resources.ApplyResources(this._editMenu, "_editMenu");
			this._editMenu.DropDownOpening += new System.EventHandler(this._editMenu_Popup);
			// _editMenuClearAll
			resources.ApplyResources(this._editMenuClearAll, "_editMenuClearAll");
			this._editMenuClearAll.MergeIndex = 0;
			this._editMenuClearAll.Name = "_editMenuClearAll";
			this._editMenuClearAll.Click += new System.EventHandler(this._editMenuClear_Click);
			// _editMenuClearData
			this._editMenuClearData.MergeIndex = 1;
			this._editMenuClearData.Name = "_editMenuClearData";
			resources.ApplyResources(this._editMenuClearData, "_editMenuClearData");
			this._editMenuClearData.Click += new System.EventHandler(this._editMenuClearData_Click);
			// _editMenuDelete
			resources.ApplyResources(this._editMenuDelete, "_editMenuDelete");
			this._editMenuDelete.MergeIndex = 2;
			this._editMenuDelete.Name = "_editMenuDelete";
			this._editMenuDelete.Click += new System.EventHandler(this._editMenuDelete_Click);
			// _editMenuSep1
			this._editMenuSep1.MergeIndex = 3;
			this._editMenuSep1.Name = "_editMenuSep1";
			resources.ApplyResources(this._editMenuSep1, "_editMenuSep1");
			// _editMenuProperties
			resources.ApplyResources(this._editMenuProperties, "_editMenuProperties");
			this._editMenuProperties.MergeIndex = 4;
			this._editMenuProperties.Name = "_editMenuProperties";
			this._editMenuProperties.Click += new System.EventHandler(this._editMenuProperties_Click);
			// _viewMenu
			this._viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._viewMenuRefresh });
			this._viewMenu.MergeIndex = 2;
			this._viewMenu.Name = "_viewMenu";
			resources.ApplyResources(this._viewMenu, "_viewMenu");
			// _viewMenuRefresh
			this._viewMenuRefresh.MergeIndex = 0;
			this._viewMenuRefresh.Name = "_viewMenuRefresh";
			resources.ApplyResources(this._viewMenuRefresh, "_viewMenuRefresh");
			this._viewMenuRefresh.Click += new System.EventHandler(this._viewMenuRefresh_Click);
			// _toolsMenu
			this._toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._toolsMenuOptions });
			this._toolsMenu.MergeIndex = 3;
			this._toolsMenu.Name = "_toolsMenu";
			resources.ApplyResources(this._toolsMenu, "_toolsMenu");
			// _toolsMenuOptions
			resources.ApplyResources(this._toolsMenuOptions, "_toolsMenuOptions");
			this._toolsMenuOptions.MergeIndex = 0;
			this._toolsMenuOptions.Name = "_toolsMenuOptions";
			this._toolsMenuOptions.Click += new System.EventHandler(this._toolsMenuOptions_Click);
			// _reportsMenu
			this._reportsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._reportsMenuRefreshReport, this._reportsMenuReExecuteReport, this._reportsMenuRePromptReport, this._reportsMenuSep1, this._reportsMenuGoTo, this._reportsMenuSep2, this._reportsMenuHideOnExecute, this._reportsMenuHideOnNavigate });
			this._reportsMenu.MergeIndex = 4;
			this._reportsMenu.Name = "_reportsMenu";
			resources.ApplyResources(this._reportsMenu, "_reportsMenu");
			this._reportsMenu.DropDownOpening += new System.EventHandler(this._reportsMenu_Popup);
			this._reportsMenu.Click += new System.EventHandler(this._reportsMenu_Click);
			// _reportsMenuRefreshReport
			resources.ApplyResources(this._reportsMenuRefreshReport, "_reportsMenuRefreshReport");
			this._reportsMenuRefreshReport.MergeIndex = 0;
			this._reportsMenuRefreshReport.Name = "_reportsMenuRefreshReport";
			this._reportsMenuRefreshReport.Click += new System.EventHandler(this._reportsMenuRefreshReport_Click);
			// _reportsMenuReExecuteReport
			this._reportsMenuReExecuteReport.MergeIndex = 1;
			this._reportsMenuReExecuteReport.Name = "_reportsMenuReExecuteReport";
			resources.ApplyResources(this._reportsMenuReExecuteReport, "_reportsMenuReExecuteReport");
			this._reportsMenuReExecuteReport.Click += new System.EventHandler(this._reportsMenuReExecuteReport_Click);
			// _reportsMenuRePromptReport
			resources.ApplyResources(this._reportsMenuRePromptReport, "_reportsMenuRePromptReport");
			this._reportsMenuRePromptReport.MergeIndex = 2;
			this._reportsMenuRePromptReport.Name = "_reportsMenuRePromptReport";
			this._reportsMenuRePromptReport.Click += new System.EventHandler(this._reportsMenuRePromptReport_Click);
			// _reportsMenuSep1
			this._reportsMenuSep1.MergeIndex = 3;
			this._reportsMenuSep1.Name = "_reportsMenuSep1";
			resources.ApplyResources(this._reportsMenuSep1, "_reportsMenuSep1");
			// _reportsMenuGoTo
			this._reportsMenuGoTo.MergeIndex = 4;
			this._reportsMenuGoTo.Name = "_reportsMenuGoTo";
			resources.ApplyResources(this._reportsMenuGoTo, "_reportsMenuGoTo");
			this._reportsMenuGoTo.Click += new System.EventHandler(this._reportsMenuGoTo_Click);
			// _reportsMenuSep2
			this._reportsMenuSep2.MergeIndex = 5;
			this._reportsMenuSep2.Name = "_reportsMenuSep2";
			resources.ApplyResources(this._reportsMenuSep2, "_reportsMenuSep2");
			// _reportsMenuHideOnExecute
			this._reportsMenuHideOnExecute.Checked = true;
			this._reportsMenuHideOnExecute.CheckState = System.Windows.Forms.CheckState.Checked;
			this._reportsMenuHideOnExecute.MergeIndex = 6;
			this._reportsMenuHideOnExecute.Name = "_reportsMenuHideOnExecute";
			resources.ApplyResources(this._reportsMenuHideOnExecute, "_reportsMenuHideOnExecute");
			this._reportsMenuHideOnExecute.Click += new System.EventHandler(this._reportsMenuHideOnExecute_Click);
			// _reportsMenuHideOnNavigate
			this._reportsMenuHideOnNavigate.Name = "_reportsMenuHideOnNavigate";
			resources.ApplyResources(this._reportsMenuHideOnNavigate, "_reportsMenuHideOnNavigate");
			this._reportsMenuHideOnNavigate.Click += new System.EventHandler(this._reportsMenuHideOnNavigate_Click);
			// _documentMenu
			this._documentMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._documentMenuRefresh, this._documentMenuReExecute, this._documentMenuRePrompt, this._documentMenuSep1, this._documentMenuClearAll, this._documentMenuClearDataAll, this._documentMenuDeleteAll, this._documentMenuSep2, this._documentMenuClearPromptAnswers });
			this._documentMenu.MergeIndex = 5;
			this._documentMenu.Name = "_documentMenu";
			resources.ApplyResources(this._documentMenu, "_documentMenu");
			this._documentMenu.DropDownOpening += new System.EventHandler(this._documentMenu_Popup);
			// _documentMenuRefresh
			resources.ApplyResources(this._documentMenuRefresh, "_documentMenuRefresh");
			this._documentMenuRefresh.MergeIndex = 0;
			this._documentMenuRefresh.Name = "_documentMenuRefresh";
			this._documentMenuRefresh.Click += new System.EventHandler(this._documentMenuRefresh_Click);
			// _documentMenuReExecute
			this._documentMenuReExecute.MergeIndex = 1;
			this._documentMenuReExecute.Name = "_documentMenuReExecute";
			resources.ApplyResources(this._documentMenuReExecute, "_documentMenuReExecute");
			this._documentMenuReExecute.Click += new System.EventHandler(this._documentMenuReExecute_Click);
			// _documentMenuRePrompt
			resources.ApplyResources(this._documentMenuRePrompt, "_documentMenuRePrompt");
			this._documentMenuRePrompt.MergeIndex = 2;
			this._documentMenuRePrompt.Name = "_documentMenuRePrompt";
			this._documentMenuRePrompt.Click += new System.EventHandler(this._documentMenuRePrompt_Click);
			// _documentMenuSep1
			this._documentMenuSep1.MergeIndex = 3;
			this._documentMenuSep1.Name = "_documentMenuSep1";
			resources.ApplyResources(this._documentMenuSep1, "_documentMenuSep1");
			// _documentMenuClearAll
			resources.ApplyResources(this._documentMenuClearAll, "_documentMenuClearAll");
			this._documentMenuClearAll.MergeIndex = 4;
			this._documentMenuClearAll.Name = "_documentMenuClearAll";
			this._documentMenuClearAll.Click += new System.EventHandler(this._documentMenuClearAll_Click);
			// _documentMenuClearDataAll
			this._documentMenuClearDataAll.MergeIndex = 5;
			this._documentMenuClearDataAll.Name = "_documentMenuClearDataAll";
			resources.ApplyResources(this._documentMenuClearDataAll, "_documentMenuClearDataAll");
			this._documentMenuClearDataAll.Click += new System.EventHandler(this._documentMenuClearDataAll_Click);
			// _documentMenuDeleteAll
			resources.ApplyResources(this._documentMenuDeleteAll, "_documentMenuDeleteAll");
			this._documentMenuDeleteAll.MergeIndex = 6;
			this._documentMenuDeleteAll.Name = "_documentMenuDeleteAll";
			this._documentMenuDeleteAll.Click += new System.EventHandler(this._documentMenuDeleteAll_Click);
			// _documentMenuSep2
			this._documentMenuSep2.MergeIndex = 7;
			this._documentMenuSep2.Name = "_documentMenuSep2";
			resources.ApplyResources(this._documentMenuSep2, "_documentMenuSep2");
			// _documentMenuClearPromptAnswers
			this._documentMenuClearPromptAnswers.MergeIndex = 8;
			this._documentMenuClearPromptAnswers.Name = "_documentMenuClearPromptAnswers";
			resources.ApplyResources(this._documentMenuClearPromptAnswers, "_documentMenuClearPromptAnswers");
			this._documentMenuClearPromptAnswers.Click += new System.EventHandler(this._documentMenuClearPromptAnswers_Click);
			// _smartTagMenu
			this._smartTagMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._smartTagMenuSmartTagReport, this._smartTagMenuSmartTagAliasReport });
			this._smartTagMenu.MergeIndex = 6;
			this._smartTagMenu.Name = "_smartTagMenu";
			resources.ApplyResources(this._smartTagMenu, "_smartTagMenu");
			this._smartTagMenu.DropDownOpening += new System.EventHandler(this._smartTagMenu_Popup);
			// _smartTagMenuSmartTagReport
			resources.ApplyResources(this._smartTagMenuSmartTagReport, "_smartTagMenuSmartTagReport");
			this._smartTagMenuSmartTagReport.MergeIndex = 0;
			this._smartTagMenuSmartTagReport.Name = "_smartTagMenuSmartTagReport";
			this._smartTagMenuSmartTagReport.Click += new System.EventHandler(this._smartTagMenuSmartTagReport_Click);
			// _smartTagMenuSmartTagAliasReport
			this._smartTagMenuSmartTagAliasReport.MergeIndex = 1;
			this._smartTagMenuSmartTagAliasReport.Name = "_smartTagMenuSmartTagAliasReport";
			resources.ApplyResources(this._smartTagMenuSmartTagAliasReport, "_smartTagMenuSmartTagAliasReport");
			this._smartTagMenuSmartTagAliasReport.Click += new System.EventHandler(this._smartTagMenuSmartTagAliasReport_Click);
			// _helpMenu
			this._helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this._helpMenuHelp, this._helpMenuUserGuide, this._helpMenuSep1, this._helpMenuAbout });
			this._helpMenu.MergeIndex = 7;
			this._helpMenu.Name = "_helpMenu";
			resources.ApplyResources(this._helpMenu, "_helpMenu");
			// _helpMenuHelp
			resources.ApplyResources(this._helpMenuHelp, "_helpMenuHelp");
			this._helpMenuHelp.MergeIndex = 0;
			this._helpMenuHelp.Name = "_helpMenuHelp";
			this._helpMenuHelp.Click += new System.EventHandler(this._helpMenuHelp_Click);
			// _helpMenuUserGuide
			this._helpMenuUserGuide.MergeIndex = 1;
			this._helpMenuUserGuide.Name = "_helpMenuUserGuide";
			resources.ApplyResources(this._helpMenuUserGuide, "_helpMenuUserGuide");
			this._helpMenuUserGuide.Click += new System.EventHandler(this._helpMenuUserGuide_Click);
			// _helpMenuSep1
			this._helpMenuSep1.MergeIndex = 2;
			this._helpMenuSep1.Name = "_helpMenuSep1";
			resources.ApplyResources(this._helpMenuSep1, "_helpMenuSep1");
			// _helpMenuAbout
			this._helpMenuAbout.MergeIndex = 3;
			this._helpMenuAbout.Name = "_helpMenuAbout";
			resources.ApplyResources(this._helpMenuAbout, "_helpMenuAbout");
			this._helpMenuAbout.Click += new System.EventHandler(this._helpMenuAbout_Click);
			// ReportListDialog
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._reportInfoControl);
			this.Controls.Add(this._mainMenu);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MainMenuStrip = this._mainMenu;
			this.Name = "ReportListDialog";
			this._mozartHelp.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			this.SizeChanged += new System.EventHandler(this.ReportListDialog_SizeChanged);
			this.Activated += new System.EventHandler(this.ReportListDialog_Activated);
			this.LocationChanged += new System.EventHandler(this.ReportListDialog_LocationChanged);
			this._mainMenu.ResumeLayout(false);
			this._mainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
