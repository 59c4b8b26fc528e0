/*
 * A mutable, ordered list of PromptAnswerSet objects supporting Add, Insert at an index, Count and
 * Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAnswerSets
    [Guid("0332F3A9-34A8-4910-85FD-8F6B319A9B31")]
    public interface IMOIPromptAnswerSets
    {
        void Item(int index, out PromptAnswerSet promptAnswerSet);
        void Add(PromptAnswerSet thePromptAnswerSet);
        void Insert(int index, PromptAnswerSet thePromptAnswerSet);
        /// <summary>
        /// Remove has two overloads, one by index and one by the set itself, so callers holding the
        /// object need no index.
        /// </summary>
        void Remove(int index);
        void Remove(PromptAnswerSet theAnswerSet);
        int Count { get; }
        void Clear();
    }
    #endregion // IMOIPromptAnswerSets
}
