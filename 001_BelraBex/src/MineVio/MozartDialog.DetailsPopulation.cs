#region Using
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using BelraBex;
using System.Windows.Forms;
#endregion Using
namespace MineVio
{
	#region MozartDialog
	/// <summary>
	/// Summary description for MozartDialog.
	/// </summary>
	public partial class MozartDialog : System.Windows.Forms.Form
	{
		#region GetFolderTree
		/// <summary>
		/// Thread procedure for the getting folder tree.
		/// </summary>
		/// <param name="param">required parameters.</param>
		internal void GetFolderTree(Object param)
		{
			// Runs on a thread-pool thread. The wait dialog is shown modally on the UI thread
			// while this loads the folder contents.
			bool result = false;
			ThreadParameters tParam = (ThreadParameters)param;
			WaitDialog waitDialog = (WaitDialog)tParam.Parameters[0];
			TreeNode node = (TreeNode)tParam.Parameters[1];
			try
			{
				// Loads the contents into the node's Folder. A false result marks the dialog as
				// Abort so the caller can tell a failure apart from a user cancel.
				result = ((Folder)node.Tag).GetContents(_applicationAssistant.ActiveProject, waitDialog);
				if (!result)
				{
					waitDialog.DialogResult = DialogResult.Abort;
				}
			}
			finally
			{
				// If the user already cancelled, the dialog has closed itself and is not closed
				// again here.
				if (waitDialog.DialogResult != DialogResult.Cancel)
				{
					// BeginInvoke needs the dialog's window handle. If the work finishes before
					// ShowDialog has made the dialog visible, this spins until it is, so the close
					// request is not lost.
					while (!waitDialog.Visible)
					{
						System.Threading.Thread.Sleep(0);
					}
					// Marshals the close onto the UI thread, because a form must not be closed
					// from a worker thread.
					waitDialog.BeginInvoke(waitDialog.CloseDialogDelegate);
				}
			}
		}	
		
		#endregion GetFolderTree

		#region Utilities
		/// <summary>
		/// Extracts the portion of the specified path string that is equal to
		/// TopFolder, SharedReports, or MyReports.
		/// </summary>
		/// <param name="path">the path to evaluate.</param>
		/// <returns>The common path name.</returns>
		private string GetFolderCommonName(string path)
		{
			return Utils.GetFolderCommonName(path, 
				this._applicationAssistant.ActiveProject.MyReportsFolderPath, 
				this._applicationAssistant.ActiveProject.SharedReportsFolderPath, 
				this._applicationAssistant.ActiveProject.ProjectName);
		}

		/// <summary>
		/// Does an initial check to see if the node is the root node.
		/// </summary>
		/// <param name="node">the node to check.</param>
		/// <returns>true if the node is the root node, false otherwise.</returns>
		private bool IsRootNode(TreeNode node)
		{
			// These node checks compare the tag's FolderID with the active project's special IDs,
			// so they require a Folder tag and an active project.
			return ((Folder)node.Tag).FolderID == this._applicationAssistant.ActiveProject.RootFolderID;
		}
		
		/// <summary>	
		/// Does an initial check to see if node is My Reports node.
		/// </summary>
		/// <param name="node">the node to check.</param>
		/// <returns>true if the node is My Reports node, false otherwise.</returns>
		private bool IsMyReportsNode(TreeNode node)
		{
			return ((Folder)node.Tag).FolderID == this._applicationAssistant.ActiveProject.MyReportsFolderID;
		}

		/// <summary>	
		/// Does an initial check to see if node is Shared Reports node.
		/// </summary>
		/// <param name="node">the node to check.</param>
		/// <returns>true if the node is Shared Reports node, false otherwise.</returns>
		private bool IsSharedReportsNode(TreeNode node)
		{
			return ((Folder)node.Tag).FolderID == this._applicationAssistant.ActiveProject.SharedReportsFolderID;
		}

		/// <summary>	
		/// Does an initial check to see if node is Create Report node.
		/// </summary>
		/// <param name="node">the node to check.</param>
		/// <returns>true if the node is Create Report node, false otherwise.</returns>
		private bool IsCreateReportNode(TreeNode node)
		{
			return ((Folder)node.Tag).FolderID == this._applicationAssistant.ActiveProject.ReportObjectTemplatesFolderID;
		}

		/// <summary>	
		/// Does an initial check to see if node is Create Document node.
		/// </summary>
		/// <param name="node">the node to check.</param>
		/// <returns>true if the node is Create Document node, false otherwise.</returns>
		private bool IsCreateDocumentNode(TreeNode node)
		{
			return ((Folder)node.Tag).FolderID == this._applicationAssistant.ActiveProject.DocumentObjectTemplatesFolderID;
		}

		/// <summary>	
		/// Does an initial check to see if node has a dummy child.
		/// </summary>
		/// <param name="node">the node to check.</param>
		/// <returns>true if the node has a dummy child, false otherwise.</returns>
		private bool HasDummyChild(TreeNode node)
		{
			// A node counts as unexpanded only when its sole child has the dummy text and a null
			// tag. Real folder nodes always carry a Folder tag, so they never match.
			if (node.Nodes.Count == 1 &&
				node.Nodes[0].Text == _dummyNodeName &&
				node.Nodes[0].Tag == null)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>		
		/// Creates a new TreeNode to be used as a dummy node.
		/// </summary>
		/// <returns>A dummy node.</returns>
		private TreeNode CreateDummyNode()
		{
			// The placeholder shows the updating-folder icon, both selected and unselected, until
			// its real children load.
			TreeNode dummyNode = new TreeNode(_dummyNodeName, (int)Utils.MainDialogIcons.EnumMainDialogIcons.UPDATING_FOLDER, 
				(int)Utils.MainDialogIcons.EnumMainDialogIcons.UPDATING_FOLDER);
			// A null tag is what HasDummyChild relies on to tell the placeholder from a real
			// folder.
			dummyNode.Tag = null;
			return dummyNode;
		}
		
		/// <summary>
		/// Sets the animated picture in the wait dialog that corresponds
		/// to the node's type.
		/// </summary>
		/// <param name="waitDialog">the dialog to update.</param>
		/// <param name="node">the node to check.</param>
		private void SetWaitPicture(WaitDialog waitDialog, TreeNode node)
		{
			// The special folders are checked first. Any other folder gets the generic browse
			// picture.
			if (IsSharedReportsNode(node))
			{
				waitDialog.ShowSharedReportsPicture();
			}
			else if (IsMyReportsNode(node))
			{
				waitDialog.ShowMyReportsPicture();
			}
			else if (IsCreateReportNode(node))
			{
				waitDialog.ShowCreateReportPicture();
			}
			else if (IsCreateDocumentNode(node))
			{
				waitDialog.ShowCreateDocumentPicture();
			}
			else
			{
				waitDialog.ShowFolderBrowsePicture();
			}
		}

		#endregion Utilities

		#region Details
		#region Common
		#region My Reports
		/// <summary>
		/// Populates the details where the details view should show My Reports.
		/// </summary>
		private void PopulateMyReportsDetails()
		{
			PopulateFolderTreeMyReports(true);
		}
		#endregion My Reports


		#region Shared Reports
		/// <summary>
		/// Populates the details where the details view should show Shared Reports.
		/// </summary>
		private void PopulateSharedReportsDetails()
		{
			PopulateFolderTreeSharedReports(true);
		}
		#endregion Shared Reports

		#region Create Report
		/// <summary>
		/// Populates the details where the details view should
		/// show Create Report.
		/// </summary>
		private void PopulateCreateReportDetails()
		{
			PopulateFolderTreeCreateReport(true);
		}
		#endregion Create Report

		#region Create Document
		/// <summary>
		/// Populates the details where the details view should
		/// show Create Document.
		/// </summary>
		private void PopulateCreateDocumentDetails()
		{
			PopulateFolderTreeCreateDocument(true);
		}
		#endregion Create Document

		#region Folders
		/// <summary>
		/// Populates the folder details for the corresponding folder node.
		/// </summary>
		/// <param name="folderNode">the folder to use for populating details.</param>
		private void PopulateFolderDetails(TreeNode folderNode)
		{
			// Reconciles the existing list items with the folder's current contents instead of
			// rebuilding the list. Existing items are updated in place, vanished or now-hidden
			// ones are removed, and new ones are appended.
			try 
			{
				_detailsFolder.BeginUpdate();
				ListViewItem listViewItem;

				Folder folder = (Folder)folderNode.Tag;
				// Keyed by ObjectID. Hashtable.Add throws on a duplicate ID, and the exception is
				// caught below and logged, leaving the list partly updated.
				Hashtable hashTable = new Hashtable();
				//Build a hash table first with the objects in the folder
				for (int x = 0; x < folder.Contents.Count; x++)
				{
					hashTable.Add(folder.Contents.Item(x).ObjectID, folder.Contents.Item(x));
				}
				//check the hashtable for a list view item
				//If there already is a listview item with a match...
				//update it.  Otherwise, remove it from the view...
				BelraBex.ObjectInfo objectInfo = null;
				string objectID = string.Empty;
				foreach (ListViewItem item in new ArrayList(_detailsFolder.Items))
				{
					objectID = ((BelraBex.ObjectInfo)item.Tag).ObjectID;
					if (hashTable.Contains(objectID))
					{
						objectInfo = (BelraBex.ObjectInfo)hashTable[objectID];
						// Hidden objects are kept only when the show-hidden option is on.
						if (!objectInfo.IsHidden || (objectInfo.IsHidden && ConfigOptions.ShowHiddenObjects))
						{
							item.Text = objectInfo.ObjectName;
							item.ImageIndex = GetObjectIcon(objectInfo, objectInfo.IsHidden);
							item.Tag = objectInfo;
							// Sub-item indices 1 to 5 must match the order in which sub-items are
							// added for new items below: type, modified time, owner, access,
							// description.
							item.SubItems[1].Text = WebServicesHelper.ToString(objectInfo.Type, objectInfo.SubType);
							item.SubItems[2].Text = objectInfo.ModificationTime;
							item.SubItems[3].Text = objectInfo.Owner;
							item.SubItems[4].Text = objectInfo.Access;
							item.SubItems[5].Text = objectInfo.Description;
						}
						else
						{
							item.Remove();
						}
						// Each matched entry is removed, so the hashtable ends up holding only
						// objects that have no list item yet.
						hashTable.Remove(objectInfo.ObjectID);
					}
					else
					{
						item.Remove();
					}
				}
				// Now check the remaining hashtable for a list view item
				// If there does not exist one for each item in the hashtable, add it
				foreach (DictionaryEntry entry in hashTable)
				{
					objectInfo = (BelraBex.ObjectInfo)entry.Value;
					if (!objectInfo.IsHidden || (objectInfo.IsHidden && ConfigOptions.ShowHiddenObjects))
					{
						listViewItem = _detailsFolder.Items.Add(objectInfo.ObjectName, GetObjectIcon(objectInfo, objectInfo.IsHidden));
						listViewItem.Tag = objectInfo;
						listViewItem.SubItems.Add(WebServicesHelper.ToString(objectInfo.Type, objectInfo.SubType));
						listViewItem.SubItems.Add(objectInfo.ModificationTime);
						listViewItem.SubItems.Add(objectInfo.Owner);
						listViewItem.SubItems.Add(objectInfo.Access);
						listViewItem.SubItems.Add(objectInfo.Description);
						listViewItem.Selected = false;
					}
				}

				// The root folder's view also lists the special folders, found from the tree
				// rather than from the folder contents. The hidden flag picks between the two icon
				// variants.
				if (IsRootNode(folderNode))
				{
					TreeNode myReportsNode = FindMyReportsNode();
					if (myReportsNode != null)
					{
						folder = (BelraBex.Folder)myReportsNode.Tag;
						listViewItem = _detailsFolder.Items.Add(folder.ObjectName, folder.IsHidden ? 
							(int)MainDialogObjectIcons.EnumMainDialogObjectIcons.MOIMyReportsFolder : (int)MainDialogObjectIcons.EnumMainDialogObjectIcons.DIMyReportsFolder);
						listViewItem.Tag = folder;
						listViewItem.SubItems.Add(WebServicesHelper.ToString(folder.Type, folder.SubType));
						listViewItem.SubItems.Add(folder.ModificationTime);
						listViewItem.SubItems.Add(folder.Owner);
						listViewItem.SubItems.Add(folder.Access);
					}
					TreeNode sharedReportsNode = FindSharedReportsNode();
					if (sharedReportsNode != null)
					{
						folder = (Folder)sharedReportsNode.Tag;
						listViewItem = _detailsFolder.Items.Add(folder.ObjectName, folder.IsHidden ? 
							(int)MainDialogObjectIcons.EnumMainDialogObjectIcons.MOISharedReportsFolder : (int)MainDialogObjectIcons.EnumMainDialogObjectIcons.DISharedReportsFolder);
						listViewItem.Tag = folder;
						listViewItem.SubItems.Add(WebServicesHelper.ToString(folder.Type, folder.SubType));
						listViewItem.SubItems.Add(folder.ModificationTime);
						listViewItem.SubItems.Add(folder.Owner);
						listViewItem.SubItems.Add(folder.Access);
					}
					// The two create-object folders appear at the root only when the configuration
					// enables create objects.
					if (Kernel.ConfigOptions.ShowCreateObjects)
					{
						TreeNode createReportNode = FindCreateReportNode();
						if (createReportNode != null)
						{
							folder = (Folder)createReportNode.Tag;
							listViewItem = _detailsFolder.Items.Add(folder.ObjectName, folder.IsHidden ? 
								(int)MainDialogObjectIcons.EnumMainDialogObjectIcons.MOICreateReportFolder : (int)MainDialogObjectIcons.EnumMainDialogObjectIcons.DICreateReportFolder);
							listViewItem.Tag = folder;
							listViewItem.SubItems.Add(WebServicesHelper.ToString(folder.Type, folder.SubType));
							listViewItem.SubItems.Add(folder.ModificationTime);
							listViewItem.SubItems.Add(folder.Owner);
							listViewItem.SubItems.Add(folder.Access);
						}
						TreeNode createDocumentNode = FindCreateDocumentNode();
						if (createDocumentNode != null)
						{
							folder = (Folder)createDocumentNode.Tag;
							listViewItem = _detailsFolder.Items.Add(folder.ObjectName, folder.IsHidden ? 
								(int)MainDialogObjectIcons.EnumMainDialogObjectIcons.MOICreateDocumentFolder : (int)MainDialogObjectIcons.EnumMainDialogObjectIcons.DICreateDocumentFolder);
							listViewItem.Tag = folder;
							listViewItem.SubItems.Add(WebServicesHelper.ToString(folder.Type, folder.SubType));
							listViewItem.SubItems.Add(folder.ModificationTime);
							listViewItem.SubItems.Add(folder.Owner);
							listViewItem.SubItems.Add(folder.Access);
						}
					}
				}
			} 
			catch(Exception e)
			{
				Logger.WriteLogEntry("GUI",
					"Error",
					"MineVio.MozartDialog.PopulateFolderDetails",
					e.Message);
			}
			finally 
			{
				// EndUpdate is always paired with the BeginUpdate above, even after a logged
				// error.
				_detailsFolder.EndUpdate();
			}
		}

		/// <summary>
		/// Shows the Folder Details view.
		/// </summary>
		private void ShowFolderDetails()
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
		}
		#endregion Folders

		#region History List
		/// <summary>
		/// Populates the history list details.
		/// </summary>
		private void PopulateHistoryListDetails()
		{
			try 
			{
				_detailsHistory.BeginUpdate();

				ListViewItem listViewItem;
				// CanAbort lets the user stop the load. A Cancel result then skips filling the
				// list.
				WaitDialog waitDialog = new WaitDialog(Utils.GetEVRELOROfficeString("MOZ_WAIT_LOADING_HISTORY"));
				waitDialog.CanAbort = true;
				ThreadParameters threadParameters = new ThreadParameters();
				threadParameters.Parameters.Add(waitDialog);
				WaitCallback waitCallback = new WaitCallback(GetHistoryItems);
				ManagedThreadPool.QueueUserWorkItem(waitCallback, threadParameters);
				// Blocks until GetHistoryItems closes the dialog or the user cancels.
				// _historyItems is read only after this returns, so the worker has finished
				// writing it.
				DialogResult result = waitDialog.ShowDialog();
				// The list is cleared even when the load was cancelled, so a cancel leaves the
				// view empty rather than stale.
				_detailsHistory.Items.Clear();
				if (result != DialogResult.Cancel)
				{
					for (int x = 0; x < _historyItems.Count; x++)
					{
						// When the unread-only option is on, items already marked read are
						// skipped. New and other statuses are still shown.
						if (!(Kernel.ConfigOptions.HistoryListUnreadOnly && _historyItems.Item(x).MessageStatus == MozartAddIn.EVRELORWebServices.EnumMWSHistoryMessageStatus.MWSReadMsg))
						{
							listViewItem = _detailsHistory.Items.Add(_historyItems.Item(x).HistoryItemName, 
								GetObjectIcon(_historyItems.Item(x).HistoryItemType, 
								_historyItems.Item(x).HistoryItemSubType, false, IsFlashEnabled(_historyItems.Item(x))));
							listViewItem.Tag = _historyItems.Item(x);
							listViewItem.SubItems.Add(WebServicesHelper.ToString(_historyItems.Item(x).Status));
							listViewItem.SubItems.Add(_historyItems.Item(x).StartTime);
							listViewItem.SubItems.Add(_historyItems.Item(x).FinishTime);
							listViewItem.SubItems.Add(_historyItems.Item(x).Description);
							// New messages are shown in bold to set them apart from
							// unread-but-seen ones.
							if (_historyItems.Item(x).MessageStatus == MozartAddIn.EVRELORWebServices.EnumMWSHistoryMessageStatus.MWSNewMsg)
							{
								listViewItem.Font = new Font(_detailsHistory.Font, FontStyle.Bold);
							}
						}
					}
				}
			} 
			catch(Exception e)
			{
				Logger.WriteLogEntry("GUI",
					"Error",
					"MineVio.MozartDialog.PopulateHistoryListDetails",
					e.Message);
			}
			finally 
			{
				// EndUpdate runs even after an exception, so the view never stays frozen.
				_detailsHistory.EndUpdate();
				_detailsHistory.Refresh();
			}
		}

		/// <summary>
		/// Thread procedure for the getting history items.
		/// </summary>
		/// <param name="param">required parameters.</param>
		internal void GetHistoryItems(Object param)
		{
			// Thread procedure queued by PopulateHistoryListDetails. The loaded list is handed
			// back through the _historyItems field, which the caller reads only after ShowDialog
			// returns.
			ThreadParameters tParam = (ThreadParameters)param;
			WaitDialog waitDialog = (WaitDialog)tParam.Parameters[0];
			try
			{
				_historyItems = Kernel.GetHistoryList(_applicationAssistant.ActiveProject, waitDialog);
			}
			finally
			{
				// Same close handshake as GetFolderTree. The close is skipped after a cancel, and
				// otherwise waits for the dialog to be visible so BeginInvoke has a handle.
				if (waitDialog.DialogResult != DialogResult.Cancel)
				{
					while (!waitDialog.Visible)
					{
						System.Threading.Thread.Sleep(0);
					}
					waitDialog.BeginInvoke(waitDialog.CloseDialogDelegate);
				}
			}
		}

		/// <summary>
		/// Thread procedure for cancelling history items.
		/// </summary>
		/// <param name="param">required parameters.</param>
		internal void CancelHistoryItemsAsync(Object param)
		{
			// Thread procedure that cancels every unfinished history item in the list. Progress is
			// reported as a count of items processed.
			ThreadParameters tParam = (ThreadParameters)param;
			WaitDialog waitDialog = (WaitDialog)tParam.Parameters[0];
			HistoryItems historyItems = (HistoryItems)tParam.Parameters[1];
			try
			{
				// Waits for the dialog before the first BeginInvoke, since message and progress
				// updates are posted from inside the loop.
				while (!waitDialog.Visible)
				{
					System.Threading.Thread.Sleep(0);
				}

				for (int x = 0; x < historyItems.Count; x++)
				{
					// The cancel event is polled with a zero timeout, so the loop never blocks. A
					// signalled event stops the loop before the next item, and the items already
					// cancelled stay cancelled.
					if (Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false))
					{
						break;
					}
					HistoryItem item = historyItems.Item(x);
					// Items whose status is already MWSResult are not cancelled but still count
					// toward progress.
					if (item.Status != MozartAddIn.EVRELORWebServices.EnumMWSHistoryRequestStatus.MWSResult)
					{
						string msg = Utils.GetEVRELOROfficeString("MOZ_WAIT_CANCEL_FROM_HISTORY", item.HistoryItemName);
						object[] param1 = new object[]{msg};
						// UI updates go through BeginInvoke, so this thread does not wait for the
						// UI to repaint.
						waitDialog.BeginInvoke(waitDialog.SetMessageDelegate, param1);
						item.CancelHistoryItem();
					}	
					// Progress is the one-based count of items done. For example, after the third
					// item it reports 3, and with 5 items the final value equals the count.
					object[] param2 = new object[]{x+1};
					waitDialog.BeginInvoke(waitDialog.UpdateProgressDelegate, param2);
				}
			}
			finally
			{
				// After a user cancel the dialog is already closed. Otherwise it is closed here on
				// the UI thread.
				if (waitDialog.DialogResult != DialogResult.Cancel)
				{
					while (!waitDialog.Visible)
					{
						System.Threading.Thread.Sleep(0);
					}
					waitDialog.BeginInvoke(waitDialog.CloseDialogDelegate);
				}
			}
		}		
		
		/// <summary>
		/// Shows the History List Details view.
		/// </summary>
		private void ShowHistoryListDetails()
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_HISTORY_LIST);
		}
		#endregion History List

		#region Project Sources
		/// <summary>
		/// Populated the project source details.
		/// </summary>
		private void PopulateProjectDetails()
		{
			// Rebuilt from scratch with one row per project in every connected source of every
			// project source. The icon and the connected column both come from IsSessionValid.
			_detailsProjects.Items.Clear();
			ListViewItem listViewItem;
			for (int x = 0; x < Kernel.ProjectSources.Count; x++)
			{
				for (int y = 0; y < Kernel.ProjectSources.Item(x).ConnectedProjectSources.Count; y++)
				{
					for (int z = 0; z < Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Count; z++)
					{
						listViewItem = _detailsProjects.Items.Add(Kernel.ProjectSources.Item(x).ProjectSourceName, Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Item(z).IsSessionValid() ? 
							(int)MainDialogIcons.EnumMainDialogIcons.CONNECTED_PROJECT : (int)MainDialogIcons.EnumMainDialogIcons.DISCONNECTED_PROJECT);

						listViewItem.Tag = Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Item(z);
						listViewItem.SubItems.Add(Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Item(z).ProjectName);
						listViewItem.SubItems.Add(Kernel.ProjectSources.Item(x).GetExtendedServerName());
						listViewItem.SubItems.Add(Utils.GetBooleanString(Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Item(z).IsSessionValid()));
						listViewItem.SubItems.Add(Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).LoginID);
						listViewItem.SubItems.Add(WebServicesHelper.ToString(Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).AuthenticationMode));
						listViewItem.SubItems.Add(Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Item(z).Description);
						// The active project is shown in bold. It must match on source name,
						// project name and login ID, so the same project under another login stays
						// normal.
						if (_applicationAssistant.ActiveProject != null &&
							Kernel.ProjectSources.Item(x).ProjectSourceName == _applicationAssistant.ActiveProject.ProjectSource.ProjectSourceName &&
							Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).Projects.Item(z).ProjectName == _applicationAssistant.ActiveProject.ProjectName &&
							Kernel.ProjectSources.Item(x).ConnectedProjectSources.Item(y).LoginID == _applicationAssistant.ActiveProject.ProjectSource.LoginID)
						{
							listViewItem.Font = new Font(_detailsProjects.Font, FontStyle.Bold);
						}
					}
				}
			}
		}
		#endregion Project Sources

		#region Report Information
		/// <summary>
		/// Populates the report information details.
		/// </summary>
		private void PopulateReportInfoDetails()
		{
			_detailsReportInfo.PopulateReportInformationDetails();
			// Matches on the exact runtime type, so a subclass of an adapter gets none of these
			// column widths.
			if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistAccess))
			{
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewAccessColumnWidths);
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistExcel))
			{
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewExcelColumnWidths);
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistPowerPoint))
			{
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewPowerPointColumnWidths);
			}
			else if (_applicationAssistant.GetType() == typeof(OfficeAdapters.AssistWord))
			{
				_detailsReportInfo.SetColumnWidths(ConfigOptions.MainDialogReportsViewWordColumnWidths);
			}
		}
		#endregion Report Information

		#region Description
		/// <summary>
		/// Populates the description text box.
		/// </summary>
		/// <param name="view">the view to populate the description.</param>
		private void PopulateDescription(ListView view)
		{
			// With nothing selected the description is cleared. Report info and smart-tag rows
			// have no description, so those views show empty text.
			if (view.SelectedItems.Count > 0)
			{
				if (view == _detailsHistory)
				{
					_descriptionText.Text = ((HistoryItem)view.SelectedItems[0].Tag).Description;
				}
				else if (view == _detailsReportInfo.ReportInfoList || view == _detailsSmartTags)
				{
					_descriptionText.Text = string.Empty;
				}
				else
				{
					// Any other view is assumed to tag its items with ObjectInfo.
					_descriptionText.Text = ((BelraBex.ObjectInfo)view.SelectedItems[0].Tag).Description;
				}
			}
			else
			{
				_descriptionText.Text = string.Empty;
			}
		}
				
		/// <summary>
		/// Populates the description text box.
		/// </summary>
		/// <param name="description">the description to show.</param>
		private void PopulateDescription(string description)
		{
			_descriptionText.Text = description;
		}
		#endregion Description

		#region Show Details
		/// <summary>
		/// Shows the Project Source Details view.
		/// </summary>
		private void ShowProjectDetails()
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_PROJECT);
		}

		/// <summary>
		/// Shows the Report Information Details view.
		/// </summary>
		private void ShowReportInformationDetails()
		{
			ShowDetails(EnumDetailsView.DETAILS_VIEW_REPORT_INFO);
		}
		#endregion Show Details
		#endregion Common
		
		#region SmartTags
		#region Populate
		/// <summary>
		/// Populates the SmartTags in Details View.
		/// </summary>
		private void PopulateSmartTagDetails()
		{
			// Both the list and the alias dialog are cleared first, so repeated calls do not
			// duplicate entries.
			_detailsSmartTags.Items.Clear();
			_aliasDialog.ClearAliases();
			ListViewItem listViewItem;
			SmartTags tags = new SmartTags();
			tags.LoadFromXML(Utils.GetSmartTagXMLFilePath());
			for (int x = 0; x < tags.Count; x++)
			{
				listViewItem	= _detailsSmartTags.Items.Add(tags.Item(x).AliasName, (int)MainDialogObjectIcons.EnumMainDialogObjectIcons.SmartTag);
				listViewItem.Tag = tags.Item(x);
				listViewItem.SubItems.Add(tags.Item(x).ObjectName);
				listViewItem.SubItems.Add(SmartTag.ToString(tags.Item(x).Type));
				listViewItem.SubItems.Add(tags.Item(x).ProjectSourceName);
				listViewItem.SubItems.Add(tags.Item(x).ProjectName);
				listViewItem.SubItems.Add(tags.Item(x).ServerName);
				listViewItem.SubItems.Add(tags.Item(x).LoginID);
				listViewItem.SubItems.Add(WebServicesHelper.ToString(tags.Item(x).AuthenticationMode));
				// Only tags whose alias differs from the object name are registered as aliases.
				if (tags.Item(x).ObjectName != tags.Item(x).AliasName)
				{
					_aliasDialog.AddAlias(tags.Item(x).AliasName);
				}
			}
		}
		#endregion Populate
		#endregion SmartTags

		#region Search
		/// <summary>
		/// Populates the search options in Details View.
		/// </summary>
		private void PopulateSearchDetails()
		{
		}
		#endregion Search

		#region Web
		/// <summary>
		/// Populates the web options in Details View.
		/// </summary>
		private void PopulateWebDetails()
		{
		}
		#endregion Web

		#region PopulateDetails
		/// <summary>
		/// Populates the details view with the corresponding detail folder.
		/// </summary>
		private void PopulateDetails(EnumDetailsView detailView)
		{
			switch(detailView)
			{
				case EnumDetailsView.DETAILS_VIEW_MY_REPORTS:
					PopulateMyReportsDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS:
					PopulateSharedReportsDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_CREATE_REPORT:
					PopulateCreateReportDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT:
					PopulateCreateDocumentDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_FOLDER:
					// The folder view is refreshed through the tree population path for the
					// selected node.
					PopulateFolderTree(_folderTree.SelectedNode, true);
					break;
				case EnumDetailsView.DETAILS_VIEW_HISTORY_LIST:
					PopulateHistoryListDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_PROJECT:
					PopulateProjectDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_REPORT_INFO:
					PopulateReportInfoDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_SMART_TAGS:
					PopulateSmartTagDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_SEARCH:
					PopulateSearchDetails();
					break;
				case EnumDetailsView.DETAILS_VIEW_WEB_SERVERS:
				case EnumDetailsView.DETAILS_VIEW_WEB_PROJECTS:
				case EnumDetailsView.DETAILS_VIEW_WEB_OBJECTS:
				case EnumDetailsView.DETAILS_VIEW_WEB_ADDINS:
					PopulateWebDetails();
					break;
				// Any unlisted view falls back to the project list.
				default:
					PopulateProjectDetails();
					break;
			}
		}
		#endregion PopulateDetails
		#endregion Details

		#region StatusBar
		#region Populate
		/// <summary>
		/// Populates the specified panel with the specified status.
		/// Also updates the panel's tool tip with appropriate information.
		/// </summary>
		/// <param name="panel">the panel to update.</param>
		/// <param name="status">the state of the panel.</param>
		private void PopulateStatusBar(EnumStatusBarPanels panel, string status)
		{
			// Only the named panel's text changes, but every call rebuilds the shared tooltip from
			// all panels, so the tooltips always reflect the latest texts.
			switch(panel)
			{
				case EnumStatusBarPanels.STATUS_BAR_PANEL_CONNECTION:
					_statusPanelProjectSource.Text = status;
					break;
				case EnumStatusBarPanels.STATUS_BAR_PANEL_PROJECT:
					_statusPanelProject.Text = status;
					break;
				case EnumStatusBarPanels.STATUS_BAR_PANEL_LOGIN_ID:
					_statusPanelLoginID.Text = status;
					break;
				case EnumStatusBarPanels.STATUS_BAR_PANEL_FOLDER:
					_statusPanelFolder.Text = status;
					// The folder panel icon follows the selected node's selected-image index. With
					// no selection it falls back to the closed-folder icon.
					if (_folderTree.SelectedNode != null)
					{
						_statusPanelFolder.Icon = Icon.FromHandle(new Bitmap(_imageListSmall.Images[_folderTree.SelectedNode.SelectedImageIndex]).GetHicon());
					}
					else
					{
						_statusPanelFolder.Icon = Icon.FromHandle(new Bitmap(_imageListSmall.Images[(int)Utils.MainDialogIcons.EnumMainDialogIcons.CLOSED_FOLDER]).GetHicon());
					}
					break;
			}
			_statusPanelProjectSource.ToolTipText = Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_PROJECT_SOURCE",_applicationAssistant.ActiveProject.ProjectSource.ProjectSourceName) + System.Environment.NewLine +
				Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_SERVER", _applicationAssistant.ActiveProject.ProjectSource.ServerName) + System.Environment.NewLine +
				Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_PROJECT", _statusPanelProject.Text) + System.Environment.NewLine +
				Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_USER_NAME", _statusPanelLoginID.Text) + System.Environment.NewLine +
				Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_LOGIN_ID", _applicationAssistant.ActiveProject.ProjectSource.LoginID) + System.Environment.NewLine +
				Utils.GetEVRELOROfficeString("MOZ_STATUS_PANEL_FOLDER", _statusPanelFolder.Text);
			// All four panels share one tooltip text.
			_statusPanelProject.ToolTipText = _statusPanelProjectSource.ToolTipText;
			_statusPanelLoginID.ToolTipText = _statusPanelProjectSource.ToolTipText;
			_statusPanelFolder.ToolTipText = _statusPanelProjectSource.ToolTipText;
		}
		#endregion Populate
		#endregion StatusBar

		#region Menus
		#region Initialize Menus
		/// <summary>
		/// Initializes the menus to default state.
		/// </summary>
		private void InitializeMenus()
		{
			InitializeFileMenu();
			InitializeEditMenu();
			InitializeViewMenu();
			InitializeToolsMenu();
			InitializeReportsMenu();
			InitializeSmartTagsMenu();
			InitializeCollaborationMenu();
			InitializeHelpMenu();

		}
		#endregion Initialize Menus

		#region File Menu
		/// <summary>
		/// Initializes the File menu to default state.
		/// </summary>
		private void InitializeFileMenu()
		{
			// Web features are offered only when a web address is configured. A non-empty WebURL
			// turns on the New menu, its popup entry and the matching toolbar buttons.
			bool isWeb = Kernel.ConfigOptions.WebURL.Length > 0;	

			_fileMenuNew.Visible = isWeb;
			_fileMenuSep1.Visible = isWeb;
			_fileMenuNewReport.Visible = isWeb;
			_fileMenuNewReportFromTemplate.Visible = isWeb;
			_fileMenuNewSep1.Visible = isWeb;
			_fileMenuNewDocument.Visible = isWeb;
			_fileMenuNewDocumentFromTemplate.Visible = isWeb;
			_fileMenuNewPrompt.Visible = isWeb;
			_fileMenuNewFilter.Visible = isWeb;
			_fileMenuNewSep2.Visible = isWeb;

			_popupFolderDetailNew.Visible = isWeb;

			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_REPORT].Visible = isWeb;
			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_REPORT_FROM_TEMPLATE].Visible = isWeb;
			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_SEP3].Visible = isWeb;
			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_DOCUMENT].Visible = isWeb;
			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_DOCUMENT_FROM_TEMPLATE].Visible = isWeb;
			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_SEP4].Visible = isWeb;
		}
		#endregion File Menu

		#region Edit Menu
		/// <summary>
		/// Initializes the Edit menu to default state.
		/// </summary>
		private void InitializeEditMenu()
		{
		}
		#endregion Edit Menu

		#region View Menu
		/// <summary>
		/// Initializes the View menu to default state.
		/// </summary>
		private void InitializeViewMenu()
		{
			ShowShortcutBarView(ConfigOptions.ShowShortcutBar);
			ShowFolderTreeView(ConfigOptions.ShowFolderTree);
			ShowDescriptionView(ConfigOptions.ShowDescription);
			SetFolderDetailsViewStyle(ConfigOptions.FolderDetailViewStyle);
			SetSearchDetailsViewStyle(ConfigOptions.SearchDetailViewStyle);

			// The smart-tag view entries and their separators are shown or hidden together, so no
			// separator is left dangling.
			_viewMenuSmartTags.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_viewMenuSep3.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupShortcutsSmartTags.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupShortcutsSep3.Visible = ConfigOptions.ShowSmartTagsMenuItems;
		}
		#endregion View Menu

		#region Tools Menu
		/// <summary>
		/// Initializes the Tools menu to default state.
		/// </summary>
		private void InitializeToolsMenu()
		{
			_toolsMenuOptions.Visible = ConfigOptions.ShowOptions;
		}
		#endregion Tools Menu

		#region Reports Menu
		/// <summary>
		/// Initializes the Reports menu to default state.
		/// </summary>
		private void InitializeReportsMenu()
		{
			// Same web rule as the File menu, here for edit entries and the report toolbar
			// buttons. The check states come straight from configuration.
			bool isWeb = Kernel.ConfigOptions.WebURL.Length > 0;

			_reportsMenuEdit.Visible = isWeb;
			_reportsMenuSep5.Visible = isWeb;
			_reportsMenuFormatReportResult.Checked = Kernel.ConfigOptions.FormatResults;
			_reportsMenuHideDialog.Checked = ConfigOptions.HideDialogAfterExecute;
			_reportsMenuHideDialogAfterNavigate.Checked = ConfigOptions.HideDialogAfterNavigate;

			_popupFolderDetailEdit.Visible = isWeb;
			_popupFolderDetailSep5.Visible = isWeb;
			_popupSearchDetailEdit.Visible = isWeb;
			_popupSearchDetailSep5.Visible = isWeb;

			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_REPORTS].Visible = isWeb;
			_mainToolBar.Items[(int)EnumDialogToolbarButtons.DIALOG_TOOLBAR_EDIT].Visible = isWeb;
		}

		#endregion Reports Menu

		#region SmartTags Menu
		/// <summary>
		/// Initializes the SmartTags menu to default state.
		/// </summary>
		private void InitializeSmartTagsMenu()
		{
			// One option controls every smart-tag entry across the menus and all detail popups.
			_smartTagsMenu.Visible = ConfigOptions.ShowSmartTagsMenuItems;

			_popupFolderDetailSmartTagReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupFolderDetailSmartTagAliasReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupFolderDetailSep6.Visible = ConfigOptions.ShowSmartTagsMenuItems;

			_popupSearchDetailSmartTagReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupSearchDetailSmartTagAliasReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupSearchDetailSep6.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			
			_popupHistoryDetailSmartTagReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupHistoryDetailSmartTagAliasReport.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupHistoryDetailSep7.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			
			_popupProjectDetailSmartTagProject.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupProjectDetailSmartTagAliasProject.Visible = ConfigOptions.ShowSmartTagsMenuItems;
			_popupProjectDetailSep1.Visible = ConfigOptions.ShowSmartTagsMenuItems;
		}
		#endregion SmartTags Menu
		
		#region Collaboration Menu
		/// <summary>
		/// Initializes the Collaboration menu to default state.
		/// </summary>
		private void InitializeCollaborationMenu()
		{
			_collaborationMenu.Visible = ConfigOptions.ShowCollaboration;
		}
		#endregion Collaboration Menu

		#region Help Menu
		/// <summary>
		/// Menu texts insert the product name. The web link item appears only when a custom address
		/// exists, and it keeps its default text when the custom title is empty.
		/// </summary>
		private void InitializeHelpMenu()
		{
			_helpMenuHelp.Text = Utils.GetEVRELOROfficeString("MOZ_HELP_MENU_HELP", Utils.ProductName);
			_helpMenuUserGuide.Text = Utils.GetEVRELOROfficeString("MOZ_HELP_MENU_USER_GUIDE", Utils.ProductName);
			_helpMenuAbout.Text = Utils.GetEVRELOROfficeString("MOZ_HELP_MENU_ABOUT", Utils.ProductName);
			if (Utils.GetCustomWebLinkURL().Length > 0)
			{
				_helpMenuWebLink.Visible = true;
				string customTitle = Utils.GetCustomWebLinkText();
				if (customTitle.Length > 0)
				{
					_helpMenuWebLink.Text = customTitle;
				}
			}
		}
		#endregion Help Menu

		#endregion Menus
	}	
	#endregion MozartDialog
}
