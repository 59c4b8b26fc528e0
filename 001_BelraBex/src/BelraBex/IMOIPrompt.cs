/*
 * Represents one report prompt. It exposes descriptive properties, its kind as PromptType,
 * required and default-answer flags, and saved answers. It has one getter per prompt kind, each
 * returning a typed view through an out parameter. Minimum and Maximum are strings whatever the
 * prompt kind.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIPrompt
    [Guid("960D32C5-B358-4a6d-A540-4C34B05C86D1")]
    public interface IMOIPrompt
    {
        string Title { get; }
        string Name { get; }
        string Meaning { get; }
        string PromptID { get; }
        string PromptKey { get; }
        string Minimum { get; }
        string Maximum { get; }
        int PromptIndex { get; }
        bool Required { get; }
        bool HasDefaultAnswer { get; }
        EnumMOIPromptType PromptType { get; }
        SavedPromptAnswers SavedPromptAnswers { get; }
        /// <summary>
        /// SelectedPromptAnswer is a single settable SavedPromptAnswer, while SavedPromptAnswers is
        /// the read-only set.
        /// </summary>
        SavedPromptAnswer SelectedPromptAnswer { get; set; }
        int SavedAnswersRestriction { get; }

        void GetSimplePrompt(out PromptSimple simplePrompt);
        void GetDateTimePrompt(out PromptDateTime dateTimePrompt);
        void GetAttrExpressionPrompt(out PromptAttrExpression attrExprPrompt);
        void GetHierarchyPrompt(out PromptHierarchy hierarchyPrompt);
        void GetLevelPrompt(out PromptLevel levelPrompt);
        void GetMetricExpressionPrompt(out PromptMetricExpression metricExprPrompt);
        void GetObjectPrompt(out PromptObject objectPrompt);
        void GetSAPExpressionPrompt(out PromptSAPExpression SAPExprPrompt);
        /// <summary>
        /// This takes the same inputs as IMOIProject.GetAttributeElements but puts the restriction
        /// string before startIndex and count.
        /// </summary>
        void GetPromptElements(PromptAttributeInfo attribute,
                               string restrictions,
                               Int32 startIndex,
                               Int32 count,
                               out PromptElementInfos elements);
    }
    #endregion // IMOIPrompt
}
