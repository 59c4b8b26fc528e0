// Stand-in for the BI server's web services: what prompts need besides the prompt XML - the elements of
// an attribute (all of them, or those that go with elements of other attributes), the attributes of a
// hierarchy and their parents and children, and the users' saved prompt answers. Elements are the
// values an attribute takes in the project's report rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	/// <summary>A prompt answer a user saved under a name, for one prompt.</summary>
	internal sealed class SavedAnswer
	{
		internal string Id;
		internal string Login;
		internal string PromptId;
		internal string Name;
		internal string Reuse;
		internal string Body;
	}

	internal sealed partial class Operations
	{
		private readonly List<SavedAnswer> _savedAnswers = new List<SavedAnswer>();

		/// <summary>
		/// eForms is not used here, and every attribute comes back with its one base form. The
		/// server returns the attribute forms the setting asks for.
		/// </summary>
		public MWSHierarchyAttributeInfo[] GetHierarchyAttributes(MWSConnectInfo cInfo, string sHierarchyID, EnumMWSAttributeFormsSetting eForms)
		{
			Session session = Authenticate(cInfo, true);
			HierarchyData hierarchy;
			if (sHierarchyID == null || !session.Project.Hierarchies.TryGetValue(sHierarchyID, out hierarchy))
				throw new ServerFault(ServerFault.ObjectNotFound, "No hierarchy with the ID '" + sHierarchyID + "' is in the project '" + session.Project.Name + "'.");
			return hierarchy.Attributes.Select(a => AttributeInfo(session.Project, a)).ToArray();
		}

		public MWSHierarchyAttributeInfo[] GetAttributeChildren(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms)
		{
			Session session = Authenticate(cInfo, true);
			AttributeData attribute = FindAttribute(session, attributeInfo);
			return session.Project.Attributes.Values.Where(a => a.ParentId == attribute.Id).Select(a => AttributeInfo(session.Project, a)).ToArray();
		}

		public MWSHierarchyAttributeInfo[] GetAttributeParents(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, EnumMWSAttributeFormsSetting eForms)
		{
			Session session = Authenticate(cInfo, true);
			AttributeData attribute = FindAttribute(session, attributeInfo);
			return session.Project.Attributes.Values.Where(a => a.Id == attribute.ParentId).Select(a => AttributeInfo(session.Project, a)).ToArray();
		}

		public MWSElementBrowseInfo GetAttributeElements(MWSConnectInfo cInfo, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount)
		{
			Session session = Authenticate(cInfo, true);
			return Elements(session, FindAttribute(session, attributeInfo), null, arrayRestrictions, iBlockBegin, iBlockCount);
		}

		/// <summary>
		/// oSpec, promptKey, eFlags and dataSourcesXML are ignored here. The elements come from
		/// every report of the project that has the attribute, whereas the server looks them up for
		/// the named prompt of the named object.
		/// </summary>
		public MWSElementBrowseInfo GetReportPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML)
		{
			Session session = Authenticate(cInfo, true);
			return Elements(session, FindAttribute(session, attributeInfo), null, arrayRestrictions, iBlockBegin, iBlockCount);
		}

		public MWSElementBrowseInfo GetDocumentPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML)
		{
			return GetReportPromptElements(cInfo, oSpec, promptKey, attributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, dataSourcesXML);
		}

		public MWSElementBrowseInfo GetRSDocumentPromptElements(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyAttributeInfo attributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount, string dataSourcesXML)
		{
			return GetReportPromptElements(cInfo, oSpec, promptKey, attributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount, dataSourcesXML);
		}

		/// <summary>The elements of the attribute that occur together with the given elements of other attributes.</summary>
		public MWSElementBrowseInfo DrillReportPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount)
		{
			Session session = Authenticate(cInfo, true);
			return Elements(session, FindAttribute(session, toAttributeInfo), fromElementFilters, arrayRestrictions, iBlockBegin, iBlockCount);
		}

		public MWSElementBrowseInfo DrillDocumentPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount)
		{
			return DrillReportPromptElement(cInfo, oSpec, promptKey, fromElementFilters, toAttributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount);
		}

		public MWSElementBrowseInfo DrillRSDocumentPromptElement(MWSConnectInfo cInfo, MWSExecutionObjSpec oSpec, string promptKey, MWSHierarchyElementFilter[] fromElementFilters, MWSHierarchyAttributeInfo toAttributeInfo, MWSElementRestriction[] arrayRestrictions, EnumMWSElementSourceFlags? eFlags, int iBlockBegin, int iBlockCount)
		{
			return DrillReportPromptElement(cInfo, oSpec, promptKey, fromElementFilters, toAttributeInfo, arrayRestrictions, eFlags, iBlockBegin, iBlockCount);
		}

		private static AttributeData FindAttribute(Session session, MWSHierarchyAttributeInfo attributeInfo)
		{
			AttributeData attribute = null;
			if (attributeInfo != null && attributeInfo.AttributeID != null)
				session.Project.Attributes.TryGetValue(attributeInfo.AttributeID, out attribute);
			if (attribute == null && attributeInfo != null)
				attribute = session.Project.Attributes.Values.FirstOrDefault(a => string.Equals(a.Name, attributeInfo.AttributeName, StringComparison.OrdinalIgnoreCase));
			if (attribute == null)
				throw new ServerFault(ServerFault.ObjectNotFound, "No attribute '" + (attributeInfo == null ? null : attributeInfo.AttributeID) + "' is in the project '" + session.Project.Name + "'.");
			return attribute;
		}

		private static MWSHierarchyAttributeInfo AttributeInfo(ProjectData project, AttributeData attribute)
		{
			HierarchyData hierarchy = null;
			if (attribute.HierarchyId != null)
				project.Hierarchies.TryGetValue(attribute.HierarchyId, out hierarchy);
			return new MWSHierarchyAttributeInfo
			{
				HierarchyID = attribute.HierarchyId,
				HierarchyName = hierarchy == null ? null : hierarchy.Name,
				AttributeID = attribute.Id,
				AttributeName = attribute.Name,
				EntryPoint = attribute.EntryPoint,
				ArrayAttributeForms = new[]
				{
					new MWSHierarchyAttributeFormInfo
					{
						AttributeFormID = attribute.FormId,
						AttributeFormName = attribute.FormName,
						AttributeFormDisplayName = attribute.FormName,
						AttributeFormCategories = EnumMWSAttributeFormCategories.MWSBaseAttributeForm | EnumMWSAttributeFormCategories.MWSBrowseAttributeForm,
						DataType = attribute.DataType,
						DataTypeSpecified = true
					}
				}
			};
		}

		/// <summary>
		/// The distinct values the attribute takes in the project's report rows (those rows that have
		/// the filters' elements), sorted, matching the name pattern, from the 1-based block begin.
		/// </summary>
		private MWSElementBrowseInfo Elements(Session session, AttributeData attribute, MWSHierarchyElementFilter[] filters, MWSElementRestriction[] restrictions, int blockBegin, int blockCount)
		{
			List<KeyValuePair<int, string>> conditions = new List<KeyValuePair<int, string>>();
			SortedSet<string> values = new SortedSet<string>(StringComparer.CurrentCulture);
			foreach (GridData grid in session.Project.AllObjects().Where(n => n.Grid != null).Select(n => n.Grid))
			{
				int column = grid.Attributes.IndexOf(attribute);
				if (column < 0)
					continue;
				List<KeyValuePair<int, HashSet<string>>> keep = new List<KeyValuePair<int, HashSet<string>>>();
				bool usable = true;
				foreach (MWSHierarchyElementFilter filter in filters ?? new MWSHierarchyElementFilter[0])
				{
					if (filter == null || filter.ElementInfo == null)
						continue;
					int filterColumn = grid.Attributes.FindIndex(a => a.Id == filter.AttributeID);
					if (filterColumn < 0)
					{
						usable = false;
						break;
					}
					keep.Add(new KeyValuePair<int, HashSet<string>>(filterColumn, new HashSet<string> { PromptXml.ElementValue(filter.ElementInfo.ElementID) }));
				}
				if (!usable)
					continue;
				foreach (string[] row in grid.Rows)
				{
					if (keep.All(k => k.Value.Contains(row[k.Key])))
						values.Add(row[column]);
				}
			}

			Regex pattern = null;
			MWSElementRestriction restriction = restrictions == null ? null : restrictions.FirstOrDefault(r => r != null && r.eRestrFlag == EnumMWSElementRestriction.MWSElementNamePattern && !string.IsNullOrEmpty(r.restrValue));
			if (restriction != null)
				pattern = Pattern(restriction.restrValue, restriction.restrValue.IndexOfAny(new[] { '*', '?' }) >= 0);

			IEnumerable<string> found = values.Where(v => pattern == null || pattern.IsMatch(v)).Skip(Math.Max(blockBegin, 1) - 1);
			if (blockCount > 0)
				found = found.Take(blockCount);
			return new MWSElementBrowseInfo
			{
				ElementCollectionInfo = new MWSElementCollectionInfo
				{
					AttributeInfo = AttributeInfo(session.Project, attribute),
					ArrayElementInfo = found.Select(v => new MWSHierarchyElementInfo
					{
						ElementID = ReportResults.ElementId(attribute, v),
						ElementName = new[] { new MWSElementFormInstance { FormString = v } }
					}).ToArray()
				}
			};
		}

		/// <summary>
		/// The user's saved prompt answers: cmd 1 reads one, 2 saves one (new, or renamed or
		/// replaced when it names an existing one), 3 deletes one.
		/// </summary>
		public string ManipulateUserAnswer(MWSConnectInfo connectInfo, string commandXML)
		{
			Session session = Authenticate(connectInfo, true);
			Require(session, EnumMWSUserPrivilege.MWSPrivilegeSavePersonalPromptAnswers);
			XmlDocument command = new XmlDocument();
			try
			{
				command.LoadXml("<command>" + commandXML + "</command>");
			}
			catch (XmlException e)
			{
				throw new ServerFault(ServerFault.InvalidInputs, "The saved answer command could not be read: " + e.Message);
			}
			string cmd = command.SelectSingleNode("/command/cmd") == null ? string.Empty : command.SelectSingleNode("/command/cmd").InnerText.Trim();
			XmlElement userAnswer = (XmlElement)command.SelectSingleNode("//user_answer");
			if (userAnswer == null)
				throw new ServerFault(ServerFault.InvalidInputs, "The saved answer command names no answer.");
			string id = userAnswer.GetAttribute("did");
			SavedAnswer saved = _savedAnswers.FirstOrDefault(a => a.Id == id && a.Login == session.User.Login);

			switch (cmd)
			{
				case "1":
					if (saved == null)
						throw new ServerFault(ServerFault.ObjectNotFound, "No saved answer with the ID '" + id + "'.");
					return saved.Body;
				case "3":
					if (saved != null)
						_savedAnswers.Remove(saved);
					return string.Empty;
				case "2":
					XmlNode body = userAnswer.SelectSingleNode("./mi");
					if (saved == null)
					{
						XmlElement promptObject = body == null ? null : (XmlElement)body.SelectSingleNode("./in/oi[@tp=\"10\"]");
						if (promptObject == null)
							throw new ServerFault(ServerFault.InvalidInputs, "A new saved answer needs the prompt it answers.");
						saved = new SavedAnswer { Id = ServerData.NewId(), Login = session.User.Login, PromptId = promptObject.GetAttribute("did") };
						_savedAnswers.Add(saved);
					}
					saved.Name = userAnswer.GetAttribute("n");
					XmlNode reuse = userAnswer.SelectSingleNode("./pa_reuse");
					if (reuse != null)
						saved.Reuse = reuse.InnerText.Trim();
					if (body != null)
						saved.Body = body.OuterXml;
					return "<result><ui did=\"" + saved.Id + "\" n=\"" + System.Security.SecurityElement.Escape(saved.Name) + "\"></ui></result>";
				default:
					throw new ServerFault(ServerFault.InvalidInputs, "Unknown saved answer command '" + cmd + "'.");
			}
		}

		/// <summary>The user's saved answers of a prompt, for the prompt XML.</summary>
		private IEnumerable<SavedAnswer> SavedAnswers(string login, string promptId)
		{
			return _savedAnswers.Where(a => a.Login == login && string.Equals(a.PromptId, promptId, StringComparison.OrdinalIgnoreCase));
		}
	}
}
