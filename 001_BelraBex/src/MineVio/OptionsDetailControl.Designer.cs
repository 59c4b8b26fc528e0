using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace MineVio
{
    partial class OptionsDetailControl
    {
        private HelpProvider _mozartHelp;
        private GroupBox _detailsGroup;
        private GroupBox _reportDetailsGroup;
        private GroupBox _pageDetailGroup;
        private CheckBox _displayPageHeaderCheck;
        private Label _reportDetailsLabel;
        private CheckBox _displayCompactPageHeaderCheck;
        private CheckedListBox _detailsCheckList;
        private IContainer components;
        private Button _detailsDownButton;
        private Button _detailsUpButton;
        private CheckBox _displayDetailsCheck;
        private CheckBox _detailsCommentsCheck;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDetailControl));
            this._detailsGroup = new System.Windows.Forms.GroupBox();
            this._pageDetailGroup = new System.Windows.Forms.GroupBox();
            this._displayCompactPageHeaderCheck = new System.Windows.Forms.CheckBox();
            this._displayPageHeaderCheck = new System.Windows.Forms.CheckBox();
            this._reportDetailsGroup = new System.Windows.Forms.GroupBox();
            this._reportDetailsLabel = new System.Windows.Forms.Label();
            this._detailsCommentsCheck = new System.Windows.Forms.CheckBox();
            this._displayDetailsCheck = new System.Windows.Forms.CheckBox();
            this._detailsDownButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._detailsUpButton = new System.Windows.Forms.Button();
            this._detailsCheckList = new System.Windows.Forms.CheckedListBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._detailsGroup.SuspendLayout();
            this._pageDetailGroup.SuspendLayout();
            this._reportDetailsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _detailsGroup
            // 
            resources.ApplyResources(this._detailsGroup, "_detailsGroup");
            this._detailsGroup.Controls.Add(this._pageDetailGroup);
            this._detailsGroup.Controls.Add(this._reportDetailsGroup);
            this._mozartHelp.SetHelpString(this._detailsGroup, resources.GetString("_detailsGroup.HelpString"));
            this._detailsGroup.Name = "_detailsGroup";
            this._mozartHelp.SetShowHelp(this._detailsGroup, ((bool)(resources.GetObject("_detailsGroup.ShowHelp"))));
            this._detailsGroup.TabStop = false;
            // 
            // _pageDetailGroup
            // 
            resources.ApplyResources(this._pageDetailGroup, "_pageDetailGroup");
            this._pageDetailGroup.Controls.Add(this._displayCompactPageHeaderCheck);
            this._pageDetailGroup.Controls.Add(this._displayPageHeaderCheck);
            this._mozartHelp.SetHelpString(this._pageDetailGroup, resources.GetString("_pageDetailGroup.HelpString"));
            this._pageDetailGroup.Name = "_pageDetailGroup";
            this._mozartHelp.SetShowHelp(this._pageDetailGroup, ((bool)(resources.GetObject("_pageDetailGroup.ShowHelp"))));
            this._pageDetailGroup.TabStop = false;
            // 
            // _displayCompactPageHeaderCheck
            // 
            this._mozartHelp.SetHelpString(this._displayCompactPageHeaderCheck, resources.GetString("_displayCompactPageHeaderCheck.HelpString"));
            resources.ApplyResources(this._displayCompactPageHeaderCheck, "_displayCompactPageHeaderCheck");
            this._displayCompactPageHeaderCheck.Name = "_displayCompactPageHeaderCheck";
            this._mozartHelp.SetShowHelp(this._displayCompactPageHeaderCheck, ((bool)(resources.GetObject("_displayCompactPageHeaderCheck.ShowHelp"))));
            // 
            // _displayPageHeaderCheck
            // 
            this._mozartHelp.SetHelpString(this._displayPageHeaderCheck, resources.GetString("_displayPageHeaderCheck.HelpString"));
            resources.ApplyResources(this._displayPageHeaderCheck, "_displayPageHeaderCheck");
            this._displayPageHeaderCheck.Name = "_displayPageHeaderCheck";
            this._mozartHelp.SetShowHelp(this._displayPageHeaderCheck, ((bool)(resources.GetObject("_displayPageHeaderCheck.ShowHelp"))));
            this._displayPageHeaderCheck.CheckedChanged += new System.EventHandler(this._displayPageHeaderCheck_CheckedChanged);
            // 
            // _reportDetailsGroup
            // 
            resources.ApplyResources(this._reportDetailsGroup, "_reportDetailsGroup");
            this._reportDetailsGroup.Controls.Add(this._reportDetailsLabel);
            this._reportDetailsGroup.Controls.Add(this._detailsCommentsCheck);
            this._reportDetailsGroup.Controls.Add(this._displayDetailsCheck);
            this._reportDetailsGroup.Controls.Add(this._detailsDownButton);
            this._reportDetailsGroup.Controls.Add(this._detailsUpButton);
            this._reportDetailsGroup.Controls.Add(this._detailsCheckList);
            this._mozartHelp.SetHelpString(this._reportDetailsGroup, resources.GetString("_reportDetailsGroup.HelpString"));
            this._reportDetailsGroup.Name = "_reportDetailsGroup";
            this._mozartHelp.SetShowHelp(this._reportDetailsGroup, ((bool)(resources.GetObject("_reportDetailsGroup.ShowHelp"))));
            this._reportDetailsGroup.TabStop = false;
            // 
            // _reportDetailsLabel
            // 
            resources.ApplyResources(this._reportDetailsLabel, "_reportDetailsLabel");
            this._reportDetailsLabel.Name = "_reportDetailsLabel";
            this._mozartHelp.SetShowHelp(this._reportDetailsLabel, ((bool)(resources.GetObject("_reportDetailsLabel.ShowHelp"))));
            // 
            // _detailsCommentsCheck
            // 
            this._mozartHelp.SetHelpString(this._detailsCommentsCheck, resources.GetString("_detailsCommentsCheck.HelpString"));
            resources.ApplyResources(this._detailsCommentsCheck, "_detailsCommentsCheck");
            this._detailsCommentsCheck.Name = "_detailsCommentsCheck";
            this._mozartHelp.SetShowHelp(this._detailsCommentsCheck, ((bool)(resources.GetObject("_detailsCommentsCheck.ShowHelp"))));
            this._detailsCommentsCheck.CheckedChanged += new System.EventHandler(this._detailsCommentsCheck_CheckedChanged);
            // 
            // _displayDetailsCheck
            // 
            this._mozartHelp.SetHelpString(this._displayDetailsCheck, resources.GetString("_displayDetailsCheck.HelpString"));
            resources.ApplyResources(this._displayDetailsCheck, "_displayDetailsCheck");
            this._displayDetailsCheck.Name = "_displayDetailsCheck";
            this._mozartHelp.SetShowHelp(this._displayDetailsCheck, ((bool)(resources.GetObject("_displayDetailsCheck.ShowHelp"))));
            this._displayDetailsCheck.CheckedChanged += new System.EventHandler(this._displayDetailsCheck_CheckedChanged);
            // 
            // _detailsDownButton
            // 
            resources.ApplyResources(this._detailsDownButton, "_detailsDownButton");
            this._mozartHelp.SetHelpString(this._detailsDownButton, resources.GetString("_detailsDownButton.HelpString"));
            this._detailsDownButton.ImageList = this.imageList1;
            this._detailsDownButton.Name = "_detailsDownButton";
            this._mozartHelp.SetShowHelp(this._detailsDownButton, ((bool)(resources.GetObject("_detailsDownButton.ShowHelp"))));
            this._detailsDownButton.Click += new System.EventHandler(this._detailsDownButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // _detailsUpButton
            // 
            resources.ApplyResources(this._detailsUpButton, "_detailsUpButton");
            this._mozartHelp.SetHelpString(this._detailsUpButton, resources.GetString("_detailsUpButton.HelpString"));
            this._detailsUpButton.ImageList = this.imageList1;
            this._detailsUpButton.Name = "_detailsUpButton";
            this._mozartHelp.SetShowHelp(this._detailsUpButton, ((bool)(resources.GetObject("_detailsUpButton.ShowHelp"))));
            this._detailsUpButton.Click += new System.EventHandler(this._detailsUpButton_Click);
            // 
            // _detailsCheckList
            // 
            resources.ApplyResources(this._detailsCheckList, "_detailsCheckList");
            this._mozartHelp.SetHelpString(this._detailsCheckList, resources.GetString("_detailsCheckList.HelpString"));
            this._detailsCheckList.Items.AddRange(new object[] {
            ((object)(resources.GetString("_detailsCheckList.Items"))),
            ((object)(resources.GetString("_detailsCheckList.Items1"))),
            ((object)(resources.GetString("_detailsCheckList.Items2"))),
            ((object)(resources.GetString("_detailsCheckList.Items3"))),
            ((object)(resources.GetString("_detailsCheckList.Items4"))),
            ((object)(resources.GetString("_detailsCheckList.Items5"))),
            ((object)(resources.GetString("_detailsCheckList.Items6"))),
            ((object)(resources.GetString("_detailsCheckList.Items7"))),
            ((object)(resources.GetString("_detailsCheckList.Items8"))),
            ((object)(resources.GetString("_detailsCheckList.Items9"))),
            ((object)(resources.GetString("_detailsCheckList.Items10")))});
            this._detailsCheckList.Name = "_detailsCheckList";
            this._mozartHelp.SetShowHelp(this._detailsCheckList, ((bool)(resources.GetObject("_detailsCheckList.ShowHelp"))));
            this._detailsCheckList.SelectedIndexChanged += new System.EventHandler(this._detailsCheckList_SelectedIndexChanged);
            this._detailsCheckList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._detailsCheckList_ItemCheck);
            // 
            // OptionsDetailControl
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            this.Controls.Add(this._detailsGroup);
            this.Name = "OptionsDetailControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._detailsGroup.ResumeLayout(false);
            this._pageDetailGroup.ResumeLayout(false);
            this._reportDetailsGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
