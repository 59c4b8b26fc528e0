/*
 * Holds one Excel number format string, read from the XML Format property or from an Excel style
 * or range, and written to an Excel style by ApplyTo. Each load or apply method returns false on
 * an exception, the load methods after logging it, and Equals compares only the format string.
 */
using System;
using System.Xml.XPath;
using BelraBex.DataHelpers;
using BelraBex;
using static OfficeAdapters.AssistExcel;

namespace TalriVo
{
	/// <summary>
	/// Summary description for StyleNumberFormat.
	/// </summary>
	internal class StyleNumberFormat : StyleElement
	{
		//Data members
		private string _numberFormat;

		internal StyleNumberFormat()
			: base()
		{
			// Defaults to "@", Excel's text format, which stays when the XML gives no non-empty
			// Format value.
			_numberFormat = "@";
		}

		internal string NumberFormat
		{
			get
			{
				return _numberFormat;
			}
			set
			{
				_numberFormat = value;
			}
		}

		/// <summary>
		/// Returns true, with the format unchanged, when the Format property is missing or its v
		/// attribute is empty; only an exception gives false.
		/// </summary>
		internal override bool LoadMSTRXML(XPathNavigator prNav)
		{
			XPathNavigator contentsNav;
			string val;
			string numberFormat = string.Empty;

			try
			{
				contentsNav = XMLHelper.FindFirstPropertyNav(prNav, "Format");
				if (contentsNav != null)
				{
					val = contentsNav.GetAttribute("v", string.Empty);
					if (!String.IsNullOrEmpty(val))
					{
						//Workaround to correctly handle mm
						if (val == "mm")
						{
							// A bare "mm" becomes "0#" instead of passing through
							// LocalizeNumberFormatString.
							numberFormat = "0#";
						}
						else
						{
							numberFormat = LocalizationHelper.LocalizeNumberFormatString(val);
						}

						//The number format used by Excel
						_numberFormat = numberFormat; 
					}
				}
				return true;
			}
			catch (Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleNumberFormat.LoadMSTRXML", exc.Message);
				return false;
			}
		}

		internal override bool LoadExcel(Microsoft.Office.Interop.Excel.Style excelStyle)
		{
			try
			{
				_numberFormat = excelStyle.NumberFormat;

				return true;
			}
			catch (Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleNumberFormat.LoadExcel", exc.Message);
				return false;
			}
		}

		internal override bool LoadExcel(Microsoft.Office.Interop.Excel.Range excelRange)
		{
			try
			{
				// The object from Range.NumberFormat is turned into text; a null value throws here
				// and the method logs and returns false.
				_numberFormat = ((object)excelRange.NumberFormat).ToString();

				return true;
			}
			catch (Exception exc)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "TalriVo.StyleNumberFormat.LoadExcel", exc.Message);
				return false;
			}
		}

		internal override bool ApplyTo(ref Microsoft.Office.Interop.Excel.Style excelStyle)
		{
			try
			{
				excelStyle.NumberFormat = _numberFormat;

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
			StyleNumberFormat compStyleNumberFormat = null;
			bool retVal = true;

            try
            {
                // An obj of another type fails the cast and a null obj fails on NumberFormat; both
                // give false.
                compStyleNumberFormat = (StyleNumberFormat)obj;

                retVal = retVal && _numberFormat == compStyleNumberFormat.NumberFormat;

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
