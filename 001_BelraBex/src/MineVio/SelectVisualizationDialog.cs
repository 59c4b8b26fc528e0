/*
 * Modal dialog that lets the user pick one visualization for a report or document instance.
 * Initialize must run first: it keeps the instance and fills the combo box with visualizations
 * whose StyleName matches an alias in the list and whose Scope flags fit the instance's kind,
 * preselecting a default. Display then shows the form. The OK handler copies the combo selection
 * into SelectedVisualization, while Cancel leaves it at its prior value, which is null on a fresh
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using System.Windows.Forms;
using BelraBex;
using System.Resources;

namespace MineVio
{
	internal class SelectVisualizationDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by Initialize and dereferenced by Display, so calling Display before Initialize
        /// throws inside its try and reports an error.
        /// </summary>
        private ObjectInstance _objectInstance;
        private MWSVisualization _selectedVisualization;
        private Label label1;
        private Button _okButton;
        private Button _cancelButton;
        private ComboBox _availableListComboBox;
        private HelpProvider _mozartHelp;
        private ImageList _smallImageList;
		
		internal SelectVisualizationDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _mozartHelp.HelpNamespace = Utils.GetHelpFilePath(); // get the help file - dynamic
		}
        /// <summary>
        /// Returns false, after logging, when no visualization qualifies or an exception occurs
        /// inside the try. The caption on the next line is built before the try, so a failure
        /// reading objectInstance.Name propagates to the caller instead.
        /// </summary>
        internal bool Initialize(ObjectInstance objectInstance, string visualizationList)
        {
            this.Text = Utils.GetEVRELOROfficeString("MOZ_VISUALIZATION_SELECT_DIALOG_CAPTION", objectInstance.Name);
            try
            {
                // Combo items are MWSVisualization objects, so the combo shows their Description
                // property rather than ToString.
                _availableListComboBox.DisplayMember = "Description"; // show the description
                _objectInstance = objectInstance;
                // The list is split on commas only, with no trimming: "a, b" yields "a" and " b",
                // and " b" will not equal a StyleName of "b".
                string[] aliases = visualizationList.Split(','); // get the aliases
                // Items are added in alias order, then group order, and nothing removes repeats. A
                // visualization that matches twice appears twice.
                foreach (string alias in aliases)
                {
                    for (int i = 0; i < objectInstance.Project.Visualizations.Length; i++)
                    {
                        MWSVisualizationList visualizationGroup = objectInstance.Project.Visualizations[i];
                        for (int j = 0; j < visualizationGroup.Visualizations.Length; j++)
                        {
                            MWSVisualization visualization = visualizationGroup.Visualizations[j];
                            {
                                if (alias == visualization.StyleName)
                                {
                                    // Scope is a flag set, so a visualization that carries both
                                    // the report and document bits qualifies for either instance
                                    // kind.
                                    if (objectInstance is ReportInstance && (visualization.Scope & EnumMWSVisualizationScope.MWSScopeReport) == EnumMWSVisualizationScope.MWSScopeReport)
                                    {
                                        _availableListComboBox.Items.Add(visualization);
                                        // Each match with the default alias overwrites the
                                        // selection, so the last matching item stays selected.
                                        if (((ReportInstance)objectInstance).Report.DefaultVisualization == alias)
                                        {
                                            _availableListComboBox.SelectedIndex = _availableListComboBox.Items.Count - 1;
                                        }
                                    }
                                    if (objectInstance is RSDocumentInstance && (visualization.Scope & EnumMWSVisualizationScope.MWSScopeRSDoc) == EnumMWSVisualizationScope.MWSScopeRSDoc)
                                    {
                                        _availableListComboBox.Items.Add(visualization);
                                        if (((RSDocumentInstance)objectInstance).Document.DefaultVisualization == alias)
                                        {
                                            _availableListComboBox.SelectedIndex = _availableListComboBox.Items.Count - 1;
                                        }                                    
                                    }
                                }
                            }
                        }
                    }
                }
                // With no default among the matches, the first item is selected. Example: three
                // matches and no default gives index 0.
                if (_availableListComboBox.SelectedIndex == -1 && _availableListComboBox.Items.Count > 0)
                {
                    _availableListComboBox.SelectedIndex = 0;
                }
                if (_availableListComboBox.Items.Count == 0)
                {
                    Logger.WriteLogEntry("Persistence", "Error", "MineVio.SelectVisualizationDialog.Initialize", objectInstance.Guid, "There are no valid visualizations for the object: " + objectInstance.Name);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLogEntry("Persistence", "Error", "MineVio.SelectVisualizationDialog.Initialize", objectInstance.Guid, e.Message);
                return false;
            }
        }
		internal bool Display()
		{
            try
            {
                // The status dialog's ShowDialogDelegate is called through Invoke with this form
                // as its argument, and Invoke waits until the delegate returns.
                if (_objectInstance.ExecuteStatusDialog != null)
                {
                    _objectInstance.ExecuteStatusDialog.Invoke(_objectInstance.ExecuteStatusDialog.ShowDialogDelegate, new object[] {this});
                }
                else
                {
                    // In this branch ExecuteStatusDialog is null, so ShowDialog receives a null
                    // owner.
                    ShowDialog(_objectInstance.ExecuteStatusDialog);
                }
                // True means only that the form was shown; the user's choice is read from
                // DialogResult or SelectedVisualization.
                return true;
            }
            catch (Exception e)
            {
				Utils.DisplayEVRELOROfficeError(e.Message);
				return false;
			}
        }
        internal MWSVisualization SelectedVisualization
        {
            get { return _selectedVisualization; }
        }

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			// The combo uses DropDownList style, so SelectedItem is always one of the added
			// MWSVisualization items.
			_selectedVisualization = (MWSVisualization)_availableListComboBox.SelectedItem;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectVisualizationDialog));
			this.label1 = new System.Windows.Forms.Label();
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._availableListComboBox = new System.Windows.Forms.ComboBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._smallImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this._mozartHelp.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
			this.label1.Name = "label1";
			this._mozartHelp.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.UseVisualStyleBackColor = true;
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.UseVisualStyleBackColor = true;
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _availableListComboBox
			// 
			this._availableListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._availableListComboBox.FormattingEnabled = true;
			this._mozartHelp.SetHelpString(this._availableListComboBox, resources.GetString("_availableListComboBox.HelpString"));
			resources.ApplyResources(this._availableListComboBox, "_availableListComboBox");
			this._availableListComboBox.Name = "_availableListComboBox";
			this._mozartHelp.SetShowHelp(this._availableListComboBox, ((bool)(resources.GetObject("_availableListComboBox.ShowHelp"))));
			// 
			// _smallImageList
			// 
			this._smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_smallImageList.ImageStream")));
			this._smallImageList.TransparentColor = System.Drawing.Color.Transparent;
			this._smallImageList.Images.SetKeyName(0, "Flash.ico");
			// 
			// SelectVisualizationDialog
			// 
			this.AcceptButton = this._okButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this._cancelButton;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._availableListComboBox);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectVisualizationDialog";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
