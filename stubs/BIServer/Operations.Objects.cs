// Stand-in for the BI server's web services: changes to the folder tree (new folders and shortcuts,
// copies, moves, renames, deletions) and the notes of reports and documents. They last while the
// server runs.
using System;
using System.Collections.Generic;
using System.Linq;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal sealed partial class Operations
	{
		/// <summary>
		/// Creates a folder in a folder the user may write to and returns its id; a folder sent without a
		/// name is named "New Folder" (with the first free number), for the user to rename.
		/// </summary>
		public string CreateFolder(MWSConnectInfo cInfo, string parentFolderID, string folderName, string folderDesc)
		{
			Session session = Authenticate(cInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeCreateNewFolder);
			ObjectNode parent = WritableFolder(session, parentFolderID);
			if (string.IsNullOrEmpty(folderName))
				folderName = FreeName(parent, "New Folder");
			CheckName(parent, folderName, null);
			DateTime now = DateTime.UtcNow;
			ObjectNode folder = new ObjectNode
			{
				Id = ServerData.NewId(),
				Name = folderName,
				Description = folderDesc ?? string.Empty,
				Type = EnumMWSObjectType.MWSFolder,
				SubType = EnumMWSObjSubType.MWSSubTypeDefault,
				Owner = session.User.Login,
				Created = now,
				Modified = now,
				Parent = parent
			};
			parent.Children.Add(folder);
			parent.Modified = now;
			return folder.Id;
		}

		/// <summary>Creates in the folder a shortcut to each object, named "Shortcut to" the object.</summary>
		public void CreateShortcuts(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes)
		{
			Session session = Authenticate(cInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeCreateShortcut);
			ObjectNode folder = WritableFolder(session, targetFolderID);
			DateTime now = DateTime.UtcNow;
			foreach (string id in objectIDs ?? new string[0])
			{
				ObjectNode target = FindObject(session, id);
				if (target.Type == EnumMWSObjectType.MWSShortcut)
					target = FindObject(session, target.TargetId);
				ObjectNode shortcut = new ObjectNode
				{
					Id = ServerData.NewId(),
					Name = FreeName(folder, "Shortcut to " + target.Name),
					Type = EnumMWSObjectType.MWSShortcut,
					SubType = EnumMWSObjSubType.MWSSubTypeDefault,
					Owner = session.User.Login,
					Created = now,
					Modified = now,
					TargetId = target.Id,
					Parent = folder
				};
				folder.Children.Add(shortcut);
			}
			folder.Modified = now;
		}

		/// <summary>Copies the objects (folders with their contents) into the folder; a copy whose name is taken gets a number.</summary>
		public void CopyObjects(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes)
		{
			Session session = Authenticate(cInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);
			ObjectNode folder = WritableFolder(session, targetFolderID);
			DateTime now = DateTime.UtcNow;
			foreach (string id in objectIDs ?? new string[0])
			{
				ObjectNode source = FindObject(session, id);
				if (source.IsFolder && (source == folder || IsInside(folder, source)))
					throw new ServerFault(ServerFault.InvalidInputs, "The folder '" + source.Name + "' cannot be copied into itself.");
				ObjectNode copy = source.CopyTree(session.User.Login, now);
				copy.Name = FreeName(folder, source.Name);
				copy.Parent = folder;
				folder.Children.Add(copy);
			}
			folder.Modified = now;
		}

		/// <summary>Moves the objects into the folder.</summary>
		public void MoveObjects(MWSConnectInfo cInfo, string targetFolderID, string[] objectIDs, EnumMWSObjectType[] objectTypes)
		{
			Session session = Authenticate(cInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);
			ObjectNode folder = WritableFolder(session, targetFolderID);
			DateTime now = DateTime.UtcNow;
			foreach (string id in objectIDs ?? new string[0])
			{
				ObjectNode node = ChangeableObject(session, id);
				if (node.Parent == folder)
					continue;
				if (node.IsFolder && (node == folder || IsInside(folder, node)))
					throw new ServerFault(ServerFault.InvalidInputs, "The folder '" + node.Name + "' cannot be moved into itself.");
				CheckName(folder, node.Name, null);
				node.Parent.Children.Remove(node);
				node.Parent.Modified = now;
				node.Parent = folder;
				folder.Children.Add(node);
				node.Modified = now;
			}
			folder.Modified = now;
		}

		public void RenameObject(MWSConnectInfo cInfo, string objectID, EnumMWSObjectType objectType, string newName)
		{
			Session session = Authenticate(cInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);
			ObjectNode node = ChangeableObject(session, objectID);
			CheckName(node.Parent, newName, node);
			node.Name = newName;
			node.Modified = DateTime.UtcNow;
		}

		/// <summary>Deletes the objects (folders with their contents); shortcuts to a deleted object go with it.</summary>
		public void DeleteObjects(MWSConnectInfo cInfo, string[] objectIDs, EnumMWSObjectType[] objectTypes)
		{
			Session session = Authenticate(cInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);
			List<ObjectNode> nodes = (objectIDs ?? new string[0]).Select(id => ChangeableObject(session, id)).ToList();
			foreach (ObjectNode node in nodes)
			{
				if (node.Descendants().Any(d => d.Role.Length > 0))
					throw new ServerFault(ServerFault.InvalidInputs, "The folder '" + node.Name + "' holds a folder of the project's own and cannot be deleted.");
			}
			DateTime now = DateTime.UtcNow;
			foreach (ObjectNode node in nodes)
			{
				if (node.Parent == null || !node.Parent.Children.Contains(node))
					continue;
				HashSet<string> gone = new HashSet<string>(new[] { node }.Concat(node.Descendants()).Select(n => n.Id));
				node.Parent.Children.Remove(node);
				node.Parent.Modified = now;
				foreach (ObjectNode shortcut in session.Project.AllObjects().Where(n => n.Type == EnumMWSObjectType.MWSShortcut && gone.Contains(n.TargetId)).ToList())
					shortcut.Parent.Children.Remove(shortcut);
			}
		}

		public string GetReportAnnotations(MWSConnectInfo cInfo, string reportObjID)
		{
			return GetNotes(cInfo, reportObjID);
		}

		public string GetRSDocumentAnnotations(MWSConnectInfo cInfo, string rsDocumentObjID)
		{
			return GetNotes(cInfo, rsDocumentObjID);
		}

		public void SetReportAnnotations(MWSConnectInfo cInfo, string reportObjID, string annotations)
		{
			SetNotes(cInfo, reportObjID, annotations);
		}

		public void SetRSDocumentAnnotations(MWSConnectInfo cInfo, string rsDocumentObjID, string annotations)
		{
			SetNotes(cInfo, rsDocumentObjID, annotations);
		}

		/// <summary>The notes of an object (of a shortcut's target); viewing needs the view, add or edit privilege.</summary>
		private string GetNotes(MWSConnectInfo cInfo, string objectId)
		{
			Session session = Authenticate(cInfo, true);
			if (!HasPrivilege(session, EnumMWSUserPrivilege.MWSPrivilegeViewNotes) && !HasPrivilege(session, EnumMWSUserPrivilege.MWSPrivilegeAddNotes)
				&& !HasPrivilege(session, EnumMWSUserPrivilege.MWSPrivilegeEditNotes))
				Require(session, EnumMWSUserPrivilege.MWSPrivilegeViewNotes);
			return NotesHolder(session, objectId).Notes;
		}

		/// <summary>
		/// Replaces the notes: with the edit privilege any text, with only the add privilege text that
		/// keeps the present notes at its start.
		/// </summary>
		private void SetNotes(MWSConnectInfo cInfo, string objectId, string notes)
		{
			Session session = Authenticate(cInfo, true);
			ObjectNode node = NotesHolder(session, objectId);
			notes = notes ?? string.Empty;
			if (!HasPrivilege(session, EnumMWSUserPrivilege.MWSPrivilegeEditNotes))
			{
				Require(session, EnumMWSUserPrivilege.MWSPrivilegeAddNotes);
				if (!notes.StartsWith(node.Notes, StringComparison.Ordinal))
					Require(session, EnumMWSUserPrivilege.MWSPrivilegeEditNotes);
			}
			node.Notes = notes;
		}

		private ObjectNode NotesHolder(Session session, string objectId)
		{
			ObjectNode node = FindObject(session, objectId);
			if (node.Type == EnumMWSObjectType.MWSShortcut)
				node = FindObject(session, node.TargetId);
			return node;
		}

		private ObjectNode WritableFolder(Session session, string folderId)
		{
			ObjectNode folder = FindObject(session, folderId);
			if (!folder.IsFolder)
				throw new ServerFault(ServerFault.InvalidInputs, "'" + folder.Name + "' is not a folder.");
			if ((Rights(session, folder) & EnumMWSAccessRights.MWSWrite) == 0)
				throw new ServerFault(ServerFault.NoPrivilege, "The user '" + session.User.Login + "' may not change the folder '" + folder.Name + "'.");
			return folder;
		}

		/// <summary>An object the user may move, rename or delete: not one of the project's own folders.</summary>
		private ObjectNode ChangeableObject(Session session, string objectId)
		{
			ObjectNode node = FindObject(session, objectId);
			if (node.Role.Length > 0 || node.Parent == null)
				throw new ServerFault(ServerFault.InvalidInputs, "'" + node.Name + "' is a folder of the project's own and cannot be changed.");
			if ((Rights(session, node) & EnumMWSAccessRights.MWSWrite) == 0 || (Rights(session, node.Parent) & EnumMWSAccessRights.MWSWrite) == 0)
				throw new ServerFault(ServerFault.NoPrivilege, "The user '" + session.User.Login + "' may not change '" + node.Name + "'.");
			return node;
		}

		private static void CheckName(ObjectNode folder, string name, ObjectNode self)
		{
			if (string.IsNullOrWhiteSpace(name))
				throw new ServerFault(ServerFault.InvalidInputs, "An object needs a name.");
			if (folder.Children.Any(c => c != self && string.Equals(c.Name, name, StringComparison.CurrentCultureIgnoreCase)))
				throw new ServerFault(ServerFault.InvalidInputs, "An object named '" + name + "' already exists in the folder '" + folder.Name + "'.");
		}

		/// <summary>The name, or the name with the first free number after it, e.g. "Sales (2)".</summary>
		private static string FreeName(ObjectNode folder, string name)
		{
			string candidate = name;
			for (int n = 2; folder.Children.Any(c => string.Equals(c.Name, candidate, StringComparison.CurrentCultureIgnoreCase)); n++)
				candidate = name + " (" + n + ")";
			return candidate;
		}

		private static bool IsInside(ObjectNode node, ObjectNode folder)
		{
			for (ObjectNode n = node.Parent; n != null; n = n.Parent)
			{
				if (n == folder)
					return true;
			}
			return false;
		}
	}
}
