namespace MozartAddIn
{
    partial class OptionsHistoryListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsHistoryListControl));
            this._historyListGroupBox = new System.Windows.Forms.GroupBox();
            this._historyListGroup = new System.Windows.Forms.GroupBox();
            this._showOnlyUnreadCheck = new System.Windows.Forms.CheckBox();
            this._autoToHistoryListCheck = new System.Windows.Forms.CheckBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._historyListGroupBox.SuspendLayout();
            this._historyListGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _historyListGroupBox
            // 
            this._historyListGroupBox.AccessibleDescription = null;
            this._historyListGroupBox.AccessibleName = null;
            resources.ApplyResources(this._historyListGroupBox, "_historyListGroupBox");
            this._historyListGroupBox.BackgroundImage = null;
            this._historyListGroupBox.Controls.Add(this._historyListGroup);
            this._historyListGroupBox.Font = null;
            this._mozartHelp.SetHelpKeyword(this._historyListGroupBox, null);
            this._mozartHelp.SetHelpNavigator(this._historyListGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_historyListGroupBox.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._historyListGroupBox, resources.GetString("_historyListGroupBox.HelpString"));
            this._historyListGroupBox.Name = "_historyListGroupBox";
            this._mozartHelp.SetShowHelp(this._historyListGroupBox, ((bool)(resources.GetObject("_historyListGroupBox.ShowHelp"))));
            this._historyListGroupBox.TabStop = false;
            // 
            // _historyListGroup
            // 
            this._historyListGroup.AccessibleDescription = null;
            this._historyListGroup.AccessibleName = null;
            resources.ApplyResources(this._historyListGroup, "_historyListGroup");
            this._historyListGroup.BackgroundImage = null;
            this._historyListGroup.Controls.Add(this._showOnlyUnreadCheck);
            this._historyListGroup.Controls.Add(this._autoToHistoryListCheck);
            this._historyListGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._historyListGroup, null);
            this._mozartHelp.SetHelpNavigator(this._historyListGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_historyListGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._historyListGroup, resources.GetString("_historyListGroup.HelpString"));
            this._historyListGroup.Name = "_historyListGroup";
            this._mozartHelp.SetShowHelp(this._historyListGroup, ((bool)(resources.GetObject("_historyListGroup.ShowHelp"))));
            this._historyListGroup.TabStop = false;
            // 
            // _showOnlyUnreadCheck
            // 
            this._showOnlyUnreadCheck.AccessibleDescription = null;
            this._showOnlyUnreadCheck.AccessibleName = null;
            resources.ApplyResources(this._showOnlyUnreadCheck, "_showOnlyUnreadCheck");
            this._showOnlyUnreadCheck.BackgroundImage = null;
            this._showOnlyUnreadCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showOnlyUnreadCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showOnlyUnreadCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showOnlyUnreadCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showOnlyUnreadCheck, resources.GetString("_showOnlyUnreadCheck.HelpString"));
            this._showOnlyUnreadCheck.Name = "_showOnlyUnreadCheck";
            this._mozartHelp.SetShowHelp(this._showOnlyUnreadCheck, ((bool)(resources.GetObject("_showOnlyUnreadCheck.ShowHelp"))));
            // 
            // _autoToHistoryListCheck
            // 
            this._autoToHistoryListCheck.AccessibleDescription = null;
            this._autoToHistoryListCheck.AccessibleName = null;
            resources.ApplyResources(this._autoToHistoryListCheck, "_autoToHistoryListCheck");
            this._autoToHistoryListCheck.BackgroundImage = null;
            this._autoToHistoryListCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._autoToHistoryListCheck, null);
            this._mozartHelp.SetHelpNavigator(this._autoToHistoryListCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_autoToHistoryListCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._autoToHistoryListCheck, resources.GetString("_autoToHistoryListCheck.HelpString"));
            this._autoToHistoryListCheck.Name = "_autoToHistoryListCheck";
            this._mozartHelp.SetShowHelp(this._autoToHistoryListCheck, ((bool)(resources.GetObject("_autoToHistoryListCheck.ShowHelp"))));
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // OptionsHistoryListControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this._historyListGroupBox);
            this.Font = null;
            this._mozartHelp.SetHelpKeyword(this, null);
            this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this, null);
            this.Name = "OptionsHistoryListControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._historyListGroupBox.ResumeLayout(false);
            this._historyListGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _historyListGroupBox;
        private System.Windows.Forms.GroupBox _historyListGroup;
        private System.Windows.Forms.CheckBox _autoToHistoryListCheck;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.CheckBox _showOnlyUnreadCheck;
    }
}
