/*
 * Shows the saved prompt answers from Kernel.PromptAnswers in a checkbox list and lets the user
 * remove the checked ones or all of them. Both clear actions change the Kernel collection first
 * and then rebuild the list from it with LoadSavedPromptAnswers. Checking items and key presses
 * recheck whether Clear Selected is enabled. Column clicks sort by text, and mouse moves drive a
 * tooltip over the hovered cell.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms ;

using BelraBex;

#endregion

namespace MineVio
{
	internal class ClearPromptAnswersDialog : System.Windows.Forms.Form
	{

		#region Enums
		
		/// <summary>
		/// ICO_PROMPT has value 0, the image index every list item is created with.
		/// </summary>
		private enum EnumSmallIcons
		{
			ICO_PROMPT
		} ;
		
		#endregion
		
		#region Instance Members
		
		private System.Windows.Forms.Button _closeButton;
		private System.Windows.Forms.Button _clearAllButton;
		private System.Windows.Forms.Button _clearSelectedButton;
		private System.Windows.Forms.ListView _promptAnswersListView;
		private System.Windows.Forms.ColumnHeader _promptNameColumn;
		private System.Windows.Forms.ColumnHeader _promptAnswerColumn;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.ImageList _imageListSmall;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Last hovered item and column, passed by reference to Utils.SetToolTip so they persist
		/// between mouse moves; -1 means none yet.
		/// </summary>
		private int _lastIndex = -1;
		private int _lastColumnIndex = -1;
		private System.Windows.Forms.ToolTip _toolTip = new System.Windows.Forms.ToolTip();

		#endregion

		#region Constructor

		internal ClearPromptAnswersDialog()
		{
			InitializeComponent();

			// With no sorter, items keep the order the collection enumerates them in until a
			// column header is clicked.
			_promptAnswersListView.ListViewItemSorter = null;
			
			_promptAnswersListView.ListViewItemSorter = null;	
			LoadSavedPromptAnswers();
			
			// Delays are in milliseconds: half a second to show or reshow, ten seconds before the
			// tooltip hides.
			_toolTip.InitialDelay = 500;
			_toolTip.ReshowDelay = 500;
			_toolTip.AutoPopDelay = 10000;
			_toolTip.Active = true;
		}
		
		#endregion
	
		#region Private Methods
		
		private void LoadSavedPromptAnswers()
		{
			try
			{
				// BeginUpdate suppresses redraws while the list is rebuilt; the finally block ends
				// the update even when loading throws.
				_promptAnswersListView.BeginUpdate();          
				_promptAnswersListView.Items.Clear();

				if (Kernel.PromptAnswers.Count > 0)
				{
					System.Collections.IEnumerator enumerator;
					enumerator = Kernel.PromptAnswers.CollectionEnumerator();
					while(enumerator.MoveNext() )
					{
						PromptAnswer promptAnswer = (PromptAnswer) enumerator.Current;
						ListViewItem item = new ListViewItem(promptAnswer.PromptName, 0);
						item.Checked = false;
						// The Tag holds the PromptAnswer so the clear-selected handler can read
						// its PromptID from a checked item.
						item.Tag = promptAnswer;
						item.SubItems.Add(promptAnswer.PromptDisplayAnswer);
						_promptAnswersListView.Items.Add(item);										
					}
				}
			}
			catch( System.Exception e )
			{
				// A failure shows its message and leaves any items added before it in the list.
				Utils.DisplayEVRELOROfficeError( e.Message ) ;
			}
			finally
			{
				_promptAnswersListView.EndUpdate();				
			}
		}
		
		private void EnableClearSelected()
		{
			// Enables Clear Selected as soon as one checked item is found; an empty list or one
			// with nothing checked disables it.
			for(int i=0;i<_promptAnswersListView.Items.Count;i++)
			{
				if(_promptAnswersListView.Items[i] != null)
				{
					if(_promptAnswersListView.Items[i].Checked)
					{
						_clearSelectedButton.Enabled = true;
						return;
					}							
				}						  
			}
			_clearSelectedButton.Enabled = false;
		}
		#endregion
		
		#region Event Handlers
		
		private void _clearAllButton_Click(object sender, System.EventArgs e)
		{
			// Empties the whole collection, then reloads so the list shows it empty.
			Kernel.PromptAnswers.Clear();
			LoadSavedPromptAnswers();
		}

		private void _closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void _clearSelectedButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the Kernel collection changes inside the loop, so CheckedItems keeps its
				// indices and the list is rebuilt once at the end. An exception stops the loop,
				// keeps the removals already made and skips the rebuild.
				for(int i=0;i<_promptAnswersListView.CheckedItems.Count;i++)
				{					
					PromptAnswer selectedItem= (PromptAnswer) _promptAnswersListView.CheckedItems[i].Tag ;	
					Kernel.PromptAnswers.Remove(selectedItem.PromptID);
				}				
				LoadSavedPromptAnswers();								
			}
			catch( System.Exception ex )
			{
				Utils.DisplayEVRELOROfficeError( ex.Message ) ;
			}
		}	

		private void _promptAnswersListView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Utils.SetToolTip(_promptAnswersListView,_toolTip,e.X,e.Y,ref _lastIndex, ref _lastColumnIndex);
		}

		private void _promptAnswersListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Sorts by the clicked column, comparing values as text.
			Utils.SortListViewColumns(_promptAnswersListView, e.Column, ListViewItemComparer.EnumCompareDataType.COMPARE_DATA_TYPE_TEXT);		
		}

		/// <summary>
		/// Key presses can change checkboxes, so the button state is rechecked after each one.
		/// </summary>
		private void _promptAnswersListView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			EnableClearSelected();
		}

		
		private void _promptAnswersListView_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			EnableClearSelected();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearPromptAnswersDialog));
            this._closeButton = new System.Windows.Forms.Button();
            this._clearAllButton = new System.Windows.Forms.Button();
            this._clearSelectedButton = new System.Windows.Forms.Button();
            this._promptAnswersListView = new System.Windows.Forms.ListView();
            this._promptNameColumn = new System.Windows.Forms.ColumnHeader();
            this._promptAnswerColumn = new System.Windows.Forms.ColumnHeader();
            this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._mozartHelp = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            resources.ApplyResources(this._closeButton, "_closeButton");
            this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._mozartHelp.SetHelpString(this._closeButton, resources.GetString("_closeButton.HelpString"));
            this._closeButton.Name = "_closeButton";
            this._mozartHelp.SetShowHelp(this._closeButton, ((bool)(resources.GetObject("_closeButton.ShowHelp"))));
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _clearAllButton
            // 
            resources.ApplyResources(this._clearAllButton, "_clearAllButton");
            this._mozartHelp.SetHelpString(this._clearAllButton, resources.GetString("_clearAllButton.HelpString"));
            this._clearAllButton.Name = "_clearAllButton";
            this._mozartHelp.SetShowHelp(this._clearAllButton, ((bool)(resources.GetObject("_clearAllButton.ShowHelp"))));
            this._clearAllButton.Click += new System.EventHandler(this._clearAllButton_Click);
            // 
            // _clearSelectedButton
            // 
            resources.ApplyResources(this._clearSelectedButton, "_clearSelectedButton");
            this._mozartHelp.SetHelpString(this._clearSelectedButton, resources.GetString("_clearSelectedButton.HelpString"));
            this._clearSelectedButton.Name = "_clearSelectedButton";
            this._mozartHelp.SetShowHelp(this._clearSelectedButton, ((bool)(resources.GetObject("_clearSelectedButton.ShowHelp"))));
            this._clearSelectedButton.Click += new System.EventHandler(this._clearSelectedButton_Click);
            // 
            // _promptAnswersListView
            // 
            resources.ApplyResources(this._promptAnswersListView, "_promptAnswersListView");
            this._promptAnswersListView.CheckBoxes = true;
            this._promptAnswersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._promptNameColumn,
            this._promptAnswerColumn});
            this._promptAnswersListView.FullRowSelect = true;
            this._mozartHelp.SetHelpString(this._promptAnswersListView, resources.GetString("_promptAnswersListView.HelpString"));
            this._promptAnswersListView.Name = "_promptAnswersListView";
            this._mozartHelp.SetShowHelp(this._promptAnswersListView, ((bool)(resources.GetObject("_promptAnswersListView.ShowHelp"))));
            this._promptAnswersListView.SmallImageList = this._imageListSmall;
            this._promptAnswersListView.UseCompatibleStateImageBehavior = false;
            this._promptAnswersListView.View = System.Windows.Forms.View.Details;
            this._promptAnswersListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this._promptAnswersListView_ItemChecked);
            this._promptAnswersListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._promptAnswersListView_ColumnClick);
            this._promptAnswersListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this._promptAnswersListView_MouseMove);
            this._promptAnswersListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this._promptAnswersListView_KeyUp);
            // 
            // _promptNameColumn
            // 
            resources.ApplyResources(this._promptNameColumn, "_promptNameColumn");
            // 
            // _promptAnswerColumn
            // 
            resources.ApplyResources(this._promptAnswerColumn, "_promptAnswerColumn");
            // 
            // _imageListSmall
            // 
            this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
            this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListSmall.Images.SetKeyName(0, "");
            // 
            // ClearPromptAnswersDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._closeButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._promptAnswersListView);
            this.Controls.Add(this._clearSelectedButton);
            this.Controls.Add(this._clearAllButton);
            this.Controls.Add(this._closeButton);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearPromptAnswersDialog";
            this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container owns the image list created with it in InitializeComponent, so
			// disposing it releases the images.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion


	}
}
