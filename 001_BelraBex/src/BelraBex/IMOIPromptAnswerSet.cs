/*
 * Combines a settable PromptBaseAnswers list with an operator, one level below
 * IMOIPromptAnswerGroup.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAnswerSet
    [Guid("873F42E3-FFCB-4ad8-8E1A-67F700DA4F38")]
    public interface IMOIPromptAnswerSet
    {
        PromptBaseAnswers Answers { get; set; }
        EnumMOIOperatorType Operator { get; set; }
    }
    #endregion // IMOIPromptAnswerSet
}
