using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using BelraBex;
using StyleManagementTools;

namespace OfficeAdapters.AdapterDisplay
{
	/// <summary>
	/// Rewrites format codes into the Excel regional conventions. Both caches are static, so every
	/// instance shares them, whichever locale it was built with.
	/// </summary>
	internal class ExcelLocalizationHelper
	{
		private static StringDictionary _translatedDictionary = new StringDictionary();
		private static StringDictionary _codeDictionary = null;

		private string _localeNameNumeric;
		private CultureInfo _cultureInfoNumeric;
		private string _localeNameColor;
		private CultureInfo _cultureInfoColor;

		private const char NBSP = '\u00A0';

		private static string[,] _replaceableCodes = new string[,] {
																	   {"[red]",      "MOZ_EXCEL_FORMAT_COLOR_RED"     },
																	   {"[blue]",     "MOZ_EXCEL_FORMAT_COLOR_BLUE"    },
																	   {"[green]",    "MOZ_EXCEL_FORMAT_COLOR_GREEN"   },
																	   {"[cyan]",     "MOZ_EXCEL_FORMAT_COLOR_CYAN"    },
																	   {"[yellow]",   "MOZ_EXCEL_FORMAT_COLOR_YELLOW"  },
																	   {"[magenta]",  "MOZ_EXCEL_FORMAT_COLOR_MAGENTA" },
																	   {"[black]",    "MOZ_EXCEL_FORMAT_COLOR_BLACK"   },
																	   {"[white]",    "MOZ_EXCEL_FORMAT_COLOR_WHITE"   },
																	   {"[color",     "MOZ_EXCEL_FORMAT_COLOR"         },
																   };

		internal ExcelLocalizationHelper()
		{
			_localeNameNumeric = BelraBex.Utils.GetExcelNumericFormatLocaleName();
			_cultureInfoNumeric = new CultureInfo(_localeNameNumeric);

			_localeNameColor = BelraBex.Utils.GetExcelColorFormatLocaleName(); // Must use this method method for CLR2.
			_cultureInfoColor = new CultureInfo(_localeNameColor);

			// The color map is only built before CLR 4 and only once per process.
			// GetLocalizedColorCode reads it, so it must exist on that path.
			if ((Utils.CLRVersion < 4) && (_codeDictionary == null))
			{
				CreateCodeDictionary();
			}
		}

		internal string LocalizeNumberFormatString(string toBeLocalized)
		{
			if (Utils.CLRVersion < 4)
			{
				return LocalizeNumberFormatString_DotNet2(toBeLocalized);
			}
			else
			{
				return LocalizeNumberFormatString_DotNet4(toBeLocalized);
			}
		}

		internal string LocalizeNumberFormatString_DotNet4(string toBeLocalized)
		{
			// Only used from CLR 4 on, and only turns a quoted "$" into an escaped \$.
			return toBeLocalized.Replace("\"$\"", "\\$");
		}

		internal string LocalizeNumberFormatString_DotNet2(string toBeLocalized)
		{
			#region Code Sample
			//*** This Method is used to Localize Number Format (including color code).
			//*** [<Condition>][color<#>]Format[;[<Condition>][color<#>]Format[;[<Condition>][color<#>]Format[;[<Condition>][color<#>]Format]]]

			//*** toBeLocalized example, the regular case

			//*** ToBeLocalized(60 Chars)    [Number Color63 description]         [<=0][red][$-409]0.0000_);[Red](0.000\_);[Blue][$?-415]0_);[Green][$&352]0.0\_);

			//*** Positon (17 Chars)                                                                                         [>>>>>>>>>>>>17>>>>>>>>>>>>]

			//*** MAX Index vaule for toBeSplit Index is 3, which means the String Type toBeSplit array is 0,1,2,3. Index 4, 5 will issue 'IndexOutOfRangeException' exception.
			#endregion

			if (_translatedDictionary.ContainsKey(toBeLocalized))
				return _translatedDictionary[toBeLocalized];

			// Holds the index of each unquoted, unescaped ';'. A format with more than four such
			// separators overflows this array with an IndexOutOfRangeException.
			int[] toBeSplitIndex = new int[4]; //this string has 4 one-piece formats, then the array contains 3 items. The two extra items is used for further operations.
			toBeLocalized = StyleMappingUtility.AdjustScaleFactor(toBeLocalized);

			const char sChar = ';';

			// there may be escaped characters!!
			//Do NOT count these separators!
			int k = 0;
			bool instr = false;
			bool precedingbackslash = false;
			int last = -1;
			// Splits sections on ';' only outside double quotes and not right after a backslash,
			// so "a;b" and \; stay inside one section.
			while (k < toBeLocalized.Length)
			{
				char c = toBeLocalized[k];

				if (c == '"')
				{
					instr = !instr;
				}
				else if (c == '\\')
				{
					// The escape covers only the next character; any other character clears the
					// flag, so "\\x;" still splits at the ';'.
					precedingbackslash = true;
				}
				else if (c == sChar)
				{
					if ((!instr) && (!precedingbackslash))
					{
						last++;
						toBeSplitIndex[last] = k;
					}
					precedingbackslash = false;
				}
				else
				{
					precedingbackslash = false;
				}
				k++;
			}

			string[] toBeSplit = new string[4];

			int[] cutPart1 = new int[4];
			int[] cutPart2 = new int[4];

			int startIdx = 0;

			int prints = 0;

			int i;
			for (i = 0; i <= last; i++)
			{
				int len = toBeSplitIndex[i] - startIdx;

				toBeSplit[i] = toBeLocalized.Substring(startIdx, len);

				prints++;
				startIdx = toBeSplitIndex[i] + 1;
			}
			// The text after the last separator is always one more section, so a string with no
			// ';' gives one section and a trailing ';' gives an empty last section.
			toBeSplit[i] = toBeLocalized.Substring(startIdx);
			prints++;

			//*MAX Index vaule for toBeSplit Index is 3, which means the String Type toBeSplit array is 0,1,2,3. Index 4, 5 will issue 'IndexOutOfRangeException' exception. */
			#region Code Sample
			//*** Output examples: ["[$-409]0.0000_)"] ["[Red](0.000\_)"] ["[Blue][$?-415]0_)"] ["[Green][$&352]0.0\_)"]
			//*** Side note: "[Green][$&352]0.0\_)"  the expression between "[Green][$&352]" and "0.0\_)" won't be split.
			#endregion

			string retString = string.Empty;

			// Sections are localized one at a time, and each result is cached under its own text
			// in _translatedDictionary.
			for (int index = 0; index < prints; index++)
			{
				toBeSplit[index] = LocalizeSingleFormat(toBeSplit[index]);
			}

			for (int index = 0; index < prints; index++)
			{
				// index 0: index+0 : ToBeSplit array items are 0,1,2. MAX index is 2.
				// index 0: index-1 : skip
				if (index != 0)
				{
					// The separator is written even for an empty section, so "General;0" becomes
					// ";" plus the localized second section and keeps the section count.
					retString += ";";
				}

				if (toBeSplit[index] == string.Empty)
					continue;

				retString += toBeSplit[index];
			}

			// Comparison ignores case, so a change in letter case alone is not logged.
			if (string.Compare(retString, toBeLocalized, true) != 0)
			{
				BelraBex.Logger.WriteLogEntry("Office", "International", "OfficeAdapters.AdapterDisplay.ExcelLocalizationHelper.LocalizeNumberFormatString", "Original string: " + toBeLocalized + ", localized string: " + retString);
			}
			// Checked again because LocalizeSingleFormat may already have cached this same text
			// when the whole string is a single section.
			if (!_translatedDictionary.ContainsKey(toBeLocalized))
				_translatedDictionary.Add(toBeLocalized, retString);
			return retString;
		}

		protected string LocalizeSingleFormat(string toBeLocalized)
		{
			if (_translatedDictionary.ContainsKey(toBeLocalized))
				return _translatedDictionary[toBeLocalized];
			// "General" in any case maps to an empty section, which the caller joins as an empty
			// slot between separators.
			if (string.Compare(toBeLocalized, "general", true) == 0)
				return string.Empty;

			string retString = string.Empty;
			string numberFormat = string.Empty;
			string colorCode = string.Empty;

			// Runs before the split, so the cache key stays the raw text while the bracket and
			// quote handling see the cleaned text.
			toBeLocalized = CleanupBackslash(toBeLocalized); // Remove one unnecessary "\" for standard Japanese date Format.
			#region Code Sample
			/* ToBeLocalized examples ["[Green][$&352]0.0\_)"]
			   where "[Green]" is "Color Code", "[$&352]" is "Currency Format".

			   This section is used to separate the input string into two substring whose content are separately color code and number format.
			   like this:
			   colorCode = "[Green]"
			   numberFormat = "[$&352]0.0\_)"
			   the "Currency Format" will not be locallized, as a result of telling if the string inputted contains "#" or "1".
			   Here we have to know, the Currency  will be localized in the next step. Both color code and Currency Format has the rooms to be localized.
			*/
			#endregion
			string[] separateColorCode = toBeLocalized.Split(']');
			// Only the text before the first ']' is read as the color and condition prefix.
			// numberFormat is all the text after that first ']', later bracket groups included.
			if (separateColorCode.Length > 1)
			{
				//tobe: [Number Colorndescription]
				int colorIdx = toBeLocalized.IndexOf(']');
				string colorCodeString = toBeLocalized.Substring(0, colorIdx + 1);
				string tobeTranslated = string.Empty;
				int closeBracketIdx = -1;

				for (int i = 0; i < colorCodeString.Length; i++)
				{
					char c = colorCodeString[i];
					#region Code Sample
					//Here, the e.g colorCodeString value is "[Green]". The character in "[" means it is not color code. We need more logic. (Perl: not '[')
					#endregion
					if (c != '[')
					{
						colorCode += colorCodeString[i].ToString(); // concate the incompatible characters into colorCode string.
					}
					else
					{
						// Each bracket group is sent whole, brackets included, to
						// GetLocalizedColorCode. A '[' with no ']' after it is left out of
						// colorCode.
						closeBracketIdx = colorCodeString.IndexOf(']', i);
						//[Number Color]Description
						if (closeBracketIdx > -1)
						{
							tobeTranslated = colorCodeString.Substring(i, closeBracketIdx - i + 1);
							colorCode += GetLocalizedColorCode(tobeTranslated);
							i = closeBracketIdx;
						}
					}
				}

				numberFormat = toBeLocalized.Substring(colorIdx + 1);
			}
			else
			{
				numberFormat = separateColorCode[0];
			}

			#region Code Sample
			/*
			The "[$&352]" part will not be localized, as a result of telling if the string inputted contains "#" or "1".
			here we have to know, the currency  will be localized in the next step. Both color code and Currency Format has the rooms to be localized.
			*/
			#endregion

			//**this expression is used to identify if a string contains number parameter: #,0 (I only found this in fr-FR. 
			//**May one day we find more when we switch a locale into another to make an expression more acting like the function "getelementbytagname").
			if (numberFormat.Contains("#") || numberFormat.Contains("0"))
			{
				//**** it's Number format, because it contains # or 0
				#region Code Sample
				/*  Example 1. (numberFormat) is given the value " #,##0_);[Red] (#,##0)" without sublings.
					.
					.
					.
					i: 7  cha: ,
					i: 6  cha: 0
					i: 5  cha: 0
					i: 4  cha: #
					i: 3  cha: ,
					i: 2  cha: #
					i: 1  cha: #
					i: 0  cha:  
					replace num section:  #\x2c##0_);[Red] (#\x2c##0)
					finish
					.
					.
					.
				 
				*/

				/* The operations to localize Number Format pattern #,##0.00
					.
					.
					.
					= As we can see, the pattern will be used from tail to head.
					= if condition find out the ',' then execute..
					replace , into T
					= else condition find out the '.' then execute..
					replace . into D
					= else condition find out the '$', it's the only char we will find going through the for loop since the pattern we have changed so far are ',' & '.'
					replace and localized $ into ﾥ(JP) ﾦ(TW)
					.
					.
					.

				*/
				#endregion

				bool inquote = false;

				// Walks from the end so the splice below, which may make the string longer, never
				// moves characters that are still to be read.
				for (int i = numberFormat.Length - 1; i >= 0; --i)
				{
					char c = numberFormat[i];

					if (c == ',' && !inquote)
					{
//FR Locale
						string localizedSep = _cultureInfoNumeric.NumberFormat.NumberGroupSeparator;
						// An empty separator or a no-break space is written as a plain space.
						if (localizedSep.Length == 0 || localizedSep == '\u00A0'.ToString())
							localizedSep = " ";
						numberFormat = numberFormat.Substring(0, i) + localizedSep + numberFormat.Substring(i + 1);
					}
					else if (c == '.' && !inquote)
					{
						string localizedSep = _cultureInfoNumeric.NumberFormat.NumberDecimalSeparator;
						if (localizedSep.Length == 0 || localizedSep == '\u00A0'.ToString())
							localizedSep = " ";
						numberFormat = numberFormat.Substring(0, i) + localizedSep + numberFormat.Substring(i + 1);
					}
					else if (c == '¤' && !inquote)
					{
						//Replace and localized $ into “¤”, and put that char into double quotes "¤". It will be presented after the localization.
						string currencySym = _cultureInfoNumeric.NumberFormat.CurrencySymbol;
						// The currency symbol is wrapped in quotes so Excel shows it as literal
						// text. The quote check below is skipped for this pair, which
						// leaves inquote unchanged.
						numberFormat = numberFormat.Substring(0, i) + "\"" + currencySym + "\"" + numberFormat.Substring(i + 1);
						continue;
					}
					// Reads the character now at i after any splice. Because the walk runs
					// backward, the closing quote of a pair is seen first and sets inquote.
					if (numberFormat[i] == '"') inquote = !inquote;
				}

			}
			else
			{
				//tobe: [$-409]0.000_);[Red](0.000\_)
				numberFormat = LoopToLocalizeForDateTime(numberFormat);
			}

			retString = colorCode + numberFormat;
			// Same case-insensitive check as in the caller, so changes of case alone are not
			// logged.
			if (string.Compare(retString, toBeLocalized, true) != 0)
			{
				BelraBex.Logger.WriteLogEntry("Office", "International", "OfficeAdapters.AdapterDisplay.ExcelLocalizationHelper.LocalizeSingleFormat", "Original string: " + toBeLocalized + ", localized string: " + retString);
			}
			// Add throws on a duplicate key, and the cleaned text may already be cached, so it is
			// checked first.
			if (!_translatedDictionary.ContainsKey(toBeLocalized))
				_translatedDictionary.Add(toBeLocalized, retString);
			return retString;
		}

		private string CleanupBackslash(string tobe)
		{

			string[] tobeSplit = tobe.Split('\"');
			#region Code Sample
			// Index to the "inside double quote" componenet: if (tobe = “\"$-411\" #,##0_;\"△\" #,##0”) then (dobeSplit[1] = “$-411”, tobeSplit[3] = “△”)
			#endregion
			int maxIndex = tobeSplit.Length;
			string ret = null;

			for (int i = 0; i < maxIndex; i++)
			{
				// After a Split on '"', even indexes are outside quotes. For "\"a\"b" the pieces
				// are "", "a", "b", and only the first and last are cleaned.
				if (i % 2 == 0) // => I.E. Only these outside parts require cleanup
				{
					// Fix only affects ja and ko
					if ((Utils.GetExcelNumericFormatLocaleID() == 1041) || (Utils.GetExcelNumericFormatLocaleID() == 1042)) // date symbol for Japanese (ja) is "/" while typical symbol is "\/":
					{
						ret += tobeSplit[i].Replace("\\/", "/");
					}
					else
					{
						ret += tobeSplit[i];
					}

				}
				else
				{
					ret += tobeSplit[i];
				}

				// Puts back the quote removed by Split between pieces, so the only change to the
				// text is the removed backslashes.
				if (i != (maxIndex - 1))
				{
					ret += "\"";
				}
			}

			#region Code Sample
			/*  Example "\"$-411\" #,##0_;\"△\" #,##0"
			
				.
				.
				.
			   i: 24  cha: "
			   i: 23  cha: 0
			   i: 22  cha: 0
			   i: 21  cha: #
			   i: 20  cha:  
			   i: 19  cha: "
			   i: 18  cha: ;
			   i: 17  cha: _
			   i: 16  cha: 0
			   i: 15  cha: 0
			   i: 14  cha: #
			   i: 13  cha: \
			   i: 12  cha: #
			   i: 11  cha: "
			   i: 10  cha: -
			   i: 9   cha: 1
			   i: 8   cha: 1
			   i: 7   cha: 4
			   i: 6   cha: -
			   i: 5   cha: 9
			   i: 4   cha: 0
			   i: 3   cha: 4
			   i: 2   cha: $
			   i: 1   cha: "
			   i: 0   cha: "
			   tobeSplit example:  "\"$-411\" #,##0_;\"△\" #,##0"
			   Normally the string looks like this: "	\"$-411\" #,##0_;\"△\" #,##0"
			   The Array toBeSplit has just about 4 items inside it, which items are:
			   0 : ""
			   1 : "$-411"
			   2 :  #,##0_; 
			   3 : "△"
			.
			.
			.

			*/
			#endregion
			return ret;
		}

		private string LoopToLocalizeForDateTime(string tobe)
		{
			ArrayList bsplit = DetermineWhatIsInQuotes(tobe);
			string formatString = string.Empty;
			string tobech = string.Empty;

			IEnumerator denum = bsplit.GetEnumerator();

			while (denum.MoveNext())
			{
				tobech = (string)denum.Current;
				// Any piece that holds a quote, that is a quote char or quoted text, passes
				// through unchanged, so quoted literals are never localized.
				if (!tobech.Contains("\"")) // note that cleanupBackslash is called before this function.
				{
					tobech = LocalizeForDateTime(tobech);
				}

				formatString += tobech;
			}

			return formatString;
		}

		private ArrayList DetermineWhatIsInQuotes(string tobe)
		{
			char firstChar = '\"';
			string firstString = "\"";
			ArrayList bsplit = new ArrayList();
			if (tobe.Contains(firstString) == false)
			{
				bsplit.Add(tobe);
			}
			else
			{

				char[] seperatedTo = tobe.ToCharArray();
				string test = string.Empty;
				bool startcond = false;
				bool endcond = false;
				// Splits the text into runs outside quotes and runs that start at a quote. Every
				// character goes into exactly one piece, in order, so joining the pieces gives the
				// input again.
				bool quochk = true;

				for (int j = 0; j < seperatedTo.Length; j++)
				{
					if (seperatedTo[j] == firstChar)
					{
						quochk = true;
						startcond = !startcond; // filter state, when true there are no more date flag
						endcond = !startcond;
					}
					else
					{
						quochk = false;
					}

					// A new piece starts at an opening quote. The j > 0 check stops an empty first
					// piece when the text starts with a quote.
					if (quochk == true && startcond == true && j > 0) // The first fliter condition will be TRUE when meeting the second double quote. j>0 just used to avoid first char entered into the bspit array, which will result in localized failure.
					{
						bsplit.Add(test);
						test = string.Empty;
						test += seperatedTo[j].ToString();
					}
					else
					{
						test += seperatedTo[j].ToString();
						// A closing quote ends its piece with the quote included, and the last
						// character always ends the last piece.
						if ((quochk == true && endcond == true) || j == seperatedTo.Length - 1)
						{
							bsplit.Add(test);
							test = string.Empty;
						}
					} // end else
				} // end for loop
			}

			#region Code Sample
			/*	toBeSplit Example: "\"$-411\"\\m\"??\"??\"\\d\"??\"??\"\\y\"?\"??\" (\\aaa";
			 bSplit Array Items:
				1: "\""       <= Flag:  1
				2: "$-411"    <= Flag:  1  <= Exclude from localization
				3: "\""       <= Flag:  1
				4: "\\"       <= Flag:  0
				5: "m"        <= Flag:  0
				6: "\""       <= Flag:  1
				7: "??"       <= Flag:  1  <= Exclude from localization
				8: "\""       <= Flag:  1
				9: "??"       <= Flag:  1  <= Exclude from localization
				10: "\""      <= Flag:  1
				11: "\\"      <= Flag:  0
				12: "d"       <= Flag:  0
				13: "\""      <= Flag:  1
				14: "??"      <= Flag:  1  <= Exclude from localization
				15: "\""      <= Flag:  1
				16: "??"      <= Flag:  1  <= Exclude from localization
				17: "\""      <= Flag:  1
				18: "\\"      <= Flag:  0
				19: "y"       <= Flag:  0
				20: "\""      <= Flag:  1
				21: "?"       <= Flag:  1  <= Exclude from localization
				22: "\""      <= Flag:  1
				23: "??"      <= Flag:  1  <= Exclude from localization
				24: "\""      <= Flag:  1
				25: " ("      <= Flag:  0
				26: "\\aaa"   <= Flag:  0
				Exposition: Just the multi-doublequoted components are excluded from localization
			*/
			#endregion
			return bsplit;
		}

		private string LocalizeForDateTime(string tobe)
		{
			//**tobe parameter example: [$-409]0.0000_);[Red](0.000\_);[Blue][$?-415]0_);[Green][$?-415]0.0\_)
			string ret = tobe;
			// Lowercases the whole piece so the lowercase tokens below match. Unquoted literal
			// letters come out in lowercase too.
			ret = ret.ToLower();
			//**lower case is needed for translation 'tobe' locale item code: m, d, y, h
			//**tobe locale code

			string[] dateTimeCode = new string[] {		"m", "d", "y", "h",
														   ":mm", ":ss", "am/pm"};
			string localeName = _cultureInfoNumeric.Name;
			string localeCode;
			string timeSeparator = _cultureInfoNumeric.DateTimeFormat.TimeSeparator;

			//string type toBeSplit will be split according to if it includes "space". for example: " (\\aaa" include "space"
			string[] toBeSplit = ret.Split(' ');
			string localeStr = string.Empty;

			int prints = 0;

			for (int index = 0; index < toBeSplit.Length; index++)
			{
				#region Code Sample
				//**Note That: when construct "Type string" or string given to a method, use "" double quotes and not '' single quotes;
				/* The spaces removed by the split are added back between the items here. */
				#endregion
				if (index > 0)
				{
					localeStr += " ";
				}

				localeCode = dateTimeCode[6]; //The last element of array "am/pm"
				tobe = toBeSplit[index];
				// A word that holds "am/pm" gets only that token replaced. The m, d, y and h
				// tokens in the same word are not translated.
				if (tobe.Contains(localeCode))
				{
					// Switch from DotNet4: First case,Second case
					ExcelColorCodes.DateTimeCode code = ExcelColorCodes.DateTimeCode.AMPM;
					string am_pm = ExcelColorCodes.GetDateTimeCode(_localeNameNumeric, code);
					tobe = tobe.Replace(localeCode, am_pm);
				}
				else
				{
					//This case is for ARABIC date format processing
					//...m...d...y...h...:nn...:ss...
					// ":mm" is held aside so the month pass does not take its letters.
					tobe = tobe.Replace(dateTimeCode[4], "\u0001");
					for (int j = 0; j < 6; j++)
					{
						//Get the second case & third case with forloop 0-5
						ExcelColorCodes.DateTimeCode code = (ExcelColorCodes.DateTimeCode)((int)(j + 1)); // +1 to skip the first "AM_PM" property
						localeCode = (j == 4) ? "\u0001" : dateTimeCode[j];
						// Switch from DotNet4: First case,Second case
						string translatedCode = ExcelColorCodes.GetDateTimeCode(_localeNameNumeric, code);
						// Startswith defined in the class ExcelColorCodes:
						if (code == ExcelColorCodes.DateTimeCode.MINUTES || code == ExcelColorCodes.DateTimeCode.SECONDS)
						{
							// The separator is put in front because the ":mm" and ":ss" tokens
							// include their ':'.
							translatedCode = timeSeparator + translatedCode;
						}
						tobe = tobe.Replace(localeCode, translatedCode);// Switch from DotNet4: Third case
					}
				}

				localeStr += tobe;
			}

			return localeStr;
		}

		private string GetLocalizedColorCode(string colorCode)
		{
			for (int i = 0; i < _replaceableCodes.GetLength(0); i++)
			{
				// Full codes match without regard to case. "[color" is matched as a
				// case-insensitive prefix so the number after it is kept. For "[Color12]" and the
				// mapped value "\"X\"", the result is "\"X12]\"".
				if (string.Compare(_replaceableCodes[i, 0], colorCode, true) == 0)
					return _codeDictionary[_replaceableCodes[i, 0]];
				if (_replaceableCodes[i, 1] == "MOZ_EXCEL_FORMAT_COLOR")
				{
					if (string.Compare(colorCode, 0, _replaceableCodes[i, 0], 0, _replaceableCodes[i, 0].Length, true) == 0)
					{
						string sColorCodeMap = _codeDictionary[_replaceableCodes[i, 0]];
						if (sColorCodeMap.StartsWith("\"") && sColorCodeMap.EndsWith("\""))
							return sColorCodeMap.Substring(0, sColorCodeMap.Length - ("\"").Length) + colorCode.Substring(_replaceableCodes[i, 0].Length) + "\"";
						else
							return sColorCodeMap + colorCode.Substring(_replaceableCodes[i, 0].Length);
					}
				}
			}
			// Unknown bracket groups, such as conditions or currency codes, come back unchanged.
			return colorCode;
		}

		private void CreateCodeDictionary()
		{
			_codeDictionary = new StringDictionary();
			string fallbackLocale = string.Empty;
			// The result is not used here.
			bool supportedLocale = BelraBex.Utils.IsSupportedLocale(_localeNameColor, out fallbackLocale);
			ExcelColorCodes.AdjustTranslations();
			for (int i = 0; i < _replaceableCodes.GetLength(0); i++)
			{
				string translatedCode = ExcelColorCodes.GetColorCode(_localeNameColor, _replaceableCodes[i, 0]);
				if (translatedCode.Length > 0)
				{
					_codeDictionary.Add(_replaceableCodes[i, 0], translatedCode);
				}
				else
				{
					// If a color has no translation, it maps either to an empty string, which
					// drops the color, or to the English code in quotes, which Excel shows as
					// literal text.
					if (BelraBex.ConfigOptions.HideUntranslatedColorCodes)
					{
						_codeDictionary.Add(_replaceableCodes[i, 0], string.Empty);
					}
					else
					{
						_codeDictionary.Add(_replaceableCodes[i, 0], "\"" + _replaceableCodes[i, 0] + "\"");
					}
				}
			}
		}
	}
}
