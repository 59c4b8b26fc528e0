/*
 * Operator codes for expressions; each member has an explicit, non-contiguous value, so reordering
 * members changes no number.
 */
namespace BelraBex
{
	#region EnumMOIOperatorType
	// after being moved out of interface, a warning message is given on compilation which can
	// be fixed by adding guids
	[System.Runtime.InteropServices.GuidAttribute("AB7D73BB-6AFF-394A-8893-9B0D6CDC58F8")]
	public enum EnumMOIOperatorType
	{
		/// <summary>
		/// The only negative code, below NotDefined.
		/// </summary>
		MOIOperatorTypeGeneric = -2,
		/// <summary>
		/// Zero, so an unset field of this type reads as NotDefined.
		/// </summary>
		MOIOperatorTypeNotDefined = 0,
		MOIOperatorTypeEqual = 6,
		MOIOperatorTypeNotEqual = 7,
		MOIOperatorTypeGreater = 8,
		MOIOperatorTypeLess = 9,
		MOIOperatorTypeGreaterEqual = 10,
		MOIOperatorTypeLessEqual = 11,
		MOIOperatorTypeBetween = 17,
		MOIOperatorTypeLike = 18,
		MOIOperatorTypeAnd = 19,
		MOIOperatorTypeOr = 20,
		MOIOperatorTypeNot = 21,
		MOIOperatorTypeIn = 22,
		MOIOperatorTypeRank = 23,
		/// <summary>
		/// Negated forms such as NotLike and NotBetween are not adjacent to their positive forms,
		/// so no fixed offset links a pair.
		/// </summary>
		MOIOperatorTypeNotLike = 43,
		MOIOperatorTypeNotBetween = 44,
		MOIOperatorTypeIsNull = 54,
		MOIOperatorTypeIsNotNull = 55,
		MOIOperatorTypeNotIn = 57,
		MOIOperatorTypePercentile = 59,
		MOIOperatorTypeContains = 76,
		MOIOperatorTypeBeginsWith = 77,
		MOIOperatorTypeEndsWith = 78,
		MOIOperatorTypeNotContains = 79,
		MOIOperatorTypeNotBeginsWith = 80,
		MOIOperatorTypeNotEndsWith = 81,
		/// <summary>
		/// The last three codes are multiples of a thousand, far above all the rest.
		/// </summary>
		MOIOperatorTypeFunctionTuple = 1000,
		MOIOperatorTypeAndNot = 2000,
		MOIOperatorTypeOrNot = 3000
	}
	#endregion
}
