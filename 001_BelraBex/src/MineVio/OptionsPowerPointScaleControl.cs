/*
 * Shows PowerPoint scaling settings from BelraBex.Kernel.ConfigOptions in two parallel groups of
 * controls, one for charts and one for everything else, and writes them back on request.
 * Initialize fills the unit combos and then loads the stored values, because the loaded unit text
 * can only select an item that already exists. While the user edits, event handlers keep the
 * enabled states, the locked width and height pair and the fixed-size units consistent.
 * _graphUnits and _nonGraphUnits hold the unit each group currently shows, so a unit switch can
 * convert the sizes from the previous unit. SaveOptions copies everything back and returns any
 * restart messages gathered through AddRestartOption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
    internal class OptionsPowerPointScaleControl : UserControl
    {
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart messages separated by Environment.NewLine, returned unchanged by SaveOptions;
		/// Initialize resets it to empty.
		/// </summary>
		private string _restartOptions;

		/// <summary>
		/// Unit the chart fixed-size spins are currently expressed in. AdjustFixedUnits reads it as
		/// the old unit before it overwrites it, so it must always match what the spins hold.
		/// </summary>
		private BelraBex.EnumScaleFixedSizeUnit _graphUnits;
		private BelraBex.EnumScaleFixedSizeUnit _nonGraphUnits;

		public OptionsPowerPointScaleControl()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();
		}

		/// <summary>
		/// Must run before the control is used, since it fills the combos and loads the settings.
		/// An exception from either step is shown to the user as a message instead of propagating.
		/// If the combos fail to fill, the settings are not loaded.
		/// </summary>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			this._applicationAssistant = appAssist;
			this._restartOptions = string.Empty;

			try
			{
				this.PopulateFixedUnitsCombos();
				this.PopulateConfigOptions();
			}
			catch (Exception e)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		/// <summary>
		/// Both combos get the same five localized names. The designer sets Sorted on both, so they
		/// list the names alphabetically, not in array order, and later code matches units by text
		/// rather than by index.
		/// </summary>
		internal void PopulateFixedUnitsCombos()
		{
			string[] unitsList = new string[]
			{
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"),
				BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS")
			};

			// Clearing first replaces any items the designer or an earlier call added, so repeated
			// calls never duplicate entries.
			this._graphFixedUnitsCombo.Items.Clear();
			this._graphFixedUnitsCombo.Items.AddRange(unitsList);

			this._nonGraphFixedUnitsCombo.Items.Clear();
			this._nonGraphFixedUnitsCombo.Items.AddRange(unitsList);
		}

		/// <summary>
		/// Puts the localized name of a unit into the combo. A unit outside the five handled values
		/// leaves the current text as it is.
		/// </summary>
		private void SetFixedUnitsComboText(BelraBex.EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo)
		{
			if (fixedUnits == BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL)
				unitsCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS");
			else if (fixedUnits == BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER)
				unitsCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS");
			else if (fixedUnits == BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_INCH)
				unitsCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES");
			else if (fixedUnits == BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL)
				unitsCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS");
			else if (fixedUnits == BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_POINT)
				unitsCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS");
		}

		/// <summary>
		/// Ratios and the slide percent are truncated to int, and fixed sizes become float. For
		/// example, a width of 2.54 centimeters is stored as 2.54f and a ratio of 150 as 150.
		/// </summary>
		internal string SaveOptions()
		{
			// The relative radio is stored as 1 and the fixed radio as 0. The two radios share a
			// group, so exactly one of them is expected to be checked.
			BelraBex.Kernel.ConfigOptions.PowerPointChartScaleOption = (BelraBex.EnumScaleDisplayOption)((this._graphScaleRelativeRadio.Checked == true) ? 1 : 0);
			BelraBex.Kernel.ConfigOptions.PowerPointChartWidthRatio = (int)this._graphRelativeWidthSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointChartHeightRatio = (int)this._graphRelativeHeightSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointChartLockAspectRatio = this._graphLockAspectCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PowerPointChartWidth = (float)this._graphFixedWidthSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointChartHeight = (float)this._graphFixedHeightSpin.Value;
			// Saves the tracked unit field, not the combo text. The field is loaded with the stored
			// unit and changes through AdjustFixedUnits, which runs from the combo's
			// SelectedIndexChanged handler.
			BelraBex.Kernel.ConfigOptions.PowerPointChartFixedSizeUnit = this._graphUnits;

			BelraBex.Kernel.ConfigOptions.PowerPointNonChartScaleOption = (BelraBex.EnumScaleDisplayOption)((this._nonGraphScaleRelativeRadio.Checked == true) ? 1 : 0);
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartWidthRatio = (int)this._nonGraphRelativeWidthSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartHeightRatio = (int)this._nonGraphRelativeHeightSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartLockAspectRatio = this._nonGraphLockAspectCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartWidth = (float)this._nonGraphFixedWidthSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartHeight = (float)this._nonGraphFixedHeightSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartFixedSizeUnit = this._nonGraphUnits;

			// One checkbox and one spin serve both charts and non-charts, so saving writes the
			// same values to both settings even if they differed when loaded.
			BelraBex.Kernel.ConfigOptions.PowerPointChartNotExceedSlide = this._dontExceedSlideCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartNotExceedSlide = this._dontExceedSlideCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PowerPointChartNotExceedSlidePercent = (int)this._dontExceedSlideSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartNotExceedSlidePercent = (int)this._dontExceedSlideSpin.Value;
			BelraBex.Kernel.ConfigOptions.PowerPointChartRefreshUsingPersistedSize = this._usePersistedSizeCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PowerPointNonChartRefreshUsingPersistedSize = this._usePersistedSizeCheck.Checked;

			return this._restartOptions;
		}

		/// <summary>
		/// Expects a non-null string. An empty option is ignored. Otherwise it is appended after a
		/// newline, so adding "A" and then "B" yields "A", a newline and "B".
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if (option.Length == 0)
			    return;

			if (this._restartOptions.Length == 0)
				this._restartOptions = option;
			else
				this._restartOptions = this._restartOptions + Environment.NewLine + option;
		}

		/// <summary>
		/// Loads settings into the controls. The radio, check and spin assignments can raise the
		/// handlers below, which is why the enable methods run again at the end with the final
		/// radio states.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			if (BelraBex.Kernel.ConfigOptions.PowerPointChartScaleOption == BelraBex.EnumScaleDisplayOption.SCALE_PROPORTIONAL)
				this._graphScaleRelativeRadio.Checked = true;
			else
				this._graphScaleFixedRadio.Checked = true;
			
			this._graphLockAspectCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointChartLockAspectRatio;
			BelraBex.Utils.SetSpinValue(this._graphRelativeWidthSpin, BelraBex.Kernel.ConfigOptions.PowerPointChartWidthRatio);
			BelraBex.Utils.SetSpinValue(this._graphRelativeHeightSpin, BelraBex.Kernel.ConfigOptions.PowerPointChartHeightRatio);
			// The unit field is set before the combo text on purpose. Changing the text can select
			// the matching item and fire SelectedIndexChanged, and AdjustFixedUnits then sees the
			// same unit as old and new, so it only applies the unit's decimal places and limits
			// and does not convert from a stale unit.
			this._graphUnits = BelraBex.Kernel.ConfigOptions.PowerPointChartFixedSizeUnit;
			this.SetFixedUnitsComboText(BelraBex.Kernel.ConfigOptions.PowerPointChartFixedSizeUnit, this._graphFixedUnitsCombo);
			// The fixed sizes are loaded after the unit, so they land in spins whose range and
			// decimal places match that unit.
			BelraBex.Utils.SetSpinValue(this._graphFixedWidthSpin, BelraBex.Kernel.ConfigOptions.PowerPointChartWidth);
			BelraBex.Utils.SetSpinValue(this._graphFixedHeightSpin, BelraBex.Kernel.ConfigOptions.PowerPointChartHeight);

			if (BelraBex.Kernel.ConfigOptions.PowerPointNonChartScaleOption == BelraBex.EnumScaleDisplayOption.SCALE_PROPORTIONAL)
				this._nonGraphScaleRelativeRadio.Checked = true;
			else
				this._nonGraphScaleFixedRadio.Checked = true;

			this._nonGraphLockAspectCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointNonChartLockAspectRatio;
			BelraBex.Utils.SetSpinValue(this._nonGraphRelativeWidthSpin, BelraBex.Kernel.ConfigOptions.PowerPointNonChartWidthRatio);
			BelraBex.Utils.SetSpinValue(this._nonGraphRelativeHeightSpin, BelraBex.Kernel.ConfigOptions.PowerPointNonChartHeightRatio);
			this._nonGraphUnits = BelraBex.Kernel.ConfigOptions.PowerPointNonChartFixedSizeUnit;
			this.SetFixedUnitsComboText(BelraBex.Kernel.ConfigOptions.PowerPointNonChartFixedSizeUnit, this._nonGraphFixedUnitsCombo);
			BelraBex.Utils.SetSpinValue(this._nonGraphFixedWidthSpin, BelraBex.Kernel.ConfigOptions.PowerPointNonChartWidth);
			BelraBex.Utils.SetSpinValue(this._nonGraphFixedHeightSpin, BelraBex.Kernel.ConfigOptions.PowerPointNonChartHeight);

			// The two stored settings collapse into one control. The box is checked if either flag
			// is true, and the spin shows the smaller percent. For example, 80 for charts and 120
			// for non-charts shows 80.
			this._dontExceedSlideCheck.Checked = (BelraBex.Kernel.ConfigOptions.PowerPointChartNotExceedSlide == true) || (BelraBex.Kernel.ConfigOptions.PowerPointNonChartNotExceedSlide == true);
			this._dontExceedSlideSpin.Value = Math.Min(BelraBex.Kernel.ConfigOptions.PowerPointChartNotExceedSlidePercent, BelraBex.Kernel.ConfigOptions.PowerPointNonChartNotExceedSlidePercent);
			this._usePersistedSizeCheck.Checked = (BelraBex.Kernel.ConfigOptions.PowerPointChartRefreshUsingPersistedSize == true) || (BelraBex.Kernel.ConfigOptions.PowerPointNonChartRefreshUsingPersistedSize == true);

			// The two group methods enable controls from the radios alone, and EnableConfigOptions
			// then recomputes the same controls with the setting locks applied. Swapping the order
			// would drop the locks.
			this.EnableGraphControls();
			this.EnableNonGraphControls();
			this.EnableConfigOptions();
			
			// The ratio limits are applied after the values are loaded. A NumericUpDown moves its
			// value into the new range when Minimum or Maximum passes it.
			this._graphRelativeWidthSpin.Minimum = this._graphRelativeHeightSpin.Minimum = BelraBex.Kernel.ConfigOptions.ScaleRatioLimitMinimum;
			this._graphRelativeWidthSpin.Maximum = this._graphRelativeHeightSpin.Maximum = BelraBex.Kernel.ConfigOptions.ScaleRatioLimitMaximum;

			this._nonGraphRelativeWidthSpin.Minimum = this._nonGraphRelativeHeightSpin.Minimum = BelraBex.Kernel.ConfigOptions.ScaleRatioLimitMinimum;
			this._nonGraphRelativeWidthSpin.Maximum = this._nonGraphRelativeHeightSpin.Maximum = BelraBex.Kernel.ConfigOptions.ScaleRatioLimitMaximum;
		}

		private void EnableConfigOptions()
		{
			// The relative and fixed radios of a group share one lockable setting. Each dependent
			// control needs its group's radios enabled, its mode's radio checked and its own
			// setting unlocked.
			this._graphScaleRelativeRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Scale Option");
			this._graphScaleFixedRadio.Enabled = this._graphScaleRelativeRadio.Enabled;
			this._graphRelativeWidthSpin.Enabled = (this._graphScaleRelativeRadio.Enabled == true) && (this._graphScaleRelativeRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Width Ratio") == true);
			this._graphRelativeHeightSpin.Enabled = (this._graphScaleRelativeRadio.Enabled == true) && (this._graphScaleRelativeRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Height Ratio") == true);
			// The "x" label between width and height is enabled only when both spins are enabled.
			// The percent label needs only one of them.
			this._graphRelativeXLabel.Enabled = (this._graphRelativeWidthSpin.Enabled == true) && (this._graphRelativeHeightSpin.Enabled == true);
			this._graphRelativePercentLabel.Enabled = (this._graphRelativeWidthSpin.Enabled == true) || (this._graphRelativeHeightSpin.Enabled == true);
			this._graphLockAspectCheck.Enabled = (this._graphScaleRelativeRadio.Enabled == true) && (this._graphScaleRelativeRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Lock Aspect Ratio") == true);
			this._graphFixedWidthSpin.Enabled = (this._graphScaleFixedRadio.Enabled == true) && (this._graphScaleFixedRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Width") == true);
			this._graphFixedHeightSpin.Enabled = (this._graphScaleFixedRadio.Enabled == true) && (this._graphScaleFixedRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Height") == true);
			this._graphFixedXLabel.Enabled = (this._graphFixedWidthSpin.Enabled == true) && (this._graphFixedHeightSpin.Enabled == true);
			this._graphFixedUnitsCombo.Enabled = (this._graphScaleFixedRadio.Enabled == true) && (this._graphScaleFixedRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Fixed Size Unit") == true);

			this._nonGraphScaleRelativeRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Scale Option");
			this._nonGraphScaleFixedRadio.Enabled = this._nonGraphScaleRelativeRadio.Enabled;
			this._nonGraphRelativeWidthSpin.Enabled = (this._nonGraphScaleRelativeRadio.Enabled == true) && (this._nonGraphScaleRelativeRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Width Ratio") == true);
			this._nonGraphRelativeHeightSpin.Enabled = (this._nonGraphScaleRelativeRadio.Enabled == true) && (this._nonGraphScaleRelativeRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Height Ratio") == true);
			this._nonGraphRelativeXLabel.Enabled = (this._nonGraphRelativeWidthSpin.Enabled == true) && (this._nonGraphRelativeHeightSpin.Enabled == true);
			this._nonGraphRelativePercentLabel.Enabled = (this._nonGraphRelativeWidthSpin.Enabled == true) || (this._nonGraphRelativeHeightSpin.Enabled == true);
			this._nonGraphLockAspectCheck.Enabled = (this._nonGraphScaleRelativeRadio.Enabled == true) && (this._nonGraphScaleRelativeRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Lock Aspect Ratio") == true);
			this._nonGraphFixedWidthSpin.Enabled = (this._nonGraphScaleFixedRadio.Enabled == true) && (this._nonGraphScaleFixedRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Width") == true);
			this._nonGraphFixedHeightSpin.Enabled = (this._nonGraphScaleFixedRadio.Enabled == true) && (this._nonGraphScaleFixedRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Graph Height") == true);
			this._nonGraphFixedXLabel.Enabled = (this._nonGraphFixedWidthSpin.Enabled == true) && (this._nonGraphFixedHeightSpin.Enabled == true);
			this._nonGraphFixedUnitsCombo.Enabled = (this._nonGraphScaleFixedRadio.Enabled == true) && (this._nonGraphScaleFixedRadio.Checked == true) && (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Fixed Size Unit") == true);

			// The shared checkbox stays usable while either of its two underlying settings is
			// unlocked. The spin additionally requires the box to be checked.
			this._dontExceedSlideCheck.Enabled = (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Not Exceed Slide") == true) || (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Not Exceed Slide") == true);
			this._dontExceedSlideSpin.Enabled = (this._dontExceedSlideCheck.Checked == true) && ((BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Not Exceed Slide Percent") == true) || (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Not Exceed Slide Percent") == true));
			this._dontExceedSlideLabel.Enabled = this._dontExceedSlideSpin.Enabled;
			this._usePersistedSizeCheck.Enabled = (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Chart Refresh Using Persisted Size") == true) || (BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Non-Chart Refresh Using Persisted Size") == true);
		}

		/// <summary>
		/// When the typed text is not valid for the spin, it shows the out-of-range message with
		/// the text and the spin's limits, then refocuses the spin and selects all of its text so
		/// the user can retype.
		/// </summary>
		private void ValidateSpinControl(object sender, EventArgs e)
		{
			NumericUpDown spin = (NumericUpDown)sender;

			if (BelraBex.Utils.IsValidSpinText(spin) == false)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", spin.Text, spin.Minimum.ToString(), spin.Maximum.ToString()));
				spin.Focus();
				spin.Select(0, spin.Text.Length);
			}
		}

		/// <summary>
		/// Enables the relative-mode chart controls when the relative radio is checked and the
		/// fixed-mode ones when the fixed radio is checked. It ignores setting locks, so it must be
		/// followed by EnableConfigOptions.
		/// </summary>
		private void EnableGraphControls()
		{
			this._graphRelativeWidthSpin.Enabled = this._graphScaleRelativeRadio.Checked;
			this._graphRelativeXLabel.Enabled = this._graphRelativeWidthSpin.Enabled;
			this._graphRelativeHeightSpin.Enabled = this._graphRelativeWidthSpin.Enabled;
			this._graphRelativePercentLabel.Enabled = this._graphRelativeWidthSpin.Enabled;
			this._graphLockAspectCheck.Enabled = this._graphRelativeWidthSpin.Enabled;

			this._graphFixedWidthSpin.Enabled = this._graphScaleFixedRadio.Checked;
			this._graphFixedXLabel.Enabled = this._graphFixedWidthSpin.Enabled;
			this._graphFixedHeightSpin.Enabled = this._graphFixedWidthSpin.Enabled;
			this._graphFixedUnitsCombo.Enabled = this._graphFixedWidthSpin.Enabled;
		}

		private void EnableNonGraphControls()
		{
			this._nonGraphRelativeWidthSpin.Enabled = this._nonGraphScaleRelativeRadio.Checked;
			this._nonGraphRelativeXLabel.Enabled = this._nonGraphRelativeWidthSpin.Enabled;
			this._nonGraphRelativeHeightSpin.Enabled = this._nonGraphRelativeWidthSpin.Enabled;
			this._nonGraphRelativePercentLabel.Enabled = this._nonGraphRelativeWidthSpin.Enabled;
			this._nonGraphLockAspectCheck.Enabled = this._nonGraphRelativeWidthSpin.Enabled;

			this._nonGraphFixedWidthSpin.Enabled = this._nonGraphScaleFixedRadio.Checked;
			this._nonGraphFixedXLabel.Enabled = this._nonGraphFixedWidthSpin.Enabled;
			this._nonGraphFixedHeightSpin.Enabled = this._nonGraphFixedWidthSpin.Enabled;
			this._nonGraphFixedUnitsCombo.Enabled = this._nonGraphFixedWidthSpin.Enabled;
		}

		/// <summary>
		/// Reacts to a unit chosen in a combo. It maps the combo text to a unit, sets two decimal
		/// places for centimeters and inches and none otherwise, looks up that unit's limits, and
		/// converts both sizes from the previous unit. Text that matches no name leaves the unit
		/// and the width's decimal places unchanged.
		/// </summary>
		private void AdjustFixedUnits(ref BelraBex.EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo, ref NumericUpDown widthSpin, ref NumericUpDown heightSpin)
		{
			BelraBex.EnumScaleFixedSizeUnit oldFixedUnits = fixedUnits;
			decimal minimum = 1;
			// A unit outside the switch cases keeps these defaults, which limits both spins to
			// exactly 1.
			decimal maximum = 1;

			if (unitsCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"))
			{
				widthSpin.DecimalPlaces = 0;
				fixedUnits = BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL;
			}
			else if (unitsCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"))
			{
				widthSpin.DecimalPlaces = 2;
				fixedUnits = BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER;
			}
			else if (unitsCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"))
			{
				widthSpin.DecimalPlaces = 2;
				fixedUnits = BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_INCH;
			}
			else if (unitsCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"))
			{
				widthSpin.DecimalPlaces = 0;
				fixedUnits = BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			}
			else if (unitsCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS"))
			{
				widthSpin.DecimalPlaces = 0;
				fixedUnits = BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
			}
			// The height spin always copies the width spin's decimal places, whichever branch set
			// them.
			heightSpin.DecimalPlaces = widthSpin.DecimalPlaces;

			switch (fixedUnits)
			{
				case BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL:
					minimum = BelraBex.Kernel.ConfigOptions.ScaleCellLimitMinimum;
					maximum = BelraBex.Kernel.ConfigOptions.ScaleCellLimitMaximum;
					break;
				
				case BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
					minimum = BelraBex.Kernel.ConfigOptions.ScaleInchLimitMinimum;
					maximum = BelraBex.Kernel.ConfigOptions.ScaleInchLimitMaximum;
					break;
				
				case BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
					minimum = BelraBex.Kernel.ConfigOptions.ScaleCentimeterLimitMinimum;
					maximum = BelraBex.Kernel.ConfigOptions.ScaleCentimeterLimitMaximum;
					break;
				
				case BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
					minimum = BelraBex.Kernel.ConfigOptions.ScalePointLimitMinimum;
					maximum = BelraBex.Kernel.ConfigOptions.ScalePointLimitMaximum;
					break;
				
				case BelraBex.EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
					minimum = BelraBex.Kernel.ConfigOptions.ScalePixelLimitMinimum;
					maximum = BelraBex.Kernel.ConfigOptions.ScalePixelLimitMaximum;
					break;
			}			
			decimal newWidth = widthSpin.Value;
			decimal newHeight = heightSpin.Value;
			// Both values are converted from oldFixedUnits, captured before fixedUnits was
			// overwritten, into the new unit and bounded by the new limits. The boolean tells the
			// helper which of the two values it is given.
			newWidth = BelraBex.Utils.ConvertFixedUnitsAndGetValue(oldFixedUnits, fixedUnits, newWidth, true, minimum, maximum);
			newHeight = BelraBex.Utils.ConvertFixedUnitsAndGetValue(oldFixedUnits, fixedUnits, newHeight, false, minimum, maximum);
			// Limits are set before the values so that a converted value outside the previous
			// unit's range is not rejected by the spin.
			heightSpin.Minimum = widthSpin.Minimum = minimum;
			heightSpin.Maximum = widthSpin.Maximum = maximum;
			widthSpin.Value = newWidth;
			heightSpin.Value = newHeight;
		}

        /// <summary>
        /// When the lock is turned on, the larger of the relative width and height is lowered to
        /// the smaller. For example, 120 by 90 becomes 90 by 90. Turning it off changes nothing.
        /// </summary>
        private void _graphLockAspectCheck_CheckedChanged(object sender, EventArgs e)
        {
			if (this._graphLockAspectCheck.Checked == true)
				if (this._graphRelativeWidthSpin.Value < this._graphRelativeHeightSpin.Value)
					this._graphRelativeHeightSpin.Value = this._graphRelativeWidthSpin.Value;
				else
					this._graphRelativeWidthSpin.Value = this._graphRelativeHeightSpin.Value;
		}

        private void _nonGraphLockAspectCheck_CheckedChanged(object sender, EventArgs e)
        {
			if (this._nonGraphLockAspectCheck.Checked == true)
				if (this._nonGraphRelativeWidthSpin.Value < this._nonGraphRelativeHeightSpin.Value)
					this._nonGraphRelativeHeightSpin.Value = this._nonGraphRelativeWidthSpin.Value;
				else
					this._nonGraphRelativeWidthSpin.Value = this._nonGraphRelativeHeightSpin.Value;
		}

        /// <summary>
        /// While the lock is on, each relative spin copies its value to the other. The exchange
        /// stops after one round because setting a NumericUpDown to its current value does not
        /// raise ValueChanged again.
        /// </summary>
        private void _graphRelativeWidthSpin_ValueChanged(object sender, EventArgs e)
        {
			if (this._graphLockAspectCheck.Checked == true)
				this._graphRelativeHeightSpin.Value = this._graphRelativeWidthSpin.Value;
		}

        private void _graphRelativeHeightSpin_ValueChanged(object sender, EventArgs e)
        {
			if (this._graphLockAspectCheck.Checked == true)
				this._graphRelativeWidthSpin.Value = this._graphRelativeHeightSpin.Value;
		}

        private void _nonGraphRelativeWidthSpin_ValueChanged(object sender, EventArgs e)
        {
			if (this._nonGraphLockAspectCheck.Checked == true)
				this._nonGraphRelativeHeightSpin.Value = this._nonGraphRelativeWidthSpin.Value;
		}

        private void _nonGraphRelativeHeightSpin_ValueChanged(object sender, EventArgs e)
        {
			if (this._nonGraphLockAspectCheck.Checked == true)
				this._nonGraphRelativeWidthSpin.Value = this._nonGraphRelativeHeightSpin.Value;
		}

        /// <summary>
        /// Only the relative radio is wired. Checking the fixed radio unchecks this one in the same
        /// group, so this handler covers both directions.
        /// </summary>
        private void _graphScaleRelativeRadio_CheckedChanged(object sender, EventArgs e)
        {
			this.EnableGraphControls();
			this.EnableConfigOptions();
		}

        private void _nonGraphScaleRelativeRadio_CheckedChanged(object sender, EventArgs e)
        {
			this.EnableNonGraphControls();
			this.EnableConfigOptions();
		}

        /// <summary>
        /// First follows the checkbox alone, then EnableConfigOptions applies the setting locks on
        /// top.
        /// </summary>
        private void _dontExceedSlideCheck_CheckedChanged(object sender, EventArgs e)
        {
			this._dontExceedSlideSpin.Enabled = this._dontExceedSlideCheck.Checked;
			this._dontExceedSlideLabel.Enabled = this._dontExceedSlideSpin.Enabled;
			this.EnableConfigOptions();
		}

        /// <summary>
        /// The field is passed by ref so AdjustFixedUnits can update the unit that SaveOptions
        /// later stores.
        /// </summary>
        private void _graphFixedUnitsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
			this.AdjustFixedUnits(ref this._graphUnits, this._graphFixedUnitsCombo, ref this._graphFixedWidthSpin, ref this._graphFixedHeightSpin);
		}

        private void _nonGraphFixedUnitsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
			this.AdjustFixedUnits(ref this._nonGraphUnits, this._nonGraphFixedUnitsCombo, ref this._nonGraphFixedWidthSpin, ref this._nonGraphFixedHeightSpin);
		}

        /// <summary>
        /// Designer-generated layout. The items it gives the non-chart combo are replaced when
        /// PopulateFixedUnitsCombos runs, and its spin values and ranges are defaults that
        /// PopulateConfigOptions and AdjustFixedUnits overwrite.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPowerPointScaleControl));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._powerPointGraphScaleGroup = new System.Windows.Forms.GroupBox();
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
			this._powerPointGraphNonScaleGroup = new System.Windows.Forms.GroupBox();
			this._nonGraphFixedUnitsCombo = new System.Windows.Forms.ComboBox();
			this._nonGraphFixedXLabel = new System.Windows.Forms.Label();
			this._nonGraphFixedHeightSpin = new System.Windows.Forms.NumericUpDown();
			this._nonGraphFixedWidthSpin = new System.Windows.Forms.NumericUpDown();
			this._nonGraphScaleFixedRadio = new System.Windows.Forms.RadioButton();
			this._nonGraphLockAspectCheck = new System.Windows.Forms.CheckBox();
			this._nonGraphRelativePercentLabel = new System.Windows.Forms.Label();
			this._nonGraphRelativeXLabel = new System.Windows.Forms.Label();
			this._nonGraphRelativeHeightSpin = new System.Windows.Forms.NumericUpDown();
			this._nonGraphRelativeWidthSpin = new System.Windows.Forms.NumericUpDown();
			this._nonGraphScaleRelativeRadio = new System.Windows.Forms.RadioButton();
			this._dontExceedSlideSpin = new System.Windows.Forms.NumericUpDown();
			this._dontExceedSlideLabel = new System.Windows.Forms.Label();
			this._powerPointScaleGroup = new System.Windows.Forms.GroupBox();
			this._usePersistedSizeCheck = new System.Windows.Forms.CheckBox();
			this._dontExceedSlideCheck = new System.Windows.Forms.CheckBox();
			this._powerPointGraphScaleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._graphFixedHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._graphFixedWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._graphRelativeHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._graphRelativeWidthSpin)).BeginInit();
			this._powerPointGraphNonScaleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphFixedHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphFixedWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphRelativeHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphRelativeWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dontExceedSlideSpin)).BeginInit();
			this._powerPointScaleGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _powerPointGraphScaleGroup
			// 
			this._powerPointGraphScaleGroup.Controls.Add(this._graphFixedUnitsCombo);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphFixedXLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphFixedHeightSpin);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphFixedWidthSpin);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphScaleFixedRadio);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphLockAspectCheck);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphRelativePercentLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphRelativeXLabel);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphRelativeHeightSpin);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphRelativeWidthSpin);
			this._powerPointGraphScaleGroup.Controls.Add(this._graphScaleRelativeRadio);
			this._mozartHelp.SetHelpString(this._powerPointGraphScaleGroup, resources.GetString("_powerPointGraphScaleGroup.HelpString"));
			resources.ApplyResources(this._powerPointGraphScaleGroup, "_powerPointGraphScaleGroup");
			this._powerPointGraphScaleGroup.Name = "_powerPointGraphScaleGroup";
			this._mozartHelp.SetShowHelp(this._powerPointGraphScaleGroup, ((bool)(resources.GetObject("_powerPointGraphScaleGroup.ShowHelp"))));
			this._powerPointGraphScaleGroup.TabStop = false;
			// 
			// _graphFixedUnitsCombo
			// 
			this._graphFixedUnitsCombo.DropDownHeight = 128;
			resources.ApplyResources(this._graphFixedUnitsCombo, "_graphFixedUnitsCombo");
			this._graphFixedUnitsCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._graphFixedUnitsCombo, resources.GetString("_graphFixedUnitsCombo.HelpKeyword"));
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
			// _powerPointGraphNonScaleGroup
			// 
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphFixedUnitsCombo);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphFixedXLabel);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphFixedHeightSpin);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphFixedWidthSpin);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphScaleFixedRadio);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphLockAspectCheck);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphRelativePercentLabel);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphRelativeXLabel);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphRelativeHeightSpin);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphRelativeWidthSpin);
			this._powerPointGraphNonScaleGroup.Controls.Add(this._nonGraphScaleRelativeRadio);
			this._mozartHelp.SetHelpString(this._powerPointGraphNonScaleGroup, resources.GetString("_powerPointGraphNonScaleGroup.HelpString"));
			resources.ApplyResources(this._powerPointGraphNonScaleGroup, "_powerPointGraphNonScaleGroup");
			this._powerPointGraphNonScaleGroup.Name = "_powerPointGraphNonScaleGroup";
			this._mozartHelp.SetShowHelp(this._powerPointGraphNonScaleGroup, ((bool)(resources.GetObject("_powerPointGraphNonScaleGroup.ShowHelp"))));
			this._powerPointGraphNonScaleGroup.TabStop = false;
			// 
			// _nonGraphFixedUnitsCombo
			// 
			this._nonGraphFixedUnitsCombo.DropDownHeight = 128;
			resources.ApplyResources(this._nonGraphFixedUnitsCombo, "_nonGraphFixedUnitsCombo");
			this._nonGraphFixedUnitsCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._nonGraphFixedUnitsCombo, resources.GetString("_nonGraphFixedUnitsCombo.HelpKeyword"));
			this._mozartHelp.SetHelpString(this._nonGraphFixedUnitsCombo, resources.GetString("_nonGraphFixedUnitsCombo.HelpString"));
			this._nonGraphFixedUnitsCombo.Items.AddRange(new object[] {
            resources.GetString("_nonGraphFixedUnitsCombo.Items"),
            resources.GetString("_nonGraphFixedUnitsCombo.Items1"),
            resources.GetString("_nonGraphFixedUnitsCombo.Items2")});
			this._nonGraphFixedUnitsCombo.Name = "_nonGraphFixedUnitsCombo";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedUnitsCombo, ((bool)(resources.GetObject("_nonGraphFixedUnitsCombo.ShowHelp"))));
			this._nonGraphFixedUnitsCombo.Sorted = true;
			this._nonGraphFixedUnitsCombo.SelectedIndexChanged += new System.EventHandler(this._nonGraphFixedUnitsCombo_SelectedIndexChanged);
			// 
			// _nonGraphFixedXLabel
			// 
			resources.ApplyResources(this._nonGraphFixedXLabel, "_nonGraphFixedXLabel");
			this._nonGraphFixedXLabel.Name = "_nonGraphFixedXLabel";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedXLabel, ((bool)(resources.GetObject("_nonGraphFixedXLabel.ShowHelp"))));
			// 
			// _nonGraphFixedHeightSpin
			// 
			resources.ApplyResources(this._nonGraphFixedHeightSpin, "_nonGraphFixedHeightSpin");
			this._mozartHelp.SetHelpString(this._nonGraphFixedHeightSpin, resources.GetString("_nonGraphFixedHeightSpin.HelpString"));
			this._nonGraphFixedHeightSpin.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this._nonGraphFixedHeightSpin.Name = "_nonGraphFixedHeightSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedHeightSpin, ((bool)(resources.GetObject("_nonGraphFixedHeightSpin.ShowHelp"))));
			this._nonGraphFixedHeightSpin.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			// 
			// _nonGraphFixedWidthSpin
			// 
			resources.ApplyResources(this._nonGraphFixedWidthSpin, "_nonGraphFixedWidthSpin");
			this._mozartHelp.SetHelpString(this._nonGraphFixedWidthSpin, resources.GetString("_nonGraphFixedWidthSpin.HelpString"));
			this._nonGraphFixedWidthSpin.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this._nonGraphFixedWidthSpin.Name = "_nonGraphFixedWidthSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedWidthSpin, ((bool)(resources.GetObject("_nonGraphFixedWidthSpin.ShowHelp"))));
			this._nonGraphFixedWidthSpin.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			// 
			// _nonGraphScaleFixedRadio
			// 
			this._mozartHelp.SetHelpString(this._nonGraphScaleFixedRadio, resources.GetString("_nonGraphScaleFixedRadio.HelpString"));
			resources.ApplyResources(this._nonGraphScaleFixedRadio, "_nonGraphScaleFixedRadio");
			this._nonGraphScaleFixedRadio.Name = "_nonGraphScaleFixedRadio";
			this._mozartHelp.SetShowHelp(this._nonGraphScaleFixedRadio, ((bool)(resources.GetObject("_nonGraphScaleFixedRadio.ShowHelp"))));
			this._nonGraphScaleFixedRadio.UseVisualStyleBackColor = true;
			// 
			// _nonGraphLockAspectCheck
			// 
			resources.ApplyResources(this._nonGraphLockAspectCheck, "_nonGraphLockAspectCheck");
			this._nonGraphLockAspectCheck.Checked = true;
			this._nonGraphLockAspectCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._mozartHelp.SetHelpString(this._nonGraphLockAspectCheck, resources.GetString("_nonGraphLockAspectCheck.HelpString"));
			this._nonGraphLockAspectCheck.Name = "_nonGraphLockAspectCheck";
			this._mozartHelp.SetShowHelp(this._nonGraphLockAspectCheck, ((bool)(resources.GetObject("_nonGraphLockAspectCheck.ShowHelp"))));
			this._nonGraphLockAspectCheck.UseVisualStyleBackColor = true;
			this._nonGraphLockAspectCheck.CheckedChanged += new System.EventHandler(this._nonGraphLockAspectCheck_CheckedChanged);
			// 
			// _nonGraphRelativePercentLabel
			// 
			resources.ApplyResources(this._nonGraphRelativePercentLabel, "_nonGraphRelativePercentLabel");
			this._nonGraphRelativePercentLabel.Name = "_nonGraphRelativePercentLabel";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativePercentLabel, ((bool)(resources.GetObject("_nonGraphRelativePercentLabel.ShowHelp"))));
			// 
			// _nonGraphRelativeXLabel
			// 
			resources.ApplyResources(this._nonGraphRelativeXLabel, "_nonGraphRelativeXLabel");
			this._nonGraphRelativeXLabel.Name = "_nonGraphRelativeXLabel";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativeXLabel, ((bool)(resources.GetObject("_nonGraphRelativeXLabel.ShowHelp"))));
			// 
			// _nonGraphRelativeHeightSpin
			// 
			this._mozartHelp.SetHelpString(this._nonGraphRelativeHeightSpin, resources.GetString("_nonGraphRelativeHeightSpin.HelpString"));
			resources.ApplyResources(this._nonGraphRelativeHeightSpin, "_nonGraphRelativeHeightSpin");
			this._nonGraphRelativeHeightSpin.Maximum = new decimal(new int[] {
				500,
				0,
				0,
				0});
			this._nonGraphRelativeHeightSpin.Minimum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this._nonGraphRelativeHeightSpin.Name = "_nonGraphRelativeHeightSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativeHeightSpin, ((bool)(resources.GetObject("_nonGraphRelativeHeightSpin.ShowHelp"))));
			this._nonGraphRelativeHeightSpin.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this._nonGraphRelativeHeightSpin.ValueChanged += new System.EventHandler(this._nonGraphRelativeHeightSpin_ValueChanged);
			// 
			// _nonGraphRelativeWidthSpin
			// 
			this._mozartHelp.SetHelpString(this._nonGraphRelativeWidthSpin, resources.GetString("_nonGraphRelativeWidthSpin.HelpString"));
			resources.ApplyResources(this._nonGraphRelativeWidthSpin, "_nonGraphRelativeWidthSpin");
			this._nonGraphRelativeWidthSpin.Maximum = new decimal(new int[] {
				500,
				0,
				0,
				0});
			this._nonGraphRelativeWidthSpin.Minimum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this._nonGraphRelativeWidthSpin.Name = "_nonGraphRelativeWidthSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativeWidthSpin, ((bool)(resources.GetObject("_nonGraphRelativeWidthSpin.ShowHelp"))));
			this._nonGraphRelativeWidthSpin.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this._nonGraphRelativeWidthSpin.ValueChanged += new System.EventHandler(this._nonGraphRelativeWidthSpin_ValueChanged);
			// 
			// _nonGraphScaleRelativeRadio
			// 
			this._nonGraphScaleRelativeRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._nonGraphScaleRelativeRadio, resources.GetString("_nonGraphScaleRelativeRadio.HelpString"));
			resources.ApplyResources(this._nonGraphScaleRelativeRadio, "_nonGraphScaleRelativeRadio");
			this._nonGraphScaleRelativeRadio.Name = "_nonGraphScaleRelativeRadio";
			this._mozartHelp.SetShowHelp(this._nonGraphScaleRelativeRadio, ((bool)(resources.GetObject("_nonGraphScaleRelativeRadio.ShowHelp"))));
			this._nonGraphScaleRelativeRadio.TabStop = true;
			this._nonGraphScaleRelativeRadio.UseVisualStyleBackColor = true;
			this._nonGraphScaleRelativeRadio.CheckedChanged += new System.EventHandler(this._nonGraphScaleRelativeRadio_CheckedChanged);
			// 
			// _dontExceedSlideSpin
			// 
			resources.ApplyResources(this._dontExceedSlideSpin, "_dontExceedSlideSpin");
			this._mozartHelp.SetHelpString(this._dontExceedSlideSpin, resources.GetString("_dontExceedSlideSpin.HelpString"));
			this._dontExceedSlideSpin.Maximum = new decimal(new int[] {
				500,
				0,
				0,
				0});
			this._dontExceedSlideSpin.Minimum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this._dontExceedSlideSpin.Name = "_dontExceedSlideSpin";
			this._mozartHelp.SetShowHelp(this._dontExceedSlideSpin, ((bool)(resources.GetObject("_dontExceedSlideSpin.ShowHelp"))));
			this._dontExceedSlideSpin.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			// 
			// _dontExceedSlideLabel
			// 
			this._mozartHelp.SetHelpString(this._dontExceedSlideLabel, resources.GetString("_dontExceedSlideLabel.HelpString"));
			resources.ApplyResources(this._dontExceedSlideLabel, "_dontExceedSlideLabel");
			this._dontExceedSlideLabel.Name = "_dontExceedSlideLabel";
			this._mozartHelp.SetShowHelp(this._dontExceedSlideLabel, ((bool)(resources.GetObject("_dontExceedSlideLabel.ShowHelp"))));
			// 
			// _powerPointScaleGroup
			// 
			this._powerPointScaleGroup.Controls.Add(this._dontExceedSlideLabel);
			this._powerPointScaleGroup.Controls.Add(this._usePersistedSizeCheck);
			this._powerPointScaleGroup.Controls.Add(this._dontExceedSlideSpin);
			this._powerPointScaleGroup.Controls.Add(this._powerPointGraphNonScaleGroup);
			this._powerPointScaleGroup.Controls.Add(this._dontExceedSlideCheck);
			this._powerPointScaleGroup.Controls.Add(this._powerPointGraphScaleGroup);
			this._mozartHelp.SetHelpString(this._powerPointScaleGroup, resources.GetString("_powerPointScaleGroup.HelpString"));
			resources.ApplyResources(this._powerPointScaleGroup, "_powerPointScaleGroup");
			this._powerPointScaleGroup.Name = "_powerPointScaleGroup";
			this._mozartHelp.SetShowHelp(this._powerPointScaleGroup, ((bool)(resources.GetObject("_powerPointScaleGroup.ShowHelp"))));
			this._powerPointScaleGroup.TabStop = false;
			// 
			// _usePersistedSizeCheck
			// 
			this._mozartHelp.SetHelpString(this._usePersistedSizeCheck, resources.GetString("_usePersistedSizeCheck.HelpString"));
			resources.ApplyResources(this._usePersistedSizeCheck, "_usePersistedSizeCheck");
			this._usePersistedSizeCheck.Name = "_usePersistedSizeCheck";
			this._mozartHelp.SetShowHelp(this._usePersistedSizeCheck, ((bool)(resources.GetObject("_usePersistedSizeCheck.ShowHelp"))));
			this._usePersistedSizeCheck.UseVisualStyleBackColor = true;
			// 
			// _dontExceedSlideCheck
			// 
			this._mozartHelp.SetHelpString(this._dontExceedSlideCheck, resources.GetString("_dontExceedSlideCheck.HelpString"));
			resources.ApplyResources(this._dontExceedSlideCheck, "_dontExceedSlideCheck");
			this._dontExceedSlideCheck.Name = "_dontExceedSlideCheck";
			this._mozartHelp.SetShowHelp(this._dontExceedSlideCheck, ((bool)(resources.GetObject("_dontExceedSlideCheck.ShowHelp"))));
			this._dontExceedSlideCheck.UseVisualStyleBackColor = true;
			this._dontExceedSlideCheck.CheckedChanged += new System.EventHandler(this._dontExceedSlideCheck_CheckedChanged);
			// 
			// OptionsPowerPointScaleControl
			// 
			this.Controls.Add(this._powerPointScaleGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsPowerPointScaleControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._powerPointGraphScaleGroup.ResumeLayout(false);
			this._powerPointGraphScaleGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._graphFixedHeightSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._graphFixedWidthSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._graphRelativeHeightSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._graphRelativeWidthSpin)).EndInit();
			this._powerPointGraphNonScaleGroup.ResumeLayout(false);
			this._powerPointGraphNonScaleGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphFixedHeightSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphFixedWidthSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphRelativeHeightSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphRelativeWidthSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dontExceedSlideSpin)).EndInit();
			this._powerPointScaleGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing == true)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
        }

		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _powerPointScaleGroup;
        private System.Windows.Forms.GroupBox _powerPointGraphScaleGroup;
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
        private System.Windows.Forms.GroupBox _powerPointGraphNonScaleGroup;
        private System.Windows.Forms.ComboBox _nonGraphFixedUnitsCombo;
        private System.Windows.Forms.Label _nonGraphFixedXLabel;
        private System.Windows.Forms.NumericUpDown _nonGraphFixedHeightSpin;
        private System.Windows.Forms.NumericUpDown _nonGraphFixedWidthSpin;
        private System.Windows.Forms.RadioButton _nonGraphScaleFixedRadio;
        private System.Windows.Forms.CheckBox _nonGraphLockAspectCheck;
        private System.Windows.Forms.Label _nonGraphRelativePercentLabel;
        private System.Windows.Forms.Label _nonGraphRelativeXLabel;
        private System.Windows.Forms.NumericUpDown _nonGraphRelativeHeightSpin;
        private System.Windows.Forms.NumericUpDown _nonGraphRelativeWidthSpin;
        private System.Windows.Forms.RadioButton _nonGraphScaleRelativeRadio;
        private System.Windows.Forms.NumericUpDown _dontExceedSlideSpin;
        private System.Windows.Forms.CheckBox _dontExceedSlideCheck;
        private System.Windows.Forms.CheckBox _usePersistedSizeCheck;
        private System.Windows.Forms.Label _dontExceedSlideLabel;
    }
}
