/*
 * Orders ListViewItems by one column's text, read as plain text, integer, date-time or signed
 * rank, and suits ListView.ListViewItemSorter. With folder sorting on, items whose ImageIndex is
 * at most the folder icon index go before all others in either direction. ChangeSort flips
 * direction when called again for the current column and resets to ascending for a new one, so one
 * instance has to persist across column clicks. When parsing or subitem lookup throws, the error
 * is logged and the pair is compared as plain strings, or treated as equal if that also fails.
 */
using System;
using System.Windows.Forms;

namespace BelraBex
{
    class ListViewItemComparer : System.Collections.IComparer 
    {
        /// <summary>
        /// Index into SubItems; index 0 is the item's own text.
        /// </summary>
        private int _columnNumber;
        private bool _isAscending;
        private EnumCompareDataType _dataType;
        /// <summary>
        /// Folder sorting treats an item as a folder when its ImageIndex is less than or equal to
        /// _folderIconIndex.
        /// </summary>
        private bool _folderSort;
        private int _folderIconIndex;
    
        /// <summary>
        /// Any data type other than INT, DATETIME or RANK falls through to culture-aware string
        /// comparison.
        /// </summary>
        internal enum EnumCompareDataType
        {
            COMPARE_DATA_TYPE_TEXT = 1,
            COMPARE_DATA_TYPE_INT = 2,
            COMPARE_DATA_TYPE_DATETIME = 3,
            COMPARE_DATA_TYPE_RANK = 7
        }
        /// <summary>
        /// Column 0, text comparison, no folder grouping, ascending.
        /// </summary>
        internal ListViewItemComparer()
            : this(0, EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, false, -1) { }
        internal ListViewItemComparer(int columnNumber)
            : this(columnNumber, EnumCompareDataType.COMPARE_DATA_TYPE_TEXT, false, -1) { }
        internal ListViewItemComparer(int columnNumber, EnumCompareDataType dataType)
            : this(columnNumber, dataType, false, -1) { }
        internal ListViewItemComparer(int columnNumber, EnumCompareDataType dataType, bool folderSort, int folderIconIndex)
        {
            _columnNumber       = columnNumber;
            _isAscending        = true;
            _dataType           = dataType;
            _folderSort         = folderSort;
            _folderIconIndex    = folderIconIndex;
        }
        /// <summary>
        /// Mixed folder/non-folder pairs are settled first; otherwise the data type picks the
        /// comparison, and descending order swaps the operands instead of negating the result.
        /// </summary>
        public int Compare(object x, object y)
        {
            try
            {
                if (this._isAscending)
                {
                    // Example: with _folderIconIndex 0, x at ImageIndex 0 and y at ImageIndex 3
                    // gives -1, so the folder x sorts first.
                    if ((this._folderSort) && (((ListViewItem)x).ImageIndex <= this._folderIconIndex) && (((ListViewItem)y).ImageIndex > this._folderIconIndex))
                    {
                        return -1;  
                    }
                    else if ((this._folderSort) && (((ListViewItem)x).ImageIndex > this._folderIconIndex) && (((ListViewItem)y).ImageIndex <= this._folderIconIndex))
                    {
                        return 1;
                    }
                    else if (_dataType == EnumCompareDataType.COMPARE_DATA_TYPE_INT)
                    { 
                        // Example: "12" and "5" give 12 - 5 = 7, so 5 sorts before 12, unlike
                        // string order where "12" precedes "5".
                        return System.Int32.Parse(((ListViewItem)x).SubItems[this._columnNumber].Text) - System.Int32.Parse(((ListViewItem)y).SubItems[this._columnNumber].Text) ;
                    }
                    else if (_dataType == EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME)
                    {
                        return DateTime.Compare(System.DateTime.Parse(((ListViewItem)x).SubItems[this._columnNumber].Text), System.DateTime.Parse(((ListViewItem)y).SubItems[this._columnNumber].Text));
                    }
                    else if (_dataType == EnumCompareDataType.COMPARE_DATA_TYPE_RANK)
                    {
                        return CompareRank(x, y);
                    }
                    else
                    {
                        return String.Compare(((ListViewItem)x).SubItems[this._columnNumber].Text, ((ListViewItem)y).SubItems[this._columnNumber].Text);
                    }   
                }
                else
                {
                    // Descending keeps the folder-first rule by returning the same results as
                    // ascending for mixed pairs; a folder that is y still comes before a non-folder x.
                    if ((this._folderSort) && (((ListViewItem)x).ImageIndex <= this._folderIconIndex) && (((ListViewItem)y).ImageIndex > this._folderIconIndex))
                    {
                        return -1;  
                    }
                    else if ((this._folderSort) && (((ListViewItem)x).ImageIndex > this._folderIconIndex) && (((ListViewItem)y).ImageIndex <= this._folderIconIndex))
                    {
                        return 1;
                    }
                    else if (_dataType == EnumCompareDataType.COMPARE_DATA_TYPE_INT)
                    {
                        // Operands are swapped so larger numbers come first; for "12" and "5" this
                        // gives 5 - 12 = -7, putting 12 first.
                        return Int32.Parse(((ListViewItem)y).SubItems[this._columnNumber].Text) - Int32.Parse(((ListViewItem)x).SubItems[this._columnNumber].Text);
                    }
                    else if (_dataType == EnumCompareDataType.COMPARE_DATA_TYPE_DATETIME)
                    {
                        return DateTime.Compare(DateTime.Parse(((ListViewItem)y).SubItems[this._columnNumber].Text), DateTime.Parse(((ListViewItem)x).SubItems[this._columnNumber].Text));
                    }
                    else if (_dataType == EnumCompareDataType.COMPARE_DATA_TYPE_RANK)
                    {
                        // Swapping the arguments reverses the whole rank order, including which of
                        // positive, zero and negative ranks comes first.
                        return CompareRank(y, x);
                    }
                    else
                    {
                        return String.Compare(((ListViewItem)y).SubItems[this._columnNumber].Text, ((ListViewItem)x).SubItems[this._columnNumber].Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // Log the exception for the error inside the try block
                Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.Utils.Compare", ex.Message);
            }

            // Reached only when the first block threw, since each of its paths returns. Non-text
            // columns retry as strings; a text column already failed that way, so it gets 0.
            try
            {
                // If there was some error inside the try block (above), we'll compare as string
                if (_dataType != EnumCompareDataType.COMPARE_DATA_TYPE_TEXT)
                {
                    try
                    {
                        // Compare based on sort order
                        if (this._isAscending)
                        {
                            return String.Compare(((ListViewItem)x).SubItems[this._columnNumber].Text, ((ListViewItem)y).SubItems[this._columnNumber].Text);
                        }
                        else
                        {
                            return String.Compare(((ListViewItem)y).SubItems[this._columnNumber].Text, ((ListViewItem)x).SubItems[this._columnNumber].Text);
                        }
                    }
                    catch
                    {
                        // If error still persists even after comparing as string, comparison output is 0
                        return 0;
                    }
                }
                else
                {
                    // Retrying the same string comparison would fail again, so the pair is treated
                    // as equal.
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Ascending rank order is 1, 2, 3, …, then 0, then -1, -2, -3, …; a value that does not
        /// parse makes the pair equal, and this path does not log.
        /// </summary>
        public int CompareRank(object x, object y)
        {
            try
            {
                int result = 0;
                int xRank = Int32.Parse(((ListViewItem)x).SubItems[this._columnNumber].Text);
                int yRank = Int32.Parse(((ListViewItem)y).SubItems[this._columnNumber].Text);

                // Positive ranks come first, then zero, then negative ranks
                if (xRank > 0)
                {
                    if (yRank <= 0)
                    {
                        result = -1;
                    }
                    else
                    {
                        // Both positive: smaller rank first, e.g. 2 and 5 give -3.
                        result = xRank - yRank;
                    }
                }
                else if (xRank == 0)
                {
                    // x is zero, so it follows any positive y and precedes any negative y.
                    if (yRank < 0)
                    {
                        result = -1;
                    }
                    else if (yRank == 0)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else if (yRank < 0)
                {
                    // Both negative: the value nearer zero comes first, e.g. x = -1 and y = -3
                    // give -3 - (-1) = -2, so -1 sorts before -3.
                    result = yRank - xRank;
                }
                else if (yRank >= 0)
                {
                    // x is negative here and y is zero or positive, so x sorts after y.
                    result = 1;
                }
                return result;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// This overload also resets the data type to text.
        /// </summary>
        internal void ChangeSort(int columnNumber)
        {
            this.ChangeSort(columnNumber, EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);
        }
        /// <summary>
        /// Example: two calls for column 2 give ascending and then descending; a later call for
        /// column 3 returns to ascending. Folder settings are left unchanged.
        /// </summary>
        internal void ChangeSort(int columnNumber, EnumCompareDataType dataType)
        {
            if (this._columnNumber == columnNumber)
            {
                _isAscending = !_isAscending;
            }
            else
            {
                _isAscending = true;
                _columnNumber = columnNumber;
            }

            // Applied in both branches, so switching columns also switches the parse mode.
            _dataType = dataType;
        }
    }
}
