/*
 * A WinForms options page that loads display and search settings from ConfigOptions and
 * Kernel.ConfigOptions into its controls, lets the user edit them, and writes them back.
 * Initialize must run after construction: it clears the restart list, applies the spin bounds,
 * then fills the controls. SaveOptions copies the control states back and returns any restart
 * notes collected through AddRestartOption. Five view radio buttons stand for combinations of
 * three flags (shortcut bar, folder tree, description), and a picture box previews the chosen
 * view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelraBex;
using Kernel = BelraBex.Kernel;

using OfficeAdapters;


namespace MineVio
{
	internal class OptionsViewControl : UserControl
	{
        private ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Newline-separated restart notes. Initialize resets it to empty, AddRestartOption appends
        /// to it and SaveOptions returns it. Nothing shown clears it after saving.
        /// </summary>
        private string _restartOptions;
        /// <summary>
        /// The member order gives the image indexes 0 to 4 in _imageListLarge, so reordering
        /// members changes which preview picture each view shows.
        /// </summary>
        private enum EnumLargeIcons {ICO_FULL_VIEW, ICO_DESKTOP_VIEW, ICO_WEB_VIEW, ICO_MINIMAL_VIEW, ICO_CUSTOM_VIEW};

        #region "UI Elements"
        private System.Windows.Forms.ImageList _imageListLarge;
        private System.Windows.Forms.GroupBox _viewGroup;
        private System.Windows.Forms.GroupBox _folderDisplayGroup;
        private System.Windows.Forms.Label _searchLimitLabel2;
        private System.Windows.Forms.NumericUpDown _searchLimitSpin;
        private System.Windows.Forms.Label _searchLimitLabel1;
        private System.Windows.Forms.CheckBox _showHiddenObjectsCheck;
        private System.Windows.Forms.GroupBox _dialogViewGroup;
        private System.Windows.Forms.CheckBox _compactFolderTreeCheck;
        private System.Windows.Forms.RadioButton _minimalViewRadio;
        private System.Windows.Forms.CheckBox _smartTagCheck;
        private System.Windows.Forms.RadioButton _customViewRadio;
        private System.Windows.Forms.PictureBox _viewPictureBox;
        private System.Windows.Forms.RadioButton _webViewRadio;
        private System.Windows.Forms.RadioButton _desktopViewRadio;
        private System.Windows.Forms.RadioButton _fullViewRadio;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.NumericUpDown _browseFetchLimitSpin;
        private System.Windows.Forms.Label _fetchLabel;
        private System.Windows.Forms.CheckBox _showCreateObjectsCheck;
        #endregion

        private System.ComponentModel.IContainer components;

        public OptionsViewControl()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Set-up that must run before the page is shown or saved, because AddRestartOption and
        /// SaveOptions read _restartOptions, which stays null until this method runs.
        /// </summary>
        internal void Initialize(ApplicationAssistant appAssist)
        {
            _applicationAssistant = appAssist;
            _restartOptions = string.Empty;

            // Bounds are applied before the values are loaded, so the stored values meet the
            // configured Minimum and Maximum rather than the designer defaults.
            SetLimits();
            
            try
            {
                PopulateConfigOptions();
            }
            catch (Exception exc)
            {
                // A failure while loading is shown to the user rather than thrown, so the controls
                // set before the failure keep their new values and the rest keep designer
                // defaults.
                Utils.DisplayEVRELOROfficeError(exc.Message);
            }
        }
		internal string SaveOptions()
		{
            ConfigOptions.ShowHiddenObjects = _showHiddenObjectsCheck.Checked;

            ConfigOptions.ShowSmartTagsMenuItems = _smartTagCheck.Checked;
            ConfigOptions.CompactFolderTree = _compactFolderTreeCheck.Checked;
            Kernel.ConfigOptions.ShowCreateObjects = _showCreateObjectsCheck.Checked;

            // NumericUpDown.Value is a decimal. The cast to int drops any fraction.
            Kernel.ConfigOptions.SearchObjectsLimit = (int)_searchLimitSpin.Value;
            Kernel.ConfigOptions.SearchObjectsFetchSize = (int)_browseFetchLimitSpin.Value;

            SaveViewOptions();
    
            // Empty when no restart option was added since Initialize.
            return _restartOptions;
		}
        /// <summary>
        /// Appends one note using CRLF as the separator. For example, "A" then "B" gives "A\r\nB".
        /// An empty string is ignored, and a null option would throw on Length.
        /// </summary>
        internal void AddRestartOption(string option)
        {
            if (option.Length == 0)
            {
                return;
            }
            if (_restartOptions.Length == 0)
            {
                _restartOptions = option;
            }
            else
            {
                _restartOptions += "\r\n" + option;
            }
        }
        #region "Event Handlers"
        private void SetLimits()
        {
        	_searchLimitSpin.Minimum= Kernel.ConfigOptions.SearchObjectsLimitMinimum;
        	_searchLimitSpin.Maximum= Kernel.ConfigOptions.SearchObjectsLimitMaximum;
        	_browseFetchLimitSpin.Minimum = Kernel.ConfigOptions.SearchObjectsFetchSizeMinimum;
        	_browseFetchLimitSpin.Maximum = Kernel.ConfigOptions.SearchObjectsFetchSizeMaximum;
        }

        /// <summary>
        /// The view radios are set first, then the check boxes and spins, and only then is each
        /// control enabled or disabled according to its option.
        /// </summary>
        internal void PopulateConfigOptions()
        {
            SetViewOptions();
            _smartTagCheck.Checked = ConfigOptions.ShowSmartTagsMenuItems;
            _compactFolderTreeCheck.Checked = ConfigOptions.CompactFolderTree;
            _showCreateObjectsCheck.Checked = Kernel.ConfigOptions.ShowCreateObjects;
            _showHiddenObjectsCheck.Checked = ConfigOptions.ShowHiddenObjects;
            Utils.SetSpinValue(_browseFetchLimitSpin, Kernel.ConfigOptions.SearchObjectsFetchSize);
            Utils.SetSpinValue(_searchLimitSpin, Kernel.ConfigOptions.SearchObjectsLimit);

            EnableConfigOptions();
        }

        private void EnableConfigOptions()
        {
            // All five view radios share one enabled state, and it needs all three flags to be
            // editable, because choosing a fixed view writes all three flags.
            _fullViewRadio.Enabled = ConfigOptions.EnableConfigOption("Show Shortcut Bar") && ConfigOptions.EnableConfigOption("Show Folder Tree") && ConfigOptions.EnableConfigOption("Show Description");
            _desktopViewRadio.Enabled = _fullViewRadio.Enabled;
            _webViewRadio.Enabled = _fullViewRadio.Enabled;
            _minimalViewRadio.Enabled = _fullViewRadio.Enabled;
            _customViewRadio.Enabled = _fullViewRadio.Enabled;
            _smartTagCheck.Enabled = ConfigOptions.EnableConfigOption("Show Smart Tags Menus");
            _compactFolderTreeCheck.Enabled = ConfigOptions.EnableConfigOption("Compact Folder Tree");
            _showCreateObjectsCheck.Enabled = ConfigOptions.EnableConfigOption("Show Create Objects");
            _showHiddenObjectsCheck.Enabled = ConfigOptions.EnableConfigOption("Show Hidden Objects");

            
            _browseFetchLimitSpin.Enabled = ConfigOptions.EnableConfigOption("Search Objects Fetch");
            _fetchLabel.Enabled = _browseFetchLimitSpin.Enabled;

            _searchLimitSpin.Enabled = ConfigOptions.EnableConfigOption("Search Objects Limit");
            _searchLimitLabel1.Enabled = _searchLimitSpin.Enabled;
            _searchLimitLabel2.Enabled = _searchLimitSpin.Enabled;
        }
        /// <summary>
        /// Maps the three stored flags to a view. Full is all on. Desktop is only the folder tree.
        /// Web is only the shortcut bar. Minimal is all off. Any other mix, such as bar and tree on
        /// with description off, selects Custom.
        /// </summary>
        private void SetViewOptions()
        {
            if (ConfigOptions.ShowShortcutBar && ConfigOptions.ShowFolderTree && ConfigOptions.ShowDescription)
            {
                _fullViewRadio.Checked = true;
                // Checking a radio also raises the CheckedChanged handlers, which set the image.
                // The explicit assignment after Checked makes the chosen view's picture the final
                // one.
                _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_FULL_VIEW];
            }
            else if (!ConfigOptions.ShowShortcutBar && ConfigOptions.ShowFolderTree && !ConfigOptions.ShowDescription)
            {
                _desktopViewRadio.Checked = true;
                _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_DESKTOP_VIEW];
            }
            else if (ConfigOptions.ShowShortcutBar && !ConfigOptions.ShowFolderTree && !ConfigOptions.ShowDescription)
            {
                _webViewRadio.Checked = true;
                _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_WEB_VIEW];
            }
            else if (!ConfigOptions.ShowShortcutBar && !ConfigOptions.ShowFolderTree && !ConfigOptions.ShowDescription)
            {
                _minimalViewRadio.Checked = true;
                _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_MINIMAL_VIEW];
            }
            else
            {
                _customViewRadio.Checked = true;
                _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_CUSTOM_VIEW];
            }
        }
        /// <summary>
        /// There is no branch for Custom, so when it is selected the three flags keep their stored
        /// values and a custom mix survives a save.
        /// </summary>
        private void SaveViewOptions()
        {
            if (_fullViewRadio.Checked)
            {
                ConfigOptions.ShowShortcutBar = true;
                ConfigOptions.ShowFolderTree = true;
                ConfigOptions.ShowDescription = true;
            }
            else if (_desktopViewRadio.Checked)
            {
                ConfigOptions.ShowShortcutBar = false;
                ConfigOptions.ShowFolderTree = true;
                ConfigOptions.ShowDescription = false;
            }
            else if (_webViewRadio.Checked)
            {
                ConfigOptions.ShowShortcutBar = true;
                ConfigOptions.ShowFolderTree = false;
                ConfigOptions.ShowDescription = false;
            }
            else if (_minimalViewRadio.Checked)
            {
                ConfigOptions.ShowShortcutBar = false;
                ConfigOptions.ShowFolderTree = false;
                ConfigOptions.ShowDescription = false;
            }
        }

        /// <summary>
        /// Both spins use this as their Leave handler. On invalid text it shows the out-of-range
        /// message with the entered text and the bounds, then returns focus to the spin.
        /// </summary>
        private void ValidateSpinControl(object sender, EventArgs e)
        {
            NumericUpDown mySpin = (NumericUpDown)sender;
            if (!Utils.IsValidSpinText(mySpin))
            {
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", mySpin.Text, mySpin.Minimum.ToString(), mySpin.Maximum.ToString()));
                mySpin.Focus();
                // Selecting all of the text lets the user type a replacement value directly.
                mySpin.Select(0, mySpin.Text.Length);
            }
        }
        /// <summary>
        /// Each preview handler sets its own image and does not read Checked, so it runs both when
        /// its radio is checked and when it is unchecked.
        /// </summary>
        private void _fullViewRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_FULL_VIEW];
        }

        private void _desktopViewRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_DESKTOP_VIEW];
        }

        private void _webViewRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_WEB_VIEW];
        }

        private void _customViewRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_CUSTOM_VIEW];
        }

        private void _minimalViewRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _viewPictureBox.Image = _imageListLarge.Images[(int)EnumLargeIcons.ICO_MINIMAL_VIEW];
        }


        #endregion




		#region Component Designer generated code
		/// <summary>
		/// The image list loads its five pictures from the resource stream, and the enum indexes
		/// those pictures. Both spins are wired to ValidateSpinControl on Leave, and four of the
		/// view radios are wired to preview handlers. The create-objects box starts checked until
		/// PopulateConfigOptions replaces its value.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsViewControl));
            this._imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this._viewGroup = new System.Windows.Forms.GroupBox();
            this._folderDisplayGroup = new System.Windows.Forms.GroupBox();
            this._browseFetchLimitSpin = new System.Windows.Forms.NumericUpDown();
            this._fetchLabel = new System.Windows.Forms.Label();
            this._searchLimitLabel2 = new System.Windows.Forms.Label();
            this._searchLimitSpin = new System.Windows.Forms.NumericUpDown();
            this._searchLimitLabel1 = new System.Windows.Forms.Label();
            this._showHiddenObjectsCheck = new System.Windows.Forms.CheckBox();
            this._dialogViewGroup = new System.Windows.Forms.GroupBox();
            this._showCreateObjectsCheck = new System.Windows.Forms.CheckBox();
            this._compactFolderTreeCheck = new System.Windows.Forms.CheckBox();
            this._minimalViewRadio = new System.Windows.Forms.RadioButton();
            this._smartTagCheck = new System.Windows.Forms.CheckBox();
            this._customViewRadio = new System.Windows.Forms.RadioButton();
            this._viewPictureBox = new System.Windows.Forms.PictureBox();
            this._webViewRadio = new System.Windows.Forms.RadioButton();
            this._desktopViewRadio = new System.Windows.Forms.RadioButton();
            this._fullViewRadio = new System.Windows.Forms.RadioButton();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._viewGroup.SuspendLayout();
            this._folderDisplayGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._browseFetchLimitSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._searchLimitSpin)).BeginInit();
            this._dialogViewGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._viewPictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // _imageListLarge
            //
            this._imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListLarge.ImageStream")));
            this._imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListLarge.Images.SetKeyName(0, "");
            this._imageListLarge.Images.SetKeyName(1, "");
            this._imageListLarge.Images.SetKeyName(2, "");
            this._imageListLarge.Images.SetKeyName(3, "");
            this._imageListLarge.Images.SetKeyName(4, "");
            //
            // _viewGroup
            //
            this._viewGroup.Controls.Add(this._folderDisplayGroup);
            this._viewGroup.Controls.Add(this._dialogViewGroup);
            this._mozartHelp.SetHelpString(this._viewGroup, resources.GetString("_viewGroup.HelpString"));
            resources.ApplyResources(this._viewGroup, "_viewGroup");
            this._viewGroup.Name = "_viewGroup";
            this._mozartHelp.SetShowHelp(this._viewGroup, ((bool)(resources.GetObject("_viewGroup.ShowHelp"))));
            this._viewGroup.TabStop = false;
            //
            // _folderDisplayGroup
            //
            this._folderDisplayGroup.Controls.Add(this._browseFetchLimitSpin);
            this._folderDisplayGroup.Controls.Add(this._fetchLabel);
            this._folderDisplayGroup.Controls.Add(this._searchLimitLabel2);
            this._folderDisplayGroup.Controls.Add(this._searchLimitSpin);
            this._folderDisplayGroup.Controls.Add(this._searchLimitLabel1);
            this._folderDisplayGroup.Controls.Add(this._showHiddenObjectsCheck);
            this._mozartHelp.SetHelpString(this._folderDisplayGroup, resources.GetString("_folderDisplayGroup.HelpString"));
            resources.ApplyResources(this._folderDisplayGroup, "_folderDisplayGroup");
            this._folderDisplayGroup.Name = "_folderDisplayGroup";
            this._mozartHelp.SetShowHelp(this._folderDisplayGroup, ((bool)(resources.GetObject("_folderDisplayGroup.ShowHelp"))));
            this._folderDisplayGroup.TabStop = false;
            //
            // _browseFetchLimitSpin
            //
            this._mozartHelp.SetHelpString(this._browseFetchLimitSpin, resources.GetString("_browseFetchLimitSpin.HelpString"));
            resources.ApplyResources(this._browseFetchLimitSpin, "_browseFetchLimitSpin");
            this._browseFetchLimitSpin.Name = "_browseFetchLimitSpin";
            this._mozartHelp.SetShowHelp(this._browseFetchLimitSpin, ((bool)(resources.GetObject("_browseFetchLimitSpin.ShowHelp"))));
            this._browseFetchLimitSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
            //
            // _fetchLabel
            //
            this._mozartHelp.SetHelpString(this._fetchLabel, resources.GetString("_fetchLabel.HelpString"));
            resources.ApplyResources(this._fetchLabel, "_fetchLabel");
            this._fetchLabel.Name = "_fetchLabel";
            this._mozartHelp.SetShowHelp(this._fetchLabel, ((bool)(resources.GetObject("_fetchLabel.ShowHelp"))));
            //
            // _searchLimitLabel2
            //
            this._mozartHelp.SetHelpString(this._searchLimitLabel2, resources.GetString("_searchLimitLabel2.HelpString"));
            resources.ApplyResources(this._searchLimitLabel2, "_searchLimitLabel2");
            this._searchLimitLabel2.Name = "_searchLimitLabel2";
            this._mozartHelp.SetShowHelp(this._searchLimitLabel2, ((bool)(resources.GetObject("_searchLimitLabel2.ShowHelp"))));
            //
            // _searchLimitSpin
            //
            this._mozartHelp.SetHelpString(this._searchLimitSpin, resources.GetString("_searchLimitSpin.HelpString"));
            resources.ApplyResources(this._searchLimitSpin, "_searchLimitSpin");
            this._searchLimitSpin.Name = "_searchLimitSpin";
            this._mozartHelp.SetShowHelp(this._searchLimitSpin, ((bool)(resources.GetObject("_searchLimitSpin.ShowHelp"))));
            this._searchLimitSpin.Leave += new System.EventHandler(this.ValidateSpinControl);
            //
            // _searchLimitLabel1
            //
            this._mozartHelp.SetHelpString(this._searchLimitLabel1, resources.GetString("_searchLimitLabel1.HelpString"));
            resources.ApplyResources(this._searchLimitLabel1, "_searchLimitLabel1");
            this._searchLimitLabel1.Name = "_searchLimitLabel1";
            this._mozartHelp.SetShowHelp(this._searchLimitLabel1, ((bool)(resources.GetObject("_searchLimitLabel1.ShowHelp"))));
            //
            // _showHiddenObjectsCheck
            //
            this._mozartHelp.SetHelpString(this._showHiddenObjectsCheck, resources.GetString("_showHiddenObjectsCheck.HelpString"));
            resources.ApplyResources(this._showHiddenObjectsCheck, "_showHiddenObjectsCheck");
            this._showHiddenObjectsCheck.Name = "_showHiddenObjectsCheck";
            this._mozartHelp.SetShowHelp(this._showHiddenObjectsCheck, ((bool)(resources.GetObject("_showHiddenObjectsCheck.ShowHelp"))));
            //
            // _dialogViewGroup
            //
            this._dialogViewGroup.Controls.Add(this._showCreateObjectsCheck);
            this._dialogViewGroup.Controls.Add(this._compactFolderTreeCheck);
            this._dialogViewGroup.Controls.Add(this._minimalViewRadio);
            this._dialogViewGroup.Controls.Add(this._smartTagCheck);
            this._dialogViewGroup.Controls.Add(this._customViewRadio);
            this._dialogViewGroup.Controls.Add(this._viewPictureBox);
            this._dialogViewGroup.Controls.Add(this._webViewRadio);
            this._dialogViewGroup.Controls.Add(this._desktopViewRadio);
            this._dialogViewGroup.Controls.Add(this._fullViewRadio);
            this._mozartHelp.SetHelpString(this._dialogViewGroup, resources.GetString("_dialogViewGroup.HelpString"));
            resources.ApplyResources(this._dialogViewGroup, "_dialogViewGroup");
            this._dialogViewGroup.Name = "_dialogViewGroup";
            this._mozartHelp.SetShowHelp(this._dialogViewGroup, ((bool)(resources.GetObject("_dialogViewGroup.ShowHelp"))));
            this._dialogViewGroup.TabStop = false;
            //
            // _showCreateObjectsCheck
            //
            this._showCreateObjectsCheck.Checked = true;
            this._showCreateObjectsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._mozartHelp.SetHelpString(this._showCreateObjectsCheck, resources.GetString("_showCreateObjectsCheck.HelpString"));
            resources.ApplyResources(this._showCreateObjectsCheck, "_showCreateObjectsCheck");
            this._showCreateObjectsCheck.Name = "_showCreateObjectsCheck";
            this._mozartHelp.SetShowHelp(this._showCreateObjectsCheck, ((bool)(resources.GetObject("_showCreateObjectsCheck.ShowHelp"))));
            //
            // _compactFolderTreeCheck
            //
            this._mozartHelp.SetHelpString(this._compactFolderTreeCheck, resources.GetString("_compactFolderTreeCheck.HelpString"));
            resources.ApplyResources(this._compactFolderTreeCheck, "_compactFolderTreeCheck");
            this._compactFolderTreeCheck.Name = "_compactFolderTreeCheck";
            this._mozartHelp.SetShowHelp(this._compactFolderTreeCheck, ((bool)(resources.GetObject("_compactFolderTreeCheck.ShowHelp"))));
            //
            // _minimalViewRadio
            //
            this._mozartHelp.SetHelpString(this._minimalViewRadio, resources.GetString("_minimalViewRadio.HelpString"));
            resources.ApplyResources(this._minimalViewRadio, "_minimalViewRadio");
            this._minimalViewRadio.Name = "_minimalViewRadio";
            this._mozartHelp.SetShowHelp(this._minimalViewRadio, ((bool)(resources.GetObject("_minimalViewRadio.ShowHelp"))));
            this._minimalViewRadio.CheckedChanged += new System.EventHandler(this._minimalViewRadio_CheckedChanged);
            //
            // _smartTagCheck
            //
            this._mozartHelp.SetHelpString(this._smartTagCheck, resources.GetString("_smartTagCheck.HelpString"));
            resources.ApplyResources(this._smartTagCheck, "_smartTagCheck");
            this._smartTagCheck.Name = "_smartTagCheck";
            this._mozartHelp.SetShowHelp(this._smartTagCheck, ((bool)(resources.GetObject("_smartTagCheck.ShowHelp"))));
            //
            // _customViewRadio
            //
            this._mozartHelp.SetHelpString(this._customViewRadio, resources.GetString("_customViewRadio.HelpString"));
            resources.ApplyResources(this._customViewRadio, "_customViewRadio");
            this._customViewRadio.Name = "_customViewRadio";
            this._mozartHelp.SetShowHelp(this._customViewRadio, ((bool)(resources.GetObject("_customViewRadio.ShowHelp"))));
            this._customViewRadio.CheckedChanged += new System.EventHandler(this._customViewRadio_CheckedChanged);
            //
            // _viewPictureBox
            //
            this._mozartHelp.SetHelpString(this._viewPictureBox, resources.GetString("_viewPictureBox.HelpString"));
            resources.ApplyResources(this._viewPictureBox, "_viewPictureBox");
            this._viewPictureBox.Name = "_viewPictureBox";
            this._mozartHelp.SetShowHelp(this._viewPictureBox, ((bool)(resources.GetObject("_viewPictureBox.ShowHelp"))));
            this._viewPictureBox.TabStop = false;
            //
            // _webViewRadio
            //
            this._mozartHelp.SetHelpString(this._webViewRadio, resources.GetString("_webViewRadio.HelpString"));
            resources.ApplyResources(this._webViewRadio, "_webViewRadio");
            this._webViewRadio.Name = "_webViewRadio";
            this._mozartHelp.SetShowHelp(this._webViewRadio, ((bool)(resources.GetObject("_webViewRadio.ShowHelp"))));
            this._webViewRadio.CheckedChanged += new System.EventHandler(this._webViewRadio_CheckedChanged);
            //
            // _desktopViewRadio
            //
            this._mozartHelp.SetHelpString(this._desktopViewRadio, resources.GetString("_desktopViewRadio.HelpString"));
            resources.ApplyResources(this._desktopViewRadio, "_desktopViewRadio");
            this._desktopViewRadio.Name = "_desktopViewRadio";
            this._mozartHelp.SetShowHelp(this._desktopViewRadio, ((bool)(resources.GetObject("_desktopViewRadio.ShowHelp"))));
            this._desktopViewRadio.CheckedChanged += new System.EventHandler(this._desktopViewRadio_CheckedChanged);
            //
            // _fullViewRadio
            //
            this._mozartHelp.SetHelpString(this._fullViewRadio, resources.GetString("_fullViewRadio.HelpString"));
            resources.ApplyResources(this._fullViewRadio, "_fullViewRadio");
            this._fullViewRadio.Name = "_fullViewRadio";
            this._mozartHelp.SetShowHelp(this._fullViewRadio, ((bool)(resources.GetObject("_fullViewRadio.ShowHelp"))));
            this._fullViewRadio.CheckedChanged += new System.EventHandler(this._fullViewRadio_CheckedChanged);
            //
            // _mozartHelp
            //
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            //
            // OptionsViewControl
            //
            this.Controls.Add(this._viewGroup);
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "OptionsViewControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._viewGroup.ResumeLayout(false);
            this._folderDisplayGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._browseFetchLimitSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._searchLimitSpin)).EndInit();
            this._dialogViewGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._viewPictureBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposing the components container also disposes the image list, because the image list
		/// was created with that container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
  }
}
