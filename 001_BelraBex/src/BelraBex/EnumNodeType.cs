/*
 * Node kinds with values one through six and then ten; none is zero, so the type's default matches
 * no member.
 */
namespace BelraBex
{
	#region EnumNodeType
	[System.Runtime.InteropServices.GuidAttribute("A368FC35-93F2-3184-8455-39E8298F6248")]
	public enum EnumNodeType
	{
		NODE_TYPE_FORM_SHORTCUT = ( int ) 1,
		NODE_TYPE_ELEMENTS = ( int ) 2,
		NODE_TYPE_CONSTANT = ( int ) 3,
		NODE_TYPE_OPERATOR = ( int ) 4,
		NODE_TYPE_SHORTCUT = ( int ) 5,
		NODE_TYPE_TIME = ( int ) 6,
		NODE_TYPE_BIG_DECIMAL = ( int ) 10
	}
	#endregion
}
