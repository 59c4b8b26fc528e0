/*
 * Provides a Windows Forms panel where a user builds a metric comparison for a prompt: a metric, a
 * function (plain value, rank or percent), an operator, and zero, one or two numeric values.
 * Initialize loads the metric list and the prompt's stored answer into the combos. From then on,
 * the change handlers copy each edit back into the prompt's MetricAnswer and recheck whether the
 * host dialog's OK button may be enabled. The operator list is rebuilt whenever the function
 * changes, and its order differs between the two function groups. GetFunctionCode and
 * SetDefaultOperator therefore translate between list index and operator enum, and must match the
 * order in which the function handler adds the items.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MineVio
{
/// <summary>
///    Summary description for PromptMetricExpressionControl.
/// </summary>
[ComVisible(false)]
internal class PromptMetricExpressionControl : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Prompt being edited, set once by Initialize. Every change handler and validator reads
    /// MetricExpressionPrompt from it.
    /// </summary>
    private BelraBex.Prompt _prompt;
    /// <summary>
    /// Operator last chosen in the operator combo. When the function changes and the operator list
    /// is rebuilt, this value is used to reselect the same operator at its new index.
    /// </summary>
    private BelraBex.EnumMOIOperatorType _opFunctionType;

    /// <summary>
    /// Set only after Initialize finishes without an exception, so later calls do nothing. If a
    /// step throws, the flag stays false and a later call runs the whole setup again.
    /// </summary>
    private bool _isInitialized = false;

    /// <summary>
    /// Holds ten operators whose order depends on the function: one order for rank and percent,
    /// another for metric value. Its indices only mean something through GetFunctionCode and
    /// SetDefaultOperator.
    /// </summary>
    private System.Windows.Forms.ComboBox _operatorCombo;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox _value2;
    private System.Windows.Forms.TextBox _value1;
    private System.Windows.Forms.Label _valueLabel2;
    private System.Windows.Forms.Label _andLabel;
    private System.Windows.Forms.Label _valueLabel1;
    private System.Windows.Forms.ComboBox _functionCombo;
    private System.Windows.Forms.Label _functionLabel;
    private System.Windows.Forms.ComboBox _metricCombo;
    private System.Windows.Forms.Label _metricLabel;
    private System.Windows.Forms.GroupBox _groupBoxOutputLevel;
    private System.Windows.Forms.Label _labelOutputLevel;
    private System.Windows.Forms.Button _buttonOutputLevel;
    private System.Windows.Forms.HelpProvider _mozartHelp;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Only builds the child controls. Initialize must run before the control is used, because the
    /// handlers read _prompt.
    /// </summary>
    public PromptMetricExpressionControl()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    /// <summary>
    /// Order matters here. The metric list is filled before SetDefaultAnswer searches it for the
    /// stored metric. SetDefaultAnswer picks the function before the operator. The OK check runs
    /// last, after every combo has its final selection.
    /// </summary>
    public void Initialize(BelraBex.Prompt prompt)
    {
        try
        {
            if (_isInitialized)
                return;

            _prompt = prompt;

            // Fill in the functions combo
            _functionCombo.Items.Clear();
            // Index 0, 1 and 2 of this combo are what ValidateAnswer, GetFunctionCode and the
            // function handler test for, so these items must keep this order.
            _functionCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_METRIC_VALUE"));
            _functionCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_RANK"));
            _functionCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_PERCENT"));

            // Setup the metric combo
            _metricCombo.DisplayMember = "DisplayName";

            // Default label text. SetOutputLevelText replaces it only when the stored answer has a
            // metric.
            _labelOutputLevel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OUTPUT_LEVEL_NONE");

            // Populate the combo boxes
            this.PopulateComboBoxes();

            // Setup UI controls with the default answer
            this.SetDefaultAnswer();

            // Falls back to the first operator when the stored answer selected none. This only
            // happens if a function was selected, because otherwise the operator list is still
            // empty.
            if (_operatorCombo.SelectedIndex == -1 && _operatorCombo.Items.Count > 0)
                _operatorCombo.SelectedIndex = 0;

            EnableOkButton();

            _isInitialized = true;
        }
        catch (Exception ex)
        {
            // Errors are shown to the user rather than thrown, so the caller cannot tell whether
            // initialization succeeded, apart from _isInitialized staying false.
            BelraBex.Utils.DisplayEVRELOROfficeError(ex.Message);
        }
    }

    /// <summary>
    /// Copies the current selections and texts into MetricAnswer and always returns true. It
    /// performs no checks itself and relies on EnableOkButton and the Validating handlers. Unlike
    /// the handlers, it writes to MetricAnswer without a null check.
    /// </summary>
    public bool ValidateAnswer()
    {
        BelraBex.PromptObjectInfo metric = (BelraBex.PromptObjectInfo)_metricCombo.SelectedItem;

        // Setup the Metric Expression
        _prompt.MetricExpressionPrompt.MetricAnswer.Metric = metric;
        _prompt.MetricExpressionPrompt.MetricAnswer.AnswerValue1 = _value1.Text;
        _prompt.MetricExpressionPrompt.MetricAnswer.AnswerValue2 = _value2.Text;
        // The operator is derived from both combos. The same operator index means a different enum
        // under rank or percent than under metric value.
        _prompt.MetricExpressionPrompt.MetricAnswer.Operator = GetFunctionCode();

        switch (_functionCombo.SelectedIndex)
        {
            case 0:
            // A function index of -1 (nothing selected) is stored as metric value.
            default:
                _prompt.MetricExpressionPrompt.MetricAnswer.Function = BelraBex.EnumMOIFunctionType.MOIFunctionMetricValue;
                break;
            case 1:
                _prompt.MetricExpressionPrompt.MetricAnswer.Function = BelraBex.EnumMOIFunctionType.MOIFunctionRank;
                break;
            case 2:
                _prompt.MetricExpressionPrompt.MetricAnswer.Function = BelraBex.EnumMOIFunctionType.MOIFunctionPercent;
                break;
        }

        return true;
    }

    /// <summary>
    /// Enables OK only when metric, function and operator are all selected and every visible value
    /// box is non-empty. A Between operator needs both boxes; a null test needs neither, since both
    /// are hidden.
    /// </summary>
    private void EnableOkButton()
    {
        // Uses an exact type comparison, so a parent derived from PromptAttributeDialog is not
        // matched. Under any other parent, the OK state is left untouched.
        if (this.Parent.GetType() == typeof(PromptAttributeDialog))
        {
            PromptAttributeDialog dialog = (PromptAttributeDialog)this.Parent;
            bool isEnable = true;

            // Check to see if all the values are populated correctly
            if (_metricCombo.SelectedIndex == -1)
                isEnable = false;

            if (_functionCombo.SelectedIndex == -1)
                isEnable = false;

            if (_operatorCombo.SelectedIndex == -1)
                isEnable = false;

            if (_value1.Visible)
                if (_value1.Text == null || _value1.Text.Length == 0)
                    isEnable = false;

            if (_value2.Visible)
                if (_value2.Text == null || _value2.Text.Length == 0)
                    isEnable = false;

            dialog.OkButton.Enabled = isEnable;
        }
    }

    /// <summary>
    /// Maps the operator index to an enum using the table for the current function. For example,
    /// index 3 gives Greater under rank or percent but NotBetween under metric value.
    /// </summary>
    private BelraBex.EnumMOIOperatorType GetFunctionCode()
    {
        // Returned unchanged when the operator index is -1 or outside 0 to 9.
        BelraBex.EnumMOIOperatorType opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual;

        // Rank and percent (function indices 1 and 2) share one table; every other function index,
        // including -1, uses the second table.
        if (_functionCombo.SelectedIndex == 1 || _functionCombo.SelectedIndex == 2)
        {
            switch (_operatorCombo.SelectedIndex)
            {
                case 0:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeLessEqual;
                    break;
                case 1:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeLess;
                    break;
                case 2:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween;
                    break;
                case 3:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreater;
                    break;
                case 4:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreaterEqual;
                    break;
                case 5:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotBetween;
                    break;
                case 6:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual;
                    break;
                case 7:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotEqual;
                    break;
                case 8:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNull;
                    break;
                case 9:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNotNull;
                    break;
            }
        }
        else
        {
            switch (_operatorCombo.SelectedIndex)
            {
                case 0:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual;
                    break;
                case 1:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotEqual;
                    break;
                case 2:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween;
                    break;
                case 3:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotBetween;
                    break;
                case 4:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreater;
                    break;
                case 5:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreaterEqual;
                    break;
                case 6:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeLess;
                    break;
                case 7:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeLessEqual;
                    break;
                case 8:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNull;
                    break;
                case 9:
                    opType = BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNotNull;
                    break;
            }
        }
        return opType;
    }

    /// <summary>
    /// Replaces the metric items with one entry per available metric. The combo has Sorted set, so
    /// item positions need not follow the collection's order. That is why the stored metric is
    /// later found by comparing fields rather than by index.
    /// </summary>
    void PopulateComboBoxes()
    {
        try
        {
            // List Available Metrics
            _metricCombo.Items.Clear();
            for (int i = 0; i < _prompt.MetricExpressionPrompt.AvailableMetrics.Count; i++)
            {
                BelraBex.PromptObjectInfo metric = _prompt.MetricExpressionPrompt.AvailableMetrics.Item(i);
                _metricCombo.Items.Add(metric);
            }
        }
        catch (Exception e)
        {
            BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
        }
    }

    /// <summary>
    /// Loads the stored answer into the controls. Each selection or text assignment raises the
    /// matching change handler, which writes the same value back into MetricAnswer.
    /// </summary>
    private void SetDefaultAnswer()
    {
        string currMetricDisplayName = "";
        string currMetricObjectUID = null;
        int count;
        bool found = false;

        try
        {
            // With no stored answer, every combo is left unselected, so OK stays disabled.
            if (_prompt.MetricExpressionPrompt.MetricAnswer == null)
                return;

            // With an answer but no metric, only the first metric is selected. Values, function
            // and operator stay empty, and the output level label keeps its default text.
            if (_prompt.MetricExpressionPrompt.MetricAnswer.Metric == null)
            {
                if (_metricCombo.Items.Count > 0)
                    _metricCombo.SelectedIndex = 0;
                return;
            }

            SetOutputLevelText();

            found = false;

            currMetricDisplayName = _prompt.MetricExpressionPrompt.MetricAnswer.Metric.DisplayName;
            currMetricObjectUID = _prompt.MetricExpressionPrompt.MetricAnswer.Metric.ObjectUID;

            // Select the Default Metric
            for (count = 0; count < _metricCombo.Items.Count && !found; count++)
            {
                BelraBex.PromptObjectInfo metric = (BelraBex.PromptObjectInfo)_metricCombo.Items[count];

                if (metric.DisplayName == currMetricDisplayName && metric.ObjectUID == currMetricObjectUID)
                {
                    _metricCombo.SelectedIndex = count;
                    found = true;
                }
            }

            _value1.Text = _prompt.MetricExpressionPrompt.MetricAnswer.AnswerValue1;
            _value2.Text = _prompt.MetricExpressionPrompt.MetricAnswer.AnswerValue2;

            BelraBex.EnumMOIOperatorType opType = _prompt.MetricExpressionPrompt.MetricAnswer.Operator;
            BelraBex.EnumMOIFunctionType funcType = _prompt.MetricExpressionPrompt.MetricAnswer.Function;

            // The function must be set before the operator, because selecting a function rebuilds
            // the operator list and would discard an operator chosen earlier.
            switch (funcType)
            {
                case BelraBex.EnumMOIFunctionType.MOIFunctionMetricValue:
                default:
                    // Any function value not listed also shows as metric value.
                    _functionCombo.SelectedIndex = 0;
                    break;

                case BelraBex.EnumMOIFunctionType.MOIFunctionRank:
                    _functionCombo.SelectedIndex = 1;
                    break;

                case BelraBex.EnumMOIFunctionType.MOIFunctionPercent:
                    _functionCombo.SelectedIndex = 2;
                    break;
            }

            SetDefaultOperator(funcType, opType);
        }
        catch (Exception e)
        {
            BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
        }
    }
    /// <summary>
    /// Rewrites the output level label from MetricAnswer. Unknown levels show the "none" text. This
    /// is called from SetDefaultAnswer and after the output level dialog is confirmed.
    /// </summary>
    private void SetOutputLevelText()
    {
        try
        {
            switch (_prompt.MetricExpressionPrompt.MetricAnswer.OutputLevel)
            {
                case BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelReport:
                    _labelOutputLevel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OUTPUT_LEVEL_REPORT");
                    break;

                case BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelMetric:
                    _labelOutputLevel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OUTPUT_LEVEL_METRIC");
                    break;

                case BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelAttribute:
                    {
                        // Stays empty when Attributes is null or has no items, and the attribute
                        // string is still formatted with it.
                        string outputLevelAttribText = "";
                        if (_prompt.MetricExpressionPrompt.MetricAnswer.Attributes != null)
                        {
                            for (int i = 0; i < _prompt.MetricExpressionPrompt.MetricAnswer.Attributes.Count; i++)
                            {
                                BelraBex.PromptAttributeInfo attribute = _prompt.MetricExpressionPrompt.MetricAnswer.Attributes.Item(i);

                                // Joins display names with a comma and space. For example,
                                // attributes "Year" and "Region" give "Year, Region", which is
                                // passed as the argument of the resource string.
                                if (i > 0)
                                    outputLevelAttribText += ", ";

                                outputLevelAttribText += attribute.DisplayName;
                            }
                        }

                        _labelOutputLevel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OUTPUT_LEVEL_ATTRIBUTE", outputLevelAttribText);
                    }
                    break;
                case BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelNone:
                default:
                    _labelOutputLevel.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OUTPUT_LEVEL_NONE");
                    break;
            }
        }
        catch (Exception e)
        {
            BelraBex.Utils.DisplayEVRELOROfficeError(e.Message);
        }
    }
    /// <summary>
    /// Reverse of GetFunctionCode. It picks the operator's index in the list for the given
    /// function. For example, Greater becomes index 3 under rank or percent and index 4 under
    /// metric value. An operator with no case leaves the selection unchanged.
    /// </summary>
    private void SetDefaultOperator(BelraBex.EnumMOIFunctionType functionType,
                                    BelraBex.EnumMOIOperatorType operatorType)
    {
        // This test must agree with the function handler, which fills the rank/percent order for
        // exactly these two functions.
        if (functionType == BelraBex.EnumMOIFunctionType.MOIFunctionRank || functionType == BelraBex.EnumMOIFunctionType.MOIFunctionPercent)
        {
            switch (operatorType)
            {
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeLessEqual:
                    _operatorCombo.SelectedIndex = 0;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeLess:
                    _operatorCombo.SelectedIndex = 1;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween:
                    _operatorCombo.SelectedIndex = 2;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreater:
                    _operatorCombo.SelectedIndex = 3;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreaterEqual:
                    _operatorCombo.SelectedIndex = 4;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotBetween:
                    _operatorCombo.SelectedIndex = 5;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual:
                    _operatorCombo.SelectedIndex = 6;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotEqual:
                    _operatorCombo.SelectedIndex = 7;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNull:
                    _operatorCombo.SelectedIndex = 8;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNotNull:
                    _operatorCombo.SelectedIndex = 9;
                    break;
            }
        }
        else
        {
            switch (operatorType)
            {
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual:
                    _operatorCombo.SelectedIndex = 0;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotEqual:
                    _operatorCombo.SelectedIndex = 1;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween:
                    _operatorCombo.SelectedIndex = 2;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotBetween:
                    _operatorCombo.SelectedIndex = 3;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreater:
                    _operatorCombo.SelectedIndex = 4;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreaterEqual:
                    _operatorCombo.SelectedIndex = 5;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeLess:
                    _operatorCombo.SelectedIndex = 6;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeLessEqual:
                    _operatorCombo.SelectedIndex = 7;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNull:
                    _operatorCombo.SelectedIndex = 8;
                    break;
                case BelraBex.EnumMOIOperatorType.MOIOperatorTypeIsNotNull:
                    _operatorCombo.SelectedIndex = 9;
                    break;
            }
        }
    }

    #region Event Handlers

    /// <summary>
    /// Rebuilds the operator list for the newly selected function, tries to restore the previous
    /// operator, stores the function in MetricAnswer, and rechecks OK.
    /// </summary>
    private void _functionCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // i captures the starting count, because Items.Count shrinks with each removal; the first
        // item is removed i times.
        int i, j;
        BelraBex.EnumMOIFunctionType functionType = BelraBex.EnumMOIFunctionType.MOIFunctionMetricValue;
        // First remove all the items
        for (i = _operatorCombo.Items.Count, j = 0; j < i; j++)
        {
            _operatorCombo.Items.RemoveAt(0);
        }
        // The items added in each branch below define the index tables used by GetFunctionCode and
        // SetDefaultOperator. Adding, removing or moving an item here requires the same change in
        // both methods.
        if (_functionCombo.SelectedIndex == 1 || _functionCombo.SelectedIndex == 2)
        {
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_TOP"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BOTTOM"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BETWEEN"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXCLUDE_TOP"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXCLUDE_BOTTOM"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_BETWEEN"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EQUALS"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_DIFFERENT"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NULL"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_NULL"));
            if (_functionCombo.SelectedIndex == 1)
                functionType = BelraBex.EnumMOIFunctionType.MOIFunctionRank;
            else
                functionType = BelraBex.EnumMOIFunctionType.MOIFunctionPercent;
        }
        else
        {
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXACTLY"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_EXACTLY"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BETWEEN"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_BETWEEN"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_GREATER"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_GREATER_EQUAL"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LESS"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LESS_EQUAL"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NULL"));
            _operatorCombo.Items.Add(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_NULL"));
            functionType = BelraBex.EnumMOIFunctionType.MOIFunctionMetricValue;
        }

        // Reselects the last chosen operator by its enum value in the new list. During Initialize,
        // SetDefaultAnswer calls SetDefaultOperator again afterwards with the stored operator.
        SetDefaultOperator(functionType, _opFunctionType);

        // MetricAnswer may be null, so every handler checks it before writing to it.
        if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
        {
            switch (_functionCombo.SelectedIndex)
            {
                case 0:
                default:
                    _prompt.MetricExpressionPrompt.MetricAnswer.Function = BelraBex.EnumMOIFunctionType.MOIFunctionMetricValue;
                    break;
                case 1:
                    _prompt.MetricExpressionPrompt.MetricAnswer.Function = BelraBex.EnumMOIFunctionType.MOIFunctionRank;
                    break;
                case 2:
                    _prompt.MetricExpressionPrompt.MetricAnswer.Function = BelraBex.EnumMOIFunctionType.MOIFunctionPercent;
                    break;
            }
        }

        // Runs after the list rebuild, so a now-empty operator selection disables OK.
        EnableOkButton();
    }

    /// <summary>
    /// Shows the value boxes the chosen operator needs and records how many nodes the expression
    /// has. It then stores the operator both in _opFunctionType and in MetricAnswer.
    /// </summary>
    private void _operatorCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Operators are recognised by comparing the item text against the localized strings with
        // StartsWith. The Between test runs first, so an item whose text begins with the Between
        // string always gets both value boxes.
        string selectedItem = _operatorCombo.SelectedItem.ToString();

        if (selectedItem.StartsWith(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BETWEEN")) ||
            selectedItem.StartsWith(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_BETWEEN")))
        {
            _andLabel.Visible = true;
            _valueLabel1.Visible = true;
            _value1.Visible = true;
            _valueLabel2.Visible = true;
            _value2.Visible = true;
            // Three nodes when two values are compared. The null tests and single-value operators
            // use two.
            if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
                _prompt.MetricExpressionPrompt.MetricAnswer.NodeCount = 3;
        }
        else if (selectedItem.StartsWith(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NULL")) ||
            selectedItem.StartsWith(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_NOT_NULL")))
        {
            _andLabel.Visible = false;
            _valueLabel1.Visible = false;
            _value1.Visible = false;
            _valueLabel2.Visible = false;
            _value2.Visible = false;
            if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
                _prompt.MetricExpressionPrompt.MetricAnswer.NodeCount = 2;
        }
        else
        {
            _andLabel.Visible = false;
            _valueLabel1.Visible = true;
            _value1.Visible = true;
            _valueLabel2.Visible = false;
            _value2.Visible = false;
            if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
                _prompt.MetricExpressionPrompt.MetricAnswer.NodeCount = 2;
        }

        // GetFunctionCode reads both combos, so this value reflects the operator list currently
        // shown.
        _opFunctionType = GetFunctionCode();
        if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
            _prompt.MetricExpressionPrompt.MetricAnswer.Operator = GetFunctionCode();

        EnableOkButton();
    }

    /// <summary>
    /// Writes the chosen metric into MetricAnswer. With no selection, SelectedItem is null and null
    /// is written.
    /// </summary>
    private void _metricCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        BelraBex.PromptObjectInfo objMetricExpression = (BelraBex.PromptObjectInfo)_metricCombo.SelectedItem;
        if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
            _prompt.MetricExpressionPrompt.MetricAnswer.Metric = objMetricExpression;

        EnableOkButton();
    }

    /// <summary>
    /// Keeps AnswerValue1 in step with each keystroke and rechecks OK, since an empty visible box
    /// disables it.
    /// </summary>
    private void _value1_TextChanged(object sender, System.EventArgs e)
    {
        if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
            _prompt.MetricExpressionPrompt.MetricAnswer.AnswerValue1 = _value1.Text;

        EnableOkButton();
    }

    /// <summary>
    /// Same as for the first box, for AnswerValue2, which only matters for Between and NotBetween.
    /// </summary>
    private void _value2_TextChanged(object sender, System.EventArgs e)
    {
        if (_prompt.MetricExpressionPrompt.MetricAnswer != null)
            _prompt.MetricExpressionPrompt.MetricAnswer.AnswerValue2 = _value2.Text;

        EnableOkButton();
    }

    /// <summary>
    /// Blocks leaving the box unless its text parses as a double in the current culture. An empty
    /// box is accepted only when the prompt is not required; for a required prompt, empty text
    /// fails to parse and shows the error.
    /// </summary>
    private void _value1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (!_prompt.Required && _value1.Text.Length == 0)
        {
            e.Cancel = false;
            return;
        }

        try
        {
            // Parsed only as a test; the number is discarded and the text itself is what gets
            // stored.
            Convert.ToDouble(_value1.Text);
            e.Cancel = false;
        }
        catch
        {
            BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_NUMERIC_REQUIRED_ERROR"));
            // Cancelling the Validating event keeps focus in the box until the text is fixed or
            // the user leaves it in another way.
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Same rule as for the first box: an empty value is accepted for an optional prompt; otherwise
    /// the text must parse as a double.
    /// </summary>
    private void _value2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (!_prompt.Required && _value2.Text.Length == 0)
        {
            e.Cancel = false;
            return;
        }

        try
        {
            Convert.ToDouble(_value2.Text);
            e.Cancel = false;
        }
        catch
        {
            BelraBex.Utils.DisplayEVRELOROfficeError(BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_NUMERIC_REQUIRED_ERROR"));
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Opens the output level dialog on the current answer. When it returns OK, only the output
    /// level and attributes are copied back and the label is refreshed.
    /// </summary>
    private void _buttonOutputLevel_Click(object sender, System.EventArgs e)
    {
        // Saved so the parent form's cursor is restored after the modal dialog closes. The wait
        // cursor stays on the parent form while the dialog is open.
        System.Windows.Forms.Cursor oldCursor = this.ParentForm.Cursor;
        this.ParentForm.Cursor = Cursors.WaitCursor;

        PromptLevelDialog dialog = new PromptLevelDialog();
        dialog.Initialize(_prompt.Project, _prompt.MetricExpressionPrompt.MetricAnswer);

        DialogResult result = dialog.ShowDialog();
        // Nothing is copied on Cancel or when there is no answer object. Other fields the dialog
        // may hold are ignored.
        if (result == DialogResult.OK && _prompt.MetricExpressionPrompt.MetricAnswer != null)
        {
            _prompt.MetricExpressionPrompt.MetricAnswer.OutputLevel = dialog.MetricAnswer.OutputLevel;
            _prompt.MetricExpressionPrompt.MetricAnswer.Attributes = dialog.MetricAnswer.Attributes;

            SetOutputLevelText();
        }

        this.ParentForm.Cursor = oldCursor;
    }
    #endregion

    /// <summary>
    /// Builds the child controls from the resource file, keyed by control name, so text and layout
    /// can be localized. Each handler is attached after the control's initial Text is assigned, so
    /// no handler runs before Initialize has set _prompt. The three combos use DropDownList style,
    /// so their selection is always a listed item or -1.
    /// </summary>
    private void InitializeComponent()
    {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromptMetricExpressionControl));
        this._operatorCombo = new System.Windows.Forms.ComboBox();
        this.label1 = new System.Windows.Forms.Label();
        this._value2 = new System.Windows.Forms.TextBox();
        this._value1 = new System.Windows.Forms.TextBox();
        this._valueLabel2 = new System.Windows.Forms.Label();
        this._andLabel = new System.Windows.Forms.Label();
        this._valueLabel1 = new System.Windows.Forms.Label();
        this._functionCombo = new System.Windows.Forms.ComboBox();
        this._functionLabel = new System.Windows.Forms.Label();
        this._metricCombo = new System.Windows.Forms.ComboBox();
        this._metricLabel = new System.Windows.Forms.Label();
        this._groupBoxOutputLevel = new System.Windows.Forms.GroupBox();
        this._buttonOutputLevel = new System.Windows.Forms.Button();
        this._labelOutputLevel = new System.Windows.Forms.Label();
        this._mozartHelp = new System.Windows.Forms.HelpProvider();
        this._groupBoxOutputLevel.SuspendLayout();
        this.SuspendLayout();
        // 
        // _operatorCombo
        // 
        this._operatorCombo.AccessibleDescription = resources.GetString("_operatorCombo.AccessibleDescription");
        this._operatorCombo.AccessibleName = resources.GetString("_operatorCombo.AccessibleName");
        this._operatorCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_operatorCombo.Anchor")));
        this._operatorCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_operatorCombo.BackgroundImage")));
        this._operatorCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_operatorCombo.Dock")));
        this._operatorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this._operatorCombo.Enabled = ((bool)(resources.GetObject("_operatorCombo.Enabled")));
        this._operatorCombo.Font = ((System.Drawing.Font)(resources.GetObject("_operatorCombo.Font")));
        this._mozartHelp.SetHelpKeyword(this._operatorCombo, resources.GetString("_operatorCombo.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._operatorCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_operatorCombo.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._operatorCombo, resources.GetString("_operatorCombo.HelpString"));
        this._operatorCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_operatorCombo.ImeMode")));
        this._operatorCombo.IntegralHeight = ((bool)(resources.GetObject("_operatorCombo.IntegralHeight")));
        this._operatorCombo.ItemHeight = ((int)(resources.GetObject("_operatorCombo.ItemHeight")));
        this._operatorCombo.Location = ((System.Drawing.Point)(resources.GetObject("_operatorCombo.Location")));
        this._operatorCombo.MaxDropDownItems = ((int)(resources.GetObject("_operatorCombo.MaxDropDownItems")));
        this._operatorCombo.MaxLength = ((int)(resources.GetObject("_operatorCombo.MaxLength")));
        this._operatorCombo.Name = "_operatorCombo";
        this._operatorCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_operatorCombo.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._operatorCombo, ((bool)(resources.GetObject("_operatorCombo.ShowHelp"))));
        this._operatorCombo.Size = ((System.Drawing.Size)(resources.GetObject("_operatorCombo.Size")));
        this._operatorCombo.TabIndex = ((int)(resources.GetObject("_operatorCombo.TabIndex")));
        this._operatorCombo.Text = resources.GetString("_operatorCombo.Text");
        this._operatorCombo.Visible = ((bool)(resources.GetObject("_operatorCombo.Visible")));
        this._operatorCombo.SelectedIndexChanged += new System.EventHandler(this._operatorCombo_SelectedIndexChanged);
        // 
        // label1
        // 
        this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
        this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
        this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
        this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
        this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
        this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
        this._mozartHelp.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
        this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
        this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
        this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
        this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
        this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
        this.label1.Name = "label1";
        this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
        this._mozartHelp.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
        this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
        this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
        this.label1.Text = resources.GetString("label1.Text");
        this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
        this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
        // 
        // _value2
        // 
        this._value2.AccessibleDescription = resources.GetString("_value2.AccessibleDescription");
        this._value2.AccessibleName = resources.GetString("_value2.AccessibleName");
        this._value2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_value2.Anchor")));
        this._value2.AutoSize = ((bool)(resources.GetObject("_value2.AutoSize")));
        this._value2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_value2.BackgroundImage")));
        this._value2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_value2.Dock")));
        this._value2.Enabled = ((bool)(resources.GetObject("_value2.Enabled")));
        this._value2.Font = ((System.Drawing.Font)(resources.GetObject("_value2.Font")));
        this._mozartHelp.SetHelpKeyword(this._value2, resources.GetString("_value2.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._value2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_value2.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._value2, resources.GetString("_value2.HelpString"));
        this._value2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_value2.ImeMode")));
        this._value2.Location = ((System.Drawing.Point)(resources.GetObject("_value2.Location")));
        this._value2.MaxLength = ((int)(resources.GetObject("_value2.MaxLength")));
        this._value2.Multiline = ((bool)(resources.GetObject("_value2.Multiline")));
        this._value2.Name = "_value2";
        this._value2.PasswordChar = ((char)(resources.GetObject("_value2.PasswordChar")));
        this._value2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_value2.RightToLeft")));
        this._value2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_value2.ScrollBars")));
        this._mozartHelp.SetShowHelp(this._value2, ((bool)(resources.GetObject("_value2.ShowHelp"))));
        this._value2.Size = ((System.Drawing.Size)(resources.GetObject("_value2.Size")));
        this._value2.TabIndex = ((int)(resources.GetObject("_value2.TabIndex")));
        this._value2.Text = resources.GetString("_value2.Text");
        this._value2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_value2.TextAlign")));
        this._value2.Visible = ((bool)(resources.GetObject("_value2.Visible")));
        this._value2.WordWrap = ((bool)(resources.GetObject("_value2.WordWrap")));
        this._value2.Validating += new System.ComponentModel.CancelEventHandler(this._value2_Validating);
        this._value2.TextChanged += new System.EventHandler(this._value2_TextChanged);
        // 
        // _value1
        // 
        this._value1.AccessibleDescription = resources.GetString("_value1.AccessibleDescription");
        this._value1.AccessibleName = resources.GetString("_value1.AccessibleName");
        this._value1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_value1.Anchor")));
        this._value1.AutoSize = ((bool)(resources.GetObject("_value1.AutoSize")));
        this._value1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_value1.BackgroundImage")));
        this._value1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_value1.Dock")));
        this._value1.Enabled = ((bool)(resources.GetObject("_value1.Enabled")));
        this._value1.Font = ((System.Drawing.Font)(resources.GetObject("_value1.Font")));
        this._mozartHelp.SetHelpKeyword(this._value1, resources.GetString("_value1.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._value1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_value1.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._value1, resources.GetString("_value1.HelpString"));
        this._value1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_value1.ImeMode")));
        this._value1.Location = ((System.Drawing.Point)(resources.GetObject("_value1.Location")));
        this._value1.MaxLength = ((int)(resources.GetObject("_value1.MaxLength")));
        this._value1.Multiline = ((bool)(resources.GetObject("_value1.Multiline")));
        this._value1.Name = "_value1";
        this._value1.PasswordChar = ((char)(resources.GetObject("_value1.PasswordChar")));
        this._value1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_value1.RightToLeft")));
        this._value1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_value1.ScrollBars")));
        this._mozartHelp.SetShowHelp(this._value1, ((bool)(resources.GetObject("_value1.ShowHelp"))));
        this._value1.Size = ((System.Drawing.Size)(resources.GetObject("_value1.Size")));
        this._value1.TabIndex = ((int)(resources.GetObject("_value1.TabIndex")));
        this._value1.Text = resources.GetString("_value1.Text");
        this._value1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_value1.TextAlign")));
        this._value1.Visible = ((bool)(resources.GetObject("_value1.Visible")));
        this._value1.WordWrap = ((bool)(resources.GetObject("_value1.WordWrap")));
        this._value1.Validating += new System.ComponentModel.CancelEventHandler(this._value1_Validating);
        this._value1.TextChanged += new System.EventHandler(this._value1_TextChanged);
        // 
        // _valueLabel2
        // 
        this._valueLabel2.AccessibleDescription = resources.GetString("_valueLabel2.AccessibleDescription");
        this._valueLabel2.AccessibleName = resources.GetString("_valueLabel2.AccessibleName");
        this._valueLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_valueLabel2.Anchor")));
        this._valueLabel2.AutoSize = ((bool)(resources.GetObject("_valueLabel2.AutoSize")));
        this._valueLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_valueLabel2.Dock")));
        this._valueLabel2.Enabled = ((bool)(resources.GetObject("_valueLabel2.Enabled")));
        this._valueLabel2.Font = ((System.Drawing.Font)(resources.GetObject("_valueLabel2.Font")));
        this._mozartHelp.SetHelpKeyword(this._valueLabel2, resources.GetString("_valueLabel2.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._valueLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_valueLabel2.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._valueLabel2, resources.GetString("_valueLabel2.HelpString"));
        this._valueLabel2.Image = ((System.Drawing.Image)(resources.GetObject("_valueLabel2.Image")));
        this._valueLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_valueLabel2.ImageAlign")));
        this._valueLabel2.ImageIndex = ((int)(resources.GetObject("_valueLabel2.ImageIndex")));
        this._valueLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_valueLabel2.ImeMode")));
        this._valueLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_valueLabel2.Location")));
        this._valueLabel2.Name = "_valueLabel2";
        this._valueLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_valueLabel2.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._valueLabel2, ((bool)(resources.GetObject("_valueLabel2.ShowHelp"))));
        this._valueLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_valueLabel2.Size")));
        this._valueLabel2.TabIndex = ((int)(resources.GetObject("_valueLabel2.TabIndex")));
        this._valueLabel2.Text = resources.GetString("_valueLabel2.Text");
        this._valueLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_valueLabel2.TextAlign")));
        this._valueLabel2.Visible = ((bool)(resources.GetObject("_valueLabel2.Visible")));
        // 
        // _andLabel
        // 
        this._andLabel.AccessibleDescription = resources.GetString("_andLabel.AccessibleDescription");
        this._andLabel.AccessibleName = resources.GetString("_andLabel.AccessibleName");
        this._andLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_andLabel.Anchor")));
        this._andLabel.AutoSize = ((bool)(resources.GetObject("_andLabel.AutoSize")));
        this._andLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_andLabel.Dock")));
        this._andLabel.Enabled = ((bool)(resources.GetObject("_andLabel.Enabled")));
        this._andLabel.Font = ((System.Drawing.Font)(resources.GetObject("_andLabel.Font")));
        this._mozartHelp.SetHelpKeyword(this._andLabel, resources.GetString("_andLabel.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._andLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_andLabel.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._andLabel, resources.GetString("_andLabel.HelpString"));
        this._andLabel.Image = ((System.Drawing.Image)(resources.GetObject("_andLabel.Image")));
        this._andLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_andLabel.ImageAlign")));
        this._andLabel.ImageIndex = ((int)(resources.GetObject("_andLabel.ImageIndex")));
        this._andLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_andLabel.ImeMode")));
        this._andLabel.Location = ((System.Drawing.Point)(resources.GetObject("_andLabel.Location")));
        this._andLabel.Name = "_andLabel";
        this._andLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_andLabel.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._andLabel, ((bool)(resources.GetObject("_andLabel.ShowHelp"))));
        this._andLabel.Size = ((System.Drawing.Size)(resources.GetObject("_andLabel.Size")));
        this._andLabel.TabIndex = ((int)(resources.GetObject("_andLabel.TabIndex")));
        this._andLabel.Text = resources.GetString("_andLabel.Text");
        this._andLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_andLabel.TextAlign")));
        this._andLabel.Visible = ((bool)(resources.GetObject("_andLabel.Visible")));
        // 
        // _valueLabel1
        // 
        this._valueLabel1.AccessibleDescription = resources.GetString("_valueLabel1.AccessibleDescription");
        this._valueLabel1.AccessibleName = resources.GetString("_valueLabel1.AccessibleName");
        this._valueLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_valueLabel1.Anchor")));
        this._valueLabel1.AutoSize = ((bool)(resources.GetObject("_valueLabel1.AutoSize")));
        this._valueLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_valueLabel1.Dock")));
        this._valueLabel1.Enabled = ((bool)(resources.GetObject("_valueLabel1.Enabled")));
        this._valueLabel1.Font = ((System.Drawing.Font)(resources.GetObject("_valueLabel1.Font")));
        this._mozartHelp.SetHelpKeyword(this._valueLabel1, resources.GetString("_valueLabel1.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._valueLabel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_valueLabel1.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._valueLabel1, resources.GetString("_valueLabel1.HelpString"));
        this._valueLabel1.Image = ((System.Drawing.Image)(resources.GetObject("_valueLabel1.Image")));
        this._valueLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_valueLabel1.ImageAlign")));
        this._valueLabel1.ImageIndex = ((int)(resources.GetObject("_valueLabel1.ImageIndex")));
        this._valueLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_valueLabel1.ImeMode")));
        this._valueLabel1.Location = ((System.Drawing.Point)(resources.GetObject("_valueLabel1.Location")));
        this._valueLabel1.Name = "_valueLabel1";
        this._valueLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_valueLabel1.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._valueLabel1, ((bool)(resources.GetObject("_valueLabel1.ShowHelp"))));
        this._valueLabel1.Size = ((System.Drawing.Size)(resources.GetObject("_valueLabel1.Size")));
        this._valueLabel1.TabIndex = ((int)(resources.GetObject("_valueLabel1.TabIndex")));
        this._valueLabel1.Text = resources.GetString("_valueLabel1.Text");
        this._valueLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_valueLabel1.TextAlign")));
        this._valueLabel1.Visible = ((bool)(resources.GetObject("_valueLabel1.Visible")));
        // 
        // _functionCombo
        // 
        this._functionCombo.AccessibleDescription = resources.GetString("_functionCombo.AccessibleDescription");
        this._functionCombo.AccessibleName = resources.GetString("_functionCombo.AccessibleName");
        this._functionCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_functionCombo.Anchor")));
        this._functionCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_functionCombo.BackgroundImage")));
        this._functionCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_functionCombo.Dock")));
        this._functionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this._functionCombo.Enabled = ((bool)(resources.GetObject("_functionCombo.Enabled")));
        this._functionCombo.Font = ((System.Drawing.Font)(resources.GetObject("_functionCombo.Font")));
        this._mozartHelp.SetHelpKeyword(this._functionCombo, resources.GetString("_functionCombo.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._functionCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_functionCombo.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._functionCombo, resources.GetString("_functionCombo.HelpString"));
        this._functionCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_functionCombo.ImeMode")));
        this._functionCombo.IntegralHeight = ((bool)(resources.GetObject("_functionCombo.IntegralHeight")));
        this._functionCombo.ItemHeight = ((int)(resources.GetObject("_functionCombo.ItemHeight")));
        this._functionCombo.Location = ((System.Drawing.Point)(resources.GetObject("_functionCombo.Location")));
        this._functionCombo.MaxDropDownItems = ((int)(resources.GetObject("_functionCombo.MaxDropDownItems")));
        this._functionCombo.MaxLength = ((int)(resources.GetObject("_functionCombo.MaxLength")));
        this._functionCombo.Name = "_functionCombo";
        this._functionCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_functionCombo.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._functionCombo, ((bool)(resources.GetObject("_functionCombo.ShowHelp"))));
        this._functionCombo.Size = ((System.Drawing.Size)(resources.GetObject("_functionCombo.Size")));
        this._functionCombo.TabIndex = ((int)(resources.GetObject("_functionCombo.TabIndex")));
        this._functionCombo.Text = resources.GetString("_functionCombo.Text");
        this._functionCombo.Visible = ((bool)(resources.GetObject("_functionCombo.Visible")));
        this._functionCombo.SelectedIndexChanged += new System.EventHandler(this._functionCombo_SelectedIndexChanged);
        // 
        // _functionLabel
        // 
        this._functionLabel.AccessibleDescription = resources.GetString("_functionLabel.AccessibleDescription");
        this._functionLabel.AccessibleName = resources.GetString("_functionLabel.AccessibleName");
        this._functionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_functionLabel.Anchor")));
        this._functionLabel.AutoSize = ((bool)(resources.GetObject("_functionLabel.AutoSize")));
        this._functionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_functionLabel.Dock")));
        this._functionLabel.Enabled = ((bool)(resources.GetObject("_functionLabel.Enabled")));
        this._functionLabel.Font = ((System.Drawing.Font)(resources.GetObject("_functionLabel.Font")));
        this._mozartHelp.SetHelpKeyword(this._functionLabel, resources.GetString("_functionLabel.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._functionLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_functionLabel.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._functionLabel, resources.GetString("_functionLabel.HelpString"));
        this._functionLabel.Image = ((System.Drawing.Image)(resources.GetObject("_functionLabel.Image")));
        this._functionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_functionLabel.ImageAlign")));
        this._functionLabel.ImageIndex = ((int)(resources.GetObject("_functionLabel.ImageIndex")));
        this._functionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_functionLabel.ImeMode")));
        this._functionLabel.Location = ((System.Drawing.Point)(resources.GetObject("_functionLabel.Location")));
        this._functionLabel.Name = "_functionLabel";
        this._functionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_functionLabel.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._functionLabel, ((bool)(resources.GetObject("_functionLabel.ShowHelp"))));
        this._functionLabel.Size = ((System.Drawing.Size)(resources.GetObject("_functionLabel.Size")));
        this._functionLabel.TabIndex = ((int)(resources.GetObject("_functionLabel.TabIndex")));
        this._functionLabel.Text = resources.GetString("_functionLabel.Text");
        this._functionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_functionLabel.TextAlign")));
        this._functionLabel.Visible = ((bool)(resources.GetObject("_functionLabel.Visible")));
        // 
        // _metricCombo
        // 
        this._metricCombo.AccessibleDescription = resources.GetString("_metricCombo.AccessibleDescription");
        this._metricCombo.AccessibleName = resources.GetString("_metricCombo.AccessibleName");
        this._metricCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_metricCombo.Anchor")));
        this._metricCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_metricCombo.BackgroundImage")));
        this._metricCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_metricCombo.Dock")));
        this._metricCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this._metricCombo.Enabled = ((bool)(resources.GetObject("_metricCombo.Enabled")));
        this._metricCombo.Font = ((System.Drawing.Font)(resources.GetObject("_metricCombo.Font")));
        this._mozartHelp.SetHelpKeyword(this._metricCombo, resources.GetString("_metricCombo.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._metricCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_metricCombo.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._metricCombo, resources.GetString("_metricCombo.HelpString"));
        this._metricCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_metricCombo.ImeMode")));
        this._metricCombo.IntegralHeight = ((bool)(resources.GetObject("_metricCombo.IntegralHeight")));
        this._metricCombo.ItemHeight = ((int)(resources.GetObject("_metricCombo.ItemHeight")));
        this._metricCombo.Location = ((System.Drawing.Point)(resources.GetObject("_metricCombo.Location")));
        this._metricCombo.MaxDropDownItems = ((int)(resources.GetObject("_metricCombo.MaxDropDownItems")));
        this._metricCombo.MaxLength = ((int)(resources.GetObject("_metricCombo.MaxLength")));
        this._metricCombo.Name = "_metricCombo";
        this._metricCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_metricCombo.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._metricCombo, ((bool)(resources.GetObject("_metricCombo.ShowHelp"))));
        this._metricCombo.Size = ((System.Drawing.Size)(resources.GetObject("_metricCombo.Size")));
        this._metricCombo.Sorted = true;
        this._metricCombo.TabIndex = ((int)(resources.GetObject("_metricCombo.TabIndex")));
        this._metricCombo.Text = resources.GetString("_metricCombo.Text");
        this._metricCombo.Visible = ((bool)(resources.GetObject("_metricCombo.Visible")));
        this._metricCombo.SelectedIndexChanged += new System.EventHandler(this._metricCombo_SelectedIndexChanged);
        // 
        // _metricLabel
        // 
        this._metricLabel.AccessibleDescription = resources.GetString("_metricLabel.AccessibleDescription");
        this._metricLabel.AccessibleName = resources.GetString("_metricLabel.AccessibleName");
        this._metricLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_metricLabel.Anchor")));
        this._metricLabel.AutoSize = ((bool)(resources.GetObject("_metricLabel.AutoSize")));
        this._metricLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_metricLabel.Dock")));
        this._metricLabel.Enabled = ((bool)(resources.GetObject("_metricLabel.Enabled")));
        this._metricLabel.Font = ((System.Drawing.Font)(resources.GetObject("_metricLabel.Font")));
        this._mozartHelp.SetHelpKeyword(this._metricLabel, resources.GetString("_metricLabel.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._metricLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_metricLabel.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._metricLabel, resources.GetString("_metricLabel.HelpString"));
        this._metricLabel.Image = ((System.Drawing.Image)(resources.GetObject("_metricLabel.Image")));
        this._metricLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_metricLabel.ImageAlign")));
        this._metricLabel.ImageIndex = ((int)(resources.GetObject("_metricLabel.ImageIndex")));
        this._metricLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_metricLabel.ImeMode")));
        this._metricLabel.Location = ((System.Drawing.Point)(resources.GetObject("_metricLabel.Location")));
        this._metricLabel.Name = "_metricLabel";
        this._metricLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_metricLabel.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._metricLabel, ((bool)(resources.GetObject("_metricLabel.ShowHelp"))));
        this._metricLabel.Size = ((System.Drawing.Size)(resources.GetObject("_metricLabel.Size")));
        this._metricLabel.TabIndex = ((int)(resources.GetObject("_metricLabel.TabIndex")));
        this._metricLabel.Text = resources.GetString("_metricLabel.Text");
        this._metricLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_metricLabel.TextAlign")));
        this._metricLabel.Visible = ((bool)(resources.GetObject("_metricLabel.Visible")));
        // 
        // _groupBoxOutputLevel
        // 
        this._groupBoxOutputLevel.AccessibleDescription = resources.GetString("_groupBoxOutputLevel.AccessibleDescription");
        this._groupBoxOutputLevel.AccessibleName = resources.GetString("_groupBoxOutputLevel.AccessibleName");
        this._groupBoxOutputLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_groupBoxOutputLevel.Anchor")));
        this._groupBoxOutputLevel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_groupBoxOutputLevel.BackgroundImage")));
        this._groupBoxOutputLevel.Controls.Add(this._buttonOutputLevel);
        this._groupBoxOutputLevel.Controls.Add(this._labelOutputLevel);
        this._groupBoxOutputLevel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_groupBoxOutputLevel.Dock")));
        this._groupBoxOutputLevel.Enabled = ((bool)(resources.GetObject("_groupBoxOutputLevel.Enabled")));
        this._groupBoxOutputLevel.Font = ((System.Drawing.Font)(resources.GetObject("_groupBoxOutputLevel.Font")));
        this._mozartHelp.SetHelpKeyword(this._groupBoxOutputLevel, resources.GetString("_groupBoxOutputLevel.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._groupBoxOutputLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_groupBoxOutputLevel.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._groupBoxOutputLevel, resources.GetString("_groupBoxOutputLevel.HelpString"));
        this._groupBoxOutputLevel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_groupBoxOutputLevel.ImeMode")));
        this._groupBoxOutputLevel.Location = ((System.Drawing.Point)(resources.GetObject("_groupBoxOutputLevel.Location")));
        this._groupBoxOutputLevel.Name = "_groupBoxOutputLevel";
        this._groupBoxOutputLevel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_groupBoxOutputLevel.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._groupBoxOutputLevel, ((bool)(resources.GetObject("_groupBoxOutputLevel.ShowHelp"))));
        this._groupBoxOutputLevel.Size = ((System.Drawing.Size)(resources.GetObject("_groupBoxOutputLevel.Size")));
        this._groupBoxOutputLevel.TabIndex = ((int)(resources.GetObject("_groupBoxOutputLevel.TabIndex")));
        this._groupBoxOutputLevel.TabStop = false;
        this._groupBoxOutputLevel.Text = resources.GetString("_groupBoxOutputLevel.Text");
        this._groupBoxOutputLevel.Visible = ((bool)(resources.GetObject("_groupBoxOutputLevel.Visible")));
        // 
        // _buttonOutputLevel
        // 
        this._buttonOutputLevel.AccessibleDescription = resources.GetString("_buttonOutputLevel.AccessibleDescription");
        this._buttonOutputLevel.AccessibleName = resources.GetString("_buttonOutputLevel.AccessibleName");
        this._buttonOutputLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_buttonOutputLevel.Anchor")));
        this._buttonOutputLevel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_buttonOutputLevel.BackgroundImage")));
        this._buttonOutputLevel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_buttonOutputLevel.Dock")));
        this._buttonOutputLevel.Enabled = ((bool)(resources.GetObject("_buttonOutputLevel.Enabled")));
        this._buttonOutputLevel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_buttonOutputLevel.FlatStyle")));
        this._buttonOutputLevel.Font = ((System.Drawing.Font)(resources.GetObject("_buttonOutputLevel.Font")));
        this._mozartHelp.SetHelpKeyword(this._buttonOutputLevel, resources.GetString("_buttonOutputLevel.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._buttonOutputLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_buttonOutputLevel.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._buttonOutputLevel, resources.GetString("_buttonOutputLevel.HelpString"));
        this._buttonOutputLevel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOutputLevel.Image")));
        this._buttonOutputLevel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_buttonOutputLevel.ImageAlign")));
        this._buttonOutputLevel.ImageIndex = ((int)(resources.GetObject("_buttonOutputLevel.ImageIndex")));
        this._buttonOutputLevel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_buttonOutputLevel.ImeMode")));
        this._buttonOutputLevel.Location = ((System.Drawing.Point)(resources.GetObject("_buttonOutputLevel.Location")));
        this._buttonOutputLevel.Name = "_buttonOutputLevel";
        this._buttonOutputLevel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_buttonOutputLevel.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._buttonOutputLevel, ((bool)(resources.GetObject("_buttonOutputLevel.ShowHelp"))));
        this._buttonOutputLevel.Size = ((System.Drawing.Size)(resources.GetObject("_buttonOutputLevel.Size")));
        this._buttonOutputLevel.TabIndex = ((int)(resources.GetObject("_buttonOutputLevel.TabIndex")));
        this._buttonOutputLevel.Text = resources.GetString("_buttonOutputLevel.Text");
        this._buttonOutputLevel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_buttonOutputLevel.TextAlign")));
        this._buttonOutputLevel.Visible = ((bool)(resources.GetObject("_buttonOutputLevel.Visible")));
        this._buttonOutputLevel.Click += new System.EventHandler(this._buttonOutputLevel_Click);
        // 
        // _labelOutputLevel
        // 
        this._labelOutputLevel.AccessibleDescription = resources.GetString("_labelOutputLevel.AccessibleDescription");
        this._labelOutputLevel.AccessibleName = resources.GetString("_labelOutputLevel.AccessibleName");
        this._labelOutputLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_labelOutputLevel.Anchor")));
        this._labelOutputLevel.AutoSize = ((bool)(resources.GetObject("_labelOutputLevel.AutoSize")));
        this._labelOutputLevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this._labelOutputLevel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_labelOutputLevel.Dock")));
        this._labelOutputLevel.Enabled = ((bool)(resources.GetObject("_labelOutputLevel.Enabled")));
        this._labelOutputLevel.Font = ((System.Drawing.Font)(resources.GetObject("_labelOutputLevel.Font")));
        this._mozartHelp.SetHelpKeyword(this._labelOutputLevel, resources.GetString("_labelOutputLevel.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this._labelOutputLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_labelOutputLevel.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this._labelOutputLevel, resources.GetString("_labelOutputLevel.HelpString"));
        this._labelOutputLevel.Image = ((System.Drawing.Image)(resources.GetObject("_labelOutputLevel.Image")));
        this._labelOutputLevel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_labelOutputLevel.ImageAlign")));
        this._labelOutputLevel.ImageIndex = ((int)(resources.GetObject("_labelOutputLevel.ImageIndex")));
        this._labelOutputLevel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_labelOutputLevel.ImeMode")));
        this._labelOutputLevel.Location = ((System.Drawing.Point)(resources.GetObject("_labelOutputLevel.Location")));
        this._labelOutputLevel.Name = "_labelOutputLevel";
        this._labelOutputLevel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_labelOutputLevel.RightToLeft")));
        this._mozartHelp.SetShowHelp(this._labelOutputLevel, ((bool)(resources.GetObject("_labelOutputLevel.ShowHelp"))));
        this._labelOutputLevel.Size = ((System.Drawing.Size)(resources.GetObject("_labelOutputLevel.Size")));
        this._labelOutputLevel.TabIndex = ((int)(resources.GetObject("_labelOutputLevel.TabIndex")));
        this._labelOutputLevel.Text = resources.GetString("_labelOutputLevel.Text");
        this._labelOutputLevel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_labelOutputLevel.TextAlign")));
        this._labelOutputLevel.Visible = ((bool)(resources.GetObject("_labelOutputLevel.Visible")));
        // 
        // _mozartHelp
        // 
        this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
        // 
        // PromptMetricExpressionControl
        // 
        this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
        this.AccessibleName = resources.GetString("$this.AccessibleName");
        this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.Controls.Add(this._groupBoxOutputLevel);
        this.Controls.Add(this._operatorCombo);
        this.Controls.Add(this.label1);
        this.Controls.Add(this._value2);
        this.Controls.Add(this._value1);
        this.Controls.Add(this._valueLabel2);
        this.Controls.Add(this._andLabel);
        this.Controls.Add(this._valueLabel1);
        this.Controls.Add(this._functionCombo);
        this.Controls.Add(this._functionLabel);
        this.Controls.Add(this._metricCombo);
        this.Controls.Add(this._metricLabel);
        this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
        this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
        this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
        this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        this.Name = "PromptMetricExpressionControl";
        this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
        this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        this._groupBoxOutputLevel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Only managed disposal releases the designer container; base.Dispose then releases the
        // child controls.
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }   
}
}
