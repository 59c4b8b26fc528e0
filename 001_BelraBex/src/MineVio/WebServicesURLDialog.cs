using MineVio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Dialog for entering the web services Url and the proxy settings
	/// </summary>
	internal class WebServicesURLDialog : Form
	{		
		#region Private Data
		/// <summary>
		/// Url of web services
		/// </summary>
		private string		_webServicesURL;
		/// <summary>
		/// Url of proxy
		/// </summary>
		private string		_proxyURL;
		/// <summary>
		/// Proxy address
		/// </summary>
		private string		_proxyAddress;
		/// <summary>
		/// Proxy port
		/// </summary>
		private int			_proxyPort;
		/// <summary>
		/// Flag for using default Proxy
		/// </summary>
		private bool		_proxyUseDefault;
		/// <summary>
		/// Flag for using Proxy
		/// </summary>
		private bool		_proxyUseProxy;
		/// <summary>
		/// Flag for bypassing local proxies
		/// </summary>
		private bool		_proxyBypassLocal;
		/// <summary>
		/// Required designer variable
		/// </summary>
		private System.Windows.Forms.Button _okButton;
		/// <summary>
		/// Help
		/// </summary>
		private System.Windows.Forms.HelpProvider _mozartHelp;
		/// <summary>
		/// Web services Url label
		/// </summary>
		private System.Windows.Forms.Label _webServicesURLLabel;
		/// <summary>
		/// Web services Url text
		/// </summary>
		private System.Windows.Forms.TextBox _webServicesURLText;
		/// <summary>
		/// Proxy Url label
		/// </summary>
		private System.Windows.Forms.Label _proxyLabel;
		/// <summary>
		/// Proxy Url Text
		/// </summary>
		private System.Windows.Forms.TextBox _proxyURLText;
		/// <summary>
		/// Proxy Button
		/// </summary>
		private System.Windows.Forms.Button _proxySettingsButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Seeds the proxy fields that the read-only properties return. They keep these values
		/// unless the proxy dialog is closed with something other than Cancel.
		/// </summary>
		internal WebServicesURLDialog( string webServicesURL, 
									   bool useProxy, 
									   bool useDefaultProxy, 
									   bool bypassLocal, 
									   string proxyAddress, 
									   int proxyPort )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set up default values
			_webServicesURLText.Text = webServicesURL;
			_proxyUseProxy = useProxy;
			_proxyUseDefault = useDefaultProxy;
			_proxyBypassLocal = bypassLocal;
			_proxyAddress = proxyAddress;
			_proxyPort = proxyPort;
			// Must run after the proxy fields are assigned, because it builds the display text
			// from them.
			SetProxyURL(); // fill proxy text box

			ActiveControl = _webServicesURLText;

			// A null icon leaves the form's own icon in place.
			Icon icon = Utils.GetCustomIcon("office");
			if ( icon != null )
			{
				Icon = icon;
			}

		}
		#endregion

		#region Properties
		/// <summary>
		/// Get the Web services Url
		/// </summary>
		/// <value>The web services Url</value>
		internal string WebServicesURL
		{
			get
			{
				// Holds the text box value only after OK is clicked or the setter runs. Until then
				// the text box is not read.
				return _webServicesURL;
			}
			set
			{
				_webServicesURL = value;
				// Setting the text fires TextChanged, which enables or disables OK to match.
				_webServicesURLText.Text = _webServicesURL;
			}
		}
		/// <summary>
		/// Is a proxy being used
		/// </summary>
		/// <value>Returns true if proxy is used</value>
		internal bool UseProxy
		{
			get
			{
				return _proxyUseProxy;
			}
		}
		/// <summary>
		/// Is the default proxy being used
		/// </summary>
		/// <value>Returns true if default proxy is used</value>
		internal bool UseDefaultProxy
		{
			get
			{
				return _proxyUseDefault;
			}
		}
		/// <summary>
		/// Is local proxy being bypassed
		/// </summary>
		/// <value>Returns true if local proxies is bypassed</value>
		internal bool BypassLocal
		{
			get
			{
				return _proxyBypassLocal;
			}
		}
		/// <summary>
		/// Get the proxy address
		/// </summary>
		/// <value>The proxy address</value>
		internal string ProxyAddress
		{
			get
			{
				return _proxyAddress;
			}
		}
		/// <summary>
		/// Get the proxy port
		/// </summary>
		/// <value>The proxy port</value>
		internal int ProxyPort
		{
			get
			{
				return _proxyPort;
			}
		}
		#endregion

		# region Event Handlers
		/// <summary>
		/// Make a dialog for the proxy settings and display it
		/// It will return the new settings of the callee
		/// </summary>
		private void ConfigureProxy()
		{
			ProxySettingsDialog proxySettings;
			proxySettings = new ProxySettingsDialog( _proxyUseProxy,
													 _proxyUseDefault,
													 _proxyBypassLocal,
													 _proxyAddress,
													 _proxyPort );
			proxySettings.ShowDialog( ParentForm );
			// if the proxy is not cancelled, the setting have been changed
			if ( proxySettings.DialogResult != DialogResult.Cancel )
			{
				_proxyAddress = proxySettings.ProxyAddress;
				_proxyPort = proxySettings.ProxyPort;
				_proxyBypassLocal = proxySettings.BypassLocal;
				_proxyUseDefault = proxySettings.UseDefaultProxy;
				_proxyUseProxy = proxySettings.UseProxy;
			}

			// Runs on Cancel too; it then just redraws the unchanged settings.
			SetProxyURL();
		}
		/// <summary>
		/// Set the proxy url field to the correct value
		/// </summary>
		private void SetProxyURL()
		{
			// No proxy gives an empty box. The default proxy gives its localized name. Otherwise
			// the box shows address and port, plus a bypass note.
			if ( _proxyUseProxy )
			{
				if ( _proxyUseDefault )
				{
					_proxyURLText.Text = Utils.GetEVRELOROfficeString( "MOZ_DEFAULT_PROXY_NAME" );
				}
				else
				{
					_proxyURLText.Text = Utils.GetProxyURL( _proxyAddress, _proxyPort );
					// The bypass note is added only to a non-empty proxy URL, so it never appears
					// alone.
					if(_proxyBypassLocal && _proxyURLText.Text.Length > 0)
					{
						_proxyURLText.Text += "  " + Utils.GetEVRELOROfficeString("MOZ_PROXY_BYPASS");
					}
				}
			}
			else
			{
				_proxyURLText.Text = string.Empty;
			}
		}
		#endregion

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			// This is the only place the text box value is copied into WebServicesURL.
			_webServicesURL = _webServicesURLText.Text;
			_proxyURL = _proxyURLText.Text;
			Close( );
		}
		private void _webServicesURLText_TextChanged(object sender, System.EventArgs e)
		{
			// An empty URL disables OK, which also stops Enter from accepting through
			// AcceptButton.
			if ( _webServicesURLText.Text.Length > 0 )
			{
				_okButton.Enabled = true;
			}
			else
			{
				_okButton.Enabled = false;
			}
		}
		private void _proxySettingsButton_Click(object sender, System.EventArgs e)
		{
			ConfigureProxy();
		}
		
		# region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServicesURLDialog));
			this._okButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._webServicesURLLabel = new System.Windows.Forms.Label();
			this._webServicesURLText = new System.Windows.Forms.TextBox();
			this._proxyLabel = new System.Windows.Forms.Label();
			this._proxyURLText = new System.Windows.Forms.TextBox();
			this._proxySettingsButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._mozartHelp.SetHelpKeyword(this._okButton, resources.GetString("_okButton.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_okButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._okButton, resources.GetString("_okButton.HelpString"));
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _webServicesURLLabel
			// 
			resources.ApplyResources(this._webServicesURLLabel, "_webServicesURLLabel");
			this._mozartHelp.SetHelpKeyword(this._webServicesURLLabel, resources.GetString("_webServicesURLLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._webServicesURLLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_webServicesURLLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._webServicesURLLabel, resources.GetString("_webServicesURLLabel.HelpString"));
			this._webServicesURLLabel.Name = "_webServicesURLLabel";
			this._mozartHelp.SetShowHelp(this._webServicesURLLabel, ((bool)(resources.GetObject("_webServicesURLLabel.ShowHelp"))));
			// 
			// _webServicesURLText
			// 
			resources.ApplyResources(this._webServicesURLText, "_webServicesURLText");
			this._mozartHelp.SetHelpKeyword(this._webServicesURLText, resources.GetString("_webServicesURLText.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._webServicesURLText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_webServicesURLText.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._webServicesURLText, resources.GetString("_webServicesURLText.HelpString"));
			this._webServicesURLText.Name = "_webServicesURLText";
			this._mozartHelp.SetShowHelp(this._webServicesURLText, ((bool)(resources.GetObject("_webServicesURLText.ShowHelp"))));
			this._webServicesURLText.TextChanged += new System.EventHandler(this._webServicesURLText_TextChanged);
			// 
			// _proxyLabel
			// 
			resources.ApplyResources(this._proxyLabel, "_proxyLabel");
			this._mozartHelp.SetHelpKeyword(this._proxyLabel, resources.GetString("_proxyLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._proxyLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_proxyLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._proxyLabel, resources.GetString("_proxyLabel.HelpString"));
			this._proxyLabel.Name = "_proxyLabel";
			this._mozartHelp.SetShowHelp(this._proxyLabel, ((bool)(resources.GetObject("_proxyLabel.ShowHelp"))));
			// 
			// _proxyURLText
			// 
			resources.ApplyResources(this._proxyURLText, "_proxyURLText");
			this._mozartHelp.SetHelpKeyword(this._proxyURLText, resources.GetString("_proxyURLText.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._proxyURLText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_proxyURLText.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._proxyURLText, resources.GetString("_proxyURLText.HelpString"));
			this._proxyURLText.Name = "_proxyURLText";
			this._proxyURLText.ReadOnly = true;
			this._mozartHelp.SetShowHelp(this._proxyURLText, ((bool)(resources.GetObject("_proxyURLText.ShowHelp"))));
			// 
			// _proxySettingsButton
			// 
			resources.ApplyResources(this._proxySettingsButton, "_proxySettingsButton");
			this._mozartHelp.SetHelpKeyword(this._proxySettingsButton, resources.GetString("_proxySettingsButton.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._proxySettingsButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_proxySettingsButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._proxySettingsButton, resources.GetString("_proxySettingsButton.HelpString"));
			this._proxySettingsButton.Name = "_proxySettingsButton";
			this._mozartHelp.SetShowHelp(this._proxySettingsButton, ((bool)(resources.GetObject("_proxySettingsButton.ShowHelp"))));
			this._proxySettingsButton.Click += new System.EventHandler(this._proxySettingsButton_Click);
			// 
			// WebServicesURLDialog
			// 
			this.AcceptButton = this._okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._proxySettingsButton);
			this.Controls.Add(this._proxyURLText);
			this.Controls.Add(this._proxyLabel);
			this.Controls.Add(this._webServicesURLText);
			this.Controls.Add(this._webServicesURLLabel);
			this.Controls.Add(this._okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebServicesURLDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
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
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
