/*
 * A mutable list of PromptAttributeAnswer objects with Item through an out parameter, Add, Remove
 * by index and Count, but no Clear or Insert.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAttributeAnswers
    [Guid("432233F8-91BD-44d7-968B-16BFEF5E088D")]
    public interface IMOIPromptAttributeAnswers
    {
        void Item(int index, out PromptAttributeAnswer promptAttributeAnswer);
        void Add(PromptAttributeAnswer thePromptAttributeAnswer);
        void Remove(int index);
        int Count { get; }
    }
    #endregion // IMOIPromptAttributeAnswers
}
