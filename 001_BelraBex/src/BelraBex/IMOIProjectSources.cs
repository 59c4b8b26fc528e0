/*
 * A collection of ProjectSource objects, read by index through Item's out parameter, with Count
 * giving its size.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIProjectSources
    [Guid("E91CB38B-156A-436a-BA78-AEACC4EB98A2")]
    public interface IMOIProjectSources
    {
        void Item(int index, out ProjectSource projectSource);
        int Count { get; }
    }
    #endregion // IMOIProjectSources
}
