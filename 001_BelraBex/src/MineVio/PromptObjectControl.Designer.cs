namespace MineVio
{
    internal partial class PromptObjectControl
    {
        private System.Windows.Forms.Label _selectedLabel;
        private System.Windows.Forms.Label _availableLabel;
        private System.Windows.Forms.ListView _selectedListBox;
        private System.Windows.Forms.ColumnHeader _colSelectedHeader;
        private System.Windows.Forms.ImageList imgPrompt;
        private System.Windows.Forms.ListView _availableListBox;
        private System.Windows.Forms.ColumnHeader _colAvailHeader;
        private System.Windows.Forms.Button _unselectedButton;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.Button _unselectedAllButton;
        private System.Windows.Forms.Button _selectedAllButton;
        private System.Windows.Forms.Button _selectedButton;
        private System.Windows.Forms.Button _moveDownButton;
        private System.Windows.Forms.Button _moveUpButton;
        private System.Windows.Forms.Button _previousButton;
        private System.Windows.Forms.Button _nextButton;
        private System.Windows.Forms.Label _findLabel;
        private System.Windows.Forms.Button _findButton;
        private System.Windows.Forms.ComboBox _searchCombo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptObjectControl));
            this._selectedLabel = new System.Windows.Forms.Label();
            this._availableLabel = new System.Windows.Forms.Label();
            this._selectedListBox = new System.Windows.Forms.ListView();
            this._colSelectedHeader = new System.Windows.Forms.ColumnHeader();
            this.imgPrompt = new System.Windows.Forms.ImageList(this.components);
            this._availableListBox = new System.Windows.Forms.ListView();
            this._colAvailHeader = new System.Windows.Forms.ColumnHeader();
            this._unselectedButton = new System.Windows.Forms.Button();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._unselectedAllButton = new System.Windows.Forms.Button();
            this._selectedAllButton = new System.Windows.Forms.Button();
            this._selectedButton = new System.Windows.Forms.Button();
            this._moveDownButton = new System.Windows.Forms.Button();
            this._moveUpButton = new System.Windows.Forms.Button();
            this._previousButton = new System.Windows.Forms.Button();
            this._nextButton = new System.Windows.Forms.Button();
            this._findLabel = new System.Windows.Forms.Label();
            this._searchCombo = new System.Windows.Forms.ComboBox();
            this._findButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _selectedLabel
            // 
            resources.ApplyResources(this._selectedLabel, "_selectedLabel");
            this._mozartHelp.SetHelpString(this._selectedLabel, resources.GetString("_selectedLabel.HelpString"));
            this._selectedLabel.Name = "_selectedLabel";
            this._mozartHelp.SetShowHelp(this._selectedLabel, ((bool)(resources.GetObject("_selectedLabel.ShowHelp"))));
            // 
            // _availableLabel
            // 
            this._mozartHelp.SetHelpString(this._availableLabel, resources.GetString("_availableLabel.HelpString"));
            resources.ApplyResources(this._availableLabel, "_availableLabel");
            this._availableLabel.Name = "_availableLabel";
            this._mozartHelp.SetShowHelp(this._availableLabel, ((bool)(resources.GetObject("_availableLabel.ShowHelp"))));
            // 
            // _selectedListBox
            // 
            this._selectedListBox.AllowDrop = true;
            resources.ApplyResources(this._selectedListBox, "_selectedListBox");
            this._selectedListBox.AutoArrange = false;
            this._selectedListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colSelectedHeader});
            this._selectedListBox.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._selectedListBox, resources.GetString("_selectedListBox.HelpString"));
            this._selectedListBox.LargeImageList = this.imgPrompt;
            this._selectedListBox.Name = "_selectedListBox";
            this._mozartHelp.SetShowHelp(this._selectedListBox, ((bool)(resources.GetObject("_selectedListBox.ShowHelp"))));
            this._selectedListBox.SmallImageList = this.imgPrompt;
            this._selectedListBox.StateImageList = this.imgPrompt;
            this._selectedListBox.UseCompatibleStateImageBehavior = false;
            this._selectedListBox.View = System.Windows.Forms.View.Details;
            this._selectedListBox.SelectedIndexChanged += new System.EventHandler(this._selectedListBox_SelectedIndexChanged);
            this._selectedListBox.DoubleClick += new System.EventHandler(this._selectedListBox_DoubleClick);
            this._selectedListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragDrop);
            this._selectedListBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._selectedListBox_ColumnClick);
            this._selectedListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragEnter);
            this._selectedListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._selectedListBox_KeyDown);
            this._selectedListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._selectedListBox_ItemDrag);
            // 
            // _colSelectedHeader
            // 
            resources.ApplyResources(this._colSelectedHeader, "_colSelectedHeader");
            // 
            // imgPrompt
            // 
            this.imgPrompt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgPrompt.ImageStream")));
            this.imgPrompt.TransparentColor = System.Drawing.Color.Transparent;
            this.imgPrompt.Images.SetKeyName(0, "");
            this.imgPrompt.Images.SetKeyName(1, "");
            this.imgPrompt.Images.SetKeyName(2, "");
            this.imgPrompt.Images.SetKeyName(3, "Filter.ico");
            this.imgPrompt.Images.SetKeyName(4, "");
            this.imgPrompt.Images.SetKeyName(5, "");
            this.imgPrompt.Images.SetKeyName(6, "");
            this.imgPrompt.Images.SetKeyName(7, "");
            this.imgPrompt.Images.SetKeyName(8, "");
            this.imgPrompt.Images.SetKeyName(9, "");
            this.imgPrompt.Images.SetKeyName(10, "");
            this.imgPrompt.Images.SetKeyName(11, "");
            this.imgPrompt.Images.SetKeyName(12, "");
            this.imgPrompt.Images.SetKeyName(13, "");
            this.imgPrompt.Images.SetKeyName(14, "");
            this.imgPrompt.Images.SetKeyName(15, "");
            this.imgPrompt.Images.SetKeyName(16, "");
            this.imgPrompt.Images.SetKeyName(17, "");
            this.imgPrompt.Images.SetKeyName(18, "");
            this.imgPrompt.Images.SetKeyName(19, "");
            this.imgPrompt.Images.SetKeyName(20, "");
            this.imgPrompt.Images.SetKeyName(21, "");
            this.imgPrompt.Images.SetKeyName(22, "");
            this.imgPrompt.Images.SetKeyName(23, "");
            this.imgPrompt.Images.SetKeyName(24, "");
            this.imgPrompt.Images.SetKeyName(25, "");
            this.imgPrompt.Images.SetKeyName(26, "");
            this.imgPrompt.Images.SetKeyName(27, "");
            this.imgPrompt.Images.SetKeyName(28, "");
            this.imgPrompt.Images.SetKeyName(29, "");
            this.imgPrompt.Images.SetKeyName(30, "");
            this.imgPrompt.Images.SetKeyName(31, "");
            this.imgPrompt.Images.SetKeyName(32, "");
            this.imgPrompt.Images.SetKeyName(33, "");
            // 
            // _availableListBox
            // 
            this._availableListBox.AllowDrop = true;
            resources.ApplyResources(this._availableListBox, "_availableListBox");
            this._availableListBox.AutoArrange = false;
            this._availableListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colAvailHeader});
            this._availableListBox.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._availableListBox, resources.GetString("_availableListBox.HelpString"));
            this._availableListBox.LargeImageList = this.imgPrompt;
            this._availableListBox.Name = "_availableListBox";
            this._mozartHelp.SetShowHelp(this._availableListBox, ((bool)(resources.GetObject("_availableListBox.ShowHelp"))));
            this._availableListBox.SmallImageList = this.imgPrompt;
            this._availableListBox.StateImageList = this.imgPrompt;
            this._availableListBox.UseCompatibleStateImageBehavior = false;
            this._availableListBox.View = System.Windows.Forms.View.Details;
            this._availableListBox.SelectedIndexChanged += new System.EventHandler(this._availableListBox_SelectedIndexChanged);
            this._availableListBox.DoubleClick += new System.EventHandler(this._availableListBox_DoubleClick);
            this._availableListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragDrop);
            this._availableListBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._availableListBox_ColumnClick);
            this._availableListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragEnter);
            this._availableListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._availableListBox_KeyDown);
            this._availableListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._availableListBox_ItemDrag);
            // 
            // _colAvailHeader
            // 
            resources.ApplyResources(this._colAvailHeader, "_colAvailHeader");
            // 
            // _unselectedButton
            // 
            resources.ApplyResources(this._unselectedButton, "_unselectedButton");
            this._mozartHelp.SetHelpString(this._unselectedButton, resources.GetString("_unselectedButton.HelpString"));
            this._unselectedButton.Name = "_unselectedButton";
            this._mozartHelp.SetShowHelp(this._unselectedButton, ((bool)(resources.GetObject("_unselectedButton.ShowHelp"))));
            this._unselectedButton.Click += new System.EventHandler(this._unselectedButton_Click);
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _unselectedAllButton
            // 
            resources.ApplyResources(this._unselectedAllButton, "_unselectedAllButton");
            this._mozartHelp.SetHelpString(this._unselectedAllButton, resources.GetString("_unselectedAllButton.HelpString"));
            this._unselectedAllButton.Name = "_unselectedAllButton";
            this._mozartHelp.SetShowHelp(this._unselectedAllButton, ((bool)(resources.GetObject("_unselectedAllButton.ShowHelp"))));
            this._unselectedAllButton.Click += new System.EventHandler(this._unselectedAllButton_Click);
            // 
            // _selectedAllButton
            // 
            resources.ApplyResources(this._selectedAllButton, "_selectedAllButton");
            this._mozartHelp.SetHelpString(this._selectedAllButton, resources.GetString("_selectedAllButton.HelpString"));
            this._selectedAllButton.Name = "_selectedAllButton";
            this._mozartHelp.SetShowHelp(this._selectedAllButton, ((bool)(resources.GetObject("_selectedAllButton.ShowHelp"))));
            this._selectedAllButton.Click += new System.EventHandler(this._selectedAllButton_Click);
            // 
            // _selectedButton
            // 
            resources.ApplyResources(this._selectedButton, "_selectedButton");
            this._mozartHelp.SetHelpString(this._selectedButton, resources.GetString("_selectedButton.HelpString"));
            this._selectedButton.Name = "_selectedButton";
            this._mozartHelp.SetShowHelp(this._selectedButton, ((bool)(resources.GetObject("_selectedButton.ShowHelp"))));
            this._selectedButton.Click += new System.EventHandler(this._selectedButton_Click);
            // 
            // _moveDownButton
            // 
            resources.ApplyResources(this._moveDownButton, "_moveDownButton");
            this._mozartHelp.SetHelpString(this._moveDownButton, resources.GetString("_moveDownButton.HelpString"));
            this._moveDownButton.Name = "_moveDownButton";
            this._mozartHelp.SetShowHelp(this._moveDownButton, ((bool)(resources.GetObject("_moveDownButton.ShowHelp"))));
            this._moveDownButton.Click += new System.EventHandler(this._moveDownButton_Click);
            // 
            // _moveUpButton
            // 
            resources.ApplyResources(this._moveUpButton, "_moveUpButton");
            this._mozartHelp.SetHelpString(this._moveUpButton, resources.GetString("_moveUpButton.HelpString"));
            this._moveUpButton.Name = "_moveUpButton";
            this._mozartHelp.SetShowHelp(this._moveUpButton, ((bool)(resources.GetObject("_moveUpButton.ShowHelp"))));
            this._moveUpButton.Click += new System.EventHandler(this._moveUpButton_Click);
            // 
            // _previousButton
            // 
            resources.ApplyResources(this._previousButton, "_previousButton");
            this._mozartHelp.SetHelpString(this._previousButton, resources.GetString("_previousButton.HelpString"));
            this._previousButton.Name = "_previousButton";
            this._mozartHelp.SetShowHelp(this._previousButton, ((bool)(resources.GetObject("_previousButton.ShowHelp"))));
            this._previousButton.Click += new System.EventHandler(this._previousButton_Click);
            // 
            // _nextButton
            // 
            resources.ApplyResources(this._nextButton, "_nextButton");
            this._mozartHelp.SetHelpString(this._nextButton, resources.GetString("_nextButton.HelpString"));
            this._nextButton.Name = "_nextButton";
            this._mozartHelp.SetShowHelp(this._nextButton, ((bool)(resources.GetObject("_nextButton.ShowHelp"))));
            this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
            // 
            // _findLabel
            // 
            resources.ApplyResources(this._findLabel, "_findLabel");
            this._findLabel.Name = "_findLabel";
            this._mozartHelp.SetShowHelp(this._findLabel, ((bool)(resources.GetObject("_findLabel.ShowHelp"))));
            // 
            // _searchCombo
            // 
            resources.ApplyResources(this._searchCombo, "_searchCombo");
            this._mozartHelp.SetHelpString(this._searchCombo, resources.GetString("_searchCombo.HelpString"));
            this._searchCombo.Name = "_searchCombo";
            this._mozartHelp.SetShowHelp(this._searchCombo, ((bool)(resources.GetObject("_searchCombo.ShowHelp"))));
            // 
            // _findButton
            // 
            resources.ApplyResources(this._findButton, "_findButton");
            this._mozartHelp.SetHelpString(this._findButton, resources.GetString("_findButton.HelpString"));
            this._findButton.Name = "_findButton";
            this._mozartHelp.SetShowHelp(this._findButton, ((bool)(resources.GetObject("_findButton.ShowHelp"))));
            this._findButton.Click += new System.EventHandler(this._findButton_Click);
            // 
            // PromptObjectControl
            // 
            this.Controls.Add(this._findButton);
            this.Controls.Add(this._searchCombo);
            this.Controls.Add(this._findLabel);
            this.Controls.Add(this._previousButton);
            this.Controls.Add(this._nextButton);
            this.Controls.Add(this._moveDownButton);
            this.Controls.Add(this._moveUpButton);
            this.Controls.Add(this._selectedListBox);
            this.Controls.Add(this._availableListBox);
            this.Controls.Add(this._unselectedButton);
            this.Controls.Add(this._unselectedAllButton);
            this.Controls.Add(this._selectedAllButton);
            this.Controls.Add(this._selectedButton);
            this.Controls.Add(this._selectedLabel);
            this.Controls.Add(this._availableLabel);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "PromptObjectControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.SizeChanged += new System.EventHandler(this.PromptObjectControl_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
