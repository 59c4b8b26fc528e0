/*
 * Collects the list of files for a packaging or extraction run, choosing between two multi-select
 * open-file dialogs according to the flag passed to Initialize. Initialize must run before Add or
 * Remove is clicked, because both handlers call back into the stored wizard to enable or disable
 * its Next button. That button is enabled whenever the list holds at least one path. The wizard
 * reads the result through SourceFiles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;

namespace PackageUtility
{
	public class PackageSourceControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Chooses which dialog the Add button opens and which labels Initialize shows; it stays
		/// false until Initialize sets it.
		/// </summary>
		private bool _isPackaging = false;
		/// <summary>
		/// Owning wizard, used only to switch its Next button on or off after the list changes.
		/// </summary>
		private PackageWizard	_packageWizard = null;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label _actionDescriptionLabel;
		private System.Windows.Forms.Label _sourceLabel;
		private System.Windows.Forms.Button _removeButton;
		private System.Windows.Forms.Button _addButton;
		private System.Windows.Forms.ListBox _sourceFilesListBox;
		private System.Windows.Forms.Label _sourcePackageFilesLabel;
        private System.Windows.Forms.Label _sourceExtractDescLabel;
		private System.Windows.Forms.OpenFileDialog _addFileDialog;
		private System.Windows.Forms.OpenFileDialog _zipFileDialog;
		private System.Windows.Forms.Label _pagkageSelectionLabel;
		private System.Windows.Forms.PictureBox _mozartIcon;
		

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PackageSourceControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Properties
		// source files to compress
		internal string[] SourceFiles
		{
			get 
			{
				// Builds a new array on each call, copying the paths in list order, so an empty
				// list gives an empty array. The cast holds because only dialog file names are
				// ever added.
				string[] sourceFiles = new string[_sourceFilesListBox.Items.Count];
				for(int count = 0; count < _sourceFilesListBox.Items.Count; count++)
				{
					sourceFiles[count] = (string) _sourceFilesListBox.Items[count];
				}
				return sourceFiles;
			}
		}
		#endregion

		#region Methods
		internal void ClearSourceFilesList()
		{
			_sourceFilesListBox.Items.Clear();
		}

		/// <summary>
		/// Switches the labels between packaging and extraction wording. The list itself is not
		/// cleared here, so paths already added remain when the page is shown again; the Remove
		/// button starts disabled until something is selected.
		/// </summary>
		internal void Initialize(bool isPackaging, PackageWizard packageWizard)
		{
			_isPackaging = isPackaging;
			_packageWizard = packageWizard;
			_removeButton.Enabled  = false;
            _sourceExtractDescLabel.Visible = !isPackaging;
            _sourcePackageFilesLabel.Visible = isPackaging;
			_sourceLabel.Visible = isPackaging;
            _pagkageSelectionLabel.Visible = !isPackaging;
		}
		#endregion
		#region Event Handlers
		private void _addButton_Click(object sender, System.EventArgs e)
		{
			// based on packaging the dialog is different
			if (_isPackaging)
			{
				// get the packaging
				_addFileDialog.Title = Utils.GetEVRELOROfficeString("MOZ_OPEN_OFFICE_FILE_DIALOG_TITLE");
				DialogResult result = _addFileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					for(int count = 0; count < _addFileDialog.FileNames.Length; count++)
					{
						// FindStringExact returns -1 when no item matches and ignores case, so a
						// path already listed, even with different casing, is not added a second
						// time.
						if (_sourceFilesListBox.FindStringExact(_addFileDialog.FileNames[count]) == -1)
							_sourceFilesListBox.Items.Add(_addFileDialog.FileNames[count]);
					}
				}
			}
			else
			{
				// get the extraction
				_zipFileDialog.Title = Utils.GetEVRELOROfficeString("MOZ_OPEN_PACKAGE_FILE_TITLE");
				DialogResult result = _zipFileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					for(int count = 0; count < _zipFileDialog.FileNames.Length; count++)
					{
						if (_sourceFilesListBox.FindStringExact(_zipFileDialog.FileNames[count]) == -1)
							_sourceFilesListBox.Items.Add(_zipFileDialog.FileNames[count]);
						
					}
				}
			}

			// need to set the next button state
			if (_sourceFilesListBox.Items.Count > 0)
				_packageWizard.EnableNextButton(true);
			else
				_packageWizard.EnableNextButton(false);
		
			// enable the remove button if somethings selected
			EnableRemoveButton();
		}

		/// <summary>
		/// Removes every selected path, then updates the Next and Remove buttons from whatever is
		/// left.
		/// </summary>
		private void _removeButton_Click(object sender, System.EventArgs e)
		{
			// BeginUpdate and EndUpdate suspend repainting so the list is drawn once rather than
			// once per removal.
			_sourceFilesListBox.BeginUpdate();
			// remove items from the list box
			while (_sourceFilesListBox.SelectedIndices.Count > 0)
			{
				// Index 0 is always taken because each removal renumbers the remaining selections.
				// For example, with items 1 and 3 selected, item 1 is removed, item 3 becomes item
				// 2, and the next pass removes it.
				int index = _sourceFilesListBox.SelectedIndices[0];
				_sourceFilesListBox.Items.RemoveAt(index);
			}
			_sourceFilesListBox.EndUpdate();

			// need to the set next button states
			if (_sourceFilesListBox.Items.Count > 0)
				_packageWizard.EnableNextButton(true);
			else
				_packageWizard.EnableNextButton(false);
		
			// enable the remove button if somethings still selected
			EnableRemoveButton();
		}

		private void _sourceFilesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableRemoveButton();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Remove is enabled only while at least one item is selected.
		/// </summary>
		private void EnableRemoveButton()
		{
			if (_sourceFilesListBox.SelectedItems.Count > 0)
				_removeButton.Enabled = true;
			else
				_removeButton.Enabled = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageSourceControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this._mozartIcon = new System.Windows.Forms.PictureBox();
			this._pagkageSelectionLabel = new System.Windows.Forms.Label();
			this._actionDescriptionLabel = new System.Windows.Forms.Label();
			this._sourceLabel = new System.Windows.Forms.Label();
			this._removeButton = new System.Windows.Forms.Button();
			this._addButton = new System.Windows.Forms.Button();
			this._sourceFilesListBox = new System.Windows.Forms.ListBox();
			this._sourcePackageFilesLabel = new System.Windows.Forms.Label();
            this._sourceExtractDescLabel = new System.Windows.Forms.Label();
			this._addFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._zipFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._mozartIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Controls.Add(this._mozartIcon);
			this.panel1.Controls.Add(this._pagkageSelectionLabel);
			this.panel1.Controls.Add(this._actionDescriptionLabel);
			this.panel1.Controls.Add(this._sourceLabel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// _mozartIcon
			// 
			resources.ApplyResources(this._mozartIcon, "_mozartIcon");
			this._mozartIcon.InitialImage = null;
			this._mozartIcon.Name = "_mozartIcon";
			this._mozartIcon.TabStop = false;
			// 
			// _pagkageSelectionLabel
			// 
			resources.ApplyResources(this._pagkageSelectionLabel, "_pagkageSelectionLabel");
			this._pagkageSelectionLabel.Name = "_pagkageSelectionLabel";
			// 
			// _actionDescriptionLabel
			// 
			resources.ApplyResources(this._actionDescriptionLabel, "_actionDescriptionLabel");
			this._actionDescriptionLabel.Name = "_actionDescriptionLabel";
			// 
			// _sourceLabel
			// 
			resources.ApplyResources(this._sourceLabel, "_sourceLabel");
			this._sourceLabel.Name = "_sourceLabel";
			// 
			// _removeButton
			// 
			resources.ApplyResources(this._removeButton, "_removeButton");
			this._removeButton.Name = "_removeButton";
			this._removeButton.UseVisualStyleBackColor = true;
			this._removeButton.Click += new System.EventHandler(this._removeButton_Click);
			// 
			// _addButton
			// 
			resources.ApplyResources(this._addButton, "_addButton");
			this._addButton.Name = "_addButton";
			this._addButton.UseVisualStyleBackColor = true;
			this._addButton.Click += new System.EventHandler(this._addButton_Click);
			// 
			// _sourceFilesListBox
			// 
			resources.ApplyResources(this._sourceFilesListBox, "_sourceFilesListBox");
			this._sourceFilesListBox.FormattingEnabled = true;
			this._sourceFilesListBox.Name = "_sourceFilesListBox";
			this._sourceFilesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this._sourceFilesListBox.SelectedIndexChanged += new System.EventHandler(this._sourceFilesListBox_SelectedIndexChanged);
			// 
			// _sourcePackageFilesLabel
			// 
			resources.ApplyResources(this._sourcePackageFilesLabel, "_sourcePackageFilesLabel");
			this._sourcePackageFilesLabel.Name = "_sourcePackageFilesLabel";
			// 
			// _sourceExtractDescLabel
			// 
			resources.ApplyResources(this._sourceExtractDescLabel, "_sourceExtractDescLabel");
			this._sourceExtractDescLabel.Name = "_sourceExtractDescLabel";
			// 
			// _addFileDialog
			// 
			resources.ApplyResources(this._addFileDialog, "_addFileDialog");
			this._addFileDialog.FilterIndex = 4;
			this._addFileDialog.Multiselect = true;
			// 
			// _zipFileDialog
			// 
			resources.ApplyResources(this._zipFileDialog, "_zipFileDialog");
			this._zipFileDialog.Multiselect = true;
			// 
			// PackageSourceControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._sourceExtractDescLabel);
			this.Controls.Add(this._removeButton);
			this.Controls.Add(this._addButton);
			this.Controls.Add(this._sourceFilesListBox);
			this.Controls.Add(this._sourcePackageFilesLabel);
			this.Controls.Add(this.panel1);
			this.Name = "PackageSourceControl";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._mozartIcon)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
