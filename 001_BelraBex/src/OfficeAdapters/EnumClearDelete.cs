namespace OfficeAdapters
{
	/// <summary>
	/// What is done to a placed report: its whole rendering cleared, only its data cleared, or the
	/// report deleted from the document with its persisted information.
	/// </summary>
	internal enum EnumClearDelete
	{
		CLEAR_ALL,
		CLEAR_DATA,
		DELETE_ALL
	}
}
