/*
 * Modal dialog for typing or picking an alias for a named object. Display adds the object name to
 * the sorted alias combo and shows the form. OK stores the combo text in Alias and clears
 * IsCancelled. Cancel, or closing the form any other way, leaves IsCancelled true. Aliases added
 * through AddAlias or accepted with OK stay in the list for later Display calls on the same
 * instance, until ClearAliases runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelraBex;
using System.Resources;

namespace MineVio
{
	internal class SmartTagAliasDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

        private string _alias;
		private bool _isCancelled;

        private System.Windows.Forms.Label _aliasLabel;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.ComboBox _aliasCombo;
        private HelpProvider _mozartHelp;
		
		internal SmartTagAliasDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            TopMost = ConfigOptions.AlwaysOnTop; // stay on top if config option set
            //
            // setup the defaults
            //
            _alias = "";
            _aliasCombo.Items.Clear();
            // Starts as cancelled, so closing the dialog from its title bar counts as a cancel.
            _isCancelled = true;
            _mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
        }
        internal string Alias
        {
            get { return _alias; }
        }
		internal bool IsCancelled
		{
			get { return _isCancelled; }
		}
		/// <summary>
		/// Returns true once the dialog has been shown, whatever the user chose. It returns false
		/// only if showing it threw.
		/// </summary>
		public bool Display(string objectName)
		{
			// Reset on every call so that a reused dialog does not report an earlier OK.
			_isCancelled = true;
			try
			{
                AddAlias(objectName);
                ActiveControl = _aliasCombo;
                ShowDialog();
                return true;
            }
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
				return false;
			}
		}
		/// <summary>
		/// Skips an alias already in the list. The == comparison is ordinal and case-sensitive, so
		/// "Sales" and "sales" are both kept.
		/// </summary>
		public void AddAlias(string alias)
		{
			for (int i = 0; i < _aliasCombo.Items.Count; i++)
				if (_aliasCombo.Items[i].ToString() == alias)
					return;
			_aliasCombo.Items.Add(alias);
		}
		public void ClearAliases()
		{
			_aliasCombo.Items.Clear();
		}
        private void EnableOK()
        {
            // OK is enabled only when there is text, and Enter switches to Cancel when the text is
            // empty, so an empty alias cannot be confirmed.
            _okButton.Enabled = (_aliasCombo.Text != "");
            if (_okButton.Enabled)
            {
                AcceptButton = _okButton;
            }
            else
            {
                AcceptButton = _cancelButton;
            }
        }

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			_alias = _aliasCombo.Text;
			AddAlias(_alias);
			_isCancelled = false;
			Close();
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			_isCancelled = true;
			Close();
		}
        private void _aliasCombo_TextChanged(object sender, System.EventArgs e)
        {
            EnableOK();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartTagAliasDialog));
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._aliasLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._aliasCombo = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// _okButton
			// 
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _cancelButton
			// 
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _aliasLabel
			// 
			this._mozartHelp.SetHelpString(this._aliasLabel, resources.GetString("_aliasLabel.HelpString"));
			resources.ApplyResources(this._aliasLabel, "_aliasLabel");
			this._aliasLabel.Name = "_aliasLabel";
			this._mozartHelp.SetShowHelp(this._aliasLabel, ((bool)(resources.GetObject("_aliasLabel.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _aliasCombo
			// 
			this._mozartHelp.SetHelpString(this._aliasCombo, resources.GetString("_aliasCombo.HelpString"));
			resources.ApplyResources(this._aliasCombo, "_aliasCombo");
			this._aliasCombo.Name = "_aliasCombo";
			this._mozartHelp.SetShowHelp(this._aliasCombo, ((bool)(resources.GetObject("_aliasCombo.ShowHelp"))));
			this._aliasCombo.Sorted = true;
			this._aliasCombo.TextChanged += new System.EventHandler(this._aliasCombo_TextChanged);
			// 
			// SmartTagAliasDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._aliasCombo);
			this.Controls.Add(this._aliasLabel);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SmartTagAliasDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ResumeLayout(false);

        }
        #endregion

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
    }
}
