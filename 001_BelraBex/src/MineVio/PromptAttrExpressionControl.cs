/*
 * Edits one attribute qualification through a cascade of lists: the attribute choice fills the
 * form list, and the form choice fills the operator list, which in turn decides which value boxes
 * or element list are shown. Initialize loads the lists and restores the prompt's answer while
 * _isLoading is set, so the SelectedIndexChanged handlers ignore the changes it makes; afterwards
 * it refreshes the visible controls and the parent's OK button. During editing the chosen elements
 * live only in _selectedElements, which the element browser replaces on OK. ValidateAnswer writes
 * the qualification back into the prompt's answer, and only when IsComplete holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Edits one attribute qualification, the prompt's AttrExpressionPrompt.AttributeAnswer: an
	/// attribute from AttrExpressionPrompt.AvailableAttributes, the form it is qualified on (or its
	/// elements), an operator and one or two values, or the chosen elements for an element list.
	/// Hosted by PromptAttributeDialog, whose OK button it enables once the qualification is
	/// complete and whose height it adapts to the operator.
	/// </summary>
	[ComVisible(false)]
	internal class PromptAttrExpressionControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// One entry of the operator list: the operator and its display text.
		/// </summary>
		private class OperatorItem
		{
			internal EnumMOIOperatorType Operator;
			internal string Text;

			internal OperatorItem(EnumMOIOperatorType operatorType, string resourceKey)
			{
				Operator = operatorType;
				Text = Utils.GetEVRELOROfficeString(resourceKey);
			}

			/// <summary>
			/// The operator combo sets no DisplayMember, so it shows each item through this text.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}
		}

		/// <summary>
		/// Set by Initialize; every other method reaches the answer and the available attributes
		/// through it, so Initialize must run before any of them.
		/// </summary>
		private BelraBex.Prompt _prompt;
		/// <summary>
		/// The pseudo form that stands for qualifying on the attribute's elements. Its display name
		/// is the MOZ_ELEMENTS text, which is how answers recognise an element list.
		/// </summary>
		private BelraBex.PromptQualifierInfo _elementsQualifier;
		/// <summary>
		/// The elements chosen for an element list.
		/// </summary>
		private BelraBex.PromptObjectInfos _selectedElements = new BelraBex.PromptObjectInfos();
		/// <summary>
		/// Set while the controls are being filled, so the change handlers do not react.
		/// </summary>
		private bool _isLoading = false;

		private System.Windows.Forms.Label _attributeLabel;
		private System.Windows.Forms.ComboBox _attributeCombo;
		private System.Windows.Forms.Label _qualifierLabel;
		private System.Windows.Forms.ComboBox _qualifierCombo;
		private System.Windows.Forms.Label _operatorLabel;
		private System.Windows.Forms.ComboBox _operatorCombo;
		private System.Windows.Forms.Label _valueLabel;
		private System.Windows.Forms.TextBox _value1Text;
		private System.Windows.Forms.Label _andLabel;
		private System.Windows.Forms.TextBox _value2Text;
		private System.Windows.Forms.ListBox _elementsList;
		private System.Windows.Forms.Button _selectElementsButton;
		private System.Windows.Forms.HelpProvider _mozartHelp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PromptAttrExpressionControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the lists from the prompt and shows its current attribute answer. It may be
		/// called again after the available attributes were loaded; it then starts over from the
		/// answer.
		/// </summary>
		public void Initialize(BelraBex.Prompt prompt)
		{
			_prompt = prompt;
			// Raised before any list is touched: clearing and refilling the combos fires their
			// handlers, and the attribute handler would otherwise empty _selectedElements during
			// loading.
			_isLoading = true;
			try
			{
				_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
				// A new pseudo form is made on each call, and PopulateQualifiers below adds this
				// same instance, which IsElementList then compares by reference.
				_elementsQualifier = new BelraBex.PromptQualifierInfo();
				_elementsQualifier.DisplayName = Utils.GetEVRELOROfficeString("MOZ_ELEMENTS");

				BelraBex.PromptAttributeAnswer answer = _prompt.AttrExpressionPrompt.AttributeAnswer;

				_attributeCombo.Items.Clear();
				BelraBex.PromptAttributeInfos attributes = _prompt.AttrExpressionPrompt.AvailableAttributes;
				for (int i = 0; i < attributes.Count; i++)
				{
					_attributeCombo.Items.Add(attributes.Item(i));
				}

				// The answer's attribute is found by identity, then by ID, then by name.
				int attributeIndex = -1;
				if (answer != null && answer.Attribute != null)
				{
					for (int i = 0; i < _attributeCombo.Items.Count && attributeIndex < 0; i++)
					{
						BelraBex.PromptAttributeInfo attribute = (BelraBex.PromptAttributeInfo)_attributeCombo.Items[i];
						if (attribute == answer.Attribute
							|| (answer.Attribute.AttributeUID != null && attribute.AttributeUID == answer.Attribute.AttributeUID)
							|| attribute.DisplayName == answer.Attribute.DisplayName)
						{
							attributeIndex = i;
						}
					}
				}
				// With no answer or no match, the first attribute is used; with no attributes the
				// index stays -1 and the form list stays empty.
				if (attributeIndex < 0 && _attributeCombo.Items.Count > 0)
				{
					attributeIndex = 0;
				}
				_attributeCombo.SelectedIndex = attributeIndex;
				// On the first call no form is selected yet, so PopulateQualifiers picks the first
				// one; the answer's own form is applied just after.
				PopulateQualifiers();

				_selectedElements = new BelraBex.PromptObjectInfos();
				if (answer != null)
				{
					// An answer without a form, or with the elements form, is an element list.
					if (answer.Qualifier == null || answer.Qualifier.DisplayName == _elementsQualifier.DisplayName)
					{
						// An element answer with no elements leaves the form PopulateQualifiers
						// chose, which is the first real form when the attribute has one.
						if (answer.SelectedElements != null && answer.SelectedElements.Count > 0)
						{
							SelectQualifier(_elementsQualifier);
						}
					}
					else
					{
						SelectQualifier(answer.Qualifier);
					}
					// The elements are added to a new collection, so edits made here do not reach
					// the answer until ValidateAnswer assigns it.
					if (answer.SelectedElements != null)
					{
						for (int i = 0; i < answer.SelectedElements.Count; i++)
						{
							_selectedElements.Add(answer.SelectedElements.Item(i));
						}
					}
				}
				// Operators are filled only after the form is set, because the elements pseudo
				// form limits them to In and Not In.
				PopulateOperators();
				if (answer != null)
				{
					// When the answer's operator is not offered for this form, the choice
					// PopulateOperators made is kept.
					SelectOperator(answer.Operator);
					_value1Text.Text = answer.AnswerValue1;
					_value2Text.Text = answer.AnswerValue2;
				}
				if (_operatorCombo.SelectedIndex < 0 && _operatorCombo.Items.Count > 0)
				{
					_operatorCombo.SelectedIndex = 0;
				}
				ShowElements();
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
			finally
			{
				_isLoading = false;
			}
			// Runs outside the loading guard, so the shown controls and the OK button match the
			// restored state even after an error.
			ShowValueControls();
			EnableOkButton();
		}

		/// <summary>
		/// Writes the qualification into the prompt's attribute answer.
		/// </summary>
		/// <returns>False, with the reason shown, when the qualification is not complete.</returns>
		public bool ValidateAnswer()
		{
			if (!IsComplete())
			{
				Utils.DisplayEVRELOROfficeError(this.ParentForm, Utils.GetEVRELOROfficeString("MOZ_REQUIRED_PROMPT_NOT_ANSWERED2", new object[] { _prompt.Name }));
				return false;
			}

			// The prompt's existing answer object is changed in place; no new answer is created
			// here.
			BelraBex.PromptAttributeAnswer answer = _prompt.AttrExpressionPrompt.AttributeAnswer;
			OperatorItem operatorItem = (OperatorItem)_operatorCombo.SelectedItem;
			answer.Attribute = (BelraBex.PromptAttributeInfo)_attributeCombo.SelectedItem;
			answer.Qualifier = (BelraBex.PromptQualifierInfo)_qualifierCombo.SelectedItem;
			answer.Operator = operatorItem.Operator;
			answer.UseDefaultCustomAnswer = false;
			if (IsElementList())
			{
				answer.AnswerValue1 = null;
				answer.AnswerValue2 = null;
				answer.SelectedElements = _selectedElements;
			}
			else
			{
				// A hidden box gives null, so a null test stores no values and a one-value
				// operator stores no second value, even when the boxes still hold old text.
				answer.AnswerValue1 = _value1Text.Visible ? _value1Text.Text.Trim() : null;
				answer.AnswerValue2 = _value2Text.Visible ? _value2Text.Text.Trim() : null;
				// A form qualification clears any elements left from an earlier element answer.
				answer.SelectedElements = new BelraBex.PromptObjectInfos();
			}
			return true;
		}

		#region Lists
		/// <summary>
		/// Lists the forms of the chosen attribute, followed by its elements.
		/// </summary>
		private void PopulateQualifiers()
		{
			// Remembered before the list is cleared, so the same form can stay selected when the
			// new attribute also has it.
			BelraBex.PromptQualifierInfo previous = (BelraBex.PromptQualifierInfo)_qualifierCombo.SelectedItem;
			_qualifierCombo.Items.Clear();
			BelraBex.PromptAttributeInfo attribute = (BelraBex.PromptAttributeInfo)_attributeCombo.SelectedItem;
			if (attribute != null)
			{
				if (attribute.AvailableQualifiers != null)
				{
					for (int i = 0; i < attribute.AvailableQualifiers.Count; i++)
					{
						_qualifierCombo.Items.Add(attribute.AvailableQualifiers.Item(i));
					}
				}
				// The elements pseudo form is added after the real forms of every attribute, so it
				// is the last entry.
				_qualifierCombo.Items.Add(_elementsQualifier);
			}
			if (previous == null || !SelectQualifier(previous))
			{
				if (_qualifierCombo.Items.Count > 0)
				{
					_qualifierCombo.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Selects the form with the same ID, or else the same name.
		/// </summary>
		private bool SelectQualifier(BelraBex.PromptQualifierInfo qualifier)
		{
			for (int i = 0; i < _qualifierCombo.Items.Count; i++)
			{
				BelraBex.PromptQualifierInfo item = (BelraBex.PromptQualifierInfo)_qualifierCombo.Items[i];
				// The name is compared only when the sought form has no ID, so two forms with the
				// same name but different IDs never match.
				if (item == qualifier
					|| (qualifier.QualifierUID != null && item.QualifierUID == qualifier.QualifierUID)
					|| (qualifier.QualifierUID == null && item.DisplayName == qualifier.DisplayName))
				{
					_qualifierCombo.SelectedIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Elements can be in or not in a list; a form takes every comparison.
		/// </summary>
		private void PopulateOperators()
		{
			// Remembered so the same operator stays chosen when it is still offered; for example,
			// switching from Greater to the elements form falls back to the first item.
			OperatorItem previous = (OperatorItem)_operatorCombo.SelectedItem;
			_operatorCombo.Items.Clear();
			if (!IsElementList())
			{
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeEqual, "MOZ_PROMPT_OPERATION_EXACTLY"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotEqual, "MOZ_PROMPT_OPERATION_NOT_EXACTLY"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeGreater, "MOZ_PROMPT_OPERATION_GREATER"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeGreaterEqual, "MOZ_PROMPT_OPERATION_GREATER_EQUAL"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeLess, "MOZ_PROMPT_OPERATION_LESS"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeLessEqual, "MOZ_PROMPT_OPERATION_LESS_EQUAL"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeBetween, "MOZ_PROMPT_OPERATION_BETWEEN"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotBetween, "MOZ_PROMPT_OPERATION_NOT_BETWEEN"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeLike, "MOZ_PROMPT_OPERATION_LIKE"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotLike, "MOZ_PROMPT_OPERATION_NOT_LIKE"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeContains, "MOZ_PROMPT_OPERATION_CONTAINS"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotContains, "MOZ_PROMPT_OPERATION_NOT_CONTAINS"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeBeginsWith, "MOZ_PROMPT_OPERATION_BEGINS"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotBeginsWith, "MOZ_PROMPT_OPERATION_NOT_BEGIN"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeEndsWith, "MOZ_PROMPT_OPERATION_ENDS"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotEndsWith, "MOZ_PROMPT_OPERATION_NOT_END"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeIsNull, "MOZ_PROMPT_OPERATION_NULL"));
				_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeIsNotNull, "MOZ_PROMPT_OPERATION_NOT_NULL"));
			}
			// These two are offered for forms and elements alike; for an element list they are the
			// only entries, so index 0 is In.
			_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeIn, "MOZ_PROMPT_OPERATION_IN_LIST"));
			_operatorCombo.Items.Add(new OperatorItem(EnumMOIOperatorType.MOIOperatorTypeNotIn, "MOZ_PROMPT_OPERATION_NOT_IN_LIST"));

			if (previous == null || !SelectOperator(previous.Operator))
			{
				// The list always has at least the two list operators, so index 0 exists.
				_operatorCombo.SelectedIndex = 0;
			}
		}

		private bool SelectOperator(EnumMOIOperatorType operatorType)
		{
			for (int i = 0; i < _operatorCombo.Items.Count; i++)
			{
				if (((OperatorItem)_operatorCombo.Items[i]).Operator == operatorType)
				{
					_operatorCombo.SelectedIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the shown names from _selectedElements; the designer sets this list's selection
		/// mode to None, so the user cannot select entries in it.
		/// </summary>
		private void ShowElements()
		{
			_elementsList.BeginUpdate();
			_elementsList.Items.Clear();
			for (int i = 0; i < _selectedElements.Count; i++)
			{
				_elementsList.Items.Add(_selectedElements.Item(i).DisplayName);
			}
			_elementsList.EndUpdate();
		}
		#endregion

		#region State
		/// <summary>
		/// True when the elements pseudo form is chosen.
		/// </summary>
		private bool IsElementList()
		{
			return _qualifierCombo.SelectedItem != null && _qualifierCombo.SelectedItem == _elementsQualifier;
		}

		private EnumMOIOperatorType SelectedOperator()
		{
			OperatorItem item = (OperatorItem)_operatorCombo.SelectedItem;
			// Gives NotDefined when nothing is selected, and ShowValueControls then treats it like
			// a one-value operator.
			return (item == null) ? EnumMOIOperatorType.MOIOperatorTypeNotDefined : item.Operator;
		}

		/// <summary>
		/// An element list shows the chosen elements; a null test needs no value; Between takes
		/// two values; every other operator takes one (a list of values for In, separated by
		/// semicolons).
		/// </summary>
		private void ShowValueControls()
		{
			EnumMOIOperatorType operatorType = SelectedOperator();
			bool elementList = IsElementList();
			bool noValue = operatorType == EnumMOIOperatorType.MOIOperatorTypeIsNull || operatorType == EnumMOIOperatorType.MOIOperatorTypeIsNotNull;
			bool twoValues = operatorType == EnumMOIOperatorType.MOIOperatorTypeBetween || operatorType == EnumMOIOperatorType.MOIOperatorTypeNotBetween;

			// For example, Not Between on a form shows both boxes and the And label, while Is Null
			// on a form hides the value label and both boxes.
			_elementsList.Visible = elementList;
			_selectElementsButton.Visible = elementList;
			_valueLabel.Visible = !noValue;
			_value1Text.Visible = !elementList && !noValue;
			_andLabel.Visible = !elementList && twoValues;
			_value2Text.Visible = !elementList && twoValues;

			// The dialog adapts its height to the form and operator; when the control has another
			// parent, nothing is resized.
			if (this.Parent is PromptAttributeDialog)
			{
				((PromptAttributeDialog)this.Parent).SetSize((BelraBex.PromptQualifierInfo)_qualifierCombo.SelectedItem, operatorType);
			}
		}

		/// <summary>
		/// A qualification needs an attribute, a form, an operator and its values or elements.
		/// </summary>
		private bool IsComplete()
		{
			if (_attributeCombo.SelectedItem == null || _qualifierCombo.SelectedItem == null || _operatorCombo.SelectedItem == null)
				return false;
			// An element list is complete with at least one element, whatever the text boxes hold.
			if (IsElementList())
				return _selectedElements.Count > 0;
			// Only visible boxes are checked, and a box holding only whitespace counts as empty,
			// so Between needs both boxes filled.
			if (_value1Text.Visible && _value1Text.Text.Trim().Length == 0)
				return false;
			if (_value2Text.Visible && _value2Text.Text.Trim().Length == 0)
				return false;
			return true;
		}

		private void EnableOkButton()
		{
			// Does nothing unless the control sits directly on a PromptAttributeDialog.
			if (this.Parent is PromptAttributeDialog)
			{
				((PromptAttributeDialog)this.Parent).OkButton.Enabled = IsComplete();
			}
		}
		#endregion

		#region Event handlers
		private void _attributeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_isLoading)
				return;
			// Elements belong to one attribute, so a new attribute starts an empty list.
			_selectedElements = new BelraBex.PromptObjectInfos();
			ShowElements();
			// The forms are refilled after the elements are cleared; when the form selection
			// changes, the form handler refills the operators.
			PopulateQualifiers();
			ShowValueControls();
			EnableOkButton();
		}

		private void _qualifierCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_isLoading)
				return;
			// The operators are refilled first, so ShowValueControls sees an operator that is
			// valid for the new form.
			PopulateOperators();
			ShowValueControls();
			EnableOkButton();
		}

		private void _operatorCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_isLoading)
				return;
			ShowValueControls();
			EnableOkButton();
		}

		/// <summary>
		/// Shared by both value boxes; a change in text only affects whether the qualification is
		/// complete.
		/// </summary>
		private void _valueText_TextChanged(object sender, System.EventArgs e)
		{
			if (_isLoading)
				return;
			EnableOkButton();
		}

		/// <summary>
		/// Opens the element browser for the chosen attribute; OK replaces the chosen elements.
		/// </summary>
		private void _selectElementsButton_Click(object sender, System.EventArgs e)
		{
			BelraBex.PromptAttributeInfo attribute = (BelraBex.PromptAttributeInfo)_attributeCombo.SelectedItem;
			if (attribute == null)
				return;

			// The wait cursor covers loading of the element browser; finally puts the saved cursor
			// back even when that fails.
			Cursor savedCursor = this.ParentForm.Cursor;
			this.ParentForm.Cursor = Cursors.WaitCursor;
			try
			{
				// The browser works on a separate answer that holds a copy of the current
				// elements, so Cancel leaves _selectedElements unchanged.
				BelraBex.PromptAttributeAnswer elementsAnswer = new BelraBex.PromptAttributeAnswer();
				for (int i = 0; i < _selectedElements.Count; i++)
				{
					elementsAnswer.SelectedElements.Add(_selectedElements.Item(i));
				}
				PromptElementBrowseDialog dialog = new PromptElementBrowseDialog();
				dialog.Attribute = attribute;
				dialog.MultiSelect = true;
				dialog.Initialize(_prompt, _prompt.Project, attribute, elementsAnswer);
				if (dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
				{
					// On OK, the browser's collection becomes the chosen elements.
					_selectedElements = elementsAnswer.SelectedElements;
					ShowElements();
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptAttrExpressionControl._selectElementsButton_Click", ex.Message);
				Utils.DisplayEVRELOROfficeError(this.ParentForm, ex.Message);
			}
			finally
			{
				this.ParentForm.Cursor = savedCursor;
			}
			// Runs whatever the outcome, since the number of chosen elements decides whether the
			// qualification is complete.
			EnableOkButton();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptAttrExpressionControl));
			this._attributeLabel = new System.Windows.Forms.Label();
			this._attributeCombo = new System.Windows.Forms.ComboBox();
			this._qualifierLabel = new System.Windows.Forms.Label();
			this._qualifierCombo = new System.Windows.Forms.ComboBox();
			this._operatorLabel = new System.Windows.Forms.Label();
			this._operatorCombo = new System.Windows.Forms.ComboBox();
			this._valueLabel = new System.Windows.Forms.Label();
			this._value1Text = new System.Windows.Forms.TextBox();
			this._andLabel = new System.Windows.Forms.Label();
			this._value2Text = new System.Windows.Forms.TextBox();
			this._elementsList = new System.Windows.Forms.ListBox();
			this._selectElementsButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _attributeLabel
			// 
			resources.ApplyResources(this._attributeLabel, "_attributeLabel");
			this._attributeLabel.Name = "_attributeLabel";
			this._mozartHelp.SetShowHelp(this._attributeLabel, ((bool)(resources.GetObject("_attributeLabel.ShowHelp"))));
			// 
			// _attributeCombo
			// 
			this._attributeCombo.DisplayMember = "DisplayName";
			this._attributeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpString(this._attributeCombo, resources.GetString("_attributeCombo.HelpString"));
			resources.ApplyResources(this._attributeCombo, "_attributeCombo");
			this._attributeCombo.Name = "_attributeCombo";
			this._mozartHelp.SetShowHelp(this._attributeCombo, ((bool)(resources.GetObject("_attributeCombo.ShowHelp"))));
			this._attributeCombo.SelectedIndexChanged += new System.EventHandler(this._attributeCombo_SelectedIndexChanged);
			// 
			// _qualifierLabel
			// 
			resources.ApplyResources(this._qualifierLabel, "_qualifierLabel");
			this._qualifierLabel.Name = "_qualifierLabel";
			this._mozartHelp.SetShowHelp(this._qualifierLabel, ((bool)(resources.GetObject("_qualifierLabel.ShowHelp"))));
			// 
			// _qualifierCombo
			// 
			this._qualifierCombo.DisplayMember = "DisplayName";
			this._qualifierCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpString(this._qualifierCombo, resources.GetString("_qualifierCombo.HelpString"));
			resources.ApplyResources(this._qualifierCombo, "_qualifierCombo");
			this._qualifierCombo.Name = "_qualifierCombo";
			this._mozartHelp.SetShowHelp(this._qualifierCombo, ((bool)(resources.GetObject("_qualifierCombo.ShowHelp"))));
			this._qualifierCombo.SelectedIndexChanged += new System.EventHandler(this._qualifierCombo_SelectedIndexChanged);
			// 
			// _operatorLabel
			// 
			resources.ApplyResources(this._operatorLabel, "_operatorLabel");
			this._operatorLabel.Name = "_operatorLabel";
			this._mozartHelp.SetShowHelp(this._operatorLabel, ((bool)(resources.GetObject("_operatorLabel.ShowHelp"))));
			// 
			// _operatorCombo
			// 
			this._operatorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpString(this._operatorCombo, resources.GetString("_operatorCombo.HelpString"));
			resources.ApplyResources(this._operatorCombo, "_operatorCombo");
			this._operatorCombo.Name = "_operatorCombo";
			this._mozartHelp.SetShowHelp(this._operatorCombo, ((bool)(resources.GetObject("_operatorCombo.ShowHelp"))));
			this._operatorCombo.SelectedIndexChanged += new System.EventHandler(this._operatorCombo_SelectedIndexChanged);
			// 
			// _valueLabel
			// 
			resources.ApplyResources(this._valueLabel, "_valueLabel");
			this._valueLabel.Name = "_valueLabel";
			this._mozartHelp.SetShowHelp(this._valueLabel, ((bool)(resources.GetObject("_valueLabel.ShowHelp"))));
			// 
			// _value1Text
			// 
			this._mozartHelp.SetHelpString(this._value1Text, resources.GetString("_value1Text.HelpString"));
			resources.ApplyResources(this._value1Text, "_value1Text");
			this._value1Text.Name = "_value1Text";
			this._mozartHelp.SetShowHelp(this._value1Text, ((bool)(resources.GetObject("_value1Text.ShowHelp"))));
			this._value1Text.TextChanged += new System.EventHandler(this._valueText_TextChanged);
			// 
			// _andLabel
			// 
			resources.ApplyResources(this._andLabel, "_andLabel");
			this._andLabel.Name = "_andLabel";
			this._mozartHelp.SetShowHelp(this._andLabel, ((bool)(resources.GetObject("_andLabel.ShowHelp"))));
			// 
			// _value2Text
			// 
			this._mozartHelp.SetHelpString(this._value2Text, resources.GetString("_value2Text.HelpString"));
			resources.ApplyResources(this._value2Text, "_value2Text");
			this._value2Text.Name = "_value2Text";
			this._mozartHelp.SetShowHelp(this._value2Text, ((bool)(resources.GetObject("_value2Text.ShowHelp"))));
			this._value2Text.TextChanged += new System.EventHandler(this._valueText_TextChanged);
			// 
			// _elementsList
			// 
			this._elementsList.IntegralHeight = false;
			this._elementsList.HorizontalScrollbar = true;
			this._mozartHelp.SetHelpString(this._elementsList, resources.GetString("_elementsList.HelpString"));
			resources.ApplyResources(this._elementsList, "_elementsList");
			this._elementsList.Name = "_elementsList";
			this._mozartHelp.SetShowHelp(this._elementsList, ((bool)(resources.GetObject("_elementsList.ShowHelp"))));
			this._elementsList.SelectionMode = System.Windows.Forms.SelectionMode.None;
			// 
			// _selectElementsButton
			// 
			resources.ApplyResources(this._selectElementsButton, "_selectElementsButton");
			this._mozartHelp.SetHelpString(this._selectElementsButton, resources.GetString("_selectElementsButton.HelpString"));
			this._selectElementsButton.Name = "_selectElementsButton";
			this._mozartHelp.SetShowHelp(this._selectElementsButton, ((bool)(resources.GetObject("_selectElementsButton.ShowHelp"))));
			this._selectElementsButton.UseVisualStyleBackColor = true;
			this._selectElementsButton.Click += new System.EventHandler(this._selectElementsButton_Click);
			// 
			// PromptAttrExpressionControl
			// 
			this.Controls.Add(this._selectElementsButton);
			this.Controls.Add(this._elementsList);
			this.Controls.Add(this._value2Text);
			this.Controls.Add(this._andLabel);
			this.Controls.Add(this._value1Text);
			this.Controls.Add(this._valueLabel);
			this.Controls.Add(this._operatorCombo);
			this.Controls.Add(this._operatorLabel);
			this.Controls.Add(this._qualifierCombo);
			this.Controls.Add(this._qualifierLabel);
			this.Controls.Add(this._attributeCombo);
			this.Controls.Add(this._attributeLabel);
			resources.ApplyResources(this, "$this");
			this.Name = "PromptAttrExpressionControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only the designer container is disposed here; the child controls are disposed by
				// base.Dispose along with the control.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
