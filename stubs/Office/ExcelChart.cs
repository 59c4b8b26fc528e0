// Part of the stand-in for Microsoft Excel (not the real thing): charts (embedded in chart objects or on chart
// sheets) with their series, axes, titles, legend and the formats of their parts, all kept as set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// Models Excel charts as plain in-memory objects. A Chart owns its series list, two chart
	/// groups, axes made on demand and its parts, and each part keeps its formats in a FormatBag
	/// that is read back with the defaults given in the getters. A Series reads its name, values
	/// and categories from a Range, an array or a reference text resolved against the workbook, and
	/// SetSourceData rebuilds the whole series list from a block of cells. An embedded chart is
	/// reached through a ChartObject that wraps a worksheet Shape and forwards its name and
	/// position to it. The collection classes index from 1 and rebuild their lists from the owner's
	/// data each time they are read.
	/// </summary>
	public delegate void ChartEvents_BeforeRightClickEventHandler(ref bool Cancel);

	public delegate void ChartEvents_DeactivateEventHandler();

	/// <summary>The chart events the add-in joins.</summary>
	public interface ChartEvents_Event
	{
		event ChartEvents_BeforeRightClickEventHandler BeforeRightClick;

		event ChartEvents_DeactivateEventHandler Deactivate;
	}

	/// <summary>A part of a chart with its own border, interior, font and fill.</summary>
	public class ChartPart
	{
		internal readonly FormatBag Bag = new FormatBag();

		public Border Border => new Border(Bag, "Border.");

		public Interior Interior => new Interior(Bag, "Interior.");

		public Font Font => new Font(Bag, "Font.");

		public ChartFillFormat Fill => new ChartFillFormat(Bag, "Fill.");

		public dynamic AutoScaleFont { get; set; } = true;
	}

	public class ChartColorFormat : FormatPart
	{
		internal ChartColorFormat(IFormatTarget target, string prefix) : base(target, prefix) { }

		public int SchemeColor { get => (int)Get("SchemeColor", 0); set => Set("SchemeColor", value); }

		public int RGB { get => (int)Get("RGB", 0); set => Set("RGB", value); }
	}

	/// <summary>The fill of a chart part: colours, gradient, pattern, visibility.</summary>
	public class ChartFillFormat : FormatPart
	{
		internal ChartFillFormat(IFormatTarget target, string prefix) : base(target, prefix) { }

		public ChartColorFormat BackColor => new ChartColorFormat(Target, Prefix + "BackColor.");

		public ChartColorFormat ForeColor => new ChartColorFormat(Target, Prefix + "ForeColor.");

		public MsoTriState Visible { get => (MsoTriState)Get("Visible", (int)MsoTriState.msoTrue); set => Set("Visible", (int)value); }

		public MsoGradientStyle GradientStyle => (MsoGradientStyle)Get("GradientStyle", (int)MsoGradientStyle.msoGradientMixed);

		public void OneColorGradient(MsoGradientStyle Style, int Variant, float Degree)
		{
			Set("Type", 3); Set("GradientStyle", (int)Style); Set("GradientVariant", Variant); Set("GradientDegree", (double)Degree);
			Set("GradientColorType", (int)MsoGradientColorType.msoGradientOneColor);
		}

		public void TwoColorGradient(MsoGradientStyle Style, int Variant)
		{
			Set("Type", 3); Set("GradientStyle", (int)Style); Set("GradientVariant", Variant);
			Set("GradientColorType", (int)MsoGradientColorType.msoGradientTwoColors);
		}

		public void Patterned(MsoPatternType Pattern)
		{
			Set("Type", 2); Set("Pattern", (int)Pattern);
		}

		public void Solid() => Set("Type", 1);
	}

	public class ChartTitle : ChartPart
	{
		public string Text { get; set; } = "";

		public string Caption { get => Text; set => Text = value; }

		public dynamic HorizontalAlignment { get; set; } = (int)XlHAlign.xlHAlignCenter;

		public dynamic Orientation { get; set; } = (int)XlOrientation.xlHorizontal;
	}

	public class AxisTitle : ChartTitle
	{
	}

	public class ChartArea : ChartPart
	{
		private readonly Chart _chart;

		internal ChartArea(Chart chart)
		{
			_chart = chart;
		}

		public double Width { get => _chart.Owner?.Width ?? 720; set { if (_chart.Owner != null) _chart.Owner.Width = value; } }

		public double Height { get => _chart.Owner?.Height ?? 540; set { if (_chart.Owner != null) _chart.Owner.Height = value; } }

		/// <summary>Copies the chart to the clipboard.</summary>
		public object Copy()
		{
			OfficeClipboard.Content = _chart;
			OfficeClipboard.AsPicture = false;
			OfficeClipboard.Cut = false;
			return true;
		}
	}

	public class PlotArea : ChartPart
	{
		public double Left { get; set; } = 7;

		public double Top { get; set; } = 7;

		public double Width { get; set; } = 300;

		public double Height { get; set; } = 200;
	}

	public class Walls : ChartPart
	{
	}

	public class Floor : ChartPart
	{
	}

	public class Gridlines : ChartPart
	{
	}

	public class DownBars : ChartPart
	{
	}

	public class LegendKey : ChartPart
	{
		internal bool Deleted;

		public object Delete()
		{
			Deleted = true;
			return true;
		}
	}

	public class DataTable : ChartPart
	{
		public bool ShowLegendKey { get; set; }
	}

	public class TickLabels : ChartPart
	{
		internal bool Deleted;

		public string NumberFormat { get; set; } = "General";

		public XlTickLabelOrientation Orientation { get; set; } = XlTickLabelOrientation.xlTickLabelOrientationAutomatic;

		public object Delete()
		{
			Deleted = true;
			return true;
		}
	}

	public class DataLabel : ChartPart
	{
		public dynamic Orientation { get; set; } = (int)XlOrientation.xlHorizontal;

		public dynamic HorizontalAlignment { get; set; } = (int)XlHAlign.xlHAlignCenter;

		public XlDataLabelPosition Position { get; set; } = XlDataLabelPosition.xlLabelPositionOutsideEnd;

		public bool ShowValue { get; set; } = true;

		public bool ShowCategoryName { get; set; }

		public bool ShowPercentage { get; set; }

		public dynamic NumberFormat { get; set; } = "General";
	}

	/// <summary>The data labels of a series.</summary>
	public class DataLabels : DataLabel
	{
		private readonly Series _series;

		internal DataLabels(Series series)
		{
			_series = series;
		}

		public int Count => _series.PointList.Count;
	}

	public class Legend : ChartPart
	{
		private readonly Chart _chart;

		internal Legend(Chart chart)
		{
			_chart = chart;
		}

		public XlLegendPosition Position { get; set; } = XlLegendPosition.xlLegendPositionRight;

		/// <summary>LegendEntries() is the collection, LegendEntries(i) one entry (one per series).</summary>
		public dynamic LegendEntries(object Index = null)
		{
			var all = new LegendEntries(_chart);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}
	}

	public class LegendEntry : ChartPart
	{
		public LegendKey LegendKey { get; } = new LegendKey();

		internal bool Deleted;

		public object Delete()
		{
			Deleted = true;
			return true;
		}
	}

	public class LegendEntries : IEnumerable
	{
		private readonly Chart _chart;

		internal LegendEntries(Chart chart)
		{
			_chart = chart;
		}

		public int Count => _chart.SeriesList.Count(s => !s.Entry.Deleted);

		public LegendEntry Item(object Index) => _chart.SeriesList.Where(s => !s.Entry.Deleted).ElementAt(Convert.ToInt32(Index) - 1).Entry;

		public IEnumerator GetEnumerator() => _chart.SeriesList.Select(s => s.Entry).GetEnumerator();
	}

	public class Axis : ChartPart
	{
		internal Axis(XlAxisType type, XlAxisGroup group)
		{
			Type = type;
			AxisGroup = group;
		}

		internal bool Deleted;

		public XlAxisType Type { get; }

		public XlAxisGroup AxisGroup { get; }

		public bool HasTitle { get; set; }

		public AxisTitle AxisTitle { get; } = new AxisTitle();

		public bool HasMajorGridlines { get; set; }

		public bool HasMinorGridlines { get; set; }

		public Gridlines MajorGridlines { get; } = new Gridlines();

		public Gridlines MinorGridlines { get; } = new Gridlines();

		public TickLabels TickLabels { get; } = new TickLabels();

		public XlTickLabelPosition TickLabelPosition { get; set; } = XlTickLabelPosition.xlTickLabelPositionNextToAxis;

		public int TickLabelSpacing { get; set; } = 1;

		public XlAxisCrosses Crosses { get; set; } = XlAxisCrosses.xlAxisCrossesAutomatic;

		/// <summary>
		/// MajorUnit, MaximumScale and MinimumScale keep these fixed values until they are set.
		/// Excel instead works them out from the plotted data while the matching IsAuto property is
		/// true.
		/// </summary>
		public double MajorUnit { get; set; } = 1;

		public bool MajorUnitIsAuto { get; set; } = true;

		public double MaximumScale { get; set; } = 1;

		public bool MaximumScaleIsAuto { get; set; } = true;

		public double MinimumScale { get; set; }

		public bool MinimumScaleIsAuto { get; set; } = true;

		public bool ReversePlotOrder { get; set; }

		public XlScaleType ScaleType { get; set; } = XlScaleType.xlScaleLinear;

		public object Delete()
		{
			Deleted = true;
			return true;
		}
	}

	public class ChartGroup
	{
		public int GapWidth { get; set; } = 150;

		public int Overlap { get; set; }

		public int FirstSliceAngle { get; set; }

		public bool HasDropLines { get; set; }

		public int BubbleScale { get; set; } = 100;

		public DownBars DownBars { get; } = new DownBars();

		public TickLabels RadarAxisLabels { get; } = new TickLabels();
	}

	/// <summary>The chart's groups: the primary axis group and, when a series uses it, the secondary one.</summary>
	public class ChartGroups : IEnumerable
	{
		private readonly Chart _chart;

		internal ChartGroups(Chart chart)
		{
			_chart = chart;
		}

		private List<ChartGroup> List => _chart.SeriesList.Any(s => s.AxisGroup == XlAxisGroup.xlSecondary)
			? new List<ChartGroup> { _chart.Groups[0], _chart.Groups[1] } : new List<ChartGroup> { _chart.Groups[0] };

		public int Count => List.Count;

		public ChartGroup Item(object Index)
		{
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > Count) throw Xl.Error("Unable to get the ChartGroups property of the Chart class");
			return List[i - 1];
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}

	public class Point : ChartPart
	{
		public bool HasDataLabel { get; set; }

		public DataLabel DataLabel { get; } = new DataLabel();

		public XlMarkerStyle MarkerStyle { get; set; } = XlMarkerStyle.xlMarkerStyleNone;
	}

	public class Points : IEnumerable
	{
		private readonly Series _series;

		internal Points(Series series)
		{
			_series = series;
		}

		public int Count => _series.PointList.Count;

		public Point Item(object Index) => _series.PointList[Convert.ToInt32(Index) - 1];

		public IEnumerator GetEnumerator() => _series.PointList.GetEnumerator();
	}

	public class Trendline : ChartPart
	{
		public XlTrendlineType Type { get; set; } = XlTrendlineType.xlLinear;

		public int Order { get; set; } = 2;

		public int Period { get; set; } = 2;

		public DataLabel DataLabel { get; } = new DataLabel();
	}

	public class Trendlines : IEnumerable
	{
		private readonly Series _series;

		internal Trendlines(Series series)
		{
			_series = series;
		}

		public int Count => _series.TrendlineList.Count;

		public Trendline Item(object Index = null) => _series.TrendlineList[Xl.Int(Index, 1) - 1];

		/// <summary>
		/// Only Type, Order and Period are kept. Forward, Backward, Intercept, DisplayEquation,
		/// DisplayRSquared and Name are ignored in this stub, whereas Excel applies them to the new
		/// trendline.
		/// </summary>
		public Trendline Add(XlTrendlineType Type = XlTrendlineType.xlLinear, object Order = null, object Period = null, object Forward = null,
			object Backward = null, object Intercept = null, object DisplayEquation = null, object DisplayRSquared = null, object Name = null)
		{
			var line = new Trendline { Type = Type, Order = Xl.Int(Order, 2), Period = Xl.Int(Period, 2) };
			_series.TrendlineList.Add(line);
			return line;
		}

		public IEnumerator GetEnumerator() => _series.TrendlineList.GetEnumerator();
	}

	/// <summary>One data series: its name, values and categories (ranges or arrays) and its look.</summary>
	public class Series : ChartPart
	{
		internal readonly Chart Chart;
		internal readonly LegendEntry Entry = new LegendEntry();
		internal readonly List<Trendline> TrendlineList = new List<Trendline>();
		private readonly List<Point> _points = new List<Point>();
		private object _values, _xValues, _name;
		private DataLabels _labels;

		internal Series(Chart chart)
		{
			Chart = chart;
			ChartType = chart.ChartTypeValue;
		}

		public XlChartType ChartType { get; set; }

		public int Type { get; set; } = -4111;

		public XlAxisGroup AxisGroup { get; set; } = XlAxisGroup.xlPrimary;

		public XlBarShape BarShape { get; set; } = XlBarShape.xlBox;

		public bool HasLeaderLines { get; set; }

		public bool HasDataLabels { get; set; }

		public XlMarkerStyle MarkerStyle { get; set; } = XlMarkerStyle.xlMarkerStyleNone;

		public int MarkerSize { get; set; } = 5;

		public int MarkerBackgroundColor { get; set; }

		public int MarkerForegroundColor { get; set; }

		public dynamic BubbleSizes { get; set; }

		/// <summary>The name: text, or taken from a cell.</summary>
		public string Name
		{
			get => _name is Range r ? Convert.ToString((object)r.Value2) : _name as string ?? "Series" + (Chart.SeriesList.IndexOf(this) + 1);
			set => _name = value != null && value.StartsWith("=") ? (object)Chart.ResolveRange(value) ?? value : value;
		}

		/// <summary>The values (a Range, an array or a reference text); read back as an array.</summary>
		public dynamic Values
		{
			get => ValuesOf(_values);
			set => _values = Source((object)value);
		}

		public dynamic XValues
		{
			get => ValuesOf(_xValues);
			set => _xValues = Source((object)value);
		}

		private object Source(object value) => value is string s ? (object)Chart.ResolveRange(s) ?? value : value;

		internal void SetSource(object name, Range values, Range xValues)
		{
			_name = name;
			_values = values;
			_xValues = xValues;
		}

		internal object RawValues => _values;

		internal object RawXValues => _xValues;

		internal object RawName => _name;

		private static object ValuesOf(object source)
		{
			if (source is Range r)
			{
				object v = r.Value2;
				if (!(v is object[,] block)) return new object[] { v };
				return block.Cast<object>().ToArray();
			}
			if (source is Array a) return a.Cast<object>().ToArray();
			return source;
		}

		/// <summary>"=SERIES(name,categories,values,order)" with sheet references.</summary>
		public string Formula
		{
			get
			{
				string Ref(object o) => o is Range r ? Xl.QuoteSheet(r.Sheet.Name) + "!" + r.get_Address() : o is string s ? "\"" + s + "\"" : "";
				return "=SERIES(" + Ref(_name) + "," + Ref(_xValues) + "," + Ref(_values) + "," + (Chart.SeriesList.IndexOf(this) + 1) + ")";
			}
		}

		internal List<Point> PointList
		{
			get
			{
				int count = (ValuesOf(_values) as object[])?.Length ?? 0;
				while (_points.Count < count) _points.Add(new Point());
				return _points.Take(count).ToList();
			}
		}

		public dynamic Points(object Index = null)
		{
			var all = new Points(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		public dynamic DataLabels(object Index = null)
		{
			_labels = _labels ?? new DataLabels(this);
			return Xl.Has(Index) ? (object)PointList[Convert.ToInt32(Index) - 1].DataLabel : _labels;
		}

		public dynamic Trendlines(object Index = null)
		{
			var all = new Trendlines(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		/// <summary>Shows data labels of the given type on every point.</summary>
		public object ApplyDataLabels(XlDataLabelsType Type = XlDataLabelsType.xlDataLabelsShowValue, object LegendKey = null, object AutoText = null,
			object HasLeaderLines = null, object ShowSeriesName = null, object ShowCategoryName = null, object ShowValue = null,
			object ShowPercentage = null, object ShowBubbleSize = null, object Separator = null)
		{
			// Only Type, ShowValue, ShowCategoryName, ShowPercentage and HasLeaderLines take
			// effect. LegendKey, AutoText, ShowSeriesName, ShowBubbleSize and Separator are
			// ignored in this stub, unlike Excel, which applies them to the labels.
			DataLabels labels = _labels = _labels ?? new DataLabels(this);
			HasDataLabels = Type != XlDataLabelsType.xlDataLabelsShowNone;
			labels.ShowValue = Xl.Bool(ShowValue, Type == XlDataLabelsType.xlDataLabelsShowValue);
			labels.ShowCategoryName = Xl.Bool(ShowCategoryName, false);
			labels.ShowPercentage = Xl.Bool(ShowPercentage, false);
			this.HasLeaderLines = Xl.Bool(HasLeaderLines, this.HasLeaderLines);
			foreach (Point p in PointList) p.HasDataLabel = HasDataLabels;
			return true;
		}

		public object _ApplyDataLabels(XlDataLabelsType Type = XlDataLabelsType.xlDataLabelsShowValue, object LegendKey = null, object AutoText = null, object HasLeaderLines = null) =>
			ApplyDataLabels(Type, LegendKey, AutoText, HasLeaderLines);

		public object Delete()
		{
			Chart.SeriesList.Remove(this);
			return true;
		}
	}

	public class SeriesCollection : IEnumerable
	{
		private readonly Chart _chart;

		internal SeriesCollection(Chart chart)
		{
			_chart = chart;
		}

		public int Count => _chart.SeriesList.Count;

		public Series Item(object Index)
		{
			if (Index is string name) return _chart.SeriesList.FirstOrDefault(s => s.Name == name) ?? throw Xl.Error("No series named " + name);
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > Count) throw Xl.Error("Invalid Parameter");
			return _chart.SeriesList[i - 1];
		}

		public Series NewSeries()
		{
			var series = new Series(_chart);
			_chart.SeriesList.Add(series);
			return series;
		}

		public IEnumerator GetEnumerator() => _chart.SeriesList.ToList().GetEnumerator();
	}

	public interface _Chart
	{
		dynamic SeriesCollection(object Index = null);
	}

	/// <summary>A chart: on a chart sheet, or inside a ChartObject on a worksheet (then Parent is that ChartObject).</summary>
	public class Chart : _Chart, ChartEvents_Event
	{
		/// <summary>
		/// Nothing in this stub raises BeforeRightClick or Deactivate, whereas Excel raises them
		/// when the user right-clicks the chart or it stops being the active chart.
		/// </summary>
		public event ChartEvents_BeforeRightClickEventHandler BeforeRightClick;

		public event ChartEvents_DeactivateEventHandler Deactivate;

		internal readonly Workbook Workbook;
		internal ChartObject Owner;
		internal readonly List<Series> SeriesList = new List<Series>();
		internal readonly ChartGroup[] Groups = { new ChartGroup(), new ChartGroup() };
		private readonly Dictionary<int, Axis> _axes = new Dictionary<int, Axis>();
		private XlChartType _chartType = XlChartType.xlColumnClustered;
		private string _name;
		private ChartTitle _title;
		internal Range SourceRange;
		internal XlRowCol PlotBy = XlRowCol.xlColumns;

		internal Chart(Workbook wb, string name)
		{
			Workbook = wb;
			_name = name;
			ChartArea = new ChartArea(this);
			Legend = new Legend(this);
			Shapes = new Shapes(this);
		}

		public Application Application => Workbook.Application;

		/// <summary>The chart object holding an embedded chart (null for a chart sheet).</summary>
		public ChartObject Parent => Owner;

		/// <summary>"Sheet1 Chart 1" for an embedded chart, the sheet name for a chart sheet.</summary>
		public string Name
		{
			get => Owner != null ? Owner.Sheet.Name + " " + Owner.Name : _name;
			set => _name = value;
		}

		public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;

		internal XlChartType ChartTypeValue => _chartType;

		/// <summary>The chart type; setting it sets every series to it.</summary>
		public XlChartType ChartType
		{
			get => _chartType;
			set
			{
				_chartType = value;
				foreach (Series s in SeriesList) s.ChartType = value;
				Workbook.Touch();
			}
		}

		public bool HasTitle { get => _title != null; set => _title = value ? _title ?? new ChartTitle() : null; }

		public ChartTitle ChartTitle => _title ?? throw Xl.Error("The chart has no title.");

		public bool HasLegend { get; set; } = true;

		public Legend Legend { get; }

		public bool HasDataTable { get; set; }

		public DataTable DataTable { get; } = new DataTable();

		public ChartArea ChartArea { get; }

		public PlotArea PlotArea { get; } = new PlotArea();

		public Walls Walls { get; } = new Walls();

		public Floor Floor { get; } = new Floor();

		public Shapes Shapes { get; }

		public int Elevation { get; set; } = 15;

		public dynamic Rotation { get; set; } = 20;

		public int DepthPercent { get; set; } = 100;

		public int GapDepth { get; set; } = 150;

		public int HeightPercent { get; set; } = 100;

		public int Perspective { get; set; } = 30;

		public dynamic RightAngleAxes { get; set; } = true;

		/// <summary>A range named by a reference text ("=Sheet1!$A$1:$A$4", or R1C1 "=Sheet1!R1C1:R4C1"), or null.</summary>
		internal Range ResolveRange(string reference)
		{
			string sheetName = Xl.SplitSheet(reference.Trim('(', ')', '='), out string address);
			var sheet = (sheetName != null ? Workbook.FindSheet(sheetName) : Owner?.Sheet) as Worksheet;
			if (sheet == null) return null;
			if (Xl.ParseA1(address, out int r1, out int c1, out int r2, out int c2)) return new Range(sheet, r1, c1, r2, c2);
			var m = System.Text.RegularExpressions.Regex.Match(address, @"^R(\d+)C(\d+)(?::R(\d+)C(\d+))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			if (!m.Success) return null;
			int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value);
			return m.Groups[3].Success ? new Range(sheet, a, b, int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value)) : new Range(sheet, a, b, a, b);
		}

		/// <summary>
		/// Makes the series from a block of cells as Excel does: by columns (or rows), the first row (column) holding
		/// the series names when it is text, the first column (row) the categories when it is text.
		/// </summary>
		public void SetSourceData(Range Source, object PlotBy = null)
		{
			SourceRange = Source;
			this.PlotBy = (XlRowCol)Xl.Int(PlotBy, Source.RowCount >= Source.ColumnCount ? (int)XlRowCol.xlColumns : (int)XlRowCol.xlRows);
			bool byColumns = this.PlotBy == XlRowCol.xlColumns;
			Worksheet ws = Source.Sheet;
			bool IsText(int r, int c) { object v = new Range(ws, r, c, r, c).Value2; return v == null || v is string; }
			bool firstRowNames = Source.RowCount > 1 && Enumerable.Range(Source.C1, Source.ColumnCount).Skip(Source.ColumnCount > 1 ? 1 : 0).All(c => IsText(Source.R1, c));
			bool firstColumnNames = Source.ColumnCount > 1 && Enumerable.Range(Source.R1, Source.RowCount).Skip(firstRowNames ? 1 : 0).All(r => IsText(r, Source.C1));
			int dataR1 = Source.R1 + (firstRowNames ? 1 : 0), dataC1 = Source.C1 + (firstColumnNames ? 1 : 0);
			SeriesList.Clear();
			if (byColumns)
			{
				Range categories = firstColumnNames ? new Range(ws, dataR1, Source.C1, Source.R2, Source.C1) : null;
				for (int c = dataC1; c <= Source.C2; c++)
				{
					var s = new Series(this);
					s.SetSource(firstRowNames ? new Range(ws, Source.R1, c, Source.R1, c) : null, new Range(ws, dataR1, c, Source.R2, c), categories);
					SeriesList.Add(s);
				}
			}
			else
			{
				Range categories = firstRowNames ? new Range(ws, Source.R1, dataC1, Source.R1, Source.C2) : null;
				for (int r = dataR1; r <= Source.R2; r++)
				{
					var s = new Series(this);
					s.SetSource(firstColumnNames ? new Range(ws, r, Source.C1, r, Source.C1) : null, new Range(ws, r, dataC1, r, Source.C2), categories);
					SeriesList.Add(s);
				}
			}
			Workbook.Touch();
		}

		public dynamic SeriesCollection(object Index = null)
		{
			var all = new SeriesCollection(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		public dynamic ChartGroups(object Index = null)
		{
			var all = new ChartGroups(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		/// <summary>The axis of a type in an axis group (a pie has none).</summary>
		public dynamic Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary) => Axis(Type, AxisGroup);

		internal Axis Axis(object Type, XlAxisGroup AxisGroup)
		{
			var type = (XlAxisType)Xl.Int(Type, (int)XlAxisType.xlValue);
			if (IsPie || (type == XlAxisType.xlSeriesAxis && !Is3DWithDepth)) throw Xl.Error("Unable to get the Axes property of the Chart class");
			int key = (int)type * 10 + (int)AxisGroup;
			// An axis is made on first request for any type and group the chart type allows, so
			// this stub returns a secondary axis even when no series uses the secondary group,
			// where Excel raises an error.
			if (!_axes.TryGetValue(key, out Axis axis)) _axes[key] = axis = new Axis(type, AxisGroup);
			return axis;
		}

		internal IEnumerable<Axis> AllAxes => _axes.Values;

		private bool IsPie => _chartType == XlChartType.xlPie || _chartType == XlChartType.xlPieExploded || _chartType == XlChartType.xl3DPie
			|| _chartType == XlChartType.xl3DPieExploded || _chartType == XlChartType.xlPieOfPie || _chartType == XlChartType.xlDoughnut;

		private bool Is3DWithDepth => _chartType == XlChartType.xl3DColumn || _chartType == XlChartType.xl3DArea || _chartType == XlChartType.xl3DLine
			|| _chartType == XlChartType.xlSurface || _chartType == XlChartType.xlSurfaceTopView || _chartType == XlChartType.xlCylinderCol
			|| _chartType == XlChartType.xlConeCol || _chartType == XlChartType.xlPyramidCol;

		/// <summary>Activates the chart: it becomes the application's ActiveChart.</summary>
		public void Activate()
		{
			if (Owner != null) Owner.Activate();
			else
			{
				Workbook.Activate();
				Workbook.SetActiveSheet(this);
			}
		}

		public object Select(object Replace = null)
		{
			Activate();
			return true;
		}

		public void Delete()
		{
			if (Owner != null) Owner.Delete();
			else Workbook.RemoveSheet(this);
		}

		/// <summary>Copies a picture of the chart to the clipboard.</summary>
		public void CopyPicture(object Appearance = null, object Format = null, object Size = null)
		{
			// Appearance, Format and Size are ignored and only the chart itself is stored, whereas
			// Excel puts a picture in the requested appearance and format on the clipboard.
			OfficeClipboard.Content = this;
			OfficeClipboard.AsPicture = true;
			OfficeClipboard.Cut = false;
		}

		/// <summary>Copies the settings of another chart (for a pasted copy).</summary>
		internal void CopyFrom(Chart other)
		{
			_chartType = other._chartType;
			HasLegend = other.HasLegend;
			HasTitle = other.HasTitle;
			if (other.HasTitle) ChartTitle.Text = other.ChartTitle.Text;
			if (other.SourceRange != null) SetSourceData(other.SourceRange, other.PlotBy);
		}
	}

	/// <summary>The frame of a chart embedded in a worksheet.</summary>
	public class ChartObject
	{
		internal readonly Shape Shape;

		internal ChartObject(Shape shape, Chart chart)
		{
			Shape = shape;
			Chart = chart;
			chart.Owner = this;
			shape.ChartObject = this;
		}

		internal Worksheet Sheet => Shape.Sheet;

		public Chart Chart { get; }

		public Worksheet Parent => Sheet;

		public string Name { get => Shape.Name; set => Shape.Name = value; }

		public double Left { get => Shape.Left; set => Shape.Left = (float)value; }

		public double Top { get => Shape.Top; set => Shape.Top = (float)value; }

		public double Width { get => Shape.Width; set => Shape.Width = (float)value; }

		public double Height { get => Shape.Height; set => Shape.Height = (float)value; }

		public Range TopLeftCell => Shape.TopLeftCell;

		public Range BottomRightCell => Shape.BottomRightCell;

		public dynamic Placement { get => Shape.Placement; set => Shape.Placement = (XlPlacement)Convert.ToInt32((object)value); }

		public ShapeRange ShapeRange => new ShapeRange(Shape);

		/// <summary>Activates the chart (the application's ActiveChart becomes it).</summary>
		public object Activate()
		{
			Sheet.Activate();
			Sheet.Application.Select(Chart);
			return true;
		}

		public object Select(object Replace = null)
		{
			Sheet.Activate();
			Sheet.Application.Select(this);
			return true;
		}

		public object Delete()
		{
			Shape.Delete();
			return true;
		}
	}

	/// <summary>The chart objects of a worksheet, 1-based, by index or name.</summary>
	public class ChartObjects : IEnumerable
	{
		private readonly Worksheet _sheet;

		internal ChartObjects(Worksheet sheet)
		{
			_sheet = sheet;
		}

		private List<ChartObject> List => _sheet.ShapeList.Where(s => s.ChartObject != null).Select(s => s.ChartObject).ToList();

		public int Count => List.Count;

		public ChartObject Item(object Index)
		{
			List<ChartObject> list = List;
			if (Index is string name) return list.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw Xl.Error("No chart object named " + name);
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > list.Count) throw Xl.Error("Unable to get the ChartObjects property of the Worksheet class");
			return list[i - 1];
		}

		/// <summary>Adds an empty embedded chart at the given position (points).</summary>
		public ChartObject Add(double Left, double Top, double Width, double Height) => _sheet.Shapes.AddChart(Left, Top, Width, Height).ChartObject;

		public object Delete()
		{
			foreach (ChartObject c in List) c.Delete();
			return true;
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}
}
