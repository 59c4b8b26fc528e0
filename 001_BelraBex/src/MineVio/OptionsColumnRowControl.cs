/*
 * Shows and edits four grid sizing settings in BelraBex.Kernel.ConfigOptions: the column-width
 * mode, the row-height mode, and the AutoFitColumnsGrid and AutoFitRowsGrid flags. Initialize
 * stores the assistant, clears the restart-option text and calls PopulateConfigOptions.
 * PopulateConfigOptions checks the radios and check boxes that match the stored values, then lets
 * EnableConfigOptions enable or disable them by config key. SaveOptions reads the controls back
 * into the same four properties and returns the text collected by AddRestartOption. Initialize has
 * to run before AddRestartOption or SaveOptions, because the restart text is null until then.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VBMessageBox = Microsoft.VisualBasic.Interaction;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;

namespace MineVio
{
    internal class OptionsColumnRowControl : System.Windows.Forms.UserControl
    {
        //======================================================================
        #region Instance Variables

        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Newline-separated restart messages: emptied by Initialize, extended by AddRestartOption
        /// and returned by SaveOptions.
        /// </summary>
        private string _restartOptions;

        #endregion
        //======================================================================
        #region Forms controls
        private System.Windows.Forms.RadioButton _defaultColumnWidthsRadio;
        private System.Windows.Forms.RadioButton _autoFitWidthsRadio;
        private System.Windows.Forms.RadioButton _columnWidthsRadio;
        private System.Windows.Forms.CheckBox _autoFitRowCheck;
        private System.Windows.Forms.GroupBox _rowHeightGroup;
        private HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _columnWidthGroup;
        private System.Windows.Forms.Label _columnWidthDefinedLabel;
        private System.Windows.Forms.Label _columnWidthNotDefinedLabel;
        private System.Windows.Forms.CheckBox _autoFitColumnCheck;
        private System.Windows.Forms.GroupBox _columnRowSizeGroup;
        private System.Windows.Forms.Label _rowHeightDefinedLabel;
        private System.Windows.Forms.Label _rowHeightNotDefinedLabel;
        private System.Windows.Forms.RadioButton _defaultRowHeight;
        private System.Windows.Forms.RadioButton _autoRowHeight;
        private System.Windows.Forms.RadioButton _rowHeightsApply;
        private System.ComponentModel.Container components = null;
        #endregion
        //======================================================================
        #region Constructors / Destructors
        internal OptionsColumnRowControl()
        {
            InitializeComponent();
        }
        #endregion
        //======================================================================
        #region Methods
        /// <summary>
        /// Initialize the object
        /// </summary>
        internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
        {
            this._applicationAssistant = appAssist;
            // Must be set before PopulateConfigOptions or any AddRestartOption call, since
            // AddRestartOption reads its Length.
            _restartOptions = string.Empty;
            try
            {
                this.PopulateConfigOptions();
            }
            catch (Exception fueror)
            {
                // Errors from reading config are reported rather than thrown; controls already set
                // keep their values and the rest stay at designer defaults, such as both auto-fit
                // boxes checked.
                BelraBex.Utils.DisplayEVRELOROfficeError(fueror.Message);
            }
        }
        /// <summary>
        /// Saves the config options
        /// </summary>
        internal string SaveOptions()
        {
            // The two check boxes map straight to boolean properties, independent of the radio
            // choices below.
            BelraBex.Kernel.ConfigOptions.AutoFitColumnsGrid = this._autoFitColumnCheck.Checked;
            BelraBex.Kernel.ConfigOptions.AutoFitRowsGrid = this._autoFitRowCheck.Checked;
            if (this._columnWidthsRadio.Checked)
            {
                BelraBex.Kernel.ConfigOptions.ApplyColumnWidths = BelraBex.EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH;
            }
            else if (this._autoFitWidthsRadio.Checked)
            {
                BelraBex.Kernel.ConfigOptions.ApplyColumnWidths = BelraBex.EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS;
            }
            else
            {
                // Covers the default-widths radio and also the case where no column radio is
                // checked.
                BelraBex.Kernel.ConfigOptions.ApplyColumnWidths = BelraBex.EnumApplyColumnWidths.DEFAULT_COLUMN_WIDTHS;
            }

            if (this._rowHeightsApply.Checked)
            {
                BelraBex.Kernel.ConfigOptions.ApplyRowHeights = BelraBex.EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT;
            }
            else if (this._autoRowHeight.Checked)
            {
                BelraBex.Kernel.ConfigOptions.ApplyRowHeights = BelraBex.EnumApplyRowHeights.AUTOFIT_ROW_HEIGHTS;
            }
            else 
            {
                // Likewise covers the default-height radio and the case where no row radio is
                // checked.
                BelraBex.Kernel.ConfigOptions.ApplyRowHeights = BelraBex.EnumApplyRowHeights.DEFAULT_ROW_HEIGHTS;
            }

            // Returned unchanged; it is empty when no option was added since Initialize.
            return _restartOptions;
        }
        /// <summary>
        /// Add a restart option to the list
        /// </summary>
        internal void AddRestartOption(string option)
        {
            // return if empty option
            if (option.Length == 0)
            {
                // Skips empty input so the joined text never holds a blank line; a null option
                // would throw on Length.
                return;
            }

            // simply add if this is the only one
            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
            }
                // add carriage return if not then add option
            else 
            {
                // Example: with "X" already held, adding "Y" gives "X" + Environment.NewLine +
                // "Y".
                _restartOptions = _restartOptions + Environment.NewLine + option; 
            }
        }
        /// <summary>
        /// Populates the screen with the config options values
        /// </summary>
        internal void PopulateConfigOptions()
        {
            switch (BelraBex.Kernel.ConfigOptions.ApplyColumnWidths)
            {
                case BelraBex.EnumApplyColumnWidths.APPLY_DEFINED_COLUMN_WIDTH:
                    this._columnWidthsRadio.Checked = true;
                    break;
                case BelraBex.EnumApplyColumnWidths.AUTOFIT_COLUMN_WIDTHS:
                    this._autoFitWidthsRadio.Checked = true;
                    break;
                // DEFAULT_COLUMN_WIDTHS and any other value both select the default-widths radio.
                default:
                    this._defaultColumnWidthsRadio.Checked = true;
                    break;
            }
            switch (BelraBex.Kernel.ConfigOptions.ApplyRowHeights)
            {
                case BelraBex.EnumApplyRowHeights.APPLY_DEFINED_ROW_HEIGHT:
                    this._rowHeightsApply.Checked = true;
                    break;
                case BelraBex.EnumApplyRowHeights.AUTOFIT_ROW_HEIGHTS:
                    this._autoRowHeight.Checked = true;
                    break;
                case BelraBex.EnumApplyRowHeights.DEFAULT_ROW_HEIGHTS:
                    this._defaultRowHeight.Checked = true;
                    break;
                // An unmatched row value leaves the row radios as they were; SaveOptions then
                // stores whichever one is checked, or DEFAULT_ROW_HEIGHTS if none is.
                default:
                    break;
            }
            // These overwrite the designer's checked state on both boxes.
            this._autoFitColumnCheck.Checked = BelraBex.Kernel.ConfigOptions.AutoFitColumnsGrid;
            this._autoFitRowCheck.Checked = BelraBex.Kernel.ConfigOptions.AutoFitRowsGrid;
            // Called last, so the controls already show the stored values when their enabled state
            // is applied.
            this.EnableConfigOptions();
        }
        private void EnableConfigOptions()
        {
            // Four config keys each gate one group: the three column radios plus the defined-width
            // label, then the column auto-fit box with its label, then the three row radios, then
            // the row auto-fit box.
            this._columnWidthsRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Apply Column Widths");
            this._autoFitWidthsRadio.Enabled = this._columnWidthsRadio.Enabled;
            this._defaultColumnWidthsRadio.Enabled = this._columnWidthsRadio.Enabled;
            this._columnWidthDefinedLabel.Enabled = this._columnWidthsRadio.Enabled;

            this._autoFitColumnCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("AutoFit Grid Column");
            this._columnWidthNotDefinedLabel.Enabled = this._autoFitColumnCheck.Enabled;

            this._rowHeightsApply.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Apply Row Heights");
            this._autoRowHeight.Enabled = this._rowHeightsApply.Enabled;
            this._defaultRowHeight.Enabled = this._rowHeightsApply.Enabled;

            this._autoFitRowCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("AutoFit Grid Row");
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls, nests the column and row groups inside _columnRowSizeGroup, and
        /// applies resource text, layout and help strings by control name, all between
        /// SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsColumnRowControl));
            this._columnWidthGroup = new System.Windows.Forms.GroupBox();
            this._autoFitColumnCheck = new System.Windows.Forms.CheckBox();
            this._columnWidthNotDefinedLabel = new System.Windows.Forms.Label();
            this._columnWidthDefinedLabel = new System.Windows.Forms.Label();
            this._defaultColumnWidthsRadio = new System.Windows.Forms.RadioButton();
            this._autoFitWidthsRadio = new System.Windows.Forms.RadioButton();
            this._columnWidthsRadio = new System.Windows.Forms.RadioButton();
            this._rowHeightGroup = new System.Windows.Forms.GroupBox();
            this._defaultRowHeight = new System.Windows.Forms.RadioButton();
            this._autoRowHeight = new System.Windows.Forms.RadioButton();
            this._rowHeightsApply = new System.Windows.Forms.RadioButton();
            this._rowHeightDefinedLabel = new System.Windows.Forms.Label();
            this._rowHeightNotDefinedLabel = new System.Windows.Forms.Label();
            this._autoFitRowCheck = new System.Windows.Forms.CheckBox();
            this._columnRowSizeGroup = new System.Windows.Forms.GroupBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._columnWidthGroup.SuspendLayout();
            this._rowHeightGroup.SuspendLayout();
            this._columnRowSizeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _columnWidthGroup
            // 
            this._columnWidthGroup.Controls.Add(this._autoFitColumnCheck);
            this._columnWidthGroup.Controls.Add(this._columnWidthNotDefinedLabel);
            this._columnWidthGroup.Controls.Add(this._columnWidthDefinedLabel);
            this._columnWidthGroup.Controls.Add(this._defaultColumnWidthsRadio);
            this._columnWidthGroup.Controls.Add(this._autoFitWidthsRadio);
            this._columnWidthGroup.Controls.Add(this._columnWidthsRadio);
            this._mozartHelp.SetHelpString(this._columnWidthGroup, resources.GetString("_columnWidthGroup.HelpString"));
            resources.ApplyResources(this._columnWidthGroup, "_columnWidthGroup");
            this._columnWidthGroup.Name = "_columnWidthGroup";
            this._mozartHelp.SetShowHelp(this._columnWidthGroup, ((bool)(resources.GetObject("_columnWidthGroup.ShowHelp"))));
            this._columnWidthGroup.TabStop = false;
            // 
            // _autoFitColumnCheck
            // 
            this._autoFitColumnCheck.Checked = true;
            this._autoFitColumnCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._autoFitColumnCheck, resources.GetString("_autoFitColumnCheck.HelpString"));
            resources.ApplyResources(this._autoFitColumnCheck, "_autoFitColumnCheck");
            this._autoFitColumnCheck.Name = "_autoFitColumnCheck";
            this._mozartHelp.SetShowHelp(this._autoFitColumnCheck, ((bool)(resources.GetObject("_autoFitColumnCheck.ShowHelp"))));
            // 
            // _columnWidthNotDefinedLabel
            // 
            resources.ApplyResources(this._columnWidthNotDefinedLabel, "_columnWidthNotDefinedLabel");
            this._columnWidthNotDefinedLabel.Name = "_columnWidthNotDefinedLabel";
            this._mozartHelp.SetShowHelp(this._columnWidthNotDefinedLabel, ((bool)(resources.GetObject("_columnWidthNotDefinedLabel.ShowHelp"))));
            // 
            // _columnWidthDefinedLabel
            // 
            resources.ApplyResources(this._columnWidthDefinedLabel, "_columnWidthDefinedLabel");
            this._columnWidthDefinedLabel.Name = "_columnWidthDefinedLabel";
            this._mozartHelp.SetShowHelp(this._columnWidthDefinedLabel, ((bool)(resources.GetObject("_columnWidthDefinedLabel.ShowHelp"))));
            // 
            // _defaultColumnWidthsRadio
            // 
            this._mozartHelp.SetHelpString(this._defaultColumnWidthsRadio, resources.GetString("_defaultColumnWidthsRadio.HelpString"));
            resources.ApplyResources(this._defaultColumnWidthsRadio, "_defaultColumnWidthsRadio");
            this._defaultColumnWidthsRadio.Name = "_defaultColumnWidthsRadio";
            this._mozartHelp.SetShowHelp(this._defaultColumnWidthsRadio, ((bool)(resources.GetObject("_defaultColumnWidthsRadio.ShowHelp"))));
            // 
            // _autoFitWidthsRadio
            // 
            this._mozartHelp.SetHelpString(this._autoFitWidthsRadio, resources.GetString("_autoFitWidthsRadio.HelpString"));
            resources.ApplyResources(this._autoFitWidthsRadio, "_autoFitWidthsRadio");
            this._autoFitWidthsRadio.Name = "_autoFitWidthsRadio";
            this._mozartHelp.SetShowHelp(this._autoFitWidthsRadio, ((bool)(resources.GetObject("_autoFitWidthsRadio.ShowHelp"))));
            // 
            // _columnWidthsRadio
            // 
            this._mozartHelp.SetHelpString(this._columnWidthsRadio, resources.GetString("_columnWidthsRadio.HelpString"));
            resources.ApplyResources(this._columnWidthsRadio, "_columnWidthsRadio");
            this._columnWidthsRadio.Name = "_columnWidthsRadio";
            this._mozartHelp.SetShowHelp(this._columnWidthsRadio, ((bool)(resources.GetObject("_columnWidthsRadio.ShowHelp"))));
            // 
            // _rowHeightGroup
            // 
            this._rowHeightGroup.Controls.Add(this._defaultRowHeight);
            this._rowHeightGroup.Controls.Add(this._autoRowHeight);
            this._rowHeightGroup.Controls.Add(this._rowHeightsApply);
            this._rowHeightGroup.Controls.Add(this._rowHeightDefinedLabel);
            this._rowHeightGroup.Controls.Add(this._rowHeightNotDefinedLabel);
            this._rowHeightGroup.Controls.Add(this._autoFitRowCheck);
            this._mozartHelp.SetHelpString(this._rowHeightGroup, resources.GetString("_rowHeightGroup.HelpString"));
            resources.ApplyResources(this._rowHeightGroup, "_rowHeightGroup");
            this._rowHeightGroup.Name = "_rowHeightGroup";
            this._mozartHelp.SetShowHelp(this._rowHeightGroup, ((bool)(resources.GetObject("_rowHeightGroup.ShowHelp"))));
            this._rowHeightGroup.TabStop = false;
            // 
            // _defaultRowHeight
            // 
            this._mozartHelp.SetHelpString(this._defaultRowHeight, resources.GetString("_defaultRowHeight.HelpString"));
            resources.ApplyResources(this._defaultRowHeight, "_defaultRowHeight");
            this._defaultRowHeight.Name = "_defaultRowHeight";
            this._mozartHelp.SetShowHelp(this._defaultRowHeight, ((bool)(resources.GetObject("_defaultRowHeight.ShowHelp"))));
            // 
            // _autoRowHeight
            // 
            this._mozartHelp.SetHelpString(this._autoRowHeight, resources.GetString("_autoRowHeight.HelpString"));
            resources.ApplyResources(this._autoRowHeight, "_autoRowHeight");
            this._autoRowHeight.Name = "_autoRowHeight";
            this._mozartHelp.SetShowHelp(this._autoRowHeight, ((bool)(resources.GetObject("_autoRowHeight.ShowHelp"))));
            // 
            // _rowHeightsApply
            // 
            this._mozartHelp.SetHelpString(this._rowHeightsApply, resources.GetString("_rowHeightsApply.HelpString"));
            resources.ApplyResources(this._rowHeightsApply, "_rowHeightsApply");
            this._rowHeightsApply.Name = "_rowHeightsApply";
            this._mozartHelp.SetShowHelp(this._rowHeightsApply, ((bool)(resources.GetObject("_rowHeightsApply.ShowHelp"))));
            // 
            // _rowHeightDefinedLabel
            // 
            resources.ApplyResources(this._rowHeightDefinedLabel, "_rowHeightDefinedLabel");
            this._rowHeightDefinedLabel.Name = "_rowHeightDefinedLabel";
            this._mozartHelp.SetShowHelp(this._rowHeightDefinedLabel, ((bool)(resources.GetObject("_rowHeightDefinedLabel.ShowHelp"))));
            // 
            // _rowHeightNotDefinedLabel
            // 
            resources.ApplyResources(this._rowHeightNotDefinedLabel, "_rowHeightNotDefinedLabel");
            this._rowHeightNotDefinedLabel.Name = "_rowHeightNotDefinedLabel";
            this._mozartHelp.SetShowHelp(this._rowHeightNotDefinedLabel, ((bool)(resources.GetObject("_rowHeightNotDefinedLabel.ShowHelp"))));
            // 
            // _autoFitRowCheck
            // 
            this._autoFitRowCheck.Checked = true;
            this._autoFitRowCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._autoFitRowCheck, resources.GetString("_autoFitRowCheck.HelpString"));
            resources.ApplyResources(this._autoFitRowCheck, "_autoFitRowCheck");
            this._autoFitRowCheck.Name = "_autoFitRowCheck";
            this._mozartHelp.SetShowHelp(this._autoFitRowCheck, ((bool)(resources.GetObject("_autoFitRowCheck.ShowHelp"))));
            // 
            // _columnRowSizeGroup
            // 
            this._columnRowSizeGroup.Controls.Add(this._columnWidthGroup);
            this._columnRowSizeGroup.Controls.Add(this._rowHeightGroup);
            this._mozartHelp.SetHelpString(this._columnRowSizeGroup, resources.GetString("_columnRowSizeGroup.HelpString"));
            resources.ApplyResources(this._columnRowSizeGroup, "_columnRowSizeGroup");
            this._columnRowSizeGroup.Name = "_columnRowSizeGroup";
            this._mozartHelp.SetShowHelp(this._columnRowSizeGroup, ((bool)(resources.GetObject("_columnRowSizeGroup.ShowHelp"))));
            this._columnRowSizeGroup.TabStop = false;
            // 
            // OptionsColumnRowControl
            // 
            this.Controls.Add(this._columnRowSizeGroup);
            this.Name = "OptionsColumnRowControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._columnWidthGroup.ResumeLayout(false);
            this._rowHeightGroup.ResumeLayout(false);
            this._columnRowSizeGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion code generated by system
        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing managed resources and the container
            // exists, then lets the base control clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
