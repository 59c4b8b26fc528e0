using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace BelraBex
{
	/// <summary>
	/// The store behind the ConfigOptions properties. The settings file (Utils.GetConfigFilePath, in
	/// the user's application data folder) is XML: configuration/appSettings/add@key@value holds one
	/// setting each, configuration/restrictions/restriction@id@enable locks the setting named by id
	/// (for everyone, or only for the machine, host, ip and user children named by their value
	/// attribute), and configuration/connections holds the saved connections (ConnectionInfos).
	/// The installation's copy (Utils.GetConfigFilePathOriginal) gives every user of the machine its
	/// web services URL and restrictions; the server's copy is merged by MergeFromXML.
	/// </summary>
	public partial class ConfigOptions : System.ComponentModel.Component, IMOIConfigOptions
	{
		/// <summary>
		/// The setting values by key. Each value keeps the type of its default.
		/// </summary>
		private class ConfigElements : Dictionary<string, object>
		{
		}

		#region Constants
		private const string APP_SETTINGS_PATH = "/" + ConfigFileXML.CONFIG_FILE_XML_ROOT + "/" + ConfigFileXML.CONFIG_FILE_XML_NODE_APP_SETTINGS + "/" + ConfigFileXML.CONFIG_FILE_XML_NODE_ADD;
		private const string RESTRICTIONS_PATH = "/" + ConfigFileXML.CONFIG_FILE_XML_ROOT + "/" + ConfigFileXML.CONFIG_FILE_XML_NODE_RESTRICTIONS + "/" + ConfigFileXML.CONFIG_FILE_XML_NODE_RESTRICTION;
		#endregion

		#region Private static variables
		private static ConfigElements _configElements = new ConfigElements();
		/// <summary>
		/// The appSettings of the user's settings file as written there, by key.
		/// </summary>
		private static Dictionary<string, string> _fileSettings = new Dictionary<string, string>();
		/// <summary>
		/// The appSettings of the installation's settings file, by key.
		/// </summary>
		private static Dictionary<string, string> _installationSettings = new Dictionary<string, string>();
		/// <summary>
		/// Whether the administrator left each restricted option changeable, by key.
		/// </summary>
		private static Dictionary<string, bool> _restrictions = new Dictionary<string, bool>();
		private static bool _isLoaded = false;
		#endregion

		#region Public methods
		/// <summary>
		/// Loads the restrictions and the web services URL of the installation's settings file, then
		/// every setting from the user's settings file, each with its default where the file has none.
		/// </summary>
		public void LoadFromFile()
		{
			_restrictions.Clear();
			_installationSettings = ReadConfigFile(Utils.GetConfigFilePathOriginal());
			_fileSettings = ReadConfigFile(Utils.GetConfigFilePath());
			LoadConfigValues(_configElements);
		}

		/// <summary>
		/// Writes every setting into the appSettings of the user's settings file, creating the file
		/// when there is none. The file's other nodes (restrictions, connections) and the settings it
		/// holds that this version does not know are kept. Settings never loaded are not written, so
		/// they cannot replace the user's file with defaults.
		/// </summary>
		public void SaveToFile()
		{
			if (!_isLoaded)
			{
				return;
			}

			string path = Utils.GetConfigFilePath();
			try
			{
				XmlDocument doc = LoadConfigDocument(path);
				XmlNode appSettings = GetConfigNode(doc, ConfigFileXML.CONFIG_FILE_XML_NODE_APP_SETTINGS);
				appSettings.RemoveAll();

				Dictionary<string, string> settings = new Dictionary<string, string>(_fileSettings);
				foreach (KeyValuePair<string, object> element in _configElements)
				{
					settings[element.Key] = ToConfigString(element.Key, element.Value);
				}
				foreach (KeyValuePair<string, string> setting in settings)
				{
					XmlElement add = doc.CreateElement(ConfigFileXML.CONFIG_FILE_XML_NODE_ADD);
					add.SetAttribute(ConfigFileXML.CONFIG_FILE_XML_ATTR_KEY, setting.Key);
					add.SetAttribute(ConfigFileXML.CONFIG_FILE_XML_ATTR_VALUE, setting.Value);
					appSettings.AppendChild(add);
				}

				Directory.CreateDirectory(Path.GetDirectoryName(path));
				doc.Save(path);
				_fileSettings = settings;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConfigOptions.SaveToFile", "Error saving settings file '" + path + "': " + exc.Message);
			}
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Gets whether the administrator left the option named by its settings key changeable. A
		/// locked option is shown disabled in the Options pages.
		/// </summary>
		internal static bool EnableConfigOption(string configOptionName)
		{
			bool enabled;
			return !_restrictions.TryGetValue(configOptionName, out enabled) || enabled;
		}

		/// <summary>
		/// Gets whether the settings have been loaded.
		/// </summary>
		internal static bool IsLoaded
		{
			get { return _isLoaded; }
		}

		/// <summary>
		/// Merges the server's copy of the settings file: its restrictions, and its values for the
		/// settings the user's file does not hold, for the locked ones and for those marked
		/// override="1".
		/// </summary>
		internal void MergeFromXML(string configXML)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(configXML);
			ReadRestrictions(doc);
			foreach (XmlNode node in doc.SelectNodes(APP_SETTINGS_PATH))
			{
				string key = GetAttribute(node, ConfigFileXML.CONFIG_FILE_XML_ATTR_KEY);
				if (_configElements.ContainsKey(key) &&
					(!_fileSettings.ContainsKey(key) || !EnableConfigOption(key) || GetAttribute(node, ConfigFileXML.CONFIG_FILE_XML_ATTR_OVERRIDE) == "1"))
				{
					_configElements[key] = ConvertValue(key, GetAttribute(node, ConfigFileXML.CONFIG_FILE_XML_ATTR_VALUE), _configElements[key]);
				}
			}
		}

		/// <summary>
		/// Gets the web services URL. A user without one of their own gets the installation's URL.
		/// </summary>
		internal string GetWebServicesURL()
		{
			string url;
			if (this.WebServicesURL.Length == 0 && _installationSettings.TryGetValue(ConfigOptionNames.WEB_SERVICES_URL, out url))
			{
				this.WebServicesURL = url;
			}
			return this.WebServicesURL;
		}

		/// <summary>
		/// Stores the web services URL in the installation's settings file, for every user of the
		/// machine. A user who may not write there keeps the URL in their own settings only; the
		/// error is logged, and shown when displayErrors is set.
		/// </summary>
		internal static void SetInstallationWebServicesURL(string webServicesURL, bool displayErrors)
		{
			string path = Utils.GetConfigFilePathOriginal();
			try
			{
				XmlDocument doc = LoadConfigDocument(path);
				XmlNode appSettings = GetConfigNode(doc, ConfigFileXML.CONFIG_FILE_XML_NODE_APP_SETTINGS);
				XmlElement add = (XmlElement)appSettings.SelectSingleNode(ConfigFileXML.CONFIG_FILE_XML_NODE_ADD + "[@" + ConfigFileXML.CONFIG_FILE_XML_ATTR_KEY + "='" + ConfigOptionNames.WEB_SERVICES_URL + "']");
				if (add == null)
				{
					add = (XmlElement)appSettings.AppendChild(doc.CreateElement(ConfigFileXML.CONFIG_FILE_XML_NODE_ADD));
					add.SetAttribute(ConfigFileXML.CONFIG_FILE_XML_ATTR_KEY, ConfigOptionNames.WEB_SERVICES_URL);
				}
				add.SetAttribute(ConfigFileXML.CONFIG_FILE_XML_ATTR_VALUE, webServicesURL);
				doc.Save(path);
				_installationSettings[ConfigOptionNames.WEB_SERVICES_URL] = webServicesURL;
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "Warning", "BelraBex.ConfigOptions.SetInstallationWebServicesURL", exc.Message);
				if (displayErrors)
				{
					Utils.DisplayEVRELOROfficeError(exc.Message);
				}
			}
		}

		/// <summary>
		/// Gets the customization folder, setting it to the one in the user's application data
		/// folder when none is set.
		/// </summary>
		internal string GetMozartApplicationDataCustomizationPath()
		{
			if (CustomizationFolderPath.Length == 0)
			{
				CustomizationFolderPath = Utils.GetMozartApplicationDataCustomizationPath();
			}
			return CustomizationFolderPath;
		}

		/// <summary>
		/// Gets the user interface locale. Unless the user chose one explicitly, it is the installed
		/// locale that matches the Office user interface language (with an Office MUI installed) or
		/// the Windows one, "en" when none matches, and it is stored as Locale.
		/// </summary>
		internal string GetUILocale()
		{
			if (this.ExplicitLocale && this.Locale.Length > 0)
			{
				return this.Locale;
			}

			string locale = "en";
			try
			{
				CultureInfo culture = this.OfficeMUIInstalled ? new CultureInfo(Utils.GetExcelUILocaleID()) : CultureInfo.CurrentUICulture;
				if (Utils.InstalledLocales.Contains(culture.Name.ToLower()))
				{
					locale = culture.Name.ToLower();
				}
				else if (Utils.InstalledLocales.Contains(culture.TwoLetterISOLanguageName))
				{
					locale = culture.TwoLetterISOLanguageName;
				}
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "International", "BelraBex.ConfigOptions.GetUILocale", exc.Message);
			}
			this.Locale = locale;
			return locale;
		}

		/// <summary>
		/// Gets the locale the add-in's strings are shown in.
		/// </summary>
		internal string GetLocale()
		{
			return this.Locale.Length > 0 ? this.Locale : GetUILocale();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Gives one setting its value: the one the user's settings file holds, else its default.
		/// The default's type is the setting's type.
		/// </summary>
		private void LoadConfigValue(ConfigElements configElements, string key, object defaultValue)
		{
			string text;
			configElements[key] = _fileSettings.TryGetValue(key, out text) ? ConvertValue(key, text, defaultValue) : defaultValue;
		}

		/// <summary>
		/// Gets a setting's value, or defaultValue while it is not loaded.
		/// </summary>
		private static T GetValue<T>(string key, T defaultValue)
		{
			object value;
			return _configElements.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		/// <summary>
		/// Sets a setting's value.
		/// </summary>
		private static void SetValue(string key, object value)
		{
			_configElements[key] = value;
		}

		/// <summary>
		/// Gets one component flag of a setting that holds EnumGridFormatComponents flags.
		/// </summary>
		private static bool GetFlag(string key, int defaultValue, EnumGridFormatComponents flag)
		{
			return (GetValue(key, defaultValue) & (int)flag) != 0;
		}

		/// <summary>
		/// Sets or clears one component flag of a setting that holds EnumGridFormatComponents flags.
		/// </summary>
		private static void SetFlag(string key, int defaultValue, EnumGridFormatComponents flag, bool value)
		{
			int components = GetValue(key, defaultValue);
			SetValue(key, value ? components | (int)flag : components & ~(int)flag);
		}

		/// <summary>
		/// Gets a custom button or menu text: the setting's, else the customization file's caption.
		/// </summary>
		private static string GetCustomText(string key, string customCaption)
		{
			string text = GetValue(key, string.Empty);
			return text.Length > 0 ? text : customCaption;
		}

		/// <summary>
		/// Converts a setting's text from a settings file to the type of its default. The web
		/// services password is stored encrypted. Text that does not convert leaves the default.
		/// </summary>
		private static object ConvertValue(string key, string text, object defaultValue)
		{
			try
			{
				if (key == ConfigOptionNames.LAST_WEB_SERVICES_LOGIN_PASSWORD)
				{
					return text.Length == 0 ? string.Empty : (PasswordEncryptor.Decrypt(text, key) ?? string.Empty);
				}
				if (defaultValue is Enum)
				{
					return Enum.Parse(defaultValue.GetType(), text, true);
				}
				return Convert.ChangeType(text, defaultValue.GetType(), CultureInfo.InvariantCulture);
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "Warning", "BelraBex.ConfigOptions.ConvertValue", "Setting '" + key + "' keeps its default, '" + text + "' is not a valid value: " + exc.Message);
				return defaultValue;
			}
		}

		/// <summary>
		/// Gets a setting's text for the settings file. The web services password is written
		/// encrypted, and only while "Save last Web Services Login Password" is set.
		/// </summary>
		private static string ToConfigString(string key, object value)
		{
			if (key == ConfigOptionNames.LAST_WEB_SERVICES_LOGIN_PASSWORD)
			{
				return SaveLastWebServicesLoginPassword && ((string)value).Length > 0 ? PasswordEncryptor.Encrypt((string)value, key) : string.Empty;
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads the appSettings and the restrictions of a settings file. A missing or unreadable
		/// file gives no settings.
		/// </summary>
		private static Dictionary<string, string> ReadConfigFile(string path)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			try
			{
				if (File.Exists(path))
				{
					XmlDocument doc = LoadConfigDocument(path);
					foreach (XmlNode node in doc.SelectNodes(APP_SETTINGS_PATH))
					{
						settings[GetAttribute(node, ConfigFileXML.CONFIG_FILE_XML_ATTR_KEY)] = GetAttribute(node, ConfigFileXML.CONFIG_FILE_XML_ATTR_VALUE);
					}
					ReadRestrictions(doc);
				}
			}
			catch (Exception exc)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConfigOptions.ReadConfigFile", "Error reading settings file '" + path + "': " + exc.Message);
			}
			return settings;
		}

		/// <summary>
		/// Reads the restrictions that apply to this machine and user.
		/// </summary>
		private static void ReadRestrictions(XmlDocument doc)
		{
			foreach (XmlNode restriction in doc.SelectNodes(RESTRICTIONS_PATH))
			{
				if (AppliesHere(restriction))
				{
					string enable = GetAttribute(restriction, ConfigFileXML.CONFIG_FILE_XML_ATTR_ENABLE);
					_restrictions[GetAttribute(restriction, ConfigFileXML.CONFIG_FILE_XML_ATTR_RESTRICTION_ID)] = !(enable == "0" || string.Compare(enable, bool.FalseString, true) == 0);
				}
			}
		}

		/// <summary>
		/// Gets whether a restriction applies here: it names no machine, host, ip or user, or one of
		/// those it names is this one.
		/// </summary>
		private static bool AppliesHere(XmlNode restriction)
		{
			XmlNodeList scopes = restriction.SelectNodes(ConfigFileXML.CONFIG_FILE_XML_NODE_MACHINE + "|" + ConfigFileXML.CONFIG_FILE_XML_NODE_HOST + "|" + ConfigFileXML.CONFIG_FILE_XML_NODE_IP + "|" + ConfigFileXML.CONFIG_FILE_XML_NODE_USER);
			if (scopes.Count == 0)
			{
				return true;
			}
			foreach (XmlNode scope in scopes)
			{
				string value = GetAttribute(scope, ConfigFileXML.CONFIG_FILE_XML_ATTR_VALUE);
				switch (scope.Name)
				{
					case ConfigFileXML.CONFIG_FILE_XML_NODE_MACHINE:
						if (string.Compare(value, Environment.MachineName, true) == 0)
							return true;
						break;
					case ConfigFileXML.CONFIG_FILE_XML_NODE_HOST:
						if (string.Compare(value, Dns.GetHostEntry(Dns.GetHostName()).HostName, true) == 0)
							return true;
						break;
					case ConfigFileXML.CONFIG_FILE_XML_NODE_IP:
						foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
						{
							if (address.ToString() == value)
								return true;
						}
						break;
					case ConfigFileXML.CONFIG_FILE_XML_NODE_USER:
						if (string.Compare(value, Environment.UserName, true) == 0 || string.Compare(value, Environment.UserDomainName + @"\" + Environment.UserName, true) == 0)
							return true;
						break;
				}
			}
			return false;
		}

		/// <summary>
		/// Loads a settings file, or gives an empty settings document when there is none.
		/// </summary>
		private static XmlDocument LoadConfigDocument(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			if (File.Exists(path))
			{
				doc.Load(path);
			}
			else
			{
				doc.LoadXml(ConfigFileXML.CONFIG_FILE_XML_VERSION + "<" + ConfigFileXML.CONFIG_FILE_XML_ROOT + "/>");
			}
			return doc;
		}

		/// <summary>
		/// Gets the named node under the settings document's root, adding it when missing.
		/// </summary>
		private static XmlNode GetConfigNode(XmlDocument doc, string name)
		{
			XmlNode node = doc.DocumentElement.SelectSingleNode(name);
			return node != null ? node : doc.DocumentElement.AppendChild(doc.CreateElement(name));
		}

		/// <summary>
		/// Gets an attribute's value, or an empty string when the node has no such attribute.
		/// </summary>
		private static string GetAttribute(XmlNode node, string name)
		{
			XmlNode attribute = node.Attributes.GetNamedItem(name);
			return attribute != null ? attribute.Value : string.Empty;
		}
		#endregion
	}
}
