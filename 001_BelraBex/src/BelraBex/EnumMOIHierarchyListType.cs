/*
 * Chooses what a hierarchy list holds: hierarchies, attributes or elements.
 */
namespace BelraBex
{
	#region EnumMOIHierarchyListType
	public enum EnumMOIHierarchyListType
	{
		MOIHierarchyListTypeHierarchies = 0,
		MOIHierarchyListTypeAttributes = 1,
		MOIHierarchyListTypeElements = 2
	}
	#endregion
}
