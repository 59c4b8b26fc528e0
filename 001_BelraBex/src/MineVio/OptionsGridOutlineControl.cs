/*
 * A WinForms options page that loads the grid-layout and outline settings from
 * BelraBex.Kernel.ConfigOptions into radio buttons and a checkbox, and writes them back.
 * Initialize must run first: it stores the assistant, clears the restart-option text and fills the
 * controls, and it reports any load error through DisplayEVRELOROfficeError instead of rethrowing
 * it. PopulateConfigOptions sets the checked states, then EnableConfigOptions applies the
 * per-option locks. SaveOptions copies the control state back and returns the text gathered by
 * AddRestartOption. The CheckedChanged handlers bring the preview picture that matches the
 * selected radio to the front.
 */
namespace MineVio
{
    public class OptionsGridOutlineControl : System.Windows.Forms.UserControl
    {
        private OfficeAdapters.ApplicationAssistant _applicationAssistant;
        /// <summary>
        /// Newline-separated text built by AddRestartOption and returned by SaveOptions; it is null
        /// until Initialize runs, so AddRestartOption must not be called before Initialize.
        /// </summary>
        private string _restartOptions;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _gridLayoutGroup;
        private System.Windows.Forms.GroupBox _outlineLayoutGroup;
        private System.Windows.Forms.RadioButton _outlineStyleDesktopRadio;
        private System.Windows.Forms.GroupBox _headerLayoutGroup;
        private System.Windows.Forms.PictureBox _layoutOfficePicture;
        private System.Windows.Forms.RadioButton _layoutCompactRadio;
        private System.Windows.Forms.RadioButton _layoutDesktopRadio;
        private System.Windows.Forms.RadioButton _layoutWebRadio;
        private System.Windows.Forms.RadioButton _layoutOfficeRadio;
        private System.Windows.Forms.PictureBox _layoutCompactPicture;
        private System.Windows.Forms.PictureBox _layoutDesktopPicture;
        private System.Windows.Forms.PictureBox _layoutWebPicture;
        private System.Windows.Forms.CheckBox _autoOutlineCheck;
        private System.Windows.Forms.PictureBox _outlineOfficePicture;
        private System.Windows.Forms.PictureBox _outlineWebPicture;
        private System.Windows.Forms.RadioButton _outlineStyleWebRadio;

        #region Constructor, Destructor, and Initialize
        public OptionsGridOutlineControl()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
        {
            this._applicationAssistant = appAssist;
            // Cleared on every Initialize, so text gathered during an earlier run is not carried
            // over.
            this._restartOptions = string.Empty;

            try
            {
                PopulateConfigOptions();
            }
            catch (System.Exception err)
            {
                // Only the message is shown, so the controls set before the failure keep their
                // loaded values and the rest keep their designer defaults.
                BelraBex.Utils.DisplayEVRELOROfficeError(err.Message);
            }
        }
        #endregion

        internal void PopulateConfigOptions()
        {
            // On version 9 the web outline radio is forced off, and the desktop radio keeps its
            // designer default of checked; otherwise checking the web radio unchecks the desktop
            // radio, because both sit in _outlineLayoutGroup.
            if (BelraBex.Utils.OfficeAppVersion == 9f)
            {
                this._outlineStyleWebRadio.Checked = false;
                this._outlineStyleWebRadio.Enabled = false;
            }
            else
            {
                this._outlineStyleWebRadio.Checked = BelraBex.Kernel.ConfigOptions.WebOutlineStyle;
            }

            this._autoOutlineCheck.Checked = BelraBex.Kernel.ConfigOptions.AutoGroup;

            // Any EnumOption other than compact, web or desktop falls through to the office radio,
            // matching the designer default. Each Checked = true fires
            // _layoutRadio_CheckedChanged, which updates the preview picture.
            BelraBex.GridLayoutOptions layoutOptions = new BelraBex.GridLayoutOptions(BelraBex.Kernel.ConfigOptions.GridLayoutDefinition);

            if (layoutOptions.EnumOption == BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_COMPACT)
            {
                this._layoutCompactRadio.Checked = true;
            }
            else if (layoutOptions.EnumOption == BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_WEB)
            {
                this._layoutWebRadio.Checked = true;
            }
            else if (layoutOptions.EnumOption == BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_DESKTOP)
            {
                this._layoutDesktopRadio.Checked = true;
            }
            else
            {
                this._layoutOfficeRadio.Checked = true;
            }

            // This runs after the values are loaded, so the lock from the configuration decides
            // the final Enabled state of every control, except that version 9 keeps the web
            // outline radio disabled.
            EnableConfigOptions();
        }

        /// <summary>
        /// Three config keys each gate a cluster. "Web Outline Style" covers both outline radios
        /// and both outline pictures, "AutoGroup" covers the checkbox, and "Grid Layout Definition"
        /// covers all four layout radios and their pictures.
        /// </summary>
        private void EnableConfigOptions()
        {
            this._outlineStyleWebRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Web Outline Style");
            this._outlineWebPicture.Enabled = this._outlineStyleWebRadio.Enabled;
            this._outlineStyleDesktopRadio.Enabled = this._outlineStyleWebRadio.Enabled;
            this._outlineOfficePicture.Enabled = this._outlineStyleWebRadio.Enabled;
            if (BelraBex.Utils.OfficeAppVersion == 9f)
            {
                this._outlineStyleWebRadio.Enabled = false;
            }
            this._autoOutlineCheck.Enabled = BelraBex.ConfigOptions.EnableConfigOption("AutoGroup");
            this._layoutOfficeRadio.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Grid Layout Definition");
            this._layoutOfficePicture.Enabled = this._layoutOfficeRadio.Enabled;
            this._layoutWebRadio.Enabled = this._layoutOfficeRadio.Enabled;
            this._layoutWebPicture.Enabled = this._layoutOfficeRadio.Enabled;
            this._layoutDesktopRadio.Enabled = this._layoutOfficeRadio.Enabled;
            this._layoutDesktopPicture.Enabled = this._layoutOfficeRadio.Enabled;
            this._layoutCompactRadio.Enabled = this._layoutOfficeRadio.Enabled;
            this._layoutCompactPicture.Enabled = this._layoutOfficeRadio.Enabled;
        }

        /// <summary>
        /// Writes every value whether or not its control is enabled. On version 9 the web radio
        /// cannot be checked, so WebOutlineStyle is saved as false.
        /// </summary>
        internal string SaveOptions()
        {
            BelraBex.Kernel.ConfigOptions.WebOutlineStyle = this._outlineStyleWebRadio.Checked;
            BelraBex.Kernel.ConfigOptions.AutoGroup = this._autoOutlineCheck.Checked;

            //Default
            BelraBex.Kernel.ConfigOptions.GridLayoutDefinition = BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_OFFICE;

            if (this._layoutCompactRadio.Checked)
            {
                BelraBex.Kernel.ConfigOptions.GridLayoutDefinition = BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_COMPACT;
            }
            else if (this._layoutDesktopRadio.Checked)
            {
                BelraBex.Kernel.ConfigOptions.GridLayoutDefinition = BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_DESKTOP;
            }
            else if (this._layoutWebRadio.Checked)
            {
                BelraBex.Kernel.ConfigOptions.GridLayoutDefinition = BelraBex.GridLayoutOptions.EnumGridReportHeaderOptions.AS_WEB;
            }

            // Empty unless AddRestartOption received non-empty text since the last Initialize.
            return this._restartOptions;
        }

        internal void AddRestartOption(string option)
        {
            // Empty text is ignored, so no blank line is added. For example, "A", then "", then
            // "B" gives "A" + NewLine + "B".
            if (option.Length == 0)
            {
                return;
            }

            if (this._restartOptions.Length == 0)
            {
                this._restartOptions = option;
            }
            else
            {
                this._restartOptions += System.Environment.NewLine + option;
            }
        }

        /// <summary>
        /// This handler is wired to both outline radios and fires for the radio losing its check
        /// and the one gaining it. It reads the current states, so both calls give the same result.
        /// Both the desktop branch and the fallback show the office picture.
        /// </summary>
        private void _layoutOutlineRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._outlineStyleDesktopRadio.Checked)
            {
                this._outlineOfficePicture.BringToFront();
            }
            else if (this._outlineStyleWebRadio.Checked)
            {
                this._outlineWebPicture.BringToFront();
            }
            else
            {
                this._outlineOfficePicture.BringToFront();
            }
        }

        /// <summary>
        /// This handler is wired to all four layout radios. The office picture is the fallback when
        /// none is checked.
        /// </summary>
        private void _layoutRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._layoutOfficeRadio.Checked)
            {
                this._layoutOfficePicture.BringToFront();
            }
            else if (this._layoutWebRadio.Checked)
            {
                this._layoutWebPicture.BringToFront();
            }
            else if (this._layoutDesktopRadio.Checked)
            {
                this._layoutDesktopPicture.BringToFront();
            }
            else if (this._layoutCompactRadio.Checked)
            {
                this._layoutCompactPicture.BringToFront();
            }
            else
            {
                this._layoutOfficePicture.BringToFront();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is released only on an explicit dispose and only when it exists.
                // base.Dispose runs in both cases.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsGridOutlineControl));
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._gridLayoutGroup = new System.Windows.Forms.GroupBox();
            this._headerLayoutGroup = new System.Windows.Forms.GroupBox();
            this._layoutOfficePicture = new System.Windows.Forms.PictureBox();
            this._layoutCompactRadio = new System.Windows.Forms.RadioButton();
            this._layoutDesktopRadio = new System.Windows.Forms.RadioButton();
            this._layoutWebRadio = new System.Windows.Forms.RadioButton();
            this._layoutOfficeRadio = new System.Windows.Forms.RadioButton();
            this._layoutCompactPicture = new System.Windows.Forms.PictureBox();
            this._layoutDesktopPicture = new System.Windows.Forms.PictureBox();
            this._layoutWebPicture = new System.Windows.Forms.PictureBox();
            this._outlineLayoutGroup = new System.Windows.Forms.GroupBox();
            this._outlineOfficePicture = new System.Windows.Forms.PictureBox();
            this._autoOutlineCheck = new System.Windows.Forms.CheckBox();
            this._outlineStyleWebRadio = new System.Windows.Forms.RadioButton();
            this._outlineStyleDesktopRadio = new System.Windows.Forms.RadioButton();
            this._outlineWebPicture = new System.Windows.Forms.PictureBox();
            this._gridLayoutGroup.SuspendLayout();
            this._headerLayoutGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutOfficePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutCompactPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutDesktopPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutWebPicture)).BeginInit();
            this._outlineLayoutGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._outlineOfficePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._outlineWebPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _gridLayoutGroup
            // 
            this._gridLayoutGroup.AccessibleDescription = null;
            this._gridLayoutGroup.AccessibleName = null;
            resources.ApplyResources(this._gridLayoutGroup, "_gridLayoutGroup");
            this._gridLayoutGroup.BackgroundImage = null;
            this._gridLayoutGroup.Controls.Add(this._headerLayoutGroup);
            this._gridLayoutGroup.Controls.Add(this._outlineLayoutGroup);
            this._gridLayoutGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._gridLayoutGroup, null);
            this._mozartHelp.SetHelpNavigator(this._gridLayoutGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_gridLayoutGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._gridLayoutGroup, resources.GetString("_gridLayoutGroup.HelpString"));
            this._gridLayoutGroup.Name = "_gridLayoutGroup";
            this._mozartHelp.SetShowHelp(this._gridLayoutGroup, ((bool)(resources.GetObject("_gridLayoutGroup.ShowHelp"))));
            this._gridLayoutGroup.TabStop = false;
            // 
            // _headerLayoutGroup
            // 
            this._headerLayoutGroup.AccessibleDescription = null;
            this._headerLayoutGroup.AccessibleName = null;
            resources.ApplyResources(this._headerLayoutGroup, "_headerLayoutGroup");
            this._headerLayoutGroup.BackgroundImage = null;
            this._headerLayoutGroup.Controls.Add(this._layoutOfficePicture);
            this._headerLayoutGroup.Controls.Add(this._layoutCompactRadio);
            this._headerLayoutGroup.Controls.Add(this._layoutDesktopRadio);
            this._headerLayoutGroup.Controls.Add(this._layoutWebRadio);
            this._headerLayoutGroup.Controls.Add(this._layoutOfficeRadio);
            this._headerLayoutGroup.Controls.Add(this._layoutCompactPicture);
            this._headerLayoutGroup.Controls.Add(this._layoutDesktopPicture);
            this._headerLayoutGroup.Controls.Add(this._layoutWebPicture);
            this._headerLayoutGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._headerLayoutGroup, null);
            this._mozartHelp.SetHelpNavigator(this._headerLayoutGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_headerLayoutGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._headerLayoutGroup, null);
            this._headerLayoutGroup.Name = "_headerLayoutGroup";
            this._mozartHelp.SetShowHelp(this._headerLayoutGroup, ((bool)(resources.GetObject("_headerLayoutGroup.ShowHelp"))));
            this._headerLayoutGroup.TabStop = false;
            // 
            // _layoutOfficePicture
            // 
            this._layoutOfficePicture.AccessibleDescription = null;
            this._layoutOfficePicture.AccessibleName = null;
            resources.ApplyResources(this._layoutOfficePicture, "_layoutOfficePicture");
            this._layoutOfficePicture.BackgroundImage = null;
            this._layoutOfficePicture.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutOfficePicture, null);
            this._mozartHelp.SetHelpNavigator(this._layoutOfficePicture, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutOfficePicture.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutOfficePicture, null);
            this._layoutOfficePicture.ImageLocation = null;
            this._layoutOfficePicture.Name = "_layoutOfficePicture";
            this._mozartHelp.SetShowHelp(this._layoutOfficePicture, ((bool)(resources.GetObject("_layoutOfficePicture.ShowHelp"))));
            this._layoutOfficePicture.TabStop = false;
            // 
            // _layoutCompactRadio
            // 
            this._layoutCompactRadio.AccessibleDescription = null;
            this._layoutCompactRadio.AccessibleName = null;
            resources.ApplyResources(this._layoutCompactRadio, "_layoutCompactRadio");
            this._layoutCompactRadio.BackgroundImage = null;
            this._layoutCompactRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutCompactRadio, null);
            this._mozartHelp.SetHelpNavigator(this._layoutCompactRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutCompactRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutCompactRadio, resources.GetString("_layoutCompactRadio.HelpString"));
            this._layoutCompactRadio.Name = "_layoutCompactRadio";
            this._mozartHelp.SetShowHelp(this._layoutCompactRadio, ((bool)(resources.GetObject("_layoutCompactRadio.ShowHelp"))));
            this._layoutCompactRadio.UseVisualStyleBackColor = true;
            this._layoutCompactRadio.CheckedChanged += new System.EventHandler(this._layoutRadio_CheckedChanged);
            // 
            // _layoutDesktopRadio
            // 
            this._layoutDesktopRadio.AccessibleDescription = null;
            this._layoutDesktopRadio.AccessibleName = null;
            resources.ApplyResources(this._layoutDesktopRadio, "_layoutDesktopRadio");
            this._layoutDesktopRadio.BackgroundImage = null;
            this._layoutDesktopRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutDesktopRadio, null);
            this._mozartHelp.SetHelpNavigator(this._layoutDesktopRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutDesktopRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutDesktopRadio, resources.GetString("_layoutDesktopRadio.HelpString"));
            this._layoutDesktopRadio.Name = "_layoutDesktopRadio";
            this._mozartHelp.SetShowHelp(this._layoutDesktopRadio, ((bool)(resources.GetObject("_layoutDesktopRadio.ShowHelp"))));
            this._layoutDesktopRadio.UseVisualStyleBackColor = true;
            this._layoutDesktopRadio.CheckedChanged += new System.EventHandler(this._layoutRadio_CheckedChanged);
            // 
            // _layoutWebRadio
            // 
            this._layoutWebRadio.AccessibleDescription = null;
            this._layoutWebRadio.AccessibleName = null;
            resources.ApplyResources(this._layoutWebRadio, "_layoutWebRadio");
            this._layoutWebRadio.BackgroundImage = null;
            this._layoutWebRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutWebRadio, null);
            this._mozartHelp.SetHelpNavigator(this._layoutWebRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutWebRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutWebRadio, resources.GetString("_layoutWebRadio.HelpString"));
            this._layoutWebRadio.Name = "_layoutWebRadio";
            this._mozartHelp.SetShowHelp(this._layoutWebRadio, ((bool)(resources.GetObject("_layoutWebRadio.ShowHelp"))));
            this._layoutWebRadio.UseVisualStyleBackColor = true;
            this._layoutWebRadio.CheckedChanged += new System.EventHandler(this._layoutRadio_CheckedChanged);
            // 
            // _layoutOfficeRadio
            // 
            this._layoutOfficeRadio.AccessibleDescription = null;
            this._layoutOfficeRadio.AccessibleName = null;
            resources.ApplyResources(this._layoutOfficeRadio, "_layoutOfficeRadio");
            this._layoutOfficeRadio.BackgroundImage = null;
            this._layoutOfficeRadio.Checked = true;
            this._layoutOfficeRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutOfficeRadio, null);
            this._mozartHelp.SetHelpNavigator(this._layoutOfficeRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutOfficeRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutOfficeRadio, resources.GetString("_layoutOfficeRadio.HelpString"));
            this._layoutOfficeRadio.Name = "_layoutOfficeRadio";
            this._mozartHelp.SetShowHelp(this._layoutOfficeRadio, ((bool)(resources.GetObject("_layoutOfficeRadio.ShowHelp"))));
            this._layoutOfficeRadio.TabStop = true;
            this._layoutOfficeRadio.UseVisualStyleBackColor = true;
            this._layoutOfficeRadio.CheckedChanged += new System.EventHandler(this._layoutRadio_CheckedChanged);
            // 
            // _layoutCompactPicture
            // 
            this._layoutCompactPicture.AccessibleDescription = null;
            this._layoutCompactPicture.AccessibleName = null;
            resources.ApplyResources(this._layoutCompactPicture, "_layoutCompactPicture");
            this._layoutCompactPicture.BackgroundImage = null;
            this._layoutCompactPicture.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutCompactPicture, null);
            this._mozartHelp.SetHelpNavigator(this._layoutCompactPicture, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutCompactPicture.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutCompactPicture, null);
            this._layoutCompactPicture.ImageLocation = null;
            this._layoutCompactPicture.Name = "_layoutCompactPicture";
            this._mozartHelp.SetShowHelp(this._layoutCompactPicture, ((bool)(resources.GetObject("_layoutCompactPicture.ShowHelp"))));
            this._layoutCompactPicture.TabStop = false;
            // 
            // _layoutDesktopPicture
            // 
            this._layoutDesktopPicture.AccessibleDescription = null;
            this._layoutDesktopPicture.AccessibleName = null;
            resources.ApplyResources(this._layoutDesktopPicture, "_layoutDesktopPicture");
            this._layoutDesktopPicture.BackgroundImage = null;
            this._layoutDesktopPicture.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutDesktopPicture, null);
            this._mozartHelp.SetHelpNavigator(this._layoutDesktopPicture, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutDesktopPicture.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutDesktopPicture, null);
            this._layoutDesktopPicture.ImageLocation = null;
            this._layoutDesktopPicture.Name = "_layoutDesktopPicture";
            this._mozartHelp.SetShowHelp(this._layoutDesktopPicture, ((bool)(resources.GetObject("_layoutDesktopPicture.ShowHelp"))));
            this._layoutDesktopPicture.TabStop = false;
            // 
            // _layoutWebPicture
            // 
            this._layoutWebPicture.AccessibleDescription = null;
            this._layoutWebPicture.AccessibleName = null;
            resources.ApplyResources(this._layoutWebPicture, "_layoutWebPicture");
            this._layoutWebPicture.BackgroundImage = null;
            this._layoutWebPicture.Font = null;
            this._mozartHelp.SetHelpKeyword(this._layoutWebPicture, null);
            this._mozartHelp.SetHelpNavigator(this._layoutWebPicture, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_layoutWebPicture.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._layoutWebPicture, null);
            this._layoutWebPicture.ImageLocation = null;
            this._layoutWebPicture.Name = "_layoutWebPicture";
            this._mozartHelp.SetShowHelp(this._layoutWebPicture, ((bool)(resources.GetObject("_layoutWebPicture.ShowHelp"))));
            this._layoutWebPicture.TabStop = false;
            // 
            // _outlineLayoutGroup
            // 
            this._outlineLayoutGroup.AccessibleDescription = null;
            this._outlineLayoutGroup.AccessibleName = null;
            resources.ApplyResources(this._outlineLayoutGroup, "_outlineLayoutGroup");
            this._outlineLayoutGroup.BackgroundImage = null;
            this._outlineLayoutGroup.Controls.Add(this._outlineOfficePicture);
            this._outlineLayoutGroup.Controls.Add(this._autoOutlineCheck);
            this._outlineLayoutGroup.Controls.Add(this._outlineStyleWebRadio);
            this._outlineLayoutGroup.Controls.Add(this._outlineStyleDesktopRadio);
            this._outlineLayoutGroup.Controls.Add(this._outlineWebPicture);
            this._outlineLayoutGroup.Font = null;
            this._mozartHelp.SetHelpKeyword(this._outlineLayoutGroup, null);
            this._mozartHelp.SetHelpNavigator(this._outlineLayoutGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_outlineLayoutGroup.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._outlineLayoutGroup, resources.GetString("_outlineLayoutGroup.HelpString"));
            this._outlineLayoutGroup.Name = "_outlineLayoutGroup";
            this._mozartHelp.SetShowHelp(this._outlineLayoutGroup, ((bool)(resources.GetObject("_outlineLayoutGroup.ShowHelp"))));
            this._outlineLayoutGroup.TabStop = false;
            // 
            // _outlineOfficePicture
            // 
            this._outlineOfficePicture.AccessibleDescription = null;
            this._outlineOfficePicture.AccessibleName = null;
            resources.ApplyResources(this._outlineOfficePicture, "_outlineOfficePicture");
            this._outlineOfficePicture.BackgroundImage = null;
            this._outlineOfficePicture.Font = null;
            this._mozartHelp.SetHelpKeyword(this._outlineOfficePicture, null);
            this._mozartHelp.SetHelpNavigator(this._outlineOfficePicture, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_outlineOfficePicture.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._outlineOfficePicture, null);
            this._outlineOfficePicture.ImageLocation = null;
            this._outlineOfficePicture.Name = "_outlineOfficePicture";
            this._mozartHelp.SetShowHelp(this._outlineOfficePicture, ((bool)(resources.GetObject("_outlineOfficePicture.ShowHelp"))));
            this._outlineOfficePicture.TabStop = false;
            // 
            // _autoOutlineCheck
            // 
            this._autoOutlineCheck.AccessibleDescription = null;
            this._autoOutlineCheck.AccessibleName = null;
            resources.ApplyResources(this._autoOutlineCheck, "_autoOutlineCheck");
            this._autoOutlineCheck.BackgroundImage = null;
            this._autoOutlineCheck.Font = null;
            this._mozartHelp.SetHelpKeyword(this._autoOutlineCheck, null);
            this._mozartHelp.SetHelpNavigator(this._autoOutlineCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_autoOutlineCheck.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._autoOutlineCheck, resources.GetString("_autoOutlineCheck.HelpString"));
            this._autoOutlineCheck.Name = "_autoOutlineCheck";
            this._mozartHelp.SetShowHelp(this._autoOutlineCheck, ((bool)(resources.GetObject("_autoOutlineCheck.ShowHelp"))));
            this._autoOutlineCheck.UseVisualStyleBackColor = true;
            // 
            // _outlineStyleWebRadio
            // 
            this._outlineStyleWebRadio.AccessibleDescription = null;
            this._outlineStyleWebRadio.AccessibleName = null;
            resources.ApplyResources(this._outlineStyleWebRadio, "_outlineStyleWebRadio");
            this._outlineStyleWebRadio.BackgroundImage = null;
            this._outlineStyleWebRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._outlineStyleWebRadio, null);
            this._mozartHelp.SetHelpNavigator(this._outlineStyleWebRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_outlineStyleWebRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._outlineStyleWebRadio, resources.GetString("_outlineStyleWebRadio.HelpString"));
            this._outlineStyleWebRadio.Name = "_outlineStyleWebRadio";
            this._mozartHelp.SetShowHelp(this._outlineStyleWebRadio, ((bool)(resources.GetObject("_outlineStyleWebRadio.ShowHelp"))));
            this._outlineStyleWebRadio.CheckedChanged += new System.EventHandler(this._layoutOutlineRadio_CheckedChanged);
            // 
            // _outlineStyleDesktopRadio
            // 
            this._outlineStyleDesktopRadio.AccessibleDescription = null;
            this._outlineStyleDesktopRadio.AccessibleName = null;
            resources.ApplyResources(this._outlineStyleDesktopRadio, "_outlineStyleDesktopRadio");
            this._outlineStyleDesktopRadio.BackgroundImage = null;
            this._outlineStyleDesktopRadio.Checked = true;
            this._outlineStyleDesktopRadio.Font = null;
            this._mozartHelp.SetHelpKeyword(this._outlineStyleDesktopRadio, null);
            this._mozartHelp.SetHelpNavigator(this._outlineStyleDesktopRadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_outlineStyleDesktopRadio.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._outlineStyleDesktopRadio, resources.GetString("_outlineStyleDesktopRadio.HelpString"));
            this._outlineStyleDesktopRadio.Name = "_outlineStyleDesktopRadio";
            this._mozartHelp.SetShowHelp(this._outlineStyleDesktopRadio, ((bool)(resources.GetObject("_outlineStyleDesktopRadio.ShowHelp"))));
            this._outlineStyleDesktopRadio.TabStop = true;
            this._outlineStyleDesktopRadio.CheckedChanged += new System.EventHandler(this._layoutOutlineRadio_CheckedChanged);
            // 
            // _outlineWebPicture
            // 
            this._outlineWebPicture.AccessibleDescription = null;
            this._outlineWebPicture.AccessibleName = null;
            resources.ApplyResources(this._outlineWebPicture, "_outlineWebPicture");
            this._outlineWebPicture.BackgroundImage = null;
            this._outlineWebPicture.Font = null;
            this._mozartHelp.SetHelpKeyword(this._outlineWebPicture, null);
            this._mozartHelp.SetHelpNavigator(this._outlineWebPicture, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_outlineWebPicture.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this._outlineWebPicture, null);
            this._outlineWebPicture.ImageLocation = null;
            this._outlineWebPicture.Name = "_outlineWebPicture";
            this._mozartHelp.SetShowHelp(this._outlineWebPicture, ((bool)(resources.GetObject("_outlineWebPicture.ShowHelp"))));
            this._outlineWebPicture.TabStop = false;
            // 
            // OptionsGridOutlineControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this._gridLayoutGroup);
            this.Font = null;
            this._mozartHelp.SetHelpKeyword(this, null);
            this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this._mozartHelp.SetHelpString(this, null);
            this.Name = "OptionsGridOutlineControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._gridLayoutGroup.ResumeLayout(false);
            this._headerLayoutGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._layoutOfficePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutCompactPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutDesktopPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutWebPicture)).EndInit();
            this._outlineLayoutGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._outlineOfficePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._outlineWebPicture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
