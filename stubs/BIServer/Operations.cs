// Stand-in for the BI server's web services: the state kept while the server runs (sessions, executions,
// history lists, searches) and what the operations share (login, object descriptions, times). Each
// operation is a method of this class with the name and parameters of the client proxy's method; they
// are spread over the Operations.*.cs files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	/// <summary>A logged-in user on a project source, and on one of its projects once connected to it.</summary>
	internal sealed class Session
	{
		internal string Id;
		internal UserData User;
		internal ProjectSourceData Source;
		internal ProjectData Project;
		internal DateTime Started;
	}

	/// <summary>
	/// One execution of a report or document: its prompt answers, its state and, once sent to the
	/// history list, its place there.
	/// </summary>
	internal sealed class Execution
	{
		internal string MessageId;
		internal string Login;
		internal ProjectData Project;
		internal ObjectNode Object;
		internal Dictionary<string, string> Answers = new Dictionary<string, string>();
		internal bool Answered;
		internal EnumMWSRunStatusType Status;
		internal DateTime Started;
		internal DateTime Finished;
		internal DateTime Updated;
		internal bool InHistory;
		internal string HistoryName;
		internal EnumMWSHistoryMessageStatus MessageStatus;
	}

	/// <summary>A search and the objects it found.</summary>
	internal sealed class Search
	{
		internal string Id;
		internal List<ObjectNode> Found;
		internal bool Cancelled;
	}

	internal sealed partial class Operations
	{
		private readonly ServerData _data;
		private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
		private readonly Dictionary<string, Execution> _executions = new Dictionary<string, Execution>();
		private readonly Dictionary<string, Search> _searches = new Dictionary<string, Search>();
		private readonly HashSet<string> _trustedServers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		internal Operations(ServerData data)
		{
			_data = data;
			double wsdl;
			if (double.TryParse(data.WsdlVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out wsdl))
				ServerFault.WsdlVersion = wsdl;
		}

		/// <summary>The SOAP headers of the call being answered, by element name.</summary>
		internal Dictionary<string, object> Headers { get; set; }

		/// <summary>The HTTP (Basic) credentials the call came with; null without any.</summary>
		internal System.Net.NetworkCredential HttpCredentials { get; set; }

		#region Login and sessions

		/// <summary>
		/// The session a call runs under: the one its Session names, or a new one from its login,
		/// password, project source and project.
		/// </summary>
		private Session Authenticate(MWSConnectInfo cInfo, bool needProject)
		{
			if (cInfo == null)
				throw new ServerFault(ServerFault.InvalidInputs, "No connection information was sent.");
			Session session;
			if (!string.IsNullOrEmpty(cInfo.Session))
			{
				if (!_sessions.TryGetValue(cInfo.Session, out session))
					throw new ServerFault(ServerFault.InactiveSession, "The session has ended or is not valid; log in again.");
				if (WindowsLogin(session.Source))
					WindowsUser(session.Source);
			}
			else
			{
				session = Login(cInfo);
			}
			if (needProject && session.Project == null)
			{
				if (string.IsNullOrEmpty(cInfo.ProjectName))
					throw new ServerFault(ServerFault.InvalidInputs, "The call needs a project.");
				session.Project = FindProject(session.Source, cInfo.ProjectName);
			}
			return session;
		}

		/// <summary>
		/// Checks the login and password against the users and opens a session; it is kept (and can be
		/// named by later calls) once Connect or ConnectToProject hands it out.
		/// </summary>
		private Session Login(MWSConnectInfo cInfo)
		{
			ProjectSourceData source = FindSource(cInfo.ProjectSource);
			UserData user;
			if (WindowsLogin(source))
			{
				user = WindowsUser(source);
			}
			else if (cInfo.AuthMode == EnumMWSAuthMode.MWSAnonymous)
			{
				user = _data.Users.FirstOrDefault(u => string.Equals(u.Login, "guest", StringComparison.OrdinalIgnoreCase));
				if (user == null)
					throw new ServerFault(ServerFault.Connect, "Guest login is not enabled on this server.");
			}
			else if (cInfo.AuthMode == EnumMWSAuthMode.MWSStandard || cInfo.AuthMode == EnumMWSAuthMode.MWSNone)
			{
				user = _data.Users.FirstOrDefault(u => string.Equals(u.Login, cInfo.Login ?? string.Empty, StringComparison.OrdinalIgnoreCase));
				if (user == null || user.Password != (cInfo.Password ?? string.Empty))
					throw new ServerFault(ServerFault.Connect, "Login failure: the login '" + cInfo.Login + "' or its password is wrong.");
			}
			else
			{
				throw new ServerFault(ServerFault.Connect, "The authentication mode " + cInfo.AuthMode + " is not enabled on this server.");
			}

			Session session = new Session { Id = ServerData.NewId(), User = user, Source = source, Started = DateTime.UtcNow };
			if (!string.IsNullOrEmpty(cInfo.ProjectName))
				session.Project = FindProject(source, cInfo.ProjectName);
			return session;
		}

		/// <summary>Whether the source's users log in with their Windows login, which the web server asks for before it lets a call through.</summary>
		private static bool WindowsLogin(ProjectSourceData source)
		{
			return source.AuthMode == EnumMWSAuthMode.MWSNTCredential || source.AuthMode == EnumMWSAuthMode.MWSIntegrated;
		}

		/// <summary>
		/// The user whose login and password the call's HTTP credentials give; without them the web
		/// server refuses the call (HTTP 401).
		/// </summary>
		private UserData WindowsUser(ProjectSourceData source)
		{
			UserData user = HttpCredentials == null ? null : _data.Users.FirstOrDefault(u =>
				string.Equals(u.Login, HttpCredentials.UserName, StringComparison.OrdinalIgnoreCase) && u.Password == HttpCredentials.Password);
			if (user == null)
				throw new AccessDenied(source.Name);
			return user;
		}

		private ProjectSourceData FindSource(string name)
		{
			if (string.IsNullOrEmpty(name) && _data.ProjectSources.Count == 1)
				return _data.ProjectSources[0];
			ProjectSourceData source = _data.ProjectSources.FirstOrDefault(s =>
				string.Equals(s.ServerName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
			if (source == null)
				throw new ServerFault(ServerFault.Connect, "The project source '" + name + "' is not served here.");
			return source;
		}

		private static ProjectData FindProject(ProjectSourceData source, string name)
		{
			ProjectData project = source.Projects.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
			if (project == null)
				throw new ServerFault(ServerFault.ObjectNotFound, "The project '" + name + "' does not exist or is not loaded on '" + source.ServerName + "'.");
			return project;
		}

		private static bool HasPrivilege(Session session, EnumMWSUserPrivilege privilege)
		{
			return !session.User.Denied.Contains(privilege);
		}

		private static void Require(Session session, EnumMWSUserPrivilege privilege)
		{
			if (!HasPrivilege(session, privilege))
				throw new ServerFault(ServerFault.NoPrivilege, "The user '" + session.User.Login + "' lacks the privilege " + privilege + ".");
		}

		private static string ConnectProperty(MWSConnectInfo cInfo, EnumMWSConnectProperty flag)
		{
			if (cInfo == null || cInfo.ArrayConnectProperty == null)
				return null;
			MWSConnectProperty2 p = cInfo.ArrayConnectProperty.FirstOrDefault(c => c != null && c.ConnectPropertyFlag == flag);
			return p == null ? null : p.ConnectPropertyValue;
		}

		#endregion

		#region Objects

		/// <summary>
		/// A time in the caller's display locale: UTC when the caller asks for UTC-based times, the
		/// server's local time otherwise.
		/// </summary>
		private static string FormatTime(DateTime utc, MWSConnectInfo cInfo)
		{
			CultureInfo culture = CultureInfo.InvariantCulture;
			int lcid;
			if (int.TryParse(ConnectProperty(cInfo, EnumMWSConnectProperty.MWSDisplayLocaleID), out lcid))
			{
				try
				{
					culture = new CultureInfo(lcid);
				}
				catch (ArgumentException)
				{
				}
			}
			DateTime time = ConnectProperty(cInfo, EnumMWSConnectProperty.MWSUseUTCBasedTime) == "1" ? utc : utc.ToLocalTime();
			return time.ToString(culture);
		}

		/// <summary>What the user may do with an object: everything with their own objects or as an administrator, view otherwise.</summary>
		private static EnumMWSAccessRights Rights(Session session, ObjectNode node)
		{
			if (HasPrivilege(session, EnumMWSUserPrivilege.MWSPrivilegeWebAdministrator) || string.Equals(node.Owner, session.User.Login, StringComparison.OrdinalIgnoreCase))
				return EnumMWSAccessRights.MWSFull;
			return EnumMWSAccessRights.MWSView;
		}

		/// <summary>Whether the user may see an object: not inside another user's profile folder.</summary>
		private static bool Visible(Session session, ObjectNode node)
		{
			for (ObjectNode n = node; n != null; n = n.Parent)
			{
				if (n.Role == "myReports" && !string.Equals(n.ForUser, session.User.Login, StringComparison.OrdinalIgnoreCase)
					&& !HasPrivilege(session, EnumMWSUserPrivilege.MWSPrivilegeWebAdministrator))
					return false;
			}
			return true;
		}

		private ObjectNode FindObject(Session session, string id)
		{
			ObjectNode node = session.Project.Find(id);
			if (node == null || !Visible(session, node))
				throw new ServerFault(ServerFault.ObjectNotFound, "No object with the ID '" + id + "' is in the project '" + session.Project.Name + "'.");
			return node;
		}

		/// <summary>
		/// The object's description as the client reads it: a shortcut carries its target, a Report
		/// Services document its view modes, and the requested property sets are filled in.
		/// </summary>
		private MWSObjectInfo Describe(Session session, ObjectNode node, MWSConnectInfo cInfo, MWSObjectInfoPropertySetSpec[] propSetSpecs)
		{
			MWSObjectInfo info;
			if (node.Type == EnumMWSObjectType.MWSShortcut)
			{
				ObjectNode target = session.Project.Find(node.TargetId);
				MWSShortcutObjectInfo shortcut;
				if (target != null && target.Type == EnumMWSObjectType.MWSReport)
					shortcut = new MWSReportShortcutInfo { TargetReport = Describe(session, target, cInfo, propSetSpecs) };
				else if (target != null && target.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
					shortcut = new MWSRSDocShortcutInfo { TargetRSDoc = (MWSRSDocumentObjectInfo)Describe(session, target, cInfo, propSetSpecs) };
				else
					shortcut = new MWSShortcutObjectInfo();
				if (target != null)
				{
					shortcut.TargetObjID = target.Id;
					shortcut.TargetObjName = target.Name;
					shortcut.TargetObjType = target.Type;
					shortcut.TargetObjSubType = target.SubType;
					shortcut.TargetParentFolderID = target.Parent == null ? string.Empty : target.Parent.Id;
					shortcut.TargetPath = target.Path;
				}
				info = shortcut;
			}
			else if (node.Type == EnumMWSObjectType.MWSDocumentDefinition && node.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
			{
				info = new MWSRSDocumentObjectInfo { AvailableModes = EnumMWSViewMedia.MWSViewMediaNone, DefaultMode = EnumMWSViewMedia.MWSViewMediaNone };
			}
			else
			{
				info = new MWSObjectInfo();
			}

			info.ObjID = node.Id;
			info.ObjName = node.Name;
			info.ObjDescription = node.Description;
			info.ObjType = node.Type;
			info.ObjSubType = node.SubType;
			info.ObjAccessRights = Rights(session, node);
			info.ObjCreationTime = FormatTime(node.Created, cInfo);
			info.ObjModificationTime = FormatTime(node.Modified, cInfo);
			info.ObjIsHidden = node.Hidden;
			info.ObjOwner = OwnerName(node.Owner);
			info.ObjParentFolderID = node.Parent == null ? string.Empty : node.Parent.Id;
			info.ObjPath = node.Path;
			info.PropertySets = PropertySets(node, propSetSpecs);
			return info;
		}

		private string OwnerName(string login)
		{
			UserData user = _data.Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
			return user == null ? login : user.FullName;
		}

		/// <summary>The values of the requested properties that the object has; none when nothing matches.</summary>
		private static MWSObjectInfoPropertySet[] PropertySets(ObjectNode node, MWSObjectInfoPropertySetSpec[] propSetSpecs)
		{
			if (propSetSpecs == null)
				return null;
			MWSObjectInfoPropertySetSpec spec = propSetSpecs.FirstOrDefault(s => s != null && s.ObjType == node.Type
				&& (s.ObjSubType == EnumMWSObjSubType.MWSSubTypeDefault || s.ObjSubType == node.SubType));
			if (spec == null || spec.PropertySets == null)
				return null;
			return PropertySets(node, spec.PropertySets);
		}

		private static MWSObjectInfoPropertySet[] PropertySets(ObjectNode node, MWSObjectInfoPropertySet[] requested)
		{
			List<MWSObjectInfoPropertySet> sets = new List<MWSObjectInfoPropertySet>();
			foreach (MWSObjectInfoPropertySet wanted in requested.Where(w => w != null))
			{
				Dictionary<string, string> values;
				if (!node.PropertySets.TryGetValue(wanted.PropertySetName, out values))
					continue;
				IEnumerable<string> names = wanted.Properties == null || wanted.Properties.Length == 0 ? values.Keys : wanted.Properties.Select(p => p.PropertyName);
				MWSObjectInfoProperty[] properties = names.Where(values.ContainsKey)
					.Select(n => new MWSObjectInfoProperty { PropertyName = n, PropertyValue = values[n] }).ToArray();
				if (properties.Length > 0)
					sets.Add(new MWSObjectInfoPropertySet { PropertySetName = wanted.PropertySetName, Properties = properties });
			}
			return sets.Count == 0 ? null : sets.ToArray();
		}

		#endregion
	}
}
