/*
 * A mutable, ordered list of PromptBaseAnswer objects with Add, Insert at an index, Remove by
 * index or by object, Clear and Count.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptBaseAnswers
    [Guid("C7803400-B769-48e3-95CF-C1C4DE9ED61C")]
    public interface IMOIPromptBaseAnswers
    {
        void Item(int index, out PromptBaseAnswer promptBaseAnswer);
        void Add(PromptBaseAnswer thePromptBaseAnswer);
        /// <summary>
        /// Contains is the only membership test among the answer collections declared here.
        /// </summary>
        Boolean Contains(PromptBaseAnswer theAnswer);
        void Insert(int index, PromptBaseAnswer theAnswer);
        void Remove(int index);
        void Remove(PromptBaseAnswer theAnswer);
        int Count { get; }
        void Clear();
    }
    #endregion // IMOIPromptBaseAnswers
}
