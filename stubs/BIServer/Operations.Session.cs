// Stand-in for the BI server's web services: what the server says about itself, project sources and
// projects, login and sessions, passwords and trust.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal sealed partial class Operations
	{
		public MWSInfoProperty[] GetMWSInfoProperties(string clientWsdlVersion, string displayLocale)
		{
			return new[]
			{
				new MWSInfoProperty { InfoPropertyFlag = EnumMWSInfoProperty.MWSWSDLVersion, InfoPropertyValue = _data.WsdlVersion },
				new MWSInfoProperty { InfoPropertyFlag = EnumMWSInfoProperty.MWSReleaseVersion, InfoPropertyValue = _data.ReleaseVersion },
				new MWSInfoProperty { InfoPropertyFlag = EnumMWSInfoProperty.MWSBuildVersion, InfoPropertyValue = _data.BuildVersion },
				new MWSInfoProperty { InfoPropertyFlag = EnumMWSInfoProperty.MWSOfficeInstallVersion, InfoPropertyValue = _data.OfficeInstallVersion },
				new MWSInfoProperty { InfoPropertyFlag = EnumMWSInfoProperty.MWSDashboardVersion, InfoPropertyValue = _data.DashboardVersion },
			};
		}

		public MWSFunctionalityProperty[] GetMWSFunctionalityProperties(string clientWsdlVersion, string displayLocale)
		{
			return _data.Functionality.Select(f => new MWSFunctionalityProperty { FunctionPropertyFlag = f.Key, FunctionPropertyValue = f.Value }).ToArray();
		}

		public MWSOfficeInstallInfo GetMWSOfficeInstallInfo()
		{
			return new MWSOfficeInstallInfo { OfficeInstallURL = _data.OfficeInstallUrl, OfficeInstallVersion = _data.OfficeInstallVersion };
		}

		/// <summary>The account the web services run under: the user running this program.</summary>
		public string GetMWSIdentity()
		{
			return Environment.UserDomainName + "\\" + Environment.UserName;
		}

		/// <summary>
		/// Files the server hands to the client, from the data folder's resources folder; a missing
		/// file comes back with an error message and no data.
		/// </summary>
		public MWSResourceReturnInfo[] GetResources(MWSResourceRequestInfo[] arrResources)
		{
			List<MWSResourceReturnInfo> result = new List<MWSResourceReturnInfo>();
			foreach (MWSResourceRequestInfo request in arrResources ?? new MWSResourceRequestInfo[0])
			{
				MWSResourceReturnInfo info = new MWSResourceReturnInfo { RequestInfo = request };
				string relative = (request.ResourceName ?? string.Empty).Replace('\\', '/').TrimStart('/');
				string path = Path.Combine(Path.Combine(_data.Folder, "resources"), relative);
				if (relative.Length > 0 && !relative.Contains("..") && File.Exists(path))
					info.BinaryData = File.ReadAllBytes(path);
				else
					info.ErrorMsg = "The resource '" + request.ResourceName + "' was not found on the server.";
				result.Add(info);
			}
			return result.ToArray();
		}

		public MWSProjectSourceInfo[] GetProjectSources()
		{
			return _data.ProjectSources.Select(s => new MWSProjectSourceInfo
			{
				ProjSourceName = s.Name,
				ServerName = s.ServerName,
				PortNumber = s.Port,
				AuthMode = s.AuthMode
			}).ToArray();
		}

		/// <summary>The projects of the project source, for a user whose login is good.</summary>
		public MWSProjectInfo[] GetProjects(MWSConnectInfo cInfo)
		{
			Session session = Authenticate(cInfo, false);
			return session.Source.Projects.Select(p => new MWSProjectInfo { ProjectName = p.Name, ProjectDSSID = p.Id, ProjectDescription = p.Description }).ToArray();
		}

		/// <summary>Checks the login (and the project when named) and returns a session.</summary>
		public string Connect(MWSConnectInfo cInfo)
		{
			Session session = Authenticate(cInfo, false);
			_sessions[session.Id] = session;
			return session.Id;
		}

		/// <summary>
		/// Opens a session on a project and describes it: its special folders, blank report and
		/// document, the user's privileges and the project's settings. A call that asks for the licence
		/// check gets the licence compliance error: this server holds no licence for the client.
		/// </summary>
		public MWSProjectSessionInfo ConnectToProject(MWSConnectInfo cInfo)
		{
			Session session = Authenticate(cInfo, true);
			if (ConnectProperty(cInfo, EnumMWSConnectProperty.MWSCheckLicense) == "1")
				throw new ServerFault(ServerFault.LicenseOutOfCompliance,
					"Licence compliance check failed: this server holds no licence for the Office client.");
			_sessions[session.Id] = session;

			ProjectData project = session.Project;
			List<MWSProjectFolderInfo> folders = new List<MWSProjectFolderInfo>();
			AddFolder(folders, session, EnumMWSProjectFolder.MWSRootFolder, project.Root, cInfo);
			AddFolder(folders, session, EnumMWSProjectFolder.MWSPublicReportsFolder, project.FolderWithRole("shared"), cInfo);
			AddFolder(folders, session, EnumMWSProjectFolder.MWSProfileReportsFolder, project.FolderWithRole("myReports", session.User.Login), cInfo);
			AddFolder(folders, session, EnumMWSProjectFolder.MWSTemplateReportsFolder, project.FolderWithRole("reportTemplates"), cInfo);
			AddFolder(folders, session, EnumMWSProjectFolder.MWSTemplateDocumentsFolder, project.FolderWithRole("documentTemplates"), cInfo);

			List<MWSProjectWellKnownObjInfo> wellKnown = new List<MWSProjectWellKnownObjInfo>();
			ObjectNode reportTemplates = project.FolderWithRole("reportTemplates");
			ObjectNode blankReport = reportTemplates == null ? null : reportTemplates.Children.FirstOrDefault(c => c.Type == EnumMWSObjectType.MWSReport);
			if (blankReport != null)
				wellKnown.Add(new MWSProjectWellKnownObjInfo { ObjectType = EnumMWSProjectWellKnownObj.MWSBlankReport, ObjectInfo = Describe(session, blankReport, cInfo, null) });
			ObjectNode documentTemplates = project.FolderWithRole("documentTemplates");
			ObjectNode blankDocument = documentTemplates == null ? null : documentTemplates.Children.FirstOrDefault(c => c.Type == EnumMWSObjectType.MWSDocumentDefinition);
			if (blankDocument != null)
				wellKnown.Add(new MWSProjectWellKnownObjInfo { ObjectType = EnumMWSProjectWellKnownObj.MWSBlankDocument, ObjectInfo = Describe(session, blankDocument, cInfo, null) });

			Dictionary<EnumMWSProjectSessionProperty, string> sessionProperties = new Dictionary<EnumMWSProjectSessionProperty, string>(project.SessionProperties);
			sessionProperties[EnumMWSProjectSessionProperty.MWSFullUserName] = session.User.FullName;

			return new MWSProjectSessionInfo
			{
				Session = session.Id,
				ProjectStatus = "Loaded",
				Folders = folders.ToArray(),
				WellKnownObjects = wellKnown.ToArray(),
				UserPrivileges = ((EnumMWSUserPrivilege[])Enum.GetValues(typeof(EnumMWSUserPrivilege)))
					.Select(p => new MWSUserPrivilege { PrivFlag = p, PrivValue = HasPrivilege(session, p) ? "1" : "0" }).ToArray(),
				SessionProperties = sessionProperties.Select(p => new MWSProjectSessionProperty { SessionPropertyFlag = p.Key, SessionPropertyValue = p.Value }).ToArray(),
				ProjectSettings = project.Settings.Select(p => new MWSProjectSetting { SettingFlag = p.Key, SettingValue = p.Value }).ToArray()
			};
		}

		private void AddFolder(List<MWSProjectFolderInfo> folders, Session session, EnumMWSProjectFolder type, ObjectNode folder, MWSConnectInfo cInfo)
		{
			if (folder != null)
				folders.Add(new MWSProjectFolderInfo { FolderType = type, ObjectInfo = Describe(session, folder, cInfo, null) });
		}

		public bool IsSessionValid(MWSConnectInfo cInfo)
		{
			return cInfo != null && !string.IsNullOrEmpty(cInfo.Session) && _sessions.ContainsKey(cInfo.Session);
		}

		/// <summary>Ends the sessions; their executions that are not in a history list end with them.</summary>
		public void Disconnect(string[] arrSessions)
		{
			foreach (string id in arrSessions ?? new string[0])
			{
				Session session;
				if (id == null || !_sessions.TryGetValue(id, out session))
					continue;
				_sessions.Remove(id);
				if (!_sessions.Values.Any(s => s.User == session.User))
				{
					foreach (Execution e in _executions.Values.Where(e => e.Login == session.User.Login && !e.InHistory).ToList())
						_executions.Remove(e.MessageId);
				}
			}
		}

		/// <summary>Sets a new password for the user of the call, who must give the current one.</summary>
		public void ChangeUserPassword(MWSConnectInfo cInfo, string newPassword)
		{
			Session session = Authenticate(cInfo, false);
			if (!string.IsNullOrEmpty(cInfo.Session) && !string.IsNullOrEmpty(cInfo.Login)
				&& (!string.Equals(cInfo.Login, session.User.Login, StringComparison.OrdinalIgnoreCase) || (cInfo.Password ?? string.Empty) != session.User.Password))
				throw new ServerFault(ServerFault.Connect, "Login failure: the login '" + cInfo.Login + "' or its password is wrong.");
			session.User.Password = newPassword ?? string.Empty;
		}

		/// <summary>Whether this web server is trusted by the named BI server.</summary>
		public bool TrustRelationshipExists(string serverName)
		{
			return _trustedServers.Contains(serverName ?? string.Empty);
		}

		/// <summary>Sets up (or with bDelete removes) the trust between this web server and the BI server; an administrator's task.</summary>
		public void EstablishTrust(MWSConnectInfo cInfo, bool bDelete)
		{
			Session session = Authenticate(cInfo, false);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeWebAdministrator);
			if (bDelete)
				_trustedServers.Remove(session.Source.ServerName);
			else
				_trustedServers.Add(session.Source.ServerName);
		}

		public MWSVisualizationList[] GetVisualizationLists(MWSConnectInfo cInfo, int viewMode)
		{
			Authenticate(cInfo, true);
			return _data.Visualizations.Where(v => viewMode <= 0 || v.ViewMode == viewMode).ToArray();
		}
	}
}
