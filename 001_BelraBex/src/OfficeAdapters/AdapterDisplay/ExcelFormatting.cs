using System;
using Microsoft.Office.Interop.Excel;

namespace OfficeAdapters.AdapterDisplay
{
    /// <summary>
    /// Holds per-report formatting settings and applies named styles to Excel ranges.
    /// </summary>
    public  class ExcelFormatting
    {
        private GridFormattingForExcel gfe = new GridFormattingForExcel();
        /// <summary>
        /// The workbook to help with formatting.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook _workbook = null;

        /// <summary>
        /// A cell of the worksheet that can be formatted.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range _formattableCellTemp;
        
        /// <summary>
        /// stores the string that should be prepended to the value
        /// </summary>
        private string _prependString = "";

        /// <summary>
        /// A cell of the worksheet that can be formatted.
        /// </summary>
        private string _formattableCell = null;

        /// <summary>
        /// should we auto fit the grid? 
        /// </summary>
        private bool _autoFitGrid = false;

        private bool _errorDisplayed;

        /// <summary>
        /// used to determine if all styles (in the DB users) should be reapplied
        /// </summary>
        private bool _refreshStyles = false;

        /// <summary>
        /// Passed to the log so that failures can be traced to the report.
        /// </summary>
        protected string _reportGuid = "";

        /// <summary>
        /// use this object to get localized names of dates, days of the weeks, etc., from Excel instances
        /// </summary>
        private ExcelLocalizationHelper _localizationHelper;

        internal ExcelFormatting()
        {
            _prependString = "";
            _autoFitGrid = false;
            _errorDisplayed = false;
            _localizationHelper = new ExcelLocalizationHelper();
            _reportGuid = "";
        }

        internal ExcelFormatting(bool autoFitGrid)
        {
            _prependString = "";
            _autoFitGrid = autoFitGrid;
            _errorDisplayed = false;
            _localizationHelper = new ExcelLocalizationHelper();
            _reportGuid = "";
        }
        
        internal string ReportGUID
        {
            set
            {
                _reportGuid = value;
            }
        }
        /// <summary>
        /// should we auto fit the grid?  changes the flag from the config utility.
        /// </summary>
        internal bool AutoFitGrid
        {
            set
            {
                _autoFitGrid = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Workbook"/> to help with formatting.
        /// </summary>
        /// <value> The <see cref="Workbook"/> to help with formatting.</value>
        internal Microsoft.Office.Interop.Excel.Workbook Workbook
        {
            set
            {
                _workbook = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Range"/> cell that can be
        /// formatted.
        /// </summary>
        /// <value> The <see cref="Range"/> cell that can be formatted.</value>
        internal Microsoft.Office.Interop.Excel.Range Cell
        {
            set
            {
                _formattableCellTemp = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="long"/> cell string that can be formatted.
        /// </summary>
        /// <value> The <see cref="long"/> cell string that can be formatted.</value>
        internal string PrependString
        {
            get
            {
                return _prependString;
            }

            set
            {
                _prependString = value;
            }
        }

        // Set the style for the range of cells in the worksheet
        internal bool ApplyStyle(string style, Microsoft.Office.Interop.Excel.Range range)
        {
            bool success = false;

            try
            {
                if (style == null || style.Length <= 0)
                {
                    return true;
                }

                // With the setting on, Excel's own named style is assigned; otherwise the grid
                // formatter applies the style.
                if (BelraBex.Kernel.ConfigOptions.UseStyles)
                {
                    range.Style = style;
                    success = true;
                }
                else
                {
                    // The styles come from what was loaded into GridFormatter; a style that was not
                    // loaded makes the call throw, and the failure is logged.
                    success = gfe.Apply(style,range);
                }
            }
            catch (Exception e)
            {
                success = false;
                BelraBex.Logger.WriteLogEntry("Office", "Error", "OfficeAdapters.AdapterDisplay.ExcelFormatting.ApplyStyle", _reportGuid, "Miscellaneous Message:  " + e.Message);
            }

            return success;
        }

        //--------------------------------------------------
        // Returns the name of the Excel default styles
        public static string GetDefaultStyleName()
        {
            return "";
        }

        // <summary>
        // Gets the <see cref="long"/> cell string that can be formatted.
        // </summary>
        // <value> The <see cref="long"/> cell string that can be formatted.</value>
        internal string FormattableCell
        {
            get
            {
                return _formattableCell;
            }

            set
            {
                _formattableCell = value;
            }
        }

        /// <summary>
        /// The grid formatter this class creates; its styles are loaded through it.
        /// </summary>
        internal GridFormattingForExcel GridFormatter
        {
            get
            {
                return gfe;
            }
        }

        internal bool RefreshStyles
        {
            get
            {
                return _refreshStyles;
            }

            set
            {
                _refreshStyles = value;
            }
        }
    }


}
