/*
 * Handles the commands a user issues on the selected rows of the dialog's detail lists: the
 * folder, search, history and project lists. Most handlers read the ObjectInfo, HistoryItem or
 * Project stored in each selected row's Tag. Where the action needs the real object, a shortcut is
 * replaced by its target. They then open web editors or notes dialogs, execute objects, navigate
 * the folder tree, connect projects or save smart tags. Execution passes the requested
 * presentation through ValidPresentation item by item, so one format is settled for the whole
 * selection. Dispatchers pick a handler from _currentDetailsView, and several handlers end with
 * ShowDetails or RefreshDetails so the visible list matches the new state.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Drawing;
using System.Threading;

using MicrosoftOfficeCore = Microsoft.Office.Core;
using ADODB;

using BelraBex;
using Shortcut = BelraBex.Shortcut;
using MozartAddIn.EVRELORWebServices;
using OfficeAdapters;


namespace MineVio
{
    public partial class MozartDialog : Form
    {
        #region Details Views actions

        /// <summary>
        /// Opens a web editor for every selected folder row that is a report, document definition,
        /// prompt or filter. Other types are skipped without a message, and so are shortcuts whose
        /// target comes back null. With several rows selected, ShowWeb runs once per row in
        /// selection order, so _currentEditObjectName ends up holding the name of the last editable
        /// row.
        /// </summary>
        void EditFolderDetailsSelection()
        {
            if (_detailsFolder.SelectedItems.Count > 0)
            {
                for (int i = 0; i < _detailsFolder.SelectedItems.Count; i++)
                {
                    ObjectInfo objectInfo;
                    objectInfo = (ObjectInfo)_detailsFolder.SelectedItems[i].Tag;

                    if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // The type checks below are made against the target, not the shortcut, so
                        // a shortcut to a report opens the report editor; a null target drops the
                        // row through continue.
                        objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                        if (objectInfo == null)
                            continue;
                    }

                    if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                    {
                        // Recorded before each ShowWeb call and overwritten by every later
                        // editable row.
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditReportURL(objectInfo.ObjectID, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_REPORT_EDITOR);
                    }
                    else if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditDocumentURL(objectInfo.ObjectID, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_DOCUMENT_EDITOR);
                    }
                    else if (objectInfo.Type == EnumMWSObjectType.MWSPrompt)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        // Prompts pass the whole ObjectInfo to build the URL, while the other
                        // three editors use only ObjectID.
                        ShowWeb(WebEditPromptURL(objectInfo, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_PROMPT_EDITOR);
                    }
                    else if (objectInfo.Type == EnumMWSObjectType.MWSFilter)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditFilterURL(objectInfo.ObjectID, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_FILTER_EDITOR);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when exactly one folder row is selected. A report passes false and a document
        /// definition passes true as the last NotesDialog argument. Any other type, or a shortcut
        /// with no target, returns without showing anything.
        /// </summary>
        void ViewNotesFolderDetailsSelection()
        {
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count == 1)
            {
                ObjectInfo objectInfo;
                objectInfo = (ObjectInfo)_detailsFolder.SelectedItems[0].Tag;

                if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                {
                    objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                    if (objectInfo == null)
                        return;
                }
                NotesDialog notesDialog = null;

                if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                    notesDialog = new NotesDialog(_applicationAssistant.ActiveProject, objectInfo.ObjectID, objectInfo.ObjectName, false);
                else if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    notesDialog = new NotesDialog(_applicationAssistant.ActiveProject, objectInfo.ObjectID, objectInfo.ObjectName, true);
                else
                    return;

                // The dialog is shown only when its DialogResult already equals OK right after
                // construction; any other value leaves it unshown.
                if (notesDialog != null && notesDialog.DialogResult == DialogResult.OK)
                    notesDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs in two passes over the search selection. The first collects every report and
        /// document definition, following shortcuts; if any is found, they are all executed in one
        /// call and the method returns. Only when none is found does the second pass look for a
        /// folder or shortcut row to open in the folder tree.
        /// </summary>
        void ExecuteOrNavigateSearchDetailsSelection(EnumPresentAs presentAs, bool toHistory = false)
        {
            ObjectInfo objectInfo;
            ObjectInfos objectInfos = new ObjectInfos();
            // Narrowed item by item: each ValidPresentation call receives the previous result, so
            // once an item forces PRESENTAS_IMPLICIT, every later item sees that value. Example:
            // PRESENTAS_FLASH with a report and then a document definition becomes IMPLICIT after
            // the report, and the document definition keeps IMPLICIT.
            EnumPresentAs ourPresentAs = presentAs;
            bool found = false;
            TreeNode existingNode = null;
            string folderName = String.Empty;

            if (_detailsSearch.SelectedItems.Count > 0)
            {
                for (int i = 0; i < _detailsSearch.SelectedItems.Count; i++)
                {
                    objectInfo = (ObjectInfo)_detailsSearch.SelectedItems[i].Tag;

                    if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                        if (objectInfo == null)
                            continue;
                    }

                    if (objectInfo.Type == EnumMWSObjectType.MWSReport || objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        found = true;
                        objectInfos.Add(objectInfo);
                        ourPresentAs = ValidPresentation(objectInfo.Type, objectInfo.SubType, ourPresentAs);
                    }
                }

                if (found)
                {
                    // When the run goes to history the dialog stays visible; otherwise it is
                    // hidden before execution starts.
                    if (ConfigOptions.HideDialogAfterExecute && !toHistory)
                        HideDialog();
                    // All collected objects run in a single call with the one presentation settled
                    // by the loop above.
                    Kernel.ApplicationAssistant.ExecuteAndDisplayObjects(objectInfos, null, ourPresentAs, toHistory, false, false);
                    // Redisplays the current view after execution, then returns so the navigation
                    // pass below is skipped.
                    ShowDetails(_currentDetailsView);

                    return;
                }
            }

            // With a non-empty selection, reaching this point means no report or document
            // definition was resolved, because a found run has already returned.
            if (_detailsSearch.SelectedItems.Count > 0 && !found)
            {
                // Walks from the last selected row backward and stops at the first shortcut or
                // folder it meets, so among several candidates the one lowest in the selection
                // wins. The row's original Tag is tested here, not a resolved target.
                for (int i = _detailsSearch.SelectedItems.Count - 1; i >= 0; i--)
                {
                    objectInfo = (ObjectInfo)_detailsSearch.SelectedItems[i].Tag;

                    if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // A shortcut's Path is taken to end with a backslash and its ObjectID, and
                        // both are cut to get the containing folder. Example: Path
                        // \Proj\Public\AB12 with ObjectID AB12 has length 17; minus 4, minus 1
                        // leaves 12 characters, \Proj\Public.
                        folderName = GetFolderCommonName(objectInfo.Path.Substring(0, objectInfo.Path.Length - objectInfo.ObjectID.Length - "\\".Length));
                        // A null node from PopulateFolderTree leads to a warning naming the
                        // folder, and navigation stops there.
                        existingNode = PopulateFolderTree(folderName);

                        if (existingNode == null)
                        {
                            Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_WARN_FOLDER_NOT_BROWSABLE", folderName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        ShowFolderDetails();
                        return;
                    }
                    else if (((ObjectInfo)_detailsSearch.SelectedItems[i].Tag).Type == EnumMWSObjectType.MWSFolder)
                    {
                        // A folder row's own Path is the folder to open, so nothing is trimmed.
                        folderName = GetFolderCommonName(((Folder)_detailsSearch.SelectedItems[i].Tag).Path);
                        existingNode = PopulateFolderTree(folderName);

                        if (existingNode == null)
                        {
                            Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_WARN_FOLDER_NOT_BROWSABLE", folderName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        ShowFolderDetails();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opens, in the folder tree, the folder tied to the first selected search row. A folder
        /// opens itself. A shortcut opens its parent, found by trimming its ObjectID from Path; any
        /// other object opens its parent, found by trimming its ObjectName. Example: a report with
        /// Path \Proj\Sales and name Sales drops 5 plus 1 characters, leaving \Proj.
        /// </summary>
        void NavigateSearchDetailsSelection()
        {
            if (_detailsSearch.SelectedItems != null)
            {
                ObjectInfo objectInfo = (ObjectInfo)_detailsSearch.SelectedItems[0].Tag;
                string pathFound = String.Empty;
                TreeNode existingNode = null;

                if (objectInfo.Type == EnumMWSObjectType.MWSFolder)
                {
                    pathFound = GetFolderCommonName(((Folder)objectInfo).Path);
                    existingNode = PopulateFolderTree(pathFound);
                }
                else if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                {
                    pathFound = GetFolderCommonName(objectInfo.Path.Substring(0, objectInfo.Path.Length - objectInfo.ObjectID.Length - "\\".Length));
                    existingNode = PopulateFolderTree(pathFound);
                }
                else
                {
                    pathFound = GetFolderCommonName(objectInfo.Path.Substring(0, objectInfo.Path.Length - objectInfo.ObjectName.Length - "\\".Length));
                    existingNode = PopulateFolderTree(pathFound);
                }

                // Same warning-and-stop rule as in the execute handler when the folder node can't
                // be produced.
                if (existingNode == null)
                {
                    Utils.DisplayEVRELOROfficeError(this, Utils.GetEVRELOROfficeString("MOZ_WARN_FOLDER_NOT_BROWSABLE", pathFound), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Switches to the folder details only after a node was found.
                ShowFolderDetails();
            }
        }

        /// <summary>
        /// Same edit dispatch as EditFolderDetailsSelection, applied to the search list: shortcuts
        /// are resolved, unsupported types are skipped, and the last editable row's name is kept in
        /// _currentEditObjectName.
        /// </summary>
        void EditSearchDetailsSelection()
        {
            if (_detailsSearch.SelectedItems.Count > 0)
            {
                for (int i = 0; i < _detailsSearch.SelectedItems.Count; i++)
                {
                    ObjectInfo objectInfo;
                    objectInfo = (ObjectInfo)_detailsSearch.SelectedItems[i].Tag;

                    if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                        if (objectInfo == null)
                            continue;
                    }

                    if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditReportURL(objectInfo.ObjectID, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_REPORT_EDITOR);
                    }
                    else if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditDocumentURL(objectInfo.ObjectID, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_DOCUMENT_EDITOR);
                    }
                    else if (objectInfo.Type == EnumMWSObjectType.MWSPrompt)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditPromptURL(objectInfo, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_PROMPT_EDITOR);
                    }
                    else if (objectInfo.Type == EnumMWSObjectType.MWSFilter)
                    {
                        _currentEditObjectName = objectInfo.ObjectName;
                        ShowWeb(WebEditFilterURL(objectInfo.ObjectID, _applicationAssistant.ActiveProject), _applicationAssistant.ActiveProject, EnumWebViews.WEB_VIEW_FILTER_EDITOR);
                    }
                }
            }
        }

        /// <summary>
        /// Notes for a single search row, following the same one-row, report-or-document rules as
        /// ViewNotesFolderDetailsSelection.
        /// </summary>
        void ViewNotesSearchDetailsSelection()
        {
            if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count == 1)
            {
                ObjectInfo objectInfo;
                objectInfo = (ObjectInfo)_detailsSearch.SelectedItems[0].Tag;

                if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                {
                    objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                    if (objectInfo == null)
                        return;
                }
                NotesDialog notesDialog = null;

                if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                    notesDialog = new NotesDialog(_applicationAssistant.ActiveProject, objectInfo.ObjectID, objectInfo.ObjectName, false);
                else if (objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    notesDialog = new NotesDialog(_applicationAssistant.ActiveProject, objectInfo.ObjectID, objectInfo.ObjectName, true);
                else
                    return;

                if (notesDialog != null && notesDialog.DialogResult == DialogResult.OK)
                    notesDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Re-runs every selected history item in one RetrieveAndDisplayHistoryItems call. The
        /// presentation is narrowed across items the same way as for search execution. The dialog
        /// is hidden before the loop when configured, and ShowDetails runs even when nothing was
        /// selected.
        /// </summary>
        void ExecuteHistoryDetailsSelection(EnumPresentAs presentAs)
        {
            HistoryItems historyItems = new HistoryItems();
            HistoryItem historyItem;
            EnumPresentAs ourPresentAs = presentAs;
            if (_detailsHistory.SelectedItems.Count > 0)
            {
                if (ConfigOptions.HideDialogAfterExecute)
                    HideDialog();

                for (int i = 0; i < _detailsHistory.SelectedItems.Count; i++)
                {
                    historyItem = (HistoryItem)_detailsHistory.SelectedItems[i].Tag;
                    historyItems.Add(historyItem);

                    ourPresentAs = ValidPresentation(historyItem.HistoryItemType, historyItem.HistoryItemSubType, ourPresentAs);
                }
                _applicationAssistant.RetrieveAndDisplayHistoryItems(historyItems, ourPresentAs);
            }
            ShowDetails(_currentDetailsView);
        }

        /// <summary>
        /// Returns the presentation allowed for an object type and subtype. Report cubes always get
        /// PRESENTAS_IMPLICIT. Other reports and HTML document definitions keep the request unless
        /// it is PRESENTAS_FLASH or PRESENTAS_FLASH_IMPLICIT, which become IMPLICIT. Remaining
        /// document definitions keep the grid, PDF, Flash and custom Flash values listed in the
        /// switch; anything else, and any other object type, falls to IMPLICIT.
        /// </summary>
        EnumPresentAs ValidPresentation(EnumMWSObjectType objectType, EnumMWSObjSubType objectSubType, EnumPresentAs presentAs)
        {
            // The cube test must come first, because the next branch accepts any report.
            if (objectType == EnumMWSObjectType.MWSReport && objectSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                return EnumPresentAs.PRESENTAS_IMPLICIT;
            else if (objectType == EnumMWSObjectType.MWSReport || (objectType == EnumMWSObjectType.MWSDocumentDefinition && objectSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition))
            {
                if (presentAs == EnumPresentAs.PRESENTAS_FLASH || presentAs == EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
                    return EnumPresentAs.PRESENTAS_IMPLICIT;
                else
                    return presentAs;
            }
            else if (objectType == EnumMWSObjectType.MWSDocumentDefinition)
            {
                // The switch has no default, so an unmatched value leaves it and reaches the final
                // return of PRESENTAS_IMPLICIT.
                switch (presentAs)
                {
                    case EnumPresentAs.PRESENTAS_GRID:
                    case EnumPresentAs.PRESENTAS_GRID_IMPLICIT:
                    case EnumPresentAs.PRESENTAS_PDF:
                    case EnumPresentAs.PRESENTAS_FLASH:
                    case EnumPresentAs.PRESENTAS_FLASH_IMPLICIT:
                    case EnumPresentAs.PRESENTAS_CUSTOM_FLASH:
                    case EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT:
                        return presentAs;
                }
            }
            return EnumPresentAs.PRESENTAS_IMPLICIT;
        }

        /// <summary>
        /// Hands the selected history items to CancelHistoryItemsAsync on a pool thread while a
        /// modal wait dialog holds the UI. The history list is then refreshed, whether or not
        /// anything was selected.
        /// </summary>
        void CancelHistoryDetailsSelection()
        {
            HistoryItems historyItems = new HistoryItems();
            if (_detailsHistory.SelectedItems.Count > 0)
            {
                HistoryItem historyItem;
                // Created before the work is queued, so the same instance can travel to the worker
                // and be shown on this thread.
                WaitDialog box = new WaitDialog(string.Empty, 1, _detailsHistory.SelectedItems.Count);

                for (int i = 0; i < _detailsHistory.SelectedItems.Count; i++)
                {
                    historyItem = (HistoryItem)_detailsHistory.SelectedItems[i].Tag;
                    historyItems.Add(historyItem);
                }

                // A WaitCallback takes a single state object, so the dialog and the item list are
                // packed together, dialog first and list second.
                ThreadParameters objThreadPara = new ThreadParameters();
                objThreadPara.Parameters.Add(box);
                objThreadPara.Parameters.Add(historyItems);
                WaitCallback waitCallback = new WaitCallback(CancelHistoryItemsAsync);
                ManagedThreadPool.QueueUserWorkItem(waitCallback, objThreadPara);
                // ShowDialog blocks here until the dialog closes; only after that does the history
                // list refresh.
                box.ShowDialog();
            }
            RefreshDetails(EnumDetailsView.DETAILS_VIEW_HISTORY_LIST);
        }

        /// <summary>
        /// Hides the dialog when configured, then calls RefreshAll. ChangeOfficeLocationOnRefresh
        /// is passed as the second flag. Afterwards the report information view is reloaded.
        /// </summary>
        void RefreshOfficeDocument()
        {
            if (ConfigOptions.HideDialogAfterExecute)
                HideDialog();
            _applicationAssistant.RefreshAll(true, ConfigOptions.ChangeOfficeLocationOnRefresh, true, false, false);
            RefreshDetails(EnumDetailsView.DETAILS_VIEW_REPORT_INFO);
        }

        /// <summary>
        /// Shows the alias dialog for objectName and returns false when the user cancelled.
        /// aliasName is filled from the dialog even on cancel, but every caller stops when false
        /// comes back.
        /// </summary>
        bool GetSmartTagAlias(string objectName, out string aliasName)
        {
            _aliasDialog.Display(objectName);
            aliasName = _aliasDialog.Alias;

            return !_aliasDialog.IsCancelled;
        }

        /// <summary>
        /// Routes the smart tag command by the current view. The five folder-like views share the
        /// folder list, search and history have their own handlers, and report information
        /// delegates to its own control; any other view does nothing.
        /// </summary>
        void ReportSmartTagDetailsSelection(bool getAlias)
        {
            if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_FOLDER ||
                _currentDetailsView == EnumDetailsView.DETAILS_VIEW_SHORTCUTS ||
                _currentDetailsView == EnumDetailsView.DETAILS_VIEW_SHARED_REPORTS ||
                _currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_REPORT ||
                _currentDetailsView == EnumDetailsView.DETAILS_VIEW_CREATE_DOCUMENT)
            {
                ReportSmartTagFolderDetailsSelection(getAlias);
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
            {
                SmartTagSearchDetailsSelection(getAlias);
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
            {
                ReportSmartTagHistoryDetailsSelection(getAlias);
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
            {
                _detailsReportInfo.ReportSmartTagReportInformationSelection(getAlias);
            }
        }

        /// <summary>
        /// Saves one smart tag per selected folder row that is a report, an HTML document
        /// definition or a report-writing document, following shortcuts. Other document subtypes
        /// and unresolved shortcuts are skipped.
        /// </summary>
        void ReportSmartTagFolderDetailsSelection(bool getAlias)
        {
            string nameSelected = String.Empty;
            string alias = String.Empty;
            EnumSmartTagType type;
            SmartTag smartTag;
            ObjectInfo objectInfo;
            Project project = null;
            if (_detailsFolder.SelectedItems.Count == 0)
                return;

            for (int i = 0; i < _detailsFolder.SelectedItems.Count; i++)
            {
                objectInfo = (ObjectInfo)_detailsFolder.SelectedItems[i].Tag;

                if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                {
                    objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                    if (objectInfo == null)
                        continue;
                }

                if (objectInfo.Type == EnumMWSObjectType.MWSReport || objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                {
                    // A report maps to SMART_TAG_TYPE_REPORT, the document definition subtype to
                    // SMART_TAG_TYPE_HTML_DOCUMENT and the report-writing subtype to
                    // SMART_TAG_TYPE_DOCUMENT. The project is read from the object cast to its
                    // matching class.
                    if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                    {
                        project = ((Report)objectInfo).Project;
                        type = EnumSmartTagType.SMART_TAG_TYPE_REPORT;
                    }
                    else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                    {
                        project = ((Document)objectInfo).Project;
                        type = EnumSmartTagType.SMART_TAG_TYPE_HTML_DOCUMENT;
                    }
                    else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                    {
                        project = ((RSDocument)objectInfo).Project;
                        type = EnumSmartTagType.SMART_TAG_TYPE_DOCUMENT;
                    }
                    else
                        continue;

                    // The alias is asked once, for the first eligible row, and clearing getAlias
                    // makes every later row reuse it. Cancelling abandons the whole selection,
                    // including rows not yet saved.
                    if (getAlias)
                    {
                        if (GetSmartTagAlias(objectInfo.ObjectName, out alias))
                            getAlias = false;
                        else
                            return;
                    }

                    // An empty alias names the tag after the object; otherwise every tag from this
                    // selection carries the same alias as its selected name.
                    if (alias.Length == 0)
                        nameSelected = objectInfo.ObjectName;
                    else
                        nameSelected = alias;
                    smartTag = new SmartTag(type, objectInfo.ObjectID, objectInfo.ObjectName, nameSelected, project.ProjectSource.ProjectSourceName, project.ProjectSource.ServerName, project.ProjectName, project.ProjectID, project.ProjectSource.LoginID, project.ProjectSource.AuthenticationMode);
                    // A failed save stops the loop; tags written by earlier iterations are not
                    // undone here.
                    if (!smartTag.SaveToXML(Utils.GetSmartTagXMLFilePath()))
                        return;
                }
            }
        }

        /// <summary>
        /// Builds a report smart tag for each selected history item from the Report that
        /// CreateReport returns. The alias is asked once and the loop stops on a failed save, as in
        /// the folder handler. Every history tag has type SMART_TAG_TYPE_REPORT.
        /// </summary>
        void ReportSmartTagHistoryDetailsSelection(bool getAlias)
        {
            string alias = String.Empty;
            if (_detailsHistory.SelectedItems.Count == 0)
                return;

            Report report;
            string nameSelected;

            for (int i = 0; i < _detailsHistory.SelectedItems.Count; i++)
            {
                report = ((HistoryItem)(_detailsHistory.SelectedItems[i].Tag)).CreateReport();

                if (getAlias)
                {
                    if (GetSmartTagAlias(report.ReportName, out alias))
                        getAlias = false;
                    else
                        return;
                }

                if (alias.Length == 0)
                    nameSelected = report.ReportName;
                else
                    nameSelected = alias;

                SmartTag smartTag = new SmartTag(EnumSmartTagType.SMART_TAG_TYPE_REPORT, report.ReportID, report.ReportName, nameSelected,
                    report.Project.ProjectSource.ProjectSourceName, report.Project.ProjectSource.ServerName, report.Project.ProjectName, report.Project.ProjectID,
                    report.Project.ProjectSource.LoginID, report.Project.ProjectSource.AuthenticationMode);

                if (!smartTag.SaveToXML(Utils.GetSmartTagXMLFilePath()))
                    return;
            }
        }

        /// <summary>
        /// Search-list version of the folder smart tag handler, with one addition: project rows
        /// produce project smart tags.
        /// </summary>
        void SmartTagSearchDetailsSelection(bool getAlias)
        {
            string nameSelected = String.Empty;
            string alias = String.Empty;
            EnumSmartTagType type;
            SmartTag smartTag;
            ObjectInfo objectInfo;
            Project project = null;
            if (_detailsSearch.SelectedItems.Count == 0)
                return;
            for (int i = 0; i < _detailsSearch.SelectedItems.Count; i++)
            {
                objectInfo = (ObjectInfo)_detailsSearch.SelectedItems[i].Tag;

                if (objectInfo.Type == EnumMWSObjectType.MWSShortcut)
                {
                    objectInfo = ((Shortcut)objectInfo).GetTargetObject();
                    if (objectInfo == null)
                        continue;
                }

                if (objectInfo.Type == EnumMWSObjectType.MWSReport || objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition)
                {
                    if (objectInfo.Type == EnumMWSObjectType.MWSReport)
                    {
                        project = ((Report)objectInfo).Project;
                        type = EnumSmartTagType.SMART_TAG_TYPE_REPORT;
                    }
                    else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                    {
                        project = ((Document)objectInfo).Project;
                        type = EnumSmartTagType.SMART_TAG_TYPE_HTML_DOCUMENT;
                    }
                    else if (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                    {
                        project = ((RSDocument)objectInfo).Project;
                        type = EnumSmartTagType.SMART_TAG_TYPE_DOCUMENT;
                    }
                    else
                        continue;

                    if (getAlias)
                    {
                        if (GetSmartTagAlias(objectInfo.ObjectName, out alias))
                            getAlias = false;
                        else
                            return;
                    }

                    if (alias.Length == 0)
                        nameSelected = objectInfo.ObjectName;
                    else
                        nameSelected = alias;
                    smartTag = new SmartTag(type, objectInfo.ObjectID, objectInfo.ObjectName, nameSelected, project.ProjectSource.ProjectSourceName, project.ProjectSource.ServerName, project.ProjectName, project.ProjectID, project.ProjectSource.LoginID, project.ProjectSource.AuthenticationMode);
                    if (!smartTag.SaveToXML(Utils.GetSmartTagXMLFilePath()))
                        return;
                }
                else if (((ObjectInfo)_detailsSearch.SelectedItems[i].Tag).Type == EnumMWSObjectType.MWSProject)
                {
                    project = (Project)_detailsSearch.SelectedItems[i].Tag;
                    if (getAlias)
                    {
                        if (GetSmartTagAlias(project.ProjectName, out alias))
                            getAlias = false;
                        else
                            return;
                    }

                    if (alias.Length == 0)
                        nameSelected = project.ProjectName;
                    else
                        nameSelected = alias;
                    // For a project tag, the project's ID and name fill both the object fields and
                    // the project fields.
                    smartTag = new SmartTag(EnumSmartTagType.SMART_TAG_TYPE_PROJECT, project.ProjectID, project.ProjectName, nameSelected, project.ProjectSource.ProjectSourceName, project.ProjectSource.ServerName, project.ProjectName, project.ProjectID, project.ProjectSource.LoginID, project.ProjectSource.AuthenticationMode);
                    if (!smartTag.SaveToXML(Utils.GetSmartTagXMLFilePath()))
                        return;
                }
            }
        }

        /// <summary>
        /// Acts only in the projects view; in other views the command is ignored.
        /// </summary>
        void ProjectSmartTagDetailsSelection(bool getAlias)
        {
            if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_PROJECT)
                ProjectSmartTagProjectDetailsSelection(getAlias);
        }

        /// <summary>
        /// Saves a project smart tag for each selected project. The alias is asked once, for the
        /// first project, and the loop stops on cancel or on a failed save.
        /// </summary>
        void ProjectSmartTagProjectDetailsSelection(bool getAlias)
        {
            string alias = String.Empty;
            if (_detailsProjects.SelectedItems.Count == 0)
                return;
            Project project;
            string nameSelected;

            for (int i = 0; i < _detailsProjects.SelectedItems.Count; i++)
            {
                project = (Project)_detailsProjects.SelectedItems[i].Tag;

                if (getAlias)
                {
                    if (GetSmartTagAlias(project.ProjectName, out alias))
                        getAlias = false;
                    else
                        return;
                }

                if (alias.Length == 0)
                    nameSelected = project.ProjectName;
                else
                    nameSelected = alias;

                SmartTag smartTag = new SmartTag(EnumSmartTagType.SMART_TAG_TYPE_PROJECT, project.ProjectID, project.ProjectName, nameSelected,
                    project.ProjectSource.ProjectSourceName, project.ProjectSource.ServerName, project.ProjectName, project.ProjectID, project.ProjectSource.LoginID, project.ProjectSource.AuthenticationMode);
                if (!smartTag.SaveToXML(Utils.GetSmartTagXMLFilePath()))
                    return;
            }
        }

        /// <summary>
        /// Every selected project except the last is connected directly; the last goes through
        /// ChangeProject. With no selection, a connection to a new project is started instead.
        /// </summary>
        void ConnectProjectDetailsSelection()
        {
            if (_detailsProjects.SelectedItems.Count > 0)
            {
                for (int i = 0; i < _detailsProjects.SelectedItems.Count; i++)
                {
                    // Only the last selected project goes through ChangeProject, so with several
                    // selected it is the one that can end up bold.
                    if (i < _detailsProjects.SelectedItems.Count - 1)
                        ((Project)_detailsProjects.SelectedItems[i].Tag).Connect(this);
                    else if (ChangeProject((Project)_detailsProjects.SelectedItems[i].Tag))
                    {
                        // mark the active proeject as bold
                        for (int j = 0; j < _detailsProjects.Items.Count; j++)
                            _detailsProjects.Items[j].Font = _detailsProjects.Font;

                        // Fonts were reset just above, so only this row stays bold; if
                        // ChangeProject returns false, the fonts are left as they were.
                        _detailsProjects.SelectedItems[i].Font = new Font(_detailsProjects.Font, FontStyle.Bold);
                    }
                }
            }
            else
                ConnectToNewProject();
        }

        /// <summary>
        /// Mirrors the connect handler: all selected projects but the last are disconnected
        /// directly, and the last goes through DisconnectFromProject. With no selection, the active
        /// project is disconnected.
        /// </summary>
        void DisconnectProjectDetailsSelection()
        {
            if (_detailsProjects.SelectedItems.Count > 0)
            {
                for (int i = 0; i < _detailsProjects.SelectedItems.Count; i++)
                {
                    if (i < _detailsProjects.SelectedItems.Count - 1)
                        ((Project)_detailsProjects.SelectedItems[i].Tag).Disconnect();
                    else
                        DisconnectFromProject((Project)_detailsProjects.SelectedItems[i].Tag);
                }
            }
            else
                DisconnectFromProject(_applicationAssistant.ActiveProject);
        }

        /// <summary>
        /// Picks the delete handler from the current view. Only the report information handler
        /// receives clearOrDeleteOption, and views not matched here do nothing.
        /// </summary>
        void DeleteDetailsSelection(EnumClearDelete clearOrDeleteOption)
        {
            if (IsFolderView(_currentDetailsView))
                DeleteFolderDetailsSelection();
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
                DeleteReportInfoDetailsSelection(clearOrDeleteOption);
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG)
                DeleteSmartTagsDetailsSelection();
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_HISTORY_LIST)
                DeleteHistoryListSelection();
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SEARCH)
                DeleteSearchDetailsSelection();
        }
        #endregion
    }
}
