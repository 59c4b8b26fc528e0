namespace MineVio
{
    internal class OptionsPowerPointMacroControl : System.Windows.Forms.UserControl
    {
        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
        private string _restartOptions;

        public OptionsPowerPointMacroControl() : base()
        {
            InitializeComponent();
        }

        internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
        {
            _applicationAssistant = appAssist;
            _restartOptions = string.Empty;

            try
            {
                this.PopulateConfigOptions();
            }
            catch (System.Exception e)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
            }
        }

        internal string SaveOptions()
        {
            BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreExecute = _powerPointReportPreExecuteMacroCheck.Checked;
            BelraBex.Kernel.ConfigOptions.PowerPointMacroPreExecute = _powerPointReportPreExecuteMacroText.Text;

            BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreDisplay = _powerPointReportPreDisplayMacroCheck.Checked;
            BelraBex.Kernel.ConfigOptions.PowerPointMacroPreDisplay = _powerPointReportPreDisplayMacroText.Text;

            BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPostDisplay = _powerPointReportPostDisplayMacroCheck.Checked;
            BelraBex.Kernel.ConfigOptions.PowerPointMacroPostDisplay = _powerPointReportPostDisplayMacroText.Text;

            BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreExecuteRS = _powerPointDocumentPreExecuteMacroCheck.Checked;
            BelraBex.Kernel.ConfigOptions.PowerPointMacroPreExecuteRS = _powerPointDocumentPreExecuteMacroText.Text;

            BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreDisplayRS = _powerPointDocumentPreDisplayMacroCheck.Checked;
            BelraBex.Kernel.ConfigOptions.PowerPointMacroPreDisplayRS = _powerPointDocumentPreDisplayMacroText.Text;

            BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPostDisplayRS = _powerPointDocumentPostDisplayMacroCheck.Checked;
            BelraBex.Kernel.ConfigOptions.PowerPointMacroPostDisplayRS = _powerPointDocumentPostDisplayMacroText.Text;

            BelraBex.Kernel.ConfigOptions.PowerPointMacroCancelOnError = _powerPointMacroCancelOnErrorCheck.Checked;
            return _restartOptions;
        }

        internal void AddRestartOption(string option)
        {
            if (option.Length == 0)
                return;

            if (_restartOptions.Length == 0)
                _restartOptions = option;
            else
                _restartOptions += System.Environment.NewLine + option;
        }

        internal void PopulateConfigOptions()
        {
            _powerPointReportPreExecuteMacroCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreExecute;
            _powerPointReportPreExecuteMacroText.Text = BelraBex.Kernel.ConfigOptions.PowerPointMacroPreExecute;

            _powerPointReportPreDisplayMacroCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreDisplay;
            _powerPointReportPreDisplayMacroText.Text = BelraBex.Kernel.ConfigOptions.PowerPointMacroPreDisplay;

            _powerPointReportPostDisplayMacroCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPostDisplay;
            _powerPointReportPostDisplayMacroText.Text = BelraBex.Kernel.ConfigOptions.PowerPointMacroPostDisplay;

            _powerPointDocumentPreExecuteMacroCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreExecuteRS;
            _powerPointDocumentPreExecuteMacroText.Text = BelraBex.Kernel.ConfigOptions.PowerPointMacroPreExecuteRS;

            _powerPointDocumentPreDisplayMacroCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPreDisplayRS;
            _powerPointDocumentPreDisplayMacroText.Text = BelraBex.Kernel.ConfigOptions.PowerPointMacroPreDisplayRS;

            _powerPointDocumentPostDisplayMacroCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroRunPostDisplayRS;
            _powerPointDocumentPostDisplayMacroText.Text = BelraBex.Kernel.ConfigOptions.PowerPointMacroPostDisplayRS;

            _powerPointMacroCancelOnErrorCheck.Checked = BelraBex.Kernel.ConfigOptions.PowerPointMacroCancelOnError;

            this.EnableConfigOptions();
        }

        private void EnableConfigOptions()
        {
            _powerPointReportPreExecuteMacroCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Pre-Execute Macro");
            _powerPointReportPreExecuteMacroText.Enabled = _powerPointReportPreExecuteMacroCheck.Enabled && _powerPointReportPreExecuteMacroCheck.Checked;

            _powerPointReportPreDisplayMacroCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Pre-Display Macro");
            _powerPointReportPreDisplayMacroText.Enabled = _powerPointReportPreDisplayMacroCheck.Enabled && _powerPointReportPreDisplayMacroCheck.Checked;

            _powerPointReportPostDisplayMacroCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Post-Display Macro");
            _powerPointReportPostDisplayMacroText.Enabled = _powerPointReportPostDisplayMacroCheck.Enabled && _powerPointReportPostDisplayMacroCheck.Checked;

            _powerPointDocumentPreExecuteMacroCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Pre-Execute Macro RS");
            _powerPointDocumentPreExecuteMacroText.Enabled = _powerPointDocumentPreExecuteMacroCheck.Enabled && _powerPointDocumentPreExecuteMacroCheck.Checked;

            _powerPointDocumentPreDisplayMacroCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Pre-Display Macro RS");
            _powerPointDocumentPreDisplayMacroText.Enabled = _powerPointDocumentPreDisplayMacroCheck.Enabled && _powerPointDocumentPreDisplayMacroCheck.Checked;

            _powerPointDocumentPostDisplayMacroCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Post-Display Macro RS");
            _powerPointDocumentPostDisplayMacroText.Enabled = _powerPointDocumentPostDisplayMacroCheck.Enabled && _powerPointDocumentPostDisplayMacroCheck.Checked;

            _powerPointMacroCancelOnErrorCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Macro Cancel On Error PowerPoint");
        }

        private void MacroCheckedChanged(object sender, System.EventArgs e)
        {
            _powerPointReportPreExecuteMacroText.Enabled = _powerPointReportPreExecuteMacroCheck.Enabled && _powerPointReportPreExecuteMacroCheck.Checked;
            _powerPointReportPreDisplayMacroText.Enabled = _powerPointReportPreDisplayMacroCheck.Enabled && _powerPointReportPreDisplayMacroCheck.Checked;
            _powerPointReportPostDisplayMacroText.Enabled = _powerPointReportPostDisplayMacroCheck.Enabled && _powerPointReportPostDisplayMacroCheck.Checked;

            _powerPointDocumentPreExecuteMacroText.Enabled = _powerPointDocumentPreExecuteMacroCheck.Enabled && _powerPointDocumentPreExecuteMacroCheck.Checked;
            _powerPointDocumentPreDisplayMacroText.Enabled = _powerPointDocumentPreDisplayMacroCheck.Enabled && _powerPointDocumentPreDisplayMacroCheck.Checked;
            _powerPointDocumentPostDisplayMacroText.Enabled = _powerPointDocumentPostDisplayMacroCheck.Enabled && _powerPointDocumentPostDisplayMacroCheck.Checked;
        }

        #region Component Designer generated code

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _powerPointReportMacroGroup;
        private System.Windows.Forms.GroupBox _powerPointMacroGroup;
        private System.Windows.Forms.GroupBox _powerPointDocumentMacroGroup;
        private System.Windows.Forms.TextBox _powerPointDocumentPostDisplayMacroText;
        private System.Windows.Forms.TextBox _powerPointDocumentPreDisplayMacroText;
        private System.Windows.Forms.TextBox _powerPointDocumentPreExecuteMacroText;
        private System.Windows.Forms.TextBox _powerPointReportPostDisplayMacroText;
        private System.Windows.Forms.TextBox _powerPointReportPreDisplayMacroText;
        private System.Windows.Forms.TextBox _powerPointReportPreExecuteMacroText;
        private System.Windows.Forms.CheckBox _powerPointDocumentPostDisplayMacroCheck;
        private System.Windows.Forms.CheckBox _powerPointDocumentPreDisplayMacroCheck;
        private System.Windows.Forms.CheckBox _powerPointDocumentPreExecuteMacroCheck;
        private System.Windows.Forms.CheckBox _powerPointReportPostDisplayMacroCheck;
        private System.Windows.Forms.CheckBox _powerPointReportPreDisplayMacroCheck;
        private System.Windows.Forms.CheckBox _powerPointReportPreExecuteMacroCheck;
        private System.Windows.Forms.CheckBox _powerPointMacroCancelOnErrorCheck;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPowerPointMacroControl));
            _powerPointMacroGroup = new System.Windows.Forms.GroupBox();
            _powerPointDocumentMacroGroup = new System.Windows.Forms.GroupBox();
            _powerPointDocumentPostDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            _powerPointDocumentPreDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            _powerPointDocumentPreExecuteMacroCheck = new System.Windows.Forms.CheckBox();
            _powerPointDocumentPostDisplayMacroText = new System.Windows.Forms.TextBox();
            _powerPointDocumentPreDisplayMacroText = new System.Windows.Forms.TextBox();
            _powerPointDocumentPreExecuteMacroText = new System.Windows.Forms.TextBox();
            _powerPointReportMacroGroup = new System.Windows.Forms.GroupBox();
            _powerPointReportPostDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            _powerPointReportPreDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            _powerPointReportPreExecuteMacroCheck = new System.Windows.Forms.CheckBox();
            _powerPointReportPostDisplayMacroText = new System.Windows.Forms.TextBox();
            _powerPointReportPreDisplayMacroText = new System.Windows.Forms.TextBox();
            _powerPointReportPreExecuteMacroText = new System.Windows.Forms.TextBox();
            _mozartHelp = new System.Windows.Forms.HelpProvider();
            _powerPointMacroCancelOnErrorCheck = new System.Windows.Forms.CheckBox();
            _powerPointMacroGroup.SuspendLayout();
            _powerPointDocumentMacroGroup.SuspendLayout();
            _powerPointReportMacroGroup.SuspendLayout();
            SuspendLayout();
            // 
            // _powerPointMacroGroup
            // 
            _powerPointMacroGroup.Controls.Add(_powerPointMacroCancelOnErrorCheck);
            _powerPointMacroGroup.Controls.Add(_powerPointDocumentMacroGroup);
            _powerPointMacroGroup.Controls.Add(_powerPointReportMacroGroup);
            resources.ApplyResources(_powerPointMacroGroup, "_powerPointMacroGroup");
            _powerPointMacroGroup.Name = "_powerPointMacroGroup";
            _mozartHelp.SetShowHelp(_powerPointMacroGroup, (bool)resources.GetObject("_powerPointMacroGroup.ShowHelp"));
            _powerPointMacroGroup.TabStop = false;
            // 
            // _powerPointDocumentMacroGroup
            // 
            _powerPointDocumentMacroGroup.Controls.Add(_powerPointDocumentPostDisplayMacroCheck);
            _powerPointDocumentMacroGroup.Controls.Add(_powerPointDocumentPreDisplayMacroCheck);
            _powerPointDocumentMacroGroup.Controls.Add(_powerPointDocumentPreExecuteMacroCheck);
            _powerPointDocumentMacroGroup.Controls.Add(_powerPointDocumentPostDisplayMacroText);
            _powerPointDocumentMacroGroup.Controls.Add(_powerPointDocumentPreDisplayMacroText);
            _powerPointDocumentMacroGroup.Controls.Add(_powerPointDocumentPreExecuteMacroText);
            _mozartHelp.SetHelpString(_powerPointDocumentMacroGroup, (string)resources.GetString("_powerPointDocumentMacroGroup.HelpString"));
            resources.ApplyResources(_powerPointDocumentMacroGroup, "_powerPointDocumentMacroGroup");
            _powerPointDocumentMacroGroup.Name = "_powerPointDocumentMacroGroup";
            _mozartHelp.SetShowHelp(_powerPointDocumentMacroGroup, (bool)resources.GetObject("_powerPointDocumentMacroGroup.ShowHelp"));
            _powerPointDocumentMacroGroup.TabStop = false;
            // 
            // _powerPointDocumentPostDisplayMacroCheck
            // 
            _mozartHelp.SetHelpString(_powerPointDocumentPostDisplayMacroCheck, (string)resources.GetString("_powerPointDocumentPostDisplayMacroCheck.HelpString"));
            resources.ApplyResources(_powerPointDocumentPostDisplayMacroCheck, "_powerPointDocumentPostDisplayMacroCheck");
            _powerPointDocumentPostDisplayMacroCheck.Name = "_powerPointDocumentPostDisplayMacroCheck";
            _mozartHelp.SetShowHelp(_powerPointDocumentPostDisplayMacroCheck, (bool)resources.GetObject("_powerPointDocumentPostDisplayMacroCheck.ShowHelp"));
            _powerPointDocumentPostDisplayMacroCheck.UseVisualStyleBackColor = true;
            _powerPointDocumentPostDisplayMacroCheck.CheckedChanged += new System.EventHandler(MacroCheckedChanged);
            // 
            // _powerPointDocumentPreDisplayMacroCheck
            // 
            _mozartHelp.SetHelpString(_powerPointDocumentPreDisplayMacroCheck, (string)resources.GetString("_powerPointDocumentPreDisplayMacroCheck.HelpString"));
            resources.ApplyResources(_powerPointDocumentPreDisplayMacroCheck, "_powerPointDocumentPreDisplayMacroCheck");
            _powerPointDocumentPreDisplayMacroCheck.Name = "_powerPointDocumentPreDisplayMacroCheck";
            _mozartHelp.SetShowHelp(_powerPointDocumentPreDisplayMacroCheck, (bool)resources.GetObject("_powerPointDocumentPreDisplayMacroCheck.ShowHelp"));
            _powerPointDocumentPreDisplayMacroCheck.UseVisualStyleBackColor = true;
            _powerPointDocumentPreDisplayMacroCheck.CheckedChanged += new System.EventHandler(MacroCheckedChanged);
            // 
            // _powerPointDocumentPreExecuteMacroCheck
            // 
            _mozartHelp.SetHelpString(_powerPointDocumentPreExecuteMacroCheck, (string)resources.GetString("_powerPointDocumentPreExecuteMacroCheck.HelpString"));
            resources.ApplyResources(_powerPointDocumentPreExecuteMacroCheck, "_powerPointDocumentPreExecuteMacroCheck");
            _powerPointDocumentPreExecuteMacroCheck.Name = "_powerPointDocumentPreExecuteMacroCheck";
            _mozartHelp.SetShowHelp(_powerPointDocumentPreExecuteMacroCheck, (bool)resources.GetObject("_powerPointDocumentPreExecuteMacroCheck.ShowHelp"));
            _powerPointDocumentPreExecuteMacroCheck.UseVisualStyleBackColor = true;
            _powerPointDocumentPreExecuteMacroCheck.CheckedChanged += new System.EventHandler(MacroCheckedChanged);
            // 
            // _powerPointDocumentPostDisplayMacroText
            // 
            _mozartHelp.SetHelpString(_powerPointDocumentPostDisplayMacroText, (string)resources.GetString("_powerPointDocumentPostDisplayMacroText.HelpString"));
            resources.ApplyResources(_powerPointDocumentPostDisplayMacroText, "_powerPointDocumentPostDisplayMacroText");
            _powerPointDocumentPostDisplayMacroText.Name = "_powerPointDocumentPostDisplayMacroText";
            _mozartHelp.SetShowHelp(_powerPointDocumentPostDisplayMacroText, (bool)resources.GetObject("_powerPointDocumentPostDisplayMacroText.ShowHelp"));
            // 
            // _powerPointDocumentPreDisplayMacroText
            // 
            _mozartHelp.SetHelpString(_powerPointDocumentPreDisplayMacroText, (string)resources.GetString("_powerPointDocumentPreDisplayMacroText.HelpString"));
            resources.ApplyResources(_powerPointDocumentPreDisplayMacroText, "_powerPointDocumentPreDisplayMacroText");
            _powerPointDocumentPreDisplayMacroText.Name = "_powerPointDocumentPreDisplayMacroText";
            _mozartHelp.SetShowHelp(_powerPointDocumentPreDisplayMacroText, (bool)resources.GetObject("_powerPointDocumentPreDisplayMacroText.ShowHelp"));
            // 
            // _powerPointDocumentPreExecuteMacroText
            // 
            _mozartHelp.SetHelpString(_powerPointDocumentPreExecuteMacroText, (string)resources.GetString("_powerPointDocumentPreExecuteMacroText.HelpString"));
            resources.ApplyResources(_powerPointDocumentPreExecuteMacroText, "_powerPointDocumentPreExecuteMacroText");
            _powerPointDocumentPreExecuteMacroText.Name = "_powerPointDocumentPreExecuteMacroText";
            _mozartHelp.SetShowHelp(_powerPointDocumentPreExecuteMacroText, (bool)resources.GetObject("_powerPointDocumentPreExecuteMacroText.ShowHelp"));
            // 
            // _powerPointReportMacroGroup
            // 
            _powerPointReportMacroGroup.Controls.Add(_powerPointReportPostDisplayMacroCheck);
            _powerPointReportMacroGroup.Controls.Add(_powerPointReportPreDisplayMacroCheck);
            _powerPointReportMacroGroup.Controls.Add(_powerPointReportPreExecuteMacroCheck);
            _powerPointReportMacroGroup.Controls.Add(_powerPointReportPostDisplayMacroText);
            _powerPointReportMacroGroup.Controls.Add(_powerPointReportPreDisplayMacroText);
            _powerPointReportMacroGroup.Controls.Add(_powerPointReportPreExecuteMacroText);
            _mozartHelp.SetHelpString(_powerPointReportMacroGroup, (string)resources.GetString("_powerPointReportMacroGroup.HelpString"));
            resources.ApplyResources(_powerPointReportMacroGroup, "_powerPointReportMacroGroup");
            _powerPointReportMacroGroup.Name = "_powerPointReportMacroGroup";
            _mozartHelp.SetShowHelp(_powerPointReportMacroGroup, (bool)resources.GetObject("_powerPointReportMacroGroup.ShowHelp"));
            _powerPointReportMacroGroup.TabStop = false;
            // 
            // _powerPointReportPostDisplayMacroCheck
            // 
            _mozartHelp.SetHelpString(_powerPointReportPostDisplayMacroCheck, (string)resources.GetString("_powerPointReportPostDisplayMacroCheck.HelpString"));
            resources.ApplyResources(_powerPointReportPostDisplayMacroCheck, "_powerPointReportPostDisplayMacroCheck");
            _powerPointReportPostDisplayMacroCheck.Name = "_powerPointReportPostDisplayMacroCheck";
            _mozartHelp.SetShowHelp(_powerPointReportPostDisplayMacroCheck, (bool)resources.GetObject("_powerPointReportPostDisplayMacroCheck.ShowHelp"));
            _powerPointReportPostDisplayMacroCheck.UseVisualStyleBackColor = true;
            _powerPointReportPostDisplayMacroCheck.CheckedChanged += new System.EventHandler(MacroCheckedChanged);
            // 
            // _powerPointReportPreDisplayMacroCheck
            // 
            _mozartHelp.SetHelpString(_powerPointReportPreDisplayMacroCheck, (string)resources.GetString("_powerPointReportPreDisplayMacroCheck.HelpString"));
            resources.ApplyResources(_powerPointReportPreDisplayMacroCheck, "_powerPointReportPreDisplayMacroCheck");
            _powerPointReportPreDisplayMacroCheck.Name = "_powerPointReportPreDisplayMacroCheck";
            _mozartHelp.SetShowHelp(_powerPointReportPreDisplayMacroCheck, (bool)resources.GetObject("_powerPointReportPreDisplayMacroCheck.ShowHelp"));
            _powerPointReportPreDisplayMacroCheck.UseVisualStyleBackColor = true;
            _powerPointReportPreDisplayMacroCheck.CheckedChanged += new System.EventHandler(MacroCheckedChanged);
            // 
            // _powerPointReportPreExecuteMacroCheck
            // 
            _mozartHelp.SetHelpString(_powerPointReportPreExecuteMacroCheck, (string)resources.GetString("_powerPointReportPreExecuteMacroCheck.HelpString"));
            resources.ApplyResources(_powerPointReportPreExecuteMacroCheck, "_powerPointReportPreExecuteMacroCheck");
            _powerPointReportPreExecuteMacroCheck.Name = "_powerPointReportPreExecuteMacroCheck";
            _mozartHelp.SetShowHelp(_powerPointReportPreExecuteMacroCheck, (bool)resources.GetObject("_powerPointReportPreExecuteMacroCheck.ShowHelp"));
            _powerPointReportPreExecuteMacroCheck.UseVisualStyleBackColor = true;
            _powerPointReportPreExecuteMacroCheck.CheckedChanged += new System.EventHandler(MacroCheckedChanged);
            // 
            // _powerPointReportPostDisplayMacroText
            // 
            _mozartHelp.SetHelpString(_powerPointReportPostDisplayMacroText, (string)resources.GetString("_powerPointReportPostDisplayMacroText.HelpString"));
            resources.ApplyResources(_powerPointReportPostDisplayMacroText, "_powerPointReportPostDisplayMacroText");
            _powerPointReportPostDisplayMacroText.Name = "_powerPointReportPostDisplayMacroText";
            _mozartHelp.SetShowHelp(_powerPointReportPostDisplayMacroText, (bool)resources.GetObject("_powerPointReportPostDisplayMacroText.ShowHelp"));
            // 
            // _powerPointReportPreDisplayMacroText
            // 
            _mozartHelp.SetHelpString(_powerPointReportPreDisplayMacroText, (string)resources.GetString("_powerPointReportPreDisplayMacroText.HelpString"));
            resources.ApplyResources(_powerPointReportPreDisplayMacroText, "_powerPointReportPreDisplayMacroText");
            _powerPointReportPreDisplayMacroText.Name = "_powerPointReportPreDisplayMacroText";
            _mozartHelp.SetShowHelp(_powerPointReportPreDisplayMacroText, (bool)resources.GetObject("_powerPointReportPreDisplayMacroText.ShowHelp"));
            // 
            // _powerPointReportPreExecuteMacroText
            // 
            _mozartHelp.SetHelpString(_powerPointReportPreExecuteMacroText, (string)resources.GetString("_powerPointReportPreExecuteMacroText.HelpString"));
            resources.ApplyResources(_powerPointReportPreExecuteMacroText, "_powerPointReportPreExecuteMacroText");
            _powerPointReportPreExecuteMacroText.Name = "_powerPointReportPreExecuteMacroText";
            _mozartHelp.SetShowHelp(_powerPointReportPreExecuteMacroText, (bool)resources.GetObject("_powerPointReportPreExecuteMacroText.ShowHelp"));
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(_mozartHelp, "_mozartHelp");
            // 
            // _powerPointMacroCancelOnErrorCheck
            // 
            _mozartHelp.SetHelpString(_powerPointMacroCancelOnErrorCheck, (string)resources.GetString("_powerPointMacroCancelOnErrorCheck.HelpString"));
            resources.ApplyResources(_powerPointMacroCancelOnErrorCheck, "_powerPointMacroCancelOnErrorCheck");
            _powerPointMacroCancelOnErrorCheck.Name = "_powerPointMacroCancelOnErrorCheck";
            _mozartHelp.SetShowHelp(_powerPointMacroCancelOnErrorCheck, (bool)resources.GetObject("_powerPointMacroCancelOnErrorCheck.ShowHelp"));
            _powerPointMacroCancelOnErrorCheck.UseVisualStyleBackColor = true;
            // 
            // OptionsPowerPointMacroControl
            // 
            Controls.Add(_powerPointMacroGroup);
            Name = "OptionsPowerPointMacroControl";
            _mozartHelp.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            resources.ApplyResources(this, "$this");
            _powerPointMacroGroup.ResumeLayout(false);
            _powerPointDocumentMacroGroup.ResumeLayout(false);
            _powerPointDocumentMacroGroup.PerformLayout();
            _powerPointReportMacroGroup.ResumeLayout(false);
            _powerPointReportMacroGroup.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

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
