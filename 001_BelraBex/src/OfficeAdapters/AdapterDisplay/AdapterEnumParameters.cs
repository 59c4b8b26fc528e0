/*
 * Declares two internal enumerations: a three-way size setting whose members take the implicit
 * values 0, 1 and 2, and a set of language-named country codes that all carry explicit integer
 * values.
 */
using System.Resources;

namespace OfficeAdapters.AdapterDisplay
{
	#region Enumerations

    /// <summary>Defines the size setting</summary>
    internal enum EnumSizeSetting
    {
        /// <summary>
        /// DEFAULT is 0, so it is the value an unassigned EnumSizeSetting field holds.
        /// </summary>
        DEFAULT,
        RELATIVECELL,
        ABSOLUTE
    };
    
    /// <summary>
    /// Reordering these members changes no value, since every one is set explicitly.
    /// </summary>
    internal enum EnumExcelCountryCode
    {
        COUNTRY_CODE_ARABIC = 966,
        /// <summary>
        /// BASQUE, CATALAN and SPANISH all equal 34, so they compare equal, and turning 34 back
        /// into a name may give any of the three.
        /// </summary>
        COUNTRY_CODE_BASQUE = 34,
        COUNTRY_CODE_CATALAN = 34,
        COUNTRY_CODE_CHINESE_SIMPLIFIED = 86,
        COUNTRY_CODE_CHINESE_TRADITIONAL = 886,
        COUNTRY_CODE_CROATIAN = 385,
        COUNTRY_CODE_CZECH = 42,
        COUNTRY_CODE_DANISH = 45,
        COUNTRY_CODE_DUTCH = 31,
        COUNTRY_CODE_ENGLISH = 1,
        COUNTRY_CODE_ESTONIAN = 372,
        COUNTRY_CODE_FARSI = 982,
        COUNTRY_CODE_FINNISH = 358,
        COUNTRY_CODE_FRENCH = 33,
        COUNTRY_CODE_GERMAN = 49,
        COUNTRY_CODE_GREEK = 30,
        COUNTRY_CODE_HEBREW = 972,
        COUNTRY_CODE_HUNGARIAN = 36,
        COUNTRY_CODE_INDIAN = 91,
        COUNTRY_CODE_ITALIAN = 39,
        COUNTRY_CODE_JAPANESE = 81,
        COUNTRY_CODE_KOREAN = 82,
        COUNTRY_CODE_LATVIAN = 371,
        COUNTRY_CODE_LITHUANIAN = 370,
        COUNTRY_CODE_NORWEGIAN = 47,
        COUNTRY_CODE_POLISH = 48,
        COUNTRY_CODE_PORTUGUESE_BRAZIL = 55,
        COUNTRY_CODE_PORTUGUESE = 351,
        COUNTRY_CODE_ROMANIAN = 40,
        COUNTRY_CODE_RUSSIAN = 7,
        COUNTRY_CODE_SLOVAK = 421,
        COUNTRY_CODE_SLOVENIAN = 386,
        COUNTRY_CODE_SPANISH = 34,
        COUNTRY_CODE_SWEDISH = 46,
        COUNTRY_CODE_THAI = 66,
        COUNTRY_CODE_TURKISH = 90,
        COUNTRY_CODE_UKRAINIAN = 380,
        COUNTRY_CODE_URDU = 92,
        COUNTRY_CODE_VIETNAMESE = 84
    };

    #endregion

}
