/*
 * Holds the placement of a rectangular area as four integers: its start row, its start column, and
 * how many rows and columns it uses. Each value is reachable both as an internal field and as a
 * property over that same field, so a write through either one is seen by both.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace BelraBex.DataHelpers
{
    internal class AreaDisplay
    {
        internal int _numberOfRowsUsedForArea;
        internal int _numberOfColumnsUsedForArea;
        internal int _startRowOfArea;
        internal int _startColumnOfArea;

        /// <summary>
        /// A new instance is an empty area at row and column zero.
        /// </summary>
        internal AreaDisplay()
        {
            _numberOfRowsUsedForArea = 0;
            _numberOfColumnsUsedForArea = 0;
            _startRowOfArea = 0;
            _startColumnOfArea = 0;
        }

        internal int NumberOfRowsUsedForArea
        {
            get { return _numberOfRowsUsedForArea; }
            set { _numberOfRowsUsedForArea = value; }
        }

        internal int NumberOfColumnsUsedForArea
        {
            get { return _numberOfColumnsUsedForArea; }
            set { _numberOfColumnsUsedForArea = value; }
        }
        internal int StartRowOfArea
        {
            get { return _startRowOfArea; }
            set { _startRowOfArea = value; }
        }

        internal int StartColumnOfArea
        {
            get { return _startColumnOfArea; }
            set { _startColumnOfArea = value; }
        }
    }
}
