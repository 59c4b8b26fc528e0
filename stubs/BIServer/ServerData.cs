// Stand-in for the BI server's web services: the server's metadata and data, read from the data folder
// (server.xml, users.xml, the project files and the report and document files they name). Changes made
// while the server runs (new folders, shortcuts, copies, moves, renames, deletions, notes, passwords)
// stay in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	internal sealed class UserData
	{
		internal string Login;
		internal string Password;
		internal string FullName;
		internal HashSet<EnumMWSUserPrivilege> Denied = new HashSet<EnumMWSUserPrivilege>();
	}

	internal sealed class ProjectSourceData
	{
		internal string Name;
		internal string ServerName;
		internal int Port;
		internal EnumMWSAuthMode AuthMode;
		internal List<ProjectData> Projects = new List<ProjectData>();
	}

	/// <summary>An attribute of a project's schema: its forms and its place in a hierarchy.</summary>
	internal sealed class AttributeData
	{
		internal string Id;
		internal string Name;
		internal string Description;
		internal string FormId;
		internal string FormName;
		internal EnumMWSDataType DataType;
		internal string HierarchyId;
		internal string ParentId;
		internal bool EntryPoint;
	}

	/// <summary>A metric of a project's schema.</summary>
	internal sealed class MetricData
	{
		internal string Id;
		internal string Name;
		internal string Description;
		internal string Format;
		internal EnumMWSDataType DataType;
	}

	internal sealed class HierarchyData
	{
		internal string Id;
		internal string Name;
		internal List<AttributeData> Attributes = new List<AttributeData>();
	}

	/// <summary>
	/// A folder, report, document, prompt, filter or shortcut of a project's folder tree.
	/// </summary>
	internal sealed class ObjectNode
	{
		internal string Id;
		internal string Name;
		internal string Description = string.Empty;
		internal EnumMWSObjectType Type;
		internal EnumMWSObjSubType SubType;
		internal string Owner;
		internal DateTime Created;
		internal DateTime Modified;
		internal bool Hidden;
		internal string Role = string.Empty;
		internal string ForUser;
		internal string TargetId;
		internal ObjectNode Parent;
		internal List<ObjectNode> Children = new List<ObjectNode>();
		internal GridData Grid;
		internal DocumentData Document;
		internal string Notes = string.Empty;
		internal Dictionary<string, Dictionary<string, string>> PropertySets = new Dictionary<string, Dictionary<string, string>>();

		internal bool IsFolder { get { return Type == EnumMWSObjectType.MWSFolder; } }

		/// <summary>
		/// Where the object is, as the client reads it: the names of the folders below the project's
		/// root folder down to the object, joined by backslashes (the root's own path is empty); the
		/// last part is the object's name, or a shortcut's id, which the client cuts off to find the folder.
		/// </summary>
		internal string Path
		{
			get
			{
				List<string> names = new List<string>();
				for (ObjectNode n = this; n != null && n.Parent != null; n = n.Parent)
					names.Insert(0, n == this && Type == EnumMWSObjectType.MWSShortcut ? Id : n.Name);
				return string.Join("\\", names);
			}
		}

		internal IEnumerable<ObjectNode> Descendants()
		{
			foreach (ObjectNode child in Children)
			{
				yield return child;
				foreach (ObjectNode d in child.Descendants())
					yield return d;
			}
		}

		/// <summary>A copy of this object (and of its contents for a folder) with new ids.</summary>
		internal ObjectNode CopyTree(string owner, DateTime now)
		{
			ObjectNode copy = (ObjectNode)MemberwiseClone();
			copy.Id = ServerData.NewId();
			copy.Owner = owner;
			copy.Created = now;
			copy.Modified = now;
			copy.Notes = string.Empty;
			copy.Role = string.Empty;
			copy.ForUser = null;
			copy.Parent = null;
			copy.PropertySets = PropertySets.ToDictionary(p => p.Key, p => new Dictionary<string, string>(p.Value));
			copy.Children = new List<ObjectNode>();
			foreach (ObjectNode child in Children)
			{
				ObjectNode c = child.CopyTree(owner, now);
				c.Parent = copy;
				copy.Children.Add(c);
			}
			return copy;
		}
	}

	/// <summary>
	/// A grid report's definition and rows: attributes on the rows, metrics on the columns, optional
	/// prompts that filter the rows, and its graph: the kind and size in pixels a chart of it takes.
	/// </summary>
	internal sealed class GridData
	{
		internal List<AttributeData> Attributes = new List<AttributeData>();
		internal List<MetricData> Metrics = new List<MetricData>();
		internal List<string[]> Rows = new List<string[]>();
		internal List<PromptData> Prompts = new List<PromptData>();
		internal bool Indented;
		internal string GraphKind;
		internal int GraphWidth;
		internal int GraphHeight;
	}

	internal enum PromptKind { Value, Elements }

	/// <summary>
	/// A prompt of a report: a value prompt compares a metric with the answer, an element-list prompt
	/// keeps the rows whose attribute element was chosen.
	/// </summary>
	internal sealed class PromptData
	{
		internal string Id;
		internal string Name;
		internal string Title;
		internal string Meaning;
		internal PromptKind Kind;
		internal EnumMWSObjSubType SubType;
		internal bool Required;
		internal string Default;
		internal string MetricName;
		internal string Comparison;
		internal AttributeData Attribute;
		internal string Min;
		internal string Max;
		/// <summary>The prompt's saved answers restriction (sar): -1 named answers, 1 one remembered answer; null none.</summary>
		internal string SavedAnswers;
	}

	/// <summary>A Report Services document (grid sections over reports) or an HTML document.</summary>
	internal sealed class DocumentData
	{
		internal string Html;
		internal List<DocumentSection> Sections = new List<DocumentSection>();
	}

	internal sealed class DocumentSection
	{
		internal string Key;
		internal string Name;
		internal string ReportId;
	}

	internal sealed class ProjectData
	{
		internal string Id;
		internal string Name;
		internal string Description;
		internal ObjectNode Root;
		internal Dictionary<string, AttributeData> Attributes = new Dictionary<string, AttributeData>();
		internal Dictionary<string, MetricData> Metrics = new Dictionary<string, MetricData>();
		internal Dictionary<string, HierarchyData> Hierarchies = new Dictionary<string, HierarchyData>();
		internal Dictionary<EnumMWSProjectSessionProperty, string> SessionProperties = new Dictionary<EnumMWSProjectSessionProperty, string>();
		internal Dictionary<EnumMWSProjectSetting, string> Settings = new Dictionary<EnumMWSProjectSetting, string>();

		internal IEnumerable<ObjectNode> AllObjects()
		{
			yield return Root;
			foreach (ObjectNode n in Root.Descendants())
				yield return n;
		}

		internal ObjectNode Find(string id)
		{
			if (string.IsNullOrEmpty(id))
				return null;
			return AllObjects().FirstOrDefault(n => string.Equals(n.Id, id, StringComparison.OrdinalIgnoreCase));
		}

		internal ObjectNode FolderWithRole(string role, string login = null)
		{
			return AllObjects().FirstOrDefault(n => n.IsFolder && n.Role == role
				&& (login == null || string.Equals(n.ForUser, login, StringComparison.OrdinalIgnoreCase)));
		}
	}

	/// <summary>
	/// Everything the server knows, as read from the data folder.
	/// </summary>
	internal sealed class ServerData
	{
		internal string Folder;
		internal string WsdlVersion;
		internal string ReleaseVersion;
		internal string BuildVersion;
		internal string DashboardVersion;
		internal string OfficeInstallVersion;
		internal string OfficeInstallUrl;
		internal Dictionary<EnumMWSFunctionalityProperty, string> Functionality = new Dictionary<EnumMWSFunctionalityProperty, string>();
		internal List<MWSVisualizationList> Visualizations = new List<MWSVisualizationList>();
		internal List<UserData> Users = new List<UserData>();
		internal List<ProjectSourceData> ProjectSources = new List<ProjectSourceData>();

		internal static string NewId()
		{
			return Guid.NewGuid().ToString("N").ToUpperInvariant();
		}

		/// <summary>Reads server.xml and users.xml of the folder and the files they name.</summary>
		internal static ServerData Load(string folder)
		{
			ServerData data = new ServerData();
			data.Folder = folder;
			XElement server = XDocument.Load(System.IO.Path.Combine(folder, "server.xml")).Root;
			data.WsdlVersion = Attr(server, "wsdlVersion", "16");
			data.ReleaseVersion = Attr(server, "releaseVersion", string.Empty);
			data.BuildVersion = Attr(server, "buildVersion", string.Empty);
			data.DashboardVersion = Attr(server, "dashboardVersion", string.Empty);
			XElement install = server.Element("officeInstall");
			data.OfficeInstallVersion = install == null ? string.Empty : Attr(install, "version", string.Empty);
			data.OfficeInstallUrl = install == null ? string.Empty : Attr(install, "url", string.Empty);
			foreach (XElement f in server.Elements("functionality"))
				data.Functionality[Enum<EnumMWSFunctionalityProperty>(Attr(f, "name", null))] = Attr(f, "value", string.Empty);
			foreach (XElement list in server.Elements("visualizations"))
			{
				MWSVisualizationList vl = new MWSVisualizationList();
				vl.ViewMode = int.Parse(Attr(list, "viewMode", "0"), CultureInfo.InvariantCulture);
				vl.Visualizations = list.Elements("visualization").Select(v => new MWSVisualization
				{
					StyleName = Attr(v, "style", null),
					Description = Attr(v, "description", string.Empty),
					Scope = Enum<EnumMWSVisualizationScope>(Attr(v, "scope", "MWSScopeReport"))
				}).ToArray();
				data.Visualizations.Add(vl);
			}

			XElement users = XDocument.Load(System.IO.Path.Combine(folder, "users.xml")).Root;
			foreach (XElement u in users.Elements("user"))
			{
				UserData user = new UserData { Login = Attr(u, "login", null), Password = Attr(u, "password", string.Empty), FullName = Attr(u, "fullName", Attr(u, "login", null)) };
				foreach (XElement d in u.Elements("deny"))
					user.Denied.Add(Enum<EnumMWSUserPrivilege>(Attr(d, "privilege", null)));
				data.Users.Add(user);
			}

			foreach (XElement s in server.Elements("projectSource"))
			{
				ProjectSourceData source = new ProjectSourceData
				{
					Name = Attr(s, "name", null),
					ServerName = Attr(s, "server", null),
					Port = int.Parse(Attr(s, "port", "0"), CultureInfo.InvariantCulture),
					AuthMode = Enum<EnumMWSAuthMode>(Attr(s, "authMode", "MWSStandard"))
				};
				foreach (XElement p in s.Elements("project"))
					source.Projects.Add(LoadProject(folder, Attr(p, "file", null)));
				data.ProjectSources.Add(source);
			}
			return data;
		}

		private static ProjectData LoadProject(string folder, string file)
		{
			XElement x = XDocument.Load(System.IO.Path.Combine(folder, file)).Root;
			ProjectData project = new ProjectData { Id = Attr(x, "id", null), Name = Attr(x, "name", null), Description = Attr(x, "description", string.Empty) };
			foreach (XElement p in x.Elements("sessionProperty"))
				project.SessionProperties[Enum<EnumMWSProjectSessionProperty>(Attr(p, "name", null))] = Attr(p, "value", string.Empty);
			foreach (XElement p in x.Elements("setting"))
				project.Settings[Enum<EnumMWSProjectSetting>(Attr(p, "name", null))] = Attr(p, "value", string.Empty);

			XElement schema = x.Element("schema");
			if (schema != null)
			{
				foreach (XElement h in schema.Elements("hierarchy"))
				{
					HierarchyData hierarchy = new HierarchyData { Id = Attr(h, "id", null), Name = Attr(h, "name", null) };
					AttributeData parent = null;
					foreach (XElement a in h.Elements("attribute"))
					{
						AttributeData attribute = ReadAttribute(a);
						attribute.HierarchyId = hierarchy.Id;
						attribute.ParentId = parent == null ? null : parent.Id;
						attribute.EntryPoint = Attr(a, "entryPoint", parent == null ? "1" : "0") == "1";
						hierarchy.Attributes.Add(attribute);
						project.Attributes[attribute.Id] = attribute;
						parent = attribute;
					}
					project.Hierarchies[hierarchy.Id] = hierarchy;
				}
				foreach (XElement a in schema.Elements("attribute"))
				{
					AttributeData attribute = ReadAttribute(a);
					project.Attributes[attribute.Id] = attribute;
				}
				foreach (XElement m in schema.Elements("metric"))
				{
					MetricData metric = new MetricData
					{
						Id = Attr(m, "id", null),
						Name = Attr(m, "name", null),
						Description = Attr(m, "description", string.Empty),
						Format = Attr(m, "format", "#,##0.00"),
						DataType = Enum<EnumMWSDataType>(Attr(m, "dataType", "MWSDataTypeDouble"))
					};
					project.Metrics[metric.Id] = metric;
				}
			}

			// Objects without created or modified times in the file take the moment of loading, so
			// their times change on every start, unlike on the server, which keeps the times an
			// object was saved with.
			project.Root = ReadObject(folder, project, x.Element("folder"), null, "administrator", DateTime.UtcNow, DateTime.UtcNow);
			return project;
		}

		private static AttributeData ReadAttribute(XElement a)
		{
			return new AttributeData
			{
				Id = Attr(a, "id", null),
				Name = Attr(a, "name", null),
				Description = Attr(a, "description", string.Empty),
				FormId = Attr(a, "formId", null),
				FormName = Attr(a, "formName", "DESC"),
				DataType = Enum<EnumMWSDataType>(Attr(a, "dataType", "MWSDataTypeChar"))
			};
		}

		private static readonly Dictionary<string, EnumMWSObjectType> ElementTypes = new Dictionary<string, EnumMWSObjectType>
		{
			{ "folder", EnumMWSObjectType.MWSFolder },
			{ "report", EnumMWSObjectType.MWSReport },
			{ "document", EnumMWSObjectType.MWSDocumentDefinition },
			{ "shortcut", EnumMWSObjectType.MWSShortcut },
			{ "prompt", EnumMWSObjectType.MWSPrompt },
			{ "filter", EnumMWSObjectType.MWSFilter },
		};

		private static ObjectNode ReadObject(string folder, ProjectData project, XElement x, ObjectNode parent, string owner, DateTime created, DateTime modified)
		{
			ObjectNode node = new ObjectNode();
			node.Type = ElementTypes[x.Name.LocalName];
			// An object the file gives no id gets a new one on every load, so its id differs from
			// run to run, whereas an object on the server keeps its id.
			node.Id = Attr(x, "id", null) ?? NewId();
			node.Name = Attr(x, "name", null);
			node.Description = Attr(x, "description", string.Empty);
			node.SubType = SubType(Attr(x, "subtype", "MWSSubTypeDefault"));
			node.Owner = Attr(x, "owner", owner);
			node.Created = Time(Attr(x, "created", null), created);
			node.Modified = Time(Attr(x, "modified", null), node.Created > modified ? node.Created : modified);
			node.Hidden = Attr(x, "hidden", "0") == "1";
			node.Role = Attr(x, "role", string.Empty);
			node.ForUser = Attr(x, "user", null);
			node.TargetId = Attr(x, "target", null);
			node.Parent = parent;
			foreach (XElement prs in x.Elements("properties"))
				node.PropertySets[Attr(prs, "set", null)] = prs.Elements("property").ToDictionary(p => Attr(p, "name", null), p => Attr(p, "value", string.Empty));

			string dataFile = Attr(x, "data", null);
			if (dataFile != null && node.Type == EnumMWSObjectType.MWSReport)
				node.Grid = LoadGrid(folder, project, dataFile);
			else if (dataFile != null && node.Type == EnumMWSObjectType.MWSDocumentDefinition)
				node.Document = LoadDocument(folder, dataFile);

			foreach (XElement child in x.Elements().Where(e => ElementTypes.ContainsKey(e.Name.LocalName)))
				node.Children.Add(ReadObject(folder, project, child, node, node.Owner, node.Created, node.Modified));
			return node;
		}

		private static GridData LoadGrid(string folder, ProjectData project, string file)
		{
			XElement x = XDocument.Load(System.IO.Path.Combine(folder, file)).Root;
			GridData grid = new GridData();
			grid.Indented = Attr(x, "indented", "0") == "1";
			XElement graph = x.Element("graph") ?? new XElement("graph");
			grid.GraphKind = Attr(graph, "kind", "column");
			grid.GraphWidth = int.Parse(Attr(graph, "width", "600"), CultureInfo.InvariantCulture);
			grid.GraphHeight = int.Parse(Attr(graph, "height", "400"), CultureInfo.InvariantCulture);
			foreach (XElement a in x.Element("rows").Elements("attribute"))
				grid.Attributes.Add(project.Attributes[Attr(a, "ref", null)]);
			foreach (XElement m in x.Element("columns").Elements("metric"))
				grid.Metrics.Add(project.Metrics[Attr(m, "ref", null)]);
			XElement rows = x.Element("data");
			if (rows != null)
			{
				foreach (string line in rows.Value.Split('\n'))
				{
					string l = line.Trim();
					if (l.Length > 0)
						grid.Rows.Add(l.Split('|').Select(v => v.Trim()).ToArray());
				}
			}
			XElement prompts = x.Element("prompts");
			if (prompts != null)
			{
				foreach (XElement p in prompts.Elements("prompt"))
				{
					PromptData prompt = new PromptData
					{
						Id = Attr(p, "id", null),
						Name = Attr(p, "name", null),
						Title = Attr(p, "title", Attr(p, "name", null)),
						Meaning = Attr(p, "meaning", string.Empty),
						Kind = Attr(p, "kind", "value") == "elements" ? PromptKind.Elements : PromptKind.Value,
						Required = Attr(p, "required", "0") == "1",
						Default = Attr(p, "default", null),
						MetricName = Attr(p, "metric", null),
						Comparison = Attr(p, "comparison", ">="),
						Min = Attr(p, "min", null),
						Max = Attr(p, "max", null),
						SavedAnswers = Attr(p, "savedAnswers", null)
					};
					prompt.SubType = prompt.Kind == PromptKind.Elements ? EnumMWSObjSubType.MWSSubTypePromptElements
						: Enum<EnumMWSObjSubType>(Attr(p, "subtype", "MWSSubTypePromptDouble"));
					string attributeId = Attr(p, "attribute", null);
					if (attributeId != null)
						prompt.Attribute = project.Attributes[attributeId];
					grid.Prompts.Add(prompt);
				}
			}
			return grid;
		}

		private static DocumentData LoadDocument(string folder, string file)
		{
			string path = System.IO.Path.Combine(folder, file);
			DocumentData document = new DocumentData();
			if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
			{
				XElement x = XDocument.Load(path).Root;
				foreach (XElement s in x.Elements("section"))
					document.Sections.Add(new DocumentSection { Key = Attr(s, "key", null), Name = Attr(s, "name", null), ReportId = Attr(s, "report", null) });
			}
			else
			{
				document.Html = File.ReadAllText(path);
				// The reports an HTML document shows stand in its page as <div report="id" name="...">.
				foreach (Match m in Regex.Matches(document.Html, "<div\\b[^>]*\\breport=\"([^\"]+)\"[^>]*>"))
					document.Sections.Add(new DocumentSection { Key = "K" + (document.Sections.Count + 1), Name = Regex.Match(m.Value, "\\bname=\"([^\"]*)\"").Groups[1].Value, ReportId = m.Groups[1].Value });
			}
			return document;
		}

		/// <summary>
		/// A subtype by name; a name the client's enumeration lacks is sent as the default subtype.
		/// </summary>
		private static EnumMWSObjSubType SubType(string name)
		{
			EnumMWSObjSubType subType;
			if (System.Enum.TryParse(name, out subType))
				return subType;
			if (_missingSubTypes.Add(name))
				Console.Error.WriteLine("The client's EnumMWSObjSubType has no {0}: sent as MWSSubTypeDefault", name);
			return EnumMWSObjSubType.MWSSubTypeDefault;
		}

		private static readonly HashSet<string> _missingSubTypes = new HashSet<string>();

		private static DateTime Time(string text, DateTime inherited)
		{
			return text == null ? inherited : DateTime.SpecifyKind(DateTime.Parse(text, CultureInfo.InvariantCulture), DateTimeKind.Utc);
		}

		internal static T Enum<T>(string name) where T : struct
		{
			return (T)System.Enum.Parse(typeof(T), name);
		}

		internal static string Attr(XElement x, string name, string fallback)
		{
			XAttribute a = x.Attribute(name);
			return a == null ? fallback : a.Value;
		}
	}
}
