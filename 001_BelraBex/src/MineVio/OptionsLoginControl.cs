/*
 * Windows Forms user control for login settings. It loads stored configuration flags into check
 * boxes and enables or disables each box by a named configuration rule. On save it writes the
 * check states back and returns a newline-separated list of restart notices. Initialize has to run
 * first, because it sets the restart text that AddRestartOption and SaveOptions read. The "show
 * loaded projects before login" box also depends on WebServicesHelper.AllowGetLoadedProjects, both
 * for its value and for whether it is enabled.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using OfficeAdapters;
using BelraBex;

namespace MineVio
{
    public class OptionsLoginControl : UserControl
    {
        private HelpProvider helpProvider1;
        private ApplicationAssistant _applicationAssistant;
        private GroupBox _loginGroup;
        private GroupBox _webServicesLoginGroup;
        private CheckBox _saveWebServicePasswordCheck;
        private GroupBox _projectLoginGroup;
        private CheckBox _autoConnectLastProjectCheck;
        private CheckBox _savePasswordCheck;
        private CheckBox _autoNTAuthCheck;
        private CheckBox _allowBlankPasswordCheck;

        /// <summary>
        /// Restart notices gathered by AddRestartOption and joined with Environment.NewLine; an
        /// empty string means there are none.
        /// </summary>
        private string _restartOptions;        
        private CheckBox _showProjectsBeforeLoginCheck;
        private CheckBox _showProjectsFromAllServersCheck;
        private IContainer components;

        public OptionsLoginControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the assistant, clears the restart notices and fills the boxes from configuration.
        /// </summary>
        internal void Initialize(ApplicationAssistant appAssist)
        {
            _applicationAssistant = appAssist;
            _restartOptions = string.Empty;
            try
            {
                this.PopulateConfigOptions();
            }
            catch (Exception ex)
            {
                // A failure while loading is shown to the user instead of being thrown, so the
                // control still opens with the boxes set before the failure.
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// Writes every box back to its setting, some through Kernel.ConfigOptions and others
        /// through ConfigOptions. The returned restart text is not changed by saving.
        /// </summary>
        internal string SaveOptions()
        {
            Kernel.ConfigOptions.AllowBlankPassword = _allowBlankPasswordCheck.Checked;
            Kernel.ConfigOptions.AutoNTAuthentication = _autoNTAuthCheck.Checked;
            ConfigOptions.SaveLastLoginPassword = _savePasswordCheck.Checked;
            ConfigOptions.AutoConnectLastProject = _autoConnectLastProjectCheck.Checked;
            ConfigOptions.SaveLastWebServicesLoginPassword = _saveWebServicePasswordCheck.Checked;
            Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin = _showProjectsBeforeLoginCheck.Checked;
            Kernel.ConfigOptions.ShowProjectsFromAllServers = _showProjectsFromAllServersCheck.Checked;
 
            return _restartOptions;
        }

        internal void AddRestartOption(string option)
        {
            // Empty notices are dropped so the joined text never contains blank lines.
            if (option.Length == 0)
                return;
            
            // The first notice gets no leading separator. Adding "A", then "", then "B" gives "A"
            // + NewLine + "B".
            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
            }
            else
            {
                _restartOptions += Environment.NewLine + option;
            }
        }

        internal void PopulateConfigOptions()
        {
            _allowBlankPasswordCheck.Checked = BelraBex.Kernel.ConfigOptions.AllowBlankPassword;
            _autoNTAuthCheck.Checked = BelraBex.Kernel.ConfigOptions.AutoNTAuthentication;
            _savePasswordCheck.Checked = ConfigOptions.SaveLastLoginPassword; 
            _autoConnectLastProjectCheck.Checked = ConfigOptions.AutoConnectLastProject;
            _saveWebServicePasswordCheck.Checked = ConfigOptions.SaveLastWebServicesLoginPassword;
            // If loaded projects can't be fetched, the box is shown unchecked whatever is stored,
            // so a later SaveOptions writes false.
            if (WebServicesHelper.AllowGetLoadedProjects())
                _showProjectsBeforeLoginCheck.Checked = BelraBex.Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin;
            else
                _showProjectsBeforeLoginCheck.Checked = false;
            _showProjectsFromAllServersCheck.Checked = BelraBex.Kernel.ConfigOptions.ShowProjectsFromAllServers;
            
            // Enabled states are applied after all values are loaded.
            this.EnableConfigOptions();
        }

        private void EnableConfigOptions()
        {
            _allowBlankPasswordCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption( "Allow Blank Password" );
            _autoNTAuthCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Automatic NT Authentication");
            _savePasswordCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Save Last Login Password");
            _autoConnectLastProjectCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Automatically Connect to Last Project");
            _saveWebServicePasswordCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Save last Web Services Login Password");
            // Also gated on AllowGetLoadedProjects, matching the load step, so a box forced
            // unchecked there cannot be turned on here.
            _showProjectsBeforeLoginCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Show Loaded Projects Before Login") && WebServicesHelper.AllowGetLoadedProjects();
            _showProjectsFromAllServersCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Show Projects From All Servers");
        }

        #region #Microsoft Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsLoginControl));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this._loginGroup = new System.Windows.Forms.GroupBox();
			this._webServicesLoginGroup = new System.Windows.Forms.GroupBox();
			this._saveWebServicePasswordCheck = new System.Windows.Forms.CheckBox();
			this._projectLoginGroup = new System.Windows.Forms.GroupBox();
			this._showProjectsFromAllServersCheck = new System.Windows.Forms.CheckBox();
			this._showProjectsBeforeLoginCheck = new System.Windows.Forms.CheckBox();
			this._autoConnectLastProjectCheck = new System.Windows.Forms.CheckBox();
			this._savePasswordCheck = new System.Windows.Forms.CheckBox();
			this._autoNTAuthCheck = new System.Windows.Forms.CheckBox();
			this._allowBlankPasswordCheck = new System.Windows.Forms.CheckBox();
			this._loginGroup.SuspendLayout();
			this._webServicesLoginGroup.SuspendLayout();
			this._projectLoginGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _loginGroup
			// 
			this._loginGroup.Controls.Add(this._webServicesLoginGroup);
			this._loginGroup.Controls.Add(this._projectLoginGroup);
			this.helpProvider1.SetHelpString(this._loginGroup, resources.GetString("_loginGroup.HelpString"));
			resources.ApplyResources(this._loginGroup, "_loginGroup");
			this._loginGroup.Name = "_loginGroup";
			this.helpProvider1.SetShowHelp(this._loginGroup, ((bool)(resources.GetObject("_loginGroup.ShowHelp"))));
			this._loginGroup.TabStop = false;
			// 
			// _webServicesLoginGroup
			// 
			this._webServicesLoginGroup.Controls.Add(this._saveWebServicePasswordCheck);
			this.helpProvider1.SetHelpString(this._webServicesLoginGroup, resources.GetString("_webServicesLoginGroup.HelpString"));
			resources.ApplyResources(this._webServicesLoginGroup, "_webServicesLoginGroup");
			this._webServicesLoginGroup.Name = "_webServicesLoginGroup";
			this.helpProvider1.SetShowHelp(this._webServicesLoginGroup, ((bool)(resources.GetObject("_webServicesLoginGroup.ShowHelp"))));
			this._webServicesLoginGroup.TabStop = false;
			// 
			// _saveWebServicePasswordCheck
			// 
			this.helpProvider1.SetHelpString(this._saveWebServicePasswordCheck, resources.GetString("_saveWebServicePasswordCheck.HelpString"));
			resources.ApplyResources(this._saveWebServicePasswordCheck, "_saveWebServicePasswordCheck");
			this._saveWebServicePasswordCheck.Name = "_saveWebServicePasswordCheck";
			this.helpProvider1.SetShowHelp(this._saveWebServicePasswordCheck, ((bool)(resources.GetObject("_saveWebServicePasswordCheck.ShowHelp"))));
			// 
			// _projectLoginGroup
			// 
			this._projectLoginGroup.Controls.Add(this._showProjectsFromAllServersCheck);
			this._projectLoginGroup.Controls.Add(this._showProjectsBeforeLoginCheck);
			this._projectLoginGroup.Controls.Add(this._autoConnectLastProjectCheck);
			this._projectLoginGroup.Controls.Add(this._savePasswordCheck);
			this._projectLoginGroup.Controls.Add(this._autoNTAuthCheck);
			this._projectLoginGroup.Controls.Add(this._allowBlankPasswordCheck);
			this.helpProvider1.SetHelpString(this._projectLoginGroup, resources.GetString("_projectLoginGroup.HelpString"));
			resources.ApplyResources(this._projectLoginGroup, "_projectLoginGroup");
			this._projectLoginGroup.Name = "_projectLoginGroup";
			this.helpProvider1.SetShowHelp(this._projectLoginGroup, ((bool)(resources.GetObject("_projectLoginGroup.ShowHelp"))));
			this._projectLoginGroup.TabStop = false;
			// 
			// _showProjectsFromAllServersCheck
			// 
			this.helpProvider1.SetHelpString(this._showProjectsFromAllServersCheck, resources.GetString("_showProjectsFromAllServersCheck.HelpString"));
			resources.ApplyResources(this._showProjectsFromAllServersCheck, "_showProjectsFromAllServersCheck");
			this._showProjectsFromAllServersCheck.Name = "_showProjectsFromAllServersCheck";
			this.helpProvider1.SetShowHelp(this._showProjectsFromAllServersCheck, ((bool)(resources.GetObject("_showProjectsFromAllServersCheck.ShowHelp"))));
			this._showProjectsFromAllServersCheck.UseVisualStyleBackColor = true;
			// 
			// _showProjectsBeforeLoginCheck
			// 
			this.helpProvider1.SetHelpString(this._showProjectsBeforeLoginCheck, resources.GetString("_showProjectsBeforeLoginCheck.HelpString"));
			resources.ApplyResources(this._showProjectsBeforeLoginCheck, "_showProjectsBeforeLoginCheck");
			this._showProjectsBeforeLoginCheck.Name = "_showProjectsBeforeLoginCheck";
			this.helpProvider1.SetShowHelp(this._showProjectsBeforeLoginCheck, ((bool)(resources.GetObject("_showProjectsBeforeLoginCheck.ShowHelp"))));
			this._showProjectsBeforeLoginCheck.UseVisualStyleBackColor = true;
			// 
			// _autoConnectLastProjectCheck
			// 
			this.helpProvider1.SetHelpString(this._autoConnectLastProjectCheck, resources.GetString("_autoConnectLastProjectCheck.HelpString"));
			resources.ApplyResources(this._autoConnectLastProjectCheck, "_autoConnectLastProjectCheck");
			this._autoConnectLastProjectCheck.Name = "_autoConnectLastProjectCheck";
			this.helpProvider1.SetShowHelp(this._autoConnectLastProjectCheck, ((bool)(resources.GetObject("_autoConnectLastProjectCheck.ShowHelp"))));
			// 
			// _savePasswordCheck
			// 
			this.helpProvider1.SetHelpString(this._savePasswordCheck, resources.GetString("_savePasswordCheck.HelpString"));
			resources.ApplyResources(this._savePasswordCheck, "_savePasswordCheck");
			this._savePasswordCheck.Name = "_savePasswordCheck";
			this.helpProvider1.SetShowHelp(this._savePasswordCheck, ((bool)(resources.GetObject("_savePasswordCheck.ShowHelp"))));
			// 
			// _autoNTAuthCheck
			// 
			this.helpProvider1.SetHelpString(this._autoNTAuthCheck, resources.GetString("_autoNTAuthCheck.HelpString"));
			resources.ApplyResources(this._autoNTAuthCheck, "_autoNTAuthCheck");
			this._autoNTAuthCheck.Name = "_autoNTAuthCheck";
			this.helpProvider1.SetShowHelp(this._autoNTAuthCheck, ((bool)(resources.GetObject("_autoNTAuthCheck.ShowHelp"))));
			// 
			// _allowBlankPasswordCheck
			// 
			this.helpProvider1.SetHelpString(this._allowBlankPasswordCheck, resources.GetString("_allowBlankPasswordCheck.HelpString"));
			resources.ApplyResources(this._allowBlankPasswordCheck, "_allowBlankPasswordCheck");
			this._allowBlankPasswordCheck.Name = "_allowBlankPasswordCheck";
			this.helpProvider1.SetShowHelp(this._allowBlankPasswordCheck, ((bool)(resources.GetObject("_allowBlankPasswordCheck.ShowHelp"))));
			// 
			// OptionsLoginControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._loginGroup);
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsLoginControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._loginGroup.ResumeLayout(false);
			this._webServicesLoginGroup.ResumeLayout(false);
			this._projectLoginGroup.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
