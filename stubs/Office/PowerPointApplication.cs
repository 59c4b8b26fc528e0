// Part of the stand-in for Microsoft PowerPoint (not the real thing): the application with its presentations,
// document windows (the shown slide, the selection, the view) and events, and the PowerPoint enums the add-in names,
// with their real numbers. A presentation is saved to and opened from a simple XML file of the stand-in's own
// (PowerPointFile.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	public enum PpAlertLevel { ppAlertsNone = 1, ppAlertsAll = 2 }

	public enum PpPasteDataType
	{
		ppPasteDefault = 0, ppPasteBitmap = 1, ppPasteEnhancedMetafile = 2, ppPasteMetafilePicture = 3, ppPasteOLEObject = 10
	}

	public enum PpSaveAsFileType { ppSaveAsDefault = 11 }

	public enum PpSelectionType { ppSelectionNone = 0, ppSelectionSlides = 1, ppSelectionShapes = 2 }

	public enum PpSlideLayout { ppLayoutBlank = 12 }

	public enum PpViewType { ppViewNormal = 9 }

	public enum PpWindowState { ppWindowNormal = 1, ppWindowMinimized = 2 }

	public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);

	public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);

	public delegate void EApplication_WindowBeforeRightClickEventHandler(Selection Sel, ref bool Cancel);

	/// <summary>The application's events (PowerPoint's event interface, for callers that subscribe through it).</summary>
	public interface EApplication_Event
	{
		event EApplication_PresentationOpenEventHandler PresentationOpen;

		event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;

		event EApplication_WindowBeforeRightClickEventHandler WindowBeforeRightClick;
	}

	/// <summary>
	/// The PowerPoint application a program creates; Presentations.Open fires PresentationOpen, and every change of a
	/// window's selection (selecting a slide or shape, GotoSlide, Unselect, a paste through the view) fires
	/// WindowSelectionChange.
	/// </summary>
	public class Application : EApplication_Event
	{
		internal readonly List<Presentation> OpenPresentations = new List<Presentation>();
		internal readonly List<DocumentWindow> OpenWindows = new List<DocumentWindow>();
		internal DocumentWindow Active;
		internal FormatPainter PickedUp;

		public Application()
		{
			Presentations = new Presentations(this);
			CommandBars = new CommandBars();
			CommandBars.AddBuiltIn("Menu Bar", 1, true);
			CommandBars.AddBuiltIn("Pictures Context Menu", 65);
			CommandBars.AddBuiltIn("OLE Object", 235);
		}

		public event EApplication_PresentationOpenEventHandler PresentationOpen;

		public event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;

		public event EApplication_WindowBeforeRightClickEventHandler WindowBeforeRightClick;

		internal void OnPresentationOpen(Presentation presentation) => PresentationOpen?.Invoke(presentation);

		internal void OnSelectionChange(DocumentWindow window) => WindowSelectionChange?.Invoke(window.Selection);

		public Presentations Presentations { get; }

		/// <summary>The active document window; throws as PowerPoint does when there is none.</summary>
		public DocumentWindow ActiveWindow
		{
			get { return Active ?? throw new COMException("Application.ActiveWindow: Invalid request. There is no currently active document window."); }
		}

		/// <summary>The presentation in the active window; throws when there is none.</summary>
		public Presentation ActivePresentation => ActiveWindow.Presentation;

		public CommandBars CommandBars { get; }

		public PpAlertLevel DisplayAlerts { get; set; } = PpAlertLevel.ppAlertsAll;

		public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

		public PpWindowState WindowState { get; set; } = PpWindowState.ppWindowNormal;

		public string Version => "16.0";

		/// <summary>True once Quit has run.</summary>
		internal bool HasQuit;

		/// <summary>Brings the application to the front; nothing to show in the stand-in.</summary>
		public void Activate() { }

		/// <summary>Runs a macro: the stand-in holds no macro projects, so it fails as PowerPoint does for an unknown macro.</summary>
		public object Run(string MacroName, ref object[] safeArrayOfParams)
		{
			throw new COMException("Application.Run: Invalid request. Cannot run the macro '" + MacroName + "'.");
		}

		/// <summary>Closes every presentation without saving and ends the application.</summary>
		public void Quit()
		{
			foreach (Presentation presentation in OpenPresentations.ToArray())
				presentation.Close();
			HasQuit = true;
		}
	}

	/// <summary>The open presentations.</summary>
	public class Presentations
	{
		private readonly Application _app;

		internal Presentations(Application app)
		{
			_app = app;
		}

		public int Count => _app.OpenPresentations.Count;

		private string NewName()
		{
			int number = 1;
			while (_app.OpenPresentations.Exists(p => p.Name == "Presentation" + number)) number++;
			return "Presentation" + number;
		}

		/// <summary>Adds a new presentation with no slides, shown in a new active window unless WithWindow is false.</summary>
		public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
		{
			var presentation = new Presentation(_app, NewName(), "");
			_app.OpenPresentations.Add(presentation);
			if (WithWindow != MsoTriState.msoFalse) presentation.NewWindow();
			return presentation;
		}

		/// <summary>Opens a presentation file the stand-in saved and fires PresentationOpen; Untitled opens it as a new copy.</summary>
		public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse,
			MsoTriState WithWindow = MsoTriState.msoTrue)
		{
			string path = Path.GetFullPath(FileName);
			Presentation presentation = Untitled == MsoTriState.msoFalse
				? new Presentation(_app, Path.GetFileName(path), Path.GetDirectoryName(path)) : new Presentation(_app, NewName(), "");
			PowerPointFile.Load(presentation, path);
			presentation.ReadOnly = ReadOnly != MsoTriState.msoFalse;
			_app.OpenPresentations.Add(presentation);
			if (WithWindow != MsoTriState.msoFalse) presentation.NewWindow();
			_app.OnPresentationOpen(presentation);
			return presentation;
		}
	}

	/// <summary>A presentation: all its members (the add-in names this type for SaveAs).</summary>
	public class _Presentation
	{
		internal readonly List<Slide> SlideList = new List<Slide>();
		internal int NextSlideId = 256;
		internal int NextShapeId = 2;
		internal bool ReadOnly;

		internal _Presentation(Application app, string name, string path)
		{
			Application = app;
			Name = name;
			Path = path;
			Slides = new Slides((Presentation)this);
			Windows = new DocumentWindows(app, (Presentation)this);
		}

		public Application Application { get; }

		public string Name { get; private set; }

		public string Path { get; private set; }

		public string FullName => Path.Length == 0 ? Name : System.IO.Path.Combine(Path, Name);

		/// <summary>msoFalse once anything changed since the presentation was opened or saved.</summary>
		public MsoTriState Saved { get; set; } = MsoTriState.msoTrue;

		public Slides Slides { get; }

		public DocumentWindows Windows { get; }

		public PageSetup PageSetup { get; } = new PageSetup();

		/// <summary>Saves to the presentation's file; a new presentation goes to the current folder under its name.</summary>
		public void Save()
		{
			if (Path.Length == 0)
			{
				Path = Environment.CurrentDirectory;
				Name += ".pptx";
			}
			PowerPointFile.Save((Presentation)this, FullName);
			Saved = MsoTriState.msoTrue;
		}

		/// <summary>Saves to another file, which becomes the presentation's file.</summary>
		public void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault,
			MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
		{
			string path = System.IO.Path.GetFullPath(FileName);
			Name = System.IO.Path.GetFileName(path);
			Path = System.IO.Path.GetDirectoryName(path);
			PowerPointFile.Save((Presentation)this, path);
			Saved = MsoTriState.msoTrue;
		}

		/// <summary>Closes the presentation and its windows without saving.</summary>
		public void Close()
		{
			foreach (DocumentWindow window in Application.OpenWindows.FindAll(w => w.Presentation == this))
				Application.OpenWindows.Remove(window);
			Application.OpenPresentations.Remove((Presentation)this);
			if (Application.Active != null && Application.Active.Presentation == this)
				Application.Active = Application.OpenWindows.Count > 0 ? Application.OpenWindows[Application.OpenWindows.Count - 1] : null;
		}

		/// <summary>Opens a new window on the presentation and makes it the active one.</summary>
		public DocumentWindow NewWindow()
		{
			var window = new DocumentWindow((Presentation)this);
			Application.OpenWindows.Add(window);
			Application.Active = window;
			return window;
		}

		internal void Changed() => Saved = MsoTriState.msoFalse;

		/// <summary>A slide was removed: windows that showed it show a neighbour.</summary>
		internal void SlideRemoved(Slide slide, int oldIndex)
		{
			foreach (DocumentWindow window in Application.OpenWindows)
				if (window.CurrentSlide == slide)
					window.Show(SlideList.Count == 0 ? null : SlideList[Math.Min(oldIndex, SlideList.Count) - 1]);
			Changed();
		}
	}

	/// <summary>A PowerPoint presentation.</summary>
	public class Presentation : _Presentation
	{
		internal Presentation(Application app, string name, string path) : base(app, name, path) { }
	}

	/// <summary>Slide size in points (4:3).</summary>
	public class PageSetup
	{
		internal PageSetup() { }

		public float SlideWidth { get; set; } = 720f;

		public float SlideHeight { get; set; } = 540f;
	}

	/// <summary>The windows of a presentation, 1-based.</summary>
	public class DocumentWindows
	{
		private readonly Application _app;
		private readonly Presentation _presentation;

		internal DocumentWindows(Application app, Presentation presentation)
		{
			_app = app;
			_presentation = presentation;
		}

		private List<DocumentWindow> List => _app.OpenWindows.FindAll(w => w.Presentation == _presentation);

		public int Count => List.Count;

		public DocumentWindow this[int Index] => List[Index - 1];
	}

	/// <summary>A window showing one slide of a presentation, with its selection.</summary>
	public class DocumentWindow
	{
		internal Slide CurrentSlide;
		internal PpSelectionType SelectionType = PpSelectionType.ppSelectionNone;
		internal readonly List<Shape> SelectedShapes = new List<Shape>();

		internal DocumentWindow(Presentation presentation)
		{
			Presentation = presentation;
			CurrentSlide = presentation.SlideList.Count > 0 ? presentation.SlideList[0] : null;
			Selection = new Selection(this);
			View = new View(this);
			Panes = new Panes();
		}

		public Presentation Presentation { get; }

		public Selection Selection { get; }

		public View View { get; }

		public PpViewType ViewType { get; set; } = PpViewType.ppViewNormal;

		public Panes Panes { get; }

		/// <summary>Makes this the application's active window.</summary>
		public void Activate()
		{
			Presentation.Application.Active = this;
		}

		/// <summary>Shows a slide (nothing selected on it).</summary>
		internal void Show(Slide slide)
		{
			CurrentSlide = slide;
			SelectedShapes.Clear();
			SelectionType = PpSelectionType.ppSelectionNone;
		}

		/// <summary>Selects a slide, or shapes on the shown slide, and fires WindowSelectionChange.</summary>
		internal void Select(Slide slide, Shape shape, bool replace)
		{
			if (shape == null)
			{
				Show(slide);
				SelectionType = PpSelectionType.ppSelectionSlides;
			}
			else
			{
				if (replace || CurrentSlide != slide) SelectedShapes.Clear();
				CurrentSlide = slide;
				if (!SelectedShapes.Contains(shape)) SelectedShapes.Add(shape);
				SelectionType = PpSelectionType.ppSelectionShapes;
			}
			Presentation.Application.OnSelectionChange(this);
		}
	}

	/// <summary>The panes of a window in normal view (thumbnails, slide, notes), 1-based.</summary>
	public class Panes
	{
		private readonly Pane[] _panes = { new Pane(), new Pane(), new Pane() };

		internal Panes() { }

		public int Count => _panes.Length;

		public Pane this[int Index] => _panes[Index - 1];
	}

	/// <summary>A pane of a window.</summary>
	public class Pane
	{
		internal Pane() { }

		/// <summary>True once the pane was activated (it then takes the keyboard).</summary>
		internal bool Active;

		public void Activate() => Active = true;
	}

	/// <summary>What is selected in a window: the shown slide, and shapes on it.</summary>
	public class Selection
	{
		private readonly DocumentWindow _window;

		internal Selection(DocumentWindow window)
		{
			_window = window;
		}

		public PpSelectionType Type => _window.SelectionType;

		/// <summary>The slide shown in the window; throws when the presentation has no slides.</summary>
		public SlideRange SlideRange
		{
			get
			{
				if (_window.CurrentSlide == null) throw new COMException("Selection.SlideRange: Nothing appropriate is currently selected.");
				return new SlideRange(new List<Slide> { _window.CurrentSlide });
			}
		}

		/// <summary>The selected shapes; throws when no shape is selected.</summary>
		public ShapeRange ShapeRange
		{
			get
			{
				if (_window.SelectionType != PpSelectionType.ppSelectionShapes)
					throw new COMException("Selection.ShapeRange: Nothing appropriate is currently selected.");
				return new ShapeRange(_window.SelectedShapes);
			}
		}

		/// <summary>Cancels the selection and fires WindowSelectionChange.</summary>
		public void Unselect()
		{
			_window.Show(_window.CurrentSlide);
			_window.Presentation.Application.OnSelectionChange(_window);
		}
	}

	/// <summary>The view of a window: which slide it shows, and pasting onto that slide.</summary>
	public class View
	{
		private readonly DocumentWindow _window;

		internal View(DocumentWindow window)
		{
			_window = window;
		}

		/// <summary>Shows the slide at a 1-based index.</summary>
		public void GotoSlide(int Index)
		{
			_window.Select(_window.Presentation.Slides[Index], null, true);
		}

		/// <summary>Pastes the clipboard onto the shown slide and selects what was pasted.</summary>
		public void PasteSpecial(PpPasteDataType DataType = PpPasteDataType.ppPasteDefault, MsoTriState DisplayAsIcon = MsoTriState.msoFalse,
			string IconFileName = "", int IconIndex = 0, string IconLabel = "", MsoTriState Link = MsoTriState.msoFalse)
		{
			Slide slide = _window.CurrentSlide ?? throw new COMException("View.PasteSpecial: There is no slide to paste onto.");
			Shape shape = slide.Shapes.PasteSpecial(DataType).Item(1);
			_window.Select(slide, shape, true);
		}
	}
}
