// Part of the stand-in for Microsoft Word (not the real thing): a document's text with its selection and ranges,
// inline shapes, and tables with their cells. Positions count characters; '\r' ends a paragraph and '\f' is a page
// break, and each of them ends a line.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
	/// <summary>A run of text: the document's body, a table cell's or a text box's. Holds its inline shapes.</summary>
	internal class TextBody
	{
		internal readonly Document Document;
		internal readonly StringBuilder Text;
		internal readonly List<InlineShape> Inline = new List<InlineShape>();
		/// <summary>Font.Hidden of the text (Word's true is -1, the add-in writes 1 and 0).</summary>
		internal int Hidden;
		/// <summary>What a range of the whole body appends to its text (a cell's end mark).</summary>
		internal readonly string EndMark;

		internal TextBody(Document document, string text = "\r", string endMark = "")
		{
			Document = document;
			Text = new StringBuilder(text);
			EndMark = endMark;
		}

		internal int Length => Text.Length;

		/// <summary>Replaces the text from start to end; later positions (shapes' anchors, the selection) move with it.</summary>
		internal void Replace(int start, int end, string text)
		{
			Text.Remove(start, end - start).Insert(start, text);
			int shift = text.Length - (end - start);
			foreach (InlineShape inline in Inline)
				inline.Position = Moved(inline.Position, start, end, shift);
			if (this == Document.Body)
			{
				foreach (Shape shape in Document.ShapeList)
					shape.AnchorPosition = Moved(shape.AnchorPosition, start, end, shift);
				Document.Selection.Start = Moved(Document.Selection.Start, start, end, shift);
				Document.Selection.End = Moved(Document.Selection.End, start, end, shift);
			}
			Document.Changed();
		}

		/// <summary>Where a position ends up when the text from start to end is replaced by a text shift characters longer.</summary>
		private static int Moved(int position, int start, int end, int shift)
		{
			return position >= end ? position + shift : position > start ? start : position;
		}

		private static bool IsLineEnd(char c) => c == '\r' || c == '\f';

		/// <summary>The start of line n (1-based); the last line's start when n is past the end.</summary>
		internal int LineStart(int n)
		{
			int position = 0;
			for (int line = 1; line < n; line++)
			{
				int next = LineEnd(position) + 1;
				if (next >= Length) break;
				position = next;
			}
			return position;
		}

		/// <summary>The position of the mark that ends the line holding position.</summary>
		internal int LineEnd(int position)
		{
			int i = position;
			while (i < Length && !IsLineEnd(Text[i])) i++;
			return Math.Min(i, Math.Max(Length - 1, 0));
		}

		/// <summary>The start of the line holding position.</summary>
		internal int LineOf(int position)
		{
			int i = Math.Min(position, Length);
			while (i > 0 && !IsLineEnd(Text[i - 1])) i--;
			return i;
		}

		/// <summary>The last position the insertion point can take (before the final paragraph mark).</summary>
		internal int LastPosition => Math.Max(Length - 1, 0);
	}

	/// <summary>The insertion point or selected text (or selected shapes) of a document.</summary>
	public class Selection
	{
		private readonly Document _document;
		private readonly List<Shape> _shapes = new List<Shape>();

		internal Selection(Document document)
		{
			_document = document;
		}

		private TextBody Body => _document.Body;

		public int Start { get; set; }

		public int End { get; set; }

		public Range Range => new Range(Body, Start, End);

		/// <summary>The selected shapes (empty unless a shape was selected).</summary>
		public ShapeRange ShapeRange => new ShapeRange(_shapes);

		/// <summary>Selects a span of the text; a text selection holds no shapes.</summary>
		internal void Set(int start, int end)
		{
			Start = start;
			End = end;
			_shapes.Clear();
		}

		internal void SelectShape(Shape shape, bool replace)
		{
			if (replace) _shapes.Clear();
			if (!_shapes.Contains(shape)) _shapes.Add(shape);
			Start = End = shape.AnchorPosition;
		}

		internal void Forget(Shape shape) => _shapes.Remove(shape);

		private void Type(string text)
		{
			int at = Start;
			Body.Replace(at, End, text);
			Set(at + text.Length, at + text.Length);
		}

		/// <summary>Replaces the selection with a new paragraph.</summary>
		public void TypeParagraph() => Type("\r");

		/// <summary>Replaces the selection with a break (a page break: '\f').</summary>
		public void InsertBreak(ref object Type)
		{
			this.Type("\f");
		}

		/// <summary>Cancels an extend mode; the stand-in has none, so the selection stays as it is.</summary>
		public void EscapeKey() { }

		/// <summary>Collapses the selection and moves it Count lines (or to an end of the story); returns how far it moved.</summary>
		public int Move(ref object Unit, ref object Count)
		{
			int count = Number(Count, 1);
			if (Number(Unit, 1) == (int)WdUnits.wdStory)
			{
				Set(count < 0 ? 0 : Body.LastPosition, count < 0 ? 0 : Body.LastPosition);
				return count == 0 ? 0 : Math.Sign(count);
			}
			return MoveLines(count);
		}

		/// <summary>Moves the insertion point down Count lines; returns the lines moved.</summary>
		public int MoveDown(ref object Unit, ref object Count, ref object Extend)
		{
			return MoveLines(Number(Count, 1));
		}

		/// <summary>Moves to the end of the line or of the story (wdStory).</summary>
		public int EndKey(ref object Unit, ref object Extend)
		{
			int target = Number(Unit, (int)WdUnits.wdLine) == (int)WdUnits.wdStory ? Body.LastPosition : Body.LineEnd(End);
			int moved = target != Start || target != End ? 1 : 0;
			Set(target, target);
			return moved;
		}

		/// <summary>A number argument (an int or a Word enum value), or fallback when it is missing.</summary>
		internal static int Number(object value, int fallback)
		{
			return value is int || value is Enum || value is short || value is long ? Convert.ToInt32(value) : fallback;
		}

		private int MoveLines(int count)
		{
			int position = Body.LineOf(count < 0 ? Start : End);
			int moved = 0;
			for (; moved < count; moved++)
			{
				int next = Body.LineEnd(position) + 1;
				if (next > Body.LastPosition) break;
				position = next;
			}
			for (; moved > count; moved--)
			{
				if (position == 0) break;
				position = Body.LineOf(position - 1);
			}
			Set(position, position);
			return Math.Abs(moved);
		}

		/// <summary>Pastes what the clipboard holds at the selection, as an OLE object.</summary>
		public void Paste()
		{
			_document.Shapes.AddPasted(Range, false, true);
		}

		/// <summary>
		/// Pastes what the clipboard holds at the selection: an OLE object for wdPasteOLEObject, else a picture; floating
		/// over the text for wdFloatOverText, else in line with it. The pasted shape is selected.
		/// </summary>
		public void PasteSpecial(ref object IconIndex, ref object Link, ref object Placement, ref object DisplayAsIcon,
			ref object DataType, ref object IconFileName, ref object IconLabel)
		{
			bool asPicture = DataType is WdPasteDataType type && type != WdPasteDataType.wdPasteOLEObject;
			bool floating = Placement is WdOLEPlacement placement && placement == WdOLEPlacement.wdFloatOverText;
			_document.Shapes.AddPasted(Range, asPicture, floating);
		}
	}

	/// <summary>A span of a document's (or cell's, or text box's) text.</summary>
	public class Range
	{
		internal readonly TextBody Body;

		internal Range(TextBody body, int start, int end)
		{
			Body = body;
			Start = start;
			End = end;
		}

		public int Start { get; private set; }

		public int End { get; private set; }

		public TextRetrievalMode TextRetrievalMode { get; } = new TextRetrievalMode();

		public Font Font => new Font(Body);

		/// <summary>
		/// The text; hidden text only with TextRetrievalMode.IncludeHiddenText. A whole cell ends with "\r\a". Setting it
		/// replaces the range's text, and the range then covers the new text.
		/// </summary>
		public string Text
		{
			get
			{
				if (Body.Hidden != 0 && !TextRetrievalMode.IncludeHiddenText) return "";
				int start = Math.Min(Start, Body.Length);
				string text = Body.Text.ToString(start, Math.Min(End, Body.Length) - start);
				return start == 0 && End >= Body.Length ? text + Body.EndMark : text;
			}
			set
			{
				Body.Replace(Start, Math.Min(End, Body.Length), value ?? "");
				End = Start + (value ?? "").Length;
			}
		}

		/// <summary>The inline shapes within the range.</summary>
		public InlineShapes InlineShapes => new InlineShapes(Body.Inline.FindAll(s => s.Position >= Start && s.Position <= End));

		/// <summary>Selects the range in its document.</summary>
		public void Select()
		{
			if (Body == Body.Document.Body) Body.Document.Selection.Set(Start, End);
		}
	}

	/// <summary>Whether a range's Text includes hidden text.</summary>
	public class TextRetrievalMode
	{
		internal TextRetrievalMode() { }

		public bool IncludeHiddenText { get; set; }
	}

	/// <summary>The font of a range; the stand-in keeps only Hidden.</summary>
	public class Font
	{
		private readonly TextBody _body;

		internal Font(TextBody body)
		{
			_body = body;
		}

		public int Hidden
		{
			get { return _body.Hidden; }
			set { _body.Hidden = value; _body.Document.Changed(); }
		}
	}

	/// <summary>The inline shapes of a range, 1-based.</summary>
	public class InlineShapes
	{
		private readonly List<InlineShape> _shapes;

		internal InlineShapes(List<InlineShape> shapes)
		{
			_shapes = shapes;
		}

		public int Count => _shapes.Count;

		public InlineShape this[int Index] => _shapes[Index - 1];
	}

	/// <summary>A shape that sits in the text like a character.</summary>
	public class InlineShape
	{
		internal readonly TextBody Body;
		internal readonly ShapeState State = new ShapeState();
		internal int Position;

		internal InlineShape(TextBody body, int position)
		{
			Body = body;
			Position = position;
		}

		/// <summary>Turns the inline shape into a floating shape of the document, anchored where it stood.</summary>
		public Shape ConvertToShape()
		{
			Document document = Body.Document;
			Body.Inline.Remove(this);
			int anchor = Body == document.Body ? Position : 0;
			Shape shape = document.Shapes.Create(State.Type, anchor);
			State.CopyTo(shape.State);
			document.Changed();
			return shape;
		}
	}

	/// <summary>The tables of a document, 1-based.</summary>
	public class Tables
	{
		private readonly Document _document;

		internal Tables(Document document)
		{
			_document = document;
		}

		public int Count => _document.TableList.Count;

		public Table this[int Index] => _document.TableList[Index - 1];
	}

	/// <summary>A table; each cell holds its own text.</summary>
	public class Table
	{
		internal readonly TextBody[,] Cells;

		internal Table(Document document, int rows, int columns)
		{
			Cells = new TextBody[rows, columns];
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < columns; c++)
					Cells[r, c] = new TextBody(document, "", "\r\a");
			Rows = new Rows(rows);
			Columns = new Columns(columns);
		}

		public Rows Rows { get; }

		public Columns Columns { get; }

		/// <summary>The cell at a 1-based row and column.</summary>
		public Cell Cell(int Row, int Column)
		{
			if (Row < 1 || Row > Rows.Count || Column < 1 || Column > Columns.Count)
				throw new COMException("The requested member of the collection does not exist.");
			return new Cell(Cells[Row - 1, Column - 1]);
		}
	}

	public class Rows
	{
		internal Rows(int count) { Count = count; }

		public int Count { get; }
	}

	public class Columns
	{
		internal Columns(int count) { Count = count; }

		public int Count { get; }
	}

	/// <summary>A table cell.</summary>
	public class Cell
	{
		private readonly TextBody _body;

		internal Cell(TextBody body)
		{
			_body = body;
		}

		public Range Range => new Range(_body, 0, _body.Length);
	}
}
