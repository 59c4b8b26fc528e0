/*
 * Runs a Windows Forms dialog that walks the user through a set of prompts for an object instance
 * and closes with OK only once every answer passes validation. Initialize, which must run after
 * the constructor and before the form is shown, builds one hidden answer page per prompt inside
 * the answer panel and selects a first prompt. From then on the prompt list control drives
 * everything: Back, Next and Summary only move its selection, and its PromptSelectionChanged event
 * swaps the visible header, saved-answers section and page, or shows the summary. Execute runs
 * CanExecute across all prompts and, on failure, reselects the failing prompt. Window position,
 * size and list width are written back to ConfigOptions whenever they change.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using BelraBex;

namespace MineVio
{
	public class PromptDialog : System.Windows.Forms.Form
	{
		#region Member Variables
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by Initialize; every handler that loops over prompts reads it, so the form must not
		/// raise selection or visibility events before Initialize runs.
		/// </summary>
		private Prompts _prompts;
		/// <summary>
		/// The prompt last shown by InitializeSelectedPrompt; the saved-answers SizeChanged handler
		/// repositions this prompt's page, and showing the summary does not clear it.
		/// </summary>
		private Prompt _currentPrompt;
		private ObjectInstance _objectInstance;
		/// <summary>
		/// Only computed when renaming the message is not allowed; it is the extra height given to
		/// the prompt list panel in place of the hidden name row.
		/// </summary>
		private int _sizeAdjustment;
		private System.Windows.Forms.ImageList _imgPrompt;
		private System.Windows.Forms.Button _backButton;
		private System.Windows.Forms.Button _nextButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _executeButton;
		private System.Windows.Forms.PictureBox _linePictureBox;
		private System.Windows.Forms.Panel _promptListPanel;
		private System.Windows.Forms.Button _summaryButton;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private PromptListControl _promptList;
		private System.Windows.Forms.Splitter _promptSplitter;
		private System.Windows.Forms.Panel _promptAnswerPanel;
		private PromptHeaderControl _promptHeaderControl;
		private PromptSummaryControl _promptSummaryControl;
		private PromptHeaderWebControl _promptHeaderWebControl;
		/// <summary>
		/// A single control shared by all prompts; it is re-initialized on each selection, and its
		/// AnswerLoaded flag is checked before executing.
		/// </summary>
		private PromptSavedAnswersControl _promptSavedAnswersControl;
		private System.Windows.Forms.Label _messageNameLabel;
		private System.Windows.Forms.TextBox _messageNameTextBox;
		#endregion

		#region Constructors and Destructor
		/// <summary>
		/// TopMost is set before InitializeComponent, and the list style is set before the
		/// selection handler is attached, so the first selection already uses the chosen style.
		/// </summary>
		internal PromptDialog()
		{
			// Set the AlwaysOnTop property.
			this.TopMost = ConfigOptions.AlwaysOnTop;

			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			System.Resources.ResourceManager res_man = new ResourceManager(typeof(PromptDialog));

			if (Kernel.ConfigOptions.WebPromptStyle)
			{
				_promptList.SetPromptListStyle(PromptListControl.EnumPromptStyle.PROMPT_STYLE_WEB);
			}
			else
			{
				_promptList.SetPromptListStyle(PromptListControl.EnumPromptStyle.PROMPT_STYLE_DESKTOP);
			}

			_promptList.PromptSelectionChanged += new PromptListControl.PromptSelectionChangedEventHandler(this._promptList_PromptSelectionChanged);

			int x_location = ConfigOptions.PromptDialogX;
			int y_location = ConfigOptions.PromptDialogY;
			int width = ConfigOptions.PromptDialogWidth;
			int height = ConfigOptions.PromptDialogHeight;
			int prompt_list_width = ConfigOptions.PromptDialogPromptListWidth;

			// Negative stored coordinates are clamped to zero, e.g. a saved X of -20 places the
			// form at X 0; a stored width or height at or below the minimum size is replaced by
			// that minimum, e.g. minimum width 400 and stored 300 gives 400.
			this.Location = new System.Drawing.Point((x_location >= 0) ? x_location : 0, (y_location >= 0) ? y_location : 0);
			this.Size = new System.Drawing.Size((width <= this.MinimumSize.Width) ? this.MinimumSize.Width : width, (height <= this.MinimumSize.Height) ? this.MinimumSize.Height : height);
			// Only the list width is restored; its height keeps the designer value and is not
			// checked against any bound.
			_promptList.Size = new System.Drawing.Size(prompt_list_width, _promptList.Height);
		}
		#endregion

		/// <summary>
		/// Fills the dialog for one object instance; the two indices pick the first prompt to
		/// select, the second being used when required prompts are listed first.
		/// </summary>
		internal void Initialize(Prompts prompts, ObjectInstance objectInstance, int initialSelectedPromptIndex, int initialSelectedRequiredPromptIndex)
		{
			this.Text = objectInstance.Name;
			_prompts = prompts;
			_objectInstance = objectInstance;

			_promptList.AddPrompts(prompts);

			// With no message name yet, the box starts with the instance name.
			if ((objectInstance.MessageName == null) || (objectInstance.MessageName.Length == 0))
			{
				_messageNameTextBox.Text = objectInstance.Name;
			}
			else
			{
				_messageNameTextBox.Text = objectInstance.MessageName;
			}
			if (Kernel.ConfigOptions.PromptRenameMessageAllowed)
			{
				_messageNameLabel.Visible = true; _messageNameTextBox.Visible = true;
				_messageNameLabel.Enabled = true; _messageNameTextBox.Enabled = true;
			}
			else
			{
				_messageNameLabel.Visible = false; _messageNameTextBox.Visible = false;
				// The panel grows by the hidden row's extent less 5: text box top 300, list height
				// 250 and text box height 20 give 70, so the panel gains 65. The adjustment is
				// read from the list height before the panel grows.
				_sizeAdjustment = _messageNameTextBox.Top - _promptList.Height + _messageNameTextBox.Height;
				_promptListPanel.Height = _promptListPanel.Height + _sizeAdjustment - 5;
			}

			// Each prompt gets a page chosen by its type, added to the answer panel, hidden, and
			// stored on the prompt; Boolean and Expression prompts get no page, which is why later
			// code checks PromptUserControl for null.
			for(int i = 0; i < prompts.Count; i++)
			{
				Prompt prompt = prompts.Item(i);

				switch (prompt.PromptType)
				{
					case (EnumMOIPromptType.MOIPromptTypeLong):
					case (EnumMOIPromptType.MOIPromptTypeString):
					case (EnumMOIPromptType.MOIPromptTypeDouble):
					case (EnumMOIPromptType.MOIPromptTypeBigDecimal):
						PromptSimpleControl simpleControl = new PromptSimpleControl();
						_promptAnswerPanel.Controls.Add(simpleControl);
						InitializeControl(simpleControl);
						prompt.PromptUserControl = simpleControl;
						break;

					case (EnumMOIPromptType.MOIPromptTypeDate):
						PromptDateControl dateControl = new PromptDateControl();
						_promptAnswerPanel.Controls.Add(dateControl);
						InitializeControl(dateControl);
						prompt.PromptUserControl = dateControl;
						break;

					case (EnumMOIPromptType.MOIPromptTypeObject):
					case (EnumMOIPromptType.MOIPromptTypeElement):
						PromptObjectControl objectControl = new PromptObjectControl();
						_promptAnswerPanel.Controls.Add(objectControl);
						InitializeControl(objectControl);
						prompt.PromptUserControl = objectControl;
						break;

					case (EnumMOIPromptType.MOIPromptTypeDimty):
						PromptLevelControl levelControl = new PromptLevelControl();
						_promptAnswerPanel.Controls.Add(levelControl);
						InitializeControl(levelControl);
						prompt.PromptUserControl = levelControl;
						break;

					case (EnumMOIPromptType.MOIPromptTypeSAPExpression):
						PromptSAPExpressionControl SAPExpressionControl = new PromptSAPExpressionControl();
						_promptAnswerPanel.Controls.Add(SAPExpressionControl);
						InitializeControl(SAPExpressionControl);
						prompt.PromptUserControl = SAPExpressionControl;
						break;

					case (EnumMOIPromptType.MOIPromptTypeBoolean):
					case (EnumMOIPromptType.MOIPromptTypeExpression):
						break;

					// Any type not matched above is treated as a hierarchy prompt.
					default:
						PromptHierarchyControl hierControl = new PromptHierarchyControl();
						_promptAnswerPanel.Controls.Add(hierControl);
						InitializeControl(hierControl);
						prompt.PromptUserControl = hierControl;
						break;
				}

				// When the project allows personal answers and the restriction is 1 or -1, the
				// page moves down and shrinks by the saved-answers height so its bottom edge stays
				// put: top 40 and height 200 with a 30-high section give top 70 and height 170.
				if (prompt.PromptUserControl != null && WebServicesHelper.AllowPersonalPromptAnswers(prompt.Project))
				{
					if ((prompt.SavedAnswersRestriction == 1) ||
						(prompt.SavedAnswersRestriction == -1))
					{
						prompt.PromptUserControl.Top = prompt.PromptUserControl.Top + _promptSavedAnswersControl.Height;
						prompt.PromptUserControl.Height = prompt.PromptUserControl.Height - _promptSavedAnswersControl.Height;
					}
				}
			}
			
			// With no prompts nothing is selected, so no page or summary is shown until the user
			// acts.
			if (prompts.Count > 0)
			{
				if (Kernel.ConfigOptions.ListRequiredPromptsFirst)
				{
					_promptList.SelectPrompt(prompts.Item(initialSelectedRequiredPromptIndex));
				}
				else
				{
					_promptList.SelectPrompt(prompts.Item(initialSelectedPromptIndex));
				}
			}
		}

		/// <summary>
		/// When enabling, Back is off on the first list item, Next on the last, and Summary
		/// whenever a prompt rather than the summary (null) is current; disabling turns every
		/// navigation and execute control off.
		/// </summary>
		internal void EnableControls(Prompt prompt, bool enable)
		{
			if (enable)
			{
				_backButton.Enabled = (prompt != _promptList.FirstItem());
				_nextButton.Enabled = (prompt != _promptList.LastItem());
				_summaryButton.Enabled = (prompt != null);
				_executeButton.Enabled = true;
				_promptList.Enabled = true;
			}
			else
			{
				_backButton.Enabled = false;
				_nextButton.Enabled = false;
				_summaryButton.Enabled = false;
				_executeButton.Enabled = false;
				_promptList.Enabled = false;
			}
		}

		/// <summary>
		/// Re-reads the prompt into its page and then puts the page back to its default answer; the
		/// casts assume the page Initialize created for the same type, and simple pages are only
		/// re-initialized.
		/// </summary>
		internal void ReloadAnswer(Prompt prompt)
		{
			switch (prompt.PromptType)
			{
				case (EnumMOIPromptType.MOIPromptTypeLong):
				case (EnumMOIPromptType.MOIPromptTypeString):
				case (EnumMOIPromptType.MOIPromptTypeDouble):
				case (EnumMOIPromptType.MOIPromptTypeBigDecimal):
					PromptSimpleControl simpleControl = (PromptSimpleControl)prompt.PromptUserControl;
					simpleControl.Initialize(prompt);
					break;

				case (EnumMOIPromptType.MOIPromptTypeDate):
					PromptDateControl dateControl = (PromptDateControl)prompt.PromptUserControl;
					dateControl.Initialize(prompt);
					dateControl.ResetAnswer();
					break;

				case (EnumMOIPromptType.MOIPromptTypeObject):
				case (EnumMOIPromptType.MOIPromptTypeElement):
					PromptObjectControl objectControl = (PromptObjectControl)prompt.PromptUserControl;
					objectControl.Initialize(prompt);
					objectControl.ResetDefaultAnswer();
					break;

				case (EnumMOIPromptType.MOIPromptTypeDimty):
					PromptLevelControl levelControl = (PromptLevelControl)prompt.PromptUserControl;
					levelControl.Initialize(prompt);
					levelControl.ResetDefaultAnswer();
					break;

				case (EnumMOIPromptType.MOIPromptTypeSAPExpression):
					PromptSAPExpressionControl SAPExpressionControl = (PromptSAPExpressionControl)prompt.PromptUserControl;
					SAPExpressionControl.Initialize(prompt);
					SAPExpressionControl.ResetDefaultAnswer();
					break;

				case (EnumMOIPromptType.MOIPromptTypeBoolean):
				case (EnumMOIPromptType.MOIPromptTypeExpression):
					break;

				default:
					PromptHierarchyControl hierControl = (PromptHierarchyControl)prompt.PromptUserControl;
					hierControl.Initialize(prompt);
					hierControl.SetDefaultAnswer();
					break;
			}
		}

		/// <summary>
		/// Places a page just below the header and sizes it from the list: list top 8, list height
		/// 300 and header height 60 give top 68 and height 256. It starts hidden and is anchored on
		/// all sides so it resizes with the panel.
		/// </summary>
		private void InitializeControl(UserControl control)
		{
			control.Height = _promptList.Height - _promptHeaderControl.Height + 16;
			control.Width = _promptHeaderControl.Width;
			control.Left = _promptHeaderControl.Left;
			control.Top = _promptList.Top + _promptHeaderControl.Height;
			control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			control.Visible = false;
		}

		/// <summary>
		/// Returns the prompt's 1-based position as the list shows it, or -1 if it is not in the
		/// collection. With required prompts first, required ones are numbered in collection order
		/// and then the optional ones: for A optional, B required, C optional, B is 1, A is 2 and C
		/// is 3.
		/// </summary>
		private int GetWebPromptNumber(Prompt prompt)
		{
			if (Kernel.ConfigOptions.ListRequiredPromptsFirst)
			{
				int promptNumber = 1;
				for (int i = 0; i < _prompts.Count; i++)
				{
					if (_prompts.Item(i).Required)
					{
						if (_prompts.Item(i) == prompt)
						{
							return promptNumber;
						}
						else
						{
							promptNumber++;
						}
					}
				}
				for (int i = 0; i < _prompts.Count; i++)
				{
					if (_prompts.Item(i).Required == false)
					{
						if (_prompts.Item(i) == prompt)
						{
							return promptNumber;
						}
						else
						{
							promptNumber++;
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < _prompts.Count; i++)
				{
					if (_prompts.Item(i) == prompt)
					{
						return i + 1;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// _currentPrompt is set first because the saved-answers size handler called below
		/// positions that prompt's page.
		/// </summary>
		private void InitializeSelectedPrompt(Prompt prompt)
		{
			_currentPrompt = prompt;

			if (Kernel.ConfigOptions.WebPromptStyle)
			{
				_promptHeaderWebControl.Initialize(prompt, GetWebPromptNumber(prompt));

				_promptHeaderWebControl.Visible = true;
				_promptHeaderControl.Visible = false;
			}
			else
			{
				_promptHeaderControl.Initialize(prompt);
				_promptHeaderControl.Visible = true;
				_promptHeaderWebControl.Visible = false;
			}
			_promptSummaryControl.Visible = false;
			// Every page is hidden before the selected one is shown, so at most one page is
			// visible at a time.
			for (int i = 0; i < _prompts.Count; i++)
			{
				if (_prompts.Item(i).PromptUserControl != null)
				{
					_prompts.Item(i).PromptUserControl.Visible = false;
				}
			}

			if (WebServicesHelper.AllowPersonalPromptAnswers(prompt.Project))
			{
				if ((prompt.SavedAnswersRestriction == 1) ||
					(prompt.SavedAnswersRestriction == -1))
				{
					_promptSavedAnswersControl.Initialize(prompt);
					_promptSavedAnswersControl.Visible = true;
					// Calling the size handler directly lays the page out below the section even
					// when the section's height did not change and so raised no event.
					_promptSavedAnswersControl_SizeChanged(null, null);
				}
				else
				{
					// The page top is read before the height is set to zero and restored
					// afterwards, because that change can raise SizeChanged and the handler would
					// otherwise move the page.
					int top = (prompt.PromptUserControl != null) ? prompt.PromptUserControl.Top : 0;
					_promptSavedAnswersControl.Visible = false;
					_promptSavedAnswersControl.Height = 0;
					if (prompt.PromptUserControl != null)
					{
						prompt.PromptUserControl.Top = top;
					}
				}
			}
			else
			{
				int top = (prompt.PromptUserControl != null) ? prompt.PromptUserControl.Top : 0;
				_promptSavedAnswersControl.Visible = false;
				_promptSavedAnswersControl.Height = 0;
				if (prompt.PromptUserControl != null)
				{
					prompt.PromptUserControl.Top = top;
				}
			}
			// The page is re-initialized on every selection so it reflects the prompt's current
			// answer; Boolean and Expression prompts show no page.
			switch (prompt.PromptType)
			{
				case (EnumMOIPromptType.MOIPromptTypeLong):
				case (EnumMOIPromptType.MOIPromptTypeString):
				case (EnumMOIPromptType.MOIPromptTypeDouble):
				case (EnumMOIPromptType.MOIPromptTypeBigDecimal):
					PromptSimpleControl simpleControl = (PromptSimpleControl)prompt.PromptUserControl;
					simpleControl.Initialize(prompt);
					simpleControl.Visible = true;
					break;

				case (EnumMOIPromptType.MOIPromptTypeDate):
					PromptDateControl dateControl = (PromptDateControl)prompt.PromptUserControl;
					dateControl.Initialize(prompt);
					dateControl.Visible = true;
					break;

				case (EnumMOIPromptType.MOIPromptTypeObject):
				case (EnumMOIPromptType.MOIPromptTypeElement):
					PromptObjectControl objectControl = (PromptObjectControl)prompt.PromptUserControl;
					objectControl.Initialize(prompt);
					objectControl.Visible = true;
					break;

				case (EnumMOIPromptType.MOIPromptTypeDimty):
					PromptLevelControl levelControl = (PromptLevelControl)prompt.PromptUserControl;
					levelControl.Initialize(prompt);
					levelControl.Visible = true;
					break;

				case (EnumMOIPromptType.MOIPromptTypeSAPExpression):
					PromptSAPExpressionControl SAPExpressionControl = (PromptSAPExpressionControl)prompt.PromptUserControl;
					SAPExpressionControl.Initialize(prompt);
					SAPExpressionControl.Visible = true;
					break;

				case (EnumMOIPromptType.MOIPromptTypeBoolean):
				case (EnumMOIPromptType.MOIPromptTypeExpression):
					break;

				default:
					PromptHierarchyControl hierControl = (PromptHierarchyControl)prompt.PromptUserControl;
					hierControl.Initialize(prompt);
					hierControl.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Shows the summary in the answer area and hides every page, the desktop header and the
		/// saved-answers section; the summary reads the whole collection.
		/// </summary>
		private void InitializePromptSummary()
		{
			for (int i = 0; i < _prompts.Count; i++)
			{
				if (_prompts.Item(i).PromptUserControl != null)
				{
					_prompts.Item(i).PromptUserControl.Visible = false;
				}
			}
			_promptHeaderControl.Visible = false;
			_promptSavedAnswersControl.Visible = false;

			_promptSummaryControl.Visible = true;
			_promptSummaryControl.Initialize(_prompts);
		}

		/// <summary>
		/// Stops at the first prompt that fails and leaves requiredPromptIndex on it so the caller
		/// can select it; if all pass, the index ends on the last prompt, or stays 0 when there are
		/// none.
		/// </summary>
		private bool CanExecute(out int requiredPromptIndex)
		{
			bool canExecute = true;
			requiredPromptIndex = 0;
			for (int i = 0; (i < _prompts.Count) && (canExecute != false); i++)
			{
				requiredPromptIndex = i;
				Prompt prompt = _prompts.Item(i);

				// An answer marked to be saved on execution has its name trimmed and checked
				// first; an invalid name fails at once, and the continue lets the loop condition
				// end the loop with the index on this prompt, skipping the type check.
				if ((prompt.SavedAnswersRestriction == -1) &&
					(prompt.SelectedPromptAnswer != null))
				{
					if (prompt.SelectedPromptAnswer.SaveOnExecution == true)
					{
						if (prompt.SelectedPromptAnswer.Name != null)
						{
							prompt.SelectedPromptAnswer.Name = prompt.SelectedPromptAnswer.Name.Trim();
						}
						if (prompt.IsSavedPromptAnswerNameValid(prompt.SelectedPromptAnswer.Name, true, true) == false)
						{
							canExecute = false;
							continue;
						}
					}
				}

				switch (prompt.PromptType)
				{
					case (EnumMOIPromptType.MOIPromptTypeLong):
					case (EnumMOIPromptType.MOIPromptTypeString):
					case (EnumMOIPromptType.MOIPromptTypeDouble):
					case (EnumMOIPromptType.MOIPromptTypeBigDecimal):
						// The page checks the answer against the prompt's limits, with its messages; a
						// page never selected is initialized first.
						PromptSimpleControl simpleControl = (PromptSimpleControl)prompt.PromptUserControl;
						simpleControl.Initialize(prompt);
						canExecute = prompt.SimplePrompt.ValidateAnswer() && simpleControl.ValidateAnswer();
						break;

					case (EnumMOIPromptType.MOIPromptTypeDate):
						canExecute = prompt.DateTimePrompt.ValidateAnswer();
						break;

					case (EnumMOIPromptType.MOIPromptTypeObject):
					case (EnumMOIPromptType.MOIPromptTypeElement):
						canExecute = (prompt.ObjectPrompt).ValidateAnswer();
						break;

					case (EnumMOIPromptType.MOIPromptTypeDimty):
						canExecute = (prompt.LevelPrompt).ValidateAnswer();
						break;

					// The page rebuilds its answer collections before the prompt validates them,
					// so the check sees what is on screen.
					case (EnumMOIPromptType.MOIPromptTypeSAPExpression):
						PromptSAPExpressionControl SAPExpressionControl = (PromptSAPExpressionControl)prompt.PromptUserControl;
						SAPExpressionControl.GenerateAnswerCollections();
						canExecute = (prompt.SAPExpressionPrompt).ValidateAnswer();
						break;

					// Prompts without a page leave canExecute true.
					case (EnumMOIPromptType.MOIPromptTypeBoolean):
					case (EnumMOIPromptType.MOIPromptTypeExpression):
						break;

					default:
						canExecute = (prompt.HierarchyPrompt).ValidateAnswer();
						break;
				}

				// This message is shown only when the failing prompt is required and has neither a
				// default nor an answer; other failures show nothing here.
				if (canExecute == false && prompt.Required == true && prompt.HasDefaultAnswer == false && prompt.HasAnswer == false)
				{
					Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_REQUIRED_PROMPT_NOT_ANSWERED2", new object[1]{prompt.Name}));
					canExecute = false;
				}
			}

			return canExecute;
		}

		#region Control Event Handlers
		/// <summary>
		/// The user is asked first if the saved answer was not loaded, and No keeps the dialog
		/// open. A cancelled instance skips validation, and an empty name box leaves the existing
		/// message name unchanged.
		/// </summary>
		private void _executeButton_Click(object sender, System.EventArgs e)
		{
			int requiredPromptIndex = 0;

			if (_promptSavedAnswersControl.AnswerLoaded == false)
			{
				DialogResult result = Utils.DisplayEVRELOROfficeQuestion(this, Utils.GetEVRELOROfficeString("MOZ_PROMPT_ANSWER_NOT_LOADED_CONTINUE_WARNING"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					return;
				}
			}

			if (!_objectInstance.HasBeenCanceled && !CanExecute(out requiredPromptIndex))
			{
				_promptList.SelectPrompt(_prompts.Item(requiredPromptIndex));
				return;
			}

			if (_messageNameTextBox.Text.Length > 0)
			{
				_objectInstance.MessageName = _messageNameTextBox.Text;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// While visible, prompts use this form as their parent dialog; once hidden, including when
		/// the dialog closes, they use the instance's status dialog.
		/// </summary>
		private void PromptDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			Form answersDialog = null;

			if (this.Visible)
			{
				answersDialog = this;
			}
			else
			{
				answersDialog = _objectInstance.ExecuteStatusDialog;
			}

			for (int i = 0; i < _prompts.Count; i++)
			{
				_prompts.Item(i).ParentDialog = answersDialog;
			}
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Navigation only moves the list selection; the list's selection event does the rest.
		/// </summary>
		private void _backButton_Click(object sender, System.EventArgs e)
		{
			_promptList.SelectPreviousPrompt();
		}

		private void _nextButton_Click(object sender, System.EventArgs e)
		{
			_promptList.SelectNextPrompt();
		}

		private void _summaryButton_Click(object sender, System.EventArgs e)
		{
			_promptList.SelectSummary();
		}

		/// <summary>
		/// The saved answer name is checked and AnswerLoaded reset to true on every selection
		/// change, before the new prompt or the summary (null) is shown; button states follow the
		/// same rules as EnableControls.
		/// </summary>
		private void _promptList_PromptSelectionChanged(Prompt prompt)
		{
			_promptSavedAnswersControl.ValidateAnswerName();
			_promptSavedAnswersControl.AnswerLoaded = true;

			if (prompt != null)
			{
				InitializeSelectedPrompt(prompt);
			}
			else
			{
				InitializePromptSummary();
			}

			_summaryButton.Enabled = (prompt != null);
			_backButton.Enabled = (prompt != _promptList.FirstItem());
			_nextButton.Enabled = (prompt != _promptList.LastItem());
		}

		/// <summary>
		/// Uses the gap between the header bottom and the section top twice, once above and once
		/// below the section: header top 0 height 60, section top 64 height 30 give a gap of 4, and
		/// with list top 8 height 300 the page gets top 106 and height 218.
		/// </summary>
		private void _promptSavedAnswersControl_SizeChanged(object sender, EventArgs e)
		{
			if (_currentPrompt != null && _currentPrompt.PromptUserControl != null)
			{
				int topDelta = _promptSavedAnswersControl.Top - (_promptHeaderControl.Top + _promptHeaderControl.Height);

				_currentPrompt.PromptUserControl.Top = _promptList.Top + _promptHeaderControl.Height + topDelta + _promptSavedAnswersControl.Height + topDelta;
				_currentPrompt.PromptUserControl.Height = _promptList.Height - _promptHeaderControl.Height - topDelta - _promptSavedAnswersControl.Height - topDelta + 16;
			}
		}

		/// <summary>
		/// Position, size and list width are stored only when not minimized, so a minimized window
		/// never overwrites the saved layout.
		/// </summary>
		private void PromptDialog_LocationChanged(object sender, EventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.PromptDialogX = this.Location.X;
				ConfigOptions.PromptDialogY = this.Location.Y;
			}
		}

		private void PromptDialog_SizeChanged(object sender, EventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.PromptDialogWidth = this.Width;
				ConfigOptions.PromptDialogHeight = this.Height;
			}
		}

		private void _promptList_SizeChanged(object sender, EventArgs e)
		{
			if (this.WindowState != FormWindowState.Minimized)
			{
				ConfigOptions.PromptDialogPromptListWidth = this._promptList.Width;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptDialog));
			this._imgPrompt = new System.Windows.Forms.ImageList(this.components);
			this._backButton = new System.Windows.Forms.Button();
			this._nextButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._executeButton = new System.Windows.Forms.Button();
			this._linePictureBox = new System.Windows.Forms.PictureBox();
			this._promptListPanel = new System.Windows.Forms.Panel();
			this._promptAnswerPanel = new System.Windows.Forms.Panel();
			this._promptSplitter = new System.Windows.Forms.Splitter();
			this._summaryButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._messageNameLabel = new System.Windows.Forms.Label();
			this._messageNameTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this._linePictureBox)).BeginInit();
			this._promptListPanel.SuspendLayout();
			this._promptAnswerPanel.SuspendLayout();
			this._promptSavedAnswersControl = new PromptSavedAnswersControl();
			this._promptList = new PromptListControl();
			this._promptHeaderControl = new PromptHeaderControl();
			this._promptHeaderWebControl = new PromptHeaderWebControl();
			this._promptSummaryControl = new PromptSummaryControl();
			this.SuspendLayout();
			// 
			// _imgPrompt
			// 
			this._imgPrompt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imgPrompt.ImageStream")));
			this._imgPrompt.TransparentColor = System.Drawing.Color.Transparent;
			this._imgPrompt.Images.SetKeyName(0, "");
			this._imgPrompt.Images.SetKeyName(1, "");
			this._imgPrompt.Images.SetKeyName(2, "");
			this._imgPrompt.Images.SetKeyName(3, "");
			// 
			// _backButton
			// 
			resources.ApplyResources(this._backButton, "_backButton");
			this._backButton.CausesValidation = false;
			this._mozartHelp.SetHelpString(this._backButton, resources.GetString("_backButton.HelpString"));
			this._backButton.Name = "_backButton";
			this._mozartHelp.SetShowHelp(this._backButton, ((bool)(resources.GetObject("_backButton.ShowHelp"))));
			this._backButton.Click += new System.EventHandler(this._backButton_Click);
			// 
			// _nextButton
			// 
			resources.ApplyResources(this._nextButton, "_nextButton");
			this._nextButton.CausesValidation = false;
			this._mozartHelp.SetHelpString(this._nextButton, resources.GetString("_nextButton.HelpString"));
			this._nextButton.Name = "_nextButton";
			this._mozartHelp.SetShowHelp(this._nextButton, ((bool)(resources.GetObject("_nextButton.ShowHelp"))));
			this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.CausesValidation = false;
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _executeButton
			// 
			resources.ApplyResources(this._executeButton, "_executeButton");
			this._mozartHelp.SetHelpString(this._executeButton, resources.GetString("_executeButton.HelpString"));
			this._executeButton.Name = "_executeButton";
			this._mozartHelp.SetShowHelp(this._executeButton, ((bool)(resources.GetObject("_executeButton.ShowHelp"))));
			this._executeButton.Click += new System.EventHandler(this._executeButton_Click);
			// 
			// _linePictureBox
			// 
			resources.ApplyResources(this._linePictureBox, "_linePictureBox");
			this._linePictureBox.BackColor = System.Drawing.SystemColors.Control;
			this._linePictureBox.Name = "_linePictureBox";
			this._mozartHelp.SetShowHelp(this._linePictureBox, ((bool)(resources.GetObject("_linePictureBox.ShowHelp"))));
			this._linePictureBox.TabStop = false;
			// 
			// _promptListPanel
			// 
			resources.ApplyResources(this._promptListPanel, "_promptListPanel");
			this._promptListPanel.Controls.Add(this._promptAnswerPanel);
			this._promptListPanel.Controls.Add(this._promptSplitter);
			this._promptListPanel.Controls.Add(this._promptList);
			this._promptListPanel.Name = "_promptListPanel";
			this._mozartHelp.SetShowHelp(this._promptListPanel, ((bool)(resources.GetObject("_promptListPanel.ShowHelp"))));
			// 
			// _promptAnswerPanel
			// 
			this._promptAnswerPanel.Controls.Add(this._promptSavedAnswersControl);
			this._promptAnswerPanel.Controls.Add(this._promptHeaderControl);
			this._promptAnswerPanel.Controls.Add(this._promptSummaryControl);
			this._promptAnswerPanel.Controls.Add(this._promptHeaderWebControl);
			resources.ApplyResources(this._promptAnswerPanel, "_promptAnswerPanel");
			this._promptAnswerPanel.Name = "_promptAnswerPanel";
			this._mozartHelp.SetShowHelp(this._promptAnswerPanel, ((bool)(resources.GetObject("_promptAnswerPanel.ShowHelp"))));
			// 
			// _promptSavedAnswersControl
			// 
			resources.ApplyResources(this._promptSavedAnswersControl, "_promptSavedAnswersControl");
			this._promptSavedAnswersControl.AnswerLoaded = true;
			this._promptSavedAnswersControl.Name = "_promptSavedAnswersControl";
			this._mozartHelp.SetShowHelp(this._promptSavedAnswersControl, ((bool)(resources.GetObject("_promptSavedAnswersControl.ShowHelp"))));
			this._promptSavedAnswersControl.SizeChanged += new System.EventHandler(this._promptSavedAnswersControl_SizeChanged);
			// 
			// _promptHeaderControl
			// 
			resources.ApplyResources(this._promptHeaderControl, "_promptHeaderControl");
			this._promptHeaderControl.BackColor = System.Drawing.Color.Black;
			this._promptHeaderControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._promptHeaderControl.Name = "_promptHeaderControl";
			this._mozartHelp.SetShowHelp(this._promptHeaderControl, ((bool)(resources.GetObject("_promptHeaderControl.ShowHelp"))));
			// 
			// _promptSummaryControl
			// 
			resources.ApplyResources(this._promptSummaryControl, "_promptSummaryControl");
			this._promptSummaryControl.Name = "_promptSummaryControl";
			this._mozartHelp.SetShowHelp(this._promptSummaryControl, ((bool)(resources.GetObject("_promptSummaryControl.ShowHelp"))));
			// 
			// _promptHeaderWebControl
			// 
			resources.ApplyResources(this._promptHeaderWebControl, "_promptHeaderWebControl");
			this._promptHeaderWebControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._promptHeaderWebControl.Name = "_promptHeaderWebControl";
			this._mozartHelp.SetShowHelp(this._promptHeaderWebControl, ((bool)(resources.GetObject("_promptHeaderWebControl.ShowHelp"))));
			// 
			// _promptSplitter
			// 
			resources.ApplyResources(this._promptSplitter, "_promptSplitter");
			this._promptSplitter.Name = "_promptSplitter";
			this._mozartHelp.SetShowHelp(this._promptSplitter, ((bool)(resources.GetObject("_promptSplitter.ShowHelp"))));
			this._promptSplitter.TabStop = false;
			// 
			// _promptList
			// 
			resources.ApplyResources(this._promptList, "_promptList");
			this._promptList.BackColor = System.Drawing.SystemColors.Window;
			this._promptList.Name = "_promptList";
			this._mozartHelp.SetShowHelp(this._promptList, ((bool)(resources.GetObject("_promptList.ShowHelp"))));
			this._promptList.SizeChanged += new System.EventHandler(this._promptList_SizeChanged);
			// 
			// _summaryButton
			// 
			resources.ApplyResources(this._summaryButton, "_summaryButton");
			this._summaryButton.CausesValidation = false;
			this._mozartHelp.SetHelpString(this._summaryButton, resources.GetString("_summaryButton.HelpString"));
			this._summaryButton.Name = "_summaryButton";
			this._mozartHelp.SetShowHelp(this._summaryButton, ((bool)(resources.GetObject("_summaryButton.ShowHelp"))));
			this._summaryButton.Click += new System.EventHandler(this._summaryButton_Click);
			// 
			// _messageNameLabel
			// 
			resources.ApplyResources(this._messageNameLabel, "_messageNameLabel");
			this._mozartHelp.SetHelpString(this._messageNameLabel, resources.GetString("_messageNameLabel.HelpString"));
			this._messageNameLabel.Name = "_messageNameLabel";
			this._mozartHelp.SetShowHelp(this._messageNameLabel, ((bool)(resources.GetObject("_messageNameLabel.ShowHelp"))));
			// 
			// _messageNameTextBox
			// 
			resources.ApplyResources(this._messageNameTextBox, "_messageNameTextBox");
			this._messageNameTextBox.Name = "_messageNameTextBox";
			this._mozartHelp.SetShowHelp(this._messageNameTextBox, ((bool)(resources.GetObject("_messageNameTextBox.ShowHelp"))));
			// 
			// PromptDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._messageNameTextBox);
			this.Controls.Add(this._messageNameLabel);
			this.Controls.Add(this._summaryButton);
			this.Controls.Add(this._promptListPanel);
			this.Controls.Add(this._linePictureBox);
			this.Controls.Add(this._executeButton);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._nextButton);
			this.Controls.Add(this._backButton);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.SizeChanged += new System.EventHandler(this.PromptDialog_SizeChanged);
			this.VisibleChanged += new System.EventHandler(this.PromptDialog_VisibleChanged);
			this.LocationChanged += new System.EventHandler(this.PromptDialog_LocationChanged);
			((System.ComponentModel.ISupportInitialize)(this._linePictureBox)).EndInit();
			this._promptListPanel.ResumeLayout(false);
			this._promptAnswerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the component container that holds the image list; child controls are left
			// to the base class.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
