/*
 * A WinForms options page that edits three folder settings (Flash controls, images, data), a
 * save-data flag and three Flash Player trust flags, all held in Kernel.ConfigOptions. Initialize
 * stores the assistant and copies the stored values into the controls through
 * PopulateConfigOptions, which also enables or disables each field with
 * ConfigOptions.EnableConfigOption. SaveOptions compares the edited values with the stored ones to
 * add or remove Flash Player trusted paths. It gathers restart messages in _restartOptions through
 * AddRestartOption and writes the new values back only at the end. View and delete buttons open
 * file dialogs on a folder, or delete matching files after a confirmation, and they log errors
 * rather than throw them.
 */
using System;
using BelraBex;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using OfficeAdapters;

namespace MineVio
{
    /// <summary>
    /// Options page for the Flash control, image and data file folders.
    /// </summary>
    internal class OptionsFlashFilesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Newline-separated restart messages built during one SaveOptions call. It stays null
        /// until SaveOptions first sets it to empty, and AddRestartOption reads its Length, so
        /// AddRestartOption relies on that reset having happened.
        /// </summary>
        private string _restartOptions;
        /// <summary>
        /// Set by Initialize.
        /// </summary>
        private ApplicationAssistant _applicationAssistant;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _groupFlash;
        private System.Windows.Forms.Button _viewDataButton;
        private System.Windows.Forms.Button _deleteDataButton;
        private System.Windows.Forms.Label _dataPathLabel;
        private System.Windows.Forms.OpenFileDialog _dataFileBrowser;
        private System.Windows.Forms.FolderBrowserDialog _dataPathBrowserDialog;
        private System.Windows.Forms.CheckBox _saveDataFilesCheck;
        private System.Windows.Forms.Button _XMLPathBrowseButton;
        private System.Windows.Forms.GroupBox _flashFilesGroup;
        private System.Windows.Forms.Button _imagePathBrowseButton;
        private System.Windows.Forms.TextBox _imagePathText;
        private System.Windows.Forms.Label _imagePathLabel;
        private System.Windows.Forms.Button _deleteFlashControlButton;
        private System.Windows.Forms.Button _viewFlashControlButton;
        private System.Windows.Forms.TextBox _flashControlsPathText;
        private System.Windows.Forms.Button _deleteImageButton;
        private System.Windows.Forms.Button _viewImageButton;
        private System.Windows.Forms.FolderBrowserDialog _flashControlsPathBrowserDialog;
        private System.Windows.Forms.OpenFileDialog _flashControlsFileBrowser;
        private System.Windows.Forms.OpenFileDialog _imageFileBrowser;
        private System.Windows.Forms.Button _flashControlsPathBrowseButton;
        private System.Windows.Forms.Label _flashControlsPathLabel;
        private System.Windows.Forms.FolderBrowserDialog _imagePathBrowserDialog;
        private System.Windows.Forms.CheckBox _flashControlsTrustCheckbox;
        private System.Windows.Forms.CheckBox _dataTrustCheckbox;
        private System.Windows.Forms.CheckBox _imageTrustCheckbox;
        private System.Windows.Forms.TextBox _dataPathText;

        /// <summary>
        /// Builds the controls only; Initialize must be called afterwards to load the stored
        /// settings into them.
        /// </summary>
        internal OptionsFlashFilesControl()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// This method initializes the currently selected options.
        /// </summary>
        /// <param name="appAssist"></param>
        internal void Initialize(ApplicationAssistant appAssist)
        {
            // Stored before populating so the assistant is available even if loading the options
            // fails below.
            _applicationAssistant = appAssist;

            // Any failure while reading the configuration is shown to the user as a message
            // instead of propagating. The controls may then be only partly filled.
            try
            {
                PopulateConfigOptions();
            }
            catch (Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        /// <summary>
        /// This method saves the user selected options.
        /// </summary>
        internal string SaveOptions()
        {
            // Cleared on every save so the returned text lists only the trust changes made by this
            // call.
            _restartOptions = string.Empty;

            #region Trust Flash
            // Each of the three paths goes through the same steps. If trust is now on, the folder
            // is added when trust was off before or the path changed. If trust is now off, the old
            // stored path is removed once the user confirms.
            if (_flashControlsTrustCheckbox.Checked)
            {
                // they changed the flash controls path or just set this to true
                if (!Kernel.ConfigOptions.FlashTrustFlashPath || Kernel.ConfigOptions.FlashControlPath != _flashControlsPathText.Text)
                {
                    // The restart message is added whenever the path becomes trusted or its
                    // trusted folder changes. For example, stored C:\A trusted and text box C:\B
                    // adds the message and trusts C:\B.
                    AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_FLASH_CONTROL_TRUST"));
                    Utils.FlashPlayerAddTrustedPath(_flashControlsPathText.Text);

                    // remove old path
                    if ((Kernel.ConfigOptions.FlashControlPath != _flashControlsPathText.Text)
                    && (Kernel.ConfigOptions.FlashControlPath != _imagePathText.Text)
                    && (Kernel.ConfigOptions.FlashControlPath != _dataPathText.Text)
                    && Utils.FlashPlayerTrustedPathFound(Kernel.ConfigOptions.FlashControlPath)
                    && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_FLASH_CONTROL_REMOVE_TRUSTED_PATH", _flashControlsPathText.Text, Kernel.ConfigOptions.FlashControlPath), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        // Reached only when the old path differs from all three new paths, is
                        // still in Flash Player's trusted list, and the user answers Yes. Checking
                        // the other two fields keeps a folder trusted when another setting now
                        // points at it. The && chain short-circuits, so the question is asked only
                        // after the other tests pass.
                        Utils.FlashPlayerRemoveTrustedPath(Kernel.ConfigOptions.FlashControlPath);
                    }
                }
            }
            else // untrust
            {
                // Runs only when the stored setting was trusted. It removes the stored path, which
                // is the one that was registered, not the text box value.
                if (Kernel.ConfigOptions.FlashTrustFlashPath
                && Utils.FlashPlayerTrustedPathFound(Kernel.ConfigOptions.FlashControlPath)
                && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_FLASH_REMOVE_TRUSTED_PATH", Kernel.ConfigOptions.FlashControlPath), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    Utils.FlashPlayerRemoveTrustedPath(Kernel.ConfigOptions.FlashControlPath);
                }
            }

            // Same steps as the Flash control path, applied to the image folder and its trust
            // flag.
            if (_imageTrustCheckbox.Checked)
            {
                // they changed the flash image path or just set this to true
                if (!Kernel.ConfigOptions.FlashTrustImagePath || Kernel.ConfigOptions.FlashImagePath != _imagePathText.Text)
                {
                    AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_FLASH_IMAGE_TRUST"));
                    Utils.FlashPlayerAddTrustedPath(_imagePathText.Text);

                    // remove old path
                    if ((Kernel.ConfigOptions.FlashImagePath != _imagePathText.Text)
                    && (Kernel.ConfigOptions.FlashImagePath != _flashControlsPathText.Text)
                    && (Kernel.ConfigOptions.FlashImagePath != _dataPathText.Text)
                    && Utils.FlashPlayerTrustedPathFound(Kernel.ConfigOptions.FlashImagePath)
                    && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_FLASH_IMAGE_REMOVE_TRUSTED_PATH", _imagePathText.Text, Kernel.ConfigOptions.FlashImagePath), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        Utils.FlashPlayerRemoveTrustedPath(Kernel.ConfigOptions.FlashImagePath);
                    }
                }
            }
            else // untrust
            {
                // Removes the image path that was trusted before this save, after confirmation.
                if (Kernel.ConfigOptions.FlashTrustImagePath
                && Utils.FlashPlayerTrustedPathFound(Kernel.ConfigOptions.FlashImagePath)
                && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_FLASH_REMOVE_TRUSTED_PATH", Kernel.ConfigOptions.FlashImagePath), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    Utils.FlashPlayerRemoveTrustedPath(Kernel.ConfigOptions.FlashImagePath);
                }
            }

            // Same steps again for the data folder, with its own restart and removal messages.
            if (_dataTrustCheckbox.Checked)
            {
                // they changed the flash data path or just set this to true
                if (!Kernel.ConfigOptions.FlashTrustDataPath || Kernel.ConfigOptions.FlashDataPath != _dataPathText.Text)
                {
                    AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_FLASH_DATA_TRUST"));
                    Utils.FlashPlayerAddTrustedPath(_dataPathText.Text);

                    // remove old path
                    if ((Kernel.ConfigOptions.FlashDataPath != _dataPathText.Text)
                    && (Kernel.ConfigOptions.FlashDataPath != _imagePathText.Text)
                    && (Kernel.ConfigOptions.FlashDataPath != _flashControlsPathText.Text)
                    && Utils.FlashPlayerTrustedPathFound(Kernel.ConfigOptions.FlashDataPath)
                    && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_FLASH_DATA_REMOVE_TRUSTED_PATH", _dataPathText.Text, Kernel.ConfigOptions.FlashDataPath), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        Utils.FlashPlayerRemoveTrustedPath(Kernel.ConfigOptions.FlashDataPath);
                    }
                }
            }
            else // untrust
            {
                // Removes the data path that was trusted before this save, after confirmation.
                if (Kernel.ConfigOptions.FlashTrustDataPath
                && Utils.FlashPlayerTrustedPathFound(Kernel.ConfigOptions.FlashDataPath)
                && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_FLASH_REMOVE_TRUSTED_PATH", Kernel.ConfigOptions.FlashDataPath), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    Utils.FlashPlayerRemoveTrustedPath(Kernel.ConfigOptions.FlashDataPath);
                }
            }
            #endregion

            // The settings are written only after all trust comparisons, because those comparisons
            // read the old values from Kernel.ConfigOptions. Writing them earlier would make every
            // comparison find no change.
            Kernel.ConfigOptions.FlashControlPath = _flashControlsPathText.Text;
            Kernel.ConfigOptions.FlashImagePath = _imagePathText.Text;
            Kernel.ConfigOptions.FlashDataPath = _dataPathText.Text;
            Kernel.ConfigOptions.SaveFlashData = _saveDataFilesCheck.Checked;

            Kernel.ConfigOptions.FlashTrustFlashPath = _flashControlsTrustCheckbox.Checked;
            Kernel.ConfigOptions.FlashTrustImagePath = _imageTrustCheckbox.Checked;
            Kernel.ConfigOptions.FlashTrustDataPath = _dataTrustCheckbox.Checked;

            // Returns an empty string when no trust change needs a restart. Otherwise it returns
            // one message per line, at most three.
            return _restartOptions;
        }//SaveOptions()

        /// <summary>
        /// This method populates the config options.
        /// </summary>
        internal void PopulateConfigOptions()
        {
            // Setting Text raises the TextChanged handlers, so the view and delete buttons become
            // enabled for non-empty paths as a side effect.
            _flashControlsPathText.Text = Kernel.ConfigOptions.FlashControlPath;
            _imagePathText.Text = Kernel.ConfigOptions.FlashImagePath;
            _dataPathText.Text = Kernel.ConfigOptions.FlashDataPath;
            _saveDataFilesCheck.Checked = Kernel.ConfigOptions.SaveFlashData;

            _flashControlsTrustCheckbox.Checked = Kernel.ConfigOptions.FlashTrustFlashPath;
            _imageTrustCheckbox.Checked = Kernel.ConfigOptions.FlashTrustImagePath;
            _dataTrustCheckbox.Checked = Kernel.ConfigOptions.FlashTrustDataPath;

            // Runs after the values are loaded, so disabled fields still show their stored values.
            EnableConfigOptions();
        }

        /// <summary>
        /// This method enables/disables the config options.
        /// </summary>
        private void EnableConfigOptions()
        {
            // Each setting is looked up by its option name. A browse button follows its text box,
            // while the view and delete buttons are governed only by whether the path text is
            // empty.
            _flashControlsPathText.Enabled = ConfigOptions.EnableConfigOption("Flash Control Path");
            _flashControlsPathBrowseButton.Enabled = _flashControlsPathText.Enabled;

            _imagePathText.Enabled = ConfigOptions.EnableConfigOption("Flash Image Path");
            _imagePathBrowseButton.Enabled = _imagePathText.Enabled;

            _dataPathText.Enabled = ConfigOptions.EnableConfigOption("Flash Data Path");
            _XMLPathBrowseButton.Enabled = _dataPathText.Enabled; 
            
            _saveDataFilesCheck.Enabled = ConfigOptions.EnableConfigOption("Save Flash Data");

            _flashControlsTrustCheckbox.Enabled = ConfigOptions.EnableConfigOption("Trust Flash Path");
            _imageTrustCheckbox.Enabled = ConfigOptions.EnableConfigOption("Trust Image Path");
            _dataTrustCheckbox.Enabled = ConfigOptions.EnableConfigOption("Trust Data Path");
        }//EnableConfigOptions()

        #endregion

        #region Private Methods

        /// <summary>
        /// This method adds restart option.
        /// </summary>
        /// <param name="option"></param>
        internal void AddRestartOption(string option)
        {
            // An empty message is skipped so the result never contains blank lines.
            if (option.Length == 0)
                return;

            // The first message gets no leading newline. Adding "A" and then "B" gives "A", then
            // "A" + Environment.NewLine + "B".
            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
                return;
            }

            _restartOptions += Environment.NewLine + option;
        }// AddRestartOption()       

        /// <summary>
        /// This method displays files in Control path.
        /// </summary>
        private void ViewFlashFiles()
        {
            // The dialog opens in the current text box folder, and its result is ignored, so it
            // serves only to look at the files.
            _flashControlsFileBrowser.InitialDirectory = _flashControlsPathText.Text;
            _flashControlsFileBrowser.Title = Utils.GetEVRELOROfficeString("MOZ_FLASH_FILE_BROWSE_CAPTION", Utils.ProductName);
            _flashControlsFileBrowser.ShowDialog();
        }//ViewFlashFiles()

        /// <summary>
        /// This method displays files in Image path.
        /// </summary>
        private void ViewImageFiles()
        {
            // Same as ViewFlashFiles but for the image folder; nothing is done with any selection.
            _imageFileBrowser.InitialDirectory = _imagePathText.Text;
            _imageFileBrowser.Title = Utils.GetEVRELOROfficeString("MOZ_FLASH_IMAGE_FILE_BROWSE_CAPTION", Utils.ProductName);
            _imageFileBrowser.ShowDialog();
        }//ViewImageFiles()

        /// <summary>
        /// This method deletes Flash files from Control path.
        /// </summary>
        private void DeleteFlashFiles()
        {
            // A single search pattern, also shown to the user in the confirmation text.
            string fileExt = "*.swf";

            try
            {
                // Searches only the top folder. Directory.GetFiles throws on an empty or missing
                // path; that is caught below and only logged, so the user sees no message.
                string[] filesToRemove = Directory.GetFiles(_flashControlsPathText.Text, fileExt);
                if (filesToRemove.Length > 0)
                {
                    // The count is formatted with "n0", so 1234 appears as "1,234" under an en-US
                    // culture. Files are deleted only on Yes.
                    if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_DELETE_FILES", filesToRemove.Length.ToString("n0"), fileExt, _flashControlsPathText.Text), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        DeleteFiles(filesToRemove);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.OptionsFlashFilesControl.DeleteFlashFiles", ex.Message);
            }
        }//DeleteFlashFiles()

        /// <summary>
        /// This method deletes files in Image path.
        /// </summary>
        private void DeleteImageFiles()
        {
            // Display text only. Directory.GetFiles takes one pattern at a time, so each extension
            // is searched separately below.
            string fileExt = "*.bmp;*.jpg;*.png;*.gif";

            try
            {
                string[] bmpList = Directory.GetFiles(_imagePathText.Text, "*.bmp");
                string[] jpgList = Directory.GetFiles(_imagePathText.Text, "*.jpg");
                string[] pngList = Directory.GetFiles(_imagePathText.Text, "*.png");
                string[] gifList = Directory.GetFiles(_imagePathText.Text, "*.gif");

                // Total across the four lists. For example, 2 bmp, 3 jpg, 0 png and 1 gif give 6
                // for the question.
                int fileCount = bmpList.Length + jpgList.Length + pngList.Length + gifList.Length;

                // Short-circuit: no question is shown when nothing matches, and nothing is deleted
                // unless the user answers Yes.
                if ((fileCount > 0) && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_DELETE_FILES", fileCount.ToString("n0"), fileExt, _imagePathText.Text), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    DeleteFiles(bmpList);
                    DeleteFiles(jpgList);
                    DeleteFiles(pngList);
                    DeleteFiles(gifList);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.OptionsFlashFilesControl.DeleteImageFiles", ex.Message);
            }
        }//DeleteImageFiles()

        /// <summary>
        /// This method displays all the files in selected folder.
        /// </summary>
        private void ViewDataFiles()
        {
            // Opens on the data folder. Multiselect is on, but only FileName is used, which holds
            // the first selected file.
            _dataFileBrowser.InitialDirectory = _dataPathText.Text;
            _dataFileBrowser.Title = Utils.GetEVRELOROfficeString("MOZ_FLASH_DATA_FILE_BROWSE_CAPTION", Utils.ProductName);

            // Cancel or an empty selection does nothing.
            if (_dataFileBrowser.ShowDialog() == DialogResult.OK)
            {
                if (_dataFileBrowser.FileName.Length > 0)
                {
                    // The chosen file is opened through the Utils helper.
                    Utils.LaunchInternetExplorer(_dataFileBrowser.FileName);
                }
            }
        }//ViewDataFiles()

        /// <summary>
        /// This method deletes Data files (XML) from Data path.
        /// </summary>
        private void DeleteDataFiles()
        {
            // Only files whose names start with "Flash" and end in .xml or .bin are matched. Other
            // files in the folder are kept.
            string fileExt = "Flash*.xml;Flash*.bin";

            try
            {
                string[] xmlList = Directory.GetFiles(_dataPathText.Text, "Flash*.xml");
                string[] binList = Directory.GetFiles(_dataPathText.Text, "Flash*.bin");
            
                int fileCount = xmlList.Length + binList.Length;

                // Uses its own data-file question text, shown only when at least one file matched.
                if ((fileCount > 0) && (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_DELETE_FLASH_DATA_FILES", fileCount.ToString("n0"), fileExt, _dataPathText.Text), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    DeleteFiles(xmlList);
                    DeleteFiles(binList);
                }
            
                
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.OptionsFlashFilesControl.DeleteDataFiles", ex.Message);
            }
        }//DeleteDataFiles()

        /// <summary>
        /// This method deletes files from the given list.
        /// </summary>
        /// <param name="filesToDelete"></param>
        private void DeleteFiles(string[] filesToDelete)
        {
            // Each delete has its own try, so one locked or missing file is logged and the loop
            // goes on with the rest.
            for (int i = 0; i < filesToDelete.Length; i++)
            {
                try
                {
                    File.Delete(filesToDelete[i]);
                }
                catch (Exception ex)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.OptionsFlashFilesControl.DeleteFiles", ex.Message);
                }
            }
        }//DeleteFiles()

        #endregion

        #region Event Handlers

        /// <summary>
        /// The dialog is seeded with the current text and its result is ignored. On Cancel,
        /// SelectedPath keeps the seed, so the text is rewritten with the same value. An empty
        /// selection never clears the field.
        /// </summary>
        private void _XMLPathBrowseButton_Click(object sender, System.EventArgs e)
        {
            _dataPathBrowserDialog.SelectedPath = _dataPathText.Text;
            _dataPathBrowserDialog.ShowDialog();			// Show the dialog.

            if (_dataPathBrowserDialog.SelectedPath.Length > 0)
            {
                _dataPathText.Text = _dataPathBrowserDialog.SelectedPath;
            }
        }//_XMLPathBrowseButton_Click()

        /// <summary>
        /// Same browse pattern for the Flash controls folder.
        /// </summary>
        private void _flashControlsPathBrowseButton_Click(object sender, System.EventArgs e)
        {
            _flashControlsPathBrowserDialog.SelectedPath = _flashControlsPathText.Text;
            _flashControlsPathBrowserDialog.ShowDialog();			// Show the dialog.

            if (_flashControlsPathBrowserDialog.SelectedPath.Length > 0)
            {
                _flashControlsPathText.Text = _flashControlsPathBrowserDialog.SelectedPath;
            }
        }//_flashControlsPathBrowseButton_Click

        private void _viewFlashControlsButton_Click(object sender, System.EventArgs e)
        {
            ViewFlashFiles();
        }//_viewFlashControlsButton_Click()

        private void _deleteFlashControlsButton_Click(object sender, System.EventArgs e)
        {
            DeleteFlashFiles();
        }//_deleteFlashControlsButton_Click()

        private void _viewDataButton_Click(object sender, System.EventArgs e)
        {
            ViewDataFiles();
        }//_viewDataButton_Click()

        private void _deleteDataButton_Click(object sender, System.EventArgs e)
        {
            DeleteDataFiles();
        }//_deleteDataButton_Click()

        /// <summary>
        /// Same browse pattern for the image folder.
        /// </summary>
        private void _imagePathBrowseButton_Click(object sender, System.EventArgs e)
        {
            _imagePathBrowserDialog.SelectedPath = _imagePathText.Text;
            _imagePathBrowserDialog.ShowDialog();			// Show the dialog.

            if (_imagePathBrowserDialog.SelectedPath.Length > 0)
            {
                _imagePathText.Text = _imagePathBrowserDialog.SelectedPath;
            }
        }//_imagePathBrowseButton_Click()

        private void _viewImageButton_Click(object sender, System.EventArgs e)
        {
            ViewImageFiles();
        }//_viewImageButton_Click()

        private void _deleteImageButton_Click(object sender, System.EventArgs e)
        {
            DeleteImageFiles();
        }//_deleteImageButton_Click()

        /// <summary>
        /// View and delete are enabled only while a path is entered, so an empty path never reaches
        /// the dialogs or Directory.GetFiles through these buttons.
        /// </summary>
        private void _flashControlsPathText_TextChanged(object sender, System.EventArgs e)
        {
            _viewFlashControlButton.Enabled = (_flashControlsPathText.Text.Length > 0);
            _deleteFlashControlButton.Enabled = _viewFlashControlButton.Enabled;
        }//_flashControlsPathText_TextChanged()

        /// <summary>
        /// Same rule for the image buttons.
        /// </summary>
        private void _imagePathText_TextChanged(object sender, System.EventArgs e)
        {
            _viewImageButton.Enabled = (_imagePathText.Text.Length > 0);
            _deleteImageButton.Enabled = _viewImageButton.Enabled;
        }//_imagePathText_TextChanged()

        /// <summary>
        /// Same rule for the data buttons.
        /// </summary>
        private void _dataPathText_TextChanged(object sender, System.EventArgs e)
        {
            _viewDataButton.Enabled = (_dataPathText.Text.Length > 0);
            _deleteDataButton.Enabled = _viewDataButton.Enabled;
        }//_dataPathText_TextChanged()

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsFlashFilesControl));
            this._groupFlash = new System.Windows.Forms.GroupBox();
            this._dataTrustCheckbox = new System.Windows.Forms.CheckBox();
            this._imageTrustCheckbox = new System.Windows.Forms.CheckBox();
            this._flashControlsTrustCheckbox = new System.Windows.Forms.CheckBox();
            this._deleteImageButton = new System.Windows.Forms.Button();
            this._viewImageButton = new System.Windows.Forms.Button();
            this._imagePathBrowseButton = new System.Windows.Forms.Button();
            this._imagePathText = new System.Windows.Forms.TextBox();
            this._imagePathLabel = new System.Windows.Forms.Label();
            this._saveDataFilesCheck = new System.Windows.Forms.CheckBox();
            this._deleteDataButton = new System.Windows.Forms.Button();
            this._viewDataButton = new System.Windows.Forms.Button();
            this._deleteFlashControlButton = new System.Windows.Forms.Button();
            this._viewFlashControlButton = new System.Windows.Forms.Button();
            this._XMLPathBrowseButton = new System.Windows.Forms.Button();
            this._flashControlsPathBrowseButton = new System.Windows.Forms.Button();
            this._dataPathText = new System.Windows.Forms.TextBox();
            this._dataPathLabel = new System.Windows.Forms.Label();
            this._flashControlsPathText = new System.Windows.Forms.TextBox();
            this._flashControlsPathLabel = new System.Windows.Forms.Label();
            this._flashFilesGroup = new System.Windows.Forms.GroupBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._flashControlsPathBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._dataPathBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._dataFileBrowser = new System.Windows.Forms.OpenFileDialog();
            this._flashControlsFileBrowser = new System.Windows.Forms.OpenFileDialog();
            this._imageFileBrowser = new System.Windows.Forms.OpenFileDialog();
            this._imagePathBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._groupFlash.SuspendLayout();
            this._flashFilesGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupFlash
            // 
            this._groupFlash.Controls.Add(this._dataTrustCheckbox);
            this._groupFlash.Controls.Add(this._imageTrustCheckbox);
            this._groupFlash.Controls.Add(this._flashControlsTrustCheckbox);
            this._groupFlash.Controls.Add(this._deleteImageButton);
            this._groupFlash.Controls.Add(this._viewImageButton);
            this._groupFlash.Controls.Add(this._imagePathBrowseButton);
            this._groupFlash.Controls.Add(this._imagePathText);
            this._groupFlash.Controls.Add(this._imagePathLabel);
            this._groupFlash.Controls.Add(this._saveDataFilesCheck);
            this._groupFlash.Controls.Add(this._deleteDataButton);
            this._groupFlash.Controls.Add(this._viewDataButton);
            this._groupFlash.Controls.Add(this._deleteFlashControlButton);
            this._groupFlash.Controls.Add(this._viewFlashControlButton);
            this._groupFlash.Controls.Add(this._XMLPathBrowseButton);
            this._groupFlash.Controls.Add(this._flashControlsPathBrowseButton);
            this._groupFlash.Controls.Add(this._dataPathText);
            this._groupFlash.Controls.Add(this._dataPathLabel);
            this._groupFlash.Controls.Add(this._flashControlsPathText);
            this._groupFlash.Controls.Add(this._flashControlsPathLabel);
			this._mozartHelp.SetHelpString(this._groupFlash, resources.GetString("_groupFlash.HelpString"));
			resources.ApplyResources(this._groupFlash, "_groupFlash");
            this._groupFlash.Name = "_groupFlash";
			this._mozartHelp.SetShowHelp(this._groupFlash, ((bool)(resources.GetObject("_groupFlash.ShowHelp"))));
            this._groupFlash.TabStop = false;
            // 
            // _dataTrustCheckbox
            // 
			resources.ApplyResources(this._dataTrustCheckbox, "_dataTrustCheckbox");
			this._mozartHelp.SetHelpString(this._dataTrustCheckbox, resources.GetString("_dataTrustCheckbox.HelpString"));
            this._dataTrustCheckbox.Name = "_dataTrustCheckbox";
			this._mozartHelp.SetShowHelp(this._dataTrustCheckbox, ((bool)(resources.GetObject("_dataTrustCheckbox.ShowHelp"))));
            // 
            // _imageTrustCheckbox
            // 
			resources.ApplyResources(this._imageTrustCheckbox, "_imageTrustCheckbox");
			this._mozartHelp.SetHelpString(this._imageTrustCheckbox, resources.GetString("_imageTrustCheckbox.HelpString"));
            this._imageTrustCheckbox.Name = "_imageTrustCheckbox";
			this._mozartHelp.SetShowHelp(this._imageTrustCheckbox, ((bool)(resources.GetObject("_imageTrustCheckbox.ShowHelp"))));
            // 
            // _flashControlsTrustCheckbox
            // 
			resources.ApplyResources(this._flashControlsTrustCheckbox, "_flashControlsTrustCheckbox");
			this._mozartHelp.SetHelpString(this._flashControlsTrustCheckbox, resources.GetString("_flashControlsTrustCheckbox.HelpString"));
            this._flashControlsTrustCheckbox.Name = "_flashControlsTrustCheckbox";
			this._mozartHelp.SetShowHelp(this._flashControlsTrustCheckbox, ((bool)(resources.GetObject("_flashControlsTrustCheckbox.ShowHelp"))));
            // 
            // _deleteImageButton
            // 
			this._mozartHelp.SetHelpString(this._deleteImageButton, resources.GetString("_deleteImageButton.HelpString"));
			resources.ApplyResources(this._deleteImageButton, "_deleteImageButton");
            this._deleteImageButton.Name = "_deleteImageButton";
			this._mozartHelp.SetShowHelp(this._deleteImageButton, ((bool)(resources.GetObject("_deleteImageButton.ShowHelp"))));
            this._deleteImageButton.Click += new System.EventHandler(this._deleteImageButton_Click);
            // 
            // _viewImageButton
            // 
			this._mozartHelp.SetHelpString(this._viewImageButton, resources.GetString("_viewImageButton.HelpString"));
			resources.ApplyResources(this._viewImageButton, "_viewImageButton");
            this._viewImageButton.Name = "_viewImageButton";
			this._mozartHelp.SetShowHelp(this._viewImageButton, ((bool)(resources.GetObject("_viewImageButton.ShowHelp"))));
            this._viewImageButton.Click += new System.EventHandler(this._viewImageButton_Click);
            // 
            // _imagePathBrowseButton
            // 
			this._mozartHelp.SetHelpString(this._imagePathBrowseButton, resources.GetString("_imagePathBrowseButton.HelpString"));
			resources.ApplyResources(this._imagePathBrowseButton, "_imagePathBrowseButton");
            this._imagePathBrowseButton.Name = "_imagePathBrowseButton";
			this._mozartHelp.SetShowHelp(this._imagePathBrowseButton, ((bool)(resources.GetObject("_imagePathBrowseButton.ShowHelp"))));
            this._imagePathBrowseButton.Click += new System.EventHandler(this._imagePathBrowseButton_Click);
            // 
            // _imagePathText
            // 
			this._mozartHelp.SetHelpString(this._imagePathText, resources.GetString("_imagePathText.HelpString"));
			resources.ApplyResources(this._imagePathText, "_imagePathText");
            this._imagePathText.Name = "_imagePathText";
			this._mozartHelp.SetShowHelp(this._imagePathText, ((bool)(resources.GetObject("_imagePathText.ShowHelp"))));
            this._imagePathText.TextChanged += new System.EventHandler(this._imagePathText_TextChanged);
            // 
            // _imagePathLabel
            // 
			this._mozartHelp.SetHelpString(this._imagePathLabel, resources.GetString("_imagePathLabel.HelpString"));
			resources.ApplyResources(this._imagePathLabel, "_imagePathLabel");
            this._imagePathLabel.Name = "_imagePathLabel";
			this._mozartHelp.SetShowHelp(this._imagePathLabel, ((bool)(resources.GetObject("_imagePathLabel.ShowHelp"))));
            // 
            // _saveDataFilesCheck
            // 
			resources.ApplyResources(this._saveDataFilesCheck, "_saveDataFilesCheck");
			this._mozartHelp.SetHelpString(this._saveDataFilesCheck, resources.GetString("_saveDataFilesCheck.HelpString"));
            this._saveDataFilesCheck.Name = "_saveDataFilesCheck";
			this._mozartHelp.SetShowHelp(this._saveDataFilesCheck, ((bool)(resources.GetObject("_saveDataFilesCheck.ShowHelp"))));
            // 
            // _deleteDataButton
            // 
			this._mozartHelp.SetHelpString(this._deleteDataButton, resources.GetString("_deleteDataButton.HelpString"));
			resources.ApplyResources(this._deleteDataButton, "_deleteDataButton");
            this._deleteDataButton.Name = "_deleteDataButton";
			this._mozartHelp.SetShowHelp(this._deleteDataButton, ((bool)(resources.GetObject("_deleteDataButton.ShowHelp"))));
            this._deleteDataButton.Click += new System.EventHandler(this._deleteDataButton_Click);
            // 
            // _viewDataButton
            // 
			this._mozartHelp.SetHelpString(this._viewDataButton, resources.GetString("_viewDataButton.HelpString"));
			resources.ApplyResources(this._viewDataButton, "_viewDataButton");
            this._viewDataButton.Name = "_viewDataButton";
			this._mozartHelp.SetShowHelp(this._viewDataButton, ((bool)(resources.GetObject("_viewDataButton.ShowHelp"))));
            this._viewDataButton.Click += new System.EventHandler(this._viewDataButton_Click);
            // 
            // _deleteFlashControlButton
            // 
			this._mozartHelp.SetHelpString(this._deleteFlashControlButton, resources.GetString("_deleteFlashControlButton.HelpString"));
			resources.ApplyResources(this._deleteFlashControlButton, "_deleteFlashControlButton");
            this._deleteFlashControlButton.Name = "_deleteFlashControlButton";
			this._mozartHelp.SetShowHelp(this._deleteFlashControlButton, ((bool)(resources.GetObject("_deleteFlashControlButton.ShowHelp"))));
            this._deleteFlashControlButton.Click += new System.EventHandler(this._deleteFlashControlsButton_Click);
            // 
            // _viewFlashControlButton
            // 
			this._mozartHelp.SetHelpString(this._viewFlashControlButton, resources.GetString("_viewFlashControlButton.HelpString"));
			resources.ApplyResources(this._viewFlashControlButton, "_viewFlashControlButton");
            this._viewFlashControlButton.Name = "_viewFlashControlButton";
			this._mozartHelp.SetShowHelp(this._viewFlashControlButton, ((bool)(resources.GetObject("_viewFlashControlButton.ShowHelp"))));
            this._viewFlashControlButton.Click += new System.EventHandler(this._viewFlashControlsButton_Click);
            // 
            // _XMLPathBrowseButton
            // 
			this._mozartHelp.SetHelpString(this._XMLPathBrowseButton, resources.GetString("_XMLPathBrowseButton.HelpString"));
			resources.ApplyResources(this._XMLPathBrowseButton, "_XMLPathBrowseButton");
            this._XMLPathBrowseButton.Name = "_XMLPathBrowseButton";
			this._mozartHelp.SetShowHelp(this._XMLPathBrowseButton, ((bool)(resources.GetObject("_XMLPathBrowseButton.ShowHelp"))));
            this._XMLPathBrowseButton.Click += new System.EventHandler(this._XMLPathBrowseButton_Click);
            // 
            // _flashControlsPathBrowseButton
            // 
			this._mozartHelp.SetHelpString(this._flashControlsPathBrowseButton, resources.GetString("_flashControlsPathBrowseButton.HelpString"));
			resources.ApplyResources(this._flashControlsPathBrowseButton, "_flashControlsPathBrowseButton");
            this._flashControlsPathBrowseButton.Name = "_flashControlsPathBrowseButton";
			this._mozartHelp.SetShowHelp(this._flashControlsPathBrowseButton, ((bool)(resources.GetObject("_flashControlsPathBrowseButton.ShowHelp"))));
            this._flashControlsPathBrowseButton.Click += new System.EventHandler(this._flashControlsPathBrowseButton_Click);
            // 
            // _dataPathText
            // 
			this._mozartHelp.SetHelpString(this._dataPathText, resources.GetString("_dataPathText.HelpString"));
			resources.ApplyResources(this._dataPathText, "_dataPathText");
            this._dataPathText.Name = "_dataPathText";
			this._mozartHelp.SetShowHelp(this._dataPathText, ((bool)(resources.GetObject("_dataPathText.ShowHelp"))));
            this._dataPathText.TextChanged += new System.EventHandler(this._dataPathText_TextChanged);
            // 
            // _dataPathLabel
            // 
			this._mozartHelp.SetHelpString(this._dataPathLabel, resources.GetString("_dataPathLabel.HelpString"));
			resources.ApplyResources(this._dataPathLabel, "_dataPathLabel");
            this._dataPathLabel.Name = "_dataPathLabel";
			this._mozartHelp.SetShowHelp(this._dataPathLabel, ((bool)(resources.GetObject("_dataPathLabel.ShowHelp"))));
            // 
            // _flashControlsPathText
            // 
			this._mozartHelp.SetHelpString(this._flashControlsPathText, resources.GetString("_flashControlsPathText.HelpString"));
			resources.ApplyResources(this._flashControlsPathText, "_flashControlsPathText");
            this._flashControlsPathText.Name = "_flashControlsPathText";
			this._mozartHelp.SetShowHelp(this._flashControlsPathText, ((bool)(resources.GetObject("_flashControlsPathText.ShowHelp"))));
            this._flashControlsPathText.TextChanged += new System.EventHandler(this._flashControlsPathText_TextChanged);
            // 
            // _flashControlsPathLabel
            // 
			this._mozartHelp.SetHelpString(this._flashControlsPathLabel, resources.GetString("_flashControlsPathLabel.HelpString"));
			resources.ApplyResources(this._flashControlsPathLabel, "_flashControlsPathLabel");
            this._flashControlsPathLabel.Name = "_flashControlsPathLabel";
			this._mozartHelp.SetShowHelp(this._flashControlsPathLabel, ((bool)(resources.GetObject("_flashControlsPathLabel.ShowHelp"))));
            // 
            // _flashFilesGroup
            // 
            this._flashFilesGroup.Controls.Add(this._groupFlash);
			this._mozartHelp.SetHelpString(this._flashFilesGroup, resources.GetString("_flashFilesGroup.HelpString"));
			resources.ApplyResources(this._flashFilesGroup, "_flashFilesGroup");
            this._flashFilesGroup.Name = "_flashFilesGroup";
			this._mozartHelp.SetShowHelp(this._flashFilesGroup, ((bool)(resources.GetObject("_flashFilesGroup.ShowHelp"))));
            this._flashFilesGroup.TabStop = false;
            // 
            // _flashControlsPathBrowserDialog
            // 
			resources.ApplyResources(this._flashControlsPathBrowserDialog, "_flashControlsPathBrowserDialog");
            // 
            // _dataPathBrowserDialog
            // 
			resources.ApplyResources(this._dataPathBrowserDialog, "_dataPathBrowserDialog");
            // 
            // _dataFileBrowser
            // 
			resources.ApplyResources(this._dataFileBrowser, "_dataFileBrowser");
            this._dataFileBrowser.FilterIndex = 2;
            this._dataFileBrowser.Multiselect = true;
            this._dataFileBrowser.ReadOnlyChecked = true;
            this._dataFileBrowser.ShowReadOnly = true;
            // 
            // _flashControlsFileBrowser
            // 
			resources.ApplyResources(this._flashControlsFileBrowser, "_flashControlsFileBrowser");
            this._flashControlsFileBrowser.FilterIndex = 8;
            this._flashControlsFileBrowser.Multiselect = true;
            this._flashControlsFileBrowser.ShowReadOnly = true;
            // 
            // _imageFileBrowser
            // 
			resources.ApplyResources(this._imageFileBrowser, "_imageFileBrowser");
            this._imageFileBrowser.FilterIndex = 10;
            // 
            // OptionsFlashFilesControl
            // 
            this.Controls.Add(this._flashFilesGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OptionsFlashFilesControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
            this._groupFlash.ResumeLayout(false);
            this._groupFlash.PerformLayout();
            this._flashFilesGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }//Class OptionsFlashFilesControl
}//Namespace MineVio
