/*
 * A modal login dialog that gathers a user name and password for the web services server. The
 * constructor fills the boxes from the values it is given, joining a non-empty domain and the
 * login with the path separator, and puts focus on the password when a name is already present. OK
 * copies both boxes into the stored credentials and applies them to the proxy given through
 * WebServicesInstance, or to the kernel when none was given. Only when that call returns true does
 * OK clear the cancelled flag, save the pair to ConfigOptions and set DialogResult.OK. Callers
 * then read IsCancelled, UserName and Password.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security;
using System.IO;

using BelraBex;

namespace MineVio
{
	internal class CredentialsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.Label _webServicesURLValueLabel;
		private System.Windows.Forms.Label _userNameLabel;
		private System.Windows.Forms.Label _passwordLabel;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.TextBox _userNameText;
		private System.Windows.Forms.TextBox _passwordText;
		private System.Windows.Forms.PictureBox _iconPicture;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string _loginID = "";
		private string _password = "";
		/// <summary>
		/// Starts true, so any way of closing other than a successful OK reads as cancelled.
		/// </summary>
		private bool _isCancelled = true;
		/// <summary>
		/// The web services proxy OK puts the credentials on; null for the kernel's shared one.
		/// </summary>
		private MozartAddIn.EVRELORWebServices.MSTRWS _webServices;

		internal CredentialsDialog(string loginID, string password, string domain)
		{
			InitializeComponent();
			this.TopMost = true;

			this.Text = Utils.GetEVRELOROfficeString ("MOZ_CREDENTIAL_DIALOG_CAPTION", new object[]{Kernel.GetWebServicesURL()});
			_webServicesURLValueLabel.Text = Utils.GetWebServicesDocumentName(Kernel.GetWebServicesURL());

			_loginID = loginID;
			_password = password;
			// domain must not be null; domain "CORP" with login "jo" shows "CORP\jo" on Windows.
			if (domain.Length > 0)
			{				
				_userNameText.Text = domain + Path.DirectorySeparatorChar + _loginID;
			}
			else
			{				
				_userNameText.Text = _loginID;
			}
			_passwordText.Text = _password;
			if (_userNameText.Text.Length > 0)
				this.ActiveControl = _passwordText;
			else
				this.ActiveControl = _userNameText;
			// An empty name raises no TextChanged, so the OK button state is set here explicitly.
			EnableControls();

			Icon icon;
			icon = Utils.GetCustomIcon("office");
			if(null != icon)
				this.Icon = icon;

			// update helpfile information
			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}

		internal string UserName
		{
			get
			{
				// Holds the constructor's login until OK is clicked, then the whole user-name box
				// text, including any domain prefix.
				return _loginID;
			}
		}

		internal string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
				_passwordText.Text = _password;
			}
		}

		/// <summary>
		/// Makes OK put the credentials on this proxy instead of the kernel's shared one.
		/// </summary>
		internal void WebServicesInstance(MozartAddIn.EVRELORWebServices.MSTRWS webServices)
		{
			_webServices = webServices;
		}

		internal bool IsCancelled
		{
			get
			{
				return _isCancelled;
			}
		}

		private void EnableControls()
		{
			// With an empty name OK is disabled and Enter goes to Cancel instead.
			_okButton.Enabled = _userNameText.Text.Length > 0;		
			if (_okButton.Enabled == true)
			{
				this.AcceptButton = _okButton;
			}
			else
			{
				this.AcceptButton = _cancelButton;
			}
		}


		private void _okButton_Click(object sender, System.EventArgs e)
		{
			// Stays cleared even when the credential call below fails.
			this.TopMost = false;
			_loginID = _userNameText.Text;
			_password = _passwordText.Text;
			// On a false result the dialog stays open and IsCancelled stays true, but _loginID and
			// _password already hold the typed values.
			if (_webServices != null ? Utils.SetWebServicesCredentials(_webServices, _loginID, _password) : Kernel.SetWebServicesCredentials(_loginID, _password))
			{
				_isCancelled = false;
				ConfigOptions.LastWebServicesLoginID = _loginID;
				ConfigOptions.LastWebServicesLoginPassword = _password;
				this.DialogResult = DialogResult.OK;
			}
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			_isCancelled = true;
			this.Close();
		}

		private void _userNameText_TextChanged(object sender, System.EventArgs e)
		{
			this.EnableControls();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CredentialsDialog));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._webServicesURLValueLabel = new System.Windows.Forms.Label();
			this._userNameLabel = new System.Windows.Forms.Label();
			this._passwordLabel = new System.Windows.Forms.Label();
			this._okButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._userNameText = new System.Windows.Forms.TextBox();
			this._passwordText = new System.Windows.Forms.TextBox();
			this._iconPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._iconPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// _webServicesURLValueLabel
			// 
			this._mozartHelp.SetHelpString(this._webServicesURLValueLabel, resources.GetString("_webServicesURLValueLabel.HelpString"));
			resources.ApplyResources(this._webServicesURLValueLabel, "_webServicesURLValueLabel");
			this._webServicesURLValueLabel.Name = "_webServicesURLValueLabel";
			this._mozartHelp.SetShowHelp(this._webServicesURLValueLabel, ((bool)(resources.GetObject("_webServicesURLValueLabel.ShowHelp"))));
			// 
			// _userNameLabel
			// 
			this._mozartHelp.SetHelpString(this._userNameLabel, resources.GetString("_userNameLabel.HelpString"));
			resources.ApplyResources(this._userNameLabel, "_userNameLabel");
			this._userNameLabel.Name = "_userNameLabel";
			this._mozartHelp.SetShowHelp(this._userNameLabel, ((bool)(resources.GetObject("_userNameLabel.ShowHelp"))));
			// 
			// _passwordLabel
			// 
			this._mozartHelp.SetHelpString(this._passwordLabel, resources.GetString("_passwordLabel.HelpString"));
			resources.ApplyResources(this._passwordLabel, "_passwordLabel");
			this._passwordLabel.Name = "_passwordLabel";
			this._mozartHelp.SetShowHelp(this._passwordLabel, ((bool)(resources.GetObject("_passwordLabel.ShowHelp"))));
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _userNameText
			// 
			this._mozartHelp.SetHelpString(this._userNameText, resources.GetString("_userNameText.HelpString"));
			resources.ApplyResources(this._userNameText, "_userNameText");
			this._userNameText.Name = "_userNameText";
			this._mozartHelp.SetShowHelp(this._userNameText, ((bool)(resources.GetObject("_userNameText.ShowHelp"))));
			this._userNameText.TextChanged += new System.EventHandler(this._userNameText_TextChanged);
			// 
			// _passwordText
			// 
			this._mozartHelp.SetHelpString(this._passwordText, resources.GetString("_passwordText.HelpString"));
			resources.ApplyResources(this._passwordText, "_passwordText");
			this._passwordText.Name = "_passwordText";
			this._mozartHelp.SetShowHelp(this._passwordText, ((bool)(resources.GetObject("_passwordText.ShowHelp"))));
			// 
			// _iconPicture
			// 
			resources.ApplyResources(this._iconPicture, "_iconPicture");
			this._iconPicture.Name = "_iconPicture";
			this._mozartHelp.SetShowHelp(this._iconPicture, ((bool)(resources.GetObject("_iconPicture.ShowHelp"))));
			this._iconPicture.TabStop = false;
			// 
			// NTAuthenticationDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._iconPicture,
																		  this._passwordText,
																		  this._userNameText,
																		  this._cancelButton,
																		  this._okButton,
																		  this._passwordLabel,
																		  this._userNameLabel,
																		  this._webServicesURLValueLabel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NTAuthenticationDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this._iconPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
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
