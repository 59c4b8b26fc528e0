/*
 * A Windows Forms options page that lets the user choose where results are placed in Excel, in
 * three radio groups for the single, multiple and page-by cases, plus three spin boxes for offsets
 * and vertical layout. Initialize stores the assistant, clears the restart text, applies spin
 * limits from Kernel.ConfigOptions and then loads the current settings into the controls.
 * SaveOptions writes the controls back into Kernel.ConfigOptions and returns any restart messages
 * gathered by AddRestartOption. Paired Set and Get methods map each radio group to and from
 * EnumResultPlacement, and both sides use the same default. A spin box is enabled only when its
 * radio is checked and EnableConfigOption allows its named option, and its Leave handler reports
 * out-of-range text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using OfficeAdapters;
using BelraBex;

namespace MineVio
{
	internal class OptionsExcelPlacementControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _excelMultipleReportPlacementGroup;
		private System.Windows.Forms.NumericUpDown _excelMultipleRightPreviousSpin;
		private System.Windows.Forms.NumericUpDown _excelMultipleBelowPreviousSpin;
		private System.Windows.Forms.Label _excelMultipleRightPreviousLabel;
		private System.Windows.Forms.Label _excelMultipleBelowPreviousLabel;
		private System.Windows.Forms.RadioButton _excelMultiplePromptRadio;
		private System.Windows.Forms.RadioButton _excelMultipleNewSheetRadio;
		private System.Windows.Forms.RadioButton _excelMultipleRightPreviousRadio;
		private System.Windows.Forms.RadioButton _excelMultipleBelowPreviousRadio;
		private System.Windows.Forms.GroupBox _excelSingleReportPlacementGroup;
		private System.Windows.Forms.RadioButton _excelSinglePromptRadio;
		private System.Windows.Forms.RadioButton _excelSingleNewSheetRadio;
		private System.Windows.Forms.RadioButton _excelSingleSelectedCellRadio;
		private System.Windows.Forms.GroupBox _excelPlacementGroup;
		private System.Windows.Forms.GroupBox _excelPageByGroup;
		private System.Windows.Forms.Label _excelVerticalLayoutLabel;
		private System.Windows.Forms.NumericUpDown _excelVerticalLayoutSpin;
		private System.Windows.Forms.RadioButton _excelPageVerticalLayoutRadio;
		private System.Windows.Forms.RadioButton _excelPageWorksheetRadio;
		private System.Windows.Forms.RadioButton _excelPagePromptRadio;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Newline-separated messages built by AddRestartOption and returned by SaveOptions. The
		/// field is null until Initialize sets it to empty, so Initialize must run before
		/// AddRestartOption or SaveOptions.
		/// </summary>
		private string _restartOptions;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsExcelPlacementControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// SetLimits runs before PopulateConfigOptions so that loaded spin values meet the
		/// configured Minimum and Maximum rather than the designer range. SetLimits sits outside
		/// the try block, so its exceptions reach the caller. A failure while populating is only
		/// shown as a message, which can leave some controls at their designer defaults.
		/// </summary>
		internal void Initialize( ApplicationAssistant appAssist )
		{
			_applicationAssistant = appAssist;
			_restartOptions = String.Empty;
			
			SetLimits();
			
			try
			{
				PopulateConfigOptions();
			}
			catch (Exception exception)
			{
				Utils.DisplayEVRELOROfficeError(exception.Message);
			}
		}

		/// <summary>
		/// The spin values are saved even when a spin box is disabled, so the stored offset keeps
		/// its last value whatever placement is chosen. The casts drop the fractional part of the
		/// decimal Value, which is bounded by the limits from SetLimits. The return value is empty
		/// when no restart option was added.
		/// </summary>
		internal string SaveOptions()
		{
			Kernel.ConfigOptions.ExcelPlacementFirstResult = GetExcelSingleResultPlacement();
			Kernel.ConfigOptions.ExcelPlacementSubsequentResults = GetExcelMultipleResultPlacement();
			Kernel.ConfigOptions.ExcelPlacementPageByResult = GetExcelPageByResultPlacement();
			Kernel.ConfigOptions.ExcelPlacementSubsequentBelowRows = (int)(_excelMultipleBelowPreviousSpin.Value);
			Kernel.ConfigOptions.ExcelPlacementSubsequentRightColumns = (int)(_excelMultipleRightPreviousSpin.Value);
			Kernel.ConfigOptions.ExcelPlacementVerticalLayout = (int)(_excelVerticalLayoutSpin.Value);

			return _restartOptions;
		}

		/// <summary>
		/// Empty options are ignored. Later ones are joined with Environment.NewLine, so adding "A"
		/// and then "B" yields "A", a newline, then "B". A null option throws on Length.
		/// </summary>
		internal void AddRestartOption( string option )
		{
			if (option.Length == 0) return;
			if (_restartOptions.Length == 0) 
				_restartOptions = option;
			else
				_restartOptions = _restartOptions + 
					Environment.NewLine + option;
		}

		private void SetLimits() 
		{
			_excelMultipleBelowPreviousSpin.Minimum = Kernel.ConfigOptions.ExcelPlacementSubsequentBelowRowsMinimum;
			_excelMultipleBelowPreviousSpin.Maximum = Kernel.ConfigOptions.ExcelPlacementSubsequentBelowRowsMaximum;
			_excelMultipleRightPreviousSpin.Minimum = Kernel.ConfigOptions.ExcelPlacementSubsequentRightColumnsMinimum;
			_excelMultipleRightPreviousSpin.Maximum = Kernel.ConfigOptions.ExcelPlacementSubsequentRightColumnsMaximum;
			_excelVerticalLayoutSpin.Minimum = Kernel.ConfigOptions.ExcelPlacementVerticalLayoutMinimum;
			_excelVerticalLayoutSpin.Maximum = Kernel.ConfigOptions.ExcelPlacementVerticalLayoutMaximum;
		}

		/// <summary>
		/// The radios are set before EnableConfigOptions runs, because that method reads their
		/// Checked state to decide which spin boxes to enable.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			SetExcelSingleResultPlacement(Kernel.ConfigOptions.ExcelPlacementFirstResult);
			SetExcelMultipleResultPlacement(Kernel.ConfigOptions.ExcelPlacementSubsequentResults);
			SetExcelPageByResultPlacement(Kernel.ConfigOptions.ExcelPlacementPageByResult);
			Utils.SetSpinValue(_excelMultipleBelowPreviousSpin, Kernel.ConfigOptions.ExcelPlacementSubsequentBelowRows);
			Utils.SetSpinValue(_excelMultipleRightPreviousSpin, Kernel.ConfigOptions.ExcelPlacementSubsequentRightColumns);
			Utils.SetSpinValue(_excelVerticalLayoutSpin, Kernel.ConfigOptions.ExcelPlacementVerticalLayout);
			EnableConfigOptions();
		}

		/// <summary>
		/// All radios in a group share the enablement of one option name, taken from the group's
		/// first radio. Each spin box needs both its own option and its radio checked, and each
		/// label copies its spin box, so a disabled option greys out the value even when its radio
		/// is selected.
		/// </summary>
		private void EnableConfigOptions()
		{
			_excelSingleSelectedCellRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Single Result Placement");
			_excelSingleNewSheetRadio.Enabled = _excelSingleSelectedCellRadio.Enabled;
			_excelSinglePromptRadio.Enabled = _excelSingleSelectedCellRadio.Enabled;
			_excelMultipleBelowPreviousRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Multiple Result Placement");
			_excelMultipleRightPreviousRadio.Enabled = _excelMultipleBelowPreviousRadio.Enabled;
			_excelMultipleNewSheetRadio.Enabled = _excelMultipleBelowPreviousRadio.Enabled;
			_excelMultiplePromptRadio.Enabled = _excelMultipleBelowPreviousRadio.Enabled;
			_excelMultipleBelowPreviousSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Rows Below") && _excelMultipleBelowPreviousRadio.Checked;
			_excelMultipleBelowPreviousLabel.Enabled = _excelMultipleBelowPreviousSpin.Enabled;
			_excelMultipleRightPreviousSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Columns Right") && _excelMultipleRightPreviousRadio.Checked;
			_excelMultipleRightPreviousLabel.Enabled = _excelMultipleRightPreviousSpin.Enabled;
			_excelPageWorksheetRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Page-by Report Placement");
			_excelPageVerticalLayoutRadio.Enabled = _excelPageWorksheetRadio.Enabled;
			_excelPagePromptRadio.Enabled = _excelPageWorksheetRadio.Enabled;
			_excelVerticalLayoutSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Vertical Layout") && _excelPageVerticalLayoutRadio.Checked;
			_excelVerticalLayoutLabel.Enabled = _excelVerticalLayoutSpin.Enabled;
		}

		/// <summary>
		/// Any value outside the three handled cases falls back to the selected-cell radio, as does
		/// GetExcelSingleResultPlacement, so an unknown stored value reads back as
		/// PLACEMENT_CURRENT_LOCATION on save. The radios share one group box, so checking one
		/// clears the others.
		/// </summary>
		private void SetExcelSingleResultPlacement(BelraBex.EnumResultPlacement resultPlacement)
		{
			switch(resultPlacement)
			{
				  case BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION:
					_excelSingleSelectedCellRadio.Checked = true;
						break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET:
					_excelSingleNewSheetRadio.Checked = true;
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PROMPTED:
					_excelSinglePromptRadio.Checked = true;
					break;
				default:
					_excelSingleSelectedCellRadio.Checked = true;
					break;
			}
		}

		/// <summary>
		/// PLACEMENT_EXCEL_NEW_SHEET and PLACEMENT_EXCEL_PROMPTED are shared with the single-result
		/// group. Any other unhandled value selects below-previous.
		/// </summary>
		private void SetExcelMultipleResultPlacement(BelraBex.EnumResultPlacement resultPlacement)
		{
			switch(resultPlacement)
			{
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_BELOW_PREVIOUS:
					_excelMultipleBelowPreviousRadio.Checked = true;
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_RIGHT_OF_PREVIOUS:
					_excelMultipleRightPreviousRadio.Checked = true;
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET:
					_excelMultipleNewSheetRadio.Checked = true;
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PROMPTED:
					_excelMultiplePromptRadio.Checked = true;
					break;
				default:
					_excelMultipleBelowPreviousRadio.Checked = true;
					break;
			}
			// This enablement ignores the option check. When the call comes from
			// PopulateConfigOptions, EnableConfigOptions runs afterwards and recomputes both spin
			// boxes and their labels.
			_excelMultipleBelowPreviousSpin.Enabled = _excelMultipleBelowPreviousRadio.Checked;
			_excelMultipleRightPreviousSpin.Enabled = _excelMultipleRightPreviousRadio.Checked;
		}

		/// <summary>
		/// Unhandled values select one page per worksheet. The designer already checks that radio,
		/// so the default case may cause no CheckedChanged event.
		/// </summary>
		private void SetExcelPageByResultPlacement(BelraBex.EnumResultPlacement resultPlacement)
		{
			switch(resultPlacement)
			{
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET:
					_excelPageWorksheetRadio.Checked = true;
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_VERTICAL_LAYOUT:
					_excelPageVerticalLayoutRadio.Checked = true;
					break;
				case BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PROMPT:
					_excelPagePromptRadio.Checked = true;
					break;
				default:
					_excelPageWorksheetRadio.Checked = true;
					break;
			}
			// The vertical-layout label is not updated here. EnableConfigOptions and the radio's
			// CheckedChanged handler keep it matched to the spin box.
			_excelVerticalLayoutSpin.Enabled = _excelPageVerticalLayoutRadio.Checked;
		}

		/// <summary>
		/// Radios are tested in order and the first checked one wins. If none is checked, the
		/// result is the same default that SetExcelSingleResultPlacement uses, so loading and
		/// saving stay consistent.
		/// </summary>
		private BelraBex.EnumResultPlacement GetExcelSingleResultPlacement()
		{
			if (_excelSingleSelectedCellRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
			if (_excelSingleNewSheetRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET;
			if (_excelSinglePromptRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PROMPTED;
			return BelraBex.EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
		}

		/// <summary>
		/// If no radio is checked, this falls back to below-previous, which matches the Set
		/// method's default.
		/// </summary>
		private BelraBex.EnumResultPlacement GetExcelMultipleResultPlacement()
		{
			if (_excelMultipleBelowPreviousRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_BELOW_PREVIOUS;
			if (_excelMultipleRightPreviousRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_RIGHT_OF_PREVIOUS;
			if (_excelMultipleNewSheetRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_NEW_SHEET;
			if (_excelMultiplePromptRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PROMPTED;
			return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_BELOW_PREVIOUS;
		}

		/// <summary>
		/// If no radio is checked, this falls back to one page per worksheet, which matches the Set
		/// method's default and the designer's initial check.
		/// </summary>
		private BelraBex.EnumResultPlacement GetExcelPageByResultPlacement()
		{
			if (_excelPageWorksheetRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET;
			if (_excelPageVerticalLayoutRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_VERTICAL_LAYOUT;
			if (_excelPagePromptRadio.Checked)
				return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PROMPT;
			return BelraBex.EnumResultPlacement.PLACEMENT_EXCEL_PAGE_PER_WORKSHEET;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Handles Leave for all three spin boxes, so the sender is always a NumericUpDown. When
		/// Utils.IsValidSpinText rejects the typed text, the message is filled with the text,
		/// Minimum and Maximum. Focus then returns to the box with all of its text selected, so the
		/// user can retype it straight away.
		/// </summary>
		private void ValidateSpinControl(object sender, System.EventArgs e)
		{
			NumericUpDown localControl = (NumericUpDown)sender;

			if (!Utils.IsValidSpinText(localControl))
			{
				Utils.DisplayEVRELOROfficeError( Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", new object[]{localControl.Text, localControl.Minimum.ToString(), localControl.Maximum.ToString()}));
				localControl.Focus();
				localControl.Select(0, localControl.Text.Length);
			}
		}

		/// <summary>
		/// CheckedChanged fires both when this radio is checked and when it is cleared by picking a
		/// sibling. The rows spin box and its label therefore enable and disable with the
		/// selection, while still respecting the "Excel Rows Below" option.
		/// </summary>
		private void _excelMultipleBelowPreviousRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			_excelMultipleBelowPreviousSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Rows Below") && _excelMultipleBelowPreviousRadio.Checked;
			_excelMultipleBelowPreviousLabel.Enabled = _excelMultipleBelowPreviousSpin.Enabled;
		}

		/// <summary>
		/// Mirrors the rows handler for the columns spin box, gated by the "Excel Columns Right"
		/// option.
		/// </summary>
		private void _excelMultipleRightPreviousRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			_excelMultipleRightPreviousSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Columns Right") && _excelMultipleRightPreviousRadio.Checked;
			_excelMultipleRightPreviousLabel.Enabled = _excelMultipleRightPreviousSpin.Enabled;
		}

		/// <summary>
		/// Keeps the vertical-layout spin box and label enabled only while this radio is checked
		/// and the "Excel Vertical Layout" option allows it.
		/// </summary>
		private void _excelPageVerticalLayoutRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			_excelVerticalLayoutSpin.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Excel Vertical Layout") && _excelPageVerticalLayoutRadio.Checked;
			_excelVerticalLayoutLabel.Enabled = _excelVerticalLayoutSpin.Enabled;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsExcelPlacementControl));
			this._excelPlacementGroup = new System.Windows.Forms.GroupBox();
			this._excelPageByGroup = new System.Windows.Forms.GroupBox();
			this._excelPagePromptRadio = new System.Windows.Forms.RadioButton();
			this._excelVerticalLayoutLabel = new System.Windows.Forms.Label();
			this._excelVerticalLayoutSpin = new System.Windows.Forms.NumericUpDown();
			this._excelPageVerticalLayoutRadio = new System.Windows.Forms.RadioButton();
			this._excelPageWorksheetRadio = new System.Windows.Forms.RadioButton();
			this._excelMultipleReportPlacementGroup = new System.Windows.Forms.GroupBox();
			this._excelMultipleRightPreviousSpin = new System.Windows.Forms.NumericUpDown();
			this._excelMultipleBelowPreviousSpin = new System.Windows.Forms.NumericUpDown();
			this._excelMultipleRightPreviousLabel = new System.Windows.Forms.Label();
			this._excelMultipleBelowPreviousLabel = new System.Windows.Forms.Label();
			this._excelMultiplePromptRadio = new System.Windows.Forms.RadioButton();
			this._excelMultipleNewSheetRadio = new System.Windows.Forms.RadioButton();
			this._excelMultipleRightPreviousRadio = new System.Windows.Forms.RadioButton();
			this._excelMultipleBelowPreviousRadio = new System.Windows.Forms.RadioButton();
			this._excelSingleReportPlacementGroup = new System.Windows.Forms.GroupBox();
			this._excelSinglePromptRadio = new System.Windows.Forms.RadioButton();
			this._excelSingleNewSheetRadio = new System.Windows.Forms.RadioButton();
			this._excelSingleSelectedCellRadio = new System.Windows.Forms.RadioButton();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._excelPlacementGroup.SuspendLayout();
			this._excelPageByGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._excelVerticalLayoutSpin)).BeginInit();
			this._excelMultipleReportPlacementGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._excelMultipleRightPreviousSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._excelMultipleBelowPreviousSpin)).BeginInit();
			this._excelSingleReportPlacementGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _excelPlacementGroup
			// 
			this._excelPlacementGroup.Controls.Add(this._excelPageByGroup);
			this._excelPlacementGroup.Controls.Add(this._excelMultipleReportPlacementGroup);
			this._excelPlacementGroup.Controls.Add(this._excelSingleReportPlacementGroup);
			this._mozartHelp.SetHelpString(this._excelPlacementGroup, resources.GetString("_excelPlacementGroup.HelpString"));
			resources.ApplyResources(this._excelPlacementGroup, "_excelPlacementGroup");
			this._excelPlacementGroup.Name = "_excelPlacementGroup";
			this._mozartHelp.SetShowHelp(this._excelPlacementGroup, ((bool)(resources.GetObject("_excelPlacementGroup.ShowHelp"))));
			this._excelPlacementGroup.TabStop = false;
			// 
			// _excelPageByGroup
			// 
			this._excelPageByGroup.Controls.Add(this._excelPagePromptRadio);
			this._excelPageByGroup.Controls.Add(this._excelVerticalLayoutLabel);
			this._excelPageByGroup.Controls.Add(this._excelVerticalLayoutSpin);
			this._excelPageByGroup.Controls.Add(this._excelPageVerticalLayoutRadio);
			this._excelPageByGroup.Controls.Add(this._excelPageWorksheetRadio);
			this._mozartHelp.SetHelpString(this._excelPageByGroup, resources.GetString("_excelPageByGroup.HelpString"));
			resources.ApplyResources(this._excelPageByGroup, "_excelPageByGroup");
			this._excelPageByGroup.Name = "_excelPageByGroup";
			this._mozartHelp.SetShowHelp(this._excelPageByGroup, ((bool)(resources.GetObject("_excelPageByGroup.ShowHelp"))));
			this._excelPageByGroup.TabStop = false;
			// 
			// _excelPagePromptRadio
			// 
			this._mozartHelp.SetHelpString(this._excelPagePromptRadio, resources.GetString("_excelPagePromptRadio.HelpString"));
			resources.ApplyResources(this._excelPagePromptRadio, "_excelPagePromptRadio");
			this._excelPagePromptRadio.Name = "_excelPagePromptRadio";
			this._mozartHelp.SetShowHelp(this._excelPagePromptRadio, ((bool)(resources.GetObject("_excelPagePromptRadio.ShowHelp"))));
			// 
			// _excelVerticalLayoutLabel
			// 
			this._mozartHelp.SetHelpString(this._excelVerticalLayoutLabel, resources.GetString("_excelVerticalLayoutLabel.HelpString"));
			resources.ApplyResources(this._excelVerticalLayoutLabel, "_excelVerticalLayoutLabel");
			this._excelVerticalLayoutLabel.Name = "_excelVerticalLayoutLabel";
			this._mozartHelp.SetShowHelp(this._excelVerticalLayoutLabel, ((bool)(resources.GetObject("_excelVerticalLayoutLabel.ShowHelp"))));
			// 
			// _excelVerticalLayoutSpin
			// 
			this._mozartHelp.SetHelpString(this._excelVerticalLayoutSpin, resources.GetString("_excelVerticalLayoutSpin.HelpString"));
			resources.ApplyResources(this._excelVerticalLayoutSpin, "_excelVerticalLayoutSpin");
			this._excelVerticalLayoutSpin.Name = "_excelVerticalLayoutSpin";
			this._mozartHelp.SetShowHelp(this._excelVerticalLayoutSpin, ((bool)(resources.GetObject("_excelVerticalLayoutSpin.ShowHelp"))));
			this._excelVerticalLayoutSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelPageVerticalLayoutRadio
			// 
			this._mozartHelp.SetHelpString(this._excelPageVerticalLayoutRadio, resources.GetString("_excelPageVerticalLayoutRadio.HelpString"));
			resources.ApplyResources(this._excelPageVerticalLayoutRadio, "_excelPageVerticalLayoutRadio");
			this._excelPageVerticalLayoutRadio.Name = "_excelPageVerticalLayoutRadio";
			this._mozartHelp.SetShowHelp(this._excelPageVerticalLayoutRadio, ((bool)(resources.GetObject("_excelPageVerticalLayoutRadio.ShowHelp"))));
			this._excelPageVerticalLayoutRadio.CheckedChanged += new System.EventHandler(this._excelPageVerticalLayoutRadio_CheckedChanged);
			// 
			// _excelPageWorksheetRadio
			// 
			this._excelPageWorksheetRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._excelPageWorksheetRadio, resources.GetString("_excelPageWorksheetRadio.HelpString"));
			resources.ApplyResources(this._excelPageWorksheetRadio, "_excelPageWorksheetRadio");
			this._excelPageWorksheetRadio.Name = "_excelPageWorksheetRadio";
			this._mozartHelp.SetShowHelp(this._excelPageWorksheetRadio, ((bool)(resources.GetObject("_excelPageWorksheetRadio.ShowHelp"))));
			this._excelPageWorksheetRadio.TabStop = true;
			// 
			// _excelMultipleReportPlacementGroup
			// 
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleRightPreviousSpin);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleBelowPreviousSpin);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleRightPreviousLabel);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleBelowPreviousLabel);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultiplePromptRadio);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleNewSheetRadio);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleRightPreviousRadio);
			this._excelMultipleReportPlacementGroup.Controls.Add(this._excelMultipleBelowPreviousRadio);
			this._mozartHelp.SetHelpString(this._excelMultipleReportPlacementGroup, resources.GetString("_excelMultipleReportPlacementGroup.HelpString"));
			resources.ApplyResources(this._excelMultipleReportPlacementGroup, "_excelMultipleReportPlacementGroup");
			this._excelMultipleReportPlacementGroup.Name = "_excelMultipleReportPlacementGroup";
			this._mozartHelp.SetShowHelp(this._excelMultipleReportPlacementGroup, ((bool)(resources.GetObject("_excelMultipleReportPlacementGroup.ShowHelp"))));
			this._excelMultipleReportPlacementGroup.TabStop = false;
			// 
			// _excelMultipleRightPreviousSpin
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleRightPreviousSpin, resources.GetString("_excelMultipleRightPreviousSpin.HelpString"));
			resources.ApplyResources(this._excelMultipleRightPreviousSpin, "_excelMultipleRightPreviousSpin");
			this._excelMultipleRightPreviousSpin.Name = "_excelMultipleRightPreviousSpin";
			this._mozartHelp.SetShowHelp(this._excelMultipleRightPreviousSpin, ((bool)(resources.GetObject("_excelMultipleRightPreviousSpin.ShowHelp"))));
			this._excelMultipleRightPreviousSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelMultipleBelowPreviousSpin
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleBelowPreviousSpin, resources.GetString("_excelMultipleBelowPreviousSpin.HelpString"));
			resources.ApplyResources(this._excelMultipleBelowPreviousSpin, "_excelMultipleBelowPreviousSpin");
			this._excelMultipleBelowPreviousSpin.Name = "_excelMultipleBelowPreviousSpin";
			this._mozartHelp.SetShowHelp(this._excelMultipleBelowPreviousSpin, ((bool)(resources.GetObject("_excelMultipleBelowPreviousSpin.ShowHelp"))));
			this._excelMultipleBelowPreviousSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
			// 
			// _excelMultipleRightPreviousLabel
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleRightPreviousLabel, resources.GetString("_excelMultipleRightPreviousLabel.HelpString"));
			resources.ApplyResources(this._excelMultipleRightPreviousLabel, "_excelMultipleRightPreviousLabel");
			this._excelMultipleRightPreviousLabel.Name = "_excelMultipleRightPreviousLabel";
			this._mozartHelp.SetShowHelp(this._excelMultipleRightPreviousLabel, ((bool)(resources.GetObject("_excelMultipleRightPreviousLabel.ShowHelp"))));
			// 
			// _excelMultipleBelowPreviousLabel
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleBelowPreviousLabel, resources.GetString("_excelMultipleBelowPreviousLabel.HelpString"));
			resources.ApplyResources(this._excelMultipleBelowPreviousLabel, "_excelMultipleBelowPreviousLabel");
			this._excelMultipleBelowPreviousLabel.Name = "_excelMultipleBelowPreviousLabel";
			this._mozartHelp.SetShowHelp(this._excelMultipleBelowPreviousLabel, ((bool)(resources.GetObject("_excelMultipleBelowPreviousLabel.ShowHelp"))));
			// 
			// _excelMultiplePromptRadio
			// 
			this._mozartHelp.SetHelpString(this._excelMultiplePromptRadio, resources.GetString("_excelMultiplePromptRadio.HelpString"));
			resources.ApplyResources(this._excelMultiplePromptRadio, "_excelMultiplePromptRadio");
			this._excelMultiplePromptRadio.Name = "_excelMultiplePromptRadio";
			this._mozartHelp.SetShowHelp(this._excelMultiplePromptRadio, ((bool)(resources.GetObject("_excelMultiplePromptRadio.ShowHelp"))));
			// 
			// _excelMultipleNewSheetRadio
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleNewSheetRadio, resources.GetString("_excelMultipleNewSheetRadio.HelpString"));
			resources.ApplyResources(this._excelMultipleNewSheetRadio, "_excelMultipleNewSheetRadio");
			this._excelMultipleNewSheetRadio.Name = "_excelMultipleNewSheetRadio";
			this._mozartHelp.SetShowHelp(this._excelMultipleNewSheetRadio, ((bool)(resources.GetObject("_excelMultipleNewSheetRadio.ShowHelp"))));
			// 
			// _excelMultipleRightPreviousRadio
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleRightPreviousRadio, resources.GetString("_excelMultipleRightPreviousRadio.HelpString"));
			resources.ApplyResources(this._excelMultipleRightPreviousRadio, "_excelMultipleRightPreviousRadio");
			this._excelMultipleRightPreviousRadio.Name = "_excelMultipleRightPreviousRadio";
			this._mozartHelp.SetShowHelp(this._excelMultipleRightPreviousRadio, ((bool)(resources.GetObject("_excelMultipleRightPreviousRadio.ShowHelp"))));
			this._excelMultipleRightPreviousRadio.CheckedChanged += new System.EventHandler(this._excelMultipleRightPreviousRadio_CheckedChanged);
			// 
			// _excelMultipleBelowPreviousRadio
			// 
			this._mozartHelp.SetHelpString(this._excelMultipleBelowPreviousRadio, resources.GetString("_excelMultipleBelowPreviousRadio.HelpString"));
			resources.ApplyResources(this._excelMultipleBelowPreviousRadio, "_excelMultipleBelowPreviousRadio");
			this._excelMultipleBelowPreviousRadio.Name = "_excelMultipleBelowPreviousRadio";
			this._mozartHelp.SetShowHelp(this._excelMultipleBelowPreviousRadio, ((bool)(resources.GetObject("_excelMultipleBelowPreviousRadio.ShowHelp"))));
			this._excelMultipleBelowPreviousRadio.CheckedChanged += new System.EventHandler(this._excelMultipleBelowPreviousRadio_CheckedChanged);
			// 
			// _excelSingleReportPlacementGroup
			// 
			this._excelSingleReportPlacementGroup.Controls.Add(this._excelSinglePromptRadio);
			this._excelSingleReportPlacementGroup.Controls.Add(this._excelSingleNewSheetRadio);
			this._excelSingleReportPlacementGroup.Controls.Add(this._excelSingleSelectedCellRadio);
			this._mozartHelp.SetHelpString(this._excelSingleReportPlacementGroup, resources.GetString("_excelSingleReportPlacementGroup.HelpString"));
			resources.ApplyResources(this._excelSingleReportPlacementGroup, "_excelSingleReportPlacementGroup");
			this._excelSingleReportPlacementGroup.Name = "_excelSingleReportPlacementGroup";
			this._mozartHelp.SetShowHelp(this._excelSingleReportPlacementGroup, ((bool)(resources.GetObject("_excelSingleReportPlacementGroup.ShowHelp"))));
			this._excelSingleReportPlacementGroup.TabStop = false;
			// 
			// _excelSinglePromptRadio
			// 
			this._mozartHelp.SetHelpString(this._excelSinglePromptRadio, resources.GetString("_excelSinglePromptRadio.HelpString"));
			resources.ApplyResources(this._excelSinglePromptRadio, "_excelSinglePromptRadio");
			this._excelSinglePromptRadio.Name = "_excelSinglePromptRadio";
			this._mozartHelp.SetShowHelp(this._excelSinglePromptRadio, ((bool)(resources.GetObject("_excelSinglePromptRadio.ShowHelp"))));
			// 
			// _excelSingleNewSheetRadio
			// 
			this._mozartHelp.SetHelpString(this._excelSingleNewSheetRadio, resources.GetString("_excelSingleNewSheetRadio.HelpString"));
			resources.ApplyResources(this._excelSingleNewSheetRadio, "_excelSingleNewSheetRadio");
			this._excelSingleNewSheetRadio.Name = "_excelSingleNewSheetRadio";
			this._mozartHelp.SetShowHelp(this._excelSingleNewSheetRadio, ((bool)(resources.GetObject("_excelSingleNewSheetRadio.ShowHelp"))));
			// 
			// _excelSingleSelectedCellRadio
			// 
			this._mozartHelp.SetHelpString(this._excelSingleSelectedCellRadio, resources.GetString("_excelSingleSelectedCellRadio.HelpString"));
			resources.ApplyResources(this._excelSingleSelectedCellRadio, "_excelSingleSelectedCellRadio");
			this._excelSingleSelectedCellRadio.Name = "_excelSingleSelectedCellRadio";
			this._mozartHelp.SetShowHelp(this._excelSingleSelectedCellRadio, ((bool)(resources.GetObject("_excelSingleSelectedCellRadio.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsExcelPlacementControl
			// 
			this.Controls.Add(this._excelPlacementGroup);
			this.Name = "OptionsExcelPlacementControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._excelPlacementGroup.ResumeLayout(false);
			this._excelPageByGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._excelVerticalLayoutSpin)).EndInit();
			this._excelMultipleReportPlacementGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._excelMultipleRightPreviousSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._excelMultipleBelowPreviousSpin)).EndInit();
			this._excelSingleReportPlacementGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
