/*
 * Shows eight grid-related boolean settings from Kernel.ConfigOptions as checkboxes and writes
 * them back. Initialize resets the pending restart text, copies each setting into its checkbox and
 * sets which checkboxes can be edited. SaveOptions later copies the checkbox states back into
 * Kernel.ConfigOptions. It also returns any restart messages gathered through AddRestartOption.
 */
using BelraBex;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace MineVio
{
    // Summary description for OptionsGridControl.
    internal class OptionsGridControl : UserControl
    {
        private OfficeAdapters.ApplicationAssistant _applicationAssistant = null;
        /// <summary>
        /// Restart messages joined by Environment.NewLine; the empty string means none are pending.
        /// </summary>
        private string _restartOptions = string.Empty;

        private System.Windows.Forms.GroupBox _gridGroup;
        private System.Windows.Forms.CheckBox _showAttributeFormHeadersCheck;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.CheckBox _autoFiltersCheck;
        private System.Windows.Forms.CheckBox _applyBorderCheck;
        private System.Windows.Forms.CheckBox _showHeaderDescriptionsCheck;
        private System.Windows.Forms.CheckBox _getQueryStringCheck;
        private System.Windows.Forms.CheckBox _trimWhitespaceCheck;
        private System.Windows.Forms.CheckBox _showDataOnlyCheck;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.CheckBox _multipleOutlineReportsCheck;

        public OptionsGridControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
        {
            _applicationAssistant = appAssist;
            // The restart text is cleared here rather than in SaveOptions, so it holds from one
            // Initialize call to the next.
            _restartOptions = string.Empty;

            // EnableConfigOptions overwrites this value later; it stays true only if loading
            // throws before the query-string checkbox is reached.
            _getQueryStringCheck.Enabled = true;

            try
            {
                PopulateConfigOptions();
            }
            catch (Exception ex)
            {
                // A load failure is shown to the user rather than rethrown, so checkboxes set
                // before the failure keep their loaded values and the rest keep their earlier
                // state.
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// Copies every checkbox state, whether the checkbox is enabled or not, into
        /// Kernel.ConfigOptions, then returns the accumulated restart text, which may be empty.
        /// </summary>
        internal string SaveOptions()
        {
            Kernel.ConfigOptions.ShowAttributeFormHeaders = _showAttributeFormHeadersCheck.Checked;
            Kernel.ConfigOptions.ShowHeaderDescriptions = _showHeaderDescriptionsCheck.Checked;
            Kernel.ConfigOptions.AutoFilters = _autoFiltersCheck.Checked;
            Kernel.ConfigOptions.ApplyBorder = _applyBorderCheck.Checked;
            Kernel.ConfigOptions.GetQueryString = _getQueryStringCheck.Checked;
            Kernel.ConfigOptions.TrimWhitespace = _trimWhitespaceCheck.Checked;
            Kernel.ConfigOptions.GridOnly_ShowDataOnly = _showDataOnlyCheck.Checked;
            Kernel.ConfigOptions.MultipleOutlines = _multipleOutlineReportsCheck.Checked;

            return _restartOptions;
        }
        
        /// <summary>
        /// Appends one message to the pending restart text; Environment.NewLine goes only between
        /// messages.
        /// </summary>
        internal void AddRestartOption(string option)
        {
            // An empty option is ignored, so no blank lines appear; a null option throws on
            // Length.
            if (option.Length == 0)
            {
                return;
            }

            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
            }
            else
            {
                // Adding "A" and then "B" gives "A", a newline, then "B".
                _restartOptions = _restartOptions + Environment.NewLine + option;
            }
        }

        /// <summary>
        /// Values are copied before enabled states are set, so a checkbox that cannot be edited
        /// still shows the stored value.
        /// </summary>
        internal void PopulateConfigOptions()
        {
            _showAttributeFormHeadersCheck.Checked = Kernel.ConfigOptions.ShowAttributeFormHeaders;
            _showHeaderDescriptionsCheck.Checked = Kernel.ConfigOptions.ShowHeaderDescriptions;
            _autoFiltersCheck.Checked = Kernel.ConfigOptions.AutoFilters;
            _applyBorderCheck.Checked = Kernel.ConfigOptions.ApplyBorder;
            _getQueryStringCheck.Checked = Kernel.ConfigOptions.GetQueryString;
            _trimWhitespaceCheck.Checked = Kernel.ConfigOptions.TrimWhitespace;
            _showDataOnlyCheck.Checked = Kernel.ConfigOptions.GridOnly_ShowDataOnly;
            _multipleOutlineReportsCheck.Checked = Kernel.ConfigOptions.MultipleOutlines;

            EnableConfigOptions();
        }

        /// <summary>
        /// Each checkbox's Enabled state comes from ConfigOptions.EnableConfigOption, called with a
        /// fixed name for that option.
        /// </summary>
        private void EnableConfigOptions()
        {
            _showAttributeFormHeadersCheck.Enabled = ConfigOptions.EnableConfigOption("Show Attribute Form Headers");
            _showHeaderDescriptionsCheck.Enabled = ConfigOptions.EnableConfigOption("Show Header Descriptions");
            _autoFiltersCheck.Enabled = ConfigOptions.EnableConfigOption("AutoFilters");
            _applyBorderCheck.Enabled = ConfigOptions.EnableConfigOption("Apply Border");
            _getQueryStringCheck.Enabled = ConfigOptions.EnableConfigOption("Get Query String");
            _trimWhitespaceCheck.Enabled = ConfigOptions.EnableConfigOption("Trim Whitespace");
            _showDataOnlyCheck.Enabled = ConfigOptions.EnableConfigOption("Grid Show Data Only");
            _multipleOutlineReportsCheck.Enabled = ConfigOptions.EnableConfigOption("Multiple Outlines");
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsGridControl));
            this._gridGroup = new System.Windows.Forms.GroupBox();
            this._showDataOnlyCheck = new System.Windows.Forms.CheckBox();
            this._trimWhitespaceCheck = new System.Windows.Forms.CheckBox();
            this._getQueryStringCheck = new System.Windows.Forms.CheckBox();
            this._showHeaderDescriptionsCheck = new System.Windows.Forms.CheckBox();
            this._applyBorderCheck = new System.Windows.Forms.CheckBox();
            this._autoFiltersCheck = new System.Windows.Forms.CheckBox();
            this._showAttributeFormHeadersCheck = new System.Windows.Forms.CheckBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._multipleOutlineReportsCheck = new System.Windows.Forms.CheckBox();
            this._gridGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridGroup
            // 
            this._gridGroup.Controls.Add(this._multipleOutlineReportsCheck);
            this._gridGroup.Controls.Add(this._showDataOnlyCheck);
            this._gridGroup.Controls.Add(this._trimWhitespaceCheck);
            this._gridGroup.Controls.Add(this._getQueryStringCheck);
            this._gridGroup.Controls.Add(this._showHeaderDescriptionsCheck);
            this._gridGroup.Controls.Add(this._applyBorderCheck);
            this._gridGroup.Controls.Add(this._autoFiltersCheck);
            this._gridGroup.Controls.Add(this._showAttributeFormHeadersCheck);
            this._mozartHelp.SetHelpString(this._gridGroup, resources.GetString("_gridGroup.HelpString"));
            resources.ApplyResources(this._gridGroup, "_gridGroup");
            this._gridGroup.Name = "_gridGroup";
            this._mozartHelp.SetShowHelp(this._gridGroup, ((bool)(resources.GetObject("_gridGroup.ShowHelp"))));
            this._gridGroup.TabStop = false;
            // 
            // _showDataOnlyCheck
            // 
            this._mozartHelp.SetHelpString(this._showDataOnlyCheck, resources.GetString("_showDataOnlyCheck.HelpString"));
            resources.ApplyResources(this._showDataOnlyCheck, "_showDataOnlyCheck");
            this._showDataOnlyCheck.Name = "_showDataOnlyCheck";
            this._mozartHelp.SetShowHelp(this._showDataOnlyCheck, ((bool)(resources.GetObject("_showDataOnlyCheck.ShowHelp"))));
            // 
            // _trimWhitespaceCheck
            // 
            this._mozartHelp.SetHelpString(this._trimWhitespaceCheck, resources.GetString("_trimWhitespaceCheck.HelpString"));
            resources.ApplyResources(this._trimWhitespaceCheck, "_trimWhitespaceCheck");
            this._trimWhitespaceCheck.Name = "_trimWhitespaceCheck";
            this._mozartHelp.SetShowHelp(this._trimWhitespaceCheck, ((bool)(resources.GetObject("_trimWhitespaceCheck.ShowHelp"))));
            // 
            // _getQueryStringCheck
            // 
            this._mozartHelp.SetHelpString(this._getQueryStringCheck, resources.GetString("_getQueryStringCheck.HelpString"));
            resources.ApplyResources(this._getQueryStringCheck, "_getQueryStringCheck");
            this._getQueryStringCheck.Name = "_getQueryStringCheck";
            this._mozartHelp.SetShowHelp(this._getQueryStringCheck, ((bool)(resources.GetObject("_getQueryStringCheck.ShowHelp"))));
            // 
            // _showHeaderDescriptionsCheck
            // 
            this._mozartHelp.SetHelpString(this._showHeaderDescriptionsCheck, resources.GetString("_showHeaderDescriptionsCheck.HelpString"));
            resources.ApplyResources(this._showHeaderDescriptionsCheck, "_showHeaderDescriptionsCheck");
            this._showHeaderDescriptionsCheck.Name = "_showHeaderDescriptionsCheck";
            this._mozartHelp.SetShowHelp(this._showHeaderDescriptionsCheck, ((bool)(resources.GetObject("_showHeaderDescriptionsCheck.ShowHelp"))));
            // 
            // _applyBorderCheck
            // 
            this._mozartHelp.SetHelpString(this._applyBorderCheck, resources.GetString("_applyBorderCheck.HelpString"));
            resources.ApplyResources(this._applyBorderCheck, "_applyBorderCheck");
            this._applyBorderCheck.Name = "_applyBorderCheck";
            this._mozartHelp.SetShowHelp(this._applyBorderCheck, ((bool)(resources.GetObject("_applyBorderCheck.ShowHelp"))));
            // 
            // _autoFiltersCheck
            // 
            this._mozartHelp.SetHelpString(this._autoFiltersCheck, resources.GetString("_autoFiltersCheck.HelpString"));
            resources.ApplyResources(this._autoFiltersCheck, "_autoFiltersCheck");
            this._autoFiltersCheck.Name = "_autoFiltersCheck";
            this._mozartHelp.SetShowHelp(this._autoFiltersCheck, ((bool)(resources.GetObject("_autoFiltersCheck.ShowHelp"))));
            // 
            // _showAttributeFormHeadersCheck
            // 
            this._mozartHelp.SetHelpString(this._showAttributeFormHeadersCheck, resources.GetString("_showAttributeFormHeadersCheck.HelpString"));
            resources.ApplyResources(this._showAttributeFormHeadersCheck, "_showAttributeFormHeadersCheck");
            this._showAttributeFormHeadersCheck.Name = "_showAttributeFormHeadersCheck";
            this._mozartHelp.SetShowHelp(this._showAttributeFormHeadersCheck, ((bool)(resources.GetObject("_showAttributeFormHeadersCheck.ShowHelp"))));
            // 
            // _multipleOutlineReportsCheck
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            this._mozartHelp.SetHelpString(this._multipleOutlineReportsCheck, resources.GetString("_multipleOutlineReportsCheck.HelpString"));
            resources.ApplyResources(this._multipleOutlineReportsCheck, "_multipleOutlineReportsCheck");
            this._multipleOutlineReportsCheck.Name = "_multipleOutlineReportsCheck";
            this._mozartHelp.SetShowHelp(this._multipleOutlineReportsCheck, ((bool)(resources.GetObject("_multipleOutlineReportsCheck.ShowHelp"))));
            // 
            // OptionsGridControl
            // 
            this.Controls.Add(this._gridGroup);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OptionsGridControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._gridGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call (disposing true) releases the designer components
            // container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class always runs its own cleanup, whether disposing is true or false.
            base.Dispose(disposing);
        }
    }
}
