 
namespace BelraBex
{
	#region Common Reporting Constants

	// The various states a RefreshReportPort thread can be in
	internal struct ReportingState
	{
		/// <summary>
		/// Powers of two, so states can be combined or tested as bit flags.
		/// </summary>
		public const int STATE_INITIAL = 1;		
		public const int STATE_REFRESHING = 2;
		public const int STATE_UPDATING_PERSISTENCE = 4;
	}

    #endregion
}
