// Part of the stand-in for Microsoft PowerPoint (not the real thing): the stand-in's own presentation file, a simple
// XML that holds the slides (ID, layout) and their shapes (kind, ID, name, position, size, alternative text, text,
// picture, pasted content), so that a saved presentation opens again with its placed reports.
using System.Xml;

namespace Microsoft.Office.Interop.PowerPoint
{
	internal static class PowerPointFile
	{
		internal static void Save(Presentation presentation, string fileName)
		{
			using (XmlWriter w = ShapeState.CreateWriter(fileName))
			{
				w.WriteStartElement("presentation");
				w.WriteAttributeString("nextSlideId", presentation.NextSlideId.ToString());
				w.WriteAttributeString("nextShapeId", presentation.NextShapeId.ToString());
				w.WriteAttributeString("slideWidth", XmlConvert.ToString(presentation.PageSetup.SlideWidth));
				w.WriteAttributeString("slideHeight", XmlConvert.ToString(presentation.PageSetup.SlideHeight));
				foreach (Slide slide in presentation.SlideList)
				{
					w.WriteStartElement("slide");
					w.WriteAttributeString("id", slide.SlideID.ToString());
					w.WriteAttributeString("layout", ((int)slide.Layout).ToString());
					foreach (Shape shape in slide.ShapeList)
						shape.State.Write(w, "shape", shape.Text);
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		internal static void Load(Presentation presentation, string fileName)
		{
			var xml = new XmlDocument();
			xml.Load(fileName);
			XmlElement root = xml.DocumentElement;
			presentation.NextSlideId = int.Parse(root.GetAttribute("nextSlideId"));
			presentation.NextShapeId = int.Parse(root.GetAttribute("nextShapeId"));
			presentation.PageSetup.SlideWidth = XmlConvert.ToSingle(root.GetAttribute("slideWidth"));
			presentation.PageSetup.SlideHeight = XmlConvert.ToSingle(root.GetAttribute("slideHeight"));
			foreach (XmlElement e in root.SelectNodes("slide"))
			{
				var slide = new Slide(presentation, int.Parse(e.GetAttribute("id")), (PpSlideLayout)int.Parse(e.GetAttribute("layout")));
				foreach (XmlElement s in e.SelectNodes("shape"))
				{
					var shape = new Shape(slide);
					shape.State.Read(s);
					shape.Text = s["text"]?.InnerText;
					slide.ShapeList.Add(shape);
				}
				presentation.SlideList.Add(slide);
			}
			presentation.Saved = Microsoft.Office.Core.MsoTriState.msoTrue;
		}
	}
}
