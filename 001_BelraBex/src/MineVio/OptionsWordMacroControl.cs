/*
 * Edits the Word macro settings held in Kernel.ConfigOptions through six check box and text box
 * pairs, split into report and document groups, plus a cancel-on-error check box. Initialize
 * clears the pending restart text and loads the controls from the config. Loading ends with
 * EnableConfigOptions, which applies per-option locks from ConfigOptions.EnableConfigOption. A
 * macro text box is usable only when its check box is both enabled and checked, and
 * MacroCheckedChanged keeps that rule as the user clicks. SaveOptions writes every control back to
 * the config and returns the restart messages gathered by AddRestartOption.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using BelraBex;
using Form=System.Windows.Forms.Form;
using OfficeAdapters;

namespace MineVio
{
	/// <summary>
	/// The designer sets the controls to their defaults in the constructor, and they stay that way
	/// until Initialize loads real values.
	/// </summary>
	internal class OptionsWordMacroControl : UserControl
    {
        #region Constructor

        public OptionsWordMacroControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Stays null until Initialize stores the assistant passed in.
        /// </summary>
        private ApplicationAssistant _applicationAssistant = null;

        /// <summary>
        /// A newline-separated list of messages that AddRestartOption builds up and SaveOptions
        /// returns. Initialize resets it to empty.
        /// </summary>
        private string _restartOptions = String.Empty;

        #endregion

        #region Methods

        #region Init Methods

        /// <summary>
        /// The restart text is cleared before loading so that messages from an earlier use of the
        /// control do not carry over. A load error is shown to the user and not rethrown, so the
        /// controls may be left only partly filled.
        /// </summary>
        internal void Initialize(ApplicationAssistant appAssist)
        {
            _applicationAssistant = appAssist;
            _restartOptions = String.Empty;
            try
            {
                PopulateConfigOptions();
            }
            catch(Exception ex)
            {
                Utils.DisplayEVRELOROfficeError(ex.Message);
            }
        }

        #endregion

        #region Save and Add Restart Options

        /// <summary>
        /// Each value is copied whether or not its control is enabled, so a macro name stays saved
        /// even when its check box is cleared. The restart text is not reset here, so calling this
        /// again returns the same messages until Initialize runs.
        /// </summary>
        internal string SaveOptions()
        {
            Kernel.ConfigOptions.WordMacroRunPreExecute = _wordReportPreExecuteMacroCheck.Checked;
            Kernel.ConfigOptions.WordMacroPreExecute = _wordReportPreExecuteMacroText.Text;
            Kernel.ConfigOptions.WordMacroRunPreDisplay = _wordReportPreDisplayMacroCheck.Checked;
            Kernel.ConfigOptions.WordMacroPreDisplay = _wordReportPreDisplayMacroText.Text;
            Kernel.ConfigOptions.WordMacroRunPostDisplay = _wordReportPostDisplayMacroCheck.Checked;
            Kernel.ConfigOptions.WordMacroPostDisplay = _wordReportPostDisplayMacroText.Text;
            
            Kernel.ConfigOptions.WordMacroRunPreExecuteRS = _wordDocumentPreExecuteMacroCheck.Checked;
            Kernel.ConfigOptions.WordMacroPreExecuteRS = _wordDocumentPreExecuteMacroText.Text;
            Kernel.ConfigOptions.WordMacroRunPreDisplayRS = _wordDocumentPreDisplayMacroCheck.Checked;
            Kernel.ConfigOptions.WordMacroPreDisplayRS = _wordDocumentPreDisplayMacroText.Text;
            Kernel.ConfigOptions.WordMacroRunPostDisplayRS = _wordDocumentPostDisplayMacroCheck.Checked;
            Kernel.ConfigOptions.WordMacroPostDisplayRS = _wordDocumentPostDisplayMacroText.Text;
            
            Kernel.ConfigOptions.WordMacroCancelOnError = _wordMacroCancelOnErrorCheck.Checked;

            return _restartOptions;
        }

        /// <summary>
        /// An empty option is ignored and a null option throws when Length is read. Duplicates are
        /// not filtered out. For example, adding "A", then "", then "B" gives "A" + NewLine + "B".
        /// </summary>
        internal void AddRestartOption(string option)
        {
            if (option.Length == 0)
                return;
            if (_restartOptions.Length == 0)
                _restartOptions = option;
            else
                _restartOptions = _restartOptions + Environment.NewLine + option;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Any later call reloads from the config and overwrites edits that were not saved.
        /// </summary>
        internal void PopulateConfigOptions()
        {
            _wordReportPreExecuteMacroCheck.Checked = Kernel.ConfigOptions.WordMacroRunPreExecute;
            _wordReportPreExecuteMacroText.Text = Kernel.ConfigOptions.WordMacroPreExecute;
            _wordReportPreDisplayMacroCheck.Checked = Kernel.ConfigOptions.WordMacroRunPreDisplay;
            _wordReportPreDisplayMacroText.Text = Kernel.ConfigOptions.WordMacroPreDisplay;
            _wordReportPostDisplayMacroCheck.Checked = Kernel.ConfigOptions.WordMacroRunPostDisplay;
            _wordReportPostDisplayMacroText.Text = Kernel.ConfigOptions.WordMacroPostDisplay;

            _wordDocumentPreExecuteMacroCheck.Checked = Kernel.ConfigOptions.WordMacroRunPreExecuteRS;
            _wordDocumentPreExecuteMacroText.Text = Kernel.ConfigOptions.WordMacroPreExecuteRS;
            _wordDocumentPreDisplayMacroCheck.Checked = Kernel.ConfigOptions.WordMacroRunPreDisplayRS;
            _wordDocumentPreDisplayMacroText.Text = Kernel.ConfigOptions.WordMacroPreDisplayRS;
            _wordDocumentPostDisplayMacroCheck.Checked = Kernel.ConfigOptions.WordMacroRunPostDisplayRS;
            _wordDocumentPostDisplayMacroText.Text = Kernel.ConfigOptions.WordMacroPostDisplayRS;
            
            _wordMacroCancelOnErrorCheck.Checked = Kernel.ConfigOptions.WordMacroCancelOnError;

            // Setting Checked above raises MacroCheckedChanged, which may run before the locks
            // are set on the check boxes. This call must come last so the administrator locks
            // are applied again.
            EnableConfigOptions();
        }

        /// <summary>
        /// Each check box is unlocked by a lookup keyed by a string name. Its text box also needs
        /// the check box to be checked. So if the lookup returns false and the box is checked, the
        /// text box is still disabled. The cancel-on-error box has no text box and only gets its
        /// lock.
        /// </summary>
        private void EnableConfigOptions()
        {
            _wordReportPreExecuteMacroCheck.Enabled = ConfigOptions.EnableConfigOption("Word Pre-Execute Macro");
            _wordReportPreExecuteMacroText.Enabled = _wordReportPreExecuteMacroCheck.Enabled && _wordReportPreExecuteMacroCheck.Checked;
            _wordReportPreDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption("Word Pre-Display Macro");
            _wordReportPreDisplayMacroText.Enabled = _wordReportPreDisplayMacroCheck.Enabled && _wordReportPreDisplayMacroCheck.Checked;
            _wordReportPostDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption("Word Post-Display Macro");
            _wordReportPostDisplayMacroText.Enabled = _wordReportPostDisplayMacroCheck.Enabled && _wordReportPostDisplayMacroCheck.Checked;

            _wordDocumentPreExecuteMacroCheck.Enabled = ConfigOptions.EnableConfigOption("Word Pre-Execute Macro RS");
            _wordDocumentPreExecuteMacroText.Enabled = _wordDocumentPreExecuteMacroCheck.Enabled && _wordDocumentPreExecuteMacroCheck.Checked;
            _wordDocumentPreDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption("Word Pre-Display Macro RS");
            _wordDocumentPreDisplayMacroText.Enabled = _wordDocumentPreDisplayMacroCheck.Enabled && _wordDocumentPreDisplayMacroCheck.Checked;
            _wordDocumentPostDisplayMacroCheck.Enabled = ConfigOptions.EnableConfigOption("Word Post-Display Macro RS");
            _wordDocumentPostDisplayMacroText.Enabled = _wordDocumentPostDisplayMacroCheck.Enabled && _wordDocumentPostDisplayMacroCheck.Checked;
            
            _wordMacroCancelOnErrorCheck.Enabled = ConfigOptions.EnableConfigOption("Word Macro Cancel On Error Word");
        }

        #endregion

        #region Component control event handlers

        /// <summary>
        /// All six macro check boxes share this handler, and it refreshes every text box, not only
        /// the sender's. It looks at Enabled and Checked, and the cancel-on-error box is not wired
        /// to it.
        /// </summary>
        private void MacroCheckedChanged(object sender, EventArgs e)
        {
            // This is the same formula EnableConfigOptions uses. If the two ever differ, a text
            // box's state will depend on whether a load or a click ran last.
            _wordReportPreExecuteMacroText.Enabled = _wordReportPreExecuteMacroCheck.Enabled && _wordReportPreExecuteMacroCheck.Checked;
            _wordReportPreDisplayMacroText.Enabled = _wordReportPreDisplayMacroCheck.Enabled && _wordReportPreDisplayMacroCheck.Checked;
            _wordReportPostDisplayMacroText.Enabled = _wordReportPostDisplayMacroCheck.Enabled && _wordReportPostDisplayMacroCheck.Checked;

            _wordDocumentPreExecuteMacroText.Enabled = _wordDocumentPreExecuteMacroCheck.Enabled && _wordDocumentPreExecuteMacroCheck.Checked;
            _wordDocumentPreDisplayMacroText.Enabled = _wordDocumentPreDisplayMacroCheck.Enabled && _wordDocumentPreDisplayMacroCheck.Checked;
            _wordDocumentPostDisplayMacroText.Enabled = _wordDocumentPostDisplayMacroCheck.Enabled && _wordDocumentPostDisplayMacroCheck.Checked;
        }

        #endregion

        #endregion

        #region Generated Code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Gives each control a help string and a ShowHelp flag, both read from the resource file.
        /// </summary>
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.GroupBox _wordReportMacroGroup;

		/// <summary>
		/// Text, layout and help come from resources looked up by the string keys passed to
		/// ApplyResources, GetString and GetObject, so those keys must match the entries in the
		/// resource file. Only the six macro check boxes are wired to MacroCheckedChanged.
		/// SuspendLayout and ResumeLayout bracket the setup so that layout runs once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsWordMacroControl));
            this._wordMacroGroup = new System.Windows.Forms.GroupBox();
            this._wordDocumentMacroGroup = new System.Windows.Forms.GroupBox();
            this._wordDocumentPostDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            this._wordDocumentPreDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            this._wordDocumentPreExecuteMacroCheck = new System.Windows.Forms.CheckBox();
            this._wordDocumentPostDisplayMacroText = new System.Windows.Forms.TextBox();
            this._wordDocumentPreDisplayMacroText = new System.Windows.Forms.TextBox();
            this._wordDocumentPreExecuteMacroText = new System.Windows.Forms.TextBox();
            this._wordReportMacroGroup = new System.Windows.Forms.GroupBox();
            this._wordReportPostDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            this._wordReportPreDisplayMacroCheck = new System.Windows.Forms.CheckBox();
            this._wordReportPreExecuteMacroCheck = new System.Windows.Forms.CheckBox();
            this._wordReportPostDisplayMacroText = new System.Windows.Forms.TextBox();
            this._wordReportPreDisplayMacroText = new System.Windows.Forms.TextBox();
            this._wordReportPreExecuteMacroText = new System.Windows.Forms.TextBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._wordMacroCancelOnErrorCheck = new System.Windows.Forms.CheckBox();
            this._wordMacroGroup.SuspendLayout();
            this._wordDocumentMacroGroup.SuspendLayout();
            this._wordReportMacroGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _wordMacroGroup
            // 
            this._wordMacroGroup.Controls.Add(this._wordMacroCancelOnErrorCheck);
            this._wordMacroGroup.Controls.Add(this._wordDocumentMacroGroup);
            this._wordMacroGroup.Controls.Add(this._wordReportMacroGroup);
            resources.ApplyResources(this._wordMacroGroup, "_wordMacroGroup");
            this._wordMacroGroup.Name = "_wordMacroGroup";
            this._mozartHelp.SetShowHelp(this._wordMacroGroup, ((bool)(resources.GetObject("_wordMacroGroup.ShowHelp"))));
            this._wordMacroGroup.TabStop = false;
            // 
            // _wordDocumentMacroGroup
            // 
            this._wordDocumentMacroGroup.Controls.Add(this._wordDocumentPostDisplayMacroCheck);
            this._wordDocumentMacroGroup.Controls.Add(this._wordDocumentPreDisplayMacroCheck);
            this._wordDocumentMacroGroup.Controls.Add(this._wordDocumentPreExecuteMacroCheck);
            this._wordDocumentMacroGroup.Controls.Add(this._wordDocumentPostDisplayMacroText);
            this._wordDocumentMacroGroup.Controls.Add(this._wordDocumentPreDisplayMacroText);
            this._wordDocumentMacroGroup.Controls.Add(this._wordDocumentPreExecuteMacroText);
            this._mozartHelp.SetHelpString(this._wordDocumentMacroGroup, resources.GetString("_wordDocumentMacroGroup.HelpString"));
            resources.ApplyResources(this._wordDocumentMacroGroup, "_wordDocumentMacroGroup");
            this._wordDocumentMacroGroup.Name = "_wordDocumentMacroGroup";
            this._mozartHelp.SetShowHelp(this._wordDocumentMacroGroup, ((bool)(resources.GetObject("_wordDocumentMacroGroup.ShowHelp"))));
            this._wordDocumentMacroGroup.TabStop = false;
            // 
            // _wordDocumentPostDisplayMacroCheck
            // 
            this._mozartHelp.SetHelpString(this._wordDocumentPostDisplayMacroCheck, resources.GetString("_wordDocumentPostDisplayMacroCheck.HelpString"));
            resources.ApplyResources(this._wordDocumentPostDisplayMacroCheck, "_wordDocumentPostDisplayMacroCheck");
            this._wordDocumentPostDisplayMacroCheck.Name = "_wordDocumentPostDisplayMacroCheck";
            this._mozartHelp.SetShowHelp(this._wordDocumentPostDisplayMacroCheck, ((bool)(resources.GetObject("_wordDocumentPostDisplayMacroCheck.ShowHelp"))));
            this._wordDocumentPostDisplayMacroCheck.UseVisualStyleBackColor = true;
            this._wordDocumentPostDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
            // 
            // _wordDocumentPreDisplayMacroCheck
            // 
            this._mozartHelp.SetHelpString(this._wordDocumentPreDisplayMacroCheck, resources.GetString("_wordDocumentPreDisplayMacroCheck.HelpString"));
            resources.ApplyResources(this._wordDocumentPreDisplayMacroCheck, "_wordDocumentPreDisplayMacroCheck");
            this._wordDocumentPreDisplayMacroCheck.Name = "_wordDocumentPreDisplayMacroCheck";
            this._mozartHelp.SetShowHelp(this._wordDocumentPreDisplayMacroCheck, ((bool)(resources.GetObject("_wordDocumentPreDisplayMacroCheck.ShowHelp"))));
            this._wordDocumentPreDisplayMacroCheck.UseVisualStyleBackColor = true;
            this._wordDocumentPreDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
            // 
            // _wordDocumentPreExecuteMacroCheck
            // 
            this._mozartHelp.SetHelpString(this._wordDocumentPreExecuteMacroCheck, resources.GetString("_wordDocumentPreExecuteMacroCheck.HelpString"));
            resources.ApplyResources(this._wordDocumentPreExecuteMacroCheck, "_wordDocumentPreExecuteMacroCheck");
            this._wordDocumentPreExecuteMacroCheck.Name = "_wordDocumentPreExecuteMacroCheck";
            this._mozartHelp.SetShowHelp(this._wordDocumentPreExecuteMacroCheck, ((bool)(resources.GetObject("_wordDocumentPreExecuteMacroCheck.ShowHelp"))));
            this._wordDocumentPreExecuteMacroCheck.UseVisualStyleBackColor = true;
            this._wordDocumentPreExecuteMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
            // 
            // _wordDocumentPostDisplayMacroText
            // 
            this._mozartHelp.SetHelpString(this._wordDocumentPostDisplayMacroText, resources.GetString("_wordDocumentPostDisplayMacroText.HelpString"));
            resources.ApplyResources(this._wordDocumentPostDisplayMacroText, "_wordDocumentPostDisplayMacroText");
            this._wordDocumentPostDisplayMacroText.Name = "_wordDocumentPostDisplayMacroText";
            this._mozartHelp.SetShowHelp(this._wordDocumentPostDisplayMacroText, ((bool)(resources.GetObject("_wordDocumentPostDisplayMacroText.ShowHelp"))));
            // 
            // _wordDocumentPreDisplayMacroText
            // 
            this._mozartHelp.SetHelpString(this._wordDocumentPreDisplayMacroText, resources.GetString("_wordDocumentPreDisplayMacroText.HelpString"));
            resources.ApplyResources(this._wordDocumentPreDisplayMacroText, "_wordDocumentPreDisplayMacroText");
            this._wordDocumentPreDisplayMacroText.Name = "_wordDocumentPreDisplayMacroText";
            this._mozartHelp.SetShowHelp(this._wordDocumentPreDisplayMacroText, ((bool)(resources.GetObject("_wordDocumentPreDisplayMacroText.ShowHelp"))));
            // 
            // _wordDocumentPreExecuteMacroText
            // 
            this._mozartHelp.SetHelpString(this._wordDocumentPreExecuteMacroText, resources.GetString("_wordDocumentPreExecuteMacroText.HelpString"));
            resources.ApplyResources(this._wordDocumentPreExecuteMacroText, "_wordDocumentPreExecuteMacroText");
            this._wordDocumentPreExecuteMacroText.Name = "_wordDocumentPreExecuteMacroText";
            this._mozartHelp.SetShowHelp(this._wordDocumentPreExecuteMacroText, ((bool)(resources.GetObject("_wordDocumentPreExecuteMacroText.ShowHelp"))));
            // 
            // _wordReportMacroGroup
            // 
            this._wordReportMacroGroup.Controls.Add(this._wordReportPostDisplayMacroCheck);
            this._wordReportMacroGroup.Controls.Add(this._wordReportPreDisplayMacroCheck);
            this._wordReportMacroGroup.Controls.Add(this._wordReportPreExecuteMacroCheck);
            this._wordReportMacroGroup.Controls.Add(this._wordReportPostDisplayMacroText);
            this._wordReportMacroGroup.Controls.Add(this._wordReportPreDisplayMacroText);
            this._wordReportMacroGroup.Controls.Add(this._wordReportPreExecuteMacroText);
            this._mozartHelp.SetHelpString(this._wordReportMacroGroup, resources.GetString("_wordReportMacroGroup.HelpString"));
            resources.ApplyResources(this._wordReportMacroGroup, "_wordReportMacroGroup");
            this._wordReportMacroGroup.Name = "_wordReportMacroGroup";
            this._mozartHelp.SetShowHelp(this._wordReportMacroGroup, ((bool)(resources.GetObject("_wordReportMacroGroup.ShowHelp"))));
            this._wordReportMacroGroup.TabStop = false;
            // 
            // _wordReportPostDisplayMacroCheck
            // 
            this._mozartHelp.SetHelpString(this._wordReportPostDisplayMacroCheck, resources.GetString("_wordReportPostDisplayMacroCheck.HelpString"));
            resources.ApplyResources(this._wordReportPostDisplayMacroCheck, "_wordReportPostDisplayMacroCheck");
            this._wordReportPostDisplayMacroCheck.Name = "_wordReportPostDisplayMacroCheck";
            this._mozartHelp.SetShowHelp(this._wordReportPostDisplayMacroCheck, ((bool)(resources.GetObject("_wordReportPostDisplayMacroCheck.ShowHelp"))));
            this._wordReportPostDisplayMacroCheck.UseVisualStyleBackColor = true;
            this._wordReportPostDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
            // 
            // _wordReportPreDisplayMacroCheck
            // 
            this._mozartHelp.SetHelpString(this._wordReportPreDisplayMacroCheck, resources.GetString("_wordReportPreDisplayMacroCheck.HelpString"));
            resources.ApplyResources(this._wordReportPreDisplayMacroCheck, "_wordReportPreDisplayMacroCheck");
            this._wordReportPreDisplayMacroCheck.Name = "_wordReportPreDisplayMacroCheck";
            this._mozartHelp.SetShowHelp(this._wordReportPreDisplayMacroCheck, ((bool)(resources.GetObject("_wordReportPreDisplayMacroCheck.ShowHelp"))));
            this._wordReportPreDisplayMacroCheck.UseVisualStyleBackColor = true;
            this._wordReportPreDisplayMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
            // 
            // _wordReportPreExecuteMacroCheck
            // 
            this._mozartHelp.SetHelpString(this._wordReportPreExecuteMacroCheck, resources.GetString("_wordReportPreExecuteMacroCheck.HelpString"));
            resources.ApplyResources(this._wordReportPreExecuteMacroCheck, "_wordReportPreExecuteMacroCheck");
            this._wordReportPreExecuteMacroCheck.Name = "_wordReportPreExecuteMacroCheck";
            this._mozartHelp.SetShowHelp(this._wordReportPreExecuteMacroCheck, ((bool)(resources.GetObject("_wordReportPreExecuteMacroCheck.ShowHelp"))));
            this._wordReportPreExecuteMacroCheck.UseVisualStyleBackColor = true;
            this._wordReportPreExecuteMacroCheck.CheckedChanged += new System.EventHandler(this.MacroCheckedChanged);
            // 
            // _wordReportPostDisplayMacroText
            // 
            this._mozartHelp.SetHelpString(this._wordReportPostDisplayMacroText, resources.GetString("_wordReportPostDisplayMacroText.HelpString"));
            resources.ApplyResources(this._wordReportPostDisplayMacroText, "_wordReportPostDisplayMacroText");
            this._wordReportPostDisplayMacroText.Name = "_wordReportPostDisplayMacroText";
            this._mozartHelp.SetShowHelp(this._wordReportPostDisplayMacroText, ((bool)(resources.GetObject("_wordReportPostDisplayMacroText.ShowHelp"))));
            // 
            // _wordReportPreDisplayMacroText
            // 
            this._mozartHelp.SetHelpString(this._wordReportPreDisplayMacroText, resources.GetString("_wordReportPreDisplayMacroText.HelpString"));
            resources.ApplyResources(this._wordReportPreDisplayMacroText, "_wordReportPreDisplayMacroText");
            this._wordReportPreDisplayMacroText.Name = "_wordReportPreDisplayMacroText";
            this._mozartHelp.SetShowHelp(this._wordReportPreDisplayMacroText, ((bool)(resources.GetObject("_wordReportPreDisplayMacroText.ShowHelp"))));
            // 
            // _wordReportPreExecuteMacroText
            // 
            this._mozartHelp.SetHelpString(this._wordReportPreExecuteMacroText, resources.GetString("_wordReportPreExecuteMacroText.HelpString"));
            resources.ApplyResources(this._wordReportPreExecuteMacroText, "_wordReportPreExecuteMacroText");
            this._wordReportPreExecuteMacroText.Name = "_wordReportPreExecuteMacroText";
            this._mozartHelp.SetShowHelp(this._wordReportPreExecuteMacroText, ((bool)(resources.GetObject("_wordReportPreExecuteMacroText.ShowHelp"))));
            // 
            // _mozartHelp
            // 
            resources.ApplyResources(this._mozartHelp, "_mozartHelp");
            // 
            // _wordMacroCancelOnErrorCheck
            // 
            this._mozartHelp.SetHelpString(this._wordMacroCancelOnErrorCheck, resources.GetString("_wordMacroCancelOnErrorCheck.HelpString"));
            resources.ApplyResources(this._wordMacroCancelOnErrorCheck, "_wordMacroCancelOnErrorCheck");
            this._wordMacroCancelOnErrorCheck.Name = "_wordMacroCancelOnErrorCheck";
            this._mozartHelp.SetShowHelp(this._wordMacroCancelOnErrorCheck, ((bool)(resources.GetObject("_wordMacroCancelOnErrorCheck.ShowHelp"))));
            this._wordMacroCancelOnErrorCheck.UseVisualStyleBackColor = true;
            // 
            // OptionsWordMacroControl
            // 
            this.Controls.Add(this._wordMacroGroup);
            this.Name = "OptionsWordMacroControl";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this._wordMacroGroup.ResumeLayout(false);
            this._wordDocumentMacroGroup.ResumeLayout(false);
            this._wordDocumentMacroGroup.PerformLayout();
            this._wordReportMacroGroup.ResumeLayout(false);
            this._wordReportMacroGroup.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed parts are released only when disposing is true. This class never assigns
			// components, so the null check skips that call. Child controls in Controls are
			// disposed by base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// These fields are assigned in InitializeComponent and are null before the constructor
        /// calls it.
        /// </summary>
        private GroupBox _wordMacroGroup;
        private TextBox _wordDocumentPostDisplayMacroText;
        private CheckBox _wordReportPreExecuteMacroCheck;
        private CheckBox _wordReportPreDisplayMacroCheck;
        private CheckBox _wordReportPostDisplayMacroCheck;
        private TextBox _wordReportPreExecuteMacroText;
        private TextBox _wordReportPreDisplayMacroText;
        private TextBox _wordReportPostDisplayMacroText;
        private GroupBox _wordDocumentMacroGroup;
        private TextBox _wordDocumentPreDisplayMacroText;
        private TextBox _wordDocumentPreExecuteMacroText;
        private CheckBox _wordDocumentPostDisplayMacroCheck;
        private CheckBox _wordDocumentPreDisplayMacroCheck;
        private CheckBox _wordDocumentPreExecuteMacroCheck;
        private CheckBox _wordMacroCancelOnErrorCheck;

    }
}
