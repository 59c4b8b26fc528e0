// Part of the stand-in for Microsoft Excel (not the real thing): worksheets with their cells, rows, columns,
// merged areas, comments and objects, and the workbook's names and styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	public interface _Worksheet
	{
		Range get_Range(object Cell1, object Cell2 = null);

		object Select(object Replace = null);

		dynamic ChartObjects(object Index = null);

		dynamic PivotTables(object Index = null);

		PivotTable PivotTableWizard(object SourceType = null, object SourceData = null, object TableDestination = null, object TableName = null,
			object RowGrand = null, object ColumnGrand = null, object SaveData = null, object HasAutoFormat = null, object AutoPage = null,
			object Reserved = null, object BackgroundQuery = null, object OptimizeCache = null, object PageFieldOrder = null,
			object PageFieldWrapCount = null, object ReadData = null, object Connection = null);
	}

	/// <summary>A worksheet. Its cells are read back through Range (Value2, NumberFormat, Font, ...).</summary>
	public class Worksheet : _Worksheet
	{
		private readonly Dictionary<long, CellData> _cells = new Dictionary<long, CellData>();
		private string _name;
		private XlSheetVisibility _visible = XlSheetVisibility.xlSheetVisible;
		internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
		internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
		internal readonly HashSet<int> HiddenRows = new HashSet<int>();
		internal readonly Dictionary<int, int> RowLevels = new Dictionary<int, int>();
		internal readonly List<int[]> Merged = new List<int[]>();
		internal readonly Dictionary<long, Comment> Comments = new Dictionary<long, Comment>();
		internal readonly List<Shape> ShapeList = new List<Shape>();
		internal readonly List<PivotTable> PivotTableList = new List<PivotTable>();
		internal Range SelectionRange;
		internal Range ActiveCellRange;
		internal Range AutoFilterRange;
		[ThreadStatic] private static int _evaluating;

		internal Worksheet(Workbook wb, string name)
		{
			Workbook = wb;
			_name = name;
			CodeName = name;
			Hyperlinks = new Hyperlinks();
			Outline = new Outline(this);
			QueryTables = new QueryTables(this);
			Shapes = new Shapes(this);
			ActiveCellRange = new Range(this, 1, 1, 1, 1);
			SelectionRange = ActiveCellRange;
		}

		internal Workbook Workbook { get; }

		public Application Application => Workbook.Application;

		public object Parent => Workbook;

		public string Name
		{
			get => _name;
			set
			{
				// Excel also rejects a sheet name that starts or ends with an apostrophe and the
				// reserved name History; this stub checks only emptiness, length and the seven
				// characters below.
				if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny(new[] { ':', '\\', '/', '?', '*', '[', ']' }) >= 0)
				{
					throw Xl.Error("'" + value + "' is not a valid sheet name.");
				}
				object other = Workbook.FindSheet(value);
				if (other != null && other != this) throw Xl.Error("Cannot rename a sheet to the same name as another sheet.");
				_name = value;
				Touch();
			}
		}

		public string CodeName { get; internal set; }

		public int Index => Workbook.SheetList.IndexOf(this) + 1;

		/// <summary>Visible, hidden or very hidden; the last visible sheet cannot be hidden.</summary>
		public XlSheetVisibility Visible
		{
			get => _visible;
			set
			{
				if (value != XlSheetVisibility.xlSheetVisible && _visible == XlSheetVisibility.xlSheetVisible
					&& Workbook.SheetList.Count(s => Workbook.SheetVisible(s) == XlSheetVisibility.xlSheetVisible) == 1)
				{
					throw Xl.Error("A workbook must contain at least one visible sheet.");
				}
				_visible = value;
				if (value != XlSheetVisibility.xlSheetVisible && Workbook.SheetOrNull == this)
				{
					// As in Excel, the next visible sheet to the right (else to the left) becomes active.
					int index = Workbook.SheetList.IndexOf(this);
					Workbook.SetActiveSheet(Workbook.SheetList.Skip(index + 1).Concat(Workbook.SheetList.Take(index).Reverse())
						.FirstOrDefault(s => Workbook.SheetVisible(s) == XlSheetVisibility.xlSheetVisible));
				}
				Touch();
			}
		}

		/// <summary>Sets the visibility as read from a file (no check against the other sheets).</summary>
		internal void LoadVisible(XlSheetVisibility visible) => _visible = visible;

		public Hyperlinks Hyperlinks { get; }

		public Outline Outline { get; }

		public QueryTables QueryTables { get; }

		public Shapes Shapes { get; }

		public bool AutoFilterMode
		{
			get => AutoFilterRange != null;
			set { if (!value) AutoFilterRange = null; }
		}

		/// <summary>Makes this the active sheet of the active workbook (a hidden sheet cannot be activated).</summary>
		public void Activate()
		{
			if (_visible != XlSheetVisibility.xlSheetVisible) throw Xl.Error("Activate method of Worksheet class failed");
			Workbook.Activate();
			Workbook.SetActiveSheet(this);
		}

		/// <summary>
		/// Replace is ignored, so selecting always makes this the only active sheet; in Excel,
		/// False adds the sheet to the group of selected sheets.
		/// </summary>
		public object Select(object Replace = null)
		{
			Activate();
			return true;
		}

		public void Delete()
		{
			Workbook.RemoveSheet(this);
			foreach (NameObject name in Workbook.Names.Items.Where(n => n.Sheet == this).ToList()) name.Sheet = null;
		}

		/// <summary>Moves the sheet before or after another sheet of the workbook.</summary>
		public void Move(object Before = null, object After = null)
		{
			if (!Xl.Has(Before) && !Xl.Has(After)) throw Xl.Error("Moving a sheet to a new workbook is not supported.");
			Workbook.SheetList.Remove(this);
			int index = Xl.Has(Before) ? Workbook.SheetList.IndexOf(Before) : Workbook.SheetList.IndexOf(After) + 1;
			Workbook.SheetList.Insert(Math.Max(0, index), this);
			Touch();
		}

		public Range Cells => new Range(this, 1, 1, Xl.MaxRows, Xl.MaxColumns);

		public Range Rows => new Range(this, 1, 1, Xl.MaxRows, Xl.MaxColumns, RangeKind.Rows);

		public Range Columns => new Range(this, 1, 1, Xl.MaxRows, Xl.MaxColumns, RangeKind.Columns);

		/// <summary>The block from A1... to the last filled cell.</summary>
		public Range UsedRange
		{
			get
			{
				if (_cells.Count == 0) return new Range(this, 1, 1, 1, 1);
				int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 1, c2 = 1;
				foreach (long key in _cells.Keys)
				{
					int r = (int)(key >> 20), c = (int)(key & 0xFFFFF);
					r1 = Math.Min(r1, r); c1 = Math.Min(c1, c); r2 = Math.Max(r2, r); c2 = Math.Max(c2, c);
				}
				return new Range(this, r1, c1, r2, c2);
			}
		}

		/// <summary>Range["A1"], Range["A1", "B2"], Range[cell1, cell2], Range["MyName"].</summary>
		public Indexer<Range> Range => new Indexer<Range>(a => get_Range(a[0], a[1]));

		public Range get_Range(object Cell1, object Cell2 = null)
		{
			Range a = Cell1 as Range ?? ParseRange(Cell1.ToString());
			if (!Xl.Has(Cell2)) return a;
			Range b = Cell2 as Range ?? ParseRange(Cell2.ToString());
			return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
		}

		/// <summary>A range from an A1 reference (with or without sheet) or a workbook name.</summary>
		internal Range ParseRange(string text)
		{
			string sheetName = Xl.SplitSheet(text, out string address);
			Worksheet sheet = sheetName == null ? this : Workbook.FindSheet(sheetName) as Worksheet ?? throw Xl.Error("No sheet named " + sheetName);
			if (Xl.ParseA1(address, out int r1, out int c1, out int r2, out int c2)) return new Range(sheet, r1, c1, r2, c2);
			NameObject name = Workbook.Names.Find(address);
			if (name?.RefersToRange != null) return name.RefersToRange;
			throw Xl.Error("Method 'Range' of object '_Worksheet' failed (" + text + ")");
		}

		/// <summary>Pastes the clipboard at Destination (or the active cell): a copied range, or a chart as chart or picture.</summary>
		public void Paste(object Destination = null, object Link = null)
		{
			Range dest = Destination as Range ?? ActiveCellRange;
			switch (OfficeClipboard.Content)
			{
				case Range source:
					Range target = new Range(dest.Sheet, dest.R1, dest.C1, dest.R1 + source.RowCount - 1, dest.C1 + source.ColumnCount - 1);
					if (Xl.Bool(Link, false))
					{
						// A pasted link: each cell refers to its source cell.
						for (int r = 0; r < source.RowCount; r++)
							for (int c = 0; c < source.ColumnCount; c++)
								dest.Sheet.SetCellValue(target.R1 + r, target.C1 + c, "=" + Xl.QuoteSheet(source.Sheet.Name) + "!" + new Range(source.Sheet, source.R1 + r, source.C1 + c, source.R1 + r, source.C1 + c).get_Address());
					}
					else dest.Sheet.CopyCells(source, target, true, true, false);
					if (OfficeClipboard.Cut)
					{
						source.ClearMoved(target);
						OfficeClipboard.Content = null;
					}
					target.Select();
					break;
				case Chart chart:
					Shape pasted = OfficeClipboard.AsPicture
						? Shapes.AddPictureOf(chart, dest.Sheet.LeftOfColumn(dest.C1), dest.Sheet.TopOfRow(dest.R1))
						: Shapes.AddChartCopy(chart, dest.Sheet.LeftOfColumn(dest.C1), dest.Sheet.TopOfRow(dest.R1));
					Application.Select(pasted.Selectable);
					break;
				default:
					throw Xl.Error("Paste method of Worksheet class failed");
			}
			Touch();
		}

		/// <summary>ChartObjects() is the collection, ChartObjects(name or index) one chart object.</summary>
		public dynamic ChartObjects(object Index = null)
		{
			var all = new ChartObjects(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		/// <summary>OLEObjects() is the collection, OLEObjects(name or index) one object.</summary>
		public dynamic OLEObjects(object Index = null)
		{
			var all = new OLEObjects(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		/// <summary>PivotTables() is the collection, PivotTables(name or index) one pivot table.</summary>
		public dynamic PivotTables(object Index = null)
		{
			var all = new PivotTables(this);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		/// <summary>Builds a pivot table from a source range (xlDatabase) at TableDestination.</summary>
		public PivotTable PivotTableWizard(object SourceType = null, object SourceData = null, object TableDestination = null, object TableName = null,
			object RowGrand = null, object ColumnGrand = null, object SaveData = null, object HasAutoFormat = null, object AutoPage = null,
			object Reserved = null, object BackgroundQuery = null, object OptimizeCache = null, object PageFieldOrder = null,
			object PageFieldWrapCount = null, object ReadData = null, object Connection = null)
		{
			// Only SourceType, SourceData, TableDestination, TableName, RowGrand and ColumnGrand
			// are used here; Excel also applies the other arguments, such as SaveData,
			// HasAutoFormat and PageFieldOrder.
			var cache = new PivotCache(Workbook, (XlPivotTableSourceType)Xl.Int(SourceType, (int)XlPivotTableSourceType.xlDatabase), SourceData);
			Workbook.CacheList.Add(cache);
			Range dest = TableDestination as Range ?? (Xl.Has(TableDestination) ? ParseRange(TableDestination.ToString()) : ActiveCellRange);
			PivotTable table = cache.CreatePivotTable(dest, TableName);
			table.RowGrand = Xl.Bool(RowGrand, true);
			table.ColumnGrand = Xl.Bool(ColumnGrand, true);
			return table;
		}

		internal void Touch() => Workbook.Touch();

		internal static long Key(int r, int c) => ((long)r << 20) | (uint)c;

		internal CellData GetCell(int r, int c, bool create)
		{
			long key = Key(r, c);
			if (_cells.TryGetValue(key, out CellData cell) || !create) return cell;
			cell = new CellData();
			_cells[key] = cell;
			return cell;
		}

		internal int CellCount => _cells.Count;

		/// <summary>The cells of a rectangle (created when asked, except in very large rectangles, where only existing cells count).</summary>
		internal IEnumerable<CellData> CellsIn(int r1, int c1, int r2, int c2, bool create)
		{
			if (create && c1 == 1 && c2 == Xl.MaxColumns)
			{
				// Formatting whole rows touches the columns in use, not all 16384.
				c2 = Math.Max(1, _cells.Keys.Select(k => (int)(k & 0xFFFFF)).DefaultIfEmpty(1).Max());
			}
			if (create && r1 == 1 && r2 == Xl.MaxRows)
			{
				r2 = Math.Max(1, _cells.Keys.Select(k => (int)(k >> 20)).DefaultIfEmpty(1).Max());
			}
			long area = (long)(r2 - r1 + 1) * (c2 - c1 + 1);
			if (area <= 1000000 && (create || area <= _cells.Count))
			{
				for (int r = r1; r <= r2; r++)
					for (int c = c1; c <= c2; c++)
					{
						CellData cell = GetCell(r, c, create);
						if (cell != null) yield return cell;
					}
			}
			else
			{
				foreach (KeyValuePair<long, CellData> kv in _cells.ToList())
				{
					int r = (int)(kv.Key >> 20), c = (int)(kv.Key & 0xFFFFF);
					if (r >= r1 && r <= r2 && c >= c1 && c <= c2) yield return kv.Value;
				}
			}
		}

		/// <summary>Every filled cell as (row, column, data), for saving and printing.</summary>
		internal IEnumerable<KeyValuePair<long, CellData>> AllCells => _cells.OrderBy(kv => kv.Key);

		internal void PutCell(int r, int c, CellData cell) => _cells[Key(r, c)] = cell;

		/// <summary>Stores a value as Excel does: text starting with "=" is a formula, numeric text a number (unless the cell is text-formatted).</summary>
		internal void SetCellValue(int r, int c, object value)
		{
			CellData cell = GetCell(r, c, true);
			cell.Formula = null;
			switch (value)
			{
				case null:
					cell.Value = null;
					break;
				case string s when s.StartsWith("=") && s.Length > 1:
					cell.Value = null;
					cell.Formula = s;
					break;
				case string s:
					cell.Value = Xl.FromText(s, (cell.Formats.TryGetValue("NumberFormat", out object f) ? f as string : null) == "@");
					break;
				case DateTime d:
					cell.Value = d;
					break;
				case bool b:
					cell.Value = b;
					break;
				case DBNull _:
					cell.Value = null;
					break;
				case char ch:
					cell.Value = ch.ToString();
					break;
				default:
					cell.Value = value is IConvertible conv ? Convert.ToDouble(conv, CultureInfo.InvariantCulture) : (object)value.ToString();
					break;
			}
			if (cell.IsEmpty && cell.Formats.Count == 0) _cells.Remove(Key(r, c));
			Touch();
		}

		/// <summary>The value of a simple formula: a number or a reference to one cell.</summary>
		internal object Evaluate(string formula)
		{
			// Unlike Excel, which calculates full formulas, this stub resolves only a number, a
			// quoted text or a reference to one cell and gives null for anything else; more than
			// 50 nested evaluations also give null.
			if (_evaluating > 50) return null;
			string body = formula.TrimStart('=').Trim();
			if (double.TryParse(body, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
			if (body.StartsWith("\"") && body.EndsWith("\"") && body.Length >= 2) return body.Substring(1, body.Length - 2).Replace("\"\"", "\"");
			try
			{
				_evaluating++;
				Range r = ParseRange(body);
				return r.RowCount == 1 && r.ColumnCount == 1 ? (object)r.Value2 : null;
			}
			catch (Exception)
			{
				return null;
			}
			finally
			{
				_evaluating--;
			}
		}

		internal void RemoveCells(int r1, int c1, int r2, int c2)
		{
			if ((long)(r2 - r1 + 1) * (c2 - c1 + 1) <= 1024)
			{
				for (int r = r1; r <= r2; r++)
					for (int c = c1; c <= c2; c++) { _cells.Remove(Key(r, c)); Comments.Remove(Key(r, c)); }
			}
			else
			{
				foreach (long key in _cells.Keys.Where(k => Within(k, r1, c1, r2, c2)).ToList()) _cells.Remove(key);
				foreach (long key in Comments.Keys.Where(k => Within(k, r1, c1, r2, c2)).ToList()) Comments.Remove(key);
			}
			Touch();
		}

		private static bool Within(long key, int r1, int c1, int r2, int c2)
		{
			int r = (int)(key >> 20), c = (int)(key & 0xFFFFF);
			return r >= r1 && r <= r2 && c >= c1 && c <= c2;
		}

		internal bool AnyValue(int r1, int c1, int r2, int c2) => CellsIn(r1, c1, r2, c2, false).Any(cell => !cell.IsEmpty);

		/// <summary>Moves the cells of columns c1..c2 from row 'from' down by count rows (up when count is negative), with what hangs on them.</summary>
		internal void ShiftRows(int c1, int c2, int from, int count)
		{
			bool fullWidth = c1 == 1 && c2 == Xl.MaxColumns;
			Func<long, long> move = key =>
			{
				int r = (int)(key >> 20), c = (int)(key & 0xFFFFF);
				return r >= from && c >= c1 && c <= c2 ? Key(r + count, c) : key;
			};
			Rekey(_cells, move);
			Rekey(Comments, move);
			foreach (int[] m in Merged)
			{
				if (m[1] >= c1 && m[3] <= c2) { if (m[0] >= from) m[0] += count; if (m[2] >= from) m[2] += count; }
			}
			Merged.RemoveAll(m => m[2] < m[0] || m[0] < 1);
			if (fullWidth)
			{
				ShiftIndex(RowHeights, from, count);
				ShiftIndex(RowLevels, from, count);
				var hidden = HiddenRows.Select(r => r >= from ? r + count : r).Where(r => r >= 1).ToList();
				HiddenRows.Clear();
				hidden.ForEach(r => HiddenRows.Add(r));
				double top = TopOfRow(from), shift = count * Xl.StandardHeight;
				// Shapes below the inserted or deleted rows move by count standard row heights
				// whatever their Placement, whereas Excel leaves shapes set to xlFreeFloating in
				// place and moves the others by the real heights of the rows.
				foreach (Shape shape in ShapeList.Where(s => s.Top >= top)) shape.Top = (float)Math.Max(top, shape.Top + shift);
			}
			foreach (NameObject name in Workbook.Names.Items.Where(n => n.Sheet == this && n.C1 >= c1 && n.C2 <= c2))
			{
				if (name.R1 >= from) name.R1 = Math.Max(from, name.R1 + count);
				if (name.R2 >= from) name.R2 = Math.Max(name.R1, name.R2 + count);
			}
			Touch();
		}

		/// <summary>Moves the cells of rows r1..r2 from column 'from' right by count columns (left when negative).</summary>
		internal void ShiftColumns(int r1, int r2, int from, int count)
		{
			Func<long, long> move = key =>
			{
				int r = (int)(key >> 20), c = (int)(key & 0xFFFFF);
				return c >= from && r >= r1 && r <= r2 ? Key(r, c + count) : key;
			};
			Rekey(_cells, move);
			Rekey(Comments, move);
			foreach (int[] m in Merged)
			{
				if (m[0] >= r1 && m[2] <= r2) { if (m[1] >= from) m[1] += count; if (m[3] >= from) m[3] += count; }
			}
			Merged.RemoveAll(m => m[3] < m[1] || m[1] < 1);
			// Shapes are not moved when columns are inserted or deleted in this stub, while Excel
			// moves shapes placed with xlMove or xlMoveAndSize along with their cells.
			if (r1 == 1 && r2 == Xl.MaxRows) ShiftIndex(ColumnWidths, from, count);
			foreach (NameObject name in Workbook.Names.Items.Where(n => n.Sheet == this && n.R1 >= r1 && n.R2 <= r2))
			{
				if (name.C1 >= from) name.C1 = Math.Max(from, name.C1 + count);
				if (name.C2 >= from) name.C2 = Math.Max(name.C1, name.C2 + count);
			}
			Touch();
		}

		private static void Rekey<T>(Dictionary<long, T> dict, Func<long, long> move)
		{
			List<KeyValuePair<long, T>> all = dict.ToList();
			dict.Clear();
			foreach (KeyValuePair<long, T> kv in all)
			{
				long key = move(kv.Key);
				int r = (int)(key >> 20), c = (int)(key & 0xFFFFF);
				if (r >= 1 && r <= Xl.MaxRows && c >= 1 && c <= Xl.MaxColumns) dict[key] = kv.Value;
			}
		}

		private static void ShiftIndex<T>(Dictionary<int, T> dict, int from, int count)
		{
			List<KeyValuePair<int, T>> all = dict.ToList();
			dict.Clear();
			foreach (KeyValuePair<int, T> kv in all)
			{
				int i = kv.Key >= from ? kv.Key + count : kv.Key;
				if (i >= 1 && (kv.Key < from || i >= from)) dict[i] = kv.Value;
			}
		}

		/// <summary>Copies values and/or formats from a source range to a destination (its top-left cell).</summary>
		internal void CopyCells(Range source, Range dest, bool values, bool formats, bool transpose, bool skipBlanks = false, bool add = false, bool numberFormats = false)
		{
			var snapshot = new List<Tuple<int, int, CellData>>();
			foreach (KeyValuePair<long, CellData> kv in source.Sheet.CellsInWithKeys(source.R1, source.C1, source.R2, source.C2))
			{
				int r = (int)(kv.Key >> 20) - source.R1, c = (int)(kv.Key & 0xFFFFF) - source.C1;
				snapshot.Add(Tuple.Create(transpose ? c : r, transpose ? r : c, kv.Value.Clone()));
			}
			if (!skipBlanks && values)
			{
				int rows = transpose ? source.ColumnCount : source.RowCount, cols = transpose ? source.RowCount : source.ColumnCount;
				foreach (CellData cell in CellsIn(dest.R1, dest.C1, dest.R1 + rows - 1, dest.C1 + cols - 1, false)) { cell.Value = null; cell.Formula = null; }
			}
			foreach (Tuple<int, int, CellData> item in snapshot)
			{
				if (skipBlanks && item.Item3.IsEmpty) continue;
				CellData target = GetCell(dest.R1 + item.Item1, dest.C1 + item.Item2, true);
				if (values)
				{
					if (add && target.Value is double a && item.Item3.Value is double b) target.Value = a + b;
					else { target.Value = item.Item3.Value; target.Formula = item.Item3.Formula; }
				}
				if (formats) target.Formats = new Dictionary<string, object>(item.Item3.Formats);
				else if (numberFormats && item.Item3.Formats.TryGetValue("NumberFormat", out object nf)) target.Formats["NumberFormat"] = nf;
			}
			if (formats && !transpose)
			{
				foreach (int[] m in source.Sheet.Merged.Where(m => m[0] >= source.R1 && m[2] <= source.R2 && m[1] >= source.C1 && m[3] <= source.C2).ToList())
				{
					new Range(this, dest.R1 + m[0] - source.R1, dest.C1 + m[1] - source.C1, dest.R1 + m[2] - source.R1, dest.C1 + m[3] - source.C1).Merge();
				}
			}
			Touch();
		}

		internal IEnumerable<KeyValuePair<long, CellData>> CellsInWithKeys(int r1, int c1, int r2, int c2)
		{
			long area = (long)(r2 - r1 + 1) * (c2 - c1 + 1);
			if (area > _cells.Count) return _cells.Where(kv => Within(kv.Key, r1, c1, r2, c2)).ToList();
			var found = new List<KeyValuePair<long, CellData>>();
			for (int r = r1; r <= r2; r++)
				for (int c = c1; c <= c2; c++)
					if (_cells.TryGetValue(Key(r, c), out CellData cell)) found.Add(new KeyValuePair<long, CellData>(Key(r, c), cell));
			return found;
		}

		internal int[] MergeAreaOf(int r, int c) => Merged.FirstOrDefault(m => r >= m[0] && r <= m[2] && c >= m[1] && c <= m[3]);

		internal double RowHeight(int r) => HiddenRows.Contains(r) ? 0 : RowHeights.TryGetValue(r, out double h) ? h : Xl.StandardHeight;

		internal double ColumnWidth(int c) => ColumnWidths.TryGetValue(c, out double w) ? w : Xl.StandardWidth;

		/// <summary>Distance in points from the top of the sheet to the top of row r.</summary>
		internal double TopOfRow(int r)
		{
			double top = (r - 1) * Xl.StandardHeight;
			foreach (KeyValuePair<int, double> h in RowHeights) if (h.Key < r) top += h.Value - Xl.StandardHeight;
			foreach (int hidden in HiddenRows) if (hidden < r) top -= RowHeights.TryGetValue(hidden, out double h) ? h : Xl.StandardHeight;
			return top;
		}

		/// <summary>Distance in points from the left of the sheet to the left of column c.</summary>
		internal double LeftOfColumn(int c)
		{
			double left = (c - 1) * Xl.WidthToPoints(Xl.StandardWidth);
			foreach (KeyValuePair<int, double> w in ColumnWidths) if (w.Key < c) left += Xl.WidthToPoints(w.Value) - Xl.WidthToPoints(Xl.StandardWidth);
			return left;
		}

		/// <summary>The cell under a point (for a shape's TopLeftCell).</summary>
		internal Range CellAt(double left, double top)
		{
			int r = Math.Max(1, (int)(top / Xl.StandardHeight));
			while (r > 1 && TopOfRow(r) > top) r--;
			while (r < Xl.MaxRows && TopOfRow(r + 1) <= top) r++;
			int c = Math.Max(1, (int)(left / Xl.WidthToPoints(Xl.StandardWidth)));
			while (c > 1 && LeftOfColumn(c) > left) c--;
			while (c < Xl.MaxColumns && LeftOfColumn(c + 1) <= left) c++;
			return new Range(this, r, c, r, c);
		}
	}

	/// <summary>A workbook name (a named range or a named formula).</summary>
	public interface Name
	{
		string Name { get; set; }

		dynamic RefersTo { get; set; }

		Range RefersToRange { get; }

		bool Visible { get; set; }

		void Delete();
	}

	public class NameObject : Name
	{
		private readonly Names _owner;
		private string _formula;
		internal Worksheet Sheet;
		internal int R1, C1, R2, C2;

		internal NameObject(Names owner, string name)
		{
			_owner = owner;
			Name = name;
		}

		public string Name { get; set; }

		public bool Visible { get; set; } = true;

		/// <summary>"=Sheet1!$A$1:$B$2" (follows the cells when rows move); set with a Range or a reference text.</summary>
		public dynamic RefersTo
		{
			get => Sheet != null ? RefersToRange.RefersTo : _formula ?? "=#REF!";
			set
			{
				object given = value;
				Range range = given as Range;
				if (range == null && given is string text)
				{
					string sheetName = Xl.SplitSheet(text, out string address);
					if (sheetName != null && _owner.Workbook.FindSheet(sheetName) is Worksheet ws && Xl.ParseA1(address, out int r1, out int c1, out int r2, out int c2))
					{
						range = new Range(ws, r1, c1, r2, c2);
					}
				}
				if (range != null)
				{
					Sheet = range.Sheet; R1 = range.R1; C1 = range.C1; R2 = range.R2; C2 = range.C2;
					_formula = null;
				}
				else
				{
					Sheet = null;
					_formula = given?.ToString();
				}
				_owner.Workbook.Touch();
			}
		}

		public Range RefersToRange => Sheet != null && Sheet.Workbook.SheetList.Contains(Sheet) ? new Range(Sheet, R1, C1, R2, C2) : null;

		public void Delete()
		{
			_owner.Items.Remove(this);
			_owner.Workbook.Touch();
		}
	}

	/// <summary>The workbook's names, 1-based.</summary>
	public class Names : IEnumerable
	{
		internal readonly Workbook Workbook;
		internal readonly List<NameObject> Items = new List<NameObject>();

		internal Names(Workbook wb)
		{
			Workbook = wb;
		}

		public int Count => Items.Count;

		internal NameObject Find(string name) => Items.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));

		/// <summary>Adds (or redefines) a name referring to a Range or a reference text.</summary>
		public Name Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null, object ShortcutKey = null,
			object Category = null, object NameLocal = null, object RefersToLocal = null, object CategoryLocal = null, object RefersToR1C1 = null,
			object RefersToR1C1Local = null)
		{
			string text = (Xl.Has(Name) ? Name : NameLocal).ToString();
			// In this stub a name is rejected only if it is empty, starts with a digit, contains a
			// space or reads as an A1 reference; Excel also rejects other characters and
			// R1C1-style names such as R, C or R1C1.
			if (text.Length == 0 || char.IsDigit(text[0]) || text.Contains(" ") || Xl.ParseA1(text, out _, out _, out _, out _))
			{
				throw Xl.Error("The name '" + text + "' is not valid.");
			}
			NameObject name = Find(text);
			if (name == null)
			{
				name = new NameObject(this, text);
				Items.Add(name);
			}
			name.RefersTo = Xl.Has(RefersTo) ? RefersTo : RefersToLocal;
			name.Visible = Xl.Bool(Visible, true);
			return name;
		}

		/// <summary>A name by 1-based index or by its text; throws when there is none.</summary>
		public Name Item(object Index = null, object IndexLocal = null, object RefersTo = null)
		{
			object key = Xl.Has(Index) ? Index : IndexLocal;
			if (key is string text) return Find(text) ?? throw Xl.Error("No name '" + text + "' in the workbook.");
			if (Xl.Has(key)) return Items[Convert.ToInt32(key) - 1];
			string refers = RefersTo?.ToString();
			return Items.FirstOrDefault(n => string.Equals(n.RefersTo as string, refers, StringComparison.OrdinalIgnoreCase)) ?? throw Xl.Error("No name refers to " + refers);
		}

		public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
	}

	/// <summary>A cell style: formats that Range.Style copies to cells.</summary>
	public class Style : IFormatTarget
	{
		internal readonly FormatBag Formats = new FormatBag();
		internal readonly Workbook Workbook;

		internal Style(Workbook wb, string name)
		{
			Workbook = wb;
			Name = name;
		}

		public string Name { get; }

		/// <summary>
		/// Only Normal counts as built in, and Styles starts with it alone; Excel's workbooks come
		/// with many built-in styles, such as Good, Bad and the heading styles, all reporting
		/// BuiltIn as true.
		/// </summary>
		public bool BuiltIn => Name == "Normal";

		object IFormatTarget.GetFormat(string key) => Formats.GetFormat(key);

		void IFormatTarget.SetFormat(string key, object value)
		{
			Formats.SetFormat(key, value);
			Workbook?.Touch();
		}

		public Font Font => new Font(this);

		public Interior Interior => new Interior(this);

		public Borders Borders => new Borders(this);

		public string NumberFormat { get => Formats.GetFormat("NumberFormat") as string ?? "General"; set => ((IFormatTarget)this).SetFormat("NumberFormat", value); }

		public XlHAlign HorizontalAlignment { get => (XlHAlign)(Formats.GetFormat("HorizontalAlignment") ?? (int)XlHAlign.xlHAlignGeneral); set => ((IFormatTarget)this).SetFormat("HorizontalAlignment", (int)value); }

		public XlVAlign VerticalAlignment { get => (XlVAlign)(Formats.GetFormat("VerticalAlignment") ?? (int)XlVAlign.xlVAlignBottom); set => ((IFormatTarget)this).SetFormat("VerticalAlignment", (int)value); }

		public XlOrientation Orientation { get => (XlOrientation)(Formats.GetFormat("Orientation") ?? (int)XlOrientation.xlHorizontal); set => ((IFormatTarget)this).SetFormat("Orientation", (int)value); }

		public dynamic WrapText { get => Formats.GetFormat("WrapText") ?? false; set => ((IFormatTarget)this).SetFormat("WrapText", FormatPart.B((object)value)); }

		/// <summary>
		/// Any style can be removed here, Normal included, while Excel does not allow the Normal
		/// style to be deleted.
		/// </summary>
		public void Delete() => Workbook?.Styles.Items.Remove(this);
	}

	/// <summary>The workbook's styles ("Normal" is built in).</summary>
	public class Styles : IEnumerable
	{
		private readonly Workbook _wb;
		internal readonly List<Style> Items = new List<Style>();

		internal Styles(Workbook wb)
		{
			_wb = wb;
			Items.Add(new Style(wb, "Normal"));
		}

		public int Count => Items.Count;

		public Style this[object Index] => Index is string name ? Find(name) ?? throw Xl.Error("No style named " + name) : Items[Convert.ToInt32(Index) - 1];

		internal Style Find(string name) => Items.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

		/// <summary>Adds a style; BasedOn (a Range) gives its formats from that range's first cell.</summary>
		public Style Add(string Name, object BasedOn = null)
		{
			if (Find(Name) != null) throw Xl.Error("A style named '" + Name + "' already exists.");
			var style = new Style(_wb, Name);
			if (BasedOn is Range range && range.Sheet.GetCell(range.R1, range.C1, false) is CellData cell)
			{
				foreach (KeyValuePair<string, object> f in cell.Formats.Where(f => f.Key != "Style")) style.Formats.Values[f.Key] = f.Value;
			}
			Items.Add(style);
			_wb.Touch();
			return style;
		}

		public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
	}
}
