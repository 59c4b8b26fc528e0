using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace TalriVo
{
	/// <summary>
	/// Codes of the style properties in the report XML (the "v" values of the border style and
	/// alignment properties) that StyleMappingUtility translates to and from Excel.
	/// </summary>
	internal class StyleConstants
	{
		/// <summary>
		/// Border line codes of the "topStyle", "leftStyle", ... properties. None is 0, the code
		/// a StyleBorder holds before it is loaded.
		/// </summary>
		internal enum MstrBorderCode
		{
			None = 0,
			Single = 1,
			Bold = 2,
			Double = 3,
			DottedSingle = 4,
			DottedLarge = 5,
			LightSingle = 6
		}

		/// <summary>
		/// Horizontal alignment codes. StyleAlignment applies a loaded code to Excel as it is, so
		/// the codes are Excel's own numbers; Default is General.
		/// </summary>
		internal enum MstrHAlignConst
		{
			Default = (int)Excel.XlHAlign.xlHAlignGeneral,
			Left = (int)Excel.XlHAlign.xlHAlignLeft,
			Center = (int)Excel.XlHAlign.xlHAlignCenter,
			Right = (int)Excel.XlHAlign.xlHAlignRight
		}

		/// <summary>
		/// Vertical alignment codes, Excel's own numbers as for the horizontal ones; Default is 1,
		/// the value StyleAlignment starts with.
		/// </summary>
		internal enum MstrVAlignConst
		{
			Default = 1,
			Top = (int)Excel.XlVAlign.xlVAlignTop,
			Middle = (int)Excel.XlVAlign.xlVAlignCenter,
			Bottom = (int)Excel.XlVAlign.xlVAlignBottom
		}
	}
}
