// Part of the stand-in for Microsoft Excel (not the real thing): pivot caches over a range or an ADODB recordset
// (CSV files), pivot tables laid out into cells from their fields' orientation, and query tables that import a
// text file ("TEXT;path") into cells on Refresh.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>The data behind pivot tables: a range (xlDatabase) or an ADODB recordset (xlExternal).</summary>
	public class PivotCache
	{
		internal readonly Workbook Workbook;

		internal PivotCache(Workbook wb, XlPivotTableSourceType sourceType, object sourceData)
		{
			Workbook = wb;
			SourceType = sourceType;
			SourceData = sourceData;
		}

		public XlPivotTableSourceType SourceType { get; }

		/// <summary>A Range, a reference text, or null for a recordset.</summary>
		public dynamic SourceData { get; set; }

		public ADODB.Recordset Recordset { get; set; }

		public XlPivotTableMissingItems MissingItemsLimit { get; set; } = XlPivotTableMissingItems.xlMissingItemsDefault;

		public object Version { get; internal set; } = XlPivotTableVersionList.xlPivotTableVersion14;

		/// <summary>Makes a pivot table from this cache at TableDestination (a Range or a reference text).</summary>
		public PivotTable CreatePivotTable(object TableDestination, object TableName = null, object ReadData = null, object DefaultVersion = null)
		{
			// ReadData and DefaultVersion are not used here; in Excel, DefaultVersion sets the new
			// table's version.
			Range dest = TableDestination as Range ?? ((Worksheet)Workbook.SheetOrNull).ParseRange(TableDestination.ToString());
			string name = Xl.Has(TableName) && TableName.ToString().Length > 0 ? TableName.ToString() : null;
			if (name == null)
			{
				int n = 1;
				while (dest.Sheet.PivotTableList.Any(p => p.Name == "PivotTable" + n)) n++;
				name = "PivotTable" + n;
			}
			var table = new PivotTable(this, dest.Sheet, dest.R1, dest.C1, name);
			dest.Sheet.PivotTableList.Add(table);
			table.Render();
			return table;
		}

		/// <summary>Reads the field names and the records of the source.</summary>
		internal void Read(out List<string> names, out List<object[]> rows)
		{
			names = new List<string>();
			rows = new List<object[]>();
			if (Recordset != null)
			{
				ReadRecordset(names, rows);
				return;
			}
			object source = SourceData;
			Range range = source as Range ?? ResolveSource(source?.ToString());
			object[,] values = range.Value2 as object[,] ?? new object[,] { { range.Value2 } };
			int lr = values.GetLowerBound(0), lc = values.GetLowerBound(1);
			for (int c = 0; c < values.GetLength(1); c++) names.Add(Convert.ToString(values[lr, lc + c], CultureInfo.CurrentCulture) ?? "Column" + (c + 1));
			for (int r = 1; r < values.GetLength(0); r++)
			{
				var row = new object[names.Count];
				for (int c = 0; c < names.Count; c++) row[c] = values[lr + r, lc + c];
				rows.Add(row);
			}
		}

		private Range ResolveSource(string text)
		{
			if (string.IsNullOrEmpty(text)) throw Xl.Error("The pivot cache has no source data.");
			string sheetName = Xl.SplitSheet(text, out string address);
			var sheet = (Worksheet)(sheetName != null ? Workbook.FindSheet(sheetName) : Workbook.SheetOrNull);
			Match m = Regex.Match(address, @"^R(\d+)C(\d+):R(\d+)C(\d+)$", RegexOptions.IgnoreCase);
			if (m.Success) return new Range(sheet, int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value));
			return sheet.ParseRange(address);
		}

		/// <summary>
		/// Reads the text file the recordset selects from: "Data Source" of its connection is the folder, the table after
		/// FROM the file; schema.ini beside it names and types the columns.
		/// </summary>
		private void ReadRecordset(List<string> names, List<object[]> rows)
		{
			// Only the folder and the table name after FROM are taken from the connection and the
			// SQL. Any column list, WHERE or ORDER BY is ignored, lines are always split at
			// commas, and the first line is always read as a header. A real ADO text-driver query
			// runs the whole statement and honours schema.ini's Format and ColNameHeader.
			string connection = (Recordset.ActiveConnection as ADODB.Connection)?.ConnectionString ?? Recordset.ActiveConnection as string ?? "";
			Match folder = Regex.Match(connection, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
			Match table = Regex.Match(Recordset.Source?.ToString() ?? "", @"\bfrom\s+\[?([^\]\s;]+)\]?", RegexOptions.IgnoreCase);
			if (!folder.Success || !table.Success) throw Xl.Error("The recordset's source cannot be read.");
			string dir = folder.Groups[1].Value.Trim().Trim('"'), file = table.Groups[1].Value;
			string path = Path.Combine(dir, file);
			var types = new Dictionary<int, string>();
			string schema = Path.Combine(dir, "schema.ini");
			if (File.Exists(schema))
			{
				bool inSection = false;
				foreach (string line in File.ReadAllLines(schema))
				{
					string l = line.Trim();
					if (l.StartsWith("[")) inSection = string.Equals(l.Trim('[', ']'), file, StringComparison.OrdinalIgnoreCase);
					Match col = Regex.Match(l, "^Col(\\d+)=\"(.*)\"\\s*(\\w*)", RegexOptions.IgnoreCase);
					if (inSection && col.Success)
					{
						int i = int.Parse(col.Groups[1].Value) - 1;
						while (names.Count <= i) names.Add(null);
						names[i] = col.Groups[2].Value;
						types[i] = col.Groups[3].Value;
					}
				}
			}
			using (var reader = new StreamReader(path, Encoding.Default, true))
			{
				List<string> header = QueryTable.SplitLine(reader.ReadLine() ?? "", new[] { ',' }, '"', false);
				for (int i = 0; i < header.Count; i++)
				{
					if (i >= names.Count) names.Add(header[i]);
					else if (names[i] == null) names[i] = header[i];
				}
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Length == 0) continue;
					List<string> fields = QueryTable.SplitLine(line, new[] { ',' }, '"', false);
					var row = new object[names.Count];
					for (int i = 0; i < names.Count && i < fields.Count; i++)
					{
						bool numeric = types.TryGetValue(i, out string type) && Regex.IsMatch(type, "^(Double|Float|Currency|Integer|Long|Short|Byte|Single)$", RegexOptions.IgnoreCase);
						row[i] = numeric && double.TryParse(fields[i], NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : (object)fields[i];
					}
					rows.Add(row);
				}
			}
		}
	}

	/// <summary>The workbook's pivot caches.</summary>
	public class PivotCaches : IEnumerable
	{
		private readonly Workbook _wb;

		internal PivotCaches(Workbook wb)
		{
			_wb = wb;
		}

		public int Count => _wb.CacheList.Count;

		public PivotCache Item(object Index) => _wb.CacheList[Convert.ToInt32(Index) - 1];

		public PivotCache Add(XlPivotTableSourceType SourceType, object SourceData = null)
		{
			var cache = new PivotCache(_wb, SourceType, Xl.Has(SourceData) ? SourceData : null);
			_wb.CacheList.Add(cache);
			return cache;
		}

		public PivotCache Create(XlPivotTableSourceType SourceType, object SourceData = null, object Version = null)
		{
			PivotCache cache = Add(SourceType, SourceData);
			if (Xl.Has(Version)) cache.Version = Version;
			return cache;
		}

		public IEnumerator GetEnumerator() => _wb.CacheList.GetEnumerator();
	}

	public class PivotItem
	{
		private readonly PivotField _field;

		internal PivotItem(PivotField field, string value)
		{
			_field = field;
			Value = value;
		}

		public string Value { get; }

		public string Name => Value;

		/// <summary>Hiding an item leaves its records out of the table.</summary>
		public bool Visible
		{
			get => !_field.HiddenItems.Contains(Value);
			// Here every item can be hidden, which leaves the table empty; Excel raises an error
			// when the last visible item of a field is hidden.
			set
			{
				if (value) _field.HiddenItems.Remove(Value);
				else _field.HiddenItems.Add(Value);
				_field.Table.Render();
			}
		}
	}

	public class PivotItems : IEnumerable
	{
		private readonly List<PivotItem> _items;

		internal PivotItems(List<PivotItem> items)
		{
			_items = items;
		}

		public int Count => _items.Count;

		public PivotItem Item(object Index) => Index is string v ? _items.FirstOrDefault(i => i.Value == v) ?? throw Xl.Error("No item " + v) : _items[Convert.ToInt32(Index) - 1];

		public IEnumerator GetEnumerator() => _items.GetEnumerator();
	}

	/// <summary>A field (column of the source) of a pivot table; its orientation places it in the table.</summary>
	public class PivotField
	{
		internal readonly PivotTable Table;
		internal readonly int SourceIndex;
		internal readonly HashSet<string> HiddenItems = new HashSet<string>();
		private XlPivotFieldOrientation _orientation = XlPivotFieldOrientation.xlHidden;
		private XlConsolidationFunction _function = XlConsolidationFunction.xlSum;
		private string _name, _dataName;
		private object _numberFormat = "General", _currentPage = "(All)";
		internal int Order;

		internal PivotField(PivotTable table, int sourceIndex, string name)
		{
			Table = table;
			SourceIndex = sourceIndex;
			SourceName = name;
			_name = name;
		}

		public string SourceName { get; }

		/// <summary>The caption; a data field shows "Sum of ..." until it is given a name.</summary>
		public string Name
		{
			get => _orientation == XlPivotFieldOrientation.xlDataField ? DataCaption : _name;
			set
			{
				if (_orientation == XlPivotFieldOrientation.xlDataField) _dataName = value;
				else _name = value;
				Table.Render();
			}
		}

		/// <summary>
		/// Every function other than xlCount gets the "Sum of " caption here, while Excel names the
		/// function used, such as "Average of " or "Max of ".
		/// </summary>
		internal string DataCaption => _dataName ?? (_function == XlConsolidationFunction.xlCount ? "Count of " : "Sum of ") + _name;

		public XlPivotFieldOrientation Orientation
		{
			get => _orientation;
			// Here the field itself moves to the data area, so a source column can be summarised
			// only once and stops serving as a row or column field. Excel instead adds a separate
			// data field and leaves the source field free.
			set
			{
				_orientation = value;
				Order = ++Table.OrderCounter;
				Table.Render();
			}
		}

		public XlConsolidationFunction Function
		{
			get => _function;
			set
			{
				_function = value;
				Table.Render();
			}
		}

		public dynamic NumberFormat
		{
			get => _numberFormat;
			set
			{
				_numberFormat = (object)value;
				Table.Render();
			}
		}

		/// <summary>The item a page field shows ("(All)" for every record).</summary>
		internal object Page => _currentPage;

		public dynamic CurrentPage
		{
			get => _currentPage;
			// Any value is accepted here, and one that matches no record just empties the table;
			// Excel raises an error for an item the field does not have.
			set
			{
				object given = value;
				_currentPage = given is PivotItem item ? item.Value : given;
				Table.Render();
			}
		}

		public dynamic PivotItems(object Index = null)
		{
			var items = new PivotItems(Table.Records.Select(r => PivotTable.Text(r[SourceIndex])).Distinct().OrderBy(v => v, StringComparer.CurrentCulture)
				.Select(v => new PivotItem(this, v)).ToList());
			return Xl.Has(Index) ? (object)items.Item(Index) : items;
		}
	}

	public class PivotFields : IEnumerable
	{
		private readonly List<PivotField> _fields;

		internal PivotFields(List<PivotField> fields)
		{
			_fields = fields;
		}

		public int Count => _fields.Count;

		public PivotField Item(object Index)
		{
			if (Index is string name)
			{
				return _fields.FirstOrDefault(f => f.Name == name) ?? _fields.FirstOrDefault(f => f.SourceName == name)
					?? throw Xl.Error("Unable to get the PivotFields property of the PivotTable class");
			}
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > _fields.Count) throw Xl.Error("Unable to get the PivotFields property of the PivotTable class");
			return _fields[i - 1];
		}

		public IEnumerator GetEnumerator() => _fields.GetEnumerator();
	}

	/// <summary>The "Data" (Values) field: where several data fields are laid out.</summary>
	public class DataPivotField
	{
		private readonly PivotTable _table;

		internal DataPivotField(PivotTable table)
		{
			_table = table;
		}

		public XlPivotFieldOrientation Orientation
		{
			get => _table.DataOnRows ? XlPivotFieldOrientation.xlRowField : XlPivotFieldOrientation.xlColumnField;
			set
			{
				_table.DataOnRows = value == XlPivotFieldOrientation.xlRowField;
				_table.Render();
			}
		}
	}

	/// <summary>
	/// A pivot table: page fields at the top, then a header row (or rows, one per column field), row labels on the
	/// left, the aggregated data body and the grand totals, written into the worksheet's cells.
	/// </summary>
	public class PivotTable
	{
		private readonly PivotCache _cache;
		private readonly List<PivotField> _fields = new List<PivotField>();
		internal readonly Worksheet Sheet;
		internal readonly int Row, Column;
		internal List<object[]> Records = new List<object[]>();
		internal int OrderCounter;
		internal bool DataOnRows;
		private bool _rowGrand = true, _columnGrand = true;
		private Range _table1, _table2, _body, _rowRange, _columnRange;

		internal PivotTable(PivotCache cache, Worksheet sheet, int row, int column, string name)
		{
			_cache = cache;
			Sheet = sheet;
			Row = row;
			Column = column;
			Name = name;
			Load();
		}

		private void Load()
		{
			_cache.Read(out List<string> names, out List<object[]> rows);
			Records = rows;
			for (int i = 0; i < names.Count; i++)
			{
				if (i >= _fields.Count) _fields.Add(new PivotField(this, i, names[i]));
			}
		}

		public string Name { get; set; }

		public Worksheet Parent => Sheet;

		public PivotCache PivotCache() => _cache;

		/// <summary>The source as Excel gives it: "Sheet!R1C1:R9C4" for a range.</summary>
		public dynamic SourceData
		{
			get => (object)_cache.SourceData is Range r ? Xl.QuoteSheet(r.Sheet.Name) + "!" + r.get_Address(true, true, XlReferenceStyle.xlR1C1) : (object)_cache.SourceData;
			set
			{
				_cache.SourceData = (object)value;
				RefreshTable();
			}
		}

		public bool RowGrand { get => _rowGrand; set { _rowGrand = value; Render(); } }

		public bool ColumnGrand { get => _columnGrand; set { _columnGrand = value; Render(); } }

		public bool PreserveFormatting { get; set; } = true;

		/// <summary>
		/// Here, setting this back to false does not lay the table out again, so the layout waits
		/// for the next change or RefreshTable. Excel updates the report once manual updating ends.
		/// </summary>
		public bool ManualUpdate { get; set; }

		/// <summary>
		/// The chosen format is stored, but Render never reads it, so the cells get no styling;
		/// Excel applies the format to the report.
		/// </summary>
		internal XlPivotFormatType FormatType = XlPivotFormatType.xlPTNone;

		/// <summary>Applies one of Excel's pivot table formats (kept).</summary>
		public void Format(XlPivotFormatType Format) => FormatType = Format;

		public dynamic PivotFields(object Index = null)
		{
			var all = new PivotFields(_fields);
			return Xl.Has(Index) ? (object)all.Item(Index) : all;
		}

		public DataPivotField DataPivotField => new DataPivotField(this);

		public Range TableRange1 => _table1;

		public Range TableRange2 => _table2;

		public Range DataBodyRange => _body;

		public Range RowRange => _rowRange;

		public Range ColumnRange => _columnRange;

		/// <summary>Reads the source again and lays the table out anew.</summary>
		public bool RefreshTable()
		{
			Load();
			Render();
			return true;
		}

		internal static string Text(object v) => v == null ? "(blank)" : Convert.ToString(v, CultureInfo.CurrentCulture);

		private List<PivotField> Placed(XlPivotFieldOrientation o) => _fields.Where(f => f.Orientation == o).OrderBy(f => f.Order).ToList();

		/// <summary>Writes the table into the cells (clearing what it covered before).</summary>
		internal void Render()
		{
			if (ManualUpdate) return;
			if (_table2 != null) _table2.Clear();
			List<PivotField> pages = Placed(XlPivotFieldOrientation.xlPageField), rowFields = Placed(XlPivotFieldOrientation.xlRowField),
				colFields = Placed(XlPivotFieldOrientation.xlColumnField), data = Placed(XlPivotFieldOrientation.xlDataField);
			IEnumerable<object[]> records = Records.Where(r => _fields.All(f => !f.HiddenItems.Contains(Text(r[f.SourceIndex]))));
			foreach (PivotField p in pages.Where(p => Text(p.Page) != "(All)")) records = records.Where(r => Text(r[p.SourceIndex]) == Text(p.Page));
			List<object[]> used = records.ToList();

			int top = Row;
			foreach (PivotField p in pages)
			{
				Sheet.SetCellValue(top, Column, p.Name);
				Sheet.SetCellValue(top, Column + 1, Text(p.Page));
				top++;
			}
			if (pages.Count > 0) top++;
			if (rowFields.Count == 0 && colFields.Count == 0 && data.Count == 0)
			{
				_table1 = new Range(Sheet, top, Column, top, Column);
				_table2 = new Range(Sheet, Row, Column, top, Column);
				_body = _rowRange = _columnRange = null;
				return;
			}

			bool dataRows = DataOnRows && data.Count > 1, dataCols = !DataOnRows && data.Count > 1;
			List<string[]> colKeys = Keys(used, colFields), rowKeys = Keys(used, rowFields);
			var columns = new List<Tuple<string[], PivotField>>();
			foreach (string[] k in colKeys) foreach (PivotField d in dataCols ? data : new List<PivotField> { null }) columns.Add(Tuple.Create(k, d));
			bool grandCol = _columnGrand && colFields.Count > 0;
			var rows = new List<Tuple<string[], PivotField>>();
			foreach (string[] k in rowKeys) foreach (PivotField d in dataRows ? data : new List<PivotField> { null }) rows.Add(Tuple.Create(k, d));
			bool grandRow = _rowGrand && rowFields.Count > 0;

			int labelCols = Math.Max(1, rowFields.Count + (dataRows ? 1 : 0));
			int headerRows = colFields.Count + (dataCols ? 1 : 0) + 1;
			int bodyTop = top + headerRows, bodyLeft = Column + labelCols;

			// Header: the data caption in the corner, the column labels, the row field names in the last header row.
			Sheet.SetCellValue(top, Column, data.Count == 1 ? data[0].DataCaption : data.Count > 1 ? "Values" : "");
			if (colFields.Count > 0) Sheet.SetCellValue(top, bodyLeft, "Column Labels");
			for (int i = 0; i < rowFields.Count; i++) Sheet.SetCellValue(bodyTop - 1, Column + i, rowFields[i].Name);
			if (dataRows) Sheet.SetCellValue(bodyTop - 1, Column + rowFields.Count, "Values");
			for (int c = 0; c < columns.Count; c++)
			{
				for (int level = 0; level < colFields.Count; level++) Sheet.SetCellValue(top + 1 + level, bodyLeft + c, columns[c].Item1[level]);
				if (columns[c].Item2 != null) Sheet.SetCellValue(top + 1 + colFields.Count, bodyLeft + c, columns[c].Item2.DataCaption);
				if (colFields.Count == 0 && data.Count == 1) Sheet.SetCellValue(top, bodyLeft + c, data[0].DataCaption);
			}
			if (grandCol) Sheet.SetCellValue(top + 1, bodyLeft + columns.Count, "Grand Total");

			// Body: one row per row key, the aggregate of each column key.
			for (int r = 0; r < rows.Count; r++)
			{
				for (int level = 0; level < rowFields.Count; level++) Sheet.SetCellValue(bodyTop + r, Column + level, rows[r].Item1[level]);
				if (rows[r].Item2 != null) Sheet.SetCellValue(bodyTop + r, Column + rowFields.Count, rows[r].Item2.DataCaption);
				for (int c = 0; c < columns.Count; c++) WriteValue(bodyTop + r, bodyLeft + c, used, rowFields, rows[r], colFields, columns[c], data);
				if (grandCol) WriteValue(bodyTop + r, bodyLeft + columns.Count, used, rowFields, rows[r], colFields, Tuple.Create<string[], PivotField>(null, null), data);
			}
			// No subtotal rows are written for the items of outer row fields, whereas Excel by
			// default adds a subtotal under each of them.
			int lastRow = bodyTop + rows.Count - 1;
			if (grandRow)
			{
				lastRow++;
				Sheet.SetCellValue(lastRow, Column, "Grand Total");
				for (int c = 0; c < columns.Count; c++) WriteValue(lastRow, bodyLeft + c, used, rowFields, Tuple.Create<string[], PivotField>(null, null), colFields, columns[c], data);
				if (grandCol) WriteValue(lastRow, bodyLeft + columns.Count, used, rowFields, Tuple.Create<string[], PivotField>(null, null), colFields, Tuple.Create<string[], PivotField>(null, null), data);
			}
			int lastCol = bodyLeft + Math.Max(1, columns.Count + (grandCol ? 1 : 0)) - 1;
			lastRow = Math.Max(lastRow, bodyTop);
			_table1 = new Range(Sheet, top, Column, lastRow, lastCol);
			_table2 = new Range(Sheet, Row, Column, lastRow, Math.Max(lastCol, pages.Count > 0 ? Column + 1 : lastCol));
			_body = new Range(Sheet, bodyTop, bodyLeft, lastRow, lastCol);
			_rowRange = new Range(Sheet, bodyTop - 1, Column, lastRow, bodyLeft - 1);
			_columnRange = new Range(Sheet, top, bodyLeft, bodyTop - 1, lastCol);
		}

		private static List<string[]> Keys(List<object[]> records, List<PivotField> fields) =>
			fields.Count == 0 ? new List<string[]> { new string[0] }
			: records.Select(r => fields.Select(f => Text(r[f.SourceIndex])).ToArray())
				.GroupBy(k => string.Join("\u0001", k)).Select(g => g.First())
				.OrderBy(k => k, Comparer<string[]>.Create((a, b) =>
				{
					for (int i = 0; i < a.Length; i++)
					{
						int cmp = double.TryParse(a[i], out double x) && double.TryParse(b[i], out double y) ? x.CompareTo(y) : string.Compare(a[i], b[i], StringComparison.CurrentCulture);
						if (cmp != 0) return cmp;
					}
					return 0;
				})).ToList();

		private void WriteValue(int r, int c, List<object[]> records, List<PivotField> rowFields, Tuple<string[], PivotField> rowKey,
			List<PivotField> colFields, Tuple<string[], PivotField> colKey, List<PivotField> data)
		{
			PivotField field = rowKey.Item2 ?? colKey.Item2 ?? (data.Count == 1 ? data[0] : null);
			if (field == null) return;
			IEnumerable<object[]> match = records;
			if (rowKey.Item1 != null) match = match.Where(rec => rowFields.Select((f, i) => Text(rec[f.SourceIndex]) == rowKey.Item1[i]).All(b => b));
			if (colKey.Item1 != null) match = match.Where(rec => colFields.Select((f, i) => Text(rec[f.SourceIndex]) == colKey.Item1[i]).All(b => b));
			List<object> values = match.Select(rec => rec[field.SourceIndex]).Where(v => v != null).ToList();
			if (values.Count == 0) return;
			List<double> numbers = values.Where(v => v is double || double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out _))
				.Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToList();
			double result;
			switch ((int)field.Function)
			{
				case (int)XlConsolidationFunction.xlCount: result = values.Count; break;
				// -4106, -4136 and -4139 are Excel's xlAverage, xlMax and xlMin. With no numeric
				// values, the average gives 0 here, where Excel shows #DIV/0!.
				case -4106: result = numbers.Count > 0 ? numbers.Average() : 0; break;
				case -4136: result = numbers.Count > 0 ? numbers.Max() : 0; break;
				case -4139: result = numbers.Count > 0 ? numbers.Min() : 0; break;
				// xlProduct, xlCountNums, xlStDev, xlStDevP, xlVar and xlVarP also land here as a
				// sum, while Excel computes each of them.
				default: result = numbers.Sum(); break;
			}
			Sheet.SetCellValue(r, c, result);
			new Range(Sheet, r, c, r, c).NumberFormat = field.NumberFormat;
		}
	}

	/// <summary>The pivot tables of a worksheet, 1-based, by index or name.</summary>
	public class PivotTables : IEnumerable
	{
		private readonly Worksheet _sheet;

		internal PivotTables(Worksheet sheet)
		{
			_sheet = sheet;
		}

		public int Count => _sheet.PivotTableList.Count;

		public PivotTable Item(object Index)
		{
			if (Index is string name) return _sheet.PivotTableList.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw Xl.Error("No pivot table named " + name);
			return _sheet.PivotTableList[Convert.ToInt32(Index) - 1];
		}

		public PivotTable Add(PivotCache PivotCache, object TableDestination, object TableName = null, object ReadData = null, object DefaultVersion = null) =>
			PivotCache.CreatePivotTable(TableDestination, TableName, ReadData, DefaultVersion);

		public IEnumerator GetEnumerator() => _sheet.PivotTableList.GetEnumerator();
	}

	/// <summary>A query table: imports a text file ("TEXT;path") into the cells at its destination on Refresh.</summary>
	public class QueryTable
	{
		private readonly QueryTables _owner;

		internal QueryTable(QueryTables owner, string connection, Range destination)
		{
			_owner = owner;
			Connection = connection;
			Destination = destination;
		}

		public dynamic Connection { get; set; }

		public Range Destination { get; }

		public string Name { get; set; } = "ExternalData_1";

		public bool FieldNames { get; set; } = true;

		public bool RowNumbers { get; set; }

		public bool FillAdjacentFormulas { get; set; }

		public bool PreserveFormatting { get; set; } = true;

		public bool RefreshOnFileOpen { get; set; }

		public XlCellInsertionMode RefreshStyle { get; set; } = XlCellInsertionMode.xlInsertDeleteCells;

		public bool SavePassword { get; set; }

		public bool SaveData { get; set; } = true;

		public bool AdjustColumnWidth { get; set; } = true;

		public int RefreshPeriod { get; set; }

		public bool BackgroundQuery { get; set; }

		public bool TextFilePromptOnRefresh { get; set; }

		public int TextFilePlatform { get; set; } = (int)XlPlatform.xlWindows;

		public int TextFileStartRow { get; set; } = 1;

		public XlTextParsingType TextFileParseType { get; set; } = XlTextParsingType.xlDelimited;

		public XlTextQualifier TextFileTextQualifier { get; set; } = XlTextQualifier.xlTextQualifierDoubleQuote;

		public bool TextFileConsecutiveDelimiter { get; set; }

		public bool TextFileTabDelimiter { get; set; }

		public bool TextFileSemicolonDelimiter { get; set; }

		public bool TextFileCommaDelimiter { get; set; }

		public bool TextFileSpaceDelimiter { get; set; }

		public string TextFileOtherDelimiter { get; set; }

		/// <summary>One XlColumnDataType per column (general, text, skip).</summary>
		public dynamic TextFileColumnDataTypes { get; set; }

		public string TextFileDecimalSeparator { get; set; }

		public string TextFileThousandsSeparator { get; set; }

		public bool TextFileTrailingMinusNumbers { get; set; } = true;

		/// <summary>The cells the last refresh filled.</summary>
		public Range ResultRange { get; private set; }

		/// <summary>Reads the text file and writes its fields into the cells, as the TextFile settings say.</summary>
		public bool Refresh(object BackgroundQuery = null)
		{
			string connection = ((object)Connection)?.ToString() ?? "";
			// Excel also refreshes ODBC, OLEDB and URL connections; this stub raises an error for
			// every connection that is not "TEXT;path".
			if (!connection.StartsWith("TEXT;", StringComparison.OrdinalIgnoreCase)) throw Xl.Error("Only text file connections (TEXT;path) can be refreshed.");
			string path = connection.Substring(5);
			if (!File.Exists(path)) throw Xl.Error("'" + path + "' could not be found.");

			var delimiters = new List<char>();
			if (TextFileCommaDelimiter) delimiters.Add(',');
			if (TextFileTabDelimiter) delimiters.Add('\t');
			if (TextFileSemicolonDelimiter) delimiters.Add(';');
			if (TextFileSpaceDelimiter) delimiters.Add(' ');
			if (!string.IsNullOrEmpty(TextFileOtherDelimiter)) delimiters.Add(TextFileOtherDelimiter[0]);
			if (delimiters.Count == 0) delimiters.Add('\t');
			char qualifier = TextFileTextQualifier == XlTextQualifier.xlTextQualifierDoubleQuote ? '"' : TextFileTextQualifier == XlTextQualifier.xlTextQualifierNone ? '\0' : '\'';
			int[] types = ((object)TextFileColumnDataTypes as IEnumerable)?.Cast<object>().Select(Convert.ToInt32).ToArray() ?? new int[0];
			var nf = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
			if (!string.IsNullOrEmpty(TextFileDecimalSeparator)) nf.NumberDecimalSeparator = TextFileDecimalSeparator;
			if (!string.IsNullOrEmpty(TextFileThousandsSeparator)) nf.NumberGroupSeparator = TextFileThousandsSeparator;

			var lines = new List<List<string>>();
			// TextFilePlatform is not consulted: the file is decoded with Encoding.Default unless
			// a byte-order mark says otherwise. Excel decodes with the code page that
			// TextFilePlatform names.
			using (var reader = new StreamReader(path, Encoding.Default, true))
			{
				string line;
				int number = 0;
				while ((line = reader.ReadLine()) != null)
				{
					if (++number < TextFileStartRow) continue;
					// With xlFixedWidth each line lands whole in one cell, because this stub has
					// no TextFileFixedColumnWidths. Excel cuts the line at those widths.
					if (TextFileParseType == XlTextParsingType.xlDelimited)
					{
						while (qualifier != '\0' && line.Count(ch => ch == qualifier) % 2 == 1)
						{
							string more = reader.ReadLine();
							if (more == null) break;
							line += "\n" + more;
						}
						lines.Add(SplitLine(line, delimiters.ToArray(), qualifier, TextFileConsecutiveDelimiter));
					}
					else lines.Add(new List<string> { line });
				}
			}

			Worksheet sheet = Destination.Sheet;
			int oldRows = ResultRange?.RowCount ?? 0, newRows = Math.Max(1, lines.Count);
			int columns = Math.Max(1, lines.Count == 0 ? 1 : lines.Max(l => Enumerable.Range(0, l.Count).Count(i => i >= types.Length || types[i] != (int)XlColumnDataType.xlSkipColumn)));
			if (RowNumbers) columns++;
			if (ResultRange != null) ResultRange.ClearContents();
			if (RefreshStyle == XlCellInsertionMode.xlInsertDeleteCells && newRows != oldRows)
			{
				sheet.ShiftRows(Destination.C1, Destination.C1 + columns - 1, Destination.R1 + Math.Max(oldRows, 1), newRows - Math.Max(oldRows, 1));
			}
			else if (RefreshStyle == XlCellInsertionMode.xlInsertEntireRows && newRows > Math.Max(oldRows, 1))
			{
				sheet.ShiftRows(1, Xl.MaxColumns, Destination.R1 + Math.Max(oldRows, 1), newRows - Math.Max(oldRows, 1));
			}
			for (int r = 0; r < lines.Count; r++)
			{
				int c = Destination.C1;
				if (RowNumbers) sheet.SetCellValue(Destination.R1 + r, c++, (double)(r + 1));
				for (int i = 0; i < lines[r].Count; i++)
				{
					int type = i < types.Length ? types[i] : (int)XlColumnDataType.xlGeneralFormat;
					if (type == (int)XlColumnDataType.xlSkipColumn) continue;
					string text = lines[r][i];
					if (type == (int)XlColumnDataType.xlTextFormat)
					{
						new Range(sheet, Destination.R1 + r, c, Destination.R1 + r, c).NumberFormat = "@";
						sheet.SetCellValue(Destination.R1 + r, c, text);
					}
					else sheet.SetCellValue(Destination.R1 + r, c, ParseGeneral(text, nf));
					c++;
				}
			}
			ResultRange = new Range(sheet, Destination.R1, Destination.C1, Destination.R1 + newRows - 1, Destination.C1 + columns - 1);
			if (AdjustColumnWidth) ResultRange.Columns.AutoFit();
			return true;
		}

		/// <summary>A general-format field: a number (with the file's separators, trailing minus if allowed) or text.</summary>
		private object ParseGeneral(string text, NumberFormatInfo nf)
		{
			if (text.Length == 0) return null;
			string t = text.Trim();
			if (TextFileTrailingMinusNumbers && t.EndsWith("-") && t.Length > 1) t = "-" + t.Substring(0, t.Length - 1);
			// Dates in general-format columns stay text here, whereas Excel turns them into date
			// values.
			if (double.TryParse(t, NumberStyles.Float | NumberStyles.AllowThousands, nf, out double d)) return d;
			return text.StartsWith("=") ? "'" + text : text;
		}

		/// <summary>Splits one line at the delimiters, honouring the text qualifier.</summary>
		internal static List<string> SplitLine(string line, char[] delimiters, char qualifier, bool consecutive)
		{
			var fields = new List<string>();
			var sb = new StringBuilder();
			bool quoted = false, wasDelimiter = false;
			for (int i = 0; i < line.Length; i++)
			{
				char ch = line[i];
				if (quoted)
				{
					if (ch == qualifier && i + 1 < line.Length && line[i + 1] == qualifier) { sb.Append(ch); i++; }
					else if (ch == qualifier) quoted = false;
					else sb.Append(ch);
				}
				else if (qualifier != '\0' && ch == qualifier) { quoted = true; wasDelimiter = false; }
				else if (delimiters.Contains(ch))
				{
					if (!(consecutive && wasDelimiter)) { fields.Add(sb.ToString()); sb.Clear(); }
					wasDelimiter = true;
				}
				else { sb.Append(ch); wasDelimiter = false; }
			}
			fields.Add(sb.ToString());
			return fields;
		}

		/// <summary>Removes the query table; the imported cells stay.</summary>
		public void Delete() => _owner.List.Remove(this);
	}

	/// <summary>The query tables of a worksheet.</summary>
	public class QueryTables : IEnumerable
	{
		private readonly Worksheet _sheet;
		internal readonly List<QueryTable> List = new List<QueryTable>();

		internal QueryTables(Worksheet sheet)
		{
			_sheet = sheet;
		}

		public int Count => List.Count;

		public QueryTable Item(object Index) => Index is string name ? List.FirstOrDefault(q => q.Name == name) ?? throw Xl.Error("No query table named " + name) : List[Convert.ToInt32(Index) - 1];

		public QueryTable Add(object Connection, Range Destination, object Sql = null)
		{
			// Sql is ignored here; in Excel it gives the query for ODBC connections.
			var table = new QueryTable(this, Connection?.ToString(), Destination);
			int n = 1;
			while (List.Any(q => q.Name == "ExternalData_" + n)) n++;
			table.Name = "ExternalData_" + n;
			List.Add(table);
			return table;
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}
}
