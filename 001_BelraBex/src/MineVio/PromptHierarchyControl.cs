using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BelraBex;

namespace MineVio
{
	/// <summary>
	/// The answer page of the qualification prompts (hierarchy, attribute and metric
	/// qualifications). The left list offers what can be qualified on: the prompt's hierarchies,
	/// attributes or metrics. Add opens PromptAttributeDialog for a new qualification, Edit opens
	/// it for the selected one, and Remove drops it. The qualifications are kept in the prompt's
	/// HierarchyPrompt: each one in AttributeAnswers, and all of them in one answer set of the
	/// AnswerGroup, joined by the operator chosen below the list (AND or OR).
	/// </summary>
	[ComVisible(false)]
	internal class PromptHierarchyControl : System.Windows.Forms.UserControl
	{
		private BelraBex.Prompt _prompt;
		/// <summary>
		/// Set at the end of a successful Initialize. The dialog calls Initialize each time the
		/// prompt is selected, and later calls must keep what the user has done.
		/// </summary>
		private bool _isInitialized = false;
		/// <summary>
		/// Set while the operator list is filled, so its change handler does not rebuild the
		/// answer.
		/// </summary>
		private bool _isLoading = false;

		private System.Windows.Forms.Label _availableLabel;
		private System.Windows.Forms.ListBox _availableList;
		private System.Windows.Forms.Button _addButton;
		private System.Windows.Forms.Label _answersLabel;
		private System.Windows.Forms.ListBox _answersList;
		private System.Windows.Forms.Button _editButton;
		private System.Windows.Forms.Button _removeButton;
		private System.Windows.Forms.Label _operatorLabel;
		private System.Windows.Forms.ComboBox _operatorCombo;
		private System.Windows.Forms.HelpProvider _mozartHelp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PromptHierarchyControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the list of what can be qualified on and shows the prompt's qualifications. Only
		/// the first call does anything.
		/// </summary>
		public void Initialize(BelraBex.Prompt prompt)
		{
			try
			{
				if (_isInitialized)
					return;

				_prompt = prompt;
				_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();

				_availableList.BeginUpdate();
				_availableList.Items.Clear();
				if (IsMetricPrompt())
				{
					for (int i = 0; i < _prompt.MetricExpressionPrompt.AvailableMetrics.Count; i++)
					{
						_availableList.Items.Add(_prompt.MetricExpressionPrompt.AvailableMetrics.Item(i));
					}
				}
				else if (IsHierarchyPrompt())
				{
					for (int i = 0; i < _prompt.HierarchyPrompt.AvailableHierarchies.Count; i++)
					{
						_availableList.Items.Add(_prompt.HierarchyPrompt.AvailableHierarchies.Item(i));
					}
				}
				else
				{
					for (int i = 0; i < _prompt.AttrExpressionPrompt.AvailableAttributes.Count; i++)
					{
						_availableList.Items.Add(_prompt.AttrExpressionPrompt.AvailableAttributes.Item(i));
					}
				}
				_availableList.EndUpdate();
				if (_availableList.Items.Count > 0)
				{
					_availableList.SelectedIndex = 0;
				}

				SetDefaultAnswer();
				_isInitialized = true;
			}
			catch (Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ex.Message);
			}
		}

		/// <summary>
		/// Shows the qualifications the prompt holds now, for example after its default or a
		/// saved answer was loaded again.
		/// </summary>
		internal void SetDefaultAnswer()
		{
			try
			{
				_isLoading = true;
				_operatorCombo.Items.Clear();
				_operatorCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_AND"));
				_operatorCombo.Items.Add(Utils.GetEVRELOROfficeString("MOZ_OR"));
				// An OR group, also an OR NOT one, is shown as OR; anything else as AND.
				EnumMOIOperatorType groupOperator = _prompt.HierarchyPrompt.AnswerGroup.Operator;
				if (_prompt.HierarchyPrompt.AnswerGroup.AnswerSets.Count == 1)
				{
					groupOperator = _prompt.HierarchyPrompt.AnswerGroup.AnswerSets.Item(0).Operator;
				}
				_operatorCombo.SelectedIndex = (groupOperator == EnumMOIOperatorType.MOIOperatorTypeOr
					|| groupOperator == EnumMOIOperatorType.MOIOperatorTypeOrNot) ? 1 : 0;
			}
			finally
			{
				_isLoading = false;
			}
			RefreshAnswers();
		}

		#region Answers
		private bool IsMetricPrompt()
		{
			return _prompt.PromptType == EnumMOIPromptType.MOIPromptTypeMetricExpression;
		}

		private bool IsHierarchyPrompt()
		{
			return _prompt.PromptType == EnumMOIPromptType.MOIPromptTypeHierarchyExpression;
		}

		/// <summary>
		/// The operator that joins the qualifications.
		/// </summary>
		private EnumMOIOperatorType SelectedOperator()
		{
			return (_operatorCombo.SelectedIndex == 1) ? EnumMOIOperatorType.MOIOperatorTypeOr : EnumMOIOperatorType.MOIOperatorTypeAnd;
		}

		/// <summary>
		/// Lists the qualifications as their filter text.
		/// </summary>
		private void RefreshAnswers()
		{
			int selected = _answersList.SelectedIndex;
			PromptHierarchyAnswers answers = _prompt.HierarchyPrompt.AttributeAnswers;
			_answersList.BeginUpdate();
			_answersList.Items.Clear();
			for (int i = 0; i < answers.Count; i++)
			{
				if (IsMetricPrompt())
				{
					_answersList.Items.Add(answers.Item(i).MetricAnswer.GetFilterString());
				}
				else
				{
					_answersList.Items.Add(answers.Item(i).AttributeAnswer.GetFilterString());
				}
			}
			_answersList.EndUpdate();
			if (selected >= _answersList.Items.Count)
			{
				selected = _answersList.Items.Count - 1;
			}
			_answersList.SelectedIndex = selected;
			EnableControls();
		}

		/// <summary>
		/// Puts all qualifications into one answer set joined by the chosen operator. This
		/// replaces any nesting that a loaded answer had.
		/// </summary>
		private void RebuildAnswerGroup()
		{
			EnumMOIOperatorType answerOperator = SelectedOperator();
			PromptHierarchyAnswers answers = _prompt.HierarchyPrompt.AttributeAnswers;
			PromptAnswerGroup answerGroup = _prompt.HierarchyPrompt.AnswerGroup;

			answerGroup.AnswerSets.Clear();
			answerGroup.Operator = answerOperator;
			if (answers.Count > 0)
			{
				PromptAnswerSet answerSet = new PromptAnswerSet();
				answerSet.IndentCount = 0;
				answerSet.Operator = answerOperator;
				for (int i = 0; i < answers.Count; i++)
				{
					answers.Item(i).AnswerOperator = answerOperator;
					if (IsMetricPrompt())
					{
						answerSet.Answers.Add(answers.Item(i).MetricAnswer);
					}
					else
					{
						answerSet.Answers.Add(answers.Item(i).AttributeAnswer);
					}
				}
				answerGroup.AnswerSets.Add(answerSet);
			}
		}

		private void EnableControls()
		{
			_addButton.Enabled = _availableList.SelectedItem != null;
			_editButton.Enabled = _answersList.SelectedIndex >= 0;
			_removeButton.Enabled = _answersList.SelectedIndex >= 0;
		}

		/// <summary>
		/// Opens the qualification dialog for a new qualification on the selected hierarchy,
		/// attribute or metric, and adds it when the dialog is closed with OK.
		/// </summary>
		private void AddAnswer()
		{
			object selected = _availableList.SelectedItem;
			if (selected == null)
				return;

			PromptAttributeDialog dialog = new PromptAttributeDialog();
			PromptHierarchyAnswer hierarchyAnswer = new PromptHierarchyAnswer();
			if (IsMetricPrompt())
			{
				PromptMetricAnswer metricAnswer = new PromptMetricAnswer();
				metricAnswer.Metric = (PromptObjectInfo)selected;
				_prompt.MetricExpressionPrompt.MetricAnswer = metricAnswer;
				dialog.Initialize(_prompt);
				if (dialog.ShowDialog(this.ParentForm) != DialogResult.OK)
					return;
				hierarchyAnswer.MetricAnswer = _prompt.MetricExpressionPrompt.MetricAnswer;
			}
			else
			{
				PromptAttributeAnswer attributeAnswer = new PromptAttributeAnswer();
				_prompt.AttrExpressionPrompt.AttributeAnswer = attributeAnswer;
				if (IsHierarchyPrompt())
				{
					// The dialog loads the attributes of the hierarchy itself.
					dialog.Initialize(_prompt, (PromptObjectInfo)selected);
				}
				else
				{
					attributeAnswer.Attribute = (PromptAttributeInfo)selected;
					dialog.Initialize(_prompt);
				}
				if (dialog.ShowDialog(this.ParentForm) != DialogResult.OK)
					return;
				hierarchyAnswer.AttributeAnswer = dialog.AttributeAnswer;
			}

			_prompt.HierarchyPrompt.AttributeAnswers.Add(hierarchyAnswer);
			RebuildAnswerGroup();
			RefreshAnswers();
			_answersList.SelectedIndex = _answersList.Items.Count - 1;
		}

		/// <summary>
		/// Opens the qualification dialog on a copy of the selected qualification and copies the
		/// result back when the dialog is closed with OK.
		/// </summary>
		private void EditAnswer()
		{
			int index = _answersList.SelectedIndex;
			if (index < 0)
				return;

			PromptHierarchyAnswer hierarchyAnswer = _prompt.HierarchyPrompt.AttributeAnswers.Item(index);
			PromptAttributeDialog dialog = new PromptAttributeDialog();
			if (IsMetricPrompt())
			{
				dialog.Initialize(_prompt, hierarchyAnswer.MetricAnswer);
				if (dialog.ShowDialog(this.ParentForm) != DialogResult.OK)
					return;
				dialog.MetricAnswer.Copy(hierarchyAnswer.MetricAnswer);
			}
			else
			{
				dialog.Initialize(_prompt, hierarchyAnswer.AttributeAnswer);
				if (dialog.ShowDialog(this.ParentForm) != DialogResult.OK)
					return;
				// The answer object stays the same, so the answer set that holds it sees the change.
				dialog.AttributeAnswer.Copy(hierarchyAnswer.AttributeAnswer);
			}
			RefreshAnswers();
		}

		private void RemoveAnswer()
		{
			int index = _answersList.SelectedIndex;
			if (index < 0)
				return;

			_prompt.HierarchyPrompt.AttributeAnswers.Remove(index);
			RebuildAnswerGroup();
			RefreshAnswers();
		}
		#endregion

		#region Event handlers
		private void _addButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				AddAnswer();
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptHierarchyControl._addButton_Click", ex.Message);
				Utils.DisplayEVRELOROfficeError(this.ParentForm, ex.Message);
			}
		}

		private void _editButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				EditAnswer();
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptHierarchyControl._editButton_Click", ex.Message);
				Utils.DisplayEVRELOROfficeError(this.ParentForm, ex.Message);
			}
		}

		private void _removeButton_Click(object sender, System.EventArgs e)
		{
			RemoveAnswer();
		}

		private void _availableList_DoubleClick(object sender, System.EventArgs e)
		{
			_addButton_Click(sender, e);
		}

		private void _answersList_DoubleClick(object sender, System.EventArgs e)
		{
			_editButton_Click(sender, e);
		}

		private void _list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void _operatorCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_isLoading || _prompt == null)
				return;
			RebuildAnswerGroup();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptHierarchyControl));
			this._availableLabel = new System.Windows.Forms.Label();
			this._availableList = new System.Windows.Forms.ListBox();
			this._addButton = new System.Windows.Forms.Button();
			this._answersLabel = new System.Windows.Forms.Label();
			this._answersList = new System.Windows.Forms.ListBox();
			this._editButton = new System.Windows.Forms.Button();
			this._removeButton = new System.Windows.Forms.Button();
			this._operatorLabel = new System.Windows.Forms.Label();
			this._operatorCombo = new System.Windows.Forms.ComboBox();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _availableLabel
			// 
			resources.ApplyResources(this._availableLabel, "_availableLabel");
			this._availableLabel.Name = "_availableLabel";
			this._mozartHelp.SetShowHelp(this._availableLabel, ((bool)(resources.GetObject("_availableLabel.ShowHelp"))));
			// 
			// _availableList
			// 
			this._availableList.DisplayMember = "DisplayName";
			this._availableList.HorizontalScrollbar = true;
			this._availableList.IntegralHeight = false;
			this._mozartHelp.SetHelpString(this._availableList, resources.GetString("_availableList.HelpString"));
			resources.ApplyResources(this._availableList, "_availableList");
			this._availableList.Name = "_availableList";
			this._mozartHelp.SetShowHelp(this._availableList, ((bool)(resources.GetObject("_availableList.ShowHelp"))));
			this._availableList.SelectedIndexChanged += new System.EventHandler(this._list_SelectedIndexChanged);
			this._availableList.DoubleClick += new System.EventHandler(this._availableList_DoubleClick);
			// 
			// _addButton
			// 
			resources.ApplyResources(this._addButton, "_addButton");
			this._mozartHelp.SetHelpString(this._addButton, resources.GetString("_addButton.HelpString"));
			this._addButton.Name = "_addButton";
			this._mozartHelp.SetShowHelp(this._addButton, ((bool)(resources.GetObject("_addButton.ShowHelp"))));
			this._addButton.UseVisualStyleBackColor = true;
			this._addButton.Click += new System.EventHandler(this._addButton_Click);
			// 
			// _answersLabel
			// 
			resources.ApplyResources(this._answersLabel, "_answersLabel");
			this._answersLabel.Name = "_answersLabel";
			this._mozartHelp.SetShowHelp(this._answersLabel, ((bool)(resources.GetObject("_answersLabel.ShowHelp"))));
			// 
			// _answersList
			// 
			this._answersList.HorizontalScrollbar = true;
			this._answersList.IntegralHeight = false;
			this._mozartHelp.SetHelpString(this._answersList, resources.GetString("_answersList.HelpString"));
			resources.ApplyResources(this._answersList, "_answersList");
			this._answersList.Name = "_answersList";
			this._mozartHelp.SetShowHelp(this._answersList, ((bool)(resources.GetObject("_answersList.ShowHelp"))));
			this._answersList.SelectedIndexChanged += new System.EventHandler(this._list_SelectedIndexChanged);
			this._answersList.DoubleClick += new System.EventHandler(this._answersList_DoubleClick);
			// 
			// _editButton
			// 
			resources.ApplyResources(this._editButton, "_editButton");
			this._mozartHelp.SetHelpString(this._editButton, resources.GetString("_editButton.HelpString"));
			this._editButton.Name = "_editButton";
			this._mozartHelp.SetShowHelp(this._editButton, ((bool)(resources.GetObject("_editButton.ShowHelp"))));
			this._editButton.UseVisualStyleBackColor = true;
			this._editButton.Click += new System.EventHandler(this._editButton_Click);
			// 
			// _removeButton
			// 
			resources.ApplyResources(this._removeButton, "_removeButton");
			this._mozartHelp.SetHelpString(this._removeButton, resources.GetString("_removeButton.HelpString"));
			this._removeButton.Name = "_removeButton";
			this._mozartHelp.SetShowHelp(this._removeButton, ((bool)(resources.GetObject("_removeButton.ShowHelp"))));
			this._removeButton.UseVisualStyleBackColor = true;
			this._removeButton.Click += new System.EventHandler(this._removeButton_Click);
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
			// PromptHierarchyControl
			// 
			this.Controls.Add(this._operatorCombo);
			this.Controls.Add(this._operatorLabel);
			this.Controls.Add(this._removeButton);
			this.Controls.Add(this._editButton);
			this.Controls.Add(this._answersList);
			this.Controls.Add(this._answersLabel);
			this.Controls.Add(this._addButton);
			this.Controls.Add(this._availableList);
			this.Controls.Add(this._availableLabel);
			resources.ApplyResources(this, "$this");
			this.Name = "PromptHierarchyControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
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
	}
}
