namespace BelraBex
{
	#region EnumMOIAggregationType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("9966F550-B37C-3369-AF78-69D99E0208BD")]
	public enum EnumMOIAggregationType
	{
		/// <summary>
		/// Begin and End come in pairs: 2 and 3 for fact, 4 and 5 for lookup. Reserved is the
		/// default 0.
		/// </summary>
		MOIAggregationTypeReserved = 0,
		MOIAggregationTypeNormal = 1,
		MOIAggregationTypeBeginFact = 2,
		MOIAggregationTypeEndFact = 3,
		MOIAggregationTypeBeginLookup = 4,
		MOIAggregationTypeEndLookup = 5
	}
	#endregion
}
