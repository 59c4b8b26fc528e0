// Part of the stand-in for the Office host programs: the clipboard that Copy in one stand-in application fills and
// Paste in another reads (a copied Excel range or chart, or a picture of it).
namespace Microsoft.Office.Core
{
	internal static class OfficeClipboard
	{
		/// <summary>What was copied last: an Excel Range, Chart or ChartObject (or null).</summary>
		internal static object Content;

		/// <summary>True when it was copied as a picture (CopyPicture) rather than as data.</summary>
		internal static bool AsPicture;

		/// <summary>True when an Excel range was cut: the next paste moves it.</summary>
		internal static bool Cut;
	}
}
