/*
 * Integer identifiers for axis scale settings, each given once per axis: value X, primary and
 * secondary. Most triples run in that order, but major units run primary, secondary, value X
 * (645–647).
 */
namespace BelraBex.DataHelpers
{
internal struct GridScalesConstants
	{
		// Constants used in Grid scale definition
		public const int VALUEX_AXIS_SCALE_REVERSE      = 22;
		public const int PRIMARY_AXIS_SCALE_REVERSE     = 23;
		public const int SECONDARY_AXIS_SCALE_REVERSE   = 24;
		public const int VALUEX_AXIS_SCALE_LOG         = 57;
		public const int PRIMARY_AXIS_SCALE_LOG        = 58;
		public const int SECONDARY_AXIS_SCALE_LOG      = 59;
		public const int VALUEX_AXIS_SCALE             = 92;
		public const int PRIMARY_AXIS_SCALE            = 93;
		public const int SECONDARY_AXIS_SCALE          = 94;
		/// <summary>
		/// Gridline identifiers are negative, unlike the rest, and only the gridline setting has a
		/// category entry.
		/// </summary>
		public const int CATEGORY_GRIDLINE             = -117;
        public const int VALUEX_GRIDLINE               = -127;
		public const int PRIMARY_GRIDLINE              = -128;
		public const int SECONDARY_GRIDLINE            = -129;
        public const int PRIMARY_AXIS_MAJOR_UNIT       = 645;
		public const int SECONDARY_AXIS_MAJOR_UNIT     = 646;
        public const int VALUEX_AXIS_MAJOR_UNIT        = 647;
	}
}
