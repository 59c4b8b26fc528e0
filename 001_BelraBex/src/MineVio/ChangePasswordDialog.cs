/*
 * Lets the user change the password of a connected project source. The constructor shows the
 * source's login ID read-only and puts focus in the old-password box. The OK handler checks the
 * three password boxes and then passes the change to Kernel.SetPassword. On success it keeps the
 * new password for NewPassword, copies it into any matching stored connection, and closes with OK.
 * On a failed check or a false result the dialog stays open.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;


using BelraBex;

#endregion

namespace MineVio
{
	internal class ChangePasswordDialog : System.Windows.Forms.Form
	{
		#region Instance Members
		
		/// <summary>
		/// The caller's source object; ChangePassword assigns the typed old password to its
		/// Password before asking for the change.
		/// </summary>
		BelraBex.ConnectedProjectSource _projectSource;
		
		/// <summary>
		/// Stays null unless a change succeeds, so NewPassword is null after Cancel or a failed
		/// attempt.
		/// </summary>
		private string _newPassword;
		
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.Label _loginIDLabel;
		private System.Windows.Forms.TextBox _loginIDText;
		private System.Windows.Forms.GroupBox _passwordGroup;
		private System.Windows.Forms.Label _oldPasswordLabel;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.TextBox _confirmPasswordText;
		private System.Windows.Forms.TextBox _newPasswordText;
		private System.Windows.Forms.TextBox _oldPasswordText;
		private System.Windows.Forms.Label _confirmPasswordLabel;
		private System.Windows.Forms.Label _newPasswordLabel;
		
		#endregion
		
		#region Constructors
		
		internal ChangePasswordDialog( BelraBex.ConnectedProjectSource projectSource )
		{
			InitializeComponent();

			_projectSource = projectSource;
			_newPassword = null;
			_loginIDText.Text = projectSource.LoginID;
			// Focus starts in the old-password box because the login ID box is read-only.
			ActiveControl = _oldPasswordText;			
            this.Text = Utils.GetEVRELOROfficeString( "MOZ_CHANGE_PASSWORD_DIALOG_CAPTION", WebServicesHelper.GetUserLoginName(Kernel.ApplicationAssistant.ActiveProject) );

			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}
		
		#endregion
		
		
		#region Properties
		
		/// <summary>
		/// Retrieves the new password entered in the dialog box.
		/// </summary>
		internal string NewPassword{get{return _newPassword;}}
		
		#endregion
		
		
		#region Private methods
		
		/// <summary>
		/// Sets the password for the current data source.
		/// </summary>
		/// <returns></returns>
		private bool ChangePassword()
		{
			// The old password goes onto the source, and SetPassword receives that source plus the
			// new password; its result decides whether the OK handler closes the dialog.
			_projectSource.Password = _oldPasswordText.Text;
			return Kernel.SetPassword( _projectSource, _newPasswordText.Text, this );
		}
		
		#endregion

		
		#region Events Handlers

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

        private void _okButton_Click(object sender, System.EventArgs e)
        {
            // Checks run in order: mismatch first, then reuse of the old password. For example,
            // new "abc", confirm "abc" and old "abc" pass the first check and stop at the second.
            // Each failure shows a message and returns without closing.
            if (_newPasswordText.Text != _confirmPasswordText.Text)
            {
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_WARN_PASSWORD_NEW_CONFIRMATION_MISMATCH"));
                return;
            }
            if (_newPasswordText.Text == _oldPasswordText.Text)
            {
                Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_WARN_PASSWORD_NEW_OLD_MATCH"));
                return;
            }
            if (ChangePassword())
            {
                _newPassword = _newPasswordText.Text;
                // The stored connection is found by project source and login ID; if none matches,
                // only NewPassword carries the new value.
                ConnectionInfo connection = Kernel.ConnectionInfos.FindConnection(_projectSource.ProjectSource, _loginIDText.Text);
                if (connection != null)
                    connection.Password = this._newPassword;
                Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_CHANGE_PASSWORD_CONFIRM_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult before Close lets the caller of ShowDialog see OK.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
        }
		
		#endregion
		
		
		#region Win32
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is released only on managed disposal; base disposal runs in
			// both cases.
			if(disposing)
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordDialog));
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this._loginIDLabel = new System.Windows.Forms.Label();
            this._loginIDText = new System.Windows.Forms.TextBox();
            this._passwordGroup = new System.Windows.Forms.GroupBox();
            this._confirmPasswordText = new System.Windows.Forms.TextBox();
            this._newPasswordText = new System.Windows.Forms.TextBox();
            this._oldPasswordText = new System.Windows.Forms.TextBox();
            this._confirmPasswordLabel = new System.Windows.Forms.Label();
            this._newPasswordLabel = new System.Windows.Forms.Label();
            this._oldPasswordLabel = new System.Windows.Forms.Label();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            this._passwordGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _loginIDLabel
            // 
            this._mozartHelp.SetHelpString(this._loginIDLabel, resources.GetString("_loginIDLabel.HelpString"));
            resources.ApplyResources(this._loginIDLabel, "_loginIDLabel");
            this._loginIDLabel.Name = "_loginIDLabel";
            this._mozartHelp.SetShowHelp(this._loginIDLabel, ((bool)(resources.GetObject("_loginIDLabel.ShowHelp"))));
            // 
            // _loginIDText
            // 
            this._mozartHelp.SetHelpString(this._loginIDText, resources.GetString("_loginIDText.HelpString"));
            resources.ApplyResources(this._loginIDText, "_loginIDText");
            this._loginIDText.Name = "_loginIDText";
            this._loginIDText.ReadOnly = true;
            this._mozartHelp.SetShowHelp(this._loginIDText, ((bool)(resources.GetObject("_loginIDText.ShowHelp"))));
            // 
            // _passwordGroup
            // 
            this._passwordGroup.Controls.Add(this._confirmPasswordText);
            this._passwordGroup.Controls.Add(this._newPasswordText);
            this._passwordGroup.Controls.Add(this._oldPasswordText);
            this._passwordGroup.Controls.Add(this._confirmPasswordLabel);
            this._passwordGroup.Controls.Add(this._newPasswordLabel);
            this._passwordGroup.Controls.Add(this._oldPasswordLabel);
            this._mozartHelp.SetHelpString(this._passwordGroup, resources.GetString("_passwordGroup.HelpString"));
            resources.ApplyResources(this._passwordGroup, "_passwordGroup");
            this._passwordGroup.Name = "_passwordGroup";
            this._mozartHelp.SetShowHelp(this._passwordGroup, ((bool)(resources.GetObject("_passwordGroup.ShowHelp"))));
            this._passwordGroup.TabStop = false;
            // 
            // _confirmPasswordText
            // 
            this._mozartHelp.SetHelpString(this._confirmPasswordText, resources.GetString("_confirmPasswordText.HelpString"));
            resources.ApplyResources(this._confirmPasswordText, "_confirmPasswordText");
            this._confirmPasswordText.Name = "_confirmPasswordText";
            this._mozartHelp.SetShowHelp(this._confirmPasswordText, ((bool)(resources.GetObject("_confirmPasswordText.ShowHelp"))));
            // 
            // _newPasswordText
            // 
            this._mozartHelp.SetHelpString(this._newPasswordText, resources.GetString("_newPasswordText.HelpString"));
            resources.ApplyResources(this._newPasswordText, "_newPasswordText");
            this._newPasswordText.Name = "_newPasswordText";
            this._mozartHelp.SetShowHelp(this._newPasswordText, ((bool)(resources.GetObject("_newPasswordText.ShowHelp"))));
            // 
            // _oldPasswordText
            // 
            this._mozartHelp.SetHelpString(this._oldPasswordText, resources.GetString("_oldPasswordText.HelpString"));
            resources.ApplyResources(this._oldPasswordText, "_oldPasswordText");
            this._oldPasswordText.Name = "_oldPasswordText";
            this._mozartHelp.SetShowHelp(this._oldPasswordText, ((bool)(resources.GetObject("_oldPasswordText.ShowHelp"))));
            // 
            // _confirmPasswordLabel
            // 
            this._mozartHelp.SetHelpString(this._confirmPasswordLabel, resources.GetString("_confirmPasswordLabel.HelpString"));
            resources.ApplyResources(this._confirmPasswordLabel, "_confirmPasswordLabel");
            this._confirmPasswordLabel.Name = "_confirmPasswordLabel";
            this._mozartHelp.SetShowHelp(this._confirmPasswordLabel, ((bool)(resources.GetObject("_confirmPasswordLabel.ShowHelp"))));
            // 
            // _newPasswordLabel
            // 
            this._mozartHelp.SetHelpString(this._newPasswordLabel, resources.GetString("_newPasswordLabel.HelpString"));
            resources.ApplyResources(this._newPasswordLabel, "_newPasswordLabel");
            this._newPasswordLabel.Name = "_newPasswordLabel";
            this._mozartHelp.SetShowHelp(this._newPasswordLabel, ((bool)(resources.GetObject("_newPasswordLabel.ShowHelp"))));
            // 
            // _oldPasswordLabel
            // 
            this._mozartHelp.SetHelpString(this._oldPasswordLabel, resources.GetString("_oldPasswordLabel.HelpString"));
            resources.ApplyResources(this._oldPasswordLabel, "_oldPasswordLabel");
            this._oldPasswordLabel.Name = "_oldPasswordLabel";
            this._mozartHelp.SetShowHelp(this._oldPasswordLabel, ((bool)(resources.GetObject("_oldPasswordLabel.ShowHelp"))));
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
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
            // ChangePasswordDialog
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._cancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._passwordGroup);
            this.Controls.Add(this._loginIDText);
            this.Controls.Add(this._loginIDLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordDialog";
            this.ShowInTaskbar = false;
            this._passwordGroup.ResumeLayout(false);
            this._passwordGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		#endregion
	}
}
