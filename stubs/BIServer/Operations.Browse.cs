// Stand-in for the BI server's web services: the project's special folders, folder contents, object
// properties and searches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal sealed partial class Operations
	{
		public MWSObjectInfo GetProjectFolder(MWSConnectInfo cInfo, EnumMWSProjectFolder eFolder)
		{
			Session session = Authenticate(cInfo, true);
			ObjectNode folder = SpecialFolder(session, eFolder);
			if (folder == null)
				throw new ServerFault(ServerFault.ObjectNotFound, "The project '" + session.Project.Name + "' has no " + eFolder + ".");
			return Describe(session, folder, cInfo, null);
		}

		private static ObjectNode SpecialFolder(Session session, EnumMWSProjectFolder eFolder)
		{
			switch (eFolder)
			{
				case EnumMWSProjectFolder.MWSRootFolder:
					return session.Project.Root;
				case EnumMWSProjectFolder.MWSPublicReportsFolder:
					return session.Project.FolderWithRole("shared");
				case EnumMWSProjectFolder.MWSProfileReportsFolder:
					return session.Project.FolderWithRole("myReports", session.User.Login);
				case EnumMWSProjectFolder.MWSTemplateReportsFolder:
					return session.Project.FolderWithRole("reportTemplates");
				case EnumMWSProjectFolder.MWSTemplateDocumentsFolder:
					return session.Project.FolderWithRole("documentTemplates");
				default:
					return null;
			}
		}

		/// <summary>
		/// The objects of a folder that are of the asked types (a shortcut counts with its target's
		/// type): folders first, then by name.
		/// </summary>
		public MWSObjectInfo[] GetContents(MWSConnectInfo cInfo, string folderID, EnumMWSObjectType[] eTypes, EnumMWSObjSubType[] eSTypes, MWSObjectInfoPropertySetSpec[] propSetSpecs)
		{
			Session session = Authenticate(cInfo, true);
			ObjectNode folder = FindObject(session, folderID);
			if (!folder.IsFolder)
				throw new ServerFault(ServerFault.InvalidInputs, "'" + folder.Name + "' is not a folder.");
			return Order(folder.Children.Where(c => Visible(session, c) && OfTypes(session, c, eTypes, eSTypes)))
				.Select(c => Describe(session, c, cInfo, propSetSpecs)).ToArray();
		}

		private static IEnumerable<ObjectNode> Order(IEnumerable<ObjectNode> nodes)
		{
			return nodes.OrderBy(n => n.IsFolder ? 0 : 1).ThenBy(n => n.Name, StringComparer.CurrentCultureIgnoreCase);
		}

		/// <summary>
		/// Whether the object (a shortcut's target, unless shortcuts are asked for) is of one of the asked
		/// types or of one of the asked subtypes; with neither asked, every object is.
		/// </summary>
		private static bool OfTypes(Session session, ObjectNode node, EnumMWSObjectType[] eTypes, EnumMWSObjSubType[] eSTypes)
		{
			ObjectNode effective = node;
			if (node.Type == EnumMWSObjectType.MWSShortcut && (eTypes == null || !eTypes.Contains(EnumMWSObjectType.MWSShortcut)))
				effective = session.Project.Find(node.TargetId) ?? node;
			bool types = eTypes != null && eTypes.Length > 0, subTypes = eSTypes != null && eSTypes.Length > 0;
			return (!types && !subTypes) || (types && eTypes.Contains(effective.Type)) || (subTypes && eSTypes.Contains(effective.SubType));
		}

		/// <summary>The requested property sets of each named object.</summary>
		public MWSObjectInfoPropertySetGroup[] GetObjectProperties(MWSConnectInfo cInfo, MWSObjectInfoPropertySetGroup[] propertyGrps)
		{
			Session session = Authenticate(cInfo, true);
			List<MWSObjectInfoPropertySetGroup> result = new List<MWSObjectInfoPropertySetGroup>();
			foreach (MWSObjectInfoPropertySetGroup group in propertyGrps ?? new MWSObjectInfoPropertySetGroup[0])
			{
				ObjectNode node = FindObject(session, group.ObjID);
				result.Add(new MWSObjectInfoPropertySetGroup
				{
					ObjID = node.Id,
					ObjType = node.Type,
					ObjSubType = node.SubType,
					PropertySets = group.PropertySets == null ? null : PropertySets(node, group.PropertySets)
				});
			}
			return result.ToArray();
		}

		/// <summary>
		/// Searches the project (or the folder a restriction names) for objects of the asked types whose
		/// name, description and owner match; the first window of the results comes back at once.
		/// </summary>
		public MWSBrowseInfo ExecuteIncrementalBrowse(MWSConnectInfo cInfo, MWSRestriction[] aRestricts, EnumMWSObjectType[] eType, EnumMWSObjSubType[] eStype, EnumMWSSearchFlags? eFlags, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs)
		{
			Session session = Authenticate(cInfo, true);
			EnumMWSSearchFlags flags = eFlags ?? 0;
			ObjectNode root = session.Project.Root;
			bool recursive = (flags & EnumMWSSearchFlags.MWSRootRecursive) != 0;
			Regex name = null, description = null;
			string owner = null;
			int max = int.MaxValue;
			bool rootGiven = false;
			foreach (MWSRestriction r in aRestricts ?? new MWSRestriction[0])
			{
				if (r == null)
					continue;
				switch (r.eRestrFlag)
				{
					case EnumMWSSearchRestriction.MWSNamePattern:
						name = Pattern(r.RestrValue, (flags & EnumMWSSearchFlags.MWSNameWildCard) != 0);
						break;
					case EnumMWSSearchRestriction.MWSDescriptionPattern:
						description = Pattern(r.RestrValue, (flags & EnumMWSSearchFlags.MWSDescriptionWildCard) != 0);
						break;
					case EnumMWSSearchRestriction.MWSFolderID:
						if (!string.IsNullOrEmpty(r.RestrValue))
						{
							root = FindObject(session, r.RestrValue);
							rootGiven = true;
						}
						break;
					case EnumMWSSearchRestriction.MWSFolderPath:
						if (!string.IsNullOrEmpty(r.RestrValue))
						{
							string path = r.RestrValue.TrimEnd('\\');
							root = session.Project.AllObjects().FirstOrDefault(n => n.IsFolder && string.Equals(n.Path, path, StringComparison.OrdinalIgnoreCase));
							if (root == null)
								throw new ServerFault(ServerFault.Search, "The folder '" + r.RestrValue + "' does not exist.");
							rootGiven = true;
						}
						break;
					case EnumMWSSearchRestriction.MWSObjectOwnerName:
						owner = r.RestrValue;
						break;
					case EnumMWSSearchRestriction.MWSMaxResultObjects:
						int m;
						if (int.TryParse(r.RestrValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out m) && m > 0)
							max = m;
						break;
				}
			}
			if ((flags & EnumMWSSearchFlags.MWSOwnedByCurrentUser) != 0)
				owner = session.User.Login;

			IEnumerable<ObjectNode> candidates = recursive || !rootGiven ? root.Descendants() : root.Children;
			List<ObjectNode> found = Order(candidates.Where(n => Visible(session, n)
					&& OfTypes(session, n, eType, eStype)
					&& (name == null || name.IsMatch(n.Name))
					&& (description == null || description.IsMatch(n.Description))
					&& (owner == null || string.Equals(n.Owner, owner, StringComparison.OrdinalIgnoreCase) || string.Equals(OwnerName(n.Owner), owner, StringComparison.OrdinalIgnoreCase))))
				.Take(max).ToList();

			Search search = new Search { Id = ServerData.NewId(), Found = found };
			_searches[search.Id] = search;
			return BrowseWindow(session, search, cInfo, iStartIndex, iCount, propSetSpecs);
		}

		public MWSBrowseInfo GetIncrementalBrowseResults(MWSConnectInfo cInfo, string sBrowseID, MWSSyncCommunicationSetting[] aSyncSettings, int iStartIndex, int iCount, MWSObjectInfoPropertySetSpec[] propSetSpecs)
		{
			Session session = Authenticate(cInfo, true);
			Search search;
			if (sBrowseID == null || !_searches.TryGetValue(sBrowseID, out search))
				throw new ServerFault(ServerFault.Search, "No search with the ID '" + sBrowseID + "' is running.");
			return BrowseWindow(session, search, cInfo, iStartIndex, iCount, propSetSpecs);
		}

		public void CancelBrowse(MWSConnectInfo cInfo, string sBrowseID)
		{
			Authenticate(cInfo, true);
			Search search;
			if (sBrowseID != null && _searches.TryGetValue(sBrowseID, out search))
				search.Cancelled = true;
		}

		/// <summary>The found objects from the 1-based start index, at most count of them (all when count is 0 or less).</summary>
		private MWSBrowseInfo BrowseWindow(Session session, Search search, MWSConnectInfo cInfo, int startIndex, int count, MWSObjectInfoPropertySetSpec[] propSetSpecs)
		{
			int skip = Math.Max(startIndex, 1) - 1;
			IEnumerable<ObjectNode> window = search.Found.Skip(skip);
			if (count > 0)
				window = window.Take(count);
			return new MWSBrowseInfo
			{
				BrowseID = search.Id,
				Status = search.Cancelled ? EnumMWSBrowseStatus.MWSBrowseCancel : EnumMWSBrowseStatus.MWSBrowseDone,
				ResultSize = search.Found.Count,
				ArrayObjectInfo = window.Select(n => Describe(session, n, cInfo, propSetSpecs)).ToArray()
			};
		}

		/// <summary>
		/// A name pattern: with wildcards * and ? match any text and any one character over the whole
		/// name, without them the text is looked for anywhere in the name; case does not matter.
		/// </summary>
		private static Regex Pattern(string pattern, bool wildcards)
		{
			if (string.IsNullOrEmpty(pattern))
				return null;
			string expression = wildcards
				? "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$"
				: Regex.Escape(pattern);
			return new Regex(expression, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		}
	}
}
