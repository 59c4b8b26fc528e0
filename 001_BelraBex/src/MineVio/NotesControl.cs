using System;
using System.ComponentModel;
using System.Windows.Forms;

using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Shows the notes (annotations) that the server keeps for a report or a document, and lets
	/// the user add a note or edit the notes as the user's privileges allow: viewing needs the
	/// view, add or edit privilege, adding needs add or edit, and editing needs edit. Notes are
	/// read and written through the kernel's annotation calls.
	/// </summary>
	internal class NotesControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox _notesText;
		private System.Windows.Forms.Label _newNoteLabel;
		private System.Windows.Forms.TextBox _newNoteText;
		private System.Windows.Forms.Button _editOkButton;
		private System.Windows.Forms.Button _submitCancelButton;
		private System.Windows.Forms.HelpProvider _mozartHelp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Project _project = null;
		private string _objectID = null;
		private bool _isRSDocument = false;
		private Form _parentDialog = null;
		/// <summary>
		/// The notes as the server keeps them (line breaks as LF), as last read or saved; an edit is only written over these.
		/// </summary>
		private string _loadedNotes = string.Empty;
		private bool _allowAdd = false;
		private bool _allowEdit = false;
		/// <summary>
		/// True while the notes box is open for editing: the two buttons are then OK and Cancel.
		/// </summary>
		private bool _isEditing = false;

		public NotesControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads the notes of the object from the server and shows them.
		/// </summary>
		/// <param name="project">The project that holds the object.</param>
		/// <param name="objectID">The ID of the report or document.</param>
		/// <param name="isRSDocument">True for a document, false for a report.</param>
		/// <param name="parentDialog">The dialog that hosts the control, the owner of messages.</param>
		/// <returns>False when the notes could not be read.</returns>
		internal bool Populate(Project project, string objectID, bool isRSDocument, Form parentDialog)
		{
			_project = project;
			_objectID = objectID;
			_isRSDocument = isRSDocument;
			_parentDialog = parentDialog;

			try
			{
				_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
				_allowAdd = WebServicesHelper.AllowNotesAdd(_project);
				_allowEdit = WebServicesHelper.AllowNotesEdit(_project);

				string notes = GetNotes();
				if (notes == Kernel.NOTES_ERROR)
				{
					return false;
				}
				ShowNotes(notes);
				_newNoteText.Text = string.Empty;
				SetEditing(false);
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.NotesControl.Populate", e.Message);
				Utils.DisplayEVRELOROfficeError(_parentDialog, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads the object's notes from the server; Kernel.NOTES_ERROR on failure.
		/// </summary>
		private string GetNotes()
		{
			Cursor cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (_isRSDocument)
				{
					return Kernel.GetRSDocumentNotes(_project, _objectID, _parentDialog);
				}
				else
				{
					return Kernel.GetReportNotes(_project, _objectID, _parentDialog);
				}
			}
			finally
			{
				this.Cursor = cursor;
			}
		}

		/// <summary>
		/// Writes the object's notes to the server.
		/// </summary>
		private bool SetNotes(string notes)
		{
			Cursor cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (_isRSDocument)
				{
					return Kernel.SetRSDocumentAnnotation(_project, _objectID, notes, _parentDialog);
				}
				else
				{
					return Kernel.SetReportAnnotation(_project, _objectID, notes, _parentDialog);
				}
			}
			finally
			{
				this.Cursor = cursor;
			}
		}

		/// <summary>
		/// Keeps the text as the server keeps it (line breaks as LF) and shows it with Windows line breaks.
		/// </summary>
		private void ShowNotes(string notes)
		{
			_loadedNotes = (notes == null) ? string.Empty : notes.Replace("\r\n", "\n");
			_notesText.Text = _loadedNotes.Replace("\n", "\r\n");
		}

		/// <summary>
		/// Switches between viewing (Edit and Save Changes, the new note box open when notes may
		/// be added) and editing (OK and Cancel, the notes box open).
		/// </summary>
		private void SetEditing(bool isEditing)
		{
			_isEditing = isEditing;
			_notesText.ReadOnly = !isEditing;
			_newNoteText.Enabled = !isEditing && _allowAdd;
			_newNoteLabel.Enabled = _newNoteText.Enabled;

			if (isEditing)
			{
				_editOkButton.Text = Utils.GetEVRELOROfficeString("MOZ_NOTES_EDIT_OK_BUTTON_OK");
				_submitCancelButton.Text = Utils.GetEVRELOROfficeString("MOZ_NOTES_SUBMIT_CANCEL_BUTTON_CANCEL");
				_submitCancelButton.Enabled = true;
				_notesText.Focus();
			}
			else
			{
				_editOkButton.Text = Utils.GetEVRELOROfficeString("MOZ_NOTES_EDIT_OK_BUTTON_EDIT");
				_submitCancelButton.Text = Utils.GetEVRELOROfficeString("MOZ_NOTES_SUBMIT_CANCEL_BUTTON_SUBMIT");
				_submitCancelButton.Enabled = _allowAdd;
			}
			_editOkButton.Visible = _allowEdit;
			_submitCancelButton.Visible = _allowAdd || _allowEdit;
		}

		/// <summary>
		/// Adds the new note under the notes the server holds now, headed by the user's login
		/// and the time.
		/// </summary>
		private void SubmitNewNote()
		{
			string newNote = _newNoteText.Text.Trim();
			if (newNote.Length == 0)
			{
				Utils.DisplayEVRELOROfficeError(_parentDialog, Utils.GetEVRELOROfficeString("MOZ_SUBMIT_NON_BLANK_NOTE"));
				_newNoteText.Focus();
				return;
			}

			// The note goes under the latest notes, so notes added by others meanwhile are kept.
			string notes = GetNotes();
			if (notes == Kernel.NOTES_ERROR)
			{
				return;
			}
			if (notes == null)
			{
				notes = string.Empty;
			}
			string header = WebServicesHelper.GetUserLoginName(_project) + " (" + DateTime.Now.ToString("g") + "):";
			if (notes.Length > 0)
			{
				notes += "\r\n";
			}
			notes += header + "\r\n" + newNote;

			if (SetNotes(notes))
			{
				ShowNotes(notes);
				_newNoteText.Text = string.Empty;
			}
		}

		/// <summary>
		/// Writes the edited notes. When the server's notes changed since they were shown, the
		/// user may reload them instead of writing over the change.
		/// </summary>
		private void SaveEditedNotes()
		{
			string serverNotes = GetNotes();
			if (serverNotes == Kernel.NOTES_ERROR)
			{
				return;
			}
			if (serverNotes == null)
			{
				serverNotes = string.Empty;
			}
			if (serverNotes != _loadedNotes)
			{
				if (Utils.DisplayEVRELOROfficeQuestion(_parentDialog, Utils.GetEVRELOROfficeString("MOZ_QUESTION_RELOAD_EDITED_NOTE"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					ShowNotes(serverNotes);
					SetEditing(false);
					return;
				}
			}

			string notes = _notesText.Text;
			if (SetNotes(notes))
			{
				ShowNotes(notes);
				SetEditing(false);
			}
		}

		private void _editOkButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_isEditing)
				{
					SaveEditedNotes();
				}
				else
				{
					SetEditing(true);
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.NotesControl._editOkButton_Click", ex.Message);
				Utils.DisplayEVRELOROfficeError(_parentDialog, ex.Message);
			}
		}

		private void _submitCancelButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_isEditing)
				{
					// Cancel drops the edit and shows the notes as last read.
					ShowNotes(_loadedNotes);
					SetEditing(false);
				}
				else
				{
					SubmitNewNote();
				}
			}
			catch (Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.NotesControl._submitCancelButton_Click", ex.Message);
				Utils.DisplayEVRELOROfficeError(_parentDialog, ex.Message);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotesControl));
			this._notesText = new System.Windows.Forms.TextBox();
			this._newNoteLabel = new System.Windows.Forms.Label();
			this._newNoteText = new System.Windows.Forms.TextBox();
			this._editOkButton = new System.Windows.Forms.Button();
			this._submitCancelButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _notesText
			// 
			this._notesText.Multiline = true;
			this._notesText.ReadOnly = true;
			this._notesText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._notesText.BackColor = System.Drawing.SystemColors.Window;
			this._mozartHelp.SetHelpString(this._notesText, resources.GetString("_notesText.HelpString"));
			resources.ApplyResources(this._notesText, "_notesText");
			this._notesText.Name = "_notesText";
			this._mozartHelp.SetShowHelp(this._notesText, ((bool)(resources.GetObject("_notesText.ShowHelp"))));
			// 
			// _newNoteLabel
			// 
			this._mozartHelp.SetHelpString(this._newNoteLabel, resources.GetString("_newNoteLabel.HelpString"));
			resources.ApplyResources(this._newNoteLabel, "_newNoteLabel");
			this._newNoteLabel.Name = "_newNoteLabel";
			this._mozartHelp.SetShowHelp(this._newNoteLabel, ((bool)(resources.GetObject("_newNoteLabel.ShowHelp"))));
			// 
			// _newNoteText
			// 
			this._newNoteText.Multiline = true;
			this._newNoteText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._mozartHelp.SetHelpString(this._newNoteText, resources.GetString("_newNoteText.HelpString"));
			resources.ApplyResources(this._newNoteText, "_newNoteText");
			this._newNoteText.Name = "_newNoteText";
			this._mozartHelp.SetShowHelp(this._newNoteText, ((bool)(resources.GetObject("_newNoteText.ShowHelp"))));
			// 
			// _editOkButton
			// 
			resources.ApplyResources(this._editOkButton, "_editOkButton");
			this._mozartHelp.SetHelpString(this._editOkButton, resources.GetString("_editOkButton.HelpString"));
			this._editOkButton.Name = "_editOkButton";
			this._mozartHelp.SetShowHelp(this._editOkButton, ((bool)(resources.GetObject("_editOkButton.ShowHelp"))));
			this._editOkButton.UseVisualStyleBackColor = true;
			this._editOkButton.Click += new System.EventHandler(this._editOkButton_Click);
			// 
			// _submitCancelButton
			// 
			resources.ApplyResources(this._submitCancelButton, "_submitCancelButton");
			this._mozartHelp.SetHelpString(this._submitCancelButton, resources.GetString("_submitCancelButton.HelpString"));
			this._submitCancelButton.Name = "_submitCancelButton";
			this._mozartHelp.SetShowHelp(this._submitCancelButton, ((bool)(resources.GetObject("_submitCancelButton.ShowHelp"))));
			this._submitCancelButton.UseVisualStyleBackColor = true;
			this._submitCancelButton.Click += new System.EventHandler(this._submitCancelButton_Click);
			// 
			// NotesControl
			// 
			this.Controls.Add(this._submitCancelButton);
			this.Controls.Add(this._editOkButton);
			this.Controls.Add(this._newNoteText);
			this.Controls.Add(this._newNoteLabel);
			this.Controls.Add(this._notesText);
			resources.ApplyResources(this, "$this");
			this.Name = "NotesControl";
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
