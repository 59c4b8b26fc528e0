/*
 * Shows the persistence and session checkboxes, copies their values in from the stored settings
 * and writes them back on save. Initialize clears the restart-option text and fills the boxes. The
 * Persist Layout box decides whether the Persist Login ID and Lock Persistence boxes are usable,
 * both on load and whenever it is toggled, and every box is further gated by its own named config
 * switch. SaveOptions writes each box's Checked state, enabled or not, and returns the restart
 * messages joined by AddRestartOption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
	internal class OptionsSecurityControl : System.Windows.Forms.UserControl
	{
		// private members
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Null until Initialize sets it to an empty string, so AddRestartOption and SaveOptions
		/// depend on Initialize running first.
		/// </summary>
		private string _restartOptions;	
		private System.Windows.Forms.GroupBox _securityGroup;
		private System.Windows.Forms.GroupBox _sessionSecurityGroup;
		private System.Windows.Forms.CheckBox _autoConnectSessionCheck;
		private System.Windows.Forms.GroupBox _persistGroup;
		private System.Windows.Forms.CheckBox _persistLayoutCheck;
		private System.Windows.Forms.CheckBox _lockPersistenceCheck;
		private System.Windows.Forms.CheckBox _persistLoginIDCheck;
		private System.Windows.Forms.CheckBox _loadPre6ReportsCheck;
		private System.Windows.Forms.CheckBox _persistSmartTagLoginIDCheck;
		private System.Windows.Forms.CheckBox _useProjectSourceNameCheck;
		private System.Windows.Forms.HelpProvider _mozartHelp;

        private System.ComponentModel.Container components;

		public OptionsSecurityControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region INITIALIZE SETTINGS
		/// <summary>
		/// Pre-Populates the option controls
		/// </summary>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			// Save application assistant
			_applicationAssistant = appAssist;

			// Empty string for restart options
			_restartOptions = "";
			// Errors during load are shown rather than thrown. Boxes not yet set keep their
			// designer defaults, where Persist Layout and Persist Login ID start checked.
			try
			 {
			   // Restore saved options
			   PopulateConfigOptions();
			 }
			catch (Exception e) 
			 {
			   BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
			 }
		}//Initialize EOF
		#endregion

		#region SAVE SETTINGS
		/// <summary>
		/// Disabled boxes are still saved with whatever Checked value they hold.
		/// </summary>
		internal string SaveOptions()
		{
			BelraBex.Kernel.ConfigOptions.PersistLayout = _persistLayoutCheck.Checked;
			BelraBex.Kernel.ConfigOptions.PersistLoginID = _persistLoginIDCheck.Checked;
			BelraBex.Kernel.ConfigOptions.LockPersistence  = _lockPersistenceCheck.Checked; 
			BelraBex.Kernel.ConfigOptions.PersistSmartTagLoginID = _persistSmartTagLoginIDCheck.Checked;

		    // This setting goes to BelraBex.ConfigOptions rather than
		    // BelraBex.Kernel.ConfigOptions, the same class PopulateConfigOptions reads it from.
		    BelraBex.ConfigOptions.LoadPre6Persistence = _loadPre6ReportsCheck.Checked;
			BelraBex.Kernel.ConfigOptions.ReconnectSession  = _autoConnectSessionCheck.Checked;
			BelraBex.Kernel.ConfigOptions.UseProjectSourceNameToConnect = _useProjectSourceNameCheck.Checked;

			return _restartOptions;
		}

		/// <summary>
		/// Empty strings are skipped. Adding "A" then "B" gives "A", a newline, then "B".
		/// </summary>
		internal void AddRestartOption(string option)
		{
			// Check if option was passed
			if (option.Length == 0) return;

			if (_restartOptions.Length == 0)
				_restartOptions =  option;
			else
				_restartOptions = _restartOptions + System.Environment.NewLine + option;
		}
		#endregion

		#region INITIALIZE DISPLAY
		/// <summary>
		/// Set Options sheet controls
		/// </summary>
		internal void PopulateConfigOptions()
		{
			// Initialize persist layout
			_persistLayoutCheck.Checked = BelraBex.Kernel.ConfigOptions.PersistLayout;
			// Initialize persist login ID
			_persistLoginIDCheck.Checked = BelraBex.Kernel.ConfigOptions.PersistLoginID;
			// Assigning _persistLayoutCheck.Checked above can also raise its CheckedChanged
			// handler when the value changes, and that handler sets these Enabled states as well.
			_persistLoginIDCheck.Enabled = _persistLayoutCheck.Checked;
			// Initialize lock persistence
			_lockPersistenceCheck.Checked = BelraBex.Kernel.ConfigOptions.LockPersistence;
			_lockPersistenceCheck.Enabled = _persistLayoutCheck.Checked;
			// Initialize persist smart tag login ID
			_persistSmartTagLoginIDCheck.Checked = BelraBex.Kernel.ConfigOptions.PersistSmartTagLoginID;
			// Initialize pre-6 persistence
			_loadPre6ReportsCheck.Checked = BelraBex.ConfigOptions.LoadPre6Persistence;
			// Initialize auto connect session
			_autoConnectSessionCheck.Checked = BelraBex.Kernel.ConfigOptions.ReconnectSession;
			// Initialize use project source name
			_useProjectSourceNameCheck.Checked = BelraBex.Kernel.ConfigOptions.UseProjectSourceNameToConnect;
			// Enable controls depending on RegConfig
			EnableConfigOptions();
		}
		
		/// <summary>
		/// Enable Options sheet controls based on RegConfig values
		/// </summary>
		private void EnableConfigOptions()
		{
			// Runs after every Checked value is set, so the dependent boxes below see the final
			// Persist Layout state.
			_persistLayoutCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Persist Layout");
			// Enabled only when Persist Layout is checked and this box's own switch is on. With
			// Persist Layout unchecked, the box is disabled whatever the switch says. This
			// replaces the Enabled value set in PopulateConfigOptions.
			_persistLoginIDCheck.Enabled = _persistLayoutCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Persist Login ID");
			_lockPersistenceCheck.Enabled = _persistLayoutCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Lock Persistence");
			_persistSmartTagLoginIDCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Persist Smart Tag Login ID");
			_loadPre6ReportsCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Load Pre-Version 6 Persistence");
			_autoConnectSessionCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Reconnect Session");
			_useProjectSourceNameCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Use PS Name");
		}

		//event handler
		private void _persistLayoutCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Repeats the rules from EnableConfigOptions, so checking Persist Layout re-enables a
			// dependent box only when its switch allows it.
			_persistLoginIDCheck.Enabled = _persistLayoutCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Persist Login ID");
			_lockPersistenceCheck.Enabled = _persistLayoutCheck.Checked && BelraBex.ConfigOptions.EnableConfigOption("Lock Persistence");
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsSecurityControl));
            this._securityGroup = new System.Windows.Forms.GroupBox();
            this._sessionSecurityGroup = new System.Windows.Forms.GroupBox();
            this._useProjectSourceNameCheck = new System.Windows.Forms.CheckBox();
            this._autoConnectSessionCheck = new System.Windows.Forms.CheckBox();
            this._persistGroup = new System.Windows.Forms.GroupBox();
            this._persistSmartTagLoginIDCheck = new System.Windows.Forms.CheckBox();
            this._loadPre6ReportsCheck = new System.Windows.Forms.CheckBox();
            this._persistLayoutCheck = new System.Windows.Forms.CheckBox();
            this._lockPersistenceCheck = new System.Windows.Forms.CheckBox();
            this._persistLoginIDCheck = new System.Windows.Forms.CheckBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._securityGroup.SuspendLayout();
            this._sessionSecurityGroup.SuspendLayout();
            this._persistGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _securityGroup
            // 
            this._securityGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this._sessionSecurityGroup,
                                                                                         this._persistGroup});
            this._mozartHelp.SetHelpString(this._securityGroup, resources.GetString("_securityGroup.HelpString"));
            resources.ApplyResources(this._securityGroup, "_securityGroup");
            this._securityGroup.Name = "_securityGroup";
            this._mozartHelp.SetShowHelp(this._securityGroup, ((bool)(resources.GetObject("_securityGroup.ShowHelp"))));
            this._securityGroup.TabStop = false;
            // 
            // _sessionSecurityGroup
            // 
            this._sessionSecurityGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                this._useProjectSourceNameCheck,
                                                                                                this._autoConnectSessionCheck});
            this._mozartHelp.SetHelpString(this._sessionSecurityGroup, resources.GetString("_sessionSecurityGroup.HelpString"));
            resources.ApplyResources(this._sessionSecurityGroup, "_sessionSecurityGroup");
            this._sessionSecurityGroup.Name = "_sessionSecurityGroup";
            this._mozartHelp.SetShowHelp(this._sessionSecurityGroup, ((bool)(resources.GetObject("_sessionSecurityGroup.ShowHelp"))));
            this._sessionSecurityGroup.TabStop = false;
            // 
            // _useProjectSourceNameCheck
            // 
            this._mozartHelp.SetHelpString(this._useProjectSourceNameCheck, resources.GetString("_useProjectSourceNameCheck.HelpString"));
            resources.ApplyResources(this._useProjectSourceNameCheck, "_useProjectSourceNameCheck");
            this._useProjectSourceNameCheck.Name = "_useProjectSourceNameCheck";
            this._mozartHelp.SetShowHelp(this._useProjectSourceNameCheck, ((bool)(resources.GetObject("_useProjectSourceNameCheck.ShowHelp"))));
            // 
            // _autoConnectSessionCheck
            // 
            this._mozartHelp.SetHelpString(this._autoConnectSessionCheck, resources.GetString("_autoConnectSessionCheck.HelpString"));
            resources.ApplyResources(this._autoConnectSessionCheck, "_autoConnectSessionCheck");
            this._autoConnectSessionCheck.Name = "_autoConnectSessionCheck";
            this._mozartHelp.SetShowHelp(this._autoConnectSessionCheck, ((bool)(resources.GetObject("_autoConnectSessionCheck.ShowHelp"))));
            // 
            // _persistGroup
            // 
            this._persistGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this._persistSmartTagLoginIDCheck,
                                                                                        this._loadPre6ReportsCheck,
                                                                                        this._persistLayoutCheck,
                                                                                        this._lockPersistenceCheck,
                                                                                        this._persistLoginIDCheck});
            this._mozartHelp.SetHelpString(this._persistGroup, resources.GetString("_persistGroup.HelpString"));
            resources.ApplyResources(this._persistGroup, "_persistGroup");
            this._persistGroup.Name = "_persistGroup";
            this._mozartHelp.SetShowHelp(this._persistGroup, ((bool)(resources.GetObject("_persistGroup.ShowHelp"))));
            this._persistGroup.TabStop = false;
            // 
            // _persistSmartTagLoginIDCheck
            // 
            this._mozartHelp.SetHelpString(this._persistSmartTagLoginIDCheck, resources.GetString("_persistSmartTagLoginIDCheck.HelpString"));
            resources.ApplyResources(this._persistSmartTagLoginIDCheck, "_persistSmartTagLoginIDCheck");
            this._persistSmartTagLoginIDCheck.Name = "_persistSmartTagLoginIDCheck";
            this._mozartHelp.SetShowHelp(this._persistSmartTagLoginIDCheck, ((bool)(resources.GetObject("_persistSmartTagLoginIDCheck.ShowHelp"))));
            // 
            // _loadPre6ReportsCheck
            // 
            this._mozartHelp.SetHelpString(this._loadPre6ReportsCheck, resources.GetString("_loadPre6ReportsCheck.HelpString"));
            resources.ApplyResources(this._loadPre6ReportsCheck, "_loadPre6ReportsCheck");
            this._loadPre6ReportsCheck.Name = "_loadPre6ReportsCheck";
            this._mozartHelp.SetShowHelp(this._loadPre6ReportsCheck, ((bool)(resources.GetObject("_loadPre6ReportsCheck.ShowHelp"))));
            // 
            // _persistLayoutCheck
            // 
            this._persistLayoutCheck.Checked = true;
            this._persistLayoutCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._persistLayoutCheck, resources.GetString("_persistLayoutCheck.HelpString"));
            resources.ApplyResources(this._persistLayoutCheck, "_persistLayoutCheck");
            this._persistLayoutCheck.Name = "_persistLayoutCheck";
            this._mozartHelp.SetShowHelp(this._persistLayoutCheck, ((bool)(resources.GetObject("_persistLayoutCheck.ShowHelp"))));
            this._persistLayoutCheck.CheckedChanged += new System.EventHandler(this._persistLayoutCheck_CheckedChanged);
            // 
            // _lockPersistenceCheck
            // 
            this._mozartHelp.SetHelpString(this._lockPersistenceCheck, resources.GetString("_lockPersistenceCheck.HelpString"));
            resources.ApplyResources(this._lockPersistenceCheck, "_lockPersistenceCheck");
            this._lockPersistenceCheck.Name = "_lockPersistenceCheck";
            this._mozartHelp.SetShowHelp(this._lockPersistenceCheck, ((bool)(resources.GetObject("_lockPersistenceCheck.ShowHelp"))));
            // 
            // _persistLoginIDCheck
            // 
            this._persistLoginIDCheck.Checked = true;
            this._persistLoginIDCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._persistLoginIDCheck, resources.GetString("_persistLoginIDCheck.HelpString"));
            resources.ApplyResources(this._persistLoginIDCheck, "_persistLoginIDCheck");
            this._persistLoginIDCheck.Name = "_persistLoginIDCheck";
            this._mozartHelp.SetShowHelp(this._persistLoginIDCheck, ((bool)(resources.GetObject("_persistLoginIDCheck.ShowHelp"))));
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // OptionsSecurityControl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this._securityGroup});
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OptionsSecurityControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._securityGroup.ResumeLayout(false);
            this._sessionSecurityGroup.ResumeLayout(false);
            this._persistGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Dispose

	    /// <summary>
	    /// Disposes the components container only when disposing and the container exists, then
	    /// always calls the base control's Dispose.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing)
	            if (components != null) components.Dispose();
	        base.Dispose(disposing);
	    }
	    #endregion

	}
}
