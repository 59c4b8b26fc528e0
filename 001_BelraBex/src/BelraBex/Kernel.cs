/*
 * Holds process-wide static state for the Office add-in and wraps calls to a shared web services
 * proxy, _webServices, that connect to a project, check a connection, log sessions out and start
 * an object search. Each method first sets the proxy Timeout. It then makes its call inside a
 * loop. On send or receive errors the loop retries up to WEB_SERVICES_RETRY_LIMIT times, and on
 * access-denied errors it prompts for credentials. Results are copied into the caller's Project or
 * BrowseInstance, and most failures are reported through Utils dialogs or Logger entries instead
 * of being thrown. ConnectToProject fills the SessionID that the disconnect methods later send
 * back to the server.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.Win32;
using OfficeAdapters;
using MozartAddIn.EVRELORWebServices;
using MineVio;

namespace BelraBex
	{
	/// <summary>Represents the Office Add-In kernel, and contains variables that can be accessed globally</summary>
	internal partial class Kernel
		{
		private	const	string WEB_SERVICES_UNSUPPORTED                 = "<not supported by Web Services prototype>";
		/// <summary>
		/// Fixed names for the web services directory, service, endpoint page and Office setup
		/// files; each is a literal, so every reference to one changes together.
		/// </summary>
		internal const	string WEB_SERVICES_VIRTUAL_DIRECTORY           = "CallaViaWS";
		internal const	string WEB_SERVICES_NAME                        = "mstrws";
		internal const	string WEB_SERVICES_ASSEMBLY_NAME               = "mstrws.asmx";
		internal const	string WEB_SERVICES_OFFICE_FOLDER_NAME          = "office";
		internal const	string WEB_SERVICES_OFFICE_CONFIGURATION_PAGE   = "officeinstall.htm";
		internal const	string WEB_SERVICES_OFFICE_INSTALLATION         = "setup.exe";
        internal const string WEB_SERVICES_OFFICE_INSTALLATION_MSI = "CallaViaOffice.msi";
		/// <summary>
		/// Number of extra attempts after a send or receive failure. retryCount starts at 0 and is
		/// raised only while it is below 3, so one call runs at most four times before the error is
		/// shown. Access-denied errors never count against this limit.
		/// </summary>
		internal const	int    WEB_SERVICES_RETRY_LIMIT                 = 3;
		/// <summary>
		/// Keys for property sets and properties; each string must match exactly wherever it is
		/// looked up.
		/// </summary>
		internal const	string PROPERTY_SET_FORMATTING_PAGE             = "FormattingPage";
        internal const string PROPERTY_SET_VISUALIZATION = "Visualization";
        internal const string PROPERTY_DEFAULT_VIEW_MODE = "DefaultViewMode";
        internal const string PROPERTY_AVAILABLE_VIEW_MODES = "AvailableViewModes";
        internal const string PROPERTY_VISUALIZATION_ENABLED = "VisualizationsEnabled";
        internal const string PROPERTY_VISUALIZATION_VIEW_MODE = "ViewMode";
        internal const string PROPERTY_VISUALIZATION_LIST = "VisualizationList";
        internal const string PROPERTY_SELECTED_VISUALIZATION = "SelectedVisualization";
		internal const	string FLASH_TRUSTED_CONFIG_FILE                = "EVRELOR_Office.cfg";
		// The following string is used to encode an error message
		internal const	string NOTES_ERROR                              = "!@#$%";
		internal const	string BINARY_DATA_FILE_PATH_PREFIX             = "@";
		/// <summary>
		/// Multiplier from minutes to milliseconds; for example 2 minutes gives 2 * 60000 = 120000.
		/// </summary>
		internal const	int    MINUTES_TO_MILLISECONDS                  = 60000;
		/// <summary>
		/// Backing fields exposed only through the read-only ProjectSources and PromptAnswers
		/// getters below.
		/// </summary>
		private static	ProjectSources              _projectSources;
		private static	PromptAnswers               _promptAnswers;
		/// <summary>
		/// _appAssist and _origAppAssist are independent slots: setting ApplicationAssistant leaves
		/// OrigApplicationAssistant unchanged, so callers that need both must set each one.
		/// </summary>
		private static	ApplicationAssistant        _appAssist;
		private static	ApplicationAssistant        _origAppAssist;

		/// <summary>Gets the used prompt keys. Only used by the Office add-in</summary>
		internal	static	System.Collections.Hashtable    UsedPromptKeys  { get { return _usedPromptKeys; } }
		/// <summary>Gets the project sources.</summary>
		internal	static	ProjectSources                  ProjectSources  { get { return _projectSources; } }
		/// <summary>Gets the prompt answers.</summary>
		internal	static	PromptAnswers                   PromptAnswers   { get { return _promptAnswers; } }
		/// <summary>Gets the configuration options for the Office add-in, and its add-ins</summary>
		internal	static	ConfigOptions                   ConfigOptions   { get { return _configOptions; } }
		/// <summary>Gets the connection info objects.</summary>
		///	<returns>A cache of ConnectionInfo objects for the Office add-in</returns>
		internal	static	ConnectionInfos                 ConnectionInfos { get { return _connectionInfos; } }
		/// <summary>Get/set the Office application assistant</summary>
		internal	static	ApplicationAssistant            ApplicationAssistant
			{
			get { return _appAssist; }
			set { _appAssist = value; }
			}
		/// <summary>Get/set the original Office application assistant</summary>
		internal	static	ApplicationAssistant            OrigApplicationAssistant
			{
			get { return _origAppAssist; }
			set { _origAppAssist = value; }
			}
		/// <summary>Gets the Web Services miscellaneous info properties</summary>
		internal	static	MWSInfoProperty[] WebServicesInfoProperties
			{
			get
				{
				// Each read runs GetWebServicesInfoProperties before returning the field, so
				// reading this property in a loop repeats that call every time.
				GetWebServicesInfoProperties();
				return _webServicesInfoProperties;
				}
			}
		/// <summary>Gets the Web Services functionality properties</summary>
		internal	static	MWSFunctionalityProperty[] WebServicesFunctionalityProperties
			{
			get
				{
				// Same pattern as above: every read calls GetWebServicesFunctionalityProperties
				// first, then returns the field.
				GetWebServicesFunctionalityProperties();
				return _webServicesFunctionalityProperties;
				}
			}
		/// <summary>Returns whether errors occurred while getting application properties from the server</summary>
		internal static	bool            PropertiesFailure   { get { return _propertiesFailure; } }
		/// <summary>Returns whether the Office add-in is initialized</summary>
		internal static	bool            IsInitialized       { get { return _isInitialized; } }
		/// <summary>Gets the location of the office.htm configuration page</summary>
		internal static	string			OfficeInstallURL    { get { return _officeInstallURL; } }

		/// <summary>Connects to the specified project</summary>
		/// <param name="projectSource">The connected project source to which the project belongs</param>
		/// <param name="project">The project to make connect</param>
		/// <param name="dialog">The dialog that is calling this method</param>
		/// <returns>Connect status</returns>
		internal static	bool ConnectToProject(ConnectedProjectSource projectSource, Project project, Form dialog)
			{
			// The first attempt passes both flags as true. A license compliance error below
			// rebuilds this object with the first argument false and tries again.
			MWSConnectInfo connInfo = WebServicesHelper.CreateMWSConnectionObject(project, true, true);
			MWSProjectSessionInfo sessionInfo = null;
			int retryCount = 0;

			// The browse timeout stays set on the shared proxy after this method returns, until
			// another method sets its own timeout.
			_webServices.Timeout = BrowseTimeout();
			try
				{
				MineVio.CredentialsDialog credentialsDialog = null;
				bool connecting = true;
				// Only the NT credential and integrated modes put the source's login and password
				// on the proxy before the first call.
				if (projectSource.AuthenticationMode == EnumMWSAuthMode.MWSNTCredential || projectSource.AuthenticationMode == EnumMWSAuthMode.MWSIntegrated)
					SetWebServicesCredentials(projectSource.LoginID, projectSource.Password);
				// Loops until the server's ConnectToProject call returns; every other way out is a
				// return false. Once the user has cancelled the calling dialog, the next error
				// ends the loop without being shown.
				while (connecting)
					{
					try
						{
						sessionInfo = _webServices.ConnectToProject(connInfo);
						connecting = false;
						}
					catch	(SoapException soapErr)
						{
						if	(dialog != null && dialog.DialogResult == DialogResult.Cancel)
							{
							return false;
							}
						// A license compliance error is shown and then retried with a rebuilt
						// connInfo; any other SOAP error is shown and ends the attempt.
						if	(Utils.IsLicenseComplianceError(soapErr))
							{
							Utils.DisplayEVRELOROfficeSOAPError(dialog, soapErr);
							connInfo = WebServicesHelper.CreateMWSConnectionObject(project, false, true);
							}
						else
							{
							Utils.DisplayEVRELOROfficeSOAPError(dialog, soapErr);
							return false;
							}
						}
					catch	(WebException webErr)
						{
						if	(dialog != null && dialog.DialogResult == DialogResult.Cancel)
							return false;
						// On access denied, one credentials dialog is created and then reused with
						// its password cleared. OK retries the call and any other result gives up;
						// this branch has no retry limit.
						if	(Utils.IsAccessDeniedError(webErr))
							{
							if	(credentialsDialog == null)
								credentialsDialog = new MineVio.CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							else
								credentialsDialog.Password = string.Empty;
							if	(credentialsDialog.ShowDialog(dialog) != DialogResult.OK)
								return false;
							}
						else
							{
							// Example: three send or receive failures raise retryCount to 3. The
							// fourth failure fails this test, so it is shown to the user.
							if	(Utils.IsSendOrReceiveError(webErr) && retryCount < WEB_SERVICES_RETRY_LIMIT)
								{
								++retryCount;
								}
							else
								{
								Utils.DisplayEVRELOROfficeWebError(dialog, webErr);
								return false;
								}
							}
						}
					}

				Folder folder = null;
				// From here on sessionInfo arrays are used without null checks; a null Folders
				// array throws and is reported by the general catch at the end.
				project.Status = sessionInfo.ProjectStatus;

				// Each server folder becomes a Folder. For the special kinds, the folder is
				// attached to the project and its real server path is saved on the project. Its
				// Path and FolderName are then replaced by a localized display string. Folders of
				// other types are built and then dropped.
				for	(int i = 0; i < sessionInfo.Folders.Length; i++)
					{
					folder = new Folder();
					folder.FolderID = sessionInfo.Folders[i].ObjectInfo.ObjID;
					folder.FolderName = sessionInfo.Folders[i].ObjectInfo.ObjName;
					folder.Access = WebServicesHelper.ToString(sessionInfo.Folders[i].ObjectInfo.ObjAccessRights);
					folder.CreationTime = Utils.AdjustServerTime(sessionInfo.Folders[i].ObjectInfo.ObjCreationTime);
					folder.Description = sessionInfo.Folders[i].ObjectInfo.ObjDescription;
					folder.IsHidden = sessionInfo.Folders[i].ObjectInfo.ObjIsHidden;
					folder.ModificationTime = Utils.AdjustServerTime(sessionInfo.Folders[i].ObjectInfo.ObjModificationTime);
					folder.Owner = sessionInfo.Folders[i].ObjectInfo.ObjOwner;
					folder.Path = sessionInfo.Folders[i].ObjectInfo.ObjPath;
					folder.ParentFolderID = sessionInfo.Folders[i].ObjectInfo.ObjParentFolderID;
					if	(sessionInfo.Folders[i].FolderType == EnumMWSProjectFolder.MWSProfileReportsFolder)
						{
						project.MyReportsFolder = folder;
						project.MyReportsFolderPath = folder.Path;
						folder.Path = Utils.GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER");
						folder.FolderName = Utils.GetEVRELOROfficeString("MOZ_MY_REPORTS_FOLDER");
						}
					else if	(sessionInfo.Folders[i].FolderType == EnumMWSProjectFolder.MWSPublicReportsFolder)
						{
						project.SharedReportsFolder = folder;
						project.SharedReportsFolderPath = folder.Path;
						folder.Path = Utils.GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER");
						folder.FolderName = Utils.GetEVRELOROfficeString("MOZ_SHARED_REPORTS_FOLDER");
						}
					else if	(sessionInfo.Folders[i].FolderType == EnumMWSProjectFolder.MWSRootFolder)
						{
						// The root folder is shown under the project's own name rather than a
						// localized label.
						project.RootFolder = folder;
						// The root folder path is not passed through, so it should be null.
						project.RootFolder.Path = null;
						folder.Path = string.Empty;
						folder.FolderName = project.ProjectName;
						}
					else if	(sessionInfo.Folders[i].FolderType == EnumMWSProjectFolder.MWSTemplateReportsFolder)
						{
						project.ReportObjectTemplatesFolder = folder;
						project.ReportObjectTemplatesFolderPath = folder.Path;
						folder.Path = Utils.GetEVRELOROfficeString("MOZ_CREATE_REPORT_FOLDER");
						folder.FolderName = Utils.GetEVRELOROfficeString("MOZ_CREATE_REPORT_FOLDER");
						}
					else if	(sessionInfo.Folders[i].FolderType == EnumMWSProjectFolder.MWSTemplateDocumentsFolder)
						{
						project.DocumentObjectTemplatesFolder = folder;
						project.DocumentObjectTemplatesFolderPath = folder.Path;
						folder.Path = Utils.GetEVRELOROfficeString("MOZ_CREATE_DOCUMENT_FOLDER");
						folder.FolderName = Utils.GetEVRELOROfficeString("MOZ_CREATE_DOCUMENT_FOLDER");
						}
					}
				// Without a root folder the connection counts as failed. Values already set on
				// project, such as Status and any special folders, stay set, and IsConnected is
				// not set to true.
				if	(project.RootFolder == null)
					{
					if	(dialog != null && dialog.DialogResult == DialogResult.Cancel) return false;
					Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_EMPTY_ROOT_FOLDER"));
					Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ConnectToProject", "User '" + connInfo.Login + "' failed to connect to project '" + project.ProjectName + "' on server '" + project.ProjectSource.ServerName + "'.");
					return false;
					}

				// Only the blank report and blank document IDs are taken from the well-known
				// objects; other entries are ignored.
				for	(int i = 0; i < sessionInfo.WellKnownObjects.Length; i++)
					{
					if	(sessionInfo.WellKnownObjects[i].ObjectType == EnumMWSProjectWellKnownObj.MWSBlankReport)
						{
						project.BlankReportID = sessionInfo.WellKnownObjects[i].ObjectInfo.ObjID;
						}
					else if	(sessionInfo.WellKnownObjects[i].ObjectType == EnumMWSProjectWellKnownObj.MWSBlankDocument)
						{
						project.BlankDocumentID = sessionInfo.WellKnownObjects[i].ObjectInfo.ObjID;
						}
					}
				// Session ID, session properties, settings and privileges are stored before the
				// logging loops run, so the project keeps them even if a later step throws.
				project.SessionID = sessionInfo.Session;
				project.ProjectSource.SessionProperties = sessionInfo.SessionProperties;
				project.ProjectSettings = sessionInfo.ProjectSettings;
				project.UserPrivileges = sessionInfo.UserPrivileges;
				if	(project.ProjectSource.SessionProperties != null)
					{
					Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.ConnectToProject", "Retrieved " + sessionInfo.SessionProperties.Length + " session properties for project '" + project.ProjectName + "' on server '" + project.ProjectSource.ServerName + "'");
					string value = string.Empty;
					for	(int i = 0; i < sessionInfo.SessionProperties.Length; i++)
						{
						// Null values are logged as <null>; the value string is used only for the
						// log entry.
						if	(sessionInfo.SessionProperties[i].SessionPropertyValue == null)
							value = "<null>";
						else
							value = sessionInfo.SessionProperties[i].SessionPropertyValue.ToString();
						// Convert.ToInt32 returns 0 for a null value and throws on text that is
						// not a number. Such an exception reaches the general catch, and the
						// connect fails.
						if	(sessionInfo.SessionProperties[i].SessionPropertyFlag == EnumMWSProjectSessionProperty.MWSProjectAnswerRestriction)
							project.AnswerRestriction = Convert.ToInt32(sessionInfo.SessionProperties[i].SessionPropertyValue);
						Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.ConnectToProject", sessionInfo.SessionProperties[i].SessionPropertyFlag.ToString() + " = " + value);
						}
					}
				if	(project.ProjectSettings != null)
					{
					Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.ConnectToProject", "Retrieved " + sessionInfo.ProjectSettings.Length + " project settings for project '" + project.ProjectName + "' on server '" + project.ProjectSource.ServerName + "'");
					string value = string.Empty;
					for	(int i = 0; i < sessionInfo.ProjectSettings.Length; i++)
						{
						if (sessionInfo.ProjectSettings[i].SettingValue == null)
							value = "<null>";
						else
							value = sessionInfo.ProjectSettings[i].SettingValue.ToString();
						Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.ConnectToProject", sessionInfo.ProjectSettings[i].SettingFlag.ToString() + " = " + value);
						}
					}
				if	(project.UserPrivileges != null)
					{
					Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.ConnectToProject", "Retrieved " + sessionInfo.UserPrivileges.Length + " user privileges for project '" + project.ProjectName + "', user '" + project.ProjectSource.LoginID + "' on server '" + project.ProjectSource.ServerName + "'");
					string value = string.Empty;
					for	(int i = 0; i < sessionInfo.UserPrivileges.Length; i++)
						{
						if (sessionInfo.UserPrivileges[i].PrivValue == null)
							value = "<null>";
						else
							value = sessionInfo.UserPrivileges[i].PrivValue.ToString();
						Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.Kernel.ConnectToProject", sessionInfo.UserPrivileges[i].PrivFlag.ToString() + " = " + value);
						}
					}
				// The session locale comes from Excel's numeric format locale, not from the server
				// response.
				project.SessionLocale = Utils.GetExcelNumericFormatLocaleName();
				Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ConnectToProject", "User '" + connInfo.Login + "' connected to project '" + project.ProjectName + "' on server '" + project.ProjectSource.ServerName + "'.  Session locale is " + project.SessionLocale + " (" + Utils.GetLocaleID(project.SessionLocale) + ")");
				// IsConnected is set to true only here, after every earlier step has passed.
				project.IsConnected = true;
				return true;
				}
			catch	(SoapException soapErr)
				{
				// Errors are shown only if the user has not cancelled the calling dialog; a null
				// dialog counts as not cancelled.
				if	(dialog == null || dialog.DialogResult != DialogResult.Cancel)
					{
					Utils.DisplayEVRELOROfficeSOAPError(dialog, soapErr);
					}
				return false;
				}
			catch	(Exception ex)
				{
				if	(dialog == null || dialog.DialogResult != DialogResult.Cancel)
					{
					Utils.DisplayEVRELOROfficeError(dialog, ex.Message);
					Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ConnectToProject", "User '" + connInfo.Login + "' failed to connect to project '" + project.ProjectName + "' on server '" + project.ProjectSource.ServerName + "'.");
					}
				return false;
				}
			}

		/// <summary>Connects to the Web Services interface, without connecting to a project</summary>
		/// <param name="project">The project to make connect</param>
		/// <param name="dialog">The dialog that is calling this method</param>
		/// <returns>Connect status</returns>
		internal	static	bool Connect(Project project, Form dialog)
			{
			// This method uses the execute timeout; the other methods here use the browse timeout.
			_webServices.Timeout = ExecuteTimeout();
			try
				{
				string sessionID = string.Empty;
				// Both flags are false here, unlike the first attempt in ConnectToProject.
				MWSConnectInfo connInfo = WebServicesHelper.CreateMWSConnectionObject(project, false, false);
				MineVio.CredentialsDialog credentialsDialog = null;
				// connected means that the method is still trying: it starts true and becomes
				// false after the first successful Connect call.
				bool connected = true;
				int	retryCount = 0;
				while (connected)
					{
					try
						{
						sessionID = _webServices.Connect(connInfo);
						connected = false;
						}
					catch	(WebException webErr)
						{
						// No error dialog is shown in this method. Failures are only written to
						// the log and reported through the false return; the one exception is the
						// credentials prompt.
						if	(Utils.IsAccessDeniedError(webErr))
							{
							if	(credentialsDialog == null)
								credentialsDialog = new MineVio.CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							else
								credentialsDialog.Password = string.Empty;
							if	(credentialsDialog.ShowDialog(dialog) != DialogResult.OK)
								return false;
							}
						else if	(Utils.IsSendOrReceiveError(webErr) && retryCount < WEB_SERVICES_RETRY_LIMIT)
							{
							++retryCount;
							}
						else
							{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.Connect", "Failed to verify credentials: " + webErr.Message);
							return false;
							}
						}
					catch	(SoapException soapErr)
						{
						// ReconnectSession decides whether the SOAP error can be recovered. If it
						// can, connInfo is rebuilt from the project and the call repeats, with no
						// limit on how many times this happens.
						if	(ReconnectSession(soapErr, project, true))
							{
							connInfo = WebServicesHelper.CreateMWSConnectionObject(project, false, false);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.Connect", "Inactive session was reconnected for project '" + project.ProjectName + "'");
							}
						else
							{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.Connect", "Failed to verify credentials: " + Utils.GetSOAPErrorMessage(soapErr));
							return false;
							}
						}
					}
				}
			catch	(Exception ex)
				{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.Connect", "Failed to connect to project " + project.ProjectName + ": " + ex.Message);
				return false;
				}
			// Reached only when the loop ended through a successful call.
			return true;
			}

		/// <summary>Logout from the ProjectSource, the active sessions</summary>
		/// <param name="projectSource">The connected project source whose projects to log out</param>
		internal	static	void DisconnectFromProjectSource(ConnectedProjectSource projectSource)
			{
			// Logs out every session of the source in a single Disconnect call.
			_webServices.Timeout = BrowseTimeout();
			int retryCount = 0;
			Project project;
			int i = 0;
			int ii = 0;
			int index = 0;
			// Count the number of valid sessions
			for	(i = 0; i < projectSource.Projects.Count; i++)
				{
				// Two passes over the projects: the first counts those with a session ID, the
				// second copies those IDs. This sizes the array exactly, with no null slots.
				// Example: three projects, two with sessions, give an array of length 2.
				project = projectSource.Projects.Item(i);
				if	(project.SessionID != null)
					ii ++;
				}
			// Create and populate the array of session IDs
			if	(ii > 0)
				{
				// When no project has a session, nothing is sent to the server and no project
				// state is reset.
				string[] sessionIDs = new string[ii];
				for	(i = 0; i < projectSource.Projects.Count; i++)
					{
					project = projectSource.Projects.Item(i);
					if	(project.SessionID != null)
						sessionIDs[index++] = project.SessionID;
					}
				try
					{
					MineVio.CredentialsDialog credentialsDialog = null;
					bool disconnecting = true;
					while (disconnecting)
						{
						try
							{
							_webServices.Disconnect(sessionIDs);
							disconnecting = false;
							}
						catch	(WebException webErr)
							{
							if	(Utils.IsAccessDeniedError(webErr))
								{
								if	(credentialsDialog == null)
									credentialsDialog = new MineVio.CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
								else
									credentialsDialog.Password = string.Empty;
								// ShowDialog gets no owner here, because no form is passed to this
								// method.
								if	(credentialsDialog.ShowDialog() != DialogResult.OK)
									return;
								}
							else if (Utils.IsSendOrReceiveError(webErr) && retryCount < WEB_SERVICES_RETRY_LIMIT)
								{
								++retryCount;
								}
							else
								{
								Utils.DisplayEVRELOROfficeWebError(null, webErr);
								return;
								}
							}
						}
					// After a successful logout, every project in the source is reset and its
					// Disconnect is called, including projects that had no session ID.
					for	(i = 0; i < projectSource.Projects.Count; i++)
						{
						project = projectSource.Projects.Item(i);
						project.SessionID = null;
						project.IsConnected = false;
						project.Disconnect();
						}
					}
				catch	(SoapException soapErr)
					{
					// An inactive-session SOAP error is not shown, but it still skips the reset
					// loop above, so the projects keep their session IDs and connected flags.
					if	(!Utils.IsInactiveSessionError(soapErr))
						{
						Utils.DisplayEVRELOROfficeSOAPError(null, soapErr);
						}
					}
				catch	(Exception err)
					{
					Utils.DisplayEVRELOROfficeSystemError(null, err);
					}
				}
			}

		/// <summary>Logout from the Project, the active sessions</summary>
		/// <param name="project">The project to log out</param>
		internal	static	void DisconnectFromProject(Project project)
			{
			_webServices.Timeout = BrowseTimeout();
			// A one-element array lets the same Disconnect call that serves a whole source log out
			// this single session.
			string[] sessionIDs = { project.SessionID };
			int retryCount = 0;

			try
				{
				MineVio.CredentialsDialog credentialsDialog = null;
				bool disconnecting = true;
				while (disconnecting)
					{
					try
						{
						_webServices.Disconnect(sessionIDs);
						disconnecting = false;
						}
					catch	(WebException webErr)
						{
						if	(Utils.IsAccessDeniedError(webErr))
							{
							if	(credentialsDialog == null)
								credentialsDialog = new MineVio.CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							else
								credentialsDialog.Password = string.Empty;
							if	(credentialsDialog.ShowDialog() != DialogResult.OK)
								return;
							}
						else if	(Utils.IsSendOrReceiveError(webErr) && retryCount < WEB_SERVICES_RETRY_LIMIT)
							{
							++retryCount;
							}
						else
							{
							Utils.DisplayEVRELOROfficeWebError(null, webErr);
							return;
							}
						}
					}

				// The project is reset only after the server accepts the logout. Unlike
				// DisconnectFromProjectSource, project.Disconnect is not called here.
				project.SessionID = null;
				project.IsConnected = false;
				Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.ConnectToProject", "User '" + project.ProjectSource.LoginID + "' disconnected from project '" + project.ProjectName + "' on server '" + project.ProjectSource.ServerName + "'");
				}
			catch	(SoapException soapErr)
				{
				// As in DisconnectFromProjectSource, an inactive-session error is not reported,
				// and the project keeps its SessionID and IsConnected values.
				if	(!Utils.IsInactiveSessionError(soapErr))
					{
					Utils.DisplayEVRELOROfficeSOAPError(soapErr);
					}
				}
			catch	(Exception err)
				{
				Utils.DisplayEVRELOROfficeSystemError(err);
				}
			}

		/// <summary>Browse for objects on a project.</summary>
		/// <param name="dialog">The dialog that is calling this method</param>
		/// <param name="project">The project to browse for objects</param>
		/// <param name="objectName">Object name, or pattern if detailed search criteria were entered</param>
		/// <param name="objectDescription">Object description pattern, if detailed search criteria were entered</param>
		/// <param name="folderPath">Folder path, if detailed search criteria were entered</param>
		/// <param name="folderID">Folder ID, if detailed search criteria were entered</param>
		/// <param name="objectTypes">A collection of selected object types</param>
		/// <param name="objectSubtypes">A collection of selected object subtypes</param>
		/// <param name="searchFlags">Indicates whether to search only textual report objects, or all objects</param>
		/// <param name="ownerName">Owner name for restricting search results, if this information is entered in the detailed search criteria</param>
		/// <returns>A collection of items representing the found objects, including any management information</returns>
		internal	static	BrowseInstance FindObjectsAsync(
			Form dialog, Project project, string objectName, string objectDescription, string folderPath, string folderID, ObjectTypes objectTypes, ObjectSubtypes objectSubtypes, EnumMWSSearchFlags searchFlags, string ownerName, int searchLimit)
			{
			MWSBrowseInfo mwsInfo = null;
			BrowseInstance instance = new BrowseInstance();
			MWSRestriction[] mwsRestrictions = null;
			// These arrays are sized from objectTypes and objectSubtypes before the try, so a null
			// collection throws straight to the caller.
			EnumMWSObjectType[] objTypes = new EnumMWSObjectType[objectTypes.Count];
			EnumMWSObjSubType[] objSubtypes = new EnumMWSObjSubType[objectSubtypes.Count];

			// A disconnected project gets back an instance with no Project and an untouched
			// Status, and the server is not called.
			if	(!project.IsConnected)
				{
				Utils.DisplayEVRELOROfficeError(dialog, Utils.GetEVRELOROfficeString("MOZ_ERROR_RECONNECT_SESSION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return instance;
				}

			_webServices.Timeout = BrowseTimeout();
			try
				{
				instance.Project = project;
				instance.OwnerName = ownerName;
				bool doesUserNameExist;
				MWSConnectInfo connInfo = WebServicesHelper.CreateMWSConnectionObject(project);

				int restrictionCnt = 0;
				// The restriction count is one for a description if one is given, three fixed
				// slots (name, folder, max results), and one more when an owner name is given.
				// objectDescription and ownerName must not be null; a null one throws inside the
				// try and becomes MWSBrowseError.
				if	(objectDescription.Length > 0)
					restrictionCnt ++;
				if	(ownerName.Length == 0)
					{
					restrictionCnt += 3;
					doesUserNameExist = false;
					}
				else
					{
					restrictionCnt += 4;
					doesUserNameExist = true;
					}
				// Layout example: with a description and an owner there are 5 slots: 0 name, 1
				// folder, 2 max results, 3 description, 4 owner. With an owner but no description
				// there are 4 slots and the owner sits at 3; with neither there are 3.
				mwsRestrictions = new MWSRestriction[restrictionCnt];

				// Always make object name the first assignment
				mwsRestrictions[0] = new MWSRestriction();
				mwsRestrictions[0].eRestrFlag = EnumMWSSearchRestriction.MWSNamePattern;
				mwsRestrictions[0].RestrValue = objectName;
				mwsRestrictions[1] = new MWSRestriction();
				// A non-null folderID wins over folderPath; only one folder restriction is sent.
				if	(folderID != null)
					{
					mwsRestrictions[1].eRestrFlag = EnumMWSSearchRestriction.MWSFolderID;
					mwsRestrictions[1].RestrValue = folderID;
					}
				else
					{
					mwsRestrictions[1].eRestrFlag = EnumMWSSearchRestriction.MWSFolderPath;
					mwsRestrictions[1].RestrValue = folderPath;
					}
				// In lieu of providing optional parameters of the ExecuteBrowse mwsRestrictions parameter, pass EnumMWSSearchRestriction.MWSMaxResultObjects.
				mwsRestrictions[2] = new MWSRestriction();
				mwsRestrictions[2].eRestrFlag = EnumMWSSearchRestriction.MWSMaxResultObjects;
				mwsRestrictions[2].RestrValue = searchLimit.ToString();
				if	(objectDescription.Length > 0)
					{
					mwsRestrictions[3] = new MWSRestriction();
					mwsRestrictions[3].eRestrFlag = EnumMWSSearchRestriction.MWSDescriptionPattern;
					mwsRestrictions[3].RestrValue = objectDescription;
					}
				// The owner always takes the last slot, restrictionCnt - 1, so it never collides
				// with the description at index 3.
				if	(doesUserNameExist)
					{
					mwsRestrictions[restrictionCnt - 1] = new MWSRestriction();
					mwsRestrictions[restrictionCnt - 1].eRestrFlag = EnumMWSSearchRestriction.MWSObjectOwnerName;
					mwsRestrictions[restrictionCnt - 1].RestrValue = ownerName;
					}

				for	(int i = 0; i < objectTypes.Count; i++)
					{
					objTypes[i] = EnumMWSObjectType.MWSUnknown;
					objTypes[i] = objectTypes.Item(i);
					}

				for	(int i = 0; i < objectSubtypes.Count; i++)
					{
					objSubtypes[i] = EnumMWSObjSubType.MWSSubTypeUnknown;
					objSubtypes[i] = objectSubtypes.Item(i);
					}

				MineVio.CredentialsDialog credentialsDialog = null;
				bool browsing = true;
				int	retryCount = 0;
				// The requested properties are built once and reused on every retry.
				MWSObjectInfoPropertySetSpec[] requestedProperties = GetRequestedProperties();
				while (browsing)
					{
					try
						{
						// The fetch size comes from the shared configuration, not from
						// searchLimit; searchLimit only reaches the server through the max-results
						// restriction.
						mwsInfo = _webServices.ExecuteIncrementalBrowse(connInfo, mwsRestrictions, objTypes, objSubtypes, searchFlags, null, 1, _configOptions.SearchObjectsFetchSize, requestedProperties);
						browsing = false;
						}
					catch	(WebException webErr)
						{
						if	(Utils.IsAccessDeniedError(webErr))
							{
							if	(credentialsDialog == null)
								credentialsDialog = new MineVio.CredentialsDialog(BelraBex.ConfigOptions.LastWebServicesLoginID, string.Empty, string.Empty);
							else
								credentialsDialog.Password = string.Empty;
							if	(credentialsDialog.ShowDialog(dialog) != DialogResult.OK)
								{
								// Cancelling the credentials dialog marks the instance
								// MWSBrowseError, without showing a message.
								instance.Status = EnumMWSBrowseStatus.MWSBrowseError;
								return instance;
								}
							}
						else if	(Utils.IsSendOrReceiveError(webErr) && retryCount < WEB_SERVICES_RETRY_LIMIT)
							{
							++retryCount;
							}
						else
							{
							Utils.DisplayEVRELOROfficeWebError(dialog, webErr);
							instance.Status = EnumMWSBrowseStatus.MWSBrowseError;
							return instance;
							}
						}
					catch	(SoapException soapErr)
						{
						// The reason this is not in a function is becuase we need to re-create the WebServicesHelper.CreateMWSConnectionObject() parameter, which is dependent on
						// knowing about the objects on the stach, thus this has to be written explicitly each time
						if	(ReconnectSession(soapErr, project, false))
							{
							// After a successful reconnect, connInfo is rebuilt from the project
							// and the browse repeats; there is no limit on these reconnect
							// retries.
							connInfo = WebServicesHelper.CreateMWSConnectionObject(project);
							Logger.WriteLogEntry("Session", "Security", "BelraBex.Kernel.FindObjectsAsync", "Inactive session was reconnected for project '" + project.ProjectName + "'");
							}
						else
							{
							Utils.DisplayEVRELOROfficeSOAPError(dialog, soapErr);
							instance.Status = EnumMWSBrowseStatus.MWSBrowseError;
							return instance;
							}
						}
					}
			
				// Status and BrowseID are always copied from the result. Objects are built only
				// when the server reports the browse as done; otherwise ObjectInfos and ResultSize
				// are left as they were.
				if	(mwsInfo != null)
					{
					instance.Status = mwsInfo.Status;
					instance.BrowseID = mwsInfo.BrowseID;
					if	(mwsInfo.Status == EnumMWSBrowseStatus.MWSBrowseDone)
						{
						instance.ObjectInfos.Clear();
						int cntErrorDuplicateMWSInfoObjects = 0;
						if (mwsInfo.ResultSize > 0)
							{
							CreateObjectInfosFromMWSBrowseInfo(mwsInfo, project, true, instance.ObjectInfos, out cntErrorDuplicateMWSInfoObjects);
							}
						// Duplicates skipped by the helper are subtracted from the size. Example:
						// ResultSize 50 with 2 duplicates gives 48. With ResultSize 0 the helper
						// is not called, the count stays 0 and the size is 0.
						instance.ResultSize = mwsInfo.ResultSize - cntErrorDuplicateMWSInfoObjects;
						}
					}
				}
			catch	(Exception err)
				{
				// Any other failure, including one thrown by the helper, is shown and sets
				// MWSBrowseError, even if Status was already copied from the server.
				instance.Status = EnumMWSBrowseStatus.MWSBrowseError;
				Utils.DisplayEVRELOROfficeSystemError(dialog, err);
				}
			return instance;
			}
		}
	}
