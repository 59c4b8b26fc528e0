using System;
using System.ComponentModel;
using Drawing = System.Drawing;
using System.Drawing;
using System.Drawing.Design;

namespace BelraBex
{
    /// <summary>
    /// The bitmap: (Total cumulative of 5 bits)
    /// The first two bits: Overlap indicators; defines where to place the extra column or row
    /// segments.
    /// The other three bits: Title indicators; defines which title options to display. 
    /// </summary>
    public class GridLayoutOptions
    {
        [TypeConverter("BelraBex.GridHeaderEnumConverter")]
        public enum EnumGridReportHeaderOptions
        {
            /// <summary>
            /// Bits 0-1 hold the overlap value and bits 2-4 the title flags. All presets show every
            /// title and differ only in overlap: 0x1d is EXTRAROW (1), 0x1f BOTH (3), 0x1e
            /// EXTRACOLUMN (2), 0x1c NONE (0).
            /// </summary>
            AS_OFFICE = 0x1d,           // 11101
            AS_DESKTOP = 0x1f,          // 11111
            AS_WEB = 0x1e,              // 11110
            AS_COMPACT = 0x1c           // 11100
        }    

        public enum EnumTitleOptions
        {
            SHOW_COLUMNTITLES = 0x4,    // 00100
            SHOW_ROWTITLES = 0x8,       // 01000
            SHOW_METRICLABEL = 0x10     // 10000
        }

        public enum EnumDimensions
        {
            ROW,
            COLUMN,
            PAGE
        }

        public enum EnumOverlapResolution
        {
            /// <summary>
            /// These values are stored directly in the low two bits, so their order must not
            /// change.
            /// </summary>
            NONE,
            EXTRAROW,
            EXTRACOLUMN,
            BOTH,
            /// <summary>
            /// No extra row or column: row and column titles are placed by position and share the
            /// corner. The grid helpers name NONE so where they place the areas.
            /// </summary>
            POSITION = NONE
        }

        protected UInt32 _theBitmap;

        public GridLayoutOptions()
        {
            // Same as AS_OFFICE.
            _theBitmap = 0x1d;        // Default As Office Bitmap
        }

        public GridLayoutOptions(EnumGridReportHeaderOptions opt)
        {
            _theBitmap = (UInt32) opt;
        }

        public GridLayoutOptions(String bitmap)
        {
            LoadBitmap(bitmap);
        }

        /// <summary>
        /// Specialized Get and Set. You'll define how hidden rows and columns are handled during
        /// updates and what columns or rows to focus on.
        /// </summary>
        /// 
        public EnumGridReportHeaderOptions EnumOption
        {
            get
            {
                try
                {
                    // After SetVisibility or SetOverlap the bitmap may match no preset. Hiding
                    // column titles on AS_OFFICE gives 0x19, which is returned here as an unnamed
                    // enum value.
                    return (EnumGridReportHeaderOptions) _theBitmap;
                }
                catch
                {
                    return EnumGridReportHeaderOptions.AS_OFFICE;
                }

            }
            set
            {
                _theBitmap = (UInt32)value;
            }
        }

        public UInt32 TheBitmap
        {
            get { return _theBitmap; }
        }

        public Boolean SetVisibility(EnumTitleOptions option, bool on)
        {
           // Turning off ANDs with 0x1f minus the flag, e.g. 0x1f - 0x8 = 0x17, which also clears
           // any bit above bit 4. ResetOverlap then runs so the overlap bits agree with the titles
           // still shown. Always returns true.
           if (on) 
           {
               // Turn on visibility for title indicators
               _theBitmap |= (UInt32) option;
           }
           else
           {
               // Turn off visibility for title indicators
               uint mask = 0x1f - (uint)option;

               // Clear out the bit to be turned off.
               _theBitmap &= mask;
           }

           // set the Overalpping Grid Resolution
           ResetOverlap();

           return true;
        }

        // Will determine what the Overlap resolution should be
        //
        protected void ResetOverlap()
        {
            // Column titles are checked first, so with both title kinds hidden an overlap of BOTH
            // or EXTRACOLUMN becomes EXTRAROW.
            if (!GetShowTitles(EnumTitleOptions.SHOW_COLUMNTITLES))
            {
                // Only Extra row can be kept, so switch from Extra column or both to Extra row
                if (OverlapResolution == EnumOverlapResolution.BOTH || OverlapResolution == EnumOverlapResolution.EXTRACOLUMN)
                {
                    SetOverlap(EnumOverlapResolution.EXTRAROW);
                }
            }
            else if (!GetShowTitles(EnumTitleOptions.SHOW_ROWTITLES))
            {
                // Only Extra column can be kept, so switch from Extra row or both to Extra column
                if (OverlapResolution == EnumOverlapResolution.BOTH || OverlapResolution == EnumOverlapResolution.EXTRAROW)
                {
                    SetOverlap(EnumOverlapResolution.EXTRACOLUMN);
                }
            }
        }

        public Boolean GetShowTitles(EnumTitleOptions titleOption)
        {
            uint val = _theBitmap & (uint)titleOption;
            // True only when every bit of the option is set.
            return (val == (uint)titleOption);
        }

        //Usually only one set of options should exist at a time. Either show
        //extra column or row.
        public Boolean SetOverlap(EnumOverlapResolution overlap)
        {
            // Clear out the bits to indicate no overlap
            uint mask = 0x1c;

            // Clear out the bit to be turned off.
            _theBitmap &= mask;
            // The 0x1c mask has just kept only the title bits, so the new overlap value replaces
            // the old one; 0x1f with EXTRAROW gives 0x1d. Always returns true.
            _theBitmap |= (uint)overlap;
            return true;
        }

        public EnumOverlapResolution OverlapResolution 
        {
            get
            {
                uint mask = 0x3;
                uint val = _theBitmap & mask;
                return (EnumOverlapResolution)val;
            }
        }

        public override string ToString()
        {
            // Binary text without leading zeros, e.g. 0x1d gives "11101"; LoadBitmap reads this
            // form back.
            return Convert.ToString((Int64) _theBitmap, 2);
        }

        public void LoadBitmap(String bitmapValue)
        {
            // Parses base-2 text into at most 16 bits. Digits other than 0 and 1 throw
            // FormatException, and values over 16 bits throw OverflowException.
            _theBitmap = Convert.ToUInt16(bitmapValue, 2);
        }
    }

}
