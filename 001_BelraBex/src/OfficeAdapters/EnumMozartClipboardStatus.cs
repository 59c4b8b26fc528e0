namespace OfficeAdapters
{
	/// <summary>
	/// Whether the objects on the MozartClipboard were copied or cut, which decides whether a
	/// paste copies or moves them.
	/// </summary>
	internal enum EnumMozartClipboardStatus
	{
		BEING_COPIED,
		BEING_CUT
	}
}
