// Stand-in for the vendor's Office constants library (EVRELOROfficeXL.Constants): the cell data types
// the report XML carries.
namespace EVRELOROfficeXL.Constants
{
	public enum EnumMDataType
	{
		MDATATYPE_INTEGER = 1,
		MDATATYPE_MDOUBLE = 2,
		MDATATYPE_STRING = 3,
		MDATATYPE_DATE = 4,
		MDATATYPE_DATETIME = 5,
		MDATATYPE_MBIG_DECIMAL = 6,
		MDATATYPE_HTML_BLOB = 7,
		MDATATYPE_IMAGE = 8
	}
}
