/*
 * A WinForms options page that mirrors the prompt settings kept in BelraBex.Kernel.ConfigOptions.
 * Initialize must run before the page is used: it sets the fetch-size range and then copies the
 * stored settings into the controls. SaveOptions writes the control states back and returns any
 * restart notices collected through AddRestartOption. The share-answers box stays disabled while
 * reuse-answers is checked, and this rule is applied both on load and whenever the reuse box
 * changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace MineVio
{
	internal class OptionsPromptControl : UserControl
	{
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;

		private string _restartOptions;

		private GroupBox _promptGroup;

		private Label _elementFetchLabel;

		private NumericUpDown _elementFetchSpin;

		private GroupBox _promptAnswersGroup;

		private CheckBox _defaultPromptCheck;

		private CheckBox _sharePromptCheck;

		private CheckBox _reusePromptCheck;

		private HelpProvider _mozartHelp;

		private GroupBox _promptStyleGroup;

		private RadioButton _desktopPromptStyleRadio;

		private RadioButton _webPromptStyleRadio;

		private Container components;

		private GroupBox _reportMessageGroupBox;

		private CheckBox _renameMessagecheckBox;

		private CheckBox _promptRequiredFirstCheck;

		public OptionsPromptControl()
		{
			InitializeComponent();
		}

		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			// Resetting this field keeps the Length checks in AddRestartOption off a null value,
			// so that method needs Initialize to have run first.
			_restartOptions = string.Empty;
			// The limits are set before populating, so SetSpinValue works against the configured
			// range.
			SetLimits();
			try
			{
				PopulateConfigOptions();
			}
			catch (Exception ex)
			{
				// Load errors are shown rather than rethrown, which leaves any controls not yet
				// populated at their designer defaults.
				BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
			}
		}

		internal string SaveOptions()
		{
			BelraBex.Kernel.ConfigOptions.PromptReuseAnswers = _reusePromptCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PromptShareAnswers = _sharePromptCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PromptUseDefault = _defaultPromptCheck.Checked;
			BelraBex.Kernel.ConfigOptions.WebPromptStyle = _webPromptStyleRadio.Checked;
			BelraBex.Kernel.ConfigOptions.ListRequiredPromptsFirst = _promptRequiredFirstCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PromptRenameMessageAllowed = _renameMessagecheckBox.Checked;
			// The cast drops any fraction from the decimal value; its bounds come from SetLimits.
			BelraBex.Kernel.ConfigOptions.PromptElementFetchSize = (int)_elementFetchSpin.Value;
			return _restartOptions;
		}

		internal void AddRestartOption(string option)
		{
			// Empty options are skipped, and the first one is stored as-is, so the result has no
			// blank lines and no leading newline.
			if (option.Length == 0)
			{
				return;
			}
			if (_restartOptions.Length == 0)
			{
				_restartOptions = option;
				return;
			}
			// For example, adding "A" and then "B" gives "A", a newline, then "B".
			_restartOptions = string.Concat(new string[] { _restartOptions, Environment.NewLine, option });
		}

		private void SetLimits()
		{
			_elementFetchSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.PromptElementFetchSizeMinimum;
			_elementFetchSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.PromptElementFetchSizeMaximum;
		}

		internal void PopulateConfigOptions()
		{
			_reusePromptCheck.Checked = BelraBex.Kernel.ConfigOptions.PromptReuseAnswers;
			_sharePromptCheck.Checked = BelraBex.Kernel.ConfigOptions.PromptShareAnswers;
			// This is only provisional; EnableConfigOptions recomputes it together with the
			// option's own enable flag.
			_sharePromptCheck.Enabled = !_reusePromptCheck.Checked;
			_defaultPromptCheck.Checked = BelraBex.Kernel.ConfigOptions.PromptUseDefault;
			_renameMessagecheckBox.Checked = BelraBex.Kernel.ConfigOptions.PromptRenameMessageAllowed;
			_promptRequiredFirstCheck.Checked = BelraBex.Kernel.ConfigOptions.ListRequiredPromptsFirst;
			// Setting this to true unchecks the desktop radio in the same group, while setting it
			// to false leaves the desktop radio at its designer default of checked.
			_webPromptStyleRadio.Checked = BelraBex.Kernel.ConfigOptions.WebPromptStyle;
			BelraBex.Utils.SetSpinValue(_elementFetchSpin, BelraBex.Kernel.ConfigOptions.PromptElementFetchSize);

			EnableConfigOptions();
		}

		private void EnableConfigOptions()
		{
			_reusePromptCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Reuse Prompt Answers");
			_sharePromptCheck.Enabled = !_reusePromptCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Share Prompt Answers");
			_defaultPromptCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Use Default Prompt Answers");
			_renameMessagecheckBox.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Prompt Rename Message");
			_webPromptStyleRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Web Prompt Style");
			// Both radios form one choice, so they share a single enable state.
			_desktopPromptStyleRadio.Enabled = _webPromptStyleRadio.Enabled;
			_promptRequiredFirstCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("List Required Prompts First");
			_elementFetchSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Prompt Element Fetch");
			_elementFetchLabel.Enabled = _elementFetchSpin.Enabled;
		}

		/// <summary>
		/// This is the Leave handler for the fetch spin. On invalid text it reports the minimum and
		/// maximum, then refocuses the spin and selects all of its text so it can be retyped.
		/// </summary>
		private void ValidateSpinControl(object sender, EventArgs e)
		{
			NumericUpDown numericUpDown = (NumericUpDown)sender;
			if (!BelraBex.Utils.IsValidSpinText(numericUpDown))
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", new object[]
				{
					numericUpDown.Text,
					numericUpDown.Minimum.ToString(),
					numericUpDown.Maximum.ToString()
				}));
				numericUpDown.Focus();
				numericUpDown.Select(0, numericUpDown.Text.Length);
			}
		}

		private void _reusePromptCheck_CheckedChanged(object sender, EventArgs e)
		{
			// This applies the same rule as EnableConfigOptions.
			_sharePromptCheck.Enabled = !_reusePromptCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Share Prompt Answers");
		}

		/// <summary>
		/// Builds and nests the controls and applies localized resources and help strings. Its
		/// checked defaults are overwritten by PopulateConfigOptions.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsPromptControl));
			_promptGroup = new GroupBox();
			_reportMessageGroupBox = new GroupBox();
			_renameMessagecheckBox = new CheckBox();
			_promptStyleGroup = new GroupBox();
			_promptRequiredFirstCheck = new CheckBox();
			_webPromptStyleRadio = new RadioButton();
			_desktopPromptStyleRadio = new RadioButton();
			_elementFetchLabel = new Label();
			_elementFetchSpin = new NumericUpDown();
			_promptAnswersGroup = new GroupBox();
			_defaultPromptCheck = new CheckBox();
			_sharePromptCheck = new CheckBox();
			_reusePromptCheck = new CheckBox();
			_mozartHelp = new HelpProvider();
			_promptGroup.SuspendLayout();
			_reportMessageGroupBox.SuspendLayout();
			_promptStyleGroup.SuspendLayout();
			((ISupportInitialize)(_elementFetchSpin)).BeginInit();
			_promptAnswersGroup.SuspendLayout();
			SuspendLayout();
			//
			//_promptGroup
			//
			_promptGroup.AccessibleDescription = null;
			_promptGroup.AccessibleName = null;
			resources.ApplyResources(_promptGroup, "_promptGroup");
			_promptGroup.BackgroundImage = null;
			_promptGroup.Controls.Add(_reportMessageGroupBox);
			_promptGroup.Controls.Add(_promptStyleGroup);
			_promptGroup.Controls.Add(_elementFetchLabel);
			_promptGroup.Controls.Add(_elementFetchSpin);
			_promptGroup.Controls.Add(_promptAnswersGroup);
			_promptGroup.Font = null;
			_mozartHelp.SetHelpKeyword(_promptGroup, null);
			_mozartHelp.SetHelpNavigator(_promptGroup, (HelpNavigator)(resources.GetObject("_promptGroup.HelpNavigator")));
			_mozartHelp.SetHelpString(_promptGroup, resources.GetString("_promptGroup.HelpString"));
			_promptGroup.Name = "_promptGroup";
			_mozartHelp.SetShowHelp(_promptGroup, (bool)(resources.GetObject("_promptGroup.ShowHelp")));
			_promptGroup.TabStop = false;
			//
			//_reportMessageGroupBox
			//
			_reportMessageGroupBox.AccessibleDescription = null;
			_reportMessageGroupBox.AccessibleName = null;
			resources.ApplyResources(_reportMessageGroupBox, "_reportMessageGroupBox");
			_reportMessageGroupBox.BackgroundImage = null;
			_reportMessageGroupBox.Controls.Add(_renameMessagecheckBox);
			_reportMessageGroupBox.Font = null;
			_mozartHelp.SetHelpKeyword(_reportMessageGroupBox, null);
			_mozartHelp.SetHelpNavigator(_reportMessageGroupBox, (HelpNavigator)(resources.GetObject("_reportMessageGroupBox.HelpNavigator")));
			_mozartHelp.SetHelpString(_reportMessageGroupBox, resources.GetString("_reportMessageGroupBox.HelpString"));
			_reportMessageGroupBox.Name = "_reportMessageGroupBox";
			_mozartHelp.SetShowHelp(_reportMessageGroupBox, (bool)(resources.GetObject("_reportMessageGroupBox.ShowHelp")));
			_reportMessageGroupBox.TabStop = false;
			//
			//_renameMessagecheckBox
			//
			_renameMessagecheckBox.AccessibleDescription = null;
			_renameMessagecheckBox.AccessibleName = null;
			resources.ApplyResources(_renameMessagecheckBox, "_renameMessagecheckBox");
			_renameMessagecheckBox.BackgroundImage = null;
			_renameMessagecheckBox.Checked = true;
			_renameMessagecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			_renameMessagecheckBox.Font = null;
			_mozartHelp.SetHelpKeyword(_renameMessagecheckBox, null);
			_mozartHelp.SetHelpNavigator(_renameMessagecheckBox, (HelpNavigator)(resources.GetObject("_renameMessagecheckBox.HelpNavigator")));
			_mozartHelp.SetHelpString(_renameMessagecheckBox, resources.GetString("_renameMessagecheckBox.HelpString"));
			_renameMessagecheckBox.Name = "_renameMessagecheckBox";
			_mozartHelp.SetShowHelp(_renameMessagecheckBox, (bool)(resources.GetObject("_renameMessagecheckBox.ShowHelp")));
			//
			//_promptStyleGroup
			//
			_promptStyleGroup.AccessibleDescription = null;
			_promptStyleGroup.AccessibleName = null;
			resources.ApplyResources(_promptStyleGroup, "_promptStyleGroup");
			_promptStyleGroup.BackgroundImage = null;
			_promptStyleGroup.Controls.Add(_promptRequiredFirstCheck);
			_promptStyleGroup.Controls.Add(_webPromptStyleRadio);
			_promptStyleGroup.Controls.Add(_desktopPromptStyleRadio);
			_promptStyleGroup.Font = null;
			_mozartHelp.SetHelpKeyword(_promptStyleGroup, null);
			_mozartHelp.SetHelpNavigator(_promptStyleGroup, (HelpNavigator)(resources.GetObject("_promptStyleGroup.HelpNavigator")));
			_mozartHelp.SetHelpString(_promptStyleGroup, resources.GetString("_promptStyleGroup.HelpString"));
			_promptStyleGroup.Name = "_promptStyleGroup";
			_mozartHelp.SetShowHelp(_promptStyleGroup, (bool)(resources.GetObject("_promptStyleGroup.ShowHelp")));
			_promptStyleGroup.TabStop = false;
			//
			//_promptRequiredFirstCheck
			//
			_promptRequiredFirstCheck.AccessibleDescription = null;
			_promptRequiredFirstCheck.AccessibleName = null;
			resources.ApplyResources(_promptRequiredFirstCheck, "_promptRequiredFirstCheck");
			_promptRequiredFirstCheck.BackgroundImage = null;
			_promptRequiredFirstCheck.Checked = true;
			_promptRequiredFirstCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			_promptRequiredFirstCheck.Font = null;
			_mozartHelp.SetHelpKeyword(_promptRequiredFirstCheck, null);
			_mozartHelp.SetHelpNavigator(_promptRequiredFirstCheck, (HelpNavigator)(resources.GetObject("_promptRequiredFirstCheck.HelpNavigator")));
			_mozartHelp.SetHelpString(_promptRequiredFirstCheck, resources.GetString("_promptRequiredFirstCheck.HelpString"));
			_promptRequiredFirstCheck.Name = "_promptRequiredFirstCheck";
			_mozartHelp.SetShowHelp(_promptRequiredFirstCheck, (bool)(resources.GetObject("_promptRequiredFirstCheck.ShowHelp")));
			_promptRequiredFirstCheck.UseVisualStyleBackColor = true;
			//
			//_webPromptStyleRadio
			//
			_webPromptStyleRadio.AccessibleDescription = null;
			_webPromptStyleRadio.AccessibleName = null;
			resources.ApplyResources(_webPromptStyleRadio, "_webPromptStyleRadio");
			_webPromptStyleRadio.BackgroundImage = null;
			_webPromptStyleRadio.Font = null;
			_mozartHelp.SetHelpKeyword(_webPromptStyleRadio, null);
			_mozartHelp.SetHelpNavigator(_webPromptStyleRadio, (HelpNavigator)(resources.GetObject("_webPromptStyleRadio.HelpNavigator")));
			_mozartHelp.SetHelpString(_webPromptStyleRadio, resources.GetString("_webPromptStyleRadio.HelpString"));
			_webPromptStyleRadio.Name = "_webPromptStyleRadio";
			_mozartHelp.SetShowHelp(_webPromptStyleRadio, (bool)(resources.GetObject("_webPromptStyleRadio.ShowHelp")));
			//
			//_desktopPromptStyleRadio
			//
			_desktopPromptStyleRadio.AccessibleDescription = null;
			_desktopPromptStyleRadio.AccessibleName = null;
			resources.ApplyResources(_desktopPromptStyleRadio, "_desktopPromptStyleRadio");
			_desktopPromptStyleRadio.BackgroundImage = null;
			_desktopPromptStyleRadio.Checked = true;
			_desktopPromptStyleRadio.Font = null;
			_mozartHelp.SetHelpKeyword(_desktopPromptStyleRadio, null);
			_mozartHelp.SetHelpNavigator(_desktopPromptStyleRadio, (HelpNavigator)(resources.GetObject("_desktopPromptStyleRadio.HelpNavigator")));
			_mozartHelp.SetHelpString(_desktopPromptStyleRadio, resources.GetString("_desktopPromptStyleRadio.HelpString"));
			_desktopPromptStyleRadio.Name = "_desktopPromptStyleRadio";
			_mozartHelp.SetShowHelp(_desktopPromptStyleRadio, (bool)(resources.GetObject("_desktopPromptStyleRadio.ShowHelp")));
			_desktopPromptStyleRadio.TabStop = true;
			//
			//_elementFetchLabel
			//
			_elementFetchLabel.AccessibleDescription = null;
			_elementFetchLabel.AccessibleName = null;
			resources.ApplyResources(_elementFetchLabel, "_elementFetchLabel");
			_elementFetchLabel.Font = null;
			_mozartHelp.SetHelpKeyword(_elementFetchLabel, null);
			_mozartHelp.SetHelpNavigator(_elementFetchLabel, (HelpNavigator)(resources.GetObject("_elementFetchLabel.HelpNavigator")));
			_mozartHelp.SetHelpString(_elementFetchLabel, resources.GetString("_elementFetchLabel.HelpString"));
			_elementFetchLabel.Name = "_elementFetchLabel";
			_mozartHelp.SetShowHelp(_elementFetchLabel, (bool)(resources.GetObject("_elementFetchLabel.ShowHelp")));
			//
			//_elementFetchSpin
			//
			_elementFetchSpin.AccessibleDescription = null;
			_elementFetchSpin.AccessibleName = null;
			resources.ApplyResources(_elementFetchSpin, "_elementFetchSpin");
			_elementFetchSpin.Font = null;
			_mozartHelp.SetHelpKeyword(_elementFetchSpin, null);
			_mozartHelp.SetHelpNavigator(_elementFetchSpin, (HelpNavigator)(resources.GetObject("_elementFetchSpin.HelpNavigator")));
			_mozartHelp.SetHelpString(_elementFetchSpin, resources.GetString("_elementFetchSpin.HelpString"));
			_elementFetchSpin.Name = "_elementFetchSpin";
			_mozartHelp.SetShowHelp(_elementFetchSpin, (bool)(resources.GetObject("_elementFetchSpin.ShowHelp")));
			_elementFetchSpin.Leave += new EventHandler(ValidateSpinControl);
			//
			//_promptAnswersGroup
			//
			_promptAnswersGroup.AccessibleDescription = null;
			_promptAnswersGroup.AccessibleName = null;
			resources.ApplyResources(_promptAnswersGroup, "_promptAnswersGroup");
			_promptAnswersGroup.BackgroundImage = null;
			_promptAnswersGroup.Controls.Add(_defaultPromptCheck);
			_promptAnswersGroup.Controls.Add(_sharePromptCheck);
			_promptAnswersGroup.Controls.Add(_reusePromptCheck);
			_promptAnswersGroup.Font = null;
			_mozartHelp.SetHelpKeyword(_promptAnswersGroup, null);
			_mozartHelp.SetHelpNavigator(_promptAnswersGroup, (HelpNavigator)(resources.GetObject("_promptAnswersGroup.HelpNavigator")));
			_mozartHelp.SetHelpString(_promptAnswersGroup, resources.GetString("_promptAnswersGroup.HelpString"));
			_promptAnswersGroup.Name = "_promptAnswersGroup";
			_mozartHelp.SetShowHelp(_promptAnswersGroup, (bool)(resources.GetObject("_promptAnswersGroup.ShowHelp")));
			_promptAnswersGroup.TabStop = false;
			//
			//_defaultPromptCheck
			//
			_defaultPromptCheck.AccessibleDescription = null;
			_defaultPromptCheck.AccessibleName = null;
			resources.ApplyResources(_defaultPromptCheck, "_defaultPromptCheck");
			_defaultPromptCheck.BackgroundImage = null;
			_defaultPromptCheck.Font = null;
			_mozartHelp.SetHelpKeyword(_defaultPromptCheck, null);
			_mozartHelp.SetHelpNavigator(_defaultPromptCheck, (HelpNavigator)(resources.GetObject("_defaultPromptCheck.HelpNavigator")));
			_mozartHelp.SetHelpString(_defaultPromptCheck, resources.GetString("_defaultPromptCheck.HelpString"));
			_defaultPromptCheck.Name = "_defaultPromptCheck";
			_mozartHelp.SetShowHelp(_defaultPromptCheck, (bool)(resources.GetObject("_defaultPromptCheck.ShowHelp")));
			//
			//_sharePromptCheck
			//
			_sharePromptCheck.AccessibleDescription = null;
			_sharePromptCheck.AccessibleName = null;
			resources.ApplyResources(_sharePromptCheck, "_sharePromptCheck");
			_sharePromptCheck.BackgroundImage = null;
			_sharePromptCheck.Checked = true;
			_sharePromptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			_sharePromptCheck.Font = null;
			_mozartHelp.SetHelpKeyword(_sharePromptCheck, null);
			_mozartHelp.SetHelpNavigator(_sharePromptCheck, (HelpNavigator)(resources.GetObject("_sharePromptCheck.HelpNavigator")));
			_mozartHelp.SetHelpString(_sharePromptCheck, resources.GetString("_sharePromptCheck.HelpString"));
			_sharePromptCheck.Name = "_sharePromptCheck";
			_mozartHelp.SetShowHelp(_sharePromptCheck, (bool)(resources.GetObject("_sharePromptCheck.ShowHelp")));
			//
			//_reusePromptCheck
			//
			_reusePromptCheck.AccessibleDescription = null;
			_reusePromptCheck.AccessibleName = null;
			resources.ApplyResources(_reusePromptCheck, "_reusePromptCheck");
			_reusePromptCheck.BackgroundImage = null;
			_reusePromptCheck.Checked = true;
			_reusePromptCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			_reusePromptCheck.Font = null;
			_mozartHelp.SetHelpKeyword(_reusePromptCheck, null);
			_mozartHelp.SetHelpNavigator(_reusePromptCheck, (HelpNavigator)(resources.GetObject("_reusePromptCheck.HelpNavigator")));
			_mozartHelp.SetHelpString(_reusePromptCheck, resources.GetString("_reusePromptCheck.HelpString"));
			_reusePromptCheck.Name = "_reusePromptCheck";
			_mozartHelp.SetShowHelp(_reusePromptCheck, (bool)(resources.GetObject("_reusePromptCheck.ShowHelp")));
			_reusePromptCheck.CheckedChanged += new EventHandler(_reusePromptCheck_CheckedChanged);
			//
			//_mozartHelp
			//
			resources.ApplyResources(_mozartHelp, "_mozartHelp");
			//
			//OptionsPromptControl
			//
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			BackgroundImage = null;
			Controls.Add(_promptGroup);
			Font = null;
			_mozartHelp.SetHelpKeyword(this, null);
			_mozartHelp.SetHelpNavigator(this, (HelpNavigator)(resources.GetObject("$this.HelpNavigator")));
			_mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			Name = "OptionsPromptControl";
			_mozartHelp.SetShowHelp(this, (bool)(resources.GetObject("$this.ShowHelp")));
			_promptGroup.ResumeLayout(false);
			_reportMessageGroupBox.ResumeLayout(false);
			_promptStyleGroup.ResumeLayout(false);
			((ISupportInitialize)(_elementFetchSpin)).EndInit();
			_promptAnswersGroup.ResumeLayout(false);
			ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose, and only if one was assigned.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
