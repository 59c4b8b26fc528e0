/*
 * A mutable list of PromptElementInfo objects with Item through an out parameter, Add, Remove by
 * index and Count. IMOIProject.GetAttributeElements and IMOIPrompt.GetPromptElements both return a
 * PromptElementInfos.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptElementInfos
    [Guid("F5136964-E40C-4c30-9F58-4F1E10886AE6")]
    public interface IMOIPromptElementInfos
    {
        void Item(int index, out PromptElementInfo promptElementInfo);
        void Add(PromptElementInfo thePromptElementInfo);
        void Remove(int index);
        int Count { get; }
    }
    #endregion // IMOIPromptElementInfos
}
