namespace BelraBex
{
	#region EnumXmlExpressionType
	/// <summary>
	/// Expression types ("et") written on the constant "nd" nodes of a prompt answer expression. A
	/// constant operand is a generic expression (EnumExpressionType.EXPRESSION_TYPE_GENERIC).
	/// </summary>
	internal enum EnumXmlExpressionType
	{
		XML_EXPRESSION_CONSTANT = ( int ) EnumExpressionType.EXPRESSION_TYPE_GENERIC
	}
	#endregion
}
