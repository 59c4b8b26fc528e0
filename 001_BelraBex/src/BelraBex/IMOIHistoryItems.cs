/*
 * A collection of HistoryItem objects, read by index through Item's out parameter, with Count
 * giving its size.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIHistoryItems
    [Guid("8BB78CC6-FC68-4a74-BC87-FBF48704C96F")]
    public interface IMOIHistoryItems
    {
        void Item(int index, out HistoryItem historyItem);
        int Count { get; }
    }
    #endregion // IMOIHistoryItems
}
