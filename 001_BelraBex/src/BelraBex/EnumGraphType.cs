using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
	#region EnumGraphType
	/// <summary>
	/// Graph type of a report that has none: the zero value of EnumMWSGraphType, which an execute
	/// result without a graph leaves in ReportInstance.GraphType.
	/// </summary>
	internal struct EnumGraphType
	{
		internal const EnumMWSGraphType GRAPH_TYPE_NONE = 0;
	}
	#endregion
}
