/*
 * A Windows Forms options panel that lets the user choose how Excel worksheets are named: by
 * report, by page, report then page, or page then report. Initialize must run first. It stores the
 * assistant, loads localized sample texts, then reads the current setting from
 * Kernel.ConfigOptions into the radio buttons, enabling them only if
 * ConfigOptions.EnableConfigOption allows. Each radio's CheckedChanged handler rebuilds three
 * example labels from the stored texts. SaveOptions writes the chosen naming back to
 * Kernel.ConfigOptions and returns any restart messages gathered through AddRestartOption.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BelraBex;
using OfficeAdapters;

namespace MineVio
{
    public class OptionsExcelNameControl : UserControl
    {
        ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Sample texts for the example labels; they stay empty until Initialize loads them.
        /// </summary>
        string _reportName = String.Empty;
        string _page1 = String.Empty;
        string _page2 = String.Empty;
        string _page3 = String.Empty;
        /// <summary>
        /// Starts as null, so Initialize must run before AddRestartOption or SaveOptions, because
        /// AddRestartOption reads its Length.
        /// </summary>
        string _restartOptions;

        #region Windows Form Designer generated code
        private System.Windows.Forms.GroupBox _excelNameGroup;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _sheetNameGroup;
        private System.Windows.Forms.Label _sheetNameExampleLabel3;
        private System.Windows.Forms.Label _sheetNameExampleLabel2;
        private System.Windows.Forms.Label _sheetNameExampleLabel;
        private System.Windows.Forms.Label _sheetNameExampleHeaderLabel;
        private System.Windows.Forms.RadioButton _sheetNameSpecReportRadio;
        private System.Windows.Forms.RadioButton _sheetNameReportSpecRadio;
        private System.Windows.Forms.RadioButton _sheetNameSpecRadio;
        private System.Windows.Forms.RadioButton _sheetNameReportRadio;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsExcelNameControl));
            this._excelNameGroup = new System.Windows.Forms.GroupBox();
            this._sheetNameGroup = new System.Windows.Forms.GroupBox();
            this._sheetNameExampleLabel3 = new System.Windows.Forms.Label();
            this._sheetNameExampleLabel2 = new System.Windows.Forms.Label();
            this._sheetNameExampleLabel = new System.Windows.Forms.Label();
            this._sheetNameExampleHeaderLabel = new System.Windows.Forms.Label();
            this._sheetNameSpecReportRadio = new System.Windows.Forms.RadioButton();
            this._sheetNameReportSpecRadio = new System.Windows.Forms.RadioButton();
            this._sheetNameSpecRadio = new System.Windows.Forms.RadioButton();
            this._sheetNameReportRadio = new System.Windows.Forms.RadioButton();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._excelNameGroup.SuspendLayout();
            this._sheetNameGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _excelNameGroup
            // 
            this._excelNameGroup.AccessibleDescription = null;
            this._excelNameGroup.AccessibleName = null;
            resources.ApplyResources(this._excelNameGroup, "_excelNameGroup");
            this._excelNameGroup.BackgroundImage = null;
            this._excelNameGroup.Controls.Add(this._sheetNameGroup);
            this._excelNameGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._excelNameGroup, null);
            this._mozartHelp.SetHelpNavigator(this._excelNameGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_excelNameGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._excelNameGroup, resources.GetString("_excelNameGroup.HelpString"));
            this._excelNameGroup.Name = "_excelNameGroup";
            this._mozartHelp.SetShowHelp(this._excelNameGroup, ((bool)(resources.GetObject("_excelNameGroup.ShowHelp"))));
            this._excelNameGroup.TabStop = false;
            // 
            // _sheetNameGroup
            // 
            this._sheetNameGroup.AccessibleDescription = null;
            this._sheetNameGroup.AccessibleName = null;
            resources.ApplyResources(this._sheetNameGroup, "_sheetNameGroup");
            this._sheetNameGroup.BackgroundImage = null;
            this._sheetNameGroup.Controls.Add(this._sheetNameExampleLabel3);
            this._sheetNameGroup.Controls.Add(this._sheetNameExampleLabel2);
            this._sheetNameGroup.Controls.Add(this._sheetNameExampleLabel);
            this._sheetNameGroup.Controls.Add(this._sheetNameExampleHeaderLabel);
            this._sheetNameGroup.Controls.Add(this._sheetNameSpecReportRadio);
            this._sheetNameGroup.Controls.Add(this._sheetNameReportSpecRadio);
            this._sheetNameGroup.Controls.Add(this._sheetNameSpecRadio);
            this._sheetNameGroup.Controls.Add(this._sheetNameReportRadio);
            this._sheetNameGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._sheetNameGroup, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameGroup, resources.GetString("_sheetNameGroup.HelpString"));
            this._sheetNameGroup.Name = "_sheetNameGroup";
            this._mozartHelp.SetShowHelp(this._sheetNameGroup, ((bool)(resources.GetObject("_sheetNameGroup.ShowHelp"))));
            this._sheetNameGroup.TabStop = false;
            // 
            // _sheetNameExampleLabel3
            // 
            this._sheetNameExampleLabel3.AccessibleDescription = null;
            this._sheetNameExampleLabel3.AccessibleName = null;
            resources.ApplyResources(this._sheetNameExampleLabel3, "_sheetNameExampleLabel3");
            this._mozartHelp.SetHelpKeyword(this._sheetNameExampleLabel3, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameExampleLabel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameExampleLabel3.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameExampleLabel3, null);
            this._sheetNameExampleLabel3.Name = "_sheetNameExampleLabel3";
            this._mozartHelp.SetShowHelp(this._sheetNameExampleLabel3, ((bool)(resources.GetObject("_sheetNameExampleLabel3.ShowHelp"))));
            // 
            // _sheetNameExampleLabel2
            // 
            this._sheetNameExampleLabel2.AccessibleDescription = null;
            this._sheetNameExampleLabel2.AccessibleName = null;
            resources.ApplyResources(this._sheetNameExampleLabel2, "_sheetNameExampleLabel2");
            this._mozartHelp.SetHelpKeyword(this._sheetNameExampleLabel2, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameExampleLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameExampleLabel2.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameExampleLabel2, null);
            this._sheetNameExampleLabel2.Name = "_sheetNameExampleLabel2";
            this._mozartHelp.SetShowHelp(this._sheetNameExampleLabel2, ((bool)(resources.GetObject("_sheetNameExampleLabel2.ShowHelp"))));
            // 
            // _sheetNameExampleLabel
            // 
            this._sheetNameExampleLabel.AccessibleDescription = null;
            this._sheetNameExampleLabel.AccessibleName = null;
            resources.ApplyResources(this._sheetNameExampleLabel, "_sheetNameExampleLabel");
            this._mozartHelp.SetHelpKeyword(this._sheetNameExampleLabel, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameExampleLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameExampleLabel.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameExampleLabel, null);
            this._sheetNameExampleLabel.Name = "_sheetNameExampleLabel";
            this._mozartHelp.SetShowHelp(this._sheetNameExampleLabel, ((bool)(resources.GetObject("_sheetNameExampleLabel.ShowHelp"))));
            // 
            // _sheetNameExampleHeaderLabel
            // 
            this._sheetNameExampleHeaderLabel.AccessibleDescription = null;
            this._sheetNameExampleHeaderLabel.AccessibleName = null;
            resources.ApplyResources(this._sheetNameExampleHeaderLabel, "_sheetNameExampleHeaderLabel");
            this._mozartHelp.SetHelpKeyword(this._sheetNameExampleHeaderLabel, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameExampleHeaderLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameExampleHeaderLabel.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameExampleHeaderLabel, null);
            this._sheetNameExampleHeaderLabel.Name = "_sheetNameExampleHeaderLabel";
            this._mozartHelp.SetShowHelp(this._sheetNameExampleHeaderLabel, ((bool)(resources.GetObject("_sheetNameExampleHeaderLabel.ShowHelp"))));
            // 
            // _sheetNameSpecReportRadio
            // 
            this._sheetNameSpecReportRadio.AccessibleDescription = null;
            this._sheetNameSpecReportRadio.AccessibleName = null;
            resources.ApplyResources(this._sheetNameSpecReportRadio, "_sheetNameSpecReportRadio");
            this._sheetNameSpecReportRadio.BackgroundImage = null;
            this._sheetNameSpecReportRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._sheetNameSpecReportRadio, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameSpecReportRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameSpecReportRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameSpecReportRadio, resources.GetString("_sheetNameSpecReportRadio.HelpString"));
            this._sheetNameSpecReportRadio.Name = "_sheetNameSpecReportRadio";
            this._mozartHelp.SetShowHelp(this._sheetNameSpecReportRadio, ((bool)(resources.GetObject("_sheetNameSpecReportRadio.ShowHelp"))));
            this._sheetNameSpecReportRadio.UseVisualStyleBackColor = true;
            this._sheetNameSpecReportRadio.CheckedChanged += new System.EventHandler(this._sheetNameSpecReportRadio_CheckedChanged);
            // 
            // _sheetNameReportSpecRadio
            // 
            this._sheetNameReportSpecRadio.AccessibleDescription = null;
            this._sheetNameReportSpecRadio.AccessibleName = null;
            resources.ApplyResources(this._sheetNameReportSpecRadio, "_sheetNameReportSpecRadio");
            this._sheetNameReportSpecRadio.BackgroundImage = null;
            this._sheetNameReportSpecRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._sheetNameReportSpecRadio, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameReportSpecRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameReportSpecRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameReportSpecRadio, resources.GetString("_sheetNameReportSpecRadio.HelpString"));
            this._sheetNameReportSpecRadio.Name = "_sheetNameReportSpecRadio";
            this._mozartHelp.SetShowHelp(this._sheetNameReportSpecRadio, ((bool)(resources.GetObject("_sheetNameReportSpecRadio.ShowHelp"))));
            this._sheetNameReportSpecRadio.UseVisualStyleBackColor = true;
            this._sheetNameReportSpecRadio.CheckedChanged += new System.EventHandler(this._sheetNameReportSpecRadio_CheckedChanged);
            // 
            // _sheetNameSpecRadio
            // 
            this._sheetNameSpecRadio.AccessibleDescription = null;
            this._sheetNameSpecRadio.AccessibleName = null;
            resources.ApplyResources(this._sheetNameSpecRadio, "_sheetNameSpecRadio");
            this._sheetNameSpecRadio.BackgroundImage = null;
            this._sheetNameSpecRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._sheetNameSpecRadio, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameSpecRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameSpecRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameSpecRadio, resources.GetString("_sheetNameSpecRadio.HelpString"));
            this._sheetNameSpecRadio.Name = "_sheetNameSpecRadio";
            this._mozartHelp.SetShowHelp(this._sheetNameSpecRadio, ((bool)(resources.GetObject("_sheetNameSpecRadio.ShowHelp"))));
            this._sheetNameSpecRadio.UseVisualStyleBackColor = true;
            this._sheetNameSpecRadio.CheckedChanged += new System.EventHandler(this._sheetNameSpecRadio_CheckedChanged);
            // 
            // _sheetNameReportRadio
            // 
            this._sheetNameReportRadio.AccessibleDescription = null;
            this._sheetNameReportRadio.AccessibleName = null;
            resources.ApplyResources(this._sheetNameReportRadio, "_sheetNameReportRadio");
            this._sheetNameReportRadio.BackgroundImage = null;
            this._sheetNameReportRadio.Checked = true;
            this._sheetNameReportRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._sheetNameReportRadio, null);
            this._mozartHelp.SetHelpNavigator(this._sheetNameReportRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_sheetNameReportRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._sheetNameReportRadio, resources.GetString("_sheetNameReportRadio.HelpString"));
            this._sheetNameReportRadio.Name = "_sheetNameReportRadio";
            this._mozartHelp.SetShowHelp(this._sheetNameReportRadio, ((bool)(resources.GetObject("_sheetNameReportRadio.ShowHelp"))));
            this._sheetNameReportRadio.TabStop = true;
            this._sheetNameReportRadio.UseVisualStyleBackColor = true;
            this._sheetNameReportRadio.CheckedChanged += new System.EventHandler(this._sheetNameReportRadio_CheckedChanged);
            // 
            // _mozartHelp
            // 
            this._mozartHelp.HelpNamespace = null;
            // 
            // OptionsExcelNameControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this._excelNameGroup);
            this.Font = null;
            this._mozartHelp.SetHelpKeyword(this, null);
            this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this, null);
            this.Name = "OptionsExcelNameControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._excelNameGroup.ResumeLayout(false);
            this._sheetNameGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public OptionsExcelNameControl()
        {
            InitializeComponent();
        }

        internal void Initialize(ApplicationAssistant appAssist)
        {
            _applicationAssistant = appAssist;

            _restartOptions = String.Empty;

            // These texts must be loaded before PopulateConfigOptions, because setting a radio
            // triggers PopulateExamples, which builds the labels from them.
            _reportName = Utils.GetEVRELOROfficeString("MOZ_PAGE_SHEET_REPORT");
            _page1 = Utils.GetEVRELOROfficeString("MOZ_PAGE_SHEET_PAGE1");
            _page2 = Utils.GetEVRELOROfficeString("MOZ_PAGE_SHEET_PAGE2");
            _page3 = Utils.GetEVRELOROfficeString("MOZ_PAGE_SHEET_PAGE3");

            // A failure while reading the configuration is shown to the user instead of thrown, so
            // the radios keep their designer default of report naming.
            try
            {
                PopulateConfigOptions();
            }
            catch (Exception x)
            {
                Utils.DisplayEVRELOROfficeError(x.Message);
            }
        }

        internal string SaveOptions()
        {
            // Only the sheet naming choice is written. The return value is an empty string when no
            // restart option was added.
            Kernel.ConfigOptions.ExcelSheetNaming = GetPageSheetNameOptions();
            return _restartOptions;
        }

        internal void AddRestartOption(string option)
        {
            // Empty options are skipped and the others are joined with CRLF, so adding "A" then
            // "B" gives "A\r\nB".
            if (option.Length == 0) return;
            if (_restartOptions.Length == 0) _restartOptions = option;
            else _restartOptions += "\r\n"+option;
        }

        private void EnableConfigOptions()
        {
            // Check if the configuration is changable. If any one option is not 
            // then disable the entire group of controls. 
            _sheetNameReportRadio.Enabled = ConfigOptions.EnableConfigOption("Excel Worksheet Name");
            // The four radios share one enabled state, taken from the single "Excel Worksheet
            // Name" check, so they are never partly editable.
            _sheetNameSpecRadio.Enabled = _sheetNameReportRadio.Enabled;
            _sheetNameReportSpecRadio.Enabled = _sheetNameReportRadio.Enabled;
            _sheetNameSpecReportRadio.Enabled = _sheetNameReportRadio.Enabled;
        }
        internal void PopulateConfigOptions()
        {
            SetPageSheetNameOptions(Kernel.ConfigOptions.ExcelSheetNaming);
            EnableConfigOptions();
        }

        #region Get and Set UI Values
        private EnumExcelSheetNaming GetPageSheetNameOptions()
        {
            if (_sheetNameReportRadio.Checked)
                return EnumExcelSheetNaming.SHEET_NAMING_REPORT;
            else if (_sheetNameSpecRadio.Checked)
                return EnumExcelSheetNaming.SHEET_NAMING_SPEC;
            else if (_sheetNameReportSpecRadio.Checked)
                return EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC;
            else if(_sheetNameSpecReportRadio.Checked)
                return EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT;

            // Reached only when no radio is checked; it falls back to report naming, the same
            // default SetPageSheetNameOptions uses.
            return EnumExcelSheetNaming.SHEET_NAMING_REPORT;
        }
        private void SetPageSheetNameOptions(EnumExcelSheetNaming sheetName)
        {
            // Any value outside the four known ones selects report naming.
            if (sheetName == EnumExcelSheetNaming.SHEET_NAMING_REPORT) 
                _sheetNameReportRadio.Checked = true;
            else if(sheetName == EnumExcelSheetNaming.SHEET_NAMING_SPEC) 
                _sheetNameSpecRadio.Checked = true;
            else if(sheetName == EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC) 
                _sheetNameReportSpecRadio.Checked = true;
            else if(sheetName == EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT) 
                _sheetNameSpecReportRadio.Checked = true;
            else
                _sheetNameReportRadio.Checked = true;
            
            // Called directly because setting a radio that is already checked raises no
            // CheckedChanged, which would leave the examples unset.
            PopulateExamples();
        }

        private void PopulateExamples()
        {
            // With report text R and page texts P1 to P3, report naming shows R, R1 and R2.
            // Report-page naming shows "R - P1", "R - P2" and "R - P3", and page-report naming
            // reverses each pair.
            if (_sheetNameReportRadio.Checked)
            {
                _sheetNameExampleLabel.Text = _reportName;
                _sheetNameExampleLabel2.Text = _reportName + "1";
                _sheetNameExampleLabel3.Text = _reportName + "2";
            }
            else if (_sheetNameSpecRadio.Checked)
            {
                _sheetNameExampleLabel.Text = _page1;
                _sheetNameExampleLabel2.Text = _page2;
                _sheetNameExampleLabel3.Text = _page3;
            }
            else if (_sheetNameReportSpecRadio.Checked)
            {
                _sheetNameExampleLabel.Text = _reportName + " - " + _page1;
                _sheetNameExampleLabel2.Text = _reportName + " - " + _page2;
                _sheetNameExampleLabel3.Text = _reportName + " - " + _page3;
            }
            else if (_sheetNameSpecReportRadio.Checked)
            {
                _sheetNameExampleLabel.Text = _page1 + " - " + _reportName;
                _sheetNameExampleLabel2.Text = _page2 + " - " + _reportName;
                _sheetNameExampleLabel3.Text = _page3 + " - " + _reportName;
            }
            else
            {
                // The labels are cleared only when no radio is checked.
                _sheetNameExampleLabel.Text = String.Empty;
                _sheetNameExampleLabel2.Text = String.Empty;
                _sheetNameExampleLabel3.Text = String.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Switching radios raises CheckedChanged on both the old and the new button, so
        /// PopulateExamples can run twice. The result still matches the final choice, because the
        /// method reads only the current checked state.
        /// </summary>
        private void _sheetNameReportRadio_CheckedChanged(object sender, EventArgs e)
        {
            PopulateExamples();
        }

        private void _sheetNameSpecRadio_CheckedChanged(object sender, EventArgs e)
        {
            PopulateExamples();
        }

        private void _sheetNameReportSpecRadio_CheckedChanged(object sender, EventArgs e)
        {
            PopulateExamples();
        }

        private void _sheetNameSpecReportRadio_CheckedChanged(object sender, EventArgs e)
        {
            PopulateExamples();
        }
    }
}
