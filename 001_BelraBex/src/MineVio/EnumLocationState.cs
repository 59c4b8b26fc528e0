namespace MineVio
{
	/// <summary>
	/// State values that the report dialogs put into ReportingElement.State, which is an int bit
	/// set. Bit 2 marks a refresh (the display code tests State &amp; 2) and bit 4 marks a report
	/// whose persisted information is deleted and written again.
	/// </summary>
	internal static class EnumLocationState
	{
		/// <summary>
		/// The report's persisted information is being removed and written again after its
		/// properties changed. AssistExcel sets the same value (4) on the same path.
		/// </summary>
		internal const int LOCATION_STATE_DELETE = 4;
	}
}
