/*
 * Shows the final wizard page: whether the run packages or extracts, the chosen source files and
 * the destination. It then serves as the progress display while the work runs. Initialize refills
 * the page and hides the progress bar. The caller sets the bar's range and visibility through
 * StatusProgressBar, and reports progress through UpdateFileProcessMessage and UpdateProgressBar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;

namespace PackageUtility
{
	public class PackageSummaryControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label _doneLabel;
		private System.Windows.Forms.PictureBox _packagePictureBox;
		private System.Windows.Forms.Label _summaryDescLabel;

		private System.Windows.Forms.Label _summaryLabel;
		private System.Windows.Forms.Label _operationLabel;
		private System.Windows.Forms.Label _packageLabel;
		private System.Windows.Forms.Label _extractLabel;
		private System.Windows.Forms.Label _sourceLabel;
		private System.Windows.Forms.ListBox _sourceListBox;
		private System.Windows.Forms.Label _destinationLabel;
		private System.Windows.Forms.Label _destinationSettingLabel;
		private System.Windows.Forms.ProgressBar _statusProgressBar;
		private System.Windows.Forms.Label _progressFileLabel;
		private System.Windows.Forms.ToolTip _toolTip;

		public PackageSummaryControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Methods
		/// <summary>
		/// Clears the list before adding, so repeated calls never duplicate entries; sourceFiles
		/// must not be null.
		/// </summary>
		internal void Initialize(bool isPackaging, string[] sourceFiles, string destination)
		{
			_packageLabel.Visible = isPackaging;
			_extractLabel.Visible = !isPackaging;

			_sourceListBox.Items.Clear();
			for (int count = 0; count < sourceFiles.Length; count++)
			{
				_sourceListBox.Items.Add(sourceFiles[count]);
			}

			_destinationSettingLabel.Text = destination;
			// hide the progress bar until later
			_statusProgressBar.Visible = false;

			// wire up the tool tip
            _toolTip.SetToolTip(_destinationSettingLabel, destination);

		}
		#endregion Methods

		#region Properties
		/// <summary>
		/// Exposes the bar itself so the caller can set Maximum and Visible directly.
		/// </summary>
		internal ProgressBar StatusProgressBar
		{
			get {return _statusProgressBar;}
		}
		#endregion

		#region Methods
		internal void UpdateFileProcessMessage(string filename)
		{
			_progressFileLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROGRESS_FILE_MESSAGE", filename);
			// The label truncates long text, so the tooltip repeats the whole message.
			_toolTip.SetToolTip(_progressFileLabel, _progressFileLabel.Text);
		}

		internal void UpdateProgressBar(int value)
		{
			// Value must lie between the bar's Minimum and Maximum or ProgressBar throws. A value
			// of 0 acts as a reset and also clears the file message.
			_statusProgressBar.Value = value;
			if (value == 0)
				_progressFileLabel.Text = string.Empty;
		}
		#endregion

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageSummaryControl));
			this._doneLabel = new System.Windows.Forms.Label();
			this._packagePictureBox = new System.Windows.Forms.PictureBox();
			this._summaryDescLabel = new System.Windows.Forms.Label();
			this._summaryLabel = new System.Windows.Forms.Label();
			this._operationLabel = new System.Windows.Forms.Label();
			this._packageLabel = new System.Windows.Forms.Label();
			this._extractLabel = new System.Windows.Forms.Label();
			this._sourceLabel = new System.Windows.Forms.Label();
			this._sourceListBox = new System.Windows.Forms.ListBox();
			this._destinationLabel = new System.Windows.Forms.Label();
			this._destinationSettingLabel = new System.Windows.Forms.Label();
			this._statusProgressBar = new System.Windows.Forms.ProgressBar();
			this._progressFileLabel = new System.Windows.Forms.Label();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this._packagePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _doneLabel
			// 
			resources.ApplyResources(this._doneLabel, "_doneLabel");
			this._doneLabel.Name = "_doneLabel";
			// 
			// _packagePictureBox
			// 
			this._packagePictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this._packagePictureBox, "_packagePictureBox");
			this._packagePictureBox.Name = "_packagePictureBox";
			this._packagePictureBox.TabStop = false;
			// 
			// _summaryDescLabel
			// 
			resources.ApplyResources(this._summaryDescLabel, "_summaryDescLabel");
			this._summaryDescLabel.Name = "_summaryDescLabel";
			// 
			// _summaryLabel
			// 
			resources.ApplyResources(this._summaryLabel, "_summaryLabel");
			this._summaryLabel.Name = "_summaryLabel";
			// 
			// _operationLabel
			// 
			resources.ApplyResources(this._operationLabel, "_operationLabel");
			this._operationLabel.Name = "_operationLabel";
			// 
			// _packageLabel
			// 
			resources.ApplyResources(this._packageLabel, "_packageLabel");
			this._packageLabel.Name = "_packageLabel";
			// 
			// _extractLabel
			// 
			resources.ApplyResources(this._extractLabel, "_extractLabel");
			this._extractLabel.Name = "_extractLabel";
			// 
			// _sourceLabel
			// 
			resources.ApplyResources(this._sourceLabel, "_sourceLabel");
			this._sourceLabel.Name = "_sourceLabel";
			// 
			// _sourceListBox
			// 
			resources.ApplyResources(this._sourceListBox, "_sourceListBox");
			this._sourceListBox.BackColor = System.Drawing.SystemColors.Control;
			this._sourceListBox.FormattingEnabled = true;
			this._sourceListBox.Name = "_sourceListBox";
			// 
			// _destinationLabel
			// 
			resources.ApplyResources(this._destinationLabel, "_destinationLabel");
			this._destinationLabel.Name = "_destinationLabel";
			// 
			// _destinationSettingLabel
			// 
			resources.ApplyResources(this._destinationSettingLabel, "_destinationSettingLabel");
			this._destinationSettingLabel.AutoEllipsis = true;
			this._destinationSettingLabel.Name = "_destinationSettingLabel";
			// 
			// _statusProgressBar
			// 
			resources.ApplyResources(this._statusProgressBar, "_statusProgressBar");
			this._statusProgressBar.Name = "_statusProgressBar";
			// 
			// _progressFileLabel
			// 
			resources.ApplyResources(this._progressFileLabel, "_progressFileLabel");
			this._progressFileLabel.AutoEllipsis = true;
			this._progressFileLabel.Name = "_progressFileLabel";
			// 
			// PackageSummaryControl
			// 
			this.Controls.Add(this._progressFileLabel);
			this.Controls.Add(this._statusProgressBar);
			this.Controls.Add(this._destinationSettingLabel);
			this.Controls.Add(this._destinationLabel);
			this.Controls.Add(this._sourceListBox);
			this.Controls.Add(this._sourceLabel);
			this.Controls.Add(this._extractLabel);
			this.Controls.Add(this._packageLabel);
			this.Controls.Add(this._operationLabel);
			this.Controls.Add(this._summaryLabel);
			this.Controls.Add(this._summaryDescLabel);
			this.Controls.Add(this._doneLabel);
			this.Controls.Add(this._packagePictureBox);
			this.Name = "PackageSummaryControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this._packagePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
