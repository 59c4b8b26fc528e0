/*
 * Describes an attribute offered by prompts, with a settable ID, display name and type strings,
 * and exposes its available qualifiers through an out parameter.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIPromptAttributeInfo
    [Guid("4685854F-B6A6-435c-93FD-F95819BCA390")]
    public interface IMOIPromptAttributeInfo
    {
        string AttributeUID { get; set; }
        string DisplayName { get; set; }
        string Type { get; set; }
        /// <summary>
        /// Lock type, limit and reason are read-only, so callers cannot change an attribute's lock
        /// through this interface.
        /// </summary>
        EnumMWSAttributeLockType LockType { get; }
        Int32 LockLimit { get; }
        string LockReason { get; }
        void GetAvailableQualifiers(out PromptQualifierInfos qualifiers);
    }
    #endregion // IMOIPromptAttributeInfo
}
