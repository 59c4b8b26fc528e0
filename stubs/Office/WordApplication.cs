// Part of the stand-in for Microsoft Word (not the real thing): the application with its documents, windows and
// events, the document (text, shapes, inline shapes, tables), and the Word enums the add-in names, with their real
// numbers. A document is saved to and opened from a simple XML file of the stand-in's own (WordFile.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
	public enum WdAlertLevel { wdAlertsAll = -1, wdAlertsNone = 0 }

	public enum WdBreakType { wdPageBreak = 7 }

	public enum WdGoToDirection { wdGoToFirst = 1 }

	public enum WdGoToItem { wdGoToLine = 3 }

	public enum WdMovementType { wdMove = 0 }

	public enum WdPasteDataType { wdPasteOLEObject = 0, wdPasteMetafilePicture = 3, wdPasteBitmap = 4, wdPasteEnhancedMetafile = 9 }

	public enum WdOLEPlacement { wdInLine = 0, wdFloatOverText = 1 }

	public enum WdUnits { wdLine = 5, wdStory = 6 }

	public enum WdViewType { wdPrintView = 3 }

	public enum WdWindowState { wdWindowStateNormal = 0, wdWindowStateMinimize = 2 }

	public enum WdWrapType { wdWrapNone = 3 }

	public enum WdWrapSideType { wdWrapBoth = 0 }

	public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);

	public delegate void ApplicationEvents4_WindowBeforeRightClickEventHandler(Selection Sel, ref bool Cancel);

	/// <summary>The Word application; Quit and the members shared by all callers.</summary>
	public class _Application
	{
		internal readonly List<Document> OpenDocuments = new List<Document>();
		internal Document Active;
		internal FormatPainter PickedUp;

		internal _Application()
		{
			Documents = new Documents(this);
			CommandBars = new CommandBars();
			CommandBars.AddBuiltIn("Menu Bar", 1, true);
			CommandBars.AddBuiltIn("Control Toolbox", 2);
			CommandBars.AddBuiltIn("Floating Picture", 157);
			CommandBars.AddBuiltIn("OLE Object", 235);
		}

		public Documents Documents { get; }

		/// <summary>The document in the active window; throws as Word does when no document is open.</summary>
		public Document ActiveDocument
		{
			get { return Active ?? throw new COMException("This command is not available because no document is open."); }
		}

		public Window ActiveWindow => ActiveDocument.Window;

		public Selection Selection => ActiveDocument.Selection;

		public CommandBars CommandBars { get; }

		public Template NormalTemplate { get; } = new Template();

		public WdAlertLevel DisplayAlerts { get; set; } = WdAlertLevel.wdAlertsAll;

		public bool ScreenUpdating { get; set; } = true;

		public bool Visible { get; set; }

		public WdWindowState WindowState { get; set; } = WdWindowState.wdWindowStateNormal;

		public string Version => "16.0";

		/// <summary>True once Quit has run.</summary>
		internal bool HasQuit;

		/// <summary>Converts points to lines (12 points a line, as Word counts).</summary>
		public float PointsToLines(float Points)
		{
			return Points / 12f;
		}

		/// <summary>Runs a macro: the stand-in holds no macro projects, so it fails as Word does for an unknown macro.</summary>
		public object Run(string MacroName, ref object varg1, ref object varg2, ref object varg3, ref object varg4, ref object varg5,
			ref object varg6, ref object varg7, ref object varg8, ref object varg9, ref object varg10, ref object varg11, ref object varg12,
			ref object varg13, ref object varg14, ref object varg15, ref object varg16, ref object varg17, ref object varg18,
			ref object varg19, ref object varg20, ref object varg21, ref object varg22, ref object varg23, ref object varg24,
			ref object varg25, ref object varg26, ref object varg27, ref object varg28, ref object varg29, ref object varg30)
		{
			throw new COMException("Unable to run the specified macro: " + MacroName);
		}

		/// <summary>Closes every document (saving them when SaveChanges is true) and ends the application.</summary>
		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			object missing = Type.Missing;
			foreach (Document document in OpenDocuments.ToArray())
				document.Close(ref SaveChanges, ref missing, ref missing);
			HasQuit = true;
		}
	}

	/// <summary>The application's events (Word's event interface, for callers that subscribe through it).</summary>
	public interface ApplicationEvents4_Event
	{
		event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;

		event ApplicationEvents4_WindowBeforeRightClickEventHandler WindowBeforeRightClick;
	}

	/// <summary>The Word application a program creates; Documents.Open fires DocumentOpen.</summary>
	public class Application : _Application, ApplicationEvents4_Event
	{
		public Application() { }

		public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;

		public event ApplicationEvents4_WindowBeforeRightClickEventHandler WindowBeforeRightClick;

		internal void OnDocumentOpen(Document document) => DocumentOpen?.Invoke(document);
	}

	/// <summary>The open documents, 1-based.</summary>
	public class Documents : IEnumerable
	{
		private readonly _Application _app;

		internal Documents(_Application app)
		{
			_app = app;
		}

		public int Count => _app.OpenDocuments.Count;

		public Document Item(ref object Index)
		{
			if (Index is string name)
				return _app.OpenDocuments.Find(d => d.Name == name || d.FullName == name) ?? throw new COMException("The requested member of the collection does not exist.");
			return _app.OpenDocuments[Convert.ToInt32(Index) - 1];
		}

		public IEnumerator GetEnumerator() => _app.OpenDocuments.GetEnumerator();

		/// <summary>Adds a new empty document and makes it the active one.</summary>
		public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			int number = 1;
			while (_app.OpenDocuments.Exists(d => d.Name == "Document" + number)) number++;
			return Attach(new Document(_app, "Document" + number, ""));
		}

		/// <summary>Open with its optional arguments left out, as a late-bound caller calls Word's.</summary>
		public Document Open(ref object FileName)
		{
			object missing = Type.Missing;
			return Open(ref FileName, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>Opens a document file the stand-in saved, makes it active and fires DocumentOpen.</summary>
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
			ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			string path = Path.GetFullPath((string)FileName);
			Document open = _app.OpenDocuments.Find(d => string.Equals(d.FullName, path, StringComparison.OrdinalIgnoreCase));
			if (open != null)
			{
				_app.Active = open;
				return open;
			}
			var document = new Document(_app, Path.GetFileName(path), Path.GetDirectoryName(path));
			WordFile.Load(document, path);
			document.ReadOnly = ReadOnly is bool readOnly && readOnly;
			Attach(document);
			(_app as Application)?.OnDocumentOpen(document);
			return document;
		}

		private Document Attach(Document document)
		{
			_app.OpenDocuments.Add(document);
			_app.Active = document;
			return document;
		}
	}

	/// <summary>A document: Close and the members shared by all callers.</summary>
	public class _Document
	{
		internal readonly _Application App;
		internal readonly TextBody Body;
		internal readonly List<Shape> ShapeList = new List<Shape>();
		internal readonly List<Table> TableList = new List<Table>();
		internal int NextShapeId = 1;
		internal bool ReadOnly;

		internal _Document(_Application app, string name, string path)
		{
			App = app;
			Name = name;
			Path = path;
			Body = new TextBody((Document)this);
			Selection = new Selection((Document)this);
			Window = new Window((Document)this);
			Shapes = new Shapes((Document)this);
			Tables = new Tables((Document)this);
			PageSetup = new PageSetup();
		}

		public string Name { get; private set; }

		public string Path { get; private set; }

		public string FullName => Path.Length == 0 ? Name : System.IO.Path.Combine(Path, Name);

		/// <summary>False once anything in the document changed since it was opened or saved.</summary>
		public bool Saved { get; set; } = true;

		public Shapes Shapes { get; }

		public Tables Tables { get; }

		public PageSetup PageSetup { get; }

		internal Selection Selection { get; }

		internal Window Window { get; }

		/// <summary>Saves to the document's file; a new document goes to the current folder under its name.</summary>
		public void Save()
		{
			if (Path.Length == 0)
			{
				Path = Environment.CurrentDirectory;
				Name += ".docx";
			}
			WordFile.Save((Document)this, FullName);
			Saved = true;
		}

		/// <summary>SaveAs with its optional arguments left out, as a late-bound caller calls Word's.</summary>
		public void SaveAs(ref object FileName)
		{
			object missing = Type.Missing;
			SaveAs(ref FileName, ref missing);
		}

		/// <summary>Saves to another file, which becomes the document's file.</summary>
		public void SaveAs(ref object FileName, ref object FileFormat)
		{
			string path = System.IO.Path.GetFullPath((string)FileName);
			Name = System.IO.Path.GetFileName(path);
			Path = System.IO.Path.GetDirectoryName(path);
			WordFile.Save((Document)this, path);
			Saved = true;
		}

		/// <summary>Closes the document, saving it first when SaveChanges is true (or wdSaveChanges, -1).</summary>
		public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			if (!Saved && (SaveChanges is bool save && save || SaveChanges is int code && code == -1))
				Save();
			App.OpenDocuments.Remove((Document)this);
			if (App.Active == this)
				App.Active = App.OpenDocuments.Count > 0 ? App.OpenDocuments[App.OpenDocuments.Count - 1] : null;
		}

		/// <summary>A range of the document's text from Start to End (character positions).</summary>
		public Range Range(ref object Start, ref object End)
		{
			int start = Selection.Number(Start, 0);
			int end = Selection.Number(End, Body.Length);
			if (start < 0 || end < start || end > Body.Length) throw new COMException("The value is out of range.");
			return new Range(Body, start, end);
		}

		/// <summary>Goes to a line: wdGoToLine with wdGoToFirst and Count N gives the start of line N (the last line past the end).</summary>
		public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name)
		{
			int line = Selection.Number(Count, 1);
			int position = Body.LineStart(line);
			return new Range(Body, position, position);
		}

		/// <summary>True while the document is in forms design mode (its controls are edited, not run).</summary>
		internal bool FormsDesign;

		/// <summary>Switches forms design mode on or off.</summary>
		public void ToggleFormsDesign() => FormsDesign = !FormsDesign;

		/// <summary>Marks the document changed.</summary>
		internal void Changed() => Saved = false;
	}

	/// <summary>A Word document.</summary>
	public class Document : _Document
	{
		internal Document(_Application app, string name, string path) : base(app, name, path) { }
	}

	/// <summary>The normal template; the stand-in keeps nothing in it, so saving it writes nothing.</summary>
	public class Template
	{
		internal Template() { }

		public void Save() { }
	}

	/// <summary>The window a document is shown in.</summary>
	public class Window
	{
		internal Window(Document document)
		{
			View = new View();
		}

		public View View { get; }
	}

	/// <summary>How a window shows its document.</summary>
	public class View
	{
		internal View() { }

		public bool FullScreen { get; set; }

		public WdViewType Type { get; set; } = WdViewType.wdPrintView;
	}

	/// <summary>Page size in points (US Letter).</summary>
	public class PageSetup
	{
		internal PageSetup() { }

		public float PageWidth { get; set; } = 612f;

		public float PageHeight { get; set; } = 792f;
	}
}
