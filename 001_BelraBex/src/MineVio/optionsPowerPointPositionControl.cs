/*
 * Shows and edits the PowerPoint position settings held in Kernel.ConfigOptions: a horizontal and
 * a vertical offset, each with a unit and a reference point, plus a center-on-slide flag and a
 * persisted-location flag. Initialize fills the unit and reference combos with localized strings
 * and then loads the stored values into the controls. While the page is open, the combo handlers
 * rescale an offset when its unit changes and keep the two reference points on the same corner.
 * SaveOptions writes the control state back and returns the accumulated restart text.
 * _horizontalUnits and _verticalUnits carry the unit each spin currently shows, from the load
 * through every unit change to the save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OfficeAdapters;
using BelraBex;

namespace MineVio {
    /// <summary>
    /// A user control hosted as one options page. Settings move between Kernel.ConfigOptions and
    /// the controls only through PopulateConfigOptions and SaveOptions.
    /// </summary>
    internal class OptionsPowerPointPositionControl : System.Windows.Forms.UserControl {
        #region Windows Form Designer generated code
        /// <summary>
        /// Provides the per-control help strings and show-help flags that InitializeComponent reads
        /// from the resources.
        /// </summary>
        private System.Windows.Forms.HelpProvider _mozartHelp;
        #endregion
        private ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Restart messages joined by Environment.NewLine, returned by SaveOptions; Initialize
        /// resets it to empty.
        /// </summary>
        private string _restartOptions;

        // special processing for units to adjust capabilities for what ui units map to
        private EnumScaleFixedSizeUnit _horizontalUnits;
        /// <summary>
        /// Same role as _horizontalUnits, for the vertical spin; AdjustFixedUnits reads it as the
        /// old unit before overwriting it.
        /// </summary>
        private EnumScaleFixedSizeUnit _verticalUnits;

        /// <summary>
        /// Stays null in the code shown, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox _powerPointPositionGroup;
        private System.Windows.Forms.GroupBox _powerPointGraphScaleGroup;
        private System.Windows.Forms.ComboBox _horizontalPositionUnitsCombo;
        private System.Windows.Forms.NumericUpDown _horizontalPositionSpin;
        private System.Windows.Forms.CheckBox _usePersistedPositionCheck;
        private System.Windows.Forms.Label _horizontalPositionLabel;
        private System.Windows.Forms.Label _verticalPositionLabel;
        private System.Windows.Forms.ComboBox _verticalPositionUnitsCombo;
        private System.Windows.Forms.NumericUpDown _verticalPositionSpin;

        private System.Windows.Forms.ComboBox _horizontalPositionReferencePointCombo;
        private System.Windows.Forms.Label _horizontalPositionFromLabel;
        private System.Windows.Forms.Label _verticalPositionFromLabel;
        private System.Windows.Forms.ComboBox _verticalPositionReferencePointCombo;
        private System.Windows.Forms.CheckBox _centerOnSlideCheck;

        public OptionsPowerPointPositionControl()
        {
            InitializeComponent();
        }
        internal void Initialize(ApplicationAssistant appAssist)
        {
            // Reset here so a second Initialize starts with no restart messages from an earlier
            // session.
            _applicationAssistant = appAssist;
            _restartOptions = string.Empty;

            try
            {
                // populate combo controls with units for category
                PopulateUnitsCombos();
                // The combos must hold their items before PopulateConfigOptions sets their Text,
                // because selecting by text only works when a matching item exists.
                PopulateReferencePositionCombos();
                PopulateConfigOptions();
            }
            catch (System.Exception e)
            {
                // Any exception ends the sequence at the failing step and shows only its message,
                // so a failure while filling the combos leaves the stored values unloaded.
                Utils.DisplayEVRELOROfficeError(e.Message);
            }
        }
        #region Populate Controls (Units & ReferencePosition
        internal void PopulateUnitsCombos()
        {
            // The combos are Sorted, so items appear in the alphabetical order of the localized
            // strings, not this array order. All lookups here compare text, never index.
            string[] unitsStrings = new string[4];

            unitsStrings[0] = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS");
            unitsStrings[1] = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES");
            unitsStrings[2] = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS");
            unitsStrings[3] = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS");

            // Cleared before AddRange so repeated calls do not duplicate items. Both combos
            // receive the same four strings.
            _horizontalPositionUnitsCombo.Items.Clear();
            _horizontalPositionUnitsCombo.Items.AddRange(unitsStrings);
            _verticalPositionUnitsCombo.Items.Clear();
            _verticalPositionUnitsCombo.Items.AddRange(unitsStrings);

        }
        internal void PopulateReferencePositionCombos()
        {
            // Five reference points shared by both axes. As with units, matching is by localized
            // text, because the Sorted combos reorder the items.
            string[] referenceStrings = new string[5];
            referenceStrings[0] = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT");
            referenceStrings[1] = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT");
            referenceStrings[2] = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_CENTER");
            referenceStrings[3] = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT");
            referenceStrings[4] = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_RIGHT");

            _horizontalPositionReferencePointCombo.Items.Clear();
            _horizontalPositionReferencePointCombo.Items.AddRange(referenceStrings);
            _verticalPositionReferencePointCombo.Items.Clear();
            _verticalPositionReferencePointCombo.Items.AddRange(referenceStrings);
        }
        #endregion

        #region Set Controls (UnitsCombo & ReferencePosition) 
        /// <summary>
        /// Maps each of the four unit values to its localized label and assigns it as the combo's
        /// Text, which selects the matching item.
        /// </summary>
        private void SetFixedUnitsComboText(EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo)
        {
            if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER)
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
        /// <summary>
        /// Mirrors SetFixedUnitsComboText for the five reference points. It is also how
        /// AdjustReferencePosition copies one axis's corner onto the other.
        /// </summary>
        private void SetReferencePositionComboText(EnumReferencePosition referencePosition, ComboBox referencePositionCombo)
        {
            if (referencePosition == EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT)
            {
                referencePositionCombo.Text = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT");
            }
            else if (referencePosition == EnumReferencePosition.REFERENCE_POSITION_TOP_RIGHT)
            {
                referencePositionCombo.Text = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT");
            }
            else if (referencePosition == EnumReferencePosition.REFERENCE_POSITION_CENTER)
            {
                referencePositionCombo.Text = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_CENTER");
            }
            else if (referencePosition == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_LEFT)
            {
                referencePositionCombo.Text = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT");
            }
            else if (referencePosition == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_RIGHT)
            {
                referencePositionCombo.Text = Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_RIGHT");
            }
        }
        /// <summary>
        /// Reverses SetReferencePositionComboText by comparing the combo text against each
        /// localized label. Any text matching none of the first four, including an empty combo,
        /// yields BOTTOM_RIGHT.
        /// </summary>
        private EnumReferencePosition GetReferencePosition(ComboBox referenceCombo)
        {
            if (referenceCombo.Text == Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_TOP_LEFT"))
            {
                return EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT;
            }
            else if (referenceCombo.Text == Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_TOP_RIGHT"))
            {
                return EnumReferencePosition.REFERENCE_POSITION_TOP_RIGHT;
            }
            else if (referenceCombo.Text == Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_CENTER"))
            {
                return EnumReferencePosition.REFERENCE_POSITION_CENTER;
            }
            else if (referenceCombo.Text == Utils.GetEVRELOROfficeString("MOZ_SLIDE_REFERENCE_POSITION_BOTTOM_LEFT"))
            {
                return EnumReferencePosition.REFERENCE_POSITION_BOTTOM_LEFT;
            }
            else
            {
                return EnumReferencePosition.REFERENCE_POSITION_BOTTOM_RIGHT;
            }
        }
        #endregion
        #region Config Options
        internal string SaveOptions()
        {
            // NumericUpDown.Value is decimal and the stored offset is float, so the cast can drop
            // precision beyond float's range of digits.
            Kernel.ConfigOptions.PowerPointPositionHorizontalOffset = (float)_horizontalPositionSpin.Value;
            // The unit comes from the field kept by AdjustFixedUnits, not from reparsing the combo
            // text.
            Kernel.ConfigOptions.PowerPointPositionHorizontalOffsetSizeUnit = _horizontalUnits;
            Kernel.ConfigOptions.PowerPointPositionHorizontalFrom = GetReferencePosition(_horizontalPositionReferencePointCombo);
            Kernel.ConfigOptions.PowerPointPositionVerticalOffset = (float)_verticalPositionSpin.Value;
            Kernel.ConfigOptions.PowerPointPositionVerticalOffsetSizeUnit = _verticalUnits;
            Kernel.ConfigOptions.PowerPointPositionVerticalFrom = GetReferencePosition(_verticalPositionReferencePointCombo);
            Kernel.ConfigOptions.PowerPointPositionCenterOnSlide = _centerOnSlideCheck.Checked;
            Kernel.ConfigOptions.PowerPointPositionRefreshUsingPersistedLocation = _usePersistedPositionCheck.Checked;

            // Returns whatever AddRestartOption accumulated since Initialize, or an empty string
            // if nothing was added.
            return _restartOptions;
        }
        internal void AddRestartOption(string option)
        {
            // An empty option is ignored, so it never adds a blank line. For example, adding "A",
            // then "", then "B" produces "A" + NewLine + "B".
            if (option.Length == 0)
                return;
            if (_restartOptions.Length == 0)
                _restartOptions = option;
            else
                _restartOptions += System.Environment.NewLine + option;
        }
        /// <summary>
        /// Each combo is set by its text, which selects the matching item and fires its
        /// SelectedIndexChanged handler. For the units combos, this is what sets the spin limits,
        /// so each unit field is loaded first and each offset after its unit. A unit or reference
        /// value outside the known set leaves the combo's text unchanged.
        /// </summary>
        internal void PopulateConfigOptions()
        {
            // Set before the combo text so that, when the selection handler fires,
            // AdjustFixedUnits sees the stored unit as both old and new. The spin value is then
            // set on the next line, inside the limits for that unit.
            _horizontalUnits = Kernel.ConfigOptions.PowerPointPositionHorizontalOffsetSizeUnit;
            SetFixedUnitsComboText(Kernel.ConfigOptions.PowerPointPositionHorizontalOffsetSizeUnit, _horizontalPositionUnitsCombo);
            Utils.SetSpinValue(_horizontalPositionSpin, Kernel.ConfigOptions.PowerPointPositionHorizontalOffset);
            SetReferencePositionComboText(Kernel.ConfigOptions.PowerPointPositionHorizontalFrom, _horizontalPositionReferencePointCombo);
            _verticalUnits = Kernel.ConfigOptions.PowerPointPositionVerticalOffsetSizeUnit;
            SetFixedUnitsComboText(Kernel.ConfigOptions.PowerPointPositionVerticalOffsetSizeUnit, _verticalPositionUnitsCombo);
            Utils.SetSpinValue(_verticalPositionSpin, Kernel.ConfigOptions.PowerPointPositionVerticalOffset);
            SetReferencePositionComboText(Kernel.ConfigOptions.PowerPointPositionVerticalFrom, _verticalPositionReferencePointCombo);
            _centerOnSlideCheck.Checked = Kernel.ConfigOptions.PowerPointPositionCenterOnSlide;
            _usePersistedPositionCheck.Checked = Kernel.ConfigOptions.PowerPointPositionRefreshUsingPersistedLocation;

            // EnableConfigOptions assigns every control that EnablePositionControls sets, so the
            // states it computes are the ones that remain.
            EnablePositionControls();
            EnableConfigOptions();
        }
        /// <summary>
        /// Each offset spin is enabled only when centering is off and all three of its axis's
        /// options are enabled. The axis's units combo, "from" label and reference combo follow
        /// that spin. Each check box depends only on its own option. The two position labels are
        /// never changed here.
        /// </summary>
        private void EnableConfigOptions()
        {
            // groups, buttons, & spins
            _horizontalPositionSpin.Enabled = !_centerOnSlideCheck.Checked
                && ConfigOptions.EnableConfigOption("PowerPoint Position Horizontal Offset")
                && ConfigOptions.EnableConfigOption("PowerPoint Position Horizontal Offset Size Unit")
                && ConfigOptions.EnableConfigOption("PowerPoint Position Horizontal From");
            _horizontalPositionUnitsCombo.Enabled = !_centerOnSlideCheck.Checked && _horizontalPositionSpin.Enabled;
            _horizontalPositionFromLabel.Enabled = _horizontalPositionSpin.Enabled;
            _horizontalPositionReferencePointCombo.Enabled = _horizontalPositionSpin.Enabled;
            _verticalPositionSpin.Enabled = !_centerOnSlideCheck.Checked
                && ConfigOptions.EnableConfigOption("PowerPoint Position Vertical Offset")
                && ConfigOptions.EnableConfigOption("PowerPoint Position Vertical Offset Size Unit")
                && ConfigOptions.EnableConfigOption("PowerPoint Position Vertical From");
            _verticalPositionUnitsCombo.Enabled = !_centerOnSlideCheck.Checked && _verticalPositionSpin.Enabled;
            _verticalPositionFromLabel.Enabled = _verticalPositionSpin.Enabled;
            _verticalPositionReferencePointCombo.Enabled = _verticalPositionSpin.Enabled;
            _centerOnSlideCheck.Enabled = ConfigOptions.EnableConfigOption("PowerPoint Position Center On Slide");
            _usePersistedPositionCheck.Enabled = ConfigOptions.EnableConfigOption("PowerPoint Position Refresh Using Persisted Location");
        }
        #endregion

        #region Event Handling

        private void ValidateSpinControl(object sender, System.EventArgs e)
        {
            // The sender must be a NumericUpDown, or this cast throws InvalidCastException.
            NumericUpDown spinCtrl = (NumericUpDown)sender;

            if (!Utils.IsValidSpinText(spinCtrl))
            {
                // The error names the rejected text and the spin's current Minimum and Maximum.
                // Focus and full selection then return the user to the field to retype it.
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", spinCtrl.Text, spinCtrl.Minimum.ToString(), spinCtrl.Maximum.ToString()));
                spinCtrl.Focus();
                spinCtrl.Select(0, spinCtrl.Text.Length);
            }
        }
        /// <summary>
        /// Only the center-on-slide check matters here. Both spins get the same value, so the
        /// vertical companions that copy the horizontal spin's state match the vertical spin.
        /// </summary>
        private void EnablePositionControls()
        {
            _horizontalPositionSpin.Enabled = !_centerOnSlideCheck.Checked;
            _horizontalPositionUnitsCombo.Enabled = _horizontalPositionSpin.Enabled;
            _horizontalPositionFromLabel.Enabled = _horizontalPositionSpin.Enabled;
            _horizontalPositionReferencePointCombo.Enabled = _horizontalPositionSpin.Enabled;
            _verticalPositionSpin.Enabled = !_centerOnSlideCheck.Checked;
            _verticalPositionUnitsCombo.Enabled = _horizontalPositionSpin.Enabled;
            _verticalPositionFromLabel.Enabled = _horizontalPositionSpin.Enabled;
            _verticalPositionReferencePointCombo.Enabled = _horizontalPositionSpin.Enabled;
        }
        /// <summary>
        /// Runs whenever a units combo's selection changes. Apart from loading, it is the only
        /// place that assigns _horizontalUnits and _verticalUnits, so SaveOptions writes whatever
        /// unit this last recorded.
        /// </summary>
        private void AdjustFixedUnits(ref EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo, ref NumericUpDown positionSpin)
        {
            // Captured before any change so the conversion below rescales from the unit the spin
            // showed until now.
            EnumScaleFixedSizeUnit oldFixedUnits = fixedUnits;
            // Centimeters and inches get two decimal places, pixels and points whole numbers. Text
            // matching none of the four labels leaves the decimal places and unit unchanged.
            if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"))
            {
                positionSpin.DecimalPlaces = 2;
                fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER;
            }
            else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"))
            {
                positionSpin.DecimalPlaces = 2;
                fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_INCH;
            }
            else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"))
            {
                positionSpin.DecimalPlaces = 0;
                fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
            }
            else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS"))
            {
                positionSpin.DecimalPlaces = 0;
                fixedUnits = EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
            }
            // Limits stay 1 to 1 only if the unit matches none of the four cases.
            decimal normalMin = 1.00M;
            decimal normalMax = 1.00M;
            switch (fixedUnits)
            {
                case EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
                    normalMin = Kernel.ConfigOptions.PositionInchLimitMinimum;
                    normalMax = Kernel.ConfigOptions.PositionInchLimitMaximum;
                    break;
                case EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
                    normalMin = Kernel.ConfigOptions.PositionCentimeterLimitMinimum;
                    normalMax = Kernel.ConfigOptions.PositionCentimeterLimitMaximum;
                    break;
                case EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
                    normalMin = Kernel.ConfigOptions.PositionPointLimitMinimum;
                    normalMax = Kernel.ConfigOptions.PositionPointLimitMaximum;
                    break;
                case EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
                    normalMin = Kernel.ConfigOptions.PositionPixelLimitMinimum;
                    normalMax = Kernel.ConfigOptions.PositionPixelLimitMaximum;
                    break;
            }

            decimal newValue = positionSpin.Value;
            // The conversion receives the new bounds so that its result can be kept within them.
            // If the unit is unchanged, old and new units are the same.
            newValue = Utils.ConvertFixedUnitsAndGetValue(oldFixedUnits, fixedUnits, newValue, true, normalMin, normalMax);
            // Minimum and Maximum are set before Value, because NumericUpDown throws
            // ArgumentOutOfRangeException when Value lies outside Minimum to Maximum.
            positionSpin.Minimum = normalMin;
            positionSpin.Maximum = normalMax;
            positionSpin.Value = newValue;
        }
        private void _horizontalPositionUnitsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The field is passed by ref so that AdjustFixedUnits records the newly chosen unit
            // for SaveOptions and for the next change.
            AdjustFixedUnits(ref _horizontalUnits, _horizontalPositionUnitsCombo, ref _horizontalPositionSpin);
        }

        private void _verticalPositionUnitsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AdjustFixedUnits(ref _verticalUnits, _verticalPositionUnitsCombo, ref _verticalPositionSpin);
        }

        /// <summary>
        /// Runs both enabling passes so that centering and the per-option enable flags are applied
        /// together, as at load.
        /// </summary>
        private void _centerOnSlideCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            EnablePositionControls();
            EnableConfigOptions();
        }
        /// <summary>
        /// Keeps the two reference combos on one corner unless either is CENTER. For example,
        /// choosing TOP_RIGHT horizontally while vertical shows BOTTOM_LEFT sets vertical to
        /// TOP_RIGHT. If either side is CENTER, both keep their own values.
        /// </summary>
        private void AdjustReferencePosition(ref ComboBox primaryCombo, ref ComboBox secondaryCombo)
        {
            EnumReferencePosition primaryReferencePosition = GetReferencePosition(primaryCombo);
            if (primaryReferencePosition != EnumReferencePosition.REFERENCE_POSITION_CENTER)
            {
                EnumReferencePosition secondaryReferencePosition = GetReferencePosition(secondaryCombo);
                if (secondaryReferencePosition != EnumReferencePosition.REFERENCE_POSITION_CENTER)
                {
                    // Setting the other combo's text fires that combo's handler in the opposite
                    // direction. By then both combos hold the same corner, so the copy back
                    // changes nothing.
                    SetReferencePositionComboText(primaryReferencePosition, secondaryCombo);
                }
            }
        }
        private void _horizontalPositionReferencePointCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo that changed is passed as primary, so its choice wins over the other axis.
            AdjustReferencePosition(ref _horizontalPositionReferencePointCombo, ref _verticalPositionReferencePointCombo);
        }

        private void _verticalPositionReferencePointCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AdjustReferencePosition(ref _verticalPositionReferencePointCombo, ref _horizontalPositionReferencePointCombo);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Builds the controls and applies the layout and help from resources, between
        /// SuspendLayout/BeginInit and the matching ResumeLayout/EndInit. Both spins start with a
        /// maximum of 10000 and a value of 10 until AdjustFixedUnits and PopulateConfigOptions
        /// replace them. All four combos are Sorted and wired to the handlers above.
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPowerPointPositionControl));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._powerPointGraphScaleGroup = new System.Windows.Forms.GroupBox();
			this._centerOnSlideCheck = new System.Windows.Forms.CheckBox();
			this._verticalPositionFromLabel = new System.Windows.Forms.Label();
			this._verticalPositionReferencePointCombo = new System.Windows.Forms.ComboBox();
			this._horizontalPositionReferencePointCombo = new System.Windows.Forms.ComboBox();
			this._horizontalPositionFromLabel = new System.Windows.Forms.Label();
			this._verticalPositionLabel = new System.Windows.Forms.Label();
			this._verticalPositionUnitsCombo = new System.Windows.Forms.ComboBox();
			this._verticalPositionSpin = new System.Windows.Forms.NumericUpDown();
			this._horizontalPositionLabel = new System.Windows.Forms.Label();
			this._horizontalPositionUnitsCombo = new System.Windows.Forms.ComboBox();
			this._horizontalPositionSpin = new System.Windows.Forms.NumericUpDown();
			this._powerPointPositionGroup = new System.Windows.Forms.GroupBox();
			this._usePersistedPositionCheck = new System.Windows.Forms.CheckBox();
			this._powerPointGraphScaleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._verticalPositionSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalPositionSpin)).BeginInit();
			this._powerPointPositionGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _powerPointGraphScaleGroup
			// 
			this._powerPointGraphScaleGroup.Controls.Add(this._centerOnSlideCheck);
			this._powerPointGraphScaleGroup.Controls.Add(this._verticalPositionFromLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._verticalPositionReferencePointCombo);
			this._powerPointGraphScaleGroup.Controls.Add(this._horizontalPositionReferencePointCombo);
			this._powerPointGraphScaleGroup.Controls.Add(this._horizontalPositionFromLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._verticalPositionLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._verticalPositionUnitsCombo);
			this._powerPointGraphScaleGroup.Controls.Add(this._verticalPositionSpin);
			this._powerPointGraphScaleGroup.Controls.Add(this._horizontalPositionLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._horizontalPositionUnitsCombo);
			this._powerPointGraphScaleGroup.Controls.Add(this._horizontalPositionSpin);
			this._mozartHelp.SetHelpString(this._powerPointGraphScaleGroup, resources.GetString("_powerPointGraphScaleGroup.HelpString"));
			resources.ApplyResources(this._powerPointGraphScaleGroup, "_powerPointGraphScaleGroup");
			this._powerPointGraphScaleGroup.Name = "_powerPointGraphScaleGroup";
			this._mozartHelp.SetShowHelp(this._powerPointGraphScaleGroup, ((bool)(resources.GetObject("_powerPointGraphScaleGroup.ShowHelp"))));
			this._powerPointGraphScaleGroup.TabStop = false;
			// 
			// _centerOnSlideCheck
			// 
			this._mozartHelp.SetHelpString(this._centerOnSlideCheck, resources.GetString("_centerOnSlideCheck.HelpString"));
			resources.ApplyResources(this._centerOnSlideCheck, "_centerOnSlideCheck");
			this._centerOnSlideCheck.Name = "_centerOnSlideCheck";
			this._mozartHelp.SetShowHelp(this._centerOnSlideCheck, ((bool)(resources.GetObject("_centerOnSlideCheck.ShowHelp"))));
			this._centerOnSlideCheck.UseVisualStyleBackColor = true;
			this._centerOnSlideCheck.CheckedChanged += new System.EventHandler(this._centerOnSlideCheck_CheckedChanged);
			// 
			// _verticalPositionFromLabel
			// 
			resources.ApplyResources(this._verticalPositionFromLabel, "_verticalPositionFromLabel");
			this._verticalPositionFromLabel.Name = "_verticalPositionFromLabel";
			this._mozartHelp.SetShowHelp(this._verticalPositionFromLabel, ((bool)(resources.GetObject("_verticalPositionFromLabel.ShowHelp"))));
			// 
			// _verticalPositionReferencePointCombo
			// 
			this._verticalPositionReferencePointCombo.DropDownHeight = 128;
			resources.ApplyResources(this._verticalPositionReferencePointCombo, "_verticalPositionReferencePointCombo");
			this._verticalPositionReferencePointCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._verticalPositionReferencePointCombo, resources.GetString("_verticalPositionReferencePointCombo.HelpKeyword"));
			this._mozartHelp.SetHelpString(this._verticalPositionReferencePointCombo, resources.GetString("_verticalPositionReferencePointCombo.HelpString"));
			this._verticalPositionReferencePointCombo.Name = "_verticalPositionReferencePointCombo";
			this._mozartHelp.SetShowHelp(this._verticalPositionReferencePointCombo, ((bool)(resources.GetObject("_verticalPositionReferencePointCombo.ShowHelp"))));
			this._verticalPositionReferencePointCombo.Sorted = true;
			this._verticalPositionReferencePointCombo.SelectedIndexChanged += new System.EventHandler(this._verticalPositionReferencePointCombo_SelectedIndexChanged);
			// 
			// _horizontalPositionReferencePointCombo
			// 
			this._horizontalPositionReferencePointCombo.DropDownHeight = 128;
			resources.ApplyResources(this._horizontalPositionReferencePointCombo, "_horizontalPositionReferencePointCombo");
			this._horizontalPositionReferencePointCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._horizontalPositionReferencePointCombo, resources.GetString("_horizontalPositionReferencePointCombo.HelpKeyword"));
			this._mozartHelp.SetHelpString(this._horizontalPositionReferencePointCombo, resources.GetString("_horizontalPositionReferencePointCombo.HelpString"));
			this._horizontalPositionReferencePointCombo.Name = "_horizontalPositionReferencePointCombo";
			this._mozartHelp.SetShowHelp(this._horizontalPositionReferencePointCombo, ((bool)(resources.GetObject("_horizontalPositionReferencePointCombo.ShowHelp"))));
			this._horizontalPositionReferencePointCombo.Sorted = true;
			this._horizontalPositionReferencePointCombo.SelectedIndexChanged += new System.EventHandler(this._horizontalPositionReferencePointCombo_SelectedIndexChanged);
			// 
			// _horizontalPositionFromLabel
			// 
			resources.ApplyResources(this._horizontalPositionFromLabel, "_horizontalPositionFromLabel");
			this._horizontalPositionFromLabel.Name = "_horizontalPositionFromLabel";
			this._mozartHelp.SetShowHelp(this._horizontalPositionFromLabel, ((bool)(resources.GetObject("_horizontalPositionFromLabel.ShowHelp"))));
			// 
			// _verticalPositionLabel
			// 
			this._mozartHelp.SetHelpString(this._verticalPositionLabel, resources.GetString("_verticalPositionLabel.HelpString"));
			resources.ApplyResources(this._verticalPositionLabel, "_verticalPositionLabel");
			this._verticalPositionLabel.Name = "_verticalPositionLabel";
			this._mozartHelp.SetShowHelp(this._verticalPositionLabel, ((bool)(resources.GetObject("_verticalPositionLabel.ShowHelp"))));
			// 
			// _verticalPositionUnitsCombo
			// 
			this._verticalPositionUnitsCombo.DropDownHeight = 128;
			resources.ApplyResources(this._verticalPositionUnitsCombo, "_verticalPositionUnitsCombo");
			this._verticalPositionUnitsCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._verticalPositionUnitsCombo, resources.GetString("_verticalPositionUnitsCombo.HelpKeyword"));
			this._mozartHelp.SetHelpString(this._verticalPositionUnitsCombo, resources.GetString("_verticalPositionUnitsCombo.HelpString"));
			this._verticalPositionUnitsCombo.Name = "_verticalPositionUnitsCombo";
			this._mozartHelp.SetShowHelp(this._verticalPositionUnitsCombo, ((bool)(resources.GetObject("_verticalPositionUnitsCombo.ShowHelp"))));
			this._verticalPositionUnitsCombo.Sorted = true;
			this._verticalPositionUnitsCombo.SelectedIndexChanged += new System.EventHandler(this._verticalPositionUnitsCombo_SelectedIndexChanged);
			// 
			// _verticalPositionSpin
			// 
			resources.ApplyResources(this._verticalPositionSpin, "_verticalPositionSpin");
			this._mozartHelp.SetHelpString(this._verticalPositionSpin, resources.GetString("_verticalPositionSpin.HelpString"));
			this._verticalPositionSpin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this._verticalPositionSpin.Name = "_verticalPositionSpin";
			this._mozartHelp.SetShowHelp(this._verticalPositionSpin, ((bool)(resources.GetObject("_verticalPositionSpin.ShowHelp"))));
			this._verticalPositionSpin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// _horizontalPositionLabel
			// 
			this._mozartHelp.SetHelpString(this._horizontalPositionLabel, resources.GetString("_horizontalPositionLabel.HelpString"));
			resources.ApplyResources(this._horizontalPositionLabel, "_horizontalPositionLabel");
			this._horizontalPositionLabel.Name = "_horizontalPositionLabel";
			this._mozartHelp.SetShowHelp(this._horizontalPositionLabel, ((bool)(resources.GetObject("_horizontalPositionLabel.ShowHelp"))));
			// 
			// _horizontalPositionUnitsCombo
			// 
			this._horizontalPositionUnitsCombo.DropDownHeight = 128;
			resources.ApplyResources(this._horizontalPositionUnitsCombo, "_horizontalPositionUnitsCombo");
			this._horizontalPositionUnitsCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._horizontalPositionUnitsCombo, resources.GetString("_horizontalPositionUnitsCombo.HelpKeyword"));
			this._mozartHelp.SetHelpString(this._horizontalPositionUnitsCombo, resources.GetString("_horizontalPositionUnitsCombo.HelpString"));
			this._horizontalPositionUnitsCombo.Name = "_horizontalPositionUnitsCombo";
			this._mozartHelp.SetShowHelp(this._horizontalPositionUnitsCombo, ((bool)(resources.GetObject("_horizontalPositionUnitsCombo.ShowHelp"))));
			this._horizontalPositionUnitsCombo.Sorted = true;
			this._horizontalPositionUnitsCombo.SelectedIndexChanged += new System.EventHandler(this._horizontalPositionUnitsCombo_SelectedIndexChanged);
			// 
			// _horizontalPositionSpin
			// 
			resources.ApplyResources(this._horizontalPositionSpin, "_horizontalPositionSpin");
			this._mozartHelp.SetHelpString(this._horizontalPositionSpin, resources.GetString("_horizontalPositionSpin.HelpString"));
			this._horizontalPositionSpin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this._horizontalPositionSpin.Name = "_horizontalPositionSpin";
			this._mozartHelp.SetShowHelp(this._horizontalPositionSpin, ((bool)(resources.GetObject("_horizontalPositionSpin.ShowHelp"))));
			this._horizontalPositionSpin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// _powerPointPositionGroup
			// 
			this._powerPointPositionGroup.Controls.Add(this._usePersistedPositionCheck);
			this._powerPointPositionGroup.Controls.Add(this._powerPointGraphScaleGroup);
			this._mozartHelp.SetHelpString(this._powerPointPositionGroup, resources.GetString("_powerPointPositionGroup.HelpString"));
			resources.ApplyResources(this._powerPointPositionGroup, "_powerPointPositionGroup");
			this._powerPointPositionGroup.Name = "_powerPointPositionGroup";
			this._mozartHelp.SetShowHelp(this._powerPointPositionGroup, ((bool)(resources.GetObject("_powerPointPositionGroup.ShowHelp"))));
			this._powerPointPositionGroup.TabStop = false;
			// 
			// _usePersistedPositionCheck
			// 
			this._mozartHelp.SetHelpString(this._usePersistedPositionCheck, resources.GetString("_usePersistedPositionCheck.HelpString"));
			resources.ApplyResources(this._usePersistedPositionCheck, "_usePersistedPositionCheck");
			this._usePersistedPositionCheck.Name = "_usePersistedPositionCheck";
			this._mozartHelp.SetShowHelp(this._usePersistedPositionCheck, ((bool)(resources.GetObject("_usePersistedPositionCheck.ShowHelp"))));
			this._usePersistedPositionCheck.UseVisualStyleBackColor = true;
			// 
			// $this
			// 
			this.Controls.Add(this._powerPointPositionGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsPowerPointPositionControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._powerPointGraphScaleGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._verticalPositionSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._horizontalPositionSpin)).EndInit();
			this._powerPointPositionGroup.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disposes the component container only when called with disposing set to true. The base
        /// call then disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
    }
}
