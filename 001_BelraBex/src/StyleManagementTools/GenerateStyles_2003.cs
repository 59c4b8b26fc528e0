using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

namespace StyleManagementTools
{
	/// <summary>
	/// StyleManagementTools utility class containing methods for mapping MicroStrategy 
	/// style constants to Excel constants and vice versa.
	/// </summary>
	internal class StyleMappingUtility
	{
		internal enum BorderIndex
		{
			TOP = 0,
			BOTTOM = 1,
			LEFT = 2,
			RIGHT = 3,
			INSIDEVERTICAL = 4,
			INSIDEHORIZONTAL = 5
		}

		/// <summary>
		/// The order matches BorderIndex, so (int)BorderIndex.LEFT selects "Left".
		/// </summary>
		internal static string [] ArrayBorderNames = { "Top", "Bottom", "Left", "Right", "InsideVertical", "InsideHorizontal" };

		/// <summary>
		/// Only the four outer edges are listed here. BorderIndex INSIDEVERTICAL and
		/// INSIDEHORIZONTAL have no entry, so indexing this array with them throws.
		/// </summary>
		internal static Constants [] ArrayStyleBorderIndexes = 
		{
			Constants.xlTop, 
			Constants.xlBottom,
			Constants.xlLeft,
			Constants.xlRight 
		};

		/// <summary>
		/// Translate from the style constant defined for the border of an MSI style
		/// to Excel constants defining LineStyle and Weight.
		/// Note: Excel 2000 and Excel XP do not have equivalents for all MSI constants.
		/// e.g. there are no double dotted or dashed formatting options.
		/// </summary>
		/// <param name="lineCode">Border line code defined by the style element attributes.</param>
		/// <param name="excelLineStyle">Excel line style corresponding to the style element code.</param>
		/// <param name="excelBorderWeight">Excel border weight corresponding to the style element code.</param>
		/// <returns>True if a border setting may be applied, false for no border or an unknown code.</returns>
		internal static bool TranslateBorder_MSTRCodeToExcel(int lineCode, out XlLineStyle excelLineStyle, out XlBorderWeight excelBorderWeight)
		{
			excelLineStyle = XlLineStyle.xlContinuous;
			excelBorderWeight = XlBorderWeight.xlThin;
			switch (lineCode)
			{
				case (int)TalriVo.StyleConstants.MstrBorderCode.None:
				{
					// No border and unknown codes both return false, so the caller leaves the
					// cell's border untouched.
					return false;
				}
				case (int)TalriVo.StyleConstants.MstrBorderCode.Single:
				{
					excelLineStyle = XlLineStyle.xlContinuous;
					excelBorderWeight = XlBorderWeight.xlThin;
					break;
				}
				case (int)TalriVo.StyleConstants.MstrBorderCode.DottedSingle:
				{
					excelLineStyle = XlLineStyle.xlDash;
					excelBorderWeight = XlBorderWeight.xlThin;
					break;
				}
				case (int)TalriVo.StyleConstants.MstrBorderCode.DottedLarge:
				{
					excelLineStyle = XlLineStyle.xlDot;
					excelBorderWeight = XlBorderWeight.xlThin;
					break;
				}
				case (int)TalriVo.StyleConstants.MstrBorderCode.Bold:
				{
					excelLineStyle = XlLineStyle.xlContinuous;
					excelBorderWeight = XlBorderWeight.xlThick;
					break;
				}
				case (int)TalriVo.StyleConstants.MstrBorderCode.Double:
				{
					excelLineStyle = XlLineStyle.xlDouble;
					excelBorderWeight = XlBorderWeight.xlThick;
					break;
				}
				case (int)TalriVo.StyleConstants.MstrBorderCode.LightSingle:
				{
					excelLineStyle = XlLineStyle.xlContinuous;
					excelBorderWeight = XlBorderWeight.xlHairline;
					break;
				}
				default:
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Translate from Excel's LineStyle and border weight to the
		/// corresponding integer code used to define MSI styles.
		/// </summary>
		/// <param name="excelLineStyle">Excel line style constant.</param>
		/// <param name="excelBorderWeight">Excel border weight constant.</param>
		/// <param name="lineCode">MSI line style code.</param>
		/// <returns>True.</returns>
		internal static bool TranslateBorder_ExcelToMSTRCode(XlLineStyle excelLineStyle, XlBorderWeight excelBorderWeight, out int lineCode)
		{
			// Line style and weight combinations that aren't mapped, such as a medium continuous
			// line, fall back to None.
			lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.None;
			if ( excelLineStyle == XlLineStyle.xlContinuous )
			{
				switch (excelBorderWeight)
				{
					case XlBorderWeight.xlThin:
					{
						lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.Single;
						break;
					}
					case XlBorderWeight.xlThick:
					{
						lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.Bold;
						break;
					}
					case XlBorderWeight.xlHairline:
					{
						lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.LightSingle;
						break;
					}
				}
			}
			else if ( excelLineStyle == XlLineStyle.xlDash )
			{
				lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.DottedSingle;
			}
			else if ( excelLineStyle == XlLineStyle.xlDot )
			{
				lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.DottedLarge;
			}
			else if ( excelLineStyle == XlLineStyle.xlDouble )
			{
				lineCode = (int)TalriVo.StyleConstants.MstrBorderCode.Double;
			}
			return true;
		}

		// Translate MSI pattern constants into Excel pattern constants.
		internal static bool TranslatePattern_MSTRCodeToExcel(int patternCode, out XlPattern pattern)
		{
			switch (patternCode)
			{
				case 1:		pattern = XlPattern.xlPatternSolid;										break;
				case 2:		pattern = XlPattern.xlPatternGray25;									break;
				case 3:		pattern = XlPattern.xlPatternGray16;									break;
				case 4:		pattern = XlPattern.xlPatternGray50;									break;
				case 5:		pattern = XlPattern.xlPatternLightHorizontal;							break;
				case 6:		pattern = XlPattern.xlPatternLightVertical;								break;
				case 7:		pattern = XlPattern.xlPatternLightDown;									break;
				case 8:		pattern = XlPattern.xlPatternLightUp;									break;
				case 9:		pattern = XlPattern.xlPatternChecker;									break;
				case 10:	pattern = XlPattern.xlPatternGray8;										break;
				case 11:	pattern = XlPattern.xlPatternHorizontal;								break;
				case 12:	pattern = XlPattern.xlPatternVertical;									break;
				case 13:	pattern = XlPattern.xlPatternDown;										break;
				case 14:	pattern = XlPattern.xlPatternUp;										break;
				case 15:	pattern = XlPattern.xlPatternGrid;										break;
				case 16:	pattern = XlPattern.xlPatternCrissCross;								break;
				// Code 4 maps to Gray50 and code 17 to Gray75; the reverse translation returns
				// each code again.
				case 17:	pattern = XlPattern.xlPatternGray75;									break;
				case 18:	pattern = XlPattern.xlPatternSemiGray75;								break;
				// Unknown pattern codes become solid rather than failing.
				default:	pattern = XlPattern.xlPatternSolid;										break;
			}
			return true;
		}

		/// <summary>
		/// Translate from Excel to MSI pattern constants.
		/// Unmapped patterns translate to the solid pattern code.
		/// </summary>
		/// <param name="pattern">Excel XlPattern constant.</param>
		/// <param name="patternCode">Corresponding MSI pattern constant value translated.</param>
		/// <returns>True.</returns>
		internal static bool TranslatePattern_ExcelToMSTRCode(XlPattern pattern, out int patternCode)
		{
			switch (pattern)
			{
				case XlPattern.xlPatternSolid:				patternCode = 1; break;
				case XlPattern.xlPatternGray25:				patternCode = 2; break;
				case XlPattern.xlPatternGray50:				patternCode = 4; break;
				case XlPattern.xlPatternGray75:				patternCode = 17; break;
				case XlPattern.xlPatternHorizontal:			patternCode = 11; break;
				case XlPattern.xlPatternGray16:				patternCode = 3; break;
				case XlPattern.xlPatternLightHorizontal:	patternCode = 5; break;
				case XlPattern.xlPatternLightVertical:		patternCode = 6; break;
				case XlPattern.xlPatternLightDown:			patternCode = 7; break;
				case XlPattern.xlPatternLightUp:			patternCode = 8; break;
				case XlPattern.xlPatternChecker:			patternCode = 9; break;
				case XlPattern.xlPatternGray8:				patternCode = 10; break;
				case XlPattern.xlPatternVertical:			patternCode = 12; break;
				case XlPattern.xlPatternDown:				patternCode = 13; break;
				case XlPattern.xlPatternUp:					patternCode = 14; break;
				case XlPattern.xlPatternGrid:				patternCode = 15; break;
				case XlPattern.xlPatternCrissCross:			patternCode = 16; break;
				case XlPattern.xlPatternSemiGray75:			patternCode = 18; break;
				// The default is solid, so every Excel pattern not listed here reads back as
				// pattern code 1.
				default:									patternCode = 1; break;
			}
			return true;
		}

		/// <summary>
		/// Translate from Excel to MSTR horizontal alignment constants.
		/// </summary>
		/// <param name="hAlign">Excel XlHAlign constant.</param>
		/// <param name="mstrAlignCode">Corresponding MSTR alaignment code.</param>
		/// <returns>True.</returns>
		internal static bool TranslateHAlign(XlHAlign hAlign, out int mstrAlignCode)
		{
			mstrAlignCode = (int) TalriVo.StyleConstants.MstrHAlignConst.Default;
			try
			{
				switch (hAlign)
				{
					case XlHAlign.xlHAlignLeft:
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrHAlignConst.Left;
						break;
					}
					case XlHAlign.xlHAlignCenter: 
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrHAlignConst.Center;
						break;
					}
					case XlHAlign.xlHAlignRight:
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrHAlignConst.Right;
						break;
					}
					case XlHAlign.xlHAlignGeneral:
					// General and every unlisted Excel alignment, such as justify or fill, map to
					// the MSTR default.
					default:
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrHAlignConst.Default;
						break;
					}
				}
			}
			catch (Exception e)
			{
				string error = e.ToString();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Translate from Excel to MSTR vertical alignment constants.
		/// </summary>
		/// <param name="vAlign">Excel XlVAlign constant.</param>
		/// <param name="mstrAlignCode">Corresponding MSTR alaignment code.</param>
		/// <returns>True.</returns>
		internal static bool TranslateVAlign(XlVAlign vAlign, out int mstrAlignCode)
		{
			mstrAlignCode = (int) TalriVo.StyleConstants.MstrVAlignConst.Default;
			try
			{
				// Middle overrides the Default set above, so any vertical alignment not listed in
				// the switch becomes Middle.
				mstrAlignCode = (int) TalriVo.StyleConstants.MstrVAlignConst.Middle;
				switch (vAlign)
				{
					case XlVAlign.xlVAlignTop:
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrVAlignConst.Top;
						break;
					}
					case XlVAlign.xlVAlignCenter: 
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrVAlignConst.Middle;
						break;
					}
					case XlVAlign.xlVAlignBottom:
					{
						mstrAlignCode = (int) TalriVo.StyleConstants.MstrVAlignConst.Bottom;
						break;
					}
				}
			}
			catch (Exception e)
			{
				string error = e.ToString();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adjust colors for Excel that are different from the MSI constants.
		/// </summary>
		/// <param name="colorMSTR">The MSI color code.</param>
		/// <returns>Translated color code.</returns>
		internal static int AdjustColor(int colorMSTR)
		{
			switch (colorMSTR)
			{
				case 8650752:	return	8388608;
				case 33280:		return	32768;
				case 132:		return	128;
				case 8684032:	return	8421376;
				case 8650884:	return	8388736;
				case 33412:		return	32896;
				case 13565951:	return	13434879;
				case 53247:		return	52479;
				case 13565902:	return	13434828;
				case 16777116:	return	16777113;
				case 10276863:	return	10079487;
				case 16751310:	return	16751052;
				case 13540095:	return	13408767;
				case 16764828:	return	16764057;
				case 3237375:	return	3368703;
				case 3264462:	return	3394764;
				case 10276608:	return	10079232;
				case 16764672:	return	16763904;
				case 16751104:	return	16750848;
				case 16737536:	return	16737792;
				case 6514076:	return	6710937;
				case 11363:		return	13158;
				case 3250787:	return	3381606;
				case 11264:		return	13056;
				case 3222528:	return	3355392;
				case 10234880:	return	10040064;
				case 10234979:	return	10040166;
				case 3222684:	return	3355545;
				case 13026246:	return	12632256;
				case 10263196:	return	9868950;
				case 8684164:	return	8421504;
				case 3222577:	return	3355443;
				default:		return	colorMSTR;
			}
		}

		/// <summary>
		/// Remove ends from MSI scale factor format strings represented as [SF:x] followed
		/// by a format string. Removes ",,,", ",,", ",", etc. depending on x value.
		/// </summary>
		/// <param name="format">Full MSTR format string for value, may include scaling commands e.g.[SF:-3] #,##0.00 </param>
		/// <returns>Adjusted format string suitable for Excel.</returns>
		internal static string AdjustScaleFactor (string format)
		{
			try
			{
				// Only formats that begin exactly with "[SF:" are rewritten. A null format throws,
				// and the catch returns the same null.
				if ( format.StartsWith("[SF:") )
				{
					// e.g. -3 for scale factor value
					int indexOfDelimiter = format.IndexOf("] ");

					// Everything after "] " is the Excel number format; the text before it is
					// dropped. For example, "[SF:-3] #,##0.00" becomes "#,##0.00,". If there is no
					// "] ", IndexOf returns -1, and the Substring call below throws into the
					// catch, so the input is returned unchanged.
					string formatRemainder = format.Substring(indexOfDelimiter + "] ".Length);
					string formatPrefix = format.Substring(0, indexOfDelimiter + 1);

					string sOldFactor = format.Substring("[SF:".Length, indexOfDelimiter - "[SF:".Length);
					int val = int.Parse(sOldFactor);
					// Each trailing comma in an Excel format divides the shown value by 1000, so
					// -3, -6 and -9 become one, two and three commas. Any other factor, including
					// positive ones, keeps only the remainder and loses the scaling.
					if ( val == 0 )
					{
						return formatRemainder;
					}
					else if ( val == -3 )
					{
						return formatRemainder + ",";
					}
					else if ( val == -6 )
					{
						return formatRemainder + ",,";
					}
					else if ( val == -9 )
					{
						return formatRemainder + ",,,";
					}
					else
					{
						return formatRemainder;
					}
				}
				return format;
			}
			catch
			{
				return format;
			}
		}
	}	// StyleMappingUtility class

	/// <summary>
	/// Class StylesManager
	/// </summary>
	internal class StylesManager
	{
			protected Workbook	_excelWorkbook;
			protected string	_sheetName;
			protected string	_cellName;
			
			/// <summary>
			/// Stored and exposed through SharingOption, but CreateMapping and AddStyleToWorkbook
			/// never read it.
			/// </summary>
			protected EnumShareStyles _sharingOption;

		// constructor - this is the default constructor
		internal StylesManager()
		{
			_excelWorkbook = null;
			_sheetName = "Sheet1";
			_cellName = "A1";
		}

		/// <summary>
		/// The sheet and cell name a scratch cell whose formatting is overwritten while styles are
		/// built.
		/// </summary>
		internal void SetExcelConnection(Excel.Workbook wkbk, string sheetName, string cellName)
		{
			_excelWorkbook = wkbk;
			_sheetName = sheetName;
			_cellName = cellName;
		}

		/// <summary>
		/// Share/Clone library styles: do not create new styles in library.
		/// The _excelWorkbook.Styles references contents of the external template.
		/// ShareStyles maps defined styles to shared styles.
		/// ShareStyle false => clone style to local group name.
		///       true => use passed style name, exception if not found.
		/// </summary>
		internal EnumShareStyles SharingOption
		{
			get{ return _sharingOption; }
			set{ _sharingOption = value; }
		}

		/// <summary>
		/// Create mappings between styles given in an MSTR styles XML document and
		/// styles defined in an Excel workbook. Applies MSTR styles to the Excel workbook.
		/// </summary>
		/// <param name="sdColl">A StyleDefinitions collection (built when MSI parsed XML with ParseXmlDoc).</param>
		/// <param name="mapToShared">Return a connected NameValueCollection of style names (e.g. mstr style names)</param>
		/// <returns>True if the styles are created successfully in Excel.</returns>
		/// <remarks>Exported Excel styles are named as groupName.talriVoName.</remarks>
		internal bool CreateMapping(TalriVo.StyleDefinitions sdColl, string groupName, out System.Collections.Specialized.NameValueCollection mapToShared)
		{
			IEnumerator myEnumerator;

			TalriVo.StyleDefinitions existingStyles = null;
			TalriVo.StyleDefinition styleDef = null;
			TalriVo.StyleDefinition existingStyle = null;
			System.Collections.DictionaryEntry de;

			Excel.Worksheet activeSheet = null;
			Excel.Range   rng	  = null;
			object missing		  = System.Reflection.Missing.Value;
			ExcelHelpers.ExcelGridCalls gridCalls = null;

			object rngOriginalStyle = null;

			mapToShared = new NameValueCollection();

			try
			{
				if ( _excelWorkbook == null ) return false;

				// get the library
				existingStyles = new TalriVo.StyleDefinitions();

				// The library holds only the workbook styles under groupName. A load failure
				// aborts before the scratch cell is touched.
				if ( !existingStyles.LoadExcelStyles( _excelWorkbook.Styles, groupName ) )
					return false;

				// Work in a known place - save the original style.
				activeSheet = (Excel.Worksheet)_excelWorkbook.Worksheets[ _sheetName ];
				rng	= activeSheet.get_Range(_cellName, missing);
				rngOriginalStyle = rng.Style;

				// create another one, borderless etc.
				gridCalls	= new ExcelHelpers.ExcelGridCalls();
				gridCalls.Workbook = _excelWorkbook;

				myEnumerator = sdColl.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					de = (DictionaryEntry) myEnumerator.Current;
					styleDef = (TalriVo.StyleDefinition) de.Value;

					// The scratch cell is reused for every definition. Its formats are cleared
					// first, so formatting left over from the previous style can't leak into the
					// next comparison.
					rng.ClearFormats();

					// clear the neighbouring cell as well
					Excel.Range rngNext = (Excel.Range)rng.get_Item(1, 2);
					rngNext.ClearFormats();

					// have to clear border seperately, range.ClearFormats is not ClearContents
					// removing values causing a NO-OP on non-blank cells.
					rng.Borders.LineStyle = XlLineStyle.xlLineStyleNone;

					TalriVo.StyleElementOptions options = new TalriVo.StyleElementOptions();
					options.LoadConfigOptions();
					ExcelHelpers.ExcelGridCalls.ApplyStyle(styleDef, rng, options );

					// The definition is reloaded from what Excel actually rendered on the cell, so
					// the lookup below compares Excel-normalized values rather than the raw
					// definition. For example, an unmapped border code has already become no
					// border by this point.
					styleDef.LoadExcelFormatting(rng);

					// exists the style?
					existingStyle = existingStyles.Item(styleDef);
					if ( existingStyle != null )
					{
						mapToShared.Add(styleDef.ClassName, existingStyle.ClassName);
					}
					else
					{
						// A GUID suffix keeps the clone name unique, so Styles.Add never collides
						// with an existing name, even when the same class name is exported twice
						// under one group.
						string stylesSuffix = System.Guid.NewGuid().ToString();
						string cloneName = String.Concat(groupName, ".", styleDef.ClassName, "_", stylesSuffix);

						// If adding the style fails, this class name gets no entry in mapToShared,
						// and the method still returns true.
						if ( AddStyleToWorkbook(cloneName, styleDef ) )
						{
							//rebuild the library with the new style
							existingStyles.Clear();
							existingStyles.LoadExcelStyles(_excelWorkbook.Styles, groupName);
							mapToShared.Add(styleDef.ClassName, cloneName);
						}
					}
				}
				
				return true;
			}
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "StyleManagementTools.StylesManager.CreateMapping", e.Message);
			}
			finally
			{
				try
				{
					// The finally block always tries to put the scratch cell's original style
					// back, even after an error. rng is still null when the failure happens before
					// the range is fetched, so that case is swallowed here.
					rng.Style = rngOriginalStyle;
				}
				catch
				{
				}
			}

			return false;
		}

		/// <summary>
		/// Deletes from the workbook the styles a report created when its styles were shared per
		/// report: those of the group named MOZ_SHARINGSTYLES_NAMING followed by the report name.
		/// </summary>
		/// <param name="reportName">Name of the report whose styles are removed.</param>
		internal void CleanUpStyles(string reportName)
		{
			try
			{
				if ( _excelWorkbook == null ) return;

				string prefix = BelraBex.Utils.GetEVRELOROfficeString("MOZ_SHARINGSTYLES_NAMING") + reportName + ".";
				System.Collections.Generic.List<Excel.Style> reportStyles = new System.Collections.Generic.List<Excel.Style>();
				foreach (Excel.Style style in _excelWorkbook.Styles)
				{
					if (style.Name.StartsWith(prefix))
					{
						reportStyles.Add(style);
					}
				}
				// Deleted only after the walk, so the collection does not change while it is read.
				foreach (Excel.Style style in reportStyles)
				{
					style.Delete();
				}
			}
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "StyleManagementTools.StylesManager.CleanUpStyles", e.Message);
			}
		}

		/// <summary>
		/// Add style to the workbook's Styles collection.
		/// </summary>
		/// <param name="talriVoName">New style name.</param>
		/// <param name="styleDef">MSTR style definition to apply to Excel Style.</param>
		/// <returns>True if added style successfully.</returns>
		protected bool AddStyleToWorkbook(string talriVoName, TalriVo.StyleDefinition styleDef)
		{
			ExcelHelpers.ExcelGridCalls gridCalls = new ExcelHelpers.ExcelGridCalls();
			Excel.Worksheet activeSheet = null;
			object missing		  = System.Reflection.Missing.Value;
			Excel.Style style = null;
			Excel.Range	  rng = null;
			try
			{
				if ( _excelWorkbook == null )
					return false;
				gridCalls.Workbook = _excelWorkbook;	// create style in workbook's styles collection.

				activeSheet = (Excel.Worksheet)_excelWorkbook.Worksheets[ _sheetName ];
				rng	= activeSheet.Cells.get_Range(_cellName, missing);
				rng.ClearFormats();

				TalriVo.StyleElementOptions options = new TalriVo.StyleElementOptions();
				options.LoadConfigOptions();
				ExcelHelpers.ExcelGridCalls.ApplyStyle(styleDef, rng, options );

				// Styles.Add throws if the name already exists. That error lands in the catch
				// below and is returned as false.
				style = _excelWorkbook.Styles.Add(talriVoName, rng);

				return true;
			}
			catch(Exception e)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous", "Error", "StyleManagementTools.StylesManager.AddStyleToWorkbook", 
					String.Format("Error adding style, sheet='{0}', cell='{1}, name='{2}': {3}", _sheetName, _cellName, talriVoName, e.Message));
			}

			return false;
		}
	} // StyleManager class
}
