/*
 * Integer identifiers for font settings, default sizes and names, alignment codes and style bits.
 * Alignment codes are plain choices 0–2, while style values are single bits.
 */
using System;

namespace BelraBex.DataHelpers
{
	internal struct FontAlignmentConstants
	{
		public const int FONT_ALIGNMENT_LEFT = 0;
		public const int FONT_ALIGNMENT_CENTERED = 1;
		public const int FONT_ALIGNMENT_RIGHT = 2;
	}

	internal struct FontConstants
	{
		public const int FONT_ALIGNMENT = 570;
		public const int FONT_TRANSPARENT = 573;
		public const int FONT_COLOR = 574;
		public const int FONT_NAME = 576;
		public const int FONT_STYLE = 584;
		public const int FONT_SIZE = 603;
		public const int FONT_AUTO_SCALE = 604;

		public const int DEFAULT_FONT_SIZE = 10;
		public const int DEFAULT_TITLE_FONT_SIZE = 14;

		public const String DEFAULT_FONT_NAME = "";
		public const String DEFAULT_TITLE_FONT_NAME = "";
	}

	internal struct FontStyleConstants
	{
		/// <summary>
		/// Styles combine with OR: bold plus underline is 1 | 4 = 5, and 5 &amp; 2 = 0 shows that
		/// italic is off.
		/// </summary>
		public const int FONT_BOLD                              = 1;
		public const int FONT_ITALIC                            = 2;
		public const int FONT_UNDERLINE												  = 4;
	}
}
