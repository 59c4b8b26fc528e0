// Part of the stand-in for Microsoft Excel (not the real thing): the workbook file. Save writes a plain XML of this
// stand-in's own (sheets with visibility, cells with values, formulas and formats, rows, columns, merged areas,
// comments, hyperlinks, shapes with AlternativeText, charts' basic properties, names, styles); Open reads it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	internal static class ExcelFile
	{
		private const string Root = "StandInExcelWorkbook";

		private static string Str(double d) => d.ToString("R", CultureInfo.InvariantCulture);

		private static double Dbl(XAttribute a, double dflt = 0) => a == null ? dflt : double.Parse(a.Value, CultureInfo.InvariantCulture);

		private static XElement Typed(string name, object value)
		{
			switch (value)
			{
				case null: return new XElement(name, new XAttribute("t", "z"));
				case double d: return new XElement(name, new XAttribute("t", "n"), Str(d));
				case int i: return new XElement(name, new XAttribute("t", "i"), i);
				case bool b: return new XElement(name, new XAttribute("t", "b"), b);
				case DateTime dt: return new XElement(name, new XAttribute("t", "d"), dt.ToString("o"));
				default: return new XElement(name, new XAttribute("t", "s"), value.ToString());
			}
		}

		private static object Untyped(XElement e)
		{
			switch ((string)e.Attribute("t"))
			{
				case "z": return null;
				case "n": return double.Parse(e.Value, CultureInfo.InvariantCulture);
				case "i": return int.Parse(e.Value, CultureInfo.InvariantCulture);
				case "b": return bool.Parse(e.Value);
				case "d": return DateTime.Parse(e.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
				default: return e.Value;
			}
		}

		private static IEnumerable<XElement> Formats(IDictionary<string, object> formats) =>
			formats.Select(f => { XElement p = Typed("P", f.Value); p.Add(new XAttribute("k", f.Key)); return p; });

		private static void ReadFormats(XElement e, IDictionary<string, object> formats)
		{
			foreach (XElement p in e.Elements("P")) formats[(string)p.Attribute("k")] = Untyped(p);
		}

		private static string Ref(object o) => o is Range r ? "=" + Xl.QuoteSheet(r.Sheet.Name) + "!" + r.get_Address() : o as string;

		internal static void Save(Workbook wb, string path)
		{
			var root = new XElement(Root, new XAttribute("sheetCounter", wb.SheetCounter));
			foreach (object sheet in wb.SheetList)
			{
				root.Add(sheet is Worksheet ws ? SaveWorksheet(ws, wb.SheetOrNull == ws) : new XElement("ChartSheet",
					new XAttribute("name", ((Chart)sheet).Name), new XAttribute("visible", (int)((Chart)sheet).Visible),
					new XAttribute("active", wb.SheetOrNull == sheet), SaveChart((Chart)sheet)));
			}
			foreach (NameObject n in wb.Names.Items)
			{
				root.Add(new XElement("Name", new XAttribute("name", n.Name), new XAttribute("refersTo", ((object)n.RefersTo)?.ToString() ?? ""), new XAttribute("visible", n.Visible)));
			}
			foreach (Style s in wb.Styles.Items)
			{
				root.Add(new XElement("Style", new XAttribute("name", s.Name), Formats(s.Formats.Values)));
			}
			new XDocument(root).Save(path);
		}

		/// <summary>
		/// Pivot caches, pivot tables and query tables are not written, so a reopened workbook
		/// keeps only the cells they filled. A workbook saved by Excel keeps those objects.
		/// </summary>
		private static XElement SaveWorksheet(Worksheet ws, bool active)
		{
			var e = new XElement("Worksheet", new XAttribute("name", ws.Name), new XAttribute("codeName", ws.CodeName),
				new XAttribute("visible", (int)ws.Visible), new XAttribute("active", active),
				new XAttribute("selection", ws.SelectionRange.get_Address()), new XAttribute("activeCell", ws.ActiveCellRange.get_Address()),
				new XAttribute("summaryRow", (int)ws.Outline.SummaryRow));
			if (ws.AutoFilterRange != null) e.Add(new XAttribute("autoFilter", ws.AutoFilterRange.get_Address()));
			foreach (KeyValuePair<long, CellData> kv in ws.AllCells)
			{
				var cell = new XElement("Cell", new XAttribute("r", kv.Key >> 20), new XAttribute("c", kv.Key & 0xFFFFF));
				if (kv.Value.Value != null) cell.Add(Typed("V", kv.Value.Value));
				if (kv.Value.Formula != null) cell.Add(new XElement("F", kv.Value.Formula));
				cell.Add(Formats(kv.Value.Formats));
				e.Add(cell);
			}
			foreach (int r in ws.RowHeights.Keys.Union(ws.HiddenRows).Union(ws.RowLevels.Keys).OrderBy(r => r))
			{
				var row = new XElement("Row", new XAttribute("r", r));
				if (ws.RowHeights.TryGetValue(r, out double h)) row.Add(new XAttribute("height", Str(h)));
				if (ws.HiddenRows.Contains(r)) row.Add(new XAttribute("hidden", true));
				if (ws.RowLevels.TryGetValue(r, out int level)) row.Add(new XAttribute("level", level));
				e.Add(row);
			}
			foreach (KeyValuePair<int, double> w in ws.ColumnWidths.OrderBy(w => w.Key)) e.Add(new XElement("Column", new XAttribute("c", w.Key), new XAttribute("width", Str(w.Value))));
			foreach (int[] m in ws.Merged) e.Add(new XElement("Merge", new XAttribute("area", new Range(ws, m[0], m[1], m[2], m[3]).get_Address())));
			foreach (KeyValuePair<long, Comment> c in ws.Comments)
			{
				// Only the comment's text is stored, so its author is not restored on load,
				// whereas Excel's file keeps it.
				e.Add(new XElement("Comment", new XAttribute("r", c.Key >> 20), new XAttribute("c", c.Key & 0xFFFFF), c.Value.TextValue));
			}
			foreach (Hyperlink h in ws.Hyperlinks.Items)
			{
				e.Add(new XElement("Hyperlink", new XAttribute("cell", h.Range.get_Address()), new XAttribute("address", h.Address ?? ""),
					new XAttribute("subAddress", h.SubAddress ?? ""), new XAttribute("screenTip", h.ScreenTip ?? ""), new XAttribute("text", h.TextToDisplay ?? "")));
			}
			foreach (Shape s in ws.ShapeList)
			{
				var shape = new XElement("Shape", new XAttribute("type", (int)s.Type), new XAttribute("name", s.Name),
					new XAttribute("left", Str(s.Left)), new XAttribute("top", Str(s.Top)), new XAttribute("width", Str(s.Width)), new XAttribute("height", Str(s.Height)),
					new XAttribute("alternativeText", s.AlternativeText ?? ""), new XAttribute("source", s.SourceFile ?? ""),
					new XAttribute("lockAspectRatio", (int)s.LockAspectRatio), new XAttribute("placement", (int)s.Placement),
					new XAttribute("text", s.TextFrame.Text));
				if (s.ProgId != null) shape.Add(new XAttribute("progId", s.ProgId));
				if (s.ChartObject != null) shape.Add(SaveChart(s.ChartObject.Chart));
				e.Add(shape);
			}
			return e;
		}

		private static XElement SaveChart(Chart chart)
		{
			var e = new XElement("Chart", new XAttribute("type", (int)chart.ChartType), new XAttribute("hasLegend", chart.HasLegend),
				new XAttribute("legendPosition", (int)chart.Legend.Position), new XAttribute("hasDataTable", chart.HasDataTable),
				new XAttribute("plotBy", (int)chart.PlotBy), new XAttribute("elevation", chart.Elevation), new XAttribute("rotation", Convert.ToInt32((object)chart.Rotation)));
			if (chart.HasTitle) e.Add(new XAttribute("title", chart.ChartTitle.Text));
			if (chart.SourceRange != null) e.Add(new XAttribute("source", Ref(chart.SourceRange)));
			foreach (Series s in chart.SeriesList)
			{
				var series = new XElement("Series", new XAttribute("chartType", (int)s.ChartType), new XAttribute("axisGroup", (int)s.AxisGroup));
				if (s.RawName != null) series.Add(new XAttribute("name", Ref(s.RawName) ?? ""));
				if (Ref(s.RawValues) is string v) series.Add(new XAttribute("values", v));
				if (Ref(s.RawXValues) is string x) series.Add(new XAttribute("xValues", x));
				e.Add(series);
			}
			foreach (Axis a in chart.AllAxes)
			{
				e.Add(new XElement("Axis", new XAttribute("type", (int)a.Type), new XAttribute("group", (int)a.AxisGroup),
					new XAttribute("hasTitle", a.HasTitle), new XAttribute("title", a.AxisTitle.Text)));
			}
			return e;
		}

		internal static Workbook Load(Application app, string path)
		{
			if (ExcelHtml.IsHtml(path)) return ExcelHtml.Load(app, path);
			XElement root;
			try
			{
				root = XDocument.Load(path).Root;
			}
			catch (Exception e)
			{
				// Excel also opens its own xlsx and xls formats and CSV text. This stub reads only
				// the XML that Save writes or an HTML page, and raises Xl.Error for anything else.
				throw Xl.Error("'" + path + "' is not a workbook this Excel can read: " + e.Message);
			}
			if (root == null || root.Name != Root) throw Xl.Error("'" + path + "' is not a workbook this Excel can read.");
			var wb = new Workbook(app, System.IO.Path.GetFileName(path)) { Path = System.IO.Path.GetDirectoryName(path) };
			wb.SheetCounter = (int?)root.Attribute("sheetCounter") ?? 0;
			object active = null;
			var charts = new List<Tuple<Chart, XElement>>();
			foreach (XElement e in root.Elements())
			{
				if (e.Name == "Worksheet")
				{
					var ws = new Worksheet(wb, (string)e.Attribute("name")) { CodeName = (string)e.Attribute("codeName") };
					wb.SheetList.Add(ws);
					if ((bool?)e.Attribute("active") == true) active = ws;
					LoadWorksheet(ws, e, charts);
				}
				else if (e.Name == "ChartSheet")
				{
					var chart = new Chart(wb, (string)e.Attribute("name")) { Visible = (XlSheetVisibility)(int)e.Attribute("visible") };
					wb.SheetList.Add(chart);
					if ((bool?)e.Attribute("active") == true) active = chart;
					charts.Add(Tuple.Create(chart, e.Element("Chart")));
				}
			}
			foreach (XElement e in root.Elements("Name"))
			{
				NameObject name = (NameObject)wb.Names.Add((string)e.Attribute("name"), (string)e.Attribute("refersTo"));
				name.Visible = (bool)e.Attribute("visible");
			}
			foreach (XElement e in root.Elements("Style"))
			{
				Style style = wb.Styles.Find((string)e.Attribute("name")) ?? wb.Styles.Add((string)e.Attribute("name"));
				ReadFormats(e, style.Formats.Values);
			}
			foreach (Tuple<Chart, XElement> c in charts) LoadChart(c.Item1, c.Item2);
			if (active != null) wb.SetActiveSheet(active);
			return wb;
		}

		private static void LoadWorksheet(Worksheet ws, XElement e, List<Tuple<Chart, XElement>> charts)
		{
			foreach (XElement c in e.Elements("Cell"))
			{
				var cell = new CellData();
				if (c.Element("V") is XElement v) cell.Value = Untyped(v);
				cell.Formula = (string)c.Element("F");
				ReadFormats(c, cell.Formats);
				ws.PutCell((int)c.Attribute("r"), (int)c.Attribute("c"), cell);
			}
			foreach (XElement r in e.Elements("Row"))
			{
				int row = (int)r.Attribute("r");
				if (r.Attribute("height") != null) ws.RowHeights[row] = Dbl(r.Attribute("height"));
				if ((bool?)r.Attribute("hidden") == true) ws.HiddenRows.Add(row);
				if (r.Attribute("level") != null) ws.RowLevels[row] = (int)r.Attribute("level");
			}
			foreach (XElement c in e.Elements("Column")) ws.ColumnWidths[(int)c.Attribute("c")] = Dbl(c.Attribute("width"));
			foreach (XElement m in e.Elements("Merge"))
			{
				Range area = ws.ParseRange((string)m.Attribute("area"));
				ws.Merged.Add(new[] { area.R1, area.C1, area.R2, area.C2 });
			}
			foreach (XElement c in e.Elements("Comment")) ws.Comments[Worksheet.Key((int)c.Attribute("r"), (int)c.Attribute("c"))] = new Comment(c.Value);
			foreach (XElement h in e.Elements("Hyperlink"))
			{
				ws.Hyperlinks.Items.Add(new Hyperlink
				{
					Range = ws.ParseRange((string)h.Attribute("cell")), Address = (string)h.Attribute("address"), SubAddress = (string)h.Attribute("subAddress"),
					ScreenTip = (string)h.Attribute("screenTip"), TextToDisplay = (string)h.Attribute("text")
				});
			}
			foreach (XElement s in e.Elements("Shape"))
			{
				var type = (MsoShapeType)(int)s.Attribute("type");
				Shape shape = type == MsoShapeType.msoChart
					? ws.Shapes.AddChart(Dbl(s.Attribute("left")), Dbl(s.Attribute("top")), Dbl(s.Attribute("width")), Dbl(s.Attribute("height")))
					: ws.Shapes.Add(type, "Shape", Dbl(s.Attribute("left")), Dbl(s.Attribute("top")), Dbl(s.Attribute("width")), Dbl(s.Attribute("height")));
				shape.Name = (string)s.Attribute("name");
				shape.AlternativeText = (string)s.Attribute("alternativeText");
				shape.SourceFile = (string)s.Attribute("source");
				shape.LockAspectRatio = (MsoTriState)(int)s.Attribute("lockAspectRatio");
				shape.Placement = (XlPlacement)(int)s.Attribute("placement");
				shape.TextFrame.Text = (string)s.Attribute("text") ?? "";
				shape.ProgId = (string)s.Attribute("progId");
				if (type == MsoShapeType.msoPicture) shape.Picture = new Picture(shape);
				if (shape.ProgId != null || type == MsoShapeType.msoEmbeddedOLEObject)
				{
					// The control is created anew from its ProgId, so any state it held before
					// saving is not restored. Excel stores an ActiveX control's data in the
					// workbook.
					if (shape.ProgId != null) shape.ControlObject = OleRegistry.Create(shape.ProgId);
					shape.OLEObject = new OLEObject(shape);
				}
				if (shape.ChartObject != null) charts.Add(Tuple.Create(shape.ChartObject.Chart, s.Element("Chart")));
			}
			ws.Outline.SummaryRow = (XlSummaryRow)((int?)e.Attribute("summaryRow") ?? 1);
			if (e.Attribute("autoFilter") != null) ws.AutoFilterRange = ws.ParseRange((string)e.Attribute("autoFilter"));
			ws.SelectionRange = ws.ParseRange((string)e.Attribute("selection") ?? "A1");
			ws.ActiveCellRange = ws.ParseRange((string)e.Attribute("activeCell") ?? "A1");
			ws.LoadVisible((XlSheetVisibility)(int)e.Attribute("visible"));
		}

		private static void LoadChart(Chart chart, XElement e)
		{
			if (e == null) return;
			if (e.Attribute("source") != null && chart.ResolveRange((string)e.Attribute("source")) is Range source)
			{
				chart.SetSourceData(source, (int)e.Attribute("plotBy"));
			}
			chart.SeriesList.Clear();
			chart.ChartType = (XlChartType)(int)e.Attribute("type");
			foreach (XElement s in e.Elements("Series"))
			{
				Series series = new SeriesCollection(chart).NewSeries();
				if (s.Attribute("name") != null) series.Name = (string)s.Attribute("name");
				if (s.Attribute("values") != null) series.Values = (string)s.Attribute("values");
				if (s.Attribute("xValues") != null) series.XValues = (string)s.Attribute("xValues");
				series.ChartType = (XlChartType)(int)s.Attribute("chartType");
				series.AxisGroup = (XlAxisGroup)(int)s.Attribute("axisGroup");
			}
			chart.HasLegend = (bool)e.Attribute("hasLegend");
			chart.Legend.Position = (XlLegendPosition)(int)e.Attribute("legendPosition");
			chart.HasDataTable = (bool)e.Attribute("hasDataTable");
			chart.Elevation = (int)e.Attribute("elevation");
			chart.Rotation = (int)e.Attribute("rotation");
			if (e.Attribute("title") != null)
			{
				chart.HasTitle = true;
				chart.ChartTitle.Text = (string)e.Attribute("title");
			}
			foreach (XElement a in e.Elements("Axis"))
			{
				try
				{
					Axis axis = chart.Axis((int)a.Attribute("type"), (XlAxisGroup)(int)a.Attribute("group"));
					axis.HasTitle = (bool)a.Attribute("hasTitle");
					axis.AxisTitle.Text = (string)a.Attribute("title");
				}
				catch (System.Runtime.InteropServices.COMException)
				{
					// An axis the chart type does not have (saved before the type changed).
				}
			}
		}
	}
}
