/*
 * Maps a culture name to localized tokens in the form of Excel number-format codes: color tags,
 * date/time letters and the word for the General format. Three static tables share one row order,
 * so a single row index from GetLocaleIndex serves all of them, while GetColorCodeIndex or a
 * DateTimeCode value picks the column. When the configured custom color or date/time strings are
 * non-empty, they replace the table lookups entirely. A failed lookup usually shows up as an
 * out-of-range index or another exception, which each lookup method catches and turns into an
 * empty string or "General". AdjustTranslations rewrites entries of the shared color table, so it
 * changes every lookup made after it runs.
 */
using System;
using System.Globalization;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Holds only static state and static methods, so every caller reads and mutates the same
    /// tables.
    /// </summary>
    class ExcelColorCodes
    {
        /// <summary>
        /// Each value is a row index shared by _colorCodes, _countryToDateTimeCode and
        /// _countryToFormatStringGeneral; adding a locale means adding a member here, a row at the
        /// same position in all three tables, and a case in GetLocaleIndex.
        /// </summary>
        private enum LocaleNameIndex
        {
            /// <summary>
            /// Deliberately outside every table's row range, so indexing with it throws and the
            /// caller's catch supplies the fallback result.
            /// </summary>
            LOCALE_NAME_UNSUPPORTED = -1,
            /// <summary>
            /// Pinned to 0 so the members that follow count up to match the table rows, ending with
            /// LOCALE_NAME_HINDI at 35, the last of 36 rows.
            /// </summary>
            LOCALE_NAME_ENGLISH_US = 0,
            LOCALE_NAME_ENGLISH_AUSTRALIA,
            LOCALE_NAME_ENGLISH_CANADA,
            LOCALE_NAME_ENGLISH_UK,
            LOCALE_NAME_GERMAN,
            LOCALE_NAME_SPANISH,
            LOCALE_NAME_FRENCH,
            LOCALE_NAME_ITALIAN,
            LOCALE_NAME_JAPANESE,
            LOCALE_NAME_KOREAN,
            LOCALE_NAME_PORTUGUESE_PORTUGAL,
            LOCALE_NAME_PORTUGUESE_BRAZIL,
            LOCALE_NAME_SWEDISH,
            LOCALE_NAME_CHINESE_PRC,
            LOCALE_NAME_CHINESE_TAIWAN,
            LOCALE_NAME_TURKISH,
            LOCALE_NAME_DUTCH_NETHERLANDS,
            LOCALE_NAME_DUTCH_BELGIUM,
            LOCALE_NAME_FINNISH,
            LOCALE_NAME_DANISH,
            LOCALE_NAME_POLISH,
            LOCALE_NAME_CZECH,
            LOCALE_NAME_HUNGARIAN,
            LOCALE_NAME_NORWEGIAN,
            LOCALE_NAME_GREEK,
            LOCALE_NAME_RUSSIAN,
            LOCALE_NAME_UKRAINIAN,
            LOCALE_NAME_ESTONIAN,
            LOCALE_NAME_LATVIAN,
            LOCALE_NAME_LITHUANIAN,
            LOCALE_NAME_BASQUE,
            LOCALE_NAME_HEBREW,
            LOCALE_NAME_ROMANIAN,
            LOCALE_NAME_SLOVAK,
            LOCALE_NAME_SLOVENIAN,
            LOCALE_NAME_HINDI
        };

        /// <summary>
        /// Column index into _colorCodes and, minus one, into the colon-separated custom color
        /// string.
        /// </summary>
        private enum ColorCodeIndex
        {
            /// <summary>
            /// Out of range for both the table columns and the custom list (index -2 there), so an
            /// unknown color name ends in a caught exception.
            /// </summary>
            COLOR_CODE_INVALID = -1,
            /// <summary>
            /// Starts at 1 because column 0 of each _colorCodes row holds the LCID text, not a
            /// color.
            /// </summary>
            COLOR_CODE_RED = 1,
            COLOR_CODE_GREEN,
            COLOR_CODE_BLUE,
            COLOR_CODE_CYAN,
            COLOR_CODE_YELLOW,
            COLOR_CODE_MAGENTA,
            COLOR_CODE_BLACK,
            COLOR_CODE_WHITE,
            /// <summary>
            /// Column 9; unlike the others its table entries and custom output have no closing
            /// bracket, leaving the tag open.
            /// </summary>
            COLOR_CODE_COLOR
        }

        /// <summary>
        /// One row per locale in LocaleNameIndex order: the LCID as text in column 0, then eight
        /// bracketed color tags and one open color tag in ColorCodeIndex order. IsSupportedLocale
        /// reads column 0 only, so an LCID listed here is reported as supported even if
        /// GetLocaleIndex has no case for it. Not readonly: AdjustTranslations overwrites cells at
        /// runtime.
        /// </summary>
        private static string[,] _colorCodes = new string[,] {
            { "1033", "[Red]",      "[Green]",      "[Blue]",       "[Cyan]",       "[Yellow]", "[Magenta]",    "[Black]",  "[White]",  "[Color" },
            { "3081", "[Red]",      "[Green]",      "[Blue]",       "[Cyan]",       "[Yellow]", "[Magenta]",    "[Black]",  "[White]",  "[Color" },
            { "4105", "[Red]",      "[Green]",      "[Blue]",       "[Cyan]",       "[Yellow]", "[Magenta]",    "[Black]",  "[White]",  "[Color" },
            { "2057", "[Red]",      "[Green]",      "[Blue]",       "[Cyan]",       "[Yellow]", "[Magenta]",    "[Black]",  "[White]",  "[Color" },
            { "1031", "[Rot]",      "[Grün]",       "[Blau]",       "[Zyan]",       "[Gelb]",   "[Magenta]",    "[Schwarz]","[Weiß]",   "[Farbe" },
            { "3082", "[Rojo]",     "[Verde]",      "[Azul]",       "[Aguamarina]", "[Amarillo]","[Fucsia]",    "[Negro]",  "[Blanco]", "[Color" },
            { "1036", "[Rouge]",    "[Vert]",       "[Bleu]",       "[Cyan]",        "[Jaune]", "[Magenta]",    "[Noir]",  "[Blanc]", "[Couleur" },
            { "1040", "[Rosso]",    "[Verde]",      "[Blu]",        "[Celeste]",    "[Giallo]", "[Fucsia]",     "[Nero]",   "[Bianco]", "[Colore" },
            { "1041", "[赤]",       "[緑]",          "[青]",          "[水]",         "[黄]",     "[紫]",         "[黒]",     "[白]",     "[色" },
            { "1042", "[빨강]",     "[녹색]",       "[파랑]",       "[녹청]",       "[노랑]", "[자홍]",      "[검정]",   "[흰색]",   "[색" },
            { "2070", "[Vermelho]", "[Verde]",      "[Azul]",       "[Turquesa]",   "[Amarelo]","[Magenta]",    "[Preto]",  "[Branco]", "[Cor" },
            { "1046", "[Vermelho]", "[Verde]",      "[Azul]",       "[Ciano]",      "[Amarelo]","[Magenta]",    "[Preto]",  "[Branco]", "[Cor" },
            { "1053", "[Röd]",      "[Grön]",       "[Blå]",        "[Cyanblå]",    "[Gul]",    "[Magenta]",    "[Svart]",  "[Vit]",    "[Färg" },
            { "2052", "[红色]",     "[绿色]",        "[蓝色]",        "[青色]",       "[黄色]",   "[洋红]",       "[黑色]",   "[白色]",   "[颜色" },
            { "1028", "[紅色]",     "[綠色]",        "[藍色]",        "[青色]",       "[黃色]",   "[洋紅]",       "[黑色]",   "[白色]",   "[色彩" },
            { "1055", "[Kırmızı]",  "[Yeşil]",      "[Mavi]",       "[Camgöbeği]",  "[Sarı]",   "[Pembe]",      "[Siyah]",  "[Beyaz]",  "[Renk" },
            { "1043", "[Rood]",     "[Groen]",      "[Blauw]",      "[Cyaan]",      "[Geel]",   "[Magenta]",    "[Zwart]",  "[Wit]",    "[Kleur" },
            { "2067", "[Rood]",     "[Groen]",      "[Blauw]",      "[Cyaan]",      "[Geel]",   "[Magenta]",    "[Zwart]",  "[Wit]",    "[Kleur" },
            { "1035", "[Punainen]",     "[Vihreä]",      "[Sininen]",     "[Syaani]",   "[Keltainen]",   "[Magenta]",   "[Musta]",   "[Valkoinen]",   "[Väri" },
            { "1030", "[Rød]",      "[Lysegrøn]",   "[Blå]",        "[Akvamarin]",  "[Gul]",    "[Lyslilla]",   "[Sort]",   "[Hvid]",   "[Farve" },
            { "1045", "[Czerwony]",     "[Zielony]",    "[Niebieski]",  "[Błękitny]",   "[Żółty]",  "[Amarantowy]", "[Czarny]", "[Biały]",  "[Kolor" },
            { "1029", "[červené]",  "[zelené]",     "[modré]",      "[azurové]",    "[žluté]",  "[purpurové]",  "[černé]",  "[bílé]",   "[barva" },
            { "1038", "[Piros]",    "[Zöld]",       "[Kék]",        "[Cián]",       "[Sárga]",  "[Bíbor]",      "[Fekete]", "[Fehér]",  "[Szín" },
            { "1044", "[Rød]",      "[Grønn]",      "[Blå]",        "[Cyan]",       "[Gul]",    "[Magenta]",    "[Svart]",  "[Hvit]",  "[Farge" },
            { "1032", "[Κόκκινο]",  "[Πράσινο]",    "[Μπλε]",       "[Γαλάζιο]",    "[Κίτρινο]","[Ματζέντα]",   "[Μαύρο]",  "[Λευκό]",  "[Χρώμα" },
            { "1049", "[Красный]",  "[Зеленый]",    "[Синий]",      "[Голубой]",    "[Желтый]", "[Фиолетовый]", "[Черный]", "[Белый]",  "[Цвет" },
            { "1058", "[Червоний]", "[Зелений]",     "[Синій]",       "[Блакитний]",     "[Жовтий]",    "[Малиновий]", "[Чорний]",   "[Білий]",    "[Колір" },
            { "1061", "[Punane]",   "[Roheline]",   "[Sininen]",    "[Tsüaan]",     "[Kollane]","[Magenta]",    "[Must]",   "[Valge]",  "[Värv" },
            { "1062", "[Sarkana]",  "[Zaļa]",       "[Zila]",       "[Ciāna]",      "[Dzeltena]","[Madžentas]",  "[Melna]",   "[Balta]",  "[Krāsa" },
            { "1063", "[Raudona]",  "[Žalia]",      "[Mėlyna]",     "[Žalsvai mėlyna]",   "[Geltona]","[Rausvai raudona]",    "[Juoda]",  "[Balta]",  "[Spalva" },
            { "1069", "[Gorria]",  "[Berdea]",      "[Urdina]",     "[Cyan-a]",     "[Horia]",  "[Magenta]",    "[Beltza]",  "[Zuria]",    "[Kolorea" },
            { "1037", "[אדום]",     "[ירוק]",       "[כחול]",      "[תכלת]",        "[צהוב]",   "[אדום ארגמן]",   "[שחור]",   "[לבן]",  "[צבע" },
            { "1048", "[Roşu]",     "[Verde]",      "[Albastru]",   "[Bleu]",       "[Galben]", "[Fucsia]",      "[Negru]", "[Alb]", "[Culoare" },
            { "1051", "[Červená]",  "[Zelená]",     "[Modrá]",      "[Azúrová]",    "[Žltá]",   "[Purpurová]",  "[Čierna]", "[Biela]","[Farba" },
            { "1060", "[rdeča]",  "[zelena]",     "[modra]",      "[cijan]",    "[rumena]",   "[magenta]",    "[črna]","[bela]", "[Barva" },
            { "1081", "[लाल]",  "[हरा]",     "[नीला]",      "[हरिताभ नीला]",    "[पीला]", "[रानी]",       "[काला]","[सफ़ेद]", "[रंग" }
        };

        /// <summary>
        /// Values 1 to 7 are column numbers in _countryToDateTimeCode and also positions in the
        /// space-separated custom date/time string.
        /// </summary>
        internal enum DateTimeCode
        {
            /// <summary>
            /// Starts at 1 because column 0 of each date/time row is the LCID text.
            /// </summary>
            MONTH = 1,
            DAY,
            YEAR,
            HOURS,
            MINUTES,
            SECONDS,
            AMPM
        };

        /// <summary>
        /// Rows follow LocaleNameIndex order; columns after the LCID are month, day, year, hours,
        /// minutes, seconds and the AM/PM marker, as DateTimeCode numbers them.
        /// </summary>
        private static string[,] _countryToDateTimeCode = new string[,] {
            {"1033", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"3081", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"4105", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"2057", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1031", "M",   "T",    "J",    "h", "mm",   "ss",   "AM/PM"},
            {"3082", "m",   "d",    "a",    "h", "mm",   "ss",   "AM/PM"},
            {"1036", "m",   "j",    "a",    "h", "mm",   "ss",   "AM/PM"},
            {"1040", "m",   "g",    "a",    "h", "mm",   "ss",   "AM/PM"},
            {"1041", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1042", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"2070", "m",   "d",    "a",    "h", "mm",   "ss",   "AM/PM"},
            {"1046", "m",   "d",    "a",    "h", "mm",   "ss",   "AM/PM"},
            {"1053", "M",   "D",    "Å",    "t", "mm",   "ss",   "AM/PM"},
            {"2052", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1028", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1055", "a",   "g",    "y",    "s", "dd",   "nn",   "AM/PM"},
            {"1043", "m",   "d",    "j",    "u", "mm",   "ss",   "AM/PM"},
            {"2067", "m",   "d",    "j",    "u", "mm",   "ss",   "AM/PM"},
            {"1035", "k",   "p",    "v",    "t", "mm",   "ss",   "AM/PM"},
            {"1030", "m",   "d",    "å",    "t", "mm",   "ss",   "AM/PM"},
            {"1045", "m",   "d",    "r",    "g", "mm",   "ss",   "AM/PM"},
            {"1029", "m",   "d",    "r",    "h", "mm",   "ss",   "AM/PM"},
            {"1038", "h",   "n",    "é",    "ó", "pp",   "mm",   "AM/PM"},
            {"1044", "m",   "d",    "å",    "t", "mm",   "ss",   "AM/PM"},
            {"1032", "μ",   "η",    "ε",    "ω", "λλ",   "δδ",   "AM/PM"},
            {"1049", "М",   "Д",    "Г",    "ч", "мм",   "сс",   "AM/PM"},
            {"1058", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1061", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1062", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1063", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1069", "m",   "d",    "a",    "h", "mm",   "ss",   "AM/PM"},
            {"1037", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1048", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1051", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1060", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"},
            {"1081", "m",   "d",    "y",    "h", "mm",   "ss",   "AM/PM"}
        };

        /// <summary>
        /// Rows follow LocaleNameIndex order; column 1 holds the localized name of the General
        /// format, read by TranslationForGeneral.
        /// </summary>
        private static string[,] _countryToFormatStringGeneral = new string[,] {
            {"1033", "General"},
            {"3081", "General"},
            {"4105", "General"},
            {"2057", "General"},
            {"1031", "Standard"},
            {"3082", "Estándar"},
            {"1036", "Standard"},
            {"1040", "Standard"},
            {"1041", "G/標準"},
            {"1042", "G/표준"},
            {"2070", "Estandar"},
            {"1046", "Geral"},
            {"1053", "Standard"},
            {"2052", "G/通用格式"},
            {"1028", "G/通用格式"},
            {"1055", "Genel"},
            {"1043", "Standaard"},
            {"2067", "Standaard"},
            {"1035", "Yleinen"},
            {"1030", "Standard"},    
            {"1045", "Standardowy"},
            {"1029", "Vęeobecný"},
            {"1038", "Normál"},
            {"1044", "Standard"},
            {"1032", "Γενικός τύπος"},
            {"1049", "Основной"},
            {"1058", "General"},
            {"1061", "General"},
            {"1062", "General"},
            {"1063", "General"},
            {"1069", "Estándar"},
            {"1037", "General"},
            {"1048", "General"},
            {"1051", "General"},
            {"1060", "General"},
            {"1081", "General"}
        };

        /// <summary>
        /// A non-empty CustomColorCodes option overrides the locale entirely, so localeName is
        /// ignored then. Otherwise the row comes from the culture and the column from the color
        /// name. For example, "de-DE" and "[red]" give row 4, column 1, "[Rot]". An unsupported
        /// culture or unknown color gives index -1, and the resulting exception is caught and
        /// returned as an empty string.
        /// </summary>
        internal static string GetColorCode(string localeName, string colorName)
        {
            try
            {
                // A null CustomColorCodes throws here and also ends in the empty-string catch.
                if (BelraBex.ConfigOptions.CustomColorCodes.Length > 0)
                {
                    return GetCustomColorCode(colorName);
                }
                
                return _colorCodes[GetLocaleIndex(localeName), GetColorCodeIndex(colorName)];
            }
            catch
            {
                // Callers must treat an empty result as "no color tag" rather than expect an
                // error.
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads the custom colors as a colon-separated list in ColorCodeIndex order, red first,
        /// and wraps the chosen entry in brackets. For example, with "Rot:Grün:Blau" and "[blue]",
        /// index 3 - 1 = 2 selects "Blau" and the result is "[Blau]". An unknown color (index -2)
        /// or a list too short for the color throws and returns an empty string.
        /// </summary>
        internal static string GetCustomColorCode(string colorName)
        {
            try
            {
                string[] colorCodes = BelraBex.ConfigOptions.CustomColorCodes.Split(new char[] { ':' });
                // The minus one aligns ColorCodeIndex, which starts at 1, with the zero-based
                // split array.
                string colorCode = colorCodes[GetColorCodeIndex(colorName) - 1];

                // An empty segment, as in "Rot::Blau", lets one color be left out deliberately
                // without shifting the others.
                if (colorCode.Length == 0)
                {
                    return String.Empty;
                }

                if (GetColorCodeIndex(colorName) == (int)ColorCodeIndex.COLOR_CODE_COLOR)
                {
                    // Leaves the bracket open, matching the open entries in the table's last
                    // column.
                    return "[" + colorCode;
                }

                return "[" + colorCode + "]";
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Linear scan of column 0 of _colorCodes, comparing the decimal text of the LCID. Only
        /// membership in that table is checked, not whether GetLocaleIndex maps it.
        /// </summary>
        internal static bool IsSupportedLocale(int localeID)
        {
            for (int i = 0; i < _colorCodes.GetLength(0); i++)
            {
                if (localeID.ToString() == _colorCodes[i, 0])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the Spanish magenta tag and the PRC Chinese cyan tag when the Office version is
        /// above 10.0. The change is made in the shared static table, so it must run before the
        /// lookups it should affect. Repeating the call is harmless because it writes the same
        /// values.
        /// </summary>
        internal static void AdjustTranslations()
        {
            if (BelraBex.Utils.OfficeAppVersion > 10.0f)
            {
                // Row 5 (Spanish) and column 6 (magenta) come from the same enums the lookups use,
                // so the overwrite lands on the cell GetColorCode reads.
                _colorCodes[(int)LocaleNameIndex.LOCALE_NAME_SPANISH, (int)ColorCodeIndex.COLOR_CODE_MAGENTA] = "[Magenta]";
                _colorCodes[(int)LocaleNameIndex.LOCALE_NAME_CHINESE_PRC, (int)ColorCodeIndex.COLOR_CODE_CYAN] = "[蓝绿色]";
            }
        }

        /// <summary>
        /// Resolves a culture name to its LCID through CultureInfo, then maps that LCID to a table
        /// row. The same int variable first holds the LCID and then the row index. A name
        /// CultureInfo rejects, or an LCID with no case below, yields LOCALE_NAME_UNSUPPORTED,
        /// which callers turn into their fallback by indexing out of range.
        /// </summary>
        private static int GetLocaleIndex(string localeName)
        {
            int localeID;
            
            try
            {
                // Throws for null or unrecognized names; the catch below turns that into the
                // unsupported index.
                CultureInfo culture = new CultureInfo(localeName);

                localeID = (int) culture.LCID;

                // Compares the LCID as decimal text so the cases line up with the strings in
                // column 0 of the tables.
                switch (localeID.ToString())
                {
                    case "1033":    // English-US
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ENGLISH_US;
                        break;
                    case "3081":    // English-Australia
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ENGLISH_AUSTRALIA;
                        break;
                    case "4105":    // English-Canada
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ENGLISH_CANADA;
                        break;
                    case "2057":    // English-UK
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ENGLISH_UK;
                        break;
                    case "1031":    // German-Germany
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_GERMAN;
                        break;
                    case "3082":    // Spanish-Spain
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_SPANISH;
                        break;
                    case "1036":    // French-France
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_FRENCH;
                        break;
                    case "1040":    // Italian-Italy
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ITALIAN;
                        break;
                    case "1041":    // Japanese-Japan
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_JAPANESE;
                        break;
                    case "1042":    // Korean-Korea
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_KOREAN;
                        break;
                    case "2070":    // Portuguese-Portugal
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_PORTUGUESE_PORTUGAL;
                        break;
                    case "1046":    // Portuguese-Brazil
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_PORTUGUESE_BRAZIL;
                        break;
                    case "1053":    // Swedish-Sweden
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_SWEDISH;
                        break;
                    case "2052":    // Chinese-PRC
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_CHINESE_PRC;
                        break;
                    case "1028":    // Chinese-Taiwan
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_CHINESE_TAIWAN;
                        break;
                    case "1055":    // Turkish-Turkey
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_TURKISH;
                        break;
                    case "1043":    // Dutch-Netherlands
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_DUTCH_NETHERLANDS;
                        break;
                    case "2067":    // Dutch-Belgium
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_DUTCH_BELGIUM;
                        break;
                    case "1035":    // Finnish-Finland
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_FINNISH;
                        break;
                    case "1030":    // Danish-Denmark
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_DANISH;
                        break;
                    case "1045":    // Polish-Poland
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_POLISH;
                        break;
                    case "1029":    // Czech-Czech Republic
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_CZECH;
                        break;
                    case "1038":    // Hungarian-Hungary
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_HUNGARIAN;
                        break;
                    case "1044":    // Norwegian-Norway
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_NORWEGIAN;
                        break;
                    case "1032":    // Greek-Greece
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_GREEK;
                        break;
                    case "1049":    // Russian-Russia
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_RUSSIAN;
                        break;
                    case "1058":    // Ukrainian-Ukraine
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_UKRAINIAN;
                        break;
                    case "1061":    // Estonian-Estonia
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ESTONIAN;
                        break;
                    case "1062":    // Latvian-Latvia
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_LATVIAN;
                        break;
                    case "1063":    // Lithuanian-Lithuania
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_LITHUANIAN;
                        break;
                    case "1069":    // Basque-Basque
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_BASQUE;
                        break;
                    case "1037":    // Hebrew-Israel
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_HEBREW;
                        break;
                    case "1048":    // Romanian-Romania
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_ROMANIAN;
                        break;
                    case "1051":    // Slovak-Slovakia
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_SLOVAK;
                        break;
                    case "1060":    // Slovenian-Slovenia
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_SLOVENIAN;
                        break;
                    case "1081":    // Hindi-India
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_HINDI;
                        break;
                    // Any other LCID is reported as unsupported, so callers fall back to an empty
                    // string or "General".
                    default:        // Unsupported
                        localeID = (int)LocaleNameIndex.LOCALE_NAME_UNSUPPORTED;
                        break;
                }
            }
            catch
            {
                localeID = (int)LocaleNameIndex.LOCALE_NAME_UNSUPPORTED;
            }

            return localeID;
        }

        /// <summary>
        /// Matches only exact lowercase tags; "[Red]" or "red" falls to the default and is invalid.
        /// A null name also reaches the default, since a switch on a null string matches no case.
        /// </summary>
        private static int GetColorCodeIndex(string colorName)
        {
            try
            {
                switch (colorName)
                {

                    case "[red]":
                        return (int)ColorCodeIndex.COLOR_CODE_RED;
                    case "[green]":
                        return (int)ColorCodeIndex.COLOR_CODE_GREEN;
                    case "[blue]":
                        return (int)ColorCodeIndex.COLOR_CODE_BLUE;
                    case "[cyan]":
                        return (int)ColorCodeIndex.COLOR_CODE_CYAN;
                    case "[yellow]":
                        return (int)ColorCodeIndex.COLOR_CODE_YELLOW;
                    case "[magenta]":
                        return (int)ColorCodeIndex.COLOR_CODE_MAGENTA;
                    case "[black]":
                        return (int)ColorCodeIndex.COLOR_CODE_BLACK;
                    case "[white]":
                        return (int)ColorCodeIndex.COLOR_CODE_WHITE;
                    // Has no closing bracket, so callers must pass the open prefix of a color tag
                    // for this column.
                    case "[color":
                        return (int)ColorCodeIndex.COLOR_CODE_COLOR;
                    default:
                        return (int)ColorCodeIndex.COLOR_CODE_INVALID;
                }
            }
            catch
            {
                return (int)ColorCodeIndex.COLOR_CODE_INVALID;
            }
        }
        
        /// <summary>
        /// Returns one date/time letter group for the locale, or from the custom string when
        /// CustomDateTimeCodes is non-empty. A failed lookup returns an empty string.
        /// </summary>
        internal static string GetDateTimeCode(string localeName, DateTimeCode dtCode)
        {
            string code;

            try
            {
                if (BelraBex.ConfigOptions.CustomDateTimeCodes.Length > 0)
                {
                    // Splits on single spaces, so two spaces in a row create an empty entry and
                    // shift every later code by one position.
                    string[] dtCodes = BelraBex.ConfigOptions.CustomDateTimeCodes.Split(new char[] { ' ' });
                    // Because MONTH is 1, element 0 of the custom string is never read; a leading
                    // placeholder is required, as in "x m d y h mm ss AM/PM", where MONTH gives
                    // "m" and AMPM gives "AM/PM". A string with fewer than eight entries throws
                    // for the later codes and yields an empty string.
                    code = dtCodes[(int)dtCode];
                }
                else
                {
                    // An unsupported locale gives row -1, which throws and leads to the
                    // empty-string result.
                    code = _countryToDateTimeCode[GetLocaleIndex(localeName), (int)dtCode];
                }
            }
            catch
            {
                code = String.Empty;
            }

            return code;
        }

        /// <summary>
        /// Gives the locale's word for the General number format from column 1 of
        /// _countryToFormatStringGeneral.
        /// </summary>
        internal static string TranslationForGeneral(string localeName)
        {
            try
            {
                return _countryToFormatStringGeneral[GetLocaleIndex(localeName), 1];
            } 
            catch
            {
                // Unlike the other lookups, the fallback is the English word rather than an empty
                // string, so an unsupported or unparsable culture name still yields a usable
                // format name.
                return "General";
            }
        }
    }
}
