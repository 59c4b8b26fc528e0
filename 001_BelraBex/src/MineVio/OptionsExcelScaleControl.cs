/*
 * Loads the Excel chart scaling settings from Kernel.ConfigOptions into a Windows Forms options
 * page, lets the user edit them, and writes them back. Initialize fills the unit combo before
 * PopulateConfigOptions sets the radios, spin limits, values and stored unit, and that load ends
 * by calling EnableGraphControls. EnableGraphControls combines the per-option enable flags from
 * EnableConfigOptions with whichever mode radio is checked. Choosing a unit converts the current
 * fixed width and height into the new unit and keeps _graphUnits in step, and SaveOptions stores
 * that value. The lock-aspect handlers keep the two ratios equal, and restart messages collect in
 * a string that SaveOptions returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using BelraBex;

namespace MineVio
{
    using EnumScaleDisplayOption = BelraBex.EnumScaleDisplayOption;
    using EnumScaleFixedSizeUnit = BelraBex.EnumScaleFixedSizeUnit;

    internal class OptionsExcelScaleControl : System.Windows.Forms.UserControl
    {
        #region private members and variables

        // Private members
        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Newline-separated restart messages built by AddRestartOption; Initialize resets it to
        /// empty, which means there are none.
        /// </summary>
        private string _restartOptions;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _excelScaleGroup;
        private System.Windows.Forms.GroupBox _excelGraphScaleGroup;
        private System.Windows.Forms.RadioButton _graphScaleRelativeRadio;
        private System.Windows.Forms.ComboBox _graphFixedUnitsCombo;
        private System.Windows.Forms.Label _graphFixedXLabel;
        private System.Windows.Forms.NumericUpDown _graphFixedHeightSpin;
        private System.Windows.Forms.NumericUpDown _graphFixedWidthSpin;
        private System.Windows.Forms.RadioButton _graphScaleFixedRadio;
        private System.Windows.Forms.CheckBox _graphLockAspectCheck;
        private System.Windows.Forms.Label _graphRelativePercentLabel;
        private System.Windows.Forms.Label _graphRelativeXLabel;
        private System.Windows.Forms.NumericUpDown _graphRelativeHeightSpin;
        private System.Windows.Forms.NumericUpDown _graphRelativeWidthSpin;
		private System.Windows.Forms.CheckBox _usePersistedSizeCheck;
		/// <summary>
		/// Unit that the fixed width and height spin values are currently in; AdjustFixedUnits
		/// converts from it and updates it through its ref parameter.
		/// </summary>
		private EnumScaleFixedSizeUnit _graphUnits;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components;
        #endregion private members and variables



        #region public interface

        /// <summary>
        /// Only builds the controls, so the page shows designer defaults until Initialize loads the
        /// configuration.
        /// </summary>
        public OptionsExcelScaleControl()
        {
            InitializeComponent();
        }

        //********************************************************
        internal void Initialize(
            OfficeAdapters.ApplicationAssistant appAssist)
        {
            // Save off the host application assistant
            _applicationAssistant = appAssist;
            // Setup restart options flags to none
            _restartOptions = string.Empty;

            // An exception from either step is shown as a message and then swallowed, which can
            // leave the page partly populated.
            try
            {
                // Fill the combos with options so that they are available before populating configoptions
                PopulateFixedUnitsCombo();

                // Now populate this page with options options
                PopulateConfigOptions();
            }
            catch(Exception e)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
            }
        }

        /// <summary>
        /// The combo has Sorted set, so items appear in the alphabetical order of the localized
        /// strings rather than array order; the rest of the code matches units by text, never by
        /// index.
        /// </summary>
        internal void PopulateFixedUnitsCombo()
        {
            string [] units = {
                  Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"),
                  Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"),
                  Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"),
                  Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"),
                  Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS")};

            // Clearing first keeps repeated calls from adding the units twice.
            _graphFixedUnitsCombo.Items.Clear();
            _graphFixedUnitsCombo.Items.AddRange(units);
        }

		/// <summary>
		/// Uses the same localized keys as PopulateFixedUnitsCombo so that AdjustFixedUnits can map
		/// the text back; a unit outside these five leaves the combo text unchanged.
		/// </summary>
		private void SetFixedUnitsComboText(EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo)
		{
			if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL)
			{
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS");
			}
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER)
			{
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS");
			}
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH)
			{
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES");
			}
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL)
			{
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS");
			}
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT)
			{
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS");
			}
		}

		internal string SaveOptions()
		{
			// _graphUnits, not the combo text, is what gets saved. It is loaded with the stored
			// unit and changes when AdjustFixedUnits runs from a combo selection.
			Kernel.ConfigOptions.ExcelChartScaleOption = _graphScaleRelativeRadio.Checked ? EnumScaleDisplayOption.SCALE_PROPORTIONAL : EnumScaleDisplayOption.SCALE_FIXED_SIZE;
			// The int cast drops any fractional part of the spin value.
			Kernel.ConfigOptions.ExcelChartWidthRatio = (int) _graphRelativeWidthSpin.Value;
			Kernel.ConfigOptions.ExcelChartHeightRatio = (int) _graphRelativeHeightSpin.Value;
			Kernel.ConfigOptions.ExcelChartLockAspectRatio = _graphLockAspectCheck.Checked;
			// Fixed sizes can carry two decimal places for centimeters and inches, so they are
			// stored as float rather than truncated.
			Kernel.ConfigOptions.ExcelChartWidth = (float) _graphFixedWidthSpin.Value;
			Kernel.ConfigOptions.ExcelChartHeight = (float) _graphFixedHeightSpin.Value;
			Kernel.ConfigOptions.ExcelChartFixedSizeUnit = _graphUnits;
			Kernel.ConfigOptions.ExcelChartRefreshUsingPersistedSize = _usePersistedSizeCheck.Checked;
			// Returns the collected restart messages without clearing them.
			return _restartOptions;
		}

		/// <summary>
		/// Appends the option on a new line; for example, adding "A" and then "B" gives "A", a
		/// newline, then "B". An empty option is ignored.
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if (option.Length == 0) //just in case
			{
				return;
			}

			if (_restartOptions.Length == 0)
			{
				_restartOptions = option;
			}
			else
			{
				_restartOptions += Environment.NewLine + option;
			}
		}

		internal void PopulateConfigOptions()
		{
			// Any stored option other than proportional selects the fixed-size radio.
			if (Kernel.ConfigOptions.ExcelChartScaleOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
			{
				_graphScaleRelativeRadio.Checked = true;
			}
			else
			{
				_graphScaleFixedRadio.Checked = true;
			}

			// The configured ratio limits replace the designer's 10 to 500 range. They are applied
			// before the stored values are set.
			_graphRelativeWidthSpin.Minimum = _graphRelativeHeightSpin.Minimum = Kernel.ConfigOptions.ScaleRatioLimitMinimum;
			_graphRelativeWidthSpin.Maximum = _graphRelativeHeightSpin.Maximum = Kernel.ConfigOptions.ScaleRatioLimitMaximum;
			// The lock is applied before the ratios; while it is checked, each ratio spin's
			// ValueChanged handler copies its value into the other.
			_graphLockAspectCheck.Checked = Kernel.ConfigOptions.ExcelChartLockAspectRatio;
			Utils.SetSpinValue(_graphRelativeWidthSpin, Kernel.ConfigOptions.ExcelChartWidthRatio);
			Utils.SetSpinValue(_graphRelativeHeightSpin, Kernel.ConfigOptions.ExcelChartHeightRatio);
			_graphUnits = Kernel.ConfigOptions.ExcelChartFixedSizeUnit;
			SetFixedUnitsComboText(Kernel.ConfigOptions.ExcelChartFixedSizeUnit, _graphFixedUnitsCombo);
			Utils.SetSpinValue(_graphFixedWidthSpin, Kernel.ConfigOptions.ExcelChartWidth);
			Utils.SetSpinValue(_graphFixedHeightSpin, Kernel.ConfigOptions.ExcelChartHeight);
			_usePersistedSizeCheck.Checked = Kernel.ConfigOptions.ExcelChartRefreshUsingPersistedSize;

			// Runs last so that the enable state reflects the radio chosen above.
			EnableGraphControls();
		}

		/// <summary>
		/// Enables each control only when EnableConfigOption allows its named option, and only if
		/// the mode radios are also enabled. The fixed radio follows the relative radio's flag. The
		/// "x" label needs both spins enabled; the percent label needs either one.
		/// </summary>
		private void EnableConfigOptions()
		{
			_graphScaleRelativeRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Scale Option");
			_graphScaleFixedRadio.Enabled = _graphScaleRelativeRadio.Enabled;
			
			_graphRelativeWidthSpin.Enabled = _graphScaleRelativeRadio.Enabled &&
				BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Width Ratio");
			_graphRelativeHeightSpin.Enabled = _graphScaleRelativeRadio.Enabled && 
				BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Height Ratio");
			_graphRelativeXLabel.Enabled = _graphRelativeWidthSpin.Enabled && _graphRelativeHeightSpin.Enabled;
			_graphRelativePercentLabel.Enabled = _graphRelativeWidthSpin.Enabled || _graphRelativeHeightSpin.Enabled;
			
			_graphLockAspectCheck.Enabled = _graphScaleRelativeRadio.Enabled &&
				BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Lock Aspect Ratio");

			_graphFixedWidthSpin.Enabled = _graphScaleFixedRadio.Enabled &&
				BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Width");
			_graphFixedHeightSpin.Enabled = _graphScaleFixedRadio.Enabled &&
				BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Height");
			_graphFixedXLabel.Enabled = _graphFixedWidthSpin.Enabled && _graphFixedHeightSpin.Enabled;
			_graphFixedUnitsCombo.Enabled = _graphScaleFixedRadio.Enabled &&
				BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Fixed Size Unit");

			_usePersistedSizeCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Chart Refresh Using Persisted Size");
		}

		/// <summary>
		/// When the spin text is not valid, shows an out-of-range message with the text and the
		/// spin's minimum and maximum, then refocuses the spin and selects all of its text.
		/// </summary>
		private void ValidateSpinControl(object sender, EventArgs e)
		{
			NumericUpDown control = (NumericUpDown) sender;
			if (! BelraBex.Utils.IsValidSpinText(control))
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE",
					control.Text, control.Minimum.ToString(), control.Maximum.ToString()));
				control.Focus();
				control.Select(0,control.Text.Length);
			}

			return; // do not clean invalid input, let user resolve it. 
		}


		private void EnableGraphControls()
		{
			// Each control group is enabled only while its own mode's radio is checked and its
			// lock allows it.
			EnableConfigOptions();
			// The &= means a control disabled by configuration stays disabled; the radio state can
			// only disable more. For example, an allowed relative width spin is still disabled
			// while the fixed radio is checked.
			_graphRelativeWidthSpin.Enabled &= _graphScaleRelativeRadio.Checked;
			_graphRelativeHeightSpin.Enabled &= _graphScaleRelativeRadio.Checked;
			// The labels are recomputed from the narrowed spin states, replacing the values
			// EnableConfigOptions set.
			_graphRelativeXLabel.Enabled = _graphRelativeWidthSpin.Enabled && _graphRelativeHeightSpin.Enabled;
			_graphRelativePercentLabel.Enabled = _graphRelativeWidthSpin.Enabled || _graphRelativeHeightSpin.Enabled;
            _graphLockAspectCheck.Enabled &= _graphScaleRelativeRadio.Checked;
			_graphFixedWidthSpin.Enabled &= _graphScaleFixedRadio.Checked;
			_graphFixedHeightSpin.Enabled &= _graphScaleFixedRadio.Checked;
			_graphFixedXLabel.Enabled = _graphFixedWidthSpin.Enabled && _graphFixedHeightSpin.Enabled;
			_graphFixedUnitsCombo.Enabled &= _graphScaleFixedRadio.Checked;
		}

		/// <summary>
		/// Reads the chosen unit from the combo text and switches the spins to that unit's
		/// precision and limits. Centimeters and inches get 2 decimal places; cells, pixels and
		/// points get 0. If the text matches no unit, fixedUnits and the decimal places are
		/// unchanged.
		/// </summary>
		private void AdjustFixedUnits(ref EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo,
									  ref NumericUpDown widthSpin, ref NumericUpDown heightSpin)
		{
			EnumScaleFixedSizeUnit oldUnits = fixedUnits;
			if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"))
			{
				widthSpin.DecimalPlaces = 0;
				fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL;
			}
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"))
			{
				widthSpin.DecimalPlaces = 2;
				fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER;
			}
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"))
			{
				widthSpin.DecimalPlaces = 2;
				fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_INCH;
            }
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"))
			{
				widthSpin.DecimalPlaces = 0;
				fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
            }
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS"))
			{
				widthSpin.DecimalPlaces = 0;
				fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
            }

			// Height always uses the same precision as width.
			heightSpin.DecimalPlaces = widthSpin.DecimalPlaces;
			// These 1-to-1 limits remain only if fixedUnits matches none of the cases below.
			decimal limitMinimum = 1, limitMaximum = 1;
			switch (fixedUnits)
			{
				case EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL:
					limitMinimum = Kernel.ConfigOptions.ScaleCellLimitMinimum;
					limitMaximum = Kernel.ConfigOptions.ScaleCellLimitMaximum;
					break;
				case EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
					limitMinimum = Kernel.ConfigOptions.ScaleInchLimitMinimum;
					limitMaximum = Kernel.ConfigOptions.ScaleInchLimitMaximum;
					break;
				case EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
					limitMinimum = Kernel.ConfigOptions.ScaleCentimeterLimitMinimum;
					limitMaximum = Kernel.ConfigOptions.ScaleCentimeterLimitMaximum;
					break;
				case EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
					limitMinimum = Kernel.ConfigOptions.ScalePointLimitMinimum;
					limitMaximum = Kernel.ConfigOptions.ScalePointLimitMaximum;
					break;
				case EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
					limitMinimum = Kernel.ConfigOptions.ScalePixelLimitMinimum;
					limitMaximum = Kernel.ConfigOptions.ScalePixelLimitMaximum;
					break;
			}

			// Both values are read under the old unit before anything changes, and the width and
			// height calls differ only in the true/false flag.
			decimal width = widthSpin.Value;
			decimal height = heightSpin.Value;
			width = Utils.ConvertFixedUnitsAndGetValue(oldUnits, fixedUnits, width, true, limitMinimum, limitMaximum);
			height = Utils.ConvertFixedUnitsAndGetValue(oldUnits, fixedUnits, height, false, limitMinimum, limitMaximum);
			// The limits are set before the values because NumericUpDown.Value throws
			// ArgumentOutOfRangeException outside Minimum..Maximum.
			heightSpin.Minimum = widthSpin.Minimum = limitMinimum;
			heightSpin.Maximum = widthSpin.Maximum = limitMaximum;
			widthSpin.Value = width;
			heightSpin.Value = height;
		}

		/// <summary>
		/// When the lock is turned on, both ratios drop to the smaller one; for example, width 150
		/// and height 80 become 80 and 80.
		/// </summary>
		private void _graphLockAspectCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (_graphLockAspectCheck.Checked)
			{
				if (_graphRelativeWidthSpin.Value < _graphRelativeHeightSpin.Value)
				{
					_graphRelativeHeightSpin.Value = _graphRelativeWidthSpin.Value;
				}
				else
				{
					_graphRelativeWidthSpin.Value = _graphRelativeHeightSpin.Value;
				}
            }
		}

		/// <summary>
		/// Copying into the height raises its ValueChanged, which copies the same value back;
		/// NumericUpDown raises ValueChanged only when the value actually changes, so the chain
		/// stops there.
		/// </summary>
		private void _graphRelativeWidthSpin_ValueChanged(object sender, EventArgs e)
		{
            if (_graphLockAspectCheck.Checked)
            {
                _graphRelativeHeightSpin.Value = _graphRelativeWidthSpin.Value;
            }
		}

		private void _graphRelativeHeightSpin_ValueChanged(object sender, EventArgs e)
		{
            if (_graphLockAspectCheck.Checked)
            {
                _graphRelativeWidthSpin.Value = _graphRelativeHeightSpin.Value;
            }
		}

		//control event handlers
		private void _graphScaleRelativeRadio_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires when the relative radio is checked and when it is unchecked, so
			// this one handler also covers switching to fixed size.
			EnableGraphControls();
		}

		private void _graphFixedUnitsCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// _graphUnits is passed by ref so that it holds the newly chosen unit afterwards.
			AdjustFixedUnits(ref _graphUnits, _graphFixedUnitsCombo, ref _graphFixedWidthSpin, ref _graphFixedHeightSpin);
		}

		#endregion control event handlers

		#region private functions

		/// <summary>
		/// Creates and lays out the controls from resources and wires the event handlers. It sets
		/// designer defaults: the combo sorted, the lock and relative radio checked, relative spins
		/// 10 to 500 at 100, and fixed spins up to 10000 at 100.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsExcelScaleControl));
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._excelGraphScaleGroup = new System.Windows.Forms.GroupBox();
            this._graphFixedUnitsCombo = new System.Windows.Forms.ComboBox();
            this._graphFixedXLabel = new System.Windows.Forms.Label();
            this._graphFixedHeightSpin = new System.Windows.Forms.NumericUpDown();
            this._graphFixedWidthSpin = new System.Windows.Forms.NumericUpDown();
            this._graphScaleFixedRadio = new System.Windows.Forms.RadioButton();
            this._graphLockAspectCheck = new System.Windows.Forms.CheckBox();
            this._graphRelativePercentLabel = new System.Windows.Forms.Label();
            this._graphRelativeXLabel = new System.Windows.Forms.Label();
            this._graphRelativeHeightSpin = new System.Windows.Forms.NumericUpDown();
            this._graphRelativeWidthSpin = new System.Windows.Forms.NumericUpDown();
            this._graphScaleRelativeRadio = new System.Windows.Forms.RadioButton();
            this._excelScaleGroup = new System.Windows.Forms.GroupBox();
            this._usePersistedSizeCheck = new System.Windows.Forms.CheckBox();
            this._excelGraphScaleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._graphFixedHeightSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphFixedWidthSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphRelativeHeightSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphRelativeWidthSpin)).BeginInit();
            this._excelScaleGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _excelGraphScaleGroup
            // 
            this._excelGraphScaleGroup.Controls.Add(this._graphFixedUnitsCombo);
            this._excelGraphScaleGroup.Controls.Add(this._graphFixedXLabel);
            this._excelGraphScaleGroup.Controls.Add(this._graphFixedHeightSpin);
            this._excelGraphScaleGroup.Controls.Add(this._graphFixedWidthSpin);
            this._excelGraphScaleGroup.Controls.Add(this._graphScaleFixedRadio);
            this._excelGraphScaleGroup.Controls.Add(this._graphLockAspectCheck);
            this._excelGraphScaleGroup.Controls.Add(this._graphRelativePercentLabel);
            this._excelGraphScaleGroup.Controls.Add(this._graphRelativeXLabel);
            this._excelGraphScaleGroup.Controls.Add(this._graphRelativeHeightSpin);
            this._excelGraphScaleGroup.Controls.Add(this._graphRelativeWidthSpin);
            this._excelGraphScaleGroup.Controls.Add(this._graphScaleRelativeRadio);
            this._mozartHelp.SetHelpString(this._excelGraphScaleGroup, resources.GetString("_excelGraphScaleGroup.HelpString"));
            resources.ApplyResources(this._excelGraphScaleGroup, "_excelGraphScaleGroup");
            this._excelGraphScaleGroup.Name = "_excelGraphScaleGroup";
            this._mozartHelp.SetShowHelp(this._excelGraphScaleGroup, ((bool)(resources.GetObject("_excelGraphScaleGroup.ShowHelp"))));
            this._excelGraphScaleGroup.TabStop = false;
            // 
            // _graphFixedUnitsCombo
            // 
            this._graphFixedUnitsCombo.DropDownHeight = 128;
            resources.ApplyResources(this._graphFixedUnitsCombo, "_graphFixedUnitsCombo");
            this._graphFixedUnitsCombo.FormattingEnabled = true;
            this._mozartHelp.SetHelpString(this._graphFixedUnitsCombo, resources.GetString("_graphFixedUnitsCombo.HelpString"));
            this._graphFixedUnitsCombo.Name = "_graphFixedUnitsCombo";
            this._mozartHelp.SetShowHelp(this._graphFixedUnitsCombo, ((bool)(resources.GetObject("_graphFixedUnitsCombo.ShowHelp"))));
            this._graphFixedUnitsCombo.Sorted = true;
            this._graphFixedUnitsCombo.SelectedIndexChanged += new System.EventHandler(this._graphFixedUnitsCombo_SelectedIndexChanged);
            // 
            // _graphFixedXLabel
            // 
            resources.ApplyResources(this._graphFixedXLabel, "_graphFixedXLabel");
            this._graphFixedXLabel.Name = "_graphFixedXLabel";
            this._mozartHelp.SetShowHelp(this._graphFixedXLabel, ((bool)(resources.GetObject("_graphFixedXLabel.ShowHelp"))));
            // 
            // _graphFixedHeightSpin
            // 
            resources.ApplyResources(this._graphFixedHeightSpin, "_graphFixedHeightSpin");
            this._mozartHelp.SetHelpString(this._graphFixedHeightSpin, resources.GetString("_graphFixedHeightSpin.HelpString"));
            this._graphFixedHeightSpin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._graphFixedHeightSpin.Name = "_graphFixedHeightSpin";
            this._mozartHelp.SetShowHelp(this._graphFixedHeightSpin, ((bool)(resources.GetObject("_graphFixedHeightSpin.ShowHelp"))));
            this._graphFixedHeightSpin.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // _graphFixedWidthSpin
            // 
            resources.ApplyResources(this._graphFixedWidthSpin, "_graphFixedWidthSpin");
            this._mozartHelp.SetHelpString(this._graphFixedWidthSpin, resources.GetString("_graphFixedWidthSpin.HelpString"));
            this._graphFixedWidthSpin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._graphFixedWidthSpin.Name = "_graphFixedWidthSpin";
            this._mozartHelp.SetShowHelp(this._graphFixedWidthSpin, ((bool)(resources.GetObject("_graphFixedWidthSpin.ShowHelp"))));
            this._graphFixedWidthSpin.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // _graphScaleFixedRadio
            // 
            this._mozartHelp.SetHelpString(this._graphScaleFixedRadio, resources.GetString("_graphScaleFixedRadio.HelpString"));
            resources.ApplyResources(this._graphScaleFixedRadio, "_graphScaleFixedRadio");
            this._graphScaleFixedRadio.Name = "_graphScaleFixedRadio";
            this._mozartHelp.SetShowHelp(this._graphScaleFixedRadio, ((bool)(resources.GetObject("_graphScaleFixedRadio.ShowHelp"))));
            this._graphScaleFixedRadio.UseVisualStyleBackColor = true;
            // 
            // _graphLockAspectCheck
            // 
            resources.ApplyResources(this._graphLockAspectCheck, "_graphLockAspectCheck");
            this._graphLockAspectCheck.Checked = true;
            this._graphLockAspectCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._graphLockAspectCheck, resources.GetString("_graphLockAspectCheck.HelpString"));
            this._graphLockAspectCheck.Name = "_graphLockAspectCheck";
            this._mozartHelp.SetShowHelp(this._graphLockAspectCheck, ((bool)(resources.GetObject("_graphLockAspectCheck.ShowHelp"))));
            this._graphLockAspectCheck.UseVisualStyleBackColor = true;
            this._graphLockAspectCheck.CheckedChanged += new System.EventHandler(this._graphLockAspectCheck_CheckedChanged);
            // 
            // _graphRelativePercentLabel
            // 
            resources.ApplyResources(this._graphRelativePercentLabel, "_graphRelativePercentLabel");
            this._graphRelativePercentLabel.Name = "_graphRelativePercentLabel";
            this._mozartHelp.SetShowHelp(this._graphRelativePercentLabel, ((bool)(resources.GetObject("_graphRelativePercentLabel.ShowHelp"))));
            // 
            // _graphRelativeXLabel
            // 
            resources.ApplyResources(this._graphRelativeXLabel, "_graphRelativeXLabel");
            this._graphRelativeXLabel.Name = "_graphRelativeXLabel";
            this._mozartHelp.SetShowHelp(this._graphRelativeXLabel, ((bool)(resources.GetObject("_graphRelativeXLabel.ShowHelp"))));
            // 
            // _graphRelativeHeightSpin
            // 
            this._mozartHelp.SetHelpString(this._graphRelativeHeightSpin, resources.GetString("_graphRelativeHeightSpin.HelpString"));
            resources.ApplyResources(this._graphRelativeHeightSpin, "_graphRelativeHeightSpin");
            this._graphRelativeHeightSpin.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._graphRelativeHeightSpin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._graphRelativeHeightSpin.Name = "_graphRelativeHeightSpin";
            this._mozartHelp.SetShowHelp(this._graphRelativeHeightSpin, ((bool)(resources.GetObject("_graphRelativeHeightSpin.ShowHelp"))));
            this._graphRelativeHeightSpin.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._graphRelativeHeightSpin.ValueChanged += new System.EventHandler(this._graphRelativeHeightSpin_ValueChanged);
            // 
            // _graphRelativeWidthSpin
            // 
            this._mozartHelp.SetHelpString(this._graphRelativeWidthSpin, resources.GetString("_graphRelativeWidthSpin.HelpString"));
            resources.ApplyResources(this._graphRelativeWidthSpin, "_graphRelativeWidthSpin");
            this._graphRelativeWidthSpin.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._graphRelativeWidthSpin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._graphRelativeWidthSpin.Name = "_graphRelativeWidthSpin";
            this._mozartHelp.SetShowHelp(this._graphRelativeWidthSpin, ((bool)(resources.GetObject("_graphRelativeWidthSpin.ShowHelp"))));
            this._graphRelativeWidthSpin.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._graphRelativeWidthSpin.ValueChanged += new System.EventHandler(this._graphRelativeWidthSpin_ValueChanged);
            // 
            // _graphScaleRelativeRadio
            // 
            this._graphScaleRelativeRadio.Checked = true;
            this._mozartHelp.SetHelpString(this._graphScaleRelativeRadio, resources.GetString("_graphScaleRelativeRadio.HelpString"));
            resources.ApplyResources(this._graphScaleRelativeRadio, "_graphScaleRelativeRadio");
            this._graphScaleRelativeRadio.Name = "_graphScaleRelativeRadio";
            this._mozartHelp.SetShowHelp(this._graphScaleRelativeRadio, ((bool)(resources.GetObject("_graphScaleRelativeRadio.ShowHelp"))));
            this._graphScaleRelativeRadio.TabStop = true;
            this._graphScaleRelativeRadio.UseVisualStyleBackColor = true;
            this._graphScaleRelativeRadio.CheckedChanged += new System.EventHandler(this._graphScaleRelativeRadio_CheckedChanged);
            // 
            // _excelScaleGroup
            // 
            this._excelScaleGroup.Controls.Add(this._usePersistedSizeCheck);
            this._excelScaleGroup.Controls.Add(this._excelGraphScaleGroup);
            this._mozartHelp.SetHelpString(this._excelScaleGroup, resources.GetString("_excelScaleGroup.HelpString"));
            resources.ApplyResources(this._excelScaleGroup, "_excelScaleGroup");
            this._excelScaleGroup.Name = "_excelScaleGroup";
            this._mozartHelp.SetShowHelp(this._excelScaleGroup, ((bool)(resources.GetObject("_excelScaleGroup.ShowHelp"))));
            this._excelScaleGroup.TabStop = false;
            // 
            // _usePersistedSizeCheck
            // 
            this._mozartHelp.SetHelpString(this._usePersistedSizeCheck, resources.GetString("_usePersistedSizeCheck.HelpString"));
            resources.ApplyResources(this._usePersistedSizeCheck, "_usePersistedSizeCheck");
            this._usePersistedSizeCheck.Name = "_usePersistedSizeCheck";
            this._mozartHelp.SetShowHelp(this._usePersistedSizeCheck, ((bool)(resources.GetObject("_usePersistedSizeCheck.ShowHelp"))));
            this._usePersistedSizeCheck.UseVisualStyleBackColor = true;
            // 
            // OptionsExcelScaleControl
            // 
            this.Controls.Add(this._excelScaleGroup);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OptionsExcelScaleControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._excelGraphScaleGroup.ResumeLayout(false);
            this._excelGraphScaleGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._graphFixedHeightSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphFixedWidthSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphRelativeHeightSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphRelativeWidthSpin)).EndInit();
            this._excelScaleGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose; the base class is
			// disposed in either case.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion private functions
	}


}
