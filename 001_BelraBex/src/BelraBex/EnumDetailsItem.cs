/*
 * Report and export detail items, numbered from zero by position, so inserting a member renumbers
 * every later one.
 */
using System.ComponentModel;

namespace BelraBex
{
	#region EnumDetailsItem
	[TypeConverterAttribute( "BelraBex.DetailsItemEnumConverter" )]
	public enum EnumDetailsItem
	{
		REPORT_TITLE = 0,
		REPORT_DESCRIPTION,
		REPORT_FILTER,
		LAST_UPDATE_TIME,
		REPORT_DATA,
		REPORT_LIMITS,
		PAGE_DETAILS,
		PROJECT_HEADER,
		PROJECT_FOOTER,
		EXPORT_HEADER,
		EXPORT_FOOTER
	}
	#endregion
}
