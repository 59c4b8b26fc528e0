// Part of the stand-in for Microsoft Word (not the real thing): the stand-in's own document file, a simple XML that
// holds the text (paragraphs), the floating shapes (kind, name, position, size, alternative text, text, picture,
// pasted content), the inline shapes and the tables, so that a saved document opens again with its placed reports.
using System.Text;
using System.Xml;

namespace Microsoft.Office.Interop.Word
{
	internal static class WordFile
	{
		/// <summary>
		/// Writes the document as plain XML of the stub's own, even when the file name ends in
		/// .docx; real Word writes a zipped Office Open XML package there.
		/// </summary>
		internal static void Save(Document document, string fileName)
		{
			using (XmlWriter w = ShapeState.CreateWriter(fileName))
			{
				w.WriteStartElement("wordDocument");
				w.WriteAttributeString("nextShapeId", document.NextShapeId.ToString());
				WriteBody(w, document.Body);
				foreach (Shape shape in document.ShapeList)
				{
					shape.State.Write(w, "shape", shape.HasText ? shape.TextBody.Text.ToString() : null,
						"anchor", shape.AnchorPosition.ToString(), "wrap", ((int)shape.WrapFormat.Type).ToString());
				}
				foreach (Table table in document.TableList)
				{
					w.WriteStartElement("table");
					w.WriteAttributeString("rows", table.Rows.Count.ToString());
					w.WriteAttributeString("columns", table.Columns.Count.ToString());
					for (int r = 0; r < table.Rows.Count; r++)
						for (int c = 0; c < table.Columns.Count; c++)
						{
							w.WriteStartElement("cell");
							w.WriteAttributeString("row", (r + 1).ToString());
							w.WriteAttributeString("column", (c + 1).ToString());
							w.WriteAttributeString("hidden", table.Cells[r, c].Hidden.ToString());
							WriteBody(w, table.Cells[r, c]);
							w.WriteEndElement();
						}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		/// <summary>Writes a text as paragraphs ('\r' ends one, '\f' ends one with a page break) and its inline shapes.</summary>
		private static void WriteBody(XmlWriter w, TextBody body)
		{
			string text = body.Text.ToString();
			int start = 0;
			for (int i = 0; i <= text.Length; i++)
			{
				if (i < text.Length && text[i] != '\r' && text[i] != '\f') continue;
				if (i == text.Length && start == i) break;
				w.WriteStartElement("p");
				if (i < text.Length && text[i] == '\f') w.WriteAttributeString("pageBreak", "true");
				if (i == text.Length) w.WriteAttributeString("open", "true");
				w.WriteString(text.Substring(start, i - start));
				w.WriteEndElement();
				start = i + 1;
			}
			foreach (InlineShape inline in body.Inline)
			{
				inline.State.Write(w, "inlineShape", null, "position", inline.Position.ToString());
			}
		}

		/// <summary>
		/// Reads only that XML; a .docx that real Word saved is a zip package, so XmlDocument.Load
		/// throws on it here, where Word would open it.
		/// </summary>
		internal static void Load(Document document, string fileName)
		{
			var xml = new XmlDocument();
			xml.Load(fileName);
			XmlElement root = xml.DocumentElement;
			document.NextShapeId = int.Parse(root.GetAttribute("nextShapeId"));
			ReadBody(root, document.Body);
			foreach (XmlElement e in root.SelectNodes("shape"))
			{
				var shape = new Shape(document, int.Parse(e.GetAttribute("anchor")));
				shape.State.Read(e);
				shape.WrapFormat.Type = (WdWrapType)int.Parse(e.GetAttribute("wrap"));
				if (e["text"] != null) shape.TextBody.Text.Append(e["text"].InnerText);
				document.ShapeList.Add(shape);
			}
			foreach (XmlElement e in root.SelectNodes("table"))
			{
				var table = new Table(document, int.Parse(e.GetAttribute("rows")), int.Parse(e.GetAttribute("columns")));
				foreach (XmlElement cell in e.SelectNodes("cell"))
				{
					TextBody body = table.Cells[int.Parse(cell.GetAttribute("row")) - 1, int.Parse(cell.GetAttribute("column")) - 1];
					body.Hidden = int.Parse(cell.GetAttribute("hidden"));
					ReadBody(cell, body);
				}
				document.TableList.Add(table);
			}
			document.Saved = true;
		}

		private static void ReadBody(XmlElement parent, TextBody body)
		{
			var text = new StringBuilder();
			foreach (XmlElement p in parent.SelectNodes("p"))
			{
				text.Append(p.InnerText);
				if (p.GetAttribute("open") != "true") text.Append(p.GetAttribute("pageBreak") == "true" ? '\f' : '\r');
			}
			body.Text.Clear().Append(text);
			foreach (XmlElement e in parent.SelectNodes("inlineShape"))
			{
				var inline = new InlineShape(body, int.Parse(e.GetAttribute("position")));
				inline.State.Read(e);
				body.Inline.Add(inline);
			}
		}
	}
}
