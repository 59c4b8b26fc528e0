/*
 * Shows the document options held in Kernel.ConfigOptions as radio buttons and a checkbox, and
 * writes the user's choices back. Initialize keeps the assistant and fills the controls from the
 * current settings, and SaveOptions later copies the checked states back into the same settings.
 * After filling, each group is enabled or disabled by its EnableConfigOption policy name, the
 * Excel version and server support. AddRestartOption gathers option texts into one
 * newline-separated string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BelraBex;


namespace MineVio
{
	internal class OptionsDocumentControl : UserControl
	{
		private string _restartOptions;
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		private GroupBox _documentGroup;
		private HelpProvider _mozartHelp;
		private GroupBox _defaultDisplayGroup;
		private RadioButton _flashDefaultRadio;
		private RadioButton _gridDefaultRadio;
		private GroupBox _chartDisplayGroup;
		private RadioButton _chartAsDocDef;
		private RadioButton _chartAsLive;
		private RadioButton _chartAsImage;
		private GroupBox _groupRefreshRS;
		private RadioButton _refreshGroupByAll;
		private RadioButton _refreshGroupByCurrent;
		private RadioButton _documentDefaultRadio;
		private CheckBox _allowOOXMLCheck;

		//============Methods============//
		internal OptionsDocumentControl()
		{
			InitializeComponent();
		}

		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			try
			{
				PopulateConfigOptions();

			}
			catch (Exception ex)
			{
				// Only the message is shown, so a failure partway leaves some controls at their
				// designer defaults.
				Utils.DisplayEVRELOROfficeError(ex.Message);
			}

		}

		/// <summary>
		/// Maps each radio group back to its enum, and a group where neither tested button is
		/// checked falls to the last branch. Always returns an empty string.
		/// </summary>
		internal string SaveOptions()
		{
			//Save the document options.
			if (_flashDefaultRadio.Checked)
				Kernel.ConfigOptions.ExcelFlashDisplay = EnumFlashDisplay.ALWAYS_DISPLAY_FLASH;
			else 
				if (_gridDefaultRadio.Checked)
					Kernel.ConfigOptions.ExcelFlashDisplay = EnumFlashDisplay.NEVER_DISPLAY_FLASH;
				else
					Kernel.ConfigOptions.ExcelFlashDisplay = EnumFlashDisplay.DISPLAY_DEFAULT;

			if (_chartAsImage.Checked)
				Kernel.ConfigOptions.RSChartDisplay = EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE;
			else if (_chartAsLive.Checked)
				Kernel.ConfigOptions.RSChartDisplay = EnumRSChartDisplay.RSCHARTDISPLAY_ASLIVE;
			else
				Kernel.ConfigOptions.RSChartDisplay = EnumRSChartDisplay.RSCHARTDISPLAY_ASDEFINED;

			// With only two buttons, anything other than current means retrieve all.
			if (_refreshGroupByCurrent.Checked)
				Kernel.ConfigOptions.RSRefreshGroupBy = EnumRSRefreshGroupBy.RSGROUPBY_REFRESHCURRENT;
			else
				Kernel.ConfigOptions.RSRefreshGroupBy = EnumRSRefreshGroupBy.RSGROUPBY_RETRIEVEALL;

			Kernel.ConfigOptions.RSUseOOXML = _allowOOXMLCheck.Checked;

			return string.Empty; 
		}

		/// <summary>
		/// Mirrors SaveOptions: any value other than the tested ones selects the group's default
		/// button, and checking one radio button unchecks its siblings in the same group box.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			//Populate the document prefs.
			if (Kernel.ConfigOptions.ExcelFlashDisplay == EnumFlashDisplay.ALWAYS_DISPLAY_FLASH)
				_flashDefaultRadio.Checked = true;
			else
				if (Kernel.ConfigOptions.ExcelFlashDisplay == EnumFlashDisplay.NEVER_DISPLAY_FLASH)
					_gridDefaultRadio.Checked = true;
				else
					_documentDefaultRadio.Checked = true;

			if (Kernel.ConfigOptions.RSChartDisplay == EnumRSChartDisplay.RSCHARTDISPLAY_ASIMAGE)
				_chartAsImage.Checked = true;
			else if (Kernel.ConfigOptions.RSChartDisplay == EnumRSChartDisplay.RSCHARTDISPLAY_ASLIVE)
				_chartAsLive.Checked = true;
			else
				_chartAsDocDef.Checked = true;

			if (Kernel.ConfigOptions.RSRefreshGroupBy == EnumRSRefreshGroupBy.RSGROUPBY_REFRESHCURRENT)
				_refreshGroupByCurrent.Checked = true;
			else
				_refreshGroupByAll.Checked = true;

			_allowOOXMLCheck.Checked = Kernel.ConfigOptions.RSUseOOXML;
 
			// Must run after the values are set, because for Excel 12 without a service pack it
			// overrides the loaded chart choice.
			EnableConfigOptions();
		}

		/// <summary>
		/// Each group is switched as a unit: the first button's Enabled value is copied to its
		/// siblings.
		/// </summary>
		private void EnableConfigOptions()
		{
			_documentDefaultRadio.Enabled = ConfigOptions.EnableConfigOption("Excel Flash Display");
			_flashDefaultRadio.Enabled = _documentDefaultRadio.Enabled;
			_gridDefaultRadio.Enabled = _documentDefaultRadio.Enabled;
 
			_chartAsDocDef.Enabled = ConfigOptions.EnableConfigOption("Document Chart Display");
			_chartAsImage.Enabled = _chartAsDocDef.Enabled;
			_chartAsLive.Enabled = _chartAsDocDef.Enabled;

			//Disable for Office 12 without a service pack
			if (Utils.OfficeExcelVersion == 12)
			{
				// Only the live button can stay enabled here, and it is forced checked, so
				// SaveOptions will then store ASLIVE.
				if (!(Utils.ExcelVersion12HasServicePack()))
				{
					_chartAsDocDef.Enabled = false;
					_chartAsImage.Enabled = false;
					_chartAsLive.Checked = true;
				}
			}

			_refreshGroupByCurrent.Enabled = ConfigOptions.EnableConfigOption("Document Refresh Group By");
			_refreshGroupByAll.Enabled = _refreshGroupByCurrent.Enabled;

			// All three must hold: the policy allows it, the server allows OOXML, and Excel is
			// version 12 or later.
			_allowOOXMLCheck.Enabled = (ConfigOptions.EnableConfigOption("Document Use OOXML") && WebServicesHelper.AllowReturnOOXML() && (Utils.OfficeExcelVersion >= 12));
		}

		/// <summary>
		/// An empty option is ignored, and a null one throws on Length. Adding "A" then "B" gives
		/// "A", a newline, then "B".
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if (option.Length == 0)
				return;

			if (string.IsNullOrEmpty(_restartOptions))
			{
				_restartOptions = option;
			}
			else
			{
				_restartOptions = _restartOptions + Environment.NewLine + option;
			}
		}

		/// <summary>
		/// Resources supply each control's text, layout and help string. The Checked defaults set
		/// here hold only until PopulateConfigOptions overwrites them, and the refresh group sits
		/// directly on the control rather than inside the document group.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDocumentControl));
			this._documentGroup = new System.Windows.Forms.GroupBox();
			this._allowOOXMLCheck = new System.Windows.Forms.CheckBox();
			this._chartDisplayGroup = new System.Windows.Forms.GroupBox();
			this._chartAsDocDef = new System.Windows.Forms.RadioButton();
			this._chartAsLive = new System.Windows.Forms.RadioButton();
			this._chartAsImage = new System.Windows.Forms.RadioButton();
			this._defaultDisplayGroup = new System.Windows.Forms.GroupBox();
			this._flashDefaultRadio = new System.Windows.Forms.RadioButton();
			this._gridDefaultRadio = new System.Windows.Forms.RadioButton();
			this._documentDefaultRadio = new System.Windows.Forms.RadioButton();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._groupRefreshRS = new System.Windows.Forms.GroupBox();
			this._refreshGroupByAll = new System.Windows.Forms.RadioButton();
			this._refreshGroupByCurrent = new System.Windows.Forms.RadioButton();
			this._documentGroup.SuspendLayout();
			this._chartDisplayGroup.SuspendLayout();
			this._defaultDisplayGroup.SuspendLayout();
			this._groupRefreshRS.SuspendLayout();
			this.SuspendLayout();
			// 
			// _documentGroup
			// 
			this._documentGroup.Controls.Add(this._allowOOXMLCheck);
			this._documentGroup.Controls.Add(this._chartDisplayGroup);
			this._documentGroup.Controls.Add(this._defaultDisplayGroup);
			this._mozartHelp.SetHelpString(this._documentGroup, resources.GetString("_documentGroup.HelpString"));
			resources.ApplyResources(this._documentGroup, "_documentGroup");
			this._documentGroup.Name = "_documentGroup";
			this._mozartHelp.SetShowHelp(this._documentGroup, ((bool)(resources.GetObject("_documentGroup.ShowHelp"))));
			this._documentGroup.TabStop = false;
			// 
			// _allowOOXMLCheck
			// 
			this._mozartHelp.SetHelpString(this._allowOOXMLCheck, resources.GetString("_allowOOXMLCheck.HelpString"));
			resources.ApplyResources(this._allowOOXMLCheck, "_allowOOXMLCheck");
			this._allowOOXMLCheck.Name = "_allowOOXMLCheck";
			this._mozartHelp.SetShowHelp(this._allowOOXMLCheck, ((bool)(resources.GetObject("_allowOOXMLCheck.ShowHelp"))));
			this._allowOOXMLCheck.UseVisualStyleBackColor = true;
			// 
			// _chartDisplayGroup
			// 
			this._chartDisplayGroup.Controls.Add(this._chartAsDocDef);
			this._chartDisplayGroup.Controls.Add(this._chartAsLive);
			this._chartDisplayGroup.Controls.Add(this._chartAsImage);
			this._mozartHelp.SetHelpString(this._chartDisplayGroup, resources.GetString("_chartDisplayGroup.HelpString"));
			resources.ApplyResources(this._chartDisplayGroup, "_chartDisplayGroup");
			this._chartDisplayGroup.Name = "_chartDisplayGroup";
			this._mozartHelp.SetShowHelp(this._chartDisplayGroup, ((bool)(resources.GetObject("_chartDisplayGroup.ShowHelp"))));
			this._chartDisplayGroup.TabStop = false;
			// 
			// _chartAsDocDef
			// 
			this._mozartHelp.SetHelpString(this._chartAsDocDef, resources.GetString("_chartAsDocDef.HelpString"));
			resources.ApplyResources(this._chartAsDocDef, "_chartAsDocDef");
			this._chartAsDocDef.Name = "_chartAsDocDef";
			this._mozartHelp.SetShowHelp(this._chartAsDocDef, ((bool)(resources.GetObject("_chartAsDocDef.ShowHelp"))));
			// 
			// _chartAsLive
			// 
			this._mozartHelp.SetHelpString(this._chartAsLive, resources.GetString("_chartAsLive.HelpString"));
			resources.ApplyResources(this._chartAsLive, "_chartAsLive");
			this._chartAsLive.Name = "_chartAsLive";
			this._mozartHelp.SetShowHelp(this._chartAsLive, ((bool)(resources.GetObject("_chartAsLive.ShowHelp"))));
			// 
			// _chartAsImage
			// 
			this._chartAsImage.Checked = true;
			this._mozartHelp.SetHelpString(this._chartAsImage, resources.GetString("_chartAsImage.HelpString"));
			resources.ApplyResources(this._chartAsImage, "_chartAsImage");
			this._chartAsImage.Name = "_chartAsImage";
			this._mozartHelp.SetShowHelp(this._chartAsImage, ((bool)(resources.GetObject("_chartAsImage.ShowHelp"))));
			this._chartAsImage.TabStop = true;
			// 
			// _defaultDisplayGroup
			// 
			this._defaultDisplayGroup.Controls.Add(this._flashDefaultRadio);
			this._defaultDisplayGroup.Controls.Add(this._gridDefaultRadio);
			this._defaultDisplayGroup.Controls.Add(this._documentDefaultRadio);
			this._mozartHelp.SetHelpString(this._defaultDisplayGroup, resources.GetString("_defaultDisplayGroup.HelpString"));
			resources.ApplyResources(this._defaultDisplayGroup, "_defaultDisplayGroup");
			this._defaultDisplayGroup.Name = "_defaultDisplayGroup";
			this._mozartHelp.SetShowHelp(this._defaultDisplayGroup, ((bool)(resources.GetObject("_defaultDisplayGroup.ShowHelp"))));
			this._defaultDisplayGroup.TabStop = false;
			// 
			// _flashDefaultRadio
			// 
			this._mozartHelp.SetHelpString(this._flashDefaultRadio, resources.GetString("_flashDefaultRadio.HelpString"));
			resources.ApplyResources(this._flashDefaultRadio, "_flashDefaultRadio");
			this._flashDefaultRadio.Name = "_flashDefaultRadio";
			this._mozartHelp.SetShowHelp(this._flashDefaultRadio, ((bool)(resources.GetObject("_flashDefaultRadio.ShowHelp"))));
			// 
			// _gridDefaultRadio
			// 
			this._mozartHelp.SetHelpString(this._gridDefaultRadio, resources.GetString("_gridDefaultRadio.HelpString"));
			resources.ApplyResources(this._gridDefaultRadio, "_gridDefaultRadio");
			this._gridDefaultRadio.Name = "_gridDefaultRadio";
			this._mozartHelp.SetShowHelp(this._gridDefaultRadio, ((bool)(resources.GetObject("_gridDefaultRadio.ShowHelp"))));
			// 
			// _documentDefaultRadio
			// 
			this._documentDefaultRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._documentDefaultRadio, resources.GetString("_documentDefaultRadio.HelpString"));
			resources.ApplyResources(this._documentDefaultRadio, "_documentDefaultRadio");
			this._documentDefaultRadio.Name = "_documentDefaultRadio";
			this._mozartHelp.SetShowHelp(this._documentDefaultRadio, ((bool)(resources.GetObject("_documentDefaultRadio.ShowHelp"))));
			this._documentDefaultRadio.TabStop = true;
			// 
			// _groupRefreshRS
			// 
			this._groupRefreshRS.Controls.Add(this._refreshGroupByAll);
			this._groupRefreshRS.Controls.Add(this._refreshGroupByCurrent);
			this._mozartHelp.SetHelpString(this._groupRefreshRS, resources.GetString("_groupRefreshRS.HelpString"));
			resources.ApplyResources(this._groupRefreshRS, "_groupRefreshRS");
			this._groupRefreshRS.Name = "_groupRefreshRS";
			this._mozartHelp.SetShowHelp(this._groupRefreshRS, ((bool)(resources.GetObject("_groupRefreshRS.ShowHelp"))));
			this._groupRefreshRS.TabStop = false;
			// 
			// _refreshGroupByAll
			// 
			this._mozartHelp.SetHelpString(this._refreshGroupByAll, resources.GetString("_refreshGroupByAll.HelpString"));
			resources.ApplyResources(this._refreshGroupByAll, "_refreshGroupByAll");
			this._refreshGroupByAll.Name = "_refreshGroupByAll";
			this._mozartHelp.SetShowHelp(this._refreshGroupByAll, ((bool)(resources.GetObject("_refreshGroupByAll.ShowHelp"))));
			// 
			// _refreshGroupByCurrent
			// 
			this._refreshGroupByCurrent.Checked = true;
			this._mozartHelp.SetHelpString(this._refreshGroupByCurrent, resources.GetString("_refreshGroupByCurrent.HelpString"));
			resources.ApplyResources(this._refreshGroupByCurrent, "_refreshGroupByCurrent");
			this._refreshGroupByCurrent.Name = "_refreshGroupByCurrent";
			this._mozartHelp.SetShowHelp(this._refreshGroupByCurrent, ((bool)(resources.GetObject("_refreshGroupByCurrent.ShowHelp"))));
			this._refreshGroupByCurrent.TabStop = true;
			// 
			// OptionsDocumentControl
			// 
			this.Controls.Add(this._groupRefreshRS);
			this.Controls.Add(this._documentGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsDocumentControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._documentGroup.ResumeLayout(false);
			this._chartDisplayGroup.ResumeLayout(false);
			this._defaultDisplayGroup.ResumeLayout(false);
			this._groupRefreshRS.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}


}
