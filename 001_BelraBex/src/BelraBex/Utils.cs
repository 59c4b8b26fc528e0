/*
 * Gathers the add-in's shared static helpers and constants: localized and customizable strings,
 * message boxes and error reporting, Excel sheet and range naming, result and debug file output,
 * registry and installation lookups, Excel locale detection, upgrade prompts, Flash player
 * support, web service credentials, and unit conversion for placing report objects. Several
 * results are computed on first use and kept in private static fields: the installation path and
 * bitness, the installed locale list, the Excel locale IDs, the narrowing probe and the custom
 * settings dictionary. Most display helpers go through GetEVRELOROfficeString and the
 * DisplayEVRELOROfficeError family, which read Kernel.ConfigOptions and ConfigOptions, so
 * configuration must be available before they run.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Net.Cache;
using System.Threading;
using System.Security.Principal;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Web;
using Microsoft.Win32;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

using MineVio;
using System.Collections.Specialized;

using Logger = BelraBex.Logger;

namespace BelraBex
{
	/// <summary>
	/// ComVisible(false) keeps this helper class out of COM interop. Every member shown is static
	/// and is reached through the type name.
	/// </summary>
	[ComVisible(false)]
	public class Utils
	{
		//****************************************
		//    Version Info Constants
		//****************************************
		internal const string MOZART_ADDIN_GUID = "2C236179-24F4-44DA-BC27-0B48DE67F519";
		internal const string MOZART_ADDIN_PROG_ID = "MozartAddIn.MozartAddIn";
		/// <summary>
		/// CreateSmartTagRegistry wraps each of the two smart tag GUIDs in braces when it builds
		/// its registry key names.
		/// </summary>
		internal const string MOZART_SMART_TAG_ACTIONS_GUID = "0231A289-CCA1-4256-A8EC-C0BDDBA4CC2A";
		internal const string MOZART_SMART_TAG_RECOGNIZER_GUID = "77F4E0FD-E2D8-4BE9-9B40-FC402DC18E46";

		//****************************************
		//	 Definition of Path Constants
		//****************************************
		internal const string EVRELOR_PATH_DELIM = @"\";	// Delimiter used to designate object paths
		/// <summary>
		/// URL_PATH_DELIM is the forward-slash counterpart of EVRELOR_PATH_DELIM. GetParentPath and
		/// GetFolderCommonName use the backslash form to split server object paths.
		/// </summary>
		internal const string URL_PATH_DELIM = "/";     // Delimiter used by URLs to designate object paths
		/// <summary>
		/// GetFolderCommonName writes this exact marker in place of runs of backslashes.
		/// IsBrowsableFolderPath reports any path containing it as not browsable, so both places
		/// must keep the same text.
		/// </summary>
		internal const string NON_BROWSABLE_PATH_SEGMENT_ID = "[...]";	// Denotes that path segment is secret

		//****************************************
		//	 Definition of Registry Constants
		//****************************************
		internal const string SMART_TAG_ACTIONS_KEY = @"Software\Microsoft\Office\Common\Smart Tag\Actions\";
		/// <summary>
		/// These two keys are relative to HKEY_CURRENT_USER. CreateSmartTagRegistry appends a
		/// braced GUID to each.
		/// </summary>
		internal const string SMART_TAG_RECOGNIZERS_KEY = @"Software\Microsoft\Office\Common\Smart Tag\Recognizers\";
		/// <summary>
		/// This key is relative to HKEY_LOCAL_MACHINE. CreateAssemblyFolderRegistry creates it with
		/// MOZART_ASSEMBLY_FOLDER_KEY appended and stores the installation path as the default
		/// value.
		/// </summary>
		internal const string ASSEMBLY_FOLDERS_KEY = @"Software\Microsoft\.NETFramework\AssemblyFolders\";

		/// <summary>
		/// ExcelVersion12HasServicePack reads this key from HKEY_LOCAL_MACHINE and parses its
		/// LastProduct value as a four-part version string.
		/// </summary>
		internal const string OFFICE_12_PRODUCT_VERSION_KEY = @"Software\Microsoft\Office\12.0\Common\ProductVersion\";
		internal const string OFFICE_12_LAST_PRODUCT_VALUE = "LastProduct";

		internal const string MOZART_ASSEMBLY_FOLDER_KEY = @"CallaVia Office";

		internal const string CALLAVIA_KEY = @"Software\CallaVia\";
		internal const string CALLAVIA_LANGUAGES_KEY = @"Software\CallaVia\\Languages\";
		internal const string CALLAVIA_LANGUAGES_LOCALE_ID_VALUE = "LocaleID";

		/// <summary>
		/// GetInstallationPath (HomePath value) and GetInstallationBitness (Bitness value) open
		/// this key under HKEY_LOCAL_MACHINE.
		/// </summary>
		internal const string OFFICE_DSS_SUITE_KEY = @"Software\CallaVia\\DSS Suite\Office\";
		internal const string OFFICE_DSS_SUITE_HOME_PATH_VALUE = "HomePath";
        internal const string OFFICE_DSS_SUITE_BITNESS_VALUE = "Bitness";
        /// <summary>
        /// GetInstallationBitness falls back to the x86 value whenever Bitness is missing or
        /// unreadable. Is64BitInstallation compares against x64 without regard to case.
        /// </summary>
        internal const string OFFICE_DSS_SUITE_BITNESS_DATA_X86 = "x86";
        internal const string OFFICE_DSS_SUITE_BITNESS_DATA_X64 = "x64";

        internal const string OFFICE_DSS_SUITE_WEB_SERVICES_URL_KEY = @"Software\CallaVia\\DSS Suite\Office\\WSURL\";
		internal const string OFFICE_DSS_SUITE_HAVE_NEW_URL_VALUE = "URLChanged";
		internal const string OFFICE_DSS_SUITE_URL_VALUE = "WebServicesURL";

		//*****************************************
		//   Filenames used by Mozart Office
		//*****************************************
		internal const string SMART_TAG_XML_FILE_NAME = "SmartTags.xml";
		/// <summary>
		/// GetHelpFilePath tries HELP_FILE_NAME before HELP_FILE_NAME_930, first in the locale
		/// subfolder of the installation path and then in the installation path itself.
		/// GetUserGuideFilePath uses the same order for its two names.
		/// </summary>
		internal const string HELP_FILE_NAME = "CallaViaOfficeHelp.chm";
		internal const string HELP_FILE_NAME_930 = "moimain.chm";
		internal const string MOZART_ICON_FILE_NAME = "moiicon.ico";
		/// <summary>
		/// GetInstalledLocales counts an installation subfolder as a locale only when this file is
		/// inside it.
		/// </summary>
		internal const string MOZART_SATELLITE_RESOURCE_NAME = "moimain.resources.dll";
		internal const string SMART_TAG_SATELLITE_RESOURCE_NAME = "moismtag.resource.dll";
		internal const string SERVER_CONFIG_PATH = @"Office\moimain.dll.config";
		internal const string SERVER_CUSTOM_SETTINGS_PATH = @"Office\settings.xml";
		internal const string SERVER_RIBBON_2007_PATH = @"Office\RibbonUI_2007.xml";
		internal const string SERVER_RIBBON_2010_PATH = @"Office\RibbonUI_2010.xml";
		internal const string SERVER_RIBBON_CONTEXT_MENU_2010_PATH = @"Office\ContextMenu_2010.xml";
		internal const string READ_ME_FILE_NAME = "ReadMe_Office_1.htm";
		internal const string RELEASE_NOTES_FILE_NAME = "ReleaseNotes_Office_3.htm";
		internal const string USER_GUIDE_FILE_NAME = "CallaViaOffice.pdf";
		internal const string USER_GUIDE_FILE_NAME_930 = "mstrofficeuser.pdf";
		internal const string PROMPT_IMAGE_FILE_NAME = "promptimage.bmp";

		// Prefix used on resource files stored in Office user local application directory
		internal const string BASE_PREFIX = "moi";
		/// <summary>
		/// Each temp prefix is BASE_PREFIX followed by a short tag and a dot, so every such file
		/// name starts with the same characters.
		/// </summary>
		internal const string RS_DOCUMENT_TEMP_PREFIX = BASE_PREFIX + "rsdt.";

		// Prefix added to files that are used for attachments
		internal const string ATTACHMENT_PREFIX = BASE_PREFIX + "atch.";

		// Prefix used to store in the Temp folder data that we do not keep in the
		// Application Data folder, typically Office 2007 and later, which uses MRU 
		// to provide access to recently used documents and refreshes those documents
		// on save and save as.
		internal const string LOG_PREFIX = BASE_PREFIX + "log.";

		//**************************************
		// Version Constants
		//**************************************
		internal const string MOZART_VERSION = "11.4.3";
		internal const string COPYRIGHT_YEARS = "2003-2024";

		/// <summary>
		/// This is the sentinel for the five Excel locale fields. A field still holding -1 has not
		/// been determined, and its accessor runs GetExcelLocales when it sees that value.
		/// </summary>
		internal const int EXCEL_LOCALE_ID_UNKNOWN = -1;

		/// <summary>
		/// CheckUpgradeInstallation writes this value to ConfigOptions.RefuseUpgrade before
		/// prompting, replacing any refused version recorded earlier. It stays there if the user
		/// asks to be reminded later.
		/// </summary>
		internal const string REFUSE_UPGRADE = "0.0.0.0";

		//**************************************
		// Main dialog details views (My Reports is zero, the view the dialog starts in)
		//**************************************
		internal const int DETAILS_VIEW_FOLDER = 1;
		/// <summary>
		/// These values identify the views of the main dialog's details pane. They run from 1 to 26
		/// with 21 unused, and each must stay distinct so views can be told apart.
		/// </summary>
		internal const int DETAILS_VIEW_REPORT_VIEWS = 2;
		internal const int DETAILS_VIEW_CUBE_VIEWS = 3;
		internal const int DETAILS_VIEW_TAB_REPORTS = 4;
		internal const int DETAILS_VIEW_DOCUMENTS = 5;
		internal const int DETAILS_VIEW_CREATE_REPORT = 6;
		internal const int DETAILS_VIEW_CREATE_DOCUMENT = 7;
		internal const int DETAILS_VIEW_HISTORY_LIST = 8;
		internal const int DETAILS_VIEW_PROJECT = 9;
		internal const int DETAILS_VIEW_REPORT_INFO = 10;
		internal const int DETAILS_VIEW_SMART_TAG = 11;
		internal const int DETAILS_VIEW_SEARCH = 12;
		internal const int DETAILS_VIEW_WEB_REPORT_EDITOR = 13;
		internal const int DETAILS_VIEW_WEB_REPORT_TEMPLATES = 14;
		internal const int DETAILS_VIEW_WEB_DOCUMENT_EDITOR = 15;
		internal const int DETAILS_VIEW_WEB_DOCUMENT_TEMPLATES = 16;
		internal const int DETAILS_VIEW_WEB_PROMPT_EDITOR = 17;
		internal const int DETAILS_VIEW_WEB_FILTER_EDITOR = 18;
		internal const int DETAILS_VIEW_WEB_CUSTOM_GROUP_EDITOR = 19;
		internal const int DETAILS_VIEW_SHARED_REPORTS = 20;
		internal const int DETAILS_VIEW_MY_REPORTS = 0;
		internal const int DETAILS_VIEW_SHORTCUTS = 22;
		internal const int DETAILS_VIEW_WEB_SERVERS = 23;
		internal const int DETAILS_VIEW_WEB_PROJECTS = 24;
		internal const int DETAILS_VIEW_WEB_OBJECTS = 25;
		internal const int DETAILS_VIEW_WEB_ADDINS = 26;

		//**************************************
		// Web Constants
		//**************************************
		internal const string EVRELOR_URL_BASE = "http://www.vendor.example";
		internal const string EVRELOR_URL_SERVICES = "http://www.vendor.example/Services";
		internal const string EVRELOR_URL_NEWS = "http://www.vendor.example/News";
		internal const string EVRELOR_URL_EVENTS = "http://www.vendor.example/Events";
		internal const string EVRELOR_URL_SUPPORT = "http://www.vendor.example/Support";
		internal const string EVRELOR_URL_OFFICE = "http://www.vendor.example/Software/Products/Office";
		internal const string EVRELOR_URL_EDUCATION = "http://www.vendor.example/Education";
		internal const string EVRELOR_URL_COMMUNITY = "http://community.vendor.example";
		internal const string EVRELOR_URL_KNOWLEDGE_BASE = "https://resource.vendor.example/support";
		internal const string EVRELOR_URL_DISCUSSION_FORUMS = "https://resource.vendor.example/forum";
		internal const string EVRELOR_URL_DISCUSSION_FORUMS_OFFICE = "https://resource.vendor.example/forum/TopicListPage.aspx?id=369&containerType=tag";
		internal const string EVRELOR_SOCIAL_URL_BLOG = "http://blog.vendor.example";
		internal const string EVRELOR_SOCIAL_URL_FACEBOOK = "http://www.facebook.com/vendor";
		internal const string EVRELOR_SOCIAL_URL_LINKEDIN = "http://www.vendor.example/Company/linkedin";
		internal const string EVRELOR_SOCIAL_URL_PODCAST = "http://itunes.apple.com/us/podcast/vendor-podcasts/id000000000";
		internal const string EVRELOR_SOCIAL_URL_TWITTER = "http://www.twitter.com/vendor";
		internal const string EVRELOR_SOCIAL_URL_YOUTUBE = "http://www.youtube.com/vendor";
		internal const string EVRELOR_BLANK_REPORT_ID = "05B202B9999F4C1AB960DA6208CADF3D";
		internal const string EVRELOR_BLANK_XDA_REPORT_ID = "1ADEAA2C4754E2DE5DFEC08022DAFDC6";
		internal const string EVRELOR_BLANK_VIEW_REPORT_ID = "DB8D5B064BBE3C24F541DAA81A507FDC";

		//**************************************
		// Office add-in command line options
		//**************************************
		internal const string COMMAND_LINE_REFRESH = "--EVRELOROfficeRefresh";

		//**************************************
		// Office add-in customization
		//**************************************
		internal const string CUSTOM_OFFICE_ICON_NAME_ROOT = "office";
		/// <summary>
		/// The *_NAME_ROOT values are file names without an extension inside
		/// ConfigOptions.CustomizationFolderPath. GetCustomIcon, GetCustomButtonImagePath and the
		/// splash and prompt lookups add the extension themselves.
		/// </summary>
		internal const string CUSTOM_REFRESH_ICON_NAME_ROOT = "refresh";
		internal const string CUSTOM_REPORTS_ICON_NAME_ROOT = "reports";
		internal const string CUSTOM_OPTIONS_ICON_NAME_ROOT = "options";
		internal const string CUSTOM_SPLASH_IMAGE_FILE_NAME_ROOT = "splash";
		internal const string CUSTOM_PROMPT_IMAGE_FILE_NAME_ROOT = "prompt";
		internal const string CUSTOM_PROMPT_IMAGE_BACKGROUND_SUFFIX = "_background";
		/// <summary>
		/// When no extension is forced, GetCustomImage tries these three extensions in the order
		/// bmp, jpg, gif.
		/// </summary>
		internal const string CUSTOM_IMAGE_EXTENSION_BMP = ".bmp";
		internal const string CUSTOM_IMAGE_EXTENSION_JPG = ".jpg";
		internal const string CUSTOM_IMAGE_EXTENSION_GIF = ".gif";
		internal const string CUSTOM_ICON_EXTENSION = ".ico";
		internal const string CUSTOM_IMAGE_MASK_SUFFIX = "_mask";
		internal const string CUSTOM_SETTINGS_FILE = "settings.xml";
		/// <summary>
		/// This is the XPath of the root element in settings.xml and in server settings.
		/// LoadCustomSettingsDictionary reads its direct children, and their element names become
		/// the dictionary keys.
		/// </summary>
		internal const string CUSTOM_SETTINGS_ROOT_NODE = "/customization";
		internal const string CUSTOM_SETTINGS_OFFICE_BUTTON_CAPTION_NODE = "office_button_caption";
		internal const string CUSTOM_SETTINGS_REFRESH_BUTTON_CAPTION_NODE = "refresh_button_caption";
		internal const string CUSTOM_SETTINGS_REPORTS_BUTTON_CAPTION_NODE = "reports_button_caption";
		internal const string CUSTOM_SETTINGS_OPTIONS_BUTTON_CAPTION_NODE = "options_button_caption";
		internal const string CUSTOM_SETTINGS_CLIENT_NAME_NODE = "client_name";
		internal const string CUSTOM_SETTINGS_SERVER_NAME_NODE = "server_name";
		internal const string CUSTOM_SETTINGS_SPLASH_TEXT_NODE = "splash_text";
		internal const string CUSTOM_SETTINGS_ABOUT_TEXT_NODE = "about_text";
		internal const string CUSTOM_SETTINGS_WEB_LINK_TEXT_NODE = "web_link_text";
		internal const string CUSTOM_SETTINGS_WEB_LINK_URL_NODE = "web_link_url";
		/// <summary>
		/// Each setting element carries its text in the value attribute. It may also have a locale
		/// attribute (a missing one counts as en) and an override attribute of 1, which lets a
		/// later source replace an earlier entry of the same name.
		/// </summary>
		internal const string CUSTOM_SETTINGS_VALUE_ATTR = "value";
		internal const string CUSTOM_SETTINGS_LOCALE_ATTR = "locale";
		internal const string CUSTOM_SETTINGS_OVERRIDE_ATTR = "override";
		/// <summary>
		/// GetCustomSplashText and GetCustomAboutText replace this placeholder with
		/// Environment.NewLine. For example, the value 'one&lt;nl&gt;two' is shown as two lines.
		/// </summary>
		internal const string CUSTOM_SETTINGS_NEWLINE_REPLACE = "<nl>";
		internal const string CUSTOM_HELP_FILE_NAME = "help.chm";
		internal const string CUSTOM_READ_ME_FILE_NAME = "readme.htm";
		internal const string CUSTOM_RELEASE_NOTES_FILE_NAME = "relnotes.htm";
		internal const string CUSTOM_USER_GUIDE_FILE_NAME = "guide.pdf";

		//**************************************
		// Unit conversion constants
		//**************************************
		internal const float POINTS_PER_INCH = 72F;
		/// <summary>
		/// Every conversion below uses CENTIMETERS_PER_INCH and POINTS_PER_INCH. A centimetre value
		/// reaches points through inches, so 2.54 cm is 1 inch, which is 72 points.
		/// </summary>
		internal const float CENTIMETERS_PER_INCH = 2.54F;
		/// <summary>
		/// PIXELS_PER_CELL_WIDTH is the pixel width of one Excel column for cell-based sizes. The
		/// row height depends on the Excel version, and PixelsPerCellHeight picks between the two
		/// height constants.
		/// </summary>
		internal const float PIXELS_PER_CELL_WIDTH = 64F;
		internal const float PIXELS_PER_CELL_HEIGHT_2007 = 20F;
		internal const float PIXELS_PER_CELL_HEIGHT_2003 = 17F;

		/// <summary>
		/// A value of 0 means the Office host or Excel version is not known yet. CreateExcelApp
		/// fills _excelVersion from the running Excel, and the two properties below let other code
		/// read or set either value.
		/// </summary>
		private static float _officeVersion = 0F;
		private static float _excelVersion = 0F;

		internal static float OfficeExcelVersion {
			get {
				return _excelVersion;
			}
			set {
				_excelVersion = value;
			}
		}

		internal static float OfficeAppVersion {
			get {
				return _officeVersion;
			}
			set {
				_officeVersion = value;
			}
		}

		/// <summary>
		/// The main dialog's icon positions, reachable as Utils.MainDialogIcons.EnumMainDialogIcons.
		/// </summary>
		internal class MainDialogIcons : MineVio.MainDialogIcons {
		}

		#region Version information properties

		/// <summary>
		/// Version returns the fixed MOZART_VERSION string. Build and AssemblyVersion read the
		/// running assembly's metadata, so the two can differ.
		/// </summary>
		public static string Version { get { return MOZART_VERSION; } }

		/// <summary>
		/// An empty string means the value has not been read yet. Build fills it on first access
		/// and returns the cached text afterwards.
		/// </summary>
		private static string _buildVersion = string.Empty;
		public static string Build {
			get {
				if (_buildVersion.Length == 0) {
					try {
						_buildVersion = ((AssemblyFileVersionAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;
					} catch {
						_buildVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
					}
				}
				return _buildVersion;
			}
		}

		/// <summary>
		/// This is cached the same way as _buildVersion. Every assembly has a version, so no
		/// fallback is needed.
		/// </summary>
		private static string _assemblyVersion = string.Empty;
		public static string AssemblyVersion {
			get {
				if (_assemblyVersion.Length == 0) {
					_assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
				}
				return _assemblyVersion;
			}
		}

		/// <summary>
		/// A non-empty CustomMozartName from configuration replaces the resource string. Every
		/// caption built from ProductName then follows the customization, including message box
		/// titles, the main menu item and the API error prefix.
		/// </summary>
		public static string ProductName {
			get {
				if (ConfigOptions.CustomMozartName.Length != 0) {
					return ConfigOptions.CustomMozartName;
				}
				else {
					return GetEVRELOROfficeString("MOZ_PRODUCT_NAME");
				}
			}
		}

		/// <summary>
		/// Unlike ProductName, this ignores the custom name and always returns the resource text.
		/// </summary>
		public static string ProductNameLong {
			get {
				return GetEVRELOROfficeString("MOZ_PRODUCT_NAME");
			}
		}

		public static string ProductNameShort {
			get {
				return GetEVRELOROfficeString("MOZ_PRODUCT_NAME_SHORT");
			}
		}

		/// <summary>
		/// DisplayWebServicesError uses this as its box title, and the HTML error dialog uses it in
		/// its title. A configured custom name overrides the resource string.
		/// </summary>
		public static string WebServicesName {
			get {
				if (ConfigOptions.CustomWebServicesName.Length != 0) {
					return ConfigOptions.CustomWebServicesName;
				}
				else {
					return GetEVRELOROfficeString("MOZ_WEB_SERVICES_NAME");
				}
			}
		}
		#endregion Version information properties

		#region User interface strings

		/// <summary>
		/// The caption properties below all follow one rule. A non-empty value from ConfigOptions
		/// wins; otherwise the named resource string is returned, and GetEVRELOROfficeString lets
		/// custom settings override that too.
		/// </summary>
		public static string CallaViaButtonName {
			get {
				if (ConfigOptions.CustomCallaViaButtonText.Length != 0) {
					return ConfigOptions.CustomCallaViaButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_MAIN");
				}
			}
		}

		public static string CallaViaMenuItemName {
			get {
				// MOZ_MENUBAR_ITEM_MAIN is a format string with ProductName as its {0} argument,
				// so a custom product name reaches this item without a setting of its own.
				return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_MAIN", ProductName);
			}
		}

		public static string RefreshButtonName {
			get {
				if (ConfigOptions.CustomRefreshButtonText.Length != 0) {
					return ConfigOptions.CustomRefreshButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REFRESH");
				}
			}
		}

		/// <summary>
		/// The four host-specific refresh menu items all share CustomRefreshButtonText. One
		/// customized caption therefore replaces the Access, Excel, PowerPoint and Word texts
		/// alike.
		/// </summary>
		public static string RefreshAccessMenuItemName {
			get {
				if (ConfigOptions.CustomRefreshButtonText.Length != 0) {
					return ConfigOptions.CustomRefreshButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_REFRESH_ACCESS");
				}
			}
		}

		public static string RefreshExcelMenuItemName {
			get {
				if (ConfigOptions.CustomRefreshButtonText.Length != 0) {
					return ConfigOptions.CustomRefreshButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_REFRESH_EXCEL");
				}
			}
		}

		public static string RefreshPowerPointMenuItemName {
			get {
				if (ConfigOptions.CustomRefreshButtonText.Length != 0) {
					return ConfigOptions.CustomRefreshButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_REFRESH_POWERPOINT");
				}
			}
		}

		public static string RefreshWordMenuItemName {
			get {
				if (ConfigOptions.CustomRefreshButtonText.Length != 0) {
					return ConfigOptions.CustomRefreshButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_REFRESH_WORD");
				}
			}
		}

		public static string ReportsButtonName {
			get {
				if (ConfigOptions.CustomReportsButtonText.Length != 0) {
					return ConfigOptions.CustomReportsButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_REPORTS");
				}
			}
		}

		public static string ReportsMenuItemName {
			get {
				if (ConfigOptions.CustomReportsButtonText.Length != 0) {
					return ConfigOptions.CustomReportsButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_REPORTS");
				}
			}
		}

		public static string OptionsButtonName {
			get {
				if (ConfigOptions.CustomOptionsButtonText.Length != 0) {
					return ConfigOptions.CustomOptionsButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_TOOLBAR_BUTTON_OPTIONS");
				}
			}
		}

		public static string OptionsMenuItemName {
			get {
				if (ConfigOptions.CustomOptionsButtonText.Length != 0) {
					return ConfigOptions.CustomOptionsButtonText;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_ITEM_OPTIONS");
				}
			}
		}

		public static string MenubarName {
			get {
				if (ConfigOptions.CustomMozartName.Length != 0) {
					// The leading ampersand marks the first letter of the custom name as the
					// menu's keyboard access key.
					return "&" + ConfigOptions.CustomMozartName;
				}
				else {
					return GetEVRELOROfficeString("MOZ_MENUBAR_NAME");
				}
			}
		}

		#endregion User interface strings

		#region URL Properties

		/// <summary>
		/// These URL properties only hand back the constants above; nothing is read from
		/// configuration.
		/// </summary>
		internal static string CallaViaHomeURL {
			get { return EVRELOR_URL_BASE; }
		}

		internal static string CallaViaServicesURL {
			get { return EVRELOR_URL_SERVICES; }
		}

		internal static string CallaViaNewsURL {
			get { return EVRELOR_URL_NEWS; }
		}

		internal static string CallaViaEventsURL {
			get { return EVRELOR_URL_EVENTS; }
		}

		internal static string CallaViaSupportURL {
			get { return EVRELOR_URL_SUPPORT; }
		}

		internal static string CallaViaOfficeURL {
			get { return EVRELOR_URL_OFFICE; }
		}

		internal static string CallaViaEducationURL {
			get { return EVRELOR_URL_EDUCATION; }
		}

		/// <summary>
		/// The KnowledgeBase, DiscussionForums and DiscussionForumsOffice properties all return
		/// EVRELOR_URL_COMMUNITY, not the constants that carry their own names.
		/// </summary>
		internal static string CallaViaKnowledgeBaseURL {
			get { return EVRELOR_URL_COMMUNITY; }
		}

		internal static string CallaViaDiscussionForumsURL {
			get { return EVRELOR_URL_COMMUNITY; }
		}

		internal static string CallaViaDiscussionForumsOfficeURL {
			get { return EVRELOR_URL_COMMUNITY; }
		}

		internal static string CallaViaSocialBlogURL {
			get { return EVRELOR_SOCIAL_URL_BLOG; }
		}

		internal static string CallaViaSocialFacebookURL {
			get { return EVRELOR_SOCIAL_URL_FACEBOOK; }
		}

		internal static string CallaViaSocialLinkedInURL {
			get { return EVRELOR_SOCIAL_URL_LINKEDIN; }
		}

		internal static string CallaViaSocialPodcastURL {
			get { return EVRELOR_SOCIAL_URL_PODCAST; }
		}

		internal static string CallaViaSocialTwitterURL {
			get { return EVRELOR_SOCIAL_URL_TWITTER; }
		}

		internal static string CallaViaSocialYouTubeURL {
			get { return EVRELOR_SOCIAL_URL_YOUTUBE; }
		}

		#endregion URL Properties

		#region Version Upgrade properties

		/// <summary>
		/// CheckUpgradeInstallation sets this flag on its first call, so the server is asked about
		/// upgrades at most once per process.
		/// </summary>
		private static bool _isInstallChecked = false;

		/// <summary>
		/// Other code sets and reads this flag. Nothing in this class changes it from its false
		/// default.
		/// </summary>
		private static bool _installOnExit = false;
		internal static bool InstallOnExit {
			get {
				return _installOnExit;
			}

			set {
				_installOnExit = value;
			}
		}

		/// <summary>
		/// The runtime's major version is captured once, when the type initializes.
		/// </summary>
		private static int _clrVersion = Environment.Version.Major;

		internal static int CLRVersion {
			get {
				return _clrVersion;
			}
		}

		#endregion Version Upgrade properties

		#region Internationalization properties

		private static int _excelUILocaleID = EXCEL_LOCALE_ID_UNKNOWN;
		private static int _excelInstallLocaleID = EXCEL_LOCALE_ID_UNKNOWN;
		private static int _excelSKULocaleID = EXCEL_LOCALE_ID_UNKNOWN;
		private static int _excelNumericFormatLocaleID = EXCEL_LOCALE_ID_UNKNOWN;
		private static int _excelColorFormatLocaleID = EXCEL_LOCALE_ID_UNKNOWN;
		/// <summary>
		/// GetInstalledLocales fills this list on the first access of InstalledLocales. It holds
		/// lower-case locale names and always starts with en.
		/// </summary>
		private static ArrayList _installedLocales = null;

		/// <summary>
		/// This is the tri-state cache for SupportsNarrowing: -1 means not probed yet, 1 means
		/// narrowing works for the current culture, and 0 means the probe threw.
		/// </summary>
		private static int _supportsNarrowing = -1;

		internal static ArrayList InstalledLocales {
			get {
				if (_installedLocales == null) {
					GetInstalledLocales();
				}
				return _installedLocales;
			}
		}

		#endregion Internationalization Info properties

		#region Resource Management

		//	Managed resource support
		private static ResourceManager _resourceManager = new ResourceManager("MozartAddIn.Mozart", typeof(Utils).Module.Assembly);

		/// <summary>
		/// The method looks up stringName first in the custom settings dictionary and only then in
		/// the embedded resources. A settings entry with the same name as a resource key therefore
		/// replaces the shipped text; either one is used as a String.Format pattern with args. A
		/// missing resource gives null, which String.Format rejects, and a pattern with more
		/// placeholders than args throws FormatException. In both cases an error box is shown and
		/// the key itself is returned.
		/// </summary>
		public static string GetEVRELOROfficeString(string stringName, params object[] args) {
			try {
				// The first call here loads the custom settings file through GetCustomSetting.
				// From then on the overrides change only through MergeCustomSettings.
				string customSetting = GetCustomSetting(stringName);
				if (customSetting.Length == 0) {
					// ResourceManager resolves the string for the calling thread's
					// CurrentUICulture, which SetUILocale sets. It falls back to the neutral
					// resources when no satellite assembly matches.
					return String.Format(_resourceManager.GetString(stringName), args);
				}
				else {
					return String.Format(customSetting, args);
				}
			} catch (Exception x) {
				DisplayEVRELOROfficeError("Internal error:  GetEVRELOROfficeString() - error formatting resource string " + stringName + " (" + x.Message + ")");
				return stringName;
			}
		}

		/// <summary>
		/// Unlike GetEVRELOROfficeString, this ignores custom settings and takes the culture from
		/// the argument instead of the thread. An unknown locale name makes the CultureInfo
		/// constructor throw; that is reported and the key is returned.
		/// </summary>
		public static string GetEVRELOROfficeStringLocalized(string stringName, string localeName, params object[] args) {
			try {
				CultureInfo ci = new CultureInfo(localeName);
				return String.Format(_resourceManager.GetString(stringName, ci), args);
			} catch (Exception x) {
				DisplayEVRELOROfficeError("Internal error:  BelraBex.Utils.GetEVRELOROfficeStringLocalized() - error formatting resource string " + stringName + " for locale " + localeName + " (" + x.Message + ")");
				return stringName;
			}
		}

		/// <summary>
		/// This works like the name-based overload but builds the culture from a Windows locale ID,
		/// such as the IDs that GetExcelLocales stores.
		/// </summary>
		public static string GetEVRELOROfficeStringLocalized(string stringName, int localeID, params object[] args) {
			try {
				CultureInfo ci = new CultureInfo(localeID);
				return String.Format(_resourceManager.GetString(stringName, ci), args);
			} catch (Exception x) {
				DisplayEVRELOROfficeError("Internal error:  GetEVRELOROfficeStringLocalized() - error formatting resource string " + stringName + " for locale " + localeID.ToString() + " (" + x.Message + ")");
				return stringName;
			}
		}

		#endregion Resource Management

		#region Error Message rendering

		/// <summary>
		/// The message is shown with ProductName as its title and then logged at a level derived
		/// from the icon. The log write is skipped when Kernel.ConfigOptions.LogToScreen is set.
		/// </summary>
		public static void DisplayEVRELOROfficeError(string mozartError, MessageBoxButtons buttons, MessageBoxIcon icon) {

			MessageBox.Show(mozartError, Utils.ProductName, buttons, icon);

			if (!Kernel.ConfigOptions.LogToScreen) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.ToLoggerEvent(icon),
					"BelraBex.Utils.DisplayEVRELOROfficeError", mozartError);
			}
		}

		public static void DisplayEVRELOROfficeError(Form parentDialog, string mozartError, MessageBoxButtons buttons, MessageBoxIcon icon) {

			// ExecuteStatusDialog exposes ShowMessageBoxDelegate. Control.Invoke runs it on the
			// thread that owns the dialog and waits for it to finish, so the caller resumes only
			// after the box closes.
			if (parentDialog != null && parentDialog is ExecuteStatusDialog) { // Invoking the MessageBox so it won't block the report execution
				ExecuteStatusDialog dialog = (ExecuteStatusDialog)parentDialog;
				dialog.Invoke(dialog.ShowMessageBoxDelegate, new object[] { mozartError, buttons, icon });
			}
			else {
				// A null parentDialog is allowed; MessageBox.Show then shows the box without an
				// owner window.
				MessageBox.Show(parentDialog, mozartError, Utils.ProductName, buttons, icon);
			}

			if (!Kernel.ConfigOptions.LogToScreen) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.ToLoggerEvent(icon),
					"BelraBex.Utils.DisplayEVRELOROfficeError", mozartError);
			}
		}

		public static void DisplayEVRELOROfficeError(string mozartError) {
			DisplayEVRELOROfficeError(mozartError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void DisplayEVRELOROfficeError(Form parentDialog, string mozartError) {
			DisplayEVRELOROfficeError(parentDialog, mozartError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// This matches DisplayEVRELOROfficeError but uses WebServicesName as the title. It logs
		/// every time, whatever LogToScreen says.
		/// </summary>
		public static void DisplayWebServicesError(string webServicesError, MessageBoxButtons buttons, MessageBoxIcon icon) {

			MessageBox.Show(webServicesError, Utils.WebServicesName, buttons, icon);

			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.ToLoggerEvent(icon),
				"BelraBex.Utils.DisplayWebServicesError", webServicesError);
		}

		public static void DisplayWebServicesError(Form parentDialog, string webServicesError, MessageBoxButtons buttons, MessageBoxIcon icon) {

			if (parentDialog != null && parentDialog is ExecuteStatusDialog) { // Invoking the MessageBox so it won't block the report execution
				ExecuteStatusDialog dialog = (ExecuteStatusDialog)parentDialog;
				dialog.Invoke(dialog.ShowMessageBoxDelegate, new object[] { webServicesError, buttons, icon });
			}
			else {
				MessageBox.Show(parentDialog, webServicesError, Utils.WebServicesName, buttons, icon);
			}

			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.ToLoggerEvent(icon),
				"BelraBex.Utils.DisplayWebServicesError", webServicesError);
		}

		public static void DisplayWebServicesError(string webServicesError) {
			DisplayWebServicesError(webServicesError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void DisplayWebServicesError(Form parentDialog, string webServicesError) {
			DisplayWebServicesError(parentDialog, webServicesError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion Error Message rendering

		#region General utility methods

		/// <summary>
		/// ValidExcelSheetName produces the corrected name, and when it differs the user is asked
		/// whether to accept it. Yes rewrites the caller's sheetName through the ref parameter and
		/// returns true. No leaves the name untouched and returns false. A name that is already
		/// valid returns true without a prompt.
		/// </summary>
		public static bool ValidSheetName(ref string sheetName) {
			string validName = ValidExcelSheetName(sheetName);
			if (validName != sheetName) {
				// MOZ_INVALID_SHEET receives the original name as {0} and the corrected name as
				// {1}.
				if (DisplayEVRELOROfficeQuestion(GetEVRELOROfficeString("MOZ_INVALID_SHEET", sheetName, validName),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					sheetName = validName;
					return true;
				}
				else {
					return false;
				}
			}
			else {
				return true;
			}
		}

		/// <summary>
		/// Only an Excel host is checked: get_Range on the active sheet throws for a reference
		/// Excel cannot resolve, and the catch then shows a warning and returns false. Any other
		/// failure in the lookup chain, such as no active workbook, takes the same path. Under
		/// other hosts the result is true.
		/// </summary>
		public static bool ValidCellName(string cellName) {
			try {
				if (Kernel.ApplicationAssistant is OfficeAdapters.AssistExcel) {
					OfficeAdapters.AdapterDisplay.ExcelUIInterface excelUI = (OfficeAdapters.AdapterDisplay.ExcelUIInterface)((OfficeAdapters.AssistExcel)Kernel.ApplicationAssistant).OfficeUIInterface;
					Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelUI.ActiveWorkbook.ActiveSheet;
					Microsoft.Office.Interop.Excel.Range activeRange = activeSheet.get_Range(cellName, Missing.Value);
				}
				return true;
			} catch {
				DisplayEVRELOROfficeError(GetEVRELOROfficeString("MOZ_INVALID_CELL", cellName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// Returns the button the user pressed. For an ExecuteStatusDialog parent, the box runs
		/// through its ShowMessageBoxDelegate on the dialog's thread, and the object Invoke returns
		/// is cast back to DialogResult. Otherwise MessageBox.Show runs on the calling thread.
		/// </summary>
		internal static DialogResult DisplayEVRELOROfficeQuestion(Form parentDialog, string mozartError, MessageBoxButtons buttons, MessageBoxIcon icon) {

			if (parentDialog != null && parentDialog is ExecuteStatusDialog) { //Invoking the MessageBox so it won't block the report exection 
				ExecuteStatusDialog dialog = (ExecuteStatusDialog)parentDialog;
				return (DialogResult)dialog.Invoke(dialog.ShowMessageBoxDelegate, new object[] { mozartError, buttons, icon });
			}
			else {
				return MessageBox.Show(parentDialog, mozartError, Utils.ProductName, buttons, icon);
			}
		}

		internal static DialogResult DisplayEVRELOROfficeQuestion(string mozartError, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return DisplayEVRELOROfficeQuestion(null, mozartError, buttons, icon);
		}

		/// <summary>
		/// In QuietMode no box appears and defaultAnswer is returned, so callers must pass the
		/// answer they want for unattended runs.
		/// </summary>
		internal static DialogResult DisplayEVRELOROfficeQuestion(Form parentDialog, string mozartError, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult defaultAnswer) {
			if (Kernel.ConfigOptions.QuietMode) {
				return defaultAnswer;
			}
			else {
				return DisplayEVRELOROfficeQuestion(parentDialog, mozartError, buttons, icon);
			}
		}

		/// <summary>
		/// The answer is resolved in this order. QuietMode returns defaultAnswer. Otherwise a
		/// configured YES or NO answers without a prompt, ASK shows the box, and any other
		/// configAnswer value falls back to defaultAnswer.
		/// </summary>
		internal static DialogResult DisplayEVRELOROfficeQuestion(Form parentDialog, string mozartError, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult defaultAnswer, EnumDialogQuestionAnswers configAnswer) {
			if (Kernel.ConfigOptions.QuietMode) {
				return defaultAnswer;
			}
			else {
				if (configAnswer == EnumDialogQuestionAnswers.QUESTION_ANSWER_YES) {
					return DialogResult.Yes;
				}
				else if (configAnswer == EnumDialogQuestionAnswers.QUESTION_ANSWER_NO) {
					return DialogResult.No;
				}
				else if (configAnswer == EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK) {
					return DisplayEVRELOROfficeQuestion(parentDialog, mozartError, buttons, icon);
				}
				else {
					return defaultAnswer;
				}
			}
		}

		internal static void DisplayEVRELOROfficeSystemError(Exception exSystem) {
			DisplayEVRELOROfficeSystemError(null, exSystem);
		}

		/// <summary>
		/// The method dispatches on the exception's runtime type so each kind gets its own wording:
		/// SOAP faults, network failures, and invalid-operation errors that may carry an HTML page.
		/// Any other exception shows only its Message text.
		/// </summary>
		internal static void DisplayEVRELOROfficeSystemError(Form parentDialog, Exception exSystem) {
			if (exSystem is System.Web.Services.Protocols.SoapException) {
				DisplayEVRELOROfficeSOAPError(parentDialog, (System.Web.Services.Protocols.SoapException)exSystem);
			}
			else if (exSystem is WebException) {
				DisplayEVRELOROfficeWebError(parentDialog, (WebException)exSystem);
			}
			else if (exSystem is InvalidOperationException) {
				DisplayEVRELOROfficeInvalidOperationError(parentDialog, (InvalidOperationException)exSystem);
			}
			else {
				DisplayEVRELOROfficeError(parentDialog, exSystem.Message);
			}
		}

		internal static void DisplayEVRELOROfficeSOAPError(System.Web.Services.Protocols.SoapException exSOAP) {
			DisplayEVRELOROfficeSOAPError(null, exSOAP);
		}

		/// <summary>
		/// The short text from GetSOAPErrorMessage is shown first. When FullWebServicesErrors is
		/// on, a second information box follows with the inner and outer error codes in hexadecimal
		/// and their texts, then the server stack trace. The raw SOAP message appears only when
		/// there is no stack trace.
		/// </summary>
		internal static void DisplayEVRELOROfficeSOAPError(Form parentDialog, System.Web.Services.Protocols.SoapException exSOAP) {
			MWSErrorInfo ei = WebServicesHelper.GetErrorInfo(exSOAP);

			DisplayWebServicesError(parentDialog, GetSOAPErrorMessage(exSOAP));
			if (Kernel.ConfigOptions.FullWebServicesErrors) {
				string fullWebServicesError = GetEVRELOROfficeString("MOZ_WEB_SERVICES_FULL_ERROR");

				if (ei.InnerError.Length > 0) {
					// ToString("X") renders the code in hexadecimal; for example, 255 becomes FF.
					fullWebServicesError += "\n\n" + GetEVRELOROfficeString("MOZ_WEB_SERVICES_INNER_ERROR", ei.InnerCode.ToString("X"), ei.InnerError);
				}

				if (ei.OuterError.Length > 0) {
					fullWebServicesError += "\n\n" + GetEVRELOROfficeString("MOZ_WEB_SERVICES_OUTER_ERROR", ei.OuterCode.ToString("X"), ei.OuterError);
				}

				if (ei.StackTrace.Length > 0) {
					fullWebServicesError += "\n\n" + GetEVRELOROfficeString("MOZ_WEB_SERVICES_STACK_TRACE", ei.StackTrace);
				}
				else if (ei.SOAPMessage.Length > 0) {
					fullWebServicesError += "\n\n" + GetEVRELOROfficeString("MOZ_WEB_SERVICES_SOAP_ERROR", ei.SOAPMessage);
				}
				DisplayWebServicesError(parentDialog, fullWebServicesError, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The method chooses the text to show for a SOAP fault. The invalid-session, no-privilege
		/// and metadata-exceeded outer codes get friendly resource messages, but only while
		/// Kernel.PropertiesFailure is false. Otherwise the first non-empty value among the inner
		/// error, the outer error and the raw SOAP message is returned as is.
		/// </summary>
		internal static string GetSOAPErrorMessage(System.Web.Services.Protocols.SoapException exSOAP) {
			MWSErrorInfo ei = WebServicesHelper.GetErrorInfo(exSOAP);

			if (!Kernel.PropertiesFailure && ei.OuterCode == WebServicesHelper.GetOuterErrorCode(EnumMWSOuterError.MWSInvalidSession)) {
				return GetEVRELOROfficeString("MOZ_ERROR_INVALID_SESSION");
			}
			else if (!Kernel.PropertiesFailure && ei.OuterCode == WebServicesHelper.GetOuterErrorCode(EnumMWSOuterError.MWSNoPrivilege)) {
				return GetEVRELOROfficeString("MOZ_ERROR_NO_PRIVILEGE", Utils.ProductName);
			}
			else if (!Kernel.PropertiesFailure && ei.OuterCode == WebServicesHelper.GetOuterErrorCode(EnumMWSOuterError.MWSMetadataExceeded)) {
				// In the metadata case, the inner error is the preferred detail for
				// MOZ_ERROR_CONNECT; the outer error is used when the inner one is empty.
				if (ei.InnerError.Length > 0) {
					return GetEVRELOROfficeString("MOZ_ERROR_CONNECT", ei.InnerError);
				}
				else {
					return GetEVRELOROfficeString("MOZ_ERROR_CONNECT", ei.OuterError);
				}
			}
			else if (ei.InnerError.Length > 0) {
				return ei.InnerError;
			}
			else if (ei.OuterError.Length > 0) {
				return ei.OuterError;
			}
			else {
				return ei.SOAPMessage;
			}
		}

		internal static void DisplayEVRELOROfficeWebError(WebException exWeb) {
			DisplayEVRELOROfficeWebError(null, exWeb);
		}

		/// <summary>
		/// Every branch passes the web services URL as {0} and the exception text as {1}. Only the
		/// resource key differs, chosen by the failure status.
		/// </summary>
		internal static void DisplayEVRELOROfficeWebError(Form parentDialog, WebException exWeb) {
			if (exWeb.Status == WebExceptionStatus.ConnectFailure) {
				DisplayEVRELOROfficeError(parentDialog, GetEVRELOROfficeString("MOZ_ERROR_WEB_CONNECT", Kernel.GetWebServicesURL(), exWeb.Message));
			}
			else if (exWeb.Status == WebExceptionStatus.NameResolutionFailure) {
				DisplayEVRELOROfficeError(parentDialog, GetEVRELOROfficeString("MOZ_ERROR_WEB_NAME_RESOLUTION", Kernel.GetWebServicesURL(), exWeb.Message));
			}
			else {
				DisplayEVRELOROfficeError(parentDialog, GetEVRELOROfficeString("MOZ_ERROR_WEB_GENERIC", Kernel.GetWebServicesURL(), exWeb.Message));
			}
		}

		internal static void DisplayEVRELOROfficeInvalidOperationError(InvalidOperationException exInvalidOp) {
			DisplayEVRELOROfficeInvalidOperationError(null, exInvalidOp);
		}

		/// <summary>
		/// The method extracts an HTML page embedded in the exception message and shows it
		/// rendered. The tag search ignores case, so '&lt;HTML&gt;' also matches. The substring
		/// runs from the first '&lt;html' through the end of the last '&lt;/html&gt;'; for example,
		/// a start of 10 and an end of 200 give 200 - 10 + 7 = 197 characters.
		/// </summary>
		internal static void DisplayEVRELOROfficeInvalidOperationError(Form parentDialog, InvalidOperationException exInvalidOp) {
			int htmlStart = exInvalidOp.Message.IndexOf("<html", StringComparison.CurrentCultureIgnoreCase);
			int htmlEnd = exInvalidOp.Message.LastIndexOf("</html>", StringComparison.CurrentCultureIgnoreCase);

			// If either tag is missing, or the closing tag comes before the opening one, the plain
			// error box is used instead.
			if (htmlStart >= 0 && htmlEnd >= 0 && htmlStart < htmlEnd) {
				HTMLMessageDialog htmlMessageDialog = new HTMLMessageDialog();
				htmlMessageDialog.Title = GetEVRELOROfficeString("MOZ_HTML_DIALOG_CAPTION_MWS_INVALID_OP", Utils.WebServicesName);
				htmlMessageDialog.ShowMessage(exInvalidOp.Message.Substring(htmlStart, htmlEnd - htmlStart + "</html>".Length));
			}
			else {
				DisplayEVRELOROfficeError(exInvalidOp.Message);
			}
		}

		/// <summary>
		/// Maps a numeric object type, given as text, to a short type code; for example, the number
		/// of OBJECT_TYPE_METRIC gives 'mt'. An unlisted number returns an empty string. Text that
		/// is not an integer makes Convert.ToInt32 throw, which shows an error box and leaves the
		/// initial 'at' as the result.
		/// </summary>
		internal static string GetObjectTypeString(string objectType) {
			string retTypeString = "at";

			try {
				int type = Convert.ToInt32(objectType);

				switch ((EnumXmlObjectType)type) {
					case EnumXmlObjectType.OBJECT_TYPE_AUTO_STYLE:
						retTypeString = "resv";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_METRIC:
						retTypeString = "mt";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE:
						retTypeString = "at";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_FILTER:
						retTypeString = "f";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DIMENSION:
						retTypeString = "dm";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_FACT:
						retTypeString = "fc";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_AGG_METRIC:
						retTypeString = "amt";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_TEMPLATE:
						retTypeString = "tm";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION:
						retTypeString = "rd";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_FOLDER:
						retTypeString = "fd";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_PROMPT:
						retTypeString = "p";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_FUNCTION:
						retTypeString = "fun";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_TABLE:
						retTypeString = "tb";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SHORTCUT:
						retTypeString = "shct";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SCHEMA:
						retTypeString = "sch";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_CATALOG:
						retTypeString = "ctg";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_CATALOG_DEFINITION:
						retTypeString = "ctgd";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_COLUMN:
						retTypeString = "c";
						break;
					// Property groups and property sets share the same code.
					case EnumXmlObjectType.OBJECT_TYPE_PROPERTY_GROUP:
					case EnumXmlObjectType.OBJECT_TYPE_PROPERTY_SET:
						retTypeString = "prst";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DBROLE:
						retTypeString = "dbr";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DBLOGIN:
						retTypeString = "dbl";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DBCONNECTION:
						retTypeString = "dbc";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_RESOLUTION:
						retTypeString = "rsl";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_FACT_GROUP:
						retTypeString = "fcg";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_PROJECT:
						retTypeString = "pj";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SERVERDEF:
						retTypeString = "svrd";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_USER:
						retTypeString = "u";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_CONFIGURATION:
						retTypeString = "cfg";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SCRIPT:
						retTypeString = "scr";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_FUNCTION_PKG_DEF:
						retTypeString = "fpd";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_ROLE:
						retTypeString = "role";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SECURITY_ROLE:
						retTypeString = "scrl";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION:
						retTypeString = "con";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION_ELEMENT:
						retTypeString = "ce";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_EVENT:
						retTypeString = "schev";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_OBJECT:
						retTypeString = "schob";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_LINK:
						retTypeString = "lnk";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DBTABLE:
						retTypeString = "dbt";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_TABLE_SOURCE:
						retTypeString = "tbs";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DOCUMENT_DEFINITION:
						retTypeString = "dd";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DRILL_MAP:
						retTypeString = "drmp";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_DBMS:
						retTypeString = "dbms";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SEARCH:
						retTypeString = "so";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_SEARCHFOLDER:
						retTypeString = "sf";
						break;
					case EnumXmlObjectType.OBJECT_TYPE_MDSECURITY_FILTER:
						retTypeString = "mdsf";
						break;
					default:
						retTypeString = string.Empty;
						break;
				}
			} catch (Exception x) {
				DisplayEVRELOROfficeError(x.Message);
			}

			return retTypeString;
		}

		/// <summary>
		/// Returns true when the file no longer exists afterwards, including when it never existed
		/// or the name is null or empty. Only a failed delete, such as a locked file or missing
		/// permission, is logged and returns false.
		/// </summary>
		internal static bool DeleteFile(string fileName) {
			try {
				if (fileName != null && fileName.Length > 0 && File.Exists(fileName)) {
					File.Delete(fileName);
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Error,
					"BelraBex.Utils.DeleteFile", string.Format("Failed to delete '{0}': {1}", fileName, x.Message));
				return false;
			}
			return true;
		}

		/// <summary>
		/// The document is serialized without indentation into a UTF-8 byte buffer and decoded back
		/// into a string. A failure is shown to the user and yields an empty string.
		/// </summary>
		internal static string GetXMLDocAsString(XmlDocument xmlDoc) {
			string xmlString = String.Empty;

			try {
				MemoryStream ms = new MemoryStream();
				XmlTextWriter xWriter = new XmlTextWriter(ms, Encoding.UTF8);
				xWriter.Formatting = Formatting.None;

				xmlDoc.Save(xWriter);

				Byte[] bArray = ms.ToArray();
				xmlString = System.Text.Encoding.UTF8.GetString(bArray, 0, bArray.Length);
				xWriter.Close();

				return xmlString;
			} catch (Exception x) {
				DisplayEVRELOROfficeError(x.Message);
				return String.Empty;
			}
		}

		/// <summary>
		/// Cell A1 of the active sheet is copied to the clipboard, then the workbook is closed with
		/// SaveChanges false, so unsaved edits are discarded. Failures are only logged.
		/// </summary>
		internal static void CloseWorkbook(Microsoft.Office.Interop.Excel.Workbook workbook) {
			object missing = Missing.Value;

			try {
				Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;
				Microsoft.Office.Interop.Excel.Range activeRange = (Microsoft.Office.Interop.Excel.Range)activeSheet.Cells[1, 1];
				activeRange.Copy(missing);
				workbook.Close(false, missing, missing);
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.CloseWorkbook", x.Message);
			}
		}

		/// <summary>
		/// Classifies a value. If fromDataType names one of the three character types, that type is
		/// kept. Otherwise the text is tried as a number and then as a date, both with the current
		/// culture, and anything left over is character. For example, '12.5' gives REAL where '.'
		/// is the decimal separator, while 'abc' fails both tries and gives CHAR. Each failed try
		/// writes an error log entry.
		/// </summary>
		internal static EnumXmlDataType DetermineDataType(string data, string fromDataType) {
			try {
				// A null or empty fromDataType skips straight to the content tests.
				if (fromDataType != null && fromDataType.Length > 0) {
					int intDataType = Convert.ToInt32(fromDataType);
					EnumXmlDataType dataType = (EnumXmlDataType)intDataType;
					switch (dataType) {
						case EnumXmlDataType.DATA_TYPE_CHAR:
						case EnumXmlDataType.DATA_TYPE_MB_CHAR:
						case EnumXmlDataType.DATA_TYPE_VAR_CHAR:
							return dataType;
						default:
							break;
					}
				}
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.DetermineDataType", x.Message);
			};

			try {
				double convertedData = Convert.ToDouble(data);
				return EnumXmlDataType.DATA_TYPE_REAL;
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.DetermineDataType", x.Message);
			}

			try {
				DateTime convertedData = Convert.ToDateTime(data);
				return EnumXmlDataType.DATA_TYPE_DATE;
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.DetermineDataType", x.Message);
			}

			return EnumXmlDataType.DATA_TYPE_CHAR;
		}

		/// <summary>
		/// Collects a valid web services URL and proxy settings from the user. The dialog is
		/// pre-filled with the current configuration and opened at once only when no URL is
		/// configured. While the URL fails IsValidWebServicesURL, the user is asked whether to
		/// correct it and the dialog reopens. Answering No returns false and leaves the
		/// configuration unchanged; on success all six values are written back to
		/// Kernel.ConfigOptions.
		/// </summary>
		internal static bool GetWebServicesURL() {
			string currentWebServicesURL = Kernel.ConfigOptions.WebServicesURL;
			bool currentBypassLocal = Kernel.ConfigOptions.ProxyBypassLocal;
			bool currentUseDefaultProxy = Kernel.ConfigOptions.ProxyUseDefault;
			bool currentUseProxy = Kernel.ConfigOptions.ProxyUseProxy;
			string currentProxyAddress = Kernel.ConfigOptions.ProxyAddress;
			int currentProxyPort = Kernel.ConfigOptions.ProxyPort;

			WebServicesURLDialog dialog = new WebServicesURLDialog(currentWebServicesURL,
				currentUseProxy,
				currentUseDefaultProxy,
				currentBypassLocal,
				currentProxyAddress,
				currentProxyPort);

			if (currentWebServicesURL.Length == 0) {
				dialog.ShowDialog();
				currentWebServicesURL = dialog.WebServicesURL;
				currentBypassLocal = dialog.BypassLocal;
				currentUseDefaultProxy = dialog.UseDefaultProxy;
				currentUseProxy = dialog.UseProxy;
				currentProxyAddress = dialog.ProxyAddress;
				currentProxyPort = dialog.ProxyPort;
			}

			// IsValidWebServicesURL takes the URL by ref and turns backslashes into forward
			// slashes. That corrected form is what reaches the dialog and the configuration.
			while (!IsValidWebServicesURL(ref currentWebServicesURL)) {
				if (DisplayEVRELOROfficeQuestion(GetEVRELOROfficeString("MOZ_QUESTION_CORRECT_WEB_SERVICES_URL",
													currentWebServicesURL,
													GetEVRELOROfficeString("MOZ_WEB_SERVICES_UNIVERSAL_URL_FORM", "mstrws.asmx"),
													Utils.ProductName),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.No) {
					return false;
				}

				dialog.WebServicesURL = currentWebServicesURL;
				dialog.ShowDialog();
				currentWebServicesURL = dialog.WebServicesURL;
				currentBypassLocal = dialog.BypassLocal;
				currentUseDefaultProxy = dialog.UseDefaultProxy;
				currentUseProxy = dialog.UseProxy;
				currentProxyAddress = dialog.ProxyAddress;
				currentProxyPort = dialog.ProxyPort;
			}

			Kernel.ConfigOptions.WebServicesURL = currentWebServicesURL;
			Kernel.ConfigOptions.ProxyBypassLocal = currentBypassLocal;
			Kernel.ConfigOptions.ProxyUseDefault = currentUseDefaultProxy;
			Kernel.ConfigOptions.ProxyUseProxy = currentUseProxy;
			Kernel.ConfigOptions.ProxyAddress = currentProxyAddress;
			Kernel.ConfigOptions.ProxyPort = currentProxyPort;

			return true;
		}

		/// <summary>
		/// Returns true for the chart, implicit chart, grid-chart and implicit grid-chart modes,
		/// plus the implicit grid and implicit modes. Every other value returns false.
		/// </summary>
		internal static bool CanChartBeDisplayedAsImage(EnumPresentAs presentAs) {
			switch (presentAs) {
				case EnumPresentAs.PRESENTAS_CHART:
				case EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
				case EnumPresentAs.PRESENTAS_GRID_CHART:
				case EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
				case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
				case EnumPresentAs.PRESENTAS_IMPLICIT:
					return true;
				default:
					break;
			}

			return false;
		}

		/// <summary>
		/// The URL is checked in three steps, and the first failure shows an error box and returns
		/// false. It must parse as an absolute Uri after backslashes become forward slashes. Its
		/// scheme must be http or https in any letter case, and its host must be a recognizable DNS
		/// name or IP address. When ConfigOptions.WebServicesURLValidate is off, every URL passes
		/// untouched.
		/// </summary>
		internal static bool IsValidWebServicesURL(ref string webServicesURL) {
			if (!ConfigOptions.WebServicesURLValidate) {
				return true;
			}

			Uri url;

			try {
				// This rewrite reaches the caller through the ref parameter even when a later
				// check fails, so a URL typed with backslashes comes back with forward slashes.
				webServicesURL = webServicesURL.Replace(@"\", "/");
				url = new Uri(webServicesURL);
			} catch {
				DisplayEVRELOROfficeError(GetEVRELOROfficeString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_URL", webServicesURL, GetEVRELOROfficeString("MOZ_WEB_SERVICES_UNIVERSAL_URL_FORM", "mstrws.asmx")));
				return false;
			}

			String scheme = url.Scheme.ToLower();

			if (scheme != "http" && scheme != "https") {
				DisplayEVRELOROfficeError(GetEVRELOROfficeString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_SCHEME", url.Scheme));
				return false;
			}

			if (Uri.CheckHostName(url.Host) == UriHostNameType.Unknown) {
				DisplayEVRELOROfficeError(GetEVRELOROfficeString("MOZ_ERROR_WEB_SERVICES_URL_INVALID_HOST", url.Host));
				return false;
			}

			return true;
		}

		internal static string GetWebServicesServerName(string webServicesURL) {
			return GetServerNameFromURL(webServicesURL);
		}

		internal static string GetWebServerName(string webURL) {
			return GetServerNameFromURL(webURL);
		}

		/// <summary>
		/// Returns the host part of an absolute URL, or an empty string for text that is not one.
		/// </summary>
		internal static string GetServerNameFromURL(string theURL) {
			try {
				Uri wsURI = new Uri(theURL);
				return wsURI.Host;
			} catch {
				return String.Empty;
			}
		}

		/// <summary>
		/// Returns the last path segment as Uri.Segments reports it, such as the .asmx file name of
		/// a service URL. A URL ending in a slash yields a segment that itself ends in '/'.
		/// </summary>
		internal static string GetWebServicesDocumentName(string webServicesURL) {
			try {
				Uri wsURI = new Uri(webServicesURL);
				string[] segments = wsURI.Segments;
				return segments[segments.Length - 1];
			} catch {
				return String.Empty;
			}
		}

		/// <summary>
		/// Builds the install page address from the web services URL. The whole URL is lower-cased,
		/// and every occurrence of 'mstrws.asmx' is replaced by the office folder followed by
		/// officeinstall.htm. An invalid URL gives an empty string.
		/// </summary>
		private static string GetOfficeInstallPageURL() {
			try {
				string mwsURL = Kernel.ConfigOptions.WebServicesURL;

				if (!IsValidWebServicesURL(ref mwsURL)) {
					return String.Empty;
				}

				return mwsURL.ToLower().Replace("mstrws.asmx".ToLower(), CUSTOM_OFFICE_ICON_NAME_ROOT.ToLower() + "/" + "officeinstall.htm");
			} catch {
				return String.Empty;
			}
		}

		/// <summary>
		/// A non-empty Kernel.OfficeInstallURL wins. Otherwise the installer address is derived
		/// from the web services URL, but only when that URL ends with 'mstrws.asmx': the name is
		/// replaced by the office folder and the lower-case installer file name, so the whole
		/// result is lower case. Any other URL shape, or an invalid URL, gives an empty string.
		/// </summary>
		private static string GetOfficeInstallSetupURL() {
			string officeInstallURL = Kernel.OfficeInstallURL;
			
			if (officeInstallURL.Length > 0) {
				return officeInstallURL;
			}
			
			try {
				string mwsURL = Kernel.ConfigOptions.WebServicesURL;

				if (!IsValidWebServicesURL(ref mwsURL)) {
					return String.Empty;
				}

				// EndsWith runs on the lower-cased URL, so an upper-case service file name also
				// matches.
				if (mwsURL.ToLower().EndsWith("mstrws.asmx".ToLower())) {
					return mwsURL.ToLower().Replace("mstrws.asmx".ToLower(), CUSTOM_OFFICE_ICON_NAME_ROOT.ToLower() + "/" + "CallaViaOffice.msi".ToLower());
				}
				else {
					return String.Empty;
				}
			} catch {
				return String.Empty;
			}
		}

		/// <summary>
		/// Probes once whether VbStrConv.Narrow works for the current culture, because StrConv
		/// throws for cultures without wide and narrow forms. The result stays cached in
		/// _supportsNarrowing for the rest of the process, even if the thread culture changes
		/// later.
		/// </summary>
		private static bool SupportsNarrowing() {
			if (_supportsNarrowing == -1) {
				try {
					string narrowString = Microsoft.VisualBasic.Strings.StrConv("test", Microsoft.VisualBasic.VbStrConv.Narrow, System.Threading.Thread.CurrentThread.CurrentCulture.LCID);
					_supportsNarrowing = 1;
				} catch {
					_supportsNarrowing = 0;
				}
			}
			return (_supportsNarrowing == 1) ? true : false;
		}

		/// <summary>
		/// Sheet names are limited to 31 characters. Names that are too long are cut to leave room
		/// for EXCEL_SHEET_TRUNCATION_SUFFIX.
		/// </summary>
		internal const int EXCEL_MAX_SHEET_NAME_LEN = 31;
		internal const string EXCEL_SHEET_TRUNCATION_SUFFIX = "...";
		internal const string EXCEL_FLATTENED_SHEET_PREFIX = "f";
		internal const string EXCEL_CHART_SOURCE_SHEET_PREFIX = "d";
		private const char EXCEL_REPLACE_CHAR = '_';
		private const string EXCEL_BLANK_SHEET_NAME = "_";

		/// <summary>
		/// Builds a sheet name Excel accepts. A name over 31 characters keeps its first 28
		/// characters and gains '...'; then each of : \ / ? * [ ] becomes '_'. A name that ends up
		/// empty or all spaces becomes '_'. The name is not checked against existing sheets;
		/// DetermineNewSheetName does that.
		/// </summary>
		internal static string ValidExcelSheetName(string sheetName) {
			string validSheetName = string.Empty;
			string illegalChars = ":\\/?*[]";

			if (sheetName.Length > EXCEL_MAX_SHEET_NAME_LEN) {
				// The result is exactly EXCEL_MAX_SHEET_NAME_LEN long: 31 - 3 = 28 characters
				// kept, plus the 3-character suffix. For example, a 40-character name becomes its
				// first 28 characters and '...'.
				validSheetName = sheetName.Substring(0, EXCEL_MAX_SHEET_NAME_LEN - EXCEL_SHEET_TRUNCATION_SUFFIX.Length) + EXCEL_SHEET_TRUNCATION_SUFFIX;
			}
			else {
				validSheetName = sheetName;
			}

			for (int i = 0; i < illegalChars.Length; i++) {
				validSheetName = validSheetName.Replace(illegalChars[i], EXCEL_REPLACE_CHAR);
			}

			//Replace any double-byte version of these chars
			if (SupportsNarrowing()) {
				StringBuilder replace = new StringBuilder(string.Empty, EXCEL_MAX_SHEET_NAME_LEN);
				try {
					for (int i = 0; i < validSheetName.Length; i++) {
						// Each character is narrowed on its own and compared with the illegal
						// list. When it passes, the original character is appended rather than the
						// narrowed one, so other full-width text keeps its form.
						string narrowString = Microsoft.VisualBasic.Strings.StrConv(validSheetName[i].ToString(), Microsoft.VisualBasic.VbStrConv.Narrow, System.Threading.Thread.CurrentThread.CurrentCulture.LCID);
						if (illegalChars.IndexOf(narrowString) >= 0) {
							replace.Append(EXCEL_REPLACE_CHAR);
						}
						else {
							replace.Append(validSheetName[i]);
						}
					}
				} catch (Exception x) {
					Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
						"BelraBex.Utils.ValidExcelSheetName", x.Message);
				}

				validSheetName = replace.ToString();
			}

			// This runs after the replacements, so a name made only of spaces still falls back to
			// the single underscore.
			if (validSheetName.Trim().Length == 0) {
				validSheetName = EXCEL_BLANK_SHEET_NAME;
			}

			return validSheetName;
		}

		internal const string RANGE_PREFIX = "EVRELOR.";
		/// <summary>
		/// For example, 'Q1 Sales-2' becomes RANGE_PREFIX followed by 'Q1_Sales_2', and a result
		/// longer than 256 characters is cut to 256. Only the listed punctuation is replaced. Other
		/// characters pass through unchanged, and the prefix supplies the leading letter.
		/// </summary>
		internal static string ValidExcelRangeName(string proposedName) {
			// Excel named ranges must include letters, numbers and underscores only;
			// the first character must be a letter or an underscore character; the
			// maximum number of characters is 256.
			// For Word documents, Mozart Office creates a bookmark for every displayed
			// report, and a range is defined wherever the report was inserted.

			// So for both Office products, we'll prepend what is essentially a namespace
			// of "EVRELOR." This can be stripped to get the original name.
			string rangeName = proposedName;

			//	Illegal chars: ` ~ ! @ # $ % ^ & * ( ) - + = { [ } ] | \ : ; " ' < , > / (space)
			char[] illegalChars = { ' ', '`', '~', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')',
									'-', '+', '=', '{', '[', '}', ']', '|', ':', ';', '"', '\'', '<',
									',', '>', '/' };

			// A null proposedName throws on the first Replace, is logged, and comes back as an
			// empty string, which DetermineNewRangeName treats as failure.
			try {
				for (int i = 0; i < illegalChars.Length; i++) {
					rangeName = rangeName.Replace(illegalChars[i], EXCEL_REPLACE_CHAR);
				}

				rangeName = RANGE_PREFIX + rangeName;

				if (rangeName.Length > 256) {
					return rangeName.Substring(0, 256);
				}
				else {
					return rangeName;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.ValidExcelRangeName", x.Message);
				return string.Empty;
			}
		}

		/// <summary>
		/// Replaces each character that Windows forbids in file names with '_', and turns an empty
		/// or blank result into '_'. It is meant for a bare file name: a full path loses its
		/// separators, so C:\dir\a.txt becomes C__dir_a.txt.
		/// </summary>
		internal static string ValidWindowsFileName(string fileName) {
			//	Based on Microsoft's requirements
			//	Illegal chars: : \ / * ? " < > |
			string validFileName = fileName;
			string[] illegalChars = { ":", "\\", "/", "*", "?", "\"", "<", ">", "|" };
			for (int i = 0; i < illegalChars.Length; i++) {
				validFileName = validFileName.Replace(illegalChars[i], EXCEL_REPLACE_CHAR.ToString());
			}

			if (validFileName.Trim().Length == 0) {
				validFileName = EXCEL_BLANK_SHEET_NAME;
			}

			return validFileName;
		}
		private const string WINDOWS_FILE_REPLACE_CHAR = "_";
		private const string WINDOWS_FILE_BLANK_SHEET_NAME = "_";

		/// <summary>
		/// Accepts names whose trimmed length is 1 to 250 characters and that contain none of " \ [
		/// ]. Surrounding spaces are ignored by both the length test and the character test.
		/// </summary>
		internal static bool IsValidCallaViaObjectName(string objName) {
			char[] invalidNameChars = { '"', '\\', '[', ']' };
			objName = objName.Trim();

			if (objName.Length == 0 || objName.Length > 250)
				return false;

			return (objName.LastIndexOfAny(invalidNameChars) == -1);
		}

		// Determine a suffix that can be used to modify a base name that will ensure uniqueness
		// for sheet and range names in Excel workbooks.
		internal static string ProposeUniqueSheetName(string baseSheetName, string uniqueID) {

			// if base name is 31 chars long and ends in (...), the are no additional chars
			// if we add a suffix like _3 we'll exceed the length, so we need to get rid of
			// the truncation marker, insert the uniqueID, then truncation marker will be there at the end.
			if (baseSheetName.Length == EXCEL_MAX_SHEET_NAME_LEN && baseSheetName.EndsWith(EXCEL_SHEET_TRUNCATION_SUFFIX)) {
				// Example: a 31-character base ending in '...' with uniqueID '2' keeps 31 - 3 - 1
				// = 27 characters, then adds '2' and '...', staying at 31.
				return baseSheetName.Substring(0, baseSheetName.Length - EXCEL_SHEET_TRUNCATION_SUFFIX.Length - uniqueID.Length) + uniqueID + EXCEL_SHEET_TRUNCATION_SUFFIX;
			}
			// if we add the unique id char(s) to the end of a truncated base name we'll exceed
			// the length, so we need to strip the truncation suffix, add the unique id, then
			// replace the truncated marker.
			else if (baseSheetName.Length + uniqueID.Length > EXCEL_MAX_SHEET_NAME_LEN) {
				// Example: a 30-character base with uniqueID '12' would reach 32 characters, so it
				// keeps 31 - 2 - 3 = 26 characters and adds '12...'. Shorter names get the ID with
				// no separator, so base 'Sales' and ID '3' give 'Sales3'.
				return baseSheetName.Substring(0, EXCEL_MAX_SHEET_NAME_LEN - uniqueID.Length - EXCEL_SHEET_TRUNCATION_SUFFIX.Length) + uniqueID + EXCEL_SHEET_TRUNCATION_SUFFIX;
			}
			else {
				return baseSheetName + uniqueID;
			}
		}

		/// <summary>
		/// Finds a sheet name that no worksheet or chart sheet uses. It starts from
		/// ValidExcelSheetName of the original name, and while either collection holds the
		/// candidate it tries the base with 1, 2, 3 and so on through ProposeUniqueSheetName. Any
		/// unexpected failure is logged and an empty string is returned, which callers must treat
		/// as no name.
		/// </summary>
		internal static string DetermineNewSheetName(Microsoft.Office.Interop.Excel.Workbook workbook, string originalSheetName) {
			int nameIteration = 1;
			string newName = string.Empty;

			try {
				newName = ValidExcelSheetName(originalSheetName);
				if (newName.Length == 0) {
					Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
						"BelraBex.Utils.DetermineNewSheetName", "Could not create a valid sheet name from original sheet name '" + originalSheetName + "'");
					return string.Empty;
				}

				bool isWorkbookSheetName, isWorkbookChartName;
				string baseName = newName;

				do {
					isWorkbookSheetName = true;
					isWorkbookChartName = true;

					try {
						// The COM indexer throws when no worksheet has this name, and the catch
						// records the name as free. The chart check below works the same way.
						Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[newName];
					} catch {
						isWorkbookSheetName = false;
					}

					try {
						Microsoft.Office.Interop.Excel.Chart chart = (Microsoft.Office.Interop.Excel.Chart)workbook.Charts[newName];
					} catch {
						isWorkbookChartName = false;
					}

					if (!isWorkbookChartName && !isWorkbookSheetName) {
						break;
					}

					// Each candidate is built from baseName, not from the previous candidate, so
					// successive tries give Sales1, Sales2 rather than Sales12.
					newName = ProposeUniqueSheetName(baseName, nameIteration.ToString());
					if (newName.Length == 0) {
						Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
							"BelraBex.Utils.DetermineNewSheetName", "Could not create a valid sheet name from original sheet name '" + originalSheetName + "', proposed name '" + newName + "'");
						return string.Empty;
					}
					nameIteration++;
				} while (isWorkbookChartName || isWorkbookSheetName);
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.DetermineNewSheetName", x.Message);
				return string.Empty;
			}

			return newName;
		}

		/// <summary>
		/// Finds a workbook name that is not yet defined. It tries ValidExcelRangeName of the
		/// original name, then the base with '.1', '.2' and so on appended. Names.Item throws when
		/// a name does not exist, and that catch is where the free name is returned; while lookups
		/// succeed, the loop keeps going.
		/// </summary>
		internal static string DetermineNewRangeName(Microsoft.Office.Interop.Excel.Workbook workbook, string originalRangeName) {
			int nameIteration = 1;
			object missing = Missing.Value;
			string baseName = string.Empty;
			string newName = string.Empty;

			try {
				newName = ValidExcelRangeName(originalRangeName);
				if (newName.Length == 0) {
					Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
						"BelraBex.Utils.DetermineNewRangeName", "Could not create a valid range name from original range name '" + originalRangeName + "'");
					return string.Empty;
				}

				bool isNameTaken = false;
				baseName = newName;

				do {
					isNameTaken = false;

					try {
						// A successful lookup means the name is taken. The value read back is
						// overwritten on the next line.
						newName = workbook.Names.Item(newName, missing, missing).Name;
						isNameTaken = true;
					} catch {
						isNameTaken = false;
						return newName;
					}

					// Example: a base of RANGE_PREFIX plus 'Sales' is tried as is, then with '.1',
					// then with '.2'.
					newName = baseName + "." + nameIteration.ToString();

					nameIteration++;
				} while (isNameTaken);
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.DetermineNewRangeName",
					string.Format("Could not create new range name from base name '{0}': {1}", baseName, x.Message));
				return string.Empty;
			}

			return newName;
		}

		/// <summary>
		/// Scans Names starting from index 1, because Excel collections are 1-based, and deletes
		/// the first entry whose name matches without regard to case. Returns true also when
		/// nothing matched; false only if a COM call throws.
		/// </summary>
		internal static bool DeleteNamedRange(Microsoft.Office.Interop.Excel.Workbook workbook, string rangeName) {
			try {
				Microsoft.Office.Interop.Excel.Name theName = null;
				object missing = Missing.Value;

				for (int i = 1; i <= workbook.Names.Count; i++) {
					theName = (Microsoft.Office.Interop.Excel.Name)workbook.Names.Item(i, missing, missing);
					if (string.Compare(theName.Name, rangeName, true) == 0) {
						break;
					}
					// Resetting on each miss means that if the loop runs out, theName is null and
					// nothing is deleted.
					theName = null;
				}

				if (theName != null) {
					theName.Delete();
				}

				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.DeleteNamedRange", "Error deleting range '" + rangeName + "': " + x.Message);
				return false;
			}
		}

		/// <summary>
		/// Uses the same case-insensitive scan as DeleteNamedRange but returns the Name object.
		/// Returns null when the name is absent or a COM call fails.
		/// </summary>
		internal static Microsoft.Office.Interop.Excel.Name FindNamedRange(Microsoft.Office.Interop.Excel.Workbook workbook, string rangeName) {
			try {
				Microsoft.Office.Interop.Excel.Name theName = null;
				object missing = Missing.Value;

				for (int i = 1; i <= workbook.Names.Count; i++) {
					theName = (Microsoft.Office.Interop.Excel.Name)workbook.Names.Item(i, missing, missing);
					if (string.Compare(theName.Name, rangeName, true) == 0) {
						break;
					}
					theName = null;
				}

				return theName;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.FindNamedRange", "Error finding range '" + rangeName + "': " + x.Message);
				return null;
			}
		}

		/// <summary>
		/// Example: SHEET_NAMING_REPORT_SPEC with report 'Sales' and spec 'East' gives
		/// 'Sales.East'. Unknown options fall back to the report name.
		/// </summary>
		internal static string ConstructRangeName(EnumExcelSheetNaming namingOption, string specName, string reportName) {
			switch (namingOption) {
				case EnumExcelSheetNaming.SHEET_NAMING_SPEC:
					return specName;
				case EnumExcelSheetNaming.SHEET_NAMING_REPORT:
					return reportName;
				case EnumExcelSheetNaming.SHEET_NAMING_REPORT_SPEC:
					return reportName + "." + specName;
				case EnumExcelSheetNaming.SHEET_NAMING_SPEC_REPORT:
					return specName + "." + reportName;
				default:
					return reportName;
			}
		}

		/// <summary>
		/// Renames an existing workbook name when the wanted name differs from the current one,
		/// ignoring case. DetermineNewRangeName makes the new name valid and unique, FindNamedRange
		/// locates the old entry, and its Name property is set. The new name is returned once it
		/// exists, even if no entry with the old name was found. originalName is returned when
		/// nothing changes or a step fails.
		/// </summary>
		internal static string UpdateRangeName(string newName, string originalName, Microsoft.Office.Interop.Excel.Workbook workbook) {
			string rangeName = originalName;

			try {
				// With no original name (a clear has just deleted it) there is nothing to rename: the next
				// display names the report afresh.
				if (!string.IsNullOrEmpty(originalName) && string.Compare(newName, originalName, true) != 0 && workbook != null) {
					rangeName = DetermineNewRangeName(workbook, newName);
					if (rangeName.Length == 0) {
						return originalName;
					}
					Microsoft.Office.Interop.Excel.Name theName = FindNamedRange(workbook, originalName);
					if (theName != null) {
						theName.Name = rangeName;
					}
					return rangeName;
				}
				else {
					return originalName;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.UpdateRangeName", "Error updating range (new name='" + newName + "', original name='" + originalName + "'): " + x.Message);
				return originalName;
			}
		}

		/// <summary>
		/// Returns everything before the last backslash. For example, \Proj\Folder\Rep gives
		/// \Proj\Folder, \Rep gives the root \, and a name with no backslash gives an empty string.
		/// A null path lands in the catch and returns '?'.
		/// </summary>
		internal static string GetParentPath(string path) {
			try {
				int lastPathSep = path.LastIndexOf(EVRELOR_PATH_DELIM);

				if (lastPathSep > 0) {
					return path.Substring(0, lastPathSep);
				}
				else if (lastPathSep == 0) {
					return EVRELOR_PATH_DELIM;
				}
				else {
					return string.Empty;
				}
			} catch {
				return "?";
			}
		}

		/// <summary>
		/// Turns a server folder path into the text shown to users. Runs of backslashes become a
		/// [...] marker for hidden ancestors, and a leading backslash is replaced the same way. A
		/// leading project name is dropped, and the My Reports and Shared Reports folder names are
		/// swapped for localized labels. For example, with project Proj and myReportsFolder 'My
		/// Reports', Proj\My Reports\Q1 becomes the localized label followed by \Q1. Any exception
		/// returns the input unchanged.
		/// </summary>
		internal static string GetFolderCommonName(string path, string myReportsFolder, string sharedReportsFolder, string projectName) {
			try {
				// Look for instances of double and triple backslashes to replace with a [...] segment
				// indicating that the hidden ancestor folder icon should be displayed
				string folderPath = Regex.Replace(path, @"\\+\\", EVRELOR_PATH_DELIM + "[...]" + EVRELOR_PATH_DELIM);
				folderPath = Regex.Replace(folderPath, @"^\\", "[...]" + EVRELOR_PATH_DELIM);

				// This way, we get rid of the leading backslash to make it look easier on the eyes because
				// Project\foldernames begins with Project
				if (folderPath.StartsWith(EVRELOR_PATH_DELIM)) {
					folderPath = folderPath.Substring(EVRELOR_PATH_DELIM.Length);
				}

				// If the path begins with the project name, we can also freely delete the project name.
				if (folderPath.StartsWith(projectName + EVRELOR_PATH_DELIM)) {
					folderPath = folderPath.Substring(projectName.Length + EVRELOR_PATH_DELIM.Length);
				}

				// Should be localized
				if (((myReportsFolder != null) && (myReportsFolder.Length > 0)) && folderPath.StartsWith(myReportsFolder)) {
					// Replace swaps every occurrence of the folder name, not only the leading one,
					// once the path starts with it.
					folderPath = folderPath.Replace(myReportsFolder, GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER"));
				}

				// Should be localized
				if (((sharedReportsFolder != null) && (sharedReportsFolder.Length > 0)) && folderPath.StartsWith(sharedReportsFolder)) {
					folderPath = folderPath.Replace(sharedReportsFolder, GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER"));
				}

				return folderPath;
			} catch {
				return path;
			}
		}

		/// <summary>
		/// Any path carrying the NON_BROWSABLE_PATH_SEGMENT_ID marker, as GetFolderCommonName
		/// produces it, cannot be browsed. A null argument is reported as not browsable.
		/// </summary>
		internal static bool IsBrowsableFolderPath(string commonFolderName) {
			try {
				return commonFolderName.IndexOf(Utils.NON_BROWSABLE_PATH_SEGMENT_ID) < 0;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Both shorter overloads end up in the full one; by default they sort as text with no
		/// folder grouping.
		/// </summary>
		public static void SortListViewColumns(ListView listView, int columnNumber) {
			SortListViewColumns(listView, columnNumber, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, false, -1);
		}

		internal static void SortListViewColumns(ListView listView, int columnNumber, ListViewItemComparer.EnumCompareDataType dataType) {
			SortListViewColumns(listView, columnNumber, dataType, false, -1);
		}

		/// <summary>
		/// The first call attaches a ListViewItemComparer; later calls reuse it and only switch its
		/// column and data type. Later folderSort and folderIndex values are therefore not passed
		/// on. ListView.Sort then reorders the items.
		/// </summary>
		internal static void SortListViewColumns(ListView listView, int columnNumber, ListViewItemComparer.EnumCompareDataType dataType, bool folderSort, int folderIndex) {
			if (listView.ListViewItemSorter == null) {
				listView.ListViewItemSorter = new ListViewItemComparer(columnNumber, dataType, folderSort, folderIndex);
			}
			else {
				((ListViewItemComparer)listView.ListViewItemSorter).ChangeSort(columnNumber, dataType);
			}
			listView.Sort();
		}

		/// <summary>
		/// The value is clamped into the spinner's range before it is assigned, because
		/// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. Text is
		/// then refreshed to match; for example, 500 with a Maximum of 100 shows 100.
		/// </summary>
		internal static void SetSpinValue(NumericUpDown spinner, int configValue) {
			if ((decimal)configValue > spinner.Maximum) {
				spinner.Value = spinner.Maximum;
			}
			else if ((decimal)configValue < spinner.Minimum) {
				spinner.Value = spinner.Minimum;
			}
			else {
				spinner.Value = (decimal)configValue;
			}

			spinner.Text = spinner.Value.ToString();
		}

		internal static void SetSpinValue(NumericUpDown spinner, float configValue) {
			if ((decimal)configValue > spinner.Maximum) {
				spinner.Value = spinner.Maximum;
			}
			else if ((decimal)configValue < spinner.Minimum) {
				spinner.Value = spinner.Minimum;
			}
			else {
				spinner.Value = (decimal)configValue;
			}

			spinner.Text = spinner.Value.ToString();
		}

		/// <summary>
		/// Shows a tooltip with a cell's full text when the text is wider than its column. The
		/// column under the pointer is found by summing column widths from the left until x falls
		/// strictly inside one, so widths 100 and 80 put x=150 in column 1. lastIndex and
		/// lastColumnIndex remember the cell last handled, so repeated moves within one cell do
		/// nothing. Leaving the items or columns resets both to -1 and clears the tooltip.
		/// </summary>
		internal static void SetToolTip(ListView listView, ToolTip tooltip, int xCoord, int yCoord, ref int lastIndex, ref int lastColumnIndex) {
			string text = string.Empty;
			string ttText = tooltip.GetToolTip(listView);

			try {
				ListViewItem item = listView.GetItemAt(xCoord, yCoord);
				if (item != null) {
					int itemIndex = item.Index;
					int pointX = xCoord;
					int prevWidth = 0;
					int width = 0;
					int columnIndex = -1;

					for (int i = 0; i < listView.Columns.Count; i++) {
						width += listView.Columns[i].Width;
						// The comparisons are strict, so x exactly on a column border, or x=0,
						// matches no column and clears the tooltip.
						if (pointX > prevWidth && pointX < width) {
							columnIndex = i;
							break;
						}
						prevWidth = width;
					}

					if (columnIndex > -1 && columnIndex < listView.Columns.Count && columnIndex < item.SubItems.Count) {
						text = item.SubItems[columnIndex].Text;
						if (lastIndex != itemIndex || lastColumnIndex != columnIndex) {
							// MeasureString gives the rendered text width in the list view's font.
							// Only text wider than its column needs a tooltip.
							SizeF szf = listView.CreateGraphics().MeasureString(text, listView.Font);
							if (listView.Columns[columnIndex].Width < szf.Width) {
								if (text != ttText || lastIndex != itemIndex) {
									tooltip.Show(text, listView, new Point(xCoord + 2, yCoord + 3));
								}
							}
							else {
								tooltip.RemoveAll();
							}
							lastIndex = itemIndex;
							lastColumnIndex = columnIndex;
						}
					}
					else {
						lastIndex = lastColumnIndex = -1;
						tooltip.RemoveAll();
					}
				}
				else {
					lastIndex = lastColumnIndex = -1;
					tooltip.RemoveAll();
				}
			} catch {
				tooltip.RemoveAll();
			}
		}

		/// <summary>
		/// Returns true only when Text parses as an Int32 and lies within Minimum..Maximum. Decimal
		/// text such as '1.5', or an empty box, fails the parse.
		/// </summary>
		internal static bool IsValidSpinText(NumericUpDown spinner) {
			int value;
			try {
				value = Int32.Parse(spinner.Text);
			} catch {
				return false;
			}
			if ((decimal)value > spinner.Maximum || (decimal)value < spinner.Minimum) {
				return false;
			}
			return true;
		}

		public static string GetInstallVersion(string buildVersion) {
			//	Assuming that the buildVersion string is a.b.c.d*
			//	then the install version string is a.b.dNNN where NNN are the last 3 digits of c.
			try {
				string[] versions = buildVersion.Split('.');
				if (versions.Length != 4) {
					return string.Empty;
				}

				if (versions[2].Length != 3 || versions[3].Length != 3) {
					return string.Empty;
				}

				return (versions[0] + "." + versions[1] + "." + versions[3] + versions[2].Substring(1, 2));
			} catch {
				return string.Empty;
			}
		}

		/// <summary>
		/// Compares dotted versions and returns a negative, zero or positive result like a
		/// comparer. Versions with the same part count (three or four) are compared directly. For a
		/// three-part and a four-part pair, the four-part one is first turned into install form by
		/// GetInstallVersion. Any other mix, such as a two-part version, is reported as equal.
		/// </summary>
		internal static int CompareVersions(string version1, string version2) {
			string[] string1Parts = version1.Split('.');
			string[] string2Parts = version2.Split('.');

			if ((string1Parts.Length == 4 && string2Parts.Length == 4) ||
				(string1Parts.Length == 3 && string2Parts.Length == 3)) {
				return (CompareVersions(version1, version2, string1Parts.Length));
			}

			if (string1Parts.Length == 3 && string2Parts.Length == 4) {
				return (CompareVersions(version1, GetInstallVersion(version2), string1Parts.Length));
			}
			else if (string1Parts.Length == 4 && string2Parts.Length == 3) {
				return (CompareVersions(GetInstallVersion(version1), version2, string2Parts.Length));
			}
			else {
				return 0;
			}
		}

		/// <summary>
		/// Parts are compared as integers from left to right, and the first difference is returned;
		/// only its sign matters. For example, '1.2.3' against '1.5.0' gives 2 - 5 = -3. A part
		/// count other than numberParts, or a non-numeric part, returns 0 as if the versions were
		/// equal.
		/// </summary>
		internal static int CompareVersions(string version1, string version2, int numberParts) {
			try {
				if (version1 == version2) {
					return 0;
				}

				string[] v1 = version1.Split('.');
				string[] v2 = version2.Split('.');

				if (v1.Length != numberParts || v2.Length != numberParts) {
					return 0;
				}

				int v1Element, v2Element;

				for (int index = 0; index < numberParts; index++) {
					v1Element = Int32.Parse(v1[index]);
					v2Element = Int32.Parse(v2[index]);

					if (v1Element != v2Element) {
						return v1Element - v2Element;
					}
				}

				return 0;
			} catch {
				return 0;
			}
		}

		/// <summary>
		/// Returns the localized words for true and false, meant for display rather than parsing.
		/// </summary>
		internal static string GetBooleanString(bool theBoolean) {
			if (theBoolean) {
				return GetEVRELOROfficeString("MOZ_TRUE_STRING");
			}
			else {
				return GetEVRELOROfficeString("MOZ_FALSE_STRING");
			}
		}

		/// <summary>
		/// null means the path has not been looked up yet. Once set, including to the fallback,
		/// GetInstallationPath returns it without reading the registry again.
		/// </summary>
		private static string _installationPath = null;

		/// <summary>
		/// Reads HomePath from OFFICE_DSS_SUITE_KEY under HKEY_LOCAL_MACHINE. If the key is
		/// missing, OpenSubKey returns null, RegKey.Name throws, and the catch logs it. A missing
		/// or empty value also counts as a failure, and the process's current directory is then
		/// cached as the path.
		/// </summary>
		internal static string GetInstallationPath() {
			if (_installationPath != null) {
				return _installationPath;
			}

			RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;
			RegistryKey RegKey = null;
			string keyName = string.Empty;

			try {
				RegKey = HKEY_LOCAL_MACHINE.OpenSubKey(OFFICE_DSS_SUITE_KEY);
				keyName = RegKey.Name;
				_installationPath = (string)RegKey.GetValue(OFFICE_DSS_SUITE_HOME_PATH_VALUE);
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.GetIntallationPath", string.Format("Failed to get installation path from registry: {0}", x.Message));
			} finally {
				if (RegKey != null) {
					RegKey.Close();
				}
			}

			if (_installationPath == null || _installationPath.Length == 0) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.GetIntallationPath",
					string.Format("Installation path missing in registry '{0}'", keyName));
				// Environment.CurrentDirectory is the host process's working directory, which need
				// not hold the installed files. It is cached just like a real result.
				_installationPath = Environment.CurrentDirectory;
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.GetIntallationPath",
					string.Format("Setting path to fallback '{0}'", _installationPath));
			}

			return _installationPath;
		}

        private static string _installationBitness = null;

        /// <summary>
        /// Uses the same lookup pattern for the Bitness value and defaults to
        /// OFFICE_DSS_SUITE_BITNESS_DATA_X86 when the key or value is missing. The finally block
        /// closes the key after the return value is computed.
        /// </summary>
        internal static string GetInstallationBitness() {
            if (_installationBitness != null) {
                return _installationBitness;
            }

            RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;
            RegistryKey RegKey = null;

            try {
                RegKey = HKEY_LOCAL_MACHINE.OpenSubKey(OFFICE_DSS_SUITE_KEY);                
                _installationBitness = (string)RegKey.GetValue(OFFICE_DSS_SUITE_BITNESS_VALUE);
                if (_installationBitness == null) {
                    _installationBitness = OFFICE_DSS_SUITE_BITNESS_DATA_X86;
                }
                return _installationBitness;
            }
            catch {
                _installationBitness = OFFICE_DSS_SUITE_BITNESS_DATA_X86;
                return _installationBitness;
            }
            finally {
                if (RegKey != null) {
                    RegKey.Close();
                }
            }
        }

        /// <summary>
        /// Returns true only for a Bitness value of x64 in any letter case. UpgradeInstallation
        /// uses this to pick the 64-bit installer.
        /// </summary>
        internal static bool Is64BitInstallation() {
            return (string.Compare(GetInstallationBitness(), OFFICE_DSS_SUITE_BITNESS_DATA_X64, true) == 0);
        }

		/// <summary>
		/// ApplicationData is the roaming per-user folder; the helpers below nest the add-in's own
		/// folders inside it.
		/// </summary>
		internal static string GetApplicationDataPath() {
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		}

		/// <summary>
		/// Per-user copies of files live under this folder. The ...Original methods point into the
		/// installation folder instead.
		/// </summary>
		internal static string GetMozartApplicationDataPath() {
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CallaVia"), "Office");
		}

		internal static string GetMozartApplicationDataCustomizationPath() {
			return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CallaVia"), "Office"), "Customization");
		}

		public static string GetSmartTagXMLFilePath() {
			return Path.Combine(Utils.GetMozartApplicationDataPath(), SMART_TAG_XML_FILE_NAME);
		}

		public static string GetSmartTagXMLFilePathOriginal() {
			return Path.Combine(Utils.GetInstallationPath(), SMART_TAG_XML_FILE_NAME);
		}

		/// <summary>
		/// Search order: the custom help file; then HELP_FILE_NAME in the current locale's folder
		/// and in the installation folder; then HELP_FILE_NAME_930 in the same two places. Returns
		/// empty when none exists. Errors such as an invalid locale in the path are logged as
		/// warnings and also give an empty string.
		/// </summary>
		internal static string GetHelpFilePath() {
			try {
				string customHelpFile = GetCustomFilePath(CUSTOM_HELP_FILE_NAME);
				if (customHelpFile.Length > 0) {
					return customHelpFile;
				}
				else if (File.Exists(Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), HELP_FILE_NAME))) {
					return Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), HELP_FILE_NAME);
				}
				else if (File.Exists(Path.Combine(Utils.GetInstallationPath(), HELP_FILE_NAME))) {
					return Path.Combine(Utils.GetInstallationPath(), HELP_FILE_NAME);
				}
				else if (File.Exists(Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), HELP_FILE_NAME_930))) {
					return Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), HELP_FILE_NAME_930);
				}
				else if (File.Exists(Path.Combine(Utils.GetInstallationPath(), HELP_FILE_NAME_930))) {
					return Path.Combine(Utils.GetInstallationPath(), HELP_FILE_NAME_930);
				}
				else {
					return String.Empty;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.GUI, Logger.EventType.Warning,
					"BelraBex.Utils.GetHelpFilePath", "Error finding help file path: " + x.Message);
				return String.Empty;
			}
		}

		/// <summary>
		/// Unlike the help and user guide lookups, this returns the default path without checking
		/// that the file exists.
		/// </summary>
		internal static string GetReadMeFilePath() {
			string customReadMeFile = GetCustomFilePath(CUSTOM_READ_ME_FILE_NAME);
			if (customReadMeFile.Length > 0) {
				return customReadMeFile;
			}
			else {
				return Path.Combine(Utils.GetInstallationPath(), READ_ME_FILE_NAME);
			}
		}

		internal static string GetReleaseNotesFilePath() {
			string customReleaseNotesFile = GetCustomFilePath(CUSTOM_RELEASE_NOTES_FILE_NAME);
			if (customReleaseNotesFile.Length > 0) {
				return customReleaseNotesFile;
			}
			else {
				return Path.Combine(Utils.GetInstallationPath(), RELEASE_NOTES_FILE_NAME);
			}
		}

		internal static string GetUserGuideFilePath() {
			try {
				string customUserGuideFile = GetCustomFilePath(CUSTOM_USER_GUIDE_FILE_NAME);
				if (customUserGuideFile.Length > 0) {
					return customUserGuideFile;
				}
				else if (File.Exists(Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), USER_GUIDE_FILE_NAME))) {
					return Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), USER_GUIDE_FILE_NAME);
				}
				else if (File.Exists(Path.Combine(Utils.GetInstallationPath(), USER_GUIDE_FILE_NAME))) {
					return Path.Combine(Utils.GetInstallationPath(), USER_GUIDE_FILE_NAME);
				}
				else if (File.Exists(Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), USER_GUIDE_FILE_NAME_930))) {
					return Path.Combine(Path.Combine(Utils.GetInstallationPath(), Kernel.ConfigOptions.Locale), USER_GUIDE_FILE_NAME_930);
				}
				else if (File.Exists(Path.Combine(Utils.GetInstallationPath(), USER_GUIDE_FILE_NAME_930))) {
					return Path.Combine(Utils.GetInstallationPath(), USER_GUIDE_FILE_NAME_930);
				}
				else {
					return String.Empty;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.GUI, Logger.EventType.Warning,
					"BelraBex.Utils.GetUserGuideFilePath", "Error finding User Guide file path: " + x.Message);
				return String.Empty;
			}
		}

		/// <summary>
		/// The per-user config file is named after the assembly file plus '.config'; an assembly
		/// x.dll gives x.dll.config in the per-user data folder.
		/// </summary>
		internal static string GetConfigFilePath() {
			return Path.Combine(Utils.GetMozartApplicationDataPath(), Path.GetFileName(Assembly.GetExecutingAssembly().Location) + ".config");
		}

		/// <summary>
		/// Returns the config file beside the loaded assembly by appending .config to the
		/// assembly's full path.
		/// </summary>
		internal static string GetConfigFilePathOriginal() {
			return Assembly.GetExecutingAssembly().Location + ".config";
		}

		internal static string GetConfigFileServerPath() {
			return SERVER_CONFIG_PATH;
		}

		internal static string GetCustomSettingsFileServerPath() {
			return SERVER_CUSTOM_SETTINGS_PATH;
		}

		internal static string GetCustomRibbon2007ServerPath() {
			return SERVER_RIBBON_2007_PATH;
		}

		internal static string GetCustomRibbon2010ServerPath() {
			return SERVER_RIBBON_2010_PATH;
		}

		internal static string GetCustomRibbonContextMenu2010ServerPath() {
			return SERVER_RIBBON_CONTEXT_MENU_2010_PATH;
		}

        internal static string GetIconFilePath() {
			return Path.Combine(Utils.GetInstallationPath(), MOZART_ICON_FILE_NAME);
		}

		internal static bool WriteXMLResult(string resultXML, string filePath) {
			return WriteStringToFile(resultXML, filePath);
		}

		internal static string ReadXMLResult(string filePath) {
			return ReadStringFromFile(filePath);
		}

		internal static bool WriteXMLResult(byte[] resultXML, string fileName) {
			return WriteResultToFile(resultXML, fileName);
		}

		/// <summary>
		/// Writes XML text to a new, uniquely named file in SaveReportXMLPath. Empty or null text,
		/// a failed name allocation and a failed write all return false.
		/// </summary>
		internal static bool WriteXMLResult(string resultXML, string rootName, string suffix) {
			if (resultXML == null || resultXML.Length == 0) {
				return false;
			}

			string fileName = string.Empty;
			// DetermineResultFileName creates the folder when needed. It returns false, with an
			// empty name, when it cannot create the folder or find a free name.
			if (DetermineResultFileName(rootName, suffix, XML_FILE_EXTENSION, out fileName)) {
				if (fileName.Length > 0) {
					return WriteXMLResult(resultXML, fileName);
				}
			}

			return false;
		}

		internal const string CSV_FILE_EXTENSION = ".csv";
		internal const string BMP_FILE_EXTENSION = ".bmp";
		internal const string GIF_FILE_EXTENSION = ".gif";
		internal const string JPEG_FILE_EXTENSION = ".jpg";
		internal const string PNG_FILE_EXTENSION = ".png";
		internal const string HTML_FILE_EXTENSION = ".htm";
		internal const string XML_FILE_EXTENSION = ".xml";
		internal const string BINARY_XML_FILE_EXTENSION = ".bin";
		internal const string EXCEL_FILE_EXTENSION = ".xls";
		internal const string EXCEL_FILE_EXTENSION_XML = ".xlsx";
		internal const string POWERPOINT_FILE_EXTENSION = ".ppt";
		internal const string POWERPOINT_FILE_EXTENSION_XML = ".pptx";
		internal const string WORD_FILE_EXTENSION = ".doc";
		internal const string WORD_FILE_EXTENSION_XML = ".docx";
		internal const string PDF_FILE_EXTENSION = ".pdf";

		/// <summary>
		/// Debug dump of rendered HTML. It makes sure SaveReportXMLPath exists, then writes
		/// reportName_suffix_timestamp.htm there, with characters invalid in file names turned into
		/// '_'. If the folder cannot be created, the user is told and SaveReportXML is switched
		/// off, so later saves stop trying.
		/// </summary>
		internal static bool WriteHTMLResultDebug(string resultHTML, string reportName, string suffix) {
			if (resultHTML == null || resultHTML.Length == 0) {
				return false;
			}

			// Is there a directory path for creating an XML file?
			if (!System.IO.Directory.Exists(Kernel.ConfigOptions.SaveReportXMLPath)) {
				try {
					System.IO.Directory.CreateDirectory(Kernel.ConfigOptions.SaveReportXMLPath);
				} catch (Exception x) {
					Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_XML_FILE_DIR_CREATE", Kernel.ConfigOptions.SaveReportXMLPath, x.Message));
					Kernel.ConfigOptions.SaveReportXML = false;
					return false;
				}
			}

			try {
				// The MMddyy_HHmmss timestamp has one-second resolution. Two dumps for the same
				// report and suffix within one second share a name, and the second overwrites the
				// first.
				string fileName = Path.Combine(Kernel.ConfigOptions.SaveReportXMLPath, ValidWindowsFileName(reportName + "_" + suffix + "_" + DateTime.Now.ToString("MMddyy_HHmmss") + HTML_FILE_EXTENSION));
				WriteHTMLResult(resultHTML, fileName);
				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.WriteHTMLResultDebug", x.Message);
				return false;
			}
		}
		/// <summary>
		/// Writes UTF-8 text and replaces any existing file. Each carriage return is written as CR
		/// LF, so 'a' CR 'b' becomes 'a' CR LF 'b'.
		/// </summary>
		internal static bool WriteHTMLResult(string resultHTML, string fileName) {
			if (resultHTML == null || resultHTML.Length == 0) {
				return false;
			}

			StreamWriter fWriter = null;

			try {
				fWriter = new StreamWriter(fileName, false, Encoding.UTF8);
				fWriter.Write(resultHTML.Replace("\r", "\r\n"));
				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.WriteHTMLResult", x.Message);
				return false;
			} finally {
				if (fWriter != null) {
					fWriter.Close();
				}
			}
		}

		/// <summary>
		/// Writes UTF-16 text (Encoding.Unicode, with its byte order mark) and replaces any
		/// existing file. Empty or null data returns false without touching the file.
		/// </summary>
		internal static bool WriteStringToFile(string fileData, string filePath) {
			if (fileData == null || fileData.Length == 0) {
				return false;
			}

			StreamWriter fWriter = null;

			try {
				fWriter = new StreamWriter(filePath, false, Encoding.Unicode);
				fWriter.Write(fileData);
				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.WriteStringToFile", x.Message);
				return false;
			} finally {
				if (fWriter != null) {
					fWriter.Close();
				}
			}
		}

		/// <summary>
		/// FileMode.Create truncates an existing file, so afterwards the file holds exactly
		/// resultData.
		/// </summary>
		internal static bool WriteResultToFile(byte[] resultData, string fileName) {
			if (resultData == null || resultData.Length == 0) {
				return false;
			}

			FileStream fStream = null;

			try {
				fStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
				fStream.Write(resultData, 0, resultData.Length);
				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.WriteResultToFile",
					string.Format("Error writing results to file '{0}': {1}", fileName, x.Message));
				return false;
			} finally {
				if (fStream != null) {
					fStream.Close();
				}
			}
		}

		/// <summary>
		/// StreamReader checks the byte order mark, so UTF-16 files from WriteStringToFile and
		/// UTF-8 files both read back correctly. A missing or unreadable file is logged and yields
		/// an empty string.
		/// </summary>
		internal static string ReadStringFromFile(string filePath) {
			StreamReader sr = null;

			try {
				sr = new StreamReader(filePath);
				return sr.ReadToEnd();
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.ReadStringFromFile",
					string.Format("Error reading string from file '{0}': {1}", filePath, x.Message));
				return string.Empty;
			} finally {
				if (sr != null) {
					sr.Close();
				}
			}
		}

		internal static bool WriteCSVResult(string resultCSV, string filePath) {
			return WriteStringToFile(resultCSV, filePath);
		}

		internal static string ReadCSVResult(string filePath) {
			return ReadStringFromFile(filePath);
		}

		internal static bool WriteCSVResult(byte[] resultCSV, string fileName) {
			return WriteResultToFile(resultCSV, fileName);
		}

		/// <summary>
		/// Copies a chart image received as an attachment into SaveReportXMLPath as
		/// reportName_timestamp, with an extension chosen from imageType; unknown types get PNG. A
		/// null or empty attachment name means there is nothing to copy, which counts as success.
		/// </summary>
		internal static bool WriteImageResult(string imageAttachmentFileName, string reportName, EnumChartImageType imageType) {
			byte[] imageBits = null;
			string fileName = string.Empty;

			if (imageAttachmentFileName == null || imageAttachmentFileName.Length == 0) {
				return true;
			}

			try {
				// Is there a directory path for creating an XML file?
				if (!System.IO.Directory.Exists(Kernel.ConfigOptions.SaveReportXMLPath)) {
					try {
						System.IO.Directory.CreateDirectory(Kernel.ConfigOptions.SaveReportXMLPath);
					} catch (Exception x) {
						Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_XML_FILE_DIR_CREATE", Kernel.ConfigOptions.SaveReportXMLPath, x.Message));
						Kernel.ConfigOptions.SaveReportXML = false;
						return false;
					}
				}

				// Read the image contents from the attached file
				FileStream inFile = new FileStream(imageAttachmentFileName, FileMode.Open, FileAccess.Read);
				// The whole file is read into one buffer sized from its length.
				imageBits = new byte[inFile.Length];
				if (inFile.CanRead) {
					inFile.Read(imageBits, 0, imageBits.Length);
					inFile.Close();
				}

				// Determine the output image type and construct the file stream
				string fileExtension = PNG_FILE_EXTENSION;
				switch (imageType) {
					case EnumChartImageType.CHART_IMAGE_TYPE_BMP:
						fileExtension = BMP_FILE_EXTENSION;
						break;
					case EnumChartImageType.CHART_IMAGE_TYPE_PNG:
						fileExtension = PNG_FILE_EXTENSION;
						break;
					case EnumChartImageType.CHART_IMAGE_TYPE_JPEG:
						fileExtension = JPEG_FILE_EXTENSION;
						break;
					default:
						fileExtension = PNG_FILE_EXTENSION;
						break;
				}

				fileName = reportName + "_" + DateTime.Now.ToString("MMddyy_HHmmss") + fileExtension;
				string imagePath = System.IO.Path.Combine(Kernel.ConfigOptions.SaveReportXMLPath, fileName);
				FileStream outFile = File.OpenWrite(imagePath);

				// Write the image to a file
				if (outFile.CanWrite) {
					outFile.Write(imageBits, 0, imageBits.Length);
					outFile.Close();
				}

				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.WriteImageResult", "Could not write image file '" + fileName + "': " + x.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads at most two lines to decide whether a CSV result holds data; more than one line
		/// means data. A single line counts as data only in the grid case: no row or page headers,
		/// some column headers, and more fields on that line than column headers. For example, one
		/// line 'a,b,c' with 2 column headers and no other headers is not empty, but with 3 column
		/// headers it is. Read errors return false, treating the file as not empty.
		/// </summary>
		internal static bool IsCSVFileEmpty(string fileName, int rowHeaderCnt, int colHeaderCnt, int pageHeaderCnt) {
			StreamReader sReader = null;
			int lineCount = 0;
			int commaCount = 0;

			try {
				sReader = new StreamReader(fileName);
				while (true) {
					string fileLine = sReader.ReadLine();
					if (fileLine == null) {
						break;
					}
					// Splitting on commas counts fields and ignores quoting, so a quoted value
					// containing a comma counts as two fields.
					string[] headers = fileLine.Split(',');
					if (headers != null) {
						commaCount = headers.Length;
					}
					lineCount++;
					if (lineCount > 1) {
						break;
					}
				};
				if (lineCount == 1 && rowHeaderCnt == 0 && colHeaderCnt > 0 && pageHeaderCnt == 0 && commaCount > colHeaderCnt) // no row header but has columns
				{ // In grid view, even if row header doesn't exist, the csv output includes additional header line
					return false;
				}
				else {
					// Zero lines, an empty file, also counts as empty.
					return (lineCount <= 1) ? true : false;
				}
			} catch {
				return false;
			} finally {
				if (sReader != null) {
					sReader.Close();
				}
			}
		}

		/// <summary>
		/// Allocates a file name root_suffix_timestamp plus the extension in SaveReportXMLPath,
		/// creating the folder if needed. If that name exists, it tries root_1 through root_10
		/// before logging and returning false with an empty fileName. For example, a second call
		/// within the same second for report R with suffix x gets R_x_&lt;time&gt;_1 plus the
		/// extension.
		/// </summary>
		internal static bool DetermineResultFileName(string rootName, string suffix, string extension, out string fileName) {
			string root = string.Empty;
			fileName = string.Empty;

			if (!System.IO.Directory.Exists(Kernel.ConfigOptions.SaveReportXMLPath)) {
				try {
					System.IO.Directory.CreateDirectory(Kernel.ConfigOptions.SaveReportXMLPath);
				} catch (Exception x) {
					Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_XML_FILE_DIR_CREATE", "EVRELOROfficeInferface.Utils.DetermineResultFileName", x.Message));
					Kernel.ConfigOptions.SaveReportXML = false;
					return false;
				}
			}

			try {
				if (suffix.Length > 0) {
					// ValidWindowsFileName is applied only to the name, before it is joined to the
					// folder, so the folder's own separators are kept.
					root = System.IO.Path.Combine(Kernel.ConfigOptions.SaveReportXMLPath, ValidWindowsFileName(string.Format("{0}_{1}_{2}", rootName, suffix, DateTime.Now.ToString("MMddyy_HHmmss"))));
				}
				else {
					root = System.IO.Path.Combine(Kernel.ConfigOptions.SaveReportXMLPath, ValidWindowsFileName(string.Format("{0}_{1}", rootName, DateTime.Now.ToString("MMddyy_HHmmss"))));
				}

				fileName = root + extension;
				if (!File.Exists(fileName)) {
					return true;
				}

				for (int i = 1; i < 11; i++) {
					fileName = string.Format("{0}_{1}{2}", root, i, extension);
					if (!File.Exists(fileName)) {
						return true;
					}
				}
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.DetermineResultFileName",
					string.Format("Internal Error: couldn't allocate a result file with root name '{0}', suffix '{1}', and extension '{2}'", root, suffix, extension));
				fileName = string.Empty;
				return false;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Execution, Logger.EventType.Error,
					"BelraBex.Utils.DetermineResultFileName", x.Message);
				return false;
			}
		}

		/// <summary>
		/// Extracts the sheet name from a reference such as Sheet1!A1 or 'My Sheet'!A1. The part
		/// before '!' is split on single quotes, and the element just before the last one is taken;
		/// for 'My Sheet' the pieces are empty, My Sheet and empty, so index 1 is chosen. Unquoted
		/// text is returned whole, and a failure leaves an empty string.
		/// </summary>
		internal static string GetSheetNameFromSourceName(string sourceName) {
			string sheetName = string.Empty;
			try {
				string[] sourceArray = sourceName.Split('!');
				string suffix = sourceArray[0];
				string[] nameArray = suffix.Split('\'');
				if (nameArray.Length > 1)
					sheetName = nameArray[nameArray.GetUpperBound(0) - 1];
				else
					sheetName = suffix;

			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Error,
						"BelraBex.Utils.GetSheetNameFromSourceName", x.Message);
			}

			return sheetName;
		}

		/// <summary>
		/// Maps an API status to localized text prefixed with ProductName and ': '. An unlisted
		/// status keeps '?' as its message, so the result is never empty.
		/// </summary>
		internal static string GetEVRELOROfficeAPIErrorMessage(EnumMOIErrorStatus status) {
			string errorMessage = "?";

			switch (status) {
				case EnumMOIErrorStatus.MOISuccess:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_SUCCESS");
					break;

				case EnumMOIErrorStatus.MOIError:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_ERROR");
					break;

				case EnumMOIErrorStatus.MOIWrongTypeOfObject:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_WRONG_TYPE");
					break;

				case EnumMOIErrorStatus.MOIErrorExecutingReport:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_EXECUTION_ERROR");
					break;

				case EnumMOIErrorStatus.MOIPromptAnswerRequired:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_PROMPT_REQUIRED");
					break;

				case EnumMOIErrorStatus.MOIWrongApplication:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_WRONG_APPLICATION");
					break;

				case EnumMOIErrorStatus.MOIApplicationNotInitialized:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_NOT_INITIALIZED", Utils.ProductName);
					break;

				case EnumMOIErrorStatus.MOIDisplayError:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_DISPLAY_ERROR");
					break;

				case EnumMOIErrorStatus.MOIReportStillExecuting:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_REPORT_EXECUTING");
					break;

				case EnumMOIErrorStatus.MOIReportWaitingForPromptAnswer:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_WAITING_FOR_PROMPT");
					break;

				case EnumMOIErrorStatus.MOIProjectSourceNotFound:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_NO_PROJECT_SOURCE");
					break;

				case EnumMOIErrorStatus.MOIProjectNotFound:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_NO_PROJECT");
					break;

				case EnumMOIErrorStatus.MOIErrorProcessingXML:
					errorMessage = GetEVRELOROfficeString("MOZ_API_STATUS_BAD_XML");
					break;
			}

			return Utils.ProductName + ": " + errorMessage;
		}

		/// <summary>
		/// Creates the two per-user smart tag keys, named by braced GUIDs. CreateSubKey opens a key
		/// that already exists, so repeated calls leave it as it is; failures are only logged.
		/// </summary>
		public static void CreateSmartTagRegistry() {
			RegistryKey HKEY_CURRENT_USER = Registry.CurrentUser;
			try {
				HKEY_CURRENT_USER.CreateSubKey(SMART_TAG_ACTIONS_KEY + "{" + MOZART_SMART_TAG_ACTIONS_GUID + "}");
				HKEY_CURRENT_USER.CreateSubKey(SMART_TAG_RECOGNIZERS_KEY + "{" + MOZART_SMART_TAG_RECOGNIZER_GUID + "}");
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.SmartTag, Logger.EventType.Error,
					"BelraBex.Utils.CreateSmartTagRegistry", "Failed to create Smart Tags registry: " + x.Message);
			}
		}

		/// <summary>
		/// Registers the installation folder as the default value of an assembly folder key under
		/// HKEY_LOCAL_MACHINE, which needs write rights there. If the key cannot be created the
		/// method logs and returns; if only the value cannot be set, that is logged separately.
		/// </summary>
		public static void CreateAssemblyFolderRegistry() {
			RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;
			RegistryKey subKey = null;

			try {
				subKey = HKEY_LOCAL_MACHINE.CreateSubKey(ASSEMBLY_FOLDERS_KEY + "\\" + MOZART_ASSEMBLY_FOLDER_KEY);
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.CreateAssemblyFolderRegistry", "Failed to create assembly key: " + x.Message);
				return;
			}

			try {
				// String.Empty as the value name sets the key's default value.
				subKey.SetValue(String.Empty, GetInstallationPath());
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.CreateAssemblyFolderRegistry", "Failed to set registry value: " + x.Message);
			}
		}

		/// <summary>
		/// Starts a new Excel instance through COM and tries to identify its process by comparing
		/// the Excel process list before and after. On success, excelApp is the new application,
		/// OfficeExcelVersion is updated, and DisplayAlerts is turned off. processID stays 0 when
		/// no process can be singled out. Creation failures leave excelApp null and return false.
		/// An exception outside the inner creation block falls back to creating Excel without
		/// process tracking.
		/// </summary>
		internal static bool CreateExcelApp(ref int processID, ref Microsoft.Office.Interop.Excel.Application excelApp) {
			bool foundProcess = false;
			processID = 0;
			excelApp = null;

			try {
				Process[] excelGenesisProcessGroup = System.Diagnostics.Process.GetProcessesByName("Excel");

				try {
					excelApp = new Microsoft.Office.Interop.Excel.Application();

					// GetOfficeAppVersion turns the version text Excel reports into the float that
					// other code compares; for example, '15.0' gives 15.
					_excelVersion = GetOfficeAppVersion(excelApp.Version);

					try {
						excelApp.DisplayAlerts = false;
					} catch (Exception x) {
						Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
							"BelraBex.Utils.CreateExcelApp", x.Message);
					}
				} catch (System.Runtime.InteropServices.COMException cex) {
					// cex.ErrorCode == -2147319784 Create Document Class Failed
					if (cex.ErrorCode == -2147319784 && System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != "en") {
						// On a non-English culture, this specific COM error is logged with the
						// MOZ_ERROR_EXCEL_XP_NON_ENGLISH_LOCALE text. Every other COM error logs
						// its own message.
						Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
							"BelraBex.Utils.CreateExcelApp", GetEVRELOROfficeString("MOZ_ERROR_EXCEL_XP_NON_ENGLISH_LOCALE", cex.Message));
					}
					else {
						Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
							"BelraBex.Utils.CreateExcelApp", cex.Message);
					}

					excelApp = null;
					return false;
				} catch (Exception x) {
					Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
						"BelraBex.Utils.CreateExcelApp", x.Message);
					excelApp = null;
					return false;
				}

				if (excelApp == null) {
					return false;
				}

				Process[] excelGenesisProcessGroupT = System.Diagnostics.Process.GetProcessesByName("Excel");

				// An Excel that runs with no process of its own (in this process) has none to end: processID stays 0.
				if (excelGenesisProcessGroupT.Length == 0) {
					return true;
				}
				// If the process count has not grown, no new process can be told apart. A fresh
				// snapshot is taken and a second Application created; if the count still has not
				// grown, the method gives up with excelApp null.
				if (excelGenesisProcessGroupT.Length <= excelGenesisProcessGroup.Length) {
					excelGenesisProcessGroup = System.Diagnostics.Process.GetProcessesByName("Excel");
					try {
						excelApp = new Microsoft.Office.Interop.Excel.Application();
					} catch (Exception x) {
						Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
							"BelraBex.Utils.CreateExcelApp", x.Message);
					}
					if (excelApp == null) {
						return false;
					}

					excelGenesisProcessGroupT = System.Diagnostics.Process.GetProcessesByName("Excel");
					if (excelGenesisProcessGroupT.Length <= excelGenesisProcessGroup.Length) {
						excelApp = null;
						return false;
					}
				}

				int processIndex;
				// Finds the first process in the after-list whose ID is missing from the
				// before-list. If foundProcess is false after the loop, that process is the new
				// one; for example, IDs 100 before and 100, 204 after give processID 204.
				for (processIndex = 0; processIndex < excelGenesisProcessGroupT.Length; processIndex++) {
					foundProcess = false;
					for (int len = 0; len < excelGenesisProcessGroup.Length; len++) {
						if (excelGenesisProcessGroupT[processIndex].Id == excelGenesisProcessGroup[len].Id) {
							foundProcess = true;
							break;
						}
					}
					if (!foundProcess) {
						break;
					}
				}
				if (!foundProcess) {
					processID = excelGenesisProcessGroupT[processIndex].Id;
					return true;
				}
				else {
					excelApp = null;
					return false;
				}
			} catch {
				// This fallback runs when process enumeration itself fails. Excel is created
				// without identifying a process, so processID stays 0 and true is returned.
				try {
					excelApp = new Microsoft.Office.Interop.Excel.Application();
					_excelVersion = GetOfficeAppVersion(excelApp.Version);
				} catch (Exception x) {
					Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
							"BelraBex.Utils.CreateExcelApp", x.Message);
					excelApp = null;
					return false;
				}
			}

			return true;
		}

		internal static string AdjustLoginDomain(string loginID, EnumMWSAuthMode authMode) {

			if (authMode == EnumMWSAuthMode.MWSNTCredential || authMode == EnumMWSAuthMode.MWSIntegrated) {
				if (GetNTDomain(loginID).Length == 0) {
					return Environment.UserDomainName + Path.DirectorySeparatorChar + loginID;
				}
			}

			return loginID;
		}

		internal static string GetCurrentNTLoginID() {
			return WindowsIdentity.GetCurrent().Name;
		}

		internal static bool IsCurrentNTLoginID(string loginID) {
			return (string.Compare(loginID, GetCurrentNTLoginID(), true) == 0) ? true : false;
		}

		internal static bool IsCurrentNTLoginID(string loginID, string domain) {
			if (domain.Length > 0) {
				return IsCurrentNTLoginID(domain + Path.DirectorySeparatorChar + loginID);
			}
			else {
				return IsCurrentNTLoginID(Environment.UserDomainName + Path.DirectorySeparatorChar + loginID);
			}
		}

		internal static bool AuthenticatedNTLoginID(string loginID) {
			return false;
		}

		internal static string GetNTLoginID(string loginID) {
			int index = loginID.IndexOf(Path.DirectorySeparatorChar);
			if (index >= 0) {
				return loginID.Substring(index + Path.DirectorySeparatorChar.ToString().Length);
			}
			else {
				return loginID;
			}
		}

		internal static string GetNTDomain(string loginID) {
			int index = loginID.IndexOf(Path.DirectorySeparatorChar);
			if (index > 0) {
				return loginID.Substring(0, index);
			}
			else {
				return string.Empty;
			}
		}

		/// <summary>
		/// Resolves a redirect Location header. An absolute location is used as is. A relative one
		/// is resolved against mwsURL, keeping its scheme and host and taking the new path. A
		/// location that cannot be resolved, or an mwsURL that is not a valid absolute URI, gives
		/// null.
		/// </summary>
		internal static Uri GetRedirectURI(string mwsURL, string location) {
			try {
				Uri redirectURI;
				if (Uri.TryCreate(location, UriKind.Absolute, out redirectURI)) {
					return redirectURI;
				}
				if (Uri.TryCreate(new Uri(mwsURL), location, out redirectURI)) {
					return redirectURI;
				}
				return null;
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Returns true for HTTP 401 and 407 responses. When the exception has no HTTP response,
		/// the null access throws and the catch returns false.
		/// </summary>
		internal static bool IsAccessDeniedError(WebException exWeb) {
			try {
				HttpWebResponse exWebResp = (HttpWebResponse)exWeb.Response;
				if (exWebResp.StatusCode == System.Net.HttpStatusCode.Unauthorized || exWebResp.StatusCode == System.Net.HttpStatusCode.ProxyAuthenticationRequired) {
					return true;
				}
				else {
					return false;
				}
			} catch {
				return false;
			}
		}

		/// <summary>
		/// 301 is treated as a permanent redirect and 302 and 307 as temporary. temporaryRedirect
		/// is written only when the result is true.
		/// </summary>
		internal static bool IsRedirect(WebException exWeb, ref bool temporaryRedirect) {
			try {
				HttpWebResponse exWebResp = (HttpWebResponse)exWeb.Response;
				if (exWebResp == null) {
					return false;
				}
				if (exWebResp.StatusCode == HttpStatusCode.MovedPermanently) {
					temporaryRedirect = false;
					return true;
				}
				else if (exWebResp.StatusCode == HttpStatusCode.Found || exWebResp.StatusCode == HttpStatusCode.TemporaryRedirect) {
					temporaryRedirect = true;
					return true;
				}
				else {
					return false;
				}
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Returns true only for HTTP 305.
		/// </summary>
		internal static bool IsUseProxy(WebException exWeb) {
			try {
				HttpWebResponse exWebResp = (HttpWebResponse)exWeb.Response;
				if (exWebResp.StatusCode == HttpStatusCode.UseProxy) {
					return true;
				}
				else {
					return false;
				}
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Looks at the transport status rather than any HTTP response, so it covers failures where
		/// no response arrived.
		/// </summary>
		internal static bool IsSendOrReceiveError(WebException exWeb) {
			try {
				if (exWeb.Status == WebExceptionStatus.ReceiveFailure || exWeb.Status == WebExceptionStatus.SendFailure || exWeb.Status == WebExceptionStatus.KeepAliveFailure) {
					return true;
				}
				else {
					return false;
				}
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Compares the SOAP fault's outer error code with two fixed values. Any failure in reading
		/// the fault returns false.
		/// </summary>
		internal static bool IsPasswordExpiredError(System.Web.Services.Protocols.SoapException exSOAP) {
			try {
				MWSErrorInfo errorInfo = WebServicesHelper.GetErrorInfo(exSOAP);
				return (errorInfo.OuterCode == -2147216963 || errorInfo.OuterCode == -2147216960);
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Shows the get-Flash dialog only while DisplayFlashNotInstalledMessage is true; the flag
		/// is cleared after the dialog closes. With an ExecuteStatusDialog parent, the dialog is
		/// shown on that dialog's thread through ShowDialogDelegate.
		/// </summary>
		internal static void GetFlashPlayer(Form parentWindow) {
			if (Kernel.ApplicationAssistant.DisplayFlashNotInstalledMessage) {
				GetFlashPlayerDialog getFlash = new GetFlashPlayerDialog();
				if (parentWindow != null && parentWindow is ExecuteStatusDialog) { // Invoking the ShowDialog so it won't block the main thread
					ExecuteStatusDialog dialog = (ExecuteStatusDialog)parentWindow;
					dialog.Invoke(dialog.ShowDialogDelegate, new object[] { getFlash });
				}
				else {
					getFlash.ShowDialog(parentWindow);
				}
				Kernel.ApplicationAssistant.DisplayFlashNotInstalledMessage = false;
			}
		}

		/// <summary>
		/// Runs three checks in order: the player's COM class is registered, its InprocServer32
		/// default value names a DLL that exists, and a Version value can be read from one of two
		/// registry keys. The version is then compared part by part with minVersion and, if given,
		/// maxVersion. Any exception, such as a missing default value or a non-numeric part,
		/// returns false.
		/// </summary>
		internal static bool IsFlashPlayerInstalled(string minVersion, string maxVersion) {
			try {
				RegistryKey ocxKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\{D27CDB6E-AE6D-11CF-96B8-444553540000}");
				if (ocxKey == null) {
					return false;
				}

				RegistryKey insProcKey = ocxKey.OpenSubKey("InprocServer32");
				if (insProcKey == null) {
					return false;
				}

				string dllPath = insProcKey.GetValue(string.Empty).ToString();
				if (dllPath != null && dllPath.Length > 0) {
					if (!File.Exists(dllPath)) {
						return false;
					};
				}
				else {
					return false;
				}

				//	There isn't a good way to find the registry key for the Flash 9+ player because
				//	the installer won't set values unless changes are detected in the instance of the
				//	file on disk and the runtime reports that the Flash 8- control is installed when in
				//	fact it is missing.
				//	We either need to look for the Flash 9+ AX control in store/item_pack or default to
				//	looking for the key set by the Flash 8 ActiveX installer.

				RegistryKey hkLocalMach = Registry.LocalMachine;

				string swfVersion = string.Empty;

				// The FlashPlayerActiveX key is preferred; the Active Setup component key is read
				// only when that key is absent.
				RegistryKey swfVersionKey = hkLocalMach.OpenSubKey(@"SOFTWARE\Macromedia\FlashPlayerActiveX");
				if (swfVersionKey != null) {
					swfVersion = (string)swfVersionKey.GetValue("Version");
				}
				else {
					RegistryKey activeSetupKey = hkLocalMach.OpenSubKey(@"SOFTWARE\Microsoft\Active Setup\Installed Components\{D27CDB6E-AE6D-11CF-96B8-444553540000}");
					if (activeSetupKey != null) {
						swfVersion = (string)activeSetupKey.GetValue("Version");
					}
				}

				if (swfVersion == null || swfVersion.Length == 0) {
					return false;
				}

				try {
					// Split the version string in parts that can be individually compared
					string[] swfVersionParts = swfVersion.Split('.');
					string[] minVersionParts = minVersion.Split('.');
					// Compares from the first part: a smaller part fails, a larger part settles
					// the check, and equal parts move on. For example, version 10.1 against a
					// minimum of 9.5 passes at the first part. The loop runs over the installed
					// version's parts, so minVersion needs at least as many parts, or the index
					// throws and the catch returns false.
					for (int iCount = 0; iCount < swfVersionParts.Length; iCount++) {
						if (Convert.ToInt32(swfVersionParts[iCount]) < Convert.ToInt32(minVersionParts[iCount])) {
							return false;
						}
						else if (Convert.ToInt32(swfVersionParts[iCount]) == Convert.ToInt32(minVersionParts[iCount])) {
							// It may still be OK if the remaining parts are larger digits
							continue;
						}
						else {
							break;
						}
					}
					// A null maxVersion means there is no upper bound. Otherwise the same
					// part-by-part rule runs with the comparison reversed.
					if (maxVersion != null) {
						string[] maxVersionParts = maxVersion.Split('.');
						for (int iCount = 0; iCount < swfVersionParts.Length; iCount++) {
							if (Convert.ToInt32(swfVersionParts[iCount]) > Convert.ToInt32(maxVersionParts[iCount])) {
								return false;
							}
							else if (Convert.ToInt32(swfVersionParts[iCount]) == Convert.ToInt32(maxVersionParts[iCount])) {
								// It may still be OK if the remaining parts are smaller digits
								continue;
							}
							else {
								break;
							}
						}
					}
					return true;
				} catch (Exception x) {
					Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
						"BelraBex.Utils.IsFlashPlayerInstalled", "Exception validating version '" + swfVersion + "':" + x.Message);
					return false;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.IsFlashPlayerInstalled", x.Message);
				return false;
			}
		}

		/// <summary>
		/// Unless SaveFlashData is on, deletes the data, definition and asset map files recorded on
		/// an RSLocation. Each file is looked up in FlashDataPath after its name passes through
		/// ValidWindowsFileName. Other reporting elements are left alone.
		/// </summary>
		internal static void DeleteFlashXMLFiles(ReportingElement reportingElement) {
			try {
				if (!Kernel.ConfigOptions.SaveFlashData) {
					if (reportingElement is RSLocation) {
						RSLocation rsLoc = (RSLocation)reportingElement;
						if (rsLoc.FlashDataFileName.Length > 0) {
							string filepath = Path.Combine(rsLoc.FlashDataPath, Utils.ValidWindowsFileName(rsLoc.FlashDataFileName));
							Utils.DeleteFile(filepath);
						}
						if (rsLoc.FlashReportDefinitionFileName.Length > 0) {
							string filepath = Path.Combine(rsLoc.FlashDataPath, Utils.ValidWindowsFileName(rsLoc.FlashReportDefinitionFileName));
							Utils.DeleteFile(filepath);
						}
						if (rsLoc.FlashAssetMapFileName.Length > 0) {
							string filepath = Path.Combine(rsLoc.FlashDataPath, Utils.ValidWindowsFileName(rsLoc.FlashAssetMapFileName));
							if (File.Exists(filepath)) {
								Utils.DeleteFile(filepath);
							}
						}
					}
				}
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.DeleteFlashXMLFiles", x.Message);
			}
		}
		/// <summary>
		/// These three helpers read the fault through WebServicesHelper.GetErrorInfo. The first two
		/// test the outer error code; the third looks for the text GetMWSProperties in the SOAP
		/// message.
		/// </summary>
		internal static bool IsInactiveSessionError(System.Web.Services.Protocols.SoapException exSOAP) {
			return WebServicesHelper.GetErrorInfo(exSOAP).OuterCode == WebServicesHelper.GetOuterErrorCode(EnumMWSOuterError.MWSInvalidSession);
		}

		internal static bool IsLicenseComplianceError(System.Web.Services.Protocols.SoapException exSOAP) {
			return WebServicesHelper.GetErrorInfo(exSOAP).OuterCode == WebServicesHelper.GetOuterErrorCode(EnumMWSOuterError.MWSLicenseComplianceError);
		}

		internal static bool IsNoPropertiesAPIError(System.Web.Services.Protocols.SoapException exSOAP) {
			return WebServicesHelper.GetErrorInfo(exSOAP).SOAPMessage.IndexOf("GetMWSProperties") != -1;
		}

		/// <summary>
		/// Decides whether to prompt for credentials. No prompt is needed when both login and
		/// password are given, in plug-in or anonymous mode, or in NT or integrated mode when the
		/// login is the current Windows user. Nor is one needed when the login is empty and
		/// AutoNTAuthentication is on; loginID then receives the current user through ref. Other NT
		/// and integrated cases need a prompt. Remaining modes skip it only for a non-empty login
		/// with AllowBlankPassword, and exceptions return true.
		/// </summary>
		internal static bool RequiresCredentials(EnumMWSAuthMode authMode, ref string loginID, string password) {
			try {
				if (loginID == null) {
					// A null login is written back as empty through ref; the password is
					// normalized only locally.
					loginID = string.Empty;
				}
				if (password == null) {
					password = string.Empty;
				}

				if (loginID.Length > 0 && password.Length > 0) {
					return false;
				}
				// Check to see if we are using Advanced Security - then no credentials are needed
				// at all, and we don't have to try anonymous login.
				if (authMode == EnumMWSAuthMode.MWSSimpleSecurityPlugIn) {
					return false;
				}
				// Check to see if the project doesn't require credentials - then we don't
				// need any.
				if (authMode == EnumMWSAuthMode.MWSAnonymous) {
					return false;
				}
				// If the login is the current NT user, then
				// return false (no credentials required).
				if ((authMode == EnumMWSAuthMode.MWSNTCredential || authMode == EnumMWSAuthMode.MWSIntegrated)) {
					if (IsCurrentNTLoginID(loginID)) {
						return false;
					}
				}
				// If we are allowing intgrated login to default to the current user using NT
				// authentication, and there is no login provided, use the NT credentials
				// to attemp an anonymous login.
				if ((authMode == EnumMWSAuthMode.MWSNTCredential || authMode == EnumMWSAuthMode.MWSIntegrated)) {
					if (loginID.Length == 0 && Kernel.ConfigOptions.AutoNTAuthentication) {
						loginID = GetCurrentNTLoginID();
						return false;
					}
				}

				switch (authMode) {
					case EnumMWSAuthMode.MWSNTCredential:
					case EnumMWSAuthMode.MWSIntegrated:
						// We can try NT login with a blank username and blank pwd
						// ...or are we only trying to Log in with the current NT user
						break;
					default:
						// If we made it here, the project requires more than a username and password,
						// so we will notify the user by returning true. If we have
						// a loginID and we have configured to allow a login with a blank password,
						// we will return false.
						if (loginID.Length > 0 && Kernel.ConfigOptions.AllowBlankPassword) {
							return false;
						}
						break;
				}
				return true;
			} catch {
				return true;
			}
		}

		/// <summary>
		/// Sets the UI culture of the calling thread only, which is the culture ResourceManager
		/// uses in GetEVRELOROfficeString. An empty name means 'en'. An unknown name shows the
		/// exception text and keeps the old culture.
		/// </summary>
		public static void SetUILocale(string localeName) {
			if (localeName.Length == 0) {
				localeName = "en";
			}
			try {
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(localeName);
			} catch (Exception x) {
				Utils.DisplayEVRELOROfficeError(x.Message);
			}
		}

		internal static void SetUILocale(int localeName) {
			try {
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(localeName);
			} catch (Exception x) {
				Utils.DisplayEVRELOROfficeError(x.Message);
			}
		}

		/// <summary>
		/// Each accessor runs the full detection in GetExcelLocales when its own field is still -1.
		/// That run fills all five fields, so later accessors return cached values.
		/// </summary>
		internal static int GetExcelUILocaleID() {
			if (_excelUILocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
				GetExcelLocales();
			}
			return _excelUILocaleID;
		}

		internal static int GetExcelInstallLocaleID() {
			if (_excelInstallLocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
				GetExcelLocales();
			}
			return _excelInstallLocaleID;
		}

		internal static int GetExcelSKULocaleID() {
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
				GetExcelLocales();
			}
			return _excelSKULocaleID;
		}

		internal static int GetExcelNumericFormatLocaleID() {
			if (_excelNumericFormatLocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
				GetExcelLocales();
			}
			return _excelNumericFormatLocaleID;
		}

		internal static int GetExcelColorFormatLocaleID() {
			if (_excelColorFormatLocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
				GetExcelLocales();
			}
			return _excelColorFormatLocaleID;
		}

		/// <summary>
		/// Tries registry versions in this order: OfficeAppVersion as text; the same text with '.0'
		/// appended, because a float such as 16 prints as '16'; then a fixed list from 16.0 down to
		/// 9.0, skipping the one already tried. Only the SKU locale decides whether a try worked.
		/// If none does, the current regional locale becomes the SKU locale, and the install and UI
		/// locales copy it when still unknown.
		/// </summary>
		internal static void GetExcelLocales() {
			// The locales are read from the Office LanguageResources registry keys
			// (SKULanguage, InstallLanguage, UILanguage) under HKLM and HKCU.

			string versionStr = OfficeAppVersion.ToString();

			GetExcelLocales(versionStr);
			// For example, an OfficeAppVersion of 15 tries '15' first and then '15.0'.
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && !versionStr.EndsWith(".0")) {
				versionStr += ".0";
				GetExcelLocales(versionStr);
			}
			// Rather than failing right away, let's see if another installed version has the
			// values we want.
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "16.0") {
				GetExcelLocales("16.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "15.0") {
				GetExcelLocales("15.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "14.0") {
				GetExcelLocales("14.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "12.0") {
				GetExcelLocales("12.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "11.0") {
				GetExcelLocales("11.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "10.0") {
				GetExcelLocales("10.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN && versionStr != "9.0") {
				GetExcelLocales("9.0");
			}
			if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN) { // We still couldn't find anything from the registry, so set to default
				_excelSKULocaleID = Thread.CurrentThread.CurrentCulture.LCID;
				if (_excelInstallLocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
					_excelInstallLocaleID = _excelSKULocaleID;
				}
				if (_excelUILocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
					_excelUILocaleID = _excelInstallLocaleID;
				}
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Information,
					"BelraBex.Utils.GetExcelLocales", "Could not determine Excel SKU language from registry; using operating system regional settings locale (" + Thread.CurrentThread.CurrentCulture.Name + " (" + Thread.CurrentThread.CurrentCulture.LCID + "))");
			}

			// Determine the format strings locales.
			// If an explicit Excel format locale is configured, it is used for both and
			// overrides everything else. Otherwise there are 3 cases:
			// 1) The Excel SKU (the 'nationality' of the Excel installation) has the same two-letter language code
			//    as the current regional settings.  Excel is going to come up in this language.  So we will
			//    use the current regional settings for format strings as well.
			//    Example: Excel installation is Japanese-specific, current regional settings locale is Japanese
			// 2) The Excel SKU has a different two-letter language code than the current regional settings, but
			//    the Office MUI has been installed.  So we can come up in any language that Office supports.
			//    So we will use the current regional settings for format strings as well.
			//    Example: Excel installation is English, current regional settings locale is Japanese
			//    AND Office MUI is installed
			// 3) The Excel SKU has a different two-letter language code than the current regional settings,
			//    and the Office MUI has not been installed. We use U.S. English (1033) format strings.

			string sourceStr = String.Empty;

			// sourceStr only tags the log lines below with the case that applied; the
			// same-language case leaves it empty.
			if (Kernel.ConfigOptions.ExplicitExcelFormatLocale) {
				_excelColorFormatLocaleID = Kernel.ConfigOptions.ExcelFormatLocale;
				_excelNumericFormatLocaleID = Kernel.ConfigOptions.ExcelFormatLocale;
				sourceStr = " [explicit]";
			}
			else if (string.Compare(Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName, new CultureInfo(_excelSKULocaleID).TwoLetterISOLanguageName, true) == 0) {
				// Only the two-letter language codes are compared, so an SKU locale of de-AT and
				// regional settings of de-DE count as the same language, and the regional LCID is
				// used.
				_excelNumericFormatLocaleID = Thread.CurrentThread.CurrentCulture.LCID;
				_excelColorFormatLocaleID = Thread.CurrentThread.CurrentCulture.LCID;
			}
			else if (Kernel.ConfigOptions.OfficeMUIInstalled) {
				_excelNumericFormatLocaleID = Thread.CurrentThread.CurrentCulture.LCID;
				_excelColorFormatLocaleID = Thread.CurrentThread.CurrentCulture.LCID;
				sourceStr = " [Office MUI installed]";
			}
			else {
				_excelNumericFormatLocaleID = 1033;
				_excelColorFormatLocaleID = 1033;
				
				sourceStr = " [multi-lingual, no MUI]";
			}

			Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.International,
				"BelraBex.Utils.GetExcelLocales", string.Format("Excel SKU locale is {0} ({1})", GetLocaleName(_excelSKULocaleID), _excelSKULocaleID));
			Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.International,
				"BelraBex.Utils.GetExcelLocales", string.Format("Excel installation locale is {0} ({1})", GetLocaleName(_excelInstallLocaleID), _excelInstallLocaleID));
			Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.International,
				"BelraBex.Utils.GetExcelLocales", string.Format("Excel user interface locale is {0} ({1})", GetLocaleName(_excelUILocaleID), _excelUILocaleID));
			Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.International,
				"BelraBex.Utils.GetExcelLocales", string.Format("Operating system regional settings locale is {0} ({1})", Thread.CurrentThread.CurrentCulture.Name, Thread.CurrentThread.CurrentCulture.LCID));
			Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.International,
				"BelraBex.Utils.GetExcelLocales", string.Format("Excel format string numeric locale is {0} ({1}){2}", GetLocaleName(_excelNumericFormatLocaleID), _excelNumericFormatLocaleID, sourceStr));
			Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.International,
				"BelraBex.Utils.GetExcelLocales", string.Format("Excel format string color locale is {0} ({1}){2}", GetLocaleName(_excelColorFormatLocaleID), _excelColorFormatLocaleID, sourceStr));
		}

		/// <summary>
		/// Tries one Office version's LanguageResources keys. SKULanguage must come from
		/// HKEY_LOCAL_MACHINE, or the version is rejected. InstallLanguage and UILanguage come from
		/// HKEY_CURRENT_USER; when missing or zero they copy the SKU and install values in turn. A
		/// missing key makes OpenSubKey return null and the following GetValue throw, which the
		/// inner catches handle. Returns false while any of the three is still -1.
		/// </summary>
		private static bool GetExcelLocales(string version) {
			try {
				RegistryKey HKEY_CURRENT_USER = Registry.CurrentUser;
				RegistryKey currentUserKey = HKEY_CURRENT_USER.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + version + @"\Common\LanguageResources");
				RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;
				RegistryKey localMachineKey = HKEY_LOCAL_MACHINE.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + version + @"\Common\LanguageResources");

				try {
					int catSKULanguage = Int32.Parse(localMachineKey.GetValue("SKULanguage").ToString());
					// A zero SKU value is ignored, leaving the field unknown, so the caller keeps
					// searching other versions.
					if (catSKULanguage != 0) {
						_excelSKULocaleID = catSKULanguage;
					}
				} catch {
					return false;
				}

				try {
					int cuInstallLocaleID = Int32.Parse(currentUserKey.GetValue("InstallLanguage").ToString());
					if (cuInstallLocaleID != 0) {
						_excelInstallLocaleID = cuInstallLocaleID;
					}
					else {
						_excelInstallLocaleID = _excelSKULocaleID; // Copy the SKU Language (according to docs)
					}
				} catch {
					_excelInstallLocaleID = _excelSKULocaleID; // Copy the SKU Language (according to docs)
				}

				try {
					int cuUILocaleID = Int32.Parse(currentUserKey.GetValue("UILanguage").ToString());
					if (cuUILocaleID != 0) {
						_excelUILocaleID = cuUILocaleID;
					}
					else {
						_excelUILocaleID = _excelInstallLocaleID; // Copy the Install Language (according to docs)
					}
				} catch {
					_excelUILocaleID = _excelInstallLocaleID; // Copy the Install Language (according to docs)
				}

				// At a minimum we don't want any of them to be unknown
				if (_excelSKULocaleID == EXCEL_LOCALE_ID_UNKNOWN ||
					_excelInstallLocaleID == EXCEL_LOCALE_ID_UNKNOWN ||
					_excelUILocaleID == EXCEL_LOCALE_ID_UNKNOWN) {
					return false;
				}

				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Error,
					"BelraBex.Utils.GetExcelLocales", "Could not determine Excel locales for version " + version + ": " + x.Message);
				return false;
			}
		}

		internal static string GetExcelUILocaleName() {
			return GetLocaleName(GetExcelUILocaleID());
		}

		internal static string GetExcelInstallLocaleName() {
			return GetLocaleName(GetExcelInstallLocaleID());
		}

		internal static string GetExcelSKULocaleName() {
			return GetLocaleName(GetExcelSKULocaleID());
		}

		internal static string GetExcelNumericFormatLocaleName() {
			return GetLocaleName(GetExcelNumericFormatLocaleID());
		}

		internal static string GetExcelColorFormatLocaleName() {
			return GetLocaleName(GetExcelColorFormatLocaleID());
		}

		/// <summary>
		/// Applies only when Excel is version 12. It reads LastProduct from the Office 12 key and
		/// needs four parts starting with 12 and 0, a third part of at least 6214, and a fourth
		/// part of at least 1000, each tested on its own. For example, '12.0.6214.1000' passes.
		/// </summary>
		internal static bool ExcelVersion12HasServicePack() {
			if (Utils.OfficeExcelVersion != 12.0F) {
				return false;
			}

			RegistryKey HKEY_LOCAL_MACHINE = Registry.LocalMachine;
			RegistryKey RegKey = null;
			string currentProductVersion = string.Empty;

			try {
				RegKey = HKEY_LOCAL_MACHINE.OpenSubKey(OFFICE_12_PRODUCT_VERSION_KEY);
				currentProductVersion = (string)RegKey.GetValue(OFFICE_12_LAST_PRODUCT_VALUE);
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.ExcelVersion12HasServicePack", "Failed to get Microsoft Office product version: " + x.Message);
				return false;
			}

			try {
				// Get the Excel version from the version string
				string[] versionParts = currentProductVersion.Split('.');
				if (versionParts.Length != 4) {
					return false;
				}

				// Check against the Service Pack 1 version of Excel 2007
				if (versionParts[0] == "12" && versionParts[1] == "0" && Convert.ToInt32(versionParts[2]) >= 6214 && Convert.ToInt32(versionParts[3]) >= 1000) {
					return true;
				}
				else {
					return false;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry("Miscellaneous", Logger.EventType.Error,
					"BelraBex.Utils.ExcelVersion12HasServicePack", "Failed to get Microsoft Excel version: " + x.Message);
				return false;
			}
		}

		/// <summary>
		/// CultureInfo throws for an ID it does not know, so callers must pass a valid LCID; 1033,
		/// for example, gives en-US.
		/// </summary>
		internal static string GetLocaleName(int localeID) {
			CultureInfo ci = new CultureInfo(localeID);
			return ci.Name;
		}

		internal static int GetLocaleID(string localeName) {
			CultureInfo ci = new CultureInfo(localeName);
			return ci.LCID;
		}

		/// <summary>
		/// Builds the list with 'en' first. It then adds, in lower case, each installation
		/// subfolder that holds the satellite resource DLL and whose name CultureInfo accepts. For
		/// example, a folder fr-FR with the DLL adds fr-fr, while a folder without the DLL is
		/// skipped.
		/// </summary>
		private static void GetInstalledLocales() {
			_installedLocales = new ArrayList();

			_installedLocales.Add("en");
			DirectoryInfo d = new DirectoryInfo(Utils.GetInstallationPath());
			DirectoryInfo[] infos = d.GetDirectories();
			for (int i = 0; i < infos.Length; i++) {
				try {
					if (File.Exists(Path.Combine(infos[i].FullName, MOZART_SATELLITE_RESOURCE_NAME))) {
						// The CultureInfo is built only to validate the folder name. An invalid
						// name throws, and that folder is skipped with a log entry.
						CultureInfo ci = new CultureInfo(infos[i].Name);
						_installedLocales.Add(infos[i].Name.ToLower());
					}
				} catch (Exception x) {
					Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
						"BelraBex.Utils.GetInstalledLocales", x.Message);
				}
			}
		}

		/// <summary>
		/// Matching order: first an exact lower-case match against InstalledLocales. Next, any name
		/// starting with zh is mapped to a Chinese script variant and reported as supported without
		/// checking the installed list. Otherwise the two-letter language is retried, so fr-CA
		/// falls back to fr. The recursion stops because a two-letter name maps to itself, and
		/// invalid culture names return false.
		/// </summary>
		internal static bool IsSupportedLocale(string localeName, out string supportedLocaleName) {
			supportedLocaleName = string.Empty;

			for (int i = 0; i < InstalledLocales.Count; i++) {
				if (localeName.ToLower() == InstalledLocales[i].ToString()) {
					supportedLocaleName = InstalledLocales[i].ToString();
					return true;
				}
			}

			// exact match failed - check special locales.
			if (localeName.ToLower().StartsWith("zh")) {
				supportedLocaleName = GetSupportedChineseLocale(localeName);
				return true;
			}
			else {
				// Retry with the Two Letter ISO code only
				string localeNameShort = string.Empty;
				try {
					localeNameShort = (new CultureInfo(localeName)).TwoLetterISOLanguageName.ToLower();
				} catch {
					supportedLocaleName = string.Empty;
					return false;
				}

				if (localeNameShort != localeName.ToLower()) {
					return IsSupportedLocale(localeNameShort, out supportedLocaleName);
				}
				else {
					supportedLocaleName = string.Empty;
					return false;
				}
			}
		}

		/// <summary>
		/// zh-hk, zh-mo and zh-tw map to zh-cht; every other zh name, including plain zh, maps to
		/// zh-chs.
		/// </summary>
		private static string GetSupportedChineseLocale(string localeName) {
			if ((localeName.ToLower() == "zh-hk") || (localeName.ToLower() == "zh-mo") || (localeName.ToLower() == "zh-tw")) {
				return "zh-cht";
			}
			else if ((localeName.ToLower() == "zh-cn") || (localeName.ToLower() == "zh-sg")) {
				return "zh-chs";
			}
			return "zh-chs";
		}

		/// <summary>
		/// isUTC is the inverse of ServerTimeZone: unless server times are configured as
		/// server-local, they are treated as UTC and converted.
		/// </summary>
		internal static string AdjustServerTime(string serverTime) {
			return GetLocalTime(serverTime, Thread.CurrentThread.CurrentCulture.Name, !Kernel.ConfigOptions.ServerTimeZone);
		}

		/// <summary>
		/// Parses time with the given culture, ignoring user overrides, and returns it in the
		/// current culture's default format. A parsed DateTime has Kind Unspecified, and
		/// ToLocalTime treats that kind as UTC, which the isUTC branch relies on.
		/// NoCurrentDateDefault gives a time-only string the minimum date instead of today. Empty
		/// input, or text that fails to parse, is returned unchanged.
		/// </summary>
		internal static string GetLocalTime(string time, string localeName, bool isUTC) {

			if (time.Length == 0) {
				return time;
			}
			try {
				if (isUTC) {
					DateTime utcTime = DateTime.Parse(time,
						new CultureInfo(localeName, false),
						DateTimeStyles.NoCurrentDateDefault);
					utcTime = utcTime.ToLocalTime();
					return utcTime.ToString();
				}
				else {
					DateTime localTime = DateTime.Parse(time,
						new CultureInfo(localeName, false),
						DateTimeStyles.NoCurrentDateDefault);
					return localTime.ToString();
				}
			} catch {
				return time;
			}
		}

		internal static string GetShortDateFormat(string localeName, bool isUTC) {
			CultureInfo info = new CultureInfo(localeName);
			string shortDateFormat = info.DateTimeFormat.ShortDatePattern;

			return shortDateFormat;
		}

		/// <summary>
		/// Turns the .NET AM/PM token 'tt' into the AM/PM format token Excel uses; for example,
		/// 'h:mm tt' becomes 'h:mm AM/PM'.
		/// </summary>
		internal static string GetShortTimeFormat(string localeName, bool isUTC) {
			CultureInfo info = new CultureInfo(localeName);
			string shortTimeFormat = info.DateTimeFormat.ShortTimePattern;
			shortTimeFormat = shortTimeFormat.Replace("tt", "AM/PM");

			return shortTimeFormat;
		}

		internal static string GetTimeSeparator(string localeName, bool isUTC) {
			CultureInfo info = new CultureInfo(localeName);
			string timeSeparator = info.DateTimeFormat.TimeSeparator;

			return timeSeparator;
		}

		internal static string GetDateSeparator(string localeName, bool isUTC) {
			CultureInfo info = new CultureInfo(localeName);
			string dateSeparator = info.DateTimeFormat.DateSeparator;

			return dateSeparator;
		}

		/// <summary>
		/// Replaces the target's nodes with clones of the source's top-level nodes. TreeNode.Clone
		/// copies each subtree, so the two trees can be changed independently afterwards.
		/// </summary>
		internal static void CopyTreeView(TreeView fromTreeView, TreeView toTreeView) {
			toTreeView.Nodes.Clear();
			for (int n = 0; n < fromTreeView.Nodes.Count; n++) {
				toTreeView.Nodes.Add((TreeNode)fromTreeView.Nodes[n].Clone());
			}
		}

		// Extract the Office Application version information from the version
		// string returned by the Excel.Application class. This is called when
		// Excel is always used to import the report data, so it provides us
		// with the necessary version information.
		internal static float GetOfficeAppVersion(string version) {
			// Known major versions are matched by prefix. '16' is tested after the others, which
			// works because none of 15, 14, 12, 11 or 10 is a prefix of it. Other text is read
			// digit by digit up to the first non-digit, so '17.0.1' gives 17; a failure is logged
			// and 9 is the final default.
			float appVersion = 0.0F;

			if (version.StartsWith("15")) {
				return 15.0F;
			}
			else if (version.StartsWith("14")) {
				return 14.0F;
			}
			else if (version.StartsWith("12")) {
				return 12.0F;
			}
			else if (version.StartsWith("11")) {
				return 11.0F;
			}
			else if (version.StartsWith("10")) {
				return 10.0F;
			}
			else if (version.StartsWith("9")) {
				return 9.0F;
			}
			else if (version.StartsWith("16")) {
				return 16.0F;
			}

			// Try to get the leading digits of the version directly in a basic fashion.
			try {
				for (int i = 0; i < version.Length; i++) {
					if (Char.IsDigit(version[i])) {
						appVersion = appVersion * 10 + Int32.Parse(version[i].ToString());
					}
					else {
						return appVersion;
					}
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Office, Logger.EventType.Information,
					"BelraBex.Utils.GetOfficeAppVersion",
					string.Format("Exception converting Microsoft Office version '{0}' to floating point: {1}", version, x.Message));
			}

			return 9F;
		}

		internal static void LaunchInternetExplorer(string arguments) {
			LaunchInternetExplorer(arguments, false);
		}

		/// <summary>
		/// Starts iexplore.exe with the given arguments, hidden when requested. A start failure is
		/// logged and otherwise ignored.
		/// </summary>
		internal static void LaunchInternetExplorer(string arguments, bool hideWindow) {
			try {
				System.Diagnostics.Process helpProcess = new System.Diagnostics.Process();
				helpProcess.StartInfo.FileName = "iexplore.exe";
				helpProcess.StartInfo.Arguments = arguments;
				if (hideWindow) {
					helpProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				}
				helpProcess.Start();
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.LaunchInternetExplorer", x.Message);
			}
		}

		/// <summary>
		/// Process.Start with a URL goes through the shell, so the user's default browser opens it.
		/// </summary>
		internal static void LaunchDefaultBrowser(string targetURL) {
			try {
				Process.Start(targetURL);
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.LaunchDefaultBrowser", x.Message);
			}
		}

		/// <summary>
		/// Opens the help file through its shell file association. When GetHelpFilePath finds
		/// nothing, the empty name makes Start throw, which is logged.
		/// </summary>
		internal static void LaunchHelp() {
			try {
				System.Diagnostics.Process helpProcess = new System.Diagnostics.Process();
				helpProcess.StartInfo.FileName = Utils.GetHelpFilePath();
				helpProcess.Start();
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.LaunchHelp", x.Message);
			}
		}

		/// <summary>
		/// Runs a user macro in the host behind appAssist and stores its return value, as an int,
		/// in returnCode. An empty macro name, or a host other than Excel, PowerPoint or Word,
		/// succeeds without running anything. param is passed as the first macro argument, or a
		/// missing value when null. On an exception the result is false only if the running host's
		/// CancelOnError option is set; otherwise it is true, so processing continues.
		/// </summary>
		internal static bool RunMacro(string macroName, OfficeAdapters.ApplicationAssistant appAssist, object param, string instanceID, out int returnCode) {
			returnCode = 0;
			if (macroName.Length == 0) {
				return true;
			}
			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
				"BelraBex.Utils.RunMacro", instanceID, string.Format("Calling user macro: {0}", macroName));
			try {
				object missing = Missing.Value;
				if (appAssist is OfficeAdapters.AssistExcel) {
					if (param == null) {
						// Excel's Run takes the macro name followed by thirty argument slots; all
						// but the first are left missing.
						returnCode = (Int32)((Microsoft.Office.Interop.Excel.Application)appAssist.Application).Run(macroName, missing,
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					}
					else {
						returnCode = (Int32)((Microsoft.Office.Interop.Excel.Application)appAssist.Application).Run(macroName, param,
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
							Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					}
				}
				else if (appAssist is OfficeAdapters.AssistPowerPoint) {
					object[] macroParams = null;
					if (param == null) {
						macroParams = new object[] { missing };
					}
					else {
						macroParams = new object[] { param };
					}
					// PowerPoint's Run takes its arguments as a single params array, passed by
					// ref.
					returnCode = (Int32)((Microsoft.Office.Interop.PowerPoint.Application)appAssist.Application).Run(macroName, ref macroParams);
				}
				else if (appAssist is OfficeAdapters.AssistWord) {
					if (param == null) {
						// Word's Run takes thirty by-ref argument slots, so the shared missing
						// object fills every unused one.
						returnCode = (Int32)((Microsoft.Office.Interop.Word.Application)appAssist.Application).Run(macroName,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
					}
					else {
						returnCode = (Int32)((Microsoft.Office.Interop.Word.Application)appAssist.Application).Run(macroName, ref param,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
					}
				}
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
					"BelraBex.Utils.RunMacro", instanceID, string.Format("Macro {0} returned {1}", macroName, returnCode));
				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.RunMacro", instanceID, string.Format("Error running macro '{0}': {1}", macroName, x.Message));
				// if cancel on error is specified for the running application, return false
				if ((appAssist is OfficeAdapters.AssistExcel && Kernel.ConfigOptions.ExcelMacroCancelOnError) ||
						(appAssist is OfficeAdapters.AssistPowerPoint && Kernel.ConfigOptions.PowerPointMacroCancelOnError) ||
						(appAssist is OfficeAdapters.AssistWord && Kernel.ConfigOptions.WordMacroCancelOnError)) {
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Opens the PDF with the shell's Open verb. Returns false without trying when no reader is
		/// registered, and logs and returns false when starting fails.
		/// </summary>
		internal static bool LaunchPDFViewer(string fileName, string guid, Form parentForm) {
			Process PDFFile = new Process();
			try {
				if (!IsPDFReaderInstalled(parentForm) && !IsPDFReaderInstalled(parentForm)) {
					Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Error, "BelraBex.Util.LaunchPDFViewer", guid, "PDF Reader is not installed");
					return false;
				}
				PDFFile.StartInfo.FileName = fileName;
				PDFFile.StartInfo.Verb = "Open";
				PDFFile.StartInfo.CreateNoWindow = true;
				PDFFile.Start();
				return true;
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.LaunchPDFViewer", guid, x.Message);
				return false;
			}
		}

		/// <summary>
		/// A registered .pdf key in HKEY_CLASSES_ROOT counts as proof of a reader. Without it, the
		/// get-reader dialog is shown only while DisplayReaderNotInstalledMessage is true, and the
		/// flag is cleared afterwards.
		/// </summary>
		internal static bool IsPDFReaderInstalled(Form parentWindow) {
			bool acroReaderInstalled = false;
			try {
				RegistryKey acroRKey = Registry.ClassesRoot.OpenSubKey(PDF_FILE_EXTENSION);
				if (acroRKey == null) {
					if (Kernel.ApplicationAssistant.DisplayReaderNotInstalledMessage) {
						GetPDFReaderDialog getReader = new GetPDFReaderDialog();
						if (parentWindow != null && parentWindow is ExecuteStatusDialog) { // Invoking the ShowDialog so it won't block the main thread
							ExecuteStatusDialog dialog = (ExecuteStatusDialog)parentWindow;
							dialog.Invoke(dialog.ShowDialogDelegate, new object[] { getReader });
						}
						else {
							getReader.ShowDialog(parentWindow);
						}
						Kernel.ApplicationAssistant.DisplayReaderNotInstalledMessage = false;
					}
				}
				else {
					acroReaderInstalled = true;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.IsPDFReaderInstalled", "Error detecting PDF reader: " + x.Message);
				return false;
			}
			return acroReaderInstalled;
		}

		/// <summary>
		/// Offers an upgrade at most once per process. The prompt appears when the server reports
		/// an install URL, the running build is older than the server version, and that version is
		/// newer than the last one refused. Yes returns true so the caller can start the upgrade.
		/// Choosing to be reminded later returns false and leaves RefuseUpgrade at REFUSE_UPGRADE.
		/// Declining both questions records the server version so it is not offered again.
		/// </summary>
		internal static bool CheckUpgradeInstallation() {
			try {
				if (!_isInstallChecked) {
					_isInstallChecked = true;
					MWSOfficeInstallInfo officeInfo = Kernel.GetOfficeInstallInfo();
					string currentVersion = Utils.Build;

					if (officeInfo != null &&
						officeInfo.OfficeInstallURL != null && officeInfo.OfficeInstallURL.Length > 0 &&
						CompareVersions(currentVersion, officeInfo.OfficeInstallVersion) < 0 &&
						CompareVersions(ConfigOptions.RefuseUpgrade, officeInfo.OfficeInstallVersion) < 0) {
						ConfigOptions.RefuseUpgrade = Utils.REFUSE_UPGRADE; //Set the config value to "0.0.0.0"

						if (officeInfo.OfficeInstallVersion.Split('.').Length == 3) {
							currentVersion = Utils.GetInstallVersion(currentVersion);
						}

						if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_UPGRADE", Utils.ProductName, currentVersion, officeInfo.OfficeInstallVersion), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
							return true;
						}

						if (Utils.DisplayEVRELOROfficeQuestion(Utils.GetEVRELOROfficeString("MOZ_QUESTION_UPGRADE_LATER", officeInfo.OfficeInstallVersion), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
							return false;
						}

						ConfigOptions.RefuseUpgrade = officeInfo.OfficeInstallVersion; //Set the config value to the latest server version string - don't ask again.
					}
				}
				return false;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Launches the installer address hidden through iexplore.exe. On a 64-bit installation,
		/// '64' is inserted before the last dot, so setup.msi becomes setup64.msi; with no dot it
		/// is appended. Always returns true, even when no address could be built.
		/// </summary>
		internal static bool UpgradeInstallation() {
			string officeInstallURL = GetOfficeInstallSetupURL();
			if (officeInstallURL.Length > 0) {
                // Launch using 64 bit installer when running on 64 bit install
                if (Is64BitInstallation()) {
                    int extPos4 = officeInstallURL.LastIndexOf('.');
                    if (extPos4 < 0) {
                        officeInstallURL = officeInstallURL + "64";
                    } else {
                        officeInstallURL = officeInstallURL.Substring(0, extPos4) + "64" + officeInstallURL.Substring(extPos4, officeInstallURL.Length - extPos4);
                    }
                }
				LaunchInternetExplorer(officeInstallURL, true);
			}
			return true;
		}

		/// <summary>
		/// Decides whether two server names refer to the same machine. Case-insensitive equality is
		/// enough. Otherwise, when resolveNames is true, both are resolved through DNS, with
		/// localhost first replaced by the web services host, and the resolved host names are
		/// compared. When one resolved name is a prefix of the other, such as srv and srv.corp, the
		/// shorter one is resolved again and compared. Lookup failures return false.
		/// </summary>
		internal static bool ServerNameMatch(string server1, string server2, bool resolveNames) {
			try {
				if (server1.ToLower() == server2.ToLower()) {
					return true;
				}

				// If we shouldn't resolve names, just return false.
				if (!resolveNames) {
					return false;
				}

				IPHostEntry server1Entry = System.Net.Dns.GetHostEntry(GetWebServicesServerRelativeName(server1));
				IPHostEntry server2Entry = System.Net.Dns.GetHostEntry(GetWebServicesServerRelativeName(server2));

				// two names resolve to the same thing?
				if (server1Entry.HostName.ToLower() == server2Entry.HostName.ToLower()) {
					return true;
				}

				// Check the host names - the one with only the first part is the shorter.
				if (server1Entry.HostName.Length != server2Entry.HostName.Length) {
					if (server1Entry.HostName.Length < server2Entry.HostName.Length) {
						// make sure to switch reference so we can use the larger name first later
						IPHostEntry swapVar = server1Entry;
						server1Entry = server2Entry;
						server2Entry = swapVar;
					}

					// This IndexOf is case-sensitive, unlike the equality tests. The swap above
					// ensures server1Entry holds the longer name.
					if (server1Entry.HostName.IndexOf(server2Entry.HostName) == 0) {
						server2Entry = System.Net.Dns.GetHostEntry(server2Entry.HostName);
						if (server1Entry.HostName.ToLower() == server2Entry.HostName.ToLower()) {
							return true;
						}
					}
				}
			} catch {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Maps 'localhost', in any letter case, to the host of the web services URL. Other names,
		/// and URL parse failures, return the input.
		/// </summary>
		internal static string GetWebServicesServerRelativeName(string serverName) {
			if (serverName.ToLower() == "localhost") {
				try {
					Uri uri = new Uri(Kernel.GetWebServicesURL());
					return uri.Host;
				} catch {
					return serverName;
				}
			}
			else {
				return serverName;
			}
		}

		/// <summary>
		/// For 'localhost', returns the machine name when the web services host is also localhost,
		/// and otherwise the host of the configured web services URL. Any other name is returned
		/// unchanged.
		/// </summary>
		internal static string GetWebServerRelativeNameForWeb(string serverName) {
			if (serverName.ToLower() == "localhost") {
				// If the webservices url is localhost, return MachineName
				if (GetWebServicesServerRelativeName(serverName) == "localhost") {
					return System.Environment.MachineName;
				}
				else {
					// if the webservices url is not localhost, return host from the URL
					return GetWebServicesServerName(Kernel.ConfigOptions.WebServicesURL);
				}
			}
			else {
				return serverName;
			}
		}

		/// <summary>
		/// A web URL with no '/asp' anywhere in it, ignoring case, counts as the universal web
		/// client.
		/// </summary>
		internal static bool IsWebUniversal() {
			return (Kernel.ConfigOptions.WebURL.ToLower().IndexOf("/asp") == -1);
		}

		internal static void SetColumnWidths(ref ListView listView, string columnWidths) {
			SetColumnWidths(ref listView, columnWidths, -2);
		}

		/// <summary>
		/// Applies colon-separated widths to the columns in order. A missing or unparsable entry
		/// uses defaultWidth, which is -2 by default; in WinForms that sizes the column to its
		/// header. For example, '120:80' on three columns gives 120, 80 and the default.
		/// </summary>
		internal static void SetColumnWidths(ref ListView listView, string columnWidths, int defaultWidth) {
			string[] widths = columnWidths.Split(':');

			for (int i = 0; i < listView.Columns.Count; i++) {
				try {
					listView.Columns[i].Width = Int32.Parse(widths[i]);
				} catch {
					listView.Columns[i].Width = defaultWidth;
				}
			}
		}

		/// <summary>
		/// Produces the string that SetColumnWidths reads back, e.g. '120:80:60'.
		/// </summary>
		internal static string GetColumnWidths(ListView listView) {
			string columnWidths = string.Empty;

			for (int i = 0; i < listView.Columns.Count; i++) {
				columnWidths += listView.Columns[i].Width.ToString();
				if (i < listView.Columns.Count - 1) {
					columnWidths += ":";
				}
			}

			return columnWidths;
		}

		/// <summary>
		/// Maps a MIME type, ignoring case, to a file extension; any other type gets '.def.jpg'.
		/// </summary>
		internal static string GetAttachmentFileSuffix(string contentType) {
			if (contentType.ToLower() == "image/bmp") {
				return ".bmp";
			}
			else if (contentType.ToLower() == "image/gif") {
				return ".gif";
			}
			else if (contentType.ToLower() == "image/jpeg") {
				return ".jpg";
			}
			else if (contentType.ToLower() == "image/png") {
				return ".png";
			}
			else if (contentType.ToLower() == "text/xml") {
				return ".xml";
			}
			else if (contentType.ToLower() == "text/csv") {
				return ".csv";
			}
			else if (contentType.ToLower() == "text/html") {
				return ".htm";
			}
			else {
				return ".def.jpg";
			}
		}

		/// <summary>
		/// Returns the file's full path in the customization folder if the file exists, and
		/// otherwise an empty string, which the path helpers read as 'use the default file'.
		/// </summary>
		internal static string GetCustomFilePath(string fileName) {
			string testFilePath = System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, fileName);
			if (System.IO.File.Exists(testFilePath)) {
				return testFilePath;
			}
			else {
				return String.Empty;
			}
		}

		internal static string GetCustomSplashImagePath() {
			return GetCustomImage(System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, CUSTOM_SPLASH_IMAGE_FILE_NAME_ROOT), string.Empty);
		}

		internal static string GetCustomPromptImagePath() {
			return GetCustomImage(System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, CUSTOM_PROMPT_IMAGE_FILE_NAME_ROOT), string.Empty);
		}

		/// <summary>
		/// A background image is looked for only when a prompt image exists, so a background on its
		/// own is ignored.
		/// </summary>
		internal static string GetCustomPromptBackgroundImagePath() {
			string promptImage = GetCustomPromptImagePath();
			if (promptImage.Length == 0) {
				return string.Empty;
			}
			else {
				return GetCustomImage(System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, CUSTOM_PROMPT_IMAGE_FILE_NAME_ROOT + CUSTOM_PROMPT_IMAGE_BACKGROUND_SUFFIX), string.Empty);
			}
		}

		internal static string GetCustomButtonImagePath(string nameRoot) {
			return GetCustomImage(System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, nameRoot), CUSTOM_IMAGE_EXTENSION_BMP);
		}

		internal static string GetCustomButtonImageMaskPath(string nameRoot) {
			return GetCustomImage(System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, nameRoot + CUSTOM_IMAGE_MASK_SUFFIX), CUSTOM_IMAGE_EXTENSION_BMP);
		}

		/// <summary>
		/// With an extension given, only that file is checked. Without one, bmp, jpg and gif are
		/// tried in that order and the first existing file wins.
		/// </summary>
		private static string GetCustomImage(string nameRoot, string extension) {
			if (extension.Length > 0) {
				if (System.IO.File.Exists(nameRoot + extension)) {
					return nameRoot + extension;
				}
				else {
					return string.Empty;
				}
			}
			else {
				if (System.IO.File.Exists(nameRoot + CUSTOM_IMAGE_EXTENSION_BMP)) {
					return nameRoot + CUSTOM_IMAGE_EXTENSION_BMP;
				}
				else if (System.IO.File.Exists(nameRoot + CUSTOM_IMAGE_EXTENSION_JPG)) {
					return nameRoot + CUSTOM_IMAGE_EXTENSION_JPG;
				}
				else if (System.IO.File.Exists(nameRoot + CUSTOM_IMAGE_EXTENSION_GIF)) {
					return nameRoot + CUSTOM_IMAGE_EXTENSION_GIF;
				}
				else {
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Loads an icon from the customization folder, trying rootName.ico and then rootName.bmp.
		/// Returns null when no customization folder is set or neither file exists.
		/// </summary>
		internal static Icon GetCustomIcon(string rootName) {
			string customIconPath = string.Empty;
			try {
				if (ConfigOptions.CustomizationFolderPath.Length > 0) {
					customIconPath = System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, rootName + CUSTOM_ICON_EXTENSION);
					if (System.IO.File.Exists(customIconPath)) {
						return Icon.ExtractAssociatedIcon(customIconPath);
					}
					else {
						customIconPath = System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, rootName + CUSTOM_IMAGE_EXTENSION_BMP);
						if (System.IO.File.Exists(customIconPath)) {
							return Icon.ExtractAssociatedIcon(System.IO.Path.Combine(ConfigOptions.CustomizationFolderPath, rootName + CUSTOM_IMAGE_EXTENSION_BMP));
						}
						else {
							return null;
						}
					}
				}
				else {
					return null;
				}
			} catch (ArgumentException) {
				// Icon.ExtractAssociatedIcon raises ArgumentException for a UNC path. The file is
				// therefore copied to a local temp file, the icon is taken from the copy, and the
				// copy is deleted.
				try {
					if (customIconPath.Length > 0) {
						string copyName = System.IO.Path.GetTempFileName();
						System.IO.File.Copy(customIconPath, copyName, true);
						Icon extract = Icon.ExtractAssociatedIcon(copyName);
						DeleteFile(copyName);
						return extract;
					}
					else {
						return null;
					}
				} catch {
					return null;
				}
			} catch {
				return null;
			}
		}

		internal static string GetCustomSplashText() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_SPLASH_TEXT_NODE).Replace(CUSTOM_SETTINGS_NEWLINE_REPLACE, Environment.NewLine);
		}

		internal static string GetCustomAboutText() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_ABOUT_TEXT_NODE).Replace(CUSTOM_SETTINGS_NEWLINE_REPLACE, Environment.NewLine);
		}

		internal static string GetCustomWebLinkURL() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_WEB_LINK_URL_NODE);
		}

		internal static string GetCustomWebLinkText() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_WEB_LINK_TEXT_NODE);
		}

		/// <summary>
		/// null means the name has not been read yet. An empty result is cached too, because it is
		/// not null.
		/// </summary>
		private static string _customClientName = null;

		internal static string GetCustomClientName() {
			if (_customClientName == null) {
				_customClientName = GetCustomSetting(Utils.CUSTOM_SETTINGS_CLIENT_NAME_NODE);
				return _customClientName;
			}
			else {
				return _customClientName;
			}
		}
		private static string _customServerName = null;

		internal static string GetCustomServerName() {
			if (_customServerName == null) {
				_customServerName = GetCustomSetting(Utils.CUSTOM_SETTINGS_SERVER_NAME_NODE);
				return _customServerName;
			}
			else {
				return _customServerName;
			}
		}

		/// <summary>
		/// Falls back to the custom client name when no office button caption is configured.
		/// </summary>
		internal static string GetCustomOfficeButtonCaption() {
			string officeButtonCaption = GetCustomSetting(Utils.CUSTOM_SETTINGS_OFFICE_BUTTON_CAPTION_NODE);
			if (officeButtonCaption.Length > 0) {
				return officeButtonCaption;
			}
			officeButtonCaption = GetCustomClientName();
			if (officeButtonCaption.Length > 0) {
				return officeButtonCaption;
			}
			return string.Empty;
		}

		internal static string GetCustomRefreshButtonCaption() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_REFRESH_BUTTON_CAPTION_NODE);
		}

		internal static string GetCustomReportsButtonCaption() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_REPORTS_BUTTON_CAPTION_NODE);
		}

		internal static string GetCustomOptionsButtonCaption() {
			return GetCustomSetting(Utils.CUSTOM_SETTINGS_OPTIONS_BUTTON_CAPTION_NODE);
		}

		/// <summary>
		/// Created on the first GetCustomSetting call and filled from the local settings file;
		/// MergeCustomSettings adds server settings later. StringDictionary stores keys in lower
		/// case, so setting names match regardless of case.
		/// </summary>
		private static StringDictionary _customSettingsDictionary = null;

		/// <summary>
		/// A missing entry returns an empty string, which GetEVRELOROfficeString and the caption
		/// helpers read as 'not customized'.
		/// </summary>
		internal static string GetCustomSetting(string setting) {
			if (_customSettingsDictionary == null) {
				_customSettingsDictionary = new StringDictionary();
				LoadClientCustomSettings();
			}

			if (_customSettingsDictionary.Count == 0) {
				return String.Empty;
			}
			if (_customSettingsDictionary[setting] != null) {
				return _customSettingsDictionary[setting];
			}
			return string.Empty;
		}

		/// <summary>
		/// Adds each child of the customization root whose locale attribute equals the configured
		/// Locale; a missing attribute counts as 'en'. A new name is added, and a name already
		/// present is replaced only when the node has override='1'. A node lacking an attribute
		/// that is read here throws and is logged, so only that node is skipped. Example with
		/// Locale en: &lt;client_name value='X'/&gt; adds the entry, and a later &lt;client_name
		/// value='Y' override='1'/&gt; replaces it.
		/// </summary>
		private static void LoadCustomSettingsDictionary(XmlDocument customSettingsDOM) {
			XmlNodeList nodes = customSettingsDOM.SelectSingleNode(Utils.CUSTOM_SETTINGS_ROOT_NODE).ChildNodes;

			string nodeLocale;
			for (int i = 0; i < nodes.Count; i++) {
				try {
					nodeLocale = nodes[i].Attributes.GetNamedItem(CUSTOM_SETTINGS_LOCALE_ATTR).Value;
				} catch {
					nodeLocale = "en";
				}
				if (nodeLocale == Kernel.ConfigOptions.Locale) {
					try {
						if (nodes[i].NodeType == XmlNodeType.Element) {
							if (_customSettingsDictionary.ContainsKey(nodes[i].Name)) {
								if (nodes[i].Attributes.GetNamedItem(CUSTOM_SETTINGS_OVERRIDE_ATTR).Value == "1") {
									_customSettingsDictionary[nodes[i].Name] = nodes[i].Attributes.GetNamedItem(CUSTOM_SETTINGS_VALUE_ATTR).Value;
								}
							}
							else {
								_customSettingsDictionary.Add(nodes[i].Name, nodes[i].Attributes.GetNamedItem(CUSTOM_SETTINGS_VALUE_ATTR).Value);
							}
						}
					} catch (Exception x) {
						Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
							"BelraBex.Utils.LoadCustomSettingsDictionary", x.Message);
					}
				}
			}
		}

		/// <summary>
		/// Reads settings.xml from the customization folder if a folder is configured and the file
		/// exists. A file that fails to load is logged and leaves the dictionary empty. With
		/// XmlResolver set to null, the parser fetches no external DTDs or entities.
		/// </summary>
		private static void LoadClientCustomSettings() {
			string customizationFolderPath = string.Empty;
			try {
				// If reading CustomizationFolderPath throws, the exception is ignored and the
				// folder is treated as not configured.
				customizationFolderPath = ConfigOptions.CustomizationFolderPath;
			} catch (Exception) {
			}
			if (customizationFolderPath.Length > 0) {
				string customSettingsFile = Path.Combine(customizationFolderPath, Utils.CUSTOM_SETTINGS_FILE);
				if (File.Exists(customSettingsFile)) {
					XmlDocument customSettingsDOM = new XmlDocument();
					customSettingsDOM.XmlResolver = null;
					try {
						customSettingsDOM.Load(customSettingsFile);
					} catch (Exception x) {
						Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
							"BelraBex.Utils.LoadClientCustomSettings",
							string.Format("Error loading client custom settings from '{0}': {1}", customSettingsFile, x.Message));
						return;
					}
					LoadCustomSettingsDictionary(customSettingsDOM);
				}
			}

		}

		/// <summary>
		/// Loads settings text from the server into the same dictionary, so local entries win
		/// unless a server node has override='1'. The dictionary exists only after the first
		/// GetCustomSetting call, which must come before this one. Malformed XML throws to the
		/// caller.
		/// </summary>
		internal static void MergeCustomSettings(string serverSettings) {
			XmlDocument customSettingsDOM = new XmlDocument();
			customSettingsDOM.XmlResolver = null;
			customSettingsDOM.LoadXml(serverSettings);
			LoadCustomSettingsDictionary(customSettingsDOM);
		}

		/// <summary>
		/// Scans the command-line arguments after the program path for COMMAND_LINE_REFRESH,
		/// ignoring case.
		/// </summary>
		internal static bool CommandLineOptionRefresh() {
			try {
				string[] args = System.Environment.GetCommandLineArgs();
				for (int i = 1; i < args.Length; i++) {
					if (args[i].ToLower() == COMMAND_LINE_REFRESH.ToLower()) {
						return true;
					}
				}
				return false;
			} catch {
				return false;
			}
		}
		internal static void NAR(object comObject) {
			NAR(comObject, false);
		}

		/// <summary>
		/// Releases one reference held by the runtime callable wrapper through
		/// Marshal.ReleaseComObject. Failures, such as passing an object that is not a COM object,
		/// are logged. When garbageCollect is true, a collection is forced afterwards.
		/// </summary>
		internal static void NAR(object comObject, bool garbageCollect) {
			try {
				Marshal.ReleaseComObject(comObject);
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.NAR", x.Message);
			} finally {
				comObject = null;
				if (garbageCollect) {
					GC.Collect();
				}
			}
		}

		/// <summary>
		/// Forces a full collection when the managed heap, measured without collecting, exceeds
		/// IncrementalFetchMemoryLimit; a limit of -1 disables the check. The second Collect, after
		/// WaitForPendingFinalizers, reclaims objects whose finalizers just ran.
		/// </summary>
		internal static void GarbageCollection() {
			// allow for garbage collection to be turned off
			if (Kernel.ConfigOptions.IncrementalFetchMemoryLimit == -1) {
				return;
			}

			try {
				long memoryUsage = System.GC.GetTotalMemory(false);
				if (memoryUsage > Kernel.ConfigOptions.IncrementalFetchMemoryLimit) {
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();
					System.GC.Collect();
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Error,
					"BelraBex.Utils.GarbageCollection", x.Message);
			}
		}

		/// <summary>
		/// Builds the FlashVars query string for the offline viewer. A defnDataFile replaces the
		/// separate definition and data URLs. The asset map, offline mode, numeric locale, screen
		/// DPI and strings bundle are always present. For example, the string starts
		/// 'DocDefnDataURL=...&amp;AssetMapURL=...&amp;Mode=offline&amp;NumberLocale=1033&amp;UserDPI=96'.
		/// </summary>
		internal static string GetFlashVarsString(string defnDataFile, string defnFile, string dataFile, string assetMapFile,
			string stringsFile, string dateFile, string swfFile, string privsXML, string extraInfoFile) {
			string flashVarsString = string.Empty;

			if (defnDataFile != null && defnDataFile.Length > 0) {
				flashVarsString += "DocDefnDataURL=" + Utils.FlashVarsUrlEncode(defnDataFile);
			}

			else {
				flashVarsString += "DocDefnURL=" + Utils.FlashVarsUrlEncode(defnFile);
				flashVarsString += "&DocDataURL=" + Utils.FlashVarsUrlEncode(dataFile);
			}

			flashVarsString += "&AssetMapURL=" + Utils.FlashVarsUrlEncode(assetMapFile);
			flashVarsString += "&Mode=offline";
			// GetExcelNumericFormatLocaleID runs the Excel locale detection on first use, so this
			// line can read the registry.
			flashVarsString += "&NumberLocale=" + Utils.GetExcelNumericFormatLocaleID().ToString();
			flashVarsString += "&UserDPI=" + GetDPI().ToString();

			// Compare the swf file with "DashboardViewer.swf" since this is the only one that uses the external files.
            string dashboardSwf = "DashboardViewer.swf";
			flashVarsString += "&ResBundleURL=" + Utils.FlashVarsUrlEncode(stringsFile);

			// To handle existing documents that were rendered with a different app swf, we will construct the FlashVars for all non-Dashboard swfs
			// to include the Dates external file. This will add the dates external file for any swf that isn't the Dashboard.
			if ((dateFile != null && dateFile.Length > 0) || !swfFile.EndsWith(dashboardSwf)) {
				// The dates bundle is added whenever a date file is given, and also for any swf
				// other than the dashboard viewer even when dateFile is empty.
				flashVarsString += "&DatesBundleURL=" + Utils.FlashVarsUrlEncode(dateFile);
			}

			if (extraInfoFile != null && extraInfoFile.Length > 0) {
				flashVarsString += "&ExtraInfoURL=" + Utils.FlashVarsUrlEncode(extraInfoFile);
			}

			if (privsXML != null && privsXML.Length > 0) {
				// Unlike the other values, Privs is appended without URL encoding.
				flashVarsString += "&Privs=" + privsXML;
			}

			return flashVarsString;
		}

		/// <summary>
		/// Example: C:\a%b.xml becomes C:/a%25b.xml and then, URL-encoded as UTF-8,
		/// C%3a%2fa%2525b.xml. HttpUtility.UrlEncode also turns spaces into '+'.
		/// </summary>
		internal static string FlashVarsUrlEncode(string filePath) {
			// Any literal percentage sign included in the string embedded in the query
			// parameters in the .swf file is also going to be url-decoded by the .swf.
			// Therefore, we need to encode a literal percentage sign into its the encoded
			// form prior to calling Utils.FlashVarsUrlEncode(), and then do the reverse
			// (decoding) in Utils.FlashVarsUrlDecode(), so when this string is url-decoded
			// by the .swf, the encoded string will be recovered.  Encoding each percentage
			// percentage sign as "%25", as follows, then decoding each "%25" back to a 
			// single percentage sign will accomplish this.
			return HttpUtility.UrlEncode(filePath.Replace("%", "%25").Replace(System.IO.Path.DirectorySeparatorChar, '/'), Encoding.UTF8);
		}

		/// <summary>
		/// Example: C%3a%2fa%2525b.xml decodes to C:/a%25b.xml, then to C:/a%b.xml, and finally to
		/// C:\a%b.xml.
		/// </summary>
		internal static string FlashVarsUrlDecode(string filePath) {
			// The reverse of the the encoding described in the comments above
			return HttpUtility.UrlDecode(filePath, Encoding.UTF8).Replace("%25", "%").Replace('/', System.IO.Path.DirectorySeparatorChar);
		}

		internal static string AssetMapPathEncode(string filePath) {
			// Flash always must use forward slashes as path separators
			return filePath.Replace(System.IO.Path.DirectorySeparatorChar, '/');
		}

		internal static string AssetMapPathDecode(string filePath) {
			return filePath.Replace('/', System.IO.Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// '%' becomes '%2525', which survives two rounds of URL decoding and ends as a single '%'.
		/// </summary>
		internal static string AssetMapImagePathEncode(string filePath) {
			return AssetMapPathEncode(filePath).Replace("%", "%2525");
		}

		internal static string AssetMapImagePathDecode(string filePath) {
			return AssetMapPathDecode(filePath).Replace("%2525", "%");
		}

		/// <summary>
		/// Example: '/img/a b.png' is trimmed to 'img/a b.png', flattened to 'img_a b.png', and
		/// URL-encoded to 'img_a+b.png'. A non-ASCII letter such as ü becomes %c3%bc and then
		/// _c3_bc.
		/// </summary>
		internal static string AssetMapFileEncode(string fileName) {
			// First strip off initial backslashes and forward slashes, replace
			// the remainder with underscore characters to flatten the structure
			// and assist uniqueness, because the file is written to the same
			// directory in the file system.
			fileName = fileName.TrimStart('/');
			fileName = fileName.Replace('/', '_');
			fileName = fileName.TrimStart(System.IO.Path.DirectorySeparatorChar);
			fileName = fileName.Replace(System.IO.Path.DirectorySeparatorChar, '_');
			// Encode the remainder # file system
			fileName = HttpUtility.UrlEncode(fileName, Encoding.UTF8);
			// Replace any remaining percentage sign with underscore
			fileName = fileName.Replace('%', '_');
			// And finally validate the file name
			return ValidWindowsFileName(fileName);
		}

		internal static string GetCustomFlashBinaryVarsString(string defnFile, string dataFile) {
			return "DocDefnURL=" + FlashVarsUrlEncode(defnFile) + "&DocDataURL=" + FlashVarsUrlEncode(dataFile);
		}

		internal static string GetCustomFlashVarsString(string dataFile) {
			return "customURL=" + FlashVarsUrlEncode(dataFile);
		}

		/// <summary>
		/// Builds the per-user FlashPlayerTrust folder path. The add and remove methods below keep
		/// one path per line in a .cfg file there.
		/// </summary>
		internal static string GetFlashPlayerSecurityFolder() {
			string flashSecurityPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Macromedia");
			flashSecurityPath = Path.Combine(flashSecurityPath, @"Flash Player");
			flashSecurityPath = Path.Combine(flashSecurityPath, @"#Security");
			flashSecurityPath = Path.Combine(flashSecurityPath, @"FlashPlayerTrust");

			return flashSecurityPath;
		}

		/// <summary>
		/// Appends trustedPath as a new line unless an identical line is already present, creating
		/// the folder and file as needed. Failures are logged.
		/// </summary>
		internal static void FlashPlayerAddTrustedPath(string trustedPath) {
			FileStream fStream = null;

			string flashSecurityPath = GetFlashPlayerSecurityFolder();
			string flashConfigFile = Path.Combine(flashSecurityPath, @"EVRELOR_Office.cfg");

			if (!Directory.Exists(flashSecurityPath)) {
				try {
					Directory.CreateDirectory(flashSecurityPath);
				} catch (Exception x) {
					Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Error,
						"BelraBex.Utils.FlashPlayerAddTrustedPath", "Failed to create Flash security directory: " + x.Message);
					return;
				}
			}

			try {
				if (!File.Exists(flashConfigFile)) {
					// File.Create leaves the new file open as fStream. The StreamReader below
					// reads it as empty and then closes it, which frees the file for the
					// StreamWriter.
					fStream = File.Create(flashConfigFile);
				}
				else {
					fStream = File.OpenRead(flashConfigFile);
				}

				StreamReader sReader = new StreamReader(fStream);
				string line;
				bool foundPath = false;

				while ((line = sReader.ReadLine()) != null && foundPath == false) {
					if (line == trustedPath) {
						foundPath = true;
					}
				}
				sReader.Close();

				if (!foundPath) {
					// The file is opened in append mode; WriteLine ends the entry with
					// Environment.NewLine.
					StreamWriter sWriter = new StreamWriter(flashConfigFile, true);
					sWriter.WriteLine(trustedPath);
					sWriter.Close();
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Error,
					"BelraBex.Utils.FlashPlayerAddTrustedPath", "Failed to write path to Flash configuration file " + x.Message);
			}
		}

		/// <summary>
		/// Removes the first occurrence of trustedPath plus the two characters after it, the CR LF
		/// that WriteLine added, and rewrites the file.
		/// </summary>
		internal static void FlashPlayerRemoveTrustedPath(string trustedPath) {
			string flashSecurityPath = GetFlashPlayerSecurityFolder();
			string flashConfigFile = Path.Combine(flashSecurityPath, @"EVRELOR_Office.cfg");

			if (!Directory.Exists(flashSecurityPath)) {
				return;
			}

			try {
				if (!File.Exists(flashConfigFile)) {
					return;
				}

				StreamReader sReader = new StreamReader(flashConfigFile);
				string fileString = sReader.ReadToEnd();
				sReader.Close();

				int trustedLoc = fileString.IndexOf(trustedPath);

				if (trustedLoc > -1) {
					string newFileString = fileString.Remove(trustedLoc, trustedPath.Length + 2);
					StreamWriter sWriter = new StreamWriter(flashConfigFile);
					sWriter.Write(newFileString);
					sWriter.Close();
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Error,
					"BelraBex.Utils.FlashPlayerRemoveTrustedPath", "Failed to write path to Flash configuration file " + x.Message);
			}
		}

		/// <summary>
		/// The search is a substring search over the whole file, so a path that is only a prefix of
		/// a listed path is also reported as found.
		/// </summary>
		internal static bool FlashPlayerTrustedPathFound(string trustedPath) {
			bool foundPath = false;

			string flashSecurityPath = GetFlashPlayerSecurityFolder();
			string flashConfigFile = Path.Combine(flashSecurityPath, @"EVRELOR_Office.cfg");

			if (!Directory.Exists(flashSecurityPath)) {
				return false;
			}

			try {
				if (!File.Exists(flashConfigFile)) {
					return false;
				}

				StreamReader sReader = new StreamReader(flashConfigFile);
				string fileString = sReader.ReadToEnd();
				sReader.Close();

				int trustedLoc = fileString.IndexOf(trustedPath);

				if (trustedLoc > -1) {
					foundPath = true;
				}
			} catch (Exception x) {
				Logger.WriteLogEntry(Logger.EventCategory.Display, Logger.EventType.Debug,
					"BelraBex.Utils.FlashPlayerTrustedPathFound", "Error occurred trying to find Flash trusted path " + x.Message);
			}

			return foundPath;
		}
		internal static string GetProxyURL(string proxyServer, int proxyPort) {
			string proxyURL = string.Empty;
			if (proxyServer.Length > 0) {
				if (proxyServer.StartsWith("http://", StringComparison.OrdinalIgnoreCase)) {
					proxyURL = proxyServer;
				}
				else {
					proxyURL = "http://" + proxyServer;
				}
			}
			if (proxyURL.Length > 0 && proxyPort > 0) {
				proxyURL += ":" + proxyPort.ToString();
			}
			return proxyURL;
		}

		/// <summary>
		/// Returns the host part of a proxy URL, or an empty string for text that is not an
		/// absolute URI.
		/// </summary>
		internal static string GetProxyAddress(string proxyURL) {
			try {
				return new Uri(proxyURL).Host;
			} catch {
				return String.Empty;
			}
		}

		/// <summary>
		/// Uri.Port falls back to the scheme's default port, e.g. 80 for http without an explicit
		/// port. A result of 0 means the text did not parse.
		/// </summary>
		internal static int GetProxyPort(string proxyURL) {
			try {
				return new Uri(proxyURL).Port;
			} catch {
				return 0;
			}
		}

		[DllImport("gdi32.dll")]
		internal static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		[DllImport("user32.dll")]
		internal static extern IntPtr GetDesktopWindow();

		[DllImport("user32.dll")]
		internal static extern IntPtr GetDC(IntPtr ptr);

		[DllImport("user32.dll")]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		/// <summary>
		/// This is the GetDeviceCaps index for logical pixels per inch across the screen width.
		/// </summary>
		const int LOGPIXELSX = 88;

		/// <summary>
		/// Reads the horizontal DPI from a device context of the desktop window and releases the
		/// context at once. Every pixel and point conversion below calls this, so each conversion
		/// repeats these Win32 calls.
		/// </summary>
		internal static int GetDPI() {
			IntPtr desktop = GetDesktopWindow();
			IntPtr hdc = GetDC(desktop);
			int dpi = GetDeviceCaps(hdc, LOGPIXELSX);
			ReleaseDC(desktop, hdc);
			return dpi;
		}

		/// <summary>
		/// Rows are 20 pixels high from Excel version 12 on, and also while OfficeAppVersion is
		/// still 0; otherwise they are 17.
		/// </summary>
		internal static float PixelsPerCellHeight() {
			if (Utils.OfficeExcelVersion >= 12.0F || Utils.OfficeAppVersion == 0F) { // 12.0 = Excel 2007, Excel 2010 is 14
				return PIXELS_PER_CELL_HEIGHT_2007;
			}
			else {
				return PIXELS_PER_CELL_HEIGHT_2003;
			}
		}

		internal static float PixelsPerCellWidth() {
			return PIXELS_PER_CELL_WIDTH;
		}

		internal static float CentimetersToInches(float cmVal) {
			return cmVal / Utils.CENTIMETERS_PER_INCH;
		}

		internal static float InchesToCentimeters(float inchVal) {
			return inchVal * Utils.CENTIMETERS_PER_INCH;
		}

		/// <summary>
		/// Example at 96 DPI: 96 pixels × 72 / 96 = 72 points.
		/// </summary>
		internal static float PixelsToPoints(float pixelsValue) {
			return pixelsValue * (POINTS_PER_INCH / Utils.GetDPI());
		}

		internal static float PointsToPixels(float pointsValue) {
			return pointsValue / (POINTS_PER_INCH / Utils.GetDPI());
		}

		/// <summary>
		/// The result is truncated toward zero, so 39 pixels with 20-pixel rows is 1 row.
		/// </summary>
		internal static int PixelsToRows(float pixelsValue) {
			return (int)(pixelsValue / PixelsPerCellHeight());
		}

		internal static float RowsToPixels(int rowsValue) {
			return rowsValue * PixelsPerCellHeight();
		}

		internal static int PixelsToColumns(float pixelsValue) {
			return (int)(pixelsValue / PixelsPerCellWidth());
		}

		internal static float ColumnsToPixels(int columnsValue) {
			return columnsValue * PixelsPerCellWidth();
		}

		//Utilities to convert to points (default)
		internal static float InchesToPoints(float inchesValue) {
			return POINTS_PER_INCH * inchesValue;
		}

		internal static float PointsToInches(float pointsValue) {
			return pointsValue / POINTS_PER_INCH;
		}

		internal static float CentimetersToPoints(float centimetersValue) {
			return Utils.InchesToPoints(centimetersValue / CENTIMETERS_PER_INCH);
		}

		internal static float PointsToCentimeters(float pointsValue) {
			return Utils.PointsToInches(pointsValue) * CENTIMETERS_PER_INCH;
		}

		/// <summary>
		/// Unknown units, including FIXED_SIZE_EXCELCELL if passed here directly, return 1 instead
		/// of throwing. The width and height wrappers handle cell units before calling this.
		/// </summary>
		private static float NonCellUnitsToPoints(EnumScaleFixedSizeUnit sizeUnit, float oriValue) {
			switch (sizeUnit) {
				case EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
					return Utils.PixelsToPoints(oriValue);
				case EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
					return Utils.InchesToPoints(oriValue);
				case EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
					return Utils.CentimetersToPoints(oriValue);
				case EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
					return oriValue;
				default:
					return 1F;
			}
		}

		/// <summary>
		/// Cells convert through pixels: 2 cells wide at 96 DPI are 2 × 64 = 128 pixels, which is
		/// 96 points.
		/// </summary>
		internal static float OtherUnitsToPointsWidth(EnumScaleFixedSizeUnit sizeUnit, float oriValue) {
			if (sizeUnit == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
				return Utils.PixelsToPoints(oriValue * PixelsPerCellWidth());
			}
			return Utils.NonCellUnitsToPoints(sizeUnit, oriValue);
		}

		internal static float OtherUnitsToPointsHeight(EnumScaleFixedSizeUnit sizeUnit, float oriValue) {
			if (sizeUnit == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
				return Utils.PixelsToPoints(oriValue * PixelsPerCellHeight());
			}
			return Utils.NonCellUnitsToPoints(sizeUnit, oriValue);
		}

		private static float PointsToNonCellUnits(EnumScaleFixedSizeUnit sizeUnit, float pointsValue) {
			switch (sizeUnit) {
				case EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL:
					return Utils.PointsToPixels(pointsValue);
				case EnumScaleFixedSizeUnit.FIXED_SIZE_INCH:
					return Utils.PointsToInches(pointsValue);
				case EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER:
					return Utils.PointsToCentimeters(pointsValue);
				case EnumScaleFixedSizeUnit.FIXED_SIZE_POINT:
					return pointsValue;
				default:
					return 1F;
			}
		}

		/// <summary>
		/// Cells: points are converted to pixels at screen DPI and divided by 64 pixels per column,
		/// so 96 points at 96 DPI is 2 columns.
		/// </summary>
		internal static float PointsToOtherUnitsWidth(EnumScaleFixedSizeUnit sizeUnit, float pointsValue) {
			if (sizeUnit == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
				return Utils.PointsToPixels(pointsValue) / Utils.PixelsPerCellWidth();
			}
			return Utils.PointsToNonCellUnits(sizeUnit, pointsValue);
		}

		/// <summary>
		/// Rows: points are converted to pixels and divided by PixelsPerCellHeight, so 60 points at
		/// 96 DPI is 80 pixels, or 4 rows of 20.
		/// </summary>
		internal static float PointsToOtherUnitsHeight(EnumScaleFixedSizeUnit sizeUnit, float pointsValue) {
			if (sizeUnit == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
				return Utils.PointsToPixels(pointsValue) / Utils.PixelsPerCellHeight();
			}
			return Utils.PointsToNonCellUnits(sizeUnit, pointsValue);
		}

		/// <summary>
		/// Converts between cells, centimetres, inches, pixels and points by going through points.
		/// From centimetres or inches, results in cells, pixels and points are rounded to whole
		/// numbers away from zero; conversions from pixels or points are not rounded. Same-unit and
		/// unknown pairs return the value unchanged. Example at 96 DPI: 1 inch to cells wide is 72
		/// points, 96 pixels, 1.5 cells, rounded to 2.
		/// </summary>
		internal static decimal ConvertFixedUnits(EnumScaleFixedSizeUnit fromUnits, EnumScaleFixedSizeUnit toUnits, decimal value, bool width) {
			if (fromUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
				if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER) {
					if (width) {
						return (decimal)Utils.PointsToCentimeters(Utils.OtherUnitsToPointsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value));
					}
					else {
						return (decimal)Utils.PointsToCentimeters(Utils.OtherUnitsToPointsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value));
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH) {
					if (width) {
						return (decimal)Utils.PointsToInches(Utils.OtherUnitsToPointsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value));
					}
					else {
						return (decimal)Utils.PointsToInches(Utils.OtherUnitsToPointsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value));
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL) {
					if (width) {
						return (decimal)Utils.PointsToPixels(Utils.OtherUnitsToPointsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value));
					}
					else {
						return (decimal)Utils.PointsToPixels(Utils.OtherUnitsToPointsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value));
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT) {
					if (width) {
						return (decimal)Utils.OtherUnitsToPointsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value);
					}
					else {
						return (decimal)Utils.OtherUnitsToPointsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value);
					}
				}
				else {
					return value;
				}
			}
			else if (fromUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER) {
				if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
					if (width) {
						return Math.Round((decimal)Utils.PointsToOtherUnitsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, Utils.CentimetersToPoints((float)value)), 0, MidpointRounding.AwayFromZero);
					}
					else {
						return Math.Round((decimal)Utils.PointsToOtherUnitsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, Utils.CentimetersToPoints((float)value)), 0, MidpointRounding.AwayFromZero);
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH) {
					return (decimal)Utils.CentimetersToInches((float)value);
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL) {
					return Math.Round((decimal)Utils.PointsToPixels(Utils.CentimetersToPoints((float)value)), 0, MidpointRounding.AwayFromZero);
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT) {
					return Math.Round((decimal)Utils.CentimetersToPoints((float)value), 0, MidpointRounding.AwayFromZero);
				}
				else {
					return value;
				}
			}
			else if (fromUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH) {
				if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
					if (width) {
						return Math.Round((decimal)Utils.PointsToOtherUnitsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, Utils.InchesToPoints((float)value)), 0, MidpointRounding.AwayFromZero);
					}
					else {
						return Math.Round((decimal)Utils.PointsToOtherUnitsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, Utils.InchesToPoints((float)value)), 0, MidpointRounding.AwayFromZero);
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER) {
					return (decimal)Utils.InchesToCentimeters((float)value);
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL) {
					return Math.Round((decimal)Utils.PointsToPixels(Utils.InchesToPoints((float)value)), 0, MidpointRounding.AwayFromZero);
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT) {
					return Math.Round((decimal)Utils.InchesToPoints((float)value), 0, MidpointRounding.AwayFromZero);
				}
				else {
					return value;
				}
			}
			else if (fromUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL) {
				if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
					if (width) {
						return (decimal)Utils.PointsToOtherUnitsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, Utils.PixelsToPoints((float)value));
					}
					else {
						return (decimal)Utils.PointsToOtherUnitsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, Utils.PixelsToPoints((float)value));
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER) {
					return (decimal)Utils.PointsToCentimeters(Utils.PixelsToPoints((float)value));
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH) {
					return (decimal)Utils.PointsToInches(Utils.PixelsToPoints((float)value));
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT) {
					return (decimal)Utils.PixelsToPoints((float)value);
				}
				else {
					return value;
				}
			}
			else if (fromUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_POINT) {
				if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL) {
					if (width) {
						return (decimal)Utils.PointsToOtherUnitsWidth(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value);
					}
					else {
						return (decimal)Utils.PointsToOtherUnitsHeight(EnumScaleFixedSizeUnit.FIXED_SIZE_EXCELCELL, (float)value);
					}
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_CENTIMETER) {
					return (decimal)Utils.PointsToCentimeters((float)value);
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_INCH) {
					return (decimal)Utils.PointsToInches((float)value);
				}
				else if (toUnits == EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL) {
					return (decimal)Utils.PointsToPixels((float)value);
				}
				else {
					return value;
				}
			}
			else {
				return value;
			}
		}

		/// <summary>
		/// Converts the value, then clamps it into minValue..maxValue; for example, a result of 120
		/// with a maximum of 100 gives 100.
		/// </summary>
		internal static decimal ConvertFixedUnitsAndGetValue(EnumScaleFixedSizeUnit fromUnits, EnumScaleFixedSizeUnit toUnits, decimal value, bool width, decimal minValue, decimal maxValue) {
			decimal convertedValue = ConvertFixedUnits(fromUnits, toUnits, value, width);
			if (convertedValue > maxValue) {
				convertedValue = maxValue;
			}
			else if (convertedValue < minValue) {
				convertedValue = minValue;
			}
			return convertedValue;
		}

		/// <summary>
		/// With lockAspectRatio, the smaller percentage is used for both sides, so 200 × 100 points
		/// at 150% and 80% becomes 160 × 80. Unlocked, each side uses its own percentage, giving
		/// 300 × 80.
		/// </summary>
		internal static void ScalePointSize(
			float origWidth, float origHeight,
			int widthRatio, int heightRatio, bool lockAspectRatio,
			out float widthInPoints, out float heightInPoints) {
			if (lockAspectRatio) {
				float ratio = Math.Min((float)widthRatio, (float)heightRatio);
				widthInPoints = origWidth * (ratio / 100F);
				heightInPoints = origHeight * (ratio / 100F);
			}
			else {
				widthInPoints = origWidth * (widthRatio / 100F);
				heightInPoints = origHeight * (heightRatio / 100F);
			}
		}

		//Logging
		internal static void LogEnvironment() {
            // Logs, in this order and as information entries: the version with 32- or 64-bit
            // build, the assembly name, the runtime, the application domain, the operating system
            // and the WSDL version.
            Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
                    "BelraBex.Utils.LogEnvironment", "Version: " + GetEVRELOROfficeString(Utils.Is64BitInstallation() ? "MOZ_FULL_VERSION_64" : "MOZ_FULL_VERSION_32", Utils.Version, Utils.Build));
            Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
				"BelraBex.Utils.LogEnvironment",
				"Assembly name: " + Assembly.GetExecutingAssembly().GetName().ToString());
			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
				"BelraBex.Utils.LogEnvironment",
				"Microsoft .NET Common Language Runtime (CLR) version: " + Environment.Version.ToString());
			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
				"BelraBex.Utils.LogEnvironment",
				"Application Domain: " + AppDomain.CurrentDomain.FriendlyName);
			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
				"BelraBex.Utils.LogEnvironment",
				"Operating system version: " + System.Environment.OSVersion.ToString());
			Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Information,
				"BelraBex.Utils.LogEnvironment",
				"Client WSDL version: " + WebServicesHelper.WebServicesWSDLVersion);
		}

		//Misc
		internal static object GetResourceObject(string resourceName) {
			return _resourceManager.GetObject(resourceName);
		}

		/// <summary>
		/// The pattern is non-greedy, so '&lt;b&gt;x&lt;/b&gt;' loses each tag separately instead
		/// of everything from the first '&lt;' to the last '&gt;'.
		/// </summary>
		private static Regex _removeHTMLRegex = new Regex("<.*?>", RegexOptions.Compiled);

		/// <summary>
		/// Tags are removed before entities are decoded, so an encoded '&amp;lt;b&amp;gt;' survives
		/// as the text '&lt;b&gt;'. For example, '&lt;i&gt;A &amp;amp; B&lt;/i&gt;' gives 'A &amp;
		/// B'.
		/// </summary>
		internal static string StripHTMLTags(string inputString) {
			return WebUtility.HtmlDecode(_removeHTMLRegex.Replace(inputString, string.Empty));
		}

		/// <summary>
		/// Removes CR and LF characters without inserting spaces, so a line break between 'a' and
		/// 'b' gives 'ab'.
		/// </summary>
		internal static string StripLineBreaks(string inputString) {
			string tmp = inputString.Replace("\r", string.Empty);
			return tmp.Replace("\n", string.Empty);
		}

		/// <summary>
		/// Reads a size stored in a document: with the invariant culture first, then with the current
		/// culture that older documents were written under.
		/// </summary>
		internal static float ParseStoredFloat(string text) {
			// Example: '1.5' parses under the invariant culture. '1,5' does not, because
			// NumberStyles.Float allows no group separator, so it then parses under a culture with
			// a decimal comma as 1.5. Text that fails both throws FormatException to the caller.
			float value;
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return value;
			return float.Parse(text);
		}

		/// <summary>
		/// The double-precision form of <see cref="ParseStoredFloat"/>.
		/// </summary>
		internal static double ParseStoredDouble(string text) {
			double value;
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return value;
			return double.Parse(text);
		}

		/// <summary>
		/// Computes the top-left position of a PowerPoint object in points. CenterOnSlide centers
		/// it directly. Otherwise an anchor point is chosen from HorizontalFrom and VerticalFrom,
		/// the configured offsets are converted to points, and offsets from right or bottom anchors
		/// are negated so they move the object inward. Combinations not matched below keep the
		/// anchor at 0,0 but still apply any sign change. Example: a top-right anchor, slide width
		/// 720, object width 200 and a 10-point offset give a left of 720 - 200 - 10 = 510.
		/// </summary>
		internal static void GetObjectLocation(DisplaySettings displaySettings,
			float objectWidth, float objectHeight,
			float slideWidth, float slideHeight,
			out float leftLocation, out float topLocation) {
			float workingLeftLoc = 0, workingTopLoc = 0;
			float workingObjectWidth = 0, workingObjectHeight = 0;

			if (displaySettings.PowerPointDisplaySettings.CenterOnSlide) {
				leftLocation = slideWidth / 2 - objectWidth / 2;
				topLocation = slideHeight / 2 - objectHeight / 2;
				return;
			}

			// Despite their names, these two variables hold the horizontal and vertical offsets in
			// points, not the object's size.
			workingObjectWidth = Utils.OtherUnitsToPointsWidth(displaySettings.PowerPointDisplaySettings.HorizontalOffsetSizeUnit, displaySettings.PowerPointDisplaySettings.HorizontalOffset);
			workingObjectHeight = Utils.OtherUnitsToPointsHeight(displaySettings.PowerPointDisplaySettings.VerticalOffsetSizeUnit, displaySettings.PowerPointDisplaySettings.VerticalOffset);

			if (displaySettings.PowerPointDisplaySettings.HorizontalFrom == EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT) {
				if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT) {
					workingLeftLoc = workingTopLoc = 0;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_CENTER) {
					workingLeftLoc = 0;
					workingTopLoc = slideHeight / 2;
				}
			}
			if (displaySettings.PowerPointDisplaySettings.HorizontalFrom == EnumReferencePosition.REFERENCE_POSITION_TOP_RIGHT) {
				if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_TOP_RIGHT) {
					workingLeftLoc = slideWidth - objectWidth;
					workingTopLoc = 0;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_CENTER) {
					workingLeftLoc = slideWidth - objectWidth;
					workingTopLoc = slideHeight / 2;
				}
				// Right-side anchors subtract the horizontal offset, pulling the object left from
				// the slide edge.
				workingObjectWidth *= -1;
			}
			if (displaySettings.PowerPointDisplaySettings.HorizontalFrom == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_LEFT) {
				if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_LEFT) {
					workingLeftLoc = 0;
					workingTopLoc = slideHeight - objectHeight;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_CENTER) {
					workingLeftLoc = 0;
					workingTopLoc = slideHeight / 2 - objectHeight;
				}
				workingObjectHeight *= -1;
			}
			if (displaySettings.PowerPointDisplaySettings.HorizontalFrom == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_RIGHT) {
				if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_RIGHT) {
					workingLeftLoc = slideWidth - objectWidth;
					workingTopLoc = slideHeight - objectHeight;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_CENTER) {
					workingLeftLoc = slideWidth - objectWidth;
					workingTopLoc = slideHeight / 2 - objectHeight;
				}
				workingObjectWidth *= -1;
				workingObjectHeight *= -1;
			}
			if (displaySettings.PowerPointDisplaySettings.HorizontalFrom == EnumReferencePosition.REFERENCE_POSITION_CENTER) {
				if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT) {
					workingLeftLoc = slideWidth / 2;
					workingTopLoc = 0;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_TOP_RIGHT) {
					workingLeftLoc = slideWidth / 2 - objectWidth;
					workingTopLoc = 0;
					workingObjectWidth *= -1;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_LEFT) {
					workingLeftLoc = slideWidth / 2;
					workingTopLoc = slideHeight - objectHeight;
					workingObjectHeight *= -1;
				}
				else if (displaySettings.PowerPointDisplaySettings.VerticalFrom == EnumReferencePosition.REFERENCE_POSITION_BOTTOM_RIGHT) {
					workingLeftLoc = slideWidth / 2 - objectWidth;
					workingTopLoc = slideHeight - objectHeight;
					workingObjectWidth *= -1;
					workingObjectHeight *= -1;
				}
				else {
					workingLeftLoc = slideWidth / 2;
					workingTopLoc = slideHeight / 2;
				}
			}

			leftLocation = workingObjectWidth + workingLeftLoc;
			topLocation = workingObjectHeight + workingTopLoc;
		}

		/// <summary>
		/// Sets credentials on the web services proxy. For the current Windows user with no
		/// password, the process's default credentials are used, and are also passed to the HTTP
		/// proxy. With a password, the bare user name, that password and the current domain are
		/// used. Any other user is split into domain and name with GetNTDomain and GetNTLoginID.
		/// Errors are shown through DisplayEVRELOROfficeSystemError and return false.
		/// </summary>
		internal static bool SetWebServicesCredentials(MSTRWS webServices, string userName, string password) {
			try {
				NetworkCredential credential = null;
				if (IsCurrentNTLoginID(userName)) {
					// If the username is the current network user, we should fill in the credentials from the
					// OS.
					if (password == null || password.Length == 0) {
						webServices.Credentials = CredentialCache.DefaultCredentials;
						if (webServices.Proxy != null) {
							webServices.Proxy.Credentials = webServices.Credentials;
						}
						Logger.WriteLogEntry(Logger.EventCategory.Miscellaneous, Logger.EventType.Security,
							"BelraBex.Utils.SetWebServicesCredentials", "Set Web Services credentials for user '" + userName + "' on server '" + GetWebServicesServerName(webServices.Url) + "'");
						return true;
					}
					// Also use the passed in password with the domain and current NT username.
					credential = new NetworkCredential(Utils.GetNTLoginID(userName), password, Environment.UserDomainName);
					return SetWebServicesCredentials(webServices, credential);
				}
				// Use the passed in domain, username and password.
				credential = new NetworkCredential(Utils.GetNTLoginID(userName), password, Utils.GetNTDomain(userName));
				return SetWebServicesCredentials(webServices, credential);
			} catch (Exception x) {
				DisplayEVRELOROfficeSystemError(x);
				return false;
			}
		}

		/// <summary>
		/// NetworkCredential.GetCredential returns the credential itself, so
		/// webServices.Credentials becomes exactly this credential. It is copied to the HTTP proxy
		/// when one is set. The log line names the server from the configured web services URL.
		/// </summary>
		internal static bool SetWebServicesCredentials(MSTRWS webServices, NetworkCredential credential) {
			try {
				webServices.Credentials = credential.GetCredential(new Uri(webServices.Url), string.Empty);
				if (webServices.Proxy != null) {
					webServices.Proxy.Credentials = webServices.Credentials;
				}

				if (credential.Domain.Length > 0) {
					Logger.WriteLogEntry("Miscellaneous", "Security", "BelraBex.Utils.SetWebServicesCredentials",
						"Set Web Services credentials for user '" + credential.Domain + Path.DirectorySeparatorChar +
						credential.UserName + "' on server '" + GetWebServicesServerName(Kernel.ConfigOptions.WebServicesURL) + "'");
				}
				else {
					Logger.WriteLogEntry("Miscellaneous", "Security", "BelraBex.Utils.SetWebServicesCredentials",
						"Set Web Services credentials for user '" + credential.UserName + "' on server '" + GetWebServicesServerName(Kernel.ConfigOptions.WebServicesURL) + "'");
				}
				return true;
			} catch (Exception x) {
				DisplayEVRELOROfficeSystemError(x);
				return false;
			}
		}

		internal static NetworkCredential GetWebServicesCredentials(MSTRWS webServices) {
			return webServices.Credentials.GetCredential(new Uri(webServices.Url), string.Empty);
		}

		/// <summary>
		/// Builds a compact identifier for a results window; for example, start row 1, start column
		/// 1, 100 rows and 10 columns give 'sr1_sc1_nr100_nc10'. A null window gives an empty
		/// string.
		/// </summary>
		internal static string GetWindowInfoString(MWSResultsWindow resultsWindow) {
			if (resultsWindow != null) {
				return string.Format("sr{0}_sc{1}_nr{2}_nc{3}", resultsWindow.StartRow, resultsWindow.StartCol, resultsWindow.MaxRows, resultsWindow.MaxCols);
			}
			else {
				return string.Empty;
			}
		}

		#endregion General utility methods
	}
}
