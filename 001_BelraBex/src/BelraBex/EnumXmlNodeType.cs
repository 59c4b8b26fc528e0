namespace BelraBex
{
	#region EnumXmlNodeType
	/// <summary>
	/// Node types ("nt") written on the "nd" nodes of a prompt answer expression. The numbers are
	/// those EnumNodeType reads back: 4 is an operator node, 2 an element list, and the constant
	/// nodes are read as constant (3) or time (6) nodes, which take the value from the node text.
	/// </summary>
	internal enum EnumXmlNodeType
	{
		XML_NODE_UID = ( int ) EnumNodeType.NODE_TYPE_ELEMENTS,
		XML_NODE_CONSTANT_CHAR = ( int ) EnumNodeType.NODE_TYPE_CONSTANT,
		XML_NODE_CONSTANT_WIDE_CHAR = ( int ) EnumNodeType.NODE_TYPE_CONSTANT,
		XML_NODE_BINARY_OPERATOR = ( int ) EnumNodeType.NODE_TYPE_OPERATOR,
		XML_NODE_CONSTANT_FLOATING = ( int ) EnumNodeType.NODE_TYPE_TIME
	}
	#endregion
}
