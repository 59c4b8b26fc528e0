/*
 * Options page for web services settings. Initialize copies values from Kernel.ConfigOptions into
 * the controls and into private proxy fields. The user edits those fields through a modal proxy
 * dialog, and SaveOptions writes everything back, returning a newline-separated list of notices
 * for changes that need a restart. Initialize must run before SaveOptions, because it sets the
 * spin limits and the warning flags. The trust button creates or deletes a server trust, and its
 * caption decides which action runs.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using OfficeAdapters;

namespace MineVio
{
	internal class OptionsWebServicesControl : UserControl
	{
		/// <summary>
		/// Set by Initialize. SetTrustButtonCaption reads the active project's server name through
		/// it, while the create and delete methods go through Kernel.ApplicationAssistant.
		/// </summary>
		private ApplicationAssistant _applicationAssistant;

		/// <summary>
		/// Built by SaveOptions through AddRestartOption. An empty string means no restart notice
		/// is needed.
		/// </summary>
		private string _restartOptions;

		/// <summary>
		/// Set once a URL change has been reported, so later saves skip the notice. Only Initialize
		/// clears it.
		/// </summary>
		private bool _warnedWebServicesURL;

		/// <summary>
		/// Same as the URL flag, but for any change to the five proxy fields.
		/// </summary>
		private bool _warnedWebServicesProxy;

		private TextBox _webServicesURLText;

		private Label _webServicesURLLabel;

		private HelpProvider _mozartHelp;

		private Button _webServicesViewButton;

		private GroupBox _webServicesGroup;

		private GroupBox _webServicesLocationGroup;

		private GroupBox _webGroup;

		private Label _webURLLabel;

		private TextBox _webURLText;

		private NumericUpDown _webServicesResultPollingTimerSpin;

		private Label _webServicesResultPollingTimerLabel2;

		private Label _webServicesResultPollingTimerLabel1;

		private NumericUpDown _webServicesBrowseTimeoutSpin;

		private Label _webServicesBrowseTimeoutLabel2;

		private Label _webServicesBrowseTimeoutLabel1;

		private NumericUpDown _webServicesExecuteTimeoutSpin;

		private Label _webServicesExecuteTimeoutLabel2;

		private Label _webServicesExecuteTimeoutLabel1;

		private Button _webTestButton;

		private Button _webServicesTestButton;

		private TextBox _webServicesProxyURLText;

		private Label _webServicesProxyURLLabel;

		private Button _proxySettingsButton;

		private Container components;

		private Label _serverTrustLabel;

		private Button _trustCreateDeleteButton;

		/// <summary>
		/// This and the next four fields are a working copy of the proxy settings. They differ from
		/// Kernel.ConfigOptions only until SaveOptions writes them back.
		/// </summary>
		private string _proxyAddress;

		private int _proxyPort;

		private bool _proxyUseDefault;

		private bool _proxyUseProxy;

		private bool _proxyBypassLocal;

		public OptionsWebServicesControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// SetLimits runs before PopulateConfigOptions, so the spins have the configured range
		/// before their values are set. A failure while populating is shown to the user rather than
		/// thrown, and the control may be left partly filled.
		/// </summary>
		internal void Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = string.Empty;
			_warnedWebServicesURL = false;
			_warnedWebServicesProxy = false;
			SetLimits();
			try
			{
				PopulateConfigOptions();
			}
			catch (Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ParentForm, ex.Message);
			}
		}

		/// <summary>
		/// Each value is compared with the stored config before it is overwritten. The comparison
		/// would be meaningless after the assignment. Example: stored URL "a", textbox "b", flag
		/// false, so one notice is added and the flag is set; saving "c" later adds nothing.
		/// </summary>
		internal string SaveOptions()
		{
			_restartOptions = string.Empty;
			if (!_warnedWebServicesURL && Kernel.ConfigOptions.WebServicesURL != _webServicesURLText.Text)
			{
				AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_WEB_SERVICES_URL"));
				_warnedWebServicesURL = true;
			}
			Kernel.ConfigOptions.WebServicesURL = _webServicesURLText.Text;
			// A change to any one of the five proxy values is enough to add the proxy notice.
			if (!_warnedWebServicesProxy && (Kernel.ConfigOptions.ProxyAddress != _proxyAddress || Kernel.ConfigOptions.ProxyBypassLocal != _proxyBypassLocal || Kernel.ConfigOptions.ProxyPort != _proxyPort || Kernel.ConfigOptions.ProxyUseDefault != _proxyUseDefault || Kernel.ConfigOptions.ProxyUseProxy != _proxyUseProxy))
			{
				AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_WEB_SERVICES_PROXY"));
				_warnedWebServicesProxy = true;
			}
			Kernel.ConfigOptions.ProxyAddress = _proxyAddress;
			Kernel.ConfigOptions.ProxyPort = _proxyPort;
			Kernel.ConfigOptions.ProxyBypassLocal = _proxyBypassLocal;
			Kernel.ConfigOptions.ProxyUseDefault = _proxyUseDefault;
			Kernel.ConfigOptions.ProxyUseProxy = _proxyUseProxy;
			// NumericUpDown.Value is a decimal, and the (int) cast drops any fractional part.
			Kernel.ConfigOptions.WebServicesExecuteTimeout = (int)_webServicesExecuteTimeoutSpin.Value;
			Kernel.ConfigOptions.WebServicesBrowseTimeout = (int)_webServicesBrowseTimeoutSpin.Value;
			Kernel.ConfigOptions.WebServicesResultPollingTimer = (int)_webServicesResultPollingTimerSpin.Value;
			Kernel.ConfigOptions.WebURL = _webURLText.Text;
			return _restartOptions;
		}

		/// <summary>
		/// Empty options are ignored. Non-empty options are joined with Environment.NewLine, so "A"
		/// followed by "B" gives "A", newline, "B", with no leading separator.
		/// </summary>
		internal void AddRestartOption(string option)
		{
			if (option.Length != 0)
			{
				if (_restartOptions.Length == 0)
				{
					_restartOptions = option;
				}
				else
				{
					_restartOptions = _restartOptions + Environment.NewLine + option;
				}
			}
		}

		/// <summary>
		/// Takes the spin ranges from the config object, replacing the designer ranges such as the
		/// polling maximum of 5000.
		/// </summary>
		private void SetLimits()
		{
			_webServicesExecuteTimeoutSpin.Minimum = Kernel.ConfigOptions.WebServicesExecuteTimeoutMinimum;
			_webServicesExecuteTimeoutSpin.Maximum = Kernel.ConfigOptions.WebServicesExecuteTimeoutMaximum;
			_webServicesBrowseTimeoutSpin.Minimum = Kernel.ConfigOptions.WebServicesBrowseTimeoutMinimum;
			_webServicesBrowseTimeoutSpin.Maximum = Kernel.ConfigOptions.WebServicesBrowseTimeoutMaximum;
			_webServicesResultPollingTimerSpin.Minimum = Kernel.ConfigOptions.WebServicesResultPollingTimerMinimum;
			_webServicesResultPollingTimerSpin.Maximum = Kernel.ConfigOptions.WebServicesResultPollingTimerMaximum;
		}

		/// <summary>
		/// Fills the controls first, then refreshes the read-only proxy text from the copied
		/// fields. EnableConfigOptions runs last, so its enabled states override those set by the
		/// TextChanged handlers fired while the text was assigned.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			_webServicesURLText.Text = Kernel.ConfigOptions.WebServicesURL;
			_proxyAddress = Kernel.ConfigOptions.ProxyAddress;
			_proxyPort = Kernel.ConfigOptions.ProxyPort;
			_proxyBypassLocal = Kernel.ConfigOptions.ProxyBypassLocal;
			_proxyUseDefault = Kernel.ConfigOptions.ProxyUseDefault;
			_proxyUseProxy = Kernel.ConfigOptions.ProxyUseProxy;
			SetProxyURL();
			Utils.SetSpinValue(_webServicesExecuteTimeoutSpin, Kernel.ConfigOptions.WebServicesExecuteTimeout);
			Utils.SetSpinValue(_webServicesBrowseTimeoutSpin, Kernel.ConfigOptions.WebServicesBrowseTimeout);
			Utils.SetSpinValue(_webServicesResultPollingTimerSpin, Kernel.ConfigOptions.WebServicesResultPollingTimer);
			_webURLText.Text = Kernel.ConfigOptions.WebURL;
			EnableConfigOptions();
		}

		/// <summary>
		/// Each label and button follows the enabled state of its main control. The proxy button is
		/// enabled only when all five proxy options are enabled.
		/// </summary>
		private void EnableConfigOptions()
		{
			_webServicesURLText.Enabled = ConfigOptions.EnableConfigOption("MozartAddIn.EVRELORWebServices.mstrws");
			_webServicesURLLabel.Enabled = _webServicesURLText.Enabled;
			_webServicesViewButton.Enabled = _webServicesURLText.Enabled;
			_webServicesTestButton.Enabled = _webServicesURLText.Enabled;
			_proxySettingsButton.Enabled = ConfigOptions.EnableConfigOption("Proxy Address") && ConfigOptions.EnableConfigOption("Proxy Bypass Local") && ConfigOptions.EnableConfigOption("Proxy Port") && ConfigOptions.EnableConfigOption("Proxy Use Default") && ConfigOptions.EnableConfigOption("Proxy Use Proxy");
			_webServicesProxyURLLabel.Enabled = _proxySettingsButton.Enabled;
			_webServicesProxyURLText.Enabled = _proxySettingsButton.Enabled;
			_webServicesExecuteTimeoutSpin.Enabled = ConfigOptions.EnableConfigOption("Web Services Execute Timeout");
			_webServicesExecuteTimeoutLabel1.Enabled = _webServicesExecuteTimeoutSpin.Enabled;
			_webServicesExecuteTimeoutLabel2.Enabled = _webServicesExecuteTimeoutSpin.Enabled;
			_webServicesBrowseTimeoutSpin.Enabled = ConfigOptions.EnableConfigOption("Web Services Browse Timeout");
			_webServicesBrowseTimeoutLabel1.Enabled = _webServicesBrowseTimeoutSpin.Enabled;
			_webServicesBrowseTimeoutLabel2.Enabled = _webServicesBrowseTimeoutSpin.Enabled;
			_webServicesResultPollingTimerSpin.Enabled = ConfigOptions.EnableConfigOption("Web Services Result Polling Timer");
			_webServicesResultPollingTimerLabel1.Enabled = _webServicesResultPollingTimerSpin.Enabled;
			_webServicesResultPollingTimerLabel2.Enabled = _webServicesResultPollingTimerSpin.Enabled;
			_webURLText.Enabled = ConfigOptions.EnableConfigOption("Web URL");
			_webURLLabel.Enabled = _webURLText.Enabled;
			// The trust controls are shown only when there is an active project and
			// WebServicesHelper allows administration for it. Otherwise they are hidden, and
			// SetTrustButtonCaption does nothing.
			if (Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.ActiveProject != null)
			{
				_serverTrustLabel.Visible = WebServicesHelper.AllowAdministration(Kernel.ApplicationAssistant.ActiveProject);
				_trustCreateDeleteButton.Visible = WebServicesHelper.AllowAdministration(Kernel.ApplicationAssistant.ActiveProject);
			}
			else
			{
				_serverTrustLabel.Visible = false;
				_trustCreateDeleteButton.Visible = false;
			}
			SetTrustButtonCaption();
		}

		/// <summary>
		/// When the spin text is out of range, shows the range error and puts focus back with the
		/// whole text selected, so the user can retype it.
		/// </summary>
		private void ValidateSpinControl(object sender, EventArgs e)
		{
			NumericUpDown numericUpDown = (NumericUpDown)sender;
			if (!Utils.IsValidSpinText(numericUpDown))
			{
				Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_INT_OUT_OF_RANGE", numericUpDown.Text, numericUpDown.Minimum.ToString(), numericUpDown.Maximum.ToString()));
				numericUpDown.Focus();
				numericUpDown.Select(0, numericUpDown.Text.Length);
			}
		}

		/// <summary>
		/// Any dialog result other than Cancel accepts all five values. The proxy text is refreshed
		/// in either case.
		/// </summary>
		private void ConfigureProxy()
		{
			ProxySettingsDialog proxySettingsDialog = new ProxySettingsDialog(_proxyUseProxy, _proxyUseDefault, _proxyBypassLocal, _proxyAddress, _proxyPort);
			proxySettingsDialog.ShowDialog(ParentForm);
			if (proxySettingsDialog.DialogResult != DialogResult.Cancel)
			{
				_proxyAddress = proxySettingsDialog.ProxyAddress;
				_proxyPort = proxySettingsDialog.ProxyPort;
				_proxyBypassLocal = proxySettingsDialog.BypassLocal;
				_proxyUseDefault = proxySettingsDialog.UseDefaultProxy;
				_proxyUseProxy = proxySettingsDialog.UseProxy;
			}
			SetProxyURL();
		}

		/// <summary>
		/// Three outcomes: proxy off gives an empty box; default proxy gives the localized default
		/// name; otherwise the address and port are shown, plus a bypass note when bypass is on and
		/// that text is not empty.
		/// </summary>
		private void SetProxyURL()
		{
			if (_proxyUseProxy)
			{
				if (_proxyUseDefault)
				{
					_webServicesProxyURLText.Text = Utils.GetEVRELOROfficeString("MOZ_DEFAULT_PROXY_NAME");
					return;
				}
				_webServicesProxyURLText.Text = Utils.GetProxyURL(_proxyAddress, _proxyPort);
				if (_proxyBypassLocal && _webServicesProxyURLText.Text.Length > 0)
				{
					TextBox webServicesProxyURLText = _webServicesProxyURLText;
					webServicesProxyURLText.Text = webServicesProxyURLText.Text + "  " + Utils.GetEVRELOROfficeString("MOZ_PROXY_BYPASS");
				}
			}
			else
			{
				_webServicesProxyURLText.Text = string.Empty;
			}
		}

		/// <summary>
		/// Asks Kernel whether a trust exists for the active project's server, so the caption
		/// reflects the server's state rather than the last click.
		/// </summary>
		private void SetTrustButtonCaption()
		{
			if (_trustCreateDeleteButton.Visible)
			{
				if (Kernel.TrustRelationshipExists(_applicationAssistant.ActiveProject.ProjectSource.ServerName, ParentForm))
				{
					_trustCreateDeleteButton.Text = Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_DELETE");
				}
				else
				{
					_trustCreateDeleteButton.Text = Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_CREATE");
				}
			}
		}

		/// <summary>
		/// On success, shows an information message and flips the caption to delete. On failure,
		/// asks the server again to set the caption.
		/// </summary>
		private void CreateTrustRelationship()
		{
			if (Kernel.EstablishTrust(Kernel.ApplicationAssistant.ActiveProject, deleteTrust: false, ParentForm))
			{
				Utils.DisplayEVRELOROfficeError(ParentForm, Utils.GetEVRELOROfficeString("MOZ_TRUST_CREATE_SUCCESS", Kernel.ApplicationAssistant.ActiveProject.ProjectSource.ServerName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				_trustCreateDeleteButton.Text = Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_DELETE");
			}
			else
			{
				SetTrustButtonCaption();
			}
		}

		/// <summary>
		/// Mirrors CreateTrustRelationship: success flips the caption to create, and failure
		/// re-reads the caption from the server.
		/// </summary>
		private void DeleteTrustRelationship()
		{
			if (Kernel.EstablishTrust(Kernel.ApplicationAssistant.ActiveProject, deleteTrust: true, ParentForm))
			{
				Utils.DisplayEVRELOROfficeError(ParentForm, Utils.GetEVRELOROfficeString("MOZ_TRUST_DELETE_SUCCESS", Kernel.ApplicationAssistant.ActiveProject.ProjectSource.ServerName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				_trustCreateDeleteButton.Text = Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_CREATE");
			}
			else
			{
				SetTrustButtonCaption();
			}
		}

		/// <summary>
		/// Cancelling keeps focus in the box. IsValidWebServicesURL takes the text by ref and may
		/// change it, and any valid result is written back.
		/// </summary>
		private void _webServicesURLText_Validating(object sender, CancelEventArgs e)
		{
			string url = _webServicesURLText.Text;
			if (!Utils.IsValidWebServicesURL(ref url))
			{
				e.Cancel = true;
			}
			else
			{
				_webServicesURLText.Text = url;
			}
		}

		private void _webServicesViewButton_Click(object sender, EventArgs e)
		{
			Utils.LaunchInternetExplorer(_webServicesURLText.Text);
		}

		/// <summary>
		/// Tests the typed URL and the unsaved proxy fields, not the stored config. The default
		/// proxy uses default credentials. An explicit proxy is applied only when its URL is not
		/// empty; otherwise no proxy is assigned here.
		/// </summary>
		private void _webServicesTestButton_Click(object sender, EventArgs e)
		{
			try
			{
				MSTRWS evrelorWS = Kernel.CreateWebServices(_webServicesURLText.Text, null);
				if (_proxyUseProxy)
				{
					if (_proxyUseDefault)
					{
						evrelorWS.Proxy = WebRequest.DefaultWebProxy;
						evrelorWS.Proxy.Credentials = CredentialCache.DefaultCredentials;
					}
					else
					{
						string proxyURL = Utils.GetProxyURL(_proxyAddress, _proxyPort);
						if (proxyURL.Length > 0)
						{
							evrelorWS.Proxy = new WebProxy(proxyURL, _proxyBypassLocal);
							evrelorWS.Proxy.Credentials = CredentialCache.DefaultCredentials;
						}
					}
				}
				// The success message appears only when GetMWSIdentity returns true. Any exception
				// in this block is reported through the system error display.
				if (Kernel.GetMWSIdentity(ParentForm, evrelorWS))
				{
					string evreLorOfficeString = Utils.GetEVRELOROfficeString("MOZ_TEST_WEB_SERVICES_URL_SUCCESS");
					Utils.DisplayEVRELOROfficeError(ParentForm, evreLorOfficeString, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception e2)
			{
				Utils.DisplayEVRELOROfficeSystemError(e2);
			}
		}

		private void _webTestButton_Click(object sender, EventArgs e)
		{
			Utils.LaunchInternetExplorer(_webURLText.Text);
		}

		/// <summary>
		/// Building a WebProxy is used only to check that the text parses. An empty box is
		/// accepted, and a parse failure shows the message and keeps focus.
		/// </summary>
		private void _webServicesProxyURLText_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				if (_webServicesProxyURLText.Text.Length > 0)
				{
					new WebProxy(_webServicesProxyURLText.Text);
				}
				e.Cancel = false;
			}
			catch (Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ParentForm, Utils.GetEVRELOROfficeString("MOZ_ERROR_WEB_SERVICES_PROXY_URL_INVALID", _webServicesProxyURLText.Text, ex.Message));
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Constructing a Uri throws on a malformed address. That error is shown and the box keeps
		/// focus. An empty box is accepted.
		/// </summary>
		private void _webURLText_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				if (_webURLText.Text.Length > 0)
				{
					new Uri(_webURLText.Text);
				}
				e.Cancel = false;
			}
			catch (Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ParentForm, Utils.GetEVRELOROfficeString("MOZ_ERROR_WEB_URL_INVALID", _webURLText.Text, ex.Message));
				e.Cancel = true;
			}
		}

		private void _proxySettingsButton_Click(object sender, EventArgs e)
		{
			ConfigureProxy();
		}

		/// <summary>
		/// The view and test buttons are enabled only while the URL box has text.
		/// </summary>
		private void _webServicesURLText_TextChanged(object sender, EventArgs e)
		{
			_webServicesViewButton.Enabled = _webServicesURLText.Text.Length > 0;
			_webServicesTestButton.Enabled = _webServicesViewButton.Enabled;
		}

		private void _webURLText_TextChanged(object sender, EventArgs e)
		{
			_webTestButton.Enabled = _webURLText.Text.Length > 0;
		}

		/// <summary>
		/// The action depends on whether the caption equals the delete string. Captions must
		/// therefore be set from the same resource keys used here.
		/// </summary>
		private void _trustCreateDeleteButton_Click(object sender, EventArgs e)
		{
			if (_trustCreateDeleteButton.Text == Utils.GetEVRELOROfficeString("MOZ_OPTIONS_SERVER_CONTROL_TRUST_BUTTON_DELETE"))
			{
				DeleteTrustRelationship();
			}
			else
			{
				CreateTrustRelationship();
			}
		}

		/// <summary>
		/// Refreshes the caption when the control loads, because the trust state on the server may
		/// have changed since Initialize.
		/// </summary>
		private void OptionsWebServicesControl_Load(object sender, EventArgs e)
		{
			SetTrustButtonCaption();
		}

		/// <summary>
		/// Designer setup: creates the controls, applies localized resources and help strings, and
		/// wires the TextChanged, Validating, Click and Load handlers. The polling spin maximum set
		/// here is later replaced by SetLimits.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineVio.OptionsWebServicesControl));
			this._webServicesGroup = new System.Windows.Forms.GroupBox();
			this._trustCreateDeleteButton = new System.Windows.Forms.Button();
			this._serverTrustLabel = new System.Windows.Forms.Label();
			this._webGroup = new System.Windows.Forms.GroupBox();
			this._webTestButton = new System.Windows.Forms.Button();
			this._webURLText = new System.Windows.Forms.TextBox();
			this._webURLLabel = new System.Windows.Forms.Label();
			this._webServicesLocationGroup = new System.Windows.Forms.GroupBox();
			this._proxySettingsButton = new System.Windows.Forms.Button();
			this._webServicesTestButton = new System.Windows.Forms.Button();
			this._webServicesProxyURLText = new System.Windows.Forms.TextBox();
			this._webServicesProxyURLLabel = new System.Windows.Forms.Label();
			this._webServicesResultPollingTimerSpin = new System.Windows.Forms.NumericUpDown();
			this._webServicesResultPollingTimerLabel2 = new System.Windows.Forms.Label();
			this._webServicesResultPollingTimerLabel1 = new System.Windows.Forms.Label();
			this._webServicesBrowseTimeoutSpin = new System.Windows.Forms.NumericUpDown();
			this._webServicesBrowseTimeoutLabel2 = new System.Windows.Forms.Label();
			this._webServicesBrowseTimeoutLabel1 = new System.Windows.Forms.Label();
			this._webServicesExecuteTimeoutSpin = new System.Windows.Forms.NumericUpDown();
			this._webServicesExecuteTimeoutLabel2 = new System.Windows.Forms.Label();
			this._webServicesExecuteTimeoutLabel1 = new System.Windows.Forms.Label();
			this._webServicesViewButton = new System.Windows.Forms.Button();
			this._webServicesURLText = new System.Windows.Forms.TextBox();
			this._webServicesURLLabel = new System.Windows.Forms.Label();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._webServicesGroup.SuspendLayout();
			this._webGroup.SuspendLayout();
			this._webServicesLocationGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._webServicesResultPollingTimerSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._webServicesBrowseTimeoutSpin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._webServicesExecuteTimeoutSpin)).BeginInit();
			base.SuspendLayout();
			this._webServicesGroup.Controls.Add(this._trustCreateDeleteButton);
			this._webServicesGroup.Controls.Add(this._serverTrustLabel);
			this._webServicesGroup.Controls.Add(this._webGroup);
			this._webServicesGroup.Controls.Add(this._webServicesLocationGroup);
			this._mozartHelp.SetHelpString(this._webServicesGroup, resources.GetString("_webServicesGroup.HelpString"));
			resources.ApplyResources(this._webServicesGroup, "_webServicesGroup");
			this._webServicesGroup.Name = "_webServicesGroup";
			this._mozartHelp.SetShowHelp(this._webServicesGroup, (bool)resources.GetObject("_webServicesGroup.ShowHelp"));
			this._webServicesGroup.TabStop = false;
			this._mozartHelp.SetHelpString(this._trustCreateDeleteButton, resources.GetString("_trustCreateDeleteButton.HelpString"));
			resources.ApplyResources(this._trustCreateDeleteButton, "_trustCreateDeleteButton");
			this._trustCreateDeleteButton.Name = "_trustCreateDeleteButton";
			this._mozartHelp.SetShowHelp(this._trustCreateDeleteButton, (bool)resources.GetObject("_trustCreateDeleteButton.ShowHelp"));
			this._trustCreateDeleteButton.UseVisualStyleBackColor = true;
			this._trustCreateDeleteButton.Click += new System.EventHandler(_trustCreateDeleteButton_Click);
			this._mozartHelp.SetHelpString(this._serverTrustLabel, resources.GetString("_serverTrustLabel.HelpString"));
			resources.ApplyResources(this._serverTrustLabel, "_serverTrustLabel");
			this._serverTrustLabel.Name = "_serverTrustLabel";
			this._mozartHelp.SetShowHelp(this._serverTrustLabel, (bool)resources.GetObject("_serverTrustLabel.ShowHelp"));
			this._webGroup.Controls.Add(this._webTestButton);
			this._webGroup.Controls.Add(this._webURLText);
			this._webGroup.Controls.Add(this._webURLLabel);
			this._mozartHelp.SetHelpString(this._webGroup, resources.GetString("_webGroup.HelpString"));
			resources.ApplyResources(this._webGroup, "_webGroup");
			this._webGroup.Name = "_webGroup";
			this._mozartHelp.SetShowHelp(this._webGroup, (bool)resources.GetObject("_webGroup.ShowHelp"));
			this._webGroup.TabStop = false;
			resources.ApplyResources(this._webTestButton, "_webTestButton");
			this._webTestButton.Name = "_webTestButton";
			this._mozartHelp.SetShowHelp(this._webTestButton, (bool)resources.GetObject("_webTestButton.ShowHelp"));
			this._webTestButton.UseVisualStyleBackColor = true;
			this._webTestButton.Click += new System.EventHandler(_webTestButton_Click);
			this._mozartHelp.SetHelpString(this._webURLText, resources.GetString("_webURLText.HelpString"));
			resources.ApplyResources(this._webURLText, "_webURLText");
			this._webURLText.Name = "_webURLText";
			this._mozartHelp.SetShowHelp(this._webURLText, (bool)resources.GetObject("_webURLText.ShowHelp"));
			this._webURLText.TextChanged += new System.EventHandler(_webURLText_TextChanged);
			this._webURLText.Validating += new System.ComponentModel.CancelEventHandler(_webURLText_Validating);
			this._mozartHelp.SetHelpString(this._webURLLabel, resources.GetString("_webURLLabel.HelpString"));
			resources.ApplyResources(this._webURLLabel, "_webURLLabel");
			this._webURLLabel.Name = "_webURLLabel";
			this._mozartHelp.SetShowHelp(this._webURLLabel, (bool)resources.GetObject("_webURLLabel.ShowHelp"));
			this._webServicesLocationGroup.Controls.Add(this._proxySettingsButton);
			this._webServicesLocationGroup.Controls.Add(this._webServicesTestButton);
			this._webServicesLocationGroup.Controls.Add(this._webServicesProxyURLText);
			this._webServicesLocationGroup.Controls.Add(this._webServicesProxyURLLabel);
			this._webServicesLocationGroup.Controls.Add(this._webServicesResultPollingTimerSpin);
			this._webServicesLocationGroup.Controls.Add(this._webServicesResultPollingTimerLabel2);
			this._webServicesLocationGroup.Controls.Add(this._webServicesResultPollingTimerLabel1);
			this._webServicesLocationGroup.Controls.Add(this._webServicesBrowseTimeoutSpin);
			this._webServicesLocationGroup.Controls.Add(this._webServicesBrowseTimeoutLabel2);
			this._webServicesLocationGroup.Controls.Add(this._webServicesBrowseTimeoutLabel1);
			this._webServicesLocationGroup.Controls.Add(this._webServicesExecuteTimeoutSpin);
			this._webServicesLocationGroup.Controls.Add(this._webServicesExecuteTimeoutLabel2);
			this._webServicesLocationGroup.Controls.Add(this._webServicesExecuteTimeoutLabel1);
			this._webServicesLocationGroup.Controls.Add(this._webServicesViewButton);
			this._webServicesLocationGroup.Controls.Add(this._webServicesURLText);
			this._webServicesLocationGroup.Controls.Add(this._webServicesURLLabel);
			this._mozartHelp.SetHelpString(this._webServicesLocationGroup, resources.GetString("_webServicesLocationGroup.HelpString"));
			resources.ApplyResources(this._webServicesLocationGroup, "_webServicesLocationGroup");
			this._webServicesLocationGroup.Name = "_webServicesLocationGroup";
			this._mozartHelp.SetShowHelp(this._webServicesLocationGroup, (bool)resources.GetObject("_webServicesLocationGroup.ShowHelp"));
			this._webServicesLocationGroup.TabStop = false;
			this._mozartHelp.SetHelpString(this._proxySettingsButton, resources.GetString("_proxySettingsButton.HelpString"));
			resources.ApplyResources(this._proxySettingsButton, "_proxySettingsButton");
			this._proxySettingsButton.Name = "_proxySettingsButton";
			this._mozartHelp.SetShowHelp(this._proxySettingsButton, (bool)resources.GetObject("_proxySettingsButton.ShowHelp"));
			this._proxySettingsButton.UseVisualStyleBackColor = true;
			this._proxySettingsButton.Click += new System.EventHandler(_proxySettingsButton_Click);
			this._mozartHelp.SetHelpString(this._webServicesTestButton, resources.GetString("_webServicesTestButton.HelpString"));
			resources.ApplyResources(this._webServicesTestButton, "_webServicesTestButton");
			this._webServicesTestButton.Name = "_webServicesTestButton";
			this._mozartHelp.SetShowHelp(this._webServicesTestButton, (bool)resources.GetObject("_webServicesTestButton.ShowHelp"));
			this._webServicesTestButton.Click += new System.EventHandler(_webServicesTestButton_Click);
			this._mozartHelp.SetHelpString(this._webServicesProxyURLText, resources.GetString("_webServicesProxyURLText.HelpString"));
			resources.ApplyResources(this._webServicesProxyURLText, "_webServicesProxyURLText");
			this._webServicesProxyURLText.Name = "_webServicesProxyURLText";
			this._webServicesProxyURLText.ReadOnly = true;
			this._mozartHelp.SetShowHelp(this._webServicesProxyURLText, (bool)resources.GetObject("_webServicesProxyURLText.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesProxyURLLabel, resources.GetString("_webServicesProxyURLLabel.HelpString"));
			resources.ApplyResources(this._webServicesProxyURLLabel, "_webServicesProxyURLLabel");
			this._webServicesProxyURLLabel.Name = "_webServicesProxyURLLabel";
			this._mozartHelp.SetShowHelp(this._webServicesProxyURLLabel, (bool)resources.GetObject("_webServicesProxyURLLabel.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesResultPollingTimerSpin, resources.GetString("_webServicesResultPollingTimerSpin.HelpString"));
			resources.ApplyResources(this._webServicesResultPollingTimerSpin, "_webServicesResultPollingTimerSpin");
			this._webServicesResultPollingTimerSpin.Maximum = new decimal(new int[4]
			{
				5000,
				0,
				0,
				0
			});
			this._webServicesResultPollingTimerSpin.Name = "_webServicesResultPollingTimerSpin";
			this._mozartHelp.SetShowHelp(this._webServicesResultPollingTimerSpin, (bool)resources.GetObject("_webServicesResultPollingTimerSpin.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesResultPollingTimerLabel2, resources.GetString("_webServicesResultPollingTimerLabel2.HelpString"));
			resources.ApplyResources(this._webServicesResultPollingTimerLabel2, "_webServicesResultPollingTimerLabel2");
			this._webServicesResultPollingTimerLabel2.Name = "_webServicesResultPollingTimerLabel2";
			this._mozartHelp.SetShowHelp(this._webServicesResultPollingTimerLabel2, (bool)resources.GetObject("_webServicesResultPollingTimerLabel2.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesResultPollingTimerLabel1, resources.GetString("_webServicesResultPollingTimerLabel1.HelpString"));
			resources.ApplyResources(this._webServicesResultPollingTimerLabel1, "_webServicesResultPollingTimerLabel1");
			this._webServicesResultPollingTimerLabel1.Name = "_webServicesResultPollingTimerLabel1";
			this._mozartHelp.SetShowHelp(this._webServicesResultPollingTimerLabel1, (bool)resources.GetObject("_webServicesResultPollingTimerLabel1.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesBrowseTimeoutSpin, resources.GetString("_webServicesBrowseTimeoutSpin.HelpString"));
			resources.ApplyResources(this._webServicesBrowseTimeoutSpin, "_webServicesBrowseTimeoutSpin");
			this._webServicesBrowseTimeoutSpin.Name = "_webServicesBrowseTimeoutSpin";
			this._mozartHelp.SetShowHelp(this._webServicesBrowseTimeoutSpin, (bool)resources.GetObject("_webServicesBrowseTimeoutSpin.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesBrowseTimeoutLabel2, resources.GetString("_webServicesBrowseTimeoutLabel2.HelpString"));
			resources.ApplyResources(this._webServicesBrowseTimeoutLabel2, "_webServicesBrowseTimeoutLabel2");
			this._webServicesBrowseTimeoutLabel2.Name = "_webServicesBrowseTimeoutLabel2";
			this._mozartHelp.SetShowHelp(this._webServicesBrowseTimeoutLabel2, (bool)resources.GetObject("_webServicesBrowseTimeoutLabel2.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesBrowseTimeoutLabel1, resources.GetString("_webServicesBrowseTimeoutLabel1.HelpString"));
			resources.ApplyResources(this._webServicesBrowseTimeoutLabel1, "_webServicesBrowseTimeoutLabel1");
			this._webServicesBrowseTimeoutLabel1.Name = "_webServicesBrowseTimeoutLabel1";
			this._mozartHelp.SetShowHelp(this._webServicesBrowseTimeoutLabel1, (bool)resources.GetObject("_webServicesBrowseTimeoutLabel1.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesExecuteTimeoutSpin, resources.GetString("_webServicesExecuteTimeoutSpin.HelpString"));
			resources.ApplyResources(this._webServicesExecuteTimeoutSpin, "_webServicesExecuteTimeoutSpin");
			this._webServicesExecuteTimeoutSpin.Name = "_webServicesExecuteTimeoutSpin";
			this._mozartHelp.SetShowHelp(this._webServicesExecuteTimeoutSpin, (bool)resources.GetObject("_webServicesExecuteTimeoutSpin.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesExecuteTimeoutLabel2, resources.GetString("_webServicesExecuteTimeoutLabel2.HelpString"));
			resources.ApplyResources(this._webServicesExecuteTimeoutLabel2, "_webServicesExecuteTimeoutLabel2");
			this._webServicesExecuteTimeoutLabel2.Name = "_webServicesExecuteTimeoutLabel2";
			this._mozartHelp.SetShowHelp(this._webServicesExecuteTimeoutLabel2, (bool)resources.GetObject("_webServicesExecuteTimeoutLabel2.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesExecuteTimeoutLabel1, resources.GetString("_webServicesExecuteTimeoutLabel1.HelpString"));
			resources.ApplyResources(this._webServicesExecuteTimeoutLabel1, "_webServicesExecuteTimeoutLabel1");
			this._webServicesExecuteTimeoutLabel1.Name = "_webServicesExecuteTimeoutLabel1";
			this._mozartHelp.SetShowHelp(this._webServicesExecuteTimeoutLabel1, (bool)resources.GetObject("_webServicesExecuteTimeoutLabel1.ShowHelp"));
			this._mozartHelp.SetHelpString(this._webServicesViewButton, resources.GetString("_webServicesViewButton.HelpString"));
			resources.ApplyResources(this._webServicesViewButton, "_webServicesViewButton");
			this._webServicesViewButton.Name = "_webServicesViewButton";
			this._mozartHelp.SetShowHelp(this._webServicesViewButton, (bool)resources.GetObject("_webServicesViewButton.ShowHelp"));
			this._webServicesViewButton.Click += new System.EventHandler(_webServicesViewButton_Click);
			this._mozartHelp.SetHelpString(this._webServicesURLText, resources.GetString("_webServicesURLText.HelpString"));
			resources.ApplyResources(this._webServicesURLText, "_webServicesURLText");
			this._webServicesURLText.Name = "_webServicesURLText";
			this._mozartHelp.SetShowHelp(this._webServicesURLText, (bool)resources.GetObject("_webServicesURLText.ShowHelp"));
			this._webServicesURLText.TextChanged += new System.EventHandler(_webServicesURLText_TextChanged);
			this._webServicesURLText.Validating += new System.ComponentModel.CancelEventHandler(_webServicesURLText_Validating);
			this._mozartHelp.SetHelpString(this._webServicesURLLabel, resources.GetString("_webServicesURLLabel.HelpString"));
			resources.ApplyResources(this._webServicesURLLabel, "_webServicesURLLabel");
			this._webServicesURLLabel.Name = "_webServicesURLLabel";
			this._mozartHelp.SetShowHelp(this._webServicesURLLabel, (bool)resources.GetObject("_webServicesURLLabel.ShowHelp"));
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			base.Controls.Add(this._webServicesGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			base.Name = "OptionsWebServicesControl";
			this._mozartHelp.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			resources.ApplyResources(this, "$this");
			base.Load += new System.EventHandler(OptionsWebServicesControl_Load);
			this._webServicesGroup.ResumeLayout(false);
			this._webGroup.ResumeLayout(false);
			this._webGroup.PerformLayout();
			this._webServicesLocationGroup.ResumeLayout(false);
			this._webServicesLocationGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._webServicesResultPollingTimerSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._webServicesBrowseTimeoutSpin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._webServicesExecuteTimeoutSpin)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Disposes the components container, when there is one and disposing is true, before the
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
