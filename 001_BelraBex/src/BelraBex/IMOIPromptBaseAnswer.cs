/*
 * The simplest answer shape: a settable operator and two settable string values, of the kind
 * IMOIPromptBaseAnswers holds.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptBaseAnswer
    [Guid("9758A5F9-959F-45de-8A52-9CAB0D237651")]
    public interface IMOIPromptBaseAnswer
    {
        EnumMOIOperatorType Operator { get; set; }
        string AnswerValue1 { get; set; }
        string AnswerValue2 { get; set; }
    }
    #endregion // IMOIPromptBaseAnswer
}
