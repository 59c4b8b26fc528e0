/*
 * Holds one prompt answer as four settable strings: an ID, a name, the answer XML and a display
 * form of the answer.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAnswer
    [Guid("7F8D0B20-13FD-4152-A0BB-58D5A8250002")]
    public interface IMOIPromptAnswer
    {
        string PromptID { get; set; }
        string PromptName { get; set; }
        string PromptXML { get; set; }
        string PromptDisplayAnswer { get; set; }
    }
    #endregion // IMOIPromptAnswer
}
