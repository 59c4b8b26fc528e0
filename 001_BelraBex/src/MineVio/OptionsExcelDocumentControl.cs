/*
 * Shows the shared Kernel.ConfigOptions.ExcelFlashDisplay setting as three radio buttons, with
 * layout and text loaded from resources. Initialize loads the setting into the radios and reports
 * any exception through Utils instead of throwing. SaveOptions writes the checked radio back to
 * the setting. One config check enables or disables all three radios together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;
using static BelraBex.Kernel;

namespace MineVio
{
	public class OptionsExcelDocumentControl : UserControl
	{
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Newline-separated list built by AddRestartOption; null until the first non-empty option
		/// is added.
		/// </summary>
		private string _restartOptions;
		private HelpProvider _mozartHelp;
		private GroupBox _excelDocumentGroup;
		private GroupBox _defaultDisplayGroup;
		private RadioButton _useDefaultRadio;
		private RadioButton _neverFlashRadio;
		private RadioButton _alwaysFlashRadio;
		private System.ComponentModel.Container components;

		public OptionsExcelDocumentControl()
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
			catch(Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		internal string SaveOptions()
		{
			// Checked in the order always, then never; if neither is checked, the setting falls
			// back to DISPLAY_DEFAULT.
			if(_alwaysFlashRadio.Checked)
				BelraBex.Kernel.ConfigOptions.ExcelFlashDisplay = EnumFlashDisplay.ALWAYS_DISPLAY_FLASH;
			else if(_neverFlashRadio.Checked)
				BelraBex.Kernel.ConfigOptions.ExcelFlashDisplay = EnumFlashDisplay.NEVER_DISPLAY_FLASH;
			else
				BelraBex.Kernel.ConfigOptions.ExcelFlashDisplay = EnumFlashDisplay.DISPLAY_DEFAULT;

			return "";
		}

		internal void PopulateConfigOptions()
		{
			// Any value other than the two explicit ones selects the default radio.
			if(BelraBex.Kernel.ConfigOptions.ExcelFlashDisplay == EnumFlashDisplay.ALWAYS_DISPLAY_FLASH)
				_alwaysFlashRadio.Checked = true;
			else if(BelraBex.Kernel.ConfigOptions.ExcelFlashDisplay == EnumFlashDisplay.NEVER_DISPLAY_FLASH)
				_neverFlashRadio.Checked = true;
			else
				_useDefaultRadio.Checked = true;

			EnableConfigOptions();
		}

		private void EnableConfigOptions()
		{
			// One "Excel Flash Display" check drives all three radios, so they are never enabled
			// separately.
			_useDefaultRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Flash Display");
			_alwaysFlashRadio.Enabled = _useDefaultRadio.Enabled;
			_neverFlashRadio.Enabled = _useDefaultRadio.Enabled;
		}

		internal void AddRestartOption(string option)
		{
			if(option.Length == 0)
				return;

			// Adding "A" then "B" gives "A", a newline, then "B".
			if(string.IsNullOrEmpty(_restartOptions))
				_restartOptions = option;
			else
				_restartOptions = _restartOptions + Environment.NewLine + option;
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsExcelDocumentControl));
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._excelDocumentGroup = new System.Windows.Forms.GroupBox();
            this._defaultDisplayGroup = new System.Windows.Forms.GroupBox();
            this._alwaysFlashRadio = new System.Windows.Forms.RadioButton();
            this._neverFlashRadio = new System.Windows.Forms.RadioButton();
            this._useDefaultRadio = new System.Windows.Forms.RadioButton();
            this._excelDocumentGroup.SuspendLayout();
            this._defaultDisplayGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mozartHelp
            // 
            this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
            // 
            // _excelDocumentGroup
            // 
            this._excelDocumentGroup.AccessibleDescription = resources.GetString("_excelDocumentGroup.AccessibleDescription");
            this._excelDocumentGroup.AccessibleName = resources.GetString("_excelDocumentGroup.AccessibleName");
            this._excelDocumentGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelDocumentGroup.Anchor")));
            this._excelDocumentGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_excelDocumentGroup.BackgroundImage")));
            this._excelDocumentGroup.Controls.Add(this._defaultDisplayGroup);
            this._excelDocumentGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelDocumentGroup.Dock")));
            this._excelDocumentGroup.Enabled = ((bool)(resources.GetObject("_excelDocumentGroup.Enabled")));
            this._excelDocumentGroup.Font = ((System.Drawing.Font)(resources.GetObject("_excelDocumentGroup.Font")));
            this._mozartHelp.SetHelpKeyword(this._excelDocumentGroup, resources.GetString("_excelDocumentGroup.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._excelDocumentGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelDocumentGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._excelDocumentGroup, resources.GetString("_excelDocumentGroup.HelpString"));
            this._excelDocumentGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelDocumentGroup.ImeMode")));
            this._excelDocumentGroup.Location = ((System.Drawing.Point)(resources.GetObject("_excelDocumentGroup.Location")));
            this._excelDocumentGroup.Name = "_excelDocumentGroup";
            this._excelDocumentGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelDocumentGroup.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._excelDocumentGroup, ((bool)(resources.GetObject("_excelDocumentGroup.ShowHelp"))));
            this._excelDocumentGroup.Size = ((System.Drawing.Size)(resources.GetObject("_excelDocumentGroup.Size")));
            this._excelDocumentGroup.TabIndex = ((int)(resources.GetObject("_excelDocumentGroup.TabIndex")));
            this._excelDocumentGroup.TabStop = false;
            this._excelDocumentGroup.Text = resources.GetString("_excelDocumentGroup.Text");
            this._excelDocumentGroup.Visible = ((bool)(resources.GetObject("_excelDocumentGroup.Visible")));
            // 
            // _defaultDisplayGroup
            // 
            this._defaultDisplayGroup.AccessibleDescription = resources.GetString("_defaultDisplayGroup.AccessibleDescription");
            this._defaultDisplayGroup.AccessibleName = resources.GetString("_defaultDisplayGroup.AccessibleName");
            this._defaultDisplayGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_defaultDisplayGroup.Anchor")));
            this._defaultDisplayGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_defaultDisplayGroup.BackgroundImage")));
            this._defaultDisplayGroup.Controls.Add(this._alwaysFlashRadio);
            this._defaultDisplayGroup.Controls.Add(this._neverFlashRadio);
            this._defaultDisplayGroup.Controls.Add(this._useDefaultRadio);
            this._defaultDisplayGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_defaultDisplayGroup.Dock")));
            this._defaultDisplayGroup.Enabled = ((bool)(resources.GetObject("_defaultDisplayGroup.Enabled")));
            this._defaultDisplayGroup.Font = ((System.Drawing.Font)(resources.GetObject("_defaultDisplayGroup.Font")));
            this._mozartHelp.SetHelpKeyword(this._defaultDisplayGroup, resources.GetString("_defaultDisplayGroup.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._defaultDisplayGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_defaultDisplayGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._defaultDisplayGroup, resources.GetString("_defaultDisplayGroup.HelpString"));
            this._defaultDisplayGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_defaultDisplayGroup.ImeMode")));
            this._defaultDisplayGroup.Location = ((System.Drawing.Point)(resources.GetObject("_defaultDisplayGroup.Location")));
            this._defaultDisplayGroup.Name = "_defaultDisplayGroup";
            this._defaultDisplayGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_defaultDisplayGroup.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._defaultDisplayGroup, ((bool)(resources.GetObject("_defaultDisplayGroup.ShowHelp"))));
            this._defaultDisplayGroup.Size = ((System.Drawing.Size)(resources.GetObject("_defaultDisplayGroup.Size")));
            this._defaultDisplayGroup.TabIndex = ((int)(resources.GetObject("_defaultDisplayGroup.TabIndex")));
            this._defaultDisplayGroup.TabStop = false;
            this._defaultDisplayGroup.Text = resources.GetString("_defaultDisplayGroup.Text");
            this._defaultDisplayGroup.Visible = ((bool)(resources.GetObject("_defaultDisplayGroup.Visible")));
            // 
            // _alwaysFlashRadio
            // 
            this._alwaysFlashRadio.AccessibleDescription = resources.GetString("_alwaysFlashRadio.AccessibleDescription");
            this._alwaysFlashRadio.AccessibleName = resources.GetString("_alwaysFlashRadio.AccessibleName");
            this._alwaysFlashRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_alwaysFlashRadio.Anchor")));
            this._alwaysFlashRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_alwaysFlashRadio.Appearance")));
            this._alwaysFlashRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_alwaysFlashRadio.BackgroundImage")));
            this._alwaysFlashRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_alwaysFlashRadio.CheckAlign")));
            this._alwaysFlashRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_alwaysFlashRadio.Dock")));
            this._alwaysFlashRadio.Enabled = ((bool)(resources.GetObject("_alwaysFlashRadio.Enabled")));
            this._alwaysFlashRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_alwaysFlashRadio.FlatStyle")));
            this._alwaysFlashRadio.Font = ((System.Drawing.Font)(resources.GetObject("_alwaysFlashRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._alwaysFlashRadio, resources.GetString("_alwaysFlashRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._alwaysFlashRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_alwaysFlashRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._alwaysFlashRadio, resources.GetString("_alwaysFlashRadio.HelpString"));
            this._alwaysFlashRadio.Image = ((System.Drawing.Image)(resources.GetObject("_alwaysFlashRadio.Image")));
            this._alwaysFlashRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_alwaysFlashRadio.ImageAlign")));
            this._alwaysFlashRadio.ImageIndex = ((int)(resources.GetObject("_alwaysFlashRadio.ImageIndex")));
            this._alwaysFlashRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_alwaysFlashRadio.ImeMode")));
            this._alwaysFlashRadio.Location = ((System.Drawing.Point)(resources.GetObject("_alwaysFlashRadio.Location")));
            this._alwaysFlashRadio.Name = "_alwaysFlashRadio";
            this._alwaysFlashRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_alwaysFlashRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._alwaysFlashRadio, ((bool)(resources.GetObject("_alwaysFlashRadio.ShowHelp"))));
            this._alwaysFlashRadio.Size = ((System.Drawing.Size)(resources.GetObject("_alwaysFlashRadio.Size")));
            this._alwaysFlashRadio.TabIndex = ((int)(resources.GetObject("_alwaysFlashRadio.TabIndex")));
            this._alwaysFlashRadio.Text = resources.GetString("_alwaysFlashRadio.Text");
            this._alwaysFlashRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_alwaysFlashRadio.TextAlign")));
            this._alwaysFlashRadio.Visible = ((bool)(resources.GetObject("_alwaysFlashRadio.Visible")));
            // 
            // _neverFlashRadio
            // 
            this._neverFlashRadio.AccessibleDescription = resources.GetString("_neverFlashRadio.AccessibleDescription");
            this._neverFlashRadio.AccessibleName = resources.GetString("_neverFlashRadio.AccessibleName");
            this._neverFlashRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_neverFlashRadio.Anchor")));
            this._neverFlashRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_neverFlashRadio.Appearance")));
            this._neverFlashRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_neverFlashRadio.BackgroundImage")));
            this._neverFlashRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_neverFlashRadio.CheckAlign")));
            this._neverFlashRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_neverFlashRadio.Dock")));
            this._neverFlashRadio.Enabled = ((bool)(resources.GetObject("_neverFlashRadio.Enabled")));
            this._neverFlashRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_neverFlashRadio.FlatStyle")));
            this._neverFlashRadio.Font = ((System.Drawing.Font)(resources.GetObject("_neverFlashRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._neverFlashRadio, resources.GetString("_neverFlashRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._neverFlashRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_neverFlashRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._neverFlashRadio, resources.GetString("_neverFlashRadio.HelpString"));
            this._neverFlashRadio.Image = ((System.Drawing.Image)(resources.GetObject("_neverFlashRadio.Image")));
            this._neverFlashRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_neverFlashRadio.ImageAlign")));
            this._neverFlashRadio.ImageIndex = ((int)(resources.GetObject("_neverFlashRadio.ImageIndex")));
            this._neverFlashRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_neverFlashRadio.ImeMode")));
            this._neverFlashRadio.Location = ((System.Drawing.Point)(resources.GetObject("_neverFlashRadio.Location")));
            this._neverFlashRadio.Name = "_neverFlashRadio";
            this._neverFlashRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_neverFlashRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._neverFlashRadio, ((bool)(resources.GetObject("_neverFlashRadio.ShowHelp"))));
            this._neverFlashRadio.Size = ((System.Drawing.Size)(resources.GetObject("_neverFlashRadio.Size")));
            this._neverFlashRadio.TabIndex = ((int)(resources.GetObject("_neverFlashRadio.TabIndex")));
            this._neverFlashRadio.Text = resources.GetString("_neverFlashRadio.Text");
            this._neverFlashRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_neverFlashRadio.TextAlign")));
            this._neverFlashRadio.Visible = ((bool)(resources.GetObject("_neverFlashRadio.Visible")));
            // 
            // _useDefaultRadio
            // 
            this._useDefaultRadio.AccessibleDescription = resources.GetString("_useDefaultRadio.AccessibleDescription");
            this._useDefaultRadio.AccessibleName = resources.GetString("_useDefaultRadio.AccessibleName");
            this._useDefaultRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_useDefaultRadio.Anchor")));
            this._useDefaultRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_useDefaultRadio.Appearance")));
            this._useDefaultRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_useDefaultRadio.BackgroundImage")));
            this._useDefaultRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_useDefaultRadio.CheckAlign")));
            this._useDefaultRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_useDefaultRadio.Dock")));
            this._useDefaultRadio.Enabled = ((bool)(resources.GetObject("_useDefaultRadio.Enabled")));
            this._useDefaultRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_useDefaultRadio.FlatStyle")));
            this._useDefaultRadio.Font = ((System.Drawing.Font)(resources.GetObject("_useDefaultRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._useDefaultRadio, resources.GetString("_useDefaultRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._useDefaultRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_useDefaultRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._useDefaultRadio, resources.GetString("_useDefaultRadio.HelpString"));
            this._useDefaultRadio.Image = ((System.Drawing.Image)(resources.GetObject("_useDefaultRadio.Image")));
            this._useDefaultRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_useDefaultRadio.ImageAlign")));
            this._useDefaultRadio.ImageIndex = ((int)(resources.GetObject("_useDefaultRadio.ImageIndex")));
            this._useDefaultRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_useDefaultRadio.ImeMode")));
            this._useDefaultRadio.Location = ((System.Drawing.Point)(resources.GetObject("_useDefaultRadio.Location")));
            this._useDefaultRadio.Name = "_useDefaultRadio";
            this._useDefaultRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_useDefaultRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._useDefaultRadio, ((bool)(resources.GetObject("_useDefaultRadio.ShowHelp"))));
            this._useDefaultRadio.Size = ((System.Drawing.Size)(resources.GetObject("_useDefaultRadio.Size")));
            this._useDefaultRadio.TabIndex = ((int)(resources.GetObject("_useDefaultRadio.TabIndex")));
            this._useDefaultRadio.Text = resources.GetString("_useDefaultRadio.Text");
            this._useDefaultRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_useDefaultRadio.TextAlign")));
            this._useDefaultRadio.Visible = ((bool)(resources.GetObject("_useDefaultRadio.Visible")));
            // 
            // OptionsExcelDocumentControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._excelDocumentGroup);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OptionsExcelDocumentControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this._excelDocumentGroup.ResumeLayout(false);
            this._defaultDisplayGroup.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
