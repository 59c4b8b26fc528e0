namespace BelraBex
{
	#region EnumExpressionType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("63B39E17-913E-37E1-9502-77841C3A906B")]
	public enum EnumExpressionType
	{
		/// <summary>
		/// The int casts change nothing. Values are sparse, so 3, 4, 7, 8, 9 and 15 to 21 name no
		/// member.
		/// </summary>
		EXPRESSION_TYPE_GENERIC = ( int ) 1,
		EXPRESSION_TYPE_SINGLE_FORMQUAL = ( int ) 2,
		EXPRESSION_TYPE_FILTER_LIST_QUAL = ( int ) 5,
		EXPRESSION_TYPE_FILTER_ATTRFORM_LIST_QUAL = ( int ) 6,
		EXPRESSION_TYPE_SINGLE_METRICQUAL = ( int ) 10,
		EXPRESSION_TYPE_MULTI_METRICQUAL = ( int ) 11,
		EXPRESSION_TYPE_FILTER_METRICQUAL = ( int ) 12,
		EXPRESSION_TYPE_FILTER_EMBEDDEDQUAL = ( int ) 13,
		EXPRESSION_TYPE_SINGLE_FILTERBRANCHQUAL = ( int ) 14,
		EXPRESSION_TYPE_MDX_SAP = ( int ) 22
	}
	#endregion
}
