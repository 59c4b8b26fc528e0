/*
 * A mutable list of PromptAnswerGroup objects with Item through an out parameter, Add, Remove by
 * index, Count and Clear. Unlike IMOIPromptAnswerSets, it has no Insert.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAnswerGroups
    [Guid("BD439A62-4C41-4d91-84B1-E8AB1FE20AC9")]
    public interface IMOIPromptAnswerGroups
    {
        void Item(int index, out PromptAnswerGroup promptAnswerGroup);
        void Add(PromptAnswerGroup thePromptAnswerGroup);
        void Remove(int index);
        int Count { get; }
        void Clear();
    }
    #endregion // IMOIPromptAnswerGroups
}
