/*
 * Runs a dialog where the user picks answer elements for a prompt attribute. Elements are fetched
 * from the prompt one page at a time and shown in an "available" list view. The user moves them to
 * a "selected" list with buttons, double-click, Enter or drag-and-drop. Initialize stores the
 * prompt, project, attribute and answer that the Load handler and the fetch methods later read, so
 * it is called before the dialog is shown. Next, Previous and Find fetch on a ManagedThreadPool
 * worker and hand results back to the UI thread through Invoke, which fills the list, restores the
 * saved cursor and re-enables controls. OK writes the selected items back into the answer's
 * SelectedElements.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using System.Threading;

namespace MineVio
{
	internal class PromptElementBrowseDialog : Form
	{
		/// <summary>
		/// Prompt that supplies elements through GetPromptElements; its IsSAP flag also disables
		/// the Find controls.
		/// </summary>
		private Prompt _prompt;
		private Project _project;
		/// <summary>
		/// Attribute whose qualifiers define the columns; LoadInitialElements and SetUpAttribute
		/// can replace it with a fuller copy.
		/// </summary>
		private PromptAttributeInfo _attribute;
		private System.Windows.Forms.Label _availableLabel;
		private System.Windows.Forms.Label _selectedLabel;
		private System.Windows.Forms.ListView _selectedListBox;
		private System.Windows.Forms.ListView _availableListBox;
		private System.Windows.Forms.Button _unselectedButton;
		private System.Windows.Forms.Button _selectedButton;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _OKButton;
		private System.Windows.Forms.ImageList imgPrompt;
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.ComponentModel.IContainer components;
		private Button _nextButton;
		private Button _previousButton;
		/// <summary>
		/// Answer object whose SelectedElements seed the selected list on load and are rewritten by
		/// OK.
		/// </summary>
		private PromptAttributeAnswer _attributeAnswer;
		/// <summary>
		/// Page size copied in Initialize and used only for the Next/Previous button text; the
		/// fetch code reads the config value directly each time.
		/// </summary>
		private int _incrementalFetchAmount;
		/// <summary>
		/// Zero-based index of the page now shown; page n starts at 1-based element n * size + 1,
		/// so with a size of 50, page 0 starts at 1 and page 1 at 51.
		/// </summary>
		private int _fetchCount;
		private ColumnHeader _colAvailHeader;
		private ColumnHeader _colSelectedHeader;
		private Button _findButton;
		private ComboBox _searchCombo;
		private Label _findLabel;
		/// <summary>
		/// Cursor saved before the wait cursor is set, restored by the Load* methods and
		/// RestoreAfterFetchError once a fetch ends.
		/// </summary>
		private Cursor _cursor;
		/// <summary>
		/// Designer-time sizes and gaps captured in the constructor; the SizeChanged handler
		/// rebuilds the layout from these fixed values, not from the current control positions.
		/// </summary>
		private int _originalWidth;
		private int _selectButtonsHeight;
		private int _selectButtonStartDiff;
		private int _selectButtonsEdgeWidth;
		private int _origAvailableListBoxWidth;
		private int _origSelectListBoxWidth;
		private int _selectListBoxEdgeWidth;
		private int _origSelectListBoxY;
		private int _nextButtonDiff;
		private int _prevButtonDiff;

		private Label label1;

		// The following are just delegates to let us invoke UI changes
		// from callbacks.
		internal delegate void DelegateUploadElements(PromptElementInfos elements);
		/// <summary>
		/// Each delegate wraps one loader so worker-thread callbacks can run it on the UI thread
		/// through Invoke.
		/// </summary>
		private DelegateUploadElements _uploadInitialElementsDelegate;
		private DelegateUploadElements _uploadElementsDelegate;
		private DelegateUploadElements _uploadSearchElementsDelegate;
		/// <summary>
		/// Lets a worker hand a failure message to RestoreAfterFetchError on the UI thread.
		/// </summary>
		private delegate void DelegateFetchError(string message);

		internal PromptElementBrowseDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_uploadInitialElementsDelegate = new DelegateUploadElements(LoadInitialElements);
			_uploadElementsDelegate = new DelegateUploadElements(LoadElementsAndEnableControls);
			_uploadSearchElementsDelegate = new DelegateUploadElements(LoadSearchElements);

			//Get the correct path for the help file.
			_mozartHelp.HelpNamespace = Utils.GetHelpFilePath();
			
			// These measurements are read after InitializeComponent, because the designer
			// resources set the control bounds there.
			_originalWidth = Width;
			_origAvailableListBoxWidth = _availableListBox.Width;	// Orig Width of Avail List
			_origSelectListBoxWidth = _selectedListBox.Width;		// Orig Width of Select List
			_origSelectListBoxY = _selectedListBox.Location.Y;		// Orig Y of the Select List

			//We need to keep track of some differences because of the resizing
			//How far apart are the SELECT and UNSELECT buttons? - Width
			_selectButtonsEdgeWidth = _selectedButton.Location.X - _availableListBox.Width;

			//How far appart are the SELECT and UNSELECT buttons? - Top->Bottom
			_selectButtonsHeight = _unselectedButton.Location.Y + _unselectedButton.Size.Height - _selectedButton.Location.Y;

			//What is the vertical distance between the Select and Unselect buttons
			//at the start?
			_selectButtonStartDiff = _selectedButton.Location.Y - _unselectedButton.Location.Y;

			//How far away is the Select listbox from the middle?
			_selectListBoxEdgeWidth = _selectedListBox.Location.X - _selectedButton.Location.X;

			//How far away from the bottom of the Avail. List Box are the next/prev buttons
			_nextButtonDiff = _nextButton.Location.Y - (_availableListBox.Location.Y + _availableListBox.Size.Height);
			_prevButtonDiff = _previousButton.Location.X - (_nextButton.Location.X + _nextButton.Size.Width);
		}

		internal PromptAttributeInfo Attribute
		{
			get{ return _attribute; }
			set{ _attribute = value; }
		}

		/// <summary>
		/// Applies to both list views together; OK also reads it to reject more than one selected
		/// element when false.
		/// </summary>
		internal bool MultiSelect
		{
			get{return _availableListBox.MultiSelect;}
			set
			{
				_availableListBox.MultiSelect = value;
				_selectedListBox.MultiSelect = value;
			}
		}

		/// <summary>
		/// Stores the context for the dialog and resets paging to the first page; any exception
		/// while updating the controls is shown in an error box, not thrown.
		/// </summary>
		internal void Initialize(Prompt prompt, Project project, PromptAttributeInfo attributeInfo, PromptAttributeAnswer promptAttributeAnswer)
		{
			//Store the fetch amount for later use.
			_incrementalFetchAmount = Kernel.ConfigOptions.PromptElementFetchSize;
			
			_attributeAnswer = promptAttributeAnswer;

			_prompt = prompt;
			_project = project;
			_attribute = attributeInfo;
		
			try
			{
				// With no sorter set, items stay in the order they are added, which paging and the
				// default-answer walk rely on.
				_availableListBox.ListViewItemSorter = null;
				_selectedListBox.ListViewItemSorter = null;

				_fetchCount = 0;

				//Update the text of the next and prev buttons to reflect the amount being fetched at a time.
				_nextButton.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_NEXT", _incrementalFetchAmount);
				_previousButton.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_PREVIOUS", _incrementalFetchAmount);
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}

		/// <summary>
		/// Moves each available item that matches the stored answer into the selected list,
		/// comparing ObjectInfo.ObjectID with the answer's ObjectUID.
		/// </summary>
		private void SetDefaultAnswerPreVersion4()
		{
			// index only advances when the current item stays, because RemoveAt shifts later items
			// down; the loop still runs once per original item.
			int index = 0;

			for (int i = 0, n = _availableListBox.Items.Count; i< n; i++)
			{
				ListViewItem avail;
				ObjectInfo element;
				bool found = false;

				avail = _availableListBox.Items[index];
				element = (ObjectInfo)avail.Tag;

				for (int j = 0; j < _attributeAnswer.SelectedElements.Count && !found; j++)
				{
					PromptObjectInfo defaultObj = _attributeAnswer.SelectedElements.Item(j);
					if (element.ObjectID == defaultObj.ObjectUID)
					{
						found = true;
						_availableListBox.Items.RemoveAt(index);
						_selectedListBox.Items.Add(avail);
					}
				}

				if (!found)
					index++;
			}
			
		}

		/// <summary>
		/// Moves every available item whose ElementID matches an answer ObjectUID into the selected
		/// list. Example: with A, B, C where only B matches, A stays and index becomes 1, B moves
		/// out, then C, now at index 1, stays.
		/// </summary>
		private void SetDefaultAnswer()
		{
			int index = 0;

			for (int i = 0, n = _availableListBox.Items.Count; i< n; i++)
			{
				ListViewItem avail;
				PromptElementInfo element;
				bool found = false;

				avail = _availableListBox.Items[index];
				element = (PromptElementInfo)avail.Tag;

				// The scan stops at the first matching answer element, so each item is moved at
				// most once.
				for (int j = 0; j < _attributeAnswer.SelectedElements.Count && !found; j++)
				{
					PromptObjectInfo defaultObj = _attributeAnswer.SelectedElements.Item(j);
					if (element.ElementID == defaultObj.ObjectUID)
					{
						found = true;
						_availableListBox.Items.RemoveAt(index);
						_selectedListBox.Items.Add(avail);
					}
				}

				if (!found)
					index++;
			}
			
		}

		/// <summary>
		/// Closing this way leaves the stored answer untouched.
		/// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// The stored answer is cleared only after the single-select check, so rejecting several
			// selections keeps the earlier prompt answer.
			if (!MultiSelect)
			{
				if (_selectedListBox.Items.Count > 1) 
				{
					//Show an Error
					Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_MORE_THAN_MAXIMUM"));
					return;
				}
			}
				
			_attributeAnswer.SelectedElements.Clear();

			//Get the selected listbox items and build the answer data structures
			for (int i = 0; i < _selectedListBox.Items.Count; i++)
			{
				ListViewItem temp = _selectedListBox.Items[i];
				PromptElementInfo element = (PromptElementInfo)temp.Tag;

				//Build the display name
				element.DisplayName = "";
				// Display name joins every element name with single spaces, so the names "East"
				// and "2004" become "East 2004".
				for (int j = 0; j < element.ElementNameCount; j++)
				{
					if (j > 0)
						element.DisplayName += " ";
					element.DisplayName += element.ElementNames.Item(j).DisplayName;
				}
				
				// The answer receives the same PromptElementInfo objects held in the item tags,
				// not copies made here.
				_attributeAnswer.SelectedElements.Add(element);
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Moves every selected available item to the end of the selected list, then selects the
		/// first selected-list item and, in the available list, the item now at the last removed
		/// position, or the last item if that position is past the end. Example: removing index 4
		/// of 5 items leaves 4, so index 3 is selected.
		/// </summary>
		private void SelectedButton_Click(object sender, System.EventArgs e)
		{
			int selectedIndex = 0, i = 0;

			_availableListBox.BeginUpdate();
			_selectedListBox.BeginUpdate();

			try
			{
				// SelectedIndices[0] is read again on each pass because removing an item renumbers
				// the rest.
				while (_availableListBox.SelectedIndices.Count > 0)
				{
					selectedIndex = _availableListBox.SelectedIndices[0];
					ListViewItem item = _availableListBox.Items[selectedIndex];
					_availableListBox.Items.RemoveAt(selectedIndex);
					_selectedListBox.Items.Add(item);
				}
			
				ActiveControl = _selectedListBox;
				if (_selectedListBox.Items.Count > 0)
				{
					_selectedListBox.Items[0].Selected = true;
					for (i = 1; i < _selectedListBox.Items.Count; i++)
					{
						_selectedListBox.Items[i].Selected = false;
					}
				}

				ActiveControl = _availableListBox;
				for (i = 0; i < _availableListBox.Items.Count; i++)
				{
					_availableListBox.Items[i].Selected = false;					
				}

				if (_availableListBox.Items.Count > 0 )
				{					
					if (selectedIndex < _availableListBox.Items.Count)
					{
						_availableListBox.Items[selectedIndex].Selected = true;
					}
					else
					{
						_availableListBox.Items[_availableListBox.Items.Count - 1].Selected = true;
					}
				}


				// Redraw stays suspended between BeginUpdate and EndUpdate, so both paths,
				// including the catch block, end the update on each list.
				_selectedListBox.EndUpdate();
				_selectedListBox.Refresh();
				_availableListBox.EndUpdate();
				_availableListBox.Refresh();

				_availableListBox.TabStop = true;
				ActiveControl = _availableListBox;
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
				_selectedListBox.EndUpdate();
				_availableListBox.EndUpdate();
			}
		}

		/// <summary>
		/// Mirror of SelectedButton_Click: moves the selected items back to the end of the
		/// available list, not to their former positions, then fixes up selection the same way.
		/// </summary>
		private void UnselectedButton_Click(object sender, System.EventArgs e)
		{
			int selectedIndex = 0, i;

			try
			{
				_availableListBox.BeginUpdate();
				_selectedListBox.BeginUpdate();

				while (_selectedListBox.SelectedIndices.Count > 0)
				{
					selectedIndex = _selectedListBox.SelectedIndices[0];
					ListViewItem item = _selectedListBox.Items[selectedIndex];
					_selectedListBox.Items.RemoveAt(selectedIndex);
					_availableListBox.Items.Add(item);
				}
			
				ActiveControl = _availableListBox;
				if (_availableListBox.Items.Count > 0)
				{
					_availableListBox.Items[0].Selected = true;
					for (i = 1; i < _availableListBox.Items.Count; i++)
					{
						_availableListBox.Items[i].Selected = false;
					}
				}

				ActiveControl = _selectedListBox;
				for (i = 0; i < _selectedListBox.Items.Count; i++)
				{
					_selectedListBox.Items[i].Selected = false;					
				}
				if (_selectedListBox.Items.Count > 0)
				{
					if (selectedIndex < _selectedListBox.Items.Count)
					{
						_selectedListBox.Items[selectedIndex].Selected = true;
					}
					else
					{
						_selectedListBox.Items[_selectedListBox.Items.Count - 1].Selected = true;
					}
				}

				_availableListBox.EndUpdate();
				_availableListBox.Update();
				_selectedListBox.EndUpdate();
				_selectedListBox.Update();

				ActiveControl = _selectedListBox;
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
				_selectedListBox.EndUpdate();
				_availableListBox.EndUpdate();
			}
		}

		/// <summary>
		/// Column clicks sort the clicked column through Utils.SortListViewColumns.
		/// </summary>
		private void _availableListBox_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Utils.SortListViewColumns(_availableListBox, e.Column);
		}

		private void _selectedListBox_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Utils.SortListViewColumns(_selectedListBox, e.Column);
		}

		private void NextButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Clear out the contents of the available list
				_availableListBox.Items.Clear();

				GetNextElements();
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}

		/// <summary>
		/// Requests the following page. Example: with _fetchCount 0 and a size of 50, the
		/// pre-increment makes it 1 and the request starts at element 51.
		/// </summary>
		private void GetNextElements()
		{
			try
			{
				int startFrom = ++_fetchCount * Kernel.ConfigOptions.PromptElementFetchSize + 1;
				
				//Save off that cursor so we can restore it later.
				_cursor = Cursor;
				Cursor = Cursors.WaitCursor;

				//Disable the controls until we are done here.
				EnableControls(false);

				//Clear out the contents of the available list
				_availableListBox.Items.Clear();

				// The start index and search text are stored in this order;
				// GetNextPreviousElementsAsync reads them by position.
				ThreadParameters param = new ThreadParameters();
				param.Parameters.Add(startFrom);
				param.Parameters.Add(_searchCombo.Text);
				WaitCallback callback = new WaitCallback(GetNextPreviousElementsAsync);
				// Controls stay disabled until the worker invokes either the load delegate or the
				// error delegate.
				ManagedThreadPool.QueueUserWorkItem(callback,param);
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}

		/// <summary>
		/// Runs on the UI thread after the first fetch: it rebuilds columns from the attribute,
		/// fills the list, shows or hides paging, moves default answers into the selected list,
		/// re-enables controls and always restores the cursor.
		/// </summary>
		internal void LoadInitialElements(PromptElementInfos elements)
		{
			try
			{
				//We need to grab a copy of the attribute from the elements since it
				//has the qualifiers saved away--giving us something to do a search
				//With at a later time.
				if (elements != null && elements.Count > 0)
					_attribute = elements.Item(0).Attribute;
				
				SetElementColumnHeaders();
				LoadElementsInListView(elements);

				// A count below the page size means everything fits on one page, so the
				// Next/Previous buttons are hidden; otherwise they are shown with Next enabled and
				// Previous disabled.
				if (elements.Count < Kernel.ConfigOptions.PromptElementFetchSize)
				{
					SetAvailableListBoxSize(false);
				}
				else
				{
					SetAvailableListBoxSize(true);
				}
				// Default answers are applied after filling, since SetDefaultAnswer moves items
				// that are already in the available list.
				SetDefaultAnswer();
				// With _fetchCount at 0, EnableControls leaves Previous as SetAvailableListBoxSize
				// set it, disabled.
				EnableControls(true);
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
			finally
			{
				Cursor = _cursor;
			}
		}

		/// <summary>
		/// Loader for Next/Previous results: Previous is enabled past the first page, and Next only
		/// when the extra element beyond the page size came back. Example with size 50: 51 elements
		/// enable Next, 50 or fewer disable it.
		/// </summary>
		internal void LoadElementsAndEnableControls(PromptElementInfos elements)
		{
			try
			{
				LoadElementsInListView(elements);
				EnableControls(true);

				if (_fetchCount > 0)
					_previousButton.Enabled = true;
				else
					_previousButton.Enabled = false;

				
				if (elements.Count < (Kernel.ConfigOptions.PromptElementFetchSize + 1))
					_nextButton.Enabled = false;
				else
					_nextButton.Enabled = true;
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
			finally
			{
				Cursor = _cursor;
			}
		}

		/// <summary>
		/// Loader for Find results; unlike the initial load it keeps the current columns and does
		/// not reapply the default answer.
		/// </summary>
		internal void LoadSearchElements(PromptElementInfos elements)
		{
			try
			{
				LoadElementsInListView(elements);
				EnableControls(true);

				if (elements.Count < Kernel.ConfigOptions.PromptElementFetchSize)
				{
					SetAvailableListBoxSize(false);
				}
				else
				{
					SetAvailableListBoxSize(true);
				}
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
			finally
			{
				Cursor = _cursor;
			}
		}

		/// <summary>
		/// Next is enabled together with the rest, so callers adjust it afterwards. Previous is
		/// always disabled with the rest, but on enable it is touched only past the first page.
		/// </summary>
		private void EnableControls(bool enable)
		{
			_cancelButton.Enabled = enable;
			_findButton.Enabled = enable;
			_findLabel.Enabled = enable;
			_nextButton.Enabled = enable;
			_OKButton.Enabled = enable;
			_searchCombo.Enabled = enable;
			_selectedButton.Enabled = enable;
			_unselectedButton.Enabled = enable;
			_availableListBox.Enabled = enable;
			_selectedListBox.Enabled = enable;

			if (_fetchCount > 0 || !enable)
				_previousButton.Enabled = enable;
		}

		private void PreviousButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Clear out the contents of the available list
				_availableListBox.Items.Clear();

				GetPreviousElements();
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}

		private void GetPreviousElements()
		{
			try
			{
				int startFrom = --_fetchCount * Kernel.ConfigOptions.PromptElementFetchSize + 1;
				
				//Save off that cursor so we can restore it later.
				_cursor = Cursor;
				Cursor = Cursors.WaitCursor;

				//Disable the controls until we are done here.
				EnableControls(false);

				//Clear out the contents of the available list
				_availableListBox.Items.Clear();

				ThreadParameters param = new ThreadParameters();
				param.Parameters.Add(startFrom);
				param.Parameters.Add(_searchCombo.Text);
				WaitCallback callback = new WaitCallback(GetNextPreviousElementsAsync);
				ManagedThreadPool.QueueUserWorkItem(callback,param);
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}
		/// <summary>
		/// Selecting the dragged item makes sure the drop handler, which moves all selected items,
		/// includes it.
		/// </summary>
		private void _availableListBox_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem it = (ListViewItem) e.Item;
			it.Selected = true;
			_availableListBox.DoDragDrop(e.Item, DragDropEffects.All);
		}

		/// <summary>
		/// A drop here moves the selected-list items that are selected back to the available list.
		/// </summary>
		private void _availableListBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			UnselectedButton_Click(sender, e);	
		}

		private void _availableListBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The drag and drop event is only valid if the drop object type is the one we are expecting.
			// Check the incoming object name here and change e.Effect as appropriate.
			// e.Data is an IDataObject, so use GetData to get the name of the incoming
			// type. 
			object data = e.Data.GetData(DataFormats.Serializable);
			// Only a ListViewItem coming from the list named "_selectedListBox" is accepted;
			// anything else shows no drop effect.
			if(data != null && data.GetType() == typeof(System.Windows.Forms.ListViewItem))
			{
				ListViewItem item = (ListViewItem) e.Data.GetData("System.Windows.Forms.ListViewItem");
				if (item.ListView.Name == "_selectedListBox")
				{
					e.Effect = DragDropEffects.All;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else 
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Double-click and Enter act like the select button.
		/// </summary>
		private void _availableListBox_DoubleClick(object sender, System.EventArgs e)
		{
			SelectedButton_Click(sender, e);	
		}

		private void _selectedListBox_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem it = (ListViewItem) e.Item;
			it.Selected = true;
			_selectedListBox.DoDragDrop(e.Item, DragDropEffects.All);
		}

		private void _selectedListBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The drag and drop event is only valid if the drop object type is the one we are expecting.
			// Check the incoming object name here and change e.Effect as appropriate.
			// e.Data is an IDataObject, so use GetData to get the name of the incoming
			// type. 
			object data = e.Data.GetData(DataFormats.Serializable);
			// Only items dragged out of the list named "_availableListBox" may be dropped here.
			if(data != null && data.GetType() == typeof(System.Windows.Forms.ListViewItem))
			{
				ListViewItem item = (ListViewItem) e.Data.GetData("System.Windows.Forms.ListViewItem");
				if (item.ListView.Name == "_availableListBox")
				{
					e.Effect = DragDropEffects.All;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else 
			{
				e.Effect = DragDropEffects.None;
			}			
		}

		private void _selectedListBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			SelectedButton_Click(sender, e);	
		}

		private void _selectedListBox_DoubleClick(object sender, System.EventArgs e)
		{
			UnselectedButton_Click(sender, e);	
		}

		private void _availableListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SelectedButton_Click(sender, e);
			}		
		}

		private void _selectedListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				UnselectedButton_Click(sender, e);
			}		
		}

		/// <summary>
		/// Each list view gets half of the width change since construction, using integer division;
		/// growing the form by 101 pixels widens each list by 50.
		/// </summary>
		private void PromptElementBrowseDialog_SizeChanged(object sender, System.EventArgs e)
		{
			int width = Width;
			int height = Height;
			int temp = 0; //used for positioning elements.
			
			int diff = (Width - _originalWidth) / 2;
			_availableListBox.Width = _origAvailableListBoxWidth + diff;
			
			//Fix the Find button and search box.
			int start = _searchCombo.Left - _findLabel.Right;
			// The search box fills the available list width less the label, the Find button, a
			// 3-pixel gap and the original label-to-box gap.
			_searchCombo.Width = _availableListBox.Width - _findLabel.Width - _findButton.Width - 3 - start;
			_findButton.Left = _searchCombo.Right + 3;

			//Fix the next button
			_nextButton.Left = _availableListBox.Right - _nextButton.Width;

			//Set the Selected List box width
			_selectedListBox.Width = _origSelectListBoxWidth + diff;

			//Move around the Select and Unselect Buttons
			System.Drawing.Point loc = new System.Drawing.Point();
			//Get the middle point
			temp = (_selectedListBox.Height - _selectButtonsHeight) / 2;

			//Adjust the middle point for the location of the sel. list box
			temp += _selectedListBox.Location.Y;

			// Get the width of the available list box
			// Add the edge width to it to get the x position of these buttons
			int x = _availableListBox.Width + _selectButtonsEdgeWidth;
			// The buttons sit just right of the available list and are centred vertically on the
			// selected list; the select button keeps its original vertical offset from the
			// unselect button.
			loc = new System.Drawing.Point(x, temp);

			//Set the location of these objects
			_unselectedButton.Location = loc;
			loc.Y = loc.Y + _selectButtonStartDiff;
			_selectedButton.Location = loc;

			//Set the location of the Select List Box
			loc.X = _selectedButton.Location.X + _selectListBoxEdgeWidth;
			// The selected list keeps its original top and follows the buttons horizontally.
			loc.Y = _origSelectListBoxY;
			_selectedListBox.Location = loc;

			//Set the location of the "Selected" label
			loc.Y = _selectedLabel.Location.Y;
			// The "Selected" label is moved to the list's new left edge and keeps its own top.
			_selectedLabel.Location = loc;
		}

		/// <summary>
		/// Shows the Find controls, disabled for SAP prompts, and sizes the available list to fit
		/// beside the selected list. Example with a selected height of 300, Next 23, search 21 and
		/// a gap of 6: with paging the height is 300-23-6-21-6 = 244, and without paging 300-21-6 =
		/// 273.
		/// </summary>
		private void SetAvailableListBoxSize(bool moreElements)
		{
			//Set up the proper initial visibility
			_findLabel.Visible = true;
			_searchCombo.Visible = true;
			_findButton.Visible = true;

			if (_prompt.IsSAP)
			{
				_findLabel.Enabled = false;
				_searchCombo.Enabled = false;
				_findButton.Enabled = false;
			}
			else
			{
				_findLabel.Enabled = true;
				_searchCombo.Enabled = true;
				_findButton.Enabled = true;
			}

			// Gap between the bottom of Next and the top of the search box, reused as spacing
			// between rows.
			int readjust = _searchCombo.Top - _nextButton.Bottom;
			if (moreElements)
			{
				//We have to adjust for our next and previous buttons
				_nextButton.Visible = true;
				_nextButton.Enabled = true;
				_previousButton.Visible = true;
				// On the first page there is nothing before it, so Previous starts disabled.
				_previousButton.Enabled = false;

				_availableListBox.Height = _selectedListBox.Height 
					- _nextButton.Height - readjust
					- _searchCombo.Height - readjust;
			}
			else
			{
				_nextButton.Visible = false;
				_previousButton.Visible = false;

				_availableListBox.Height = _selectedListBox.Height
					- _searchCombo.Height - readjust;
			}
		}

		/// <summary>
		/// Fetches page 0 on the UI thread, first rebuilding a non-SAP attribute that has no
		/// qualifiers, since the columns and search depend on them.
		/// </summary>
		private PromptElementInfos GetInitialElementList()
		{
			PromptElementInfos elements = null;
			_fetchCount = 0;

			//Even if we received the attribute from the prompt, we may need
			//to set it up from scratch.
			if (!_prompt.IsSAP && _attribute.AvailableQualifiers.Count == 0)
			{
				//This is some ugly-ass code.  Apparently,
				//create prompt created a bad attribute
				SetUpAttribute();
			}

			string searchPattern = _searchCombo.Text;
			// One more element than the page size is requested; the extra one only signals that a
			// further page exists and is never displayed.
			elements = _prompt.GetPromptElements(_attribute, null, searchPattern, 1, Kernel.ConfigOptions.PromptElementFetchSize  + 1);

			return elements;
		}

		/// <summary>
		/// Builds one column per qualifier flagged for the browse form, dividing each list width
		/// evenly less 2 pixels. Example: a width of 300 with 3 such qualifiers gives columns of
		/// 98. With none flagged, all columns are removed and none are added.
		/// </summary>
		private void SetElementColumnHeaders()
		{
			int IDCount = 0;
			//Count the number of qualifiers they specified on INSERT TO ... BROWSE
			for (int i = 0; i < _attribute.AvailableQualifiers.Count; i++)
			{
				if ((_attribute.AvailableQualifiers.Item(i).FormCategories & 
					EnumMWSAttributeFormCategories.MWSBrowseAttributeForm) == 
					EnumMWSAttributeFormCategories.MWSBrowseAttributeForm)
					IDCount++;
			}

			int availableColumnWidth = _availableListBox.Width;
			int selectedColumnWidth = _selectedListBox.Width;
			if(IDCount > 0)
			{
				availableColumnWidth = _availableListBox.Width / IDCount;
				availableColumnWidth -= 2;
				selectedColumnWidth = _selectedListBox.Width / IDCount;
				selectedColumnWidth -= 2;
			}

			// Columns are cleared, including the designer's placeholder column, before the
			// qualifier columns are added.
			while(_availableListBox.Columns.Count > 0)
			{
				_availableListBox.Columns.RemoveAt(_availableListBox.Columns.Count - 1);
			}
			while(_selectedListBox.Columns.Count > 0)
			{
				_selectedListBox.Columns.RemoveAt(_selectedListBox.Columns.Count - 1);
			}
			for (int i = 0; i < _attribute.AvailableQualifiers.Count; i++)
			{
				if ((_attribute.AvailableQualifiers.Item(i).FormCategories & 
					EnumMWSAttributeFormCategories.MWSBrowseAttributeForm) == 
					EnumMWSAttributeFormCategories.MWSBrowseAttributeForm) 
				{
					ColumnHeader columnAvail, columnSelect;
					columnAvail = new ColumnHeader();
					columnSelect = new ColumnHeader();
					
					// The available header prefers the form name when it is non-empty; the
					// selected header always uses the display name.
					if (_attribute.AvailableQualifiers.Item(i).AttributeFormName != null &&
						_attribute.AvailableQualifiers.Item(i).AttributeFormName.Length > 0)
						columnAvail.Text = _attribute.AvailableQualifiers.Item(i).AttributeFormName;
					else
						columnAvail.Text = _attribute.AvailableQualifiers.Item(i).DisplayName;
					columnAvail.Width = availableColumnWidth;
					columnSelect.Text = _attribute.AvailableQualifiers.Item(i).DisplayName;
					columnSelect.Width = selectedColumnWidth;
					_availableListBox.Columns.Add(columnAvail);
					_selectedListBox.Columns.Add(columnSelect);
				}
			}

		}

		/// <summary>
		/// Completes _attribute: when it has no hierarchy, it finds one by the attribute UID, then
		/// swaps in the copy of the attribute from that hierarchy's full attribute list. Any
		/// exception is swallowed, leaving _attribute as far as it got.
		/// </summary>
		private void SetUpAttribute()
		{
            try
			{
				if (_attribute.HierarchyID == null || _attribute.HierarchyID.Length == 0)
				{
					Restrictions restrictions = new Restrictions();
					Restriction restriction = new Restriction();
					restriction.Flag = EnumMWSSearchRestriction.MWSUsesObjectID;
					// The search restricts by object ID, using the attribute UID with
					// ":MWSAttribute" appended.
					restriction.Value = _attribute.AttributeUID + ":MWSAttribute";
					restrictions.Add(restriction);
					ObjectTypes types = new ObjectTypes();
					types.Add(EnumMWSObjectType.MWSHierarchy);
					EnumMWSSearchFlags flags = EnumMWSSearchFlags.MWSRootRecursive;
		
					ObjectInfos hInfos = Kernel.FindObjects(_prompt.ParentDialog, _project, restrictions, types, flags);
					if (hInfos.Count > 0)
					{
						int HierarchyFound = 0;
						bool found = false;
						for (int i = 0; i < hInfos.Count && !found; i++)
						{
							ObjectInfo hInfo = hInfos.Item(i);
							if (hInfo.Type == EnumMWSObjectType.MWSHierarchy)
							{
								// HierarchyID is empty inside this branch, so the first result of
								// type MWSHierarchy is the one taken.
								if (_attribute != null && _attribute.HierarchyID != null && _attribute.HierarchyID.Length > 0)
								{
									if (hInfo.ObjectID == _attribute.HierarchyID)
									{
										found = true;
										HierarchyFound = i;
									}
								}
								else
								{
									found = true;
									HierarchyFound = i;
								}
							}
						}
		
						if (found)
						{
							_attribute.HierarchyID = hInfos.Item(HierarchyFound).ObjectID;
							_attribute.HierarchyName = hInfos.Item(HierarchyFound).ObjectName;
						}
					}
				}

				//If we found the appropriate hierarchy, we can update the
				//attribute with the appropriate forms to browse.
				if (_attribute.HierarchyID != null && _attribute.HierarchyID.Length > 0)
				{
					PromptObjectInfo attributeParent = new PromptObjectInfo();
					attributeParent.ObjectUID = _attribute.HierarchyID;
					attributeParent.DisplayName = _attribute.HierarchyName;

					// Attributes are requested with all forms so the replacement carries the
					// qualifiers that the column and search code read.
					PromptAttributeInfos attributes = Kernel.GetHierarchyAttributes(_project, attributeParent, EnumMWSAttributeFormsSetting.MWSAllForms, _prompt, _prompt.ParentDialog);
                    bool found = false;
					for (int i = 0; i < attributes.Count && !found; i++)
					{
						if (attributes.Item(i).AttributeUID == _attribute.AttributeUID)
						{
							_attribute = attributes.Item(i);
							found = true;
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Appends elements without clearing the list, which callers do first. At most one page is
		/// shown, elements already in the selected list are skipped by ElementID, and the first
		/// name becomes the item text with the rest as sub-items.
		/// </summary>
		private void LoadElementsInListView(PromptElementInfos elements)
		{
			_availableListBox.BeginUpdate();

			int n = elements.Count;
			// Trims the extra probe element requested beyond the page size.
			if (n > Kernel.ConfigOptions.PromptElementFetchSize)
                n = Kernel.ConfigOptions.PromptElementFetchSize;

			for (int i = 0; i < n; i++)
			{
				PromptElementInfo element = elements.Item(i);
				bool inList = false;

				//Make sure that it isn't in the selected list
				for (int j = 0; j < _selectedListBox.Items.Count && !inList; j++)
				{
					PromptElementInfo selected = (PromptElementInfo)_selectedListBox.Items[j].Tag;
					if (selected.ElementID == element.ElementID)
					{
						inList = true;
					}
				}
					
				if (!inList)
				{
					ListViewItem li = null;
					if(element.ElementNames.Count > 0)
					{
						li = new ListViewItem(element.ElementNames.Item(0).DisplayName, 0);
					}
					else
					{
						li = new ListViewItem("", 0);
					}
					li.Tag = element;
					for(int j = 1; j < element.ElementNameCount; j++)
					{
						li.SubItems.Add(element.ElementNames.Item(j).DisplayName);
					}
				
					li.ImageIndex = 0;
					_availableListBox.Items.Add(li);
				}
			}

			_availableListBox.EndUpdate();
		}

		/// <summary>
		/// Validates the pattern, which IsSearchTypeValid may rewrite through ref, then searches
		/// from the first page on a worker; an invalid pattern just clears the search box.
		/// </summary>
		private void _findButton_Click(object sender, System.EventArgs e)
		{
			_fetchCount = 0;

            try
			{
				string searchPattern = _searchCombo.Text;

				if (Prompt.IsSearchTypeValid(_attribute, ref searchPattern))
				{
					//Save off that cursor so we can restore it later.
					_cursor = Cursor;
					Cursor = Cursors.WaitCursor;

					//Clear out the contents of the available list
					_availableListBox.Items.Clear();

					//Disable the controls until we are done here.
					EnableControls(false);

					WaitCallback callback = new WaitCallback(SearchElementsAsync);
					ManagedThreadPool.QueueUserWorkItem(callback,searchPattern);

		
					//Add this to the combobox if we didn't select it from the combobox.
					bool inList = false;
					// Adds the typed text to the combo history once; items are only ever added as
					// strings, so the cast holds.
					for (int i = 0; i < _searchCombo.Items.Count && !inList; i++)
					{
						string itemText = (string)_searchCombo.Items[i];
						if (itemText == _searchCombo.Text)
						{
							inList = true;
						}
					}

					if (!inList)
						_searchCombo.Items.Add(_searchCombo.Text);

					
				}
				else
				{
					_searchCombo.Text = "";
				}
			}
			catch(Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);	
			}
		}

		/// <summary>
		/// Shows the wait cursor and disables controls, then loads the first page synchronously;
		/// LoadInitialElements restores both afterwards.
		/// </summary>
		private void PromptElementBrowseDialog_Load(object sender, System.EventArgs e)
		{
			try
			{
				//Save off that cursor so we can restore it later.
				_cursor = Cursor;
				Cursor = Cursors.WaitCursor;

				//Disable the controls until we are done here.
				EnableControls(false);

				LoadForm();
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}

		internal void LoadForm()
		{
			try
			{
				PromptElementInfos elements = GetInitialElementList();
				LoadInitialElements(elements);
			}
			catch (Exception error)
			{
				Utils.DisplayEVRELOROfficeError(error.Message);
			}
		}

		/// <summary>
		/// Worker-thread fetch for Next/Previous. Results and errors are only marshalled while the
		/// dialog is visible, so after it closes they are dropped.
		/// </summary>
		internal void GetNextPreviousElementsAsync(object param)
		{
			PromptElementInfos elements = null;
			try
			{
				ThreadParameters list = (ThreadParameters)param;
				int index = (int)list.Parameters[0];
				string searchPattern = (string)list.Parameters[1];
				elements = _prompt.GetPromptElements(_attribute, null, searchPattern, index, Kernel.ConfigOptions.PromptElementFetchSize + 1);

				object[] args = new object[1];
				args[0] = elements;
				if(Visible)
				{
					// Invoke blocks this worker until the loader finishes on the UI thread.
					Invoke(_uploadElementsDelegate, args);
				}
				
			}
			catch (Exception error)
			{
				if(Visible)
				{
					Invoke(new DelegateFetchError(RestoreAfterFetchError), new object[] { error.Message });
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread after a failed fetch to undo the disabled state and wait cursor
		/// before showing the message.
		/// </summary>
		private void RestoreAfterFetchError(string message)
		{
			EnableControls(true);
			Cursor = _cursor;
			Utils.DisplayEVRELOROfficeError(message);
		}
	
		/// <summary>
		/// Worker-thread search from element 1; it repeats the pattern check on the text handed
		/// over by the Find handler and resets paging to page 0.
		/// </summary>
		internal void SearchElementsAsync(object param)
		{
			PromptElementInfos elements = null;
			_fetchCount = 0;
            
			try
			{
				string searchPattern = (string)param;

				if (Prompt.IsSearchTypeValid(_attribute, ref searchPattern))
				{
					elements = _prompt.GetPromptElements(_attribute, null, searchPattern, 1, Kernel.ConfigOptions.PromptElementFetchSize + 1);

					object[] args = new object[1];
					args[0] = elements;
					if(Visible)
					{
						Invoke(_uploadSearchElementsDelegate, args);
					}
				}
			}
			catch (Exception error)
			{
				if(Visible)
				{
					Invoke(new DelegateFetchError(RestoreAfterFetchError), new object[] { error.Message });
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineVio.PromptElementBrowseDialog));
			this.label1 = new System.Windows.Forms.Label();
			this._availableLabel = new System.Windows.Forms.Label();
			this._selectedLabel = new System.Windows.Forms.Label();
			this._selectedListBox = new System.Windows.Forms.ListView();
			this._colSelectedHeader = new System.Windows.Forms.ColumnHeader();
			this.imgPrompt = new System.Windows.Forms.ImageList(this.components);
			this._availableListBox = new System.Windows.Forms.ListView();
			this._colAvailHeader = new System.Windows.Forms.ColumnHeader();
			this._unselectedButton = new System.Windows.Forms.Button();
			this._selectedButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._OKButton = new System.Windows.Forms.Button();
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._nextButton = new System.Windows.Forms.Button();
			this._previousButton = new System.Windows.Forms.Button();
			this._findButton = new System.Windows.Forms.Button();
			this._searchCombo = new System.Windows.Forms.ComboBox();
			this._findLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this._mozartHelp.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this._mozartHelp.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// _availableLabel
			// 
			this._mozartHelp.SetHelpString(this._availableLabel, resources.GetString("_availableLabel.HelpString"));
			resources.ApplyResources(this._availableLabel, "_availableLabel");
			this._availableLabel.Name = "_availableLabel";
			this._mozartHelp.SetShowHelp(this._availableLabel, ((bool)(resources.GetObject("_availableLabel.ShowHelp"))));
			// 
			// _selectedLabel
			// 
			resources.ApplyResources(this._selectedLabel, "_selectedLabel");
			this._mozartHelp.SetHelpString(this._selectedLabel, resources.GetString("_selectedLabel.HelpString"));
			this._selectedLabel.Name = "_selectedLabel";
			this._mozartHelp.SetShowHelp(this._selectedLabel, ((bool)(resources.GetObject("_selectedLabel.ShowHelp"))));
			// 
			// _selectedListBox
			// 
			this._selectedListBox.AllowDrop = true;
			resources.ApplyResources(this._selectedListBox, "_selectedListBox");
			this._selectedListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this._colSelectedHeader});
			this._selectedListBox.FullRowSelect = true;
			this._mozartHelp.SetHelpString(this._selectedListBox, resources.GetString("_selectedListBox.HelpString"));
			this._selectedListBox.LargeImageList = this.imgPrompt;
			this._selectedListBox.Name = "_selectedListBox";
			this._mozartHelp.SetShowHelp(this._selectedListBox, ((bool)(resources.GetObject("_selectedListBox.ShowHelp"))));
			this._selectedListBox.SmallImageList = this.imgPrompt;
			this._selectedListBox.StateImageList = this.imgPrompt;
			this._selectedListBox.UseCompatibleStateImageBehavior = false;
			this._selectedListBox.View = System.Windows.Forms.View.Details;
			this._selectedListBox.DoubleClick += new System.EventHandler(this._selectedListBox_DoubleClick);
			this._selectedListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragDrop);
			this._selectedListBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._selectedListBox_ColumnClick);
			this._selectedListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragEnter);
			this._selectedListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._selectedListBox_KeyDown);
			this._selectedListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._selectedListBox_ItemDrag);
			// 
			// _colSelectedHeader
			// 
			resources.ApplyResources(this._colSelectedHeader, "_colSelectedHeader");
			// 
			// imgPrompt
			// 
			this.imgPrompt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgPrompt.ImageStream")));
			this.imgPrompt.TransparentColor = System.Drawing.Color.Transparent;
			this.imgPrompt.Images.SetKeyName(0, "");
			this.imgPrompt.Images.SetKeyName(1, "");
			this.imgPrompt.Images.SetKeyName(2, "");
			this.imgPrompt.Images.SetKeyName(3, "");
			this.imgPrompt.Images.SetKeyName(4, "");
			// 
			// _availableListBox
			// 
			this._availableListBox.AllowDrop = true;
			resources.ApplyResources(this._availableListBox, "_availableListBox");
			this._availableListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this._colAvailHeader});
			this._availableListBox.FullRowSelect = true;
			this._mozartHelp.SetHelpString(this._availableListBox, resources.GetString("_availableListBox.HelpString"));
			this._availableListBox.LargeImageList = this.imgPrompt;
			this._availableListBox.Name = "_availableListBox";
			this._mozartHelp.SetShowHelp(this._availableListBox, ((bool)(resources.GetObject("_availableListBox.ShowHelp"))));
			this._availableListBox.SmallImageList = this.imgPrompt;
			this._availableListBox.StateImageList = this.imgPrompt;
			this._availableListBox.UseCompatibleStateImageBehavior = false;
			this._availableListBox.View = System.Windows.Forms.View.Details;
			this._availableListBox.DoubleClick += new System.EventHandler(this._availableListBox_DoubleClick);
			this._availableListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragDrop);
			this._availableListBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this._availableListBox_ColumnClick);
			this._availableListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragEnter);
			this._availableListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._availableListBox_KeyDown);
			this._availableListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._availableListBox_ItemDrag);
			// 
			// _colAvailHeader
			// 
			resources.ApplyResources(this._colAvailHeader, "_colAvailHeader");
			// 
			// _unselectedButton
			// 
			resources.ApplyResources(this._unselectedButton, "_unselectedButton");
			this._mozartHelp.SetHelpString(this._unselectedButton, resources.GetString("_unselectedButton.HelpString"));
			this._unselectedButton.Name = "_unselectedButton";
			this._mozartHelp.SetShowHelp(this._unselectedButton, ((bool)(resources.GetObject("_unselectedButton.ShowHelp"))));
			this._unselectedButton.Click += new System.EventHandler(this.UnselectedButton_Click);
			// 
			// _selectedButton
			// 
			resources.ApplyResources(this._selectedButton, "_selectedButton");
			this._mozartHelp.SetHelpString(this._selectedButton, resources.GetString("_selectedButton.HelpString"));
			this._selectedButton.Name = "_selectedButton";
			this._mozartHelp.SetShowHelp(this._selectedButton, ((bool)(resources.GetObject("_selectedButton.ShowHelp"))));
			this._selectedButton.Click += new System.EventHandler(this.SelectedButton_Click);
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._mozartHelp.SetHelpString(this._cancelButton, resources.GetString("_cancelButton.HelpString"));
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// _OKButton
			// 
			resources.ApplyResources(this._OKButton, "_OKButton");
			this._mozartHelp.SetHelpString(this._OKButton, resources.GetString("_OKButton.HelpString"));
			this._OKButton.Name = "_OKButton";
			this._mozartHelp.SetShowHelp(this._OKButton, ((bool)(resources.GetObject("_OKButton.ShowHelp"))));
			this._OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// _nextButton
			// 
			resources.ApplyResources(this._nextButton, "_nextButton");
			this._mozartHelp.SetHelpString(this._nextButton, resources.GetString("_nextButton.HelpString"));
			this._nextButton.Name = "_nextButton";
			this._mozartHelp.SetShowHelp(this._nextButton, ((bool)(resources.GetObject("_nextButton.ShowHelp"))));
			this._nextButton.Click += new System.EventHandler(this.NextButton_Click);
			// 
			// _previousButton
			// 
			resources.ApplyResources(this._previousButton, "_previousButton");
			this._mozartHelp.SetHelpString(this._previousButton, resources.GetString("_previousButton.HelpString"));
			this._previousButton.Name = "_previousButton";
			this._mozartHelp.SetShowHelp(this._previousButton, ((bool)(resources.GetObject("_previousButton.ShowHelp"))));
			this._previousButton.Click += new System.EventHandler(this.PreviousButton_Click);
			// 
			// _findButton
			// 
			resources.ApplyResources(this._findButton, "_findButton");
			this._mozartHelp.SetHelpString(this._findButton, resources.GetString("_findButton.HelpString"));
			this._findButton.Name = "_findButton";
			this._mozartHelp.SetShowHelp(this._findButton, ((bool)(resources.GetObject("_findButton.ShowHelp"))));
			this._findButton.Click += new System.EventHandler(this._findButton_Click);
			// 
			// _searchCombo
			// 
			resources.ApplyResources(this._searchCombo, "_searchCombo");
			this._mozartHelp.SetHelpString(this._searchCombo, resources.GetString("_searchCombo.HelpString"));
			this._searchCombo.Name = "_searchCombo";
			this._mozartHelp.SetShowHelp(this._searchCombo, ((bool)(resources.GetObject("_searchCombo.ShowHelp"))));
			// 
			// _findLabel
			// 
			resources.ApplyResources(this._findLabel, "_findLabel");
			this._findLabel.Name = "_findLabel";
			this._mozartHelp.SetShowHelp(this._findLabel, ((bool)(resources.GetObject("_findLabel.ShowHelp"))));
			// 
			// PromptElementBrowseDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._findButton);
			this.Controls.Add(this._searchCombo);
			this.Controls.Add(this._findLabel);
			this.Controls.Add(this._previousButton);
			this.Controls.Add(this._nextButton);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._OKButton);
			this.Controls.Add(this._unselectedButton);
			this.Controls.Add(this._selectedButton);
			this.Controls.Add(this._selectedLabel);
			this.Controls.Add(this._selectedListBox);
			this.Controls.Add(this._availableListBox);
			this.Controls.Add(this._availableLabel);
			this.Controls.Add(this.label1);
			this.HelpButton = true;
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptElementBrowseDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.PromptElementBrowseDialog_Load);
			this.SizeChanged += new System.EventHandler(this.PromptElementBrowseDialog_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
