/*
 * A read-only collection of PromptAttributeInfo objects, with Count and Item by index through an
 * out parameter, and no Add or Remove.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAttributeInfos
    [Guid("4DE871DF-2102-422a-BAF5-18DE4770AD07")]
    public interface IMOIPromptAttributeInfos
    {
        void Item(int index, out PromptAttributeInfo promptAttributeInfo);
        int Count { get; }
    }
    #endregion // IMOIPromptAttributeInfos
}
