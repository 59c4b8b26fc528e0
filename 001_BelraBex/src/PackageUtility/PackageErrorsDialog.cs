/*
 * Shows the per-file errors from a packaging or extraction run in a two-column list of file name
 * and message. Intialize sets the caption and labels for the mode and fills the list. A context
 * menu selects all rows or copies the selected rows to the clipboard. When packaging, closing
 * returns Yes or No to report the delete-package checkbox. When extracting it returns OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using BelraBex;

namespace PackageUtility
{
	public class PackageErrorsDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private ListView _fileListView;
		private ColumnHeader _filenameColumn;
		private ColumnHeader _errorColumn;
		private Label _packageErrorLabel;
		private Label _extractErrorLabel;
		private Button _closeButton;
		private CheckBox _deletePackageCheck;
		private ContextMenuStrip _contextMenu;
		private ToolStripMenuItem _contextMenuSelectAll;
		private ToolStripMenuItem _contextMenuCopy;
		private ToolStripMenuItem _contextMenuCopyText;

		public PackageErrorsDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each entry in errors must be an ErrorMessage, or the cast throws. The item keeps the
		/// ErrorMessage in its Tag, and its tooltip puts the file name and message on separate
		/// lines.
		/// </summary>
		internal void Intialize(ArrayList errors, bool isPackaging)
		{
			if (isPackaging)
			{
				Text = Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ERROR_DIALOG_CAPTION_PACKAGE");
			}
			else 
			{
				Text = Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ERROR_DIALOG_CAPTION_EXTRACT");
			}

			for (int i=0; i<errors.Count; i++)
			{
				ErrorMessage er = (ErrorMessage) errors[i];
				ListViewItem item = new ListViewItem(er.filename, 0);
				item.Tag = er;
				item.SubItems.Add(er.errorMessage);
				item.ToolTipText = er.filename + ":" + Environment.NewLine + er.errorMessage;
				_fileListView.Items.Add(item);
			}

			if (errors.Count > 0)
			{
				// A width of -1 sizes the message column to its longest entry. This is done only
				// when at least one row was added.
				_fileListView.Columns[1].Width = -1;
			}

			_deletePackageCheck.Visible = isPackaging;
			_packageErrorLabel.Visible = isPackaging;
			_extractErrorLabel.Visible = !isPackaging;
		}

		private void SelectAll()
		{
			for (int i=0; i<_fileListView.Items.Count; i++)
			{
				_fileListView.Items[i].Selected = true;
			}
		}

		/// <summary>
		/// Rows are joined with newlines. Text-only copies just the message column. Otherwise each
		/// row is the file name followed by each further column after four spaces, for example
		/// "a.txt    Access denied". Nothing is copied when no row is selected.
		/// </summary>
		private void CopySelectedErrors(bool textOnly)
		{
			if (_fileListView.SelectedItems != null && _fileListView.SelectedItems.Count > 0)
			{
				// The capacity is a rough guess of 500 characters per row. Longer text still grows
				// the builder.
				StringBuilder sb = new StringBuilder(_fileListView.SelectedItems.Count * 500);
				for (int i=0; i<_fileListView.SelectedItems.Count; i++)
				{
					if (i > 0)
					{
						sb.Append(Environment.NewLine);
					}
					
					if (textOnly)
					{
						sb.Append(_fileListView.SelectedItems[i].SubItems[1].Text);
					}
					else 
					{
						sb.Append(_fileListView.SelectedItems[i].Text);
						for (int j=1; j<_fileListView.SelectedItems[i].SubItems.Count; j++)
						{
							sb.Append("    " + _fileListView.SelectedItems[i].SubItems[j].Text);
						}
					}
				}

				// Passing false means the clipboard data is not kept after the application exits.
				Clipboard.SetDataObject(sb.ToString(0, sb.Length), false);
			}
		}

		private void _closeButton_Click(object sender, System.EventArgs e)
		{
			// The checkbox is visible only in packaging mode, so its visibility picks which kind
			// of result the caller gets.
			if (_deletePackageCheck.Visible)
			{
				if (_deletePackageCheck.Checked)
				{
					this.DialogResult = DialogResult.Yes;
				}
				else
				{
					this.DialogResult = DialogResult.No;
				}
			}
			else
			{
				this.DialogResult = DialogResult.OK;
			}
			this.Close();
		}

		private void _contextMenuSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectAll();
		}

		private void _contextMenuCopy_Click(object sender, System.EventArgs e)
		{
			CopySelectedErrors(false);
		}

		private void _contextMenuCopyText_Click(object sender, System.EventArgs e)
		{
			CopySelectedErrors(true);
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageErrorsDialog));
			this._fileListView = new System.Windows.Forms.ListView();
			this._filenameColumn = new System.Windows.Forms.ColumnHeader();
			this._errorColumn = new System.Windows.Forms.ColumnHeader();
			this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._contextMenuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this._contextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this._contextMenuCopyText = new System.Windows.Forms.ToolStripMenuItem();
			this._packageErrorLabel = new System.Windows.Forms.Label();
			this._extractErrorLabel = new System.Windows.Forms.Label();
			this._closeButton = new System.Windows.Forms.Button();
			this._deletePackageCheck = new System.Windows.Forms.CheckBox();
			this._contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// _fileListView
			// 
			resources.ApplyResources(this._fileListView, "_fileListView");
			this._fileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._filenameColumn,
            this._errorColumn});
			this._fileListView.ContextMenuStrip = this._contextMenu;
			this._fileListView.FullRowSelect = true;
			this._fileListView.Name = "_fileListView";
			this._fileListView.ShowItemToolTips = true;
			this._fileListView.UseCompatibleStateImageBehavior = false;
			this._fileListView.View = System.Windows.Forms.View.Details;
			// 
			// _filenameColumn
			// 
			resources.ApplyResources(this._filenameColumn, "_filenameColumn");
			// 
			// _errorColumn
			// 
			resources.ApplyResources(this._errorColumn, "_errorColumn");
			// 
			// _contextMenu
			// 
			this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._contextMenuSelectAll,
            this._contextMenuCopy,
            this._contextMenuCopyText});
			this._contextMenu.Name = "_contextMenu";
			resources.ApplyResources(this._contextMenu, "_contextMenu");
			// 
			// _contextMenuSelectAll
			// 
			resources.ApplyResources(this._contextMenuSelectAll, "_contextMenuSelectAll");
			this._contextMenuSelectAll.Name = "_contextMenuSelectAll";
			this._contextMenuSelectAll.Click += new System.EventHandler(this._contextMenuSelectAll_Click);
			// 
			// _contextMenuCopy
			// 
			resources.ApplyResources(this._contextMenuCopy, "_contextMenuCopy");
			this._contextMenuCopy.Name = "_contextMenuCopy";
			this._contextMenuCopy.Click += new System.EventHandler(this._contextMenuCopy_Click);
			// 
			// _contextMenuCopyText
			// 
			resources.ApplyResources(this._contextMenuCopyText, "_contextMenuCopyText");
			this._contextMenuCopyText.Name = "_contextMenuCopyText";
			this._contextMenuCopyText.Click += new System.EventHandler(this._contextMenuCopyText_Click);
			// 
			// _packageErrorLabel
			// 
			resources.ApplyResources(this._packageErrorLabel, "_packageErrorLabel");
			this._packageErrorLabel.Name = "_packageErrorLabel";
			// 
			// _extractErrorLabel
			// 
			resources.ApplyResources(this._extractErrorLabel, "_extractErrorLabel");
			this._extractErrorLabel.Name = "_extractErrorLabel";
			// 
			// _closeButton
			// 
			resources.ApplyResources(this._closeButton, "_closeButton");
			this._closeButton.Name = "_closeButton";
			this._closeButton.UseVisualStyleBackColor = true;
			this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
			// 
			// _deletePackageCheck
			// 
			resources.ApplyResources(this._deletePackageCheck, "_deletePackageCheck");
			this._deletePackageCheck.Name = "_deletePackageCheck";
			this._deletePackageCheck.UseVisualStyleBackColor = true;
			// 
			// PackageErrorsDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._deletePackageCheck);
			this.Controls.Add(this._closeButton);
			this.Controls.Add(this._extractErrorLabel);
			this.Controls.Add(this._packageErrorLabel);
			this.Controls.Add(this._fileListView);
			this.MinimizeBox = false;
			this.Name = "PackageErrorsDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this._contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
