/*
 * Lets the user choose a prompt output level and, for the attribute level, build a list of
 * attributes by browsing project folders on a server, then hands the result back through
 * MetricAnswer. Folder queries run on ManagedThreadPool work items and marshal results back with
 * Invoke through the delegates built in the constructor, so list and combo changes happen only on
 * the UI thread. _drillList and _drillPathCombo form a parallel stack of folders, root first, that
 * drill down, drill up, path picks and searches all push, pop or read. Initialize must run before
 * the form loads, because the Load handler starts LoadFormAsync, which reads _project. Controls
 * are disabled while a query is in flight and re-enabled by the upload method that receives its
 * result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using MozartAddIn.EVRELORWebServices; 
using BelraBex;

namespace MineVio
{
	/// <summary>
	/// Modal dialog; the caller checks DialogResult, and on OK reads MetricAnswer, which
	/// _okButton_Click fills from the radio buttons and the selected list.
	/// </summary>
	internal class PromptLevelDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.HelpProvider _mozartHelp;
		private System.Windows.Forms.RadioButton _radioNone;
		private System.Windows.Forms.RadioButton _radioMetricLevel;
		private System.Windows.Forms.RadioButton _radioReportLevel;
		private System.Windows.Forms.RadioButton _radioAttributeLevel;
		private System.Windows.Forms.Button _drillUpButton;
		private ImageCombo _drillPathCombo;
		private System.Windows.Forms.Button _findButton;
		private System.Windows.Forms.ComboBox _searchCombo;
		private System.Windows.Forms.Label _findLabel;
		private System.Windows.Forms.ListView _availableListBox;
		private System.Windows.Forms.ColumnHeader _colAvailHeader;
		private System.Windows.Forms.ListView _selectedListBox;
		private System.Windows.Forms.ColumnHeader _colSelectedHeader;
		private System.Windows.Forms.Button _unselectedButton;
		private System.Windows.Forms.Button _selectedButton;
		private System.Windows.Forms.Label _selectedLabel;
		private System.Windows.Forms.Label _availableLabel;
		private System.Windows.Forms.Button _cancelButton;
		private System.Windows.Forms.Button _okButton;
		private System.Windows.Forms.ImageList _imgPrompt;		
		private BelraBex.Project _project;
		private BelraBex.PromptMetricAnswer _metricAnswer;
		/// <summary>
		/// Stack of folders matching _drillPathCombo item for item: entry i is the folder shown at
		/// combo index i, and the last entry is the folder the available list currently shows and
		/// that Find searches.
		/// </summary>
		private ArrayList _drillList = new ArrayList();
		/// <summary>
		/// True only while the user is working the path combo (set by Enter and Click, cleared by
		/// Leave); code clears it before setting SelectedIndex itself, so that change does not
		/// trigger a drill.
		/// </summary>
		private bool _drillPathIsSelected;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Each delegate wraps a UI-thread method that receives results from a background query via
		/// Invoke.
		/// </summary>
		private DelegateUploadFolders _uploadInitialFoldersDelegate;
		private DelegateUploadFolderObjects _uploadObjectsDelegate;
		private DelegateUploadObjects _uploadDrillUpDelegate;
		private DelegateUploadObjects _uploadSearchObjectDelegate;
		internal delegate void DelegateUploadFolders(BelraBex.Folder schemaFolder, BelraBex.Folder attributeFolder, BelraBex.ObjectInfos objectInfos);
		internal delegate void DelegateUploadFolderObjects(BelraBex.Folder folder, BelraBex.ObjectInfos objectInfos);
		internal delegate void DelegateUploadObjects(BelraBex.ObjectInfos objectInfos);


        /// <summary>
        /// Cursor saved by EnableControls(false) and restored by EnableControls(true).
        /// </summary>
        private Cursor _cursor;

		internal PromptLevelDialog()
		{
			InitializeComponent();
			// The dialog works on its own answer instance, so a fresh one exists even if
			// Initialize is never called.
			_metricAnswer = new BelraBex.PromptMetricAnswer();
			_uploadInitialFoldersDelegate = new DelegateUploadFolders(LoadInitialAvailableListBox);
			_uploadObjectsDelegate = new DelegateUploadFolderObjects(LoadObjects);
			_uploadDrillUpDelegate = new DelegateUploadObjects(UploadDrillUpObjects);
			_uploadSearchObjectDelegate = new DelegateUploadObjects(UploadSearchObjects);
		}

		internal BelraBex.PromptMetricAnswer MetricAnswer
		{
			get
			{
				return _metricAnswer;
			}
		}

		/// <summary>
		/// Failures are logged rather than thrown, so the dialog can still open after a failed
		/// copy.
		/// </summary>
		internal void Initialize(BelraBex.Project project, BelraBex.PromptMetricAnswer metricAnswer)
		{
			try
			{
				_project = project;
				metricAnswer.Copy(_metricAnswer);
			}
			catch(Exception err)
			{ 
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.PromptLevelDialog", err.Message);
            }
		}

		/// <summary>
		/// Called by the radio buttons: only the attribute level turns the attribute controls on.
		/// Items get SystemColors.Control as their background when disabled, so both lists look
		/// greyed out.
		/// </summary>
		internal void EnableAttributeControls(bool enable)
		{
			_availableListBox.Enabled = enable;
			for (int i = 0; i < _availableListBox.Items.Count; i++)
			{
				if(_availableListBox.Enabled)
				{
					_availableListBox.Items[i].BackColor = _availableListBox.BackColor;
				}
				else
				{
					_availableListBox.Items[i].BackColor = SystemColors.Control;
				}
			}

			_selectedListBox.Enabled = enable;
			for (int i = 0; i < _selectedListBox.Items.Count; i++)
			{
				if(_selectedListBox.Enabled)
				{
					_selectedListBox.Items[i].BackColor = _selectedListBox.BackColor;
				}
				else
				{
					_selectedListBox.Items[i].BackColor = SystemColors.Control;
				}
			}

			_selectedButton.Enabled = enable;
			_unselectedButton.Enabled = enable;
			_findButton.Enabled = enable;
			_drillPathCombo.Enabled = enable;
			_searchCombo.Enabled = enable;
			// Drill up needs a parent: with only the root in the path combo there is nowhere to go
			// up to.
			if(_drillPathCombo.Items.Count > 1)
			{
				_drillUpButton.Enabled = enable;
			}
			else
			{
				_drillUpButton.Enabled = false;
			}
		}

		/// <summary>
		/// UI-thread end of LoadFormAsync. It rebuilds the path from scratch and must repeat the
		/// same access check that LoadFormAsync used, so that the path matches the folder whose
		/// contents arrive in objectInfos.
		/// </summary>
		internal void LoadInitialAvailableListBox(BelraBex.Folder schemaFolder, BelraBex.Folder attributeFolder, BelraBex.ObjectInfos objectInfos)
		{
			try
			{			

				EnableControls(true);
				_drillPathCombo.Items.Clear();
				_drillList.Clear();
				// Add root to drill combo and stack
				_drillPathCombo.Items.Add(new ImageComboItem(_project.RootFolder.ObjectName, 6));
				_drillList.Add(_project.RootFolder);
				// Make sure the user has permission to browse the attributes
				if((attributeFolder.Access.IndexOf(
						Utils.GetEVRELOROfficeString("MOZ_ACCESS_BROWSE"))>=0) ||
					(attributeFolder.Access.IndexOf(
						Utils.GetEVRELOROfficeString("MOZ_ACCESS_FULL_CONTROL"))>=0) ||
					(attributeFolder.Access.IndexOf(
						Utils.GetEVRELOROfficeString("MOZ_ACCESS_MODIFY"))>=0) ||
					(attributeFolder.Access.IndexOf(
						Utils.GetEVRELOROfficeString("MOZ_ACCESS_VIEW"))>=0))
				{
					// Schema and attribute folders are pushed in that order on both the combo and
					// _drillList, keeping the two aligned at three entries.
					_drillPathCombo.Items.Add(new ImageComboItem(schemaFolder.ObjectName, 5));
					_drillList.Add(schemaFolder);
					LoadObjectsInListBox(objectInfos);				

					// Add the initial Attributes folder to drill combo and stack
					_drillPathCombo.Items.Add(new ImageComboItem(attributeFolder.ObjectName, 5));
					_drillPathIsSelected = false;
					_drillPathCombo.SelectedIndex = _drillPathCombo.Items.Count - 1;
					_drillList.Add(attributeFolder);
					// Enable the drill up button, since we've drilled down one level
					_drillUpButton.Enabled = true;

				}
				else
				{
					// If we can't browse Attributes, just load all the results
					LoadObjectsInListBox(objectInfos);
					// Only the root is in the path here, so index 0 is selected.
					_drillPathCombo.SelectedIndex = _drillPathCombo.Items.Count - 1;
					// The drill up button should be disabled for this case
					_drillUpButton.Enabled = false;
				}

				// Set controls accordingly
				switch(_metricAnswer.OutputLevel)
				{
					case EnumMOIPromptOutputLevel.MOIOutputLevelNone:
						_radioNone.Checked = true;
						break;
					case EnumMOIPromptOutputLevel.MOIOutputLevelMetric:
						_radioMetricLevel.Checked = true;
						break;
					case EnumMOIPromptOutputLevel.MOIOutputLevelReport:
						_radioReportLevel.Checked = true;
						break;
					case EnumMOIPromptOutputLevel.MOIOutputLevelAttribute:
						_radioAttributeLevel.Checked = true;
						// Restores a previous attribute answer: those items already carry
						// PromptAttributeInfo tags, which is what _okButton_Click expects of every
						// item in the selected list.
						for(int i = 0; i < _metricAnswer.Attributes.Count; i++)
						{
							BelraBex.PromptAttributeInfo attribute = _metricAnswer.Attributes.Item(i);
							ListViewItem item =
								new ListViewItem(attribute.DisplayName, 0);
							item.Tag = attribute;
							item.ImageIndex = 2;
							_selectedListBox.Items.Add(item);
						}
						break;
				}
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.LoadInitialAvailableListBox", err.Message);
			}
		}

		/// <summary>
		/// UI-thread end of DrillDownAsync: shows the folder's contents and pushes the folder onto
		/// both the combo and _drillList. If objectInfos is null, the old list stays but the path
		/// still advances.
		/// </summary>
		internal void LoadObjects(BelraBex.Folder folder, BelraBex.ObjectInfos objectInfos)
		{
			try
			{
				EnableControls(true);
				if (objectInfos != null)
				{
					// Results were retrieved, so load them
					LoadObjectsInListBox(objectInfos);
				}
				
				// Add the folder path combo
				int index = _drillPathCombo.Items.Add(new ImageComboItem(folder.ObjectName, 5));
				// Need to make this false, otherwise the drillpath combo will do a
				// drilldown
				_drillPathIsSelected = false;
				// Set the combo to the new path
				_drillPathCombo.SelectedIndex = index;
				// Enable the drill up button, since we've drilled down one level
				_drillUpButton.Enabled = true;
				// Add folder to the drillPath stack
				_drillList.Add(folder);
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.PromptLevelDialog.LoadObjects", err.Message);
			}
		}

		/// <summary>
		/// Builds a server search for attributes and subfolders directly in one folder. For
		/// textRestriction "sales", a second restriction with pattern "*sales*" is added and the
		/// wildcard flag set; null or empty text means a plain folder browse. Returns null if the
		/// query throws; callers treat null as "no results to load".
		/// </summary>
		private BelraBex.ObjectInfos GetFolderContents(string folderID, string textRestriction)
		{
			BelraBex.ObjectInfos objectInfos = null;
			try
			{
				// Retrieve the Objects in the selected folder
				// Set up common restrictions
				BelraBex.Restrictions restrictions = new BelraBex.Restrictions();
				BelraBex.Restriction restriction = new BelraBex.Restriction();
				restriction.Flag = EnumMWSSearchRestriction.MWSFolderID;
				restriction.Value = folderID;
				restrictions.Add(restriction);

				// Add the text restriction, if any
				if(textRestriction != null && textRestriction.Length > 0)
				{
					BelraBex.Restriction nameRestrction = new BelraBex.Restriction();
					nameRestrction.Flag = EnumMWSSearchRestriction.MWSNamePattern;
					nameRestrction.Value = "*" + textRestriction + "*";
					restrictions.Add(nameRestrction);
				}

				// We are only looking for these two objects in this dialog
				BelraBex.ObjectTypes objTypes = new BelraBex.ObjectTypes();
				objTypes.Add(EnumMWSObjectType.MWSAttribute);
				objTypes.Add(EnumMWSObjectType.MWSFolder);

				// Create a flag to specify the search performed
				EnumMWSSearchFlags flags = EnumMWSSearchFlags.MWSFolderBrowseStyle;
				if(textRestriction != null && textRestriction.Length > 0)
				{
					flags |= EnumMWSSearchFlags.MWSNameWildCard;
				}

				objectInfos = BelraBex.Kernel.FindObjects(this, _project, restrictions, objTypes, flags);
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.PromptLevelDialog.GetFolderContents", err.Message);
			}
			return objectInfos;
		}

		private void LoadObjectsInListBox(BelraBex.ObjectInfos objectInfos)
		{
			// The list is cleared even when objectInfos is null, so a failed load leaves it empty.
			_availableListBox.Items.Clear();
			
			if (objectInfos != null)
			{
				// Add each result to the available list box
				_availableListBox.BeginUpdate();
				for (int i = 0;i < objectInfos.Count; i++)
				{
					BelraBex.ObjectInfo objectInfo = objectInfos.Item(i);
					// Hidden objects never reach the list.
					if(!objectInfo.IsHidden)
					{
						ListViewItem item =
							new ListViewItem(objectInfo.ObjectName, 0);
						item.Tag = objectInfo;
						// The image index doubles as the item's kind:
						// _availableListBox_DoubleClick switches on 2 and 5 to decide between
						// selecting and drilling down.
						switch(objectInfo.Type)
						{
							case EnumMWSObjectType.MWSFolder:
								item.ImageIndex = 5;
								break;
							case EnumMWSObjectType.MWSAttribute:
								item.ImageIndex = 2;
								break;
							default:
								item.ImageIndex = 0;
								break;
						}
						_availableListBox.Items.Add(item);
					}
				}
				_availableListBox.EndUpdate();
			}
		}

		/// <summary>
		/// Only the first selected item is drilled into; the caller has already disabled the
		/// controls, and LoadObjects re-enables them.
		/// </summary>
		private void DrillDownFolder()
		{
            BelraBex.ObjectInfo selectedObject = 
				(BelraBex.ObjectInfo)_availableListBox.SelectedItems[0].Tag;
			// Async thread to do the drilldown
			WaitCallback wc = new WaitCallback(DrillDownAsync);
			ManagedThreadPool.QueueUserWorkItem(wc, selectedObject);
		}

		/// <summary>
		/// Runs on a pool thread. Invoke is skipped once the form is hidden, so results that arrive
		/// after the dialog closes are dropped.
		/// </summary>
		internal void DrillDownAsync(object param)
		{
			try
			{
				BelraBex.ObjectInfo objectInfo = (BelraBex.ObjectInfo)param;
				// Get the contents of the selected folder
				BelraBex.ObjectInfos objectInfos = 
					GetFolderContents(objectInfo.ObjectID, null);
				object[] inputs = new object[2];
				inputs[0] = objectInfo;
				inputs[1] = objectInfos;
				if(this.Visible)
				{
					this.Invoke(_uploadObjectsDelegate, inputs);
				}
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.DrillDownAsync", err.Message);
			}
		}

		/// <summary>
		/// Loops until the available list has no selection left: each attribute is removed (which
		/// drops it from SelectedIndices), and any other item is deselected, so every pass shrinks
		/// the selection and the loop ends. The same ListViewItem object moves across with its tag
		/// replaced by a PromptAttributeInfo.
		/// </summary>
		private void MoveAvailableToSelected()
		{
			try
			{
				int y = 0;
				int i = 0;
				_availableListBox.BeginUpdate();
				_selectedListBox.BeginUpdate();
				while (_availableListBox.SelectedIndices.Count > 0)
				{
					// y keeps the index of the last item handled, used below to keep the cursor
					// near where the user was.
					y = _availableListBox.SelectedIndices[0];
					ListViewItem availLabel =
						_availableListBox.Items[y];
					BelraBex.ObjectInfo objectInfo;
					objectInfo = (BelraBex.ObjectInfo) availLabel.Tag;
					// Only move Objects that are attributes
					if(objectInfo.Type == EnumMWSObjectType.MWSAttribute)
					{
						// Convert the info to a PromptAttributeInfo
						BelraBex.PromptAttributeInfo promptAttributeInfo;
						promptAttributeInfo = ConvertObjectInfoToAttributeInfo(objectInfo);
						availLabel.Tag = promptAttributeInfo;
						// Remove from available list
						_availableListBox.Items.RemoveAt(y);
						// Add to selected list
						_selectedListBox.Items.Add(availLabel);
					}
					else
					{
						availLabel.Selected = false;
					}
				}
				this.ActiveControl = _selectedListBox;
				// Leaves exactly one item selected in the target list, its first.
				if(_selectedListBox.Items.Count > 0)
				{
					// Unselect all items in selected list box except 
					// the first item
					_selectedListBox.Items[0].Selected = true;
					for (i = 1; i < _selectedListBox.Items.Count; i++)
					{
						_selectedListBox.Items[i].Selected = false;
					}
				}
				this.ActiveControl = _availableListBox;
				i = 0; 
				for(; i < _availableListBox.Items.Count; i++)
				{
					_availableListBox.Items[i].Selected = false;
				}
				// Selects the item that slid into the vacated slot, or the last item if the slot
				// ran off the end. Example: five items, index 4 moved, four remain, so y=4 is out
				// of range and index 3 is selected.
				if(_availableListBox.Items.Count > 0)
				{
					if(y < _availableListBox.Items.Count)
					{
						_availableListBox.Items[y].Selected = true;
					}
					else
					{
						_availableListBox.Items[_availableListBox.Items.Count - 1].Selected = true;
					}
				}

			}
			catch(Exception err)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(err.Message);
			}
			finally
			{
				_selectedListBox.EndUpdate();
				_selectedListBox.Refresh();
				_availableListBox.EndUpdate();
				_availableListBox.Refresh();
				_availableListBox.TabStop = true;
				this.ActiveControl = _availableListBox;
			}
		}

		private BelraBex.PromptAttributeInfo ConvertObjectInfoToAttributeInfo(BelraBex.ObjectInfo objectInfo)
		{
			BelraBex.PromptAttributeInfo promptAttributeInfo = new BelraBex.PromptAttributeInfo();
			promptAttributeInfo.AttributeUID = objectInfo.ObjectID;
			promptAttributeInfo.DisplayName = objectInfo.ObjectName;
			// Attribute object type in schema
			promptAttributeInfo.Type = "12";
			promptAttributeInfo.FolderID = objectInfo.FolderID;
			return promptAttributeInfo;
		}


		/// <summary>
		/// Same selection loop as MoveAvailableToSelected; removed items are discarded, not
		/// returned to the available list, which is refilled only by folder queries.
		/// </summary>
		private void RemoveSelectedItems()
		{
			try
			{
				int i;
				int index = 0;
				_selectedListBox.BeginUpdate();
				while (_selectedListBox.SelectedIndices.Count > 0)
				{
					index = _selectedListBox.SelectedIndices[0];
					// Remove from selected list
					_selectedListBox.Items.RemoveAt(index);
				}
				this.ActiveControl = _selectedListBox;
				for (i = 0; i < _selectedListBox.Items.Count; i++)
				{
					_selectedListBox.Items[i].Selected = false;
				}
				// Select the item at the same index to the messaging proceeds on to that item
				if(_selectedListBox.Items.Count > 0)
				{
					if(index < _selectedListBox.Items.Count)
					{
						_selectedListBox.Items[index].Selected = true;
					}
					else
					{
						_selectedListBox.Items[_selectedListBox.Items.Count-1].Selected = true;
					}
				}
				_selectedListBox.EndUpdate();
				_selectedListBox.Update();
				this.ActiveControl = _selectedListBox;
			}
			catch(Exception err)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(err.Message);
				_selectedListBox.EndUpdate();
			}
		}

		/// <summary>
		/// Controls stay disabled until LoadFormAsync's result is delivered to
		/// LoadInitialAvailableListBox.
		/// </summary>
		private void PromptLevelDialog_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Disable all controls until the query has finished
				EnableControls(false);
				WaitCallback wc = new WaitCallback(LoadFormAsync);
				ManagedThreadPool.QueueUserWorkItem(wc);
			}
			catch(Exception err)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(err.Message);
			}
		}

		/// <summary>
		/// Toggles only the buttons and lists that a running query could conflict with; the radio
		/// buttons, search box and path combo are not touched here.
		/// </summary>
		private void EnableControls(bool enable)
		{
			_cancelButton.Enabled = enable;
			_okButton.Enabled = enable;
            _availableListBox.Enabled = enable;
            if (enable)
            {
                this.Cursor = _cursor;
				if(_drillPathCombo.Items.Count > 1)
					_drillUpButton.Enabled = true;
				else
					_drillUpButton.Enabled = false;
            }
            else
            {
                // The check keeps a second disable from overwriting the saved cursor with the wait
                // cursor: if two disables occur before an enable, the first one's saved cursor is
                // what gets restored.
                if (this.Cursor != Cursors.WaitCursor)
                {
                    _cursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                }
            }
            _selectedListBox.Enabled = enable;
		}

		/// <summary>
		/// Runs on a pool thread. The attribute folder's Access string is searched for any of four
		/// localized access names; if one is present its contents are listed, otherwise the project
		/// root is listed instead.
		/// </summary>
		internal void LoadFormAsync(object param)
		{
			try
			{
				// Retrieve the project's schema folders
				BelraBex.Folder schemaFolder = 
					Kernel.GetProjectFolder(_project,EnumMWSProjectFolder.MWSSchemaObjectsFolder);
				BelraBex.Folder attributeFolder = 
					Kernel.GetProjectFolder(_project,EnumMWSProjectFolder.MWSSchemaAttributesFolder);
				
				BelraBex.ObjectInfos objectInfos = null;
				// Make sure the user has permission to browse the attributes
				if((attributeFolder.Access.IndexOf(
					Utils.GetEVRELOROfficeString("MOZ_ACCESS_BROWSE"))>=0) ||
					(attributeFolder.Access.IndexOf(
					Utils.GetEVRELOROfficeString("MOZ_ACCESS_FULL_CONTROL"))>=0) ||
					(attributeFolder.Access.IndexOf(
					Utils.GetEVRELOROfficeString("MOZ_ACCESS_MODIFY"))>=0) ||
					(attributeFolder.Access.IndexOf(
					Utils.GetEVRELOROfficeString("MOZ_ACCESS_VIEW"))>=0))
				{
					objectInfos = GetFolderContents(attributeFolder.ObjectID, null);
				}
				else
				{
					// If we can't browse Attributes, just load all the results
					objectInfos = GetFolderContents(_project.RootFolderID, null);
				}

				// Upload the results back to the dialog instance
				object[] inputs = new object[3];
				// The order of these three entries must match the parameters of
				// DelegateUploadFolders.
				inputs[0] = schemaFolder;
				inputs[1] = attributeFolder;
				inputs[2] = objectInfos;
				if(this.Visible)
				{
					this.Invoke(_uploadInitialFoldersDelegate, inputs);
				}
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.LoadFormAsync", err.Message);
			}
		}

		private void _radioReportLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAttributeControls(false);
		}

		private void _radioNone_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAttributeControls(false);
		}

		private void _radioMetricLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAttributeControls(false);
		}

		private void _radioAttributeLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAttributeControls(true);
		}

		private void _selectedButton_Click(object sender, System.EventArgs e)
		{
			MoveAvailableToSelected();
		}

		private void _unselectedButton_Click(object sender, System.EventArgs e)
		{
			RemoveSelectedItems();
		}

		/// <summary>
		/// The first three levels are exclusive else-if branches; the attribute level is checked
		/// separately and also replaces the stored attributes with the selected list, in list
		/// order.
		/// </summary>
		private void _okButton_Click(object sender, System.EventArgs e)
		{
			if(_radioNone.Checked)
			{
				_metricAnswer.OutputLevel = BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelNone;
			}
			else if(_radioMetricLevel.Checked)
			{
				_metricAnswer.OutputLevel = BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelMetric;
			}
			else if (_radioReportLevel.Checked)
			{
				_metricAnswer.OutputLevel = BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelReport;
			}
			
			if(_radioAttributeLevel.Checked)
			{
				_metricAnswer.OutputLevel = BelraBex.EnumMOIPromptOutputLevel.MOIOutputLevelAttribute;
				_metricAnswer.Attributes.Clear();
				for(int i = 0; i < _selectedListBox.Items.Count; i++)
				{
					ListViewItem item = _selectedListBox.Items[i];
					// Every item in the selected list is expected to carry a PromptAttributeInfo
					// tag, set either on load or by MoveAvailableToSelected.
					BelraBex.PromptAttributeInfo attribute =
						(BelraBex.PromptAttributeInfo) item.Tag;
					_metricAnswer.Attributes.Add(attribute);
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void _drillUpButton_Click(object sender, System.EventArgs e)
		{
			// Disable all controls until the query has finished
			EnableControls(false);
			// Clear the search text
			_searchCombo.Items.Clear();
			_searchCombo.Text = "";
			// Get rid of the current folder
			_drillList.RemoveAt(_drillList.Count - 1);
			// Enumerator over only the last element, used to peek at the new top without removing
			// it.
			IEnumerator it = _drillList.GetEnumerator(_drillList.Count-1, 1);
			// Load the parent folder
			if (it.MoveNext() == true) 
			{
				BelraBex.ObjectInfo folder = (BelraBex.ObjectInfo)it.Current; 
				WaitCallback wc = new WaitCallback(DrillUpAsync);
				ManagedThreadPool.QueueUserWorkItem(wc, folder.ObjectID);
			}
			else
			{
				// With nothing left to show, the combo entry is still removed and controls
				// re-enabled, without loading a list.
				UploadDrillUpObjects(null);
			}
		}

		/// <summary>
		/// Controls are disabled first; only the folder branch leaves them disabled, since
		/// DrillDownFolder's result re-enables them.
		/// </summary>
		private void _availableListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// Disable all controls until the query has finished
			EnableControls(false);
			// Clear the search text
			_searchCombo.Items.Clear();
			_searchCombo.Text = "";
			if (_availableListBox.SelectedItems.Count > 0)
			{
				switch(_availableListBox.SelectedItems[0].ImageIndex)
				{
					case 2:
						// Attribute image
						MoveAvailableToSelected();
						// There are no 'queries' here, so reenable controls
						EnableControls(true);
						break;
					case 5:
						// Folder image
						DrillDownFolder();
						break;
					default:
						// There are no 'queries' here, so reenable controls
						EnableControls(true);
						break;
				}
			}
		}

		private void _selectedListBox_DoubleClick(object sender, System.EventArgs e)
		{
			RemoveSelectedItems();
		}

		/// <summary>
		/// Searches within the folder at the top of _drillList, not the whole project; an empty
		/// search box gives a plain browse of that folder.
		/// </summary>
		private void _findButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Disable all controls until the query has finished
				EnableControls(false);

				string text = _searchCombo.Text;
				_availableListBox.Items.Clear();
				
				BelraBex.ObjectInfo folder = (BelraBex.ObjectInfo)_drillList[_drillList.Count - 1];         
				BelraBex.ThreadParameters asyncParams = new BelraBex.ThreadParameters();
				asyncParams.Parameters.Add(folder.ObjectID);
				asyncParams.Parameters.Add(text);
				WaitCallback wc = new WaitCallback(SearchAsync);
				ManagedThreadPool.QueueUserWorkItem(wc, asyncParams);
				// Add the current value if it doesn't already exist in 
				// the combo's data
				bool found = false;
				// Exact, case-sensitive match, so "Sales" and "sales" both end up in the history.
				for(int i = 0;i < _searchCombo.Items.Count && !found; i++)
				{
					string item = (string)_searchCombo.Items[i];
					if(item == _searchCombo.Text)
					{
						found = true;
					}
				}
				if(!found)
				{
					_searchCombo.Items.Add(_searchCombo.Text);
				}
			}
			catch(Exception err)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(err.Message);
			}
		}

		/// <summary>
		/// Shared by Find and path-combo navigation; a null second parameter means no name filter.
		/// </summary>
		internal void SearchAsync(object inputParam)
		{
			try
			{
				BelraBex.ThreadParameters asyncParams = (BelraBex.ThreadParameters) inputParam;
				string folderID = (string)asyncParams.Parameters[0];
				string textRestriction = null;
				if(asyncParams.Parameters[1] != null)
				{
					textRestriction = (string)asyncParams.Parameters[1];
				}
				BelraBex.ObjectInfos objectInfos = GetFolderContents(folderID,
					textRestriction);

				object[] inputs = new object[1];
				inputs[0] = objectInfos;
				if(this.Visible)
				{
					this.Invoke(_uploadSearchObjectDelegate, inputs);
				}
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.SearchAsync", err.Message);
			}
		}

		/// <summary>
		/// Acts on the current selection of the available list rather than on the dropped data;
		/// ItemDrag selects the dragged item so that it is included.
		/// </summary>
		private void _selectedListBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// When we recieve the drop, move a selection from available to selected
			MoveAvailableToSelected();
		}

		/// <summary>
		/// Accepts only ListViewItems dragged out of the available list, found by the source
		/// control's Name, so drops from the selected list onto itself are refused.
		/// </summary>
		private void _selectedListBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			bool bAllowMove = false;

			// First make sure that the drag object is a ListViewItem 
			object data = e.Data.GetData(System.Windows.Forms.DataFormats.Serializable);
			if (data != null && data.GetType() 
				== typeof(System.Windows.Forms.ListViewItem))
			{
				ListViewItem item = (ListViewItem)e.Data.GetData(
					"System.Windows.Forms.ListViewItem");
				// If it is a ListViewItem, see if it comes from the 
				// _availableListBox
				if (item.ListView.Name == "_availableListBox")
				{
					bAllowMove = true;
				}
			}

			// If the drag object is a ListViewItem from the 
			// _availableListBox, we allow the move, and set 
			// the DragDropEffects property to All
			if ( bAllowMove )
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void _selectedListBox_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Without this, dragging an unselected item would move whatever was selected before.
			ListViewItem lvi = (ListViewItem)e.Item;
			// Select the item being dragged, otherwise we will only drag
			// a preselected item
			lvi.Selected = true;
			_selectedListBox.DoDragDrop(e.Item, DragDropEffects.All);
		}

		private void _selectedListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				_unselectedButton_Click(sender, e);
			}
		}

		private void _availableListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				_selectedButton_Click(sender, e);
			}
		}

		private void _availableListBox_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem lvi = (ListViewItem)e.Item;
			// Select the item being dragged, otherwise we will only drag
			// a preselected item
			lvi.Selected = true;
			_availableListBox.DoDragDrop(e.Item, DragDropEffects.All);
		}

		/// <summary>
		/// Mirror of the drop on the selected list: the dropped items are just removed from the
		/// selection.
		/// </summary>
		private void _availableListBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			RemoveSelectedItems();
		}

		private void _availableListBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			bool bAllowMove = false;

			// First make sure that the drag object is a ListViewItem 
			object data = e.Data.GetData(System.Windows.Forms.DataFormats.Serializable);
			if (data != null && data.GetType() 
				== typeof(System.Windows.Forms.ListViewItem))
			{
				ListViewItem item = (ListViewItem)e.Data.GetData(
					"System.Windows.Forms.ListViewItem");
				// If it is a ListViewItem, see if it comes from the selected list box
				if (item.ListView.Name == "_selectedListBox")
				{
					bAllowMove = true;
				}
			}

			// If the drag object is a ListViewItem from the selected list box,
			// we allow the move, and set the DragDropEffects property to All
			if ( bAllowMove )
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Picking an earlier path entry pops everything above it. Example: path root, schema,
		/// attributes, sub (indices 0 to 3); picking index 1 pops sub and attributes, leaving two
		/// entries, then queries the schema folder.
		/// </summary>
		private void _drillPathCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only 'drill down/up' if the selection is taken from the combo itself
			// and is not populated programatically
			if(_drillPathIsSelected)
			{
				// Disable all controls until the query has finished
				EnableControls(false);
				int index = _drillPathCombo.SelectedIndex;
				int initialCount = _drillList.Count - 1;
				bool bQueryNeeded = false;
				bool found = false;

				// Combo and _drillList shrink together so their indices stay aligned.
				while(_drillList.Count > index + 1)
				{
					// Clear the search text
					_searchCombo.Items.Clear();
					_searchCombo.Text = "";
					IEnumerator it = _drillList.GetEnumerator(_drillList.Count-1, 1);
					if (it.MoveNext() == true) 
					{
						_drillPathCombo.Items.RemoveAt(_drillPathCombo.Items.Count - 1);
						_drillList.RemoveAt(_drillList.Count - 1);
						bQueryNeeded = true;
					}
				}
				if(bQueryNeeded)
				{
					IEnumerator it = _drillList.GetEnumerator(_drillList.Count-1, 1);
					if (it.MoveNext() == true) 
					{
						found = true;
						BelraBex.ObjectInfo folder = (BelraBex.ObjectInfo)it.Current;	
						BelraBex.ThreadParameters asyncParams = new BelraBex.ThreadParameters();
						asyncParams.Parameters.Add(folder.ObjectID);
						asyncParams.Parameters.Add(null);
						WaitCallback wc = new WaitCallback(SearchAsync);
						ManagedThreadPool.QueueUserWorkItem(wc, asyncParams);
					}
				}
				// Picking the entry already at the top pops nothing and starts no query, so
				// controls are re-enabled here.
				if(!found)
				{
					// There are no 'queries' here, so reenable controls
					EnableControls(true);
				}
			}
		}

		/// <summary>
		/// Runs on a pool thread with the parent folder's ID; the top combo entry is removed later
		/// on the UI thread by UploadDrillUpObjects.
		/// </summary>
		internal void DrillUpAsync(object param)
		{
			string folderID = (string)param;
			BelraBex.ObjectInfos objectInfos = 
				GetFolderContents(folderID, null);

			object[] inputs = new object[1];
			inputs[0] = objectInfos;
			if(this.Visible)
			{
				this.Invoke(_uploadDrillUpDelegate, inputs);
			}
		}

		/// <summary>
		/// Finishes a drill up: _drillList was already popped by the click handler, and this
		/// removes the matching combo entry so both stay aligned.
		/// </summary>
		internal void UploadDrillUpObjects(BelraBex.ObjectInfos objectInfos)
		{
			try
			{
				EnableControls(true);
				if (objectInfos != null)
				{
					// Results were retrieved, so load them
					LoadObjectsInListBox(objectInfos);
				}
				// Remove current combo path
				_drillPathCombo.Items.RemoveAt(_drillPathCombo.Items.Count - 1);
				// Set the combo to the new path
				_drillPathCombo.SelectedIndex = _drillPathCombo.Items.Count - 1;
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.UploadDrillUpObjects", err.Message);
			}
		}

		/// <summary>
		/// Search results replace the available list but leave the path untouched.
		/// </summary>
		internal void UploadSearchObjects(BelraBex.ObjectInfos objectInfos)
		{
			try
			{
				EnableControls(true);
				if (objectInfos != null)
				{
					// Results were retrieved, so load them
					LoadObjectsInListBox(objectInfos);
				}
			}
			catch(Exception err)
			{
				BelraBex.Logger.WriteLogEntry("Prompt",
					"Fatal", "MozartAddIn.MineVio.UploadSearchObjects", err.Message);
			}
		}

		private void _drillPathCombo_Enter(object sender, System.EventArgs e)
		{
			_drillPathIsSelected = true;
		}

		private void _drillPathCombo_Leave(object sender, System.EventArgs e)
		{
			_drillPathIsSelected = false;
		}

		private void _drillPathCombo_Click(object sender, System.EventArgs e)
		{
			_drillPathIsSelected = true;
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
		/// Layout and text come from the form's resources; this also wires every event handler
		/// above, including the combo's Enter, Leave and Click that drive _drillPathIsSelected.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptLevelDialog));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._radioNone = new System.Windows.Forms.RadioButton();
			this._radioMetricLevel = new System.Windows.Forms.RadioButton();
			this._radioReportLevel = new System.Windows.Forms.RadioButton();
			this._radioAttributeLevel = new System.Windows.Forms.RadioButton();
			this._drillUpButton = new System.Windows.Forms.Button();
			this._drillPathCombo = new ImageCombo();
			this._imgPrompt = new System.Windows.Forms.ImageList(this.components);
			this._findButton = new System.Windows.Forms.Button();
			this._searchCombo = new System.Windows.Forms.ComboBox();
			this._findLabel = new System.Windows.Forms.Label();
			this._availableListBox = new System.Windows.Forms.ListView();
			this._colAvailHeader = new System.Windows.Forms.ColumnHeader();
			this._selectedListBox = new System.Windows.Forms.ListView();
			this._colSelectedHeader = new System.Windows.Forms.ColumnHeader();
			this._unselectedButton = new System.Windows.Forms.Button();
			this._selectedButton = new System.Windows.Forms.Button();
			this._selectedLabel = new System.Windows.Forms.Label();
			this._availableLabel = new System.Windows.Forms.Label();
			this._cancelButton = new System.Windows.Forms.Button();
			this._okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _mozartHelp
			// 
			this._mozartHelp.HelpNamespace = null;
			// 
			// _radioNone
			// 
			this._radioNone.AccessibleDescription = null;
			this._radioNone.AccessibleName = null;
			resources.ApplyResources(this._radioNone, "_radioNone");
			this._radioNone.BackgroundImage = null;
			this._radioNone.Font = null;
			this._mozartHelp.SetHelpKeyword(this._radioNone, null);
			this._mozartHelp.SetHelpNavigator(this._radioNone, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_radioNone.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._radioNone, resources.GetString("_radioNone.HelpString"));
			this._radioNone.Name = "_radioNone";
			this._mozartHelp.SetShowHelp(this._radioNone, ((bool)(resources.GetObject("_radioNone.ShowHelp"))));
			this._radioNone.CheckedChanged += new System.EventHandler(this._radioNone_CheckedChanged);
			// 
			// _radioMetricLevel
			// 
			this._radioMetricLevel.AccessibleDescription = null;
			this._radioMetricLevel.AccessibleName = null;
			resources.ApplyResources(this._radioMetricLevel, "_radioMetricLevel");
			this._radioMetricLevel.BackgroundImage = null;
			this._radioMetricLevel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._radioMetricLevel, null);
			this._mozartHelp.SetHelpNavigator(this._radioMetricLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_radioMetricLevel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._radioMetricLevel, resources.GetString("_radioMetricLevel.HelpString"));
			this._radioMetricLevel.Name = "_radioMetricLevel";
			this._mozartHelp.SetShowHelp(this._radioMetricLevel, ((bool)(resources.GetObject("_radioMetricLevel.ShowHelp"))));
			this._radioMetricLevel.CheckedChanged += new System.EventHandler(this._radioMetricLevel_CheckedChanged);
			// 
			// _radioReportLevel
			// 
			this._radioReportLevel.AccessibleDescription = null;
			this._radioReportLevel.AccessibleName = null;
			resources.ApplyResources(this._radioReportLevel, "_radioReportLevel");
			this._radioReportLevel.BackgroundImage = null;
			this._radioReportLevel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._radioReportLevel, null);
			this._mozartHelp.SetHelpNavigator(this._radioReportLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_radioReportLevel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._radioReportLevel, resources.GetString("_radioReportLevel.HelpString"));
			this._radioReportLevel.Name = "_radioReportLevel";
			this._mozartHelp.SetShowHelp(this._radioReportLevel, ((bool)(resources.GetObject("_radioReportLevel.ShowHelp"))));
			this._radioReportLevel.CheckedChanged += new System.EventHandler(this._radioReportLevel_CheckedChanged);
			// 
			// _radioAttributeLevel
			// 
			this._radioAttributeLevel.AccessibleDescription = null;
			this._radioAttributeLevel.AccessibleName = null;
			resources.ApplyResources(this._radioAttributeLevel, "_radioAttributeLevel");
			this._radioAttributeLevel.BackgroundImage = null;
			this._radioAttributeLevel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._radioAttributeLevel, null);
			this._mozartHelp.SetHelpNavigator(this._radioAttributeLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_radioAttributeLevel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._radioAttributeLevel, resources.GetString("_radioAttributeLevel.HelpString"));
			this._radioAttributeLevel.Name = "_radioAttributeLevel";
			this._mozartHelp.SetShowHelp(this._radioAttributeLevel, ((bool)(resources.GetObject("_radioAttributeLevel.ShowHelp"))));
			this._radioAttributeLevel.CheckedChanged += new System.EventHandler(this._radioAttributeLevel_CheckedChanged);
			// 
			// _drillUpButton
			// 
			this._drillUpButton.AccessibleDescription = null;
			this._drillUpButton.AccessibleName = null;
			resources.ApplyResources(this._drillUpButton, "_drillUpButton");
			this._drillUpButton.BackgroundImage = null;
			this._drillUpButton.Font = null;
			this._mozartHelp.SetHelpKeyword(this._drillUpButton, null);
			this._mozartHelp.SetHelpNavigator(this._drillUpButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_drillUpButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._drillUpButton, resources.GetString("_drillUpButton.HelpString"));
			this._drillUpButton.Name = "_drillUpButton";
			this._mozartHelp.SetShowHelp(this._drillUpButton, ((bool)(resources.GetObject("_drillUpButton.ShowHelp"))));
			this._drillUpButton.Click += new System.EventHandler(this._drillUpButton_Click);
			// 
			// _drillPathCombo
			// 
			this._drillPathCombo.AccessibleDescription = null;
			this._drillPathCombo.AccessibleName = null;
			resources.ApplyResources(this._drillPathCombo, "_drillPathCombo");
			this._drillPathCombo.BackgroundImage = null;
			this._drillPathCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._drillPathCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._drillPathCombo.Font = null;
			this._mozartHelp.SetHelpKeyword(this._drillPathCombo, null);
			this._mozartHelp.SetHelpNavigator(this._drillPathCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_drillPathCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._drillPathCombo, resources.GetString("_drillPathCombo.HelpString"));
			this._drillPathCombo.ImageList = this._imgPrompt;
			this._drillPathCombo.Indent = true;
			this._drillPathCombo.Name = "_drillPathCombo";
			this._mozartHelp.SetShowHelp(this._drillPathCombo, ((bool)(resources.GetObject("_drillPathCombo.ShowHelp"))));
			this._drillPathCombo.SelectedIndexChanged += new System.EventHandler(this._drillPathCombo_SelectedIndexChanged);
			this._drillPathCombo.Leave += new System.EventHandler(this._drillPathCombo_Leave);
			this._drillPathCombo.Enter += new System.EventHandler(this._drillPathCombo_Enter);
			this._drillPathCombo.Click += new System.EventHandler(this._drillPathCombo_Click);
			// 
			// _imgPrompt
			// 
			this._imgPrompt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imgPrompt.ImageStream")));
			this._imgPrompt.TransparentColor = System.Drawing.Color.Transparent;
			this._imgPrompt.Images.SetKeyName(0, "");
			this._imgPrompt.Images.SetKeyName(1, "");
			this._imgPrompt.Images.SetKeyName(2, "");
			this._imgPrompt.Images.SetKeyName(3, "");
			this._imgPrompt.Images.SetKeyName(4, "");
			this._imgPrompt.Images.SetKeyName(5, "");
			this._imgPrompt.Images.SetKeyName(6, "");
			// 
			// _findButton
			// 
			this._findButton.AccessibleDescription = null;
			this._findButton.AccessibleName = null;
			resources.ApplyResources(this._findButton, "_findButton");
			this._findButton.BackgroundImage = null;
			this._findButton.Font = null;
			this._mozartHelp.SetHelpKeyword(this._findButton, null);
			this._mozartHelp.SetHelpNavigator(this._findButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_findButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._findButton, resources.GetString("_findButton.HelpString"));
			this._findButton.Name = "_findButton";
			this._mozartHelp.SetShowHelp(this._findButton, ((bool)(resources.GetObject("_findButton.ShowHelp"))));
			this._findButton.Click += new System.EventHandler(this._findButton_Click);
			// 
			// _searchCombo
			// 
			this._searchCombo.AccessibleDescription = null;
			this._searchCombo.AccessibleName = null;
			resources.ApplyResources(this._searchCombo, "_searchCombo");
			this._searchCombo.BackgroundImage = null;
			this._searchCombo.Font = null;
			this._mozartHelp.SetHelpKeyword(this._searchCombo, null);
			this._mozartHelp.SetHelpNavigator(this._searchCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_searchCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._searchCombo, resources.GetString("_searchCombo.HelpString"));
			this._searchCombo.Name = "_searchCombo";
			this._mozartHelp.SetShowHelp(this._searchCombo, ((bool)(resources.GetObject("_searchCombo.ShowHelp"))));
			// 
			// _findLabel
			// 
			this._findLabel.AccessibleDescription = null;
			this._findLabel.AccessibleName = null;
			resources.ApplyResources(this._findLabel, "_findLabel");
			this._findLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._findLabel, null);
			this._mozartHelp.SetHelpNavigator(this._findLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_findLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._findLabel, null);
			this._findLabel.Name = "_findLabel";
			this._mozartHelp.SetShowHelp(this._findLabel, ((bool)(resources.GetObject("_findLabel.ShowHelp"))));
			// 
			// _availableListBox
			// 
			this._availableListBox.AccessibleDescription = null;
			this._availableListBox.AccessibleName = null;
			resources.ApplyResources(this._availableListBox, "_availableListBox");
			this._availableListBox.AllowDrop = true;
			this._availableListBox.AutoArrange = false;
			this._availableListBox.BackgroundImage = null;
			this._availableListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this._colAvailHeader});
			this._availableListBox.Font = null;
			this._availableListBox.FullRowSelect = true;
			this._mozartHelp.SetHelpKeyword(this._availableListBox, null);
			this._mozartHelp.SetHelpNavigator(this._availableListBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_availableListBox.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._availableListBox, resources.GetString("_availableListBox.HelpString"));
			this._availableListBox.LargeImageList = this._imgPrompt;
			this._availableListBox.Name = "_availableListBox";
			this._mozartHelp.SetShowHelp(this._availableListBox, ((bool)(resources.GetObject("_availableListBox.ShowHelp"))));
			this._availableListBox.SmallImageList = this._imgPrompt;
			this._availableListBox.StateImageList = this._imgPrompt;
			this._availableListBox.UseCompatibleStateImageBehavior = false;
			this._availableListBox.View = System.Windows.Forms.View.Details;
			this._availableListBox.DoubleClick += new System.EventHandler(this._availableListBox_DoubleClick);
			this._availableListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragDrop);
			this._availableListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._availableListBox_DragEnter);
			this._availableListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._availableListBox_KeyDown);
			this._availableListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._availableListBox_ItemDrag);
			// 
			// _colAvailHeader
			// 
			resources.ApplyResources(this._colAvailHeader, "_colAvailHeader");
			// 
			// _selectedListBox
			// 
			this._selectedListBox.AccessibleDescription = null;
			this._selectedListBox.AccessibleName = null;
			resources.ApplyResources(this._selectedListBox, "_selectedListBox");
			this._selectedListBox.AllowDrop = true;
			this._selectedListBox.AutoArrange = false;
			this._selectedListBox.BackgroundImage = null;
			this._selectedListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this._colSelectedHeader});
			this._selectedListBox.Font = null;
			this._selectedListBox.FullRowSelect = true;
			this._mozartHelp.SetHelpKeyword(this._selectedListBox, null);
			this._mozartHelp.SetHelpNavigator(this._selectedListBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_selectedListBox.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._selectedListBox, resources.GetString("_selectedListBox.HelpString"));
			this._selectedListBox.LargeImageList = this._imgPrompt;
			this._selectedListBox.Name = "_selectedListBox";
			this._mozartHelp.SetShowHelp(this._selectedListBox, ((bool)(resources.GetObject("_selectedListBox.ShowHelp"))));
			this._selectedListBox.SmallImageList = this._imgPrompt;
			this._selectedListBox.StateImageList = this._imgPrompt;
			this._selectedListBox.UseCompatibleStateImageBehavior = false;
			this._selectedListBox.View = System.Windows.Forms.View.Details;
			this._selectedListBox.DoubleClick += new System.EventHandler(this._selectedListBox_DoubleClick);
			this._selectedListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragDrop);
			this._selectedListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._selectedListBox_DragEnter);
			this._selectedListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._selectedListBox_KeyDown);
			this._selectedListBox.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._selectedListBox_ItemDrag);
			// 
			// _colSelectedHeader
			// 
			resources.ApplyResources(this._colSelectedHeader, "_colSelectedHeader");
			// 
			// _unselectedButton
			// 
			this._unselectedButton.AccessibleDescription = null;
			this._unselectedButton.AccessibleName = null;
			resources.ApplyResources(this._unselectedButton, "_unselectedButton");
			this._unselectedButton.BackgroundImage = null;
			this._unselectedButton.Font = null;
			this._mozartHelp.SetHelpKeyword(this._unselectedButton, null);
			this._mozartHelp.SetHelpNavigator(this._unselectedButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_unselectedButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._unselectedButton, resources.GetString("_unselectedButton.HelpString"));
			this._unselectedButton.Name = "_unselectedButton";
			this._mozartHelp.SetShowHelp(this._unselectedButton, ((bool)(resources.GetObject("_unselectedButton.ShowHelp"))));
			this._unselectedButton.Click += new System.EventHandler(this._unselectedButton_Click);
			// 
			// _selectedButton
			// 
			this._selectedButton.AccessibleDescription = null;
			this._selectedButton.AccessibleName = null;
			resources.ApplyResources(this._selectedButton, "_selectedButton");
			this._selectedButton.BackgroundImage = null;
			this._selectedButton.Font = null;
			this._mozartHelp.SetHelpKeyword(this._selectedButton, null);
			this._mozartHelp.SetHelpNavigator(this._selectedButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_selectedButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._selectedButton, resources.GetString("_selectedButton.HelpString"));
			this._selectedButton.Name = "_selectedButton";
			this._mozartHelp.SetShowHelp(this._selectedButton, ((bool)(resources.GetObject("_selectedButton.ShowHelp"))));
			this._selectedButton.Click += new System.EventHandler(this._selectedButton_Click);
			// 
			// _selectedLabel
			// 
			this._selectedLabel.AccessibleDescription = null;
			this._selectedLabel.AccessibleName = null;
			resources.ApplyResources(this._selectedLabel, "_selectedLabel");
			this._selectedLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._selectedLabel, null);
			this._mozartHelp.SetHelpNavigator(this._selectedLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_selectedLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._selectedLabel, resources.GetString("_selectedLabel.HelpString"));
			this._selectedLabel.Name = "_selectedLabel";
			this._mozartHelp.SetShowHelp(this._selectedLabel, ((bool)(resources.GetObject("_selectedLabel.ShowHelp"))));
			// 
			// _availableLabel
			// 
			this._availableLabel.AccessibleDescription = null;
			this._availableLabel.AccessibleName = null;
			resources.ApplyResources(this._availableLabel, "_availableLabel");
			this._availableLabel.Font = null;
			this._mozartHelp.SetHelpKeyword(this._availableLabel, null);
			this._mozartHelp.SetHelpNavigator(this._availableLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_availableLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._availableLabel, resources.GetString("_availableLabel.HelpString"));
			this._availableLabel.Name = "_availableLabel";
			this._mozartHelp.SetShowHelp(this._availableLabel, ((bool)(resources.GetObject("_availableLabel.ShowHelp"))));
			// 
			// _cancelButton
			// 
			this._cancelButton.AccessibleDescription = null;
			this._cancelButton.AccessibleName = null;
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.BackgroundImage = null;
			this._cancelButton.Font = null;
			this._mozartHelp.SetHelpKeyword(this._cancelButton, null);
			this._mozartHelp.SetHelpNavigator(this._cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_cancelButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._cancelButton, null);
			this._cancelButton.Name = "_cancelButton";
			this._mozartHelp.SetShowHelp(this._cancelButton, ((bool)(resources.GetObject("_cancelButton.ShowHelp"))));
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _okButton
			// 
			this._okButton.AccessibleDescription = null;
			this._okButton.AccessibleName = null;
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.BackgroundImage = null;
			this._okButton.Font = null;
			this._mozartHelp.SetHelpKeyword(this._okButton, null);
			this._mozartHelp.SetHelpNavigator(this._okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_okButton.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._okButton, null);
			this._okButton.Name = "_okButton";
			this._mozartHelp.SetShowHelp(this._okButton, ((bool)(resources.GetObject("_okButton.ShowHelp"))));
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// PromptLevelDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._selectedListBox);
			this.Controls.Add(this._unselectedButton);
			this.Controls.Add(this._selectedButton);
			this.Controls.Add(this._selectedLabel);
			this.Controls.Add(this._availableLabel);
			this.Controls.Add(this._availableListBox);
			this.Controls.Add(this._drillUpButton);
			this.Controls.Add(this._drillPathCombo);
			this.Controls.Add(this._findButton);
			this.Controls.Add(this._searchCombo);
			this.Controls.Add(this._findLabel);
			this.Controls.Add(this._radioAttributeLevel);
			this.Controls.Add(this._radioReportLevel);
			this.Controls.Add(this._radioMetricLevel);
			this.Controls.Add(this._radioNone);
			this.Font = null;
			this.HelpButton = true;
			this._mozartHelp.SetHelpKeyword(this, null);
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, null);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptLevelDialog";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.PromptLevelDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
