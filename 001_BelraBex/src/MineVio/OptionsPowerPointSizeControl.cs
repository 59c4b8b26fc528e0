/*
 * Edits seven PowerPoint size limits kept in BelraBex.Kernel.ConfigOptions: result rows, columns
 * and pages, display rows and columns, and flash height and width. Initialize sets each spin's
 * range from the matching configured minimum and maximum, then loads the stored values and enables
 * or disables each spin with its label. SaveOptions writes the spin values back and returns any
 * restart messages collected through AddRestartOption. Leaving any of the seven spins runs
 * ValidateSpinControl, which reports text outside the spin's range and puts the user back in that
 * spin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
	/// <summary>
	/// Summary description for OptionsPowerPointSizeControl.
	/// </summary>
	internal class OptionsPowerPointSizeControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Assistant handed in by Initialize and kept for the life of the control.
        /// </summary>
        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart messages joined by newlines, empty when there are none; it stays null until
		/// Initialize resets it.
		/// </summary>
		private string _restartOptions;
 
		#region Control Definition

		private System.Windows.Forms.GroupBox _powerPointSizeGroup;
		private System.Windows.Forms.NumericUpDown _powerPointMaxResultColumnsSpin;
		private System.Windows.Forms.NumericUpDown _powerPointMaxResultRowsSpin;
		private System.Windows.Forms.Label _powerPointMaxResultColumnsLabel;
		private System.Windows.Forms.Label _powerPointMaxResultRowsLabel;
		private System.Windows.Forms.GroupBox _powerPointResultSizeGroup;
		private System.Windows.Forms.GroupBox _powerPointDisplaySizeGroup;
		private System.Windows.Forms.NumericUpDown _powerPointDisplayColumnsSpin;
		private System.Windows.Forms.Label _powerPointDisplayColumnsLabel;
		private System.Windows.Forms.NumericUpDown _powerPointDisplayRowsSpin;
		private System.Windows.Forms.Label _powerPointDisplayRowsLabel;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	    private System.Windows.Forms.NumericUpDown _powerPointMaxResultPagesSpin;
		private System.Windows.Forms.Label _powerPointMaxResultPagesLabel;
		private System.Windows.Forms.GroupBox _powerPointFlashSizeGroup;
		private System.Windows.Forms.Label _powerPointFlashWidthLabel;
		private System.Windows.Forms.NumericUpDown _powerPointFlashHeightSpin;
		private System.Windows.Forms.Label _powerPointFlashHeightLabel;
		private System.Windows.Forms.NumericUpDown _powerPointFlashWidthSpin;
		private System.Windows.Forms.Label _powerPointFlashWidthLabel2;
		private System.Windows.Forms.Label _powerPointFlashHeightLabel2;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		
	    #endregion
		
		#region Public Methods
		
		public OptionsPowerPointSizeControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Must run after construction and before AddRestartOption or SaveOptions, since both rely
		/// on _restartOptions being a string rather than null.
		/// </summary>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
            _applicationAssistant = appAssist;
			// Clearing here means each Initialize starts a fresh list of restart messages.
			_restartOptions = "";

			// configure spins
            SetLimits();

			// read the configuration and populate the controls
			try
			{
				// If reading fails, the error is shown instead of thrown, and spins filled before
				// the failure keep their new values.
				PopulateConfigOptions();
			}
			catch (Exception ex)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
			}
		}
		
		/// <summary>
		/// Every spin is written back whether or not it is enabled, and each decimal Value is cast
		/// to int.
		/// </summary>
		internal string SaveOptions()
		{
			// save the results options
			BelraBex.Kernel.ConfigOptions.PowerPointResultRowLimit = 
				(int)_powerPointMaxResultRowsSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointResultColumnLimit = 
				(int)_powerPointMaxResultColumnsSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointResultPageLimit = 
				(int)_powerPointMaxResultPagesSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointDisplayRowLimit = 
				(int)_powerPointDisplayRowsSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointDisplayColumnLimit = 
				(int)_powerPointDisplayColumnsSpin.Value;
            BelraBex.Kernel.ConfigOptions.PowerPointFlashHeight =
                (int)_powerPointFlashHeightSpin.Value;
            BelraBex.Kernel.ConfigOptions.PowerPointFlashWidth =
                (int)_powerPointFlashWidthSpin.Value;

			// Empty string when no restart option was added since Initialize.
			return _restartOptions;
		}
		
		/// <summary>
		/// Appends one message: with "" then "A" the list becomes "A", then adding "B" gives "A", a
		/// newline, then "B"; an empty option leaves the list unchanged.
		/// </summary>
		internal void AddRestartOption(string option)
		{
			// An empty option is skipped, so no blank lines appear; a null option would throw here
			// on Length.
			if (option.Length == 0)
				return;
			// The first message is stored alone so the list never starts with a newline.
			if (_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions = _restartOptions + System.Environment.NewLine + option;
		}
		
	    #endregion
		
		#region Non-public Methods
		
		// handle the limits for every control before
		// populating later
		void SetLimits()
		{
			// These bounds replace the fixed Maximum values that InitializeComponent puts on the
			// result rows and columns spins.
			_powerPointMaxResultRowsSpin.Minimum = 
				BelraBex.Kernel.ConfigOptions.PowerPointResultRowLimitMinimum;
			_powerPointMaxResultRowsSpin.Maximum = 
				BelraBex.Kernel.ConfigOptions.PowerPointResultRowLimitMaximum;
			
			_powerPointMaxResultColumnsSpin.Minimum = 
				BelraBex.Kernel.ConfigOptions.PowerPointResultColumnLimitMinimum;
			_powerPointMaxResultColumnsSpin.Maximum = 
				BelraBex.Kernel.ConfigOptions.PowerPointResultColumnLimitMaximum;

			_powerPointMaxResultPagesSpin.Minimum = 
				BelraBex.Kernel.ConfigOptions.PowerPointResultPageLimitMinimum;
			_powerPointMaxResultPagesSpin.Maximum = 
				BelraBex.Kernel.ConfigOptions.PowerPointResultPageLimitMaximum;
			
			_powerPointDisplayRowsSpin.Minimum = 
				BelraBex.Kernel.ConfigOptions.PowerPointDisplayRowLimitMinimum;
			_powerPointDisplayRowsSpin.Maximum = 
				BelraBex.Kernel.ConfigOptions.PowerPointDisplayRowLimitMaximum;
			
			_powerPointDisplayColumnsSpin.Minimum = 
				BelraBex.Kernel.ConfigOptions.PowerPointDisplayColumnLimitMinimum;
			_powerPointDisplayColumnsSpin.Maximum = 
				BelraBex.Kernel.ConfigOptions.PowerPointDisplayColumnLimitMaximum;

            // Height and width share one pair of flash size bounds.
            _powerPointFlashHeightSpin.Minimum = 
                BelraBex.Kernel.ConfigOptions.PowerPointFlashSizeLimitMinimum;
            _powerPointFlashHeightSpin.Maximum =
                BelraBex.Kernel.ConfigOptions.PowerPointFlashSizeLimitMaximum;

            _powerPointFlashWidthSpin.Minimum = 
                BelraBex.Kernel.ConfigOptions.PowerPointFlashSizeLimitMinimum;
            _powerPointFlashWidthSpin.Maximum =
                BelraBex.Kernel.ConfigOptions.PowerPointFlashSizeLimitMaximum;
		}
		
		// read the setting from Mozart Options and set values
		// on the screen
		internal void PopulateConfigOptions()
		{
			// Stored values are read here and shown in the spins, one spin per setting.
			BelraBex.Utils.SetSpinValue(_powerPointMaxResultRowsSpin,
				BelraBex.Kernel.ConfigOptions.PowerPointResultRowLimit);
			BelraBex.Utils.SetSpinValue(_powerPointMaxResultColumnsSpin,
				BelraBex.Kernel.ConfigOptions.PowerPointResultColumnLimit);
			BelraBex.Utils.SetSpinValue(_powerPointMaxResultPagesSpin,
				BelraBex.Kernel.ConfigOptions.PowerPointResultPageLimit);
			BelraBex.Utils.SetSpinValue(_powerPointDisplayRowsSpin,
				BelraBex.Kernel.ConfigOptions.PowerPointDisplayRowLimit);
			BelraBex.Utils.SetSpinValue(_powerPointDisplayColumnsSpin,
				BelraBex.Kernel.ConfigOptions.PowerPointDisplayColumnLimit);
			BelraBex.Utils.SetSpinValue(_powerPointFlashHeightSpin,
                BelraBex.Kernel.ConfigOptions.PowerPointFlashHeight);
			BelraBex.Utils.SetSpinValue(_powerPointFlashWidthSpin,
                BelraBex.Kernel.ConfigOptions.PowerPointFlashWidth);

			// Enabled state is recomputed on every populate, so it follows the current value of
			// each option.
			EnableConfigOptions();
		}

		// disable options that will have no effect.
		// do this each time the dialog is populated as
		// the user can change options in any dialog 
		private void EnableConfigOptions()
		{
			// Each label copies its spin's Enabled value, so a disabled option greys out both; the
			// option names passed here are the keys EnableConfigOption is asked about.
			_powerPointMaxResultRowsSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Result Row Limit");
			_powerPointMaxResultRowsLabel.Enabled =
				_powerPointMaxResultRowsSpin.Enabled;
			_powerPointMaxResultColumnsSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Result Column Limit");
			_powerPointMaxResultColumnsLabel.Enabled =
				_powerPointMaxResultColumnsSpin.Enabled;
			_powerPointMaxResultPagesSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Result Page Limit");
			_powerPointMaxResultPagesLabel.Enabled =
				_powerPointMaxResultPagesSpin.Enabled;
			_powerPointDisplayRowsSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Display Row Limit");
			_powerPointDisplayRowsLabel.Enabled =
				_powerPointDisplayRowsSpin.Enabled;
			_powerPointDisplayColumnsSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Display Column Limit");
			_powerPointDisplayColumnsLabel.Enabled =
				_powerPointDisplayColumnsSpin.Enabled;
			_powerPointFlashHeightSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Flash Height");
			_powerPointFlashHeightLabel.Enabled =
				_powerPointFlashHeightSpin.Enabled;
			_powerPointFlashWidthSpin.Enabled =
				BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Flash Width");
			_powerPointFlashWidthLabel.Enabled =
				_powerPointFlashWidthSpin.Enabled;
		}

		// this controls the validation for every spin controls on this page
		private void ValidateSpinControl(object sender, System.EventArgs e)
		{
			// Only NumericUpDown Leave events are wired to this handler, so the cast holds for
			// every sender it gets.
			NumericUpDown spin = (NumericUpDown)sender;
			// The error message is built from the entered text and the spin's minimum and maximum.
			if (!BelraBex.Utils.IsValidSpinText(spin))
			{
				// Out of range
				BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE",new object[]{spin.Text,spin.Minimum.ToString(),spin.Maximum.ToString()}) );
				// Focus returns to the bad spin and its whole text is selected, so the user can
				// type over it straight away.
				spin.Focus();
				spin.Select(0,spin.Text.Length);
			}
		}
		
	    #endregion
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsPowerPointSizeControl));
			this._powerPointSizeGroup = new System.Windows.Forms.GroupBox();
			this._powerPointFlashSizeGroup = new System.Windows.Forms.GroupBox();
			this._powerPointFlashWidthSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointFlashWidthLabel = new System.Windows.Forms.Label();
			this._powerPointFlashHeightSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointFlashHeightLabel = new System.Windows.Forms.Label();
			this._powerPointDisplaySizeGroup = new System.Windows.Forms.GroupBox();
			this._powerPointDisplayColumnsSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointDisplayColumnsLabel = new System.Windows.Forms.Label();
			this._powerPointDisplayRowsSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointDisplayRowsLabel = new System.Windows.Forms.Label();
			this._powerPointResultSizeGroup = new System.Windows.Forms.GroupBox();
			this._powerPointMaxResultPagesSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointMaxResultPagesLabel = new System.Windows.Forms.Label();
			this._powerPointMaxResultColumnsSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointMaxResultRowsSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointMaxResultColumnsLabel = new System.Windows.Forms.Label();
			this._powerPointMaxResultRowsLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._powerPointFlashWidthLabel2 = new System.Windows.Forms.Label();
			this._powerPointFlashHeightLabel2 = new System.Windows.Forms.Label();
			this._powerPointSizeGroup.SuspendLayout();
			this._powerPointFlashSizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._powerPointFlashWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointFlashHeightSpin)).BeginInit();
			this._powerPointDisplaySizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._powerPointDisplayColumnsSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointDisplayRowsSpin)).BeginInit();
			this._powerPointResultSizeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._powerPointMaxResultPagesSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointMaxResultColumnsSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointMaxResultRowsSpin)).BeginInit();
			this.SuspendLayout();
			// 
			// _powerPointSizeGroup
			// 
			this._powerPointSizeGroup.AccessibleDescription = resources.GetString("_powerPointSizeGroup.AccessibleDescription");
			this._powerPointSizeGroup.AccessibleName = resources.GetString("_powerPointSizeGroup.AccessibleName");
			this._powerPointSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointSizeGroup.Anchor")));
			this._powerPointSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointSizeGroup.BackgroundImage")));
			this._powerPointSizeGroup.Controls.Add(this._powerPointFlashSizeGroup);
			this._powerPointSizeGroup.Controls.Add(this._powerPointDisplaySizeGroup);
			this._powerPointSizeGroup.Controls.Add(this._powerPointResultSizeGroup);
			this._powerPointSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointSizeGroup.Dock")));
			this._powerPointSizeGroup.Enabled = ((bool)(resources.GetObject("_powerPointSizeGroup.Enabled")));
			this._powerPointSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointSizeGroup, resources.GetString("_powerPointSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointSizeGroup, resources.GetString("_powerPointSizeGroup.HelpString"));
			this._powerPointSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointSizeGroup.ImeMode")));
			this._powerPointSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointSizeGroup.Location")));
			this._powerPointSizeGroup.Name = "_powerPointSizeGroup";
			this._powerPointSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointSizeGroup, ((bool)(resources.GetObject("_powerPointSizeGroup.ShowHelp"))));
			this._powerPointSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointSizeGroup.Size")));
			this._powerPointSizeGroup.TabIndex = ((int)(resources.GetObject("_powerPointSizeGroup.TabIndex")));
			this._powerPointSizeGroup.TabStop = false;
			this._powerPointSizeGroup.Text = resources.GetString("_powerPointSizeGroup.Text");
			this._powerPointSizeGroup.Visible = ((bool)(resources.GetObject("_powerPointSizeGroup.Visible")));
			// 
			// _powerPointFlashSizeGroup
			// 
			this._powerPointFlashSizeGroup.AccessibleDescription = resources.GetString("_powerPointFlashSizeGroup.AccessibleDescription");
			this._powerPointFlashSizeGroup.AccessibleName = resources.GetString("_powerPointFlashSizeGroup.AccessibleName");
			this._powerPointFlashSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashSizeGroup.Anchor")));
			this._powerPointFlashSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointFlashSizeGroup.BackgroundImage")));
			this._powerPointFlashSizeGroup.Controls.Add(this._powerPointFlashHeightLabel2);
			this._powerPointFlashSizeGroup.Controls.Add(this._powerPointFlashWidthLabel2);
			this._powerPointFlashSizeGroup.Controls.Add(this._powerPointFlashWidthSpin);
			this._powerPointFlashSizeGroup.Controls.Add(this._powerPointFlashWidthLabel);
			this._powerPointFlashSizeGroup.Controls.Add(this._powerPointFlashHeightSpin);
			this._powerPointFlashSizeGroup.Controls.Add(this._powerPointFlashHeightLabel);
			this._powerPointFlashSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashSizeGroup.Dock")));
			this._powerPointFlashSizeGroup.Enabled = ((bool)(resources.GetObject("_powerPointFlashSizeGroup.Enabled")));
			this._powerPointFlashSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashSizeGroup, resources.GetString("_powerPointFlashSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashSizeGroup, resources.GetString("_powerPointFlashSizeGroup.HelpString"));
			this._powerPointFlashSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashSizeGroup.ImeMode")));
			this._powerPointFlashSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashSizeGroup.Location")));
			this._powerPointFlashSizeGroup.Name = "_powerPointFlashSizeGroup";
			this._powerPointFlashSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashSizeGroup, ((bool)(resources.GetObject("_powerPointFlashSizeGroup.ShowHelp"))));
			this._powerPointFlashSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashSizeGroup.Size")));
			this._powerPointFlashSizeGroup.TabIndex = ((int)(resources.GetObject("_powerPointFlashSizeGroup.TabIndex")));
			this._powerPointFlashSizeGroup.TabStop = false;
			this._powerPointFlashSizeGroup.Text = resources.GetString("_powerPointFlashSizeGroup.Text");
			this._powerPointFlashSizeGroup.Visible = ((bool)(resources.GetObject("_powerPointFlashSizeGroup.Visible")));
			// 
			// _powerPointFlashWidthSpin
			// 
			this._powerPointFlashWidthSpin.AccessibleDescription = resources.GetString("_powerPointFlashWidthSpin.AccessibleDescription");
			this._powerPointFlashWidthSpin.AccessibleName = resources.GetString("_powerPointFlashWidthSpin.AccessibleName");
			this._powerPointFlashWidthSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashWidthSpin.Anchor")));
			this._powerPointFlashWidthSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashWidthSpin.Dock")));
			this._powerPointFlashWidthSpin.Enabled = ((bool)(resources.GetObject("_powerPointFlashWidthSpin.Enabled")));
			this._powerPointFlashWidthSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashWidthSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashWidthSpin, resources.GetString("_powerPointFlashWidthSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashWidthSpin, resources.GetString("_powerPointFlashWidthSpin.HelpString"));
			this._powerPointFlashWidthSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashWidthSpin.ImeMode")));
			this._powerPointFlashWidthSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashWidthSpin.Location")));
			this._powerPointFlashWidthSpin.Name = "_powerPointFlashWidthSpin";
			this._powerPointFlashWidthSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashWidthSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashWidthSpin, ((bool)(resources.GetObject("_powerPointFlashWidthSpin.ShowHelp"))));
			this._powerPointFlashWidthSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashWidthSpin.Size")));
			this._powerPointFlashWidthSpin.TabIndex = ((int)(resources.GetObject("_powerPointFlashWidthSpin.TabIndex")));
			this._powerPointFlashWidthSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointFlashWidthSpin.TextAlign")));
			this._powerPointFlashWidthSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointFlashWidthSpin.ThousandsSeparator")));
			this._powerPointFlashWidthSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointFlashWidthSpin.UpDownAlign")));
			this._powerPointFlashWidthSpin.Visible = ((bool)(resources.GetObject("_powerPointFlashWidthSpin.Visible")));
			this._powerPointFlashWidthSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointFlashWidthLabel
			// 
			this._powerPointFlashWidthLabel.AccessibleDescription = resources.GetString("_powerPointFlashWidthLabel.AccessibleDescription");
			this._powerPointFlashWidthLabel.AccessibleName = resources.GetString("_powerPointFlashWidthLabel.AccessibleName");
			this._powerPointFlashWidthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashWidthLabel.Anchor")));
			this._powerPointFlashWidthLabel.AutoSize = ((bool)(resources.GetObject("_powerPointFlashWidthLabel.AutoSize")));
			this._powerPointFlashWidthLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashWidthLabel.Dock")));
			this._powerPointFlashWidthLabel.Enabled = ((bool)(resources.GetObject("_powerPointFlashWidthLabel.Enabled")));
			this._powerPointFlashWidthLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashWidthLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashWidthLabel, resources.GetString("_powerPointFlashWidthLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashWidthLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashWidthLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashWidthLabel, resources.GetString("_powerPointFlashWidthLabel.HelpString"));
			this._powerPointFlashWidthLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointFlashWidthLabel.Image")));
			this._powerPointFlashWidthLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashWidthLabel.ImageAlign")));
			this._powerPointFlashWidthLabel.ImageIndex = ((int)(resources.GetObject("_powerPointFlashWidthLabel.ImageIndex")));
			this._powerPointFlashWidthLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashWidthLabel.ImeMode")));
			this._powerPointFlashWidthLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashWidthLabel.Location")));
			this._powerPointFlashWidthLabel.Name = "_powerPointFlashWidthLabel";
			this._powerPointFlashWidthLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashWidthLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashWidthLabel, ((bool)(resources.GetObject("_powerPointFlashWidthLabel.ShowHelp"))));
			this._powerPointFlashWidthLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashWidthLabel.Size")));
			this._powerPointFlashWidthLabel.TabIndex = ((int)(resources.GetObject("_powerPointFlashWidthLabel.TabIndex")));
			this._powerPointFlashWidthLabel.Text = resources.GetString("_powerPointFlashWidthLabel.Text");
			this._powerPointFlashWidthLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashWidthLabel.TextAlign")));
			this._powerPointFlashWidthLabel.Visible = ((bool)(resources.GetObject("_powerPointFlashWidthLabel.Visible")));
			// 
			// _powerPointFlashHeightSpin
			// 
			this._powerPointFlashHeightSpin.AccessibleDescription = resources.GetString("_powerPointFlashHeightSpin.AccessibleDescription");
			this._powerPointFlashHeightSpin.AccessibleName = resources.GetString("_powerPointFlashHeightSpin.AccessibleName");
			this._powerPointFlashHeightSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashHeightSpin.Anchor")));
			this._powerPointFlashHeightSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashHeightSpin.Dock")));
			this._powerPointFlashHeightSpin.Enabled = ((bool)(resources.GetObject("_powerPointFlashHeightSpin.Enabled")));
			this._powerPointFlashHeightSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashHeightSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashHeightSpin, resources.GetString("_powerPointFlashHeightSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashHeightSpin, resources.GetString("_powerPointFlashHeightSpin.HelpString"));
			this._powerPointFlashHeightSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashHeightSpin.ImeMode")));
			this._powerPointFlashHeightSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashHeightSpin.Location")));
			this._powerPointFlashHeightSpin.Name = "_powerPointFlashHeightSpin";
			this._powerPointFlashHeightSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashHeightSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashHeightSpin, ((bool)(resources.GetObject("_powerPointFlashHeightSpin.ShowHelp"))));
			this._powerPointFlashHeightSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashHeightSpin.Size")));
			this._powerPointFlashHeightSpin.TabIndex = ((int)(resources.GetObject("_powerPointFlashHeightSpin.TabIndex")));
			this._powerPointFlashHeightSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointFlashHeightSpin.TextAlign")));
			this._powerPointFlashHeightSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointFlashHeightSpin.ThousandsSeparator")));
			this._powerPointFlashHeightSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointFlashHeightSpin.UpDownAlign")));
			this._powerPointFlashHeightSpin.Visible = ((bool)(resources.GetObject("_powerPointFlashHeightSpin.Visible")));
			this._powerPointFlashHeightSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointFlashHeightLabel
			// 
			this._powerPointFlashHeightLabel.AccessibleDescription = resources.GetString("_powerPointFlashHeightLabel.AccessibleDescription");
			this._powerPointFlashHeightLabel.AccessibleName = resources.GetString("_powerPointFlashHeightLabel.AccessibleName");
			this._powerPointFlashHeightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashHeightLabel.Anchor")));
			this._powerPointFlashHeightLabel.AutoSize = ((bool)(resources.GetObject("_powerPointFlashHeightLabel.AutoSize")));
			this._powerPointFlashHeightLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashHeightLabel.Dock")));
			this._powerPointFlashHeightLabel.Enabled = ((bool)(resources.GetObject("_powerPointFlashHeightLabel.Enabled")));
			this._powerPointFlashHeightLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashHeightLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashHeightLabel, resources.GetString("_powerPointFlashHeightLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashHeightLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashHeightLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashHeightLabel, resources.GetString("_powerPointFlashHeightLabel.HelpString"));
			this._powerPointFlashHeightLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointFlashHeightLabel.Image")));
			this._powerPointFlashHeightLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashHeightLabel.ImageAlign")));
			this._powerPointFlashHeightLabel.ImageIndex = ((int)(resources.GetObject("_powerPointFlashHeightLabel.ImageIndex")));
			this._powerPointFlashHeightLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashHeightLabel.ImeMode")));
			this._powerPointFlashHeightLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashHeightLabel.Location")));
			this._powerPointFlashHeightLabel.Name = "_powerPointFlashHeightLabel";
			this._powerPointFlashHeightLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashHeightLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashHeightLabel, ((bool)(resources.GetObject("_powerPointFlashHeightLabel.ShowHelp"))));
			this._powerPointFlashHeightLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashHeightLabel.Size")));
			this._powerPointFlashHeightLabel.TabIndex = ((int)(resources.GetObject("_powerPointFlashHeightLabel.TabIndex")));
			this._powerPointFlashHeightLabel.Text = resources.GetString("_powerPointFlashHeightLabel.Text");
			this._powerPointFlashHeightLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashHeightLabel.TextAlign")));
			this._powerPointFlashHeightLabel.Visible = ((bool)(resources.GetObject("_powerPointFlashHeightLabel.Visible")));
			// 
			// _powerPointDisplaySizeGroup
			// 
			this._powerPointDisplaySizeGroup.AccessibleDescription = resources.GetString("_powerPointDisplaySizeGroup.AccessibleDescription");
			this._powerPointDisplaySizeGroup.AccessibleName = resources.GetString("_powerPointDisplaySizeGroup.AccessibleName");
			this._powerPointDisplaySizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointDisplaySizeGroup.Anchor")));
			this._powerPointDisplaySizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointDisplaySizeGroup.BackgroundImage")));
			this._powerPointDisplaySizeGroup.Controls.Add(this._powerPointDisplayColumnsSpin);
			this._powerPointDisplaySizeGroup.Controls.Add(this._powerPointDisplayColumnsLabel);
			this._powerPointDisplaySizeGroup.Controls.Add(this._powerPointDisplayRowsSpin);
			this._powerPointDisplaySizeGroup.Controls.Add(this._powerPointDisplayRowsLabel);
			this._powerPointDisplaySizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointDisplaySizeGroup.Dock")));
			this._powerPointDisplaySizeGroup.Enabled = ((bool)(resources.GetObject("_powerPointDisplaySizeGroup.Enabled")));
			this._powerPointDisplaySizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointDisplaySizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointDisplaySizeGroup, resources.GetString("_powerPointDisplaySizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointDisplaySizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointDisplaySizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointDisplaySizeGroup, resources.GetString("_powerPointDisplaySizeGroup.HelpString"));
			this._powerPointDisplaySizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointDisplaySizeGroup.ImeMode")));
			this._powerPointDisplaySizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointDisplaySizeGroup.Location")));
			this._powerPointDisplaySizeGroup.Name = "_powerPointDisplaySizeGroup";
			this._powerPointDisplaySizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointDisplaySizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointDisplaySizeGroup, ((bool)(resources.GetObject("_powerPointDisplaySizeGroup.ShowHelp"))));
			this._powerPointDisplaySizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointDisplaySizeGroup.Size")));
			this._powerPointDisplaySizeGroup.TabIndex = ((int)(resources.GetObject("_powerPointDisplaySizeGroup.TabIndex")));
			this._powerPointDisplaySizeGroup.TabStop = false;
			this._powerPointDisplaySizeGroup.Text = resources.GetString("_powerPointDisplaySizeGroup.Text");
			this._powerPointDisplaySizeGroup.Visible = ((bool)(resources.GetObject("_powerPointDisplaySizeGroup.Visible")));
			// 
			// _powerPointDisplayColumnsSpin
			// 
			this._powerPointDisplayColumnsSpin.AccessibleDescription = resources.GetString("_powerPointDisplayColumnsSpin.AccessibleDescription");
			this._powerPointDisplayColumnsSpin.AccessibleName = resources.GetString("_powerPointDisplayColumnsSpin.AccessibleName");
			this._powerPointDisplayColumnsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointDisplayColumnsSpin.Anchor")));
			this._powerPointDisplayColumnsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointDisplayColumnsSpin.Dock")));
			this._powerPointDisplayColumnsSpin.Enabled = ((bool)(resources.GetObject("_powerPointDisplayColumnsSpin.Enabled")));
			this._powerPointDisplayColumnsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointDisplayColumnsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointDisplayColumnsSpin, resources.GetString("_powerPointDisplayColumnsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointDisplayColumnsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointDisplayColumnsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointDisplayColumnsSpin, resources.GetString("_powerPointDisplayColumnsSpin.HelpString"));
			this._powerPointDisplayColumnsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointDisplayColumnsSpin.ImeMode")));
			this._powerPointDisplayColumnsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointDisplayColumnsSpin.Location")));
			this._powerPointDisplayColumnsSpin.Name = "_powerPointDisplayColumnsSpin";
			this._powerPointDisplayColumnsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointDisplayColumnsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointDisplayColumnsSpin, ((bool)(resources.GetObject("_powerPointDisplayColumnsSpin.ShowHelp"))));
			this._powerPointDisplayColumnsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointDisplayColumnsSpin.Size")));
			this._powerPointDisplayColumnsSpin.TabIndex = ((int)(resources.GetObject("_powerPointDisplayColumnsSpin.TabIndex")));
			this._powerPointDisplayColumnsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointDisplayColumnsSpin.TextAlign")));
			this._powerPointDisplayColumnsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointDisplayColumnsSpin.ThousandsSeparator")));
			this._powerPointDisplayColumnsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointDisplayColumnsSpin.UpDownAlign")));
			this._powerPointDisplayColumnsSpin.Visible = ((bool)(resources.GetObject("_powerPointDisplayColumnsSpin.Visible")));
			this._powerPointDisplayColumnsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointDisplayColumnsLabel
			// 
			this._powerPointDisplayColumnsLabel.AccessibleDescription = resources.GetString("_powerPointDisplayColumnsLabel.AccessibleDescription");
			this._powerPointDisplayColumnsLabel.AccessibleName = resources.GetString("_powerPointDisplayColumnsLabel.AccessibleName");
			this._powerPointDisplayColumnsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointDisplayColumnsLabel.Anchor")));
			this._powerPointDisplayColumnsLabel.AutoSize = ((bool)(resources.GetObject("_powerPointDisplayColumnsLabel.AutoSize")));
			this._powerPointDisplayColumnsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointDisplayColumnsLabel.Dock")));
			this._powerPointDisplayColumnsLabel.Enabled = ((bool)(resources.GetObject("_powerPointDisplayColumnsLabel.Enabled")));
			this._powerPointDisplayColumnsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointDisplayColumnsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointDisplayColumnsLabel, resources.GetString("_powerPointDisplayColumnsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointDisplayColumnsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointDisplayColumnsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointDisplayColumnsLabel, resources.GetString("_powerPointDisplayColumnsLabel.HelpString"));
			this._powerPointDisplayColumnsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointDisplayColumnsLabel.Image")));
			this._powerPointDisplayColumnsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointDisplayColumnsLabel.ImageAlign")));
			this._powerPointDisplayColumnsLabel.ImageIndex = ((int)(resources.GetObject("_powerPointDisplayColumnsLabel.ImageIndex")));
			this._powerPointDisplayColumnsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointDisplayColumnsLabel.ImeMode")));
			this._powerPointDisplayColumnsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointDisplayColumnsLabel.Location")));
			this._powerPointDisplayColumnsLabel.Name = "_powerPointDisplayColumnsLabel";
			this._powerPointDisplayColumnsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointDisplayColumnsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointDisplayColumnsLabel, ((bool)(resources.GetObject("_powerPointDisplayColumnsLabel.ShowHelp"))));
			this._powerPointDisplayColumnsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointDisplayColumnsLabel.Size")));
			this._powerPointDisplayColumnsLabel.TabIndex = ((int)(resources.GetObject("_powerPointDisplayColumnsLabel.TabIndex")));
			this._powerPointDisplayColumnsLabel.Text = resources.GetString("_powerPointDisplayColumnsLabel.Text");
			this._powerPointDisplayColumnsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointDisplayColumnsLabel.TextAlign")));
			this._powerPointDisplayColumnsLabel.Visible = ((bool)(resources.GetObject("_powerPointDisplayColumnsLabel.Visible")));
			// 
			// _powerPointDisplayRowsSpin
			// 
			this._powerPointDisplayRowsSpin.AccessibleDescription = resources.GetString("_powerPointDisplayRowsSpin.AccessibleDescription");
			this._powerPointDisplayRowsSpin.AccessibleName = resources.GetString("_powerPointDisplayRowsSpin.AccessibleName");
			this._powerPointDisplayRowsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointDisplayRowsSpin.Anchor")));
			this._powerPointDisplayRowsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointDisplayRowsSpin.Dock")));
			this._powerPointDisplayRowsSpin.Enabled = ((bool)(resources.GetObject("_powerPointDisplayRowsSpin.Enabled")));
			this._powerPointDisplayRowsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointDisplayRowsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointDisplayRowsSpin, resources.GetString("_powerPointDisplayRowsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointDisplayRowsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointDisplayRowsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointDisplayRowsSpin, resources.GetString("_powerPointDisplayRowsSpin.HelpString"));
			this._powerPointDisplayRowsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointDisplayRowsSpin.ImeMode")));
			this._powerPointDisplayRowsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointDisplayRowsSpin.Location")));
			this._powerPointDisplayRowsSpin.Name = "_powerPointDisplayRowsSpin";
			this._powerPointDisplayRowsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointDisplayRowsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointDisplayRowsSpin, ((bool)(resources.GetObject("_powerPointDisplayRowsSpin.ShowHelp"))));
			this._powerPointDisplayRowsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointDisplayRowsSpin.Size")));
			this._powerPointDisplayRowsSpin.TabIndex = ((int)(resources.GetObject("_powerPointDisplayRowsSpin.TabIndex")));
			this._powerPointDisplayRowsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointDisplayRowsSpin.TextAlign")));
			this._powerPointDisplayRowsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointDisplayRowsSpin.ThousandsSeparator")));
			this._powerPointDisplayRowsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointDisplayRowsSpin.UpDownAlign")));
			this._powerPointDisplayRowsSpin.Visible = ((bool)(resources.GetObject("_powerPointDisplayRowsSpin.Visible")));
			this._powerPointDisplayRowsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointDisplayRowsLabel
			// 
			this._powerPointDisplayRowsLabel.AccessibleDescription = resources.GetString("_powerPointDisplayRowsLabel.AccessibleDescription");
			this._powerPointDisplayRowsLabel.AccessibleName = resources.GetString("_powerPointDisplayRowsLabel.AccessibleName");
			this._powerPointDisplayRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointDisplayRowsLabel.Anchor")));
			this._powerPointDisplayRowsLabel.AutoSize = ((bool)(resources.GetObject("_powerPointDisplayRowsLabel.AutoSize")));
			this._powerPointDisplayRowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointDisplayRowsLabel.Dock")));
			this._powerPointDisplayRowsLabel.Enabled = ((bool)(resources.GetObject("_powerPointDisplayRowsLabel.Enabled")));
			this._powerPointDisplayRowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointDisplayRowsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointDisplayRowsLabel, resources.GetString("_powerPointDisplayRowsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointDisplayRowsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointDisplayRowsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointDisplayRowsLabel, resources.GetString("_powerPointDisplayRowsLabel.HelpString"));
			this._powerPointDisplayRowsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointDisplayRowsLabel.Image")));
			this._powerPointDisplayRowsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointDisplayRowsLabel.ImageAlign")));
			this._powerPointDisplayRowsLabel.ImageIndex = ((int)(resources.GetObject("_powerPointDisplayRowsLabel.ImageIndex")));
			this._powerPointDisplayRowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointDisplayRowsLabel.ImeMode")));
			this._powerPointDisplayRowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointDisplayRowsLabel.Location")));
			this._powerPointDisplayRowsLabel.Name = "_powerPointDisplayRowsLabel";
			this._powerPointDisplayRowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointDisplayRowsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointDisplayRowsLabel, ((bool)(resources.GetObject("_powerPointDisplayRowsLabel.ShowHelp"))));
			this._powerPointDisplayRowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointDisplayRowsLabel.Size")));
			this._powerPointDisplayRowsLabel.TabIndex = ((int)(resources.GetObject("_powerPointDisplayRowsLabel.TabIndex")));
			this._powerPointDisplayRowsLabel.Text = resources.GetString("_powerPointDisplayRowsLabel.Text");
			this._powerPointDisplayRowsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointDisplayRowsLabel.TextAlign")));
			this._powerPointDisplayRowsLabel.Visible = ((bool)(resources.GetObject("_powerPointDisplayRowsLabel.Visible")));
			// 
			// _powerPointResultSizeGroup
			// 
			this._powerPointResultSizeGroup.AccessibleDescription = resources.GetString("_powerPointResultSizeGroup.AccessibleDescription");
			this._powerPointResultSizeGroup.AccessibleName = resources.GetString("_powerPointResultSizeGroup.AccessibleName");
			this._powerPointResultSizeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointResultSizeGroup.Anchor")));
			this._powerPointResultSizeGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointResultSizeGroup.BackgroundImage")));
			this._powerPointResultSizeGroup.Controls.Add(this._powerPointMaxResultPagesSpin);
			this._powerPointResultSizeGroup.Controls.Add(this._powerPointMaxResultPagesLabel);
			this._powerPointResultSizeGroup.Controls.Add(this._powerPointMaxResultColumnsSpin);
			this._powerPointResultSizeGroup.Controls.Add(this._powerPointMaxResultRowsSpin);
			this._powerPointResultSizeGroup.Controls.Add(this._powerPointMaxResultColumnsLabel);
			this._powerPointResultSizeGroup.Controls.Add(this._powerPointMaxResultRowsLabel);
			this._powerPointResultSizeGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointResultSizeGroup.Dock")));
			this._powerPointResultSizeGroup.Enabled = ((bool)(resources.GetObject("_powerPointResultSizeGroup.Enabled")));
			this._powerPointResultSizeGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointResultSizeGroup.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointResultSizeGroup, resources.GetString("_powerPointResultSizeGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointResultSizeGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointResultSizeGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointResultSizeGroup, resources.GetString("_powerPointResultSizeGroup.HelpString"));
			this._powerPointResultSizeGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointResultSizeGroup.ImeMode")));
			this._powerPointResultSizeGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointResultSizeGroup.Location")));
			this._powerPointResultSizeGroup.Name = "_powerPointResultSizeGroup";
			this._powerPointResultSizeGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointResultSizeGroup.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointResultSizeGroup, ((bool)(resources.GetObject("_powerPointResultSizeGroup.ShowHelp"))));
			this._powerPointResultSizeGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointResultSizeGroup.Size")));
			this._powerPointResultSizeGroup.TabIndex = ((int)(resources.GetObject("_powerPointResultSizeGroup.TabIndex")));
			this._powerPointResultSizeGroup.TabStop = false;
			this._powerPointResultSizeGroup.Text = resources.GetString("_powerPointResultSizeGroup.Text");
			this._powerPointResultSizeGroup.Visible = ((bool)(resources.GetObject("_powerPointResultSizeGroup.Visible")));
			// 
			// _powerPointMaxResultPagesSpin
			// 
			this._powerPointMaxResultPagesSpin.AccessibleDescription = resources.GetString("_powerPointMaxResultPagesSpin.AccessibleDescription");
			this._powerPointMaxResultPagesSpin.AccessibleName = resources.GetString("_powerPointMaxResultPagesSpin.AccessibleName");
			this._powerPointMaxResultPagesSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMaxResultPagesSpin.Anchor")));
			this._powerPointMaxResultPagesSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMaxResultPagesSpin.Dock")));
			this._powerPointMaxResultPagesSpin.Enabled = ((bool)(resources.GetObject("_powerPointMaxResultPagesSpin.Enabled")));
			this._powerPointMaxResultPagesSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMaxResultPagesSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointMaxResultPagesSpin, resources.GetString("_powerPointMaxResultPagesSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointMaxResultPagesSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMaxResultPagesSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointMaxResultPagesSpin, resources.GetString("_powerPointMaxResultPagesSpin.HelpString"));
			this._powerPointMaxResultPagesSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMaxResultPagesSpin.ImeMode")));
			this._powerPointMaxResultPagesSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMaxResultPagesSpin.Location")));
			this._powerPointMaxResultPagesSpin.Name = "_powerPointMaxResultPagesSpin";
			this._powerPointMaxResultPagesSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMaxResultPagesSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointMaxResultPagesSpin, ((bool)(resources.GetObject("_powerPointMaxResultPagesSpin.ShowHelp"))));
			this._powerPointMaxResultPagesSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMaxResultPagesSpin.Size")));
			this._powerPointMaxResultPagesSpin.TabIndex = ((int)(resources.GetObject("_powerPointMaxResultPagesSpin.TabIndex")));
			this._powerPointMaxResultPagesSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointMaxResultPagesSpin.TextAlign")));
			this._powerPointMaxResultPagesSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointMaxResultPagesSpin.ThousandsSeparator")));
			this._powerPointMaxResultPagesSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointMaxResultPagesSpin.UpDownAlign")));
			this._powerPointMaxResultPagesSpin.Visible = ((bool)(resources.GetObject("_powerPointMaxResultPagesSpin.Visible")));
			this._powerPointMaxResultPagesSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointMaxResultPagesLabel
			// 
			this._powerPointMaxResultPagesLabel.AccessibleDescription = resources.GetString("_powerPointMaxResultPagesLabel.AccessibleDescription");
			this._powerPointMaxResultPagesLabel.AccessibleName = resources.GetString("_powerPointMaxResultPagesLabel.AccessibleName");
			this._powerPointMaxResultPagesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMaxResultPagesLabel.Anchor")));
			this._powerPointMaxResultPagesLabel.AutoSize = ((bool)(resources.GetObject("_powerPointMaxResultPagesLabel.AutoSize")));
			this._powerPointMaxResultPagesLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMaxResultPagesLabel.Dock")));
			this._powerPointMaxResultPagesLabel.Enabled = ((bool)(resources.GetObject("_powerPointMaxResultPagesLabel.Enabled")));
			this._powerPointMaxResultPagesLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMaxResultPagesLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointMaxResultPagesLabel, resources.GetString("_powerPointMaxResultPagesLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointMaxResultPagesLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMaxResultPagesLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointMaxResultPagesLabel, resources.GetString("_powerPointMaxResultPagesLabel.HelpString"));
			this._powerPointMaxResultPagesLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointMaxResultPagesLabel.Image")));
			this._powerPointMaxResultPagesLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMaxResultPagesLabel.ImageAlign")));
			this._powerPointMaxResultPagesLabel.ImageIndex = ((int)(resources.GetObject("_powerPointMaxResultPagesLabel.ImageIndex")));
			this._powerPointMaxResultPagesLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMaxResultPagesLabel.ImeMode")));
			this._powerPointMaxResultPagesLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMaxResultPagesLabel.Location")));
			this._powerPointMaxResultPagesLabel.Name = "_powerPointMaxResultPagesLabel";
			this._powerPointMaxResultPagesLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMaxResultPagesLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointMaxResultPagesLabel, ((bool)(resources.GetObject("_powerPointMaxResultPagesLabel.ShowHelp"))));
			this._powerPointMaxResultPagesLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMaxResultPagesLabel.Size")));
			this._powerPointMaxResultPagesLabel.TabIndex = ((int)(resources.GetObject("_powerPointMaxResultPagesLabel.TabIndex")));
			this._powerPointMaxResultPagesLabel.Text = resources.GetString("_powerPointMaxResultPagesLabel.Text");
			this._powerPointMaxResultPagesLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMaxResultPagesLabel.TextAlign")));
			this._powerPointMaxResultPagesLabel.Visible = ((bool)(resources.GetObject("_powerPointMaxResultPagesLabel.Visible")));
			// 
			// _powerPointMaxResultColumnsSpin
			// 
			this._powerPointMaxResultColumnsSpin.AccessibleDescription = resources.GetString("_powerPointMaxResultColumnsSpin.AccessibleDescription");
			this._powerPointMaxResultColumnsSpin.AccessibleName = resources.GetString("_powerPointMaxResultColumnsSpin.AccessibleName");
			this._powerPointMaxResultColumnsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMaxResultColumnsSpin.Anchor")));
			this._powerPointMaxResultColumnsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMaxResultColumnsSpin.Dock")));
			this._powerPointMaxResultColumnsSpin.Enabled = ((bool)(resources.GetObject("_powerPointMaxResultColumnsSpin.Enabled")));
			this._powerPointMaxResultColumnsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMaxResultColumnsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointMaxResultColumnsSpin, resources.GetString("_powerPointMaxResultColumnsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointMaxResultColumnsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMaxResultColumnsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointMaxResultColumnsSpin, resources.GetString("_powerPointMaxResultColumnsSpin.HelpString"));
			this._powerPointMaxResultColumnsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMaxResultColumnsSpin.ImeMode")));
			this._powerPointMaxResultColumnsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMaxResultColumnsSpin.Location")));
			this._powerPointMaxResultColumnsSpin.Maximum = new System.Decimal(new int[] {16384, 0, 0, 0});
			this._powerPointMaxResultColumnsSpin.Name = "_powerPointMaxResultColumnsSpin";
			this._powerPointMaxResultColumnsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMaxResultColumnsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointMaxResultColumnsSpin, ((bool)(resources.GetObject("_powerPointMaxResultColumnsSpin.ShowHelp"))));
			this._powerPointMaxResultColumnsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMaxResultColumnsSpin.Size")));
			this._powerPointMaxResultColumnsSpin.TabIndex = ((int)(resources.GetObject("_powerPointMaxResultColumnsSpin.TabIndex")));
			this._powerPointMaxResultColumnsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointMaxResultColumnsSpin.TextAlign")));
			this._powerPointMaxResultColumnsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointMaxResultColumnsSpin.ThousandsSeparator")));
			this._powerPointMaxResultColumnsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointMaxResultColumnsSpin.UpDownAlign")));
			this._powerPointMaxResultColumnsSpin.Visible = ((bool)(resources.GetObject("_powerPointMaxResultColumnsSpin.Visible")));
			this._powerPointMaxResultColumnsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointMaxResultRowsSpin
			// 
			this._powerPointMaxResultRowsSpin.AccessibleDescription = resources.GetString("_powerPointMaxResultRowsSpin.AccessibleDescription");
			this._powerPointMaxResultRowsSpin.AccessibleName = resources.GetString("_powerPointMaxResultRowsSpin.AccessibleName");
			this._powerPointMaxResultRowsSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMaxResultRowsSpin.Anchor")));
			this._powerPointMaxResultRowsSpin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMaxResultRowsSpin.Dock")));
			this._powerPointMaxResultRowsSpin.Enabled = ((bool)(resources.GetObject("_powerPointMaxResultRowsSpin.Enabled")));
			this._powerPointMaxResultRowsSpin.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMaxResultRowsSpin.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointMaxResultRowsSpin, resources.GetString("_powerPointMaxResultRowsSpin.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointMaxResultRowsSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMaxResultRowsSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointMaxResultRowsSpin, resources.GetString("_powerPointMaxResultRowsSpin.HelpString"));
			this._powerPointMaxResultRowsSpin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMaxResultRowsSpin.ImeMode")));
			this._powerPointMaxResultRowsSpin.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMaxResultRowsSpin.Location")));
			this._powerPointMaxResultRowsSpin.Maximum = new System.Decimal(new int[] {1048576, 0, 0, 0});
			this._powerPointMaxResultRowsSpin.Name = "_powerPointMaxResultRowsSpin";
			this._powerPointMaxResultRowsSpin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMaxResultRowsSpin.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointMaxResultRowsSpin, ((bool)(resources.GetObject("_powerPointMaxResultRowsSpin.ShowHelp"))));
			this._powerPointMaxResultRowsSpin.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMaxResultRowsSpin.Size")));
			this._powerPointMaxResultRowsSpin.TabIndex = ((int)(resources.GetObject("_powerPointMaxResultRowsSpin.TabIndex")));
			this._powerPointMaxResultRowsSpin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_powerPointMaxResultRowsSpin.TextAlign")));
			this._powerPointMaxResultRowsSpin.ThousandsSeparator = ((bool)(resources.GetObject("_powerPointMaxResultRowsSpin.ThousandsSeparator")));
			this._powerPointMaxResultRowsSpin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("_powerPointMaxResultRowsSpin.UpDownAlign")));
			this._powerPointMaxResultRowsSpin.Visible = ((bool)(resources.GetObject("_powerPointMaxResultRowsSpin.Visible")));
			this._powerPointMaxResultRowsSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _powerPointMaxResultColumnsLabel
			// 
			this._powerPointMaxResultColumnsLabel.AccessibleDescription = resources.GetString("_powerPointMaxResultColumnsLabel.AccessibleDescription");
			this._powerPointMaxResultColumnsLabel.AccessibleName = resources.GetString("_powerPointMaxResultColumnsLabel.AccessibleName");
			this._powerPointMaxResultColumnsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMaxResultColumnsLabel.Anchor")));
			this._powerPointMaxResultColumnsLabel.AutoSize = ((bool)(resources.GetObject("_powerPointMaxResultColumnsLabel.AutoSize")));
			this._powerPointMaxResultColumnsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMaxResultColumnsLabel.Dock")));
			this._powerPointMaxResultColumnsLabel.Enabled = ((bool)(resources.GetObject("_powerPointMaxResultColumnsLabel.Enabled")));
			this._powerPointMaxResultColumnsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMaxResultColumnsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointMaxResultColumnsLabel, resources.GetString("_powerPointMaxResultColumnsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointMaxResultColumnsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMaxResultColumnsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointMaxResultColumnsLabel, resources.GetString("_powerPointMaxResultColumnsLabel.HelpString"));
			this._powerPointMaxResultColumnsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointMaxResultColumnsLabel.Image")));
			this._powerPointMaxResultColumnsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMaxResultColumnsLabel.ImageAlign")));
			this._powerPointMaxResultColumnsLabel.ImageIndex = ((int)(resources.GetObject("_powerPointMaxResultColumnsLabel.ImageIndex")));
			this._powerPointMaxResultColumnsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMaxResultColumnsLabel.ImeMode")));
			this._powerPointMaxResultColumnsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMaxResultColumnsLabel.Location")));
			this._powerPointMaxResultColumnsLabel.Name = "_powerPointMaxResultColumnsLabel";
			this._powerPointMaxResultColumnsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMaxResultColumnsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointMaxResultColumnsLabel, ((bool)(resources.GetObject("_powerPointMaxResultColumnsLabel.ShowHelp"))));
			this._powerPointMaxResultColumnsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMaxResultColumnsLabel.Size")));
			this._powerPointMaxResultColumnsLabel.TabIndex = ((int)(resources.GetObject("_powerPointMaxResultColumnsLabel.TabIndex")));
			this._powerPointMaxResultColumnsLabel.Text = resources.GetString("_powerPointMaxResultColumnsLabel.Text");
			this._powerPointMaxResultColumnsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMaxResultColumnsLabel.TextAlign")));
			this._powerPointMaxResultColumnsLabel.Visible = ((bool)(resources.GetObject("_powerPointMaxResultColumnsLabel.Visible")));
			// 
			// _powerPointMaxResultRowsLabel
			// 
			this._powerPointMaxResultRowsLabel.AccessibleDescription = resources.GetString("_powerPointMaxResultRowsLabel.AccessibleDescription");
			this._powerPointMaxResultRowsLabel.AccessibleName = resources.GetString("_powerPointMaxResultRowsLabel.AccessibleName");
			this._powerPointMaxResultRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMaxResultRowsLabel.Anchor")));
			this._powerPointMaxResultRowsLabel.AutoSize = ((bool)(resources.GetObject("_powerPointMaxResultRowsLabel.AutoSize")));
			this._powerPointMaxResultRowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMaxResultRowsLabel.Dock")));
			this._powerPointMaxResultRowsLabel.Enabled = ((bool)(resources.GetObject("_powerPointMaxResultRowsLabel.Enabled")));
			this._powerPointMaxResultRowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMaxResultRowsLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointMaxResultRowsLabel, resources.GetString("_powerPointMaxResultRowsLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointMaxResultRowsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMaxResultRowsLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointMaxResultRowsLabel, resources.GetString("_powerPointMaxResultRowsLabel.HelpString"));
			this._powerPointMaxResultRowsLabel.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointMaxResultRowsLabel.Image")));
			this._powerPointMaxResultRowsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMaxResultRowsLabel.ImageAlign")));
			this._powerPointMaxResultRowsLabel.ImageIndex = ((int)(resources.GetObject("_powerPointMaxResultRowsLabel.ImageIndex")));
			this._powerPointMaxResultRowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMaxResultRowsLabel.ImeMode")));
			this._powerPointMaxResultRowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMaxResultRowsLabel.Location")));
			this._powerPointMaxResultRowsLabel.Name = "_powerPointMaxResultRowsLabel";
			this._powerPointMaxResultRowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMaxResultRowsLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointMaxResultRowsLabel, ((bool)(resources.GetObject("_powerPointMaxResultRowsLabel.ShowHelp"))));
			this._powerPointMaxResultRowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMaxResultRowsLabel.Size")));
			this._powerPointMaxResultRowsLabel.TabIndex = ((int)(resources.GetObject("_powerPointMaxResultRowsLabel.TabIndex")));
			this._powerPointMaxResultRowsLabel.Text = resources.GetString("_powerPointMaxResultRowsLabel.Text");
			this._powerPointMaxResultRowsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMaxResultRowsLabel.TextAlign")));
			this._powerPointMaxResultRowsLabel.Visible = ((bool)(resources.GetObject("_powerPointMaxResultRowsLabel.Visible")));
			// 
			// _mozartHelp
			// 
			this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
			// 
			// _powerPointFlashWidthLabel2
			// 
			this._powerPointFlashWidthLabel2.AccessibleDescription = resources.GetString("_powerPointFlashWidthLabel2.AccessibleDescription");
			this._powerPointFlashWidthLabel2.AccessibleName = resources.GetString("_powerPointFlashWidthLabel2.AccessibleName");
			this._powerPointFlashWidthLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashWidthLabel2.Anchor")));
			this._powerPointFlashWidthLabel2.AutoSize = ((bool)(resources.GetObject("_powerPointFlashWidthLabel2.AutoSize")));
			this._powerPointFlashWidthLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashWidthLabel2.Dock")));
			this._powerPointFlashWidthLabel2.Enabled = ((bool)(resources.GetObject("_powerPointFlashWidthLabel2.Enabled")));
			this._powerPointFlashWidthLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashWidthLabel2.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashWidthLabel2, resources.GetString("_powerPointFlashWidthLabel2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashWidthLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashWidthLabel2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashWidthLabel2, resources.GetString("_powerPointFlashWidthLabel2.HelpString"));
			this._powerPointFlashWidthLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointFlashWidthLabel2.Image")));
			this._powerPointFlashWidthLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashWidthLabel2.ImageAlign")));
			this._powerPointFlashWidthLabel2.ImageIndex = ((int)(resources.GetObject("_powerPointFlashWidthLabel2.ImageIndex")));
			this._powerPointFlashWidthLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashWidthLabel2.ImeMode")));
			this._powerPointFlashWidthLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashWidthLabel2.Location")));
			this._powerPointFlashWidthLabel2.Name = "_powerPointFlashWidthLabel2";
			this._powerPointFlashWidthLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashWidthLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashWidthLabel2, ((bool)(resources.GetObject("_powerPointFlashWidthLabel2.ShowHelp"))));
			this._powerPointFlashWidthLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashWidthLabel2.Size")));
			this._powerPointFlashWidthLabel2.TabIndex = ((int)(resources.GetObject("_powerPointFlashWidthLabel2.TabIndex")));
			this._powerPointFlashWidthLabel2.Text = resources.GetString("_powerPointFlashWidthLabel2.Text");
			this._powerPointFlashWidthLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashWidthLabel2.TextAlign")));
			this._powerPointFlashWidthLabel2.Visible = ((bool)(resources.GetObject("_powerPointFlashWidthLabel2.Visible")));
			// 
			// _powerPointFlashHeightLabel2
			// 
			this._powerPointFlashHeightLabel2.AccessibleDescription = resources.GetString("_powerPointFlashHeightLabel2.AccessibleDescription");
			this._powerPointFlashHeightLabel2.AccessibleName = resources.GetString("_powerPointFlashHeightLabel2.AccessibleName");
			this._powerPointFlashHeightLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFlashHeightLabel2.Anchor")));
			this._powerPointFlashHeightLabel2.AutoSize = ((bool)(resources.GetObject("_powerPointFlashHeightLabel2.AutoSize")));
			this._powerPointFlashHeightLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFlashHeightLabel2.Dock")));
			this._powerPointFlashHeightLabel2.Enabled = ((bool)(resources.GetObject("_powerPointFlashHeightLabel2.Enabled")));
			this._powerPointFlashHeightLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFlashHeightLabel2.Font")));
			this._mozartHelp.SetHelpKeyword(this._powerPointFlashHeightLabel2, resources.GetString("_powerPointFlashHeightLabel2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._powerPointFlashHeightLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFlashHeightLabel2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointFlashHeightLabel2, resources.GetString("_powerPointFlashHeightLabel2.HelpString"));
			this._powerPointFlashHeightLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointFlashHeightLabel2.Image")));
			this._powerPointFlashHeightLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashHeightLabel2.ImageAlign")));
			this._powerPointFlashHeightLabel2.ImageIndex = ((int)(resources.GetObject("_powerPointFlashHeightLabel2.ImageIndex")));
			this._powerPointFlashHeightLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFlashHeightLabel2.ImeMode")));
			this._powerPointFlashHeightLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFlashHeightLabel2.Location")));
			this._powerPointFlashHeightLabel2.Name = "_powerPointFlashHeightLabel2";
			this._powerPointFlashHeightLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFlashHeightLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._powerPointFlashHeightLabel2, ((bool)(resources.GetObject("_powerPointFlashHeightLabel2.ShowHelp"))));
			this._powerPointFlashHeightLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFlashHeightLabel2.Size")));
			this._powerPointFlashHeightLabel2.TabIndex = ((int)(resources.GetObject("_powerPointFlashHeightLabel2.TabIndex")));
			this._powerPointFlashHeightLabel2.Text = resources.GetString("_powerPointFlashHeightLabel2.Text");
			this._powerPointFlashHeightLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFlashHeightLabel2.TextAlign")));
			this._powerPointFlashHeightLabel2.Visible = ((bool)(resources.GetObject("_powerPointFlashHeightLabel2.Visible")));
			// 
			// OptionsPowerPointSizeControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._powerPointSizeGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsPowerPointSizeControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this._powerPointSizeGroup.ResumeLayout(false);
			this._powerPointFlashSizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._powerPointFlashWidthSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointFlashHeightSpin)).EndInit();
			this._powerPointDisplaySizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._powerPointDisplayColumnsSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointDisplayRowsSpin)).EndInit();
			this._powerPointResultSizeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._powerPointMaxResultPagesSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointMaxResultColumnsSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._powerPointMaxResultRowsSpin)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// The base class always gets to release its own resources, whichever path was taken.
			base.Dispose( disposing );
		}
		#endregion

    }
}
