/*
 * A prompt-answer collection reachable both by string key and by position, which can also render
 * itself as an XML answer string.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAnswers
    [Guid("E6507EFB-60DD-48da-9CEB-F8D090F48868")]
    public interface IMOIPromptAnswers
    {
        void Add(string key, PromptAnswer promptAnswer);
        /// <summary>
        /// Item looks entries up by key and ItemAt by position. Remove and RemoveAt split the same
        /// way.
        /// </summary>
        void Item(string key, out PromptAnswer thePromptAnswer);
        void ItemAt(int index, out PromptAnswer thePromptAnswer);
        void Remove(string key);
        void RemoveAt(int index);
        void Clear();
        int Count {get;}
        string GenerateAnswerXMLString();  
    }
    #endregion // IMOIPromptAnswers
}
