/*
 * Loads chart settings from the shared Kernel.ConfigOptions into checkboxes and an image combo,
 * and writes them back when saved. Initialize must run after construction: it fills the combo with
 * thirteen chart types before PopulateConfigOptions selects one by index, then catches and reports
 * any error from that loading step. EnableConfigOptions then enables each control from a policy
 * lookup by option name, and the legend key checkbox also depends on the data table checkbox.
 * SaveOptions copies every control back into the configuration and returns the newline-joined
 * restart list that AddRestartOption builds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	/// <summary>
	/// Options pane for the chart settings.
	/// </summary>
	class OptionsChartControl : System.Windows.Forms.UserControl
	{
		#region Member Variables
		ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Restart list, joined with newlines. Initialize sets it to empty, so AddRestartOption and
		/// SaveOptions rely on Initialize having run first.
		/// </summary>
		string _restartOptions;
		#endregion

		#region Windows Designer Code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _chartGroup;
		private System.Windows.Forms.GroupBox _defaultChartTypeGroup;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		/// <summary>
		/// Owner-drawn combo whose item order must match the index mapping in SetOfficeChartType.
		/// Each item's image index points into _chartTypeImageList.
		/// </summary>
		private ImageCombo _chartDefaultTypeCombo;
		private System.Windows.Forms.GroupBox _chartRefreshGroup;
		private System.Windows.Forms.CheckBox _chartRefreshFormattingCheck;
		/// <summary>
		/// Holds sixteen images, indices 0 to 15. The combo items use images 0–9 and 13–15.
		/// </summary>
		private System.Windows.Forms.ImageList _chartTypeImageList;
		private System.Windows.Forms.CheckBox _chartAlwaysUseDefaultTypeCheck;
		private System.Windows.Forms.GroupBox _chartDisplayGroup;
		private System.Windows.Forms.CheckBox _footnoteInTitleCheck;
		private System.Windows.Forms.CheckBox _chartImageCheck;
		private System.Windows.Forms.CheckBox _chartCreate2DCheck;
		private System.Windows.Forms.GroupBox _dataTableGroup;
		private System.Windows.Forms.CheckBox _showLegendKeyCheckbox;
		private System.Windows.Forms.CheckBox _showDataTableCheckbox;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes this instance of the <code>OptionsChartControl</code> control.
		/// </summary>
		public OptionsChartControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();		
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Initializes the control for use.
		/// </summary>
		/// <param name="appAssist">The application assistant to access /Policies.xml and shared code.</param>
		internal void Initialize(ApplicationAssistant appAssist)
		{
			// Access the app assistant for general /Policies.xml support
			_applicationAssistant = appAssist;

			// Initialize the options restart string
			_restartOptions = string.Empty;

			// Initialize the chart default display combobox
			this.InitializeDefaultType();

			// By this point the combo is already filled, so a failure here still leaves the list
			// usable. The error is shown in a dialog instead of being thrown to the caller.
			try
			{
				// Initialize the chart options
				PopulateConfigOptions();
				
			}
			catch(System.Exception ex)
			{
				// Handle any errors in initializing the control
				BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
			}
		}

		/// <summary>
		/// Saves the options from the options portion of the pane 
		/// and creates a string of options that need to be restarted.
		/// </summary>
		/// <returns>A string of options that need to be restarted for the changes to take affect.</returns>
		internal string SaveOptions()
		{
			// Collect Chart Type
			BelraBex.Kernel.ConfigOptions.OfficeChartType = this.GetOfficeChartType();

			// Collect Always Use Default Type
			BelraBex.Kernel.ConfigOptions.OfficeChartAlwaysUseDefaultType = _chartAlwaysUseDefaultTypeCheck.Checked;
			
			// Collect Reformat on Refresh
			BelraBex.Kernel.ConfigOptions.OfficeChartRefreshFormatting = _chartRefreshFormattingCheck.Checked;

			// Collect Chart Footnote in Title.
			BelraBex.Kernel.ConfigOptions.OfficeChartFootnoteInTitle = _footnoteInTitleCheck.Checked;

			// Collect Display as Image
			BelraBex.Kernel.ConfigOptions.OfficeChartImages = _chartImageCheck.Checked;
			
			//Hard code the file type
			BelraBex.Kernel.ConfigOptions.OfficeChartImagesType = BelraBex.EnumChartImageType.CHART_IMAGE_TYPE_PNG;

			// Collect Always Use 2D
			BelraBex.Kernel.ConfigOptions.OfficeChartCreate2D = _chartCreate2DCheck.Checked;

			// Collect visualization formatting options
            BelraBex.Kernel.ConfigOptions.OfficeChartShowDataTable = _showDataTableCheckbox.Checked;
            // Every control is written back, including disabled ones, so a policy-locked control
            // still saves the value that PopulateConfigOptions loaded into it.
            BelraBex.Kernel.ConfigOptions.OfficeChartShowLegendKey = _showLegendKeyCheckbox.Checked;

			// SaveOptions adds nothing to the restart list itself. It returns only what
			// AddRestartOption has gathered since Initialize, or an empty string if nothing was
			// added.
			return _restartOptions;
		}

		/// <summary>
		/// Adds the option to the restart string list.
		/// </summary>
		/// <param name="option">The option that needs to be restarted for.</param>
		internal void AddRestartOption(string option)
		{
			// An empty option is skipped so the joined list never contains blank lines.
			if(option.Length == 0)
				return;
			// The first entry goes in with no separator. For example, adding "A" and then "B"
			// gives "A", a newline, then "B".
			if(_restartOptions.Length == 0)
				_restartOptions = option;
			else
				_restartOptions = _restartOptions + System.Environment.NewLine + option;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Populates the control with the current Mozart configuration options.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			// Select the chart type
			this.SetOfficeChartType(BelraBex.Kernel.ConfigOptions.OfficeChartType);

			// Select the Always Use Default Type
			_chartAlwaysUseDefaultTypeCheck.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartAlwaysUseDefaultType;

			// Select the Reformat on Refresh
			_chartRefreshFormattingCheck.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartRefreshFormatting;

			// Select the Display as Image
			_chartImageCheck.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartImages;

			// Select the Always Use 2D
			_chartCreate2DCheck.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartCreate2D;

			// Select the Chart Footnote in Title.
			_footnoteInTitleCheck.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartFootnoteInTitle;

            // Select Show Data Table.
            _showDataTableCheckbox.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartShowDataTable;

            // Select Show Legend Key.
            _showLegendKeyCheckbox.Checked = BelraBex.Kernel.ConfigOptions.OfficeChartShowLegendKey;

            // EnableConfigOptions, called just below, recomputes this value together with the
            // policy check.
            _showLegendKeyCheckbox.Enabled = _showDataTableCheckbox.Checked;

			// Enable / Disable all config options
			this.EnableConfigOptions();
		}

		/// <summary>
		/// Enables / disables all config options depending on hooked /Policies.xml
		/// </summary>
		private void EnableConfigOptions()
		{
			// Each option name is looked up as written, so it must match the policy entry's name
			// exactly or the control's state follows whatever the lookup returns for an unknown
			// name. Setting Checked above may already have fired the CheckedChanged handlers;
			// these lines run afterwards, so their values win.
			_chartDefaultTypeCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Type");
			_chartAlwaysUseDefaultTypeCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Always Use Default Type");
			_chartRefreshFormattingCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Format On Refresh");
			_chartImageCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Images");
			_chartCreate2DCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Create 2D");
			_footnoteInTitleCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Footnote In Title");
            _showDataTableCheckbox.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart Show Data Table");
            // The legend key needs both conditions. For example, if the data table is checked but
            // the policy refuses the legend key, it stays disabled.
            _showLegendKeyCheckbox.Enabled = _showDataTableCheckbox.Checked && BelraBex.ConfigOptions.EnableConfigOption("Office Chart Show Legend Key");
		}
		
		/// <summary>
		/// Selects the chart type in the combobox.
		/// </summary>
		/// <param name="chartType">The chart type to select.</param>
		private void SetOfficeChartType(EnumOfficeChartType chartType)
		{
			// Maps a chart type to a combo position in the order InitializeDefaultType adds items.
			// NONE and COLUMN both select 0, the column item. Radar, surface, 3D surface and any
			// other value leave the current selection unchanged.
			switch(chartType)
			{
				case EnumOfficeChartType.OFFICE_CHART_NONE:
					_chartDefaultTypeCombo.SelectedIndex = 0;
					break;
				case EnumOfficeChartType.OFFICE_CHART_COLUMN:
					_chartDefaultTypeCombo.SelectedIndex = 0;
					break;
				case EnumOfficeChartType.OFFICE_CHART_BAR:
					_chartDefaultTypeCombo.SelectedIndex = 1;
					break;
				case EnumOfficeChartType.OFFICE_CHART_LINE:
					_chartDefaultTypeCombo.SelectedIndex = 2;
					break;
				case EnumOfficeChartType.OFFICE_CHART_PIE:
					_chartDefaultTypeCombo.SelectedIndex = 3;
					break;
				case EnumOfficeChartType.OFFICE_CHART_AREA:
					_chartDefaultTypeCombo.SelectedIndex = 4;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_COLUMN:
					_chartDefaultTypeCombo.SelectedIndex = 5;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_LINE:
					_chartDefaultTypeCombo.SelectedIndex = 6;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_PIE:
					_chartDefaultTypeCombo.SelectedIndex = 7;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_AREA:
					_chartDefaultTypeCombo.SelectedIndex = 8;
					break;
				case EnumOfficeChartType.OFFICE_CHART_DOUGHNUT:
					_chartDefaultTypeCombo.SelectedIndex = 9;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_CYLINDER:
					_chartDefaultTypeCombo.SelectedIndex = 10;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_CONE:
					_chartDefaultTypeCombo.SelectedIndex = 11;
					break;
				case EnumOfficeChartType.OFFICE_CHART_3D_PYRAMID:
					_chartDefaultTypeCombo.SelectedIndex = 12;
					break;
				case EnumOfficeChartType.OFFICE_CHART_RADAR:
				case EnumOfficeChartType.OFFICE_CHART_SURFACE:
				case EnumOfficeChartType.OFFICE_CHART_3D_SURFACE:
				default:
					break;
			}
		}

		/// <summary>
		/// Gets the chart type form the combobox.
		/// </summary>
		/// <returns>The chart type from the combobox.</returns>
		private EnumOfficeChartType GetOfficeChartType()
		{
			// An index of -1 means nothing is selected, which is saved as NONE.
			if(_chartDefaultTypeCombo.SelectedIndex == -1)
				return EnumOfficeChartType.OFFICE_CHART_NONE;

			EnumOfficeChartType type = EnumOfficeChartType.OFFICE_CHART_COLUMN;
			// Parses the displayed text back into the enum. This round trip works because
			// InitializeDefaultType made each item's text with the same type converter.
			return (EnumOfficeChartType)TypeDescriptor.GetConverter(type.GetType()).ConvertFromString(_chartDefaultTypeCombo.Text);
		}

		/// <summary>
		/// Initialize the chart display compbobox.
		/// </summary>
		private void InitializeDefaultType()
		{
			// The initial value is used only to get the enum's type converter. The variable is
			// then reused for each item.
			EnumOfficeChartType type = EnumOfficeChartType.OFFICE_CHART_NONE;
			TypeConverter converter = TypeDescriptor.GetConverter(type.GetType());

			type = EnumOfficeChartType.OFFICE_CHART_COLUMN;
			// The second argument is the image index into _chartTypeImageList. Item positions 0 to
			// 9 use the matching image indices.
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),0));
			
			type = EnumOfficeChartType.OFFICE_CHART_BAR;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),1));

			type = EnumOfficeChartType.OFFICE_CHART_LINE;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),2));
			
			type = EnumOfficeChartType.OFFICE_CHART_PIE;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),3));
			
			type = EnumOfficeChartType.OFFICE_CHART_AREA;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),4));
			
			type = EnumOfficeChartType.OFFICE_CHART_3D_COLUMN;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),5));
			
			type = EnumOfficeChartType.OFFICE_CHART_3D_LINE;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),6));

			type = EnumOfficeChartType.OFFICE_CHART_3D_PIE;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),7));
			
			type = EnumOfficeChartType.OFFICE_CHART_3D_AREA;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),8));
			
			type = EnumOfficeChartType.OFFICE_CHART_DOUGHNUT;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),9));
			
			type = EnumOfficeChartType.OFFICE_CHART_3D_CYLINDER;
			// Cylinder, cone and pyramid sit at combo positions 10–12 but use images 13–15.
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),13));
			
			type = EnumOfficeChartType.OFFICE_CHART_3D_CONE;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),14));	

			type = EnumOfficeChartType.OFFICE_CHART_3D_PYRAMID;
			_chartDefaultTypeCombo.Items.Add(new ImageComboItem((string)converter.ConvertTo(type, typeof(string)),15));
		}

		/// <summary>
		/// Validates the spin control value against its valid range.
		/// </summary>
		private void ValidateSpinControl(Object sender, EventArgs e)
		{
			// The cast assumes the handler is attached only to NumericUpDown controls.
			NumericUpDown spin = (NumericUpDown)sender;
			if(!BelraBex.Utils.IsValidSpinText(spin))
			{
				// The message is filled with the typed text and the control's minimum and maximum.
				BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", spin.Text, spin.Minimum.ToString(), spin.Maximum.ToString()));
				spin.Focus();
				// Focus returns to the spin control and all its text is selected, so the user can
				// type a new value straight away.
				spin.Select(0, spin.Text.Length);
			}
		}
		#endregion

		#region Control Event Handlers
		/// <summary>
		/// Image mode disables the 2D and footnote-in-title options. These lines set Enabled from
		/// the image checkbox alone.
		/// </summary>
		private void _chartImageCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			_chartCreate2DCheck.Enabled = !_chartImageCheck.Checked;
			_footnoteInTitleCheck.Enabled = !_chartImageCheck.Checked;
		}
		
		/// <summary>
		/// Runs whenever the data table box is toggled, including when PopulateConfigOptions sets
		/// it, and uses only its checked state.
		/// </summary>
		private void _showDataTableCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			_showLegendKeyCheckbox.Enabled = _showDataTableCheckbox.Checked;
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsChartControl));
			this._chartGroup = new System.Windows.Forms.GroupBox();
			this._dataTableGroup = new System.Windows.Forms.GroupBox();
			this._showLegendKeyCheckbox = new System.Windows.Forms.CheckBox();
			this._showDataTableCheckbox = new System.Windows.Forms.CheckBox();
			this._chartDisplayGroup = new System.Windows.Forms.GroupBox();
			this._chartCreate2DCheck = new System.Windows.Forms.CheckBox();
			this._chartImageCheck = new System.Windows.Forms.CheckBox();
			this._footnoteInTitleCheck = new System.Windows.Forms.CheckBox();
			this._chartRefreshGroup = new System.Windows.Forms.GroupBox();
			this._chartRefreshFormattingCheck = new System.Windows.Forms.CheckBox();
			this._defaultChartTypeGroup = new System.Windows.Forms.GroupBox();
			this._chartAlwaysUseDefaultTypeCheck = new System.Windows.Forms.CheckBox();
			this._chartDefaultTypeCombo = new ImageCombo();
			this._chartTypeImageList = new System.Windows.Forms.ImageList(this.components);
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._chartGroup.SuspendLayout();
			this._dataTableGroup.SuspendLayout();
			this._chartDisplayGroup.SuspendLayout();
			this._chartRefreshGroup.SuspendLayout();
			this._defaultChartTypeGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _chartGroup
			// 
			this._chartGroup.Controls.Add(this._dataTableGroup);
			this._chartGroup.Controls.Add(this._chartDisplayGroup);
			this._chartGroup.Controls.Add(this._chartRefreshGroup);
			this._chartGroup.Controls.Add(this._defaultChartTypeGroup);
			this._mozartHelp.SetHelpString(this._chartGroup, resources.GetString("_chartGroup.HelpString"));
			resources.ApplyResources(this._chartGroup, "_chartGroup");
			this._chartGroup.Name = "_chartGroup";
			this._mozartHelp.SetShowHelp(this._chartGroup, ((bool)(resources.GetObject("_chartGroup.ShowHelp"))));
			this._chartGroup.TabStop = false;
			// 
			// _dataTableGroup
			// 
			this._dataTableGroup.Controls.Add(this._showLegendKeyCheckbox);
			this._dataTableGroup.Controls.Add(this._showDataTableCheckbox);
			resources.ApplyResources(this._dataTableGroup, "_dataTableGroup");
			this._dataTableGroup.Name = "_dataTableGroup";
			this._mozartHelp.SetShowHelp(this._dataTableGroup, ((bool)(resources.GetObject("_dataTableGroup.ShowHelp"))));
			this._dataTableGroup.TabStop = false;
			// 
			// _showLegendKeyCheckbox
			// 
			this._mozartHelp.SetHelpString(this._showLegendKeyCheckbox, resources.GetString("_showLegendKeyCheckbox.HelpString"));
			resources.ApplyResources(this._showLegendKeyCheckbox, "_showLegendKeyCheckbox");
			this._showLegendKeyCheckbox.Name = "_showLegendKeyCheckbox";
			this._mozartHelp.SetShowHelp(this._showLegendKeyCheckbox, ((bool)(resources.GetObject("_showLegendKeyCheckbox.ShowHelp"))));
			// 
			// _showDataTableCheckbox
			// 
			this._mozartHelp.SetHelpString(this._showDataTableCheckbox, resources.GetString("_showDataTableCheckbox.HelpString"));
			resources.ApplyResources(this._showDataTableCheckbox, "_showDataTableCheckbox");
			this._showDataTableCheckbox.Name = "_showDataTableCheckbox";
			this._mozartHelp.SetShowHelp(this._showDataTableCheckbox, ((bool)(resources.GetObject("_showDataTableCheckbox.ShowHelp"))));
			this._showDataTableCheckbox.CheckedChanged += new System.EventHandler(this._showDataTableCheckbox_CheckedChanged);
			// 
			// _chartDisplayGroup
			// 
			this._chartDisplayGroup.Controls.Add(this._chartCreate2DCheck);
			this._chartDisplayGroup.Controls.Add(this._chartImageCheck);
			this._chartDisplayGroup.Controls.Add(this._footnoteInTitleCheck);
			this._mozartHelp.SetHelpString(this._chartDisplayGroup, resources.GetString("_chartDisplayGroup.HelpString"));
			resources.ApplyResources(this._chartDisplayGroup, "_chartDisplayGroup");
			this._chartDisplayGroup.Name = "_chartDisplayGroup";
			this._mozartHelp.SetShowHelp(this._chartDisplayGroup, ((bool)(resources.GetObject("_chartDisplayGroup.ShowHelp"))));
			this._chartDisplayGroup.TabStop = false;
			// 
			// _chartCreate2DCheck
			// 
			this._mozartHelp.SetHelpString(this._chartCreate2DCheck, resources.GetString("_chartCreate2DCheck.HelpString"));
			resources.ApplyResources(this._chartCreate2DCheck, "_chartCreate2DCheck");
			this._chartCreate2DCheck.Name = "_chartCreate2DCheck";
			this._mozartHelp.SetShowHelp(this._chartCreate2DCheck, ((bool)(resources.GetObject("_chartCreate2DCheck.ShowHelp"))));
			// 
			// _chartImageCheck
			// 
			this._mozartHelp.SetHelpString(this._chartImageCheck, resources.GetString("_chartImageCheck.HelpString"));
			resources.ApplyResources(this._chartImageCheck, "_chartImageCheck");
			this._chartImageCheck.Name = "_chartImageCheck";
			this._mozartHelp.SetShowHelp(this._chartImageCheck, ((bool)(resources.GetObject("_chartImageCheck.ShowHelp"))));
			this._chartImageCheck.CheckedChanged += new System.EventHandler(this._chartImageCheck_CheckedChanged);
			// 
			// _footnoteInTitleCheck
			// 
			this._mozartHelp.SetHelpString(this._footnoteInTitleCheck, resources.GetString("_footnoteInTitleCheck.HelpString"));
			resources.ApplyResources(this._footnoteInTitleCheck, "_footnoteInTitleCheck");
			this._footnoteInTitleCheck.Name = "_footnoteInTitleCheck";
			this._mozartHelp.SetShowHelp(this._footnoteInTitleCheck, ((bool)(resources.GetObject("_footnoteInTitleCheck.ShowHelp"))));
			// 
			// _chartRefreshGroup
			// 
			this._chartRefreshGroup.Controls.Add(this._chartRefreshFormattingCheck);
			this._mozartHelp.SetHelpString(this._chartRefreshGroup, resources.GetString("_chartRefreshGroup.HelpString"));
			resources.ApplyResources(this._chartRefreshGroup, "_chartRefreshGroup");
			this._chartRefreshGroup.Name = "_chartRefreshGroup";
			this._mozartHelp.SetShowHelp(this._chartRefreshGroup, ((bool)(resources.GetObject("_chartRefreshGroup.ShowHelp"))));
			this._chartRefreshGroup.TabStop = false;
			// 
			// _chartRefreshFormattingCheck
			// 
			this._mozartHelp.SetHelpString(this._chartRefreshFormattingCheck, resources.GetString("_chartRefreshFormattingCheck.HelpString"));
			resources.ApplyResources(this._chartRefreshFormattingCheck, "_chartRefreshFormattingCheck");
			this._chartRefreshFormattingCheck.Name = "_chartRefreshFormattingCheck";
			this._mozartHelp.SetShowHelp(this._chartRefreshFormattingCheck, ((bool)(resources.GetObject("_chartRefreshFormattingCheck.ShowHelp"))));
			// 
			// _defaultChartTypeGroup
			// 
			this._defaultChartTypeGroup.Controls.Add(this._chartAlwaysUseDefaultTypeCheck);
			this._defaultChartTypeGroup.Controls.Add(this._chartDefaultTypeCombo);
			this._mozartHelp.SetHelpString(this._defaultChartTypeGroup, resources.GetString("_defaultChartTypeGroup.HelpString"));
			resources.ApplyResources(this._defaultChartTypeGroup, "_defaultChartTypeGroup");
			this._defaultChartTypeGroup.Name = "_defaultChartTypeGroup";
			this._mozartHelp.SetShowHelp(this._defaultChartTypeGroup, ((bool)(resources.GetObject("_defaultChartTypeGroup.ShowHelp"))));
			this._defaultChartTypeGroup.TabStop = false;
			// 
			// _chartAlwaysUseDefaultTypeCheck
			// 
			resources.ApplyResources(this._chartAlwaysUseDefaultTypeCheck, "_chartAlwaysUseDefaultTypeCheck");
			this._chartAlwaysUseDefaultTypeCheck.Name = "_chartAlwaysUseDefaultTypeCheck";
			this._mozartHelp.SetShowHelp(this._chartAlwaysUseDefaultTypeCheck, ((bool)(resources.GetObject("_chartAlwaysUseDefaultTypeCheck.ShowHelp"))));
			// 
			// _chartDefaultTypeCombo
			// 
			resources.ApplyResources(this._chartDefaultTypeCombo, "_chartDefaultTypeCombo");
			this._chartDefaultTypeCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._chartDefaultTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpString(this._chartDefaultTypeCombo, resources.GetString("_chartDefaultTypeCombo.HelpString"));
			this._chartDefaultTypeCombo.ImageList = this._chartTypeImageList;
			this._chartDefaultTypeCombo.Indent = false;
			this._chartDefaultTypeCombo.Name = "_chartDefaultTypeCombo";
			this._mozartHelp.SetShowHelp(this._chartDefaultTypeCombo, ((bool)(resources.GetObject("_chartDefaultTypeCombo.ShowHelp"))));
			// 
			// _chartTypeImageList
			// 
			this._chartTypeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_chartTypeImageList.ImageStream")));
			this._chartTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this._chartTypeImageList.Images.SetKeyName(0, "");
			this._chartTypeImageList.Images.SetKeyName(1, "");
			this._chartTypeImageList.Images.SetKeyName(2, "");
			this._chartTypeImageList.Images.SetKeyName(3, "");
			this._chartTypeImageList.Images.SetKeyName(4, "");
			this._chartTypeImageList.Images.SetKeyName(5, "");
			this._chartTypeImageList.Images.SetKeyName(6, "");
			this._chartTypeImageList.Images.SetKeyName(7, "");
			this._chartTypeImageList.Images.SetKeyName(8, "");
			this._chartTypeImageList.Images.SetKeyName(9, "");
			this._chartTypeImageList.Images.SetKeyName(10, "");
			this._chartTypeImageList.Images.SetKeyName(11, "");
			this._chartTypeImageList.Images.SetKeyName(12, "");
			this._chartTypeImageList.Images.SetKeyName(13, "");
			this._chartTypeImageList.Images.SetKeyName(14, "");
			this._chartTypeImageList.Images.SetKeyName(15, "");
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			this.Controls.Add(this._chartGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsChartControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._chartGroup.ResumeLayout(false);
			this._dataTableGroup.ResumeLayout(false);
			this._chartDisplayGroup.ResumeLayout(false);
			this._chartRefreshGroup.ResumeLayout(false);
			this._defaultChartTypeGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Disposing the container also disposes the image list, which was created with this
		/// container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer. The
			// base class is disposed in both cases.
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
