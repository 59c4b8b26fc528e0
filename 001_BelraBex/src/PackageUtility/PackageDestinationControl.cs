/*
 * A wizard page where the user sets the output location: a zip file path when packaging, or a
 * folder to extract into otherwise. Initialize stores the mode and the owning wizard, and fills in
 * a default path. Edits to the text box then switch the wizard's Next button on or off. The browse
 * button opens a file or folder dialog to match the mode. On Validating, a text that the system
 * cannot turn into a full path is rejected. Initialize must run before the text can change, since
 * the change handler calls the stored wizard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BelraBex;

namespace PackageUtility
{
	public class PackageDestinationControl : UserControl
	{
		private bool _isPackaging;
		private PackageWizard _packageWizard;
		private System.ComponentModel.IContainer components = null;
		private Panel panel1;
		private Label _sourceDescriptionLabel;
		private Label _destinationLabel;
		private Label _destinationExtractDescLabel;
		private Label _destinationPackageDescLabel;
		private Button _openButton;
		private TextBox _destinationTextBox;
		private OpenFileDialog _openFileDialog;
		private FolderBrowserDialog _folderBrowserDialog;
		private ToolTip _toolTip;
		private PictureBox _mozartIcon;

		public PackageDestinationControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The wizard is stored before any text is set, so the TextChanged that the default
		/// triggers can reach it. A default is set only when the box is empty, so a path the user
		/// typed survives a repeat call. Packaging from "C:\docs\song.mz" gives "C:\docs\song.zip",
		/// while extracting from "C:\docs\pkg.zip" gives "C:\docs". An empty source leaves the box
		/// blank.
		/// </summary>
		internal void Initialize(bool isPackaging, string source, PackageWizard packageWizard)
		{
			_isPackaging = isPackaging;
			_packageWizard = packageWizard;

			_destinationExtractDescLabel.Visible = !isPackaging;
			_destinationPackageDescLabel.Visible = isPackaging;
			
			// Fill in destination if it is not set and we are packaging.
			if (isPackaging)
			{
				if ((_destinationTextBox.Text.Length == 0) && (source.Length > 0))
				{
					_destinationTextBox.Text = System.IO.Path.ChangeExtension(source, "zip");
				}
			}
			else 
			{
				if ((_destinationTextBox.Text.Length == 0 ) && (source.Length > 0))
				{
					_destinationTextBox.Text = System.IO.Path.GetDirectoryName(source);
				}
			}
		}

		internal string Destination
		{
			get { return _destinationTextBox.Text; }
			set { _destinationTextBox.Text = value; }
		}

		private void _openButton_Click(object sender, System.EventArgs e)
		{
			if (_isPackaging)
			{
				_openFileDialog.AddExtension = true;
				_openFileDialog.CheckFileExists = false;
				_openFileDialog.DefaultExt = "zip";
				// The whole current text, which may name a file rather than a folder, is handed
				// over as the starting directory.
				_openFileDialog.InitialDirectory = _destinationTextBox.Text;
				_openFileDialog.Multiselect = false;
				_openFileDialog.ShowReadOnly = false;
				_openFileDialog.Title = Utils.GetEVRELOROfficeString("MOZ_OPEN_PACKAGE_FILE_DIALOG");
				DialogResult result = _openFileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					_destinationTextBox.Text = _openFileDialog.FileName;
				}
			}
			else 
			{
				_folderBrowserDialog.Description = Utils.GetEVRELOROfficeString("MOZ_BROWSE_EXTRACTION_FOLDER");
				_folderBrowserDialog.SelectedPath = _destinationTextBox.Text;
				// The dialog result is ignored. SelectedPath is preset to the current text, so a
				// cancel writes the same path back. A non-empty choice replaces it.
				_folderBrowserDialog.ShowDialog();
				if (_folderBrowserDialog.SelectedPath.Length > 0)
				{
					_destinationTextBox.Text = _folderBrowserDialog.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Next stays enabled only while the box holds something. The tooltip repeats the full path
		/// for when it is too long to show.
		/// </summary>
		private void _destinationTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (_destinationTextBox.Text.Length > 0)
			{
				_packageWizard.EnableNextButton(true);
			}
			else
			{
				_packageWizard.EnableNextButton(false);
			}

			_toolTip.SetToolTip(_destinationTextBox, _destinationTextBox.Text);
		}

		/// <summary>
		/// An empty box passes here, because the disabled Next button already blocks moving on. If
		/// GetFullPath throws on a malformed path, the message is shown and e.Cancel keeps focus in
		/// the box.
		/// </summary>
		private void _destinationTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Check to see if filename is valid
				if (_destinationTextBox.Text.Length == 0)
				{
					e.Cancel = false;
					return;
				}
				
				if (Path.GetFullPath(_destinationTextBox.Text).Length > 0)
				{
					e.Cancel = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageDestinationControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this._mozartIcon = new System.Windows.Forms.PictureBox();
			this._sourceDescriptionLabel = new System.Windows.Forms.Label();
			this._destinationLabel = new System.Windows.Forms.Label();
			this._destinationExtractDescLabel = new System.Windows.Forms.Label();
			this._destinationPackageDescLabel = new System.Windows.Forms.Label();
			this._openButton = new System.Windows.Forms.Button();
			this._destinationTextBox = new System.Windows.Forms.TextBox();
			this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._mozartIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Controls.Add(this._mozartIcon);
			this.panel1.Controls.Add(this._sourceDescriptionLabel);
			this.panel1.Controls.Add(this._destinationLabel);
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
			// _sourceDescriptionLabel
			// 
			resources.ApplyResources(this._sourceDescriptionLabel, "_sourceDescriptionLabel");
			this._sourceDescriptionLabel.Name = "_sourceDescriptionLabel";
			// 
			// _destinationLabel
			// 
			resources.ApplyResources(this._destinationLabel, "_destinationLabel");
			this._destinationLabel.Name = "_destinationLabel";
			// 
			// _destinationExtractDescLabel
			// 
			resources.ApplyResources(this._destinationExtractDescLabel, "_destinationExtractDescLabel");
			this._destinationExtractDescLabel.Name = "_destinationExtractDescLabel";
			// 
			// _destinationPackageDescLabel
			// 
			resources.ApplyResources(this._destinationPackageDescLabel, "_destinationPackageDescLabel");
			this._destinationPackageDescLabel.Name = "_destinationPackageDescLabel";
			// 
			// _openButton
			// 
			resources.ApplyResources(this._openButton, "_openButton");
			this._openButton.Name = "_openButton";
			this._openButton.UseVisualStyleBackColor = true;
			this._openButton.Click += new System.EventHandler(this._openButton_Click);
			// 
			// _destinationTextBox
			// 
			resources.ApplyResources(this._destinationTextBox, "_destinationTextBox");
			this._destinationTextBox.Name = "_destinationTextBox";
			this._destinationTextBox.TextChanged += new System.EventHandler(this._destinationTextBox_TextChanged);
			this._destinationTextBox.Validating += new System.ComponentModel.CancelEventHandler(this._destinationTextBox_Validating);
			// 
			// _openFileDialog
			// 
			resources.ApplyResources(this._openFileDialog, "_openFileDialog");
			// 
			// PackageDestinationControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._openButton);
			this.Controls.Add(this._destinationTextBox);
			this.Controls.Add(this._destinationPackageDescLabel);
			this.Controls.Add(this._destinationExtractDescLabel);
			this.Controls.Add(this.panel1);
			this.Name = "PackageDestinationControl";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._mozartIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
