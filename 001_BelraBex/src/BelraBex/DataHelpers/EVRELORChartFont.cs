/*
 * Two small settings holders: one for the font used on chart text and one for which parts of a
 * chart axis are drawn. Both are plain mutable values whose defaults are set in the constructor,
 * with no other logic.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace BelraBex.DataHelpers
{
    internal class EVRELORChartFont
    {
        private string _fontName;
        private int _fontSize;
        /// <summary>
        /// Kept as a plain int; nothing here checks its range.
        /// </summary>
        private int _fontColor;
        private Excel.XlHAlign _fontAlignment;
        private bool _fontItalic;
        private bool _fontBold;
        private bool _fontUnderline;
        
        /// <summary>
        /// The defaults are an empty font name, size 10, colour 0, centred horizontal alignment,
        /// and no italic, bold or underline.
        /// </summary>
        internal EVRELORChartFont()
        {
            _fontName = "";
            _fontSize = 10;
            _fontColor = 0;
            _fontAlignment = Excel.XlHAlign.xlHAlignCenter;
            _fontItalic = false;
            _fontBold = false;
            _fontUnderline = false;
        }

        internal string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        internal int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        internal int FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        internal Excel.XlHAlign FontAlignment
        {
            get { return _fontAlignment; }
            set { _fontAlignment = value; }
        }

        internal bool FontItalic
        {
            get { return _fontItalic; }
            set { _fontItalic = value; }
        }

        internal bool FontBold
        {
            get { return _fontBold; }
            set { _fontBold = value; }
        }

        internal bool FontUnderline
        {
            get { return _fontUnderline; }
            set { _fontUnderline = value; }
        }
    }

    /// <summary>
    /// Four independent flags; none of them depends on another here.
    /// </summary>
    internal class AxisGridLine
    {
        private bool _showAxisLine;
        private bool _showAxisLabels;
        private bool _showAxisMajorGridline;
        private bool _showAxisMinorGridline;

        /// <summary>
        /// By default, labels and major gridlines are shown, while the axis line and minor
        /// gridlines are hidden.
        /// </summary>
        internal AxisGridLine()
        {
            _showAxisLine = false;
            _showAxisLabels = true;
            _showAxisMajorGridline = true;
            _showAxisMinorGridline = false;

        }

        internal bool ShowAxisLine
        {
            get { return _showAxisLine; }
            set { _showAxisLine = value; }
        }

        internal bool ShowAxisLabels
        {
            get { return _showAxisLabels; }
            set { _showAxisLabels = value; }
        }
        internal bool ShowAxisMajorGridline
        {
            get { return _showAxisMajorGridline; }
            set { _showAxisMajorGridline = value; }
        }
        internal bool ShowAxisMinorGridline
        {
            get { return _showAxisMinorGridline; }
            set { _showAxisMinorGridline = value; }
        }
    }
}
