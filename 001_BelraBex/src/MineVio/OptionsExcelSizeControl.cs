/*
 * A user control that edits six numeric Excel size settings stored in
 * BelraBex.Kernel.ConfigOptions. Callers must run Initialize after construction. Initialize keeps
 * the assistant, clears the restart list, sets each spinner's range from the config minimum and
 * maximum, then loads the current values and greys out any option the login scheme locks.
 * SaveOptions writes the spinner values back and returns the restart list built by
 * AddRestartOption. Leaving any spinner runs ValidateSpinControl, which reports text that is out
 * of range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace MineVio
{
	internal class OptionsExcelSizeControl : System.Windows.Forms.UserControl
	{
		#region Form Controls
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.Label _excelFetchCellsLabel;
		private System.Windows.Forms.NumericUpDown _excelFetchCellsSpin;
		private System.Windows.Forms.GroupBox _excelResultSizeGroup;
		private System.Windows.Forms.NumericUpDown _excelMaxResultColumnsSpin;
		private System.Windows.Forms.NumericUpDown _excelMaxResultRowsSpin;
		private System.Windows.Forms.Label _excelMaxResultColumnsLabel;
		private System.Windows.Forms.Label _excelMaxResultRowsLabel;
		private System.Windows.Forms.GroupBox _excelSizeGroup;
		private System.Windows.Forms.NumericUpDown _excelMaxResultPagesSpin;
		private System.Windows.Forms.GroupBox _excelFlashSizeGroup;
		private System.Windows.Forms.NumericUpDown _excelFlashWidthSpin;
		private System.Windows.Forms.Label _excelFlashWidthLabel;
		private System.Windows.Forms.NumericUpDown _excelFlashHeightSpin;
		private System.Windows.Forms.Label _excelFlashHeightLabel;
		private System.Windows.Forms.Label _excelFlashWidthLabel2;
		private System.Windows.Forms.Label _excelFlashHeightLabel2;
		private System.Windows.Forms.Label _excelMaxResultPagesLabel;
		#endregion
		
		#region Class Variables
		OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Newline-separated list of options that need a restart. SaveOptions returns it.
		/// </summary>
		string _restartOptions;
		private System.ComponentModel.Container components = null;
		#endregion

		public OptionsExcelSizeControl()
		{
			// This call is required by the Win Form Designer.
			InitializeComponent();
		}

		#region Public Methods
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			// Starting from "" lets AddRestartOption test Length without a null check. Each
			// Initialize also begins a fresh list.
			_restartOptions = "";
			// Ranges are set before values are loaded, so each value is held to the configured
			// limits rather than the designer's (1048576 rows, 16384 columns).
			SetLimits();
			try
			{
				// If a value fails to load, the error is shown rather than thrown and
				// EnableConfigOptions still runs, so locked options stay locked.
				PopulateConfigOptions();
			}
			catch(Exception ex)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
				EnableConfigOptions();
			}

		}

		// Save the options on OK
		internal string SaveOptions()
		{
			// Each (int) cast drops any fraction. The spinners keep the default DecimalPlaces of
			// 0, so they hold whole numbers.
			BelraBex.Kernel.ConfigOptions.ExcelResultRowLimit = (int)_excelMaxResultRowsSpin.Value;
			BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimit = (int)_excelMaxResultColumnsSpin.Value;
			BelraBex.Kernel.ConfigOptions.ExcelResultPageLimit = (int)_excelMaxResultPagesSpin.Value;
			BelraBex.Kernel.ConfigOptions.ExcelFetchCellSize = (int)_excelFetchCellsSpin.Value;
			BelraBex.Kernel.ConfigOptions.ExcelFlashHeight = (int)_excelFlashHeightSpin.Value;
			BelraBex.Kernel.ConfigOptions.ExcelFlashWidth = (int)_excelFlashWidthSpin.Value;

			// Returns an empty string when nothing was added through AddRestartOption since
			// Initialize.
			return _restartOptions;
		}
		#endregion


		#region Private Methods
		/// <summary>
		/// Builds the restart list. An empty option is ignored. Adding "A" to "" gives "A", and
		/// then adding "B" gives "A", a newline and "B". A null option throws on Length.
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if(option.Length == 0)
			{
				return;
			}
			else if(_restartOptions.Length == 0)
			{
				_restartOptions = option;
			}
			else
			{
				_restartOptions = _restartOptions + System.Environment.NewLine + option;
			}
		}

		/// <summary>
		/// Loads the stored values into the spinners, then runs the enable pass. If a load throws,
		/// the rest is skipped and Initialize's catch runs EnableConfigOptions instead.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			// Set values on the form
			BelraBex.Utils.SetSpinValue(_excelMaxResultRowsSpin, BelraBex.Kernel.ConfigOptions.ExcelResultRowLimit);
			BelraBex.Utils.SetSpinValue(_excelMaxResultColumnsSpin, BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimit);
			BelraBex.Utils.SetSpinValue(_excelMaxResultPagesSpin, BelraBex.Kernel.ConfigOptions.ExcelResultPageLimit);

			BelraBex.Utils.SetSpinValue(_excelFetchCellsSpin, BelraBex.Kernel.ConfigOptions.ExcelFetchCellSize);
			BelraBex.Utils.SetSpinValue(_excelFlashHeightSpin, BelraBex.Kernel.ConfigOptions.ExcelFlashHeight);
			BelraBex.Utils.SetSpinValue(_excelFlashWidthSpin, BelraBex.Kernel.ConfigOptions.ExcelFlashWidth);

			EnableConfigOptions();
		}

		// Ensure the option can be changed in this user's login scheme
		private void EnableConfigOptions()
		{
			// Each label copies its spinner's Enabled state, so a locked option and its caption
			// grey out together. The option keys are literal strings and must match the ones
			// EnableConfigOption knows.
			_excelMaxResultRowsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Result Row Limit");
			_excelMaxResultRowsLabel.Enabled = _excelMaxResultRowsSpin.Enabled;

			_excelMaxResultColumnsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Result Column Limit");
			_excelMaxResultColumnsLabel.Enabled = _excelMaxResultColumnsSpin.Enabled;

			_excelMaxResultPagesSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Result Page Limit");
			_excelMaxResultPagesLabel.Enabled = _excelMaxResultPagesSpin.Enabled;

			_excelFetchCellsSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Fetch Cells");
			_excelFetchCellsLabel.Enabled = _excelFetchCellsSpin.Enabled;

			_excelFlashHeightSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Flash Height");
			_excelFlashHeightLabel.Enabled = _excelFlashHeightSpin.Enabled;

			_excelFlashWidthSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Flash Width");
			_excelFlashWidthLabel.Enabled = _excelFlashWidthSpin.Enabled;
		}

		/// <summary>
		/// Copies each config minimum and maximum onto its spinner and replaces the designer's
		/// ranges.
		/// </summary>
		private void SetLimits()
		{
			_excelMaxResultRowsSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelResultRowLimitMinimum;
			_excelMaxResultRowsSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelResultRowLimitMaximum;

			_excelMaxResultColumnsSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimitMinimum;
			_excelMaxResultColumnsSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelResultColumnLimitMaximum;

			_excelMaxResultPagesSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelResultPageLimitMinimum;
			_excelMaxResultPagesSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelResultPageLimitMaximum;

			_excelFetchCellsSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelFetchCellSizeMinimum;
			_excelFetchCellsSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelFetchCellSizeMaximum;

			// Height and width share the same flash size minimum and maximum.
			_excelFlashHeightSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelFlashSizeLimitMinimum;
			_excelFlashHeightSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelFlashSizeLimitMaximum;

			_excelFlashWidthSpin.Minimum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelFlashSizeLimitMinimum;
			_excelFlashWidthSpin.Maximum = (decimal)BelraBex.Kernel.ConfigOptions.ExcelFlashSizeLimitMaximum;
		}

		// Ensure this spin has a value with valid min/max range.
		private void ValidateSpinControl(object sender, System.EventArgs e)
		{
			// Only the six spinners' Leave events are wired to this handler, so the cast to
			// NumericUpDown holds.
			NumericUpDown spinner = (NumericUpDown)sender;
			if(!BelraBex.Utils.IsValidSpinText(spinner))
			{
				// The message is filled with the rejected text and the spinner's own bounds.
				BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", spinner.Text, spinner.Minimum.ToString(), spinner.Maximum.ToString()));
				// Focusing the spinner again and selecting all of its text lets the user type over
				// the bad entry straight away.
				spinner.Focus();
				spinner.Select(0, spinner.Text.Length);
			}
		}

		#endregion

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsExcelSizeControl));
			this._excelSizeGroup = new System.Windows.Forms.GroupBox();
			this._excelFlashSizeGroup = new System.Windows.Forms.GroupBox();
			this._excelFlashWidthSpin = new System.Windows.Forms.NumericUpDown();
			this._excelFlashWidthLabel = new System.Windows.Forms.Label();
			this._excelFlashHeightSpin = new System.Windows.Forms.NumericUpDown();
			this._excelFlashHeightLabel = new System.Windows.Forms.Label();
			this._excelFetchCellsSpin = new System.Windows.Forms.NumericUpDown();
			this._excelFetchCellsLabel = new System.Windows.Forms.Label();
			this._excelResultSizeGroup = new System.Windows.Forms.GroupBox();
			this._excelMaxResultPagesSpin = new System.Windows.Forms.NumericUpDown();
			this._excelMaxResultPagesLabel = new System.Windows.Forms.Label();
			this._excelMaxResultColumnsSpin = new System.Windows.Forms.NumericUpDown();
			this._excelMaxResultRowsSpin = new System.Windows.Forms.NumericUpDown();
			this._excelMaxResultColumnsLabel = new System.Windows.Forms.Label();
			this._excelMaxResultRowsLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._excelFlashWidthLabel2 = new System.Windows.Forms.Label();
			this._excelFlashHeightLabel2 = new System.Windows.Forms.Label();
			this._excelSizeGroup.SuspendLayout();
			this._excelFlashSizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._excelFlashWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._excelFlashHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._excelFetchCellsSpin)).BeginInit();
			this._excelResultSizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._excelMaxResultPagesSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._excelMaxResultColumnsSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._excelMaxResultRowsSpin)).BeginInit();
			this.SuspendLayout();
			// 
			// _excelSizeGroup
			// 
			this._excelSizeGroup.AccessibleDescription = resources.GetString("_excelSizeGroup.AccessibleDescription");
			this._excelSizeGroup.AccessibleName = resources.GetString("_excelSizeGroup.AccessibleName");
			this._excelSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelSizeGroup.Anchor")));
			this._excelSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_excelSizeGroup.BackgroundImage")));
			this._excelSizeGroup.Controls.Add(this._excelFlashSizeGroup);
			this._excelSizeGroup.Controls.Add(this._excelFetchCellsSpin);
			this._excelSizeGroup.Controls.Add(this._excelFetchCellsLabel);
			this._excelSizeGroup.Controls.Add(this._excelResultSizeGroup);
			this._excelSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelSizeGroup.Dock")));
			this._excelSizeGroup.Enabled = ((bool)(resources.GetObject("_excelSizeGroup.Enabled")));
			this._excelSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_excelSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelSizeGroup, resources.GetString("_excelSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelSizeGroup, resources.GetString("_excelSizeGroup.HelpString"));
			this._excelSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelSizeGroup.ImeMode")));
			this._excelSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_excelSizeGroup.Location")));
			this._excelSizeGroup.Name = "_excelSizeGroup";
			this._excelSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelSizeGroup, ((bool)(resources.GetObject("_excelSizeGroup.ShowHelp"))));
			this._excelSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_excelSizeGroup.Size")));
			this._excelSizeGroup.TabIndex = ((int)(resources.GetObject("_excelSizeGroup.TabIndex")));
			this._excelSizeGroup.TabStop = false;
			this._excelSizeGroup.Text = resources.GetString("_excelSizeGroup.Text");
			this._excelSizeGroup.Visible = ((bool)(resources.GetObject("_excelSizeGroup.Visible")));
			// 
			// _excelFlashSizeGroup
			// 
			this._excelFlashSizeGroup.AccessibleDescription = resources.GetString("_excelFlashSizeGroup.AccessibleDescription");
			this._excelFlashSizeGroup.AccessibleName = resources.GetString("_excelFlashSizeGroup.AccessibleName");
			this._excelFlashSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashSizeGroup.Anchor")));
			this._excelFlashSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_excelFlashSizeGroup.BackgroundImage")));
			this._excelFlashSizeGroup.Controls.Add(this._excelFlashHeightLabel2);
			this._excelFlashSizeGroup.Controls.Add(this._excelFlashWidthLabel2);
			this._excelFlashSizeGroup.Controls.Add(this._excelFlashWidthSpin);
			this._excelFlashSizeGroup.Controls.Add(this._excelFlashWidthLabel);
			this._excelFlashSizeGroup.Controls.Add(this._excelFlashHeightSpin);
			this._excelFlashSizeGroup.Controls.Add(this._excelFlashHeightLabel);
			this._excelFlashSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashSizeGroup.Dock")));
			this._excelFlashSizeGroup.Enabled = ((bool)(resources.GetObject("_excelFlashSizeGroup.Enabled")));
			this._excelFlashSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashSizeGroup, resources.GetString("_excelFlashSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashSizeGroup, resources.GetString("_excelFlashSizeGroup.HelpString"));
			this._excelFlashSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashSizeGroup.ImeMode")));
			this._excelFlashSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashSizeGroup.Location")));
			this._excelFlashSizeGroup.Name = "_excelFlashSizeGroup";
			this._excelFlashSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashSizeGroup, ((bool)(resources.GetObject("_excelFlashSizeGroup.ShowHelp"))));
			this._excelFlashSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashSizeGroup.Size")));
			this._excelFlashSizeGroup.TabIndex = ((int)(resources.GetObject("_excelFlashSizeGroup.TabIndex")));
			this._excelFlashSizeGroup.TabStop = false;
			this._excelFlashSizeGroup.Text = resources.GetString("_excelFlashSizeGroup.Text");
			this._excelFlashSizeGroup.Visible = ((bool)(resources.GetObject("_excelFlashSizeGroup.Visible")));
			// 
			// _excelFlashWidthSpin
			// 
			this._excelFlashWidthSpin.AccessibleDescription = resources.GetString("_excelFlashWidthSpin.AccessibleDescription");
			this._excelFlashWidthSpin.AccessibleName = resources.GetString("_excelFlashWidthSpin.AccessibleName");
			this._excelFlashWidthSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashWidthSpin.Anchor")));
			this._excelFlashWidthSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashWidthSpin.Dock")));
			this._excelFlashWidthSpin.Enabled = ((bool)(resources.GetObject("_excelFlashWidthSpin.Enabled")));
			this._excelFlashWidthSpin.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashWidthSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashWidthSpin, resources.GetString("_excelFlashWidthSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashWidthSpin, resources.GetString("_excelFlashWidthSpin.HelpString"));
			this._excelFlashWidthSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashWidthSpin.ImeMode")));
			this._excelFlashWidthSpin.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashWidthSpin.Location")));
			this._excelFlashWidthSpin.Name = "_excelFlashWidthSpin";
			this._excelFlashWidthSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashWidthSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashWidthSpin, ((bool)(resources.GetObject("_excelFlashWidthSpin.ShowHelp"))));
			this._excelFlashWidthSpin.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashWidthSpin.Size")));
			this._excelFlashWidthSpin.TabIndex = ((int)(resources.GetObject("_excelFlashWidthSpin.TabIndex")));
			this._excelFlashWidthSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_excelFlashWidthSpin.TextAlign")));
			this._excelFlashWidthSpin.ThousandsSeparator = ((bool)(resources.GetObject("_excelFlashWidthSpin.ThousandsSeparator")));
			this._excelFlashWidthSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_excelFlashWidthSpin.UpDownAlign")));
			this._excelFlashWidthSpin.Visible = ((bool)(resources.GetObject("_excelFlashWidthSpin.Visible")));
			this._excelFlashWidthSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelFlashWidthLabel
			// 
			this._excelFlashWidthLabel.AccessibleDescription = resources.GetString("_excelFlashWidthLabel.AccessibleDescription");
			this._excelFlashWidthLabel.AccessibleName = resources.GetString("_excelFlashWidthLabel.AccessibleName");
			this._excelFlashWidthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashWidthLabel.Anchor")));
			this._excelFlashWidthLabel.AutoSize = ((bool)(resources.GetObject("_excelFlashWidthLabel.AutoSize")));
			this._excelFlashWidthLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashWidthLabel.Dock")));
			this._excelFlashWidthLabel.Enabled = ((bool)(resources.GetObject("_excelFlashWidthLabel.Enabled")));
			this._excelFlashWidthLabel.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashWidthLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashWidthLabel, resources.GetString("_excelFlashWidthLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashWidthLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashWidthLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashWidthLabel, resources.GetString("_excelFlashWidthLabel.HelpString"));
			this._excelFlashWidthLabel.Image = ((System.Drawing.Image)(resources.GetObject("_excelFlashWidthLabel.Image")));
			this._excelFlashWidthLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashWidthLabel.ImageAlign")));
			this._excelFlashWidthLabel.ImageIndex = ((int)(resources.GetObject("_excelFlashWidthLabel.ImageIndex")));
			this._excelFlashWidthLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashWidthLabel.ImeMode")));
			this._excelFlashWidthLabel.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashWidthLabel.Location")));
			this._excelFlashWidthLabel.Name = "_excelFlashWidthLabel";
			this._excelFlashWidthLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashWidthLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashWidthLabel, ((bool)(resources.GetObject("_excelFlashWidthLabel.ShowHelp"))));
			this._excelFlashWidthLabel.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashWidthLabel.Size")));
			this._excelFlashWidthLabel.TabIndex = ((int)(resources.GetObject("_excelFlashWidthLabel.TabIndex")));
			this._excelFlashWidthLabel.Text = resources.GetString("_excelFlashWidthLabel.Text");
			this._excelFlashWidthLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashWidthLabel.TextAlign")));
			this._excelFlashWidthLabel.Visible = ((bool)(resources.GetObject("_excelFlashWidthLabel.Visible")));
			// 
			// _excelFlashHeightSpin
			// 
			this._excelFlashHeightSpin.AccessibleDescription = resources.GetString("_excelFlashHeightSpin.AccessibleDescription");
			this._excelFlashHeightSpin.AccessibleName = resources.GetString("_excelFlashHeightSpin.AccessibleName");
			this._excelFlashHeightSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashHeightSpin.Anchor")));
			this._excelFlashHeightSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashHeightSpin.Dock")));
			this._excelFlashHeightSpin.Enabled = ((bool)(resources.GetObject("_excelFlashHeightSpin.Enabled")));
			this._excelFlashHeightSpin.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashHeightSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashHeightSpin, resources.GetString("_excelFlashHeightSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashHeightSpin, resources.GetString("_excelFlashHeightSpin.HelpString"));
			this._excelFlashHeightSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashHeightSpin.ImeMode")));
			this._excelFlashHeightSpin.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashHeightSpin.Location")));
			this._excelFlashHeightSpin.Name = "_excelFlashHeightSpin";
			this._excelFlashHeightSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashHeightSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashHeightSpin, ((bool)(resources.GetObject("_excelFlashHeightSpin.ShowHelp"))));
			this._excelFlashHeightSpin.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashHeightSpin.Size")));
			this._excelFlashHeightSpin.TabIndex = ((int)(resources.GetObject("_excelFlashHeightSpin.TabIndex")));
			this._excelFlashHeightSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_excelFlashHeightSpin.TextAlign")));
			this._excelFlashHeightSpin.ThousandsSeparator = ((bool)(resources.GetObject("_excelFlashHeightSpin.ThousandsSeparator")));
			this._excelFlashHeightSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_excelFlashHeightSpin.UpDownAlign")));
			this._excelFlashHeightSpin.Visible = ((bool)(resources.GetObject("_excelFlashHeightSpin.Visible")));
			this._excelFlashHeightSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelFlashHeightLabel
			// 
			this._excelFlashHeightLabel.AccessibleDescription = resources.GetString("_excelFlashHeightLabel.AccessibleDescription");
			this._excelFlashHeightLabel.AccessibleName = resources.GetString("_excelFlashHeightLabel.AccessibleName");
			this._excelFlashHeightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashHeightLabel.Anchor")));
			this._excelFlashHeightLabel.AutoSize = ((bool)(resources.GetObject("_excelFlashHeightLabel.AutoSize")));
			this._excelFlashHeightLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashHeightLabel.Dock")));
			this._excelFlashHeightLabel.Enabled = ((bool)(resources.GetObject("_excelFlashHeightLabel.Enabled")));
			this._excelFlashHeightLabel.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashHeightLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashHeightLabel, resources.GetString("_excelFlashHeightLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashHeightLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashHeightLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashHeightLabel, resources.GetString("_excelFlashHeightLabel.HelpString"));
			this._excelFlashHeightLabel.Image = ((System.Drawing.Image)(resources.GetObject("_excelFlashHeightLabel.Image")));
			this._excelFlashHeightLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashHeightLabel.ImageAlign")));
			this._excelFlashHeightLabel.ImageIndex = ((int)(resources.GetObject("_excelFlashHeightLabel.ImageIndex")));
			this._excelFlashHeightLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashHeightLabel.ImeMode")));
			this._excelFlashHeightLabel.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashHeightLabel.Location")));
			this._excelFlashHeightLabel.Name = "_excelFlashHeightLabel";
			this._excelFlashHeightLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashHeightLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashHeightLabel, ((bool)(resources.GetObject("_excelFlashHeightLabel.ShowHelp"))));
			this._excelFlashHeightLabel.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashHeightLabel.Size")));
			this._excelFlashHeightLabel.TabIndex = ((int)(resources.GetObject("_excelFlashHeightLabel.TabIndex")));
			this._excelFlashHeightLabel.Text = resources.GetString("_excelFlashHeightLabel.Text");
			this._excelFlashHeightLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashHeightLabel.TextAlign")));
			this._excelFlashHeightLabel.Visible = ((bool)(resources.GetObject("_excelFlashHeightLabel.Visible")));
			// 
			// _excelFetchCellsSpin
			// 
			this._excelFetchCellsSpin.AccessibleDescription = resources.GetString("_excelFetchCellsSpin.AccessibleDescription");
			this._excelFetchCellsSpin.AccessibleName = resources.GetString("_excelFetchCellsSpin.AccessibleName");
			this._excelFetchCellsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFetchCellsSpin.Anchor")));
			this._excelFetchCellsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFetchCellsSpin.Dock")));
			this._excelFetchCellsSpin.Enabled = ((bool)(resources.GetObject("_excelFetchCellsSpin.Enabled")));
			this._excelFetchCellsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_excelFetchCellsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFetchCellsSpin, resources.GetString("_excelFetchCellsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFetchCellsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFetchCellsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFetchCellsSpin, resources.GetString("_excelFetchCellsSpin.HelpString"));
			this._excelFetchCellsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFetchCellsSpin.ImeMode")));
			this._excelFetchCellsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_excelFetchCellsSpin.Location")));
			this._excelFetchCellsSpin.Name = "_excelFetchCellsSpin";
			this._excelFetchCellsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFetchCellsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFetchCellsSpin, ((bool)(resources.GetObject("_excelFetchCellsSpin.ShowHelp"))));
			this._excelFetchCellsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_excelFetchCellsSpin.Size")));
			this._excelFetchCellsSpin.TabIndex = ((int)(resources.GetObject("_excelFetchCellsSpin.TabIndex")));
			this._excelFetchCellsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_excelFetchCellsSpin.TextAlign")));
			this._excelFetchCellsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_excelFetchCellsSpin.ThousandsSeparator")));
			this._excelFetchCellsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_excelFetchCellsSpin.UpDownAlign")));
			this._excelFetchCellsSpin.Visible = ((bool)(resources.GetObject("_excelFetchCellsSpin.Visible")));
			this._excelFetchCellsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelFetchCellsLabel
			// 
			this._excelFetchCellsLabel.AccessibleDescription = resources.GetString("_excelFetchCellsLabel.AccessibleDescription");
			this._excelFetchCellsLabel.AccessibleName = resources.GetString("_excelFetchCellsLabel.AccessibleName");
			this._excelFetchCellsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFetchCellsLabel.Anchor")));
			this._excelFetchCellsLabel.AutoSize = ((bool)(resources.GetObject("_excelFetchCellsLabel.AutoSize")));
			this._excelFetchCellsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFetchCellsLabel.Dock")));
			this._excelFetchCellsLabel.Enabled = ((bool)(resources.GetObject("_excelFetchCellsLabel.Enabled")));
			this._excelFetchCellsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_excelFetchCellsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFetchCellsLabel, resources.GetString("_excelFetchCellsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFetchCellsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFetchCellsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFetchCellsLabel, resources.GetString("_excelFetchCellsLabel.HelpString"));
			this._excelFetchCellsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_excelFetchCellsLabel.Image")));
			this._excelFetchCellsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFetchCellsLabel.ImageAlign")));
			this._excelFetchCellsLabel.ImageIndex = ((int)(resources.GetObject("_excelFetchCellsLabel.ImageIndex")));
			this._excelFetchCellsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFetchCellsLabel.ImeMode")));
			this._excelFetchCellsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_excelFetchCellsLabel.Location")));
			this._excelFetchCellsLabel.Name = "_excelFetchCellsLabel";
			this._excelFetchCellsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFetchCellsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFetchCellsLabel, ((bool)(resources.GetObject("_excelFetchCellsLabel.ShowHelp"))));
			this._excelFetchCellsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_excelFetchCellsLabel.Size")));
			this._excelFetchCellsLabel.TabIndex = ((int)(resources.GetObject("_excelFetchCellsLabel.TabIndex")));
			this._excelFetchCellsLabel.Text = resources.GetString("_excelFetchCellsLabel.Text");
			this._excelFetchCellsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFetchCellsLabel.TextAlign")));
			this._excelFetchCellsLabel.Visible = ((bool)(resources.GetObject("_excelFetchCellsLabel.Visible")));
			// 
			// _excelResultSizeGroup
			// 
			this._excelResultSizeGroup.AccessibleDescription = resources.GetString("_excelResultSizeGroup.AccessibleDescription");
			this._excelResultSizeGroup.AccessibleName = resources.GetString("_excelResultSizeGroup.AccessibleName");
			this._excelResultSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelResultSizeGroup.Anchor")));
			this._excelResultSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_excelResultSizeGroup.BackgroundImage")));
			this._excelResultSizeGroup.Controls.Add(this._excelMaxResultPagesSpin);
			this._excelResultSizeGroup.Controls.Add(this._excelMaxResultPagesLabel);
			this._excelResultSizeGroup.Controls.Add(this._excelMaxResultColumnsSpin);
			this._excelResultSizeGroup.Controls.Add(this._excelMaxResultRowsSpin);
			this._excelResultSizeGroup.Controls.Add(this._excelMaxResultColumnsLabel);
			this._excelResultSizeGroup.Controls.Add(this._excelMaxResultRowsLabel);
			this._excelResultSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelResultSizeGroup.Dock")));
			this._excelResultSizeGroup.Enabled = ((bool)(resources.GetObject("_excelResultSizeGroup.Enabled")));
			this._excelResultSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_excelResultSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelResultSizeGroup, resources.GetString("_excelResultSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelResultSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelResultSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelResultSizeGroup, resources.GetString("_excelResultSizeGroup.HelpString"));
			this._excelResultSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelResultSizeGroup.ImeMode")));
			this._excelResultSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_excelResultSizeGroup.Location")));
			this._excelResultSizeGroup.Name = "_excelResultSizeGroup";
			this._excelResultSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelResultSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelResultSizeGroup, ((bool)(resources.GetObject("_excelResultSizeGroup.ShowHelp"))));
			this._excelResultSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_excelResultSizeGroup.Size")));
			this._excelResultSizeGroup.TabIndex = ((int)(resources.GetObject("_excelResultSizeGroup.TabIndex")));
			this._excelResultSizeGroup.TabStop = false;
			this._excelResultSizeGroup.Text = resources.GetString("_excelResultSizeGroup.Text");
			this._excelResultSizeGroup.Visible = ((bool)(resources.GetObject("_excelResultSizeGroup.Visible")));
			// 
			// _excelMaxResultPagesSpin
			// 
			this._excelMaxResultPagesSpin.AccessibleDescription = resources.GetString("_excelMaxResultPagesSpin.AccessibleDescription");
			this._excelMaxResultPagesSpin.AccessibleName = resources.GetString("_excelMaxResultPagesSpin.AccessibleName");
			this._excelMaxResultPagesSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelMaxResultPagesSpin.Anchor")));
			this._excelMaxResultPagesSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelMaxResultPagesSpin.Dock")));
			this._excelMaxResultPagesSpin.Enabled = ((bool)(resources.GetObject("_excelMaxResultPagesSpin.Enabled")));
			this._excelMaxResultPagesSpin.Font = ((System.Drawing.Font)(resources.GetObject("_excelMaxResultPagesSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelMaxResultPagesSpin, resources.GetString("_excelMaxResultPagesSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelMaxResultPagesSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelMaxResultPagesSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelMaxResultPagesSpin, resources.GetString("_excelMaxResultPagesSpin.HelpString"));
			this._excelMaxResultPagesSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelMaxResultPagesSpin.ImeMode")));
			this._excelMaxResultPagesSpin.Location = ((System.Drawing.Point)(resources.GetObject("_excelMaxResultPagesSpin.Location")));
			this._excelMaxResultPagesSpin.Name = "_excelMaxResultPagesSpin";
			this._excelMaxResultPagesSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelMaxResultPagesSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelMaxResultPagesSpin, ((bool)(resources.GetObject("_excelMaxResultPagesSpin.ShowHelp"))));
			this._excelMaxResultPagesSpin.Size = ((System.Drawing.Size)(resources.GetObject("_excelMaxResultPagesSpin.Size")));
			this._excelMaxResultPagesSpin.TabIndex = ((int)(resources.GetObject("_excelMaxResultPagesSpin.TabIndex")));
			this._excelMaxResultPagesSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_excelMaxResultPagesSpin.TextAlign")));
			this._excelMaxResultPagesSpin.ThousandsSeparator = ((bool)(resources.GetObject("_excelMaxResultPagesSpin.ThousandsSeparator")));
			this._excelMaxResultPagesSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_excelMaxResultPagesSpin.UpDownAlign")));
			this._excelMaxResultPagesSpin.Visible = ((bool)(resources.GetObject("_excelMaxResultPagesSpin.Visible")));
			this._excelMaxResultPagesSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelMaxResultPagesLabel
			// 
			this._excelMaxResultPagesLabel.AccessibleDescription = resources.GetString("_excelMaxResultPagesLabel.AccessibleDescription");
			this._excelMaxResultPagesLabel.AccessibleName = resources.GetString("_excelMaxResultPagesLabel.AccessibleName");
			this._excelMaxResultPagesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelMaxResultPagesLabel.Anchor")));
			this._excelMaxResultPagesLabel.AutoSize = ((bool)(resources.GetObject("_excelMaxResultPagesLabel.AutoSize")));
			this._excelMaxResultPagesLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelMaxResultPagesLabel.Dock")));
			this._excelMaxResultPagesLabel.Enabled = ((bool)(resources.GetObject("_excelMaxResultPagesLabel.Enabled")));
			this._excelMaxResultPagesLabel.Font = ((System.Drawing.Font)(resources.GetObject("_excelMaxResultPagesLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelMaxResultPagesLabel, resources.GetString("_excelMaxResultPagesLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelMaxResultPagesLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelMaxResultPagesLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelMaxResultPagesLabel, resources.GetString("_excelMaxResultPagesLabel.HelpString"));
			this._excelMaxResultPagesLabel.Image = ((System.Drawing.Image)(resources.GetObject("_excelMaxResultPagesLabel.Image")));
			this._excelMaxResultPagesLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelMaxResultPagesLabel.ImageAlign")));
			this._excelMaxResultPagesLabel.ImageIndex = ((int)(resources.GetObject("_excelMaxResultPagesLabel.ImageIndex")));
			this._excelMaxResultPagesLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelMaxResultPagesLabel.ImeMode")));
			this._excelMaxResultPagesLabel.Location = ((System.Drawing.Point)(resources.GetObject("_excelMaxResultPagesLabel.Location")));
			this._excelMaxResultPagesLabel.Name = "_excelMaxResultPagesLabel";
			this._excelMaxResultPagesLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelMaxResultPagesLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelMaxResultPagesLabel, ((bool)(resources.GetObject("_excelMaxResultPagesLabel.ShowHelp"))));
			this._excelMaxResultPagesLabel.Size = ((System.Drawing.Size)(resources.GetObject("_excelMaxResultPagesLabel.Size")));
			this._excelMaxResultPagesLabel.TabIndex = ((int)(resources.GetObject("_excelMaxResultPagesLabel.TabIndex")));
			this._excelMaxResultPagesLabel.Text = resources.GetString("_excelMaxResultPagesLabel.Text");
			this._excelMaxResultPagesLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelMaxResultPagesLabel.TextAlign")));
			this._excelMaxResultPagesLabel.Visible = ((bool)(resources.GetObject("_excelMaxResultPagesLabel.Visible")));
			// 
			// _excelMaxResultColumnsSpin
			// 
			this._excelMaxResultColumnsSpin.AccessibleDescription = resources.GetString("_excelMaxResultColumnsSpin.AccessibleDescription");
			this._excelMaxResultColumnsSpin.AccessibleName = resources.GetString("_excelMaxResultColumnsSpin.AccessibleName");
			this._excelMaxResultColumnsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelMaxResultColumnsSpin.Anchor")));
			this._excelMaxResultColumnsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelMaxResultColumnsSpin.Dock")));
			this._excelMaxResultColumnsSpin.Enabled = ((bool)(resources.GetObject("_excelMaxResultColumnsSpin.Enabled")));
			this._excelMaxResultColumnsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_excelMaxResultColumnsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelMaxResultColumnsSpin, resources.GetString("_excelMaxResultColumnsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelMaxResultColumnsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelMaxResultColumnsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelMaxResultColumnsSpin, resources.GetString("_excelMaxResultColumnsSpin.HelpString"));
			this._excelMaxResultColumnsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelMaxResultColumnsSpin.ImeMode")));
			this._excelMaxResultColumnsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_excelMaxResultColumnsSpin.Location")));
			this._excelMaxResultColumnsSpin.Maximum = new decimal(new int[] {
																				16384,
																				0,
																				0,
																				0});
			this._excelMaxResultColumnsSpin.Name = "_excelMaxResultColumnsSpin";
			this._excelMaxResultColumnsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelMaxResultColumnsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelMaxResultColumnsSpin, ((bool)(resources.GetObject("_excelMaxResultColumnsSpin.ShowHelp"))));
			this._excelMaxResultColumnsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_excelMaxResultColumnsSpin.Size")));
			this._excelMaxResultColumnsSpin.TabIndex = ((int)(resources.GetObject("_excelMaxResultColumnsSpin.TabIndex")));
			this._excelMaxResultColumnsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_excelMaxResultColumnsSpin.TextAlign")));
			this._excelMaxResultColumnsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_excelMaxResultColumnsSpin.ThousandsSeparator")));
			this._excelMaxResultColumnsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_excelMaxResultColumnsSpin.UpDownAlign")));
			this._excelMaxResultColumnsSpin.Value = new decimal(new int[] {
																			  16384,
																			  0,
																			  0,
																			  0});
			this._excelMaxResultColumnsSpin.Visible = ((bool)(resources.GetObject("_excelMaxResultColumnsSpin.Visible")));
			this._excelMaxResultColumnsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelMaxResultRowsSpin
			// 
			this._excelMaxResultRowsSpin.AccessibleDescription = resources.GetString("_excelMaxResultRowsSpin.AccessibleDescription");
			this._excelMaxResultRowsSpin.AccessibleName = resources.GetString("_excelMaxResultRowsSpin.AccessibleName");
			this._excelMaxResultRowsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelMaxResultRowsSpin.Anchor")));
			this._excelMaxResultRowsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelMaxResultRowsSpin.Dock")));
			this._excelMaxResultRowsSpin.Enabled = ((bool)(resources.GetObject("_excelMaxResultRowsSpin.Enabled")));
			this._excelMaxResultRowsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_excelMaxResultRowsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelMaxResultRowsSpin, resources.GetString("_excelMaxResultRowsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelMaxResultRowsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelMaxResultRowsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelMaxResultRowsSpin, resources.GetString("_excelMaxResultRowsSpin.HelpString"));
			this._excelMaxResultRowsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelMaxResultRowsSpin.ImeMode")));
			this._excelMaxResultRowsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_excelMaxResultRowsSpin.Location")));
			this._excelMaxResultRowsSpin.Maximum = new decimal(new int[] {
																			 1048576,
																			 0,
																			 0,
																			 0});
			this._excelMaxResultRowsSpin.Name = "_excelMaxResultRowsSpin";
			this._excelMaxResultRowsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelMaxResultRowsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelMaxResultRowsSpin, ((bool)(resources.GetObject("_excelMaxResultRowsSpin.ShowHelp"))));
			this._excelMaxResultRowsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_excelMaxResultRowsSpin.Size")));
			this._excelMaxResultRowsSpin.TabIndex = ((int)(resources.GetObject("_excelMaxResultRowsSpin.TabIndex")));
			this._excelMaxResultRowsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_excelMaxResultRowsSpin.TextAlign")));
			this._excelMaxResultRowsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_excelMaxResultRowsSpin.ThousandsSeparator")));
			this._excelMaxResultRowsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_excelMaxResultRowsSpin.UpDownAlign")));
			this._excelMaxResultRowsSpin.Value = new decimal(new int[] {
																		   1048576,
																		   0,
																		   0,
																		   0});
			this._excelMaxResultRowsSpin.Visible = ((bool)(resources.GetObject("_excelMaxResultRowsSpin.Visible")));
			this._excelMaxResultRowsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelMaxResultColumnsLabel
			// 
			this._excelMaxResultColumnsLabel.AccessibleDescription = resources.GetString("_excelMaxResultColumnsLabel.AccessibleDescription");
			this._excelMaxResultColumnsLabel.AccessibleName = resources.GetString("_excelMaxResultColumnsLabel.AccessibleName");
			this._excelMaxResultColumnsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelMaxResultColumnsLabel.Anchor")));
			this._excelMaxResultColumnsLabel.AutoSize = ((bool)(resources.GetObject("_excelMaxResultColumnsLabel.AutoSize")));
			this._excelMaxResultColumnsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelMaxResultColumnsLabel.Dock")));
			this._excelMaxResultColumnsLabel.Enabled = ((bool)(resources.GetObject("_excelMaxResultColumnsLabel.Enabled")));
			this._excelMaxResultColumnsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_excelMaxResultColumnsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelMaxResultColumnsLabel, resources.GetString("_excelMaxResultColumnsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelMaxResultColumnsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelMaxResultColumnsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelMaxResultColumnsLabel, resources.GetString("_excelMaxResultColumnsLabel.HelpString"));
			this._excelMaxResultColumnsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_excelMaxResultColumnsLabel.Image")));
			this._excelMaxResultColumnsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelMaxResultColumnsLabel.ImageAlign")));
			this._excelMaxResultColumnsLabel.ImageIndex = ((int)(resources.GetObject("_excelMaxResultColumnsLabel.ImageIndex")));
			this._excelMaxResultColumnsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelMaxResultColumnsLabel.ImeMode")));
			this._excelMaxResultColumnsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_excelMaxResultColumnsLabel.Location")));
			this._excelMaxResultColumnsLabel.Name = "_excelMaxResultColumnsLabel";
			this._excelMaxResultColumnsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelMaxResultColumnsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelMaxResultColumnsLabel, ((bool)(resources.GetObject("_excelMaxResultColumnsLabel.ShowHelp"))));
			this._excelMaxResultColumnsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_excelMaxResultColumnsLabel.Size")));
			this._excelMaxResultColumnsLabel.TabIndex = ((int)(resources.GetObject("_excelMaxResultColumnsLabel.TabIndex")));
			this._excelMaxResultColumnsLabel.Text = resources.GetString("_excelMaxResultColumnsLabel.Text");
			this._excelMaxResultColumnsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelMaxResultColumnsLabel.TextAlign")));
			this._excelMaxResultColumnsLabel.Visible = ((bool)(resources.GetObject("_excelMaxResultColumnsLabel.Visible")));
			// 
			// _excelMaxResultRowsLabel
			// 
			this._excelMaxResultRowsLabel.AccessibleDescription = resources.GetString("_excelMaxResultRowsLabel.AccessibleDescription");
			this._excelMaxResultRowsLabel.AccessibleName = resources.GetString("_excelMaxResultRowsLabel.AccessibleName");
			this._excelMaxResultRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelMaxResultRowsLabel.Anchor")));
			this._excelMaxResultRowsLabel.AutoSize = ((bool)(resources.GetObject("_excelMaxResultRowsLabel.AutoSize")));
			this._excelMaxResultRowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelMaxResultRowsLabel.Dock")));
			this._excelMaxResultRowsLabel.Enabled = ((bool)(resources.GetObject("_excelMaxResultRowsLabel.Enabled")));
			this._excelMaxResultRowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_excelMaxResultRowsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelMaxResultRowsLabel, resources.GetString("_excelMaxResultRowsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelMaxResultRowsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelMaxResultRowsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelMaxResultRowsLabel, resources.GetString("_excelMaxResultRowsLabel.HelpString"));
			this._excelMaxResultRowsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_excelMaxResultRowsLabel.Image")));
			this._excelMaxResultRowsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelMaxResultRowsLabel.ImageAlign")));
			this._excelMaxResultRowsLabel.ImageIndex = ((int)(resources.GetObject("_excelMaxResultRowsLabel.ImageIndex")));
			this._excelMaxResultRowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelMaxResultRowsLabel.ImeMode")));
			this._excelMaxResultRowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_excelMaxResultRowsLabel.Location")));
			this._excelMaxResultRowsLabel.Name = "_excelMaxResultRowsLabel";
			this._excelMaxResultRowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelMaxResultRowsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelMaxResultRowsLabel, ((bool)(resources.GetObject("_excelMaxResultRowsLabel.ShowHelp"))));
			this._excelMaxResultRowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_excelMaxResultRowsLabel.Size")));
			this._excelMaxResultRowsLabel.TabIndex = ((int)(resources.GetObject("_excelMaxResultRowsLabel.TabIndex")));
			this._excelMaxResultRowsLabel.Text = resources.GetString("_excelMaxResultRowsLabel.Text");
			this._excelMaxResultRowsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelMaxResultRowsLabel.TextAlign")));
			this._excelMaxResultRowsLabel.Visible = ((bool)(resources.GetObject("_excelMaxResultRowsLabel.Visible")));
			this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
			// 
			// _excelFlashWidthLabel2
			// 
			this._excelFlashWidthLabel2.AccessibleDescription = resources.GetString("_excelFlashWidthLabel2.AccessibleDescription");
			this._excelFlashWidthLabel2.AccessibleName = resources.GetString("_excelFlashWidthLabel2.AccessibleName");
			this._excelFlashWidthLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashWidthLabel2.Anchor")));
			this._excelFlashWidthLabel2.AutoSize = ((bool)(resources.GetObject("_excelFlashWidthLabel2.AutoSize")));
			this._excelFlashWidthLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashWidthLabel2.Dock")));
			this._excelFlashWidthLabel2.Enabled = ((bool)(resources.GetObject("_excelFlashWidthLabel2.Enabled")));
			this._excelFlashWidthLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashWidthLabel2.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashWidthLabel2, resources.GetString("_excelFlashWidthLabel2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashWidthLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashWidthLabel2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashWidthLabel2, resources.GetString("_excelFlashWidthLabel2.HelpString"));
			this._excelFlashWidthLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_excelFlashWidthLabel2.Image")));
			this._excelFlashWidthLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashWidthLabel2.ImageAlign")));
			this._excelFlashWidthLabel2.ImageIndex = ((int)(resources.GetObject("_excelFlashWidthLabel2.ImageIndex")));
			this._excelFlashWidthLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashWidthLabel2.ImeMode")));
			this._excelFlashWidthLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashWidthLabel2.Location")));
			this._excelFlashWidthLabel2.Name = "_excelFlashWidthLabel2";
			this._excelFlashWidthLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashWidthLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashWidthLabel2, ((bool)(resources.GetObject("_excelFlashWidthLabel2.ShowHelp"))));
			this._excelFlashWidthLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashWidthLabel2.Size")));
			this._excelFlashWidthLabel2.TabIndex = ((int)(resources.GetObject("_excelFlashWidthLabel2.TabIndex")));
			this._excelFlashWidthLabel2.Text = resources.GetString("_excelFlashWidthLabel2.Text");
			this._excelFlashWidthLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashWidthLabel2.TextAlign")));
			this._excelFlashWidthLabel2.Visible = ((bool)(resources.GetObject("_excelFlashWidthLabel2.Visible")));
			// 
			// _excelFlashHeightLabel2
			// 
			this._excelFlashHeightLabel2.AccessibleDescription = resources.GetString("_excelFlashHeightLabel2.AccessibleDescription");
			this._excelFlashHeightLabel2.AccessibleName = resources.GetString("_excelFlashHeightLabel2.AccessibleName");
			this._excelFlashHeightLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_excelFlashHeightLabel2.Anchor")));
			this._excelFlashHeightLabel2.AutoSize = ((bool)(resources.GetObject("_excelFlashHeightLabel2.AutoSize")));
			this._excelFlashHeightLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_excelFlashHeightLabel2.Dock")));
			this._excelFlashHeightLabel2.Enabled = ((bool)(resources.GetObject("_excelFlashHeightLabel2.Enabled")));
			this._excelFlashHeightLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_excelFlashHeightLabel2.Font")));
			this._mozartHelp.SetHelpKeyword(this._excelFlashHeightLabel2, resources.GetString("_excelFlashHeightLabel2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._excelFlashHeightLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelFlashHeightLabel2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._excelFlashHeightLabel2, resources.GetString("_excelFlashHeightLabel2.HelpString"));
			this._excelFlashHeightLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_excelFlashHeightLabel2.Image")));
			this._excelFlashHeightLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashHeightLabel2.ImageAlign")));
			this._excelFlashHeightLabel2.ImageIndex = ((int)(resources.GetObject("_excelFlashHeightLabel2.ImageIndex")));
			this._excelFlashHeightLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_excelFlashHeightLabel2.ImeMode")));
			this._excelFlashHeightLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_excelFlashHeightLabel2.Location")));
			this._excelFlashHeightLabel2.Name = "_excelFlashHeightLabel2";
			this._excelFlashHeightLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_excelFlashHeightLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._excelFlashHeightLabel2, ((bool)(resources.GetObject("_excelFlashHeightLabel2.ShowHelp"))));
			this._excelFlashHeightLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_excelFlashHeightLabel2.Size")));
			this._excelFlashHeightLabel2.TabIndex = ((int)(resources.GetObject("_excelFlashHeightLabel2.TabIndex")));
			this._excelFlashHeightLabel2.Text = resources.GetString("_excelFlashHeightLabel2.Text");
			this._excelFlashHeightLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_excelFlashHeightLabel2.TextAlign")));
			this._excelFlashHeightLabel2.Visible = ((bool)(resources.GetObject("_excelFlashHeightLabel2.Visible")));
			// 
			// OptionsExcelSizeControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._excelSizeGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsExcelSizeControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this._excelSizeGroup.ResumeLayout(false);
			this._excelFlashSizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._excelFlashWidthSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._excelFlashHeightSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._excelFetchCellsSpin)).EndInit();
			this._excelResultSizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._excelMaxResultPagesSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._excelMaxResultColumnsSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._excelMaxResultRowsSpin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region GUI Events
		/// <summary>
		/// Releases the designer container's components only when disposing is true. The container
		/// stays null here because InitializeComponent never creates it, so the null check is
		/// needed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
