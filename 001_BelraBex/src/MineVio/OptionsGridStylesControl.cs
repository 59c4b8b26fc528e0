/*
 * A Windows Forms options page for choosing how grid styles are shared: by workbook, by report, or
 * by a named group. Initialize stores the assistant and clears the pending restart notes. It then
 * calls PopulateConfigOptions, which copies the configured mode and group name into the radio
 * buttons and text box and sets which controls are enabled. SaveOptions later writes the controls
 * back to the in-memory configuration and returns any notes gathered by AddRestartOption.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using StyleManagementTools;

namespace MineVio
{
	/// <summary>
	/// Summary description for OptionsGridStylesControl.
	/// </summary>
	public class OptionsGridStylesControl : System.Windows.Forms.UserControl
	{
		#region Private Constants and Variables
		//The Application Assistant
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart notes separated by newlines; filled by AddRestartOption, reset to empty by
		/// Initialize, and returned by SaveOptions.
		/// </summary>
		private string _restartOptions;
			
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox _gridStylesGroup;
		private System.Windows.Forms.GroupBox _styleSharingGroup;
		private System.Windows.Forms.RadioButton _styleSharingAllRadio;
		private System.Windows.Forms.RadioButton _styleSharingReportRadio;
		private System.Windows.Forms.RadioButton _styleSharingGroupRadio;
		private System.Windows.Forms.TextBox _styleSharingGroupText;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		#endregion

		#region Public Constructors
		public OptionsGridStylesControl()
		{
			InitializeComponent();				
		}
		#endregion

		#region Public Methods
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = "";
						
			try
			{
				// Any exception while reading the configuration is shown to the user rather than
				// rethrown, so the page still opens with its designer defaults (workbook radio
				// checked).
				this.PopulateConfigOptions();
			}
			catch(Exception e)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		internal void PopulateConfigOptions()
		{
			// If the stored mode matches none of the three values, no radio is changed here and
			// the designer default stays.
			if(BelraBex.Kernel.ConfigOptions.StyleSharingMode ==
				EnumShareStyles.STYLE_SHARING_WORKBOOK)
			{
				this._styleSharingAllRadio.Checked = true;
			}
			else if(BelraBex.Kernel.ConfigOptions.StyleSharingMode == 
				EnumShareStyles.STYLE_SHARING_REPORT)
			{
				this._styleSharingReportRadio.Checked = true;
			}
			else if(BelraBex.Kernel.ConfigOptions.StyleSharingMode == 
				EnumShareStyles.STYLE_SHARING_GROUP)
			{
				this._styleSharingGroupRadio.Checked = true;
			}

			this._styleSharingGroupText.Text = BelraBex.Kernel.ConfigOptions.StyleSharingGroupName;

			this.EnableConfigOptions();
		
		}

		private void EnableConfigOptions()
		{
			_styleSharingAllRadio.Enabled = 
				BelraBex.ConfigOptions.EnableConfigOption("Style Sharing Mode");

			_styleSharingReportRadio.Enabled = 
				BelraBex.ConfigOptions.EnableConfigOption("Style Sharing Mode");

			_styleSharingGroupRadio.Enabled = 
				BelraBex.ConfigOptions.EnableConfigOption("Style Sharing Mode");

			// All three radios share one "Style Sharing Mode" switch, and the group name box is
			// editable only when the group radio is both enabled and checked.
			_styleSharingGroupText.Enabled = _styleSharingGroupRadio.Enabled && 
			                                 _styleSharingGroupRadio.Checked;

		}

		internal string SaveOptions()
		{
			//Update In memory Configuration Values
			if (this._styleSharingAllRadio.Checked)
			{
				BelraBex.Kernel.ConfigOptions.StyleSharingMode = EnumShareStyles.STYLE_SHARING_WORKBOOK;
			}
			else if (this._styleSharingReportRadio.Checked)
			{
				BelraBex.Kernel.ConfigOptions.StyleSharingMode = EnumShareStyles.STYLE_SHARING_REPORT;
			}
			else if (this._styleSharingGroupRadio.Checked)
			{
				BelraBex.Kernel.ConfigOptions.StyleSharingMode = EnumShareStyles.STYLE_SHARING_GROUP;
			}

			// The group name is saved whichever mode is selected.
			BelraBex.Kernel.ConfigOptions.StyleSharingGroupName = this._styleSharingGroupText.Text;

			return _restartOptions;
		}

		internal void AddRestartOption(string option)
		{
			// Empty notes are skipped. For example, adding "A", then "", then "B" leaves "A", a
			// newline, then "B".
			if (option.Length == 0)
			{
				return;
			}
				
			if (_restartOptions.Length == 0)
			{
				_restartOptions = option;
				return;
			}

			_restartOptions = _restartOptions + System.Environment.NewLine + option;
	
		}
		#endregion

		#region Component Designer generated code
		private void _styleSharingGroupRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			// This follows only the checked state, unlike EnableConfigOptions.
			_styleSharingGroupText.Enabled = _styleSharingGroupRadio.Checked;
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsGridStylesControl));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._gridStylesGroup = new System.Windows.Forms.GroupBox();
			this._styleSharingGroup = new System.Windows.Forms.GroupBox();
			this._styleSharingReportRadio = new System.Windows.Forms.RadioButton();
			this._styleSharingAllRadio = new System.Windows.Forms.RadioButton();
			this._styleSharingGroupRadio = new System.Windows.Forms.RadioButton();
			this._styleSharingGroupText = new System.Windows.Forms.TextBox();
			this._gridStylesGroup.SuspendLayout();
			this._styleSharingGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mozartHelp
			// 
			this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
			// 
			// _gridStylesGroup
			// 
			this._gridStylesGroup.AccessibleDescription = resources.GetString("_gridStylesGroup.AccessibleDescription");
			this._gridStylesGroup.AccessibleName = resources.GetString("_gridStylesGroup.AccessibleName");
			this._gridStylesGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_gridStylesGroup.Anchor")));
			this._gridStylesGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_gridStylesGroup.BackgroundImage")));
			this._gridStylesGroup.Controls.Add(this._styleSharingGroup);
			this._gridStylesGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_gridStylesGroup.Dock")));
			this._gridStylesGroup.Enabled = ((bool)(resources.GetObject("_gridStylesGroup.Enabled")));
			this._gridStylesGroup.Font = ((System.Drawing.Font)(resources.GetObject("_gridStylesGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._gridStylesGroup, resources.GetString("_gridStylesGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._gridStylesGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_gridStylesGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._gridStylesGroup, resources.GetString("_gridStylesGroup.HelpString"));
			this._gridStylesGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_gridStylesGroup.ImeMode")));
			this._gridStylesGroup.Location = ((System.Drawing.Point)(resources.GetObject("_gridStylesGroup.Location")));
			this._gridStylesGroup.Name = "_gridStylesGroup";
			this._gridStylesGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_gridStylesGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._gridStylesGroup, ((bool)(resources.GetObject("_gridStylesGroup.ShowHelp"))));
			this._gridStylesGroup.Size = ((System.Drawing.Size)(resources.GetObject("_gridStylesGroup.Size")));
			this._gridStylesGroup.TabIndex = ((int)(resources.GetObject("_gridStylesGroup.TabIndex")));
			this._gridStylesGroup.TabStop = false;
			this._gridStylesGroup.Text = resources.GetString("_gridStylesGroup.Text");
			this._gridStylesGroup.Visible = ((bool)(resources.GetObject("_gridStylesGroup.Visible")));
			// 
			// _styleSharingGroup
			// 
			this._styleSharingGroup.AccessibleDescription = resources.GetString("_styleSharingGroup.AccessibleDescription");
			this._styleSharingGroup.AccessibleName = resources.GetString("_styleSharingGroup.AccessibleName");
			this._styleSharingGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_styleSharingGroup.Anchor")));
			this._styleSharingGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_styleSharingGroup.BackgroundImage")));
			this._styleSharingGroup.Controls.Add(this._styleSharingGroupText);
			this._styleSharingGroup.Controls.Add(this._styleSharingGroupRadio);
			this._styleSharingGroup.Controls.Add(this._styleSharingReportRadio);
			this._styleSharingGroup.Controls.Add(this._styleSharingAllRadio);
			this._styleSharingGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_styleSharingGroup.Dock")));
			this._styleSharingGroup.Enabled = ((bool)(resources.GetObject("_styleSharingGroup.Enabled")));
			this._styleSharingGroup.Font = ((System.Drawing.Font)(resources.GetObject("_styleSharingGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._styleSharingGroup, resources.GetString("_styleSharingGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._styleSharingGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_styleSharingGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._styleSharingGroup, resources.GetString("_styleSharingGroup.HelpString"));
			this._styleSharingGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_styleSharingGroup.ImeMode")));
			this._styleSharingGroup.Location = ((System.Drawing.Point)(resources.GetObject("_styleSharingGroup.Location")));
			this._styleSharingGroup.Name = "_styleSharingGroup";
			this._styleSharingGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_styleSharingGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._styleSharingGroup, ((bool)(resources.GetObject("_styleSharingGroup.ShowHelp"))));
			this._styleSharingGroup.Size = ((System.Drawing.Size)(resources.GetObject("_styleSharingGroup.Size")));
			this._styleSharingGroup.TabIndex = ((int)(resources.GetObject("_styleSharingGroup.TabIndex")));
			this._styleSharingGroup.TabStop = false;
			this._styleSharingGroup.Text = resources.GetString("_styleSharingGroup.Text");
			this._styleSharingGroup.Visible = ((bool)(resources.GetObject("_styleSharingGroup.Visible")));
			// 
			// _styleSharingReportRadio
			// 
			this._styleSharingReportRadio.AccessibleDescription = resources.GetString("_styleSharingReportRadio.AccessibleDescription");
			this._styleSharingReportRadio.AccessibleName = resources.GetString("_styleSharingReportRadio.AccessibleName");
			this._styleSharingReportRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_styleSharingReportRadio.Anchor")));
			this._styleSharingReportRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_styleSharingReportRadio.Appearance")));
			this._styleSharingReportRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_styleSharingReportRadio.BackgroundImage")));
			this._styleSharingReportRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingReportRadio.CheckAlign")));
			this._styleSharingReportRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_styleSharingReportRadio.Dock")));
			this._styleSharingReportRadio.Enabled = ((bool)(resources.GetObject("_styleSharingReportRadio.Enabled")));
			this._styleSharingReportRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_styleSharingReportRadio.FlatStyle")));
			this._styleSharingReportRadio.Font = ((System.Drawing.Font)(resources.GetObject("_styleSharingReportRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._styleSharingReportRadio, resources.GetString("_styleSharingReportRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._styleSharingReportRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_styleSharingReportRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._styleSharingReportRadio, resources.GetString("_styleSharingReportRadio.HelpString"));
			this._styleSharingReportRadio.Image = ((System.Drawing.Image)(resources.GetObject("_styleSharingReportRadio.Image")));
			this._styleSharingReportRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingReportRadio.ImageAlign")));
			this._styleSharingReportRadio.ImageIndex = ((int)(resources.GetObject("_styleSharingReportRadio.ImageIndex")));
			this._styleSharingReportRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_styleSharingReportRadio.ImeMode")));
			this._styleSharingReportRadio.Location = ((System.Drawing.Point)(resources.GetObject("_styleSharingReportRadio.Location")));
			this._styleSharingReportRadio.Name = "_styleSharingReportRadio";
			this._styleSharingReportRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_styleSharingReportRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._styleSharingReportRadio, ((bool)(resources.GetObject("_styleSharingReportRadio.ShowHelp"))));
			this._styleSharingReportRadio.Size = ((System.Drawing.Size)(resources.GetObject("_styleSharingReportRadio.Size")));
			this._styleSharingReportRadio.TabIndex = ((int)(resources.GetObject("_styleSharingReportRadio.TabIndex")));
			this._styleSharingReportRadio.Text = resources.GetString("_styleSharingReportRadio.Text");
			this._styleSharingReportRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingReportRadio.TextAlign")));
			this._styleSharingReportRadio.Visible = ((bool)(resources.GetObject("_styleSharingReportRadio.Visible")));
			// 
			// _styleSharingAllRadio
			// 
			this._styleSharingAllRadio.AccessibleDescription = resources.GetString("_styleSharingAllRadio.AccessibleDescription");
			this._styleSharingAllRadio.AccessibleName = resources.GetString("_styleSharingAllRadio.AccessibleName");
			this._styleSharingAllRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_styleSharingAllRadio.Anchor")));
			this._styleSharingAllRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_styleSharingAllRadio.Appearance")));
			this._styleSharingAllRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_styleSharingAllRadio.BackgroundImage")));
			this._styleSharingAllRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingAllRadio.CheckAlign")));
			this._styleSharingAllRadio.Checked = true;
			this._styleSharingAllRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_styleSharingAllRadio.Dock")));
			this._styleSharingAllRadio.Enabled = ((bool)(resources.GetObject("_styleSharingAllRadio.Enabled")));
			this._styleSharingAllRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_styleSharingAllRadio.FlatStyle")));
			this._styleSharingAllRadio.Font = ((System.Drawing.Font)(resources.GetObject("_styleSharingAllRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._styleSharingAllRadio, resources.GetString("_styleSharingAllRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._styleSharingAllRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_styleSharingAllRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._styleSharingAllRadio, resources.GetString("_styleSharingAllRadio.HelpString"));
			this._styleSharingAllRadio.Image = ((System.Drawing.Image)(resources.GetObject("_styleSharingAllRadio.Image")));
			this._styleSharingAllRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingAllRadio.ImageAlign")));
			this._styleSharingAllRadio.ImageIndex = ((int)(resources.GetObject("_styleSharingAllRadio.ImageIndex")));
			this._styleSharingAllRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_styleSharingAllRadio.ImeMode")));
			this._styleSharingAllRadio.Location = ((System.Drawing.Point)(resources.GetObject("_styleSharingAllRadio.Location")));
			this._styleSharingAllRadio.Name = "_styleSharingAllRadio";
			this._styleSharingAllRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_styleSharingAllRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._styleSharingAllRadio, ((bool)(resources.GetObject("_styleSharingAllRadio.ShowHelp"))));
			this._styleSharingAllRadio.Size = ((System.Drawing.Size)(resources.GetObject("_styleSharingAllRadio.Size")));
			this._styleSharingAllRadio.TabIndex = ((int)(resources.GetObject("_styleSharingAllRadio.TabIndex")));
			this._styleSharingAllRadio.TabStop = true;
			this._styleSharingAllRadio.Text = resources.GetString("_styleSharingAllRadio.Text");
			this._styleSharingAllRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingAllRadio.TextAlign")));
			this._styleSharingAllRadio.Visible = ((bool)(resources.GetObject("_styleSharingAllRadio.Visible")));
			// 
			// _styleSharingGroupRadio
			// 
			this._styleSharingGroupRadio.AccessibleDescription = resources.GetString("_styleSharingGroupRadio.AccessibleDescription");
			this._styleSharingGroupRadio.AccessibleName = resources.GetString("_styleSharingGroupRadio.AccessibleName");
			this._styleSharingGroupRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_styleSharingGroupRadio.Anchor")));
			this._styleSharingGroupRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_styleSharingGroupRadio.Appearance")));
			this._styleSharingGroupRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_styleSharingGroupRadio.BackgroundImage")));
			this._styleSharingGroupRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingGroupRadio.CheckAlign")));
			this._styleSharingGroupRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_styleSharingGroupRadio.Dock")));
			this._styleSharingGroupRadio.Enabled = ((bool)(resources.GetObject("_styleSharingGroupRadio.Enabled")));
			this._styleSharingGroupRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_styleSharingGroupRadio.FlatStyle")));
			this._styleSharingGroupRadio.Font = ((System.Drawing.Font)(resources.GetObject("_styleSharingGroupRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._styleSharingGroupRadio, resources.GetString("_styleSharingGroupRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._styleSharingGroupRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_styleSharingGroupRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._styleSharingGroupRadio, resources.GetString("_styleSharingGroupRadio.HelpString"));
			this._styleSharingGroupRadio.Image = ((System.Drawing.Image)(resources.GetObject("_styleSharingGroupRadio.Image")));
			this._styleSharingGroupRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingGroupRadio.ImageAlign")));
			this._styleSharingGroupRadio.ImageIndex = ((int)(resources.GetObject("_styleSharingGroupRadio.ImageIndex")));
			this._styleSharingGroupRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_styleSharingGroupRadio.ImeMode")));
			this._styleSharingGroupRadio.Location = ((System.Drawing.Point)(resources.GetObject("_styleSharingGroupRadio.Location")));
			this._styleSharingGroupRadio.Name = "_styleSharingGroupRadio";
			this._styleSharingGroupRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_styleSharingGroupRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._styleSharingGroupRadio, ((bool)(resources.GetObject("_styleSharingGroupRadio.ShowHelp"))));
			this._styleSharingGroupRadio.Size = ((System.Drawing.Size)(resources.GetObject("_styleSharingGroupRadio.Size")));
			this._styleSharingGroupRadio.TabIndex = ((int)(resources.GetObject("_styleSharingGroupRadio.TabIndex")));
			this._styleSharingGroupRadio.Text = resources.GetString("_styleSharingGroupRadio.Text");
			this._styleSharingGroupRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_styleSharingGroupRadio.TextAlign")));
			this._styleSharingGroupRadio.Visible = ((bool)(resources.GetObject("_styleSharingGroupRadio.Visible")));
			this._styleSharingGroupRadio.CheckedChanged += new System.EventHandler(this._styleSharingGroupRadio_CheckedChanged);
			// 
			// _styleSharingGroupText
			// 
			this._styleSharingGroupText.AccessibleDescription = resources.GetString("_styleSharingGroupText.AccessibleDescription");
			this._styleSharingGroupText.AccessibleName = resources.GetString("_styleSharingGroupText.AccessibleName");
			this._styleSharingGroupText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_styleSharingGroupText.Anchor")));
			this._styleSharingGroupText.AutoSize = ((bool)(resources.GetObject("_styleSharingGroupText.AutoSize")));
			this._styleSharingGroupText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_styleSharingGroupText.BackgroundImage")));
			this._styleSharingGroupText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_styleSharingGroupText.Dock")));
			this._styleSharingGroupText.Enabled = ((bool)(resources.GetObject("_styleSharingGroupText.Enabled")));
			this._styleSharingGroupText.Font = ((System.Drawing.Font)(resources.GetObject("_styleSharingGroupText.Font")));
			this._mozartHelp.SetHelpKeyword(this._styleSharingGroupText, resources.GetString("_styleSharingGroupText.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._styleSharingGroupText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_styleSharingGroupText.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._styleSharingGroupText, resources.GetString("_styleSharingGroupText.HelpString"));
			this._styleSharingGroupText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_styleSharingGroupText.ImeMode")));
			this._styleSharingGroupText.Location = ((System.Drawing.Point)(resources.GetObject("_styleSharingGroupText.Location")));
			this._styleSharingGroupText.MaxLength = ((int)(resources.GetObject("_styleSharingGroupText.MaxLength")));
			this._styleSharingGroupText.Multiline = ((bool)(resources.GetObject("_styleSharingGroupText.Multiline")));
			this._styleSharingGroupText.Name = "_styleSharingGroupText";
			this._styleSharingGroupText.PasswordChar = ((char)(resources.GetObject("_styleSharingGroupText.PasswordChar")));
			this._styleSharingGroupText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_styleSharingGroupText.RightToLeft")));
			this._styleSharingGroupText.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_styleSharingGroupText.ScrollBars")));
			this._mozartHelp.SetShowHelp(this._styleSharingGroupText, ((bool)(resources.GetObject("_styleSharingGroupText.ShowHelp"))));
			this._styleSharingGroupText.Size = ((System.Drawing.Size)(resources.GetObject("_styleSharingGroupText.Size")));
			this._styleSharingGroupText.TabIndex = ((int)(resources.GetObject("_styleSharingGroupText.TabIndex")));
			this._styleSharingGroupText.Text = resources.GetString("_styleSharingGroupText.Text");
			this._styleSharingGroupText.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_styleSharingGroupText.TextAlign")));
			this._styleSharingGroupText.Visible = ((bool)(resources.GetObject("_styleSharingGroupText.Visible")));
			this._styleSharingGroupText.WordWrap = ((bool)(resources.GetObject("_styleSharingGroupText.WordWrap")));
			// 
			// OptionsGridStylesControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._gridStylesGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsGridStylesControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this._gridStylesGroup.ResumeLayout(false);
			this._styleSharingGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Protected Methods
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer container is disposed only on an explicit Dispose(true) call.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
}
}
