using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using BelraBex;

namespace PackageUtility
{
	public class PackageWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// This is the current WizardPages value. Next and Back move it by one.
		/// </summary>
		private int		_currentControlID = 0;
		private bool	_currentlyIsPackaging = false;
		/// <summary>
		/// This is non-null only from the moment the worker creates a package until CloseDialog
		/// clears it after a cancel. The close handler uses it to choose between signalling a
		/// cancel and closing the form.
		/// </summary>
		private EVRELORPackage	_evrelorPackage = null;

		private System.Windows.Forms.Button _nextButton;
		private System.Windows.Forms.Button _closeButton;
		private System.Windows.Forms.Panel _wizardPanel;
		private System.Windows.Forms.Button _backButton;
		private PackageUtility.PackageInformationControl _informationControl;
		private PackageUtility.PackageSummaryControl _summaryControl;
		private PackageUtility.PackageDestinationControl _destinationControl;
		private PackageUtility.PackageSourceControl _sourceControl;
		private PackageUtility.PackageActionControl _actionControl;
		private System.Windows.Forms.Button _finishButton;
		/// <summary>
		/// Required designer variable. 
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PackageWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The designer gives this button DialogResult.Cancel, which would close the form as
			// soon as it is clicked, before the confirmation below. Resetting it to None lets the
			// click handler decide. Esc also routes here because the button is the form's
			// CancelButton.
			_closeButton.DialogResult = DialogResult.None;
		}

		#region Public Methods
		public void Initialize()
		{
			// reset the infomation control before we start
			_finishButton.Visible = false;
			_backButton.Enabled = false;
			// Move to the starting page
			SetCurrentControl(0);
		}
		#endregion

		#region UI Event Handlers
		private void _nextButton_Click(object sender, System.EventArgs e)
		{
			// Move forward
			SetCurrentControl(_currentControlID+1);
		}

		private void _closeButton_Click(object sender, System.EventArgs e)
		{
			DialogResult result = Utils.DisplayEVRELOROfficeQuestion(null, Utils.GetEVRELOROfficeString("MOZ_PACKAGE_CLOSE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// While a run is in progress, this only signals the cancel event and leaves the form
			// open. The worker then reports back through CloseDialog.
			if (result == DialogResult.Yes)
			{
				// interrupt the thread
				if (_evrelorPackage != null)
				{
					// the process has begun so we have to cancel it first
					_evrelorPackage.CancelEvent.Set();
				}
				else
				{
					DialogResult = DialogResult.Cancel;
					Close();
				}			
			}
		}

		private void _finishButton_Click(object sender, System.EventArgs e)
		{
			// Perform the work
			try
			{
				// update the UI
				_backButton.Enabled = false;
				_finishButton.Enabled = false;
				_closeButton.Text = Utils.GetEVRELOROfficeString("MOZ_BUTTON_STOP");

				// make the progress bar visible
				_summaryControl.StatusProgressBar.Visible = true;
				// Progress is counted in source files. For example, 3 files give a range of 0 to
				// 3, and UpdateProgress adds 1 per call.
				_summaryControl.StatusProgressBar.Maximum = _sourceControl.SourceFiles.Length;

				// call the compress method
				System.Threading.Thread processingThread = new Thread(new ThreadStart(PackageExtractThreadProcessing));
				// As a background thread, it does not keep the process alive once the form has
				// gone.
				processingThread.IsBackground = true;
				processingThread.Start();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void _backButton_Click(object sender, System.EventArgs e)
		{
			// Move backwards
			SetCurrentControl(_currentControlID-1);
		}
		#endregion

		#region Direct UI related methods
		/// <summary>
		/// Hides every page and resets the buttons, then shows only the requested page. An index
		/// with no matching case leaves every page hidden.
		/// </summary>
		private void SetCurrentControl(int moveToControl)
		{
			// first set everything to invisible
			_informationControl.Visible = false;
			_actionControl.Visible = false;
			_sourceControl.Visible = false;
			_destinationControl.Visible = false;
			_summaryControl.Visible = false;
			
			_nextButton.Visible = true;
			_finishButton.Visible = false;
			_backButton.Enabled = true;

			// throw out the source files if the action changed from one to another
			if (moveToControl == (int) WizardPages.Infomation || moveToControl == (int) WizardPages.Source)
			{
				if(_currentlyIsPackaging != _actionControl.Package) 
				{
					// wipe out the control so it will initialize again
					_sourceControl.ClearSourceFilesList();
					_destinationControl.Destination = string.Empty;
				}
			}

			switch(moveToControl)
			{
				case (int) WizardPages.Infomation:
					// hide the back button
					_informationControl.Visible = true;

					// set next button state
					_nextButton.Enabled = true;
					_backButton.Enabled = false;
					// save the current state of the package/extract
					_currentlyIsPackaging = _actionControl.Package;
					break;

				case (int) WizardPages.Action:
					// set state of the UI
					_actionControl.Visible = true;

					// set the next button state
					_nextButton.Enabled = true;
					// save the current state of the package/extract
					_currentlyIsPackaging = _actionControl.Package;
					break;

				case (int) WizardPages.Source:
					_sourceControl.Initialize(_actionControl.Package, this);
					_sourceControl.Visible = true;
					// save the current state of the package/extract
					_currentlyIsPackaging = _actionControl.Package;
					// set the next button state
					if (_sourceControl.SourceFiles.Length > 0)
						_nextButton.Enabled = true;
					else
						_nextButton.Enabled = false;
					break;

				case (int) WizardPages.Destination:
					// Indexing [0] requires at least one source file. The Source page keeps Next
					// disabled while its list is empty, so this page cannot be reached without
					// one.
					_destinationControl.Initialize(_actionControl.Package, _sourceControl.SourceFiles[0], this);
					_destinationControl.Visible = true;
					// set the next button state
					if (_destinationControl.Destination.Length > 0)
						_nextButton.Enabled = true;
					else
						_nextButton.Enabled = false;
					break;

				case (int) WizardPages.Summary:
					// initialize the summary page
					_summaryControl.Initialize(_actionControl.Package, _sourceControl.SourceFiles, _destinationControl.Destination);
					_summaryControl.Visible = true;
					_nextButton.Visible = false;
					_finishButton.Visible = true;
					break;
			}
			_currentControlID = moveToControl;
		}
		#endregion

		#region Processing methods
		private void PackageExtractThreadProcessing()
		{
			try
			{
				// initialize a package object
				EVRELORPackage evrelorPackage = new EVRELORPackage();
				// Published before any work starts so that a Close click can signal CancelEvent.
				_evrelorPackage = evrelorPackage;

				if(_actionControl.Package)
				{
					// package
					if (evrelorPackage.Initialize(_sourceControl.SourceFiles, false, this))
						evrelorPackage.Compress(_destinationControl.Destination);
				}
				else
				{
					// extract
					evrelorPackage.ExtractFromPackage(_sourceControl.SourceFiles, _destinationControl.Destination, false, this);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				Invoke(new MethodInvoker(ResetAfterFailure));
			}
		}

		private void ResetAfterFailure()
		{
			// restore the summary page so it can be closed or run again
			_closeButton.Text = Utils.GetEVRELOROfficeString("MOZ_BUTTON_CANCEL");
			_backButton.Enabled = true;
			_finishButton.Enabled = true;
			_summaryControl.UpdateProgressBar(0);
			_evrelorPackage = null;
		}

		internal void UpdateProgress()
		{
			// update the progress of the operation
			_summaryControl.StatusProgressBar.Value++;
		}

		internal void UpdateFileProcessMessage(string filename)
		{
			// update the summary control to view the filename being processed
			_summaryControl.UpdateFileProcessMessage(filename);
		}
		
		internal void DisplayErrorDialog(string packageFile, ArrayList errors)
		{
			// display a dialog with the errors
			PackageErrorsDialog errorsDialog = new PackageErrorsDialog();
			errorsDialog.Intialize(errors, _actionControl.Package);
			DialogResult result = errorsDialog.ShowDialog();

			// if they wish to erase the partial package then do so
			if (result == DialogResult.Yes && File.Exists(packageFile))
				File.Delete(packageFile);
		}
		
		/// <summary>
		/// If the cancel event is already signalled, the wizard stays on the Summary page and
		/// re-enables it for another run. Clearing _evrelorPackage makes the next Close click
		/// close the form. Any other outcome closes the form with OK.
		/// </summary>
		internal void CloseDialog(string errorMessage)
		{
			// a package means cancel
			if (_evrelorPackage != null && _evrelorPackage.CancelEvent.WaitOne(0, false))
			{
				if (errorMessage.Length > 0)
					MessageBox.Show(errorMessage, Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		
				// reset the button to be a close button
				_closeButton.Text = Utils.GetEVRELOROfficeString("MOZ_BUTTON_CANCEL");
				_backButton.Enabled = true;
				_finishButton.Enabled = true;
				_summaryControl.UpdateProgressBar(0);
				_evrelorPackage = null;
			}
			else
			{
				// extract
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Called by the pages themselves as their input becomes valid or invalid.
		/// </summary>
		internal void EnableNextButton(bool enable)
		{
			_nextButton.Enabled = enable;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageWizard));
			this._nextButton = new System.Windows.Forms.Button();
			this._closeButton = new System.Windows.Forms.Button();
			this._backButton = new System.Windows.Forms.Button();
			this._wizardPanel = new System.Windows.Forms.Panel();
			this._summaryControl = new PackageUtility.PackageSummaryControl();
			this._destinationControl = new PackageUtility.PackageDestinationControl();
			this._sourceControl = new PackageUtility.PackageSourceControl();
			this._actionControl = new PackageUtility.PackageActionControl();
			this._informationControl = new PackageUtility.PackageInformationControl();
			this._finishButton = new System.Windows.Forms.Button();
			this._wizardPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _nextButton
			// 
			resources.ApplyResources(this._nextButton, "_nextButton");
			this._nextButton.Name = "_nextButton";
			this._nextButton.UseVisualStyleBackColor = true;
			this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
			// 
			// _closeButton
			// 
			resources.ApplyResources(this._closeButton, "_closeButton");
			this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._closeButton.Name = "_closeButton";
			this._closeButton.UseVisualStyleBackColor = true;
			this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
			// 
			// _backButton
			// 
			resources.ApplyResources(this._backButton, "_backButton");
			this._backButton.Name = "_backButton";
			this._backButton.UseVisualStyleBackColor = true;
			this._backButton.Click += new System.EventHandler(this._backButton_Click);
			// 
			// _wizardPanel
			// 
			resources.ApplyResources(this._wizardPanel, "_wizardPanel");
			this._wizardPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._wizardPanel.Controls.Add(this._summaryControl);
			this._wizardPanel.Controls.Add(this._destinationControl);
			this._wizardPanel.Controls.Add(this._sourceControl);
			this._wizardPanel.Controls.Add(this._actionControl);
			this._wizardPanel.Controls.Add(this._informationControl);
			this._wizardPanel.Name = "_wizardPanel";
			// 
			// _summaryControl
			// 
			resources.ApplyResources(this._summaryControl, "_summaryControl");
			this._summaryControl.Name = "_summaryControl";
			// 
			// _destinationControl
			// 
			resources.ApplyResources(this._destinationControl, "_destinationControl");
			this._destinationControl.Name = "_destinationControl";
			// 
			// _sourceControl
			// 
			resources.ApplyResources(this._sourceControl, "_sourceControl");
			this._sourceControl.Name = "_sourceControl";
			// 
			// _actionControl
			// 
			resources.ApplyResources(this._actionControl, "_actionControl");
			this._actionControl.Name = "_actionControl";
			// 
			// _informationControl
			// 
			this._informationControl.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this._informationControl, "_informationControl");
			this._informationControl.Name = "_informationControl";
			// 
			// _finishButton
			// 
			resources.ApplyResources(this._finishButton, "_finishButton");
			this._finishButton.Name = "_finishButton";
			this._finishButton.UseVisualStyleBackColor = true;
			this._finishButton.Click += new System.EventHandler(this._finishButton_Click);
			// 
			// PackageWizard
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this._closeButton;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._backButton);
			this.Controls.Add(this._wizardPanel);
			this.Controls.Add(this._closeButton);
			this.Controls.Add(this._finishButton);
			this.Controls.Add(this._nextButton);
			this.MinimizeBox = false;
			this.Name = "PackageWizard";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this._wizardPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
