// Part of the stand-in for Microsoft Excel (not the real thing): opening a web page as a workbook, as Excel opens an
// HTML file (whatever its extension): one sheet, named by the page's Excel workbook block (x:Name) or else after the
// file; each table row becomes a sheet row (a cell spanning columns takes its first one), a line break between
// tables an empty row; cell text that reads as a number becomes a number.
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
	internal static class ExcelHtml
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

		/// <summary>Whether the file is a web page rather than a workbook file.</summary>
		internal static bool IsHtml(string path)
		{
			string text = File.ReadAllText(path);
			return Regex.IsMatch(text, @"^\s*(<!DOCTYPE\s+html|<html)", Options);
		}

		internal static Workbook Load(Application app, string path)
		{
			string text = File.ReadAllText(path);
			var wb = new Workbook(app, Path.GetFileName(path)) { Path = Path.GetDirectoryName(path) };
			Match named = Regex.Match(text, @"<x:Name>(.*?)</x:Name>", Options);
			string name = named.Success ? WebUtility.HtmlDecode(named.Groups[1].Value.Trim()) : Path.GetFileNameWithoutExtension(path);
			var ws = new Worksheet(wb, name.Length > 31 ? name.Substring(0, 31) : name);
			wb.SheetList.Add(ws);
			Match body = Regex.Match(text, @"<body[^>]*>(.*)</body>", Options);
			int row = 0;
			foreach (Match part in Regex.Matches(body.Success ? body.Groups[1].Value : text, @"<tr\b[^>]*>(.*?)</tr>|<br\s*/?>", Options))
			{
				row++;
				int column = 1;
				foreach (Match cell in Regex.Matches(part.Groups[1].Value, @"<t([dh])\b([^>]*)>(.*?)</t\1>", Options))
				{
					string value = WebUtility.HtmlDecode(Regex.Replace(cell.Groups[3].Value, "<[^>]*>", string.Empty)).Trim();
					double number;
					if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						ws.SetCellValue(row, column, number);
					else if (value.Length > 0)
						ws.SetCellValue(row, column, value);
					Match span = Regex.Match(cell.Groups[2].Value, @"colspan\s*=\s*""?(\d+)", Options);
					column += span.Success ? int.Parse(span.Groups[1].Value, CultureInfo.InvariantCulture) : 1;
				}
			}
			wb.SetActiveSheet(ws);
			return wb;
		}
	}
}
