namespace OfficeAdapters
{
	/// <summary>
	/// The export page option a Block persists as an int: all pages (0) or the current page (1),
	/// the values Block.TranslateVal maps to the web-service result flags.
	/// </summary>
	internal enum EnumExportingPageOption
	{
		ALLPAGES = 0,
		CURRENTPAGE = 1
	}
}
