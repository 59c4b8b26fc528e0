/*
 * Lets a user build an SAP expression prompt answer as two stacked lists of qualification lines,
 * one including and one excluding, each a PromptSAPExprLineControl placed in 30-pixel slots under
 * its section's link label. Initialize fills the lists from the prompt's stored attribute answers.
 * The link labels and a shared context menu add, remove and reorder lines, and each change moves
 * the controls below by hand to keep the vertical layout. The two ArrayLists hold line order, and
 * GenerateAnswerCollections writes them back into the prompt's including and excluding answers
 * when visibility changes or ValidateAnswer runs. Menu commands act on _selectedLine and
 * _selectedIncludingLine, which are set when the menu opens.
 */
namespace MineVio
{
	internal class PromptSAPExpressionControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Including line controls in top-to-bottom order; this order decides the order answers are
		/// written back and which move commands are enabled.
		/// </summary>
		private readonly System.Collections.ArrayList _includingControls = new System.Collections.ArrayList();
		/// <summary>
		/// Excluding line controls in top-to-bottom order, laid out below the excluding label.
		/// </summary>
		private readonly System.Collections.ArrayList _excludingControls = new System.Collections.ArrayList();
		private BelraBex.Prompt _prompt = null;

		/// <summary>
		/// Makes Initialize build the lines once; ResetDefaultAnswer clears it to force a rebuild,
		/// and it stays false if Initialize throws, so a later call tries again.
		/// </summary>
		bool _isInitialized = false;

		private System.Windows.Forms.Label _includingLabel;
		private System.Windows.Forms.Label _excludingLabel;
		private System.Windows.Forms.LinkLabel _includingLinkLabel1;
		private System.Windows.Forms.LinkLabel _excludingLinkLabel1;
		private System.Windows.Forms.ContextMenu _popupLine;
		private System.Windows.Forms.MenuItem _popupLineInsertQualification;
		private System.Windows.Forms.MenuItem _popupLineRemoveQualification;
		private System.Windows.Forms.MenuItem _popupLineMoveUp;
		private System.Windows.Forms.MenuItem _popupLineMoveDown;
		private System.Windows.Forms.MenuItem _popupLineSeperator1;
		private System.Windows.Forms.MenuItem _popupLineSeperator2;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Line that RemoveQualification and the move handlers act on, set when the context menu
		/// opens or by Initialize while clearing lines.
		/// </summary>
		private PromptSAPExprLineControl _selectedLine = null;

		/// <summary>
		/// Says which list _selectedLine belongs to; it must be set together with _selectedLine
		/// before any command that uses it.
		/// </summary>
		private bool _selectedIncludingLine = true;

		internal PromptSAPExpressionControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptSAPExpressionControl));
			this._includingLabel = new System.Windows.Forms.Label();
			this._excludingLabel = new System.Windows.Forms.Label();
			this._includingLinkLabel1 = new System.Windows.Forms.LinkLabel();
			this._popupLine = new System.Windows.Forms.ContextMenu();
			this._popupLineInsertQualification = new System.Windows.Forms.MenuItem();
			this._popupLineSeperator1 = new System.Windows.Forms.MenuItem();
			this._popupLineRemoveQualification = new System.Windows.Forms.MenuItem();
			this._popupLineSeperator2 = new System.Windows.Forms.MenuItem();
			this._popupLineMoveUp = new System.Windows.Forms.MenuItem();
			this._popupLineMoveDown = new System.Windows.Forms.MenuItem();
			this._excludingLinkLabel1 = new System.Windows.Forms.LinkLabel();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _includingLabel
			// 
			resources.ApplyResources(this._includingLabel, "_includingLabel");
			this._includingLabel.Name = "_includingLabel";
			this._mozartHelp.SetShowHelp(this._includingLabel, ((bool)(resources.GetObject("_includingLabel.ShowHelp"))));
			// 
			// _excludingLabel
			// 
			resources.ApplyResources(this._excludingLabel, "_excludingLabel");
			this._excludingLabel.Name = "_excludingLabel";
			this._mozartHelp.SetShowHelp(this._excludingLabel, ((bool)(resources.GetObject("_excludingLabel.ShowHelp"))));
			// 
			// _includingLinkLabel1
			// 
			resources.ApplyResources(this._includingLinkLabel1, "_includingLinkLabel1");
			this._mozartHelp.SetHelpString(this._includingLinkLabel1, resources.GetString("_includingLinkLabel1.HelpString"));
			this._includingLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this._includingLinkLabel1.Name = "_includingLinkLabel1";
			this._mozartHelp.SetShowHelp(this._includingLinkLabel1, ((bool)(resources.GetObject("_includingLinkLabel1.ShowHelp"))));
			this._includingLinkLabel1.TabStop = true;
			this._includingLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._includingLinkLabel1_LinkClicked);
			// 
			// _popupLine
			// 
			this._popupLine.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._popupLineInsertQualification,
            this._popupLineSeperator1,
            this._popupLineRemoveQualification,
            this._popupLineSeperator2,
            this._popupLineMoveUp,
            this._popupLineMoveDown});
			this._popupLine.Popup += _popupLine_Popup;
			// 
			// _popupLineInsertQualification
			// 
			this._popupLineInsertQualification.Index = 0;
			resources.ApplyResources(this._popupLineInsertQualification, "_popupLineInsertQualification");
			this._popupLineInsertQualification.Click += new System.EventHandler(this._popupLineInsertQualification_Click);
			// 
			// _popupLineSeperator1
			// 
			this._popupLineSeperator1.Index = 1;
			resources.ApplyResources(this._popupLineSeperator1, "_popupLineSeperator1");
			// 
			// _popupLineRemoveQualification
			// 
			this._popupLineRemoveQualification.Index = 2;
			resources.ApplyResources(this._popupLineRemoveQualification, "_popupLineRemoveQualification");
			this._popupLineRemoveQualification.Click += new System.EventHandler(this._popupLineRemoveQualification_Click);
			// 
			// _popupLineSeperator2
			// 
			this._popupLineSeperator2.Index = 3;
			resources.ApplyResources(this._popupLineSeperator2, "_popupLineSeperator2");
			// 
			// _popupLineMoveUp
			// 
			this._popupLineMoveUp.Index = 4;
			resources.ApplyResources(this._popupLineMoveUp, "_popupLineMoveUp");
			this._popupLineMoveUp.Click += new System.EventHandler(this._popupLineMoveUp_Click);
			// 
			// _popupLineMoveDown
			// 
			this._popupLineMoveDown.Index = 5;
			resources.ApplyResources(this._popupLineMoveDown, "_popupLineMoveDown");
			this._popupLineMoveDown.Click += new System.EventHandler(this._popupLineMoveDown_Click);
			// 
			// _excludingLinkLabel1
			// 
			resources.ApplyResources(this._excludingLinkLabel1, "_excludingLinkLabel1");
			this._mozartHelp.SetHelpString(this._excludingLinkLabel1, resources.GetString("_excludingLinkLabel1.HelpString"));
			this._excludingLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this._excludingLinkLabel1.Name = "_excludingLinkLabel1";
			this._mozartHelp.SetShowHelp(this._excludingLinkLabel1, ((bool)(resources.GetObject("_excludingLinkLabel1.ShowHelp"))));
			this._excludingLinkLabel1.TabStop = true;
			this._excludingLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._excludingLinkLabel1_LinkClicked);
			// 
			// PromptSAPExpressionControl
			// 
			this.Controls.Add(this._excludingLinkLabel1);
			this.Controls.Add(this._includingLinkLabel1);
			this.Controls.Add(this._excludingLabel);
			this.Controls.Add(this._includingLabel);
			this.Name = "PromptSAPExpressionControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this.VisibleChanged += new System.EventHandler(this.PromptSAPExpressionControl_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Builds the line controls from the prompt's stored answers, set up the link labels and
		/// decide whether the excluding section is shown; returns at once if already initialized.
		/// </summary>
		internal void Initialize(BelraBex.Prompt prompt)
		{
			try
			{
				if (_isInitialized)
				{
					return;
				}

				_prompt = prompt;

				//First clean up the controls if any
				for (var i = _includingControls.Count - 1; i >= 0; i--)
				{
					// Existing lines are removed last to first through the same
					// RemoveQualification path as the menu command, so the remaining layout is
					// shifted up one slot per removal.
					_selectedLine = (PromptSAPExprLineControl) _includingControls[i];
					_selectedIncludingLine = true;
					RemoveQualification();
				}

				for (var i = _excludingControls.Count - 1; i >= 0; i--)
				{
					_selectedLine = (PromptSAPExprLineControl) _excludingControls[i];
					_selectedIncludingLine = false;
					RemoveQualification();
				}

				//Set link labels
				_includingLinkLabel1.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_ADD_SAP_QUALIFICATION");
				_excludingLinkLabel1.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_ADD_SAP_QUALIFICATION");

				// The whole link text is made clickable.
				_includingLinkLabel1.LinkArea = new System.Windows.Forms.LinkArea(0, _includingLinkLabel1.Text.Length);
				_excludingLinkLabel1.LinkArea = new System.Windows.Forms.LinkArea(0, _excludingLinkLabel1.Text.Length);

				//Set the default answer
				SetDefaultAnswer();

				// Kept enabled before the visibility decision below, since each line created in
				// SetDefaultAnswer disabled the links.
				_includingLinkLabel1.Enabled = true;
				_excludingLinkLabel1.Enabled = true;

				//code to determine playpen mode
				if (_prompt.SAPExpressionPrompt.AllowedOperator != null
					&& _prompt.SAPExpressionPrompt.AllowedOperator.Length > 0)
				{
					//allowedOperator != null in playpen mode, so don't show SAPExpressionPromptObjectAnswerCollection.
					_excludingLabel.Visible = false;
					// A non-empty AllowedOperator hides only the excluding label and link;
					// excluding lines already created from stored answers stay on the control.
					_excludingLinkLabel1.Visible = false;
				}
				else
				{
					_excludingLabel.Visible = true;
					_excludingLinkLabel1.Visible = true;
				}

				// Set only after every step above has succeeded.
				_isInitialized = true;
			}
			catch (System.Exception exc)
			{
				// Errors are shown to the user rather than rethrown, which leaves _isInitialized
				// false.
				BelraBex.Utils.DisplayEVRELOROfficeError(exc.Message);
			}
		}

		/// <summary>
		/// Enables or disables both add-qualification links together; the Insert item of the
		/// context menu copies the including link's state when the menu opens.
		/// </summary>
		internal void EnableLinkLabels(bool enable)
		{
			_includingLinkLabel1.Enabled = enable;
			_excludingLinkLabel1.Enabled = enable;
		}

		/// <summary>
		/// Creates one line per stored including answer, then one per excluding answer, and copies
		/// each answer's operator text and values into the new line.
		/// </summary>
		private void SetDefaultAnswer()
		{
			for (int i = 0; i < _prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Count; i++)
			{
				CreateSAPIncludingLine();
				BelraBex.PromptAttributeAnswer paa = _prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Item(i);
				// The line just created is the last entry of the list.
				PromptSAPExprLineControl lineControl = (PromptSAPExprLineControl)_includingControls[_includingControls.Count - 1];
				// Replaces any operator text SetOperator gave the new line with the stored
				// answer's operator.
				lineControl.OperatorLabel = ConvertOperator(paa.Operator);
				lineControl.ValueLabel = paa.AnswerValue1;

				if (paa.Operator == BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween)
				{
					// Creation switched between controls off, so a stored Between answer turns
					// them back on before its second value is shown.
					lineControl.EnableBetweenControls(true);
					lineControl.ValueLabel2 = paa.AnswerValue2;
				}
			}

			for (int i = 0; i < _prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Count; i++)
			{
				CreateSAPExcludingLine();
				BelraBex.PromptAttributeAnswer paa = _prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Item(i);
				PromptSAPExprLineControl lineControl = (PromptSAPExprLineControl) _excludingControls[_excludingControls.Count - 1];
				lineControl.OperatorLabel = ConvertOperator(paa.Operator);
				lineControl.ValueLabel = paa.AnswerValue1;

				if (paa.Operator == BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween)
				{
					lineControl.EnableBetweenControls(true);
					lineControl.ValueLabel2 = paa.AnswerValue2;
				}
			}

			// Line creation disables both links, so they are turned back on once the default lines
			// exist.
			_includingLinkLabel1.Enabled = true;
			_excludingLinkLabel1.Enabled = true;
		}

		/// <summary>
		/// Forces Initialize to run again, which removes all lines and rebuilds them from the
		/// prompt's stored answers.
		/// </summary>
		internal void ResetDefaultAnswer()
		{
			_isInitialized = false;
			Initialize(_prompt);
		}


		/// <summary>
		/// Maps an operator to its display text; operators not listed in the switch, and any
		/// exception during lookup, give the Equal text.
		/// </summary>
		private string ConvertOperator(BelraBex.EnumMOIOperatorType type)
		{
			try
			{
				var retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXACTLY");
				switch (type)
				{
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeEqual:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXACTLY");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeIn:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_IN");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeNotEqual:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_DIFFERENT");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreater:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_GREATER");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeGreaterEqual:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_GREATER_EQUAL");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeLess:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LESS");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeLessEqual:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_LESS_EQUAL");
						break;
					case BelraBex.EnumMOIOperatorType.MOIOperatorTypeBetween:
						retStr = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BETWEEN");
						break;
				}
				return retStr;
			}
			catch
			{
				return BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXACTLY");
			}
		}

		/// <summary>
		/// Clicking the including link adds a new including line at the link's position.
		/// </summary>
		private void _includingLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CreateSAPIncludingLine();
		}

		/// <summary>
		/// Adds an including line where the including link was and moves everything below down one
		/// 30-pixel slot; for example, with the link at Y 50 the new line goes to 50, the link to
		/// 80, the excluding label to 120 and excluding lines to 150, 180 and so on.
		/// </summary>
		private void CreateSAPIncludingLine()
		{
			System.Drawing.Point lp = _includingLinkLabel1.Location;
			var labelPoint = new System.Drawing.Point(lp.X, lp.Y);

			// The including link moves down one slot to sit under the new line.
			lp.Y = lp.Y + 30;
			_includingLinkLabel1.Location = lp;
			// The excluding label goes 40 below the link, aligned with the including label's X.
			lp.Y = lp.Y + 40;
			lp.X = _includingLabel.Location.X;
			_excludingLabel.Location = lp;
			lp.X = _includingLinkLabel1.Location.X;
			for (int i = 0; i < _excludingControls.Count; i++)
			{
				lp.Y = lp.Y + 30;
				var cntrl = (PromptSAPExprLineControl) _excludingControls[i];
				cntrl.Location = lp;
			}

			lp = _excludingLinkLabel1.Location;
			lp.Y = lp.Y + 30;
			_excludingLinkLabel1.Location = lp;

			var lineControl = new PromptSAPExprLineControl();
			lineControl.Location = new System.Drawing.Point(labelPoint.X, labelPoint.Y);
			// Width is two pixels less than this control; height is 24 within the 30-pixel slot.
			lineControl.Size = new System.Drawing.Size(Size.Width - 2, 24);
			// The '_includingControl' prefix is how _popupLine_Popup picks the list, and the GUID
			// keeps names unique for the name comparisons elsewhere.
			lineControl.Name = "_includingControl" + System.Guid.NewGuid().ToString("N");
			Controls.Add(lineControl);
			lineControl.SAPExpressionPromptControl = this;
			lineControl.ContextMenu = _popupLine;
			lineControl.Prompt = _prompt;
			//no between controls for Including
			lineControl.EnableBetweenControls(false);
			// Every new line starts on the first available attribute, so AvailableAttributes must
			// hold at least one item.
			lineControl.AttributeLabel = _prompt.SAPExpressionPrompt.AvailableAttributes.Item(0).DisplayName;
			lineControl.AttributeFormLabel = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_KEY");
			// Runs after EnableBetweenControls(false), so a playpen Between operator can turn the
			// between controls back on.
			SetOperator(lineControl);

			lineControl.SAPExpressionPrompt = _prompt.SAPExpressionPrompt;
			lineControl.Visible = true;

			_includingControls.Add(lineControl);

			// Both links stay disabled until something calls EnableLinkLabels(true) or
			// initialization enables them again.
			EnableLinkLabels(false);
		}

		/// <summary>
		/// Adds an excluding line at the excluding link's position and moves only that link down
		/// one slot, since nothing else sits below it.
		/// </summary>
		private void CreateSAPExcludingLine()
		{
			System.Drawing.Point lp = _excludingLinkLabel1.Location;
			var labelPoint = new System.Drawing.Point(lp.X, lp.Y);

			lp.Y = lp.Y + 30;
			_excludingLinkLabel1.Location = lp;

			var lineControl = new PromptSAPExprLineControl();
			lineControl.Location = new System.Drawing.Point(labelPoint.X, labelPoint.Y);

			lineControl.Size = new System.Drawing.Size(Size.Width - 2, 24);
			lineControl.Name = "_excludingControl" + System.Guid.NewGuid().ToString("N");
			Controls.Add(lineControl);
			lineControl.SAPExpressionPromptControl = this;
			lineControl.Prompt = _prompt;
			lineControl.ContextMenu = _popupLine;

			//no between controls for Excluding
			lineControl.EnableBetweenControls(false);
			lineControl.AttributeLabel = _prompt.SAPExpressionPrompt.AvailableAttributes.Item(0).DisplayName;
			lineControl.AttributeFormLabel = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_KEY");
			SetOperator(lineControl);
			lineControl.SAPExpressionPrompt = _prompt.SAPExpressionPrompt;
			lineControl.Visible = true;

			_excludingControls.Add(lineControl);

			EnableLinkLabels(false);
		}

		private void _excludingLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CreateSAPExcludingLine();
		}

		/// <summary>
		/// With a non-empty AllowedOperator, the operator is fixed and its link is disabled;
		/// otherwise the user may pick the operator through the line's operator link.
		/// </summary>
		private void SetOperator(PromptSAPExprLineControl lineControl)
		{
			//code to determine playpen mode
			if (_prompt.SAPExpressionPrompt.AllowedOperator != null
				&& _prompt.SAPExpressionPrompt.AllowedOperator.Length > 0)
			{
				string opDesc = "";
				lineControl.EnableOperatorLinkLabel(false);

				// Each of the three fixed identifiers selects one operator text and the matching
				// between-control state.
				if (_prompt.SAPExpressionPrompt.AllowedOperator
					== "8107C320DD9911D3B98100C04F2233EA")
				{
					opDesc = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_BETWEEN");
					lineControl.EnableBetweenControls(true);
				}
				else 

					if (_prompt.SAPExpressionPrompt.AllowedOperator
					== "8107C325DD9911D3B98100C04F2233EA")
				{
					opDesc = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_IN");
					lineControl.EnableBetweenControls(false);
				}
				else 

					if (_prompt.SAPExpressionPrompt.AllowedOperator
					== "8107C315DD9911D3B98100C04F2233EA")
				{
					opDesc = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PROMPT_OPERATION_EXACTLY");
					lineControl.EnableBetweenControls(false);
				}

				// An AllowedOperator matching none of the three leaves the operator text empty.
				lineControl.OperatorLabel = opDesc;
			}
			else
			{
				lineControl.EnableOperatorLinkLabel(true);
			}
		}

		/// <summary>
		/// Rebuilds the answer collections, has the prompt produce its answer XML from them, and
		/// sets HasAnswer when either collection is non-empty; it returns true in every case.
		/// </summary>
		public bool ValidateAnswer()
		{
			GenerateAnswerCollections();
			// Must follow GenerateAnswerCollections so the XML reflects the current lines.
			_prompt.SAPExpressionPrompt.FormulateAnswerXML();

			if ((_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Count == 0)
				&& (_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Count == 0))
			{
				_prompt.HasAnswer = false;
			}
			else
			{
				_prompt.HasAnswer = true;
			}
			return true;
		}

		/// <summary>
		/// Refills the prompt's including and excluding answer collections from the line controls
		/// in list order.
		/// </summary>
		internal void GenerateAnswerCollections()
		{
			int count;
			if (_prompt != null)
			{
				// Both collections are emptied first, so the result holds only what the current
				// lines give.
				_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Clear();
				_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Clear();
			}

			for (var i = 0; i < _includingControls.Count; i++)
			{
				var lineControl = (PromptSAPExprLineControl) _includingControls[i];
				// A line whose GetAnswer returns null adds nothing, so later answers shift down to
				// fill its place.
				var attrAnswer = lineControl.GetAnswer();
				if (attrAnswer != null)
				{
					count = _prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Count;
					if (i < count)
					{
						_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Item(i).Attribute = attrAnswer.Attribute;
						_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Item(i).Operator = attrAnswer.Operator;
						_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Item(i).AnswerValue1 = attrAnswer.AnswerValue1;
						_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Item(i).Qualifier = attrAnswer.Qualifier;

						if (lineControl.IsBetweenOperator)
						{
							_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Item(i).AnswerValue2 =
								attrAnswer.AnswerValue2;
						}
					}
					else
					{
						_prompt.SAPExpressionPrompt.IncludingAttributeAnswers.Add(attrAnswer);
					}
				}
			}
			for (var i = 0; i < _excludingControls.Count; i++)
			{
				var lineControl = (PromptSAPExprLineControl) _excludingControls[i];
				var attrAnswer = lineControl.GetAnswer();
				if (attrAnswer != null)
				{
					count = _prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Count;
					if (i < count)
					{
						_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Item(i).Attribute = attrAnswer.Attribute;
						_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Item(i).Operator = attrAnswer.Operator;
						_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Item(i).AnswerValue1 = attrAnswer.AnswerValue1;
						_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Item(i).Qualifier = attrAnswer.Qualifier;

						if (lineControl.IsBetweenOperator)
						{
							_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Item(i).AnswerValue2 =
								attrAnswer.AnswerValue2;
						}
					}
					else
					{
						_prompt.SAPExpressionPrompt.ExcludingAttributeAnswers.Add(attrAnswer);
					}
				}
			}
		}

		/// <summary>
		/// Records which line was right-clicked and which list it is in, then enables Move Up
		/// unless it is first and Move Down unless it is last; a single line gets both disabled.
		/// </summary>
		private void _popupLine_Popup(object sender, System.EventArgs e)
		{
			bool foundControl = false;
			System.Collections.ArrayList cntrlList = null;

			// Insert follows the including link's state for both lists.
			_popupLineInsertQualification.Enabled = _includingLinkLabel1.Enabled;
			_popupLineRemoveQualification.Enabled = true;

			var menu = (System.Windows.Forms.ContextMenu) sender;

			// The menu is attached only to line controls, so the source control is a line.
			var cntrl = (PromptSAPExprLineControl) menu.SourceControl;
			_selectedLine = cntrl;
			if (cntrl.Name.StartsWith("_includingControl"))
			{
				cntrlList = _includingControls;
				_selectedIncludingLine = true;
			}
			else
			{
				cntrlList = _excludingControls;
				_selectedIncludingLine = false;
			}

			foundControl = false;
			for (var i = 0; i < cntrlList.Count && !foundControl; i++)
			{
				var lineCntrl = (PromptSAPExprLineControl) cntrlList[i];
				if (cntrl.Name == lineCntrl.Name)
				{
					foundControl = true;
					if (i > 0)
					{
						_popupLineMoveUp.Enabled = true;
					}
					else
					{
						_popupLineMoveUp.Enabled = false;
					}
					if (i == cntrlList.Count - 1)
					{
						_popupLineMoveDown.Enabled = false;
					}
					else
					{
						_popupLineMoveDown.Enabled = true;
					}
				}
			}
		}

		private void _popupLineInsertQualification_Click(object sender, System.EventArgs e)
		{
			if (_selectedIncludingLine)
			{
				CreateSAPIncludingLine();
			}
			else
			{
				CreateSAPExcludingLine();
			}
		}

		private void _popupLineRemoveQualification_Click(object sender, System.EventArgs e)
		{
			RemoveQualification();
		}

		/// <summary>
		/// Removes _selectedLine and moves each control below it into the slot above by cascading
		/// through MoveControl; for example, lines at 50, 80 and 110 with the link at 140, removing
		/// the line at 50 puts the others at 50 and 80 and the link at 110.
		/// </summary>
		private void RemoveQualification()
		{
			bool foundControl = false;
			int foundIndex = 0;

			var labelPoint = _selectedLine.Location;
			var lp = _selectedLine.Location;

			if (_selectedIncludingLine)
			{
				foundControl = false;
				for (var i = 0; i < _includingControls.Count; i++)
				{
					var lineCntrl = (PromptSAPExprLineControl) _includingControls[i];
					if (_selectedLine.Name == lineCntrl.Name)
					{
						foundControl = true;
						foundIndex = i;
					}
					else

						if (foundControl)
					{
						// labelPoint now holds this control's old location, the next free slot.
						labelPoint = MoveControl(lineCntrl, labelPoint);
					}
				}
				Controls.Remove(_selectedLine);
				_includingControls.RemoveAt(foundIndex);

				// The including link takes the last freed slot, and the excluding section is then
				// shifted up the same way.
				labelPoint = MoveControl(_includingLinkLabel1, labelPoint);
				lp = labelPoint;
				// The excluding label keeps its X but takes the including link's old Y, and its
				// own old Y becomes the slot for the first excluding line.
				System.Drawing.Point q = _includingLabel.Location;
				q.Y = labelPoint.Y;
				lp.Y = _excludingLabel.Location.Y;
				_excludingLabel.Location = q;
				labelPoint = lp;
				for (var i = 0; i < _excludingControls.Count; i++)
				{
					var lineCntrl = (PromptSAPExprLineControl) _excludingControls[i];
					labelPoint = MoveControl(lineCntrl, labelPoint);
				}
				labelPoint = MoveControl(_excludingLinkLabel1, labelPoint);
			}
			else

			{
				foundControl = false;
				for (var i = 0; i < _excludingControls.Count; i++)
				{
					var lineCntrl = (PromptSAPExprLineControl) _excludingControls[i];
					if (_selectedLine.Name == lineCntrl.Name)
					{
						foundControl = true;
						foundIndex = i;
					}
					else

						if (foundControl)
					{
						labelPoint = MoveControl(lineCntrl, labelPoint);
					}
				}
				// Excluding removal only shifts lines below it and the excluding link.
				Controls.Remove(_selectedLine);
				_excludingControls.RemoveAt(foundIndex);
				labelPoint = MoveControl(_excludingLinkLabel1, labelPoint);
			}
		}

		/// <summary>
		/// Moves a control to newPoint and returns where it was, which lets callers chain moves so
		/// each control takes the previous one's slot.
		/// </summary>
		private System.Drawing.Point MoveControl(System.Windows.Forms.Control control, System.Drawing.Point newPoint)
		{
			System.Drawing.Point retPoint = control.Location;
			control.Location = newPoint;
			return retPoint;
		}

		/// <summary>
		/// Swaps the selected line with the one above it in both the list and the layout.
		/// </summary>
		private void _popupLineMoveUp_Click(object sender, System.EventArgs e)
		{
			bool foundControl = false;
			System.Collections.ArrayList cntrlList = null;

			if (_selectedIncludingLine)
			{
				cntrlList = _includingControls;
			}
			else
			{
				cntrlList = _excludingControls;
			}

			foundControl = false;
			// Starts at 1 because the first line has nothing above it.
			for (var i = 1; i < cntrlList.Count && !foundControl; i++)
			{
				var lineCntrl = (PromptSAPExprLineControl) cntrlList[i];
				if (_selectedLine.Name == lineCntrl.Name)
				{
					foundControl = true;
					var cntrlToSwap = (PromptSAPExprLineControl) cntrlList[i - 1];

					//swap the location of controls
					var swapPoint = cntrlToSwap.Location;
					var swapPoint2 = lineCntrl.Location;

					//swap the controls in the collections
					cntrlList.Reverse(i - 1, 2);

					// Reverse over two entries swaps them in the list; swapping the saved
					// locations keeps screen order the same as list order.
					lineCntrl.Location = swapPoint;
					cntrlToSwap.Location = swapPoint2;
				}
			}
		}

		private void _popupLineMoveDown_Click(object sender, System.EventArgs e)
		{
			bool foundControl = false;
			System.Collections.ArrayList cntrlList = null;

			if (_selectedIncludingLine)
			{
				cntrlList = _includingControls;
			}
			else
			{
				cntrlList = _excludingControls;
			}

			foundControl = false;
			// Stops before the last line, which has nothing below it.
			for (var i = 0; i < cntrlList.Count - 1 && !foundControl; i++)
			{
				var lineCntrl = (PromptSAPExprLineControl) cntrlList[i];
				if (_selectedLine.Name == lineCntrl.Name)
				{
					foundControl = true;
					var cntrlToSwap = (PromptSAPExprLineControl) cntrlList[i + 1];

					//swap the location of controls
					var swapPoint = cntrlToSwap.Location;
					var swapPoint2 = lineCntrl.Location;

					//swap the controls in the collections
					cntrlList.Reverse(i, 2);

					lineCntrl.Location = swapPoint;
					cntrlToSwap.Location = swapPoint2;
				}
			}
		}

		/// <summary>
		/// Showing or hiding the control refreshes the prompt's answer collections from the current
		/// lines.
		/// </summary>
		private void PromptSAPExpressionControl_VisibleChanged(object sender, System.EventArgs e)
		{
			GenerateAnswerCollections();
		}
	}
}
