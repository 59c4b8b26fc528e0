namespace BelraBex
{
	#region EnumDynamicDateType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("75BC30D8-4706-469a-A2D6-6FF401D68595")]
	public enum EnumDynamicDateType
	{
		DYNAMIC_DATE_END                = 0,
		DYNAMIC_DATE_BEGINNING          = 1,
		/// <summary>
		/// Shares value 1 with BEGINNING, so converting 1 to a name cannot tell them apart.
		/// </summary>
		DYNAMIC_DATE_NOW				= 1,
		DYNAMIC_DATE_TODAY              = 2,
		DYNAMIC_DATE_WEEK               = 4,
		DYNAMIC_DATE_MONTH              = 5,
		DYNAMIC_DATE_YEAR               = 6,
		DYNAMIC_DATE_SUNDAY				= 7,
		DYNAMIC_DATE_MONDAY				= 8,
		DYNAMIC_DATE_TUESDAY			= 9,
		DYNAMIC_DATE_WEDNESDAY			= 10,
		DYNAMIC_DATE_THURSDAY			= 11,
		DYNAMIC_DATE_FRIDAY				= 12,
		DYNAMIC_DATE_SATURDAY			= 13,
		DYNAMIC_DATE_NOTDYNAMICTIME		= -100,
		DYNAMIC_DATE_INVALIDTIME		= -101,
		/// <summary>
		/// These three are powers of two beyond 13, so they never collide with the values above.
		/// </summary>
		DYNAMIC_DATE_STATICDATE			= 32,
		DYNAMIC_DATE_DYNAMICHOUR		= 64,
		DYNAMIC_DATE_DYNAMICMINUTE		= 128
	}
	#endregion
}
