/*
 * A Windows Forms user control that lays out one line of a prompt expression as a row of labels:
 * attribute, a fixed label, form, operator, a first value, an "and" label and a second value.
 * Clicking the operator or a value link opens a context menu. Operator items write their localized
 * text into both operator labels, and value items either swap a value label for an inline text box
 * or open an element browse dialog. The flags _operatorEntered, _value1Entered and _value2Entered
 * record what the user supplied, and GetAnswer checks them before building an answer from the text
 * boxes and the operator text. The owner must set SAPExpressionPrompt, Prompt and
 * SAPExpressionPromptControl first, because the value handlers and GetAnswer dereference them
 * without checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
	/// <summary>
	/// Summary description for PromptSAPExprLineControl.
	/// </summary>
	internal class PromptSAPExprLineControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// _isBetweenOperator is cleared before InitializeComponent runs, so the row starts
		/// expecting a single value. The visibility of each control comes from the resources.
		/// </summary>
		public PromptSAPExprLineControl()
		{
			// This call is required by the Windows.Forms Designer.
			_isBetweenOperator = false;
			InitializeComponent();
		}

		#region "Methods"
		/// <summary>
		/// If setting the text resizes the label, _attributeLabel_SizeChanged moves every control
		/// to its right.
		/// </summary>
		internal string AttributeLabel
		{
			get
			{
				return _attributeLabel.Text;
			}
			set
			{
				_attributeLabel.Text = value;
			}
		}

		internal string AttributeFormLabel
		{
			get
			{
				return _formLabel.Text;
			}
			set
			{
				_formLabel.Text = value;
			}
		}

		/// <summary>
		/// Writes both the plain and the link operator label, so whichever one
		/// EnableOperatorLinkLabel shows has the same text. It also marks the operator as entered.
		/// GetOperatorCode reads _operatorLabel, so this text decides the operator code.
		/// </summary>
		internal string OperatorLabel
		{
			get
			{
				return _operatorLabel.Text;
			}
			set
			{
				_operatorLabel.Text = value;
				_operatorLinkLabel.Text = value;
				_operatorEntered = true;
			}
		}

		/// <summary>
		/// Changes only the link label. It neither marks the operator as entered nor updates
		/// _operatorLabel, which GetOperatorCode reads.
		/// </summary>
		internal string OperatorLinkLabel
		{
			get
			{
				return _operatorLinkLabel.Text;
			}
			set
			{
				_operatorLinkLabel.Text = value;
			}
		}

		/// <summary>
		/// Also fills _valueTextBox1, because GetAnswer takes the value from the text box and not
		/// from the label. It then marks the first value as entered.
		/// </summary>
		internal string ValueLabel
		{
			get
			{
				return _valueLabel1.Text;
			}
			set
			{
				_valueLabel1.Text = value;
				_valueTextBox1.Text = value;
				_value1Entered = true;
			}
		}

		/// <summary>
		/// Same as ValueLabel, for the second value. GetAnswer requires that value only while
		/// _isBetweenOperator is true.
		/// </summary>
		internal string ValueLabel2
		{
			get
			{
				return _valueLabel2.Text;
			}
			set
			{
				_valueLabel2.Text = value;
				_valueTextBox2.Text = value;
				_value2Entered = true;
			}
		}

		/// <summary>
		/// Setting the elements counts as entering the first value, so GetAnswer can succeed with
		/// no typed text. GetAnswer attaches these elements only when the operator is In.
		/// </summary>
		internal BelraBex.PromptObjectInfos SelectedElements
		{
			get
			{
				return _selectedElements;
			}
			set
			{
				_selectedElements = value;
				_value1Entered = true;
			}
		}

		internal BelraBex.PromptSAPExpression SAPExpressionPrompt
		{
			get
			{
				return _sapExpressionPrompt;
			}
			set
			{
				_sapExpressionPrompt = value;
			}
		}

		internal PromptSAPExpressionControl SAPExpressionPromptControl
		{
			get
			{
				return _sapExprPromptControl;
			}
			set
			{
				_sapExprPromptControl = value;
			}
		}

		internal BelraBex.Prompt Prompt
		{
			get
			{
				return _prompt;
			}
			set
			{
				_prompt = value;
			}
		}

		/// <summary>
		/// Set by EnableBetweenControls, and also set to true as a side effect of GetOperatorCode
		/// when the operator text is the between or not-between string.
		/// </summary>
		internal bool IsBetweenOperator
		{
			get
			{
				return _isBetweenOperator;
			}
		}

		/// <summary>
		/// Shows or hides the "and" label and the second value link, and records the choice.
		/// GetAnswer and the first text box's Leave and Return handlers both read that flag.
		/// </summary>
		internal void EnableBetweenControls(bool enable)
		{
			_andLabel.Visible = enable;
			_valueLabel2.Visible = enable;
			_valueLabel2.Enabled = enable;

			_isBetweenOperator = enable;
		}

		/// <summary>
		/// Exactly one of the two operator labels is visible. GetAnswer requires an operator choice
		/// only while the link label is visible. With false, the fixed text set through
		/// OperatorLabel is used as it is.
		/// </summary>
		internal void EnableOperatorLinkLabel(bool enable)
		{
			_operatorLabel.Visible = !enable;
			_operatorLinkLabel.Visible = enable;
		}
		#endregion
		#region "Internal"
		private BelraBex.PromptObjectInfos _selectedElements = null;
		private BelraBex.PromptSAPExpression _sapExpressionPrompt = null;
		private BelraBex.Prompt _prompt = null;
		/// <summary>
		/// When true, GetAnswer also requires the second value. Closing the first text box then
		/// does not re-enable the parent's link labels.
		/// </summary>
		private bool _isBetweenOperator;
		/// <summary>
		/// These three flags are only ever set to true in this class. Once a value or operator has
		/// been supplied, it stays counted until a new control is created.
		/// </summary>
		private bool _value1Entered = false;
		private bool _value2Entered = false;
		private bool _operatorEntered = false;
		#endregion

		#region "Generated UI"
		private System.Windows.Forms.Label _attributeLabel;
		private System.Windows.Forms.Label _whereLabel;
		private System.Windows.Forms.Label _formLabel;
		private System.Windows.Forms.Label _operatorLabel;
		private System.Windows.Forms.Label _andLabel;
		private System.Windows.Forms.TextBox _valueTextBox1;
		private System.Windows.Forms.TextBox _valueTextBox2;
		private System.Windows.Forms.LinkLabel _valueLabel1;
		private System.Windows.Forms.LinkLabel _valueLabel2;
		private System.Windows.Forms.ContextMenu _popupValue;
		private System.Windows.Forms.MenuItem _popupTypeValue;
		private System.Windows.Forms.MenuItem _popupSelectValue;
		private System.Windows.Forms.ContextMenu _popupOperator;
		private System.Windows.Forms.LinkLabel _operatorLinkLabel;
		private System.Windows.Forms.MenuItem _popupOperatorInList;
		private System.Windows.Forms.MenuItem _popupOperatorExactly;
		private System.Windows.Forms.MenuItem _popupOperatorDifferentFrom;
		private System.Windows.Forms.MenuItem _popupOperatorSeperator1;
		private System.Windows.Forms.MenuItem _popupOperatorGreater;
		private System.Windows.Forms.MenuItem _popupOperatorLess;
		private System.Windows.Forms.MenuItem _popupOperatorGreaterEqual;
		private System.Windows.Forms.MenuItem _popupOperatorLessEqual;
		private System.Windows.Forms.MenuItem _popupOperatorBetween;
		private System.Windows.Forms.MenuItem _popupOperatorSeperator2;
		private System.Windows.Forms.MenuItem _popupOperatorSepeartor3;
		/// <summary>
		/// Per-control help keywords, strings and navigators are assigned to this provider from
		/// resources in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.HelpProvider _mozartHelp;

		/// <summary>
		/// Disposed in Dispose when non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region "Private"
		private PromptSAPExpressionControl _sapExprPromptControl;
		/// <summary>
		/// Records which value link opened the shared _popupValue menu, so its Click handlers know
		/// whether to edit value 1 or value 2.
		/// </summary>
		private bool _value1Selected = true;
		#endregion

		#region "Internal functions"
		/// <summary>
		/// Returns null unless the required parts were entered. For example, with the link label
		/// visible and no operator picked, or with a between operator and only value 1 given, the
		/// result is null. Otherwise it builds an answer from the first available attribute.
		/// </summary>
		internal BelraBex.PromptAttributeAnswer GetAnswer()
		{
			bool valid = true;

			if ( _operatorLinkLabel.Visible )
			{
				if ( _operatorEntered != true )
				{
					valid = false;
				}
			}

			if ( _value1Entered != true )
			{
				valid = false;
			}
			if ( _isBetweenOperator  &&  _value2Entered != true )
			{
				valid = false;
			}

			if ( valid )
			{
				BelraBex.PromptAttributeAnswer answer = new BelraBex.PromptAttributeAnswer();

				bool defSelected = false;
				BelraBex.PromptQualifierInfo defQual = null;

				// Scans the first attribute's qualifiers for one whose display name equals the
				// localized key string. The !defSelected test stops the loop at the first match.
				for ( int i = 0;  i < _sapExpressionPrompt.AvailableAttributes.Item( 0 ).AvailableQualifiers.Count && !defSelected;  i++ )
				{
					if ( _sapExpressionPrompt.AvailableAttributes.Item( 0 ).AvailableQualifiers.Item( i ).DisplayName == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_KEY" ) )
					{
						defSelected = true;
						defQual = (BelraBex.PromptQualifierInfo)_sapExpressionPrompt.AvailableAttributes.Item( 0 ).AvailableQualifiers.Item( i );
					}
				}
				// With no match, the first qualifier in the list is used.
				if ( !defSelected )
				{
					defQual = (BelraBex.PromptQualifierInfo)_sapExpressionPrompt.AvailableAttributes.Item( 0 ).AvailableQualifiers.Item( 0 );
				}

				answer.Attribute = _sapExpressionPrompt.AvailableAttributes.Item( 0 );
				answer.AnswerValue1 = _valueTextBox1.Text;
				// GetOperatorCode may set _isBetweenOperator. Validation has already run above, so
				// that change only affects later calls.
				answer.Operator = this.GetOperatorCode();
				answer.Qualifier = defQual;

				// For In, the chosen qualifier's display name is replaced with the localized
				// elements string, and the browsed elements are attached.
				if ( answer.Operator == BelraBex.EnumMOIOperatorType.MOIOperatorTypeIn )
				{
					answer.Qualifier.DisplayName = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_ELEMENTS" );
					answer.SelectedElements = _selectedElements;
				}

				// A second value is sent only for between and not-between. For other operators,
				// AnswerValue2 is left unset.
				if ( answer.Operator == BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween  ||  answer.Operator == BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotBetween )
				{
					answer.AnswerValue2 = _valueTextBox2.Text;
				}
				return answer;
			}
			else
				return null;
		}

		/// <summary>
		/// Compares _operatorLabel.Text with each localized operator string in turn. Text that
		/// matches none of them falls through to Equal. Both the not-exactly and the different-from
		/// strings map to NotEqual. For example, a label showing the localized greater-equal text
		/// yields GreaterEqual.
		/// </summary>
		private BelraBex.EnumMOIOperatorType GetOperatorCode()
		{
			BelraBex.EnumMOIOperatorType opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual;
			if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_EXACTLY" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_NOT_EXACTLY" )  ||  _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_DIFFERENT" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotEqual;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_BETWEEN" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween;
				// Side effect: recognising a between operator here turns on the between flag, even
				// if EnableBetweenControls was never called.
				_isBetweenOperator = true;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_NOT_BETWEEN" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotBetween;
				_isBetweenOperator = true;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_GREATER" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreater;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_GREATER_EQUAL" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreaterEqual;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_LESS" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeLess;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_LESS_EQUAL" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeLessEqual;
			}
			else if ( _operatorLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_IN" ) )
			{
				opCode = BelraBex.EnumMOIOperatorType.MOIOperatorTypeIn;
			}
			return opCode;
		}
		#endregion

		#region "Event handling Functions"
		/// <summary>
		/// Re-flows the row: each control starts at the previous control's X plus its width plus 2.
		/// For example, attribute at X=10 with width 50 puts the where label at 62. If that label
		/// is 30 wide, the form label goes to 94. Paired controls share one slot: the operator
		/// label with the operator link, and each value label with its text box.
		/// </summary>
		private void _attributeLabel_SizeChanged(object sender, System.EventArgs e)
		{
			Point pt = _attributeLabel.Location;
			pt.X = _attributeLabel.Location.X + _attributeLabel.Size.Width + 2;
			_whereLabel.Location = pt;

			pt.X = pt.X + _whereLabel.Size.Width + 2;
			_formLabel.Location = pt;

			pt.X = pt.X + _formLabel.Size.Width + 2;
			_operatorLabel.Location = pt;
			_operatorLinkLabel.Location = pt;

			pt.X = pt.X + _operatorLabel.Size.Width + 2;
			_valueLabel1.Location = pt;
			_valueTextBox1.Location = pt;

			pt.X = pt.X + _valueLabel1.Size.Width + 2;
			_andLabel.Location = pt;

			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;
		}

		/// <summary>
		/// Hooked to TextChanged rather than SizeChanged. It repeats the re-flow from the where
		/// label onward.
		/// </summary>
		private void _whereLabel_TextChanged(object sender, System.EventArgs e)
		{
			Point pt = _whereLabel.Location;
			pt.X = _whereLabel.Location.X + _whereLabel.Size.Width + 2;
			_formLabel.Location = pt;

			pt.X = pt.X + _formLabel.Size.Width + 2;
			_operatorLabel.Location = pt;
			_operatorLinkLabel.Location = pt;

			pt.X = pt.X + _operatorLabel.Size.Width + 2;
			_valueLabel1.Location = pt;
			_valueTextBox1.Location = pt;

			pt.X = pt.X + _valueLabel1.Size.Width + 2;
			_andLabel.Location = pt;

			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;
		}

		/// <summary>
		/// Re-flow starting after the form label.
		/// </summary>
		private void _formLabel_SizeChanged(object sender, System.EventArgs e)
		{
			Point pt = _formLabel.Location;
			pt.X = _formLabel.Location.X + _formLabel.Size.Width + 2;
			_operatorLabel.Location = pt;
			_operatorLinkLabel.Location = pt;

			pt.X = pt.X + _operatorLabel.Size.Width + 2;
			_valueLabel1.Location = pt;
			_valueTextBox1.Location = pt;

			pt.X = pt.X + _valueLabel1.Size.Width + 2;
			_andLabel.Location = pt;

			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;
		}

		/// <summary>
		/// Hooked to _valueLabel1.TextChanged. It moves only the "and" label and the second value
		/// pair.
		/// </summary>
		private void _valueLabel_TextChanged(object sender, System.EventArgs e)
		{
			Point pt = _valueLabel1.Location;
			pt.X = _valueLabel1.Location.X + _valueLabel1.Size.Width + 2;

			_andLabel.Location = pt;
			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;
		}

		/// <summary>
		/// Re-flow starting after the plain operator label.
		/// </summary>
		private void _operatorLabel_SizeChanged(object sender, System.EventArgs e)
		{
			Point pt = _operatorLabel.Location;
			pt.X = _operatorLabel.Location.X + _operatorLabel.Size.Width + 2;
			_valueLabel1.Location = pt;
			_valueTextBox1.Location = pt;

			pt.X = pt.X + _valueLabel1.Size.Width + 2;
			_andLabel.Location = pt;

			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;
		}

		/// <summary>
		/// After re-flowing, resets the link area to cover the whole new text, so every character
		/// stays clickable. For example, 7 characters give a LinkArea of start 0 and length 7.
		/// </summary>
		private void _operatorLinkLabel_SizeChanged(object sender, System.EventArgs e)
		{
			Point pt = _operatorLinkLabel.Location;
			pt.X = _operatorLinkLabel.Location.X + _operatorLinkLabel.Size.Width + 2;
			_valueLabel1.Location = pt;
			_valueTextBox1.Location = pt;

			pt.X = pt.X + _valueLabel1.Size.Width + 2;
			_andLabel.Location = pt;

			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;

			LinkArea linkArea = _operatorLinkLabel.LinkArea;
			linkArea.Start = 0;
			linkArea.Length = _operatorLinkLabel.Text.Length;
			_operatorLinkLabel.LinkArea = linkArea;
		}

		/// <summary>
		/// Same re-flow as _valueLabel_TextChanged, plus the link-area reset for the first value.
		/// </summary>
		private void _valueLabel1_SizeChanged(object sender, System.EventArgs e)
		{
			Point pt = _valueLabel1.Location;
			pt.X = _valueLabel1.Location.X + _valueLabel1.Size.Width + 2;
			_andLabel.Location = pt;

			pt.X = pt.X + _andLabel.Size.Width + 2;
			_valueLabel2.Location = pt;
			_valueTextBox2.Location = pt;

			LinkArea linkArea = _valueLabel1.LinkArea;
			linkArea.Start = 0;
			linkArea.Length = _valueLabel1.Text.Length;
			_valueLabel1.LinkArea = linkArea;
		}

		/// <summary>
		/// Nothing sits to the right of the second value, so only the link area is widened.
		/// </summary>
		private void _valueLabel2_SizeChanged(object sender, System.EventArgs e)
		{
			LinkArea linkArea = _valueLabel2.LinkArea;
			linkArea.Start = 0;
			linkArea.Length = _valueLabel2.Text.Length;
			_valueLabel2.LinkArea = linkArea;
		}

		/// <summary>
		/// The operator counts as entered as soon as the menu opens, even if the user dismisses it
		/// without choosing an item.
		/// </summary>
		private void _operatorLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Point point = _operatorLinkLabel.Location;
			point.X = point.X / 6;
			_popupOperator.Show( _operatorLinkLabel, point );
			_operatorEntered = true;
		}

		/// <summary>
		/// Must be set before the shared menu appears, so the menu handlers target value 1.
		/// </summary>
		private void _valueLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			_value1Selected = true;
			Point point = _valueLabel1.Location;
			point.X = point.X / 6;
			_popupValue.Show( _valueLabel1, point );
		}

		/// <summary>
		/// Must be set before the shared menu appears, so the menu handlers target value 2.
		/// </summary>
		private void _valueLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			_value1Selected = false;
			Point point2 = _valueLabel2.Location;
			point2.X = point2.X / 6;
			_popupValue.Show( _valueLabel2, point2 );
		}

		/// <summary>
		/// Copies the typed text back to the label and swaps the label in again. For a between
		/// operator, the parent's link labels are re-enabled only after the second value is closed.
		/// </summary>
		private void _valueTextBox1_Leave(object sender, System.EventArgs e)
		{
			_valueLabel1.Text = _valueTextBox1.Text;

			_valueTextBox1.Visible = false;
			_valueLabel1.Visible = true;
			if ( !_isBetweenOperator )
			{
				_sapExprPromptControl.EnableLinkLabels( true );
			}
		}

		/// <summary>
		/// The second value always re-enables the parent's link labels, since it is the last part
		/// of the row.
		/// </summary>
		private void _valueTextBox2_Leave(object sender, System.EventArgs e)
		{
			_valueLabel2.Text = _valueTextBox2.Text;

			_valueTextBox2.Visible = false;
			_valueLabel2.Visible = true;
			_sapExprPromptControl.EnableLinkLabels( true );
		}

		/// <summary>
		/// Return ends editing the same way leaving the box does. Other keys pass through to the
		/// text box.
		/// </summary>
		private void _valueTextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return )
			{
				_valueLabel1.Text = _valueTextBox1.Text;

				_valueTextBox1.Visible = false;
				_valueLabel1.Visible = true;
				if ( !_isBetweenOperator )
				{
					_sapExprPromptControl.EnableLinkLabels( true );
				}
			}
		}

		private void _valueTextBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return )
			{
				_valueLabel2.Text = _valueTextBox2.Text;

				_valueTextBox2.Visible = false;
				_valueLabel2.Visible = true;
				_sapExprPromptControl.EnableLinkLabels( true );
			}
		}

		#endregion

		#region "Popup Functions"

		/// <summary>
		/// Swaps the chosen value label for its text box. Widths under 41 are set to 40, and wider
		/// boxes grow by 10 each time. For example, 30 becomes 40, 40 stays 40, and 45 becomes 55,
		/// then 65. Height is fixed at 24.
		/// </summary>
		private void _popupTypeValue_Click(object sender, System.EventArgs e)
		{
			if ( _value1Selected ) //Type value for selected attribute
			{
				_valueLabel1.Visible = false;

				Size size = _valueTextBox1.Size;
				if ( size.Width < 41 )
				{
					size.Width = 40;
				}
				else
				{
					size.Width += 10;
				}

				size.Height = 24;
				_valueTextBox1.Size = size;

				// The first box's width has changed, so the "and" label and the second value pair
				// are moved after it.
				Point pt = _valueTextBox1.Location;
				pt.X = _valueTextBox1.Location.X + _valueTextBox1.Size.Width + 2;
				_andLabel.Location = pt;

				pt.X = pt.X + _andLabel.Size.Width + 2;
				_valueLabel2.Location = pt;
				_valueTextBox2.Location = pt;

				_valueTextBox1.Visible = true;
				// Giving focus to the box means its Leave handler fires when the user moves
				// elsewhere. The value counts as entered even if nothing is typed.
				this.ActiveControl = _valueTextBox1;
				_value1Entered = true;
			}
			else
			{
				// The second value has nothing to its right, so no re-flow is needed.
				_valueLabel2.Visible = false;

				Size size = _valueTextBox2.Size;
				if ( size.Width < 41 )
				{
					size.Width = 40;
				}
				else
				{
					size.Width += 10;
				}
				size.Height = 24;
				_valueTextBox2.Size = size;

				_valueTextBox2.Visible = true;
				this.ActiveControl = _valueTextBox2;
				_value2Entered = true;
			}
		}

		/// <summary>
		/// Opens the element browse dialog, which fills answer. The selection is shown in the
		/// targeted value label, and the label text is copied into the text box that GetAnswer
		/// reads. After Cancel, only the cursor is restored.
		/// </summary>
		private void _popupSelectValue_Click(object sender, System.EventArgs e)
		{
			BelraBex.PromptAttributeAnswer answer = new BelraBex.PromptAttributeAnswer();
			LinkLabel label = null;
			TextBox textBox = null;

			// Requires the control to sit on a form, because ParentForm is dereferenced to show
			// the wait cursor.
			Cursor savedCursor = this.ParentForm.Cursor;
			this.ParentForm.Cursor = Cursors.WaitCursor;
			PromptElementBrowseDialog theDialog = new PromptElementBrowseDialog();
			BelraBex.PromptAttributeInfo info = _sapExpressionPrompt.AvailableAttributes.Item( 0 );
			theDialog.Attribute = info;
			// Multiple selection is allowed only when the operator link shows the localized In
			// string.
			if ( _operatorLinkLabel.Text == BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_IN" ) )
			{
				theDialog.MultiSelect = true;
			}
			else
			{
				theDialog.MultiSelect = false;
			}
			// Prompt must be set, since both _prompt and its Project are passed.
			theDialog.Initialize( _prompt, _prompt.Project, info, answer );

			DialogResult selectionResult = theDialog.ShowDialog();
			if ( selectionResult == DialogResult.OK )
			{
				if ( _value1Selected )
				{
					textBox = _valueTextBox1;
					label = _valueLabel1;
					_value1Entered = true;
				}
				else
				{
					textBox = _valueTextBox2;
					label = _valueLabel2;
					_value2Entered = true;
				}

				// If the dialog returned no elements, the label keeps its earlier text, and that
				// text is still copied to the box.
				if ( answer.SelectedElements != null )
				{
					_selectedElements = answer.SelectedElements;
					label.Text = "";
					// Elements are joined with ";" and each is wrapped in double quotes when
					// multi-select is on. For example, two elements named X and Y give "X";"Y". An
					// element's second name is used when it has more than one name, and its first
					// name otherwise. Elements without names add only separators and quotes.
					for ( int i = 0;  i < _selectedElements.Count; i++ )
					{
						BelraBex.PromptElementInfo element = (BelraBex.PromptElementInfo) answer.SelectedElements.Item( i );
						if ( i > 0 )
						{
							label.Text += ";";
						}
						if ( theDialog.MultiSelect )
						{
							label.Text += "\"";
						}
						if ( element.ElementNameCount > 1  )
						{
							label.Text += element.ElementNames.Item(1).DisplayName;	
						}
						else if (element.ElementNameCount > 0)
						{
							label.Text += element.ElementNames.Item(0).DisplayName;	
						}
						if ( theDialog.MultiSelect )
						{
							label.Text += "\"";
						}
					}
				}
				textBox.Text = label.Text;
				_sapExprPromptControl.EnableLinkLabels( true );
			}
			this.ParentForm.Cursor = savedCursor;
		}

		/// <summary>
		/// Every operator item follows the same pattern: set the link text, mirror it into
		/// _operatorLabel for GetOperatorCode, hide or show the between controls, and mark the
		/// operator as entered.
		/// </summary>
		private void _popupOperatorInList_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_IN" ) ;
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		private void _popupOperatorExactly_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_EXACTLY" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		private void _popupOperatorDifferentFrom_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_DIFFERENT" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		private void _popupOperatorGreater_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_GREATER" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		private void _popupOperatorLess_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_LESS" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		private void _popupOperatorGreaterEqual_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_GREATER_EQUAL" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		private void _popupOperatorLessEqual_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_LESS_EQUAL" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( false );
			_operatorEntered = true;
		}

		/// <summary>
		/// Only Between shows the second value. Choosing any other item hides it again and clears
		/// the between flag.
		/// </summary>
		private void _popupOperatorBetween_Click(object sender, System.EventArgs e)
		{
			_operatorLinkLabel.Text = BelraBex.Utils.GetEVRELOROfficeString( "MOZ_PROMPT_OPERATION_BETWEEN" );
			_operatorLabel.Text = _operatorLinkLabel.Text;
			this.EnableBetweenControls( true );
			_operatorEntered = true;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromptSAPExprLineControl));
			this._attributeLabel = new System.Windows.Forms.Label();
			this._whereLabel = new System.Windows.Forms.Label();
			this._formLabel = new System.Windows.Forms.Label();
			this._operatorLabel = new System.Windows.Forms.Label();
			this._andLabel = new System.Windows.Forms.Label();
			this._valueTextBox1 = new System.Windows.Forms.TextBox();
			this._valueTextBox2 = new System.Windows.Forms.TextBox();
			this._valueLabel1 = new System.Windows.Forms.LinkLabel();
			this._popupValue = new System.Windows.Forms.ContextMenu();
			this._popupTypeValue = new System.Windows.Forms.MenuItem();
			this._popupSelectValue = new System.Windows.Forms.MenuItem();
			this._valueLabel2 = new System.Windows.Forms.LinkLabel();
			this._popupOperator = new System.Windows.Forms.ContextMenu();
			this._popupOperatorInList = new System.Windows.Forms.MenuItem();
			this._popupOperatorSeperator1 = new System.Windows.Forms.MenuItem();
			this._popupOperatorExactly = new System.Windows.Forms.MenuItem();
			this._popupOperatorDifferentFrom = new System.Windows.Forms.MenuItem();
			this._popupOperatorSeperator2 = new System.Windows.Forms.MenuItem();
			this._popupOperatorGreater = new System.Windows.Forms.MenuItem();
			this._popupOperatorLess = new System.Windows.Forms.MenuItem();
			this._popupOperatorGreaterEqual = new System.Windows.Forms.MenuItem();
			this._popupOperatorLessEqual = new System.Windows.Forms.MenuItem();
			this._popupOperatorSepeartor3 = new System.Windows.Forms.MenuItem();
			this._popupOperatorBetween = new System.Windows.Forms.MenuItem();
			this._operatorLinkLabel = new System.Windows.Forms.LinkLabel();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _attributeLabel
			// 
			this._attributeLabel.AccessibleDescription = resources.GetString("_attributeLabel.AccessibleDescription");
			this._attributeLabel.AccessibleName = resources.GetString("_attributeLabel.AccessibleName");
			this._attributeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_attributeLabel.Anchor")));
			this._attributeLabel.AutoSize = ((bool)(resources.GetObject("_attributeLabel.AutoSize")));
			this._attributeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_attributeLabel.Dock")));
			this._attributeLabel.Enabled = ((bool)(resources.GetObject("_attributeLabel.Enabled")));
			this._attributeLabel.Font = ((System.Drawing.Font)(resources.GetObject("_attributeLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._attributeLabel, resources.GetString("_attributeLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._attributeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_attributeLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._attributeLabel, resources.GetString("_attributeLabel.HelpString"));
			this._attributeLabel.Image = ((System.Drawing.Image)(resources.GetObject("_attributeLabel.Image")));
			this._attributeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_attributeLabel.ImageAlign")));
			this._attributeLabel.ImageIndex = ((int)(resources.GetObject("_attributeLabel.ImageIndex")));
			this._attributeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_attributeLabel.ImeMode")));
			this._attributeLabel.Location = ((System.Drawing.Point)(resources.GetObject("_attributeLabel.Location")));
			this._attributeLabel.Name = "_attributeLabel";
			this._attributeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_attributeLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._attributeLabel, ((bool)(resources.GetObject("_attributeLabel.ShowHelp"))));
			this._attributeLabel.Size = ((System.Drawing.Size)(resources.GetObject("_attributeLabel.Size")));
			this._attributeLabel.TabIndex = ((int)(resources.GetObject("_attributeLabel.TabIndex")));
			this._attributeLabel.Text = resources.GetString("_attributeLabel.Text");
			this._attributeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_attributeLabel.TextAlign")));
			this._attributeLabel.Visible = ((bool)(resources.GetObject("_attributeLabel.Visible")));
			this._attributeLabel.SizeChanged += new System.EventHandler(this._attributeLabel_SizeChanged);
			// 
			// _whereLabel
			// 
			this._whereLabel.AccessibleDescription = resources.GetString("_whereLabel.AccessibleDescription");
			this._whereLabel.AccessibleName = resources.GetString("_whereLabel.AccessibleName");
			this._whereLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_whereLabel.Anchor")));
			this._whereLabel.AutoSize = ((bool)(resources.GetObject("_whereLabel.AutoSize")));
			this._whereLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_whereLabel.Dock")));
			this._whereLabel.Enabled = ((bool)(resources.GetObject("_whereLabel.Enabled")));
			this._whereLabel.Font = ((System.Drawing.Font)(resources.GetObject("_whereLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._whereLabel, resources.GetString("_whereLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._whereLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_whereLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._whereLabel, resources.GetString("_whereLabel.HelpString"));
			this._whereLabel.Image = ((System.Drawing.Image)(resources.GetObject("_whereLabel.Image")));
			this._whereLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_whereLabel.ImageAlign")));
			this._whereLabel.ImageIndex = ((int)(resources.GetObject("_whereLabel.ImageIndex")));
			this._whereLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_whereLabel.ImeMode")));
			this._whereLabel.Location = ((System.Drawing.Point)(resources.GetObject("_whereLabel.Location")));
			this._whereLabel.Name = "_whereLabel";
			this._whereLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_whereLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._whereLabel, ((bool)(resources.GetObject("_whereLabel.ShowHelp"))));
			this._whereLabel.Size = ((System.Drawing.Size)(resources.GetObject("_whereLabel.Size")));
			this._whereLabel.TabIndex = ((int)(resources.GetObject("_whereLabel.TabIndex")));
			this._whereLabel.Text = resources.GetString("_whereLabel.Text");
			this._whereLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_whereLabel.TextAlign")));
			this._whereLabel.Visible = ((bool)(resources.GetObject("_whereLabel.Visible")));
			this._whereLabel.TextChanged += new System.EventHandler(this._whereLabel_TextChanged);
			// 
			// _formLabel
			// 
			this._formLabel.AccessibleDescription = resources.GetString("_formLabel.AccessibleDescription");
			this._formLabel.AccessibleName = resources.GetString("_formLabel.AccessibleName");
			this._formLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_formLabel.Anchor")));
			this._formLabel.AutoSize = ((bool)(resources.GetObject("_formLabel.AutoSize")));
			this._formLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_formLabel.Dock")));
			this._formLabel.Enabled = ((bool)(resources.GetObject("_formLabel.Enabled")));
			this._formLabel.Font = ((System.Drawing.Font)(resources.GetObject("_formLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._formLabel, resources.GetString("_formLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._formLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_formLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._formLabel, resources.GetString("_formLabel.HelpString"));
			this._formLabel.Image = ((System.Drawing.Image)(resources.GetObject("_formLabel.Image")));
			this._formLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_formLabel.ImageAlign")));
			this._formLabel.ImageIndex = ((int)(resources.GetObject("_formLabel.ImageIndex")));
			this._formLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_formLabel.ImeMode")));
			this._formLabel.Location = ((System.Drawing.Point)(resources.GetObject("_formLabel.Location")));
			this._formLabel.Name = "_formLabel";
			this._formLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_formLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._formLabel, ((bool)(resources.GetObject("_formLabel.ShowHelp"))));
			this._formLabel.Size = ((System.Drawing.Size)(resources.GetObject("_formLabel.Size")));
			this._formLabel.TabIndex = ((int)(resources.GetObject("_formLabel.TabIndex")));
			this._formLabel.Text = resources.GetString("_formLabel.Text");
			this._formLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_formLabel.TextAlign")));
			this._formLabel.Visible = ((bool)(resources.GetObject("_formLabel.Visible")));
			this._formLabel.SizeChanged += new System.EventHandler(this._formLabel_SizeChanged);
			// 
			// _operatorLabel
			// 
			this._operatorLabel.AccessibleDescription = resources.GetString("_operatorLabel.AccessibleDescription");
			this._operatorLabel.AccessibleName = resources.GetString("_operatorLabel.AccessibleName");
			this._operatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_operatorLabel.Anchor")));
			this._operatorLabel.AutoSize = ((bool)(resources.GetObject("_operatorLabel.AutoSize")));
			this._operatorLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_operatorLabel.Dock")));
			this._operatorLabel.Enabled = ((bool)(resources.GetObject("_operatorLabel.Enabled")));
			this._operatorLabel.Font = ((System.Drawing.Font)(resources.GetObject("_operatorLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._operatorLabel, resources.GetString("_operatorLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._operatorLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_operatorLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._operatorLabel, resources.GetString("_operatorLabel.HelpString"));
			this._operatorLabel.Image = ((System.Drawing.Image)(resources.GetObject("_operatorLabel.Image")));
			this._operatorLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_operatorLabel.ImageAlign")));
			this._operatorLabel.ImageIndex = ((int)(resources.GetObject("_operatorLabel.ImageIndex")));
			this._operatorLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_operatorLabel.ImeMode")));
			this._operatorLabel.Location = ((System.Drawing.Point)(resources.GetObject("_operatorLabel.Location")));
			this._operatorLabel.Name = "_operatorLabel";
			this._operatorLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_operatorLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._operatorLabel, ((bool)(resources.GetObject("_operatorLabel.ShowHelp"))));
			this._operatorLabel.Size = ((System.Drawing.Size)(resources.GetObject("_operatorLabel.Size")));
			this._operatorLabel.TabIndex = ((int)(resources.GetObject("_operatorLabel.TabIndex")));
			this._operatorLabel.Text = resources.GetString("_operatorLabel.Text");
			this._operatorLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_operatorLabel.TextAlign")));
			this._operatorLabel.Visible = ((bool)(resources.GetObject("_operatorLabel.Visible")));
			this._operatorLabel.SizeChanged += new System.EventHandler(this._operatorLabel_SizeChanged);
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
			// _valueTextBox1
			// 
			this._valueTextBox1.AccessibleDescription = resources.GetString("_valueTextBox1.AccessibleDescription");
			this._valueTextBox1.AccessibleName = resources.GetString("_valueTextBox1.AccessibleName");
			this._valueTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_valueTextBox1.Anchor")));
			this._valueTextBox1.AutoSize = ((bool)(resources.GetObject("_valueTextBox1.AutoSize")));
			this._valueTextBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_valueTextBox1.BackgroundImage")));
			this._valueTextBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_valueTextBox1.Dock")));
			this._valueTextBox1.Enabled = ((bool)(resources.GetObject("_valueTextBox1.Enabled")));
			this._valueTextBox1.Font = ((System.Drawing.Font)(resources.GetObject("_valueTextBox1.Font")));
			this._mozartHelp.SetHelpKeyword(this._valueTextBox1, resources.GetString("_valueTextBox1.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._valueTextBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_valueTextBox1.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._valueTextBox1, resources.GetString("_valueTextBox1.HelpString"));
			this._valueTextBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_valueTextBox1.ImeMode")));
			this._valueTextBox1.Location = ((System.Drawing.Point)(resources.GetObject("_valueTextBox1.Location")));
			this._valueTextBox1.MaxLength = ((int)(resources.GetObject("_valueTextBox1.MaxLength")));
			this._valueTextBox1.Multiline = ((bool)(resources.GetObject("_valueTextBox1.Multiline")));
			this._valueTextBox1.Name = "_valueTextBox1";
			this._valueTextBox1.PasswordChar = ((char)(resources.GetObject("_valueTextBox1.PasswordChar")));
			this._valueTextBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_valueTextBox1.RightToLeft")));
			this._valueTextBox1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_valueTextBox1.ScrollBars")));
			this._mozartHelp.SetShowHelp(this._valueTextBox1, ((bool)(resources.GetObject("_valueTextBox1.ShowHelp"))));
			this._valueTextBox1.Size = ((System.Drawing.Size)(resources.GetObject("_valueTextBox1.Size")));
			this._valueTextBox1.TabIndex = ((int)(resources.GetObject("_valueTextBox1.TabIndex")));
			this._valueTextBox1.Text = resources.GetString("_valueTextBox1.Text");
			this._valueTextBox1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_valueTextBox1.TextAlign")));
			this._valueTextBox1.Visible = ((bool)(resources.GetObject("_valueTextBox1.Visible")));
			this._valueTextBox1.WordWrap = ((bool)(resources.GetObject("_valueTextBox1.WordWrap")));
			this._valueTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this._valueTextBox1_KeyDown);
			this._valueTextBox1.Leave += new System.EventHandler(this._valueTextBox1_Leave);
			// 
			// _valueTextBox2
			// 
			this._valueTextBox2.AccessibleDescription = resources.GetString("_valueTextBox2.AccessibleDescription");
			this._valueTextBox2.AccessibleName = resources.GetString("_valueTextBox2.AccessibleName");
			this._valueTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_valueTextBox2.Anchor")));
			this._valueTextBox2.AutoSize = ((bool)(resources.GetObject("_valueTextBox2.AutoSize")));
			this._valueTextBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_valueTextBox2.BackgroundImage")));
			this._valueTextBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_valueTextBox2.Dock")));
			this._valueTextBox2.Enabled = ((bool)(resources.GetObject("_valueTextBox2.Enabled")));
			this._valueTextBox2.Font = ((System.Drawing.Font)(resources.GetObject("_valueTextBox2.Font")));
			this._mozartHelp.SetHelpKeyword(this._valueTextBox2, resources.GetString("_valueTextBox2.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._valueTextBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_valueTextBox2.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._valueTextBox2, resources.GetString("_valueTextBox2.HelpString"));
			this._valueTextBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_valueTextBox2.ImeMode")));
			this._valueTextBox2.Location = ((System.Drawing.Point)(resources.GetObject("_valueTextBox2.Location")));
			this._valueTextBox2.MaxLength = ((int)(resources.GetObject("_valueTextBox2.MaxLength")));
			this._valueTextBox2.Multiline = ((bool)(resources.GetObject("_valueTextBox2.Multiline")));
			this._valueTextBox2.Name = "_valueTextBox2";
			this._valueTextBox2.PasswordChar = ((char)(resources.GetObject("_valueTextBox2.PasswordChar")));
			this._valueTextBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_valueTextBox2.RightToLeft")));
			this._valueTextBox2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_valueTextBox2.ScrollBars")));
			this._mozartHelp.SetShowHelp(this._valueTextBox2, ((bool)(resources.GetObject("_valueTextBox2.ShowHelp"))));
			this._valueTextBox2.Size = ((System.Drawing.Size)(resources.GetObject("_valueTextBox2.Size")));
			this._valueTextBox2.TabIndex = ((int)(resources.GetObject("_valueTextBox2.TabIndex")));
			this._valueTextBox2.Text = resources.GetString("_valueTextBox2.Text");
			this._valueTextBox2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_valueTextBox2.TextAlign")));
			this._valueTextBox2.Visible = ((bool)(resources.GetObject("_valueTextBox2.Visible")));
			this._valueTextBox2.WordWrap = ((bool)(resources.GetObject("_valueTextBox2.WordWrap")));
			this._valueTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this._valueTextBox2_KeyDown);
			this._valueTextBox2.Leave += new System.EventHandler(this._valueTextBox2_Leave);
			// 
			// _valueLabel1
			// 
			this._valueLabel1.AccessibleDescription = resources.GetString("_valueLabel1.AccessibleDescription");
			this._valueLabel1.AccessibleName = resources.GetString("_valueLabel1.AccessibleName");
			this._valueLabel1.ActiveLinkColor = System.Drawing.Color.Black;
			this._valueLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_valueLabel1.Anchor")));
			this._valueLabel1.AutoSize = ((bool)(resources.GetObject("_valueLabel1.AutoSize")));
			this._valueLabel1.ContextMenu = this._popupValue;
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
			this._valueLabel1.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("_valueLabel1.LinkArea")));
			this._valueLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this._valueLabel1.LinkColor = System.Drawing.Color.Blue;
			this._valueLabel1.Location = ((System.Drawing.Point)(resources.GetObject("_valueLabel1.Location")));
			this._valueLabel1.Name = "_valueLabel1";
			this._valueLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_valueLabel1.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._valueLabel1, ((bool)(resources.GetObject("_valueLabel1.ShowHelp"))));
			this._valueLabel1.Size = ((System.Drawing.Size)(resources.GetObject("_valueLabel1.Size")));
			this._valueLabel1.TabIndex = ((int)(resources.GetObject("_valueLabel1.TabIndex")));
			this._valueLabel1.TabStop = true;
			this._valueLabel1.Text = resources.GetString("_valueLabel1.Text");
			this._valueLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_valueLabel1.TextAlign")));
			this._valueLabel1.Visible = ((bool)(resources.GetObject("_valueLabel1.Visible")));
			this._valueLabel1.TextChanged += new System.EventHandler(this._valueLabel_TextChanged);
			this._valueLabel1.SizeChanged += new System.EventHandler(this._valueLabel1_SizeChanged);
			this._valueLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._valueLabel1_LinkClicked);
			// 
			// _popupValue
			// 
			this._popupValue.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																								this._popupTypeValue,
																																								this._popupSelectValue});
			this._popupValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_popupValue.RightToLeft")));
			// 
			// _popupTypeValue
			// 
			this._popupTypeValue.Enabled = ((bool)(resources.GetObject("_popupTypeValue.Enabled")));
			this._popupTypeValue.Index = 0;
			this._popupTypeValue.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupTypeValue.Shortcut")));
			this._popupTypeValue.ShowShortcut = ((bool)(resources.GetObject("_popupTypeValue.ShowShortcut")));
			this._popupTypeValue.Text = resources.GetString("_popupTypeValue.Text");
			this._popupTypeValue.Visible = ((bool)(resources.GetObject("_popupTypeValue.Visible")));
			this._popupTypeValue.Click += new System.EventHandler(this._popupTypeValue_Click);
			// 
			// _popupSelectValue
			// 
			this._popupSelectValue.Enabled = ((bool)(resources.GetObject("_popupSelectValue.Enabled")));
			this._popupSelectValue.Index = 1;
			this._popupSelectValue.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupSelectValue.Shortcut")));
			this._popupSelectValue.ShowShortcut = ((bool)(resources.GetObject("_popupSelectValue.ShowShortcut")));
			this._popupSelectValue.Text = resources.GetString("_popupSelectValue.Text");
			this._popupSelectValue.Visible = ((bool)(resources.GetObject("_popupSelectValue.Visible")));
			this._popupSelectValue.Click += new System.EventHandler(this._popupSelectValue_Click);
			// 
			// _valueLabel2
			// 
			this._valueLabel2.AccessibleDescription = resources.GetString("_valueLabel2.AccessibleDescription");
			this._valueLabel2.AccessibleName = resources.GetString("_valueLabel2.AccessibleName");
			this._valueLabel2.ActiveLinkColor = System.Drawing.Color.Black;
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
			this._valueLabel2.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("_valueLabel2.LinkArea")));
			this._valueLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this._valueLabel2.LinkColor = System.Drawing.Color.Blue;
			this._valueLabel2.Location = ((System.Drawing.Point)(resources.GetObject("_valueLabel2.Location")));
			this._valueLabel2.Name = "_valueLabel2";
			this._valueLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_valueLabel2.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._valueLabel2, ((bool)(resources.GetObject("_valueLabel2.ShowHelp"))));
			this._valueLabel2.Size = ((System.Drawing.Size)(resources.GetObject("_valueLabel2.Size")));
			this._valueLabel2.TabIndex = ((int)(resources.GetObject("_valueLabel2.TabIndex")));
			this._valueLabel2.TabStop = true;
			this._valueLabel2.Text = resources.GetString("_valueLabel2.Text");
			this._valueLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_valueLabel2.TextAlign")));
			this._valueLabel2.Visible = ((bool)(resources.GetObject("_valueLabel2.Visible")));
			this._valueLabel2.SizeChanged += new System.EventHandler(this._valueLabel2_SizeChanged);
			this._valueLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._valueLabel2_LinkClicked);
			// 
			// _popupOperator
			// 
			this._popupOperator.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																									 this._popupOperatorInList,
																																									 this._popupOperatorSeperator1,
																																									 this._popupOperatorExactly,
																																									 this._popupOperatorDifferentFrom,
																																									 this._popupOperatorSeperator2,
																																									 this._popupOperatorGreater,
																																									 this._popupOperatorLess,
																																									 this._popupOperatorGreaterEqual,
																																									 this._popupOperatorLessEqual,
																																									 this._popupOperatorSepeartor3,
																																									 this._popupOperatorBetween});
			this._popupOperator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_popupOperator.RightToLeft")));
			// 
			// _popupOperatorInList
			// 
			this._popupOperatorInList.Enabled = ((bool)(resources.GetObject("_popupOperatorInList.Enabled")));
			this._popupOperatorInList.Index = 0;
			this._popupOperatorInList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorInList.Shortcut")));
			this._popupOperatorInList.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorInList.ShowShortcut")));
			this._popupOperatorInList.Text = resources.GetString("_popupOperatorInList.Text");
			this._popupOperatorInList.Visible = ((bool)(resources.GetObject("_popupOperatorInList.Visible")));
			this._popupOperatorInList.Click += new System.EventHandler(this._popupOperatorInList_Click);
			// 
			// _popupOperatorSeperator1
			// 
			this._popupOperatorSeperator1.Enabled = ((bool)(resources.GetObject("_popupOperatorSeperator1.Enabled")));
			this._popupOperatorSeperator1.Index = 1;
			this._popupOperatorSeperator1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorSeperator1.Shortcut")));
			this._popupOperatorSeperator1.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorSeperator1.ShowShortcut")));
			this._popupOperatorSeperator1.Text = resources.GetString("_popupOperatorSeperator1.Text");
			this._popupOperatorSeperator1.Visible = ((bool)(resources.GetObject("_popupOperatorSeperator1.Visible")));
			// 
			// _popupOperatorExactly
			// 
			this._popupOperatorExactly.Enabled = ((bool)(resources.GetObject("_popupOperatorExactly.Enabled")));
			this._popupOperatorExactly.Index = 2;
			this._popupOperatorExactly.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorExactly.Shortcut")));
			this._popupOperatorExactly.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorExactly.ShowShortcut")));
			this._popupOperatorExactly.Text = resources.GetString("_popupOperatorExactly.Text");
			this._popupOperatorExactly.Visible = ((bool)(resources.GetObject("_popupOperatorExactly.Visible")));
			this._popupOperatorExactly.Click += new System.EventHandler(this._popupOperatorExactly_Click);
			// 
			// _popupOperatorDifferentFrom
			// 
			this._popupOperatorDifferentFrom.Enabled = ((bool)(resources.GetObject("_popupOperatorDifferentFrom.Enabled")));
			this._popupOperatorDifferentFrom.Index = 3;
			this._popupOperatorDifferentFrom.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorDifferentFrom.Shortcut")));
			this._popupOperatorDifferentFrom.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorDifferentFrom.ShowShortcut")));
			this._popupOperatorDifferentFrom.Text = resources.GetString("_popupOperatorDifferentFrom.Text");
			this._popupOperatorDifferentFrom.Visible = ((bool)(resources.GetObject("_popupOperatorDifferentFrom.Visible")));
			this._popupOperatorDifferentFrom.Click += new System.EventHandler(this._popupOperatorDifferentFrom_Click);
			// 
			// _popupOperatorSeperator2
			// 
			this._popupOperatorSeperator2.Enabled = ((bool)(resources.GetObject("_popupOperatorSeperator2.Enabled")));
			this._popupOperatorSeperator2.Index = 4;
			this._popupOperatorSeperator2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorSeperator2.Shortcut")));
			this._popupOperatorSeperator2.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorSeperator2.ShowShortcut")));
			this._popupOperatorSeperator2.Text = resources.GetString("_popupOperatorSeperator2.Text");
			this._popupOperatorSeperator2.Visible = ((bool)(resources.GetObject("_popupOperatorSeperator2.Visible")));
			// 
			// _popupOperatorGreater
			// 
			this._popupOperatorGreater.Enabled = ((bool)(resources.GetObject("_popupOperatorGreater.Enabled")));
			this._popupOperatorGreater.Index = 5;
			this._popupOperatorGreater.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorGreater.Shortcut")));
			this._popupOperatorGreater.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorGreater.ShowShortcut")));
			this._popupOperatorGreater.Text = resources.GetString("_popupOperatorGreater.Text");
			this._popupOperatorGreater.Visible = ((bool)(resources.GetObject("_popupOperatorGreater.Visible")));
			this._popupOperatorGreater.Click += new System.EventHandler(this._popupOperatorGreater_Click);
			// 
			// _popupOperatorLess
			// 
			this._popupOperatorLess.Enabled = ((bool)(resources.GetObject("_popupOperatorLess.Enabled")));
			this._popupOperatorLess.Index = 6;
			this._popupOperatorLess.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorLess.Shortcut")));
			this._popupOperatorLess.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorLess.ShowShortcut")));
			this._popupOperatorLess.Text = resources.GetString("_popupOperatorLess.Text");
			this._popupOperatorLess.Visible = ((bool)(resources.GetObject("_popupOperatorLess.Visible")));
			this._popupOperatorLess.Click += new System.EventHandler(this._popupOperatorLess_Click);
			// 
			// _popupOperatorGreaterEqual
			// 
			this._popupOperatorGreaterEqual.Enabled = ((bool)(resources.GetObject("_popupOperatorGreaterEqual.Enabled")));
			this._popupOperatorGreaterEqual.Index = 7;
			this._popupOperatorGreaterEqual.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorGreaterEqual.Shortcut")));
			this._popupOperatorGreaterEqual.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorGreaterEqual.ShowShortcut")));
			this._popupOperatorGreaterEqual.Text = resources.GetString("_popupOperatorGreaterEqual.Text");
			this._popupOperatorGreaterEqual.Visible = ((bool)(resources.GetObject("_popupOperatorGreaterEqual.Visible")));
			this._popupOperatorGreaterEqual.Click += new System.EventHandler(this._popupOperatorGreaterEqual_Click);
			// 
			// _popupOperatorLessEqual
			// 
			this._popupOperatorLessEqual.Enabled = ((bool)(resources.GetObject("_popupOperatorLessEqual.Enabled")));
			this._popupOperatorLessEqual.Index = 8;
			this._popupOperatorLessEqual.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorLessEqual.Shortcut")));
			this._popupOperatorLessEqual.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorLessEqual.ShowShortcut")));
			this._popupOperatorLessEqual.Text = resources.GetString("_popupOperatorLessEqual.Text");
			this._popupOperatorLessEqual.Visible = ((bool)(resources.GetObject("_popupOperatorLessEqual.Visible")));
			this._popupOperatorLessEqual.Click += new System.EventHandler(this._popupOperatorLessEqual_Click);
			// 
			// _popupOperatorSepeartor3
			// 
			this._popupOperatorSepeartor3.Enabled = ((bool)(resources.GetObject("_popupOperatorSepeartor3.Enabled")));
			this._popupOperatorSepeartor3.Index = 9;
			this._popupOperatorSepeartor3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorSepeartor3.Shortcut")));
			this._popupOperatorSepeartor3.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorSepeartor3.ShowShortcut")));
			this._popupOperatorSepeartor3.Text = resources.GetString("_popupOperatorSepeartor3.Text");
			this._popupOperatorSepeartor3.Visible = ((bool)(resources.GetObject("_popupOperatorSepeartor3.Visible")));
			// 
			// _popupOperatorBetween
			// 
			this._popupOperatorBetween.Enabled = ((bool)(resources.GetObject("_popupOperatorBetween.Enabled")));
			this._popupOperatorBetween.Index = 10;
			this._popupOperatorBetween.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("_popupOperatorBetween.Shortcut")));
			this._popupOperatorBetween.ShowShortcut = ((bool)(resources.GetObject("_popupOperatorBetween.ShowShortcut")));
			this._popupOperatorBetween.Text = resources.GetString("_popupOperatorBetween.Text");
			this._popupOperatorBetween.Visible = ((bool)(resources.GetObject("_popupOperatorBetween.Visible")));
			this._popupOperatorBetween.Click += new System.EventHandler(this._popupOperatorBetween_Click);
			// 
			// _operatorLinkLabel
			// 
			this._operatorLinkLabel.AccessibleDescription = resources.GetString("_operatorLinkLabel.AccessibleDescription");
			this._operatorLinkLabel.AccessibleName = resources.GetString("_operatorLinkLabel.AccessibleName");
			this._operatorLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_operatorLinkLabel.Anchor")));
			this._operatorLinkLabel.AutoSize = ((bool)(resources.GetObject("_operatorLinkLabel.AutoSize")));
			this._operatorLinkLabel.ContextMenu = this._popupOperator;
			this._operatorLinkLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_operatorLinkLabel.Dock")));
			this._operatorLinkLabel.Enabled = ((bool)(resources.GetObject("_operatorLinkLabel.Enabled")));
			this._operatorLinkLabel.Font = ((System.Drawing.Font)(resources.GetObject("_operatorLinkLabel.Font")));
			this._mozartHelp.SetHelpKeyword(this._operatorLinkLabel, resources.GetString("_operatorLinkLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._operatorLinkLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_operatorLinkLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._operatorLinkLabel, resources.GetString("_operatorLinkLabel.HelpString"));
			this._operatorLinkLabel.Image = ((System.Drawing.Image)(resources.GetObject("_operatorLinkLabel.Image")));
			this._operatorLinkLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_operatorLinkLabel.ImageAlign")));
			this._operatorLinkLabel.ImageIndex = ((int)(resources.GetObject("_operatorLinkLabel.ImageIndex")));
			this._operatorLinkLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_operatorLinkLabel.ImeMode")));
			this._operatorLinkLabel.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("_operatorLinkLabel.LinkArea")));
			this._operatorLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this._operatorLinkLabel.Location = ((System.Drawing.Point)(resources.GetObject("_operatorLinkLabel.Location")));
			this._operatorLinkLabel.Name = "_operatorLinkLabel";
			this._operatorLinkLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_operatorLinkLabel.RightToLeft")));
			this._mozartHelp.SetShowHelp(this._operatorLinkLabel, ((bool)(resources.GetObject("_operatorLinkLabel.ShowHelp"))));
			this._operatorLinkLabel.Size = ((System.Drawing.Size)(resources.GetObject("_operatorLinkLabel.Size")));
			this._operatorLinkLabel.TabIndex = ((int)(resources.GetObject("_operatorLinkLabel.TabIndex")));
			this._operatorLinkLabel.TabStop = true;
			this._operatorLinkLabel.Text = resources.GetString("_operatorLinkLabel.Text");
			this._operatorLinkLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_operatorLinkLabel.TextAlign")));
			this._operatorLinkLabel.Visible = ((bool)(resources.GetObject("_operatorLinkLabel.Visible")));
			this._operatorLinkLabel.SizeChanged += new System.EventHandler(this._operatorLinkLabel_SizeChanged);
			this._operatorLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._operatorLinkLabel_LinkClicked);
			// 
			// _mozartHelp
			// 
			this._mozartHelp.HelpNamespace = resources.GetString("_mozartHelp.HelpNamespace");
			// 
			// PromptSAPExprLineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._operatorLinkLabel);
			this.Controls.Add(this._valueLabel2);
			this.Controls.Add(this._valueLabel1);
			this.Controls.Add(this._valueTextBox2);
			this.Controls.Add(this._valueTextBox1);
			this.Controls.Add(this._andLabel);
			this.Controls.Add(this._operatorLabel);
			this.Controls.Add(this._formLabel);
			this.Controls.Add(this._whereLabel);
			this.Controls.Add(this._attributeLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PromptSAPExprLineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		 /// <summary> 
		 /// Clean up any resources being used.
		 /// </summary>
		 protected override void Dispose( bool disposing )
		 {
			 // Only when called with disposing true is the designer container released. Base
			 // cleanup runs in both cases.
			 if( disposing )
			 {
				 if (components != null) 
				 {
					 components.Dispose();
				 }
			 }
			 base.Dispose( disposing );
		 }
	}
}
