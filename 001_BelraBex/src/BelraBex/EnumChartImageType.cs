using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BelraBex
{
	#region EnumChartImageType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[Guid( "3839D5CE-ACF9-49b7-A764-EF22172B7511" )]
	[TypeConverterAttribute( "BelraBex.ChartImageTypeEnumConverter" )]
	public enum EnumChartImageType
	{
		/// <summary>
		/// No member has value 1, so casting 1 to this type gives an unnamed value.
		/// </summary>
		CHART_IMAGE_TYPE_JPEG = 0,
		CHART_IMAGE_TYPE_PNG = 2,
		CHART_IMAGE_TYPE_BMP = 3,
		CHART_IMAGE_TYPE_DEFAULT = 4
	}
	#endregion
}
