using System;

namespace BelraBex
{
    /// <summary>
    /// Which areas of a grid are shown (titles, column headers, row headers, data), kept as a
    /// bitmap of EnumCustomGridDisplayElement flags. A new object shows every area.
    /// </summary>
    internal class CustomGridDisplayOptions
    {
        protected int _displayBitmap;

        internal CustomGridDisplayOptions()
        {
            _displayBitmap = (int)(EnumCustomGridDisplayElement.DISPLAY_TITLES | EnumCustomGridDisplayElement.DISPLAY_COLUMNHEADERS |
                                   EnumCustomGridDisplayElement.DISPLAY_ROWHEADERS | EnumCustomGridDisplayElement.DISPLAY_DATA);
        }

        /// <summary>
        /// Shows or hides one area.
        /// </summary>
        internal void SetOptions(EnumCustomGridDisplayElement element, bool show)
        {
            if (show)
                _displayBitmap |= (int)element;
            else
                _displayBitmap &= ~(int)element;
        }

        /// <summary>
        /// True when every bit of the element is set.
        /// </summary>
        internal bool Show(EnumCustomGridDisplayElement element)
        {
            return (_displayBitmap & (int)element) == (int)element;
        }
    }
}
