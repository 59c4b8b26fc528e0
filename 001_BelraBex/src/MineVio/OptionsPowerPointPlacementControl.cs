/*
 * Shows and edits two settings for results placed into PowerPoint: where a single result goes
 * relative to the current slide or presentation, and whether multiple results share a slide or go
 * on a new one. Initialize reads both values from Kernel.ConfigOptions into two radio-button
 * groups and enables each group from its own config flag. SaveOptions maps the checked radios back
 * into the same config fields. Each Set method has a matching Get method, and both fall back to a
 * default when no case matches. Text gathered by AddRestartOption is returned by SaveOptions.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using BelraBex;
using static BelraBex.Kernel;
using OfficeAdapters;

namespace MineVio {
    internal class OptionsPowerPointPlacementControl : System.Windows.Forms.UserControl {

        #region instance variables
        ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Newline-separated text built by AddRestartOption and returned by SaveOptions; it stays
        /// null until Initialize sets it to an empty string.
        /// </summary>
        string _restartOptions;

        System.Windows.Forms.RadioButton _powerPointCurrentRadio;
        System.Windows.Forms.RadioButton _powerPointEndPresentationRadio;
        System.Windows.Forms.RadioButton _powerPointStartPresentationRadio;
        System.Windows.Forms.RadioButton _powerPointBeforeCurrentRadio;
        System.Windows.Forms.RadioButton _powerPointFollowingCurrentRadio;
        System.Windows.Forms.GroupBox _powerPointPlacementGroup;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private GroupBox _powerPointSingleReportPlacementGroup;
        private RadioButton _powerPointMultipleNewSlideRadio;
        private RadioButton _powerPointMultipleSameSlideRadio;
        private GroupBox _powerPointMultipleReportPlacementGroup;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        #endregion;

        public OptionsPowerPointPlacementControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Any exception while reading config is shown through Utils.DisplayEVRELOROfficeError
        /// instead of propagating, so the radios may be left only partly set.
        /// </summary>
        internal void Initialize(ApplicationAssistant appAssist) {
            _applicationAssistant = appAssist;
            _restartOptions = "";

            try {
                PopulateConfigOptions();
            }
            catch (System.Exception x) {
                Utils.DisplayEVRELOROfficeError(x.Message);
            }
        }

        /// <summary>
        /// Writes the radios' current choices straight into Kernel.ConfigOptions, then returns the
        /// restart text; called before Initialize, it returns null.
        /// </summary>
        internal string SaveOptions() {
            BelraBex.Kernel.ConfigOptions.PowerPointPlacementResult = GetPowerPointSingleResultPlacement();
            BelraBex.Kernel.ConfigOptions.PowerPointMultiplePlacementResult = GetPowerPointMultipleResultPlacement();

            return _restartOptions;
        }
        /// <summary>
        /// Empty strings are dropped, and the first option is stored without a separator, so adding
        /// "A" then "B" gives "A", a newline, then "B". Initialize must run first, because the
        /// Length check reads _restartOptions.
        /// </summary>
        internal void AddRestartOption(string option) {

            if (option.Length == 0)
                return;

            if (_restartOptions.Length == 0)
                _restartOptions = option;
            else
                _restartOptions = _restartOptions + System.Environment.NewLine + option;

        }
        #region utility methods
        internal void PopulateConfigOptions() {
            SetPowerPointSingleResultPlacement(BelraBex.Kernel.ConfigOptions.PowerPointPlacementResult);
            SetPowerPointMultipleResultPlacement(BelraBex.Kernel.ConfigOptions.PowerPointMultiplePlacementResult);
            EnableConfigOptions();
        }

        /// <summary>
        /// One config flag controls each group: the five single-placement radios copy the
        /// current-location radio's state, and the two multiple-placement radios copy the
        /// same-slide radio's.
        /// </summary>
        private void EnableConfigOptions() {
            _powerPointCurrentRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Result Placement");
            _powerPointFollowingCurrentRadio.Enabled = _powerPointCurrentRadio.Enabled;
            _powerPointBeforeCurrentRadio.Enabled = _powerPointCurrentRadio.Enabled;
            _powerPointStartPresentationRadio.Enabled = _powerPointCurrentRadio.Enabled;
            _powerPointEndPresentationRadio.Enabled = _powerPointCurrentRadio.Enabled;

            _powerPointMultipleSameSlideRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("PowerPoint Multiple Result Placement");
            _powerPointMultipleNewSlideRadio.Enabled = _powerPointMultipleSameSlideRadio.Enabled;
        }

        private void SetPowerPointSingleResultPlacement(EnumResultPlacement resultPlacement) {
            if (resultPlacement == EnumResultPlacement.PLACEMENT_CURRENT_LOCATION) {
                _powerPointCurrentRadio.Checked = true;
                return;
            }
            if (resultPlacement == EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT) {
                _powerPointFollowingCurrentRadio.Checked = true;
                return;
            }
            if (resultPlacement == EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEFORE_CURRENT) {
                _powerPointBeforeCurrentRadio.Checked = true;
                return;
            }
            if (resultPlacement == EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEGIN_PRESENTATION) {
                _powerPointStartPresentationRadio.Checked = true;
                return;
            }
            if (resultPlacement == EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_END_PRESENTATION) {
                _powerPointEndPresentationRadio.Checked = true;
                return;
            }

            // Any value not matched above, for example PLACEMENT_POWERPOINT_NEW_SLIDE, checks the
            // current-location radio, so it is later saved as PLACEMENT_CURRENT_LOCATION.
            _powerPointCurrentRadio.Checked = true;
        }

        private void SetPowerPointMultipleResultPlacement(EnumResultPlacement resultPlacement) {
            if (resultPlacement == EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE) {
                _powerPointMultipleSameSlideRadio.Checked = true;
                return;
            }
            if (resultPlacement == EnumResultPlacement.PLACEMENT_POWERPOINT_NEW_SLIDE) {
                _powerPointMultipleNewSlideRadio.Checked = true;
                return;
            }

            // Unmatched values default to a new slide, the same fallback
            // GetPowerPointMultipleResultPlacement uses.
            _powerPointMultipleNewSlideRadio.Checked = true;
        }


        /// <summary>
        /// Checks the radios in a fixed order and returns the first one checked; if none is
        /// checked, it returns the current-location default.
        /// </summary>
        EnumResultPlacement GetPowerPointSingleResultPlacement() {
            if (_powerPointCurrentRadio.Checked)
                return EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
            if (_powerPointFollowingCurrentRadio.Checked)
                return EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_AFTER_CURRENT;
            if (_powerPointBeforeCurrentRadio.Checked)
                return EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEFORE_CURRENT;
            if (_powerPointStartPresentationRadio.Checked)
                return EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEGIN_PRESENTATION;
            if (_powerPointEndPresentationRadio.Checked)
                return EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_END_PRESENTATION;

            return EnumResultPlacement.PLACEMENT_CURRENT_LOCATION;
        }
            
        private EnumResultPlacement GetPowerPointMultipleResultPlacement() {
            if (_powerPointMultipleSameSlideRadio.Checked)
                return EnumResultPlacement.PLACEMENT_POWERPOINT_SAME_SLIDE;
            if (_powerPointMultipleNewSlideRadio.Checked)
                return EnumResultPlacement.PLACEMENT_POWERPOINT_NEW_SLIDE;

            return EnumResultPlacement.PLACEMENT_POWERPOINT_NEW_SLIDE;
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the control tree: the outer group holds the single-placement and
        /// multiple-placement groups, and each of those holds its radios. Every layout, text and
        /// help property is read from resources by the key "controlName.Property", so a renamed
        /// control needs matching resource keys. Layout is suspended while this runs and resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsPowerPointPlacementControl));
            this._powerPointPlacementGroup = new System.Windows.Forms.GroupBox();
            this._powerPointMultipleReportPlacementGroup = new System.Windows.Forms.GroupBox();
            this._powerPointMultipleNewSlideRadio = new System.Windows.Forms.RadioButton();
            this._powerPointMultipleSameSlideRadio = new System.Windows.Forms.RadioButton();
            this._powerPointSingleReportPlacementGroup = new System.Windows.Forms.GroupBox();
            this._powerPointCurrentRadio = new System.Windows.Forms.RadioButton();
            this._powerPointEndPresentationRadio = new System.Windows.Forms.RadioButton();
            this._powerPointStartPresentationRadio = new System.Windows.Forms.RadioButton();
            this._powerPointBeforeCurrentRadio = new System.Windows.Forms.RadioButton();
            this._powerPointFollowingCurrentRadio = new System.Windows.Forms.RadioButton();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._powerPointPlacementGroup.SuspendLayout();
            this._powerPointMultipleReportPlacementGroup.SuspendLayout();
            this._powerPointSingleReportPlacementGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _powerPointPlacementGroup
            // 
            this._powerPointPlacementGroup.AccessibleDescription = resources.GetString("_powerPointPlacementGroup.AccessibleDescription");
            this._powerPointPlacementGroup.AccessibleName = resources.GetString("_powerPointPlacementGroup.AccessibleName");
            this._powerPointPlacementGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointPlacementGroup.Anchor")));
            this._powerPointPlacementGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointPlacementGroup.BackgroundImage")));
            this._powerPointPlacementGroup.Controls.Add(this._powerPointMultipleReportPlacementGroup);
            this._powerPointPlacementGroup.Controls.Add(this._powerPointSingleReportPlacementGroup);
            this._powerPointPlacementGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointPlacementGroup.Dock")));
            this._powerPointPlacementGroup.Enabled = ((bool)(resources.GetObject("_powerPointPlacementGroup.Enabled")));
            this._powerPointPlacementGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointPlacementGroup.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointPlacementGroup, resources.GetString("_powerPointPlacementGroup.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointPlacementGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointPlacementGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointPlacementGroup, resources.GetString("_powerPointPlacementGroup.HelpString"));
            this._powerPointPlacementGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointPlacementGroup.ImeMode")));
            this._powerPointPlacementGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointPlacementGroup.Location")));
            this._powerPointPlacementGroup.Name = "_powerPointPlacementGroup";
            this._powerPointPlacementGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointPlacementGroup.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointPlacementGroup, ((bool)(resources.GetObject("_powerPointPlacementGroup.ShowHelp"))));
            this._powerPointPlacementGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointPlacementGroup.Size")));
            this._powerPointPlacementGroup.TabIndex = ((int)(resources.GetObject("_powerPointPlacementGroup.TabIndex")));
            this._powerPointPlacementGroup.TabStop = false;
            this._powerPointPlacementGroup.Text = resources.GetString("_powerPointPlacementGroup.Text");
            this._powerPointPlacementGroup.Visible = ((bool)(resources.GetObject("_powerPointPlacementGroup.Visible")));
            // 
            // _powerPointMultipleReportPlacementGroup
            // 
            this._powerPointMultipleReportPlacementGroup.AccessibleDescription = resources.GetString("_powerPointMultipleReportPlacementGroup.AccessibleDescription");
            this._powerPointMultipleReportPlacementGroup.AccessibleName = resources.GetString("_powerPointMultipleReportPlacementGroup.AccessibleName");
            this._powerPointMultipleReportPlacementGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Anchor")));
            this._powerPointMultipleReportPlacementGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointMultipleReportPlacementGroup.BackgroundImage")));
            this._powerPointMultipleReportPlacementGroup.Controls.Add(this._powerPointMultipleNewSlideRadio);
            this._powerPointMultipleReportPlacementGroup.Controls.Add(this._powerPointMultipleSameSlideRadio);
            this._powerPointMultipleReportPlacementGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Dock")));
            this._powerPointMultipleReportPlacementGroup.Enabled = ((bool)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Enabled")));
            this._powerPointMultipleReportPlacementGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointMultipleReportPlacementGroup, resources.GetString("_powerPointMultipleReportPlacementGroup.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointMultipleReportPlacementGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMultipleReportPlacementGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointMultipleReportPlacementGroup, resources.GetString("_powerPointMultipleReportPlacementGroup.HelpString"));
            this._powerPointMultipleReportPlacementGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMultipleReportPlacementGroup.ImeMode")));
            this._powerPointMultipleReportPlacementGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Location")));
            this._powerPointMultipleReportPlacementGroup.Name = "_powerPointMultipleReportPlacementGroup";
            this._powerPointMultipleReportPlacementGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMultipleReportPlacementGroup.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointMultipleReportPlacementGroup, ((bool)(resources.GetObject("_powerPointMultipleReportPlacementGroup.ShowHelp"))));
            this._powerPointMultipleReportPlacementGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Size")));
            this._powerPointMultipleReportPlacementGroup.TabIndex = ((int)(resources.GetObject("_powerPointMultipleReportPlacementGroup.TabIndex")));
            this._powerPointMultipleReportPlacementGroup.TabStop = false;
            this._powerPointMultipleReportPlacementGroup.Text = resources.GetString("_powerPointMultipleReportPlacementGroup.Text");
            this._powerPointMultipleReportPlacementGroup.Visible = ((bool)(resources.GetObject("_powerPointMultipleReportPlacementGroup.Visible")));
            // 
            // _powerPointMultipleNewSlideRadio
            // 
            this._powerPointMultipleNewSlideRadio.AccessibleDescription = resources.GetString("_powerPointMultipleNewSlideRadio.AccessibleDescription");
            this._powerPointMultipleNewSlideRadio.AccessibleName = resources.GetString("_powerPointMultipleNewSlideRadio.AccessibleName");
            this._powerPointMultipleNewSlideRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMultipleNewSlideRadio.Anchor")));
            this._powerPointMultipleNewSlideRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointMultipleNewSlideRadio.Appearance")));
            this._powerPointMultipleNewSlideRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointMultipleNewSlideRadio.BackgroundImage")));
            this._powerPointMultipleNewSlideRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMultipleNewSlideRadio.CheckAlign")));
            this._powerPointMultipleNewSlideRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMultipleNewSlideRadio.Dock")));
            this._powerPointMultipleNewSlideRadio.Enabled = ((bool)(resources.GetObject("_powerPointMultipleNewSlideRadio.Enabled")));
            this._powerPointMultipleNewSlideRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointMultipleNewSlideRadio.FlatStyle")));
            this._powerPointMultipleNewSlideRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMultipleNewSlideRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointMultipleNewSlideRadio, resources.GetString("_powerPointMultipleNewSlideRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointMultipleNewSlideRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMultipleNewSlideRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointMultipleNewSlideRadio, resources.GetString("_powerPointMultipleNewSlideRadio.HelpString"));
            this._powerPointMultipleNewSlideRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointMultipleNewSlideRadio.Image")));
            this._powerPointMultipleNewSlideRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMultipleNewSlideRadio.ImageAlign")));
            this._powerPointMultipleNewSlideRadio.ImageIndex = ((int)(resources.GetObject("_powerPointMultipleNewSlideRadio.ImageIndex")));
            this._powerPointMultipleNewSlideRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMultipleNewSlideRadio.ImeMode")));
            this._powerPointMultipleNewSlideRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMultipleNewSlideRadio.Location")));
            this._powerPointMultipleNewSlideRadio.Name = "_powerPointMultipleNewSlideRadio";
            this._powerPointMultipleNewSlideRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMultipleNewSlideRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointMultipleNewSlideRadio, ((bool)(resources.GetObject("_powerPointMultipleNewSlideRadio.ShowHelp"))));
            this._powerPointMultipleNewSlideRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMultipleNewSlideRadio.Size")));
            this._powerPointMultipleNewSlideRadio.TabIndex = ((int)(resources.GetObject("_powerPointMultipleNewSlideRadio.TabIndex")));
            this._powerPointMultipleNewSlideRadio.Text = resources.GetString("_powerPointMultipleNewSlideRadio.Text");
            this._powerPointMultipleNewSlideRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMultipleNewSlideRadio.TextAlign")));
            this._powerPointMultipleNewSlideRadio.Visible = ((bool)(resources.GetObject("_powerPointMultipleNewSlideRadio.Visible")));
            // 
            // _powerPointMultipleSameSlideRadio
            // 
            this._powerPointMultipleSameSlideRadio.AccessibleDescription = resources.GetString("_powerPointMultipleSameSlideRadio.AccessibleDescription");
            this._powerPointMultipleSameSlideRadio.AccessibleName = resources.GetString("_powerPointMultipleSameSlideRadio.AccessibleName");
            this._powerPointMultipleSameSlideRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointMultipleSameSlideRadio.Anchor")));
            this._powerPointMultipleSameSlideRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointMultipleSameSlideRadio.Appearance")));
            this._powerPointMultipleSameSlideRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointMultipleSameSlideRadio.BackgroundImage")));
            this._powerPointMultipleSameSlideRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMultipleSameSlideRadio.CheckAlign")));
            this._powerPointMultipleSameSlideRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointMultipleSameSlideRadio.Dock")));
            this._powerPointMultipleSameSlideRadio.Enabled = ((bool)(resources.GetObject("_powerPointMultipleSameSlideRadio.Enabled")));
            this._powerPointMultipleSameSlideRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointMultipleSameSlideRadio.FlatStyle")));
            this._powerPointMultipleSameSlideRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointMultipleSameSlideRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointMultipleSameSlideRadio, resources.GetString("_powerPointMultipleSameSlideRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointMultipleSameSlideRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointMultipleSameSlideRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointMultipleSameSlideRadio, resources.GetString("_powerPointMultipleSameSlideRadio.HelpString"));
            this._powerPointMultipleSameSlideRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointMultipleSameSlideRadio.Image")));
            this._powerPointMultipleSameSlideRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMultipleSameSlideRadio.ImageAlign")));
            this._powerPointMultipleSameSlideRadio.ImageIndex = ((int)(resources.GetObject("_powerPointMultipleSameSlideRadio.ImageIndex")));
            this._powerPointMultipleSameSlideRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointMultipleSameSlideRadio.ImeMode")));
            this._powerPointMultipleSameSlideRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointMultipleSameSlideRadio.Location")));
            this._powerPointMultipleSameSlideRadio.Name = "_powerPointMultipleSameSlideRadio";
            this._powerPointMultipleSameSlideRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointMultipleSameSlideRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointMultipleSameSlideRadio, ((bool)(resources.GetObject("_powerPointMultipleSameSlideRadio.ShowHelp"))));
            this._powerPointMultipleSameSlideRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointMultipleSameSlideRadio.Size")));
            this._powerPointMultipleSameSlideRadio.TabIndex = ((int)(resources.GetObject("_powerPointMultipleSameSlideRadio.TabIndex")));
            this._powerPointMultipleSameSlideRadio.Text = resources.GetString("_powerPointMultipleSameSlideRadio.Text");
            this._powerPointMultipleSameSlideRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointMultipleSameSlideRadio.TextAlign")));
            this._powerPointMultipleSameSlideRadio.Visible = ((bool)(resources.GetObject("_powerPointMultipleSameSlideRadio.Visible")));
            // 
            // _powerPointSingleReportPlacementGroup
            // 
            this._powerPointSingleReportPlacementGroup.AccessibleDescription = resources.GetString("_powerPointSingleReportPlacementGroup.AccessibleDescription");
            this._powerPointSingleReportPlacementGroup.AccessibleName = resources.GetString("_powerPointSingleReportPlacementGroup.AccessibleName");
            this._powerPointSingleReportPlacementGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointSingleReportPlacementGroup.Anchor")));
            this._powerPointSingleReportPlacementGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointSingleReportPlacementGroup.BackgroundImage")));
            this._powerPointSingleReportPlacementGroup.Controls.Add(this._powerPointCurrentRadio);
            this._powerPointSingleReportPlacementGroup.Controls.Add(this._powerPointEndPresentationRadio);
            this._powerPointSingleReportPlacementGroup.Controls.Add(this._powerPointStartPresentationRadio);
            this._powerPointSingleReportPlacementGroup.Controls.Add(this._powerPointBeforeCurrentRadio);
            this._powerPointSingleReportPlacementGroup.Controls.Add(this._powerPointFollowingCurrentRadio);
            this._powerPointSingleReportPlacementGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointSingleReportPlacementGroup.Dock")));
            this._powerPointSingleReportPlacementGroup.Enabled = ((bool)(resources.GetObject("_powerPointSingleReportPlacementGroup.Enabled")));
            this._powerPointSingleReportPlacementGroup.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointSingleReportPlacementGroup.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointSingleReportPlacementGroup, resources.GetString("_powerPointSingleReportPlacementGroup.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointSingleReportPlacementGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointSingleReportPlacementGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointSingleReportPlacementGroup, resources.GetString("_powerPointSingleReportPlacementGroup.HelpString"));
            this._powerPointSingleReportPlacementGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointSingleReportPlacementGroup.ImeMode")));
            this._powerPointSingleReportPlacementGroup.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointSingleReportPlacementGroup.Location")));
            this._powerPointSingleReportPlacementGroup.Name = "_powerPointSingleReportPlacementGroup";
            this._powerPointSingleReportPlacementGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointSingleReportPlacementGroup.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointSingleReportPlacementGroup, ((bool)(resources.GetObject("_powerPointSingleReportPlacementGroup.ShowHelp"))));
            this._powerPointSingleReportPlacementGroup.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointSingleReportPlacementGroup.Size")));
            this._powerPointSingleReportPlacementGroup.TabIndex = ((int)(resources.GetObject("_powerPointSingleReportPlacementGroup.TabIndex")));
            this._powerPointSingleReportPlacementGroup.TabStop = false;
            this._powerPointSingleReportPlacementGroup.Text = resources.GetString("_powerPointSingleReportPlacementGroup.Text");
            this._powerPointSingleReportPlacementGroup.Visible = ((bool)(resources.GetObject("_powerPointSingleReportPlacementGroup.Visible")));
            // 
            // _powerPointCurrentRadio
            // 
            this._powerPointCurrentRadio.AccessibleDescription = resources.GetString("_powerPointCurrentRadio.AccessibleDescription");
            this._powerPointCurrentRadio.AccessibleName = resources.GetString("_powerPointCurrentRadio.AccessibleName");
            this._powerPointCurrentRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointCurrentRadio.Anchor")));
            this._powerPointCurrentRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointCurrentRadio.Appearance")));
            this._powerPointCurrentRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointCurrentRadio.BackgroundImage")));
            this._powerPointCurrentRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointCurrentRadio.CheckAlign")));
            this._powerPointCurrentRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointCurrentRadio.Dock")));
            this._powerPointCurrentRadio.Enabled = ((bool)(resources.GetObject("_powerPointCurrentRadio.Enabled")));
            this._powerPointCurrentRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointCurrentRadio.FlatStyle")));
            this._powerPointCurrentRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointCurrentRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointCurrentRadio, resources.GetString("_powerPointCurrentRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointCurrentRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointCurrentRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointCurrentRadio, resources.GetString("_powerPointCurrentRadio.HelpString"));
            this._powerPointCurrentRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointCurrentRadio.Image")));
            this._powerPointCurrentRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointCurrentRadio.ImageAlign")));
            this._powerPointCurrentRadio.ImageIndex = ((int)(resources.GetObject("_powerPointCurrentRadio.ImageIndex")));
            this._powerPointCurrentRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointCurrentRadio.ImeMode")));
            this._powerPointCurrentRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointCurrentRadio.Location")));
            this._powerPointCurrentRadio.Name = "_powerPointCurrentRadio";
            this._powerPointCurrentRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointCurrentRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointCurrentRadio, ((bool)(resources.GetObject("_powerPointCurrentRadio.ShowHelp"))));
            this._powerPointCurrentRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointCurrentRadio.Size")));
            this._powerPointCurrentRadio.TabIndex = ((int)(resources.GetObject("_powerPointCurrentRadio.TabIndex")));
            this._powerPointCurrentRadio.Text = resources.GetString("_powerPointCurrentRadio.Text");
            this._powerPointCurrentRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointCurrentRadio.TextAlign")));
            this._powerPointCurrentRadio.Visible = ((bool)(resources.GetObject("_powerPointCurrentRadio.Visible")));
            // 
            // _powerPointEndPresentationRadio
            // 
            this._powerPointEndPresentationRadio.AccessibleDescription = resources.GetString("_powerPointEndPresentationRadio.AccessibleDescription");
            this._powerPointEndPresentationRadio.AccessibleName = resources.GetString("_powerPointEndPresentationRadio.AccessibleName");
            this._powerPointEndPresentationRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointEndPresentationRadio.Anchor")));
            this._powerPointEndPresentationRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointEndPresentationRadio.Appearance")));
            this._powerPointEndPresentationRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointEndPresentationRadio.BackgroundImage")));
            this._powerPointEndPresentationRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointEndPresentationRadio.CheckAlign")));
            this._powerPointEndPresentationRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointEndPresentationRadio.Dock")));
            this._powerPointEndPresentationRadio.Enabled = ((bool)(resources.GetObject("_powerPointEndPresentationRadio.Enabled")));
            this._powerPointEndPresentationRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointEndPresentationRadio.FlatStyle")));
            this._powerPointEndPresentationRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointEndPresentationRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointEndPresentationRadio, resources.GetString("_powerPointEndPresentationRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointEndPresentationRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointEndPresentationRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointEndPresentationRadio, resources.GetString("_powerPointEndPresentationRadio.HelpString"));
            this._powerPointEndPresentationRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointEndPresentationRadio.Image")));
            this._powerPointEndPresentationRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointEndPresentationRadio.ImageAlign")));
            this._powerPointEndPresentationRadio.ImageIndex = ((int)(resources.GetObject("_powerPointEndPresentationRadio.ImageIndex")));
            this._powerPointEndPresentationRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointEndPresentationRadio.ImeMode")));
            this._powerPointEndPresentationRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointEndPresentationRadio.Location")));
            this._powerPointEndPresentationRadio.Name = "_powerPointEndPresentationRadio";
            this._powerPointEndPresentationRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointEndPresentationRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointEndPresentationRadio, ((bool)(resources.GetObject("_powerPointEndPresentationRadio.ShowHelp"))));
            this._powerPointEndPresentationRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointEndPresentationRadio.Size")));
            this._powerPointEndPresentationRadio.TabIndex = ((int)(resources.GetObject("_powerPointEndPresentationRadio.TabIndex")));
            this._powerPointEndPresentationRadio.Text = resources.GetString("_powerPointEndPresentationRadio.Text");
            this._powerPointEndPresentationRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointEndPresentationRadio.TextAlign")));
            this._powerPointEndPresentationRadio.Visible = ((bool)(resources.GetObject("_powerPointEndPresentationRadio.Visible")));
            // 
            // _powerPointStartPresentationRadio
            // 
            this._powerPointStartPresentationRadio.AccessibleDescription = resources.GetString("_powerPointStartPresentationRadio.AccessibleDescription");
            this._powerPointStartPresentationRadio.AccessibleName = resources.GetString("_powerPointStartPresentationRadio.AccessibleName");
            this._powerPointStartPresentationRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointStartPresentationRadio.Anchor")));
            this._powerPointStartPresentationRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointStartPresentationRadio.Appearance")));
            this._powerPointStartPresentationRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointStartPresentationRadio.BackgroundImage")));
            this._powerPointStartPresentationRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointStartPresentationRadio.CheckAlign")));
            this._powerPointStartPresentationRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointStartPresentationRadio.Dock")));
            this._powerPointStartPresentationRadio.Enabled = ((bool)(resources.GetObject("_powerPointStartPresentationRadio.Enabled")));
            this._powerPointStartPresentationRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointStartPresentationRadio.FlatStyle")));
            this._powerPointStartPresentationRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointStartPresentationRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointStartPresentationRadio, resources.GetString("_powerPointStartPresentationRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointStartPresentationRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointStartPresentationRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointStartPresentationRadio, resources.GetString("_powerPointStartPresentationRadio.HelpString"));
            this._powerPointStartPresentationRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointStartPresentationRadio.Image")));
            this._powerPointStartPresentationRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointStartPresentationRadio.ImageAlign")));
            this._powerPointStartPresentationRadio.ImageIndex = ((int)(resources.GetObject("_powerPointStartPresentationRadio.ImageIndex")));
            this._powerPointStartPresentationRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointStartPresentationRadio.ImeMode")));
            this._powerPointStartPresentationRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointStartPresentationRadio.Location")));
            this._powerPointStartPresentationRadio.Name = "_powerPointStartPresentationRadio";
            this._powerPointStartPresentationRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointStartPresentationRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointStartPresentationRadio, ((bool)(resources.GetObject("_powerPointStartPresentationRadio.ShowHelp"))));
            this._powerPointStartPresentationRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointStartPresentationRadio.Size")));
            this._powerPointStartPresentationRadio.TabIndex = ((int)(resources.GetObject("_powerPointStartPresentationRadio.TabIndex")));
            this._powerPointStartPresentationRadio.Text = resources.GetString("_powerPointStartPresentationRadio.Text");
            this._powerPointStartPresentationRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointStartPresentationRadio.TextAlign")));
            this._powerPointStartPresentationRadio.Visible = ((bool)(resources.GetObject("_powerPointStartPresentationRadio.Visible")));
            // 
            // _powerPointBeforeCurrentRadio
            // 
            this._powerPointBeforeCurrentRadio.AccessibleDescription = resources.GetString("_powerPointBeforeCurrentRadio.AccessibleDescription");
            this._powerPointBeforeCurrentRadio.AccessibleName = resources.GetString("_powerPointBeforeCurrentRadio.AccessibleName");
            this._powerPointBeforeCurrentRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointBeforeCurrentRadio.Anchor")));
            this._powerPointBeforeCurrentRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointBeforeCurrentRadio.Appearance")));
            this._powerPointBeforeCurrentRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointBeforeCurrentRadio.BackgroundImage")));
            this._powerPointBeforeCurrentRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointBeforeCurrentRadio.CheckAlign")));
            this._powerPointBeforeCurrentRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointBeforeCurrentRadio.Dock")));
            this._powerPointBeforeCurrentRadio.Enabled = ((bool)(resources.GetObject("_powerPointBeforeCurrentRadio.Enabled")));
            this._powerPointBeforeCurrentRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointBeforeCurrentRadio.FlatStyle")));
            this._powerPointBeforeCurrentRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointBeforeCurrentRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointBeforeCurrentRadio, resources.GetString("_powerPointBeforeCurrentRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointBeforeCurrentRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointBeforeCurrentRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointBeforeCurrentRadio, resources.GetString("_powerPointBeforeCurrentRadio.HelpString"));
            this._powerPointBeforeCurrentRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointBeforeCurrentRadio.Image")));
            this._powerPointBeforeCurrentRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointBeforeCurrentRadio.ImageAlign")));
            this._powerPointBeforeCurrentRadio.ImageIndex = ((int)(resources.GetObject("_powerPointBeforeCurrentRadio.ImageIndex")));
            this._powerPointBeforeCurrentRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointBeforeCurrentRadio.ImeMode")));
            this._powerPointBeforeCurrentRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointBeforeCurrentRadio.Location")));
            this._powerPointBeforeCurrentRadio.Name = "_powerPointBeforeCurrentRadio";
            this._powerPointBeforeCurrentRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointBeforeCurrentRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointBeforeCurrentRadio, ((bool)(resources.GetObject("_powerPointBeforeCurrentRadio.ShowHelp"))));
            this._powerPointBeforeCurrentRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointBeforeCurrentRadio.Size")));
            this._powerPointBeforeCurrentRadio.TabIndex = ((int)(resources.GetObject("_powerPointBeforeCurrentRadio.TabIndex")));
            this._powerPointBeforeCurrentRadio.Text = resources.GetString("_powerPointBeforeCurrentRadio.Text");
            this._powerPointBeforeCurrentRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointBeforeCurrentRadio.TextAlign")));
            this._powerPointBeforeCurrentRadio.Visible = ((bool)(resources.GetObject("_powerPointBeforeCurrentRadio.Visible")));
            // 
            // _powerPointFollowingCurrentRadio
            // 
            this._powerPointFollowingCurrentRadio.AccessibleDescription = resources.GetString("_powerPointFollowingCurrentRadio.AccessibleDescription");
            this._powerPointFollowingCurrentRadio.AccessibleName = resources.GetString("_powerPointFollowingCurrentRadio.AccessibleName");
            this._powerPointFollowingCurrentRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_powerPointFollowingCurrentRadio.Anchor")));
            this._powerPointFollowingCurrentRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("_powerPointFollowingCurrentRadio.Appearance")));
            this._powerPointFollowingCurrentRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_powerPointFollowingCurrentRadio.BackgroundImage")));
            this._powerPointFollowingCurrentRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFollowingCurrentRadio.CheckAlign")));
            this._powerPointFollowingCurrentRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_powerPointFollowingCurrentRadio.Dock")));
            this._powerPointFollowingCurrentRadio.Enabled = ((bool)(resources.GetObject("_powerPointFollowingCurrentRadio.Enabled")));
            this._powerPointFollowingCurrentRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_powerPointFollowingCurrentRadio.FlatStyle")));
            this._powerPointFollowingCurrentRadio.Font = ((System.Drawing.Font)(resources.GetObject("_powerPointFollowingCurrentRadio.Font")));
            this._mozartHelp.SetHelpKeyword(this._powerPointFollowingCurrentRadio, resources.GetString("_powerPointFollowingCurrentRadio.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this._powerPointFollowingCurrentRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_powerPointFollowingCurrentRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._powerPointFollowingCurrentRadio, resources.GetString("_powerPointFollowingCurrentRadio.HelpString"));
            this._powerPointFollowingCurrentRadio.Image = ((System.Drawing.Image)(resources.GetObject("_powerPointFollowingCurrentRadio.Image")));
            this._powerPointFollowingCurrentRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFollowingCurrentRadio.ImageAlign")));
            this._powerPointFollowingCurrentRadio.ImageIndex = ((int)(resources.GetObject("_powerPointFollowingCurrentRadio.ImageIndex")));
            this._powerPointFollowingCurrentRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_powerPointFollowingCurrentRadio.ImeMode")));
            this._powerPointFollowingCurrentRadio.Location = ((System.Drawing.Point)(resources.GetObject("_powerPointFollowingCurrentRadio.Location")));
            this._powerPointFollowingCurrentRadio.Name = "_powerPointFollowingCurrentRadio";
            this._powerPointFollowingCurrentRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_powerPointFollowingCurrentRadio.RightToLeft")));
            this._mozartHelp.SetShowHelp(this._powerPointFollowingCurrentRadio, ((bool)(resources.GetObject("_powerPointFollowingCurrentRadio.ShowHelp"))));
            this._powerPointFollowingCurrentRadio.Size = ((System.Drawing.Size)(resources.GetObject("_powerPointFollowingCurrentRadio.Size")));
            this._powerPointFollowingCurrentRadio.TabIndex = ((int)(resources.GetObject("_powerPointFollowingCurrentRadio.TabIndex")));
            this._powerPointFollowingCurrentRadio.Text = resources.GetString("_powerPointFollowingCurrentRadio.Text");
            this._powerPointFollowingCurrentRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_powerPointFollowingCurrentRadio.TextAlign")));
            this._powerPointFollowingCurrentRadio.Visible = ((bool)(resources.GetObject("_powerPointFollowingCurrentRadio.Visible")));
            // 
            // _mozartHelp
            // 
            this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
            // 
            // OptionsPowerPointPlacementControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._powerPointPlacementGroup);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OptionsPowerPointPlacementControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this._powerPointPlacementGroup.ResumeLayout(false);
            this._powerPointMultipleReportPlacementGroup.ResumeLayout(false);
            this._powerPointSingleReportPlacementGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Clean up any resources being used
        /// <summary>
        /// Disposes the designer container only on an explicit dispose and only when it exists,
        /// then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}
