using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BelraBex
{
	#region EnumDisplayStatus
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[Guid( "67DAEFD0-D747-40e9-B3D3-516C10A0B457" )]
	[TypeConverterAttribute( "BelraBex.DisplayStatusEnumConverter" )]
	public enum EnumDisplayStatus
	{
		// Constants
		DISPLAY_STATUS_NONE = 0,
		/// <summary>
		/// A default-initialized value is 0, which is DISPLAY_STATUS_NONE above.
		/// </summary>
		DISPLAY_STATUS_FULL = 1,
		DISPLAY_STATUS_PARTIAL = 2
	}
	#endregion
}
