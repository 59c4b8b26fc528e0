/*
 * Shows and edits the international settings kept in Kernel.ConfigOptions: the user interface
 * locale and whether it is set explicitly, the Excel format locale and whether it is set
 * explicitly, an Office MUI flag and a server time zone flag. Initialize builds two LocaleInfo
 * lookup tables and fills the two locale combo boxes from them. It then copies the stored options
 * into the controls and applies the per-option policy from ConfigOptions.EnableConfigOption.
 * SaveOptions compares the controls with the stored options, collects restart messages for locale
 * changes, writes every setting back and returns those messages. Combo text is turned into stored
 * codes, and codes back into text, by case-insensitive linear searches over the tables.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using OfficeAdapters;
using BelraBex;

namespace MineVio
{
	////////////////////////////////////////////////////////////////////////////////
	// This control manages the group of Microsoft Excel International Options
	////////////////////////////////////////////////////////////////////////////////
	
	internal class OptionsInternationalControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _internationalGroup;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.GroupBox _userInterfaceGroup;
		private System.Windows.Forms.RadioButton _uiMatchMicrosoftRadio;
		private System.Windows.Forms.RadioButton _uiExplicitRadio;
		private System.Windows.Forms.ComboBox _localeCombo;
		private System.Windows.Forms.GroupBox _excelFormatGroup;
		private System.Windows.Forms.RadioButton _excelFormatAutomaticRadio;
		private System.Windows.Forms.RadioButton _excelFormatExplicitRadio;
		private System.Windows.Forms.ComboBox _excelFormatLocalesCombo;
		private System.Windows.Forms.ComboBox _excelFormatLocaleCombo;
		private System.Windows.Forms.CheckBox _serverTimeZoneCheck;
		private System.Windows.Forms.CheckBox _officeMUIInstalledCheck;

		private System.ComponentModel.Container components;
		private ApplicationAssistant _applicationAssistant;			// EVRELOR application assistant object
		/// <summary>
		/// Newline-separated restart messages. It is cleared at the start of each SaveOptions and
		/// returned by it, so it only holds the messages from the latest save.
		/// </summary>
		private string _restartOptions;				// Microsoft Excel restart options

		// Flags indicate user already warned about changing locale
		private bool _warnedUILocale;
		/// <summary>
		/// Each flag is set once its restart message has been added and is reset only by
		/// Initialize. A switch between automatic and explicit mode is therefore reported at most
		/// once per Initialize.
		/// </summary>
		private bool _warnedExcelFormatLocale;

		//////////////////////////////////////////////////////////////////////

		private LocaleInfo[] _localesUI;
		/// <summary>
		/// Tables that map combo text to stored codes and back. Both stay null until Initialize
		/// runs, so SaveOptions and the lookup helpers need Initialize first. The combos are
		/// sorted, so combo order differs from table order, and lookups go by value rather than by
		/// index.
		/// </summary>
		private LocaleInfo[] _localesExcelFormat;
	
		//////////////////////////////////////////////////////////////////////

		public OptionsInternationalControl()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
		}

		/////////////////////////////////////////////////////////////////////////
		// Initializes this control
		/////////////////////////////////////////////////////////////////////////

		internal void Initialize(ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = string.Empty;
			_warnedUILocale = false;
			_warnedExcelFormatLocale = false;

			// The tables must exist before PopulateConfigOptions runs, because it maps stored
			// codes to display names through them.
			PopulateUILocales();
			PopulateExcelFormatLocales();
			
			// Populate the configuration options controls with current option settings
			try
			{
				PopulateConfigOptions();
			}
			catch(Exception e)
			{
				// A failure while loading the stored options is shown to the user and not
				// rethrown, which may leave some controls still holding their designer defaults.
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}
		
		/////////////////////////////////////////////////////////////////////////
		// Saves all configuration options
		/////////////////////////////////////////////////////////////////////////

		internal string SaveOptions()
		{
			_restartOptions = string.Empty;
			
			// These comparisons read the stored values before the writes below overwrite them, so
			// this check must come first. The warning flag gates only the automatic/explicit
			// switch; a different locale code while the stored mode is explicit adds the message
			// on every save.
			if((!_warnedUILocale && Kernel.ConfigOptions.ExplicitLocale != _uiExplicitRadio.Checked) ||
			   (Kernel.ConfigOptions.ExplicitLocale && Kernel.ConfigOptions.Locale != GetUILocaleCode(_localeCombo.Text)))
			{
				AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_UI_LOCALE"));
				_warnedUILocale = true;
			}

			// Follows the same pattern for the Excel format locale, and any change to the MUI flag
			// also adds the message, whatever the flag says. int.Parse does not fail here, because
			// GetExcelFormatLocaleCode returns either a table code (a decimal LCID) or "1033".
			if((!_warnedExcelFormatLocale && Kernel.ConfigOptions.ExplicitExcelFormatLocale != _excelFormatExplicitRadio.Checked) ||
				Kernel.ConfigOptions.OfficeMUIInstalled != _officeMUIInstalledCheck.Checked ||
			   (Kernel.ConfigOptions.ExplicitExcelFormatLocale && Kernel.ConfigOptions.ExcelFormatLocale != int.Parse(GetExcelFormatLocaleCode(_excelFormatLocaleCombo.Text))))
			{
				AddRestartOption(Utils.GetEVRELOROfficeString("MOZ_RESTART_OPTION_EXCEL_FORMAT_LOCALE"));
				_warnedExcelFormatLocale = true;
			}
			
			Kernel.ConfigOptions.ExplicitLocale = _uiExplicitRadio.Checked;
			// The locale is written even in automatic mode. Combo text that matches no entry is
			// stored as "en".
			Kernel.ConfigOptions.Locale = GetUILocaleCode(_localeCombo.Text);
			// The old value is kept so that the log entry below is written only when an explicit
			// Excel format locale really changed.
			int iOldExcelFormatLocale = Kernel.ConfigOptions.ExcelFormatLocale;
			Kernel.ConfigOptions.ExplicitExcelFormatLocale = _excelFormatExplicitRadio.Checked;
			Kernel.ConfigOptions.OfficeMUIInstalled = _officeMUIInstalledCheck.Checked;
			Kernel.ConfigOptions.ExcelFormatLocale = int.Parse(GetExcelFormatLocaleCode(_excelFormatLocaleCombo.Text));
			if(Kernel.ConfigOptions.ExplicitExcelFormatLocale && iOldExcelFormatLocale != Kernel.ConfigOptions.ExcelFormatLocale)
				Logger.WriteLogEntry("Office", "International", "MineVio.OptionsInternationalControl.SaveOptions", "Excel format locale is " + Kernel.ConfigOptions.ExcelFormatLocale.ToString());

			Kernel.ConfigOptions.ServerTimeZone = _serverTimeZoneCheck.Checked;

			// Empty when no restart is needed; otherwise it holds one message per line.
			return _restartOptions;
		}
		
		/////////////////////////////////////////////////////////////////////////
		// Adds a restart option on its own line
		/////////////////////////////////////////////////////////////////////////

		internal void AddRestartOption(string option)
		{
			// Empty messages are dropped so no blank lines appear. Example: adding "A" and then
			// "B" gives "A", a newline, then "B", with no separator before the first message.
			if(option.Length == 0)
				return;
			
			if(_restartOptions.Length == 0)
		    	_restartOptions = option;
			else
				_restartOptions += Environment.NewLine + option;
		}

		/////////////////////////////////////////////////////////////////////////
		// Gets the locale display name for the specified locale tag
		/////////////////////////////////////////////////////////////////////////

		private string GetLocaleDisplayName(string localeName)
		{
			string displayName = string.Empty;
			
			// Tags in this fixed list get the supported resource format and every other tag gets
			// the unsupported one. Both formats are filled with the culture's native name and the
			// tag.
			if(localeName == "en" || localeName == "de" || localeName == "es" || localeName == "fr" || localeName == "it" || localeName == "ja" || localeName == "ko" || localeName == "pt" || localeName == "sv" || localeName == "zh-chs" || localeName == "zh-cht")
			{
				try
				{
					System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(localeName);
					displayName = Utils.GetEVRELOROfficeString("MOZ_LOCALE_SUPPORTED", cultureInfo.NativeName, localeName);
				}
				catch
				{
					// A tag that the CultureInfo constructor rejects gets an empty display name.
					displayName = string.Empty;
				}
			}
			else
			{
				// Shown as unsupported
				try
				{
					System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(localeName);
					displayName = Utils.GetEVRELOROfficeString("MOZ_LOCALE_UNSUPPORTED", cultureInfo.NativeName, localeName);
				}
				catch
				{
					// Same empty-name result for tags outside the list. If several entries have
					// empty names, GetUILocaleCode maps empty combo text to the first of them.
					displayName = string.Empty;
				}
			}
										
			return displayName;
		}

		/////////////////////////////////////////////////////////////////////////
		// Populates the UI locale combo box
		/////////////////////////////////////////////////////////////////////////

		private void PopulateUILocales()
		{
			ArrayList installedLocales = Utils.InstalledLocales;
			_localesUI = new LocaleInfo[installedLocales.Count];
			
			for(int i = 0; i < installedLocales.Count; i++)
			{
				_localesUI[i] = new LocaleInfo();
				// Codes keep the casing of the installed list; every lookup compares them
				// case-insensitively.
				_localesUI[i].LocaleCode = installedLocales[i].ToString();
				_localesUI[i].LocaleName = GetLocaleDisplayName(_localesUI[i].LocaleCode);
			}
			
			_localeCombo.Items.Clear();
			_localeCombo.Items.AddRange(_localesUI);
		}

		/////////////////////////////////////////////////////////////////////////
		// Populates the Excel format locale combo box
		/////////////////////////////////////////////////////////////////////////

		private void PopulateExcelFormatLocales()
		{
			// Codes are decimal LCIDs, which matches the int stored in ExcelFormatLocale. Example:
			// fr-FR with LCID 1036 gets code "1036" and the name "français (France)  [fr-FR
			// (1036)]".
			System.Globalization.CultureInfo[] cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.InstalledWin32Cultures);

			_localesExcelFormat = new LocaleInfo[cultures.Length];
			for(int i = 0; i < cultures.Length; i++)
			{
				_localesExcelFormat[i] = new LocaleInfo();
				_localesExcelFormat[i].LocaleCode = cultures[i].LCID.ToString();
				_localesExcelFormat[i].LocaleName = cultures[i].NativeName + "  [" + cultures[i].Name + " (" + cultures[i].LCID.ToString() + ")]";
			}
			
			_excelFormatLocaleCombo.Items.Clear();
			_excelFormatLocaleCombo.Items.AddRange(_localesExcelFormat);
		}

		/////////////////////////////////////////////////////////////////////////
		// Populates the internal parameter value controls with current settings
		/////////////////////////////////////////////////////////////////////////

		internal void PopulateConfigOptions()
		{
			// Both radios are set. They share a group box, so checking one unchecks the other, and
			// either change fires the handler wired to _uiExplicitRadio.
			_uiExplicitRadio.Checked = Kernel.ConfigOptions.ExplicitLocale;
			_uiMatchMicrosoftRadio.Checked = !Kernel.ConfigOptions.ExplicitLocale;
			_localeCombo.Enabled = _uiExplicitRadio.Checked;
			// A code that is missing from the table shows the English resource name. Unless that
			// name equals an entry name, the next save stores "en".
			_localeCombo.Text = GetUILocaleName(Kernel.ConfigOptions.Locale);

			_excelFormatAutomaticRadio.Checked = !Kernel.ConfigOptions.ExplicitExcelFormatLocale;
			_officeMUIInstalledCheck.Checked = Kernel.ConfigOptions.OfficeMUIInstalled;
			_excelFormatExplicitRadio.Checked = Kernel.ConfigOptions.ExplicitExcelFormatLocale;
			_excelFormatLocaleCombo.Enabled = _excelFormatExplicitRadio.Checked;
			// Example of the fallback: a stored 99999 is not in the table, so the text becomes
			// "English (United States)". That text matches no entry, since every entry name ends
			// in "[Name (LCID)]", so the next save stores 1033.
			_excelFormatLocaleCombo.Text = GetExcelFormatLocaleName(Kernel.ConfigOptions.ExcelFormatLocale.ToString());
			
			_serverTimeZoneCheck.Checked = Kernel.ConfigOptions.ServerTimeZone;

			// Must run last: setting the radio buttons above fires the CheckedChanged handlers,
			// which enable the combos by selection and option policy, and the policy checks here
			// then settle the remaining controls.
			EnableConfigOptions();
		}

		/////////////////////////////////////////////////////////////////////////
		// Enables configuration options based on master options
		/////////////////////////////////////////////////////////////////////////

		private void EnableConfigOptions()
		{
			// Each radio pair is enabled or disabled together. A combo needs its explicit radio to
			// be checked and its own policy switch to be on.
			_uiExplicitRadio.Enabled = ConfigOptions.EnableConfigOption("Explicit Locale");
			_uiMatchMicrosoftRadio.Enabled = _uiExplicitRadio.Enabled;
			_localeCombo.Enabled = (_uiExplicitRadio.Checked && ConfigOptions.EnableConfigOption("Locale"));
			
			_excelFormatAutomaticRadio.Enabled = ConfigOptions.EnableConfigOption("Explicit Excel Format Locale");
			// Here the MUI box follows whether the automatic radio is enabled, while the handler
			// below ties it to whether that radio is checked. Because this runs after the
			// handlers, this rule decides the state right after PopulateConfigOptions.
			_officeMUIInstalledCheck.Enabled = _excelFormatAutomaticRadio.Enabled && ConfigOptions.EnableConfigOption("Office MUI Installed");
			_excelFormatExplicitRadio.Enabled = _excelFormatAutomaticRadio.Enabled;
			_excelFormatLocaleCombo.Enabled = (_excelFormatExplicitRadio.Checked && ConfigOptions.EnableConfigOption("Excel Format Locale"));
			
			_serverTimeZoneCheck.Enabled = ConfigOptions.EnableConfigOption("Server Time Zone");
		}
		
		/////////////////////////////////////////////////////////////////////////
		// Gets the UI locale name from the specified locale ID (code)
		/////////////////////////////////////////////////////////////////////////

		private string GetUILocaleName(string localeCode)
		{
			for(int i = 0; i < _localesUI.Length; i++)
			{
				// Case-insensitive match on the code; for example, a stored "EN" finds the entry
				// whose code is "en".
				if(_localesUI[i].LocaleCode.ToLower() == localeCode.ToLower())
					return _localesUI[i].LocaleName;
			}

			// Used when the stored code is not among the installed locales.
			return Utils.GetEVRELOROfficeString("MOZ_LOCALE_ENGLISH");
		}

		/////////////////////////////////////////////////////////////////////////
		// Gets the UI locale code (local ID) from the specified locale name
		/////////////////////////////////////////////////////////////////////////

		private string GetUILocaleCode(string localeName)
		{
			for(int i = 0; i < _localesUI.Length; i++)
			{
				// The whole display name must match, so text that matches only part of a name
				// falls back to "en".
				if(_localesUI[i].LocaleName.ToLower() == localeName.ToLower())
					return _localesUI[i].LocaleCode;
			}

			return "en";
		}
		
		/////////////////////////////////////////////////////////////////////////
		// Gets the Excel format locale name from the specified locale ID (code)
		/////////////////////////////////////////////////////////////////////////

		private string GetExcelFormatLocaleName(string localeID)
		{
			for(int i = 0; i < _localesExcelFormat.Length; i++)
			{
				if(_localesExcelFormat[i].LocaleCode.ToLower() == localeID.ToLower())
					return _localesExcelFormat[i].LocaleName;
			}

			// This will happen in malformed mozart_options.xml, return US English
			// so the ConfigOptions.ExcelFormatLocale property will set to 1033
			return "English (United States)";
		}

		/////////////////////////////////////////////////////////////////////////
		// Gets the Excel format locale code (local ID) from the specified locale name
		/////////////////////////////////////////////////////////////////////////

		private string GetExcelFormatLocaleCode(string localeName)
		{
			for(int i = 0; i < _localesExcelFormat.Length; i++)
			{
				if(_localesExcelFormat[i].LocaleName.ToLower() == localeName.ToLower())
					return _localesExcelFormat[i].LocaleCode;
			}

			// No match, return US English code
			return "1033";
		}

		/////////////////////////////////////////////////////////////////////////
		// Handles checked changed event of explicit locale radio button
		/////////////////////////////////////////////////////////////////////////

		private void _uiExplicitRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only this radio of the UI pair is wired. Checking the other radio unchecks this one,
			// which also fires this handler.
			_localeCombo.Enabled = (_uiExplicitRadio.Checked && ConfigOptions.EnableConfigOption("Locale"));
		}
		
		/////////////////////////////////////////////////////////////////////////
		// Handles checked changed event of automatic Excel format locale radio button
		/////////////////////////////////////////////////////////////////////////

		private void _excelFormatAutomaticRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the automatic radio of the Excel pair is wired, so this handler also refreshes
			// the explicit combo, reading the explicit radio's state directly.
			_officeMUIInstalledCheck.Enabled = (_excelFormatAutomaticRadio.Checked && ConfigOptions.EnableConfigOption("Office MUI Installed"));
			_excelFormatLocaleCombo.Enabled = (_excelFormatExplicitRadio.Checked && ConfigOptions.EnableConfigOption("Excel Format Locale"));
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsInternationalControl));
			this._internationalGroup = new System.Windows.Forms.GroupBox();
			this._excelFormatGroup = new System.Windows.Forms.GroupBox();
			this._officeMUIInstalledCheck = new System.Windows.Forms.CheckBox();
			this._excelFormatLocaleCombo = new System.Windows.Forms.ComboBox();
			this._excelFormatExplicitRadio = new System.Windows.Forms.RadioButton();
			this._excelFormatAutomaticRadio = new System.Windows.Forms.RadioButton();
			this._userInterfaceGroup = new System.Windows.Forms.GroupBox();
			this._localeCombo = new System.Windows.Forms.ComboBox();
			this._uiExplicitRadio = new System.Windows.Forms.RadioButton();
			this._uiMatchMicrosoftRadio = new System.Windows.Forms.RadioButton();
			this._serverTimeZoneCheck = new System.Windows.Forms.CheckBox();
			this._excelFormatLocalesCombo = new System.Windows.Forms.ComboBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._internationalGroup.SuspendLayout();
			this._excelFormatGroup.SuspendLayout();
			this._userInterfaceGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _internationalGroup
			// 
			this._internationalGroup.Controls.Add(this._excelFormatGroup);
			this._internationalGroup.Controls.Add(this._userInterfaceGroup);
			this._internationalGroup.Controls.Add(this._serverTimeZoneCheck);
			this._mozartHelp.SetHelpString(this._internationalGroup, resources.GetString("_internationalGroup.HelpString"));
			resources.ApplyResources(this._internationalGroup, "_internationalGroup");
			this._internationalGroup.Name = "_internationalGroup";
			this._mozartHelp.SetShowHelp(this._internationalGroup, ((bool)(resources.GetObject("_internationalGroup.ShowHelp"))));
			this._internationalGroup.TabStop = false;
			// 
			// _excelFormatGroup
			// 
			this._excelFormatGroup.Controls.Add(this._officeMUIInstalledCheck);
			this._excelFormatGroup.Controls.Add(this._excelFormatLocaleCombo);
			this._excelFormatGroup.Controls.Add(this._excelFormatExplicitRadio);
			this._excelFormatGroup.Controls.Add(this._excelFormatAutomaticRadio);
			this._mozartHelp.SetHelpString(this._excelFormatGroup, resources.GetString("_excelFormatGroup.HelpString"));
			resources.ApplyResources(this._excelFormatGroup, "_excelFormatGroup");
			this._excelFormatGroup.Name = "_excelFormatGroup";
			this._mozartHelp.SetShowHelp(this._excelFormatGroup, ((bool)(resources.GetObject("_excelFormatGroup.ShowHelp"))));
			this._excelFormatGroup.TabStop = false;
			// 
			// _officeMUIInstalledCheck
			// 
			this._mozartHelp.SetHelpString(this._officeMUIInstalledCheck, resources.GetString("_officeMUIInstalledCheck.HelpString"));
			resources.ApplyResources(this._officeMUIInstalledCheck, "_officeMUIInstalledCheck");
			this._officeMUIInstalledCheck.Name = "_officeMUIInstalledCheck";
			this._mozartHelp.SetShowHelp(this._officeMUIInstalledCheck, ((bool)(resources.GetObject("_officeMUIInstalledCheck.ShowHelp"))));
			this._officeMUIInstalledCheck.UseVisualStyleBackColor = true;
			// 
			// _excelFormatLocaleCombo
			// 
			this._mozartHelp.SetHelpString(this._excelFormatLocaleCombo, resources.GetString("_excelFormatLocaleCombo.HelpString"));
			resources.ApplyResources(this._excelFormatLocaleCombo, "_excelFormatLocaleCombo");
			this._excelFormatLocaleCombo.Name = "_excelFormatLocaleCombo";
			this._mozartHelp.SetShowHelp(this._excelFormatLocaleCombo, ((bool)(resources.GetObject("_excelFormatLocaleCombo.ShowHelp"))));
			this._excelFormatLocaleCombo.Sorted = true;
			// 
			// _excelFormatExplicitRadio
			// 
			this._mozartHelp.SetHelpString(this._excelFormatExplicitRadio, resources.GetString("_excelFormatExplicitRadio.HelpString"));
			resources.ApplyResources(this._excelFormatExplicitRadio, "_excelFormatExplicitRadio");
			this._excelFormatExplicitRadio.Name = "_excelFormatExplicitRadio";
			this._mozartHelp.SetShowHelp(this._excelFormatExplicitRadio, ((bool)(resources.GetObject("_excelFormatExplicitRadio.ShowHelp"))));
			// 
			// _excelFormatAutomaticRadio
			// 
			this._excelFormatAutomaticRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._excelFormatAutomaticRadio, resources.GetString("_excelFormatAutomaticRadio.HelpString"));
			resources.ApplyResources(this._excelFormatAutomaticRadio, "_excelFormatAutomaticRadio");
			this._excelFormatAutomaticRadio.Name = "_excelFormatAutomaticRadio";
			this._mozartHelp.SetShowHelp(this._excelFormatAutomaticRadio, ((bool)(resources.GetObject("_excelFormatAutomaticRadio.ShowHelp"))));
			this._excelFormatAutomaticRadio.TabStop = true;
			this._excelFormatAutomaticRadio.CheckedChanged += new System.EventHandler(this._excelFormatAutomaticRadio_CheckedChanged);
			// 
			// _userInterfaceGroup
			// 
			this._userInterfaceGroup.Controls.Add(this._localeCombo);
			this._userInterfaceGroup.Controls.Add(this._uiExplicitRadio);
			this._userInterfaceGroup.Controls.Add(this._uiMatchMicrosoftRadio);
			this._mozartHelp.SetHelpString(this._userInterfaceGroup, resources.GetString("_userInterfaceGroup.HelpString"));
			resources.ApplyResources(this._userInterfaceGroup, "_userInterfaceGroup");
			this._userInterfaceGroup.Name = "_userInterfaceGroup";
			this._mozartHelp.SetShowHelp(this._userInterfaceGroup, ((bool)(resources.GetObject("_userInterfaceGroup.ShowHelp"))));
			this._userInterfaceGroup.TabStop = false;
			// 
			// _localeCombo
			// 
			this._mozartHelp.SetHelpString(this._localeCombo, resources.GetString("_localeCombo.HelpString"));
			resources.ApplyResources(this._localeCombo, "_localeCombo");
			this._localeCombo.Name = "_localeCombo";
			this._mozartHelp.SetShowHelp(this._localeCombo, ((bool)(resources.GetObject("_localeCombo.ShowHelp"))));
			this._localeCombo.Sorted = true;
			// 
			// _uiExplicitRadio
			// 
			this._uiExplicitRadio.Checked = true;
			this._mozartHelp.SetHelpString(this._uiExplicitRadio, resources.GetString("_uiExplicitRadio.HelpString"));
			resources.ApplyResources(this._uiExplicitRadio, "_uiExplicitRadio");
			this._uiExplicitRadio.Name = "_uiExplicitRadio";
			this._mozartHelp.SetShowHelp(this._uiExplicitRadio, ((bool)(resources.GetObject("_uiExplicitRadio.ShowHelp"))));
			this._uiExplicitRadio.TabStop = true;
			this._uiExplicitRadio.CheckedChanged += new System.EventHandler(this._uiExplicitRadio_CheckedChanged);
			// 
			// _uiMatchMicrosoftRadio
			// 
			this._mozartHelp.SetHelpString(this._uiMatchMicrosoftRadio, resources.GetString("_uiMatchMicrosoftRadio.HelpString"));
			resources.ApplyResources(this._uiMatchMicrosoftRadio, "_uiMatchMicrosoftRadio");
			this._uiMatchMicrosoftRadio.Name = "_uiMatchMicrosoftRadio";
			this._mozartHelp.SetShowHelp(this._uiMatchMicrosoftRadio, ((bool)(resources.GetObject("_uiMatchMicrosoftRadio.ShowHelp"))));
			// 
			// _serverTimeZoneCheck
			// 
			this._mozartHelp.SetHelpString(this._serverTimeZoneCheck, resources.GetString("_serverTimeZoneCheck.HelpString"));
			resources.ApplyResources(this._serverTimeZoneCheck, "_serverTimeZoneCheck");
			this._serverTimeZoneCheck.Name = "_serverTimeZoneCheck";
			this._mozartHelp.SetShowHelp(this._serverTimeZoneCheck, ((bool)(resources.GetObject("_serverTimeZoneCheck.ShowHelp"))));
			// 
			// _excelFormatLocalesCombo
			// 
			resources.ApplyResources(this._excelFormatLocalesCombo, "_excelFormatLocalesCombo");
			this._excelFormatLocalesCombo.Name = "_excelFormatLocalesCombo";
			this._mozartHelp.SetShowHelp(this._excelFormatLocalesCombo, ((bool)(resources.GetObject("_excelFormatLocalesCombo.ShowHelp"))));
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// OptionsInternationalControl
			// 
			this.Controls.Add(this._internationalGroup);
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsInternationalControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this._internationalGroup.ResumeLayout(false);
			this._excelFormatGroup.ResumeLayout(false);
			this._userInterfaceGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////
		// Clean up any resources being used.
		/////////////////////////////////////////////////////////////////////////

		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not when called from a
			// finalizer. base.Dispose runs in both cases and releases the control and its child
			// controls.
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
