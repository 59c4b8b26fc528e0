/*
 * Shows a prompt's saved answers in a list and lets the user delete or rename them. Initialize
 * must run before the dialog is used, since loading the list and both edits read _prompt. Each
 * edit is checked on the UI thread, then disables the controls, stores the current cursor in
 * _cursor and queues a worker on ManagedThreadPool with its arguments in a ThreadParameters. The
 * worker calls back through Invoke into UpdateAnswerList, which reloads the list and restores the
 * controls and cursor. Closing returns OK if any edit succeeded, otherwise Cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BelraBex;

namespace MineVio
{
	internal class PromptSaveAnswerDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Signature the workers pass to Invoke: the answer, whether the operation succeeded, and
		/// true for a delete or false for a rename.
		/// </summary>
		internal delegate void DelegateUpdateAnswers(SavedPromptAnswer answer, bool success, bool delete);

		private Prompt _prompt;
		private Cursor _cursor;
		/// <summary>
		/// Set once any delete or rename succeeds, and never cleared; the close handler uses it to
		/// pick OK over Cancel.
		/// </summary>
		private bool _updatedList = false;

		/// <summary>
		/// Built once in the constructor so both workers hand the same delegate to Invoke, which
		/// runs UpdateAnswerList on the UI thread.
		/// </summary>
		private DelegateUpdateAnswers _updateAnswerListDelegate;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.HelpProvider _mozartHelpProvider;
		private System.Windows.Forms.Button _closeButton;
		private System.Windows.Forms.Button _renameButton;
		private System.Windows.Forms.Button _deleteButton;
		private System.Windows.Forms.ListView _savedAnswersListBox;
		private System.Windows.Forms.ColumnHeader _nameColumn;
		private System.Windows.Forms.ImageList _imageListSmall;
		private System.Windows.Forms.Label _answerListLabel;

		internal PromptSaveAnswerDialog()
		{
			_updateAnswerListDelegate = new DelegateUpdateAnswers(UpdateAnswerList);
			InitializeComponent();

			System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(MineVio.PromptSaveAnswerDialog));
			this._mozartHelpProvider.HelpNamespace = Utils.GetHelpFilePath();
		}

		internal void Initialize(Prompt prompt)
		{
			this.Text = Utils.GetEVRELOROfficeString("MOZ_EDIT_PERSONAL_ANSWERS_DIALOG_CAPTION", prompt.Name);
			_prompt = prompt;
			LoadAnswerList();
		}

		private void DeleteAnswer()
		{
			try
			{
				// MultiSelect is off in the designer code, so at most one item is selected and
				// index 0 is the answer to delete.
				if (_savedAnswersListBox.SelectedItems.Count > 0)
				{
					String strConfirmDelete = Utils.GetEVRELOROfficeString("MOZ_PERSONAL_ANSWER_CONFIRM_DELETE", _savedAnswersListBox.SelectedItems[0].Text);
					DialogResult dlgResult = Utils.DisplayEVRELOROfficeQuestion(this, strConfirmDelete, MessageBoxButtons.YesNo , MessageBoxIcon.Question);
					if (dlgResult == DialogResult.Yes)
					{
						// The cursor is saved here and restored by EnableAndResetCursor once the
						// worker reports back through UpdateAnswerList.
						_cursor = this.Cursor;
						this.Cursor = Cursors.WaitCursor;
						this.EnableControls(false);
						SavedPromptAnswer selectedAnswer = (SavedPromptAnswer)_savedAnswersListBox.SelectedItems[0].Tag;
						ThreadParameters param = new ThreadParameters();
						param.Parameters.Add(selectedAnswer);
						System.Threading.WaitCallback worker = new System.Threading.WaitCallback(DeleteAnswerAsync);
						ManagedThreadPool.QueueUserWorkItem(worker, param);
					}
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
		}

		internal void DeleteAnswerAsync(Object param) 
		{
			SavedPromptAnswer answer = null;
			bool success = false;
			try
			{
				ThreadParameters threadParams = (ThreadParameters)param;
				answer = (SavedPromptAnswer)threadParams.Parameters[0];

				success = answer.Delete();
			}
			catch (Exception e)
			{
				String message = e.Message;
				// Invoke is only attempted while the form is visible; if it is hidden, the error
				// and the list update are both dropped.
				if (this.Visible)
				{
					this.Invoke(new MethodInvoker(delegate { Utils.DisplayEVRELOROfficeError(this, message); }));
				}
			}
			finally
			{
				// Runs even after an exception, so the UI is re-enabled; answer may still be null
				// if the cast failed, and success stays false.
				Object[] invokeParams = {answer, success, true};

				if (this.Visible)
				{
					this.Invoke(_updateAnswerListDelegate, invokeParams);
				}
			}
		}

		private bool RenameAnswer(String newName, String origName)
		{
			// Returns false when validation fails, on a duplicate name or on an exception; the
			// caller uses this to cancel the label edit.
			bool renamed = true;
			try
			{
				newName = newName.Trim();
				// Compares after trimming, so renaming "Q1 " back to "Q1" counts as unchanged and
				// needs no worker.
				if (newName == origName)
				{
					return true;
				}
				if (!_prompt.IsSavedPromptAnswerNameValid(newName, true, false))
				{
					renamed = false;
				}
				if (renamed)
				{
					// The item being edited is the selected one, because rename starts from the
					// selected item or from an in-place edit of it.
					SavedPromptAnswer selectedAnswer = (SavedPromptAnswer)_savedAnswersListBox.SelectedItems[0].Tag;
					if (_prompt.IsDuplicateSavedPromptAnswerName(selectedAnswer, newName))
					{
						Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_PROMPT_SAVED_PROMPT_ANSWER_NAME_ERROR", newName));
						renamed = false;
					}
					else
					{
						_cursor = this.Cursor;
						this.Cursor = Cursors.WaitCursor;
						this.EnableControls(false);
						ThreadParameters param = new ThreadParameters();
						param.Parameters.Add(selectedAnswer);
						param.Parameters.Add(newName);
						System.Threading.WaitCallback worker = new System.Threading.WaitCallback(RenameAnswerAsync);
						ManagedThreadPool.QueueUserWorkItem(worker, param);
					}
				}		
				// True here only means the rename was queued; the actual result arrives later
				// through UpdateAnswerList.
				return renamed;
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
				return false;
			}
		}

		internal void RenameAnswerAsync(Object param) 
		{
			SavedPromptAnswer answer = null;
			String newName = string.Empty;
			// Starts true, unlike the delete worker, so if an exception is thrown before Rename
			// returns, the list is still reloaded.
			bool success = true;
			try
			{
				ThreadParameters threadParams = (ThreadParameters)param;
				answer = (SavedPromptAnswer)threadParams.Parameters[0];
				newName = (String)threadParams.Parameters[1];

				success = answer.Rename(newName);
			}
			catch (Exception e)
			{
				String message = e.Message;
				if (this.Visible)
				{
					this.Invoke(new MethodInvoker(delegate { Utils.DisplayEVRELOROfficeError(this, message); }));
				}
			}
			finally
			{
				Object[] invokeParams = {answer, success, false};

				if (this.Visible)
				{
					this.Invoke(_updateAnswerListDelegate, invokeParams);
				}
			}
		}

		internal void UpdateAnswerList(SavedPromptAnswer answer, bool success, bool delete)
		{
			try
			{
				if (success)
				{
					// On failure nothing is reloaded, but the finally block still re-enables the
					// controls.
					_updatedList = true;
					if (delete)
					{
						// Removes the cached entry whose GUID matches the deleted answer, so the
						// reload below no longer shows it.
						for (int i = 0; i < _prompt.SavedPromptAnswers.Count; i++)
						{
							SavedPromptAnswer current = _prompt.SavedPromptAnswers.Item(i);
							if (answer.GUID == current.GUID)
							{
								_prompt.SavedPromptAnswers.Remove(i);
							}
						}
					}
					// Rebuilds the list from _prompt's collection, which picks up a renamed
					// answer's new name.
					LoadAnswerList();
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
			finally
			{
				EnableAndResetCursor();
			}
		}

		private void LoadAnswerList()
		{
			try
			{
				_savedAnswersListBox.BeginUpdate();
				_savedAnswersListBox.Items.Clear();
				for (int i = 0; i < _prompt.SavedPromptAnswers.Count; i++)
				{
					SavedPromptAnswer answer = _prompt.SavedPromptAnswers.Item(i);

					ListViewItem item = new ListViewItem(answer.Name);
					item.Text = answer.Name;
					item.Tag = answer;
					item.ImageIndex = 0;

					_savedAnswersListBox.Items.Add(item);
				}
			}
			catch (Exception e)
			{
				Utils.DisplayEVRELOROfficeError(this, e.Message);
			}
			finally
			{
				_savedAnswersListBox.EndUpdate();
				// Clearing the list drops any selection, so after a reload both buttons are
				// normally disabled until the user selects again.
				_deleteButton.Enabled = _savedAnswersListBox.SelectedItems.Count == 1;
				_renameButton.Enabled = _deleteButton.Enabled;
			}
		}

		private void EnableAndResetCursor()
		{
			EnableControls(true);
			this.Cursor = _cursor;
		}

		private void EnableControls(bool enable)
		{
			_closeButton.Enabled = enable;
			_savedAnswersListBox.Enabled = enable;
			// Delete and rename need exactly one selected item, even while the controls are
			// enabled.
			_deleteButton.Enabled = (enable && (_savedAnswersListBox.SelectedItems.Count == 1));
			_renameButton.Enabled = _deleteButton.Enabled;
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			if (_updatedList)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
			this.Close();
		}

		private void _deleteButton_Click(object sender, System.EventArgs e)
		{
			DeleteAnswer();
		}

		private void _renameButton_Click(object sender, System.EventArgs e)
		{
			// Starts in-place editing; the new text goes to _savedAnswersListBox_AfterLabelEdit.
			_savedAnswersListBox.SelectedItems[0].BeginEdit();
		}

		private void _savedAnswersListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_deleteButton.Enabled = (_savedAnswersListBox.SelectedItems.Count == 1);
			_renameButton.Enabled = _deleteButton.Enabled;
		}

		private void _savedAnswersListBox_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// A null label means the user left the edit without changing the text.
			if (e.Label == null)
			{
				e.CancelEdit = true;
				return;
			}
			// The old name is still the item's text at this point; if RenameAnswer refuses the new
			// name, the item keeps its old label.
			e.CancelEdit = !RenameAnswer(e.Label, _savedAnswersListBox.Items[e.Item].Text);
		}

		private void _savedAnswersListBox_SizeChanged(object sender, System.EventArgs e)
		{
			// A width of -2 sizes the column to its header, and for the last column that fills the
			// remaining width, so the single name column follows the list's size.
			_nameColumn.Width = -2;
		}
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineVio.PromptSaveAnswerDialog));
			this._mozartHelpProvider = new System.Windows.Forms.HelpProvider();
			this._closeButton = new System.Windows.Forms.Button();
			this._deleteButton = new System.Windows.Forms.Button();
			this._renameButton = new System.Windows.Forms.Button();
			this._savedAnswersListBox = new System.Windows.Forms.ListView();
			this._nameColumn = new System.Windows.Forms.ColumnHeader();
			this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this._answerListLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _closeButton
			// 
			resources.ApplyResources(this._closeButton, "_closeButton");
			this._mozartHelpProvider.SetHelpString(this._closeButton, resources.GetString("_closeButton.HelpString"));
			this._closeButton.Name = "_closeButton";
			this._mozartHelpProvider.SetShowHelp(this._closeButton, ((bool)(resources.GetObject("_closeButton.ShowHelp"))));
			this._closeButton.UseVisualStyleBackColor = true;
			this._closeButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _deleteButton
			// 
			resources.ApplyResources(this._deleteButton, "_deleteButton");
			this._mozartHelpProvider.SetHelpString(this._deleteButton, resources.GetString("_deleteButton.HelpString"));
			this._deleteButton.Name = "_deleteButton";
			this._mozartHelpProvider.SetShowHelp(this._deleteButton, ((bool)(resources.GetObject("_deleteButton.ShowHelp"))));
			this._deleteButton.UseVisualStyleBackColor = true;
			this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
			// 
			// _renameButton
			// 
			resources.ApplyResources(this._renameButton, "_renameButton");
			this._mozartHelpProvider.SetHelpString(this._renameButton, resources.GetString("_renameButton.HelpString"));
			this._renameButton.Name = "_renameButton";
			this._mozartHelpProvider.SetShowHelp(this._renameButton, ((bool)(resources.GetObject("_renameButton.ShowHelp"))));
			this._renameButton.UseVisualStyleBackColor = true;
			this._renameButton.Click += new System.EventHandler(this._renameButton_Click);
			// 
			// _savedAnswersListBox
			// 
			resources.ApplyResources(this._savedAnswersListBox, "_savedAnswersListBox");
			this._savedAnswersListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._nameColumn});
			this._savedAnswersListBox.FullRowSelect = true;
			this._savedAnswersListBox.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this._mozartHelpProvider.SetHelpString(this._savedAnswersListBox, resources.GetString("_savedAnswersListBox.HelpString"));
			this._savedAnswersListBox.HideSelection = false;
			this._savedAnswersListBox.LabelEdit = true;
			this._savedAnswersListBox.MinimumSize = new System.Drawing.Size(296, 158);
			this._savedAnswersListBox.MultiSelect = false;
			this._savedAnswersListBox.Name = "_savedAnswersListBox";
			this._mozartHelpProvider.SetShowHelp(this._savedAnswersListBox, ((bool)(resources.GetObject("_savedAnswersListBox.ShowHelp"))));
			this._savedAnswersListBox.SmallImageList = this._imageListSmall;
			this._savedAnswersListBox.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this._savedAnswersListBox.UseCompatibleStateImageBehavior = false;
			this._savedAnswersListBox.View = System.Windows.Forms.View.Details;
			this._savedAnswersListBox.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._savedAnswersListBox_AfterLabelEdit);
			this._savedAnswersListBox.SelectedIndexChanged += new System.EventHandler(this._savedAnswersListBox_SelectedIndexChanged);
			this._savedAnswersListBox.SizeChanged += new System.EventHandler(this._savedAnswersListBox_SizeChanged);
			// 
			// _nameColumn
			// 
			resources.ApplyResources(this._nameColumn, "_nameColumn");
			// 
			// _imageListSmall
			// 
			this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
			this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this._imageListSmall.Images.SetKeyName(0, "PersonalPrompt.ico");
			// 
			// _answerListLabel
			// 
			this._mozartHelpProvider.SetHelpString(this._answerListLabel, resources.GetString("_answerListLabel.HelpString"));
			resources.ApplyResources(this._answerListLabel, "_answerListLabel");
			this._answerListLabel.Name = "_answerListLabel";
			this._mozartHelpProvider.SetShowHelp(this._answerListLabel, ((bool)(resources.GetObject("_answerListLabel.ShowHelp"))));
			// 
			// PromptSaveAnswerDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._answerListLabel);
			this.Controls.Add(this._savedAnswersListBox);
			this.Controls.Add(this._deleteButton);
			this.Controls.Add(this._renameButton);
			this.Controls.Add(this._closeButton);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptSaveAnswerDialog";
			this._mozartHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
