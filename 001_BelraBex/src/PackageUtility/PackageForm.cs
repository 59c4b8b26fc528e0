/*
 * Collects a list of source files and a destination, then either packs the files into one archive
 * or extracts packages into a folder, with the work done on a background thread. Initialize picks
 * the mode and pre-fills the controls, and the add, remove, browse and text handlers keep the OK
 * and Remove buttons enabled only when a run is possible. OK copies the list into an array and
 * starts a worker that creates an EVRELORPackage and passes it this form, whose internal methods
 * advance the progress bar, show errors and end the run. The stored package reference is shared
 * between threads: Stop signals its CancelEvent, and CloseDialog either resets the form after a
 * cancel or closes it with OK.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Xml.Schema;

namespace PackageUtility
{
    /// <summary>
    /// Dialog used to create packages and to extract files from packages.
    /// </summary>
    public class PackageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so disposing it in Dispose releases
        /// that component.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _closeButton;
        private System.Windows.Forms.Label _destinationFileLabel;
        private System.Windows.Forms.GroupBox _packageExtractGroupBox;
        private System.Windows.Forms.Button _openButton;
        private System.Windows.Forms.TextBox _destinationTextBox;
        private System.Windows.Forms.Button _removeButton;
        private System.Windows.Forms.Button _addButton;
        private System.Windows.Forms.ListBox _sourceFilesListBox;
        private System.Windows.Forms.Label _sourceFilesLabel;
        private System.Windows.Forms.Button _okButton;
        /// <summary>
        /// Every handler branches on this flag: true means the list holds files to pack and the
        /// destination is one archive path; false means the list holds packages and the destination
        /// is a folder.
        /// </summary>
        private bool _isPackaging = false;
        private System.Windows.Forms.Label _destinationFolderLabel;
        private System.Windows.Forms.HelpProvider _helpProvider;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog _addFileDialog;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.OpenFileDialog _zipFileDialog;
        /// <summary>
        /// Snapshot of the list box taken on the UI thread in _okButton_Click, so the worker thread
        /// reads this array rather than the control.
        /// </summary>
        private string[] _sourceFiles;
        private System.Windows.Forms.Label _progressLabel;
        private System.Windows.Forms.ProgressBar _statusProgressBar;
        private System.Windows.Forms.Label _progressFileLabel;
        private System.Windows.Forms.ToolTip _toolTip;
        /// <summary>
        /// Non-null from the moment the worker creates a package until CloseDialog or
        /// ResetAfterFailure clears it; _closeButton_Click treats non-null as a run in progress and
        /// signals cancel instead of closing.
        /// </summary>
        private EVRELORPackage _evrelorPackage;
        private Label _packageFilesLabel;

        public PackageForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // As in PackageWizard: with DialogResult.Cancel the Stop click would close the form
            // before _closeButton_Click signals the run to stop.
            _closeButton.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Only adds to the list and never clears it, skipping entries already present by
        /// case-sensitive string equality. OK ends up enabled only when both destination and list
        /// are non-empty, so an empty destination with two files leaves OK disabled. Remove starts
        /// disabled because nothing is selected yet.
        /// </summary>
        public void Initialize(bool isPackaging, string[] sourceFiles, string destination)
        {
            _isPackaging = isPackaging;
            _okButton.Enabled = false;
            _removeButton.Enabled = false;

            if (isPackaging)
            {
                this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_FORM_TITLE", BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE"));
                _destinationFolderLabel.Visible = false;
                _destinationFileLabel.Visible = true;
                _sourceFilesLabel.Visible = true;
                _packageFilesLabel.Visible = false;
                _packageExtractGroupBox.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_GROUP");

            }
            else
            {
                this.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_FORM_TITLE", BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXTRACT"));
                _destinationFolderLabel.Visible = true;
                _destinationFileLabel.Visible = false;
                _sourceFilesLabel.Visible = false;
                _packageFilesLabel.Visible = true;
                _packageExtractGroupBox.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXTRACT_GROUP");

            }
            // Setting Text raises TextChanged, which recomputes the OK state, but the list may
            // still be empty here, so the check below repeats it after the files are added.
            _destinationTextBox.Text = destination;

            if (sourceFiles != null)
            {
                for (int i = 0; i < sourceFiles.Length; i++)
                {
                    string file = sourceFiles[i];
                    if (!_sourceFilesListBox.Items.Contains(file))
                    {
                        _sourceFilesListBox.Items.Add(file);
                    }
                }
            }
            if (_destinationTextBox.Text.Length > 0 && _sourceFilesListBox.Items.Count > 0)
            {
                _okButton.Enabled = true;
            }
            else
            {
                _okButton.Enabled = false;
            }
        }

        /// <summary>
        /// Adds one per call; _okButton_Click sets Maximum to the file count, and ProgressBar
        /// throws ArgumentOutOfRangeException when Value passes Maximum, so a run allows at most
        /// one call per source file.
        /// </summary>
        internal void UpdateProgress()
        {
            _statusProgressBar.Value++;
        }

        /// <summary>
        /// The tooltip carries the full text because the label has AutoEllipsis set and can cut
        /// long paths.
        /// </summary>
        internal void UpdateFileProcessMessage(String filename)
        {
            _progressFileLabel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROGRESS_FILE_MESSAGE", filename);

            // Add the tooltip for the location
            _toolTip.SetToolTip(_progressFileLabel, _progressFileLabel.Text);
        }

        /// <summary>
        /// Shows the collected errors modally; only a Yes answer deletes packageFile, and only when
        /// that file exists.
        /// </summary>
        internal void DisplayErrorDialog(string packageFile, ArrayList errors)
        {
            PackageErrorsDialog dlg = new PackageErrorsDialog();
            dlg.Intialize(errors, _isPackaging);
            DialogResult yes = dlg.ShowDialog();
            if (yes == DialogResult.Yes)
            {
                if (System.IO.File.Exists(packageFile))
                {
                    System.IO.File.Delete(packageFile);
                }
            }
        }

        internal void CloseDialog(string errorMessage)
        {
            // WaitOne(0, false) tests the cancel event without blocking. When it is signalled, the
            // user pressed Stop and the form is reset for another run. When it is not signalled,
            // or no package is stored, the run counts as finished and the dialog closes with OK.
            if (_evrelorPackage != null && _evrelorPackage.CancelEvent.WaitOne(0, false))
            {
                // errorMessage is read only on this cancelled path; pass an empty string, not
                // null, to show no message.
                if (errorMessage.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(errorMessage, BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                _closeButton.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_CANCEL");
                _okButton.Enabled = true;
                _statusProgressBar.Value = 0;
                _progressFileLabel.Text = String.Empty;
                // Clearing the reference makes the Close button close the form again instead of
                // signalling a cancel.
                _evrelorPackage = null;

            }
            else
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }

        }
        /// <summary>
        /// For example, three listed files give a three-element _sourceFiles array and a progress
        /// Maximum of 3.
        /// </summary>
        private void _okButton_Click(object sender, System.EventArgs e)
        {
            _sourceFiles = new string[_sourceFilesListBox.Items.Count];


            for (int i = 0; i < _sourceFilesListBox.Items.Count; i++)
            {
                _sourceFiles[i] = (string)_sourceFilesListBox.Items[i];
            }

            // Disabling OK keeps a second run from starting while the worker is busy, and
            // relabelling Close as Stop matches its cancelling role in _closeButton_Click.
            _okButton.Enabled = false;
            _closeButton.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_STOP");
            _statusProgressBar.Enabled = true;
            _statusProgressBar.Maximum = _sourceFiles.Length;
            // Process files in a worker thread.
            System.Threading.Thread t = new System.Threading.Thread(new ThreadStart(PackageExtractThreadProcessing));

            // Specify that the thread is a background thread.
            t.IsBackground = true;

            // Start the thread.
            t.Start();

        }

        /// <summary>
        /// Stores the package before any work starts so Stop can reach its CancelEvent during the
        /// run. Compress runs only when Initialize returns true. Only exceptions that escape these
        /// calls lead to the reset below.
        /// </summary>
        private void PackageExtractThreadProcessing()
        {
            try
            {
                EVRELORPackage package = new EVRELORPackage();
                _evrelorPackage = package;
                if (_isPackaging)
                {

                    // Initialize the package.
                    if (package.Initialize(this._sourceFiles, false, this))
                    {
                        // Create the package.
                        package.Compress(_destinationTextBox.Text);
                    }
                }
                else
                {
                    // Extract the specified files to the destination location.
                    package.ExtractFromPackage(this._sourceFiles, this._destinationTextBox.Text, false, this);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Invoke runs the reset on the UI thread and blocks the worker until it finishes.
                Invoke(new MethodInvoker(ResetAfterFailure));
            }

        }

        /// <summary>
        /// Restores the same state as the cancelled branch of CloseDialog, minus the error message,
        /// so the form can be closed or run again.
        /// </summary>
        private void ResetAfterFailure()
        {
            // restore the form so it can be closed or run again
            _closeButton.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BUTTON_CANCEL");
            _okButton.Enabled = true;
            _statusProgressBar.Value = 0;
            _progressFileLabel.Text = String.Empty;
            _evrelorPackage = null;
        }

        /// <summary>
        /// Also fires on Esc because the form's CancelButton is this button. While a run is active
        /// it only signals the event and returns, leaving the form open.
        /// </summary>
        private void _closeButton_Click(object sender, System.EventArgs e)
        {
            if (_evrelorPackage != null)
            {
                _evrelorPackage.CancelEvent.Set();
                return;
            }
            else
            {

                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Duplicates are skipped with FindStringExact, which matches case-insensitively. An empty
        /// destination is filled from the first item in the list, which is not necessarily a file
        /// just added.
        /// </summary>
        private void _addButton_Click(object sender, System.EventArgs e)
        {

            if (_isPackaging)
            {
                _addFileDialog.Title = BelraBex.Utils.GetEVRELOROfficeString("MOZ_OPEN_OFFICE_FILE_DIALOG_TITLE");
                DialogResult result = _addFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    for (int i = 0; i < _addFileDialog.FileNames.Length; i++)
                    {
                        if (_sourceFilesListBox.FindStringExact(_addFileDialog.FileNames[i]) == -1)
                        {
                            _sourceFilesListBox.Items.Add(_addFileDialog.FileNames[i]);
                        }
                    }
                }
                if (_destinationTextBox.Text.Length == 0 && _sourceFilesListBox.Items.Count > 0)
                {
                    // For example, C:\Docs\Report.docx becomes C:\Docs\Report.zip.
                    _destinationTextBox.Text = System.IO.Path.ChangeExtension((String)_sourceFilesListBox.Items[0], "zip");
                }
            }
            else
            {
                _zipFileDialog.Title = BelraBex.Utils.GetEVRELOROfficeString("MOZ_OPEN_PACKAGE_FILE_TITLE");
                DialogResult result = _zipFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    for (int i = 0; i < _zipFileDialog.FileNames.Length; i++)
                    {
                        if (_sourceFilesListBox.FindStringExact(_zipFileDialog.FileNames[i]) == -1)
                        {
                            _sourceFilesListBox.Items.Add(_zipFileDialog.FileNames[i]);
                        }
                    }
                }

                if (_destinationTextBox.Text.Length == 0 && _sourceFilesListBox.Items.Count > 0)
                {
                    // For example, C:\Packages\Set.zip gives C:\Packages.
                    _destinationTextBox.Text = System.IO.Path.GetDirectoryName((String)_sourceFilesListBox.Items[0]);
                }

            }

            // Recomputed here because when the destination text does not change, no TextChanged
            // event runs.
            if (_destinationTextBox.Text.Length > 0 && _sourceFilesListBox.Items.Count > 0)
            {
                _okButton.Enabled = true;
            }
            else
            {
                _okButton.Enabled = false;
            }
            EnableRemoveButton();
        }

        private void _removeButton_Click(object sender, System.EventArgs e)
        {
            _sourceFilesListBox.BeginUpdate();
            // Always removes the first selected index, because each removal shifts the later items
            // and updates SelectedIndices. With items 1 and 3 selected, item 1 goes first and the
            // old item 3, now at index 2, goes next. BeginUpdate holds repainting until EndUpdate.
            while (_sourceFilesListBox.SelectedIndices.Count > 0)
            {
                int i = _sourceFilesListBox.SelectedIndices[0];
                _sourceFilesListBox.Items.RemoveAt(i);
            }
            _sourceFilesListBox.EndUpdate();
            if (_destinationTextBox.Text.Length > 0 && _sourceFilesListBox.Items.Count > 0)
            {
                _okButton.Enabled = true;
            }
            else
            {
                _okButton.Enabled = false;
            }
            EnableRemoveButton();
        }

        private void EnableRemoveButton()
        {
            // Enable the remove button when any item is selected in the source file list box.
            if (_sourceFilesListBox.SelectedItems.Count > 0)
            {
                _removeButton.Enabled = true;
            }
            else
            {
                _removeButton.Enabled = false;
            }
        }

        /// <summary>
        /// For packaging, CheckFileExists is false so a new archive can be named, and AddExtension
        /// with DefaultExt "zip" appends .zip to a name typed without an extension. For extraction,
        /// the dialog result is not checked; SelectedPath is seeded with the current text, so a
        /// cancelled browse normally writes back the same value.
        /// </summary>
        private void _openButton_Click(object sender, System.EventArgs e)
        {
            if (_isPackaging)
            {
                _openFileDialog.AddExtension = true;
                _openFileDialog.CheckFileExists = false;
                _openFileDialog.DefaultExt = "zip";
                _openFileDialog.InitialDirectory = _destinationTextBox.Text;
                _openFileDialog.Multiselect = false;
                _openFileDialog.ShowReadOnly = false;
                _openFileDialog.Title = BelraBex.Utils.GetEVRELOROfficeString("MOZ_OPEN_PACKAGE_FILE_DIALOG");
                DialogResult result = _openFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    _destinationTextBox.Text = _openFileDialog.FileName;
                }
            }
            else
            {
                _folderBrowserDialog.Description = BelraBex.Utils.GetEVRELOROfficeString("MOZ_BROWSE_EXTRACTION_FOLDER");
                _folderBrowserDialog.SelectedPath = _destinationTextBox.Text;
                _folderBrowserDialog.ShowDialog();
                if (_folderBrowserDialog.SelectedPath.Length > 0)
                {
                    _destinationTextBox.Text = _folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The setter changes only the flag; the title and labels set by Initialize keep their
        /// mode.
        /// </summary>
        internal bool IsPackaging
        {
            get
            {
                return _isPackaging;
            }
            set
            {
                _isPackaging = value;

            }

        }

        /// <summary>
        /// Also runs for the assignments made in Initialize, _addButton_Click and
        /// _openButton_Click.
        /// </summary>
        private void _destinationTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (_destinationTextBox.Text.Length > 0 && _sourceFilesListBox.Items.Count > 0)
            {
                _okButton.Enabled = true;
            }
            else
            {
                _okButton.Enabled = false;
            }
            // Add the tooltip for the location
            _toolTip.SetToolTip(_destinationTextBox, _destinationTextBox.Text);
        }

        private void _sourceFilesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableRemoveButton();
        }

        private void _destinationTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If no value is entered, then an error occurs when Path.GetFullPath is called below.
            if (_destinationTextBox.Text.Length == 0)
            {
                e.Cancel = false;
                return;
            }
            // This code will detect if a valid path is entered in the text box and perform processing.
            try
            {
                // GetFullPath is called for the exception it throws on a malformed path, such as
                // one with invalid characters; a returned path is never empty.
                if (System.IO.Path.GetFullPath(_destinationTextBox.Text).Length > 0)
                {
                    e.Cancel = false;
                }

            }
            // PackageUtility.exe will communicate the error using a dialog box.
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling the event keeps focus in the text box until the path is corrected.
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageForm));
            this._closeButton = new System.Windows.Forms.Button();
            this._destinationFileLabel = new System.Windows.Forms.Label();
            this._packageExtractGroupBox = new System.Windows.Forms.GroupBox();
            this._packageFilesLabel = new System.Windows.Forms.Label();
            this._progressFileLabel = new System.Windows.Forms.Label();
            this._progressLabel = new System.Windows.Forms.Label();
            this._statusProgressBar = new System.Windows.Forms.ProgressBar();
            this._destinationFolderLabel = new System.Windows.Forms.Label();
            this._openButton = new System.Windows.Forms.Button();
            this._destinationTextBox = new System.Windows.Forms.TextBox();
            this._removeButton = new System.Windows.Forms.Button();
            this._addButton = new System.Windows.Forms.Button();
            this._sourceFilesListBox = new System.Windows.Forms.ListBox();
            this._sourceFilesLabel = new System.Windows.Forms.Label();
            this._okButton = new System.Windows.Forms.Button();
            this._helpProvider = new System.Windows.Forms.HelpProvider();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._addFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._zipFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._packageExtractGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            resources.ApplyResources(this._closeButton, "_closeButton");
            this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._closeButton.Name = "_closeButton";
            this._helpProvider.SetShowHelp(this._closeButton, ((bool)(resources.GetObject("_closeButton.ShowHelp"))));
            this._closeButton.UseVisualStyleBackColor = true;
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _destinationFileLabel
            // 
            resources.ApplyResources(this._destinationFileLabel, "_destinationFileLabel");
            this._destinationFileLabel.Name = "_destinationFileLabel";
            // 
            // _packageExtractGroupBox
            // 
            resources.ApplyResources(this._packageExtractGroupBox, "_packageExtractGroupBox");
            this._packageExtractGroupBox.Controls.Add(this._packageFilesLabel);
            this._packageExtractGroupBox.Controls.Add(this._progressFileLabel);
            this._packageExtractGroupBox.Controls.Add(this._progressLabel);
            this._packageExtractGroupBox.Controls.Add(this._statusProgressBar);
            this._packageExtractGroupBox.Controls.Add(this._destinationFolderLabel);
            this._packageExtractGroupBox.Controls.Add(this._openButton);
            this._packageExtractGroupBox.Controls.Add(this._destinationFileLabel);
            this._packageExtractGroupBox.Controls.Add(this._destinationTextBox);
            this._packageExtractGroupBox.Controls.Add(this._removeButton);
            this._packageExtractGroupBox.Controls.Add(this._addButton);
            this._packageExtractGroupBox.Controls.Add(this._sourceFilesListBox);
            this._packageExtractGroupBox.Controls.Add(this._sourceFilesLabel);
            this._packageExtractGroupBox.Name = "_packageExtractGroupBox";
            this._packageExtractGroupBox.TabStop = false;
            // 
            // _packageFilesLabel
            // 
            resources.ApplyResources(this._packageFilesLabel, "_packageFilesLabel");
            this._packageFilesLabel.Name = "_packageFilesLabel";
            this._helpProvider.SetShowHelp(this._packageFilesLabel, ((bool)(resources.GetObject("_packageFilesLabel.ShowHelp"))));
            // 
            // _progressFileLabel
            // 
            resources.ApplyResources(this._progressFileLabel, "_progressFileLabel");
            this._progressFileLabel.AutoEllipsis = true;
            this._progressFileLabel.Name = "_progressFileLabel";
            this._helpProvider.SetShowHelp(this._progressFileLabel, ((bool)(resources.GetObject("_progressFileLabel.ShowHelp"))));
            // 
            // _progressLabel
            // 
            resources.ApplyResources(this._progressLabel, "_progressLabel");
            this._progressLabel.Name = "_progressLabel";
            this._helpProvider.SetShowHelp(this._progressLabel, ((bool)(resources.GetObject("_progressLabel.ShowHelp"))));
            // 
            // _statusProgressBar
            // 
            resources.ApplyResources(this._statusProgressBar, "_statusProgressBar");
            this._statusProgressBar.Name = "_statusProgressBar";
            this._helpProvider.SetShowHelp(this._statusProgressBar, ((bool)(resources.GetObject("_statusProgressBar.ShowHelp"))));
            // 
            // _destinationFolderLabel
            // 
            resources.ApplyResources(this._destinationFolderLabel, "_destinationFolderLabel");
            this._destinationFolderLabel.Name = "_destinationFolderLabel";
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
            // _sourceFilesLabel
            // 
            resources.ApplyResources(this._sourceFilesLabel, "_sourceFilesLabel");
            this._sourceFilesLabel.Name = "_sourceFilesLabel";
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._helpProvider.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _addFileDialog
            // 
            resources.ApplyResources(this._addFileDialog, "_addFileDialog");
            this._addFileDialog.FilterIndex = 4;
            this._addFileDialog.Multiselect = true;
            // 
            // _openFileDialog
            // 
            resources.ApplyResources(this._openFileDialog, "_openFileDialog");
            // 
            // _zipFileDialog
            // 
            resources.ApplyResources(this._zipFileDialog, "_zipFileDialog");
            this._zipFileDialog.Multiselect = true;
            // 
            // PackageForm
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._closeButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._packageExtractGroupBox);
            this.Controls.Add(this._closeButton);
            this.MinimizeBox = false;
            this.Name = "PackageForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this._packageExtractGroupBox.ResumeLayout(false);
            this._packageExtractGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }


}
