/*
 * Decides, from what is selected in the dialog's folder, search, history and project lists, which
 * commands can run. It also keeps the view-style menus and the toolbar in step with those lists.
 * Each Can* method reads one list's SelectedItems and casts every item's Tag to ObjectInfo or
 * HistoryItem, then returns false on a null or empty selection. Depending on the command, every
 * item must qualify (the loop stops at the first failure), any one item is enough, or exactly one
 * item is needed. Shortcuts are judged by their target's type and subtype, not their own.
 */
using System;
using System.Web;
using System.Timers;
using System.Resources;
using System.Runtime;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using BelraBex;
using Shortcut = BelraBex.Shortcut;
using MineVio;

namespace MineVio
{
    using static BelraBex.Kernel;
    public partial class MozartDialog : Form
    {
        /// <summary>
        /// Returns true only if every selected search result can be shown as a custom flash
        /// display. The loop condition includes result, so it stops at the first item that fails.
        /// For example, with a flash-enabled report followed by a folder, result is still true
        /// after the report and becomes false at the folder. A null or empty selection returns
        /// false, not the initial true.
        /// </summary>
        private bool CanExecuteCustomFlashDisplaySearchSelection()
        {
            bool result = true;
            ObjectInfo objectInfo = null;
            // Checking the count here keeps the initial true from being returned for an empty
            // selection.
            if (((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count > 0)))
            {
                for (int i = 0; ((i < _detailsSearch.SelectedItems.Count) && result); i = (i + 1))
                {
                    // Each Tag is expected to hold an ObjectInfo. Any other object would throw
                    // InvalidCastException.
                    objectInfo = ((ObjectInfo)(_detailsSearch.SelectedItems[i].Tag));
                    if ((objectInfo.Type == EnumMWSObjectType.MWSShortcut))
                    {
                        // Shortcut here is the BelraBex type, bound by the alias above, not the
                        // Windows Forms Shortcut enum of the same name. A report target passes
                        // only when the shortcut reports IsCustomFlashEnabled.
                        if ((((Shortcut)(objectInfo)).TargetType == EnumMWSObjectType.MWSReport))
                        {
                            result = ((Shortcut)(objectInfo)).IsCustomFlashEnabled;
                        }
                        else if ((((Shortcut)(objectInfo)).TargetType == EnumMWSObjectType.MWSDocumentDefinition))
                        {
                            // Document-definition targets qualify only in the report-writing
                            // subtype; any other document subtype fails without looking at the
                            // flash flag.
                            if ((((Shortcut)(objectInfo)).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                            {
                                result = false;
                            }
                            else
                            {
                                result = ((Shortcut)(objectInfo)).IsCustomFlashEnabled;
                            }
                        }
                        else if ((((Shortcut)(objectInfo)).TargetType != EnumMWSObjectType.MWSDocumentDefinition))
                        {
                            // Shortcuts whose target is neither a report nor a document definition
                            // fail.
                            result = false;
                        }
                    }
                    else if ((objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition))
                    {
                        // A direct document definition must also be a report-writing document, and
                        // only then is it cast to RSDocument to read its flash flag.
                        if ((objectInfo.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                        {
                            result = false;
                        }
                        else
                        {
                            result = ((RSDocument)(objectInfo)).IsCustomFlashEnabled;
                        }
                    }
                    else if ((objectInfo.Type == EnumMWSObjectType.MWSReport))
                    {
                        // A direct report passes or fails on its own IsCustomFlashEnabled value.
                        result = ((Report)(objectInfo)).IsCustomFlashEnabled;
                    }
                    else
                    {
                        // Any other object type, such as a folder or a project, fails.
                        result = false;
                    }
                }
                return result;
            }
            return false;
        }
        /// <summary>
        /// Returns true only if every selected search result can be shown as PDF. Unlike the custom
        /// flash check, no per-object flag is read; the decision rests on type and subtype alone.
        /// The loop stops at the first item that fails, and a null or empty selection returns
        /// false.
        /// </summary>
        private bool CanExecutePDFDisplaySearchSelection()
        {
            bool result = true;
            ObjectInfo objectInfo = null;
            if (((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count > 0)))
            {
                for (int i = 0; ((i < _detailsSearch.SelectedItems.Count) && result); i = (i + 1))
                {
                    objectInfo = ((ObjectInfo)(_detailsSearch.SelectedItems[i].Tag));
                    if ((objectInfo.Type == EnumMWSObjectType.MWSShortcut))
                    {
                        // A shortcut must point at a document definition or a report; any other
                        // target fails at once.
                        if ((((Shortcut)(objectInfo)).TargetType != EnumMWSObjectType.MWSDocumentDefinition)
                                    && (((Shortcut)(objectInfo)).TargetType != EnumMWSObjectType.MWSReport))
                        {
                            result = false;
                        }
                        else if ((((Shortcut)(objectInfo)).TargetType == EnumMWSObjectType.MWSReport)
                                    && (((Shortcut)(objectInfo)).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            // Report targets pass unless they are of the cube subtype.
                            result = false;
                        }
                        else if ((((Shortcut)(objectInfo)).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                                    && (((Shortcut)(objectInfo)).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                        {
                            // Document-definition targets pass only as report-writing documents.
                            result = false;
                        }
                    }
                    else if ((objectInfo.Type == EnumMWSObjectType.MWSDocumentDefinition))
                    {
                        // Direct document definitions follow the same report-writing-only rule as
                        // shortcut targets.
                        if ((objectInfo.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                        {
                            result = false;
                        }
                    }
                    else if ((objectInfo.Type == EnumMWSObjectType.MWSReport)
                                && (objectInfo.SubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                    {
                        // A direct cube report fails. This test comes before the report-type test
                        // below, so a non-cube report falls through every branch and leaves result
                        // true.
                        result = false;
                    }
                    else if ((objectInfo.Type != EnumMWSObjectType.MWSReport))
                    {
                        // Anything that is not a report fails, such as a folder or a prompt.
                        result = false;
                    }
                }
                return result;
            }
            return false;
        }
        /// <summary>
        /// Returns true when the selected history items can be shown in the optional display
        /// formats. Only items whose Status is MWSResult are inspected; items that have no result
        /// yet are skipped and cannot change result. So a non-empty selection made up only of
        /// pending items returns true. The loop stops at the first failing result, and a null or
        /// empty selection returns false.
        /// </summary>
        private bool CanExecuteOptionalDisplaysHistorySelection()
        {
            bool result = true;
            HistoryItem tag = null;
            if (((_detailsHistory.SelectedItems != null) && (_detailsHistory.SelectedItems.Count > 0)))
            {
                for (int i = 0; ((i < _detailsHistory.SelectedItems.Count) && result); i = (i + 1))
                {
                    // The cast to HistoryItem assumes every Tag in the history list holds one.
                    if ((((HistoryItem)(_detailsHistory.SelectedItems[i].Tag)).Status == EnumMWSHistoryRequestStatus.MWSResult))
                    {
                        tag = ((HistoryItem)(_detailsHistory.SelectedItems[i].Tag));
                        // For history items, a document definition must have the
                        // MWSSubTypeDocumentDefinition subtype. The search checks above reject
                        // that subtype and accept only report-writing documents.
                        if ((tag.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition))
                        {
                            if ((tag.HistoryItemSubType != EnumMWSObjSubType.MWSSubTypeDocumentDefinition))
                            {
                                result = false;
                            }
                        }
                        else if ((tag.HistoryItemType != EnumMWSObjectType.MWSReport))
                        {
                            // A result whose type is neither a document definition nor a report
                            // fails.
                            result = false;
                        }
                        else if ((tag.HistoryItemType == EnumMWSObjectType.MWSReport)
                                    && (tag.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            // Reports pass unless their subtype is cube.
                            result = false;
                        }
                    }
                }
                return result;
            }
            return false;
        }
        /// <summary>
        /// Returns true when exactly one folder-list item is selected and it can be browsed into.
        /// With none or several selected, the result is false.
        /// </summary>
        private bool CanNavigateFolderSelection()
        {
            if (((_detailsFolder.SelectedItems != null) && (_detailsFolder.SelectedItems.Count == 1)))
            {
                if ((((ObjectInfo)(_detailsFolder.SelectedItems[0].Tag)).Type == EnumMWSObjectType.MWSFolder))
                {
                    // A direct folder answers through its own IsBrowsable.
                    return ((Folder)(_detailsFolder.SelectedItems[0].Tag)).IsBrowsable();
                }
                else if ((((ObjectInfo)(_detailsFolder.SelectedItems[0].Tag)).Type == EnumMWSObjectType.MWSShortcut))
                {
                    if ((((Shortcut)(_detailsFolder.SelectedItems[0].Tag)).TargetType == EnumMWSObjectType.MWSFolder))
                    {
                        // A shortcut to a folder is resolved with GetTargetObject, and the
                        // target's browsability decides. The cast to Folder relies on TargetType
                        // having been MWSFolder.
                        ObjectInfo targetObject = ((Shortcut)(_detailsFolder.SelectedItems[0].Tag)).GetTargetObject();
                        return ((Folder)(targetObject)).IsBrowsable();
                    }
                    // Shortcuts to non-folder targets, and any non-folder object, cannot be
                    // navigated from the folder list.
                    return false;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as any selected search result is a report or a document definition,
        /// or a shortcut to one. Other items are skipped rather than failing the check. For
        /// example, a folder followed by a report shortcut returns true on the second item. A null
        /// or empty selection, or one with no such item, returns false.
        /// </summary>
        private bool CanExecuteSearchSelection()
        {
            ObjectInfo tag = null;
            if (((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsSearch.SelectedItems.Count); i = (i + 1))
                {
                    tag = ((ObjectInfo)(_detailsSearch.SelectedItems[i].Tag));
                    if (((tag.Type == EnumMWSObjectType.MWSReport)
                                || (tag.Type == EnumMWSObjectType.MWSDocumentDefinition)))
                    {
                        return true;
                    }
                    else if ((tag.Type == EnumMWSObjectType.MWSShortcut))
                    {
                        if ((((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSReport)
                                    || (((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSDocumentDefinition))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns true only if the search selection holds exactly one editable object and no
        /// selected item blocks editing. Items of types that are never editable are skipped with
        /// continue. Any blocked subtype, or a permission check that fails, returns false at once.
        /// For example, a folder plus one permitted report gives editableCount 1 and returns true,
        /// while two permitted reports reach 2 and return false.
        /// </summary>
        private bool CanEditSearchSelection()
        {
            ObjectInfo tag = null;
            Project project = null;
            // Counts the items that passed every check so far; the method's answer is whether it
            // ends at exactly one.
            int editableCount = 0;
            if (((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsSearch.SelectedItems.Count); i = (i + 1))
                {
                    tag = ((ObjectInfo)(_detailsSearch.SelectedItems[i].Tag));
                    // Shortcuts are judged by their target's type and subtype, and permission is
                    // asked for the shortcut's own Project where one is used.
                    if ((tag.Type == EnumMWSObjectType.MWSShortcut))
                    {
                        if ((((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSDocumentDefinition))
                        {
                            // A shortcut to a document definition of the
                            // MWSSubTypeDocumentDefinition subtype blocks editing. Other document
                            // targets need AllowDocumentCreation on the shortcut's project.
                            if ((((Shortcut)(tag)).TargetSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition))
                            {
                                return false;
                            }
                            project = ((Shortcut)(tag)).Project;
                            if (!(WebServicesHelper.AllowDocumentCreation(project)))
                            {
                                return false;
                            }
                            editableCount = (editableCount + 1);
                        }
                        else if ((((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSReport))
                        {
                            // Shortcuts to cube reports block editing; other report targets need
                            // AllowReportManipulation.
                            if ((((Shortcut)(tag)).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                            {
                                return false;
                            }
                            project = ((Shortcut)(tag)).Project;
                            if (!(WebServicesHelper.AllowReportManipulation(project)))
                            {
                                return false;
                            }
                            editableCount = (editableCount + 1);
                        }
                        else if ((((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSPrompt))
                        {
                            if ((((Shortcut)(tag)).TargetSubType == EnumMWSObjSubType.MWSSubTypePrompt))
                            {
                                return false;
                            }
                            // Prompt and filter permissions are checked against
                            // ApplicationAssistant.ActiveProject, not the object's own project.
                            if (!(WebServicesHelper.AllowPromptManipulation(ApplicationAssistant.ActiveProject)))
                            {
                                return false;
                            }
                            editableCount = (editableCount + 1);
                        }
                        else
                        {
                            if ((((Shortcut)(tag)).TargetType != EnumMWSObjectType.MWSFilter))
                            {
                                // A shortcut whose target is not a document, report, prompt or
                                // filter is skipped. Because continue also bypasses the count
                                // check at the loop's end, it neither counts nor blocks.
                                continue;
                            }
                            if (!(WebServicesHelper.AllowFilterManipulation(ApplicationAssistant.ActiveProject)))
                            {
                                return false;
                            }
                            editableCount = (editableCount + 1);
                        }
                    }
                    else if (((tag.Type == EnumMWSObjectType.MWSReport)
                                || (tag.Type == EnumMWSObjectType.MWSDocumentDefinition)))
                    {
                        // Direct document definitions are checked with AllowReportManipulation,
                        // while shortcuts to them use AllowDocumentCreation.
                        if ((tag.Type == EnumMWSObjectType.MWSDocumentDefinition))
                        {
                            if ((tag.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition))
                            {
                                return false;
                            }
                            // The project is read through RSDocument for report-writing documents
                            // and through Document for the other subtypes, so the cast matches the
                            // subtype.
                            if ((tag.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                            {
                                project = ((RSDocument)(tag)).Project;
                            }
                            else
                            {
                                project = ((Document)(tag)).Project;
                            }
                            if (!(WebServicesHelper.AllowReportManipulation(project)))
                            {
                                return false;
                            }
                            editableCount = (editableCount + 1);
                        }
                        else
                        {
                            // Direct reports block editing when of the cube subtype; otherwise
                            // their own project must allow report manipulation.
                            if ((tag.SubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                            {
                                return false;
                            }
                            project = ((Report)(tag)).Project;
                            if (!(WebServicesHelper.AllowReportManipulation(project)))
                            {
                                return false;
                            }
                            editableCount = (editableCount + 1);
                        }
                    }
                    else if ((tag.Type == EnumMWSObjectType.MWSPrompt))
                    {
                        // Direct prompts of the MWSSubTypePrompt subtype block editing, matching
                        // the rule for shortcuts to prompts.
                        if ((tag.SubType == EnumMWSObjSubType.MWSSubTypePrompt))
                        {
                            return false;
                        }
                        if (!(WebServicesHelper.AllowPromptManipulation(ApplicationAssistant.ActiveProject)))
                        {
                            return false;
                        }
                        editableCount = (editableCount + 1);
                    }
                    else
                    {
                        if ((tag.Type != EnumMWSObjectType.MWSFilter))
                        {
                            // Objects that are neither prompts, filters, reports nor document
                            // definitions are skipped, as with shortcuts to such targets.
                            continue;
                        }
                        if (!(WebServicesHelper.AllowFilterManipulation(ApplicationAssistant.ActiveProject)))
                        {
                            return false;
                        }
                        editableCount = (editableCount + 1);
                    }
                    // Stops as soon as a second editable item is counted, so the remaining items
                    // are not checked.
                    if ((editableCount > 1))
                    {
                        return false;
                    }
                }
            }
            // An empty or null selection, or one where every item was skipped, leaves the count at
            // 0 and returns false.
            return (editableCount == 1);
        }
        /// <summary>
        /// Returns true when exactly one search result is selected and navigation is allowed.
        /// Folders and shortcuts to folders still depend on IsBrowsable. Every other single item
        /// returns true, whereas the folder-list version returns false for them.
        /// </summary>
        private bool CanNavigateSearchSelection()
        {
            if (((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count == 1)))
            {
                if ((((ObjectInfo)(_detailsSearch.SelectedItems[0].Tag)).Type == EnumMWSObjectType.MWSFolder))
                {
                    return ((Folder)(_detailsSearch.SelectedItems[0].Tag)).IsBrowsable();
                }
                else if ((((ObjectInfo)(_detailsSearch.SelectedItems[0].Tag)).Type == EnumMWSObjectType.MWSShortcut))
                {
                    if ((((Shortcut)(_detailsSearch.SelectedItems[0].Tag)).TargetType == EnumMWSObjectType.MWSFolder))
                    {
                        ObjectInfo targetObject = ((Shortcut)(_detailsSearch.SelectedItems[0].Tag)).GetTargetObject();
                        return ((Folder)(targetObject)).IsBrowsable();
                    }
                    // A shortcut to anything other than a folder counts as navigable here.
                    return true;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as any selected history item has reached MWSResult. The items
        /// before it may still be pending.
        /// </summary>
        private bool CanExecuteHistorySelection()
        {
            if (((_detailsHistory.SelectedItems != null) && (_detailsHistory.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsHistory.SelectedItems.Count); i = (i + 1))
                {
                    if ((((HistoryItem)(_detailsHistory.SelectedItems[i].Tag)).Status == EnumMWSHistoryRequestStatus.MWSResult))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The mirror of the execute check: true as soon as any selected history item has a status
        /// other than MWSResult. A mixed selection enables both checks.
        /// </summary>
        private bool CanCancelHistorySelection()
        {
            if (((_detailsHistory.SelectedItems != null) && (_detailsHistory.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsHistory.SelectedItems.Count); i = (i + 1))
                {
                    if ((((HistoryItem)(_detailsHistory.SelectedItems[i].Tag)).Status != EnumMWSHistoryRequestStatus.MWSResult))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// True if any selected history item carries a new message. A selection mixing new and read
        /// messages enables both this and the mark-unread check.
        /// </summary>
        private bool CanMarkReadHistorySelection()
        {
            if (((_detailsHistory.SelectedItems != null) && (_detailsHistory.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsHistory.SelectedItems.Count); i = (i + 1))
                {
                    if ((((HistoryItem)(_detailsHistory.SelectedItems[i].Tag)).MessageStatus == EnumMWSHistoryMessageStatus.MWSNewMsg))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// True if any selected history item's message is already marked read.
        /// </summary>
        private bool CanMarkUnReadHistorySelection()
        {
            if (((_detailsHistory.SelectedItems != null) && (_detailsHistory.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsHistory.SelectedItems.Count); i = (i + 1))
                {
                    if ((((HistoryItem)(_detailsHistory.SelectedItems[i].Tag)).MessageStatus == EnumMWSHistoryMessageStatus.MWSReadMsg))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Applies the same any-item test as CanExecuteSearchSelection, but to the folder list. The
        /// first report, document definition, or shortcut to either returns true.
        /// </summary>
        private bool CanReportSmartTagFolderSelection()
        {
            if ((((_detailsFolder.SelectedItems != null) && (_detailsFolder.SelectedItems.Count > 0))))
            {
                {
                    ObjectInfo tag;
                    int i = 0;
                    for(; (i < _detailsFolder.SelectedItems.Count); i = (i + 1))
                    {
                        tag = ((ObjectInfo)(_detailsFolder.SelectedItems[i].Tag));
                        if (((tag.Type == EnumMWSObjectType.MWSReport)
                                    || (tag.Type == EnumMWSObjectType.MWSDocumentDefinition)))
                        {
                            return true;
                        }
                        else if ((tag.Type == EnumMWSObjectType.MWSShortcut))
                        {
                            if ((((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSReport)
                                        || (((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSDocumentDefinition))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Same any-item test as CanReportSmartTagFolderSelection, applied to the search list.
        /// </summary>
        private bool CanReportSmartTagSearchSelection()
        {
            if ((((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count > 0))))
            {
                {
                    ObjectInfo tag;
                    int i = 0;
                    for(; (i < _detailsSearch.SelectedItems.Count); i = (i + 1))
                    {
                        tag = ((ObjectInfo)(_detailsSearch.SelectedItems[i].Tag));
                        if (((tag.Type == EnumMWSObjectType.MWSReport)
                                    || (tag.Type == EnumMWSObjectType.MWSDocumentDefinition)))
                        {
                            return true;
                        }
                        else if ((tag.Type == EnumMWSObjectType.MWSShortcut))
                        {
                            if ((((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSReport)
                                        || (((Shortcut)(tag)).TargetType == EnumMWSObjectType.MWSDocumentDefinition))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// True when any selected search result is a project. The Tag is cast to ObjectInfo only to
        /// read its Type.
        /// </summary>
        private bool CanProjectSmartTagSearchSelection()
        {
            if (((_detailsSearch.SelectedItems != null) && (_detailsSearch.SelectedItems.Count > 0)))
            {
                for (int i = 0; (i < _detailsSearch.SelectedItems.Count); i = (i + 1))
                {
                    if ((((ObjectInfo)(_detailsSearch.SelectedItems[i].Tag)).Type == EnumMWSObjectType.MWSProject))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Any non-empty history selection qualifies; item types and statuses are not examined.
        /// </summary>
        private bool CanReportSmartTagHistorySelection()
        {
            if (((_detailsHistory.SelectedItems != null) && (_detailsHistory.SelectedItems.Count > 0)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Any non-empty project selection qualifies.
        /// </summary>
        private bool CanProjectSmartTagProjectSelection()
        {
            if (((_detailsProjects.SelectedItems != null) && (_detailsProjects.SelectedItems.Count > 0)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Applies a view style to the folder list, stores it in ConfigOptions, and updates the
        /// four view menu items. Clearing all four before checking one keeps them acting as a
        /// single choice. A View value without a matching branch, such as Tile, leaves every item
        /// unchecked.
        /// </summary>
        private void SetFolderDetailsViewStyle(View viewStyle)
        {
            _detailsFolder.View = viewStyle;

            ConfigOptions.FolderDetailViewStyle = viewStyle;

            _viewMenuFolderViewLargeIcons.Checked = false;
            _viewMenuFolderViewSmallIcons.Checked = false;
            _viewMenuFolderViewList.Checked = false;
            _viewMenuFolderViewDetails.Checked = false;

            if (viewStyle == View.LargeIcon)
            {
                _viewMenuFolderViewLargeIcons.Checked = true;
            }
            else if (viewStyle == View.SmallIcon)
            {
                _viewMenuFolderViewSmallIcons.Checked = true;
            }
            else if (viewStyle == View.List)
            {
                _viewMenuFolderViewList.Checked = true;
                // In List view the name column's width is set to -2. A Windows Forms ColumnHeader
                // treats -2 as a request to size the column automatically.
                _detailsFolderColName.Width = -2;
            }
            else if (viewStyle == View.Details)
            {
                _viewMenuFolderViewDetails.Checked = true;
            }

            ConfigOptions.FolderDetailViewStyle = viewStyle;
        }
        /// <summary>
        /// The search-results counterpart of SetFolderDetailsViewStyle. It stores the style in
        /// ConfigOptions.SearchDetailViewStyle and drives the search-results view menu items and
        /// name column in the same way.
        /// </summary>
        private void SetSearchDetailsViewStyle(View viewStyle)
        {
            _detailsSearch.View = viewStyle;

            ConfigOptions.SearchDetailViewStyle = viewStyle;

            _viewMenuSearchResultsViewLargeIcons.Checked = false;
            _viewMenuSearchResultsViewSmallIcons.Checked = false;
            _viewMenuSearchResultsViewList.Checked = false;
            _viewMenuSearchResultsViewDetails.Checked = false;

            if (viewStyle == View.LargeIcon)
            {
                _viewMenuSearchResultsViewLargeIcons.Checked = true;
            }
            else if (viewStyle == View.SmallIcon)
            {
                _viewMenuSearchResultsViewSmallIcons.Checked = true;
            }
            else if (viewStyle == View.List)
            {
                _viewMenuSearchResultsViewList.Checked = true;
                _detailsSearchColName.Width = -2;
            }
            else if (viewStyle == View.Details)
            {
                _viewMenuSearchResultsViewDetails.Checked = true;
            }
        }
        /// <summary>
        /// Shows properties for whichever details view is current. Report info delegates to the
        /// report-info control, and smart tags use DisplaySmartTagsDetailsProperties; any other
        /// view does nothing.
        /// </summary>
        private void DisplayProperties()
        {
            if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
            {
                _detailsReportInfo.DisplayReportProperties();
            }
            else if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_SMART_TAG)
            {
                DisplaySmartTagsDetailsProperties();
            }
        }
        /// <summary>
        /// Forwards to HideDialog.
        /// </summary>
        private void HideDialogHandler()
        {
            HideDialog();
        }
        /// <summary>
        /// Refreshes toolbar items from the report-info control's selection checks. The items are
        /// addressed by index, so reordering the toolbar's items changes which buttons these lines
        /// enable.
        /// </summary>
        private void UpdateToolbarHandler()
        {
            if (_currentDetailsView == EnumDetailsView.DETAILS_VIEW_REPORT_INFO)
            {
                // Item 20 is updated only while the report-info view is current; in other views it
                // keeps its previous enabled state.
                _mainToolBar.Items[20].Enabled = _detailsReportInfo.CanDeleteSelection();
            }

            // Items 15 and 16 always follow the report-info control's answers, whichever details
            // view is current.
            _mainToolBar.Items[15].Enabled = _detailsReportInfo.CanExecuteSelection();
            _mainToolBar.Items[16].Enabled = _detailsReportInfo.CanEnableRePrompt();
        }
    }
}
