/*
 * Decides, from the rows currently selected in the folder, search and history lists, whether each
 * dialog option (edit, execute, view notes, optional displays, flash, view mode, PDF, custom
 * flash) should be enabled. Each method reads the list's SelectedItems, casts every row's Tag to
 * ObjectInfo or HistoryItem, and accepts or rejects rows by object type and subtype; a shortcut is
 * judged by its target type and target subtype instead. The edit and notes checks also ask
 * WebServicesHelper for per-project privileges. The methods only read the lists and share no
 * state. Every method returns false for a null or empty selection.
 */
using System;
using System.Windows.Forms;

using MozartAddIn.EVRELORWebServices;
using BelraBex;
using Shortcut = BelraBex.Shortcut;
using static BelraBex.Kernel;

namespace MineVio
{
    public partial class MozartDialog : Form
    {
        /// <summary>
        /// Returns true only when exactly one selected folder row counts as editable. Rows of types
        /// not handled here are skipped and not counted, while a failing subtype or privilege test
        /// on any counted row ends the whole check with false. For example, one report plus one row
        /// of another type gives a count of 1 and true, and two editable reports give false.
        /// </summary>
        private bool CanEditFolderSelection()
        {
            ObjectInfo firstObj = null;
            Project prj = null;
            int objCount = 0;

            // A null or empty selection skips the loop and falls to the final test, which is false
            // with a count of 0.
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                // Only enable edit option when you selected a single shortcut, a single File, a single Document 
                // and if you have the required privilege for editing/studio

                for (var itemCount = 0; itemCount < _detailsFolder.SelectedItems.Count; itemCount++)
                {
                    // Rows are cast without a type test, so a Tag that is not an ObjectInfo makes
                    // the cast throw.
                    firstObj = (ObjectInfo)_detailsFolder.SelectedItems[itemCount].Tag;
                    if (firstObj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            // A shortcut whose target subtype is the plain document-definition
                            // subtype is rejected outright, which returns false for the whole
                            // selection, not just for this row.
                            if (((Shortcut)firstObj).TargetSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                            {
                                return false;
                            }

                            // Document and report shortcuts are checked against the shortcut's own
                            // project.
                            prj = ((Shortcut)firstObj).Project;
                            if (!WebServicesHelper.AllowDocumentCreation(prj))
                            {
                                return false;
                            }
                            objCount = objCount + 1;
                        }
                        else if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSReport)
                        {
                            if (((Shortcut)firstObj).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                            {
                                return false;
                            }

                            prj = ((Shortcut)firstObj).Project;
                            if (!WebServicesHelper.AllowReportManipulation(prj))
                            {
                                return false;
                            }
                            objCount = objCount + 1;
                        }
                        else if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSPrompt)
                        {
                            if (((Shortcut)firstObj).TargetSubType == EnumMWSObjSubType.MWSSubTypePrompt)
                            {
                                return false;
                            }

                            // Prompt shortcuts are checked against
                            // ApplicationAssistant.ActiveProject, not against the shortcut's
                            // project.
                            if (!WebServicesHelper.AllowPromptManipulation(ApplicationAssistant.ActiveProject))
                            {
                                return false;
                            }
                            objCount = objCount + 1;
                        }
                        else if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSFilter)
                        {
                            // Filter shortcuts have no subtype exclusion; only the filter
                            // privilege of the active project decides.
                            if (!WebServicesHelper.AllowFilterManipulation(ApplicationAssistant.ActiveProject))
                            {
                                return false;
                            }
                            objCount = objCount + 1;
                        }
                        else
                        {
                            // Shortcuts to any other target are skipped; continue also skips the
                            // count test below, which is harmless because the count did not
                            // change.
                            continue;
                        }
                    }
                    else if (firstObj.Type == EnumMWSObjectType.MWSDocumentDefinition ||
                             firstObj.Type == EnumMWSObjectType.MWSReport)
                    {
                        if (firstObj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (firstObj.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                            {
                                return false;
                            }

                            // Report-writing documents are read as RSDocument and all other
                            // documents as Document to reach their Project; a mismatched runtime
                            // type makes the cast throw.
                            if (firstObj.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                prj = ((RSDocument)firstObj).Project;
                            }
                            else
                            {
                                prj = ((Document)firstObj).Project;
                            }

                            if (!WebServicesHelper.AllowDocumentCreation(prj))
                            {
                                return false;
                            }
                            objCount = objCount + 1;
                        }
                        else
                        {
                            if (firstObj.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                            {
                                return false;
                            }
                            prj = ((Report)firstObj).Project;
                            if (!WebServicesHelper.AllowReportManipulation(prj))
                            {
                                return false;
                            }
                            objCount = objCount + 1;
                        }
                    }
                    else if (firstObj.Type == EnumMWSObjectType.MWSPrompt)
                    {
                        if (firstObj.SubType == EnumMWSObjSubType.MWSSubTypePrompt)
                        {
                            return false;
                        }
                        if (!WebServicesHelper.AllowPromptManipulation(ApplicationAssistant.ActiveProject))
                        {
                            return false;
                        }
                        objCount = objCount + 1;
                    }
                    else if (firstObj.Type == EnumMWSObjectType.MWSFilter)
                    {
                        if (!WebServicesHelper.AllowFilterManipulation(ApplicationAssistant.ActiveProject))
                        {
                            return false;
                        }
                        objCount = objCount + 1;
                    }
                    else
                    {
                        continue;
                    }

                    // Tested after each counted row, so the second editable row ends the loop with
                    // false without checking the rest.
                    if (objCount > 1)
                    {
                        return false;
                    }
                }
            }

            // Example: one document passing its privilege check leaves a count of 1, so the result
            // is true; only skipped rows leave 0, so the result is false.
            return (objCount == 1);
        }


        /// <summary>
        /// Narrows the caller's executable verdict for the search list: it can turn true into false
        /// but never false into true.
        /// </summary>
        private bool CanExecuteGridSearchSelection(bool canExecuteSelection)
        {
            // A false verdict is returned unchanged without looking at the selection.
            if (!canExecuteSelection)
            {
                return canExecuteSelection;
            }

            ObjectInfo firstObj = null;

            if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsSearch.SelectedItems.Count; itemCount++)
                {
                    firstObj = (ObjectInfo)_detailsSearch.SelectedItems[itemCount].Tag;
                    // Shortcuts fail only when they point at a cube report or at any document
                    // definition, whatever its subtype; shortcuts to every other target pass.
                    if (firstObj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSReport)
                        {
                            if (((Shortcut)firstObj).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                            {
                                return false;
                            }
                        }
                        else if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Direct rows fail only when they are cube reports or document
                        // definitions; all other types pass.
                        if ((firstObj.Type == EnumMWSObjectType.MWSReport) &&
                            (firstObj.SubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            return false;
                        }

                        if (firstObj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            return false;
                        }
                    }
                }

                // Reached only when no row failed.
                return true;
            }
            // An empty selection gives false even when the caller's verdict was true.
            return false;
        }

        /// <summary>
        /// Allows viewing notes only for exactly one selected search row that is a document or a
        /// report, or a shortcut to one, and only when the project grants at least one notes
        /// privilege.
        /// </summary>
        private bool CanViewNotesSearchSelection()
        {
            ObjectInfo firstObj = null;
            Project prj = null;

            // Selecting zero or more than one row gives false.
            if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count == 1)
            {
                firstObj = (ObjectInfo)_detailsSearch.SelectedItems[0].Tag;
                if (firstObj.Type == EnumMWSObjectType.MWSShortcut)
                {
                    // Check the shortcut target type
                    if (((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSDocumentDefinition ||
                        ((Shortcut)firstObj).TargetType == EnumMWSObjectType.MWSReport)
                    {
                        // The target subtype is compared with the plain document-definition
                        // subtype for both document and report shortcuts; nothing here excludes
                        // cube reports.
                        if (((Shortcut)firstObj).TargetSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                        {
                            return false;
                        }
                        else
                        {
                            prj = ((Shortcut)firstObj).Project;
                            // Only a project that denies add, edit and view alike gives false; for
                            // example a view-only privilege still gives true.
                            if (!WebServicesHelper.AllowNotesAdd(prj) && !WebServicesHelper.AllowNotesEdit(prj) &&
                                !WebServicesHelper.AllowNotesView(prj))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (firstObj.Type == EnumMWSObjectType.MWSDocumentDefinition ||
                         firstObj.Type == EnumMWSObjectType.MWSReport)
                {
                    if (firstObj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        if (firstObj.SubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                        {
                            return false;
                        }

                        // The project is read through RSDocument for report-writing documents and
                        // through Document otherwise, as in the edit check.
                        if (firstObj.SubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            prj = ((RSDocument)firstObj).Project;
                        }
                        else
                        {
                            prj = ((Document)firstObj).Project;
                        }
                    }
                    else
                    {
                        prj = ((Report)firstObj).Project;
                    }

                    if (!WebServicesHelper.AllowNotesAdd(prj) && !WebServicesHelper.AllowNotesEdit(prj) &&
                        !WebServicesHelper.AllowNotesView(prj))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    // Prompts, filters and every other direct type never allow notes.
                    return false;
                }
            }

            return false;
        }

        // Recent executions

        private bool CanExecuteGridHistorySelection(bool canExecuteSelection)
        {
            // History counterpart of the search execute check: it narrows the caller's verdict,
            // and a false verdict is returned unchanged without reading the selection.
            if (!canExecuteSelection)
            {
                return canExecuteSelection;
            }

            if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsHistory.SelectedItems.Count; itemCount++)
                {
                    var itm = (HistoryItem)_detailsHistory.SelectedItems[itemCount].Tag;

                    // Cube reports are rejected only when the row's status is MWSResult, so a cube
                    // report row with any other status passes this test.
                    if (itm.Status == EnumMWSHistoryRequestStatus.MWSResult)
                    {
                        if ((itm.HistoryItemType == EnumMWSObjectType.MWSReport) &&
                            (itm.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            return false;
                        }
                    }
                    // Document-definition rows are rejected whatever their status or subtype.
                    if (itm.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs exactly one history row; unlike the search and folder checks, it asks for no notes
        /// privilege and does not look at the row's status.
        /// </summary>
        private bool CanViewNotesHistorySelection()
        {
            if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count == 1)
            {
                var firstObj = (HistoryItem)_detailsHistory.SelectedItems[0].Tag;
                if (firstObj.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition)
                {
                    // A document row passes unless its subtype is the plain document-definition
                    // subtype.
                    return !(firstObj.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition);
                }
                else if (firstObj.HistoryItemType == EnumMWSObjectType.MWSReport)
                {
                    // Every report row passes, cube reports included.
                    return true;
                }

                return false;
            }
            return false;
        }

        /// <summary>
        /// Allows optional displays when every folder row is a non-cube report, a shortcut to a
        /// non-cube report, or a document definition of the plain document-definition subtype. The
        /// result starts true and the loop condition stops at the first row that sets it to false.
        /// </summary>
        private bool CanExecuteOptionalDisplaysFolderSelection()
        {
            var result = true;
            ObjectInfo obj = null;

            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                // Because the loop stops once the result is false, later rows are not inspected
                // after the first rejection.
                for (var itemCount = 0; itemCount < _detailsFolder.SelectedItems.Count && result; itemCount++)
                {
                    obj = (ObjectInfo)_detailsFolder.SelectedItems[itemCount].Tag;

                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Reduces to: reject a shortcut whose target is not a report, or whose
                        // target is a cube report.
                        if (((Shortcut)obj).TargetType != EnumMWSObjectType.MWSReport ||
                            (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSReport &&
                             ((Shortcut)obj).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            result = false;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        // Only the plain document-definition subtype passes here, the same subtype
                        // that the edit and notes checks reject.
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                        {
                            result = false;
                        }
                    }
                    else if (obj.Type != EnumMWSObjectType.MWSReport)
                    {
                        result = false;
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSReport && obj.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                    {
                        result = false;
                    }
                }

                // True only when all rows passed; for example a non-cube report plus a filter
                // gives false.
                return result;
            }

            return false;
        }

        /// <summary>
        /// Applies the same rules as the folder optional-displays check to the search list,
        /// stopping at the first rejected row.
        /// </summary>
        private bool CanExecuteOptionalDisplaysSearchSelection()
        {
            var result = true;
            ObjectInfo obj = null;

            if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsSearch.SelectedItems.Count && result; itemCount++)
                {
                    obj = (ObjectInfo)_detailsSearch.SelectedItems[itemCount].Tag;

                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        if (((Shortcut)obj).TargetType != EnumMWSObjectType.MWSReport ||
                            (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSReport &&
                             ((Shortcut)obj).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            result = false;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                        {
                            result = false;
                        }
                    }
                    else if (obj.Type != EnumMWSObjectType.MWSReport)
                    {
                        result = false;
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSReport && obj.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                    {
                        result = false;
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// Allows flash display when every folder row is a report-writing document, or a shortcut
        /// to one, whose flash flag is set; rows of any other type reject the selection.
        /// </summary>
        private bool CanExecuteFlashDisplayFolderSelection()
        {
            var result = true;
            ObjectInfo obj = null;

            // Is flash available for 'all' shortcuts?
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                // The loop stops at the first row that makes the result false, including a row
                // whose flash flag is off.
                for (var itemCount = 0; itemCount < _detailsFolder.SelectedItems.Count && result; itemCount++)
                {
                    obj = (ObjectInfo)_detailsFolder.SelectedItems[itemCount].Tag;

                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if (((Shortcut)obj).TargetType != EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            result = false;
                        }
                        else if (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            // Reached only for shortcuts whose target is a document definition;
                            // other document subtypes are rejected.
                            if (((Shortcut)obj).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                result = false;
                            }
                            else
                            {
                                // The row's flash flag becomes the result, so a cleared flag also
                                // ends the loop.
                                result = ((Shortcut)obj).IsFlashEnabled;
                            }
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        // Direct documents follow the same rule, reading the flag through
                        // RSDocument.
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            result = false;
                        }
                        else
                        {
                            result = ((RSDocument)obj).IsFlashEnabled;
                        }
                    }
                    else
                    {
                        // Direct reports, prompts, filters and every other type are rejected.
                        result = false;
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// Allows view mode by returning false at the first rejected folder row and true once all
        /// rows have passed.
        /// </summary>
        private bool CanExecuteViewModeFolderSelection()
        {
            ObjectInfo obj = null;

            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsFolder.SelectedItems.Count; itemCount++)
                {
                    obj = (ObjectInfo)_detailsFolder.SelectedItems[itemCount].Tag;

                    // Only shortcuts to document definitions that are not report-writing documents
                    // fail; shortcuts to reports or any other target pass.
                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if ((((Shortcut)obj).TargetType == EnumMWSObjectType.MWSDocumentDefinition) &&
                            (((Shortcut)obj).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                        {
                            return false;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        // A direct document passes only with the report-writing subtype.
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Unlike shortcuts to reports, direct reports and every other direct type
                        // are rejected.
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allows PDF display when every folder row is a non-cube report or a report-writing
        /// document, either directly or as a shortcut target, stopping at the first rejected row.
        /// </summary>
        private bool CanExecutePDFDisplayFolderSelection()
        {
            var result = true;
            ObjectInfo obj = null;

            // Is PDF available for 'all' shortcuts?
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                // Are 'all' available for PDF?
                for (var itemCount = 0; itemCount < _detailsFolder.SelectedItems.Count && result; itemCount++)
                {
                    obj = (ObjectInfo)_detailsFolder.SelectedItems[itemCount].Tag;

                    // A shortcut fails when its target is neither a document definition nor a
                    // report, when it targets a cube report, or when it targets a document that is
                    // not report-writing.
                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if ((((Shortcut)obj).TargetType != EnumMWSObjectType.MWSDocumentDefinition) &&
                            ((Shortcut)obj).TargetType != EnumMWSObjectType.MWSReport)
                        {
                            result = false;
                        }
                        else if (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSReport &&
                                 ((Shortcut)obj).TargetSubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                        {
                            result = false;
                        }
                        else if ((((Shortcut)obj).TargetType == EnumMWSObjectType.MWSDocumentDefinition) &&
                                 (((Shortcut)obj).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                        {
                            result = false;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSReport && obj.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
                    {
                        // Cube reports are tested before the document and other-type branches, so
                        // a non-cube report falls through every branch and passes.
                        result = false;
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            result = false;
                        }
                    }
                    else if (obj.Type != EnumMWSObjectType.MWSReport)
                    {
                        // Any type other than document definition or report is rejected.
                        result = false;
                    }
                }
                return result;
            }

            return false;
        }

        /// <summary>
        /// Allows custom flash when every folder row is a report or a report-writing document,
        /// directly or as a shortcut target, with its custom flash flag set; the loop stops at the
        /// first false.
        /// </summary>
        private bool CanExecuteCustomFlashDisplayFolderSelection()
        {
            var result = true;
            ObjectInfo obj = null;

            // Is custom flash available for all the shortcuts?
            if (_detailsFolder.SelectedItems != null && _detailsFolder.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsFolder.SelectedItems.Count && result; itemCount++)
                {
                    obj = (ObjectInfo)_detailsFolder.SelectedItems[itemCount].Tag;

                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSReport)
                        {
                            // For report shortcuts the shortcut's own custom flash flag is the
                            // result, with no cube subtype test.
                            result = ((Shortcut)obj).IsCustomFlashEnabled;
                        }
                        else if (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (((Shortcut)obj).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                result = false;
                            }
                            else
                            {
                                result = ((Shortcut)obj).IsCustomFlashEnabled;
                            }
                        }
                        else if (((Shortcut)obj).TargetType != EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            // Shortcuts to any target other than a report or a document definition
                            // are rejected.
                            result = false;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            result = false;
                        }
                        else
                        {
                            result = ((RSDocument)obj).IsCustomFlashEnabled;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSReport)
                    {
                        // Direct reports of every subtype pass when the flag read through Report
                        // is set.
                        result = ((Report)obj).IsCustomFlashEnabled;
                    }
                    else
                    {
                        result = false;
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// Allows flash for the history selection, judging only rows whose status is MWSResult;
        /// other rows leave the result unchanged.
        /// </summary>
        private bool CanExecuteFlashDisplayHistorySelection()
        {
            var result = true;
            HistoryItem itm = null;

            // Is flash available for 'all' shortcuts?
            if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsHistory.SelectedItems.Count && result; itemCount++)
                {
                    itm = (HistoryItem)_detailsHistory.SelectedItems[itemCount].Tag;
                    // Rows with any other status are not examined, so a selection containing only
                    // such rows returns true.
                    if (itm.Status == EnumMWSHistoryRequestStatus.MWSResult)
                    {
                        if (itm.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (itm.HistoryItemSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                result = false;
                            }
                            else
                            {
                                result = itm.IsFlashEnabled;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }

                // Example: one result row for a report-writing document with flash enabled plus
                // one row of another status gives true; a result row for a report gives false.
                return result;
            }

            return false;
        }

        /// <summary>
        /// Allows view mode for the history selection, returning false at the first result row that
        /// is not a report-writing document.
        /// </summary>
        private bool CanExecuteViewModeHistorySelection()
        {
            HistoryItem itm = null;

            if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsHistory.SelectedItems.Count; itemCount++)
                {
                    itm = (HistoryItem)_detailsHistory.SelectedItems[itemCount].Tag;

                    // Rows whose status is not MWSResult pass without any type check.
                    if (itm.Status == EnumMWSHistoryRequestStatus.MWSResult)
                    {
                        // Check the history item type
                        if (itm.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (itm.HistoryItemSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Reached when every result row was a report-writing document or no row had the
                // result status.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allows custom flash for the history selection: every row with the result status must be
        /// a report-writing document or a report with its custom flash flag set.
        /// </summary>
        private bool CanExecuteCustomFlashDisplayHistorySelection()
        {
            HistoryItem itm = null;
            var result = true;

            if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsHistory.SelectedItems.Count && result; itemCount++)
                {
                    itm = (HistoryItem)_detailsHistory.SelectedItems[itemCount].Tag;

                    // Non-result rows leave the result as it was, so they never reject the
                    // selection.
                    if (itm.Status == EnumMWSHistoryRequestStatus.MWSResult)
                    {
                        // Check the history item type
                        if (itm.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (itm.HistoryItemSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                result = false;
                            }
                            else
                            {
                                result = itm.IsCustomFlashEnabled;
                            }
                        }
                        else if (itm.HistoryItemType == EnumMWSObjectType.MWSReport)
                        {
                            // Report rows of every subtype, cube included, use their custom flash
                            // flag directly.
                            result = itm.IsCustomFlashEnabled;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// Allows PDF for the history selection: each result row must be a report-writing document
        /// or a non-cube report, and the loop stops at the first rejection.
        /// </summary>
        private bool CanExecutePDFDisplayHistorySelection()
        {
            HistoryItem itm = null;
            var result = true;

            if (_detailsHistory.SelectedItems != null && _detailsHistory.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsHistory.SelectedItems.Count && result; itemCount++)
                {
                    itm = (HistoryItem)_detailsHistory.SelectedItems[itemCount].Tag;

                    // As in the other history checks, rows whose status is not MWSResult are
                    // skipped and pass.
                    if (itm.Status == EnumMWSHistoryRequestStatus.MWSResult)
                    {
                        if (itm.HistoryItemType == EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            if (itm.HistoryItemSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                            {
                                result = false;
                            }
                        }
                        else if ((itm.HistoryItemType == EnumMWSObjectType.MWSReport) &&
                                 (itm.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeReportCube))
                        {
                            // Cube report rows are rejected before the general report test below,
                            // which otherwise lets reports pass.
                            result = false;
                        }
                        else if (itm.HistoryItemType != EnumMWSObjectType.MWSReport)
                        {
                            // all other types are not PDF exportable
                            result = false;
                        }
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// Applies the folder flash rules to the search list: every row must be a report-writing
        /// document, or a shortcut to one, whose flash flag is set.
        /// </summary>
        private bool CanExecuteFlashDisplaySearchSelection()
        {
            var result = true;
            ObjectInfo obj = null;

            if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsSearch.SelectedItems.Count && result; itemCount++)
                {
                    obj = (ObjectInfo)_detailsSearch.SelectedItems[itemCount].Tag;

                    // A shortcut targeting anything but a document definition is rejected at once.
                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if (((Shortcut)obj).TargetType != EnumMWSObjectType.MWSDocumentDefinition)
                        {
                            result = false;
                        }
                        else
                        {
                            // Always true here, because the branch above handles every other
                            // target.
                            if (((Shortcut)obj).TargetType == EnumMWSObjectType.MWSDocumentDefinition)
                            {
                                if (((Shortcut)obj).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                                {
                                    result = false;
                                }
                                else
                                {
                                    result = ((Shortcut)obj).IsFlashEnabled;
                                }
                            }
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            result = false;
                        }
                        else
                        {
                            result = ((RSDocument)obj).IsFlashEnabled;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }

                return result;
            }

            return false;
        }

        /// <summary>
        /// Applies the folder view-mode rules to the search list, returning false at the first
        /// rejected row.
        /// </summary>
        private bool CanExecuteViewModeSearchSelection()
        {
            ObjectInfo obj = null;

            if (_detailsSearch.SelectedItems != null && _detailsSearch.SelectedItems.Count > 0)
            {
                for (var itemCount = 0; itemCount < _detailsSearch.SelectedItems.Count; itemCount++)
                {
                    obj = (ObjectInfo)_detailsSearch.SelectedItems[itemCount].Tag;

                    // Shortcuts fail only for document targets that are not report-writing;
                    // shortcuts to reports and other targets pass.
                    if (obj.Type == EnumMWSObjectType.MWSShortcut)
                    {
                        // Check the shortcut target type
                        if ((((Shortcut)obj).TargetType == EnumMWSObjectType.MWSDocumentDefinition) &&
                            (((Shortcut)obj).TargetSubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument))
                        {
                            return false;
                        }
                    }
                    else if (obj.Type == EnumMWSObjectType.MWSDocumentDefinition)
                    {
                        if (obj.SubType != EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Direct reports and every type other than document definition are
                        // rejected.
                        return false;
                    }
                }
                return true;
            }

            return false;
        }
    }
}
