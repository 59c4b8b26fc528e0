// Part of the stand-in for Microsoft Excel (not the real thing): the drawing layer of a worksheet or chart —
// pictures, embedded charts, OLE (ActiveX) objects and text boxes, with kind, source, position and AlternativeText.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>One object on a sheet or chart: a picture, a chart frame, an OLE object or a text box.</summary>
	public class Shape
	{
		internal readonly Worksheet Sheet;
		internal Shapes Owner;
		internal ChartObject ChartObject;
		internal OLEObject OLEObject;
		internal Picture Picture;
		internal string ProgId;
		internal object ControlObject;

		internal Shape(Worksheet sheet, MsoShapeType type)
		{
			Sheet = sheet;
			Type = type;
			TextFrame = new TextFrame();
		}

		public MsoShapeType Type { get; internal set; }

		public string Name { get; set; } = "";

		public float Left { get; set; }

		public float Top { get; set; }

		public float Width { get; set; }

		public float Height { get; set; }

		public string AlternativeText { get; set; } = "";

		/// <summary>The file a picture came from, or "chart:NAME" for a picture of a chart.</summary>
		public string SourceFile { get; internal set; } = "";

		public MsoTriState LockAspectRatio { get; set; } = MsoTriState.msoFalse;

		public XlPlacement Placement { get; set; } = XlPlacement.xlMoveAndSize;

		public TextFrame TextFrame { get; }

		public Range TopLeftCell => Sheet?.CellAt(Left, Top);

		public Range BottomRightCell => Sheet?.CellAt(Left + Width, Top + Height);

		/// <summary>The object Excel selects for this shape (Picture, OLEObject, ChartObject or the shape).</summary>
		internal object Selectable => (object)Picture ?? (object)OLEObject ?? (object)ChartObject ?? this;

		/// <summary>
		/// The Replace argument is ignored here, so the shape always replaces the selection; in
		/// Excel, False adds the shape to the current selection instead.
		/// </summary>
		public void Select(object Replace = null)
		{
			Sheet?.Activate();
			Sheet?.Application.Select(Selectable);
		}

		public void Delete()
		{
			Owner?.List.Remove(this);
			Sheet?.Touch();
		}

		public void ZOrder(MsoZOrderCmd ZOrderCmd)
		{
			if (Owner == null) return;
			int i = Owner.List.IndexOf(this);
			Owner.List.Remove(this);
			switch (ZOrderCmd)
			{
				case MsoZOrderCmd.msoBringToFront: Owner.List.Add(this); break;
				case MsoZOrderCmd.msoSendToBack: Owner.List.Insert(0, this); break;
				case MsoZOrderCmd.msoBringForward: Owner.List.Insert(Math.Min(i + 1, Owner.List.Count), this); break;
				default: Owner.List.Insert(Math.Max(i - 1, 0), this); break;
			}
		}
	}

	public class TextFrame
	{
		internal string Text = "";

		/// <summary>The text (or part of it) of the text box.</summary>
		public Characters Characters(object Start = null, object Length = null) => new Characters(this, Xl.Int(Start, 1), Xl.Int(Length, -1));
	}

	public class Characters
	{
		private readonly TextFrame _frame;
		private readonly int _start, _length;

		internal Characters(TextFrame frame, int start, int length)
		{
			_frame = frame;
			_start = start;
			_length = length;
		}

		public string Text
		{
			get
			{
				int from = Math.Min(_start - 1, _frame.Text.Length);
				return _length < 0 ? _frame.Text.Substring(from) : _frame.Text.Substring(from, Math.Min(_length, _frame.Text.Length - from));
			}
			set
			{
				int from = Math.Min(_start - 1, _frame.Text.Length);
				int count = _length < 0 ? _frame.Text.Length - from : Math.Min(_length, _frame.Text.Length - from);
				_frame.Text = _frame.Text.Substring(0, from) + value + _frame.Text.Substring(from + count);
			}
		}

		/// <summary>
		/// Each call to TextFrame.Characters builds a new Characters with its own empty font
		/// formats, so font settings made here are not kept with the text, unlike Excel, where they
		/// stay on those characters.
		/// </summary>
		public Font Font { get; } = new Font(new FormatBag());
	}

	/// <summary>The shapes of a worksheet (or of a chart), 1-based, by index or name.</summary>
	public class Shapes : IEnumerable
	{
		private readonly Worksheet _sheet;
		private readonly Chart _chart;

		internal Shapes(Worksheet sheet)
		{
			_sheet = sheet;
		}

		internal Shapes(Chart chart)
		{
			_chart = chart;
		}

		internal List<Shape> List => _sheet != null ? _sheet.ShapeList : _chartShapes;

		private readonly List<Shape> _chartShapes = new List<Shape>();

		public int Count => List.Count;

		public Shape Item(object Index)
		{
			if (Index is string name) return List.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw Xl.Error("The item with the specified name wasn't found.");
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > List.Count) throw Xl.Error("The index into the specified collection is out of bounds.");
			return List[i - 1];
		}

		[System.Runtime.CompilerServices.IndexerName("_Default")]
		public Shape this[object Index] => Item(Index);

		internal Shape Add(MsoShapeType type, string baseName, double left, double top, double width, double height)
		{
			var shape = new Shape(_sheet, type) { Owner = this, Left = (float)left, Top = (float)top, Width = (float)width, Height = (float)height };
			int n = List.Count + 1;
			while (List.Any(s => s.Name == baseName + " " + n)) n++;
			shape.Name = baseName + " " + n;
			List.Add(shape);
			_sheet?.Touch();
			return shape;
		}

		/// <summary>Adds a picture from a file; a width or height of -1 takes the picture's own size.</summary>
		public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1)
		{
			// LinkToFile and SaveWithDocument are ignored in this stub, which records only the
			// file name; in Excel they decide whether the picture is linked to the file, saved
			// inside the workbook, or both.
			if (!System.IO.File.Exists(Filename)) throw Xl.Error("The specified file wasn't found.");
			if (Width < 0 || Height < 0)
			{
				try
				{
					using (var image = System.Drawing.Image.FromFile(Filename))
					{
						if (Width < 0) Width = image.Width * 72f / Math.Max(1f, image.HorizontalResolution);
						if (Height < 0) Height = image.Height * 72f / Math.Max(1f, image.VerticalResolution);
					}
				}
				catch (Exception)
				{
					throw Xl.Error("The picture in " + Filename + " cannot be read.");
				}
			}
			Shape shape = Add(MsoShapeType.msoPicture, "Picture", Left, Top, Width, Height);
			shape.SourceFile = Filename;
			shape.Picture = new Picture(shape);
			return shape;
		}

		/// <summary>
		/// Orientation is ignored here, unlike Excel, where it sets the direction of the text box's
		/// text.
		/// </summary>
		public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height) =>
			Add(MsoShapeType.msoTextBox, "TextBox", Left, Top, Width, Height);

		internal Shape AddChart(double left, double top, double width, double height)
		{
			Shape shape = Add(MsoShapeType.msoChart, "Chart", left, top, width, height);
			new ChartObject(shape, new Chart(_sheet.Workbook, shape.Name));
			return shape;
		}

		/// <summary>A pasted picture of a chart.</summary>
		internal Shape AddPictureOf(Chart chart, double left, double top)
		{
			Shape shape = Add(MsoShapeType.msoPicture, "Picture", left, top, chart.ChartArea.Width, chart.ChartArea.Height);
			shape.SourceFile = "chart:" + chart.Name;
			shape.Picture = new Picture(shape);
			return shape;
		}

		/// <summary>A pasted copy of a chart.</summary>
		internal Shape AddChartCopy(Chart chart, double left, double top)
		{
			Shape shape = AddChart(left, top, chart.ChartArea.Width, chart.ChartArea.Height);
			shape.ChartObject.Chart.CopyFrom(chart);
			return shape;
		}

		public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
	}

	/// <summary>Shapes taken together (here: the one shape of an object).</summary>
	public class ShapeRange : IEnumerable
	{
		private static Shape _picked;
		private readonly Shape _shape;

		internal ShapeRange(Shape shape)
		{
			_shape = shape;
		}

		/// <summary>
		/// Always 1 in this stub, since a ShapeRange here wraps one shape; in Excel a ShapeRange
		/// can hold several shapes.
		/// </summary>
		public int Count => 1;

		public string Name { get => _shape.Name; set => _shape.Name = value; }

		public string AlternativeText { get => _shape.AlternativeText; set => _shape.AlternativeText = value; }

		public float Left { get => _shape.Left; set => _shape.Left = value; }

		public float Top { get => _shape.Top; set => _shape.Top = value; }

		public float Width { get => _shape.Width; set => _shape.Width = value; }

		public float Height { get => _shape.Height; set => _shape.Height = value; }

		public MsoTriState LockAspectRatio { get => _shape.LockAspectRatio; set => _shape.LockAspectRatio = value; }

		/// <summary>Remembers this shape's formatting for Apply.</summary>
		public void PickUp() => _picked = _shape;

		/// <summary>Gives this shape the formatting picked up last.</summary>
		public void Apply()
		{
			if (_picked == null) throw Xl.Error("Apply method failed: nothing was picked up.");
			// Only LockAspectRatio and Placement are copied in this stub; Excel's Apply also
			// copies the fill, line and shadow formatting picked up from the shape.
			_shape.LockAspectRatio = _picked.LockAspectRatio;
			_shape.Placement = _picked.Placement;
		}

		public void Delete() => _shape.Delete();

		public IEnumerator GetEnumerator() => new[] { _shape }.GetEnumerator();
	}

	/// <summary>A picture on a worksheet, as Selection gives it.</summary>
	public class Picture
	{
		internal readonly Shape Shape;

		internal Picture(Shape shape)
		{
			Shape = shape;
		}

		public string Name { get => Shape.Name; set => Shape.Name = value; }

		public double Left { get => Shape.Left; set => Shape.Left = (float)value; }

		public double Top { get => Shape.Top; set => Shape.Top = (float)value; }

		public double Width { get => Shape.Width; set => Shape.Width = (float)value; }

		public double Height { get => Shape.Height; set => Shape.Height = (float)value; }

		public Range TopLeftCell => Shape.TopLeftCell;

		public Range BottomRightCell => Shape.BottomRightCell;

		public ShapeRange ShapeRange => new ShapeRange(Shape);

		public object Select(object Replace = null)
		{
			Shape.Select();
			return true;
		}

		public object Delete()
		{
			Shape.Delete();
			return true;
		}
	}

	/// <summary>An OLE (ActiveX) object on a worksheet; Object is the control itself.</summary>
	public class OLEObject
	{
		internal readonly Shape Shape;

		internal OLEObject(Shape shape)
		{
			Shape = shape;
		}

		public string Name { get => Shape.Name; set => Shape.Name = value; }

		/// <summary>The control (for example the Flash control) created from the ProgID.</summary>
		public dynamic Object => Shape.ControlObject;

		public string progID => Shape.ProgId;

		public double Left { get => Shape.Left; set => Shape.Left = (float)value; }

		public double Top { get => Shape.Top; set => Shape.Top = (float)value; }

		public double Width { get => Shape.Width; set => Shape.Width = (float)value; }

		public double Height { get => Shape.Height; set => Shape.Height = (float)value; }

		public Range TopLeftCell => Shape.TopLeftCell;

		public ShapeRange ShapeRange => new ShapeRange(Shape);

		public object Activate()
		{
			Shape.Select();
			return true;
		}

		public object Select(object Replace = null)
		{
			Shape.Select();
			return true;
		}

		public object Delete()
		{
			Shape.Delete();
			return true;
		}
	}

	/// <summary>The OLE objects of a worksheet, 1-based, by index or name.</summary>
	public class OLEObjects : IEnumerable
	{
		private readonly Worksheet _sheet;

		internal OLEObjects(Worksheet sheet)
		{
			_sheet = sheet;
		}

		private List<OLEObject> List => _sheet.ShapeList.Where(s => s.OLEObject != null).Select(s => s.OLEObject).ToList();

		public int Count => List.Count;

		public OLEObject Item(object Index)
		{
			List<OLEObject> list = List;
			if (Index is string name) return list.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw Xl.Error("No OLE object named " + name);
			return list[Convert.ToInt32(Index) - 1];
		}

		/// <summary>Adds a control by its ProgID (or an embedded file by Filename).</summary>
		public OLEObject Add(object ClassType = null, object Filename = null, object Link = null, object DisplayAsIcon = null, object IconFileName = null,
			object IconIndex = null, object IconLabel = null, object Left = null, object Top = null, object Width = null, object Height = null)
		{
			bool control = Xl.Has(ClassType);
			// Link, DisplayAsIcon and the icon arguments are ignored in this stub; in Excel they
			// link the object to its file or show it as an icon.
			Shape shape = _sheet.Shapes.Add(control ? MsoShapeType.msoOLEControlObject : MsoShapeType.msoEmbeddedOLEObject, "Object",
				Xl.Dbl(Left, 0), Xl.Dbl(Top, 0), Xl.Dbl(Width, 200), Xl.Dbl(Height, 150));
			if (control)
			{
				shape.ProgId = ClassType.ToString();
				shape.ControlObject = OleRegistry.Create(shape.ProgId);
			}
			else
			{
				shape.SourceFile = Filename?.ToString() ?? "";
			}
			shape.OLEObject = new OLEObject(shape);
			return shape.OLEObject;
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}
}
