/*
 * Works with an attribute-expression prompt: listing its available attributes, reading the current
 * attribute answer and setting a new one. SetAttributeAnswer reports success as a bool rather than
 * an error status.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptAttrExpression
    [Guid("89D55C6B-9009-49c1-933D-90FC96827EB6")]
    public interface IMOIPromptAttrExpression
    {
        void GetAvailableAttributes(out PromptAttributeInfos attributes);
        void GetAttributeForms(PromptAttributeInfo attrInfo);
        void GetAttributeAnswer(out PromptAttributeAnswer answer);

        bool SetAttributeAnswer(PromptAttributeAnswer answer);
    }
    #endregion // IMOIPromptAttrExpression
}
