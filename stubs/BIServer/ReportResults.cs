// Stand-in for the BI server's web services: a grid report's results, built from its rows. The report
// XML (an attachment of type MWSXML) is the grid format the add-in's readers parse: mi/rit with the
// report's description (rd, rdt), its prompts marker (rsl), the view (vw) holding the grid (gr: layout
// ly with page, row and column titles pts/rt/cts, formats fmts, page headers phs, column headers chs/ch
// and the rows rh/rw with their headers h/fv and metric values mv), the window's size (vws/gdp
// wmr, wmc) and, for a run that asks for the graph, the graph's properties (vws/gpp: its major and
// minor type gat, git, its size in pixels gw, gh, no subtotals ist); mi/in lists the objects the grid
// refers to (oi, by the ids in rfd). CSV results carry the same rows as comma-separated text, with the
// layout (ly) as the original layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	/// <summary>The part of a grid a results window asks for.</summary>
	internal sealed class GridWindow
	{
		/// <summary>First row of the window, 0-based.</summary>
		internal int FirstRow;
		internal int RowCount;
		/// <summary>First metric column of the window, 0-based.</summary>
		internal int FirstColumn;
		internal int ColumnCount;
		internal int TotalRows;
		internal int TotalColumns;

		/// <summary>
		/// The window asked for: StartRow and StartCol count from 1 (0 is read as 1), MaxRows and
		/// MaxCols of 0 or less (or no window at all) mean everything.
		/// </summary>
		internal static GridWindow Of(MWSResultsWindow requested, int totalRows, int totalColumns)
		{
			GridWindow w = new GridWindow { TotalRows = totalRows, TotalColumns = totalColumns };
			int startRow = requested == null ? 1 : Math.Max(requested.StartRow, 1);
			int startColumn = requested == null ? 1 : Math.Max(requested.StartCol, 1);
			w.FirstRow = Math.Min(startRow - 1, totalRows);
			w.FirstColumn = Math.Min(startColumn - 1, totalColumns);
			int maxRows = requested == null || requested.MaxRows <= 0 ? int.MaxValue : requested.MaxRows;
			int maxColumns = requested == null || requested.MaxCols <= 0 ? int.MaxValue : requested.MaxCols;
			w.RowCount = (int)Math.Min((long)maxRows, totalRows - w.FirstRow);
			w.ColumnCount = (int)Math.Min((long)maxColumns, totalColumns - w.FirstColumn);
			return w;
		}

		/// <summary>What the window holds, as the client reads it back (ResultsInfo).</summary>
		internal MWSResultsWindow ToResultsInfo(MWSResultsWindow requested)
		{
			return new MWSResultsWindow
			{
				StartRow = FirstRow + 1,
				StartCol = FirstColumn + 1,
				MaxRows = RowCount,
				MaxCols = ColumnCount,
				TotalRows = TotalRows,
				TotalCols = TotalColumns,
				PopulatePageBy = requested != null && requested.PopulatePageBy,
				PageBySpecs = requested == null ? null : requested.PageBySpecs
			};
		}

		internal bool HasMoreData
		{
			get { return FirstRow + RowCount < TotalRows || FirstColumn + ColumnCount < TotalColumns; }
		}
	}

	internal static class ReportResults
	{
		/// <summary>The grid data type codes of header and metric values (the sm attribute).</summary>
		private const string IntegerCode = "1";
		private const string DoubleCode = "2";
		private const string StringCode = "3";

		/// <summary>The value type of a metric value (the vtp attribute).</summary>
		private const string MetricValueType = "4";

		/// <summary>
		/// The graph kinds of the data files as graph major and minor types (gat, git), which the client
		/// maps to Office's clustered column, clustered bar, line with markers, area and pie charts, and clustered
		/// columns on two value axes ("dual-axis column").
		/// </summary>
		private static readonly Dictionary<string, int[]> GraphTypes = new Dictionary<string, int[]>
		{
			{ "column", new[] { 4, 1 } }, { "bar", new[] { 8, 1 } }, { "line", new[] { 16, 1 } }, { "area", new[] { 1, 1 } }, { "pie", new[] { 64, 1 } },
			{ "dual-axis column", new[] { 4, 16 } }
		};

		/// <summary>The element id of an attribute value, as prompts and headers name it.</summary>
		internal static string ElementId(AttributeData attribute, string value)
		{
			return attribute.Id + ":" + value;
		}

		/// <summary>
		/// The report XML for a window of the rows. filterText describes the prompt answers applied
		/// (empty when none); prompted marks a report with prompts; withGraph adds the graph's properties.
		/// </summary>
		internal static string GridXml(ObjectNode report, List<string[]> rows, GridWindow window, string filterText, bool prompted, bool flattened = false, bool withGraph = false)
		{
			GridData grid = report.Grid;
			int attributeCount = grid.Attributes.Count;
			List<MetricData> metrics = grid.Metrics.Skip(window.FirstColumn).Take(window.ColumnCount).ToList();
			bool empty = window.TotalRows == 0;

			// Reference ids of the objects the grid names: the report, the attributes, the
			// metrics, and the metrics' place on the columns.
			Dictionary<string, int> refs = new Dictionary<string, int>();
			int next = 1;
			int reportRef = next++;
			foreach (AttributeData a in grid.Attributes)
				refs[a.Id] = next++;
			foreach (MetricData m in grid.Metrics)
				refs[m.Id] = next++;
			int metricsRef = next++;

			StringBuilder text = new StringBuilder();
			using (XmlWriter x = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false }))
			{
				x.WriteStartElement("mi");
				x.WriteStartElement("rit");

				// The report definition: its name, and the filter its prompt answers made.
				x.WriteStartElement("rd");
				x.WriteStartElement("mi");
				x.WriteStartElement("in");
				WriteObject(x, reportRef, report.Id, report.Name, "3", null);
				x.WriteEndElement();
				x.WriteEndElement();
				x.WriteEndElement();
				if (!string.IsNullOrEmpty(filterText))
				{
					x.WriteStartElement("rdt");
					x.WriteStartElement("rdtls");
					x.WriteElementString("rdtl", filterText);
					x.WriteEndElement();
					x.WriteEndElement();
				}
				if (prompted)
					x.WriteElementString("rsl", string.Empty);

				if (grid.Indented)
				{
					x.WriteStartElement("report_instance_properties");
					x.WriteStartElement("report_instance_property_group");
					x.WriteStartElement("properties_xml");
					x.WriteStartElement("prs");
					x.WriteAttributeString("n", "Template Formatting");
					x.WriteStartElement("pr");
					x.WriteAttributeString("n", "Indented");
					x.WriteAttributeString("v", "1");
					x.WriteEndElement();
					x.WriteEndElement();
					x.WriteEndElement();
					x.WriteEndElement();
					x.WriteEndElement();
				}

				x.WriteStartElement("vw");
				x.WriteStartElement("gr");
				WriteLayout(x, grid, refs, metricsRef);

				// One style per metric: the metric's number format.
				x.WriteStartElement("fmts");
				for (int i = 0; i < grid.Metrics.Count; i++)
				{
					x.WriteStartElement("css");
					x.WriteAttributeString("class", MetricClass(i));
					x.WriteStartElement("prs");
					x.WriteAttributeString("n", "FormattingNumber");
					x.WriteStartElement("pr");
					x.WriteAttributeString("n", "Format");
					x.WriteAttributeString("v", grid.Metrics[i].Format);
					x.WriteEndElement();
					x.WriteEndElement();
					x.WriteEndElement();
				}
				x.WriteEndElement();

				x.WriteElementString("phs", string.Empty);

				// The column headers: one row with the window's metrics.
				x.WriteStartElement("chs");
				if (!empty && metrics.Count > 0)
				{
					x.WriteStartElement("ch");
					x.WriteStartElement("t");
					x.WriteAttributeString("tp", "1");
					x.WriteAttributeString("dpt", "1");
					x.WriteAttributeString("spn", "1");
					x.WriteEndElement();
					for (int i = 0; i < metrics.Count; i++)
					{
						x.WriteStartElement("h");
						x.WriteAttributeString("dpt", "1");
						x.WriteAttributeString("rs", "1");
						x.WriteAttributeString("csp", "1");
						x.WriteAttributeString("mix", (window.FirstColumn + i).ToString(CultureInfo.InvariantCulture));
						x.WriteAttributeString("rfd", refs[metrics[i].Id].ToString(CultureInfo.InvariantCulture));
						x.WriteStartElement("fv");
						x.WriteAttributeString("sm", StringCode);
						x.WriteString(metrics[i].Name);
						x.WriteEndElement();
						x.WriteEndElement();
					}
					x.WriteEndElement();
				}
				x.WriteEndElement();

				// The rows: an attribute value that repeats on the following rows of the window is
				// written once, spanning them.
				x.WriteStartElement("rh");
				for (int r = window.FirstRow; r < window.FirstRow + window.RowCount; r++)
				{
					string[] row = rows[r];
					x.WriteStartElement("rw");
					for (int a = 0; a < attributeCount; a++)
					{
						if (!flattened && r > window.FirstRow && SamePrefix(rows[r - 1], row, a))
							continue;
						int span = 1;
						while (!flattened && r + span < window.FirstRow + window.RowCount && SamePrefix(rows[r + span], row, a))
							span++;
						AttributeData attribute = grid.Attributes[a];
						x.WriteStartElement("h");
						x.WriteAttributeString("dpt", (a + 1).ToString(CultureInfo.InvariantCulture));
						x.WriteAttributeString("rs", span.ToString(CultureInfo.InvariantCulture));
						x.WriteAttributeString("csp", "1");
						x.WriteAttributeString("rfd", refs[attribute.Id].ToString(CultureInfo.InvariantCulture));
						x.WriteAttributeString("ei", ElementId(attribute, row[a]));
						x.WriteStartElement("fv");
						x.WriteAttributeString("sm", attribute.DataType == EnumMWSDataType.MWSDataTypeInteger ? IntegerCode : StringCode);
						x.WriteString(row[a]);
						x.WriteEndElement();
						x.WriteEndElement();
					}
					for (int i = 0; i < metrics.Count; i++)
					{
						int column = window.FirstColumn + i;
						string raw = row[attributeCount + column];
						x.WriteStartElement("mv");
						x.WriteAttributeString("rfd", refs[metrics[i].Id].ToString(CultureInfo.InvariantCulture));
						x.WriteAttributeString("vtp", MetricValueType);
						x.WriteAttributeString("sm", DoubleCode);
						x.WriteAttributeString("class", MetricClass(column));
						x.WriteAttributeString("rdv", raw);
						x.WriteString(FormatValue(metrics[i], raw));
						x.WriteEndElement();
					}
					x.WriteEndElement();
				}
				x.WriteEndElement();
				x.WriteEndElement();

				x.WriteStartElement("vws");
				x.WriteStartElement("gdp");
				x.WriteAttributeString("wmr", (empty ? 0 : window.RowCount).ToString(CultureInfo.InvariantCulture));
				x.WriteAttributeString("wmc", (empty ? 0 : window.ColumnCount).ToString(CultureInfo.InvariantCulture));
				x.WriteEndElement();
				if (withGraph)
				{
					x.WriteStartElement("gpp");
					x.WriteAttributeString("gat", GraphTypes[grid.GraphKind][0].ToString(CultureInfo.InvariantCulture));
					x.WriteAttributeString("git", GraphTypes[grid.GraphKind][1].ToString(CultureInfo.InvariantCulture));
					x.WriteAttributeString("gw", grid.GraphWidth.ToString(CultureInfo.InvariantCulture));
					x.WriteAttributeString("gh", grid.GraphHeight.ToString(CultureInfo.InvariantCulture));
					x.WriteAttributeString("ist", "0");
					x.WriteEndElement();
				}
				x.WriteEndElement();
				x.WriteEndElement();
				x.WriteEndElement();

				// The objects the grid refers to.
				x.WriteStartElement("in");
				WriteObject(x, reportRef + 1000, report.Id, report.Name, "3", report.Description);
				foreach (AttributeData a in grid.Attributes)
					WriteObject(x, refs[a.Id], a.Id, a.Name, "12", a.Description);
				foreach (MetricData m in grid.Metrics)
					WriteObject(x, refs[m.Id], m.Id, m.Name, "4", m.Description);
				WriteObject(x, metricsRef, string.Empty, "Metrics", "-1", null);
				x.WriteEndElement();
				x.WriteEndElement();
			}
			return text.ToString();
		}

		/// <summary>
		/// The grid's layout: no page titles, the attributes as row titles (depths 1, 2, ...) and the
		/// metrics as the one column title.
		/// </summary>
		private static void WriteLayout(XmlWriter x, GridData grid, Dictionary<string, int> refs, int metricsRef)
		{
			x.WriteStartElement("ly");
			x.WriteElementString("pts", string.Empty);
			x.WriteStartElement("rt");
			for (int a = 0; a < grid.Attributes.Count; a++)
			{
				x.WriteStartElement("t");
				x.WriteAttributeString("dpt", (a + 1).ToString(CultureInfo.InvariantCulture));
				x.WriteAttributeString("spn", "1");
				if (refs != null)
					x.WriteAttributeString("rfd", refs[grid.Attributes[a].Id].ToString(CultureInfo.InvariantCulture));
				x.WriteString(grid.Attributes[a].Name);
				x.WriteEndElement();
			}
			x.WriteEndElement();
			x.WriteStartElement("cts");
			x.WriteStartElement("t");
			x.WriteAttributeString("tp", "1");
			x.WriteAttributeString("dpt", "1");
			x.WriteAttributeString("spn", "1");
			if (refs != null)
				x.WriteAttributeString("rfd", metricsRef.ToString(CultureInfo.InvariantCulture));
			x.WriteString("Metrics");
			x.WriteEndElement();
			x.WriteEndElement();
			x.WriteEndElement();
		}

		/// <summary>The layout alone, as the original layout of a CSV result.</summary>
		internal static string LayoutXml(GridData grid)
		{
			StringBuilder text = new StringBuilder();
			using (XmlWriter x = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
				WriteLayout(x, grid, null, 0);
			return text.ToString();
		}

		/// <summary>
		/// The window's rows as CSV: a line of column names (the attributes, then the metrics), then
		/// one line per row, values formatted unless noFormatting.
		/// </summary>
		internal static byte[] Csv(GridData grid, List<string[]> rows, GridWindow window, bool noFormatting)
		{
			List<MetricData> metrics = grid.Metrics.Skip(window.FirstColumn).Take(window.ColumnCount).ToList();
			StringBuilder csv = new StringBuilder();
			csv.AppendLine(string.Join(",", grid.Attributes.Select(a => Quote(a.Name)).Concat(metrics.Select(m => Quote(m.Name)))));
			for (int r = window.FirstRow; r < window.FirstRow + window.RowCount; r++)
			{
				string[] row = rows[r];
				IEnumerable<string> values = row.Take(grid.Attributes.Count).Select(Quote)
					.Concat(metrics.Select((m, i) =>
					{
						string raw = row[grid.Attributes.Count + window.FirstColumn + i];
						return Quote(noFormatting ? raw : FormatValue(m, raw));
					}));
				csv.AppendLine(string.Join(",", values));
			}
			return new UTF8Encoding(false).GetBytes(csv.ToString());
		}

		/// <summary>The window's rows as an HTML table headed by the report's name.</summary>
		internal static string Html(ObjectNode report, List<string[]> rows, GridWindow window)
		{
			GridData grid = report.Grid;
			List<MetricData> metrics = grid.Metrics.Skip(window.FirstColumn).Take(window.ColumnCount).ToList();
			StringBuilder html = new StringBuilder();
			html.Append("<html><head><title>").Append(Encode(report.Name)).Append("</title></head><body><h1>").Append(Encode(report.Name)).Append("</h1><table border=\"1\"><tr>");
			foreach (string name in grid.Attributes.Select(a => a.Name).Concat(metrics.Select(m => m.Name)))
				html.Append("<th>").Append(Encode(name)).Append("</th>");
			html.Append("</tr>");
			for (int r = window.FirstRow; r < window.FirstRow + window.RowCount; r++)
			{
				html.Append("<tr>");
				for (int a = 0; a < grid.Attributes.Count; a++)
					html.Append("<td>").Append(Encode(rows[r][a])).Append("</td>");
				for (int i = 0; i < metrics.Count; i++)
					html.Append("<td align=\"right\">").Append(Encode(FormatValue(metrics[i], rows[r][grid.Attributes.Count + window.FirstColumn + i]))).Append("</td>");
				html.Append("</tr>");
			}
			html.Append("</table></body></html>");
			return html.ToString();
		}

		internal static string Encode(string text)
		{
			return System.Net.WebUtility.HtmlEncode(text);
		}

		private static string Quote(string value)
		{
			return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
		}

		/// <summary>A metric value in the metric's number format.</summary>
		internal static string FormatValue(MetricData metric, string raw)
		{
			double value;
			if (!double.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return raw;
			return value.ToString(metric.Format, CultureInfo.InvariantCulture);
		}

		private static string MetricClass(int index)
		{
			return "m" + (index + 1).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Whether two rows agree on the attribute values up to and including the given one.</summary>
		private static bool SamePrefix(string[] a, string[] b, int lastAttribute)
		{
			for (int i = 0; i <= lastAttribute; i++)
			{
				if (a[i] != b[i])
					return false;
			}
			return true;
		}

		private static void WriteObject(XmlWriter x, int id, string objectId, string name, string type, string description)
		{
			x.WriteStartElement("oi");
			x.WriteAttributeString("id", id.ToString(CultureInfo.InvariantCulture));
			x.WriteAttributeString("did", objectId);
			x.WriteAttributeString("n", name);
			x.WriteAttributeString("tp", type);
			if (!string.IsNullOrEmpty(description))
				x.WriteAttributeString("des", description);
			x.WriteEndElement();
		}
	}
}
