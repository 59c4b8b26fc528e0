/*
 * A modal dialog for editing proxy settings. The caller passes the current values to the
 * constructor, shows the form, and reads the results back through the read-only properties. Change
 * handlers on the checkbox and radios keep the enabled state consistent: the two mode radios are
 * active only while proxy use is checked, and the address, port and bypass controls only when the
 * explicit radio is also selected. The properties read live control state, so they return whatever
 * the controls hold, whichever button closed the form.
 */
namespace MineVio
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;

    internal class ProxySettingsDialog : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox _proxyServerGroup;
        private System.Windows.Forms.HelpProvider _mozartHelp;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.RadioButton _proxyExplicitRadio;
        private System.Windows.Forms.RadioButton _proxyDefaultRadio;
        private System.Windows.Forms.CheckBox _useProxyCheck;
        private System.Windows.Forms.CheckBox _proxyBypassCheck;
        private System.Windows.Forms.TextBox _proxyPortText;
        private System.Windows.Forms.TextBox _proxyAddressText;
        private System.Windows.Forms.Label _proxyPortLabel;
        private System.Windows.Forms.Label _proxyAddressLabel;

        internal ProxySettingsDialog(bool useProxy, bool useDefaultProxy, bool bypassLocal, string proxyAddress, int proxyPort)
        {
            InitializeComponent();

            _useProxyCheck.Checked = useProxy;
            _proxyDefaultRadio.Checked = useDefaultProxy;
            // Sets the explicit radio to the opposite of the default radio so that exactly one
            // mode is selected, even though the designer checks the default radio first.
            _proxyExplicitRadio.Checked = !_proxyDefaultRadio.Checked;
            _proxyBypassCheck.Checked = bypassLocal;
            _proxyAddressText.Text = proxyAddress;

            // A port of 0 or below shows as an empty box (0 gives "", 8080 gives "8080"), and
            // ProxyPort maps empty text back to 0.
            if (proxyPort > 0)
            {
                _proxyPortText.Text = proxyPort.ToString();
            }
            else
            {
                _proxyPortText.Text = string.Empty;
            }

            // Applied explicitly because assigning Checked raises CheckedChanged only when the
            // value actually changes.
            EnableProxyControls(_useProxyCheck.Checked);
        }

        internal bool UseProxy
        {
            get
            {
                return _useProxyCheck.Checked;
            }
        }

        internal bool UseDefaultProxy
        {
            get
            {
                return _proxyDefaultRadio.Checked;
            }
        }
        internal bool BypassLocal
        {
            get
            {
                return _proxyBypassCheck.Checked;
            }
        }

        internal string ProxyAddress
        {
            get
            {
                return _proxyAddressText.Text;
            }
        }

        /// <summary>
        /// Empty text, non-numeric text such as "abc" and values outside the int range all yield 0.
        /// Parsed values are not range-checked, so "70000" or "-5" come back unchanged.
        /// </summary>
        internal int ProxyPort
        {
            get
            {
                try
                {
                    if (_proxyPortText.Text.Length == 0)
                    {
                        return 0;
                    }
			
                    return int.Parse(_proxyPortText.Text);
                }
                catch
                {
                    return 0;
                }
            }
        }

        private void EnableProxyControls(bool enable)
        {
            _proxyDefaultRadio.Enabled = enable;
            _proxyExplicitRadio.Enabled = enable;

            // The explicit controls depend on both the checkbox and the radio, so they are
            // recomputed whenever proxy use toggles.
            EnableExplicitProxyControls(_proxyExplicitRadio.Checked);

        }

        private void EnableExplicitProxyControls(bool enable)
        {

            // The extra _useProxyCheck test stops the radio handler from enabling these controls
            // while proxy use is off.
            _proxyAddressLabel.Enabled = enable && _useProxyCheck.Checked;
            _proxyAddressText.Enabled = enable && _useProxyCheck.Checked;
            _proxyPortLabel.Enabled = enable && _useProxyCheck.Checked;
            _proxyPortText.Enabled = enable && _useProxyCheck.Checked;
            _proxyBypassCheck.Enabled = enable && _useProxyCheck.Checked;

        }

        private void _useProxyCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableProxyControls(_useProxyCheck.Checked);
        }

        /// <summary>
        /// Both radios share this handler, so it runs for the radio being unchecked and for the one
        /// being checked, and gives the same result each time.
        /// </summary>
        private void ProxyRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableExplicitProxyControls(_proxyExplicitRadio.Checked);
        }

        /// <summary>
        /// Only OK needs a handler. The cancel button's DialogResult and the form's CancelButton
        /// are set in InitializeComponent.
        /// </summary>
        private void _okButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProxySettingsDialog));
            this._proxyServerGroup = new System.Windows.Forms.GroupBox();
            this._proxyBypassCheck = new System.Windows.Forms.CheckBox();
            this._proxyPortText = new System.Windows.Forms.TextBox();
            this._proxyAddressText = new System.Windows.Forms.TextBox();
            this._proxyPortLabel = new System.Windows.Forms.Label();
            this._proxyAddressLabel = new System.Windows.Forms.Label();
            this._proxyExplicitRadio = new System.Windows.Forms.RadioButton();
            this._proxyDefaultRadio = new System.Windows.Forms.RadioButton();
            this._useProxyCheck = new System.Windows.Forms.CheckBox();
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._proxyServerGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _proxyServerGroup
            // 
            this._proxyServerGroup.Controls.Add(this._proxyBypassCheck);
            this._proxyServerGroup.Controls.Add(this._proxyPortText);
            this._proxyServerGroup.Controls.Add(this._proxyAddressText);
            this._proxyServerGroup.Controls.Add(this._proxyPortLabel);
            this._proxyServerGroup.Controls.Add(this._proxyAddressLabel);
            this._proxyServerGroup.Controls.Add(this._proxyExplicitRadio);
            this._proxyServerGroup.Controls.Add(this._proxyDefaultRadio);
            this._proxyServerGroup.Controls.Add(this._useProxyCheck);
            resources.ApplyResources(this._proxyServerGroup, "_proxyServerGroup");
            this._proxyServerGroup.Name = "_proxyServerGroup";
            this._mozartHelp.SetShowHelp(this._proxyServerGroup, ((bool)(resources.GetObject("_proxyServerGroup.ShowHelp"))));
            this._proxyServerGroup.TabStop = false;
            // 
            // _proxyBypassCheck
            // 
            resources.ApplyResources(this._proxyBypassCheck, "_proxyBypassCheck");
            this._mozartHelp.SetHelpString(this._proxyBypassCheck, resources.GetString("_proxyBypassCheck.HelpString"));
            this._proxyBypassCheck.Name = "_proxyBypassCheck";
            this._mozartHelp.SetShowHelp(this._proxyBypassCheck, ((bool)(resources.GetObject("_proxyBypassCheck.ShowHelp"))));
            this._proxyBypassCheck.UseVisualStyleBackColor = true;
            // 
            // _proxyPortText
            // 
            resources.ApplyResources(this._proxyPortText, "_proxyPortText");
            this._mozartHelp.SetHelpString(this._proxyPortText, resources.GetString("_proxyPortText.HelpString"));
            this._proxyPortText.Name = "_proxyPortText";
            this._mozartHelp.SetShowHelp(this._proxyPortText, ((bool)(resources.GetObject("_proxyPortText.ShowHelp"))));
            // 
            // _proxyAddressText
            // 
            resources.ApplyResources(this._proxyAddressText, "_proxyAddressText");
            this._mozartHelp.SetHelpString(this._proxyAddressText, resources.GetString("_proxyAddressText.HelpString"));
            this._proxyAddressText.Name = "_proxyAddressText";
            this._mozartHelp.SetShowHelp(this._proxyAddressText, ((bool)(resources.GetObject("_proxyAddressText.ShowHelp"))));
            // 
            // _proxyPortLabel
            // 
            resources.ApplyResources(this._proxyPortLabel, "_proxyPortLabel");
            this._mozartHelp.SetHelpString(this._proxyPortLabel, resources.GetString("_proxyPortLabel.HelpString"));
            this._proxyPortLabel.Name = "_proxyPortLabel";
            this._mozartHelp.SetShowHelp(this._proxyPortLabel, ((bool)(resources.GetObject("_proxyPortLabel.ShowHelp"))));
            // 
            // _proxyAddressLabel
            // 
            resources.ApplyResources(this._proxyAddressLabel, "_proxyAddressLabel");
            this._mozartHelp.SetHelpString(this._proxyAddressLabel, resources.GetString("_proxyAddressLabel.HelpString"));
            this._proxyAddressLabel.Name = "_proxyAddressLabel";
            this._mozartHelp.SetShowHelp(this._proxyAddressLabel, ((bool)(resources.GetObject("_proxyAddressLabel.ShowHelp"))));
            // 
            // _proxyExplicitRadio
            // 
            resources.ApplyResources(this._proxyExplicitRadio, "_proxyExplicitRadio");
            this._mozartHelp.SetHelpString(this._proxyExplicitRadio, resources.GetString("_proxyExplicitRadio.HelpString"));
            this._proxyExplicitRadio.Name = "_proxyExplicitRadio";
            this._mozartHelp.SetShowHelp(this._proxyExplicitRadio, ((bool)(resources.GetObject("_proxyExplicitRadio.ShowHelp"))));
            this._proxyExplicitRadio.UseVisualStyleBackColor = true;
            this._proxyExplicitRadio.CheckedChanged += new System.EventHandler(this.ProxyRadio_CheckedChanged);
            // 
            // _proxyDefaultRadio
            // 
            this._proxyDefaultRadio.Checked = true;
            resources.ApplyResources(this._proxyDefaultRadio, "_proxyDefaultRadio");
            this._mozartHelp.SetHelpString(this._proxyDefaultRadio, resources.GetString("_proxyDefaultRadio.HelpString"));
            this._proxyDefaultRadio.Name = "_proxyDefaultRadio";
            this._mozartHelp.SetShowHelp(this._proxyDefaultRadio, ((bool)(resources.GetObject("_proxyDefaultRadio.ShowHelp"))));
            this._proxyDefaultRadio.TabStop = true;
            this._proxyDefaultRadio.UseVisualStyleBackColor = true;
            this._proxyDefaultRadio.CheckedChanged += new System.EventHandler(this.ProxyRadio_CheckedChanged);
            // 
            // _useProxyCheck
            // 
            this._mozartHelp.SetHelpString(this._useProxyCheck, resources.GetString("_useProxyCheck.HelpString"));
            resources.ApplyResources(this._useProxyCheck, "_useProxyCheck");
            this._useProxyCheck.Name = "_useProxyCheck";
            this._mozartHelp.SetShowHelp(this._useProxyCheck, ((bool)(resources.GetObject("_useProxyCheck.ShowHelp"))));
            this._useProxyCheck.UseVisualStyleBackColor = true;
            this._useProxyCheck.CheckedChanged += new System.EventHandler(this._useProxyCheck_CheckedChanged);
            // 
            // _okButton
            // 
            this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // ProxySettingsDialog
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._cancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._proxyServerGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProxySettingsDialog";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._proxyServerGroup.ResumeLayout(false);
            this._proxyServerGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
