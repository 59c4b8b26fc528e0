namespace BelraBex
{
	#region EnumFindProjectStatus
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("7E4C57EA-5061-31D5-AA8B-12F518B3066C")]
	public enum EnumFindProjectStatus
	{
		/// <summary>
		/// Zero is success, so a default-initialized status reads as success.
		/// </summary>
		FIND_PROJECT_SUCCESS = 0,
		FIND_PROJECT_NO_PROJECT_SOURCE = 1,
		FIND_PROJECT_NO_PROJECT = 2,
		FIND_PROJECT_USER_CANCEL_CONNECT = 3
	}
	#endregion
}
