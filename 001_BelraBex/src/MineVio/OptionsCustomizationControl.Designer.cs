using System.Drawing;
using System.Resources;

namespace MineVio
{
    partial class OptionsCustomizationControl
    {        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsCustomizationControl));
            this._customizationGroup = new System.Windows.Forms.GroupBox();
            this._customizationOfficeMenubarGroup = new System.Windows.Forms.GroupBox();
            this._showMenubarCheck = new System.Windows.Forms.CheckBox();
            this._customizationOfficeToolbarGroup = new System.Windows.Forms.GroupBox();
            this._showOptionsButtonCombo = new System.Windows.Forms.ComboBox();
            this._showReportsButtonCombo = new System.Windows.Forms.ComboBox();
            this._showRefreshButtonCombo = new System.Windows.Forms.ComboBox();
            this._showEVRELORButtonCombo = new System.Windows.Forms.ComboBox();
            this._showToolbarCheck = new System.Windows.Forms.CheckBox();
            this._showOptionsButtonCheck = new System.Windows.Forms.CheckBox();
            this._showReportsButtonCheck = new System.Windows.Forms.CheckBox();
            this._showRefreshButtonCheck = new System.Windows.Forms.CheckBox();
            this._showEVRELORButtonCheck = new System.Windows.Forms.CheckBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._customizationGroup.SuspendLayout();
            this._customizationOfficeMenubarGroup.SuspendLayout();
            this._customizationOfficeToolbarGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _customizationGroup
            // 
            this._customizationGroup.AccessibleDescription = null;
            this._customizationGroup.AccessibleName = null;
            resources.ApplyResources(this._customizationGroup, "_customizationGroup");
            this._customizationGroup.BackgroundImage = null;
            this._customizationGroup.Controls.Add(this._customizationOfficeMenubarGroup);
            this._customizationGroup.Controls.Add(this._customizationOfficeToolbarGroup);
            this._customizationGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._customizationGroup, null);
            this._mozartHelp.SetHelpNavigator(this._customizationGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_customizationGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._customizationGroup, resources.GetString("_customizationGroup.HelpString"));
            this._customizationGroup.Name = "_customizationGroup";
            this._mozartHelp.SetShowHelp(this._customizationGroup, ((bool)(resources.GetObject("_customizationGroup.ShowHelp"))));
            this._customizationGroup.TabStop = false;
            // 
            // _customizationOfficeMenubarGroup
            // 
            this._customizationOfficeMenubarGroup.AccessibleDescription = null;
            this._customizationOfficeMenubarGroup.AccessibleName = null;
            resources.ApplyResources(this._customizationOfficeMenubarGroup, "_customizationOfficeMenubarGroup");
            this._customizationOfficeMenubarGroup.BackgroundImage = null;
            this._customizationOfficeMenubarGroup.Controls.Add(this._showMenubarCheck);
            this._customizationOfficeMenubarGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._customizationOfficeMenubarGroup, null);
            this._mozartHelp.SetHelpNavigator(this._customizationOfficeMenubarGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_customizationOfficeMenubarGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._customizationOfficeMenubarGroup, resources.GetString("_customizationOfficeMenubarGroup.HelpString"));
            this._customizationOfficeMenubarGroup.Name = "_customizationOfficeMenubarGroup";
            this._mozartHelp.SetShowHelp(this._customizationOfficeMenubarGroup, ((bool)(resources.GetObject("_customizationOfficeMenubarGroup.ShowHelp"))));
            this._customizationOfficeMenubarGroup.TabStop = false;
            // 
            // _showMenubarCheck
            // 
            this._showMenubarCheck.AccessibleDescription = null;
            this._showMenubarCheck.AccessibleName = null;
            resources.ApplyResources(this._showMenubarCheck, "_showMenubarCheck");
            this._showMenubarCheck.BackgroundImage = null;
            this._showMenubarCheck.Checked = true;
            this._showMenubarCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._showMenubarCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showMenubarCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showMenubarCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showMenubarCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showMenubarCheck, resources.GetString("_showMenubarCheck.HelpString"));
            this._showMenubarCheck.Name = "_showMenubarCheck";
            this._mozartHelp.SetShowHelp(this._showMenubarCheck, ((bool)(resources.GetObject("_showMenubarCheck.ShowHelp"))));
            // 
            // _customizationOfficeToolbarGroup
            // 
            this._customizationOfficeToolbarGroup.AccessibleDescription = null;
            this._customizationOfficeToolbarGroup.AccessibleName = null;
            resources.ApplyResources(this._customizationOfficeToolbarGroup, "_customizationOfficeToolbarGroup");
            this._customizationOfficeToolbarGroup.BackgroundImage = null;
            this._customizationOfficeToolbarGroup.Controls.Add(this._showOptionsButtonCombo);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showReportsButtonCombo);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showRefreshButtonCombo);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showEVRELORButtonCombo);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showToolbarCheck);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showOptionsButtonCheck);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showReportsButtonCheck);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showRefreshButtonCheck);
            this._customizationOfficeToolbarGroup.Controls.Add(this._showEVRELORButtonCheck);
            this._customizationOfficeToolbarGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._customizationOfficeToolbarGroup, null);
            this._mozartHelp.SetHelpNavigator(this._customizationOfficeToolbarGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_customizationOfficeToolbarGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._customizationOfficeToolbarGroup, resources.GetString("_customizationOfficeToolbarGroup.HelpString"));
            this._customizationOfficeToolbarGroup.Name = "_customizationOfficeToolbarGroup";
            this._mozartHelp.SetShowHelp(this._customizationOfficeToolbarGroup, ((bool)(resources.GetObject("_customizationOfficeToolbarGroup.ShowHelp"))));
            this._customizationOfficeToolbarGroup.TabStop = false;
            // 
            // _showOptionsButtonCombo
            // 
            this._showOptionsButtonCombo.AccessibleDescription = null;
            this._showOptionsButtonCombo.AccessibleName = null;
            resources.ApplyResources(this._showOptionsButtonCombo, "_showOptionsButtonCombo");
            this._showOptionsButtonCombo.BackgroundImage = null;
            this._showOptionsButtonCombo.Font = null;
            this._showOptionsButtonCombo.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword(this._showOptionsButtonCombo, null);
            this._mozartHelp.SetHelpNavigator(this._showOptionsButtonCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showOptionsButtonCombo.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showOptionsButtonCombo, resources.GetString("_showOptionsButtonCombo.HelpString"));
            this._showOptionsButtonCombo.Name = "_showOptionsButtonCombo";
            this._mozartHelp.SetShowHelp(this._showOptionsButtonCombo, ((bool)(resources.GetObject("_showOptionsButtonCombo.ShowHelp"))));
            // 
            // _showReportsButtonCombo
            // 
            this._showReportsButtonCombo.AccessibleDescription = null;
            this._showReportsButtonCombo.AccessibleName = null;
            resources.ApplyResources(this._showReportsButtonCombo, "_showReportsButtonCombo");
            this._showReportsButtonCombo.BackgroundImage = null;
            this._showReportsButtonCombo.Font = null;
            this._showReportsButtonCombo.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword(this._showReportsButtonCombo, null);
            this._mozartHelp.SetHelpNavigator(this._showReportsButtonCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showReportsButtonCombo.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showReportsButtonCombo, resources.GetString("_showReportsButtonCombo.HelpString"));
            this._showReportsButtonCombo.Name = "_showReportsButtonCombo";
            this._mozartHelp.SetShowHelp(this._showReportsButtonCombo, ((bool)(resources.GetObject("_showReportsButtonCombo.ShowHelp"))));
            // 
            // _showRefreshButtonCombo
            // 
            this._showRefreshButtonCombo.AccessibleDescription = null;
            this._showRefreshButtonCombo.AccessibleName = null;
            resources.ApplyResources(this._showRefreshButtonCombo, "_showRefreshButtonCombo");
            this._showRefreshButtonCombo.BackgroundImage = null;
            this._showRefreshButtonCombo.Font = null;
            this._showRefreshButtonCombo.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword(this._showRefreshButtonCombo, null);
            this._mozartHelp.SetHelpNavigator(this._showRefreshButtonCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showRefreshButtonCombo.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showRefreshButtonCombo, resources.GetString("_showRefreshButtonCombo.HelpString"));
            this._showRefreshButtonCombo.Name = "_showRefreshButtonCombo";
            this._mozartHelp.SetShowHelp(this._showRefreshButtonCombo, ((bool)(resources.GetObject("_showRefreshButtonCombo.ShowHelp"))));
            // 
            // _showEVRELORButtonCombo
            // 
            this._showEVRELORButtonCombo.AccessibleDescription = null;
            this._showEVRELORButtonCombo.AccessibleName = null;
            resources.ApplyResources(this._showEVRELORButtonCombo, "_showEVRELORButtonCombo");
            this._showEVRELORButtonCombo.BackgroundImage = null;
            this._showEVRELORButtonCombo.Font = null;
            this._showEVRELORButtonCombo.FormattingEnabled = true;
            this._mozartHelp.SetHelpKeyword(this._showEVRELORButtonCombo, null);
            this._mozartHelp.SetHelpNavigator(this._showEVRELORButtonCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showEVRELORButtonCombo.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showEVRELORButtonCombo, resources.GetString("_showEVRELORButtonCombo.HelpString"));
            this._showEVRELORButtonCombo.Name = "_showEVRELORButtonCombo";
            this._mozartHelp.SetShowHelp(this._showEVRELORButtonCombo, ((bool)(resources.GetObject("_showEVRELORButtonCombo.ShowHelp"))));
            // 
            // _showToolbarCheck
            // 
            this._showToolbarCheck.AccessibleDescription = null;
            this._showToolbarCheck.AccessibleName = null;
            resources.ApplyResources(this._showToolbarCheck, "_showToolbarCheck");
            this._showToolbarCheck.BackgroundImage = null;
            this._showToolbarCheck.Checked = true;
            this._showToolbarCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._showToolbarCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showToolbarCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showToolbarCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showToolbarCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showToolbarCheck, resources.GetString("_showToolbarCheck.HelpString"));
            this._showToolbarCheck.Name = "_showToolbarCheck";
            this._mozartHelp.SetShowHelp(this._showToolbarCheck, ((bool)(resources.GetObject("_showToolbarCheck.ShowHelp"))));
            this._showToolbarCheck.CheckedChanged += new System.EventHandler(this._showToolbarCheck_CheckedChanged);
            // 
            // _showOptionsButtonCheck
            // 
            this._showOptionsButtonCheck.AccessibleDescription = null;
            this._showOptionsButtonCheck.AccessibleName = null;
            resources.ApplyResources(this._showOptionsButtonCheck, "_showOptionsButtonCheck");
            this._showOptionsButtonCheck.BackgroundImage = null;
            this._showOptionsButtonCheck.Checked = true;
            this._showOptionsButtonCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._showOptionsButtonCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showOptionsButtonCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showOptionsButtonCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showOptionsButtonCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showOptionsButtonCheck, resources.GetString("_showOptionsButtonCheck.HelpString"));
            this._showOptionsButtonCheck.Name = "_showOptionsButtonCheck";
            this._mozartHelp.SetShowHelp(this._showOptionsButtonCheck, ((bool)(resources.GetObject("_showOptionsButtonCheck.ShowHelp"))));
            this._showOptionsButtonCheck.CheckedChanged += new System.EventHandler(this.ToolbarButtonsCheck_CheckedChanged);
            // 
            // _showReportsButtonCheck
            // 
            this._showReportsButtonCheck.AccessibleDescription = null;
            this._showReportsButtonCheck.AccessibleName = null;
            resources.ApplyResources(this._showReportsButtonCheck, "_showReportsButtonCheck");
            this._showReportsButtonCheck.BackgroundImage = null;
            this._showReportsButtonCheck.Checked = true;
            this._showReportsButtonCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._showReportsButtonCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showReportsButtonCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showReportsButtonCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showReportsButtonCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showReportsButtonCheck, resources.GetString("_showReportsButtonCheck.HelpString"));
            this._showReportsButtonCheck.Name = "_showReportsButtonCheck";
            this._mozartHelp.SetShowHelp(this._showReportsButtonCheck, ((bool)(resources.GetObject("_showReportsButtonCheck.ShowHelp"))));
            this._showReportsButtonCheck.CheckedChanged += new System.EventHandler(this.ToolbarButtonsCheck_CheckedChanged);
            // 
            // _showRefreshButtonCheck
            // 
            this._showRefreshButtonCheck.AccessibleDescription = null;
            this._showRefreshButtonCheck.AccessibleName = null;
            resources.ApplyResources(this._showRefreshButtonCheck, "_showRefreshButtonCheck");
            this._showRefreshButtonCheck.BackgroundImage = null;
            this._showRefreshButtonCheck.Checked = true;
            this._showRefreshButtonCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._showRefreshButtonCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showRefreshButtonCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showRefreshButtonCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showRefreshButtonCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showRefreshButtonCheck, resources.GetString("_showRefreshButtonCheck.HelpString"));
            this._showRefreshButtonCheck.Name = "_showRefreshButtonCheck";
            this._mozartHelp.SetShowHelp(this._showRefreshButtonCheck, ((bool)(resources.GetObject("_showRefreshButtonCheck.ShowHelp"))));
            this._showRefreshButtonCheck.CheckedChanged += new System.EventHandler(this.ToolbarButtonsCheck_CheckedChanged);
            // 
            // _showEVRELORButtonCheck
            // 
            this._showEVRELORButtonCheck.AccessibleDescription = null;
            this._showEVRELORButtonCheck.AccessibleName = null;
            resources.ApplyResources(this._showEVRELORButtonCheck, "_showEVRELORButtonCheck");
            this._showEVRELORButtonCheck.BackgroundImage = null;
            this._showEVRELORButtonCheck.Checked = true;
            this._showEVRELORButtonCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._showEVRELORButtonCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._showEVRELORButtonCheck, null);
            this._mozartHelp.SetHelpNavigator(this._showEVRELORButtonCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_showEVRELORButtonCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._showEVRELORButtonCheck, resources.GetString("_showEVRELORButtonCheck.HelpString"));
            this._showEVRELORButtonCheck.Name = "_showEVRELORButtonCheck";
            this._mozartHelp.SetShowHelp(this._showEVRELORButtonCheck, ((bool)(resources.GetObject("_showEVRELORButtonCheck.ShowHelp"))));
            this._showEVRELORButtonCheck.CheckedChanged += new System.EventHandler(this.ToolbarButtonsCheck_CheckedChanged);
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // OptionsCustomizationControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this._customizationGroup);
            this.Font = null;
            this._mozartHelp.SetHelpKeyword(this, null);
            this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OptionsCustomizationControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._customizationGroup.ResumeLayout(false);
            this._customizationOfficeMenubarGroup.ResumeLayout(false);
            this._customizationOfficeToolbarGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }   


        private System.Windows.Forms.GroupBox _customizationGroup;
        private System.Windows.Forms.GroupBox _customizationOfficeToolbarGroup;
        private System.Windows.Forms.CheckBox _showOptionsButtonCheck;
        private System.Windows.Forms.CheckBox _showReportsButtonCheck;
        private System.Windows.Forms.CheckBox _showRefreshButtonCheck;
        private System.Windows.Forms.CheckBox _showEVRELORButtonCheck;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _customizationOfficeMenubarGroup;
        private System.Windows.Forms.CheckBox _showMenubarCheck;
        private System.Windows.Forms.ComboBox _showReportsButtonCombo;
        private System.Windows.Forms.ComboBox _showRefreshButtonCombo;
        private System.Windows.Forms.ComboBox _showEVRELORButtonCombo;
        private System.Windows.Forms.ComboBox _showOptionsButtonCombo;
        private System.Windows.Forms.CheckBox _showToolbarCheck;
    }
}
