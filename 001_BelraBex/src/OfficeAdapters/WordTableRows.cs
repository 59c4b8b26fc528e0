namespace OfficeAdapters
{
	/// <summary>
	/// Layout of the Word table a pre-version 6 report was kept in (PersistWord.LoadVersionPre6):
	/// the report in the first row, the shape kept with it in the second, the persistence XML in
	/// the third, all in one data column. Word's table rows and columns are 1-based.
	/// </summary>
	internal static class WordTableRows
	{
		internal const int WORD_TABLE_ROW_REPORT = 1;
		internal const int WORD_TABLE_ROW_KEEP_WITH_REPORT = 2;
		internal const int WORD_TABLE_ROW_PERSISTENCE = 3;
		internal const int WORD_TABLE_COLUMN_DATA = 1;
		internal const int WORD_TABLE_NUM_ROWS = 3;
		internal const int WORD_TABLE_NUM_COLUMNS = 1;
	}
}
