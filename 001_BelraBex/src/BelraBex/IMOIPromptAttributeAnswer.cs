/*
 * Describes an attribute answer as an attribute, a qualifier and a set of selected elements. Each
 * is read through an out parameter and written by a matching setter.
 */
using System;
using System.Runtime.InteropServices;


namespace BelraBex
{
    #region IMOIPromptAttributeAnswer

    [Guid("7FC90F08-67AB-4b1c-A505-39A22392164D")]
    public interface IMOIPromptAttributeAnswer
    {
        void GetAttribute(out PromptAttributeInfo attribute);
        void SetAttribute(PromptAttributeInfo attribute);
        void GetQualifier(out PromptQualifierInfo qualifier);
        void SetQualifier(PromptQualifierInfo qualifier);
        void GetSelectedElements(out PromptObjectInfos elements);
        void SetSelectedElements(PromptObjectInfos elements);

        /// <summary>
        /// The operator and the two answer-value strings have the same shape as on
        /// IMOIPromptBaseAnswer, so an attribute answer also carries a base answer's fields.
        /// </summary>
        EnumMOIOperatorType Operator {get; set;}
        string AnswerValue1 { get; set; }
        string AnswerValue2 { get; set; }
    }
    #endregion // IMOIPromptAttributeAnswer
}
