/*
 * Shows and edits the chart auto-scale setting held in
 * BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale through three radio buttons, and offers three
 * links that raise ScaleOptionsSelected with a numeric code for a host to handle. Initialize must
 * run first: it stores the assistant, clears the restart-option text and calls
 * PopulateConfigOptions. PopulateConfigOptions checks the radio that matches the stored value,
 * then enables or disables all three radios by one config key. SaveOptions writes the checked
 * radio back to the same property and returns the newline-joined text collected by
 * AddRestartOption.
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
    public class OptionsChartSizeControl : System.Windows.Forms.UserControl
    {
        //======================================================================
        #region Instance Variables

        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Newline-separated list built by AddRestartOption and handed back by SaveOptions; it is
        /// null until Initialize sets it to empty.
        /// </summary>
        private string _restartOptions;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private HelpProvider _mozartHelp;

        #endregion
        //======================================================================
        #region Forms controls
        private GroupBox _chartDataTableGroup;
        private GroupBox _defaultChartSizeGroup;
        private GroupBox _autoScaleGroupBox;
        /// <summary>
        /// The three radios share _autoScaleGroupBox, so checking one clears the others; each maps
        /// to one EnumChartAutoScale value in PopulateConfigOptions and SaveOptions.
        /// </summary>
        private RadioButton _alwaysTrueRadioButton;
        private RadioButton _alwaysFalseRadioButton;
        private RadioButton _useChartDefinitionRadioButton;
        /// <summary>
        /// Each link's LinkClicked handler, wired in InitializeComponent, raises
        /// ScaleOptionsSelected: _excelScaleLink with 1, _powerPointScaleLink with 2,
        /// _wordScaleLink with 3.
        /// </summary>
        private LinkLabel _excelScaleLink;
        private LinkLabel _wordScaleLink;
        private LinkLabel _powerPointScaleLink;
        #endregion
        //======================================================================
        #region Constructors / Destructors
        public OptionsChartSizeControl()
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
            // Reset before populating so that AddRestartOption, which reads its Length, has a
            // non-null string to extend.
            _restartOptions = string.Empty;
            try
            {
                this.PopulateConfigOptions();
            }
            catch (Exception fueror)
            {
                // A failure while reading config is shown to the user instead of being thrown, and
                // the radios keep whatever state they had, by default the designer's check on
                // _useChartDefinitionRadioButton.
                BelraBex.Utils.DisplayEVRELOROfficeError(fueror.Message);
            }
        }
        /// <summary>
        /// Populates the screen with the config options values
        /// </summary>
        internal void PopulateConfigOptions()
        {
            if (BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale == BelraBex.EnumChartAutoScale.USE_CHART_DEFINITION)
            {
                this._useChartDefinitionRadioButton.Checked = true;
            }
            else if (BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale == BelraBex.EnumChartAutoScale.NEVER_AUTOSCALE)
            {
                this._alwaysFalseRadioButton.Checked = true;
            }
            else if (BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale == BelraBex.EnumChartAutoScale.ALWAYS_AUTOSCALE)
            {
                this._alwaysTrueRadioButton.Checked = true;
            }
            else
            {
                // Any value outside the three known ones falls back to the use-chart-definition
                // choice.
                this._useChartDefinitionRadioButton.Checked = true;
            }
            // Runs after the check state is set, so a disabled group still shows the stored value.
            this.EnableConfigOptions();
        }
        private void EnableConfigOptions()
        {
            // One config key gates all three radios together; the other two copy this result.
            this._useChartDefinitionRadioButton.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Office Chart AutoScale");
            this._alwaysFalseRadioButton.Enabled = this._useChartDefinitionRadioButton.Enabled;
            this._alwaysTrueRadioButton.Enabled = this._useChartDefinitionRadioButton.Enabled;
        }
        /// <summary>
        /// Saves the config options
        /// </summary>
        internal string SaveOptions()
        {
            if (this._useChartDefinitionRadioButton.Checked)
            {
                BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale = BelraBex.EnumChartAutoScale.USE_CHART_DEFINITION;
            }
            else if (this._alwaysFalseRadioButton.Checked)
            {
                BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale = BelraBex.EnumChartAutoScale.NEVER_AUTOSCALE;
            }
            else if (this._alwaysTrueRadioButton.Checked)
            {
                BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale = BelraBex.EnumChartAutoScale.ALWAYS_AUTOSCALE;
            }
            else
            {
                // Reached only if no radio is checked; the stored value then becomes the
                // use-chart-definition default.
                BelraBex.Kernel.ConfigOptions.OfficeChartAutoScale = BelraBex.EnumChartAutoScale.USE_CHART_DEFINITION;
            }

            // Saving does not touch the restart text; it returns whatever AddRestartOption
            // collected since Initialize, or an empty string.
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
                // Empty options are skipped, so the joined text gets no blank lines; option must
                // not be null, since its Length is read.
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
                // Example: adding "A" and then "B" gives "A", a newline, then "B".
                _restartOptions = _restartOptions + Environment.NewLine + option; 
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Subscribers receive the code of the clicked link, as set by the three handlers below.
        /// </summary>
        internal event ShowScaleOptionsEventHandler ScaleOptionsSelected;
        internal delegate void ShowScaleOptionsEventHandler(int appCode);
        private void _excelScaleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raising the event with no subscriber would throw on the null delegate, so in that
            // case the click is ignored.
            if (this.ScaleOptionsSelected != null)
            {
                ScaleOptionsSelected(1);
            }
        }

        private void _powerPointScaleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ScaleOptionsSelected != null)
            {
                ScaleOptionsSelected(2);
            }
        }

        private void _wordScaleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ScaleOptionsSelected != null)
            {
                ScaleOptionsSelected(3);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the control tree and applies layout, text and help settings from the resource
        /// file, keyed by each control's name; layout is suspended during setup and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsChartSizeControl));
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._chartDataTableGroup = new System.Windows.Forms.GroupBox();
            this._autoScaleGroupBox = new System.Windows.Forms.GroupBox();
            this._alwaysTrueRadioButton = new System.Windows.Forms.RadioButton();
            this._alwaysFalseRadioButton = new System.Windows.Forms.RadioButton();
            this._useChartDefinitionRadioButton = new System.Windows.Forms.RadioButton();
            this._defaultChartSizeGroup = new System.Windows.Forms.GroupBox();
            this._wordScaleLink = new System.Windows.Forms.LinkLabel();
            this._powerPointScaleLink = new System.Windows.Forms.LinkLabel();
            this._excelScaleLink = new System.Windows.Forms.LinkLabel();
            this._chartDataTableGroup.SuspendLayout();
            this._autoScaleGroupBox.SuspendLayout();
            this._defaultChartSizeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _chartDataTableGroup
            // 
            this._chartDataTableGroup.Controls.Add(this._autoScaleGroupBox);
            this._chartDataTableGroup.Controls.Add(this._defaultChartSizeGroup);
            this._mozartHelp.SetHelpString(this._chartDataTableGroup, resources.GetString("_chartDataTableGroup.HelpString"));
            resources.ApplyResources(this._chartDataTableGroup, "_chartDataTableGroup");
            this._chartDataTableGroup.Name = "_chartDataTableGroup";
            this._mozartHelp.SetShowHelp(this._chartDataTableGroup, ((bool)(resources.GetObject("_chartDataTableGroup.ShowHelp"))));
            this._chartDataTableGroup.TabStop = false;
            // 
            // _autoScaleGroupBox
            // 
            this._autoScaleGroupBox.Controls.Add(this._alwaysTrueRadioButton);
            this._autoScaleGroupBox.Controls.Add(this._alwaysFalseRadioButton);
            this._autoScaleGroupBox.Controls.Add(this._useChartDefinitionRadioButton);
            resources.ApplyResources(this._autoScaleGroupBox, "_autoScaleGroupBox");
            this._autoScaleGroupBox.Name = "_autoScaleGroupBox";
            this._autoScaleGroupBox.TabStop = false;
            // 
            // _alwaysTrueRadioButton
            // 
            resources.ApplyResources(this._alwaysTrueRadioButton, "_alwaysTrueRadioButton");
            this._mozartHelp.SetHelpString(this._alwaysTrueRadioButton, resources.GetString("_alwaysTrueRadioButton.HelpString"));
            this._alwaysTrueRadioButton.Name = "_alwaysTrueRadioButton";
            this._mozartHelp.SetShowHelp(this._alwaysTrueRadioButton, ((bool)(resources.GetObject("_alwaysTrueRadioButton.ShowHelp"))));
            this._alwaysTrueRadioButton.UseVisualStyleBackColor = true;
            // 
            // _alwaysFalseRadioButton
            // 
            resources.ApplyResources(this._alwaysFalseRadioButton, "_alwaysFalseRadioButton");
            this._mozartHelp.SetHelpString(this._alwaysFalseRadioButton, resources.GetString("_alwaysFalseRadioButton.HelpString"));
            this._alwaysFalseRadioButton.Name = "_alwaysFalseRadioButton";
            this._mozartHelp.SetShowHelp(this._alwaysFalseRadioButton, ((bool)(resources.GetObject("_alwaysFalseRadioButton.ShowHelp"))));
            this._alwaysFalseRadioButton.UseVisualStyleBackColor = true;
            // 
            // _useChartDefinitionRadioButton
            // 
            resources.ApplyResources(this._useChartDefinitionRadioButton, "_useChartDefinitionRadioButton");
            this._useChartDefinitionRadioButton.Checked = true;
            this._mozartHelp.SetHelpString(this._useChartDefinitionRadioButton, resources.GetString("_useChartDefinitionRadioButton.HelpString"));
            this._useChartDefinitionRadioButton.Name = "_useChartDefinitionRadioButton";
            this._mozartHelp.SetShowHelp(this._useChartDefinitionRadioButton, ((bool)(resources.GetObject("_useChartDefinitionRadioButton.ShowHelp"))));
            this._useChartDefinitionRadioButton.TabStop = true;
            this._useChartDefinitionRadioButton.UseVisualStyleBackColor = true;
            // 
            // _defaultChartSizeGroup
            // 
            this._defaultChartSizeGroup.Controls.Add(this._wordScaleLink);
            this._defaultChartSizeGroup.Controls.Add(this._powerPointScaleLink);
            this._defaultChartSizeGroup.Controls.Add(this._excelScaleLink);
            this._mozartHelp.SetHelpString(this._defaultChartSizeGroup, resources.GetString("_defaultChartSizeGroup.HelpString"));
            resources.ApplyResources(this._defaultChartSizeGroup, "_defaultChartSizeGroup");
            this._defaultChartSizeGroup.Name = "_defaultChartSizeGroup";
            this._mozartHelp.SetShowHelp(this._defaultChartSizeGroup, ((bool)(resources.GetObject("_defaultChartSizeGroup.ShowHelp"))));
            this._defaultChartSizeGroup.TabStop = false;
            // 
            // _wordScaleLink
            // 
            this._mozartHelp.SetHelpString(this._wordScaleLink, resources.GetString("_wordScaleLink.HelpString"));
            resources.ApplyResources(this._wordScaleLink, "_wordScaleLink");
            this._wordScaleLink.Name = "_wordScaleLink";
            this._mozartHelp.SetShowHelp(this._wordScaleLink, ((bool)(resources.GetObject("_wordScaleLink.ShowHelp"))));
            this._wordScaleLink.TabStop = true;
            this._wordScaleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._wordScaleLink_LinkClicked);
            // 
            // _powerPointScaleLink
            // 
            this._mozartHelp.SetHelpString(this._powerPointScaleLink, resources.GetString("_powerPointScaleLink.HelpString"));
            resources.ApplyResources(this._powerPointScaleLink, "_powerPointScaleLink");
            this._powerPointScaleLink.Name = "_powerPointScaleLink";
            this._mozartHelp.SetShowHelp(this._powerPointScaleLink, ((bool)(resources.GetObject("_powerPointScaleLink.ShowHelp"))));
            this._powerPointScaleLink.TabStop = true;
            this._powerPointScaleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._powerPointScaleLink_LinkClicked);
            // 
            // _excelScaleLink
            // 
            this._mozartHelp.SetHelpString(this._excelScaleLink, resources.GetString("_excelScaleLink.HelpString"));
            resources.ApplyResources(this._excelScaleLink, "_excelScaleLink");
            this._excelScaleLink.Name = "_excelScaleLink";
            this._mozartHelp.SetShowHelp(this._excelScaleLink, ((bool)(resources.GetObject("_excelScaleLink.ShowHelp"))));
            this._excelScaleLink.TabStop = true;
            this._excelScaleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._excelScaleLink_LinkClicked);
            // 
            // OptionsChartSizeControl
            // 
            this.Controls.Add(this._chartDataTableGroup);
            this.Name = "OptionsChartSizeControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._chartDataTableGroup.ResumeLayout(false);
            this._autoScaleGroupBox.ResumeLayout(false);
            this._autoScaleGroupBox.PerformLayout();
            this._defaultChartSizeGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion code generated by system
        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
