/*
 * Pairs a settable PromptAnswerSets collection with an operator, mirroring IMOIPromptAnswerSet one
 * level up.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAnswerGroup
    [Guid("6719B514-A39F-4b2b-97B0-E181E6AAC5C6")]
    public interface IMOIPromptAnswerGroup
    {
        PromptAnswerSets AnswerSets { get; set; }
        EnumMOIOperatorType Operator { get; set; }
    }
    #endregion // IMOIPromptAnswerGroup
}
