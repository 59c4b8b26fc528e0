/*
 * Internal view choices, numbered one through seven with no gaps.
 */
namespace BelraBex
{
	#region EnumDefaultView
	internal enum EnumDefaultView
	{
		MY_REPORTS = 1,
		SHARED_REPORTS = 2,
		REPORTS_LIST = 3,
		HISTORY_LIST = 4,
		PROJECTS = 5,
		CREATE_REPORT = 6,
		CREATE_DOCUMENT = 7
	}
	#endregion
}
