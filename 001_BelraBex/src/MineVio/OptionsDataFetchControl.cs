/*
 * A Windows Forms options page that shows and edits three data-fetch settings kept in
 * BelraBex.Kernel.ConfigOptions: the fetch mode, the refresh fetch mode and the initial row count.
 * After constructing it, a caller must call Initialize, which sets the row spin box limits, loads
 * the stored values into the radio buttons and spin box, and enables each group according to the
 * configuration. SaveOptions writes the current selections back to ConfigOptions and returns the
 * text gathered through AddRestartOption. When focus leaves the row spin box, its text is checked
 * against the range and an error is shown if it fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using OfficeAdapters;
using BelraBex;


namespace MineVio
{
	internal class OptionsDataFetchControl : System.Windows.Forms.UserControl
	{
		private ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Initialize resets this to empty, and AddRestartOption reads its Length, so Initialize
		/// must run before any option is added.
		/// </summary>
		private string _restartOptions; //Caller of the control must append to string and act if options chaned
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.GroupBox _dataFetchGroup;
		private System.Windows.Forms.GroupBox _incrementalFetchGroup;
		private System.Windows.Forms.GroupBox _incrementalFetchRefreshGroup;
		private System.Windows.Forms.RadioButton _manualFetchRefreshRadio;
		private System.Windows.Forms.RadioButton _smartFetchRefreshRadio;
		private System.Windows.Forms.RadioButton _manualFetchRadio;
		private System.Windows.Forms.RadioButton _smartFetchRadio;
		private System.Windows.Forms.RadioButton _previewRadio;
		private System.Windows.Forms.NumericUpDown _previewRowsSpin;
		private System.Windows.Forms.Label _previewRowsLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsDataFetchControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}
		internal void Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = "";
			// Limits are applied before the stored row count is loaded, so the spin box already
			// has its configured range when the value arrives.
			SetLimits();

			// A failure while loading is shown as a message instead of being thrown, leaving the
			// designer defaults in place, where both smart radios are checked.
			try
			{
				PopulateConfigOptions();
			}
			catch(System.Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		internal string SaveOptions()
		{
			BelraBex.Kernel.ConfigOptions.IncrementalFetchMode = GetIncrementalFetchMode();
			BelraBex.Kernel.ConfigOptions.IncrementalFetchRefreshMode = GetIncrementalFetchRefreshMode();

			// Value is a decimal, so the cast drops any fractional part.
			BelraBex.Kernel.ConfigOptions.ExcelFetchInitialRowSize = (int)_previewRowsSpin.Value;
			return _restartOptions;
		}

		/// <summary>
		/// Empty options are ignored, and duplicates are kept. Adding "A" and then "B" yields "A" +
		/// Environment.NewLine + "B".
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if(option.Length == 0)
			{
				return;
			}
			if(_restartOptions.Length == 0)
			{
				_restartOptions = option;
				return;
			}
			_restartOptions += Environment.NewLine + option;
		}

		private void SetLimits()
		{
			_previewRowsSpin.Minimum = BelraBex.Kernel.ConfigOptions.ExcelFetchInitialRowSizeMinimum;
			_previewRowsSpin.Maximum = BelraBex.Kernel.ConfigOptions.ExcelFetchInitialRowSizeMaximum;

		}

		/// <summary>
		/// The first checked radio wins, tested in the order smart, manual, preview. If none is
		/// checked, this falls back to smart fetch.
		/// </summary>
		private EnumDataFetch GetIncrementalFetchMode()
		{
			if(_smartFetchRadio.Checked)
				return  EnumDataFetch.SMART_FETCH;
			if(_manualFetchRadio.Checked)
				return EnumDataFetch.MANUAL_FETCH;
			if(_previewRadio.Checked)
				return EnumDataFetch.PREVIEW;

			//Shouldn't get here but just in case
			return EnumDataFetch.SMART_FETCH;
		}

		/// <summary>
		/// Only two choices exist here. If neither radio is checked, the result is smart fetch.
		/// </summary>
		private EnumDataFetch GetIncrementalFetchRefreshMode()
		{
			if(_smartFetchRefreshRadio.Checked)
				return  EnumDataFetch.SMART_FETCH;
			if(_manualFetchRefreshRadio.Checked)
				return EnumDataFetch.MANUAL_FETCH;

			//Shouldn't get here but just in case
			return EnumDataFetch.SMART_FETCH;
		}

		internal void PopulateConfigOptions()
		{
			SetIncrementalFetchMode(BelraBex.Kernel.ConfigOptions.IncrementalFetchMode);
			SetIncrementalFetchRefreshMode(BelraBex.Kernel.ConfigOptions.IncrementalFetchRefreshMode);

			Utils.SetSpinValue(_previewRowsSpin, BelraBex.Kernel.ConfigOptions.ExcelFetchInitialRowSize);

			EnableConfigOptions();
			return;
		}

		private void EnableConfigOptions()
		{
			// A single configuration switch enables all three mode radios. The label follows the
			// spin box, and the two refresh radios share a switch.
			_smartFetchRadio.Enabled = ConfigOptions.EnableConfigOption("Incremental Data Fetch");
			_manualFetchRadio.Enabled = _smartFetchRadio.Enabled;
			_previewRadio.Enabled = _smartFetchRadio.Enabled;

			_previewRowsSpin.Enabled = ConfigOptions.EnableConfigOption("Excel Fetch Initial Rows");
			_previewRowsLabel.Enabled = _previewRowsSpin.Enabled;

			_smartFetchRefreshRadio.Enabled = ConfigOptions.EnableConfigOption("Incremental Data Fetch Refresh");
			_manualFetchRefreshRadio.Enabled = _smartFetchRefreshRadio.Enabled;
		}

		private void SetIncrementalFetchMode(EnumDataFetch dataFetchMode)
		{
			if(dataFetchMode == EnumDataFetch.SMART_FETCH)
			{
				_smartFetchRadio.Checked = true;
				return;
			}
			if(dataFetchMode == EnumDataFetch.MANUAL_FETCH)
			{
				_manualFetchRadio.Checked = true;
				return;
			}
			if(dataFetchMode == EnumDataFetch.PREVIEW)
			{
				_previewRadio.Checked = true;
				return;
			}

			//Shouldn't get here but just in case
			_smartFetchRadio.Checked = true;
		}

		/// <summary>
		/// Any mode other than smart or manual, including PREVIEW, selects the smart refresh radio.
		/// </summary>
		private void SetIncrementalFetchRefreshMode(EnumDataFetch dataFetchMode)
		{
			if(dataFetchMode == EnumDataFetch.SMART_FETCH)
			{
				_smartFetchRefreshRadio.Checked = true;
				return;
			}
			if(dataFetchMode == EnumDataFetch.MANUAL_FETCH)
			{
				_manualFetchRefreshRadio.Checked = true;
				return;
			}

			//Shouldn't get here but just in case
			_smartFetchRefreshRadio.Checked = true;
		}

		/// <summary>
		/// Runs on the spin box's Leave event. Invalid text produces a message naming the text and
		/// its bounds, and focus returns to the box with all its text selected so it can be retyped
		/// at once.
		/// </summary>
		private void ValidateSpinControl(object sender, System.EventArgs e)
		{
			NumericUpDown c = (NumericUpDown)sender;
			if(!Utils.IsValidSpinText(c))
			{
				Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", c.Text, c.Minimum.ToString(), c.Maximum.ToString()));
				c.Focus();
				c.Select(0, c.Text.Length);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, designer components are left alone and only the base
			// cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsDataFetchControl));
			this._dataFetchGroup = new System.Windows.Forms.GroupBox();
			this._incrementalFetchRefreshGroup = new System.Windows.Forms.GroupBox();
			this._manualFetchRefreshRadio = new System.Windows.Forms.RadioButton();
			this._smartFetchRefreshRadio = new System.Windows.Forms.RadioButton();
			this._incrementalFetchGroup = new System.Windows.Forms.GroupBox();
			this._previewRowsLabel = new System.Windows.Forms.Label();
			this._previewRowsSpin = new System.Windows.Forms.NumericUpDown();
			this._previewRadio = new System.Windows.Forms.RadioButton();
			this._manualFetchRadio = new System.Windows.Forms.RadioButton();
			this._smartFetchRadio = new System.Windows.Forms.RadioButton();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._dataFetchGroup.SuspendLayout();
			this._incrementalFetchRefreshGroup.SuspendLayout();
			this._incrementalFetchGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._previewRowsSpin)).BeginInit();
			this.SuspendLayout();
			// 
			// _dataFetchGroup
			// 
			this._dataFetchGroup.AccessibleDescription = resources.GetString("_dataFetchGroup.AccessibleDescription");
			this._dataFetchGroup.AccessibleName = resources.GetString("_dataFetchGroup.AccessibleName");
			this._dataFetchGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_dataFetchGroup.Anchor")));
			this._dataFetchGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_dataFetchGroup.BackgroundImage")));
			this._dataFetchGroup.Controls.Add(this._incrementalFetchRefreshGroup);
			this._dataFetchGroup.Controls.Add(this._incrementalFetchGroup);
			this._dataFetchGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_dataFetchGroup.Dock")));
			this._dataFetchGroup.Enabled = ((bool)(resources.GetObject("_dataFetchGroup.Enabled")));
			this._dataFetchGroup.Font = ((System.Drawing.Font)(resources.GetObject("_dataFetchGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._dataFetchGroup, resources.GetString("_dataFetchGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._dataFetchGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_dataFetchGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._dataFetchGroup, resources.GetString("_dataFetchGroup.HelpString"));
			this._dataFetchGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_dataFetchGroup.ImeMode")));
			this._dataFetchGroup.Location = ((System.Drawing.Point)(resources.GetObject("_dataFetchGroup.Location")));
			this._dataFetchGroup.Name = "_dataFetchGroup";
			this._dataFetchGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_dataFetchGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._dataFetchGroup, ((bool)(resources.GetObject("_dataFetchGroup.ShowHelp"))));
			this._dataFetchGroup.Size = ((System.Drawing.Size)(resources.GetObject("_dataFetchGroup.Size")));
			this._dataFetchGroup.TabIndex = ((int)(resources.GetObject("_dataFetchGroup.TabIndex")));
			this._dataFetchGroup.TabStop = false;
			this._dataFetchGroup.Text = resources.GetString("_dataFetchGroup.Text");
			this._dataFetchGroup.Visible = ((bool)(resources.GetObject("_dataFetchGroup.Visible")));
			// 
			// _incrementalFetchRefreshGroup
			// 
			this._incrementalFetchRefreshGroup.AccessibleDescription = resources.GetString("_incrementalFetchRefreshGroup.AccessibleDescription");
			this._incrementalFetchRefreshGroup.AccessibleName = resources.GetString("_incrementalFetchRefreshGroup.AccessibleName");
			this._incrementalFetchRefreshGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_incrementalFetchRefreshGroup.Anchor")));
			this._incrementalFetchRefreshGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_incrementalFetchRefreshGroup.BackgroundImage")));
			this._incrementalFetchRefreshGroup.Controls.Add(this._manualFetchRefreshRadio);
			this._incrementalFetchRefreshGroup.Controls.Add(this._smartFetchRefreshRadio);
			this._incrementalFetchRefreshGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_incrementalFetchRefreshGroup.Dock")));
			this._incrementalFetchRefreshGroup.Enabled = ((bool)(resources.GetObject("_incrementalFetchRefreshGroup.Enabled")));
			this._incrementalFetchRefreshGroup.Font = ((System.Drawing.Font)(resources.GetObject("_incrementalFetchRefreshGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._incrementalFetchRefreshGroup, resources.GetString("_incrementalFetchRefreshGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._incrementalFetchRefreshGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_incrementalFetchRefreshGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._incrementalFetchRefreshGroup, resources.GetString("_incrementalFetchRefreshGroup.HelpString"));
			this._incrementalFetchRefreshGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_incrementalFetchRefreshGroup.ImeMode")));
			this._incrementalFetchRefreshGroup.Location = ((System.Drawing.Point)(resources.GetObject("_incrementalFetchRefreshGroup.Location")));
			this._incrementalFetchRefreshGroup.Name = "_incrementalFetchRefreshGroup";
			this._incrementalFetchRefreshGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_incrementalFetchRefreshGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._incrementalFetchRefreshGroup, ((bool)(resources.GetObject("_incrementalFetchRefreshGroup.ShowHelp"))));
			this._incrementalFetchRefreshGroup.Size = ((System.Drawing.Size)(resources.GetObject("_incrementalFetchRefreshGroup.Size")));
			this._incrementalFetchRefreshGroup.TabIndex = ((int)(resources.GetObject("_incrementalFetchRefreshGroup.TabIndex")));
			this._incrementalFetchRefreshGroup.TabStop = false;
			this._incrementalFetchRefreshGroup.Text = resources.GetString("_incrementalFetchRefreshGroup.Text");
			this._incrementalFetchRefreshGroup.Visible = ((bool)(resources.GetObject("_incrementalFetchRefreshGroup.Visible")));
			// 
			// _manualFetchRefreshRadio
			// 
			this._manualFetchRefreshRadio.AccessibleDescription = resources.GetString("_manualFetchRefreshRadio.AccessibleDescription");
			this._manualFetchRefreshRadio.AccessibleName = resources.GetString("_manualFetchRefreshRadio.AccessibleName");
			this._manualFetchRefreshRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_manualFetchRefreshRadio.Anchor")));
			this._manualFetchRefreshRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_manualFetchRefreshRadio.Appearance")));
			this._manualFetchRefreshRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_manualFetchRefreshRadio.BackgroundImage")));
			this._manualFetchRefreshRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_manualFetchRefreshRadio.CheckAlign")));
			this._manualFetchRefreshRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_manualFetchRefreshRadio.Dock")));
			this._manualFetchRefreshRadio.Enabled = ((bool)(resources.GetObject("_manualFetchRefreshRadio.Enabled")));
			this._manualFetchRefreshRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_manualFetchRefreshRadio.FlatStyle")));
			this._manualFetchRefreshRadio.Font = ((System.Drawing.Font)(resources.GetObject("_manualFetchRefreshRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._manualFetchRefreshRadio, resources.GetString("_manualFetchRefreshRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._manualFetchRefreshRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_manualFetchRefreshRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._manualFetchRefreshRadio, resources.GetString("_manualFetchRefreshRadio.HelpString"));
			this._manualFetchRefreshRadio.Image = ((System.Drawing.Image)(resources.GetObject("_manualFetchRefreshRadio.Image")));
			this._manualFetchRefreshRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_manualFetchRefreshRadio.ImageAlign")));
			this._manualFetchRefreshRadio.ImageIndex = ((int)(resources.GetObject("_manualFetchRefreshRadio.ImageIndex")));
			this._manualFetchRefreshRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_manualFetchRefreshRadio.ImeMode")));
			this._manualFetchRefreshRadio.Location = ((System.Drawing.Point)(resources.GetObject("_manualFetchRefreshRadio.Location")));
			this._manualFetchRefreshRadio.Name = "_manualFetchRefreshRadio";
			this._manualFetchRefreshRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_manualFetchRefreshRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._manualFetchRefreshRadio, ((bool)(resources.GetObject("_manualFetchRefreshRadio.ShowHelp"))));
			this._manualFetchRefreshRadio.Size = ((System.Drawing.Size)(resources.GetObject("_manualFetchRefreshRadio.Size")));
			this._manualFetchRefreshRadio.TabIndex = ((int)(resources.GetObject("_manualFetchRefreshRadio.TabIndex")));
			this._manualFetchRefreshRadio.Text = resources.GetString("_manualFetchRefreshRadio.Text");
			this._manualFetchRefreshRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_manualFetchRefreshRadio.TextAlign")));
			this._manualFetchRefreshRadio.Visible = ((bool)(resources.GetObject("_manualFetchRefreshRadio.Visible")));
			// 
			// _smartFetchRefreshRadio
			// 
			this._smartFetchRefreshRadio.AccessibleDescription = resources.GetString("_smartFetchRefreshRadio.AccessibleDescription");
			this._smartFetchRefreshRadio.AccessibleName = resources.GetString("_smartFetchRefreshRadio.AccessibleName");
			this._smartFetchRefreshRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_smartFetchRefreshRadio.Anchor")));
			this._smartFetchRefreshRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_smartFetchRefreshRadio.Appearance")));
			this._smartFetchRefreshRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_smartFetchRefreshRadio.BackgroundImage")));
			this._smartFetchRefreshRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_smartFetchRefreshRadio.CheckAlign")));
			this._smartFetchRefreshRadio.Checked = true;
			this._smartFetchRefreshRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_smartFetchRefreshRadio.Dock")));
			this._smartFetchRefreshRadio.Enabled = ((bool)(resources.GetObject("_smartFetchRefreshRadio.Enabled")));
			this._smartFetchRefreshRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_smartFetchRefreshRadio.FlatStyle")));
			this._smartFetchRefreshRadio.Font = ((System.Drawing.Font)(resources.GetObject("_smartFetchRefreshRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._smartFetchRefreshRadio, resources.GetString("_smartFetchRefreshRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._smartFetchRefreshRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_smartFetchRefreshRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._smartFetchRefreshRadio, resources.GetString("_smartFetchRefreshRadio.HelpString"));
			this._smartFetchRefreshRadio.Image = ((System.Drawing.Image)(resources.GetObject("_smartFetchRefreshRadio.Image")));
			this._smartFetchRefreshRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_smartFetchRefreshRadio.ImageAlign")));
			this._smartFetchRefreshRadio.ImageIndex = ((int)(resources.GetObject("_smartFetchRefreshRadio.ImageIndex")));
			this._smartFetchRefreshRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_smartFetchRefreshRadio.ImeMode")));
			this._smartFetchRefreshRadio.Location = ((System.Drawing.Point)(resources.GetObject("_smartFetchRefreshRadio.Location")));
			this._smartFetchRefreshRadio.Name = "_smartFetchRefreshRadio";
			this._smartFetchRefreshRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_smartFetchRefreshRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._smartFetchRefreshRadio, ((bool)(resources.GetObject("_smartFetchRefreshRadio.ShowHelp"))));
			this._smartFetchRefreshRadio.Size = ((System.Drawing.Size)(resources.GetObject("_smartFetchRefreshRadio.Size")));
			this._smartFetchRefreshRadio.TabIndex = ((int)(resources.GetObject("_smartFetchRefreshRadio.TabIndex")));
			this._smartFetchRefreshRadio.TabStop = true;
			this._smartFetchRefreshRadio.Text = resources.GetString("_smartFetchRefreshRadio.Text");
			this._smartFetchRefreshRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_smartFetchRefreshRadio.TextAlign")));
			this._smartFetchRefreshRadio.Visible = ((bool)(resources.GetObject("_smartFetchRefreshRadio.Visible")));
			// 
			// _incrementalFetchGroup
			// 
			this._incrementalFetchGroup.AccessibleDescription = resources.GetString("_incrementalFetchGroup.AccessibleDescription");
			this._incrementalFetchGroup.AccessibleName = resources.GetString("_incrementalFetchGroup.AccessibleName");
			this._incrementalFetchGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_incrementalFetchGroup.Anchor")));
			this._incrementalFetchGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_incrementalFetchGroup.BackgroundImage")));
			this._incrementalFetchGroup.Controls.Add(this._previewRowsLabel);
			this._incrementalFetchGroup.Controls.Add(this._previewRowsSpin);
			this._incrementalFetchGroup.Controls.Add(this._previewRadio);
			this._incrementalFetchGroup.Controls.Add(this._manualFetchRadio);
			this._incrementalFetchGroup.Controls.Add(this._smartFetchRadio);
			this._incrementalFetchGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_incrementalFetchGroup.Dock")));
			this._incrementalFetchGroup.Enabled = ((bool)(resources.GetObject("_incrementalFetchGroup.Enabled")));
			this._incrementalFetchGroup.Font = ((System.Drawing.Font)(resources.GetObject("_incrementalFetchGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._incrementalFetchGroup, resources.GetString("_incrementalFetchGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._incrementalFetchGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_incrementalFetchGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._incrementalFetchGroup, resources.GetString("_incrementalFetchGroup.HelpString"));
			this._incrementalFetchGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_incrementalFetchGroup.ImeMode")));
			this._incrementalFetchGroup.Location = ((System.Drawing.Point)(resources.GetObject("_incrementalFetchGroup.Location")));
			this._incrementalFetchGroup.Name = "_incrementalFetchGroup";
			this._incrementalFetchGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_incrementalFetchGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._incrementalFetchGroup, ((bool)(resources.GetObject("_incrementalFetchGroup.ShowHelp"))));
			this._incrementalFetchGroup.Size = ((System.Drawing.Size)(resources.GetObject("_incrementalFetchGroup.Size")));
			this._incrementalFetchGroup.TabIndex = ((int)(resources.GetObject("_incrementalFetchGroup.TabIndex")));
			this._incrementalFetchGroup.TabStop = false;
			this._incrementalFetchGroup.Text = resources.GetString("_incrementalFetchGroup.Text");
			this._incrementalFetchGroup.Visible = ((bool)(resources.GetObject("_incrementalFetchGroup.Visible")));
			// 
			// _previewRowsLabel
			// 
			this._previewRowsLabel.AccessibleDescription = resources.GetString("_previewRowsLabel.AccessibleDescription");
			this._previewRowsLabel.AccessibleName = resources.GetString("_previewRowsLabel.AccessibleName");
			this._previewRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_previewRowsLabel.Anchor")));
			this._previewRowsLabel.AutoSize = ((bool)(resources.GetObject("_previewRowsLabel.AutoSize")));
			this._previewRowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_previewRowsLabel.Dock")));
			this._previewRowsLabel.Enabled = ((bool)(resources.GetObject("_previewRowsLabel.Enabled")));
			this._previewRowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_previewRowsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._previewRowsLabel, resources.GetString("_previewRowsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._previewRowsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_previewRowsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._previewRowsLabel, resources.GetString("_previewRowsLabel.HelpString"));
			this._previewRowsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_previewRowsLabel.Image")));
			this._previewRowsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_previewRowsLabel.ImageAlign")));
			this._previewRowsLabel.ImageIndex = ((int)(resources.GetObject("_previewRowsLabel.ImageIndex")));
			this._previewRowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_previewRowsLabel.ImeMode")));
			this._previewRowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_previewRowsLabel.Location")));
			this._previewRowsLabel.Name = "_previewRowsLabel";
			this._previewRowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_previewRowsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._previewRowsLabel, ((bool)(resources.GetObject("_previewRowsLabel.ShowHelp"))));
			this._previewRowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_previewRowsLabel.Size")));
			this._previewRowsLabel.TabIndex = ((int)(resources.GetObject("_previewRowsLabel.TabIndex")));
			this._previewRowsLabel.Text = resources.GetString("_previewRowsLabel.Text");
			this._previewRowsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_previewRowsLabel.TextAlign")));
			this._previewRowsLabel.Visible = ((bool)(resources.GetObject("_previewRowsLabel.Visible")));
			// 
			// _previewRowsSpin
			// 
			this._previewRowsSpin.AccessibleDescription = resources.GetString("_previewRowsSpin.AccessibleDescription");
			this._previewRowsSpin.AccessibleName = resources.GetString("_previewRowsSpin.AccessibleName");
			this._previewRowsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_previewRowsSpin.Anchor")));
			this._previewRowsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_previewRowsSpin.Dock")));
			this._previewRowsSpin.Enabled = ((bool)(resources.GetObject("_previewRowsSpin.Enabled")));
			this._previewRowsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_previewRowsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._previewRowsSpin, resources.GetString("_previewRowsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._previewRowsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_previewRowsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._previewRowsSpin, resources.GetString("_previewRowsSpin.HelpString"));
			this._previewRowsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_previewRowsSpin.ImeMode")));
			this._previewRowsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_previewRowsSpin.Location")));
			this._previewRowsSpin.Name = "_previewRowsSpin";
			this._previewRowsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_previewRowsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._previewRowsSpin, ((bool)(resources.GetObject("_previewRowsSpin.ShowHelp"))));
			this._previewRowsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_previewRowsSpin.Size")));
			this._previewRowsSpin.TabIndex = ((int)(resources.GetObject("_previewRowsSpin.TabIndex")));
			this._previewRowsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_previewRowsSpin.TextAlign")));
			this._previewRowsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_previewRowsSpin.ThousandsSeparator")));
			this._previewRowsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_previewRowsSpin.UpDownAlign")));
			this._previewRowsSpin.Visible = ((bool)(resources.GetObject("_previewRowsSpin.Visible")));
			this._previewRowsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _previewRadio
			// 
			this._previewRadio.AccessibleDescription = resources.GetString("_previewRadio.AccessibleDescription");
			this._previewRadio.AccessibleName = resources.GetString("_previewRadio.AccessibleName");
			this._previewRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_previewRadio.Anchor")));
			this._previewRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_previewRadio.Appearance")));
			this._previewRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_previewRadio.BackgroundImage")));
			this._previewRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_previewRadio.CheckAlign")));
			this._previewRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_previewRadio.Dock")));
			this._previewRadio.Enabled = ((bool)(resources.GetObject("_previewRadio.Enabled")));
			this._previewRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_previewRadio.FlatStyle")));
			this._previewRadio.Font = ((System.Drawing.Font)(resources.GetObject("_previewRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._previewRadio, resources.GetString("_previewRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._previewRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_previewRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._previewRadio, resources.GetString("_previewRadio.HelpString"));
			this._previewRadio.Image = ((System.Drawing.Image)(resources.GetObject("_previewRadio.Image")));
			this._previewRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_previewRadio.ImageAlign")));
			this._previewRadio.ImageIndex = ((int)(resources.GetObject("_previewRadio.ImageIndex")));
			this._previewRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_previewRadio.ImeMode")));
			this._previewRadio.Location = ((System.Drawing.Point)(resources.GetObject("_previewRadio.Location")));
			this._previewRadio.Name = "_previewRadio";
			this._previewRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_previewRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._previewRadio, ((bool)(resources.GetObject("_previewRadio.ShowHelp"))));
			this._previewRadio.Size = ((System.Drawing.Size)(resources.GetObject("_previewRadio.Size")));
			this._previewRadio.TabIndex = ((int)(resources.GetObject("_previewRadio.TabIndex")));
			this._previewRadio.Text = resources.GetString("_previewRadio.Text");
			this._previewRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_previewRadio.TextAlign")));
			this._previewRadio.Visible = ((bool)(resources.GetObject("_previewRadio.Visible")));
			// 
			// _manualFetchRadio
			// 
			this._manualFetchRadio.AccessibleDescription = resources.GetString("_manualFetchRadio.AccessibleDescription");
			this._manualFetchRadio.AccessibleName = resources.GetString("_manualFetchRadio.AccessibleName");
			this._manualFetchRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_manualFetchRadio.Anchor")));
			this._manualFetchRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_manualFetchRadio.Appearance")));
			this._manualFetchRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_manualFetchRadio.BackgroundImage")));
			this._manualFetchRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_manualFetchRadio.CheckAlign")));
			this._manualFetchRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_manualFetchRadio.Dock")));
			this._manualFetchRadio.Enabled = ((bool)(resources.GetObject("_manualFetchRadio.Enabled")));
			this._manualFetchRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_manualFetchRadio.FlatStyle")));
			this._manualFetchRadio.Font = ((System.Drawing.Font)(resources.GetObject("_manualFetchRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._manualFetchRadio, resources.GetString("_manualFetchRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._manualFetchRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_manualFetchRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._manualFetchRadio, resources.GetString("_manualFetchRadio.HelpString"));
			this._manualFetchRadio.Image = ((System.Drawing.Image)(resources.GetObject("_manualFetchRadio.Image")));
			this._manualFetchRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_manualFetchRadio.ImageAlign")));
			this._manualFetchRadio.ImageIndex = ((int)(resources.GetObject("_manualFetchRadio.ImageIndex")));
			this._manualFetchRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_manualFetchRadio.ImeMode")));
			this._manualFetchRadio.Location = ((System.Drawing.Point)(resources.GetObject("_manualFetchRadio.Location")));
			this._manualFetchRadio.Name = "_manualFetchRadio";
			this._manualFetchRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_manualFetchRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._manualFetchRadio, ((bool)(resources.GetObject("_manualFetchRadio.ShowHelp"))));
			this._manualFetchRadio.Size = ((System.Drawing.Size)(resources.GetObject("_manualFetchRadio.Size")));
			this._manualFetchRadio.TabIndex = ((int)(resources.GetObject("_manualFetchRadio.TabIndex")));
			this._manualFetchRadio.Text = resources.GetString("_manualFetchRadio.Text");
			this._manualFetchRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_manualFetchRadio.TextAlign")));
			this._manualFetchRadio.Visible = ((bool)(resources.GetObject("_manualFetchRadio.Visible")));
			// 
			// _smartFetchRadio
			// 
			this._smartFetchRadio.AccessibleDescription = resources.GetString("_smartFetchRadio.AccessibleDescription");
			this._smartFetchRadio.AccessibleName = resources.GetString("_smartFetchRadio.AccessibleName");
			this._smartFetchRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_smartFetchRadio.Anchor")));
			this._smartFetchRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_smartFetchRadio.Appearance")));
			this._smartFetchRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_smartFetchRadio.BackgroundImage")));
			this._smartFetchRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_smartFetchRadio.CheckAlign")));
			this._smartFetchRadio.Checked = true;
			this._smartFetchRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_smartFetchRadio.Dock")));
			this._smartFetchRadio.Enabled = ((bool)(resources.GetObject("_smartFetchRadio.Enabled")));
			this._smartFetchRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_smartFetchRadio.FlatStyle")));
			this._smartFetchRadio.Font = ((System.Drawing.Font)(resources.GetObject("_smartFetchRadio.Font")));
			this._mozartHelp.SetHelpKeyword(this._smartFetchRadio, resources.GetString("_smartFetchRadio.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._smartFetchRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_smartFetchRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._smartFetchRadio, resources.GetString("_smartFetchRadio.HelpString"));
			this._smartFetchRadio.Image = ((System.Drawing.Image)(resources.GetObject("_smartFetchRadio.Image")));
			this._smartFetchRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_smartFetchRadio.ImageAlign")));
			this._smartFetchRadio.ImageIndex = ((int)(resources.GetObject("_smartFetchRadio.ImageIndex")));
			this._smartFetchRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_smartFetchRadio.ImeMode")));
			this._smartFetchRadio.Location = ((System.Drawing.Point)(resources.GetObject("_smartFetchRadio.Location")));
			this._smartFetchRadio.Name = "_smartFetchRadio";
			this._smartFetchRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_smartFetchRadio.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._smartFetchRadio, ((bool)(resources.GetObject("_smartFetchRadio.ShowHelp"))));
			this._smartFetchRadio.Size = ((System.Drawing.Size)(resources.GetObject("_smartFetchRadio.Size")));
			this._smartFetchRadio.TabIndex = ((int)(resources.GetObject("_smartFetchRadio.TabIndex")));
			this._smartFetchRadio.TabStop = true;
			this._smartFetchRadio.Text = resources.GetString("_smartFetchRadio.Text");
			this._smartFetchRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_smartFetchRadio.TextAlign")));
			this._smartFetchRadio.Visible = ((bool)(resources.GetObject("_smartFetchRadio.Visible")));
			// 
			// _mozartHelp
			// 
			this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
			// 
			// OptionsDataFetchControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._dataFetchGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsDataFetchControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this._dataFetchGroup.ResumeLayout(false);
			this._incrementalFetchRefreshGroup.ResumeLayout(false);
			this._incrementalFetchGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._previewRowsSpin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
