// Part of the stand-in for Microsoft Excel (not the real thing): ranges of cells and their formats (Font, Interior,
// Borders, alignment, number formats, merged areas, row heights and column widths), kept in memory per worksheet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>Helpers shared by the Excel stand-in.</summary>
	internal static class Xl
	{
		internal const int MaxRows = 1048576;
		internal const int MaxColumns = 16384;
		internal const double StandardHeight = 15.0;
		internal const double StandardWidth = 8.43;

		/// <summary>True when an optional argument was given (not null, not Missing).</summary>
		internal static bool Has(object o) => o != null && !(o is Missing);

		internal static bool Bool(object o, bool dflt) => Has(o) ? Convert.ToBoolean(o) : dflt;

		internal static int Int(object o, int dflt) => Has(o) ? Convert.ToInt32(o) : dflt;

		internal static double Dbl(object o, double dflt) => Has(o) ? Convert.ToDouble(o) : dflt;

		/// <summary>Excel's error for a failed call (0x800A03EC).</summary>
		internal static Exception Error(string message) => new System.Runtime.InteropServices.COMException(message, unchecked((int)0x800A03EC));

		internal static string ColumnLetters(int column)
		{
			var sb = new StringBuilder();
			while (column > 0)
			{
				int m = (column - 1) % 26;
				sb.Insert(0, (char)('A' + m));
				column = (column - 1) / 26;
			}
			return sb.ToString();
		}

		internal static int ColumnNumber(string letters)
		{
			int n = 0;
			foreach (char ch in letters.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1);
			return n;
		}

		/// <summary>Column width in characters to points.</summary>
		internal static double WidthToPoints(double chars) => chars <= 0 ? 0 : Math.Round((Math.Truncate(chars * 7 + 0.5) + 5) * 0.75, 2);

		/// <summary>Parses one A1 reference ("A1", "$B$2", "A1:C3", "A:A", "3:3") into a rectangle; false if it is none.</summary>
		internal static bool ParseA1(string text, out int r1, out int c1, out int r2, out int c2)
		{
			r1 = c1 = r2 = c2 = 0;
			string[] parts = text.Replace("$", "").Split(':');
			if (parts.Length > 2) return false;
			if (!ParsePart(parts[0], out r1, out c1)) return false;
			if (parts.Length == 1) { r2 = r1; c2 = c1; }
			else if (!ParsePart(parts[1], out r2, out c2)) return false;
			if (r1 == 0 && r2 == 0) { r1 = 1; r2 = MaxRows; }
			if (c1 == 0 && c2 == 0) { c1 = 1; c2 = MaxColumns; }
			return r1 > 0 && c1 > 0 && r2 > 0 && c2 > 0;
		}

		private static bool ParsePart(string p, out int row, out int col)
		{
			row = col = 0;
			p = p.Trim();
			int i = 0;
			while (i < p.Length && char.IsLetter(p[i])) i++;
			string letters = p.Substring(0, i), digits = p.Substring(i);
			if (letters.Length > 3 || (letters.Length == 0 && digits.Length == 0)) return false;
			if (letters.Any(ch => ch > 'z' || !char.IsLetter(ch))) return false;
			if (digits.Length > 0 && !int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out row)) return false;
			col = letters.Length > 0 ? ColumnNumber(letters) : 0;
			return row <= MaxRows && col <= MaxColumns;
		}

		/// <summary>Splits "Sheet!A1" or "'My sheet'!A1" into sheet name (null if none) and address.</summary>
		internal static string SplitSheet(string reference, out string address)
		{
			reference = reference.Trim();
			if (reference.StartsWith("=")) reference = reference.Substring(1);
			int bang = reference.LastIndexOf('!');
			if (bang < 0) { address = reference; return null; }
			address = reference.Substring(bang + 1);
			string sheet = reference.Substring(0, bang);
			if (sheet.StartsWith("'") && sheet.EndsWith("'") && sheet.Length >= 2) sheet = sheet.Substring(1, sheet.Length - 2).Replace("''", "'");
			int bracket = sheet.LastIndexOf(']');
			return bracket >= 0 ? sheet.Substring(bracket + 1) : sheet;
		}

		internal static string QuoteSheet(string name) =>
			name.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.') && !char.IsDigit(name[0]) ? name : "'" + name.Replace("'", "''") + "'";

		/// <summary>The value Excel stores for text typed into a cell: numbers and TRUE/FALSE become values unless the cell is text-formatted.</summary>
		internal static object FromText(string s, bool textFormat)
		{
			if (textFormat || s.Length == 0) return s;
			if (s.StartsWith("'")) return s.Substring(1);
			if (s.Any(char.IsDigit) && s.Trim().Length == s.Length
				&& double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double d)) return d;
			if (string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase)) return true;
			if (string.Equals(s, "FALSE", StringComparison.OrdinalIgnoreCase)) return false;
			return s;
		}

		/// <summary>Excel's default palette of 56 colours (RGB), index 1 to 56.</summary>
		internal static readonly int[] PaletteRgb =
		{
			0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF, 0x800000, 0x008000, 0x000080, 0x808000,
			0x800080, 0x008080, 0xC0C0C0, 0x808080, 0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF,
			0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF, 0x00CCFF, 0xCCFFFF, 0xCCFFCC, 0xFFFF99,
			0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99, 0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00, 0xFF9900, 0xFF6600, 0x666699, 0x969696,
			0x003366, 0x339966, 0x003300, 0x333300, 0x993300, 0x993366, 0x333399, 0x333333
		};

		/// <summary>Palette entry as an Excel colour value (red + green * 256 + blue * 65536).</summary>
		internal static double PaletteColor(int index)
		{
			int rgb = PaletteRgb[index - 1];
			return ((rgb >> 16) & 0xFF) + ((rgb >> 8) & 0xFF) * 256 + (rgb & 0xFF) * 65536;
		}

		/// <summary>The palette index nearest to an Excel colour value.</summary>
		internal static int NearestIndex(double color)
		{
			int c = (int)color, best = 1;
			double bestDist = double.MaxValue;
			for (int i = 1; i <= 56; i++)
			{
				int p = (int)PaletteColor(i);
				double d = Math.Pow((c & 0xFF) - (p & 0xFF), 2) + Math.Pow(((c >> 8) & 0xFF) - ((p >> 8) & 0xFF), 2) + Math.Pow(((c >> 16) & 0xFF) - ((p >> 16) & 0xFF), 2);
				if (d < bestDist) { bestDist = d; best = i; }
			}
			return best;
		}

		/// <summary>Makes a 1-based two-dimensional array as Excel returns for a block of cells.</summary>
		internal static object[,] NewArray(int rows, int cols) => (object[,])Array.CreateInstance(typeof(object), new[] { rows, cols }, new[] { 1, 1 });
	}

	/// <summary>A parameterized property of the Excel object model (Range[..], Offset[..], Address[..]).</summary>
	public sealed class Indexer<T>
	{
		private readonly Func<object[], T> _get;

		internal Indexer(Func<object[], T> get)
		{
			_get = get;
		}

		public T this[object A, object B = null, object C = null, object D = null, object E = null] => _get(new[] { A, B, C, D, E });
	}

	/// <summary>Where format properties are read and written (cells of a range, or a chart part's own store).</summary>
	internal interface IFormatTarget
	{
		object GetFormat(string key);

		void SetFormat(string key, object value);
	}

	/// <summary>The formats of an object that is not a cell (chart parts, styles).</summary>
	internal class FormatBag : IFormatTarget
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public object GetFormat(string key) => Values.TryGetValue(key, out object v) ? v : null;

		public void SetFormat(string key, object value) => Values[key] = value;
	}

	/// <summary>One cell: its value or formula and its formats (keys like "Font.Bold", "Borders.9.LineStyle").</summary>
	internal class CellData
	{
		internal object Value;
		internal string Formula;
		internal Dictionary<string, object> Formats = new Dictionary<string, object>();

		internal bool IsEmpty => Value == null && Formula == null;

		internal CellData Clone() => new CellData { Value = Value, Formula = Formula, Formats = new Dictionary<string, object>(Formats) };
	}

	/// <summary>The cells of a rectangle as a format target: reads the first cell, writes every cell.</summary>
	internal class CellsTarget : IFormatTarget
	{
		private readonly Worksheet _sheet;
		private readonly int _r1, _c1, _r2, _c2;
		private readonly string _prefix;

		internal CellsTarget(Worksheet sheet, int r1, int c1, int r2, int c2, string prefix = "")
		{
			_sheet = sheet;
			_r1 = r1; _c1 = c1; _r2 = r2; _c2 = c2;
			_prefix = prefix;
		}

		/// <summary>
		/// Only the first cell is read, so a range whose cells differ reports that cell's format in
		/// this stub, unlike Excel, which gives null when the cells of the range disagree.
		/// </summary>
		public object GetFormat(string key)
		{
			if (_r2 < _r1 || _c2 < _c1) return null;
			CellData cell = _sheet.GetCell(_r1, _c1, false);
			return cell != null && cell.Formats.TryGetValue(_prefix + key, out object v) ? v : null;
		}

		public void SetFormat(string key, object value)
		{
			if (_r2 < _r1 || _c2 < _c1) return;
			foreach (CellData cell in _sheet.CellsIn(_r1, _c1, _r2, _c2, true))
			{
				cell.Formats[_prefix + key] = value;
			}
			_sheet.Touch();
		}
	}

	/// <summary>Base of the format objects: typed properties over a format target.</summary>
	public abstract class FormatPart
	{
		internal readonly IFormatTarget Target;
		internal readonly string Prefix;

		internal FormatPart(IFormatTarget target, string prefix)
		{
			Target = target;
			Prefix = prefix;
		}

		internal object Get(string name, object dflt) => Target.GetFormat(Prefix + name) ?? dflt;

		internal void Set(string name, object value) => Target.SetFormat(Prefix + name, value);

		internal static object I(object v) => v == null ? null : (object)Convert.ToInt32(v);

		internal static object D(object v) => v == null ? null : (object)Convert.ToDouble(v);

		internal static object B(object v) => v == null ? null : (object)Convert.ToBoolean(v);

		/// <summary>Sets a colour and the palette index that goes with it.</summary>
		internal void SetColor(string name, object value)
		{
			Set(name, D(value));
			Set(name + "Index", value == null ? null : (object)Xl.NearestIndex(Convert.ToDouble(value)));
		}

		/// <summary>Sets a palette index and, for a real index, its colour.</summary>
		internal void SetColorIndex(string name, object value)
		{
			int index = Convert.ToInt32(value);
			Set(name + "Index", index);
			if (index >= 1 && index <= 56) Set(name, Xl.PaletteColor(index));
		}
	}

	public class Font : FormatPart
	{
		internal Font(IFormatTarget target, string prefix = "Font.") : base(target, prefix) { }

		public dynamic Bold { get => Get("Bold", false); set => Set("Bold", B((object)value)); }

		public dynamic Italic { get => Get("Italic", false); set => Set("Italic", B((object)value)); }

		public dynamic Underline { get => Get("Underline", (int)XlUnderlineStyle.xlUnderlineStyleNone); set => Set("Underline", (object)value is bool b ? (b ? 2 : -4142) : I((object)value)); }

		public dynamic Strikethrough { get => Get("Strikethrough", false); set => Set("Strikethrough", B((object)value)); }

		/// <summary>
		/// An unformatted cell gives the fixed name Calibri in this stub, while Excel gives the
		/// workbook's standard font, whatever that is.
		/// </summary>
		public dynamic Name { get => Get("Name", "Calibri"); set => Set("Name", ((object)value)?.ToString()); }

		public dynamic Size { get => Get("Size", 11.0); set => Set("Size", D((object)value)); }

		public dynamic Color { get => Get("Color", 0.0); set => SetColor("Color", (object)value); }

		public dynamic ColorIndex { get => Get("ColorIndex", (int)XlColorIndex.xlColorIndexAutomatic); set => SetColorIndex("Color", (object)value); }

		public dynamic Background { get => Get("Background", (int)XlBackground.xlBackgroundAutomatic); set => Set("Background", I((object)value)); }
	}

	public class Interior : FormatPart
	{
		internal Interior(IFormatTarget target, string prefix = "Interior.") : base(target, prefix) { }

		public dynamic Color { get => Get("Color", 16777215.0); set { SetColor("Color", (object)value); if (Get("Pattern", null) == null) Set("Pattern", 1); } }

		public dynamic ColorIndex
		{
			get => Get("ColorIndex", (int)XlColorIndex.xlColorIndexNone);
			set { SetColorIndex("Color", (object)value); Set("Pattern", Convert.ToInt32((object)value) == (int)XlColorIndex.xlColorIndexNone ? -4142 : (object)Get("Pattern", 1)); }
		}

		public dynamic Pattern { get => Get("Pattern", (int)XlPattern.xlPatternNone); set => Set("Pattern", I((object)value)); }

		public dynamic PatternColor { get => Get("PatternColor", 0.0); set => SetColor("PatternColor", (object)value); }
	}

	public class Border : FormatPart
	{
		internal Border(IFormatTarget target, string prefix) : base(target, prefix) { }

		public dynamic LineStyle { get => Get("LineStyle", (int)XlLineStyle.xlLineStyleNone); set => Set("LineStyle", I((object)value)); }

		public dynamic Weight { get => Get("Weight", (int)XlBorderWeight.xlThin); set => Set("Weight", I((object)value)); }

		public dynamic Color { get => Get("Color", 0.0); set => SetColor("Color", (object)value); }

		public dynamic ColorIndex { get => Get("ColorIndex", (int)XlColorIndex.xlColorIndexAutomatic); set => SetColorIndex("Color", (object)value); }
	}

	/// <summary>The borders of a range: one Border per edge, or all of them at once.</summary>
	public class Borders : IEnumerable
	{
		private readonly Worksheet _sheet;
		private readonly int _r1, _c1, _r2, _c2;
		private readonly IFormatTarget _style;

		internal Borders(Worksheet sheet, int r1, int c1, int r2, int c2)
		{
			_sheet = sheet;
			_r1 = r1; _c1 = c1; _r2 = r2; _c2 = c2;
		}

		internal Borders(IFormatTarget style)
		{
			_style = style;
		}

		/// <summary>The border on one edge; on a range the edge cells carry it, inside borders the inner cells.</summary>
		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public Border this[XlBordersIndex Index] => get_Item(Index);

		public Border get_Item(XlBordersIndex Index)
		{
			int i = (int)Index;
			if (_style != null) return new Border(_style, "Borders." + i + ".");
			switch (Index)
			{
				case XlBordersIndex.xlEdgeLeft: return new Border(new CellsTarget(_sheet, _r1, _c1, _r2, _c1, "Borders.7."), "");
				case XlBordersIndex.xlEdgeRight: return new Border(new CellsTarget(_sheet, _r1, _c2, _r2, _c2, "Borders.10."), "");
				case XlBordersIndex.xlEdgeTop: return new Border(new CellsTarget(_sheet, _r1, _c1, _r1, _c2, "Borders.8."), "");
				case XlBordersIndex.xlEdgeBottom: return new Border(new CellsTarget(_sheet, _r2, _c1, _r2, _c2, "Borders.9."), "");
				case XlBordersIndex.xlInsideVertical: return new Border(new CellsTarget(_sheet, _r1, _c1 + 1, _r2, _c2, "Borders.7."), "");
				case XlBordersIndex.xlInsideHorizontal: return new Border(new CellsTarget(_sheet, _r1 + 1, _c1, _r2, _c2, "Borders.8."), "");
				default: return new Border(new CellsTarget(_sheet, _r1, _c1, _r2, _c2, "Borders." + i + "."), "");
			}
		}

		private IEnumerable<Border> Edges => new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlEdgeRight }
			.Select(i => _style != null ? get_Item(i) : new Border(new CellsTarget(_sheet, _r1, _c1, _r2, _c2, "Borders." + (int)i + "."), ""));

		public dynamic LineStyle { get => get_Item(XlBordersIndex.xlEdgeTop).LineStyle; set { foreach (Border b in Edges) b.LineStyle = (object)value; } }

		public dynamic Weight { get => get_Item(XlBordersIndex.xlEdgeTop).Weight; set { foreach (Border b in Edges) b.Weight = (object)value; } }

		public dynamic Color { get => get_Item(XlBordersIndex.xlEdgeTop).Color; set { foreach (Border b in Edges) b.Color = (object)value; } }

		public dynamic ColorIndex { get => get_Item(XlBordersIndex.xlEdgeTop).ColorIndex; set { foreach (Border b in Edges) b.ColorIndex = (object)value; } }

		public int Count => 4;

		public IEnumerator GetEnumerator() => Edges.GetEnumerator();
	}

	/// <summary>A cell comment.</summary>
	public class Comment
	{
		internal string TextValue;

		internal Comment(string text)
		{
			TextValue = text;
			Shape = new Shape(null, MsoShapeType.msoTextBox) { Width = 96, Height = 55.5f };
		}

		public Shape Shape { get; }

		/// <summary>
		/// Start and Overwrite are ignored: any given Text replaces the whole text. In Excel, Start
		/// places the new text at that position and Overwrite chooses between replacing and
		/// inserting.
		/// </summary>
		public string Text(object Text = null, object Start = null, object Overwrite = null)
		{
			if (Xl.Has(Text)) TextValue = Text.ToString();
			return TextValue;
		}

		/// <summary>
		/// The body is empty, so the comment stays in the worksheet's Comments and Range.Comment
		/// still finds it. Excel removes the comment from its cell.
		/// </summary>
		public void Delete() { }
	}

	/// <summary>A hyperlink on a cell.</summary>
	public class Hyperlink
	{
		public Range Range { get; internal set; }

		public string Address { get; set; }

		public string SubAddress { get; set; }

		public string ScreenTip { get; set; }

		public string TextToDisplay { get; set; }
	}

	public class Hyperlinks : IEnumerable
	{
		internal readonly List<Hyperlink> Items = new List<Hyperlink>();

		/// <summary>Adds a link on the anchor cell and shows its text there.</summary>
		public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
		{
			var range = (Range)Anchor;
			var link = new Hyperlink
			{
				Range = range, Address = Address, SubAddress = SubAddress as string, ScreenTip = ScreenTip as string,
				TextToDisplay = Xl.Has(TextToDisplay) ? TextToDisplay.ToString() : Address
			};
			Items.RemoveAll(h => h.Range.Sheet == range.Sheet && h.Range.R1 == range.R1 && h.Range.C1 == range.C1);
			Items.Add(link);
			range.Value2 = link.TextToDisplay;
			return link;
		}

		public int Count => Items.Count;

		public IEnumerator GetEnumerator() => Items.GetEnumerator();
	}

	/// <summary>A worksheet's outline settings.</summary>
	public class Outline
	{
		private readonly Worksheet _sheet;

		internal Outline(Worksheet sheet)
		{
			_sheet = sheet;
		}

		public XlSummaryRow SummaryRow { get; set; } = XlSummaryRow.xlSummaryBelow;

		/// <summary>Shows the given outline levels: rows grouped deeper than RowLevels are hidden.</summary>
		public object ShowLevels(object RowLevels = null, object ColumnLevels = null)
		{
			// ColumnLevels is never read in this stub, so column outlines are left as they are,
			// while Excel also shows or hides columns by that level.
			if (Xl.Has(RowLevels))
			{
				int level = Convert.ToInt32(RowLevels);
				foreach (KeyValuePair<int, int> row in _sheet.RowLevels.ToList())
				{
					if (row.Value >= level) _sheet.HiddenRows.Add(row.Key);
					else _sheet.HiddenRows.Remove(row.Key);
				}
			}
			return true;
		}
	}

	internal enum RangeKind { Cells, Rows, Columns }

	/// <summary>A rectangle of cells on a worksheet (or its rows or columns).</summary>
	public class Range : IEnumerable
	{
		internal readonly Worksheet Sheet;
		internal readonly int R1, C1, R2, C2;
		internal readonly RangeKind Mode;

		internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, RangeKind mode = RangeKind.Cells)
		{
			if (r1 < 1 || c1 < 1 || r2 > Xl.MaxRows || c2 > Xl.MaxColumns) throw Xl.Error("Range is outside the worksheet.");
			Sheet = sheet;
			R1 = Math.Min(r1, r2); R2 = Math.Max(r1, r2);
			C1 = Math.Min(c1, c2); C2 = Math.Max(c1, c2);
			Mode = mode;
		}

		internal int RowCount => R2 - R1 + 1;

		internal int ColumnCount => C2 - C1 + 1;

		private IFormatTarget Cells_ => new CellsTarget(Sheet, R1, C1, R2, C2);

		public Application Application => Sheet.Application;

		public Worksheet Worksheet => Sheet;

		public object Parent => Sheet;

		public int Row => R1;

		public int Column => C1;

		public Range Cells => new Range(Sheet, R1, C1, R2, C2);

		public Range Rows => new Range(Sheet, R1, C1, R2, C2, RangeKind.Rows);

		public Range Columns => new Range(Sheet, R1, C1, R2, C2, RangeKind.Columns);

		public Range EntireRow => new Range(Sheet, R1, 1, R2, Xl.MaxColumns, RangeKind.Rows);

		public Range EntireColumn => new Range(Sheet, 1, C1, Xl.MaxRows, C2, RangeKind.Columns);

		/// <summary>Number of cells, or of rows / columns for Rows and Columns.</summary>
		public int Count => Mode == RangeKind.Rows ? RowCount : Mode == RangeKind.Columns ? ColumnCount : (int)Math.Min((long)RowCount * ColumnCount, int.MaxValue);

		/// <summary>Cell relative to this range (1-based), the n-th cell, or the n-th row / column.</summary>
		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public Range this[object RowIndex, object ColumnIndex = null] => get_Item(RowIndex, ColumnIndex);

		public Indexer<Range> Item => new Indexer<Range>(a => get_Item(a[0], a[1]));

		public Range get_Item(object RowIndex, object ColumnIndex = null)
		{
			if (RowIndex is string address) return get_Range(address);
			int i = Convert.ToInt32(RowIndex);
			if (Xl.Has(ColumnIndex))
			{
				int j = ColumnIndex is string letters ? Xl.ColumnNumber(letters) : Convert.ToInt32(ColumnIndex);
				return new Range(Sheet, R1 + i - 1, C1 + j - 1, R1 + i - 1, C1 + j - 1);
			}
			if (Mode == RangeKind.Rows) return new Range(Sheet, R1 + i - 1, C1, R1 + i - 1, C2, RangeKind.Rows);
			if (Mode == RangeKind.Columns) return new Range(Sheet, R1, C1 + i - 1, R2, C1 + i - 1, RangeKind.Columns);
			int cols = ColumnCount;
			return new Range(Sheet, R1 + (i - 1) / cols, C1 + (i - 1) % cols, R1 + (i - 1) / cols, C1 + (i - 1) % cols);
		}

		/// <summary>A range given relative to this one's top-left cell ("A1" is that cell).</summary>
		public Range get_Range(object Cell1, object Cell2 = null)
		{
			Range a = Resolve(Cell1), b = Xl.Has(Cell2) ? Resolve(Cell2) : a;
			return new Range(Sheet, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
		}

		private Range Resolve(object cell)
		{
			if (cell is Range r) return r;
			Range rel = Sheet.ParseRange(cell.ToString());
			return rel.Sheet != Sheet ? rel : new Range(Sheet, R1 + rel.R1 - 1, C1 + rel.C1 - 1, R1 + rel.R2 - 1, C1 + rel.C2 - 1);
		}

		public Indexer<Range> Offset => new Indexer<Range>(a => get_Offset(a[0], a[1]));

		public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
		{
			int dr = Xl.Int(RowOffset, 0), dc = Xl.Int(ColumnOffset, 0);
			return new Range(Sheet, R1 + dr, C1 + dc, R2 + dr, C2 + dc, Mode);
		}

		public Indexer<Range> Resize => new Indexer<Range>(a => get_Resize(a[0], a[1]));

		public Range get_Resize(object RowSize = null, object ColumnSize = null)
		{
			int rows = Xl.Int(RowSize, RowCount), cols = Xl.Int(ColumnSize, ColumnCount);
			if (rows < 1 || cols < 1) throw Xl.Error("Resize needs a positive size.");
			return new Range(Sheet, R1, C1, R1 + rows - 1, C1 + cols - 1, Mode);
		}

		public Indexer<string> Address => new Indexer<string>(a => get_Address(a[0], a[1], a[2], a[3], a[4]));

		/// <summary>The address in A1 or R1C1 form ("$A$1:$B$2"; External adds "[Book]Sheet!").</summary>
		public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, object ReferenceStyle = null, object External = null, object RelativeTo = null)
		{
			bool rowAbs = Xl.Bool(RowAbsolute, true), colAbs = Xl.Bool(ColumnAbsolute, true);
			bool r1c1 = Xl.Int(ReferenceStyle, (int)XlReferenceStyle.xlA1) == (int)XlReferenceStyle.xlR1C1;
			Range rel = RelativeTo as Range;
			string text;
			if (r1c1)
			{
				int baseRow = rel?.R1 ?? 1, baseCol = rel?.C1 ?? 1;
				string Part(int r, int c) => (rowAbs ? "R" + r : (r == baseRow ? "R" : "R[" + (r - baseRow) + "]"))
					+ (colAbs ? "C" + c : (c == baseCol ? "C" : "C[" + (c - baseCol) + "]"));
				if (R1 == 1 && R2 == Xl.MaxRows) text = colAbs ? "C" + C1 + (C2 != C1 ? ":C" + C2 : "") : "C[" + (C1 - baseCol) + "]";
				else if (C1 == 1 && C2 == Xl.MaxColumns) text = rowAbs ? "R" + R1 + (R2 != R1 ? ":R" + R2 : "") : "R[" + (R1 - baseRow) + "]";
				else text = Part(R1, C1) + (R1 != R2 || C1 != C2 ? ":" + Part(R2, C2) : "");
			}
			else
			{
				string Part(int r, int c) => (colAbs ? "$" : "") + Xl.ColumnLetters(c) + (rowAbs ? "$" : "") + r;
				if (R1 == 1 && R2 == Xl.MaxRows) text = (colAbs ? "$" : "") + Xl.ColumnLetters(C1) + ":" + (colAbs ? "$" : "") + Xl.ColumnLetters(C2);
				else if (C1 == 1 && C2 == Xl.MaxColumns) text = (rowAbs ? "$" : "") + R1 + ":" + (rowAbs ? "$" : "") + R2;
				else text = Part(R1, C1) + (R1 != R2 || C1 != C2 ? ":" + Part(R2, C2) : "");
			}
			if (Xl.Bool(External, false)) text = "[" + Sheet.Workbook.Name + "]" + Xl.QuoteSheet(Sheet.Name) + "!" + text;
			return text;
		}

		/// <summary>
		/// This returns the same text as get_Address. Excel writes R1C1 references in the user's
		/// language here.
		/// </summary>
		public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, object ReferenceStyle = null, object External = null, object RelativeTo = null) =>
			get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);

		/// <summary>"Sheet!$A$1:$B$2", the form names refer to.</summary>
		internal string RefersTo => "=" + Xl.QuoteSheet(Sheet.Name) + "!" + get_Address();

		/// <summary>A single cell's value, or a 1-based object[,] for a block; numbers are doubles, dates serial numbers.</summary>
		public dynamic Value2
		{
			get => GetValues(true);
			set => SetValues((object)value);
		}

		/// <summary>As Value2, but dates stay DateTime.</summary>
		public dynamic Value
		{
			get => GetValues(false);
			set => SetValues((object)value);
		}

		public dynamic get_Value(object RangeValueDataType = null) => GetValues(false);

		public void set_Value(object RangeValueDataType, object value) => SetValues(value);

		private object CellValue(int r, int c, bool serialDates)
		{
			CellData cell = Sheet.GetCell(r, c, false);
			if (cell == null) return null;
			object v = cell.Value;
			if (cell.Formula != null && v == null) v = Sheet.Evaluate(cell.Formula);
			return serialDates && v is DateTime dt ? dt.ToOADate() : v;
		}

		private object GetValues(bool serialDates)
		{
			if (RowCount == 1 && ColumnCount == 1) return CellValue(R1, C1, serialDates);
			if ((long)RowCount * ColumnCount > 10000000) throw Xl.Error("Too many cells.");
			object[,] values = Xl.NewArray(RowCount, ColumnCount);
			for (int r = 0; r < RowCount; r++)
				for (int c = 0; c < ColumnCount; c++)
					values[r + 1, c + 1] = CellValue(R1 + r, C1 + c, serialDates);
			return values;
		}

		private void SetValues(object value)
		{
			if (value is object[,] || (value is Array a2 && a2.Rank == 2))
			{
				var array = (Array)value;
				int lr = array.GetLowerBound(0), lc = array.GetLowerBound(1);
				for (int r = 0; r < RowCount && r < array.GetLength(0); r++)
					for (int c = 0; c < ColumnCount && c < array.GetLength(1); c++)
						Sheet.SetCellValue(R1 + r, C1 + c, array.GetValue(lr + r, lc + c));
			}
			else if (value is Array a1 && !(value is string))
			{
				for (int r = 0; r < RowCount; r++)
					for (int c = 0; c < ColumnCount && c < a1.Length; c++)
						Sheet.SetCellValue(R1 + r, C1 + c, a1.GetValue(a1.GetLowerBound(0) + c));
			}
			else if (value == null)
			{
				foreach (KeyValuePair<long, CellData> kv in Sheet.CellsInWithKeys(R1, C1, R2, C2)) Sheet.SetCellValue((int)(kv.Key >> 20), (int)(kv.Key & 0xFFFFF), null);
			}
			else
			{
				if ((long)RowCount * ColumnCount > 10000000) throw Xl.Error("Too many cells.");
				for (int r = R1; r <= R2; r++)
					for (int c = C1; c <= C2; c++)
						Sheet.SetCellValue(r, c, value);
			}
		}

		/// <summary>The formula of the first cell, or its constant as text ("" when empty).</summary>
		public dynamic Formula
		{
			get
			{
				CellData cell = Sheet.GetCell(R1, C1, false);
				if (cell == null) return "";
				if (cell.Formula != null) return cell.Formula;
				return cell.Value is double d ? d.ToString(CultureInfo.InvariantCulture) : cell.Value is bool b ? (b ? "TRUE" : "FALSE") : Convert.ToString(cell.Value, CultureInfo.InvariantCulture) ?? "";
			}
			set
			{
				for (int r = R1; r <= R2; r++)
					for (int c = C1; c <= C2; c++)
						Sheet.SetCellValue(r, c, (object)value);
			}
		}

		public dynamic NumberFormat
		{
			get => Cells_.GetFormat("NumberFormat") ?? "General";
			set => Cells_.SetFormat("NumberFormat", ((object)value)?.ToString());
		}

		public Font Font => new Font(Cells_);

		public Interior Interior => new Interior(Cells_);

		public Borders Borders => new Borders(Sheet, R1, C1, R2, C2);

		public dynamic HorizontalAlignment { get => Cells_.GetFormat("HorizontalAlignment") ?? (int)XlHAlign.xlHAlignGeneral; set => Cells_.SetFormat("HorizontalAlignment", FormatPart.I((object)value)); }

		public dynamic VerticalAlignment { get => Cells_.GetFormat("VerticalAlignment") ?? (int)XlVAlign.xlVAlignBottom; set => Cells_.SetFormat("VerticalAlignment", FormatPart.I((object)value)); }

		public dynamic Orientation { get => Cells_.GetFormat("Orientation") ?? (int)XlOrientation.xlHorizontal; set => Cells_.SetFormat("Orientation", FormatPart.I((object)value)); }

		public dynamic WrapText { get => Cells_.GetFormat("WrapText") ?? false; set => Cells_.SetFormat("WrapText", FormatPart.B((object)value)); }

		/// <summary>The cell style (a workbook Style); setting one (or its name) copies its formats to the cells.</summary>
		public dynamic Style
		{
			get => Sheet.Workbook.Styles.Find(Cells_.GetFormat("Style") as string ?? "Normal") ?? Sheet.Workbook.Styles.Find("Normal");
			set
			{
				object given = value;
				Style style = given as Style ?? Sheet.Workbook.Styles.Find(given?.ToString() ?? "") ?? throw Xl.Error("No style named " + given);
				foreach (CellData cell in Sheet.CellsIn(R1, C1, R2, C2, true))
				{
					foreach (KeyValuePair<string, object> f in style.Formats.Values) cell.Formats[f.Key] = f.Value;
					cell.Formats["Style"] = style.Name;
				}
				Sheet.Touch();
			}
		}

		public dynamic MergeCells
		{
			// A range that is only partly merged gives false here. Excel gives null when a range
			// holds both merged and unmerged cells.
			get => Sheet.MergeAreaOf(R1, C1) is int[] m && m[0] <= R1 && m[2] >= R2 && m[1] <= C1 && m[3] >= C2;
			set { if (Convert.ToBoolean((object)value)) Merge(); else UnMerge(); }
		}

		/// <summary>Merges the cells into one area (Across: one area per row).</summary>
		public void Merge(object Across = null)
		{
			if (Xl.Bool(Across, false))
			{
				for (int r = R1; r <= R2; r++) new Range(Sheet, r, C1, r, C2).Merge();
				return;
			}
			UnMerge();
			// The values of cells other than the top-left one are left in place by this stub.
			// Excel keeps only the top-left value of a merged area.
			if (R1 != R2 || C1 != C2) Sheet.Merged.Add(new[] { R1, C1, R2, C2 });
			Sheet.Touch();
		}

		public void UnMerge()
		{
			Sheet.Merged.RemoveAll(m => m[0] <= R2 && m[2] >= R1 && m[1] <= C2 && m[3] >= C1);
			Sheet.Touch();
		}

		/// <summary>The merged area holding the first cell, or that cell.</summary>
		public Range MergeArea => Sheet.MergeAreaOf(R1, C1) is int[] m ? new Range(Sheet, m[0], m[1], m[2], m[3]) : new Range(Sheet, R1, C1, R1, C1);

		public dynamic RowHeight
		{
			get => Sheet.RowHeight(R1);
			// At most 100001 rows, from R1 on, get the new height, so the rows of a whole column
			// past that point keep their old height. Excel sets every row in the range.
			set { for (int r = R1; r <= Math.Min(R2, R1 + 100000); r++) Sheet.RowHeights[r] = Convert.ToDouble((object)value); Sheet.Touch(); }
		}

		public dynamic ColumnWidth
		{
			get => Sheet.ColumnWidth(C1);
			set { for (int c = C1; c <= C2; c++) Sheet.ColumnWidths[c] = Convert.ToDouble((object)value); Sheet.Touch(); }
		}

		public dynamic Hidden
		{
			get => Mode == RangeKind.Columns ? Sheet.ColumnWidth(C1) == 0 : Sheet.HiddenRows.Contains(R1);
			set
			{
				bool hide = Convert.ToBoolean((object)value);
				// Unhiding sets each column to the standard width rather than the width it had
				// before it was hidden. Excel restores the earlier width.
				if (Mode == RangeKind.Columns) { for (int c = C1; c <= C2; c++) Sheet.ColumnWidths[c] = hide ? 0 : Xl.StandardWidth; }
				else for (int r = R1; r <= R2; r++) { if (hide) Sheet.HiddenRows.Add(r); else Sheet.HiddenRows.Remove(r); }
				Sheet.Touch();
			}
		}

		public dynamic Top => Sheet.TopOfRow(R1);

		public dynamic Left => Sheet.LeftOfColumn(C1);

		public dynamic Height => Sheet.TopOfRow(R2 + 1) - Sheet.TopOfRow(R1);

		public dynamic Width => Sheet.LeftOfColumn(C2 + 1) - Sheet.LeftOfColumn(C1);

		/// <summary>Fits column widths (Columns) or row heights (Rows) to the cells' text.</summary>
		public object AutoFit()
		{
			if (Mode == RangeKind.Columns || Mode == RangeKind.Cells)
			{
				for (int c = C1; c <= C2; c++)
				{
					// The width comes only from the character count of each value, as longest *
					// 1.1 + 0.71; 10 characters give 11.71. Excel measures the text in the cell's
					// font. A range of plain cells is fitted like columns here.
					int longest = Sheet.CellsIn(R1, c, R2, c, false).Select(cell => Convert.ToString(cell.Value, CultureInfo.CurrentCulture)?.Length ?? 0).DefaultIfEmpty(0).Max();
					Sheet.ColumnWidths[c] = longest == 0 ? Xl.StandardWidth : Math.Round(longest * 1.1 + 0.71, 2);
				}
			}
			if (Mode == RangeKind.Rows)
			{
				// Rows go back to the standard height by dropping their stored height. Their text,
				// wrapping and font size are not measured, as Excel would do.
				for (int r = R1; r <= Math.Min(R2, R1 + 100000); r++) Sheet.RowHeights.Remove(r);
			}
			Sheet.Touch();
			return true;
		}

		/// <summary>Groups the rows (or columns) one outline level deeper.</summary>
		public object Group(object Start = null, object End = null, object By = null, object Periods = null)
		{
			// Grouping columns changes nothing in this stub apart from Touch; only rows get an
			// outline level. Excel groups columns as well.
			if (Mode != RangeKind.Columns)
			{
				for (int r = R1; r <= R2; r++) Sheet.RowLevels[r] = (Sheet.RowLevels.TryGetValue(r, out int l) ? l : 1) + 1;
			}
			Sheet.Touch();
			return true;
		}

		public object ClearOutline()
		{
			foreach (int r in Sheet.RowLevels.Keys.Where(r => r >= R1 && r <= R2).ToList()) Sheet.RowLevels.Remove(r);
			return true;
		}

		public object Clear()
		{
			Sheet.RemoveCells(R1, C1, R2, C2);
			UnMerge();
			return true;
		}

		public object ClearContents()
		{
			foreach (CellData cell in Sheet.CellsIn(R1, C1, R2, C2, false)) { cell.Value = null; cell.Formula = null; }
			Sheet.Touch();
			return true;
		}

		public object ClearFormats()
		{
			foreach (CellData cell in Sheet.CellsIn(R1, C1, R2, C2, false)) cell.Formats.Clear();
			Sheet.Touch();
			return true;
		}

		public void ClearComments()
		{
			foreach (long key in Sheet.Comments.Keys.Where(k => Inside(k)).ToList()) Sheet.Comments.Remove(key);
		}

		private bool Inside(long key)
		{
			int r = (int)(key >> 20), c = (int)(key & 0xFFFFF);
			return r >= R1 && r <= R2 && c >= C1 && c <= C2;
		}

		public Comment Comment => Sheet.Comments.TryGetValue(Worksheet.Key(R1, C1), out Comment c) ? c : null;

		/// <summary>Adds a comment to the first cell (an error if it already has one, as in Excel).</summary>
		public Comment AddComment(object Text = null)
		{
			long key = Worksheet.Key(R1, C1);
			if (Sheet.Comments.ContainsKey(key)) throw Xl.Error("The cell already has a comment.");
			var comment = new Comment(Xl.Has(Text) ? Text.ToString() : "");
			Sheet.Comments[key] = comment;
			return comment;
		}

		/// <summary>Inserts cells here, moving the others down (or right).</summary>
		public object Insert(object Shift = null, object CopyOrigin = null)
		{
			// CopyOrigin is ignored. Excel uses it to choose whether inserted cells take their
			// formats from the cells above or left, or from those below or right.
			bool right = Xl.Int(Shift, (int)XlInsertShiftDirection.xlShiftDown) == (int)XlInsertShiftDirection.xlShiftToRight && Mode != RangeKind.Rows;
			if (Mode == RangeKind.Columns || right) Sheet.ShiftColumns(R1, R2, C1, ColumnCount);
			else Sheet.ShiftRows(C1, C2, R1, RowCount);
			return true;
		}

		/// <summary>Deletes the cells, moving the others up (or left).</summary>
		public object Delete(object Shift = null)
		{
			bool left = Mode == RangeKind.Columns || Xl.Int(Shift, (int)XlDeleteShiftDirection.xlShiftUp) == (int)XlDeleteShiftDirection.xlShiftToLeft && Mode != RangeKind.Rows;
			if (left) { Sheet.RemoveCells(R1, C1, R2, C2); Sheet.ShiftColumns(R1, R2, C2 + 1, -ColumnCount); }
			else { Sheet.RemoveCells(R1, C1, R2, C2); Sheet.ShiftRows(C1, C2, R2 + 1, -RowCount); }
			return true;
		}

		/// <summary>The block of filled cells around this one, bounded by empty rows and columns.</summary>
		public Range CurrentRegion
		{
			get
			{
				int r1 = R1, c1 = C1, r2 = R2, c2 = C2;
				bool grown = true;
				while (grown)
				{
					grown = false;
					if (r1 > 1 && Sheet.AnyValue(r1 - 1, Math.Max(1, c1 - 1), r1 - 1, Math.Min(Xl.MaxColumns, c2 + 1))) { r1--; grown = true; }
					if (r2 < Xl.MaxRows && Sheet.AnyValue(r2 + 1, Math.Max(1, c1 - 1), r2 + 1, Math.Min(Xl.MaxColumns, c2 + 1))) { r2++; grown = true; }
					if (c1 > 1 && Sheet.AnyValue(Math.Max(1, r1 - 1), c1 - 1, Math.Min(Xl.MaxRows, r2 + 1), c1 - 1)) { c1--; grown = true; }
					if (c2 < Xl.MaxColumns && Sheet.AnyValue(Math.Max(1, r1 - 1), c2 + 1, Math.Min(Xl.MaxRows, r2 + 1), c2 + 1)) { c2++; grown = true; }
				}
				return new Range(Sheet, r1, c1, r2, c2);
			}
		}

		/// <summary>Copies to Destination, or to the clipboard without one.</summary>
		public object Copy(object Destination = null)
		{
			if (Destination is Range dest) Sheet.CopyCells(this, dest, true, true, false);
			else
			{
				OfficeClipboard.Content = this;
				OfficeClipboard.AsPicture = false;
				OfficeClipboard.Cut = false;
			}
			return true;
		}

		/// <summary>Moves to Destination, or puts the range on the clipboard to be moved by the next paste.</summary>
		public object Cut(object Destination = null)
		{
			if (Destination is Range dest)
			{
				Sheet.CopyCells(this, dest, true, true, false);
				ClearMoved(dest);
			}
			else
			{
				OfficeClipboard.Content = this;
				OfficeClipboard.AsPicture = false;
				OfficeClipboard.Cut = true;
			}
			return true;
		}

		/// <summary>After a move, clears the source cells the destination does not cover.</summary>
		internal void ClearMoved(Range dest)
		{
			foreach (KeyValuePair<long, CellData> kv in Sheet.CellsInWithKeys(R1, C1, R2, C2))
			{
				int r = (int)(kv.Key >> 20), c = (int)(kv.Key & 0xFFFFF);
				bool covered = dest.Sheet == Sheet && r >= dest.R1 && r < dest.R1 + RowCount && c >= dest.C1 && c < dest.C1 + ColumnCount;
				if (!covered) Sheet.RemoveCells(r, c, r, c);
			}
		}

		/// <summary>Pastes the copied range: all, values, formats, column widths or values with number formats.</summary>
		public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
		{
			if (!(OfficeClipboard.Content is Range source)) throw Xl.Error("PasteSpecial method of Range class failed");
			// Only the Add operation is passed on to CopyCells. Subtract, Multiply and Divide
			// paste like None here, while Excel applies them to the destination values.
			bool add = Operation == XlPasteSpecialOperation.xlPasteSpecialOperationAdd;
			bool transpose = Xl.Bool(Transpose, false), skip = Xl.Bool(SkipBlanks, false);
			switch (Paste)
			{
				case XlPasteType.xlPasteColumnWidths:
					for (int c = 0; c < source.ColumnCount; c++) Sheet.ColumnWidths[C1 + c] = source.Sheet.ColumnWidth(source.C1 + c);
					break;
				case XlPasteType.xlPasteFormats:
					Sheet.CopyCells(source, this, false, true, transpose, skip);
					break;
				case XlPasteType.xlPasteValues:
					Sheet.CopyCells(source, this, true, false, transpose, skip, add);
					break;
				case XlPasteType.xlPasteValuesAndNumberFormats:
					Sheet.CopyCells(source, this, true, false, transpose, skip, add, true);
					break;
				default:
					Sheet.CopyCells(source, this, true, true, transpose, skip, add);
					break;
			}
			Sheet.Touch();
			return true;
		}

		public object _PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null) =>
			PasteSpecial(Paste, Operation, SkipBlanks, Transpose);

		/// <summary>Selects the range: it becomes the application's Selection, its first cell the ActiveCell.</summary>
		public object Select(object Replace = null)
		{
			Sheet.SelectionRange = this;
			Sheet.ActiveCellRange = new Range(Sheet, R1, C1, R1, C1);
			if (Sheet.Application.ActiveWorkbook?.SheetOrNull == Sheet) Sheet.Application.Select(this);
			return true;
		}

		public object Activate()
		{
			Sheet.ActiveCellRange = new Range(Sheet, R1, C1, R1, C1);
			if (Sheet.SelectionRange == null || !Sheet.SelectionRange.Contains(R1, C1)) Sheet.SelectionRange = this;
			if (Sheet.Application.ActiveWorkbook?.SheetOrNull == Sheet) Sheet.Application.Select(Sheet.SelectionRange);
			return true;
		}

		internal bool Contains(int r, int c) => r >= R1 && r <= R2 && c >= C1 && c <= C2;

		/// <summary>Draws a border around the range.</summary>
		public object BorderAround(object LineStyle = null, XlBorderWeight Weight = XlBorderWeight.xlThin, XlColorIndex ColorIndex = XlColorIndex.xlColorIndexAutomatic, object Color = null)
		{
			foreach (XlBordersIndex edge in new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlEdgeRight })
			{
				Border b = Borders[edge];
				b.LineStyle = Xl.Has(LineStyle) ? LineStyle : XlLineStyle.xlContinuous;
				b.Weight = Weight;
				if (Xl.Has(Color)) b.Color = Color;
				else b.ColorIndex = ColorIndex;
			}
			return true;
		}

		/// <summary>Turns the worksheet's AutoFilter on over this range (or off when it is on and no field is given).</summary>
		public object AutoFilter(object Field = null, object Criteria1 = null, XlAutoFilterOperator Operator = XlAutoFilterOperator.xlAnd, object Criteria2 = null, object VisibleDropDown = null)
		{
			// Criteria1, Operator, Criteria2 and VisibleDropDown are ignored in this stub: only
			// the filter range is recorded and no rows are hidden. Excel hides the rows that fail
			// the criteria.
			if (!Xl.Has(Field) && Sheet.AutoFilterMode) Sheet.AutoFilterRange = null;
			else Sheet.AutoFilterRange = CurrentRegion.Count > 1 && RowCount == 1 && ColumnCount == 1 ? CurrentRegion : this;
			Sheet.Touch();
			return true;
		}

		/// <summary>Applies one of Excel's table formats (kept on the cells as "AutoFormat").</summary>
		public object AutoFormat(XlRangeAutoFormat Format = XlRangeAutoFormat.xlRangeAutoFormatClassic1, object Number = null, object Font = null, object Alignment = null, object Border = null, object Pattern = null, object Width = null)
		{
			// Only the format number is recorded on the cells, and columns are fitted unless Width
			// is false. Excel applies the format's fonts, borders, patterns, alignment and number
			// formats, which Number, Font, Alignment, Border and Pattern select; those arguments
			// are not read here.
			Cells_.SetFormat("AutoFormat", (int)Format);
			if (Xl.Bool(Width, true)) Columns.AutoFit();
			return true;
		}

		/// <summary>The workbook name that refers to exactly this range.</summary>
		public dynamic Name
		{
			get => Sheet.Workbook.Names.Items.FirstOrDefault(n => string.Equals(n.RefersTo as string, RefersTo, StringComparison.OrdinalIgnoreCase))
				?? throw Xl.Error("No name refers to this range.");
			set => Sheet.Workbook.Names.Add(((object)value).ToString(), this);
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 1; i <= Count; i++) yield return get_Item(i);
		}
	}
}
