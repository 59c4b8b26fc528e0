/*
 * Lets the user view and edit grid and date formatting settings held in Kernel.ConfigOptions.
 * Initialize clears the restart list and copies the stored settings into the check boxes and the
 * date format text box. While the user works, the CheckedChanged handlers recompute which controls
 * are enabled. Enabled states combine the master formatting check with the permission that
 * ConfigOptions.EnableConfigOption returns for each named option. SaveOptions then writes every
 * value back and returns the collected restart notes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BelraBex;
using OfficeAdapters;

namespace MozartAddIn
{
	public class OptionsGridFormattingControl : System.Windows.Forms.UserControl
	{
		private ApplicationAssistant        _applicationAssistant   = null;
        /// <summary>
        /// Stays null until Initialize sets it to empty, so Initialize must run before
        /// AddRestartOption or SaveOptions. It holds newline-separated notes.
        /// </summary>
        private string                      _restartOptions         = null;

		private System.ComponentModel.IContainer				components;
		private System.Windows.Forms.GroupBox					_gridFormattingGroup;
		private System.Windows.Forms.GroupBox					_applyFormattingGroup;
		private System.Windows.Forms.CheckBox					_applyFormatAlignmentCheck;
		private System.Windows.Forms.CheckBox					_applyFormatPatternsCheck;
		private System.Windows.Forms.CheckBox					_applyFormatFontCheck;
		private System.Windows.Forms.CheckBox					_applyFormatBorderCheck;
		private System.Windows.Forms.CheckBox					_applyFormatNumberCheck;
		private System.Windows.Forms.CheckBox					_formatRefreshCheck;
		private System.Windows.Forms.CheckBox					_applyEVRELORFormattingCheck;
		private System.Windows.Forms.HelpProvider				_mozartHelp;
		private System.Windows.Forms.GroupBox					_dateFormattingGroup;
		private System.Windows.Forms.TextBox					_defaultDateFormatText;
		private System.Windows.Forms.Label						_defaultDateFormatLabel;
		private System.Windows.Forms.CheckBox					_applyDateSemanticsCheck;
	
		public OptionsGridFormattingControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		internal void Initialize(ApplicationAssistant appAssist)
		{
			// save the main application assistant
			_applicationAssistant = appAssist;

            // Each Initialize starts a fresh restart list, so notes from an earlier showing of the
            // page are dropped.
            _restartOptions = string.Empty;

			// populate the form controls
			try
			{
				// Any exception is shown to the user instead of propagating, so the page can open
				// with only some controls filled.
				PopulateConfigOptions();
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		internal String SaveOptions()
		{
			// Checked values are read even from disabled controls, so a setting greyed out by the
			// master check is still saved unchanged.
			Kernel.ConfigOptions.FormatResults = _applyEVRELORFormattingCheck.Checked;
			Kernel.ConfigOptions.FormatOnRefresh = _formatRefreshCheck.Checked;
			Kernel.ConfigOptions.GridFormatNumber = _applyFormatNumberCheck.Checked;
			Kernel.ConfigOptions.GridFormatBorder = _applyFormatBorderCheck.Checked;
			Kernel.ConfigOptions.GridFormatFont = _applyFormatFontCheck.Checked;
			Kernel.ConfigOptions.GridFormatPatterns = _applyFormatPatternsCheck.Checked;
			Kernel.ConfigOptions.GridFormatAlignment = _applyFormatAlignmentCheck.Checked;
			Kernel.ConfigOptions.ApplyDateTimeFormatting = _applyDateSemanticsCheck.Checked;
			Kernel.ConfigOptions.DefaultDateFormat = _defaultDateFormatText.Text;

            return _restartOptions;
		}

        internal void AddRestartOption(string option)
        {
            // An empty option is ignored. The first option is stored as is and later ones are
            // joined with Environment.NewLine, so adding "A", "", then "B" gives "A" + NewLine +
            // "B".
            if (option.Length == 0)
            {
                return;
            }

            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
                return;
            }

            _restartOptions += Environment.NewLine + option;
        }

		internal void PopulateConfigOptions()
		{
			// Changing Checked here raises _applyEVRELORFormattingCheck_CheckedChanged, which can
			// recompute enabled states before the later settings are loaded.
			_applyEVRELORFormattingCheck.Checked = Kernel.ConfigOptions.FormatResults;
			_formatRefreshCheck.Enabled = _applyEVRELORFormattingCheck.Checked;
			_formatRefreshCheck.Checked = Kernel.ConfigOptions.FormatOnRefresh;
			_applyFormatNumberCheck.Checked = Kernel.ConfigOptions.GridFormatNumber;
			_applyFormatBorderCheck.Checked = Kernel.ConfigOptions.GridFormatBorder;
			_applyFormatFontCheck.Checked = Kernel.ConfigOptions.GridFormatFont;
			_applyFormatPatternsCheck.Checked = Kernel.ConfigOptions.GridFormatPatterns;
			_applyFormatAlignmentCheck.Checked = Kernel.ConfigOptions.GridFormatAlignment;
			_applyDateSemanticsCheck.Checked = Kernel.ConfigOptions.ApplyDateTimeFormatting;
			_defaultDateFormatText.Text = Kernel.ConfigOptions.DefaultDateFormat;
			// This runs last because it reads the Checked values set above. The refresh check's
			// Enabled value set above ignores the EnableConfigOption restrictions, so this call
			// reapplies them.
			EnableConfigOptions();
		}

		private void EnableConfigOptions()
		{
			// The master check is enabled only when the "Format Report Results" option is allowed.
			// The refresh check also needs the master check ticked.
			_applyEVRELORFormattingCheck.Enabled = ConfigOptions.EnableConfigOption("Format Report Results");
			_formatRefreshCheck.Enabled = _applyEVRELORFormattingCheck.Checked &&
				ConfigOptions.EnableConfigOption("Format On Refresh");
			// All five component checks follow the Number check, so the single "Grid Format
			// Components" option enables or disables all of them together.
			_applyFormatNumberCheck.Enabled = ConfigOptions.EnableConfigOption("Grid Format Components");
			_applyFormatBorderCheck.Enabled = _applyFormatNumberCheck.Enabled;
			_applyFormatFontCheck.Enabled = _applyFormatNumberCheck.Enabled;
			_applyFormatPatternsCheck.Enabled = _applyFormatNumberCheck.Enabled;
			_applyFormatAlignmentCheck.Enabled = _applyFormatNumberCheck.Enabled;
			_applyFormattingGroup.Enabled = _applyFormatNumberCheck.Enabled;
			_applyFormattingGroup.Enabled = _applyEVRELORFormattingCheck.Checked;
			_applyDateSemanticsCheck.Enabled = _applyEVRELORFormattingCheck.Checked;
			_dateFormattingGroup.Enabled = _applyEVRELORFormattingCheck.Checked;
			// The date check needs both the master check ticked and "Apply Date Time Formatting"
			// allowed.
			_applyDateSemanticsCheck.Enabled = _applyDateSemanticsCheck.Enabled &&
				ConfigOptions.EnableConfigOption("Apply Date Time Formatting");
			// Example: with the master and date checks ticked but "Apply Date Time Formatting" not
			// allowed, the date check is disabled, so the label and text box are disabled too.
			_defaultDateFormatLabel.Enabled = _applyDateSemanticsCheck.Checked && _applyDateSemanticsCheck.Enabled	&&
				ConfigOptions.EnableConfigOption("Default Date Format");
			_defaultDateFormatText.Enabled = _defaultDateFormatLabel.Enabled;
		}

		private void _applyEVRELORFormattingCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// This first pass uses only the master check's state. Unticking it disables every
			// dependent control but leaves their Checked values as they are.
			_formatRefreshCheck.Enabled = _applyEVRELORFormattingCheck.Checked;
			_applyFormattingGroup.Enabled = _applyEVRELORFormattingCheck.Checked;
			_applyFormatNumberCheck.Enabled = _applyFormattingGroup.Enabled;
			_applyFormatFontCheck.Enabled = _applyFormattingGroup.Enabled;
			_applyFormatAlignmentCheck.Enabled = _applyFormattingGroup.Enabled;
			_applyFormatBorderCheck.Enabled = _applyFormattingGroup.Enabled;
			_applyFormatPatternsCheck.Enabled = _applyFormattingGroup.Enabled;
			_dateFormattingGroup.Enabled = _applyEVRELORFormattingCheck.Checked;
			_applyDateSemanticsCheck.Enabled = _applyEVRELORFormattingCheck.Checked;
			_defaultDateFormatLabel.Enabled = _applyDateSemanticsCheck.Checked	&& _applyDateSemanticsCheck.Enabled;
			_defaultDateFormatText.Enabled = _defaultDateFormatLabel.Enabled;
			// Reapply the EnableConfigOption restrictions to the states set above.
			EnableConfigOptions();
		}

		/// <summary>
		/// The date format fields stay disabled whenever the date check is unticked or disabled, or
		/// the Default Date Format option is not allowed.
		/// </summary>
		private void _applyDateSemanticsCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// This re-evaluates only the date format fields. The other controls' states are not
			// recomputed on this event.
			_defaultDateFormatLabel.Enabled = _applyDateSemanticsCheck.Checked && _applyDateSemanticsCheck.Enabled &&
				ConfigOptions.EnableConfigOption("Default Date Format");
			_defaultDateFormatText.Enabled = _defaultDateFormatLabel.Enabled;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not when called with disposing
			// false. base.Dispose handles the child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsGridFormattingControl));
			this._gridFormattingGroup = new System.Windows.Forms.GroupBox();
			this._dateFormattingGroup = new System.Windows.Forms.GroupBox();
			this._defaultDateFormatText = new System.Windows.Forms.TextBox();
			this._defaultDateFormatLabel = new System.Windows.Forms.Label();
			this._applyDateSemanticsCheck = new System.Windows.Forms.CheckBox();
			this._applyFormattingGroup = new System.Windows.Forms.GroupBox();
			this._applyFormatAlignmentCheck = new System.Windows.Forms.CheckBox();
			this._applyFormatPatternsCheck = new System.Windows.Forms.CheckBox();
			this._applyFormatFontCheck = new System.Windows.Forms.CheckBox();
			this._applyFormatBorderCheck = new System.Windows.Forms.CheckBox();
			this._applyFormatNumberCheck = new System.Windows.Forms.CheckBox();
			this._formatRefreshCheck = new System.Windows.Forms.CheckBox();
			this._applyEVRELORFormattingCheck = new System.Windows.Forms.CheckBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._gridFormattingGroup.SuspendLayout();
			this._dateFormattingGroup.SuspendLayout();
			this._applyFormattingGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gridFormattingGroup
			// 
			this._gridFormattingGroup.Controls.Add(this._dateFormattingGroup);
			this._gridFormattingGroup.Controls.Add(this._applyFormattingGroup);
			this._gridFormattingGroup.Controls.Add(this._formatRefreshCheck);
			this._gridFormattingGroup.Controls.Add(this._applyEVRELORFormattingCheck);
			resources.ApplyResources(this._gridFormattingGroup, "_gridFormattingGroup");
			this._gridFormattingGroup.Name = "_gridFormattingGroup";
			this._gridFormattingGroup.TabStop = false;
			// 
			// _dateFormattingGroup
			// 
			this._dateFormattingGroup.Controls.Add(this._defaultDateFormatText);
			this._dateFormattingGroup.Controls.Add(this._defaultDateFormatLabel);
			this._dateFormattingGroup.Controls.Add(this._applyDateSemanticsCheck);
			resources.ApplyResources(this._dateFormattingGroup, "_dateFormattingGroup");
			this._dateFormattingGroup.Name = "_dateFormattingGroup";
			this._dateFormattingGroup.TabStop = false;
			// 
			// _defaultDateFormatText
			// 
			resources.ApplyResources(this._defaultDateFormatText, "_defaultDateFormatText");
			this._defaultDateFormatText.Name = "_defaultDateFormatText";
			// 
			// _defaultDateFormatLabel
			// 
			this._mozartHelp.SetHelpString(this._defaultDateFormatLabel, resources.GetString("_defaultDateFormatLabel.HelpString"));
			resources.ApplyResources(this._defaultDateFormatLabel, "_defaultDateFormatLabel");
			this._defaultDateFormatLabel.Name = "_defaultDateFormatLabel";
			this._mozartHelp.SetShowHelp(this._defaultDateFormatLabel, ((bool)(resources.GetObject("_defaultDateFormatLabel.ShowHelp"))));
			// 
			// _applyDateSemanticsCheck
			// 
			this._mozartHelp.SetHelpString(this._applyDateSemanticsCheck, resources.GetString("_applyDateSemanticsCheck.HelpString"));
			resources.ApplyResources(this._applyDateSemanticsCheck, "_applyDateSemanticsCheck");
			this._applyDateSemanticsCheck.Name = "_applyDateSemanticsCheck";
			this._mozartHelp.SetShowHelp(this._applyDateSemanticsCheck, ((bool)(resources.GetObject("_applyDateSemanticsCheck.ShowHelp"))));
			this._applyDateSemanticsCheck.CheckedChanged += new System.EventHandler(this._applyDateSemanticsCheck_CheckedChanged);
			// 
			// _applyFormattingGroup
			// 
			this._applyFormattingGroup.Controls.Add(this._applyFormatAlignmentCheck);
			this._applyFormattingGroup.Controls.Add(this._applyFormatPatternsCheck);
			this._applyFormattingGroup.Controls.Add(this._applyFormatFontCheck);
			this._applyFormattingGroup.Controls.Add(this._applyFormatBorderCheck);
			this._applyFormattingGroup.Controls.Add(this._applyFormatNumberCheck);
			resources.ApplyResources(this._applyFormattingGroup, "_applyFormattingGroup");
			this._applyFormattingGroup.Name = "_applyFormattingGroup";
			this._applyFormattingGroup.TabStop = false;
			// 
			// _applyFormatAlignmentCheck
			// 
			this._applyFormatAlignmentCheck.Checked = true;
			this._applyFormatAlignmentCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._applyFormatAlignmentCheck, resources.GetString("_applyFormatAlignmentCheck.HelpString"));
			resources.ApplyResources(this._applyFormatAlignmentCheck, "_applyFormatAlignmentCheck");
			this._applyFormatAlignmentCheck.Name = "_applyFormatAlignmentCheck";
			this._mozartHelp.SetShowHelp(this._applyFormatAlignmentCheck, ((bool)(resources.GetObject("_applyFormatAlignmentCheck.ShowHelp"))));
			// 
			// _applyFormatPatternsCheck
			// 
			this._applyFormatPatternsCheck.Checked = true;
			this._applyFormatPatternsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._applyFormatPatternsCheck, resources.GetString("_applyFormatPatternsCheck.HelpString"));
			resources.ApplyResources(this._applyFormatPatternsCheck, "_applyFormatPatternsCheck");
			this._applyFormatPatternsCheck.Name = "_applyFormatPatternsCheck";
			this._mozartHelp.SetShowHelp(this._applyFormatPatternsCheck, ((bool)(resources.GetObject("_applyFormatPatternsCheck.ShowHelp"))));
			// 
			// _applyFormatFontCheck
			// 
			this._applyFormatFontCheck.Checked = true;
			this._applyFormatFontCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._applyFormatFontCheck, resources.GetString("_applyFormatFontCheck.HelpString"));
			resources.ApplyResources(this._applyFormatFontCheck, "_applyFormatFontCheck");
			this._applyFormatFontCheck.Name = "_applyFormatFontCheck";
			this._mozartHelp.SetShowHelp(this._applyFormatFontCheck, ((bool)(resources.GetObject("_applyFormatFontCheck.ShowHelp"))));
			// 
			// _applyFormatBorderCheck
			// 
			this._applyFormatBorderCheck.Checked = true;
			this._applyFormatBorderCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._applyFormatBorderCheck, resources.GetString("_applyFormatBorderCheck.HelpString"));
			resources.ApplyResources(this._applyFormatBorderCheck, "_applyFormatBorderCheck");
			this._applyFormatBorderCheck.Name = "_applyFormatBorderCheck";
			this._mozartHelp.SetShowHelp(this._applyFormatBorderCheck, ((bool)(resources.GetObject("_applyFormatBorderCheck.ShowHelp"))));
			// 
			// _applyFormatNumberCheck
			// 
			this._applyFormatNumberCheck.Checked = true;
			this._applyFormatNumberCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._applyFormatNumberCheck, resources.GetString("_applyFormatNumberCheck.HelpString"));
			resources.ApplyResources(this._applyFormatNumberCheck, "_applyFormatNumberCheck");
			this._applyFormatNumberCheck.Name = "_applyFormatNumberCheck";
			this._mozartHelp.SetShowHelp(this._applyFormatNumberCheck, ((bool)(resources.GetObject("_applyFormatNumberCheck.ShowHelp"))));
			// 
			// _formatRefreshCheck
			// 
			this._mozartHelp.SetHelpString(this._formatRefreshCheck, resources.GetString("_formatRefreshCheck.HelpString"));
			resources.ApplyResources(this._formatRefreshCheck, "_formatRefreshCheck");
			this._formatRefreshCheck.Name = "_formatRefreshCheck";
			this._mozartHelp.SetShowHelp(this._formatRefreshCheck, ((bool)(resources.GetObject("_formatRefreshCheck.ShowHelp"))));
			// 
			// _applyEVRELORFormattingCheck
			// 
			this._applyEVRELORFormattingCheck.Checked = true;
			this._applyEVRELORFormattingCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._applyEVRELORFormattingCheck, resources.GetString("_applyEVRELORFormattingCheck.HelpString"));
			resources.ApplyResources(this._applyEVRELORFormattingCheck, "_applyEVRELORFormattingCheck");
			this._applyEVRELORFormattingCheck.Name = "_applyEVRELORFormattingCheck";
			this._mozartHelp.SetShowHelp(this._applyEVRELORFormattingCheck, ((bool)(resources.GetObject("_applyEVRELORFormattingCheck.ShowHelp"))));
			this._applyEVRELORFormattingCheck.CheckedChanged += new System.EventHandler(this._applyEVRELORFormattingCheck_CheckedChanged);
			// 
			// OptionsGridFormattingControl
			// 
			this.Controls.Add(this._gridFormattingGroup);
			this.Name = "OptionsGridFormattingControl";
			resources.ApplyResources(this, "$this");
			this._gridFormattingGroup.ResumeLayout(false);
			this._dateFormattingGroup.ResumeLayout(false);
			this._dateFormattingGroup.PerformLayout();
			this._applyFormattingGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
