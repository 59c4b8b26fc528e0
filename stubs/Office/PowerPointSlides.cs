// Part of the stand-in for Microsoft PowerPoint (not the real thing): slides and their shapes (pictures, OLE objects
// and controls, text boxes, pasted Excel ranges and charts) with their formats.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>The slides of a presentation, 1-based.</summary>
	public class Slides
	{
		private readonly Presentation _presentation;

		internal Slides(Presentation presentation)
		{
			_presentation = presentation;
		}

		public int Count => _presentation.SlideList.Count;

		[IndexerName("_Index")]
		public Slide this[int Index] => Item(Index);

		public Slide Item(object Index)
		{
			int index = Convert.ToInt32(Index);
			if (index < 1 || index > Count) throw new COMException("Slides.Item: Integer out of range. " + index + " is not in the valid range of 1 to " + Count + ".");
			return _presentation.SlideList[index - 1];
		}

		/// <summary>Inserts a new slide at a 1-based index (Count + 1 appends).</summary>
		public Slide Add(int Index, PpSlideLayout Layout)
		{
			if (Index < 1 || Index > Count + 1) throw new COMException("Slides.Add: Index out of bounds.");
			var slide = new Slide(_presentation, _presentation.NextSlideId++, Layout);
			_presentation.SlideList.Insert(Index - 1, slide);
			foreach (DocumentWindow window in _presentation.Application.OpenWindows)
				if (window.Presentation == _presentation && window.CurrentSlide == null) window.Show(slide);
			_presentation.Changed();
			return slide;
		}

		/// <summary>The slide with a slide ID; throws when there is none.</summary>
		public Slide FindBySlideID(int SlideID)
		{
			return _presentation.SlideList.Find(s => s.SlideID == SlideID)
				?? throw new COMException("Slides.FindBySlideID: Invalid request. The specified slide ID " + SlideID + " does not exist.");
		}
	}

	/// <summary>A slide.</summary>
	public class Slide
	{
		internal readonly Presentation Presentation;
		internal readonly List<Shape> ShapeList = new List<Shape>();

		internal Slide(Presentation presentation, int id, PpSlideLayout layout)
		{
			Presentation = presentation;
			SlideID = id;
			Layout = layout;
			Shapes = new Shapes(this);
		}

		public int SlideID { get; }

		public int SlideIndex => Presentation.SlideList.IndexOf(this) + 1;

		public PpSlideLayout Layout { get; set; }

		public Shapes Shapes { get; }

		public Application Application => Presentation.Application;

		/// <summary>Shows and selects the slide in the active window of its presentation.</summary>
		public void Select()
		{
			Window().Select(this, null, true);
		}

		internal DocumentWindow Window()
		{
			DocumentWindow active = Application.Active;
			if (active != null && active.Presentation == Presentation) return active;
			return Application.OpenWindows.Find(w => w.Presentation == Presentation)
				?? throw new COMException("Slide.Select: Invalid request. The window must be in slide or notes view.");
		}

		/// <summary>Removes the slide from its presentation.</summary>
		public void Delete()
		{
			int index = SlideIndex;
			Presentation.SlideList.Remove(this);
			Presentation.SlideRemoved(this, index);
		}
	}

	/// <summary>Slides that are selected together.</summary>
	public class SlideRange
	{
		private readonly List<Slide> _slides;

		internal SlideRange(List<Slide> slides)
		{
			_slides = slides;
		}

		public int Count => _slides.Count;

		public Slide Item(object Index) => _slides[Convert.ToInt32(Index) - 1];

		public int SlideID => _slides[0].SlideID;

		public Shapes Shapes => _slides[0].Shapes;
	}

	/// <summary>The shapes of a slide in z-order (the first is at the back), 1-based.</summary>
	public class Shapes
	{
		private readonly Slide _slide;

		internal Shapes(Slide slide)
		{
			_slide = slide;
		}

		public int Count => _slide.ShapeList.Count;

		[IndexerName("_Index")]
		public Shape this[object Index] => Item(Index);

		/// <summary>A shape by 1-based index or by name; throws when there is none.</summary>
		public Shape Item(object Index)
		{
			if (Index is string name)
				return _slide.ShapeList.Find(s => s.Name == name) ?? throw new COMException("Item " + name + " not found in the Shapes collection.");
			int index = Convert.ToInt32(Index);
			if (index < 1 || index > Count) throw new COMException("Shapes.Item: Integer out of range.");
			return _slide.ShapeList[index - 1];
		}

		internal Shape Create(MsoShapeType type)
		{
			var shape = new Shape(_slide);
			shape.State.Id = _slide.Presentation.NextShapeId++;
			shape.State.Type = type;
			Name(shape);
			_slide.ShapeList.Add(shape);
			_slide.Presentation.Changed();
			return shape;
		}

		private static void Name(Shape shape)
		{
			MsoShapeType type = shape.State.Type;
			shape.State.Name = (type == MsoShapeType.msoPicture ? "Picture" : type == MsoShapeType.msoTextBox ? "TextBox"
				: type == MsoShapeType.msoOLEControlObject ? "Control" : type == MsoShapeType.msoEmbeddedOLEObject ? "Object" : "Shape") + " " + shape.State.Id;
		}

		/// <summary>Adds a picture from a file (embedded); a width or height below 0 takes the picture's own.</summary>
		public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top,
			float Width = -1, float Height = -1)
		{
			var state = new ShapeState();
			state.LoadPicture(FileName, Width, Height);
			Shape shape = Create(MsoShapeType.msoPicture);
			state.Id = shape.State.Id;
			state.Name = shape.State.Name;
			state.Left = Left;
			state.Top = Top;
			shape.State = state;
			return shape;
		}

		/// <summary>Adds an OLE object of a class: a Flash control (live Flash object) or an embedded object.</summary>
		public Shape AddOLEObject(float Left = 0, float Top = 0, float Width = -1, float Height = -1, string ClassName = "", string FileName = "",
			MsoTriState DisplayAsIcon = MsoTriState.msoFalse, string IconFileName = "", int IconIndex = 0, string IconLabel = "",
			MsoTriState Link = MsoTriState.msoFalse)
		{
			bool control = (ClassName ?? "").StartsWith("ShockwaveFlash.", StringComparison.OrdinalIgnoreCase);
			Shape shape = Create(control ? MsoShapeType.msoOLEControlObject : MsoShapeType.msoEmbeddedOLEObject);
			shape.State.CreateOle(ClassName, shape.State.Type);
			shape.State.Left = Left;
			shape.State.Top = Top;
			shape.State.Width = Width < 0 ? 100 : Width;
			shape.State.Height = Height < 0 ? 100 : Height;
			return shape;
		}

		/// <summary>Adds an empty text box.</summary>
		public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
		{
			Shape shape = Create(MsoShapeType.msoTextBox);
			shape.State.Left = Left;
			shape.State.Top = Top;
			shape.State.Width = Width;
			shape.State.Height = Height;
			return shape;
		}

		/// <summary>Pastes the clipboard onto the slide (centred) as its default kind.</summary>
		public ShapeRange Paste() => PasteSpecial(PpPasteDataType.ppPasteDefault);

		/// <summary>Pastes the clipboard onto the slide (centred): an OLE object for ppPasteOLEObject or ppPasteDefault, else a picture.</summary>
		public ShapeRange PasteSpecial(PpPasteDataType DataType = PpPasteDataType.ppPasteDefault, MsoTriState DisplayAsIcon = MsoTriState.msoFalse,
			string IconFileName = "", int IconIndex = 0, string IconLabel = "", MsoTriState Link = MsoTriState.msoFalse)
		{
			var state = new ShapeState();
			state.PasteFromClipboard(DataType != PpPasteDataType.ppPasteOLEObject && DataType != PpPasteDataType.ppPasteDefault);
			Shape shape = Create(state.Type);
			state.Id = shape.State.Id;
			state.Name = shape.State.Name;
			PageSetup page = _slide.Presentation.PageSetup;
			state.Left = (page.SlideWidth - state.Width) / 2;
			state.Top = (page.SlideHeight - state.Height) / 2;
			shape.State = state;
			return new ShapeRange(new List<Shape> { shape });
		}
	}

	/// <summary>A shape on a slide.</summary>
	public class Shape
	{
		private readonly Slide _slide;
		internal ShapeState State = new ShapeState();
		internal string Text;

		internal Shape(Slide slide)
		{
			_slide = slide;
		}

		internal void Changed() => _slide.Presentation.Changed();

		public int Id => State.Id;

		public string Name
		{
			get { return State.Name; }
			set { State.Name = value; Changed(); }
		}

		public MsoShapeType Type => State.Type;

		public float Left
		{
			get { return State.Left; }
			set { State.Left = value; Changed(); }
		}

		public float Top
		{
			get { return State.Top; }
			set { State.Top = value; Changed(); }
		}

		public float Width
		{
			get { return State.Width; }
			set { State.SetWidth(value); Changed(); }
		}

		public float Height
		{
			get { return State.Height; }
			set { State.SetHeight(value); Changed(); }
		}

		public string AlternativeText
		{
			get { return State.AlternativeText; }
			set { State.AlternativeText = value ?? ""; Changed(); }
		}

		public MsoTriState Visible
		{
			get { return State.Visible; }
			set { State.Visible = value; Changed(); }
		}

		public MsoTriState LockAspectRatio
		{
			get { return State.LockAspectRatio; }
			set { State.LockAspectRatio = value; }
		}

		public OLEFormat OLEFormat
		{
			get
			{
				if (State.Type != MsoShapeType.msoEmbeddedOLEObject && State.Type != MsoShapeType.msoOLEControlObject)
					throw new COMException("This member can only be accessed for an OLE object.");
				return new OLEFormat(State);
			}
		}

		public TextFrame TextFrame => new TextFrame(this);

		public FillFormat Fill { get; private set; } = new FillFormat();

		public LineFormat Line { get; private set; } = new LineFormat();

		public PictureFormat PictureFormat { get; private set; } = new PictureFormat();

		/// <summary>The shape's place in the z-order, 1 at the back.</summary>
		public int ZOrderPosition => _slide.ShapeList.IndexOf(this) + 1;

		/// <summary>Moves the shape in the z-order.</summary>
		public void ZOrder(MsoZOrderCmd ZOrderCmd)
		{
			List<Shape> list = _slide.ShapeList;
			int index = list.IndexOf(this);
			int target = ZOrderCmd == MsoZOrderCmd.msoBringToFront ? list.Count - 1 : ZOrderCmd == MsoZOrderCmd.msoSendToBack ? 0
				: ZOrderCmd == MsoZOrderCmd.msoBringForward ? Math.Min(index + 1, list.Count - 1) : Math.Max(index - 1, 0);
			list.RemoveAt(index);
			list.Insert(target, this);
			Changed();
		}

		/// <summary>Selects the shape in the window showing its slide (adds it to the selection unless Replace).</summary>
		public void Select(MsoTriState Replace = MsoTriState.msoTrue)
		{
			_slide.Window().Select(_slide, this, Replace != MsoTriState.msoFalse);
		}

		/// <summary>Removes the shape from its slide; a window that had it selected loses it and fires WindowSelectionChange.</summary>
		public void Delete()
		{
			_slide.ShapeList.Remove(this);
			foreach (DocumentWindow window in _slide.Application.OpenWindows)
				if (window.SelectedShapes.Remove(this))
				{
					if (window.SelectedShapes.Count == 0) window.Show(window.CurrentSlide);
					_slide.Application.OnSelectionChange(window);
				}
			Changed();
		}

		/// <summary>Copies the shape's fill, line and picture formats, for Apply on another shape.</summary>
		public void PickUp()
		{
			_slide.Application.PickedUp = new FormatPainter { Fill = Fill.Copy(), Line = Line.Copy(), PictureFormat = PictureFormat.Copy() };
		}

		/// <summary>Gives the shape the formats picked up last.</summary>
		public void Apply()
		{
			FormatPainter picked = _slide.Application.PickedUp ?? throw new COMException("Shape.Apply: Nothing has been picked up.");
			Fill = picked.Fill.Copy();
			Line = picked.Line.Copy();
			PictureFormat = picked.PictureFormat.Copy();
			Changed();
		}
	}

	/// <summary>The formats PickUp copied.</summary>
	internal class FormatPainter
	{
		internal FillFormat Fill;
		internal LineFormat Line;
		internal PictureFormat PictureFormat;
	}

	/// <summary>Shapes taken together (pasted or selected), 1-based.</summary>
	public class ShapeRange
	{
		private readonly List<Shape> _shapes;

		internal ShapeRange(List<Shape> shapes)
		{
			_shapes = new List<Shape>(shapes);
		}

		public int Count => _shapes.Count;

		public Shape Item(object Index)
		{
			if (Index is string name) return _shapes.Find(s => s.Name == name) ?? throw new COMException("Item " + name + " not found.");
			return _shapes[Convert.ToInt32(Index) - 1];
		}

		/// <summary>The name of the one shape; throws when the range holds several.</summary>
		public string Name
		{
			get
			{
				if (_shapes.Count != 1) throw new COMException("ShapeRange.Name: This member can only be accessed for a single shape.");
				return _shapes[0].Name;
			}
		}
	}

	/// <summary>The OLE side of an OLE object or control shape.</summary>
	public class OLEFormat
	{
		private readonly ShapeState _state;

		internal OLEFormat(ShapeState state)
		{
			_state = state;
		}

		/// <summary>The object: the Excel workbook of a pasted range or chart, or the control (a Flash object).</summary>
		public dynamic Object => _state.OleObject;

		/// <summary>Opens the object for editing; the stand-in's object is always open.</summary>
		public void Activate() { }
	}

	/// <summary>The text of a shape.</summary>
	public class TextFrame
	{
		private readonly Shape _shape;

		internal TextFrame(Shape shape)
		{
			_shape = shape;
		}

		public TextRange TextRange => new TextRange(_shape);
	}

	/// <summary>A shape's text.</summary>
	public class TextRange
	{
		private readonly Shape _shape;

		internal TextRange(Shape shape)
		{
			_shape = shape;
		}

		public string Text
		{
			get { return _shape.Text ?? ""; }
			set { _shape.Text = value; _shape.Changed(); }
		}
	}

	/// <summary>A colour as an RGB number.</summary>
	public class ColorFormat
	{
		internal ColorFormat() { }

		public int RGB { get; set; }
	}

	/// <summary>A shape's fill.</summary>
	public class FillFormat
	{
		internal FillFormat() { }

		public ColorFormat BackColor { get; private set; } = new ColorFormat { RGB = 0xFFFFFF };

		public ColorFormat ForeColor { get; private set; } = new ColorFormat { RGB = 0xFFFFFF };

		public MsoPatternType Pattern { get; private set; } = MsoPatternType.msoPatternMixed;

		public MsoGradientColorType GradientColorType { get; private set; } = MsoGradientColorType.msoGradientColorMixed;

		public MsoGradientStyle GradientStyle { get; private set; } = MsoGradientStyle.msoGradientMixed;

		public int GradientVariant { get; private set; }

		public float GradientDegree { get; private set; }

		public MsoPresetGradientType PresetGradientType { get; private set; } = MsoPresetGradientType.msoPresetGradientMixed;

		public MsoTextureType TextureType { get; private set; } = MsoTextureType.msoTextureTypeMixed;

		public MsoPresetTexture PresetTexture { get; private set; } = MsoPresetTexture.msoPresetTextureMixed;

		public string TextureName { get; private set; } = "";

		public float Transparency { get; set; }

		public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

		public void Patterned(MsoPatternType Pattern) => this.Pattern = Pattern;

		public void OneColorGradient(MsoGradientStyle Style, int Variant, float Degree)
		{
			GradientColorType = MsoGradientColorType.msoGradientOneColor;
			GradientStyle = Style;
			GradientVariant = Variant;
			GradientDegree = Degree;
		}

		public void TwoColorGradient(MsoGradientStyle Style, int Variant)
		{
			GradientColorType = MsoGradientColorType.msoGradientTwoColors;
			GradientStyle = Style;
			GradientVariant = Variant;
		}

		public void PresetGradient(MsoGradientStyle Style, int Variant, MsoPresetGradientType PresetGradientType)
		{
			GradientColorType = MsoGradientColorType.msoGradientPresetColors;
			GradientStyle = Style;
			GradientVariant = Variant;
			this.PresetGradientType = PresetGradientType;
		}

		public void UserTextured(string TextureFile)
		{
			TextureType = MsoTextureType.msoTextureUserDefined;
			TextureName = TextureFile;
		}

		public void PresetTextured(MsoPresetTexture PresetTexture)
		{
			TextureType = MsoTextureType.msoTexturePreset;
			this.PresetTexture = PresetTexture;
		}

		internal FillFormat Copy()
		{
			var copy = (FillFormat)MemberwiseClone();
			copy.BackColor = new ColorFormat { RGB = BackColor.RGB };
			copy.ForeColor = new ColorFormat { RGB = ForeColor.RGB };
			return copy;
		}
	}

	/// <summary>A shape's outline.</summary>
	public class LineFormat
	{
		internal LineFormat() { }

		public ColorFormat BackColor { get; private set; } = new ColorFormat { RGB = 0xFFFFFF };

		public ColorFormat ForeColor { get; private set; } = new ColorFormat();

		public MsoLineDashStyle DashStyle { get; set; } = MsoLineDashStyle.msoLineSolid;

		public MsoPatternType Pattern { get; set; } = MsoPatternType.msoPatternMixed;

		public float Transparency { get; set; }

		public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

		public float Weight { get; set; } = 0.75f;

		public MsoLineStyle Style { get; set; } = MsoLineStyle.msoLineSingle;

		public MsoTriState InsetPen { get; set; } = MsoTriState.msoFalse;

		internal LineFormat Copy()
		{
			var copy = (LineFormat)MemberwiseClone();
			copy.BackColor = new ColorFormat { RGB = BackColor.RGB };
			copy.ForeColor = new ColorFormat { RGB = ForeColor.RGB };
			return copy;
		}
	}

	/// <summary>How a picture shape shows its picture.</summary>
	public class PictureFormat
	{
		internal PictureFormat() { }

		public float Brightness { get; set; } = 0.5f;

		public float Contrast { get; set; } = 0.5f;

		public MsoPictureColorType ColorType { get; set; } = MsoPictureColorType.msoPictureAutomatic;

		public float CropBottom { get; set; }

		public float CropLeft { get; set; }

		public float CropRight { get; set; }

		public float CropTop { get; set; }

		public int TransparencyColor { get; set; }

		public MsoTriState TransparentBackground { get; set; } = MsoTriState.msoFalse;

		internal PictureFormat Copy() => (PictureFormat)MemberwiseClone();
	}
}
