// Part of the stand-in for Microsoft Excel (not the real thing): the application with its workbooks, windows,
// command bars and the application events (raised to sinks advised through IConnectionPointContainer, by DispId).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>The Excel application. <c>new Application()</c> starts an empty, invisible instance.</summary>
	public class Application : IConnectionPointContainer
	{
		/// <summary>The Excel application events interface (AppEvents).</summary>
		internal static readonly Guid AppEventsId = new Guid("{00024413-0000-0000-C000-000000000046}");

		internal const int DispIdWorkbookOpen = 1567;
		internal const int DispIdWorkbookActivate = 1568;
		internal const int DispIdSheetBeforeRightClick = 1560;

		private readonly EventPoint _events;
		private object _selection;
		private Chart _activeChart;
		internal int BookCounter;

		public Application()
		{
			Workbooks = new Workbooks(this);
			_events = new EventPoint(this);
			CommandBars = new CommandBars();
			CommandBars.AddBuiltIn("Worksheet Menu Bar", 1, true);
			CommandBars.AddBuiltIn("Chart Menu Bar", 2, true);
			CommandBars.AddBuiltIn("Standard", 3);
			CommandBars.AddBuiltIn("Formatting", 4);
			CommandBars.AddBuiltIn("Cell", 36);
			CommandBars.AddBuiltIn("Row", 37);
			CommandBars.AddBuiltIn("Column", 38);
			CommandBars.AddBuiltIn("Chart", 57);
			CommandBars.AddBuiltIn("Object/Plot", 42);
			CommandBars.AddBuiltIn("Pictures Context Menu", 43);
			CommandBars.AddBuiltIn("PivotTable Context Menu", 44);
			CommandBars.AddBuiltIn("Pivot Chart Popup", 45);
			CommandBars.AddBuiltIn("Control Toolbox", 46);
		}

		public Workbooks Workbooks { get; }

		public CommandBars CommandBars { get; }

		/// <summary>"14.0": the version this stand-in answers to (Excel 2010).</summary>
		public string Version => "14.0";

		public bool Visible { get; set; }

		public bool UserControl { get; set; }

		public bool DisplayAlerts { get; set; } = true;

		public bool ScreenUpdating { get; set; } = true;

		public bool Interactive { get; set; } = true;

		public string StandardFont { get; set; } = "Calibri";

		public double StandardFontSize { get; set; } = 11;

		public ErrorCheckingOptions ErrorCheckingOptions { get; } = new ErrorCheckingOptions();

		public Workbook ActiveWorkbook { get; internal set; }

		public dynamic ActiveSheet => ActiveWorkbook?.SheetOrNull;

		public Window ActiveWindow => ActiveWorkbook?.Window;

		public Sheets Sheets => ActiveWorkbook?.Sheets;

		public Sheets Worksheets => ActiveWorkbook?.Worksheets;

		/// <summary>The active cell of the active worksheet (null when a chart sheet is active).</summary>
		public Range ActiveCell => (ActiveWorkbook?.SheetOrNull as Worksheet)?.ActiveCellRange;

		/// <summary>The chart activated last, until a range is selected again.</summary>
		public Chart ActiveChart => ActiveWorkbook?.SheetOrNull as Chart ?? _activeChart;

		/// <summary>What is selected: a Range, a Chart or a shape's object (Picture, OLEObject, Shape).</summary>
		public dynamic Selection => _selection ?? (ActiveWorkbook?.SheetOrNull as Worksheet)?.SelectionRange;

		internal void Select(object selection)
		{
			_selection = selection;
			_activeChart = selection as Chart;
		}

		/// <summary>Closes every workbook without saving.</summary>
		public void Quit()
		{
			foreach (Workbook wb in Workbooks.Items.ToList()) wb.Close(false);
		}

		/// <summary>Runs a VBA macro: the stand-in has none, so this fails as Excel does for an unknown macro.</summary>
		public dynamic Run(object Macro = null, object Arg1 = null, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null,
			object Arg6 = null, object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null, object Arg19 = null,
			object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null, object Arg25 = null, object Arg26 = null,
			object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null)
		{
			throw Xl.Error("Cannot run the macro '" + Macro + "'. The macro may not be available in this workbook or all macros may be disabled.");
		}

		/// <summary>A right click on a cell, as a user does it: raises SheetBeforeRightClick; true when a handler cancelled it.</summary>
		public bool RightClick(Range Target)
		{
			Target.Select();
			object[] args = { Target.Worksheet, Target, false };
			_events.Fire(DispIdSheetBeforeRightClick, args);
			return (bool)args[2];
		}

		internal void RaiseWorkbookOpen(Workbook wb) => _events.Fire(DispIdWorkbookOpen, wb);

		internal void RaiseWorkbookActivate(Workbook wb) => _events.Fire(DispIdWorkbookActivate, wb);

		void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

		void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != AppEventsId) throw new COMException("No such connection point.", unchecked((int)0x80040200));
			ppCP = _events;
		}

		/// <summary>The application events connection point: sinks get the events by the DispId of their methods.</summary>
		private class EventPoint : IConnectionPoint
		{
			private readonly Application _app;
			private readonly Dictionary<int, object> _sinks = new Dictionary<int, object>();
			private int _nextCookie = 1;

			internal EventPoint(Application app)
			{
				_app = app;
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				pdwCookie = _nextCookie++;
				_sinks[pdwCookie] = pUnkSink;
			}

			public void Unadvise(int dwCookie)
			{
				if (!_sinks.Remove(dwCookie)) throw new COMException("Not advised.", unchecked((int)0x80040200));
			}

			public void GetConnectionInterface(out Guid pIID) => pIID = AppEventsId;

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = _app;

			public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

			internal void Fire(int dispId, params object[] args)
			{
				foreach (object sink in _sinks.Values.ToList())
				{
					MethodInfo method = sink.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
						.FirstOrDefault(m => m.GetCustomAttribute<DispIdAttribute>()?.Value == dispId);
					if (method == null) continue;
					try
					{
						method.Invoke(sink, args);
					}
					catch (TargetInvocationException e)
					{
						// Excel ignores what an event handler throws.
						Console.Error.WriteLine("Excel event " + dispId + " handler failed: " + e.InnerException?.Message);
					}
				}
			}
		}
	}

	public class ErrorCheckingOptions
	{
		public bool NumberAsText { get; set; } = true;
	}

	/// <summary>A workbook window.</summary>
	public class Window
	{
		public bool DisplayGridlines { get; set; } = true;

		public XlWindowState WindowState { get; set; } = XlWindowState.xlMaximized;
	}

	/// <summary>The open workbooks, 1-based.</summary>
	public class Workbooks : IEnumerable
	{
		private readonly Application _app;
		internal readonly List<Workbook> Items = new List<Workbook>();

		internal Workbooks(Application app)
		{
			_app = app;
		}

		public Application Application => _app;

		public int Count => Items.Count;

		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public Workbook this[object Index] => get_Item(Index);

		public Workbook get_Item(object Index)
		{
			if (Index is string name)
			{
				return Items.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw Xl.Error("No workbook named " + name);
			}
			return Items[Convert.ToInt32(Index) - 1];
		}

		/// <summary>Adds a new workbook with one worksheet (or a copy of the Template file) and activates it.</summary>
		public Workbook Add(object Template = null)
		{
			Workbook wb;
			if (Template is string path && File.Exists(path))
			{
				wb = ExcelFile.Load(_app, path);
				wb.Name = Path.GetFileNameWithoutExtension(path) + (++_app.BookCounter);
				wb.Path = "";
			}
			else
			{
				wb = new Workbook(_app, "Book" + (++_app.BookCounter));
				wb.AddWorksheet(null, null);
			}
			wb.Saved = true;
			Items.Add(wb);
			wb.Activate();
			return wb;
		}

		/// <summary>Opens a workbook file written by Workbook.SaveAs, activates it and raises WorkbookOpen (Excel shows the opened workbook before its handlers run).</summary>
		public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
			object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null,
			object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
		{
			string full = System.IO.Path.GetFullPath(Filename);
			Workbook open = Items.FirstOrDefault(w => string.Equals(w.FullName, full, StringComparison.OrdinalIgnoreCase));
			if (open != null)
			{
				open.Activate();
				return open;
			}
			if (!File.Exists(full)) throw Xl.Error("'" + Filename + "' could not be found.");
			Workbook wb = ExcelFile.Load(_app, full);
			wb.ReadOnly = Xl.Bool(ReadOnly, false);
			wb.Saved = true;
			Items.Add(wb);
			wb.Activate();
			_app.RaiseWorkbookOpen(wb);
			return wb;
		}

		public Workbook _Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
			object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null,
			object Notify = null, object Converter = null, object AddToMru = null) =>
			Open(Filename, UpdateLinks, ReadOnly, Format, Password, WriteResPassword, IgnoreReadOnlyRecommended, Origin, Delimiter, Editable, Notify, Converter, AddToMru);

		public void Close()
		{
			foreach (Workbook wb in Items.ToList()) wb.Close(false);
		}

		public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
	}

	public interface _Workbook
	{
		void Activate();
	}

	/// <summary>A workbook: its sheets (worksheets and chart sheets), names, styles and pivot caches.</summary>
	public class Workbook : _Workbook
	{
		internal readonly List<object> SheetList = new List<object>();
		internal readonly List<PivotCache> CacheList = new List<PivotCache>();
		internal int SheetCounter;
		private bool _saved = true;
		private object _activeSheet;

		internal Workbook(Application app, string name)
		{
			Application = app;
			Name = name;
			Names = new Names(this);
			Styles = new Styles(this);
			Window = new Window();
		}

		public Application Application { get; }

		public object Parent => Application;

		/// <summary>The file name ("Book1" until saved).</summary>
		public string Name { get; internal set; }

		/// <summary>The folder of the file ("" until saved).</summary>
		public string Path { get; internal set; } = "";

		public string FullName => Path.Length == 0 ? Name : System.IO.Path.Combine(Path, Name);

		public bool Saved { get => _saved; set => _saved = value; }

		public bool ReadOnly { get; internal set; }

		internal Window Window { get; }

		public Names Names { get; }

		public Styles Styles { get; }

		/// <summary>All sheets, worksheets and chart sheets, in tab order.</summary>
		public Sheets Sheets => new Sheets(this, null);

		public Sheets Worksheets => new Sheets(this, typeof(Worksheet));

		public Sheets Charts => new Sheets(this, typeof(Chart));

		public dynamic ActiveSheet => SheetOrNull;

		internal object SheetOrNull => _activeSheet ?? SheetList.FirstOrDefault();

		public Chart ActiveChart => SheetOrNull as Chart ?? (Application.ActiveWorkbook == this ? Application.ActiveChart : null);

		/// <summary>The colour palette: Colors[1..56] as Excel colour values.</summary>
		public Indexer<dynamic> Colors => new Indexer<dynamic>(a => get_Colors(a[0]));

		public dynamic get_Colors(object Index = null)
		{
			if (Xl.Has(Index)) return Xl.PaletteColor(Convert.ToInt32(Index));
			object[] all = new object[56];
			for (int i = 0; i < 56; i++) all[i] = Xl.PaletteColor(i + 1);
			return all;
		}

		public PivotCaches PivotCaches() => new PivotCaches(this);

		internal void Touch() => _saved = false;

		internal void SetActiveSheet(object sheet)
		{
			_activeSheet = sheet;
			Application.Select(null);
		}

		public void Activate()
		{
			bool changed = Application.ActiveWorkbook != this;
			Application.ActiveWorkbook = this;
			Application.Select(null);
			if (changed) Application.RaiseWorkbookActivate(this);
		}

		/// <summary>Adds a worksheet before or after the given sheet (after the active one by default).</summary>
		internal Worksheet AddWorksheet(object before, object after)
		{
			string name;
			do name = "Sheet" + (++SheetCounter); while (FindSheet(name) != null);
			var ws = new Worksheet(this, name);
			Insert(ws, before, after);
			return ws;
		}

		internal void Insert(object sheet, object before, object after)
		{
			int index = SheetList.Count == 0 ? 0 : SheetList.IndexOf(SheetOrNull);
			if (Xl.Has(before)) index = SheetList.IndexOf(before);
			else if (Xl.Has(after)) index = SheetList.IndexOf(after) + 1;
			SheetList.Insert(Math.Max(0, Math.Min(index, SheetList.Count)), sheet);
			_activeSheet = sheet;
			Touch();
		}

		internal object FindSheet(string name) => SheetList.FirstOrDefault(s => string.Equals(SheetName(s), name, StringComparison.OrdinalIgnoreCase));

		internal static string SheetName(object sheet) => sheet is Worksheet ws ? ws.Name : ((Chart)sheet).Name;

		internal static XlSheetVisibility SheetVisible(object sheet) => sheet is Worksheet ws ? ws.Visible : ((Chart)sheet).Visible;

		/// <summary>Removes a sheet; the last visible sheet cannot go.</summary>
		internal void RemoveSheet(object sheet)
		{
			if (SheetVisible(sheet) == XlSheetVisibility.xlSheetVisible && SheetList.Count(s => SheetVisible(s) == XlSheetVisibility.xlSheetVisible) == 1)
			{
				throw Xl.Error("A workbook must contain at least one visible sheet.");
			}
			int index = SheetList.IndexOf(sheet);
			SheetList.Remove(sheet);
			if (_activeSheet == sheet)
			{
				_activeSheet = SheetList.Skip(index).Concat(SheetList.Take(index).Reverse()).FirstOrDefault(s => SheetVisible(s) == XlSheetVisibility.xlSheetVisible);
			}
			Touch();
		}

		public void Save()
		{
			if (Path.Length == 0) throw Xl.Error("The workbook has no file yet: use SaveAs.");
			if (ReadOnly) throw Xl.Error("'" + Name + "' is read-only. To save a copy, use SaveAs with another name.");
			ExcelFile.Save(this, FullName);
			_saved = true;
		}

		/// <summary>Writes the workbook to Filename and makes that its file.</summary>
		public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
			object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null, object ConflictResolution = null,
			object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
		{
			string full = System.IO.Path.GetFullPath(Xl.Has(Filename) ? Filename.ToString() : FullName);
			ExcelFile.Save(this, full);
			Path = System.IO.Path.GetDirectoryName(full);
			Name = System.IO.Path.GetFileName(full);
			ReadOnly = false;
			_saved = true;
		}

		/// <summary>Closes the workbook, saving it first when SaveChanges is true.</summary>
		public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
		{
			if (Xl.Bool(SaveChanges, false))
			{
				if (Xl.Has(Filename)) SaveAs(Filename);
				else Save();
			}
			Application.Workbooks.Items.Remove(this);
			if (Application.ActiveWorkbook == this)
			{
				Application.ActiveWorkbook = null;
				Application.Select(null);
				Workbook next = Application.Workbooks.Items.LastOrDefault();
				next?.Activate();
			}
		}
	}

	/// <summary>The sheets of a workbook (all, or only worksheets or only chart sheets), 1-based, by index or name.</summary>
	public class Sheets : IEnumerable
	{
		private readonly Workbook _wb;
		private readonly Type _kind;

		internal Sheets(Workbook wb, Type kind)
		{
			_wb = wb;
			_kind = kind;
		}

		private List<object> List => _wb.SheetList.Where(s => _kind == null || _kind.IsInstanceOfType(s)).ToList();

		public Application Application => _wb.Application;

		public object Parent => _wb;

		public int Count => List.Count;

		/// <summary>A sheet by 1-based index or by name; throws when there is none.</summary>
		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public dynamic this[object Index] => get_Item(Index);

		public dynamic get_Item(object Index)
		{
			List<object> list = List;
			if (Index is string name)
			{
				return list.FirstOrDefault(s => string.Equals(Workbook.SheetName(s), name, StringComparison.OrdinalIgnoreCase))
					?? throw Xl.Error("Subscript out of range: no sheet named " + name);
			}
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > list.Count) throw Xl.Error("Subscript out of range");
			return list[i - 1];
		}

		/// <summary>Adds Count new worksheets (chart sheets to Charts) before or after a sheet (before the active sheet by default); returns the last.</summary>
		public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
		{
			object before = Xl.Has(Before) ? Before : Xl.Has(After) ? null : _wb.ActiveSheet;
			if (_kind == typeof(Chart))
			{
				string name;
				do name = "Chart" + (++_wb.SheetCounter); while (_wb.FindSheet(name) != null);
				var chart = new Chart(_wb, name);
				_wb.Insert(chart, before, After);
				return chart;
			}
			Worksheet ws = null;
			for (int i = 0; i < Xl.Int(Count, 1); i++) ws = _wb.AddWorksheet(before, After);
			ws.Activate();
			return ws;
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}
}
