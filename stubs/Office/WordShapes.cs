// Part of the stand-in for Microsoft Word (not the real thing): a document's floating shapes (pictures, OLE objects
// and controls, text boxes, pasted Excel ranges and charts) with their formats, and the selected shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>The floating shapes of a document in z-order (the first is at the back), 1-based.</summary>
	public class Shapes : IEnumerable
	{
		private readonly Document _document;

		internal Shapes(Document document)
		{
			_document = document;
		}

		public int Count => _document.ShapeList.Count;

		/// <summary>A shape by 1-based index or by name; throws when there is none.</summary>
		public Shape Item(ref object Index)
		{
			if (Index is string name)
				return _document.ShapeList.Find(s => s.Name == name) ?? throw new COMException("The item with the specified name wasn't found.");
			int index = Convert.ToInt32(Index);
			if (index < 1 || index > Count) throw new COMException("The index into the specified collection is out of bounds.");
			return _document.ShapeList[index - 1];
		}

		public IEnumerator GetEnumerator() => _document.ShapeList.ToArray().GetEnumerator();

		private static float Points(object value, float missing)
		{
			return value == null || value is Missing ? missing : Convert.ToSingle(value);
		}

		private int AnchorOf(object anchor)
		{
			return anchor is Range range && range.Body == _document.Body ? range.Start : _document.Selection.Start;
		}

		internal Shape Create(MsoShapeType type, int anchor)
		{
			int id = _document.NextShapeId++;
			string kind = type == MsoShapeType.msoPicture ? "Picture" : type == MsoShapeType.msoTextBox ? "Text Box"
				: type == MsoShapeType.msoOLEControlObject ? "Control" : type == MsoShapeType.msoEmbeddedOLEObject ? "Object" : "Shape";
			var shape = new Shape(_document, anchor);
			shape.State.Id = id;
			shape.State.Name = kind + " " + id;
			shape.State.Type = type;
			_document.ShapeList.Add(shape);
			_document.Changed();
			return shape;
		}

		/// <summary>Adds a picture from a file (embedded); a missing width or height takes the picture's own.</summary>
		public Shape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left, ref object Top,
			ref object Width, ref object Height, ref object Anchor)
		{
			var state = new ShapeState();
			state.LoadPicture(FileName, Points(Width, -1), Points(Height, -1));
			Shape shape = Create(MsoShapeType.msoPicture, AnchorOf(Anchor));
			state.Name = shape.State.Name;
			state.Id = shape.State.Id;
			state.Left = Points(Left, 0);
			state.Top = Points(Top, 0);
			shape.State = state;
			return shape;
		}

		/// <summary>Adds an ActiveX control of the given class (a Flash control holds a live Flash object).</summary>
		public Shape AddOLEControl(ref object ClassType, ref object Left, ref object Top, ref object Width, ref object Height, ref object Anchor)
		{
			Shape shape = Create(MsoShapeType.msoOLEControlObject, AnchorOf(Anchor));
			shape.State.CreateOle(ClassType as string, MsoShapeType.msoOLEControlObject);
			shape.State.Left = Points(Left, 0);
			shape.State.Top = Points(Top, 0);
			shape.State.Width = Points(Width, 100);
			shape.State.Height = Points(Height, 100);
			return shape;
		}

		/// <summary>Adds an empty text box.</summary>
		public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height, ref object Anchor)
		{
			Shape shape = Create(MsoShapeType.msoTextBox, AnchorOf(Anchor));
			shape.State.Left = Left;
			shape.State.Top = Top;
			shape.State.Width = Width;
			shape.State.Height = Height;
			return shape;
		}

		/// <summary>Pastes the clipboard at a range, floating or in line with the text, and selects what was pasted.</summary>
		internal void AddPasted(Range at, bool asPicture, bool floating)
		{
			var state = new ShapeState();
			state.PasteFromClipboard(asPicture);
			if (floating)
			{
				Shape shape = Create(state.Type, at.Start);
				state.Id = shape.State.Id;
				state.Name = shape.State.Name;
				shape.State = state;
				object replace = true;
				shape.Select(ref replace);
			}
			else
			{
				var inline = new InlineShape(_document.Body, at.Start);
				state.Id = _document.NextShapeId++;
				state.CopyTo(inline.State).Id = state.Id;
				_document.Body.Inline.Add(inline);
				_document.Changed();
				_document.Selection.Set(at.Start, at.Start);
			}
		}
	}

	/// <summary>A floating shape of a document, anchored to a position in its text.</summary>
	public class Shape
	{
		private readonly Document _document;
		private TextBody _text;
		internal ShapeState State = new ShapeState();
		internal int AnchorPosition;

		internal Shape(Document document, int anchor)
		{
			_document = document;
			AnchorPosition = anchor;
		}

		public string Name
		{
			get { return State.Name; }
			set { State.Name = value; _document.Changed(); }
		}

		public MsoShapeType Type => State.Type;

		public float Left
		{
			get { return State.Left; }
			set { State.Left = value; _document.Changed(); }
		}

		public float Top
		{
			get { return State.Top; }
			set { State.Top = value; _document.Changed(); }
		}

		public float Width
		{
			get { return State.Width; }
			set { State.SetWidth(value); _document.Changed(); }
		}

		public float Height
		{
			get { return State.Height; }
			set { State.SetHeight(value); _document.Changed(); }
		}

		public string AlternativeText
		{
			get { return State.AlternativeText; }
			set { State.AlternativeText = value ?? ""; _document.Changed(); }
		}

		public MsoTriState Visible
		{
			get { return State.Visible; }
			set { State.Visible = value; _document.Changed(); }
		}

		public MsoTriState LockAspectRatio
		{
			get { return State.LockAspectRatio; }
			set { State.LockAspectRatio = value; }
		}

		/// <summary>The paragraph the shape is anchored to.</summary>
		public Range Anchor
		{
			get
			{
				TextBody body = _document.Body;
				int start = body.LineOf(AnchorPosition);
				return new Range(body, start, Math.Min(body.LineEnd(AnchorPosition) + 1, body.Length));
			}
		}

		public OLEFormat OLEFormat
		{
			get
			{
				if (State.Type != MsoShapeType.msoEmbeddedOLEObject && State.Type != MsoShapeType.msoOLEControlObject)
					throw new COMException("This is not an OLE object.");
				return new OLEFormat(State);
			}
		}

		public TextFrame TextFrame => new TextFrame(TextBody);

		/// <summary>The text of a text box.</summary>
		internal TextBody TextBody => _text ?? (_text = new TextBody(_document, ""));

		internal bool HasText => _text != null;

		public FillFormat Fill { get; private set; } = new FillFormat();

		public LineFormat Line { get; private set; } = new LineFormat();

		public PictureFormat PictureFormat { get; private set; } = new PictureFormat();

		public WrapFormat WrapFormat { get; } = new WrapFormat();

		/// <summary>The shape's place in the z-order, 1 at the back.</summary>
		public int ZOrderPosition => _document.ShapeList.IndexOf(this) + 1;

		/// <summary>Moves the shape in the z-order.</summary>
		public void ZOrder(MsoZOrderCmd ZOrderCmd)
		{
			List<Shape> list = _document.ShapeList;
			int index = list.IndexOf(this);
			int target = ZOrderCmd == MsoZOrderCmd.msoBringToFront ? list.Count - 1 : ZOrderCmd == MsoZOrderCmd.msoSendToBack ? 0
				: ZOrderCmd == MsoZOrderCmd.msoBringForward ? Math.Min(index + 1, list.Count - 1) : Math.Max(index - 1, 0);
			list.RemoveAt(index);
			list.Insert(target, this);
			_document.Changed();
		}

		/// <summary>Selects the shape (the selection's range is then its anchor's position).</summary>
		public void Select(ref object Replace)
		{
			_document.Selection.SelectShape(this, !(Replace is bool replace) || replace);
		}

		/// <summary>Removes the shape from the document.</summary>
		public void Delete()
		{
			_document.ShapeList.Remove(this);
			_document.Selection.Forget(this);
			_document.Changed();
		}

		/// <summary>Copies the shape's fill, line and picture formats, for Apply on another shape.</summary>
		public void PickUp()
		{
			_document.App.PickedUp = new FormatPainter { Fill = Fill.Copy(), Line = Line.Copy(), PictureFormat = PictureFormat.Copy() };
		}

		/// <summary>Gives the shape the formats picked up last.</summary>
		public void Apply()
		{
			FormatPainter picked = _document.App.PickedUp ?? throw new COMException("No formatting has been picked up.");
			Fill = picked.Fill.Copy();
			Line = picked.Line.Copy();
			PictureFormat = picked.PictureFormat.Copy();
			_document.Changed();
		}
	}

	/// <summary>The formats PickUp copied.</summary>
	internal class FormatPainter
	{
		internal FillFormat Fill;
		internal LineFormat Line;
		internal PictureFormat PictureFormat;
	}

	/// <summary>Shapes that are selected together.</summary>
	public class ShapeRange
	{
		private readonly List<Shape> _shapes;

		internal ShapeRange(List<Shape> shapes)
		{
			_shapes = new List<Shape>(shapes);
		}

		public int Count => _shapes.Count;

		public Shape Item(ref object Index)
		{
			if (Index is string name) return _shapes.Find(s => s.Name == name) ?? throw new COMException("The item with the specified name wasn't found.");
			return _shapes[Convert.ToInt32(Index) - 1];
		}

		/// <summary>The name of the one selected shape; throws when none is selected.</summary>
		public string Name
		{
			get
			{
				if (_shapes.Count == 0) throw new COMException("No shape is selected.");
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
		public object Object => _state.OleObject;

		/// <summary>Opens the object for editing; the stand-in's object is always open.</summary>
		public void Activate() { }
	}

	/// <summary>The text of a text box.</summary>
	public class TextFrame
	{
		private readonly TextBody _body;

		internal TextFrame(TextBody body)
		{
			_body = body;
		}

		public Range TextRange => new Range(_body, 0, _body.Length);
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

	/// <summary>How the text flows around a shape.</summary>
	public class WrapFormat
	{
		internal WrapFormat() { }

		public WdWrapType Type { get; set; } = WdWrapType.wdWrapNone;

		public WdWrapSideType Side { get; set; } = WdWrapSideType.wdWrapBoth;

		public int AllowOverlap { get; set; } = -1;

		public float DistanceTop { get; set; }

		public float DistanceBottom { get; set; }

		public float DistanceLeft { get; set; }

		public float DistanceRight { get; set; }
	}
}
