/*
 * Builds a fixed-size grid of cell values, plus a style record per cell and side lists of image,
 * hyperlink and overlong cells. Callers construct it with the grid size and fill cells through
 * SetElement or SetToValueArray. Those methods turn each value into a string, rewrite date and
 * time values through TranslateDateTime, replace strings of 255 or more characters with a
 * placeholder, and route image and hyperlink cells into their lists. Column widths are gathered
 * separately. OptimizeFormat then collapses the per-cell styles into fewer ranges by finding each
 * column's or row's dominant style, and Cleanup drops the grid and lists once the data has been
 * consumed.
 */
using System;
using System.Collections.Generic;
using BelraBex;
using System.Xml;
using XmlProcessing;
using OfficeAdapters.AdapterDisplay;
using System.Globalization;

namespace DisplayComponents
{
    /// <summary>
    /// Holds all per-cell state in parallel structures sized at construction; nothing resizes them,
    /// so every row and column index must stay within the sizes given to the constructor.
    /// </summary>
    internal class DC_Array : DisplayComponent
    {
        /// <summary>
        /// Written into the value grid in place of any string value of 255 or more characters; the
        /// original record is kept in _over255List, where callers can still read the full value.
        /// </summary>
        private const String CELL_LIMIT_EXCEEDED = "<cell limit exceeded>";

        #region Properties
        protected Boolean _optimizeFormatting;
        public Boolean OptimizeFormatting
        {
            get { return _optimizeFormatting; }
            set { _optimizeFormatting = value; }

        }

        /// <summary>
        /// Starts false in the constructor. Within this class only OptimizeFormat changes it, and
        /// only by clearing it when the chosen pass found no empty style slot.
        /// </summary>
        protected Boolean _needMergeOnly;
        public Boolean NeedMergeOnly
        {
            get { return _needMergeOnly; }
            set { _needMergeOnly = value; }
        }
        #endregion Properties


        #region Constructors
        internal DC_Array(Int32 rows, Int32 columns, Boolean applyTrim)
        {
            Int32 c;

            _numberOfRows = rows;
            _numberOfColumns = columns;

            _array = new Object[_numberOfRows, _numberOfColumns];

            _stylesInfo = new CellRangeInfo[_numberOfRows, _numberOfColumns];
            _stylesCellInfo = new List<CellRangeInfo>();

            _cellImageInformation = new List<CellRangeInfo>();

            _hyperlinkInformation = new List<CellRangeInfo>();

            _over255List = new List<CellRangeInfo>();

            // Every width starts at -1, which GetColumnWidth also returns for an out-of-range
            // column, so -1 reads as no width set; SetColumnWidth's larger-wins rule relies on it,
            // since any real width of 0 or more beats -1.
            _columnWidths = new Int32[_numberOfColumns];
            for (c = 0; c < _numberOfColumns; c++)
            {
                _columnWidths[c] = -1;
            }

            _columnWidthsDefined = false;
            // -1 means no column has been given an extra width yet.
            _extraWidthColumnDefined = -1;

            _needMergeOnly = false;
        }
        #endregion Constructors

        #region Destructor
        /// <summary>
        /// Drops the value grid and the four CellRangeInfo lists. Each list is cleared inside its
        /// own try, so an error on one is logged and the rest are still released. Afterwards
        /// IsEmpty returns true, while the list properties return null and the enumerator
        /// properties throw, so the instance must not be filled or read again.
        /// </summary>
        internal void Cleanup()
        {
            IEnumerator<CellRangeInfo> eventEnumerator;
            CellRangeInfo cri;

            _array = null;
            try
            {
                eventEnumerator = _stylesCellInfo.GetEnumerator();
                while (eventEnumerator.MoveNext())
                {
                    cri = (CellRangeInfo)eventEnumerator.Current;
                    cri = null;
                }
                _stylesCellInfo.Clear();
                _stylesCellInfo = null;
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "DisplayComponents.DC_Array.Cleanup", ex.Message);
            }
            try
            {
                eventEnumerator = _cellImageInformation.GetEnumerator();
                while (eventEnumerator.MoveNext())
                {
                    cri = (CellRangeInfo)eventEnumerator.Current;
                    cri = null;
                }
                _cellImageInformation.Clear();
                _cellImageInformation = null;
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "DisplayComponents.DC_Array.Cleanup", ex.Message);
            }
            try
            {
                eventEnumerator = _hyperlinkInformation.GetEnumerator();
                while (eventEnumerator.MoveNext())
                {
                    cri = (CellRangeInfo)eventEnumerator.Current;
                    cri = null;
                }
                _hyperlinkInformation.Clear();
                _hyperlinkInformation = null;
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "DisplayComponents.DC_Array.Cleanup", ex.Message);
            }
            try
            {
                eventEnumerator = _over255List.GetEnumerator();
                while (eventEnumerator.MoveNext())
                {
                    cri = (CellRangeInfo)eventEnumerator.Current;
                    cri = null;
                }
                _over255List.Clear();
                _over255List = null;
            }
            catch (System.Exception ex)
            {
                Logger.WriteLogEntry("Miscellaneous", "Error", "DisplayComponents.DC_Array.Cleanup", ex.Message);
            }

        }
        #endregion Destructor

        #region Public Methods

        /// <summary>
        /// True when Cleanup has run or the grid was built with zero rows or columns, since Length
        /// is rows times columns; a grid whose cells were never set still counts as not empty.
        /// </summary>
        internal Boolean IsEmpty()
        {
            if (_array == null || _array.Length == 0)
            { return true; }

            return false;
        }
        internal Int32 NumberOfRows
        { get { return _numberOfRows; } }

        internal Int32 NumberOfColumns
        { get { return _numberOfColumns; } }

        /// <summary>
        /// Returns the live array rather than a copy, so writes through it change what this
        /// instance holds.
        /// </summary>
        internal Object[,] ValueArray
        { get { return _array; } }

        /// <summary>
        /// Lists style records in the order SetElement stored them with applyStyle, duplicates
        /// included; the per-cell grid read by StyleInfo keeps only the latest record per cell.
        /// </summary>
        internal List<CellRangeInfo> StylesInformation
        { get { return _stylesCellInfo; } }

        /// <summary>
        /// Returns null for a cell past the grid or a cell never styled; only the upper bounds are
        /// checked, so callers must pass non-negative indices.
        /// </summary>
        public CellRangeInfo StyleInfo(Int32 r, Int32 c)
        {
            if (r >= _numberOfRows || c >= _numberOfColumns)
            { return null; }

            return _stylesInfo[r, c];
        }

        /// <summary>
        /// Each call returns a fresh enumerator over the live list; adding to that list while the
        /// enumerator is in use invalidates it, as usual for List.
        /// </summary>
        internal IEnumerator<CellRangeInfo> ImageInformationEnumerator
        { get { return _cellImageInformation.GetEnumerator(); } }

        internal IEnumerator<CellRangeInfo> HyperlinkEnumerator
        { get { return _hyperlinkInformation.GetEnumerator(); } }

        internal IEnumerator<CellRangeInfo> Over255Enumerator
        { get { return _over255List.GetEnumerator(); } }

        internal List<CellRangeInfo> Over255List
        { get { return _over255List; } }

        /// <summary>
        /// Keeps the largest width seen per column: widths 10 then 7 leave 10, and 7 then 10 also
        /// leave 10. ColumnWidthsDefined turns true on any non-negative width, even one too small
        /// to replace the stored value. Out-of-range columns return false and change nothing.
        /// </summary>
        internal Boolean SetColumnWidth(Int32 column, Int32 width)
        {
            if (column < 0 || column >= _numberOfColumns)
            { return false; }

            try
            {
                if (width > _columnWidths[column])
                {
                    _columnWidths[column] = width;
                }
                if (width >= 0)
                { _columnWidthsDefined = true; }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike SetColumnWidth, overwrites the column's width whatever it was. A non-negative
        /// width also marks this column as the extra-width column; only the latest such column is
        /// remembered, and a negative width leaves the previous marker in place.
        /// </summary>
        internal Boolean SetExtraColumnWidth(Int32 column, Int32 width)
        {
            if (column < 0 || column >= _numberOfColumns)
            { return false; }

            try
            {
                _columnWidths[column] = width;
                if (width >= 0)
                { _extraWidthColumnDefined = column; }
            }
            catch
            {
                return false;
            }

            return true;
        }

        internal Int32 ExtraWidthColumnDefined
        { get { return _extraWidthColumnDefined; } }

        internal Boolean ColumnWidthsDefined
        { get { return _columnWidthsDefined; } }

        /// <summary>
        /// Returns -1 both for a column with no width set and for a column outside the grid, so the
        /// result alone cannot tell the two apart.
        /// </summary>
        internal Int32 GetColumnWidth(Int32 column)
        {
            if (column < 0 || column >= _numberOfColumns)
            { return -1; }

            return _columnWidths[column];
        }

        internal StyleManagementTools.StylesManager StylesManager
        {
            set { _stylesManager = value; }
        }

        /// <summary>
        /// Stores one cell: checks the indices, writes the value as a string after any date or time
        /// rewrite, optionally records the style, then passes the record to
        /// EvaluateForAdditionalInformation, which may overwrite the cell the record names. Returns
        /// false on bad indices or on any exception, which is logged; a false result from the
        /// evaluation step is only logged.
        /// </summary>
        internal Boolean SetElement(Int32 r, Int32 c, CellRangeInfo cri, Boolean applyStyle)
        {
            if (r < 0 || c < 0)
            { return false; }
            if (r >= _numberOfRows || c >= _numberOfColumns)
            { return false; }

            try
            {
                // A null record or a null value leaves the grid cell untouched, so it keeps
                // whatever it held before: null for a fresh grid.
                if (cri != null && cri.Value != null)
                {
                    if (IsDateTimeSemantics(cri.DataType))
                    {
                        String dateTimeValue = cri.Value.ToString();
                        // Values that already contain an apostrophe skip translation and are kept
                        // as given. TranslateDateTime's result replaces cri.Value itself, so the
                        // caller's record also holds the rewritten text afterwards.
                        if (!dateTimeValue.Contains("'"))
                        {
                            cri.Value = TranslateDateTime(cri);
                        }
                    }

                    string val = cri.Value.ToString();
                    // Example: a 300-character value puts the placeholder in the grid and adds the
                    // record, with its full value and its own Row and Column, to _over255List; a
                    // 254-character value is stored as is.
                    if (val.Length >= 255)
                    {
                        _array[r, c] = CELL_LIMIT_EXCEEDED;
                        _over255List.Add(cri);
                    }
                    else
                    {
                        _array[r, c] = val;
                    }
                }

                // The record goes into both the per-cell grid, overwriting any earlier style for
                // this cell, and the ordered list, which keeps every call's record.
                if (applyStyle)
                {
                    _stylesInfo[r, c] = cri;
                    _stylesCellInfo.Add(cri);
                }

                // A null cri reaches this call and throws when its DataType is read; the catch
                // then logs it and returns false, after any style slot has already been set.
                if (!EvaluateForAdditionalInformation(ref cri))
                {
                    Logger.WriteLogEntry("Display", "Error", "DisplayComponents.DC_Array.SetElement", "Failed to evaluate for additional information");
                }
                return true;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "DisplayComponents.DC_Array.SetElement", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Handles the value the same way as SetElement but skips the style step. It checks no
        /// indices, so an out-of-range r or c throws; that exception, like the one from a null cri,
        /// is caught, logged and reported as false.
        /// </summary>
        internal Boolean SetToValueArray(Int32 r, Int32 c, CellRangeInfo cri)
        {

            try
            {
                if (cri.Value != null)
                {
                    if (IsDateTimeSemantics(cri.DataType))
                    {
                        String dateTimeValue = cri.Value.ToString();
                        if (!dateTimeValue.Contains("'"))
                        {
                            cri.Value = TranslateDateTime(cri);
                        }
                    }

                    string val = cri.Value.ToString();
                    if (val.Length >= 255)
                    {
                        _array[r, c] = CELL_LIMIT_EXCEEDED;
                        _over255List.Add(cri);
                    }
                    else
                    {
                        _array[r, c] = val;
                    }
                }

                if (!EvaluateForAdditionalInformation(ref cri))
                {
                    Logger.WriteLogEntry("Display", "Error", "DisplayComponents.DC_Array.SetToValueArray", "Failed to evaluate for additional information");
                }
                return true;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Error", "DisplayComponents.DC_Array.SetToValueArray", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Shifts every overlong record from grid-relative to placement coordinates by adding the
        /// placement origin: a record at row 1, column 3 placed at (5, 2) becomes row 6, column 5.
        /// The records are changed in place, so calling it twice shifts them twice; it always
        /// returns true.
        /// </summary>
        internal Boolean AdjustOver255List(Int32 placementRow, Int32 placementColumn)
        {
            Int32 nRow, nCol;
            CellRangeInfo newCri = null;

            IEnumerator<CellRangeInfo> eventEnumerator = _over255List.GetEnumerator();
            eventEnumerator.Reset();
            while (eventEnumerator.MoveNext())
            {
                newCri = eventEnumerator.Current;

                nRow = placementRow + newCri.Row;
                nCol = placementColumn + newCri.Column;

                newCri.Row = nRow;
                newCri.Column = nCol;
            }
            return true;
        }

        #endregion Public Methods

        #region Helpers
        /// <summary>
        /// Keeps a copy of each image or hyperlink record in its own list. Records with no data
        /// type return at once, and other types fall through untouched. Every path that does not
        /// throw returns true, so errors reach the caller only as exceptions, which the caller's
        /// catch logs.
        /// </summary>
        protected Boolean EvaluateForAdditionalInformation(ref CellRangeInfo cri)
        {
            // now that the cri can be decomposed into grid & data we must reset
            // the cri populating the array with the Value - especially object types
            // shape, image and hyperlinks
            if (cri.DataType == (Int32)MSTRXMLData.CellDataType.NO_DATA_TYPE)
            { return true; }

            // Stores a copy, so later position changes to the caller's record, such as
            // AdjustOver255List moving it, do not alter the image or hyperlink entry.
            CellRangeInfo newCri = new CellRangeInfo(cri);

            switch ((MSTRXMLData.CellDataType)cri.DataType)
            {
                case MSTRXMLData.CellDataType.IMAGE_DATA_TYPE:
                    _cellImageInformation.Add(newCri);
                    // Uses the record's own Row and Column rather than the indices the caller
                    // checked, so these must be grid coordinates; the value just written there is
                    // replaced by an empty string.
                    _array[newCri.Row, newCri.Column] = string.Empty;
                    break;

                case MSTRXMLData.CellDataType.HYPERLINK_STYLE_DATA_TYPE:
                case MSTRXMLData.CellDataType.HYPERLINK_TEXT_DATA_TYPE:
                case MSTRXMLData.CellDataType.HYPERLINK_TEXT_IMAGE_DATA_TYPE:
                    _hyperlinkInformation.Add(newCri);
                    break;

                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Wraps the text in a formula that evaluates to the same string: a value v becomes ="v".
        /// </summary>
        private String DateTimeAsFunction(String dt)
        {
            String val = String.Format("=\"{0}\"", dt);
            return val;
        }

        private String DateTimeAsLiteral(String dt)
        {
            String val = String.Format("'{0}", dt);
            return val;
        }

        /// <summary>
        /// Rewrites a date, time or timestamp value according to the number format of its named
        /// style. Any of these produces the formula form from DateTimeAsFunction: a failed style
        /// lookup, a format of "@", a General format, a numeric locale other than en-US, a
        /// timestamp, or a parse failure. Only in en-US, with a specific format, are dates and
        /// times parsed with that format and written back in short form.
        /// </summary>
        private String TranslateDateTime(CellRangeInfo cri)
        {
            // Callers pass only non-null values, so skipping this block means an empty string,
            // which is returned unchanged at the end.
            if (cri.Value != null && cri.Value.ToString().Length > 0)
            {
                TalriVo.StyleDefinition style = null;
                String localNumericLocaleFormat = String.Empty;

                try
                {
                    // Any exception from the lookup or from reading the number format falls back
                    // to the formula form.
                    style = ExcelHelpers.ExcelGridCalls.StyleDefinitions.Item(cri.StyleName);
                    localNumericLocaleFormat = style.NumberFormat.NumberFormat;
                }
                catch
                {
                    return DateTimeAsFunction(cri.Value.ToString());
                }

                // Compares case-insensitively against General as spelled for en-US and for the
                // current numeric locale, so either spelling counts.
                if ((localNumericLocaleFormat == "@") || 
                    (String.Compare(localNumericLocaleFormat, ExcelColorCodes.TranslationForGeneral("en-US"), true) == 0) ||
                    (String.Compare(localNumericLocaleFormat, ExcelColorCodes.TranslationForGeneral(BelraBex.Utils.GetExcelNumericFormatLocaleName()), true) == 0))
                {
                    if (IsDateTimeSemantics(cri.DataType))
                    {
                        return DateTimeAsFunction(cri.Value.ToString());
                    }
                    else
                    {
                        Logger.WriteLogEntry("Display", "International", "DisplayComponents.DC_Array.TranslateDateTime",
                        String.Format("Failed to translate: style name: '{0}', format string: '{1}', data type: {2}",
                        cri.StyleName, localNumericLocaleFormat, cri.DataType));
 
                        return DateTimeAsFunction(cri.Value.ToString());
                    }
                }

                try
                {
                    DateTime tran;

                    // Only the en-US numeric locale tries a real parse; every other locale goes
                    // straight to the formula form.
                    if (String.Compare(BelraBex.Utils.GetExcelNumericFormatLocaleName(), "en-US", true) == 0)
                    {
                        tran = new DateTime();
                        if (cri.DataType == (Int32)MSTRXMLData.CellDataType.DATE_DATA_TYPE)
                        {
                            // Lowercase m means minutes in .NET custom formats, so it is raised to
                            // M to read months: a format of m/d/yyyy parses as M/d/yyyy. The
                            // parsed date is then written back with ToShortDateString in the
                            // thread's current culture.
                            tran = DateTime.ParseExact(cri.Value.ToString(), localNumericLocaleFormat.Replace("m", "M"), new CultureInfo("en-US"));
                            return tran.ToShortDateString();
                        }
                        if (cri.DataType == (Int32)MSTRXMLData.CellDataType.TIME_DATA_TYPE)
                        {
                            // Time formats are used as stored, so their m stays minutes.
                            tran = DateTime.ParseExact(cri.Value.ToString(), localNumericLocaleFormat, new CultureInfo("en-US"));
                            return tran.ToShortTimeString();
                        }
                        else if (cri.DataType == (Int32)MSTRXMLData.CellDataType.TIMESTAMP_DATA_TYPE)
                        {
                            return DateTimeAsFunction(cri.Value.ToString());
                        }
                        return DateTimeAsFunction(cri.Value.ToString());
                    }
                    else
                    {
                        return DateTimeAsFunction(cri.Value.ToString());
                    }

                }
                catch
                {
                    Logger.WriteLogEntry("Display", "International", "DisplayComponents.DC_Array.TranslateDateTime",
                        String.Format("Failed to translate: style name: '{0}', format string: '{1}', data type: {2}",
                        cri.StyleName, localNumericLocaleFormat, cri.DataType));

                    return DateTimeAsFunction(cri.Value.ToString());

                }
            }

            return cri.Value.ToString();
        }

        private String TranslateDate_DO_NOT_USE(CellRangeInfo cri)
        {
            Boolean isLiteral = false;
            try
            {
                String val = cri.Value.ToString();
                if (val.Length == 0)
                { return val; }

                String localNumericFormat = BelraBex.Utils.GetExcelNumericFormatLocaleName();

                String monthCode = ExcelColorCodes.GetDateTimeCode(localNumericFormat, ExcelColorCodes.DateTimeCode.MONTH);
                String dayCode = ExcelColorCodes.GetDateTimeCode(localNumericFormat, ExcelColorCodes.DateTimeCode.DAY);
                String yearCode = ExcelColorCodes.GetDateTimeCode(localNumericFormat, ExcelColorCodes.DateTimeCode.YEAR);

                TalriVo.StyleDefinition style = ExcelHelpers.ExcelGridCalls.StyleDefinitions.Item(cri.StyleName);

                String localNumericLocaleFormat = style.NumberFormat.NumberFormat;
                if ( (localNumericLocaleFormat == "@") || 
                     (String.Compare(localNumericLocaleFormat, ExcelColorCodes.TranslationForGeneral(localNumericFormat), true) == 0) )
                {
                    isLiteral = true;
                    if (cri.DataType == (Int32)MSTRXMLData.CellDataType.DATE_DATA_TYPE)
                    {
                        localNumericLocaleFormat = BelraBex.Utils.GetShortDateFormat(localNumericFormat, true);
                        localNumericLocaleFormat = localNumericLocaleFormat.ToLower();
                        localNumericLocaleFormat = localNumericLocaleFormat.Replace("d", dayCode);
                        localNumericLocaleFormat = localNumericLocaleFormat.Replace("m", monthCode);
                        localNumericLocaleFormat = localNumericLocaleFormat.Replace("y", yearCode);
                    }
                    else
                    {
                        Logger.WriteLogEntry("Display", "Warning", "DisplayComponents.DC_Array.TranslateDate_DO_NOT_USE",
                            String.Format("Failed to translate: style name = {0}, format string = {1}", cri.StyleName, localNumericLocaleFormat));

                        return cri.Value.ToString(); 
                    }
                }
                localNumericLocaleFormat = localNumericLocaleFormat.ToLower();
                String separator = BelraBex.Utils.GetDateSeparator(localNumericFormat, true);
                String replMask = localNumericLocaleFormat;
                replMask = replMask.ToLower();
                replMask = replMask.Replace(monthCode, String.Empty);
                replMask = replMask.Replace(dayCode, String.Empty);
                replMask = replMask.Replace(yearCode, String.Empty);

                Int32 size = replMask.Length + 1; //buffer
                Char[] cSeparator = new Char[size];
                replMask.ToCharArray().CopyTo(cSeparator, 0);
                cSeparator[size - 1] = separator.ToCharArray()[0];

                String[] extractedFormats = localNumericLocaleFormat.Split(cSeparator);

                Int32 fmonth = localNumericLocaleFormat.IndexOf(monthCode);
                List<Int32> sfmonth = new List<Int32>();
                if (fmonth >= 0)
                { sfmonth.Add(fmonth); }

                Int32 fday = localNumericLocaleFormat.IndexOf(dayCode);
                if (fday >= 0)
                { sfmonth.Add(fday); }

                Int32 fyear = localNumericLocaleFormat.IndexOf(yearCode);
                if (fyear >= 0)
                { sfmonth.Add(fyear); }

                sfmonth.Sort();

                Int32 iFMonth = sfmonth.IndexOf(fmonth);
                Int32 iFDay = sfmonth.IndexOf(fday);
                Int32 iFYear = sfmonth.IndexOf(fyear);

                
                ExcelColorCodes.DateTimeCode[] versions = new ExcelColorCodes.DateTimeCode[3];
                if (iFMonth >= 0)
                { versions[iFMonth] = ExcelColorCodes.DateTimeCode.MONTH; }
                if (iFDay >= 0)
                { versions[iFDay] = ExcelColorCodes.DateTimeCode.DAY; }
                if (iFYear >= 0)
                { versions[iFYear] = ExcelColorCodes.DateTimeCode.YEAR; }


                String fMonth = String.Empty;
                String fDay = String.Empty;
                String fYear = string.Empty;

                Int32 lMonth = 1;
                Int32 lDay = 1;
                Int32 lYear = 1;

                String[] extractedDate = val.Split(cSeparator);
                for (Int32 i = 0; i < extractedDate.Length; i++)
                {
                    String curr = extractedDate[i];
                    if (versions[i] == ExcelColorCodes.DateTimeCode.MONTH)
                    {
                        fMonth = curr;
                        lMonth = extractedFormats[i].Length;
                    }
                    else if (versions[i] == ExcelColorCodes.DateTimeCode.DAY)
                    {
                        fDay = curr;
                        lDay = extractedFormats[i].Length;
                    }
                    else
                    {
                        fYear = curr;
                        lYear = extractedFormats[i].Length;
                    }
                }


                String newDefaultLoc = BelraBex.Utils.GetShortDateFormat(localNumericFormat, true);
                newDefaultLoc = newDefaultLoc.ToLower();

                List<Int32> sfm = new List<Int32>();
                Int32 defM = newDefaultLoc.IndexOf("m");
                Int32 defD = newDefaultLoc.IndexOf("d");
                Int32 defY = newDefaultLoc.IndexOf("y");
                if (defM >= 0)
                { sfm.Add(defM); }
                if (defD >= 0)
                { sfm.Add(defD); }
                if (defY >= 0)
                { sfm.Add(defY); }

                sfm.Sort();

                Int32 iDefM = sfm.IndexOf(defM);
                Int32 iDefD = sfm.IndexOf(defD);
                Int32 iDefY = sfm.IndexOf(defY);

                String date = String.Empty;
                for (Int32 i = 0; i < sfm.Count; i++)
                {
                    if ((i > 0) && (i <= (sfm.Count) -1))
                    { date += separator; }
                    if (i == iDefM) { date += fMonth; }
                    else if (i == iDefD) { date += fDay; }
                    else if (i == iDefY) { date += fYear; }
                }
                if (isLiteral)
                {
                    date = "=\"" + date + "\"";
                }
                return date;
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Display", "Warning", "DisplayComponents.DC_Array.TranslateDate_DO_NOT_USE", e.Message);
            }

            return cri.Value.ToString();
        }

        #endregion Helpers

        #region Arrays of Information about the Cell
        /// <summary>
        /// Grid size fixed at construction; every bound check and array allocation uses these.
        /// </summary>
        protected Int32 _numberOfRows;
        protected Int32 _numberOfColumns;

        /// <summary>
        /// Holds string values, the placeholder, or an empty string for image cells; cells never
        /// set stay null.
        /// </summary>
        protected Object[,] _array;

        /// <summary>
        /// _stylesCellInfo keeps every styled record in call order. _stylesInfo holds the latest
        /// record per cell and is what StyleInfo and both optimize passes read, with null meaning
        /// no style was set.
        /// </summary>
        protected List<CellRangeInfo> _stylesCellInfo;
        protected CellRangeInfo[,] _stylesInfo;

        protected List<CellRangeInfo> _cellImageInformation;
        protected List<CellRangeInfo> _hyperlinkInformation;

        protected Boolean _columnWidthsDefined;
        protected Int32 _extraWidthColumnDefined;

        /// <summary>
        /// Records whose text reached the 255-character limit, in grid coordinates until
        /// AdjustOver255List moves them.
        /// </summary>
        protected List<CellRangeInfo> _over255List;
        protected Int32[] _columnWidths;

        protected StyleManagementTools.StylesManager _stylesManager;
        #endregion Arrays of Information About the Cell


        #region Cleanup & Optimize Formatting
        #region Optimize
        /// <summary>
        /// Runs the column pass, then the row pass, and keeps whichever yields fewer style records,
        /// with the column pass winning ties. If the column pass fails the row pass is skipped, and
        /// either failure returns false with listCRI null. If the chosen pass met no empty style
        /// slot, NeedMergeOnly is cleared; otherwise it is left as it was. Example: 6 records by
        /// column against 4 by row picks the row result.
        /// </summary>
        public Boolean OptimizeFormat(out List<CellRangeInfo> listCRI)
        {
            listCRI = null;
            Boolean res = false;
            Boolean widthSpan, heightSpan;
            widthSpan = heightSpan = false;

            List <CellRangeInfo> heightCRI = null;
            List <CellRangeInfo> widthCRI = null;

            res = OptimizeFormattingByColumn(out heightCRI, out heightSpan);
            res = res && OptimizeFormattingByRow(out widthCRI, out widthSpan);
            if (!res) { return false; }

            if (heightCRI == null || widthCRI == null) { return false; }

            if (heightCRI.Count <= widthCRI.Count)
            {
                listCRI = heightCRI;
                if (!heightSpan)
                { _needMergeOnly = false; }
            }
            else
            {
                listCRI = widthCRI;
                if (!widthSpan)
                { _needMergeOnly = false; }
            }
            return true;
        }

        /// <summary>
        /// For each column, groups the style records by StyleName in first-seen order. The largest
        /// group becomes one copy of its first member spanning the whole column (Row 0, RowSpan set
        /// to the row count, Merge off), keeping that member's Column and ColumnSpan; every other
        /// group's records are kept unchanged. Only a strictly larger count wins, so ties go to the
        /// earliest group, and any empty slot sets thereWasASpan. Example: a 4-row column styled A,
        /// A, B, A yields one column-wide A record plus the single B record, 2 entries instead of
        /// 4.
        /// </summary>
        protected Boolean OptimizeFormattingByColumn(out List<CellRangeInfo> listCRI, out Boolean thereWasASpan)
        {
            Int32 i, j;
            CellRangeInfo cri = null;
            List<String> onColumn = null;
            List<List<CellRangeInfo>> consecutive = null;
            List<CellRangeInfo> found = null;
            Int32 place;
            CellRangeInfo newItem = null;
            thereWasASpan = false;

            listCRI = new List<CellRangeInfo>();
            try
            {
                Int32 rows = _stylesInfo.GetLength(0);
                Int32 cols = _stylesInfo.GetLength(1);
                for (Int32 col = 0; col < cols; col++)
                {
                    onColumn = new List<String>();
                    consecutive = new List<List<CellRangeInfo>>();
                    for (Int32 row = 0; row < rows; row++)
                    {
                        cri = _stylesInfo[row, col];
                        if (cri == null)
                        { thereWasASpan = true; }
                        else
                        {
                            place = onColumn.IndexOf(cri.StyleName);
                            if (place >= 0)
                            {
                                found = consecutive[place];
                                found.Add(cri);
                            }
                            else
                            {
                                onColumn.Add(cri.StyleName);
                                found = new List<CellRangeInfo>();
                                found.Add(cri);
                                consecutive.Add(found);
                            }
                        }
                    }

                    if (consecutive.Count > 0)
                    {
                        Int32 count;
                        Int32 countMost = 0;
                        Int32 selMost = 0;

                        i = 0;
                        CellRangeInfo icri = null;
                        do
                        {
                            found = consecutive[i];
                            count = found.Count;
                            if (count > countMost)
                            {
                                selMost = i;
                                icri = (CellRangeInfo)found[0];
                                newItem = new CellRangeInfo(icri);
                                countMost = count;
                            }
                            ++i;
                        } while (i < consecutive.Count);

                        newItem.Row = 0;
                        newItem.RowSpan = rows;
                        newItem.Merge = false;
                        listCRI.Add(newItem);

                        i = 0;
                        while (i < consecutive.Count)
                        {

                            if (i != selMost)
                            {
                                found = consecutive[i];
                                listCRI.AddRange(found);
                            }
                            ++i;
                        }

                        // Clearing the group lists does not affect listCRI, because AddRange has
                        // already copied their entries into it.
                        for (j = consecutive.Count - 1; j >= 0; j--)
                        {
                            found = (List<CellRangeInfo>)consecutive[j];
                            found.Clear();
                        }
                        consecutive.Clear();
                        onColumn.Clear();
                    }

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mirrors the column pass across rows. Each row's records are grouped by StyleName, and
        /// the largest group becomes one copy with Column 0, ColumnSpan equal to the width taken
        /// from row 0, and Merge off, while the other groups' records are kept. Ties and empty
        /// slots are handled as in the column pass.
        /// </summary>
        protected Boolean OptimizeFormattingByRow(out List<CellRangeInfo> listCRI, out Boolean thereWasASpan)
        {
            Int32 i, j;
            CellRangeInfo cri = null;
            List<String> onColumn = null;
            List<List<CellRangeInfo>> consecutive = null;
            List<CellRangeInfo> found = null;
            Int32 place;
            CellRangeInfo newItem = null;
            thereWasASpan = false;

            listCRI = new List<CellRangeInfo>();
            try
            {
                Int32 rows = _stylesInfo.GetLength(0);
                Int32 cols = _stylesInfo.GetLength(1);

                // The scanned width is the sum of ColumnSpan over row 0's non-null records, not
                // the grid's column count. Example: row 0 holding spans 1 and 2 plus one empty
                // slot gives a width of 3, so columns 0 to 2 are scanned in every row. A sum
                // larger than the grid's column count indexes past the grid, which throws and
                // makes the pass return false.
                Int32 colum = 0;
                for (Int32 col = 0; col < cols; col++)
                {
                    CellRangeInfo header = _stylesInfo[0, col];
                    if (header != null)
                    {
                        colum += header.ColumnSpan;
                    }
                }

                for (Int32 row = 0; row < rows; row++)
                {
                    onColumn = new List<String>();
                    consecutive = new List<List<CellRangeInfo>>();
                    for (Int32 col = 0; col < colum; col++)
                    {
                        cri = _stylesInfo[row, col];
                        if (cri == null)
                        { thereWasASpan = true; }
                        else
                        {
                            place = onColumn.IndexOf(cri.StyleName);
                            if (place >= 0)
                            {
                                found = consecutive[place];
                                found.Add(cri);
                            }
                            else
                            {
                                onColumn.Add(cri.StyleName);
                                found = new List<CellRangeInfo>();
                                found.Add(cri);
                                consecutive.Add(found);
                            }
                        }
                    }
                    if (consecutive.Count > 0)
                    {
                        Int32 count;
                        Int32 countMost = 0;
                        Int32 selMost = 0;

                        i = 0;
                        CellRangeInfo icri = null;
                        do
                        {
                            found = consecutive[i];
                            count = found.Count;
                            if (count > countMost)
                            {
                                selMost = i;
                                icri = (CellRangeInfo)found[0];
                                newItem = new CellRangeInfo(icri);
                                countMost = count;
                            }
                            ++i;
                        } while (i < consecutive.Count);

                        newItem.Column = 0;
                        newItem.ColumnSpan = colum;
                        newItem.Merge = false;
                        listCRI.Add(newItem);

                        i = 0;
                        while (i < consecutive.Count)
                        {

                            if (i != selMost)
                            {
                                found = consecutive[i];
                                listCRI.AddRange(found);
                            }
                            ++i;
                        }
                    }

                    // Unlike in the column pass, this cleanup runs for every row, including rows
                    // with no records.
                    for (j = consecutive.Count - 1; j >= 0; j--)
                    {
                        found = (List<CellRangeInfo>)consecutive[j];
                        found.Clear();
                    }
                    consecutive.Clear();
                    onColumn.Clear();
                }
                return true;

            }
            catch
            {
                return false;
            }
        }

        #endregion Optimize

        /// <summary>
        /// Date, time and timestamp count as date-time data; this decides which values go through
        /// TranslateDateTime.
        /// </summary>
        private Boolean IsDateTimeSemantics(Int32 dataType)
        {
            if (dataType == (Int32)MSTRXMLData.CellDataType.DATE_DATA_TYPE ||
                dataType == (Int32)MSTRXMLData.CellDataType.TIME_DATA_TYPE ||
                dataType == (Int32)MSTRXMLData.CellDataType.TIMESTAMP_DATA_TYPE)
            {
                return true;
            }
            return false;

        }

        #endregion Cleanup & Optimize Formatting
    }
}
