/*
 * Loads the chart and non-chart scale settings from Kernel.ConfigOptions into a set of radios,
 * spins, check boxes and unit combos, keeps those controls consistent while the user edits, and
 * writes them back on save. Initialize fills both unit combos and then runs PopulateConfigOptions.
 * SaveOptions copies every control back and returns the restart messages gathered by
 * AddRestartOption. Enabling works in two layers: EnableGraphControls and EnableNonGraphControls
 * follow the checked radio, then EnableConfigOptions switches off whatever
 * ConfigOptions.EnableConfigOption rejects. _graphUnits and _nonGraphUnits remember each group's
 * current fixed unit, so AdjustFixedUnits can convert sizes from the old unit when a combo
 * changes.
 */
namespace MineVio
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using OfficeAdapters;
	using BelraBex;
	

	/// <summary>
	/// Two parallel groups of controls, graph and non-graph, each pick between relative percentages
	/// and a fixed size in a unit; the page-limit and persisted-size controls are single controls
	/// shared by both groups.
	/// </summary>
	internal class OptionsWordScaleControl : UserControl
	{
		private ApplicationAssistant	_applicationAssistant;
		/// <summary>
		/// Newline-separated messages built by AddRestartOption, cleared by Initialize and handed
		/// back by SaveOptions.
		/// </summary>
		private string					_restartOptions;
		/// <summary>
		/// This is the unit the graph fixed spins currently hold. It is loaded with the stored
		/// unit, changed by AdjustFixedUnits and saved unchanged by SaveOptions.
		/// </summary>
		private EnumScaleFixedSizeUnit	_graphUnits;
		/// <summary>
		/// Same role as _graphUnits, for the non-graph fixed spins.
		/// </summary>
		private EnumScaleFixedSizeUnit	_nonGraphUnits;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.GroupBox _wordScaleGroup;
		private System.Windows.Forms.GroupBox _wordGraphScaleGroup;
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
		/// <summary>
		/// Holds the non-graph controls, despite its name.
		/// </summary>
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
		/// <summary>
		/// One spin feeds both the chart and the non-chart page percentages.
		/// </summary>
		private System.Windows.Forms.NumericUpDown _dontExceedPageSpin;
		private System.Windows.Forms.CheckBox _dontExceedPageCheck;
		private System.Windows.Forms.Label _dontExceedPageLabel;
	
		private System.Windows.Forms.CheckBox _usePersistedSizeCheck;
	

		public OptionsWordScaleControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Any exception from filling the combos or loading the stored values is shown to the user
		/// as a message and not rethrown, so the control can stay partly filled.
		/// </summary>
		internal void	Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant	= appAssist;
			// Resets the list, so messages from an earlier session do not reach the next
			// SaveOptions.
			_restartOptions			= string.Empty;

			try
			{
				PopulateFixedUnitsCombos();
				PopulateConfigOptions();
			}
			catch (Exception exc)
			{
				Utils.DisplayEVRELOROfficeError(exc.Message);
			}
		}

		internal void	PopulateFixedUnitsCombos()
		{
			// Both combos are Sorted, so the items appear in the alphabetical order of these
			// localized strings, not in this array order; all later code matches units by text,
			// never by index.
			object[] units = new object[5] 
						{
							Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"), 
							Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"), 
							Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"), 
							Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"), 
							Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS")
						};
			// Clearing first lets this run again without listing each unit twice.
			_graphFixedUnitsCombo.Items.Clear();
			_graphFixedUnitsCombo.Items.AddRange(units);

			_nonGraphFixedUnitsCombo.Items.Clear();
			_nonGraphFixedUnitsCombo.Items.AddRange(units);
		}

		/// <summary>
		/// Shows the localized name for a stored unit; a value outside the five listed leaves the
		/// combo text as it was.
		/// </summary>
		private void	SetFixedUnitsComboText(EnumScaleFixedSizeUnit fixedUnits, ComboBox unitsCombo)
		{
			if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL)
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS");
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER)
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS");
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH)
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES");
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL)
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS");
			else if (fixedUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT)
				unitsCombo.Text = Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS");
		}

		/// <summary>
		/// Must run after Initialize, since it reads the unit fields and the restart list that
		/// Initialize sets up.
		/// </summary>
		internal string	SaveOptions()
		{
			Kernel.ConfigOptions.WordChartScaleOption		= (_graphScaleRelativeRadio.Checked) ? 
														EnumScaleDisplayOption.SCALE_PROPORTIONAL : 
														EnumScaleDisplayOption.SCALE_FIXED_SIZE;
			// The (int) cast drops any fraction the spin holds, so 99.6 is stored as 99.
			Kernel.ConfigOptions.WordChartWidthRatio		= (int)_graphRelativeWidthSpin.Value;
			Kernel.ConfigOptions.WordChartHeightRatio		= (int)_graphRelativeHeightSpin.Value;
			Kernel.ConfigOptions.WordChartLockAspectRatio	= _graphLockAspectCheck.Checked;
			// Fixed sizes keep fractions, since centimetre and inch spins show two decimal places.
			Kernel.ConfigOptions.WordChartWidth			= (float)_graphFixedWidthSpin.Value;
			Kernel.ConfigOptions.WordChartHeight			= (float)_graphFixedHeightSpin.Value;
			Kernel.ConfigOptions.WordChartFixedSizeUnit	= _graphUnits;

			Kernel.ConfigOptions.WordNonChartScaleOption			= (_nonGraphScaleRelativeRadio.Checked) ? 
																EnumScaleDisplayOption.SCALE_PROPORTIONAL : 
																EnumScaleDisplayOption.SCALE_FIXED_SIZE;
			Kernel.ConfigOptions.WordNonChartWidthRatio			= (int)_nonGraphRelativeWidthSpin.Value;
			Kernel.ConfigOptions.WordNonChartHeightRatio			= (int)_nonGraphRelativeHeightSpin.Value;
			Kernel.ConfigOptions.WordNonChartLockAspectRatio		= _nonGraphLockAspectCheck.Checked;
			Kernel.ConfigOptions.WordNonChartWidth					= (float)_nonGraphFixedWidthSpin.Value;
			Kernel.ConfigOptions.WordNonChartHeight				= (float)_nonGraphFixedHeightSpin.Value;
			Kernel.ConfigOptions.WordNonChartFixedSizeUnit			= _nonGraphUnits;
			
			// The single check box and spin set the chart and non-chart values to the same thing,
			// even if they were loaded as different values.
			Kernel.ConfigOptions.WordChartNotExceedPage			= _dontExceedPageCheck.Checked;
			Kernel.ConfigOptions.WordNonChartNotExceedPage			= _dontExceedPageCheck.Checked;
			Kernel.ConfigOptions.WordChartNotExceedPagePercent		= (int)_dontExceedPageSpin.Value;
			Kernel.ConfigOptions.WordNonChartNotExceedPagePercent	= (int)_dontExceedPageSpin.Value;

			Kernel.ConfigOptions.WordChartRefreshUsingPersistedSize		= _usePersistedSizeCheck.Checked;
			Kernel.ConfigOptions.WordNonChartRefreshUsingPersistedSize		= _usePersistedSizeCheck.Checked;
			
			return _restartOptions;
		}

		/// <summary>
		/// The option must not be null, since its Length is read. Empty options are ignored; with
		/// "A" then "B" the list becomes "A" + NewLine + "B".
		/// </summary>
		internal void	AddRestartOption(string option)
		{
			if (option.Length == 0)
				return;
			else if (_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions += Environment.NewLine + option;
		}

		/// <summary>
		/// Order matters here: radios, then lock boxes, then ratio spins, then units before fixed
		/// sizes, then enabling, then ratio ranges.
		/// </summary>
		internal void	PopulateConfigOptions()
		{
			// If the stored mode already matches the designer default, no CheckedChanged fires, so
			// this step alone does not refresh the enabling; the explicit calls below do that.
			if (Kernel.ConfigOptions.WordChartScaleOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
				_graphScaleRelativeRadio.Checked = true;
			else
				_graphScaleFixedRadio.Checked = true;

			// The lock box is set before the ratios. While it is checked, the ValueChanged
			// handlers copy each ratio change into the other spin, so if width 120 then height 80
			// are loaded, both end at 80.
			_graphLockAspectCheck.Checked = Kernel.ConfigOptions.WordChartLockAspectRatio;
			Utils.SetSpinValue(_graphRelativeWidthSpin, Kernel.ConfigOptions.WordChartWidthRatio);
			Utils.SetSpinValue(_graphRelativeHeightSpin, Kernel.ConfigOptions.WordChartHeightRatio);
			// This comes before the fixed width and height are loaded. Setting Text to a listed
			// string selects that item, which runs AdjustFixedUnits, and that method reads and
			// rewrites those spins.
			_graphUnits = Kernel.ConfigOptions.WordChartFixedSizeUnit;
			SetFixedUnitsComboText(Kernel.ConfigOptions.WordChartFixedSizeUnit, _graphFixedUnitsCombo);
			Utils.SetSpinValue(_graphFixedWidthSpin, Kernel.ConfigOptions.WordChartWidth);
			Utils.SetSpinValue(_graphFixedHeightSpin, Kernel.ConfigOptions.WordChartHeight);

			if (Kernel.ConfigOptions.WordNonChartScaleOption == EnumScaleDisplayOption.SCALE_PROPORTIONAL)
				_nonGraphScaleRelativeRadio.Checked = true;
			else
				_nonGraphScaleFixedRadio.Checked = true;

			_nonGraphLockAspectCheck.Checked = Kernel.ConfigOptions.WordNonChartLockAspectRatio;
			Utils.SetSpinValue(_nonGraphRelativeWidthSpin, Kernel.ConfigOptions.WordNonChartWidthRatio);
			Utils.SetSpinValue(_nonGraphRelativeHeightSpin, Kernel.ConfigOptions.WordNonChartHeightRatio);
			_nonGraphUnits = Kernel.ConfigOptions.WordNonChartFixedSizeUnit;
			SetFixedUnitsComboText(Kernel.ConfigOptions.WordNonChartFixedSizeUnit, _nonGraphFixedUnitsCombo);
			Utils.SetSpinValue(_nonGraphFixedWidthSpin, Kernel.ConfigOptions.WordNonChartWidth);
			Utils.SetSpinValue(_nonGraphFixedHeightSpin, Kernel.ConfigOptions.WordNonChartHeight);

			// The shared controls merge two stored settings: the box is checked if either setting
			// is on, and the spin shows the smaller percentage, so chart 80 and non-chart 90 show
			// as 80.
			_dontExceedPageCheck.Checked = 
				Kernel.ConfigOptions.WordChartNotExceedPage || Kernel.ConfigOptions.WordNonChartNotExceedPage;
			// Assigned directly, so a stored percentage outside the spin's range of 10 to 500
			// makes the Value setter throw, and Initialize reports that.
			_dontExceedPageSpin.Value = 
				Math.Min(	Kernel.ConfigOptions.WordChartNotExceedPagePercent, 
							Kernel.ConfigOptions.WordNonChartNotExceedPagePercent);

			_usePersistedSizeCheck.Checked = 
				Kernel.ConfigOptions.WordChartRefreshUsingPersistedSize || 
				Kernel.ConfigOptions.WordNonChartRefreshUsingPersistedSize;

			// EnableConfigOptions runs last so the locks apply on top of the radio selection.
			EnableGraphControls();
			EnableNonGraphControls();
			EnableConfigOptions();

			// The config limits replace the designer range of 10 to 500 only after the ratios are
			// loaded; narrowing Minimum or Maximum then pulls a spin's Value into the new range.
			_graphRelativeWidthSpin.Minimum	= _graphRelativeHeightSpin.Minimum	= Kernel.ConfigOptions.ScaleRatioLimitMinimum;
			_graphRelativeWidthSpin.Maximum	= _graphRelativeHeightSpin.Maximum	= Kernel.ConfigOptions.ScaleRatioLimitMaximum;
			_nonGraphRelativeWidthSpin.Minimum	= _nonGraphRelativeHeightSpin.Minimum	= Kernel.ConfigOptions.ScaleRatioLimitMinimum;
			_nonGraphRelativeWidthSpin.Maximum	= _nonGraphRelativeHeightSpin.Maximum	= Kernel.ConfigOptions.ScaleRatioLimitMaximum;
		}

		/// <summary>
		/// Each control is enabled only where its config option permits. Controls under a mode also
		/// need that mode's radio to be enabled and checked.
		/// </summary>
		private void	EnableConfigOptions()
		{
			// One config option governs both radios, so the mode can be switched only when that
			// option allows it.
			_graphScaleRelativeRadio.Enabled	= ConfigOptions.EnableConfigOption("Word Chart Scale Option");
			_graphScaleFixedRadio.Enabled		= _graphScaleRelativeRadio.Enabled;

			// Each spin needs its radio enabled, its radio checked and its own option, so a locked
			// radio also locks every control under it.
			_graphRelativeWidthSpin.Enabled		= _graphScaleRelativeRadio.Enabled && _graphScaleRelativeRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Chart Width Ratio");
			_graphRelativeHeightSpin.Enabled	= _graphScaleRelativeRadio.Enabled && _graphScaleRelativeRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Chart Height Ratio");

			// The "x" label sits between width and height, so it is enabled only when both spins
			// are; the percent label needs only one of them.
			_graphRelativeXLabel.Enabled		= _graphRelativeWidthSpin.Enabled && _graphRelativeHeightSpin.Enabled;
			_graphRelativePercentLabel.Enabled	= _graphRelativeWidthSpin.Enabled || _graphRelativeHeightSpin.Enabled;
			_graphLockAspectCheck.Enabled		= _graphScaleRelativeRadio.Enabled && _graphScaleRelativeRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Chart Lock Aspect Ratio");

			_graphFixedWidthSpin.Enabled		= _graphScaleFixedRadio.Enabled && _graphScaleFixedRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Chart Width");
			_graphFixedHeightSpin.Enabled		= _graphScaleFixedRadio.Enabled && _graphScaleFixedRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Chart Height");

			_graphFixedXLabel.Enabled			= _graphFixedWidthSpin.Enabled && _graphFixedHeightSpin.Enabled;
			_graphFixedUnitsCombo.Enabled		= _graphScaleFixedRadio.Enabled && _graphScaleFixedRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Chart Fixed Size Unit");

			
			_nonGraphScaleRelativeRadio.Enabled	= ConfigOptions.EnableConfigOption("Word Non-Chart Scale Option");
			_nonGraphScaleFixedRadio.Enabled	= _nonGraphScaleRelativeRadio.Enabled;

			_nonGraphRelativeWidthSpin.Enabled	= _nonGraphScaleRelativeRadio.Enabled && _nonGraphScaleRelativeRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Non-Chart Width Ratio");
			_nonGraphRelativeHeightSpin.Enabled	= _nonGraphScaleRelativeRadio.Enabled && _nonGraphScaleRelativeRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Non-Chart Height Ratio");

			_nonGraphRelativeXLabel.Enabled			= _nonGraphRelativeWidthSpin.Enabled && _nonGraphRelativeHeightSpin.Enabled;
			_nonGraphRelativePercentLabel.Enabled	= _nonGraphRelativeWidthSpin.Enabled || _nonGraphRelativeHeightSpin.Enabled;
			_nonGraphLockAspectCheck.Enabled		= _nonGraphScaleRelativeRadio.Enabled && _nonGraphScaleRelativeRadio.Checked && 
													  ConfigOptions.EnableConfigOption("Word Non-Chart Lock Aspect Ratio");

			_nonGraphFixedWidthSpin.Enabled		= _nonGraphScaleFixedRadio.Enabled && _nonGraphScaleFixedRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Non-Chart Width");
			_nonGraphFixedHeightSpin.Enabled	= _nonGraphScaleFixedRadio.Enabled && _nonGraphScaleFixedRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Non-Chart Height");

			_nonGraphFixedXLabel.Enabled		= _nonGraphFixedWidthSpin.Enabled && _nonGraphFixedHeightSpin.Enabled;
			_nonGraphFixedUnitsCombo.Enabled	= _nonGraphScaleFixedRadio.Enabled && _nonGraphScaleFixedRadio.Checked && 
												  ConfigOptions.EnableConfigOption("Word Non-Chart Fixed Size Unit");

			// Either the chart or the non-chart option enables the shared check box.
			_dontExceedPageCheck.Enabled		= ConfigOptions.EnableConfigOption("Word Chart Not Exceed Page") || 
												  ConfigOptions.EnableConfigOption("Word Non-Chart Not Exceed Page");
			// Unlike the other spins, this one depends on the box being checked as well as on the
			// percent options.
			_dontExceedPageSpin.Enabled			= _dontExceedPageCheck.Checked && 
												  (ConfigOptions.EnableConfigOption("Word Chart Not Exceed Page Percent") || 
												   ConfigOptions.EnableConfigOption("Word Non-Chart Not Exceed Page Percent"));
			_dontExceedPageLabel.Enabled		= _dontExceedPageSpin.Enabled;

			// Either persisted-size option enables the shared check box.
			_usePersistedSizeCheck.Enabled		= ConfigOptions.EnableConfigOption("Word Chart Refresh Using Persisted Size") ||
												  ConfigOptions.EnableConfigOption("Word Non-Chart Refresh Using Persisted Size");
		}

		/// <summary>
		/// Shows an out-of-range message using the spin's text and its current Minimum and Maximum,
		/// then refocuses the spin and selects all its text so the user can retype it.
		/// </summary>
		private void	ValidateSpinControl(object sender, System.EventArgs e)
		{
			NumericUpDown spinBox = (NumericUpDown)sender;

			if (!Utils.IsValidSpinText(spinBox))
			{
				Utils.DisplayEVRELOROfficeError(	Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", 
												spinBox.Text, 
												spinBox.Minimum.ToString(),
												spinBox.Maximum.ToString()));

				spinBox.Focus();
				spinBox.Select(0, spinBox.Text.Length);
			}
		}

		/// <summary>
		/// Enables all relative controls or all fixed controls purely from the radios;
		/// EnableConfigOptions must follow to apply the config locks.
		/// </summary>
		private void	EnableGraphControls()
		{
			// The relative width spin's state becomes the template that the other relative
			// controls copy.
			_graphRelativeWidthSpin.Enabled		= _graphScaleRelativeRadio.Checked;
			_graphRelativeXLabel.Enabled		= _graphRelativeWidthSpin.Enabled;
			_graphRelativeHeightSpin.Enabled	= _graphRelativeWidthSpin.Enabled;
			_graphRelativePercentLabel.Enabled	= _graphRelativeWidthSpin.Enabled;
			_graphLockAspectCheck.Enabled		= _graphRelativeWidthSpin.Enabled;

			// The fixed width spin plays the same template role for the fixed controls.
			_graphFixedWidthSpin.Enabled		= _graphScaleFixedRadio.Checked;
			_graphFixedXLabel.Enabled			= _graphFixedWidthSpin.Enabled;
			_graphFixedHeightSpin.Enabled		= _graphFixedWidthSpin.Enabled;
			_graphFixedUnitsCombo.Enabled		= _graphFixedWidthSpin.Enabled;
		}

		/// <summary>
		/// Non-graph twin of EnableGraphControls, with the same need for EnableConfigOptions to
		/// follow.
		/// </summary>
		private void	EnableNonGraphControls()
		{
			_nonGraphRelativeWidthSpin.Enabled		= _nonGraphScaleRelativeRadio.Checked;
			_nonGraphRelativeXLabel.Enabled			= _nonGraphRelativeWidthSpin.Enabled;
			_nonGraphRelativeHeightSpin.Enabled		= _nonGraphRelativeWidthSpin.Enabled;
			_nonGraphRelativePercentLabel.Enabled	= _nonGraphRelativeWidthSpin.Enabled;
			_nonGraphLockAspectCheck.Enabled		= _nonGraphRelativeWidthSpin.Enabled;

			_nonGraphFixedWidthSpin.Enabled			= _nonGraphScaleFixedRadio.Checked;
			_nonGraphFixedXLabel.Enabled			= _nonGraphFixedWidthSpin.Enabled;
			_nonGraphFixedHeightSpin.Enabled		= _nonGraphFixedWidthSpin.Enabled;
			_nonGraphFixedUnitsCombo.Enabled		= _nonGraphFixedWidthSpin.Enabled;
		}

		/// <summary>
		/// Moves a fixed-size group to the unit named by the combo text: it sets decimal places and
		/// the range for that unit, converts both sizes from the old unit, and writes the new unit
		/// back through fixedUnits.
		/// </summary>
		private void	AdjustFixedUnits(	ref EnumScaleFixedSizeUnit	fixedUnits, 
											ComboBox					unitsCombo,
											ref NumericUpDown			widthSpin, 
											ref NumericUpDown			heightSpin)
		{
			// During PopulateConfigOptions the unit field is set before the combo text, so old and
			// new units are the same. The conversion then only applies the new range and decimal
			// places.
			EnumScaleFixedSizeUnit previousUnits = fixedUnits;

			// Text that matches no listed unit leaves fixedUnits and the width's decimal places
			// unchanged.
			if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CELLS"))
			{
				widthSpin.DecimalPlaces	= 0;
				fixedUnits				= EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL;
			}
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_CENTIMETERS"))
			{
				// Centimetres and inches take two decimal places, for example 12.70; cells, pixels
				// and points take whole numbers.
				widthSpin.DecimalPlaces	= 2;
				fixedUnits				= EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER;
			}
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_INCHES"))
			{
				widthSpin.DecimalPlaces	= 2;
				fixedUnits				= EnumScaleFixedSizeUnit.FIXED_SIZE_INCH;
			}
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_PIXELS"))
			{
				widthSpin.DecimalPlaces	= 0;
				fixedUnits				= EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
			}
			else if (unitsCombo.Text == Utils.GetEVRELOROfficeString("MOZ_FIXED_SIZE_POINTS"))
			{
				widthSpin.DecimalPlaces	= 0;
				fixedUnits				= EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
			}

			// The height spin always copies the width spin's precision.
			heightSpin.DecimalPlaces = widthSpin.DecimalPlaces;

			// A unit missing from the switch below keeps a range of exactly 1 to 1.
			decimal	min = decimal.One;
			decimal max	= decimal.One;

			switch (fixedUnits)
			{
				case EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL:
					min = Kernel.ConfigOptions.ScaleCellLimitMinimum;
					max = Kernel.ConfigOptions.ScaleCellLimitMaximum;
					break;

				case EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
					min = Kernel.ConfigOptions.ScaleInchLimitMinimum;
					max = Kernel.ConfigOptions.ScaleInchLimitMaximum;
					break;

				case EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
					min = Kernel.ConfigOptions.ScaleCentimeterLimitMinimum;
					max = Kernel.ConfigOptions.ScaleCentimeterLimitMaximum;
					break;

				case EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
					min = Kernel.ConfigOptions.ScalePointLimitMinimum;
					max = Kernel.ConfigOptions.ScalePointLimitMaximum;
					break;

				case EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
					min = Kernel.ConfigOptions.ScalePixelLimitMinimum;
					max = Kernel.ConfigOptions.ScalePixelLimitMaximum;
					break;
			}

			decimal width	= widthSpin.Value;
			decimal height	= heightSpin.Value;

			// The width and height values are converted separately; only the bool argument differs
			// between the two calls.
			width	= Utils.ConvertFixedUnitsAndGetValue(previousUnits, fixedUnits, width, true, min, max);
			height	= Utils.ConvertFixedUnitsAndGetValue(previousUnits, fixedUnits, height, false, min, max);

			// Range first, values after: a NumericUpDown rejects a Value outside its current
			// Minimum and Maximum, so the old unit's range could refuse the converted sizes.
			widthSpin.Minimum = 
			heightSpin.Minimum = min;

			widthSpin.Maximum = 
			heightSpin.Maximum = max;

			widthSpin.Value		= width;
			heightSpin.Value	= height;
		}


		// PURPOSE: Maintain equal height and width value each time scale spin changes and
		//			the lock aspect is checked
		private void _graphLockAspectCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only turning the lock on changes values; turning it off leaves the two ratios as
			// they are.
			if (_graphLockAspectCheck.Checked)
			{
				// The smaller ratio wins, so width 150 with height 120 becomes 120 by 120. The
				// ValueChanged handler then copies back an equal value, which raises no further
				// change.
				if (_graphRelativeWidthSpin.Value < _graphRelativeHeightSpin.Value)
					_graphRelativeHeightSpin.Value = _graphRelativeWidthSpin.Value;
				else
					_graphRelativeWidthSpin.Value = _graphRelativeHeightSpin.Value;
			}
		}

		/// <summary>
		/// Non-graph twin of the graph lock handler: the smaller ratio is copied to the other spin.
		/// </summary>
		private void _nonGraphLockAspectCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_nonGraphLockAspectCheck.Checked)
			{
				if (_nonGraphRelativeWidthSpin.Value < _nonGraphRelativeHeightSpin.Value)
					_nonGraphRelativeHeightSpin.Value = _nonGraphRelativeWidthSpin.Value;
				else
					_nonGraphRelativeWidthSpin.Value = _nonGraphRelativeHeightSpin.Value;
			}
		}

		/// <summary>
		/// Setting the height fires the height handler, which copies an equal value back, so the
		/// mirroring stops after one step.
		/// </summary>
		private void _graphRelativeWidthSpin_ValueChanged(object sender, System.EventArgs e)
		{
			if (_graphLockAspectCheck.Checked)
				_graphRelativeHeightSpin.Value = _graphRelativeWidthSpin.Value;
		}

		/// <summary>
		/// Mirror of the width handler, with the same one-step stop.
		/// </summary>
		private void _graphRelativeHeightSpin_ValueChanged(object sender, System.EventArgs e)
		{
			if (_graphLockAspectCheck.Checked)
				_graphRelativeWidthSpin.Value = _graphRelativeHeightSpin.Value;
		}

		/// <summary>
		/// Same mirroring as the graph ratio handlers, for the non-graph spins.
		/// </summary>
		private void _nonGraphRelativeWidthSpin_ValueChanged(object sender, System.EventArgs e)
		{
			if (_nonGraphLockAspectCheck.Checked)
				_nonGraphRelativeHeightSpin.Value = _nonGraphRelativeWidthSpin.Value;
		}

		private void _nonGraphRelativeHeightSpin_ValueChanged(object sender, System.EventArgs e)
		{
			if (_nonGraphLockAspectCheck.Checked)
				_nonGraphRelativeWidthSpin.Value = _nonGraphRelativeHeightSpin.Value;
		}

		/// <summary>
		/// Only the relative radio is wired. Because checking the fixed radio unchecks this one,
		/// this handler covers both mode changes.
		/// </summary>
		private void _graphScaleRelativeRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableGraphControls();
			EnableConfigOptions();
		}

		/// <summary>
		/// Covers both non-graph mode changes, since selecting the fixed radio unchecks the
		/// relative one.
		/// </summary>
		private void _nonGraphScaleRelativeRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableNonGraphControls();
			EnableConfigOptions();
		}

		private void _dontExceedPageCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the spin from the box alone; EnableConfigOptions then turns it back off if
			// neither percent option allows editing.
			_dontExceedPageSpin.Enabled		= _dontExceedPageCheck.Checked;
			_dontExceedPageLabel.Enabled	= _dontExceedPageSpin.Enabled;
			EnableConfigOptions();
		}

		/// <summary>
		/// Passes the group's unit field by ref, so the field always holds the unit the graph spins
		/// now show.
		/// </summary>
		private void _graphFixedUnitsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AdjustFixedUnits(ref _graphUnits, _graphFixedUnitsCombo,
							 ref _graphFixedWidthSpin, ref _graphFixedHeightSpin);
		}

		/// <summary>
		/// Same as the graph combo handler, for the non-graph field and spins.
		/// </summary>
		private void _nonGraphFixedUnitsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AdjustFixedUnits(ref _nonGraphUnits, _nonGraphFixedUnitsCombo,
				ref _nonGraphFixedWidthSpin, ref _nonGraphFixedHeightSpin);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsWordScaleControl));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._wordGraphScaleGroup = new System.Windows.Forms.GroupBox();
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
			this._dontExceedPageSpin = new System.Windows.Forms.NumericUpDown();
			this._usePersistedSizeCheck = new System.Windows.Forms.CheckBox();
			this._wordScaleGroup = new System.Windows.Forms.GroupBox();
			this._dontExceedPageLabel = new System.Windows.Forms.Label();
			this._dontExceedPageCheck = new System.Windows.Forms.CheckBox();
			this._wordGraphScaleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._graphFixedHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._graphFixedWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._graphRelativeHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._graphRelativeWidthSpin)).BeginInit();
			this._powerPointGraphNonScaleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphFixedHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphFixedWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphRelativeHeightSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nonGraphRelativeWidthSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dontExceedPageSpin)).BeginInit();
			this._wordScaleGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _wordGraphScaleGroup
			// 
			this._wordGraphScaleGroup.AccessibleDescription = null;
			this._wordGraphScaleGroup.AccessibleName = null;
			resources.ApplyResources(this._wordGraphScaleGroup, "_wordGraphScaleGroup");
			this._wordGraphScaleGroup.BackgroundImage = null;
			this._wordGraphScaleGroup.Controls.Add(this._graphFixedUnitsCombo);
			this._wordGraphScaleGroup.Controls.Add(this._graphFixedXLabel);
			this._wordGraphScaleGroup.Controls.Add(this._graphFixedHeightSpin);
			this._wordGraphScaleGroup.Controls.Add(this._graphFixedWidthSpin);
			this._wordGraphScaleGroup.Controls.Add(this._graphScaleFixedRadio);
			this._wordGraphScaleGroup.Controls.Add(this._graphLockAspectCheck);
			this._wordGraphScaleGroup.Controls.Add(this._graphRelativePercentLabel);
			this._wordGraphScaleGroup.Controls.Add(this._graphRelativeXLabel);
			this._wordGraphScaleGroup.Controls.Add(this._graphRelativeHeightSpin);
			this._wordGraphScaleGroup.Controls.Add(this._graphRelativeWidthSpin);
			this._wordGraphScaleGroup.Controls.Add(this._graphScaleRelativeRadio);
			this._wordGraphScaleGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._wordGraphScaleGroup, null);
			this._mozartHelp.SetHelpNavigator(this._wordGraphScaleGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordGraphScaleGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordGraphScaleGroup, resources.GetString("_wordGraphScaleGroup.HelpString"));
			this._wordGraphScaleGroup.Name = "_wordGraphScaleGroup";
			this._mozartHelp.SetShowHelp(this._wordGraphScaleGroup, ((bool)(resources.GetObject("_wordGraphScaleGroup.ShowHelp"))));
			this._wordGraphScaleGroup.TabStop = false;
			// 
			// _graphFixedUnitsCombo
			// 
			this._graphFixedUnitsCombo.AccessibleDescription = null;
			this._graphFixedUnitsCombo.AccessibleName = null;
			resources.ApplyResources(this._graphFixedUnitsCombo, "_graphFixedUnitsCombo");
			this._graphFixedUnitsCombo.BackgroundImage = null;
			this._graphFixedUnitsCombo.DropDownHeight = 128;
			this._graphFixedUnitsCombo.Font = null;
			this._graphFixedUnitsCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._graphFixedUnitsCombo, null);
			this._mozartHelp.SetHelpNavigator(this._graphFixedUnitsCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphFixedUnitsCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphFixedUnitsCombo, resources.GetString("_graphFixedUnitsCombo.HelpString"));
			this._graphFixedUnitsCombo.Name = "_graphFixedUnitsCombo";
			this._mozartHelp.SetShowHelp(this._graphFixedUnitsCombo, ((bool)(resources.GetObject("_graphFixedUnitsCombo.ShowHelp"))));
			this._graphFixedUnitsCombo.Sorted = true;
			this._graphFixedUnitsCombo.SelectedIndexChanged += new System.EventHandler(this._graphFixedUnitsCombo_SelectedIndexChanged);
			// 
			// _graphFixedXLabel
			// 
			this._graphFixedXLabel.AccessibleDescription = null;
			this._graphFixedXLabel.AccessibleName = null;
			resources.ApplyResources(this._graphFixedXLabel, "_graphFixedXLabel");
			this._graphFixedXLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphFixedXLabel, null);
			this._mozartHelp.SetHelpNavigator(this._graphFixedXLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphFixedXLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphFixedXLabel, null);
			this._graphFixedXLabel.Name = "_graphFixedXLabel";
			this._mozartHelp.SetShowHelp(this._graphFixedXLabel, ((bool)(resources.GetObject("_graphFixedXLabel.ShowHelp"))));
			// 
			// _graphFixedHeightSpin
			// 
			this._graphFixedHeightSpin.AccessibleDescription = null;
			this._graphFixedHeightSpin.AccessibleName = null;
			resources.ApplyResources(this._graphFixedHeightSpin, "_graphFixedHeightSpin");
			this._graphFixedHeightSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphFixedHeightSpin, null);
			this._mozartHelp.SetHelpNavigator(this._graphFixedHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphFixedHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphFixedHeightSpin, resources.GetString("_graphFixedHeightSpin.HelpString"));
			this._graphFixedHeightSpin.Maximum = new System.Decimal(new int[] {
																				  10000,
																				  0,
																				  0,
																				  0});
			this._graphFixedHeightSpin.Name = "_graphFixedHeightSpin";
			this._mozartHelp.SetShowHelp(this._graphFixedHeightSpin, ((bool)(resources.GetObject("_graphFixedHeightSpin.ShowHelp"))));
			this._graphFixedHeightSpin.Value = new System.Decimal(new int[] {
																				100,
																				0,
																				0,
																				0});
			// 
			// _graphFixedWidthSpin
			// 
			this._graphFixedWidthSpin.AccessibleDescription = null;
			this._graphFixedWidthSpin.AccessibleName = null;
			resources.ApplyResources(this._graphFixedWidthSpin, "_graphFixedWidthSpin");
			this._graphFixedWidthSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphFixedWidthSpin, null);
			this._mozartHelp.SetHelpNavigator(this._graphFixedWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphFixedWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphFixedWidthSpin, resources.GetString("_graphFixedWidthSpin.HelpString"));
			this._graphFixedWidthSpin.Maximum = new System.Decimal(new int[] {
																				 10000,
																				 0,
																				 0,
																				 0});
			this._graphFixedWidthSpin.Name = "_graphFixedWidthSpin";
			this._mozartHelp.SetShowHelp(this._graphFixedWidthSpin, ((bool)(resources.GetObject("_graphFixedWidthSpin.ShowHelp"))));
			this._graphFixedWidthSpin.Value = new System.Decimal(new int[] {
																			   100,
																			   0,
																			   0,
																			   0});
			// 
			// _graphScaleFixedRadio
			// 
			this._graphScaleFixedRadio.AccessibleDescription = null;
			this._graphScaleFixedRadio.AccessibleName = null;
			resources.ApplyResources(this._graphScaleFixedRadio, "_graphScaleFixedRadio");
			this._graphScaleFixedRadio.BackgroundImage = null;
			this._graphScaleFixedRadio.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphScaleFixedRadio, null);
			this._mozartHelp.SetHelpNavigator(this._graphScaleFixedRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphScaleFixedRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphScaleFixedRadio, resources.GetString("_graphScaleFixedRadio.HelpString"));
			this._graphScaleFixedRadio.Name = "_graphScaleFixedRadio";
			this._mozartHelp.SetShowHelp(this._graphScaleFixedRadio, ((bool)(resources.GetObject("_graphScaleFixedRadio.ShowHelp"))));
			this._graphScaleFixedRadio.UseVisualStyleBackColor = true;
			// 
			// _graphLockAspectCheck
			// 
			this._graphLockAspectCheck.AccessibleDescription = null;
			this._graphLockAspectCheck.AccessibleName = null;
			resources.ApplyResources(this._graphLockAspectCheck, "_graphLockAspectCheck");
			this._graphLockAspectCheck.BackgroundImage = null;
			this._graphLockAspectCheck.Checked = true;
			this._graphLockAspectCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._graphLockAspectCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphLockAspectCheck, null);
			this._mozartHelp.SetHelpNavigator(this._graphLockAspectCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphLockAspectCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphLockAspectCheck, resources.GetString("_graphLockAspectCheck.HelpString"));
			this._graphLockAspectCheck.Name = "_graphLockAspectCheck";
			this._mozartHelp.SetShowHelp(this._graphLockAspectCheck, ((bool)(resources.GetObject("_graphLockAspectCheck.ShowHelp"))));
			this._graphLockAspectCheck.UseVisualStyleBackColor = true;
			this._graphLockAspectCheck.CheckedChanged += new System.EventHandler(this._graphLockAspectCheck_CheckedChanged);
			// 
			// _graphRelativePercentLabel
			// 
			this._graphRelativePercentLabel.AccessibleDescription = null;
			this._graphRelativePercentLabel.AccessibleName = null;
			resources.ApplyResources(this._graphRelativePercentLabel, "_graphRelativePercentLabel");
			this._graphRelativePercentLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphRelativePercentLabel, null);
			this._mozartHelp.SetHelpNavigator(this._graphRelativePercentLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphRelativePercentLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphRelativePercentLabel, null);
			this._graphRelativePercentLabel.Name = "_graphRelativePercentLabel";
			this._mozartHelp.SetShowHelp(this._graphRelativePercentLabel, ((bool)(resources.GetObject("_graphRelativePercentLabel.ShowHelp"))));
			// 
			// _graphRelativeXLabel
			// 
			this._graphRelativeXLabel.AccessibleDescription = null;
			this._graphRelativeXLabel.AccessibleName = null;
			resources.ApplyResources(this._graphRelativeXLabel, "_graphRelativeXLabel");
			this._graphRelativeXLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphRelativeXLabel, null);
			this._mozartHelp.SetHelpNavigator(this._graphRelativeXLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphRelativeXLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphRelativeXLabel, null);
			this._graphRelativeXLabel.Name = "_graphRelativeXLabel";
			this._mozartHelp.SetShowHelp(this._graphRelativeXLabel, ((bool)(resources.GetObject("_graphRelativeXLabel.ShowHelp"))));
			// 
			// _graphRelativeHeightSpin
			// 
			this._graphRelativeHeightSpin.AccessibleDescription = null;
			this._graphRelativeHeightSpin.AccessibleName = null;
			resources.ApplyResources(this._graphRelativeHeightSpin, "_graphRelativeHeightSpin");
			this._graphRelativeHeightSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphRelativeHeightSpin, null);
			this._mozartHelp.SetHelpNavigator(this._graphRelativeHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphRelativeHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphRelativeHeightSpin, resources.GetString("_graphRelativeHeightSpin.HelpString"));
			this._graphRelativeHeightSpin.Maximum = new System.Decimal(new int[] {
																					 500,
																					 0,
																					 0,
																					 0});
			this._graphRelativeHeightSpin.Minimum = new System.Decimal(new int[] {
																					 10,
																					 0,
																					 0,
																					 0});
			this._graphRelativeHeightSpin.Name = "_graphRelativeHeightSpin";
			this._mozartHelp.SetShowHelp(this._graphRelativeHeightSpin, ((bool)(resources.GetObject("_graphRelativeHeightSpin.ShowHelp"))));
			this._graphRelativeHeightSpin.Value = new System.Decimal(new int[] {
																				   100,
																				   0,
																				   0,
																				   0});
			this._graphRelativeHeightSpin.ValueChanged += new System.EventHandler(this._graphRelativeHeightSpin_ValueChanged);
			// 
			// _graphRelativeWidthSpin
			// 
			this._graphRelativeWidthSpin.AccessibleDescription = null;
			this._graphRelativeWidthSpin.AccessibleName = null;
			resources.ApplyResources(this._graphRelativeWidthSpin, "_graphRelativeWidthSpin");
			this._graphRelativeWidthSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphRelativeWidthSpin, null);
			this._mozartHelp.SetHelpNavigator(this._graphRelativeWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphRelativeWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphRelativeWidthSpin, resources.GetString("_graphRelativeWidthSpin.HelpString"));
			this._graphRelativeWidthSpin.Maximum = new System.Decimal(new int[] {
																					500,
																					0,
																					0,
																					0});
			this._graphRelativeWidthSpin.Minimum = new System.Decimal(new int[] {
																					10,
																					0,
																					0,
																					0});
			this._graphRelativeWidthSpin.Name = "_graphRelativeWidthSpin";
			this._mozartHelp.SetShowHelp(this._graphRelativeWidthSpin, ((bool)(resources.GetObject("_graphRelativeWidthSpin.ShowHelp"))));
			this._graphRelativeWidthSpin.Value = new System.Decimal(new int[] {
																				  100,
																				  0,
																				  0,
																				  0});
			this._graphRelativeWidthSpin.ValueChanged += new System.EventHandler(this._graphRelativeWidthSpin_ValueChanged);
			// 
			// _graphScaleRelativeRadio
			// 
			this._graphScaleRelativeRadio.AccessibleDescription = null;
			this._graphScaleRelativeRadio.AccessibleName = null;
			resources.ApplyResources(this._graphScaleRelativeRadio, "_graphScaleRelativeRadio");
			this._graphScaleRelativeRadio.BackgroundImage = null;
			this._graphScaleRelativeRadio.Checked = true;
			this._graphScaleRelativeRadio.Font = null;
			this._mozartHelp.SetHelpKeyword(this._graphScaleRelativeRadio, null);
			this._mozartHelp.SetHelpNavigator(this._graphScaleRelativeRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_graphScaleRelativeRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._graphScaleRelativeRadio, resources.GetString("_graphScaleRelativeRadio.HelpString"));
			this._graphScaleRelativeRadio.Name = "_graphScaleRelativeRadio";
			this._mozartHelp.SetShowHelp(this._graphScaleRelativeRadio, ((bool)(resources.GetObject("_graphScaleRelativeRadio.ShowHelp"))));
			this._graphScaleRelativeRadio.TabStop = true;
			this._graphScaleRelativeRadio.UseVisualStyleBackColor = true;
			this._graphScaleRelativeRadio.CheckedChanged += new System.EventHandler(this._graphScaleRelativeRadio_CheckedChanged);
			// 
			// _powerPointGraphNonScaleGroup
			// 
			this._powerPointGraphNonScaleGroup.AccessibleDescription = null;
			this._powerPointGraphNonScaleGroup.AccessibleName = null;
			resources.ApplyResources(this._powerPointGraphNonScaleGroup, "_powerPointGraphNonScaleGroup");
			this._powerPointGraphNonScaleGroup.BackgroundImage = null;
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
			this._powerPointGraphNonScaleGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._powerPointGraphNonScaleGroup, null);
			this._mozartHelp.SetHelpNavigator(this._powerPointGraphNonScaleGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointGraphNonScaleGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._powerPointGraphNonScaleGroup, resources.GetString("_powerPointGraphNonScaleGroup.HelpString"));
			this._powerPointGraphNonScaleGroup.Name = "_powerPointGraphNonScaleGroup";
			this._mozartHelp.SetShowHelp(this._powerPointGraphNonScaleGroup, ((bool)(resources.GetObject("_powerPointGraphNonScaleGroup.ShowHelp"))));
			this._powerPointGraphNonScaleGroup.TabStop = false;
			// 
			// _nonGraphFixedUnitsCombo
			// 
			this._nonGraphFixedUnitsCombo.AccessibleDescription = null;
			this._nonGraphFixedUnitsCombo.AccessibleName = null;
			resources.ApplyResources(this._nonGraphFixedUnitsCombo, "_nonGraphFixedUnitsCombo");
			this._nonGraphFixedUnitsCombo.BackgroundImage = null;
			this._nonGraphFixedUnitsCombo.DropDownHeight = 128;
			this._nonGraphFixedUnitsCombo.Font = null;
			this._nonGraphFixedUnitsCombo.FormattingEnabled = true;
			this._mozartHelp.SetHelpKeyword(this._nonGraphFixedUnitsCombo, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphFixedUnitsCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphFixedUnitsCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphFixedUnitsCombo, resources.GetString("_nonGraphFixedUnitsCombo.HelpString"));
			this._nonGraphFixedUnitsCombo.Name = "_nonGraphFixedUnitsCombo";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedUnitsCombo, ((bool)(resources.GetObject("_nonGraphFixedUnitsCombo.ShowHelp"))));
			this._nonGraphFixedUnitsCombo.Sorted = true;
			this._nonGraphFixedUnitsCombo.SelectedIndexChanged += new System.EventHandler(this._nonGraphFixedUnitsCombo_SelectedIndexChanged);
			// 
			// _nonGraphFixedXLabel
			// 
			this._nonGraphFixedXLabel.AccessibleDescription = null;
			this._nonGraphFixedXLabel.AccessibleName = null;
			resources.ApplyResources(this._nonGraphFixedXLabel, "_nonGraphFixedXLabel");
			this._nonGraphFixedXLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphFixedXLabel, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphFixedXLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphFixedXLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphFixedXLabel, null);
			this._nonGraphFixedXLabel.Name = "_nonGraphFixedXLabel";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedXLabel, ((bool)(resources.GetObject("_nonGraphFixedXLabel.ShowHelp"))));
			// 
			// _nonGraphFixedHeightSpin
			// 
			this._nonGraphFixedHeightSpin.AccessibleDescription = null;
			this._nonGraphFixedHeightSpin.AccessibleName = null;
			resources.ApplyResources(this._nonGraphFixedHeightSpin, "_nonGraphFixedHeightSpin");
			this._nonGraphFixedHeightSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphFixedHeightSpin, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphFixedHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphFixedHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphFixedHeightSpin, resources.GetString("_nonGraphFixedHeightSpin.HelpString"));
			this._nonGraphFixedHeightSpin.Maximum = new System.Decimal(new int[] {
																					 10000,
																					 0,
																					 0,
																					 0});
			this._nonGraphFixedHeightSpin.Name = "_nonGraphFixedHeightSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedHeightSpin, ((bool)(resources.GetObject("_nonGraphFixedHeightSpin.ShowHelp"))));
			this._nonGraphFixedHeightSpin.Value = new System.Decimal(new int[] {
																				  100,
																				  0,
																				  0,
																				  0});
			// 
			// _nonGraphFixedWidthSpin
			// 
			this._nonGraphFixedWidthSpin.AccessibleDescription = null;
			this._nonGraphFixedWidthSpin.AccessibleName = null;
			resources.ApplyResources(this._nonGraphFixedWidthSpin, "_nonGraphFixedWidthSpin");
			this._nonGraphFixedWidthSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphFixedWidthSpin, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphFixedWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphFixedWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphFixedWidthSpin, resources.GetString("_nonGraphFixedWidthSpin.HelpString"));
			this._nonGraphFixedWidthSpin.Maximum = new System.Decimal(new int[] {
																					10000,
																					0,
																					0,
																					0});
			this._nonGraphFixedWidthSpin.Name = "_nonGraphFixedWidthSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphFixedWidthSpin, ((bool)(resources.GetObject("_nonGraphFixedWidthSpin.ShowHelp"))));
			this._nonGraphFixedWidthSpin.Value = new System.Decimal(new int[] {
																				  100,
																				  0,
																				  0,
																				  0});
			// 
			// _nonGraphScaleFixedRadio
			// 
			this._nonGraphScaleFixedRadio.AccessibleDescription = null;
			this._nonGraphScaleFixedRadio.AccessibleName = null;
			resources.ApplyResources(this._nonGraphScaleFixedRadio, "_nonGraphScaleFixedRadio");
			this._nonGraphScaleFixedRadio.BackgroundImage = null;
			this._nonGraphScaleFixedRadio.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphScaleFixedRadio, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphScaleFixedRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphScaleFixedRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphScaleFixedRadio, resources.GetString("_nonGraphScaleFixedRadio.HelpString"));
			this._nonGraphScaleFixedRadio.Name = "_nonGraphScaleFixedRadio";
			this._mozartHelp.SetShowHelp(this._nonGraphScaleFixedRadio, ((bool)(resources.GetObject("_nonGraphScaleFixedRadio.ShowHelp"))));
			this._nonGraphScaleFixedRadio.UseVisualStyleBackColor = true;
			// 
			// _nonGraphLockAspectCheck
			// 
			this._nonGraphLockAspectCheck.AccessibleDescription = null;
			this._nonGraphLockAspectCheck.AccessibleName = null;
			resources.ApplyResources(this._nonGraphLockAspectCheck, "_nonGraphLockAspectCheck");
			this._nonGraphLockAspectCheck.BackgroundImage = null;
			this._nonGraphLockAspectCheck.Checked = true;
			this._nonGraphLockAspectCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._nonGraphLockAspectCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphLockAspectCheck, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphLockAspectCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphLockAspectCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphLockAspectCheck, resources.GetString("_nonGraphLockAspectCheck.HelpString"));
			this._nonGraphLockAspectCheck.Name = "_nonGraphLockAspectCheck";
			this._mozartHelp.SetShowHelp(this._nonGraphLockAspectCheck, ((bool)(resources.GetObject("_nonGraphLockAspectCheck.ShowHelp"))));
			this._nonGraphLockAspectCheck.UseVisualStyleBackColor = true;
			this._nonGraphLockAspectCheck.CheckedChanged += new System.EventHandler(this._nonGraphLockAspectCheck_CheckedChanged);
			// 
			// _nonGraphRelativePercentLabel
			// 
			this._nonGraphRelativePercentLabel.AccessibleDescription = null;
			this._nonGraphRelativePercentLabel.AccessibleName = null;
			resources.ApplyResources(this._nonGraphRelativePercentLabel, "_nonGraphRelativePercentLabel");
			this._nonGraphRelativePercentLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphRelativePercentLabel, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphRelativePercentLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphRelativePercentLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphRelativePercentLabel, null);
			this._nonGraphRelativePercentLabel.Name = "_nonGraphRelativePercentLabel";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativePercentLabel, ((bool)(resources.GetObject("_nonGraphRelativePercentLabel.ShowHelp"))));
			// 
			// _nonGraphRelativeXLabel
			// 
			this._nonGraphRelativeXLabel.AccessibleDescription = null;
			this._nonGraphRelativeXLabel.AccessibleName = null;
			resources.ApplyResources(this._nonGraphRelativeXLabel, "_nonGraphRelativeXLabel");
			this._nonGraphRelativeXLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphRelativeXLabel, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphRelativeXLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphRelativeXLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphRelativeXLabel, null);
			this._nonGraphRelativeXLabel.Name = "_nonGraphRelativeXLabel";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativeXLabel, ((bool)(resources.GetObject("_nonGraphRelativeXLabel.ShowHelp"))));
			// 
			// _nonGraphRelativeHeightSpin
			// 
			this._nonGraphRelativeHeightSpin.AccessibleDescription = null;
			this._nonGraphRelativeHeightSpin.AccessibleName = null;
			resources.ApplyResources(this._nonGraphRelativeHeightSpin, "_nonGraphRelativeHeightSpin");
			this._nonGraphRelativeHeightSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphRelativeHeightSpin, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphRelativeHeightSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphRelativeHeightSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphRelativeHeightSpin, resources.GetString("_nonGraphRelativeHeightSpin.HelpString"));
			this._nonGraphRelativeHeightSpin.Maximum = new System.Decimal(new int[] {
																						500,
																						0,
																						0,
																						0});
			this._nonGraphRelativeHeightSpin.Minimum = new System.Decimal(new int[] {
																						10,
																						0,
																						0,
																						0});
			this._nonGraphRelativeHeightSpin.Name = "_nonGraphRelativeHeightSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativeHeightSpin, ((bool)(resources.GetObject("_nonGraphRelativeHeightSpin.ShowHelp"))));
			this._nonGraphRelativeHeightSpin.Value = new System.Decimal(new int[] {
																					  100,
																					  0,
																					  0,
																					  0});
			this._nonGraphRelativeHeightSpin.ValueChanged += new System.EventHandler(this._nonGraphRelativeHeightSpin_ValueChanged);
			// 
			// _nonGraphRelativeWidthSpin
			// 
			this._nonGraphRelativeWidthSpin.AccessibleDescription = null;
			this._nonGraphRelativeWidthSpin.AccessibleName = null;
			resources.ApplyResources(this._nonGraphRelativeWidthSpin, "_nonGraphRelativeWidthSpin");
			this._nonGraphRelativeWidthSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphRelativeWidthSpin, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphRelativeWidthSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphRelativeWidthSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphRelativeWidthSpin, resources.GetString("_nonGraphRelativeWidthSpin.HelpString"));
			this._nonGraphRelativeWidthSpin.Maximum = new System.Decimal(new int[] {
																					   500,
																					   0,
																					   0,
																					   0});
			this._nonGraphRelativeWidthSpin.Minimum = new System.Decimal(new int[] {
																					   10,
																					   0,
																					   0,
																					   0});
			this._nonGraphRelativeWidthSpin.Name = "_nonGraphRelativeWidthSpin";
			this._mozartHelp.SetShowHelp(this._nonGraphRelativeWidthSpin, ((bool)(resources.GetObject("_nonGraphRelativeWidthSpin.ShowHelp"))));
			this._nonGraphRelativeWidthSpin.Value = new System.Decimal(new int[] {
																					 100,
																					 0,
																					 0,
																					 0});
			this._nonGraphRelativeWidthSpin.ValueChanged += new System.EventHandler(this._nonGraphRelativeWidthSpin_ValueChanged);
			// 
			// _nonGraphScaleRelativeRadio
			// 
			this._nonGraphScaleRelativeRadio.AccessibleDescription = null;
			this._nonGraphScaleRelativeRadio.AccessibleName = null;
			resources.ApplyResources(this._nonGraphScaleRelativeRadio, "_nonGraphScaleRelativeRadio");
			this._nonGraphScaleRelativeRadio.BackgroundImage = null;
			this._nonGraphScaleRelativeRadio.Checked = true;
			this._nonGraphScaleRelativeRadio.Font = null;
			this._mozartHelp.SetHelpKeyword(this._nonGraphScaleRelativeRadio, null);
			this._mozartHelp.SetHelpNavigator(this._nonGraphScaleRelativeRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_nonGraphScaleRelativeRadio.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._nonGraphScaleRelativeRadio, resources.GetString("_nonGraphScaleRelativeRadio.HelpString"));
			this._nonGraphScaleRelativeRadio.Name = "_nonGraphScaleRelativeRadio";
			this._mozartHelp.SetShowHelp(this._nonGraphScaleRelativeRadio, ((bool)(resources.GetObject("_nonGraphScaleRelativeRadio.ShowHelp"))));
			this._nonGraphScaleRelativeRadio.TabStop = true;
			this._nonGraphScaleRelativeRadio.UseVisualStyleBackColor = true;
			this._nonGraphScaleRelativeRadio.CheckedChanged += new System.EventHandler(this._nonGraphScaleRelativeRadio_CheckedChanged);
			// 
			// _dontExceedPageSpin
			// 
			this._dontExceedPageSpin.AccessibleDescription = null;
			this._dontExceedPageSpin.AccessibleName = null;
			resources.ApplyResources(this._dontExceedPageSpin, "_dontExceedPageSpin");
			this._dontExceedPageSpin.Font = null;
			this._mozartHelp.SetHelpKeyword(this._dontExceedPageSpin, null);
			this._mozartHelp.SetHelpNavigator(this._dontExceedPageSpin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_dontExceedPageSpin.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._dontExceedPageSpin, resources.GetString("_dontExceedPageSpin.HelpString"));
			this._dontExceedPageSpin.Maximum = new System.Decimal(new int[] {
																				500,
																				0,
																				0,
																				0});
			this._dontExceedPageSpin.Minimum = new System.Decimal(new int[] {
																				10,
																				0,
																				0,
																				0});
			this._dontExceedPageSpin.Name = "_dontExceedPageSpin";
			this._mozartHelp.SetShowHelp(this._dontExceedPageSpin, ((bool)(resources.GetObject("_dontExceedPageSpin.ShowHelp"))));
			this._dontExceedPageSpin.Value = new System.Decimal(new int[] {
																			  100,
																			  0,
																			  0,
																			  0});
			// 
			// _usePersistedSizeCheck
			// 
			this._usePersistedSizeCheck.AccessibleDescription = null;
			this._usePersistedSizeCheck.AccessibleName = null;
			resources.ApplyResources(this._usePersistedSizeCheck, "_usePersistedSizeCheck");
			this._usePersistedSizeCheck.BackgroundImage = null;
			this._usePersistedSizeCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._usePersistedSizeCheck, null);
			this._mozartHelp.SetHelpNavigator(this._usePersistedSizeCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_usePersistedSizeCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._usePersistedSizeCheck, resources.GetString("_usePersistedSizeCheck.HelpString"));
			this._usePersistedSizeCheck.Name = "_usePersistedSizeCheck";
			this._mozartHelp.SetShowHelp(this._usePersistedSizeCheck, ((bool)(resources.GetObject("_usePersistedSizeCheck.ShowHelp"))));
			this._usePersistedSizeCheck.UseVisualStyleBackColor = true;
			// 
			// _wordScaleGroup
			// 
			this._wordScaleGroup.AccessibleDescription = null;
			this._wordScaleGroup.AccessibleName = null;
			resources.ApplyResources(this._wordScaleGroup, "_wordScaleGroup");
			this._wordScaleGroup.BackgroundImage = null;
			this._wordScaleGroup.Controls.Add(this._usePersistedSizeCheck);
			this._wordScaleGroup.Controls.Add(this._dontExceedPageLabel);
			this._wordScaleGroup.Controls.Add(this._dontExceedPageSpin);
			this._wordScaleGroup.Controls.Add(this._powerPointGraphNonScaleGroup);
			this._wordScaleGroup.Controls.Add(this._dontExceedPageCheck);
			this._wordScaleGroup.Controls.Add(this._wordGraphScaleGroup);
			this._wordScaleGroup.Font = null;
			this._mozartHelp.SetHelpKeyword(this._wordScaleGroup, null);
			this._mozartHelp.SetHelpNavigator(this._wordScaleGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_wordScaleGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._wordScaleGroup, resources.GetString("_wordScaleGroup.HelpString"));
			this._wordScaleGroup.Name = "_wordScaleGroup";
			this._mozartHelp.SetShowHelp(this._wordScaleGroup, ((bool)(resources.GetObject("_wordScaleGroup.ShowHelp"))));
			this._wordScaleGroup.TabStop = false;
			// 
			// _dontExceedPageLabel
			// 
			this._dontExceedPageLabel.AccessibleDescription = null;
			this._dontExceedPageLabel.AccessibleName = null;
			resources.ApplyResources(this._dontExceedPageLabel, "_dontExceedPageLabel");
			this._dontExceedPageLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._dontExceedPageLabel, null);
			this._mozartHelp.SetHelpNavigator(this._dontExceedPageLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_dontExceedPageLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._dontExceedPageLabel, resources.GetString("_dontExceedPageLabel.HelpString"));
			this._dontExceedPageLabel.Name = "_dontExceedPageLabel";
			this._mozartHelp.SetShowHelp(this._dontExceedPageLabel, ((bool)(resources.GetObject("_dontExceedPageLabel.ShowHelp"))));
			// 
			// _dontExceedPageCheck
			// 
			this._dontExceedPageCheck.AccessibleDescription = null;
			this._dontExceedPageCheck.AccessibleName = null;
			resources.ApplyResources(this._dontExceedPageCheck, "_dontExceedPageCheck");
			this._dontExceedPageCheck.BackgroundImage = null;
			this._dontExceedPageCheck.Font = null;
			this._mozartHelp.SetHelpKeyword(this._dontExceedPageCheck, null);
			this._mozartHelp.SetHelpNavigator(this._dontExceedPageCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_dontExceedPageCheck.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._dontExceedPageCheck, resources.GetString("_dontExceedPageCheck.HelpString"));
			this._dontExceedPageCheck.Name = "_dontExceedPageCheck";
			this._mozartHelp.SetShowHelp(this._dontExceedPageCheck, ((bool)(resources.GetObject("_dontExceedPageCheck.ShowHelp"))));
			this._dontExceedPageCheck.UseVisualStyleBackColor = true;
			this._dontExceedPageCheck.CheckedChanged += new System.EventHandler(this._dontExceedPageCheck_CheckedChanged);
			// 
			// OptionsWordScaleControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this._wordScaleGroup);
			this.Font = null;
			this._mozartHelp.SetHelpKeyword(this, null);
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsWordScaleControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this._wordGraphScaleGroup.ResumeLayout(false);
			this._wordGraphScaleGroup.PerformLayout();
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
			((System.ComponentModel.ISupportInitialize)(this._dontExceedPageSpin)).EndInit();
			this._wordScaleGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
