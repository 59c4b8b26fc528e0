/*
 * Unit kinds: Default is one, Reserved is zero, and the specific kinds run from minus one to minus
 * seven.
 */
namespace BelraBex
{
	#region EnumMOIDimtyUnitType
	[System.Runtime.InteropServices.GuidAttribute( "DAFFA285-B500-4b98-B59B-9EC2821B63F1" )]
	public enum EnumMOIDimtyUnitType : int
	{
		/// <summary>
		/// Default is declared first, but the zero value of this type is Reserved.
		/// </summary>
		MOIDimtyUnitTypeDefault = 1,
		MOIDimtyUnitTypeReserved = 0,
		MOIDimtyUnitTypeAttribute = -1,
		MOIDimtyUnitTypeDimension = -2,
		MOIDimtyUnitTypeReportLevel = -3,
		MOIDimtyUnitTypeReportBaseLevel = -4,
		MOIDimtyUnitTypeRole = -5,
		MOIDimtyUnitTypeCustomGroup = -6,
		MOIDimtyUnitTypeConsolidation = -7
	}
	#endregion
}
