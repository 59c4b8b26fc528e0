namespace BelraBex
{
	#region EnumMOIPromptType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("4C16E744-8FC8-3A1B-B52A-3AC7E32B2528")]
	public enum EnumMOIPromptType
	{
		/// <summary>
		/// Starts at 1 and is sparse. The expression variants sit at 40 to 43, apart from
		/// Expression at 8.
		/// </summary>
		MOIPromptTypeBoolean = 1,
		MOIPromptTypeLong = 2,
		MOIPromptTypeString = 3,
		MOIPromptTypeDouble = 4,
		MOIPromptTypeDate = 5,
		MOIPromptTypeObject = 6,
		MOIPromptTypeElement = 7,
		MOIPromptTypeExpression = 8,
		MOIPromptTypeDimty = 13,
		MOIPromptTypeBigDecimal = 16,
		MOIPromptTypeMetricExpression = 40,
		MOIPromptTypeAttributeExpression = 41,
		MOIPromptTypeHierarchyExpression = 42,
		MOIPromptTypeSAPExpression = 43,
		/// <summary>
		/// Other names of the metric, attribute and hierarchy expression types: the prompt kinds
		/// whose answer is kept by the hierarchy prompt (Prompt.GetPromptAnswerString and
		/// ResetDefaultAnswer name them so).
		/// </summary>
		MOIPromptTypeMetric = MOIPromptTypeMetricExpression,
		MOIPromptTypeCustom = MOIPromptTypeAttributeExpression,
		MOIPromptTypeConstant = MOIPromptTypeHierarchyExpression
	}
	#endregion
}
