// Stand-in for the BI server's PDF export of a report (the MWSPDF attachment of an execution): a plain
// PDF 1.4 file written here without a PDF library. Each page is text in the standard Courier font: the
// report's name, the column titles (the attributes, then the metrics) and up to RowsPerPage rows, each
// value in the metric's number format and padded to its column's width.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BIServer
{
	internal static class ReportPdf
	{
		private const int RowsPerPage = 60;

		/// <summary>The report's rows as a PDF file of one or more letter-size pages.</summary>
		internal static byte[] Write(ObjectNode report, List<string[]> rows)
		{
			GridData grid = report.Grid;
			int attributes = grid.Attributes.Count;
			List<string[]> lines = new List<string[]> { grid.Attributes.Select(a => a.Name).Concat(grid.Metrics.Select(m => m.Name)).ToArray() };
			lines.AddRange(rows.Select(r => r.Take(attributes).Concat(grid.Metrics.Select((m, i) => ReportResults.FormatValue(m, r[attributes + i]))).ToArray()));
			int[] widths = Enumerable.Range(0, lines[0].Length).Select(c => lines.Max(l => l[c].Length)).ToArray();
			List<string> text = lines.Select(l => string.Join("  ", l.Select((v, c) => c < attributes ? v.PadRight(widths[c]) : v.PadLeft(widths[c])))).ToList();

			// Objects 1 to 3: the catalog, the page tree and the font; then each page and its content.
			List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
			List<string> pages = new List<string>();
			for (int first = 1; first == 1 || first < text.Count; first += RowsPerPage)
			{
				StringBuilder content = new StringBuilder("BT /F1 14 Tf 40 750 Td (" + Escape(report.Name) + ") Tj /F1 9 Tf 11 TL 0 -14 Td (" + Escape(text[0]) + ") Tj");
				foreach (string line in text.Skip(first).Take(RowsPerPage))
					content.Append(" (").Append(Escape(line)).Append(") '");
				content.Append(" ET");
				pages.Add((objects.Count + 1).ToString(CultureInfo.InvariantCulture) + " 0 R");
				objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2).ToString(CultureInfo.InvariantCulture) + " 0 R >>");
				objects.Add("<< /Length " + content.Length.ToString(CultureInfo.InvariantCulture) + " >>\nstream\n" + content + "\nendstream");
			}
			objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", pages) + "] /Count " + pages.Count.ToString(CultureInfo.InvariantCulture) + " >>";

			// The file, with the cross-reference table of each object's byte offset.
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (int offset in offsets)
				pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			// One byte a character (Latin-1, close to WinAnsi), so the offsets above are byte offsets.
			return Encoding.GetEncoding("iso-8859-1").GetBytes(pdf.ToString());
		}

		/// <summary>A PDF string literal's text: backslashes and parentheses escaped.</summary>
		private static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
		}
	}
}
