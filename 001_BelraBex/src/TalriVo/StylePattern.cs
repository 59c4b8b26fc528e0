/*
 * Holds a cell interior's pattern code, fill color and pattern color, read from the XML properties
 * PatternStyle, FillColor and PatternColor or from the Interior of an Excel style or range, and
 * written to an Excel style's Interior by ApplyTo. StyleMappingUtility translates between Excel's
 * XlPattern values and the stored pattern code in both directions, and adjusts the colors read
 * from XML. Each method returns false on a caught exception, and Equals compares all three values.
 */
using System;
using System.Xml.XPath;
using BelraBex.DataHelpers;
using Microsoft.Office.Interop.Excel;

namespace TalriVo
{
	/// <summary>
	/// Summary description for StylePattern.
	/// </summary>
	internal class StylePattern : StyleElement
	{
		//Data members
		private int _patternStyle;
		private int _fillColor;
		private int _patternColor;

		internal StylePattern()
			: base()
		{
			// LoadMSTRXML keeps these defaults for any property that is missing or empty, though
			// the two colors still go through AdjustColor afterwards.
			_patternStyle = 1;
			_fillColor = -1;
			_patternColor = -1;
		}

		/// <summary>
		/// There is no setter; only the load methods change the pattern code.
		/// </summary>
		internal int PatternStyle
		{
			get
			{
				return this._patternStyle;
			}
		}

		internal int FillColor
		{
			get
			{
				return this._fillColor;
			}
			set
			{
				_fillColor = value;
			}
		}

		internal int PatternColor
		{
			get
			{
				return this._patternColor;
			}
			set
			{
				_patternColor = value;
			}
		}

		internal override bool LoadMSTRXML(XPathNavigator prNav)
		{
			try
			{
				XPathNavigator contentsNav = XMLHelper.FindFirstPropertyNav(prNav, "PatternStyle");
				if (contentsNav != null)
				{
					string val = contentsNav.GetAttribute("v", string.Empty);
					if (!String.IsNullOrEmpty(val))
					{
						// A value that Int32.Parse rejects ends the load with false; values read
						// before it stay assigned and AdjustColor is skipped.
						int iVal = Int32.Parse(val);
						_patternStyle = iVal;
					}
				}

				contentsNav = XMLHelper.FindFirstPropertyNav(prNav, "FillColor");
				if (contentsNav != null)
				{
					string val = contentsNav.GetAttribute("v", string.Empty);
					if (!String.IsNullOrEmpty(val))
					{
						_fillColor = Int32.Parse(val);
					}
				}

				contentsNav = XMLHelper.FindFirstPropertyNav(prNav, "PatternColor");
				if (contentsNav != null)
				{
					string val = contentsNav.GetAttribute("v", string.Empty);
					if (!String.IsNullOrEmpty(val))
					{
						_patternColor = Int32.Parse(val);
					}
				}

				_fillColor = StyleManagementTools.StyleMappingUtility.AdjustColor(_fillColor);
				_patternColor = StyleManagementTools.StyleMappingUtility.AdjustColor(_patternColor);

				return true;
			}
			catch (Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StylePattern.LoadMSTRXML", exc.Message);
				return false;
			}
		}

		internal override bool LoadExcel(Microsoft.Office.Interop.Excel.Style excelStyle)
		{
			try
			{
				Interior interior = excelStyle.Interior;

				// Color comes back as an object, so it is printed and parsed; text that doesn't
				// parse as an Int32 gives false.
				string val = (((object)interior.Color).ToString());
				_fillColor = Int32.Parse(val);

				val = (((object)interior.PatternColor).ToString());
				_patternColor = Int32.Parse(val);

				// The out argument writes the translated code straight into _patternStyle, after
				// both colors are already set.
				StyleManagementTools.StyleMappingUtility.TranslatePattern_ExcelToMSTRCode((XlPattern)interior.Pattern, out _patternStyle);

				return true;
			}
			catch (Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StylePattern.LoadExcel", exc.Message);
				return false;
			}
		}

		internal override bool LoadExcel(Microsoft.Office.Interop.Excel.Range range)
		{
			try
			{
				Interior interior = range.Interior;

				string val = (((object)interior.Color).ToString());
				_fillColor = Int32.Parse(val);

				val = (((object)interior.PatternColor).ToString());
				_patternColor = Int32.Parse(val);

				StyleManagementTools.StyleMappingUtility.TranslatePattern_ExcelToMSTRCode((XlPattern)interior.Pattern, out _patternStyle);

				return true;
			}
			catch (Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StylePattern.LoadExcel", exc.Message);
				return false;
			}
		}

		internal override bool ApplyTo(ref Microsoft.Office.Interop.Excel.Style excelStyle)
		{
			// This read sits outside the try, so an exception from it propagates to the caller
			// instead of returning false.
			Interior interior = excelStyle.Interior;
			XlPattern pattern;

			try
			{
				interior.Color = _fillColor;
				StyleManagementTools.StyleMappingUtility.TranslatePattern_MSTRCodeToExcel(_patternStyle, out pattern);
				interior.Pattern = pattern;
				interior.PatternColor = _patternColor;

				return true;
			}
			catch (Exception exc)
			{
				String foo = exc.ToString();
				return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(Object obj)
		{
			StylePattern compStylePattern = null;
			bool retVal = true;

            try
            {
                // A cast failure or a null obj gives false; otherwise all three values must match.
                compStylePattern = (StylePattern)obj;

                retVal = retVal && _patternStyle == compStylePattern.PatternStyle;
                retVal = retVal && _fillColor == compStylePattern.FillColor;
                retVal = retVal && _patternColor == compStylePattern.PatternColor;

                return retVal;
            }
            catch (Exception exc)
            {
                String foo = exc.ToString();
                return false;
            }
		}
	}
}
