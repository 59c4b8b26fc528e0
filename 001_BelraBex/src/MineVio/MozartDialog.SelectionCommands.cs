/*
 * Handles the commands that act on the current selection in the dialog's detail lists. These
 * include deleting, renaming, marking history messages read or unread, and editing Smart Tag
 * properties. They also cover moving down and up the folder tree, creating folders and shortcuts,
 * and the checks that decide whether such commands apply. Each command reads the selected
 * ListViewItems of the relevant list (_detailsFolder, _detailsSearch, _detailsSmartTags,
 * _detailsHistory or _detailsProjects) and casts each item's Tag to the domain object stored
 * there. Server-side changes go through Kernel, while Smart Tags are rewritten directly in the XML
 * file given by Utils.GetSmartTagXMLFilePath. After a change, the affected view is refreshed or
 * repopulated, and the Can... methods only inspect the selection and project permissions and
 * change nothing.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;                             // Validation
using System.Security;

// Setup Additional System References
using BelraBex;
using Shortcut = BelraBex.Shortcut;
using MozartAddIn.EVRELORWebServices;

namespace MineVio
{
    public partial class MozartDialog : System.Windows.Forms.Form
    {
        #region Private Methods

        // Helper Methods used for deleting objects
        #region Delete Objects Helpers

        private bool ConfirmObjectDeletion(int numObjects, ObjectInfo objectInfo)
        {
            // Returns true, meaning go ahead and delete, without asking when the deletion
            // confirmation option is set to no; every other setting leads to the Yes/No question
            // below.
            if (Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_NO) return true;

            string userMessage = string.Empty;
            // The message is chosen by count first: with two or more objects a count-only message
            // is used and objectInfo is not read, which is why callers pass null in that case. A
            // single folder gets its own message naming it.
            if (numObjects > 1)
            {
                userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS", numObjects);
            }
            else if (objectInfo.Type == EnumMWSObjectType.MWSFolder)
            {
                userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_OBJECT_DELETE_FOLDER", objectInfo.ObjectName);
            }
            else
            {
                // For a single object that is not a folder, a type word is looked up by type and
                // subtype and then combined with the object's name into one message. Example: a
                // Report of subtype ReportCube gives the cube subtype string, while any other
                // report subtype gives the plain report string.
                string objType = string.Empty;
                switch(objectInfo.Type)
                {
                    case EnumMWSObjectType.MWSReport:
                        if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                            objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_CUBE");
                        else
                            objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT");
                        break;
                    case EnumMWSObjectType.MWSFilter:
                        objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FILTER");
                        break;
                    // A document whose subtype matches neither branch leaves objType as the empty
                    // string, so its message is built with no type word.
                    case EnumMWSObjectType.MWSDocumentDefinition:
                        if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_REPORT_WRITING");
                        else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                            objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_HTML");
                        break;
                    case EnumMWSObjectType.MWSMetric:
                        objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_METRIC");
                        break;
                    case EnumMWSObjectType.MWSPrompt:
                        objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT");
                        break;
                    case EnumMWSObjectType.MWSShortcut:
                        objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SHORTCUT");
                        break;
                    // Object types not listed above are described with the report string.
                    default:
                        objType = Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT");
                        break;
                }
                userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_OBJECT_DELETE_SINGLE_OBJECT", objType, objectInfo.ObjectName);
            }

            // The question is shown with this dialog as owner; any answer other than Yes keeps the
            // objects.
            DialogResult userAnswer = Utils.DisplayEVRELOROfficeQuestion(this, userMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (userAnswer == DialogResult.Yes)
                return true;

            return false;
        }

        private void DeleteFolderDetailsSelection()
        {
            // Deletion from a folder view stops silently, with no message, when the active project
            // does not allow object manipulation; the search and Smart Tag deletions below make no
            // such check.
            if (!WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject))
                return;

            // An empty or missing selection does nothing.
            if (_detailsFolder.SelectedItems == null || _detailsFolder.SelectedItems.Count == 0)
                return;

            bool proceedWithDelete = false;
            // A single selected item passes its ObjectInfo so the question can name it; a multiple
            // selection passes only the count.
            if (_detailsFolder.SelectedItems.Count == 1)
                proceedWithDelete = ConfirmObjectDeletion(1, _detailsFolder.SelectedItems[0].Tag as ObjectInfo);
            else
                proceedWithDelete = ConfirmObjectDeletion(_detailsFolder.SelectedItems.Count, null);


            if (proceedWithDelete)
            {
                // The array has one slot per selected item, in selection order; an item whose Tag
                // is not an ObjectInfo leaves its slot null.
                ObjectInfo[] objInfo = new ObjectInfo[_detailsFolder.SelectedItems.Count];
                for (int i=0; i < _detailsFolder.SelectedItems.Count; i++)
                {
                    // get the ObjectInfo
                    ObjectInfo thisInfo = _detailsFolder.SelectedItems[i].Tag as ObjectInfo;
                    if (thisInfo != null)
                    {
                        objInfo[i] = thisInfo;
                    }
                }

                // The folder view the objects were deleted from is refreshed.
                Kernel.DeleteObjects(_applicationAssistant.ActiveProject, this, objInfo);

                // refresh the details
                RefreshDetails(_currentDetailsView);
            }
        }

        /// <summary>
        /// Follows the same steps as the folder deletion, but for the search results list. It has
        /// no project permission check, and afterwards it refreshes the search view rather than the
        /// current view.
        /// </summary>
        private void DeleteSearchDetailsSelection()
        {
            if (_detailsSearch.SelectedItems == null || _detailsSearch.SelectedItems.Count == 0)
                return;

            bool proceedWithDelete = false;
            if (_detailsSearch.SelectedItems.Count == 1)
                proceedWithDelete = ConfirmObjectDeletion(1, _detailsSearch.SelectedItems[0].Tag as ObjectInfo);
            else
                proceedWithDelete = ConfirmObjectDeletion(_detailsSearch.SelectedItems.Count, null);


            if (proceedWithDelete)
            {
                // As in the folder case, the array keeps the selection's length and order before
                // Kernel deletes the objects in the active project.
                ObjectInfo[] objInfo = new ObjectInfo[_detailsSearch.SelectedItems.Count];
                for (int i=0; i < _detailsSearch.SelectedItems.Count; i++)
                {
                    // get the ObjectInfo
                    ObjectInfo thisInfo = _detailsSearch.SelectedItems[i].Tag as ObjectInfo;
                    if (thisInfo != null)
                    {
                        objInfo[i] = thisInfo;
                    }
                }

                Kernel.DeleteObjects(_applicationAssistant.ActiveProject, this, objInfo);

                // refresh the details
                RefreshDetails(EnumDetailsView.DETAILS_VIEW_SEARCH);
            }
        }

        private void DeleteSmartTagsDetailsSelection()
        {
            // Smart Tags are confirmed here directly rather than through ConfirmObjectDeletion:
            // the question is asked when the option is yes or ask, and any other option deletes
            // without asking.
            if (_detailsSmartTags.SelectedItems == null)
                return;

            // confirm deletion
            if (Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_YES ||
                Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK)
            {
                string userMessage = string.Empty;
                if (_detailsSmartTags.SelectedItems.Count == 1)
                {
                    userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_SMART_TAG_DELETE_SINGLE_OBJECT");
                }
                else
                {
                    // Several tags reuse the general multiple-object message, filled with the
                    // count.
                    userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS", _detailsSmartTags.SelectedItems.Count);
                }

                DialogResult userAnswer = Utils.DisplayEVRELOROfficeQuestion(this, userMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (userAnswer != DialogResult.Yes)
                    return;
            }

            // now remove all SmartTags
            for (int i=0; i < _detailsSmartTags.SelectedItems.Count; i++)
            {
                ((SmartTag)_detailsSmartTags.SelectedItems[i].Tag).RemoveFromXML(Utils.GetSmartTagXMLFilePath());
            }

            // now finally re-populate the Smart Tag Details screen
            if (_detailsSmartTags.SelectedItems.Count > 0)
                PopulateSmartTagDetails();
        }

        private void DeleteHistoryListSelection()
        {
            // Deletes the selected history messages through the shared history modification path,
            // which asks for confirmation itself; the boolean result is discarded here.
            ModifyHistoryListSelection(EnumMWSHistoryListAction.MWSDelete);
        }

        private void DeleteReportInfoDetailsSelection(OfficeAdapters.EnumClearDelete clearOrDeleteOption)
        {
            // Delegates to the report information view, passing whether the selected entries are
            // to be cleared or deleted.
            _detailsReportInfo.DeleteReportInformationSelection(clearOrDeleteOption);
        }
        #endregion

        // Helper Methods used for renaming objects
        #region Rename Helpers
        private bool RenameDetailsSelection()
        {
            // Starts in-place label editing in the list of the current view, and only when exactly
            // one item is selected; the edited text is applied elsewhere. Every branch returns
            // true except the history list, which returns the result of
            // RenameHistoryListSelection.
            if (IsFolderView(_currentDetailsView)) // Edit is only performed on the active Labels (items)
            {
                if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count == 1)
                {
                    _detailsFolder.SelectedItems[0].BeginEdit();
                }
                return true;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
            {
                return RenameHistoryListSelection();
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG)
            {
                if (_detailsSmartTags.SelectedItems != null && _detailsSmartTags.SelectedItems.Count == 1)
                {
                    _detailsSmartTags.SelectedItems[0].BeginEdit();
                }
                return true;
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
            {
                if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count == 1)
                {
                    _detailsSearch.SelectedItems[0].BeginEdit();
                }
                return true;
            }
            else
            {
                // Views with no rename support do nothing and still report success.
                return true;
            }
        }

        private bool RenameHistoryListSelection()
        {
            try
            {
                // Label editing begins only for a single selected message; an exception while
                // starting it is logged and reported as false.
                if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count == 1)
                {
                    _detailsHistory.SelectedItems[0].BeginEdit();
                }
                return true;
            }
            catch(Exception ex)
            {
                Logger.WriteLogEntry("GUI", "Error", "MineVio.MozartDialog.RenameListSelection", ex.Message);
                return false;
            }
        }
        // actually do the rename to the History List Message
        private bool RenameHistoryListMessage(HistoryItem historyItem, string messageName)
        {
            // Kernel renames the message with this dialog as owner window, and its result is
            // returned unchanged.
            bool result= Kernel.RenameHistoryListMessage(historyItem, messageName, this);
            return result;
        }
        #endregion

        // Methods used for modifying History List Message attributes
        #region Modify History List Message Methods
        private bool MarkReadHistoryListSelection()
        {
            // Marking read or unread shares ModifyHistoryListSelection, which asks for
            // confirmation only when the action is a delete.
            return ModifyHistoryListSelection(EnumMWSHistoryListAction.MWSMarkRead);
        }

        private bool MarkUnreadHistoryListSelection()
        {
            return ModifyHistoryListSelection(EnumMWSHistoryListAction.MWSMarkUnread);
        }

        private bool ModifyHistoryListSelection(EnumMWSHistoryListAction action)
        {
            // Returns true when there is nothing to act on and also when the user declines a
            // delete, so false means the server action reported failure, nothing was collected, or
            // an exception was thrown.
            if (_detailsHistory.SelectedItems == null)
                return true;

            // confirm deletion
            if (action == EnumMWSHistoryListAction.MWSDelete)
            {
                // Confirmation is shown when the option is yes or ask; any other setting deletes
                // without asking.
                if (Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_YES ||
                    Kernel.ConfigOptions.MessageConfirmDeletion == EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK)
                {
                    string userMessage = string.Empty;
                    if (_detailsHistory.SelectedItems.Count == 1)
                    {
                        userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_MESSAGE_DELETE_SINGLE_OBJECT");
                    }
                    else
                    {
                        userMessage = Utils.GetEVRELOROfficeString("MOZ_QUESTION_OBJECT_DELETE_MULTIPLE_OBJECTS", _detailsHistory.SelectedItems.Count);
                    }

                    DialogResult userAnswer = Utils.DisplayEVRELOROfficeQuestion(this, userMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (userAnswer != DialogResult.Yes)
                        return true;
                }
            }

            bool actionSucceeded = false;
            try
            {
                // Each selected item's Tag is cast to HistoryItem and collected in selection
                // order; a Tag of another type throws and is handled by the catch below.
                HistoryItems historyItems = new HistoryItems();
                for (int i = 0; i < _detailsHistory.SelectedItems.Count; i++)
                    historyItems.Add((HistoryItem)_detailsHistory.SelectedItems[i].Tag);

                // With nothing collected no server call is made and false is returned. After a
                // call, the history list is repopulated whether or not the action succeeded.
                if (historyItems.Count > 0)
                {
                    actionSucceeded = Kernel.ModifyHistoryListMessages(_applicationAssistant.ActiveProject, historyItems, action, this);
                    PopulateHistoryListDetails();
                }

                return actionSucceeded;
            }
            catch (Exception ex)
            {
                // Errors are logged under this method's name, and the history list is not
                // repopulated.
                Logger.WriteLogEntry("GUI", "Error", "MineVio.MozartDialog.ModifyHistoryListSelection", ex.Message);
                return false;
            }
        }

        #endregion

        // Methods used to modify the Smart Tag
        #region Modify Smart Tag Methods
        private void DisplaySmartTagsDetailsProperties()
        {
            SmartTag smartTag = null;

            int i, numTags;

            numTags = _detailsSmartTags.SelectedItems.Count;

            // Both arrays are sized from the selection before the count check; with zero tags the
            // method returns before any dialog is shown.
            SmartTag[] selTags = new SmartTag[numTags];
            SmartTag[] oldTags = new SmartTag[numTags];

            if (numTags <= 0)
                return;

            try 
            {
                // first add each selected project to the Property Dialog
                for (i=0; i<numTags; i++)
                {
                    // selTags keeps the live tag objects that are handed to the properties dialog,
                    // while oldTags holds new SmartTag copies built from the same ten values as
                    // they stand before the dialog opens.
                    smartTag = (SmartTag)(_detailsSmartTags.SelectedItems[i].Tag);

                    selTags[i] = smartTag;

                    SmartTag sourceSmartTag = new SmartTag(smartTag.Type,
                        smartTag.ObjectID,
                        smartTag.ObjectName,
                        smartTag.AliasName,
                        smartTag.ProjectSourceName,
                        smartTag.ServerName,
                        smartTag.ProjectName,
                        smartTag.ProjectID,
                        smartTag.LoginID,
                        smartTag.AuthenticationMode);
                    oldTags[i] = sourceSmartTag;
                }

                // Define the PropertiesDialog first
                PropertiesDialog propsDlg = new PropertiesDialog();
                propsDlg.DefineSelectedObjects(selTags);

                // show properties
                if (propsDlg.ShowDialog() == DialogResult.OK)
                {
                    // first remove Old Smart Tags
                    for (i=0; i< oldTags.Length; i++)
                    {
                        // The copies taken before the dialog are what gets removed, and only then
                        // are the live tags saved, so the file is rewritten from the values as
                        // they stand after the dialog. Nothing is written when the dialog is not
                        // closed with OK.
                        oldTags[i].RemoveFromXML(Utils.GetSmartTagXMLFilePath());
                    }

                    // now save Smart Tag Properties
                    for (i=0; i< selTags.Length; i++)
                    {
                        selTags[i].SaveToXML(Utils.GetSmartTagXMLFilePath());
                    }

                    // finally re-populate the Smart Tag Details screen
                    PopulateSmartTagDetails();
                }
            }
            catch (Exception ex)
            {
                // Any exception during the copy, the dialog or the XML updates is shown to the
                // user as an error message instead of being thrown.
                Utils.DisplayEVRELOROfficeError(this, ex.Message);
            }
        }

        private bool RenameSmartTag(SmartTag smartTag, string newName)
        {
            // The tag is removed from the XML while it still holds its old alias, and only then is
            // the alias changed and the tag saved again under the new name.
            bool success = false;

            // remove from XML
            smartTag.RemoveFromXML(Utils.GetSmartTagXMLFilePath());

            smartTag.AliasName = newName;

            // save with new name to XML
            success = smartTag.SaveToXML(Utils.GetSmartTagXMLFilePath());

            // The Smart Tag list is repopulated whether or not the save succeeded; only the save
            // result is returned, and the result of the removal is not checked.
            PopulateSmartTagDetails();

            return success;
        }
        #endregion

        /// <summary>
        /// This method ensures that if a specific PresentAs option is not supported by the object,
        /// then set the PRESENTAS_IMPLICIT View to Grid or Grid&Chart
        /// </summary>
        /// <param name="presentAs"></param>
        private EnumPresentAs GetSpecificPresentAs(EnumPresentAs presentAs, EnumMWSObjSubType objectSubType)
        {
            // ensure PRESENTAS_IMPLICIT (View As Object) sets it to Grid or Graph
            if (presentAs == EnumPresentAs.PRESENTAS_IMPLICIT || presentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT || presentAs == EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT)
            {
                // set Chart for Graph Report, Grid&Chart for Grid&Graph Report and Grid For everything else
                if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportGraph)
                {
                    // Example: PRESENTAS_GRID_IMPLICIT requested for a graph report becomes
                    // PRESENTAS_CHART_IMPLICIT.
                    return EnumPresentAs.PRESENTAS_CHART_IMPLICIT;
                }
                else if (objectSubType == EnumMWSObjSubType.MWSSubTypeReportGridAndGraph)
                {
                    return EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT;
                }
                else
                {
                    // Any other subtype, including subtypes that are not reports, falls back to
                    // the implicit grid.
                    return EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
                }
            }

            // Options other than the three implicit ones pass through unchanged, whatever the
            // subtype.
            return presentAs;
        }

        // Methods associated with the Folder Tree
        #region Folder Tree Methods

        private void DrillDownFolder(Folder folder)
        {
            // Searches the children of the selected tree node for one whose text equals the
            // folder's name; only the first match is used, and nothing happens when no child
            // matches. A selected node must be set before this is called.
            TreeNode selected = null;
            string folderName = string.Empty;

            // get the SelectedNode, since the new Folder comes from this node
            for(int i = 0; i < _folderTree.SelectedNode.Nodes.Count; i++)
            {
                if (_folderTree.SelectedNode.Nodes[i].Text == folder.FolderName)
                {
                    // The tree is rebuilt from the folder's common name, derived from its display
                    // path. A null node in return means the folder could not be browsed and is
                    // reported as an information message; otherwise the folder view is shown.
                    folderName = GetFolderCommonName(folder.DisplayPath);
                    selected = PopulateFolderTree(folderName);
                    if (selected == null)
                    {
                        // Present Error
                        Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_WARN_FOLDER_NOT_BROWSABLE", folderName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ShowDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);
                    }
                    break;
                }
            }
        }

        private void DrillUpFolder()
        {
            // At a root node, or with no node selected, there is no parent and the call does
            // nothing.
            if (_folderTree.SelectedNode != null && _folderTree.SelectedNode.Parent != null)
            {
                PopulateFolderTree(_folderTree.SelectedNode.Parent, true);
            }
        }
        
        #endregion

        #region Folder Commmands

        private bool CanExecuteFolderSelection()
        {
            // Returns true as soon as any one selected item is a report or document, or a shortcut
            // whose target is one. Only a selection with none of these, or an empty selection,
            // returns false.
            ObjectInfo objInfo = null;
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                for (int i = 0; i < _detailsFolder.SelectedItems.Count; i++)
                {
                    // The Tag is cast directly, so every item in the folder list is expected to
                    // carry an ObjectInfo; shortcuts are also cast to Shortcut to read their
                    // target type.
                    objInfo = (ObjectInfo)_detailsFolder.SelectedItems[i].Tag;
                    // You can execute a Report or Document
                    if (objInfo.Type == EnumMWSObjectType.MWSReport || objInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        return true;
                    }

                    // You can execute any Shortcut to a Report or Document
                    if (objInfo.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        if (((Shortcut)objInfo).TargetType == EnumMWSObjectType.MWSReport || ((Shortcut)objInfo).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            return true;
                        }
                    }
                }
                // none of the objects in the Selection are either a MWSReport or MWSDocumentDefinition, or a Shortcut to either
                return false;
            }
            return false;
        }

        private bool CanExecuteGridFolderSelection(bool canExecuteSelection)
        {
            // This check narrows the result of the execute check, so a false input is returned at
            // once.
            if (!canExecuteSelection) // If we can't even execute, just return
                return canExecuteSelection;

            ObjectInfo objInfo = null;
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                // Unlike the execute check, one disqualifying item rejects the whole selection: a
                // cube report or a document, whether direct or behind a shortcut. Example: a grid
                // report selected together with a shortcut to a cube returns false.
                for (int i = 0; i < _detailsFolder.SelectedItems.Count; i++)
                {
                    objInfo = (ObjectInfo)_detailsFolder.SelectedItems[i].Tag;
                    // If it's a Shortcut, we need to resolve what the Shortcut points to
                    if (objInfo.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        if (((Shortcut)objInfo).TargetType == EnumMWSObjectType.MWSReport)
                        {
                            if (((Shortcut)objInfo).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                            {
                                // You can't Grid Cubes
                                return false;
                            }
                        }
                        // Can't View (Grid) Document Shortcuts
                        else if (((Shortcut)objInfo).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                            return false;
                    }
                    else
                    {
                        if (objInfo.Type == EnumMWSObjectType.MWSReport)
                        {
                            if (objInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                            {
                                    // You can't Grid Cubes
                                    return false;
                            }
                        }
                        // Can't View (Grid) Documents
                        else if (objInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                            return false;
                    }
                }
                // none of the objects in the Selection is a Cube or a Document
                return true;
            }
            // With no selection the result is false.
            return false;
        }

        private bool CanViewNotesFolderSelection()
        {
            // Notes apply only when exactly one item is selected; zero or several selected items
            // return false.
            ObjectInfo objInfo = null;
            Project project = null;

            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count == 1)
            {
                objInfo = (ObjectInfo)_detailsFolder.SelectedItems[0].Tag;
                // If it's a Shortcut, we need to resolve what the Shortcut points to
                if (objInfo.Type == EnumMWSObjectType.MWSShortcut)
                {
                    // For a shortcut to a report or document, the target subtype decides, and the
                    // project is taken from the shortcut itself.
                    if (((Shortcut)objInfo).TargetType == EnumMWSObjectType.MWSDocumentDefinition || ((Shortcut)objInfo).TargetType == EnumMWSObjectType.MWSReport)
                    {
                        if (((Shortcut)objInfo).TargetSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                        {
                            // You can't View Notes for URL Document Shortcuts
                            return false;
                        }
                        else
                        {
                            project = ((Shortcut)objInfo).Project;
                            // Not allowed or enabled
                            if (!WebServicesHelper.AllowNotesAdd(project) && 
                                !WebServicesHelper.AllowNotesEdit(project) && 
                                !WebServicesHelper.AllowNotesView(project))
                            {
                                // Notes are offered if the project allows at least one of adding,
                                // editing or viewing them.
                                return false;
                            }

                            return true;
                        }
                    }
                    else
                        return false;
                }
                else
                {
                    // For a direct object, the project is read through the concrete class that
                    // matches its type and subtype: RSDocument for report writing documents,
                    // Document for other documents that are not URL documents, and Report for
                    // reports.
                    if (objInfo.Type == EnumMWSObjectType.MWSDocumentDefinition || objInfo.Type == EnumMWSObjectType.MWSReport)
                    {
                        if (objInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (objInfo.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                            {
                                // You can't View Notes for URL Documents
                                return false;
                            }
                            else if (objInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                project = ((RSDocument)objInfo).Project;
                            }
                            else
                            {
                                project = ((Document)objInfo).Project;
                            }
                        }
                        else
                        {
                            project = ((Report)objInfo).Project;
                        }

                        // Not allowed or enabled
                        if (!WebServicesHelper.AllowNotesAdd(project) && 
                            !WebServicesHelper.AllowNotesEdit(project) && 
                            !WebServicesHelper.AllowNotesView(project))
                        {
                            return false;
                        }

                        return true;
                    }
                    // Any other object type, such as a folder or filter, has no notes.
                    return false;
                }
            }
            return false;
        }

        private bool CanDeleteFolderSelection()
        {
            // Deletion is allowed only in a folder view, with object manipulation allowed on the
            // active project and at least one item selected.
            if (IsFolderView(_currentDetailsView) && WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject))
            {
                if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private bool CanCreateFolder()
        {
            // Creating a folder needs both the folder creation and the object manipulation
            // permission as well as a folder view; the selection is not considered.
            return WebServicesHelper.AllowFolderCreation(Kernel.ApplicationAssistant.ActiveProject) && IsFolderView(_currentDetailsView) && WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject);
        }
        
        private void CreateFolder()
        {
            string newFolderId = string.Empty;

            // Outside a folder view nothing happens. Kernel returns the new folder's ID through
            // newFolderId, and the view is refreshed before the search below so that the new item
            // is already in the list.
            if (IsFolderView(_currentDetailsView))
            {
                Kernel.CreateFolder(Kernel.ApplicationAssistant.ActiveProject, this, _currentFolder, out newFolderId);
                RefreshDetails(EnumDetailsView.DETAILS_VIEW_FOLDER);

                // immediately edit the new folder once created!
                for (int i = 0; i < _detailsFolder.Items.Count; i++)
                {
                    // Each item in the refreshed list is compared by ID, and the matching one is
                    // put into label editing so the user can name it straight away.
                    ListViewItem item = _detailsFolder.Items[i];
                    ObjectInfo objInfo = item.Tag as ObjectInfo;

                    if (objInfo.ObjectID == newFolderId)
                    {
                        item.BeginEdit();
                    }
                }
            }
        }

        private bool CanCreateShortcut()
        {
            // Shortcut creation needs the shortcut and object manipulation permissions, a folder
            // view and a non-empty selection; several items can be given shortcuts at once.
            if (WebServicesHelper.AllowShortcutCreation(Kernel.ApplicationAssistant.ActiveProject) && IsFolderView(_currentDetailsView))
            {
                if (WebServicesHelper.AllowObjectManipulation(Kernel.ApplicationAssistant.ActiveProject))
                {
                    // You can shortcut more than 1 at a time
                    if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
                    {
                        return true;
                    }
                }                
            }
            return false;
        }

        private void CreateShortcut()
        {
            if (IsFolderView(_currentDetailsView) && _detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                // The ObjectInfo array mirrors the selection, and the shortcuts are created in the
                // current folder before the view is refreshed.
                ObjectInfo[] objectInfo = new ObjectInfo[_detailsFolder.SelectedItems.Count];
                for (int i=0; i < _detailsFolder.SelectedItems.Count; i++)
                {
                    ListViewItem item = _detailsFolder.SelectedItems[i];
                    // get the ObjectInfo
                    ObjectInfo thisInfo = item.Tag as ObjectInfo;
                    if (thisInfo != null)
                    {
                        objectInfo[i] = thisInfo;
                    }
                }
                Kernel.CreateShortcuts(Kernel.ApplicationAssistant.ActiveProject, this, objectInfo, _currentFolder);
                RefreshDetails(_currentDetailsView);
            }
        }
        #endregion
        #region Project Commands
        private bool CanDisconnectProjectSelection()
        {
            // True when at least one selected project is connected, so a mixed selection allows
            // both connect and disconnect; an empty selection gives false.
            if (_detailsProjects.SelectedItems == null)
                return false;

            for (int i = 0; i < _detailsProjects.SelectedItems.Count; i++)
            {
                if (((Project)(_detailsProjects.SelectedItems[i].Tag)).IsConnected)
                    return true;
            }
            return false;
        }

        private bool CanConnectProjectSelection()
        {
            // The counterpart check: true when any selected project is not connected.
            if (_detailsProjects.SelectedItems == null)
                return false;

            for (int i = 0; i < _detailsProjects.SelectedItems.Count; i++)
            {
                if (((Project)(_detailsProjects.SelectedItems[i].Tag)).IsConnected == false)
                    return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
}
