/*
 * A WinForms user control for choosing, naming and flagging saved answers to a prompt. Initialize
 * picks a layout from the prompt's SavedAnswersRestriction. With -1 it shows a combo of saved
 * answers plus save, default and auto-close checkboxes and an edit dialog; any other value shows a
 * single pair of remember and auto-close checkboxes bound to one answer. Checkbox changes are
 * written back to the prompt's SelectedPromptAnswer as a Reuse value (List, Default or
 * DefaultAndClose) and a SaveOnExecution flag. Picking a combo answer with no XML disables the
 * controls and retrieves it on a pool thread, then Invoke brings control back to the UI thread to
 * reload the answer and restore the cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace MineVio
{
	internal class PromptSavedAnswersControl : System.Windows.Forms.UserControl 
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _singleAnswerGroupBox;
		private System.Windows.Forms.CheckBox _autoCloseCheckBox;
		private System.Windows.Forms.CheckBox _rememberCheckbox;
		private System.Windows.Forms.GroupBox _multipleAnswerGroupBox;
		private System.Windows.Forms.GroupBox _saveGroupBox;
		private System.Windows.Forms.CheckBox _multipleAutoCloseCheckbox;
		private System.Windows.Forms.CheckBox _defaultCheckbox;
		private System.Windows.Forms.CheckBox _saveAnswerCheckbox;
		private System.Windows.Forms.TextBox _answerName;
		private System.Windows.Forms.Button _editButton;
		private System.Windows.Forms.ComboBox _savedAnswerNameCombo;
		private System.Windows.Forms.Panel _multipleAnswerPanel;
		private System.Windows.Forms.Panel _singleAnswerPanel;
		private System.Windows.Forms.HelpProvider _mozartHelpProvider;
		private System.Windows.Forms.ToolStrip _promptAnswerToolStrip;
		private System.Windows.Forms.ToolStripButton _expandButton;
		private System.Windows.Forms.ToolStripButton _collapseButton;
		private System.Windows.Forms.Label _summaryLabel;
		private System.Windows.Forms.Label _nameLabel;

		/// <summary>
		/// Signature for the callbacks that RetrieveAnswerAsync marshals to the UI thread through
		/// Invoke.
		/// </summary>
		internal delegate void DelegateVoid();
		/// <summary>
		/// Set by Initialize; most handlers dereference it without a null check, so Initialize must
		/// run before the user can interact with the control.
		/// </summary>
		private BelraBex.Prompt _prompt;
		/// <summary>
		/// Parent form cursor captured when a combo selection starts loading, so
		/// EnableAndResetCursor can put it back after the wait cursor.
		/// </summary>
		private Cursor _cursor;
		/// <summary>
		/// False from the moment a combo selection starts loading until the load finishes; while
		/// false, _answerName_TextChanged ignores the name box being filled from the loaded answer.
		/// </summary>
		private bool _answerLoaded = true;
		/// <summary>
		/// False until the end of the first Initialize; the combo selection and name validation
		/// handlers do nothing while it is false, so selections made during setup never start a
		/// load.
		/// </summary>
		private bool _initialized;

		/// <summary>
		/// Cached so every visible-path completion of RetrieveAnswerAsync invokes the same delegate
		/// instance.
		/// </summary>
		private DelegateVoid _uploadNewPromptAnswerDelegate;
		public bool AnswerLoaded
		{
			get{return _answerLoaded;}
			set{_answerLoaded = value;}
		}
		/// <summary>
		/// The delegate is built before InitializeComponent so it exists before any designer-wired
		/// event can fire.
		/// </summary>
		internal PromptSavedAnswersControl()
		{
			_uploadNewPromptAnswerDelegate = new DelegateVoid(UploadNewPromptAnswer);
			InitializeComponent();
			// Used to display name in combobox from collection items
			_savedAnswerNameCombo.DisplayMember = "Name";
		}

		/// <summary>
		/// Can run more than once; on the first call with no selected answer it chooses a default
		/// answer, while later calls keep the answer already selected.
		/// </summary>
		internal void Initialize(BelraBex.Prompt prompt)
		{
			_prompt = prompt;
			// -1 selects the multiple-answer layout; every other value uses the single-answer
			// layout.
			if(prompt.SavedAnswersRestriction == -1)
			{
				_multipleAnswerPanel.Visible = true;
				_singleAnswerPanel.Visible = false;

				// Calling the click handlers directly applies the stored expand state, writes the
				// same value back to the config and sizes the control.
				if(BelraBex.ConfigOptions.ExpandPersonalPromptHeader == true)
					_expandButton_Click(null, null);
				else _collapseButton_Click(null, null);

				_saveAnswerCheckbox.Enabled = true;
				// On the first call _initialized is still false, so the selection LoadAnswerList
				// makes does not queue a retrieval.
				LoadAnswerList(prompt.SavedPromptAnswers);

				// First display with nothing selected: saving starts switched off and its
				// dependent controls disabled.
				if(!_initialized && _prompt.SelectedPromptAnswer == null )
				{
					_initialized = false;
					_saveAnswerCheckbox.Checked = false;
					_answerName.Enabled = false;
					_answerName.Text = String.Empty;
					_defaultCheckbox.Enabled = false;
					_multipleAutoCloseCheckbox.Enabled = false;
				}
				if(_savedAnswerNameCombo.Items.Count > 0)
				{
					_editButton.Enabled = true;
					bool answerFound = false;
					// Selects the first answer whose Reuse is Default or DefaultAndClose;
					// answerFound stops the loop at that match. For items [List, Default,
					// DefaultAndClose], index 1 is chosen.
					if(!_initialized && _prompt.SelectedPromptAnswer == null)
					{
						for(int i = 0; i < _savedAnswerNameCombo.Items.Count && !answerFound; i++)
						{
							BelraBex.SavedPromptAnswer answer = (BelraBex.SavedPromptAnswer)this._savedAnswerNameCombo.Items[i];
							if(answer.Reuse == BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefault
								|| answer.Reuse == BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose)
							{
								answerFound = true;
								_initialized = false;
								_savedAnswerNameCombo.SelectedIndex = i;
								_prompt.SelectedPromptAnswer = answer;
								// Set checkboxes accordingly
								SetMultipleControlsFromAnswer(answer);
								// Overrides any enabling done by the CheckedChanged handlers that
								// SetMultipleControlsFromAnswer triggers.
								_multipleAutoCloseCheckbox.Enabled = false;
							}
						}
					}	
					else
					{
						// An answer is already selected: find it by reference to restore the combo
						// index, then mirror its flags into the checkboxes.
						_initialized = false;
						if(_prompt.SelectedPromptAnswer != null)
						{	
							for(int i = 0; i < _savedAnswerNameCombo.Items.Count && !answerFound; i++)
							{
								BelraBex.SavedPromptAnswer answer = (BelraBex.SavedPromptAnswer)this._savedAnswerNameCombo.Items[i];
								if(_prompt.SelectedPromptAnswer == answer)
								{
									answerFound = true;
									_savedAnswerNameCombo.SelectedIndex = i;
								}
							}
							// Set checkboxes accordingly
							SetMultipleControlsFromAnswer(_prompt.SelectedPromptAnswer);
						}
					}
				}
				else
				{
					this._editButton.Enabled = false;
					// Set checkboxes accordingly
					if(_prompt.SelectedPromptAnswer != null)
					{
						SetMultipleControlsFromAnswer(_prompt.SelectedPromptAnswer);
					}
				}
			}
			else
			{
				// Single-answer mode only ever uses the first saved answer, item 0.
				this._multipleAnswerPanel.Visible = false;
				this._singleAnswerPanel.Visible = true;
				if(prompt.SavedPromptAnswers.Count > 0)
				{
					BelraBex.SavedPromptAnswer singleAnswer = prompt.SavedPromptAnswers.Item(0);
					prompt.SelectedPromptAnswer = singleAnswer;
					SetSingleControlsFromAnswer(singleAnswer);
				}
				else
				{
					this._rememberCheckbox.Enabled = true;
					this._rememberCheckbox.Checked = false;
					this._autoCloseCheckBox.Enabled = false;
					this._autoCloseCheckBox.Checked = false;
				}

				// Called directly because setting Checked to its current value raises no event.
				// This way DefineSingleAnswer always runs, creating an answer with Reuse List if
				// none is saved.
				_rememberCheckbox_CheckedChanged(null, null);
				_autoCloseCheckBox_CheckedChanged(null, null);
			}
			// From here on the combo and name handlers react to changes.
			_initialized = true;
		}

		/// <summary>
		/// Setting Checked on these boxes raises their handlers, which write Reuse and
		/// SaveOnExecution back to SelectedPromptAnswer and refresh the summary.
		/// </summary>
		private void SetMultipleControlsFromAnswer(BelraBex.SavedPromptAnswer answer)
		{
			this._answerName.Text = answer.Name;
			// Set Default and Autoclose checkbox accordingly
			SetDefaultAndAutoCloseCheckbox(answer);
			this._saveAnswerCheckbox.Checked = answer.SaveOnExecution;
			this._answerName.Enabled = _saveAnswerCheckbox.Checked;
			this._defaultCheckbox.Enabled = _saveAnswerCheckbox.Checked;
		}

		/// <summary>
		/// Default checks remember and enables auto-close; DefaultAndClose checks both; any other
		/// Reuse clears both and disables auto-close.
		/// </summary>
		private void SetSingleControlsFromAnswer(BelraBex.SavedPromptAnswer answer)
		{
			this._rememberCheckbox.Enabled = true;
			this._autoCloseCheckBox.Enabled = false;
			if(answer.Reuse == BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefault)
			{
				this._rememberCheckbox.Checked = true;
				this._autoCloseCheckBox.Enabled = true;
			}
			else if(answer.Reuse == BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose)
			{
				this._rememberCheckbox.Checked = true;
				this._autoCloseCheckBox.Checked = true;
				this._autoCloseCheckBox.Enabled = true;
			}
			else
			{
				this._rememberCheckbox.Checked = false;
				this._autoCloseCheckBox.Checked = false;
				this._autoCloseCheckBox.Enabled = false;
			}
		}

		/// <summary>
		/// Runs on a pool thread with the answer at Parameters[0]. Invoke blocks until the UI
		/// thread runs the callback. A visible control reloads the answer into the dialog; a hidden
		/// one only ends the load state.
		/// </summary>
		internal void RetrieveAnswerAsync(Object param)
		{
			BelraBex.SavedPromptAnswer answer = null;
            try
            {
                BelraBex.ThreadParameters threadParam = (BelraBex.ThreadParameters)param;
                answer = (BelraBex.SavedPromptAnswer)threadParam.Parameters[0];
                answer.Retrieve();
                _prompt.SelectedPromptAnswer = answer;

                if (Visible == true)
                {
                    Invoke(_uploadNewPromptAnswerDelegate);
                }
                else
                {
                    Invoke(new DelegateVoid(FinishAnswerLoad));
                }
            }
            catch(Exception exception)
            {
                // The message is read on this thread. Without a window handle Invoke cannot be
                // used, so the error goes unreported.
                string message = exception.Message;
                if (IsHandleCreated)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        BelraBex.Utils.DisplayEVRELOROfficeError(ParentForm, message);
                        FinishAnswerLoad();
                    });
                }
            }
		}

		private void FinishAnswerLoad()
		{
			_answerLoaded = true;
			EnableAndResetCursor();
		}

		/// <summary>
		/// Restores the cursor saved by _savedAnswerNameCombo_SelectedIndexChanged; the
		/// EnableControls(false) made there is undone here.
		/// </summary>
		private void EnableAndResetCursor()
		{
			EnableControls(true);
			// Restore original parent form's cursor
			this.ParentForm.Cursor = _cursor;
		}

		/// <summary>
		/// Runs on the UI thread, either directly from the combo handler or through Invoke.
		/// _answerLoaded is still false here, so filling the name box does not clear the combo
		/// selection. The finally block ends the load even when reloading fails.
		/// </summary>
		internal void UploadNewPromptAnswer()
		{
		    try
        {   
            if (ParentForm is PromptDialog)
                {
					 BelraBex.Prompt prompt = _prompt;
                    ((PromptDialog)ParentForm).ReloadAnswer(prompt);                                       
                    _answerName.Text = ((BelraBex.SavedPromptAnswer)_savedAnswerNameCombo.SelectedItem).Name;
                    SetDefaultAndAutoCloseCheckbox((BelraBex.SavedPromptAnswer)_savedAnswerNameCombo.SelectedItem);
                }
                SetSummaryText();
        }
		    catch(Exception e)
            {
                BelraBex.Utils.DisplayEVRELOROfficeError(ParentForm, e.Message);
            }
			 finally
            {
                _answerLoaded = true;
                EnableAndResetCursor();
            }
		}

		/// <summary>
		/// Disabling touches only the multiple-answer controls. Enabling recomputes each control
		/// from the checkbox states for restriction -1 or 1; other values enable nothing here. The
		/// enable state is also forwarded to a hosting PromptDialog.
		/// </summary>
		private void EnableControls(bool enable)
		{
			if(enable)
			{
				if(_prompt.SavedAnswersRestriction == -1)
				{
					_savedAnswerNameCombo.Enabled = true;
					_saveAnswerCheckbox.Enabled = true;
					_defaultCheckbox.Enabled = _saveAnswerCheckbox.Checked;
					_answerName.Enabled = _saveAnswerCheckbox.Checked;
					// Auto-close is usable only when default is both enabled and checked. For
					// example, with saving off, default is disabled, so auto-close stays disabled
					// even if default is checked.
					if(_defaultCheckbox.Enabled && _defaultCheckbox.Checked)
						_multipleAutoCloseCheckbox.Enabled = true;
					else _multipleAutoCloseCheckbox.Enabled = false;
					if(_savedAnswerNameCombo.Items.Count > 0)
					{
						_editButton.Enabled = true;
					}
				}
				else if(_prompt.SavedAnswersRestriction == 1)
				{
					_autoCloseCheckBox.Enabled = true;
					_rememberCheckbox.Enabled = true;
				}
			}
			else
			{
				_multipleAutoCloseCheckbox.Enabled = false;
				_defaultCheckbox.Enabled = false;
				_savedAnswerNameCombo.Enabled = false;
				_editButton.Enabled = false;
				_saveAnswerCheckbox.Enabled = false;
				_answerName.Enabled = false;
			}
			if(this.ParentForm is PromptDialog)
			{
				PromptDialog parent = (PromptDialog)this.ParentForm;
				parent.EnableControls(_prompt, enable);
			}
		}

		// ---------------------------------------------------------------------------//
		// Populate inner controls																			  //
		// ---------------------------------------------------------------------------//
		/// <summary>
		/// The combobox list is loaded with the saved prompt answers common
		/// to this report/prompt and the logged user
		/// </summary>
		/// <param name="answers"> List of ALL saved answers for this report/prompt </param>
		private void LoadAnswerList(BelraBex.SavedPromptAnswers answers)
		{
			// Clearing also removes the three placeholder strings InitializeComponent adds, which
			// the casts to SavedPromptAnswer elsewhere could not handle. BeginUpdate and EndUpdate
			// hold back repainting while items are added.
			this._savedAnswerNameCombo.BeginUpdate();
			_savedAnswerNameCombo.Items.Clear();
			this._savedAnswerNameCombo.Text = String.Empty;
			for(int i = 0; i < answers.Count; i++)
			{
				BelraBex.SavedPromptAnswer answer = answers.Item(i);
				this._savedAnswerNameCombo.Items.Add(answer);
			}
			if(answers.Count > 0)
			{
				this._savedAnswerNameCombo.SelectedItem = this._prompt.SelectedPromptAnswer;
			}
			this._savedAnswerNameCombo.EndUpdate();
		}

		/// <summary>
		/// After the dialog returns OK the list is rebuilt, and the selected answer is found again
		/// by Name, not by reference. The match is attempted only if the rebuilt combo shows text.
		/// Edit stays enabled only while saved answers remain.
		/// </summary>
		private void _editButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				PromptSaveAnswerDialog dialog = new PromptSaveAnswerDialog();
				dialog.Initialize(_prompt);
				DialogResult result = dialog.ShowDialog();
				if(result == DialogResult.OK)
				{
                    LoadAnswerList(_prompt.SavedPromptAnswers);
					if(_savedAnswerNameCombo.Text != null && _savedAnswerNameCombo.Text.Length > 0)
					{
						bool answerFound = false;
						for(int i = 0; i < _savedAnswerNameCombo.Items.Count && !answerFound; i++)
						{
							BelraBex.SavedPromptAnswer answer = 
								(BelraBex.SavedPromptAnswer)_savedAnswerNameCombo.Items[i];
							if(answer.Name == _prompt.SelectedPromptAnswer.Name)
							{
								answerFound = true;
								_savedAnswerNameCombo.SelectedIndex = i;
							}
						}
					}
				}
				_editButton.Enabled = _prompt.SavedPromptAnswers.Count > 0;
				_answerLoaded = true;
			}
			catch{}
		}

		/// <summary>
		/// Auto-close depends on default being checked; Reuse and the summary are then recomputed.
		/// </summary>
		private void _defaultCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			_multipleAutoCloseCheckbox.Enabled = _defaultCheckbox.Checked;
			SetReuseProperty();
			SetSummaryText();
		}

		private void _autoCloseCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			DefineSingleAnswer();
		}

		/// <summary>
		/// Single-answer mode: ensures exactly one answer exists and is selected, then derives its
		/// flags from the checkboxes. For example, remember checked and auto-close unchecked gives
		/// SaveOnExecution true and Reuse Default.
		/// </summary>
		private void DefineSingleAnswer()
		{
			try
			{
				BelraBex.SavedPromptAnswer singleAnswer = null;

				if(_prompt.SavedPromptAnswers.Count == 0)
				{
					singleAnswer = new BelraBex.SavedPromptAnswer(
						BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseList);

					singleAnswer.Prompt = _prompt;
					_prompt.SavedPromptAnswers.Add(singleAnswer);
				}
				else
				{
					singleAnswer = _prompt.SavedPromptAnswers.Item(0);
				}
				_prompt.SelectedPromptAnswer = singleAnswer;

				singleAnswer.SaveOnExecution = _rememberCheckbox.Checked;
					
				// Check reuse
				if(_rememberCheckbox.Checked)
				{
					if(_autoCloseCheckBox.Checked)
						singleAnswer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose;
					else 
						singleAnswer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefault;
				}
				else singleAnswer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseList;
			}
			catch(Exception exception)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(ParentForm, exception.Message);
			}
		}

		private void _singleAnswerPanel_VisibleChanged(object sender, System.EventArgs e)
		{
			if(_singleAnswerPanel.Visible)
                this.Height = _singleAnswerPanel.Height;
		}

		/// <summary>
		/// Checks the group box, not the panel, so the height follows the expand state: toolstrip
		/// plus group box plus 6 when expanded, toolstrip plus 2 when collapsed.
		/// </summary>
		private void _multipleAnswerPanel_VisibleChanged(object sender, System.EventArgs e)
		{
			if(_multipleAnswerGroupBox.Visible)
                this.Height = _promptAnswerToolStrip.Height + _multipleAnswerGroupBox.Height + 6;
			else
                this.Height = _promptAnswerToolStrip.Height + 2;
		}

		/// <summary>
		/// Saving enables the name box and moves focus to it. Its state is copied to
		/// SaveOnExecution on the selected answer, if there is one.
		/// </summary>
		private void _saveAnswerCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_saveAnswerCheckbox.Checked == true)
			{
				_answerName.Enabled = true;
                ActiveControl = _answerName;
				_defaultCheckbox.Enabled = true;
				_multipleAutoCloseCheckbox.Enabled = 
					_defaultCheckbox.Checked;
			}
			else
			{
				_answerName.Enabled = false;
				_multipleAutoCloseCheckbox.Enabled = false;
				_defaultCheckbox.Enabled = false;
			}
			if(_prompt.SelectedPromptAnswer != null)
			{
				_prompt.SelectedPromptAnswer.SaveOnExecution = _saveAnswerCheckbox.Checked;
			}
			SetSummaryText();
		}

		private void _rememberCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			_autoCloseCheckBox.Enabled = _rememberCheckbox.Checked;
			DefineSingleAnswer();
		}

		/// <summary>
		/// Index -1, which _answerName_TextChanged sets, is ignored. An answer with empty AnswerXML
		/// is fetched on a pool thread while the controls are disabled. Otherwise its XML is parsed
		/// at once: "./mi/pa" selects the pa element under the root mi element, and "." is the
		/// document node.
		/// </summary>
		private void _savedAnswerNameCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(_initialized == true && _savedAnswerNameCombo.SelectedIndex > -1)
				{
					BelraBex.SavedPromptAnswer answer = (BelraBex.SavedPromptAnswer)_savedAnswerNameCombo.Items[this._savedAnswerNameCombo.SelectedIndex];
					_prompt.SelectedPromptAnswer = answer;
                    _cursor = this.ParentForm.Cursor;
                    _answerLoaded = false;

                    if (answer.AnswerXML == null || answer.AnswerXML.Length == 0)
                    {
                        this.ParentForm.Cursor = Cursors.WaitCursor;
                        EnableControls(false);
                        BelraBex.ThreadParameters threadParameters = new BelraBex.ThreadParameters();
                        threadParameters.Parameters.Add(answer);
                        WaitCallback retrieveCallback = new WaitCallback(RetrieveAnswerAsync);
                        BelraBex.ManagedThreadPool.QueueUserWorkItem(retrieveCallback, threadParameters);
                    }
                    else
                    {
                        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                        document.LoadXml(answer.AnswerXML);
                        System.Xml.XmlNode paNode = document.SelectSingleNode("./mi/pa");
                        System.Xml.XmlNode miNode = document.SelectSingleNode(".");

                        _prompt.ResetDefaultAnswer(paNode, miNode);
						
								UploadNewPromptAnswer();
                    }
				}
			}catch(Exception exception)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(ParentForm, exception.Message);
			}
		}

		/// <summary>
		/// Skipped during Initialize so names set there are not validated.
		/// </summary>
		private void _answerName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(_initialized == true)
			{
				ValidateAnswerName();
			}
		}

		private void _multipleAutoCloseCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			SetReuseProperty();
			SetSummaryText();
		}

		/// <summary>
		/// Same mapping as DefineSingleAnswer for the multiple layout: default plus auto-close
		/// gives DefaultAndClose, default alone gives Default, otherwise List. Nothing happens with
		/// no selection.
		/// </summary>
		private void SetReuseProperty()
		{
			try
			{
				if(_prompt.SelectedPromptAnswer != null)
				{
					if(_defaultCheckbox.Checked)
					{
						if(_multipleAutoCloseCheckbox.Checked)
						{
							_prompt.SelectedPromptAnswer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose;
						}
						else 
						{
							_prompt.SelectedPromptAnswer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefault;
						}
					}
					else
					{
						_prompt.SelectedPromptAnswer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseList;
					}
				}
			}
			catch(Exception exception)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(ParentForm, exception.Message);
			}
		}

		/// <summary>
		/// A null answer, or any Reuse other than Default or DefaultAndClose, clears both boxes.
		/// </summary>
		private void SetDefaultAndAutoCloseCheckbox(BelraBex.SavedPromptAnswer answer)
		{
			if(answer != null
				&& answer.Reuse == BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefault)
			{
				_defaultCheckbox.Checked = true;
				_multipleAutoCloseCheckbox.Checked = false;
			}
			else
				if(answer != null
				&& answer.Reuse == BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose)
			{
				_defaultCheckbox.Checked = true;
				_multipleAutoCloseCheckbox.Checked = true;
			}
			else
			{
				_defaultCheckbox.Checked = false;
				_multipleAutoCloseCheckbox.Checked = false;
			}
		}

		/// <summary>
		/// Builds the summary from localized strings. For example, saving an answer with an empty
		/// GUID and both default and auto-close checked gives base + " - " + SAVE_NEW(name) + " " +
		/// DEFAULT_AUTOCLOSE. A non-empty GUID uses SAVE instead.
		/// </summary>
		private void SetSummaryText()
		{
			String summaryText = BelraBex.Utils.GetEVRELOROfficeString(
				"MOZ_PERSONAL_ANSWERS");

			if(_saveAnswerCheckbox.Checked)
			{
				if(_prompt.SelectedPromptAnswer != null 
					&& _prompt.SelectedPromptAnswer.GUID != null
					&& _prompt.SelectedPromptAnswer.GUID.Length > 0)
				{
					summaryText = summaryText + " - " + BelraBex.Utils.GetEVRELOROfficeString(
						"MOZ_PERSONAL_ANSWERS_SAVE", _answerName.Text);
				}
				else
				{
					summaryText = summaryText + " - " + BelraBex.Utils.GetEVRELOROfficeString(
						"MOZ_PERSONAL_ANSWERS_SAVE_NEW", _answerName.Text);
				}
				if(_defaultCheckbox.Checked)
				{
					if(_multipleAutoCloseCheckbox.Checked)	
						summaryText = summaryText + " " + BelraBex.Utils.GetEVRELOROfficeString(
							"MOZ_PERSONAL_ANSWERS_DEFAULT_AUTOCLOSE");
					else summaryText = summaryText + " " + BelraBex.Utils.GetEVRELOROfficeString(
						"MOZ_PERSONAL_ANSWERS_DEFAULT");
				}
			}
			else
			{
				summaryText = summaryText + " - " + BelraBex.Utils.GetEVRELOROfficeString(
					"MOZ_PERSONAL_ANSWERS_DO_NOT_SAVE");
			}
			_summaryLabel.Text = summaryText;
		}

		/// <summary>
		/// Typing a new name clears the combo selection, because the text no longer matches a saved
		/// answer. Both guards stop this during setup and while a loaded answer fills the box.
		/// </summary>
		private void _answerName_TextChanged(object sender, System.EventArgs e)
		{
			if(_initialized == true && _answerLoaded)
			{
				_savedAnswerNameCombo.SelectedIndex = -1;
				SetSummaryText();
			}
		}

		/// <summary>
		/// Hiding the group box does not raise the panel's VisibleChanged handler, so the height is
		/// set here: toolstrip plus 5. The state is also stored in the config for later Initialize
		/// calls.
		/// </summary>
		private void _collapseButton_Click(object sender, System.EventArgs e)
		{
			_collapseButton.Visible = false;
			_expandButton.Visible = true;
			BelraBex.ConfigOptions.ExpandPersonalPromptHeader = false;
			_multipleAnswerGroupBox.Visible = false;
            Height = _promptAnswerToolStrip.Height + 5;
			SetSummaryText();
		}

		private void _expandButton_Click(object sender, System.EventArgs e)
		{
			_expandButton.Visible = false;
			_collapseButton.Visible = true;
			BelraBex.ConfigOptions.ExpandPersonalPromptHeader = true;
			SetSummaryText();
			_multipleAnswerGroupBox.Visible = true;
            // Same height formula the panel's VisibleChanged handler uses when the group box is
            // visible.
            this.Height = _promptAnswerToolStrip.Height + _multipleAnswerGroupBox.Height + 6;
		}

		/// <summary>
		/// Only in the multiple layout. validate is false only when the trimmed name is empty and
		/// there is either no selection or the selected name is also empty. A valid name that
		/// differs from the selection creates a new answer with flags from the checkboxes and makes
		/// it the selection. The previously selected answer is left unchanged, so renaming "Q1" to
		/// "Q2" yields a new answer "Q2".
		/// </summary>
		internal void ValidateAnswerName()
		{
			if(_prompt != null && _prompt.SavedAnswersRestriction == -1)
			{
				bool validate = false;
				bool newNameAnswer = false;
				_answerName.Text = _answerName.Text.Trim();
				if(_prompt.SelectedPromptAnswer != null
					&& _prompt.SelectedPromptAnswer.Name != _answerName.Text)
				{
					validate = true;
				}
				else
					if(_answerName.Text.Length > 0)
				{
					validate = true;
				}

				if(_prompt.IsSavedPromptAnswerNameValid(_answerName.Text, false, validate) )
				{
					// Check if the instance is different from the current selected in collection
					if(_prompt.SelectedPromptAnswer == null)
					{
						newNameAnswer = true;
					}
					else if(_prompt.SelectedPromptAnswer.Name != _answerName.Text)
					{
						newNameAnswer = true;
					}
					
					if(newNameAnswer)
					{
						BelraBex.SavedPromptAnswer answer = 
							new BelraBex.SavedPromptAnswer(BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseList);
						_prompt.SelectedPromptAnswer = answer;
						answer.Name = _answerName.Text;
						answer.Prompt = _prompt;
						answer.SaveOnExecution = this._saveAnswerCheckbox.Checked;
						if(_defaultCheckbox.Checked)
						{
							if(_multipleAutoCloseCheckbox.Checked)
							{
								answer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefaultAndClose;
							}
							else
							{
								answer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseDefault;
							}
						}
						else
						{
							answer.Reuse = BelraBex.EnumPromptAnswerReuse.PromptAnswerReuseList;
						}
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: texts, positions and help strings come from the resources, and every
		/// event handler above is wired here. Layout stays suspended until all children are added.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptSavedAnswersControl));
			this._singleAnswerGroupBox = new System.Windows.Forms.GroupBox();
			this._autoCloseCheckBox = new System.Windows.Forms.CheckBox();
			this._rememberCheckbox = new System.Windows.Forms.CheckBox();
			this._multipleAnswerGroupBox = new System.Windows.Forms.GroupBox();
			this._saveGroupBox = new System.Windows.Forms.GroupBox();
			this._multipleAutoCloseCheckbox = new System.Windows.Forms.CheckBox();
			this._defaultCheckbox = new System.Windows.Forms.CheckBox();
			this._saveAnswerCheckbox = new System.Windows.Forms.CheckBox();
			this._answerName = new System.Windows.Forms.TextBox();
			this._editButton = new System.Windows.Forms.Button();
			this._savedAnswerNameCombo = new System.Windows.Forms.ComboBox();
			this._multipleAnswerPanel = new System.Windows.Forms.Panel();
			this._summaryLabel = new System.Windows.Forms.Label();
			this._promptAnswerToolStrip = new System.Windows.Forms.ToolStrip();
			this._expandButton = new System.Windows.Forms.ToolStripButton();
			this._collapseButton = new System.Windows.Forms.ToolStripButton();
			this._singleAnswerPanel = new System.Windows.Forms.Panel();
			this._mozartHelpProvider = new System.Windows.Forms.HelpProvider();
			this._nameLabel = new System.Windows.Forms.Label();
			this._singleAnswerGroupBox.SuspendLayout();
			this._multipleAnswerGroupBox.SuspendLayout();
			this._saveGroupBox.SuspendLayout();
			this._multipleAnswerPanel.SuspendLayout();
			this._promptAnswerToolStrip.SuspendLayout();
			this._singleAnswerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _singleAnswerGroupBox
			// 
			resources.ApplyResources(this._singleAnswerGroupBox, "_singleAnswerGroupBox");
			this._singleAnswerGroupBox.Controls.Add(this._autoCloseCheckBox);
			this._singleAnswerGroupBox.Controls.Add(this._rememberCheckbox);
			this._singleAnswerGroupBox.Name = "_singleAnswerGroupBox";
			this._singleAnswerGroupBox.TabStop = false;
			// 
			// _autoCloseCheckBox
			// 
			this._mozartHelpProvider.SetHelpString(this._autoCloseCheckBox, resources.GetString("_autoCloseCheckBox.HelpString"));
			resources.ApplyResources(this._autoCloseCheckBox, "_autoCloseCheckBox");
			this._autoCloseCheckBox.Name = "_autoCloseCheckBox";
			this._mozartHelpProvider.SetShowHelp(this._autoCloseCheckBox, ((bool)(resources.GetObject("_autoCloseCheckBox.ShowHelp"))));
			this._autoCloseCheckBox.UseVisualStyleBackColor = true;
			this._autoCloseCheckBox.CheckedChanged += new System.EventHandler(this._autoCloseCheckBox_CheckedChanged);
			// 
			// _rememberCheckbox
			// 
			this._mozartHelpProvider.SetHelpString(this._rememberCheckbox, resources.GetString("_rememberCheckbox.HelpString"));
			resources.ApplyResources(this._rememberCheckbox, "_rememberCheckbox");
			this._rememberCheckbox.Name = "_rememberCheckbox";
			this._mozartHelpProvider.SetShowHelp(this._rememberCheckbox, ((bool)(resources.GetObject("_rememberCheckbox.ShowHelp"))));
			this._rememberCheckbox.UseVisualStyleBackColor = true;
			this._rememberCheckbox.CheckedChanged += new System.EventHandler(this._rememberCheckbox_CheckedChanged);
			// 
			// _multipleAnswerGroupBox
			// 
			resources.ApplyResources(this._multipleAnswerGroupBox, "_multipleAnswerGroupBox");
			this._multipleAnswerGroupBox.Controls.Add(this._saveGroupBox);
			this._multipleAnswerGroupBox.Controls.Add(this._editButton);
			this._multipleAnswerGroupBox.Controls.Add(this._savedAnswerNameCombo);
			this._multipleAnswerGroupBox.Name = "_multipleAnswerGroupBox";
			this._mozartHelpProvider.SetShowHelp(this._multipleAnswerGroupBox, ((bool)(resources.GetObject("_multipleAnswerGroupBox.ShowHelp"))));
			this._multipleAnswerGroupBox.TabStop = false;
			// 
			// _saveGroupBox
			// 
			resources.ApplyResources(this._saveGroupBox, "_saveGroupBox");
			this._saveGroupBox.Controls.Add(this._nameLabel);
			this._saveGroupBox.Controls.Add(this._multipleAutoCloseCheckbox);
			this._saveGroupBox.Controls.Add(this._defaultCheckbox);
			this._saveGroupBox.Controls.Add(this._saveAnswerCheckbox);
			this._saveGroupBox.Controls.Add(this._answerName);
			this._saveGroupBox.Name = "_saveGroupBox";
			this._saveGroupBox.TabStop = false;
			// 
			// _multipleAutoCloseCheckbox
			// 
			this._mozartHelpProvider.SetHelpString(this._multipleAutoCloseCheckbox, resources.GetString("_multipleAutoCloseCheckbox.HelpString"));
			resources.ApplyResources(this._multipleAutoCloseCheckbox, "_multipleAutoCloseCheckbox");
			this._multipleAutoCloseCheckbox.Name = "_multipleAutoCloseCheckbox";
			this._mozartHelpProvider.SetShowHelp(this._multipleAutoCloseCheckbox, ((bool)(resources.GetObject("_multipleAutoCloseCheckbox.ShowHelp"))));
			this._multipleAutoCloseCheckbox.UseVisualStyleBackColor = true;
			this._multipleAutoCloseCheckbox.CheckedChanged += new System.EventHandler(this._multipleAutoCloseCheckbox_CheckedChanged);
			// 
			// _defaultCheckbox
			// 
			resources.ApplyResources(this._defaultCheckbox, "_defaultCheckbox");
			this._mozartHelpProvider.SetHelpString(this._defaultCheckbox, resources.GetString("_defaultCheckbox.HelpString"));
			this._defaultCheckbox.Name = "_defaultCheckbox";
			this._mozartHelpProvider.SetShowHelp(this._defaultCheckbox, ((bool)(resources.GetObject("_defaultCheckbox.ShowHelp"))));
			this._defaultCheckbox.UseVisualStyleBackColor = true;
			this._defaultCheckbox.CheckedChanged += new System.EventHandler(this._defaultCheckbox_CheckedChanged);
			// 
			// _saveAnswerCheckbox
			// 
			this._mozartHelpProvider.SetHelpString(this._saveAnswerCheckbox, resources.GetString("_saveAnswerCheckbox.HelpString"));
			resources.ApplyResources(this._saveAnswerCheckbox, "_saveAnswerCheckbox");
			this._saveAnswerCheckbox.Name = "_saveAnswerCheckbox";
			this._mozartHelpProvider.SetShowHelp(this._saveAnswerCheckbox, ((bool)(resources.GetObject("_saveAnswerCheckbox.ShowHelp"))));
			this._saveAnswerCheckbox.UseVisualStyleBackColor = true;
			this._saveAnswerCheckbox.CheckedChanged += new System.EventHandler(this._saveAnswerCheckbox_CheckedChanged);
			// 
			// _answerName
			// 
			resources.ApplyResources(this._answerName, "_answerName");
			this._mozartHelpProvider.SetHelpString(this._answerName, resources.GetString("_answerName.HelpString"));
			this._answerName.Name = "_answerName";
			this._mozartHelpProvider.SetShowHelp(this._answerName, ((bool)(resources.GetObject("_answerName.ShowHelp"))));
			this._answerName.Validating += new System.ComponentModel.CancelEventHandler(this._answerName_Validating);
			this._answerName.TextChanged += new System.EventHandler(this._answerName_TextChanged);
			// 
			// _editButton
			// 
			resources.ApplyResources(this._editButton, "_editButton");
			this._mozartHelpProvider.SetHelpString(this._editButton, resources.GetString("_editButton.HelpString"));
			this._editButton.Name = "_editButton";
			this._mozartHelpProvider.SetShowHelp(this._editButton, ((bool)(resources.GetObject("_editButton.ShowHelp"))));
			this._editButton.UseVisualStyleBackColor = true;
			this._editButton.Click += new System.EventHandler(this._editButton_Click);
			// 
			// _savedAnswerNameCombo
			// 
			resources.ApplyResources(this._savedAnswerNameCombo, "_savedAnswerNameCombo");
			this._savedAnswerNameCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._savedAnswerNameCombo.FormattingEnabled = true;
			this._mozartHelpProvider.SetHelpString(this._savedAnswerNameCombo, resources.GetString("_savedAnswerNameCombo.HelpString"));
			this._savedAnswerNameCombo.Items.AddRange(new object[] {
				resources.GetString("_savedAnswerNameCombo.Items"),
				resources.GetString("_savedAnswerNameCombo.Items1"),
				resources.GetString("_savedAnswerNameCombo.Items2")});
			this._savedAnswerNameCombo.Name = "_savedAnswerNameCombo";
			this._mozartHelpProvider.SetShowHelp(this._savedAnswerNameCombo, ((bool)(resources.GetObject("_savedAnswerNameCombo.ShowHelp"))));
			this._savedAnswerNameCombo.SelectedIndexChanged += new System.EventHandler(this._savedAnswerNameCombo_SelectedIndexChanged);
			// 
			// _multipleAnswerPanel
			// 
			resources.ApplyResources(this._multipleAnswerPanel, "_multipleAnswerPanel");
			this._multipleAnswerPanel.Controls.Add(this._summaryLabel);
			this._multipleAnswerPanel.Controls.Add(this._promptAnswerToolStrip);
			this._multipleAnswerPanel.Controls.Add(this._multipleAnswerGroupBox);
			this._multipleAnswerPanel.Name = "_multipleAnswerPanel";
			this._mozartHelpProvider.SetShowHelp(this._multipleAnswerPanel, ((bool)(resources.GetObject("_multipleAnswerPanel.ShowHelp"))));
			this._multipleAnswerPanel.VisibleChanged += new System.EventHandler(this._multipleAnswerPanel_VisibleChanged);
			// 
			// _summaryLabel
			// 
			resources.ApplyResources(this._summaryLabel, "_summaryLabel");
			this._summaryLabel.AutoEllipsis = true;
			this._summaryLabel.BackColor = System.Drawing.SystemColors.ControlDark;
			this._summaryLabel.Name = "_summaryLabel";
			// 
			// _promptAnswerToolStrip
			// 
			resources.ApplyResources(this._promptAnswerToolStrip, "_promptAnswerToolStrip");
			this._promptAnswerToolStrip.BackColor = System.Drawing.SystemColors.ControlDark;
			this._promptAnswerToolStrip.CanOverflow = false;
			this._promptAnswerToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this._promptAnswerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._mozartHelpProvider.SetHelpString(this._promptAnswerToolStrip, resources.GetString("_promptAnswerToolStrip.HelpString"));
			this._promptAnswerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._expandButton,
				this._collapseButton});
			this._promptAnswerToolStrip.Name = "_promptAnswerToolStrip";
			this._mozartHelpProvider.SetShowHelp(this._promptAnswerToolStrip, ((bool)(resources.GetObject("_promptAnswerToolStrip.ShowHelp"))));
			// 
			// _expandButton
			// 
			this._expandButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this._expandButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._expandButton, "_expandButton");
			this._expandButton.Name = "_expandButton";
			this._expandButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this._expandButton.Click += new System.EventHandler(this._expandButton_Click);
			// 
			// _collapseButton
			// 
			this._collapseButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this._collapseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._collapseButton, "_collapseButton");
			this._collapseButton.Name = "_collapseButton";
			this._collapseButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this._collapseButton.Click += new System.EventHandler(this._collapseButton_Click);
			// 
			// _singleAnswerPanel
			// 
			resources.ApplyResources(this._singleAnswerPanel, "_singleAnswerPanel");
			this._singleAnswerPanel.Controls.Add(this._singleAnswerGroupBox);
			this._singleAnswerPanel.Name = "_singleAnswerPanel";
			this._singleAnswerPanel.VisibleChanged += new System.EventHandler(this._singleAnswerPanel_VisibleChanged);
			// 
			// _nameLabel
			// 
			resources.ApplyResources(this._nameLabel, "_nameLabel");
			this._nameLabel.Name = "_nameLabel";
			// 
			// PromptSavedAnswersControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._singleAnswerPanel);
			this.Controls.Add(this._multipleAnswerPanel);
			this.Name = "PromptSavedAnswersControl";
			this._singleAnswerGroupBox.ResumeLayout(false);
			this._multipleAnswerGroupBox.ResumeLayout(false);
			this._saveGroupBox.ResumeLayout(false);
			this._saveGroupBox.PerformLayout();
			this._multipleAnswerPanel.ResumeLayout(false);
			this._promptAnswerToolStrip.ResumeLayout(false);
			this._promptAnswerToolStrip.PerformLayout();
			this._singleAnswerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
