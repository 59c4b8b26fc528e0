using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using BelraBex;
using MozartAddIn.EVRELORWebServices;

namespace MineVio
{
	/// <summary>
	/// Asks for the web server login when a web services call is refused with access denied. OK
	/// puts the entered login and password on the web services proxy (the kernel's shared proxy, or
	/// the one given to WebServicesInstance) and closes with DialogResult.OK, so the caller repeats
	/// its call. Cancel closes with DialogResult.Cancel. Callers keep one dialog for their retry
	/// loop and clear only the password before showing it again.
	/// </summary>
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
		/// The proxy that receives the credentials. Null means the kernel's shared proxy.
		/// </summary>
		private MSTRWS _webServices = null;

		/// <summary>
		/// Fills the login (prefixed with the domain when one is given, as in "CORP\jdoe") and the
		/// password, and names the web server in the caption.
		/// </summary>
		/// <param name="loginID">The login to propose, usually the last web services login.</param>
		/// <param name="password">The password to propose; callers pass an empty string.</param>
		/// <param name="domain">The network domain; an empty string leaves the bare login.</param>
		internal CredentialsDialog(string loginID, string password, string domain)
		{
			InitializeComponent();
			this.TopMost = true;

			SetWebServicesURL(Kernel.GetWebServicesURL());

			_loginID = loginID;
			_password = password;
			if (domain.Length > 0)
			{
				_userNameText.Text = domain + Path.DirectorySeparatorChar + _loginID;
			}
			else
			{
				_userNameText.Text = _loginID;
			}
			_passwordText.Text = _password;
			EnableControls();

			Icon icon = Utils.GetCustomIcon("office");
			if (null != icon)
				this.Icon = icon;

			// update helpfile information
			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
		}

		/// <summary>
		/// The login entered when the dialog was last accepted, or the proposed one.
		/// </summary>
		internal string UserName
		{
			get
			{
				return _loginID;
			}
		}

		/// <summary>
		/// The password entered when the dialog was last accepted. Setting it also fills the
		/// password box; callers set it empty before showing the dialog again after a refused
		/// login.
		/// </summary>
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
		/// Makes OK put the credentials on this proxy instead of the kernel's shared one, and names
		/// its server in the caption. Used when a web services address is tested before it is
		/// saved.
		/// </summary>
		/// <param name="webServices">The web services proxy that was refused.</param>
		internal void WebServicesInstance(MSTRWS webServices)
		{
			_webServices = webServices;
			if (_webServices != null)
			{
				SetWebServicesURL(_webServices.Url);
			}
		}

		/// <summary>
		/// Shows the server of the given address in the caption and the address label.
		/// </summary>
		private void SetWebServicesURL(string webServicesURL)
		{
			this.Text = Utils.GetEVRELOROfficeString("MOZ_CREDENTIAL_DIALOG_CAPTION", new object[] { webServicesURL });
			_webServicesURLValueLabel.Text = Utils.GetWebServicesDocumentName(webServicesURL);
		}

		/// <summary>
		/// OK needs a login. Enter presses OK when it is enabled and Cancel otherwise.
		/// </summary>
		private void EnableControls()
		{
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

		/// <summary>
		/// Each showing starts in the password box when a login is filled in.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (_userNameText.Text.Length > 0)
				_passwordText.Focus();
			else
				_userNameText.Focus();
		}

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			string loginID = _userNameText.Text;
			string password = _passwordText.Text;
			bool credentialsSet;

			if (_webServices != null)
			{
				credentialsSet = Utils.SetWebServicesCredentials(_webServices, loginID, password);
			}
			else
			{
				credentialsSet = Kernel.SetWebServicesCredentials(loginID, password);
			}

			// When the credentials cannot be set the error has been shown and the dialog stays
			// open.
			if (credentialsSet)
			{
				_loginID = loginID;
				_password = password;
				ConfigOptions.LastWebServicesLoginID = _loginID;
				ConfigOptions.LastWebServicesLoginPassword = _password;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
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
			this._passwordText.UseSystemPasswordChar = true;
			this._mozartHelp.SetShowHelp(this._passwordText, ((bool)(resources.GetObject("_passwordText.ShowHelp"))));
			// 
			// _iconPicture
			// 
			resources.ApplyResources(this._iconPicture, "_iconPicture");
			this._iconPicture.Image = System.Drawing.SystemIcons.Question.ToBitmap();
			this._iconPicture.Name = "_iconPicture";
			this._iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._mozartHelp.SetShowHelp(this._iconPicture, ((bool)(resources.GetObject("_iconPicture.ShowHelp"))));
			this._iconPicture.TabStop = false;
			// 
			// CredentialsDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this._cancelButton;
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
			this.Name = "CredentialsDialog";
			this.ShowInTaskbar = false;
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
