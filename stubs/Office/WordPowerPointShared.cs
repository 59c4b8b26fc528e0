// Part of the stand-in for Microsoft Word and PowerPoint (not the real thing): what a Word shape and a PowerPoint
// shape share (kind, position, size, alternative text, picture, pasted content) and how it is written to and read
// from the stand-in's own document files (a simple XML of its own).
using System;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop
{
	/// <summary>The state of one shape of a Word document or PowerPoint slide.</summary>
	internal class ShapeState
	{
		internal string Name = "";
		internal int Id;
		internal MsoShapeType Type = MsoShapeType.msoAutoShape;
		internal float Left, Top, Width, Height;
		internal string AlternativeText = "";
		internal MsoTriState Visible = MsoTriState.msoTrue;
		internal MsoTriState LockAspectRatio = MsoTriState.msoFalse;
		/// <summary>The OLE class (ProgID) of an OLE object or control.</summary>
		internal string ProgId = "";
		/// <summary>The live OLE object (an Excel workbook, a Flash control), not kept in the file.</summary>
		internal object OleObject;
		/// <summary>What was pasted (an Excel Range, Chart or ChartObject), not kept in the file.</summary>
		internal object Content;
		/// <summary>A readable account of the pasted content, kept in the file.</summary>
		internal string ContentText = "";
		/// <summary>The bytes of a picture added from a file.</summary>
		internal byte[] Picture;
		internal string SourceFile = "";

		/// <summary>Sets the size; with the aspect ratio locked, changing one side scales the other.</summary>
		internal void SetWidth(float value)
		{
			if (LockAspectRatio == MsoTriState.msoTrue && Width > 0) Height = Height * value / Width;
			Width = value;
		}

		internal void SetHeight(float value)
		{
			if (LockAspectRatio == MsoTriState.msoTrue && Height > 0) Width = Width * value / Height;
			Height = value;
		}

		/// <summary>Reads a picture file into the shape; width and height below 0 take the picture's own size in points.</summary>
		internal void LoadPicture(string fileName, float width, float height)
		{
			Picture = File.ReadAllBytes(fileName);
			SourceFile = fileName;
			Type = MsoShapeType.msoPicture;
			if (width < 0 || height < 0)
			{
				using (var stream = new MemoryStream(Picture))
				using (var image = Image.FromStream(stream))
				{
					if (width < 0) width = image.Width * 72f / image.HorizontalResolution;
					if (height < 0) height = image.Height * 72f / image.VerticalResolution;
				}
			}
			Width = width;
			Height = height;
		}

		/// <summary>
		/// Makes the shape hold what the clipboard holds: an embedded OLE object (the Excel workbook behind the copied
		/// range or chart) unless asPicture, else a picture of it. Throws as Office does when the clipboard is empty.
		/// </summary>
		internal void PasteFromClipboard(bool asPicture)
		{
			object content = OfficeClipboard.Content;
			if (content == null) throw new COMException("The clipboard is empty or contains data which may not be pasted here.");
			asPicture |= OfficeClipboard.AsPicture;
			Content = content;
			ContentText = PastedContent.Describe(content);
			SizeF size = PastedContent.SizeOf(content);
			Width = size.Width;
			Height = size.Height;
			if (asPicture)
			{
				Type = MsoShapeType.msoPicture;
			}
			else
			{
				Type = MsoShapeType.msoEmbeddedOLEObject;
				ProgId = PastedContent.ProgIdOf(content);
				OleObject = PastedContent.WorkbookOf(content);
			}
		}

		/// <summary>Creates an OLE object or control of the given class; a Flash control gets a live Flash object.</summary>
		internal void CreateOle(string progId, MsoShapeType type)
		{
			Type = type;
			ProgId = progId ?? "";
			if (ProgId.StartsWith("ShockwaveFlash.ShockwaveFlash", StringComparison.OrdinalIgnoreCase))
				OleObject = new ShockwaveFlashObjects.ShockwaveFlash();
		}

		/// <summary>Copies what a new shape takes over from this one (ConvertToShape).</summary>
		internal ShapeState CopyTo(ShapeState target)
		{
			target.Type = Type; target.Left = Left; target.Top = Top; target.Width = Width; target.Height = Height;
			target.AlternativeText = AlternativeText; target.Visible = Visible; target.LockAspectRatio = LockAspectRatio;
			target.ProgId = ProgId; target.OleObject = OleObject; target.Content = Content; target.ContentText = ContentText;
			target.Picture = Picture; target.SourceFile = SourceFile;
			return target;
		}

		/// <summary>Writes the shape as one element; extra holds more attribute names and values.</summary>
		internal void Write(XmlWriter w, string elementName, string text, params string[] extra)
		{
			w.WriteStartElement(elementName);
			w.WriteAttributeString("name", Name);
			w.WriteAttributeString("id", Id.ToString());
			w.WriteAttributeString("kind", Type.ToString());
			w.WriteAttributeString("left", XmlConvert.ToString(Left));
			w.WriteAttributeString("top", XmlConvert.ToString(Top));
			w.WriteAttributeString("width", XmlConvert.ToString(Width));
			w.WriteAttributeString("height", XmlConvert.ToString(Height));
			w.WriteAttributeString("visible", Visible.ToString());
			w.WriteAttributeString("lockAspectRatio", LockAspectRatio.ToString());
			if (ProgId.Length > 0) w.WriteAttributeString("progId", ProgId);
			if (SourceFile.Length > 0) w.WriteAttributeString("sourceFile", SourceFile);
			for (int i = 0; i + 1 < extra.Length; i += 2) w.WriteAttributeString(extra[i], extra[i + 1]);
			w.WriteElementString("alternativeText", AlternativeText);
			if (text != null) w.WriteElementString("text", text);
			if (ContentText.Length > 0) w.WriteElementString("content", ContentText);
			if (Picture != null) w.WriteElementString("picture", Convert.ToBase64String(Picture));
			w.WriteEndElement();
		}

		internal void Read(XmlElement e)
		{
			Name = e.GetAttribute("name");
			Id = int.Parse(e.GetAttribute("id"));
			Type = (MsoShapeType)Enum.Parse(typeof(MsoShapeType), e.GetAttribute("kind"));
			Left = XmlConvert.ToSingle(e.GetAttribute("left"));
			Top = XmlConvert.ToSingle(e.GetAttribute("top"));
			Width = XmlConvert.ToSingle(e.GetAttribute("width"));
			Height = XmlConvert.ToSingle(e.GetAttribute("height"));
			Visible = (MsoTriState)Enum.Parse(typeof(MsoTriState), e.GetAttribute("visible"));
			LockAspectRatio = (MsoTriState)Enum.Parse(typeof(MsoTriState), e.GetAttribute("lockAspectRatio"));
			ProgId = e.GetAttribute("progId");
			SourceFile = e.GetAttribute("sourceFile");
			AlternativeText = e["alternativeText"]?.InnerText ?? "";
			ContentText = e["content"]?.InnerText ?? "";
			if (e["picture"] != null) Picture = Convert.FromBase64String(e["picture"].InnerText);
			CreateOle(ProgId, Type);
		}

		/// <summary>Writes an XML document to a file (text with its line breaks kept).</summary>
		internal static XmlWriter CreateWriter(string fileName)
		{
			return XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize });
		}
	}

	/// <summary>Reads what was copied to the stand-in's clipboard: an Excel Range, Chart or ChartObject.</summary>
	internal static class PastedContent
	{
		private static Excel.Chart ChartOf(object content) => content as Excel.Chart ?? (content as Excel.ChartObject)?.Chart;

		/// <summary>The copied cells (address, then one line of tab-separated values a row) or the chart's name and type.</summary>
		internal static string Describe(object content)
		{
			if (content is Excel.Range range)
			{
				var text = new StringBuilder((string)(object)range.Worksheet.Name + "!" + (string)(object)range.get_Address());
				object values = (object)range.Value2;
				if (values is object[,] cells)
				{
					for (int r = cells.GetLowerBound(0); r <= cells.GetUpperBound(0); r++)
					{
						text.Append('\n');
						for (int c = cells.GetLowerBound(1); c <= cells.GetUpperBound(1); c++)
							text.Append(c > cells.GetLowerBound(1) ? "\t" : "").Append(Convert.ToString(cells[r, c], CultureInfo.InvariantCulture));
					}
				}
				else text.Append('\n').Append(Convert.ToString(values, CultureInfo.InvariantCulture));
				return text.ToString();
			}
			Excel.Chart chart = ChartOf(content);
			return chart != null ? "Chart " + chart.Name + " (" + chart.ChartType + ")" : content.GetType().Name;
		}

		/// <summary>The size in points of the copied cells or chart.</summary>
		internal static SizeF SizeOf(object content)
		{
			if (content is Excel.Range range) return new SizeF(Convert.ToSingle((object)range.Width), Convert.ToSingle((object)range.Height));
			Excel.Chart chart = ChartOf(content);
			if (chart?.Parent != null) return new SizeF((float)chart.Parent.Width, (float)chart.Parent.Height);
			return new SizeF(720, 540);
		}

		internal static string ProgIdOf(object content) => content is Excel.Range ? "Excel.Sheet.12" : "Excel.Chart.8";

		/// <summary>The workbook the copied cells or chart belong to: what the embedded object opens as.</summary>
		internal static object WorkbookOf(object content)
		{
			if (content is Excel.Range range) return (object)range.Worksheet.Parent;
			return ChartOf(content)?.Workbook;
		}
	}
}
