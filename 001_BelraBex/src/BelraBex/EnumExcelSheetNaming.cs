namespace BelraBex
{
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("FE3F6E4B-6110-470e-8BCA-3B90AFEE7332")]
	public enum EnumExcelSheetNaming
	{
		/// <summary>
		/// Later members count up: SPEC is 2, REPORT_SPEC 3, SPEC_REPORT 4.
		/// </summary>
		SHEET_NAMING_REPORT = 1,
		SHEET_NAMING_SPEC,
		SHEET_NAMING_REPORT_SPEC,
		SHEET_NAMING_SPEC_REPORT
	}
}
