namespace OfficeAdapters.AdapterDisplay
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Excel;
    using MineVio;
    using BelraBex;
    using OfficeAdapters.LogicClasses;

    /// <summary>
    /// defines methods/properties for Refresh of Report Services Documents
    /// </summary>
    abstract internal class RetrievalRefresh_RSDocument : RetrievalManager
    {
        protected BelraBex.RSLocation _rsLocation;
        protected RetrievalRSDocument _initialRetrievalMgr;
        protected DisplayEVRELORData _displayHelper;
        protected DecisionPagePlacement _decidePagePlacement;

        internal RetrievalRefresh_RSDocument()
            : base()
        { }

        /// <summary>
        /// Gets/sets the RSLocation to be refreshed
        /// </summary>
        internal RSLocation InputRSLocation
        {
            get { return this._rsLocation; }
            set { this._rsLocation = value; }
        }

        /// <summary>
        /// Set-only. Refresh adapters that get no decider in Initialize rely on this being set
        /// before Retrieve places new layouts.
        /// </summary>
        internal OfficeAdapters.LogicClasses.DecisionPagePlacement DecisionMaker
        {
            set { this._decidePagePlacement = value; }
        }


        /// <summary>
        /// Refresh the RS Document
        /// </summary>
        internal override bool Retrieve()
        {
            ExecuteStatusDialog executeStatusDlg = null;
            RSDocumentInstance instance = _rsLocation.RSInstance;
            bool canceled = false;
            bool success = false;
            try
            {
                // Turn off screen updating
                this.SetScreenUpdating(instance, false);

                // An initial execution will determine what data has changed, so that only the data which has changed (not necessarily all layouts) will be refreshed
                executeStatusDlg = instance.ExecuteStatusDialog;

                // Without layout options the whole document is refreshed once with a null layout,
                // and the result of that refresh is returned.
                if (instance.LayoutOptions == null)
                {
                    // Early version of Report Services displayed grid directly, this is retained for backward compatibility
                    return this.RefreshSingleLayout(null, ref canceled);
                }

                // Decide which layouts to refresh
                List<LayoutInfo> layoutsToRefresh = null;
                bool onlyCurrentLayoutUsed = true;
                // The layout dialog is shown only when more than one layout exists; otherwise the
                // layouts in use are taken as they are.
                bool multipleLayoutsAvailable = (instance.LayoutOptions.Length > 1);
                if (this._rsLocation.DisplaySettings.RSLayoutRefresh == EnumRSLayoutRefreshOptions.REFRESH_LIST)
                {
                    if (multipleLayoutsAvailable)
                    {
                        LayoutSelectDialog selectDlg = new LayoutSelectDialog(this._rsLocation, instance);
                        selectDlg.Display();
                        if (selectDlg.DialogResult == DialogResult.Cancel)
                        {
                            // Cancelling the dialog returns false without changing any page.
                            return false;
                        }
                        layoutsToRefresh = selectDlg.SelectedLayouts;
                    }
                    else
                    {
                        // Layouts can not be changed, so get the layout currently used
                        this._rsLocation.DetermineLayoutsUsed(ref layoutsToRefresh, ref onlyCurrentLayoutUsed);
                    }
                }
                else if (this._rsLocation.DisplaySettings.RSLayoutRefresh == EnumRSLayoutRefreshOptions.REFRESH_CURRENT)
                {
                    this._rsLocation.DetermineLayoutsUsed(ref layoutsToRefresh, ref onlyCurrentLayoutUsed);
                }
                else if (this._rsLocation.DisplaySettings.RSLayoutRefresh == EnumRSLayoutRefreshOptions.REFRESH_ALL)
                {
                    // Ok, refresh all layouts
                    this._rsLocation.DetermineLayoutsUsed(ref layoutsToRefresh, ref onlyCurrentLayoutUsed);
                    // Adds every available layout not already in use; Contains depends on how
                    // LayoutInfo defines equality, so duplicates are avoided only as far as that
                    // goes.
                    for (int i = 0; i < instance.LayoutOptions.Length; i++)
                    {
                        LayoutInfo available = new LayoutInfo(instance.LayoutOptions[i]);
                        if (!layoutsToRefresh.Contains(available))
                        {
                            layoutsToRefresh.Add(available);
                        }
                    }
                }

                // Refresh the existing pages of the layouts
                IEnumerator iter = layoutsToRefresh.GetEnumerator();
                List<LayoutInfo> layoutsToExecute = new List<LayoutInfo>();
                List<LayoutInfo> layoutsToModify = new List<LayoutInfo>();
                while (iter.MoveNext())
                {
                    LayoutInfo curLayout = (LayoutInfo)iter.Current;
                    if (curLayout.SelectionType == LayoutInfo.EnumSelectionType.LAYOUTSELECTION_REFRESH)
                    {
                        success = this.RefreshSingleLayout(curLayout, ref canceled);
                        if (!success)
                        {
                            // A failed refresh is marked as a display error only when no cancel or
                            // stop status is already set, so a user stop is not reported as an
                            // error.
                            if (instance.Status != EnumProcessStatus.CANCEL_DURING_EXECUTION
                                && instance.Status != EnumProcessStatus.CANCEL_DURING_DISPLAY
                                && instance.Status != EnumProcessStatus.DISPLAY_STOPPED
                                && instance.Status != EnumProcessStatus.DISPLAY_STOPPED_COMPLETED)
                            {
                                instance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                            }
                            // One failed layout ends the whole refresh; layouts after it are not
                            // refreshed, executed or cleared.
                            return false;
                        }
                    }
                    else if (curLayout.SelectionType == LayoutInfo.EnumSelectionType.LAYOUTSELECTION_NEW)
                    {
                        layoutsToExecute.Add(curLayout);
                    }
                    else
                    {
                        layoutsToModify.Add(curLayout);
                    }
                }

                // Execute new layouts selected (newly selected by the user)
                if (layoutsToExecute.Count > 0)
                {
                    // Determine whether to place into the current presentation object
                    // or into a new one.
                    PresentationInformation placementInfo = null;

                    // A single placement decision serves all new layouts; the retrieval manager
                    // places the rest from that start position.
                    this._decidePagePlacement.InputReportingElement = this._rsLocation;
                    this._decidePagePlacement.InputDisplaySettings = this._rsLocation.DisplaySettings;
                    this._decidePagePlacement.Decide();

                    placementInfo = this._decidePagePlacement.OutputPlacement;


                    // Initialize data for retrieval manager
                    this._initialRetrievalMgr.DecisionMaker = this._decidePagePlacement;
                    this._initialRetrievalMgr.InputDisplaySettings = this._rsLocation.DisplaySettings;
                    this._initialRetrievalMgr.InputDocumentInstance = this._rsLocation.RSInstance;
                    this._initialRetrievalMgr.InputStartPosition = placementInfo;
                    this._initialRetrievalMgr.InputLayouts = layoutsToExecute;

                    // This retrieval manager is responsible for determining to where the result set is placed
                    if (!this._initialRetrievalMgr.Retrieve())
                    {
                        return false;
                    }
                    RSLocation newLocation = this._initialRetrievalMgr.OutputRSLocation;

                    // Merge the contents of these two locations
                    this._rsLocation.MergePages(newLocation);
                }
                if (layoutsToModify.Count > 0)
                {
                    // Change the display format of the placeholder
                    bool applyEVRELOR = this._rsLocation.DisplaySettings.ApplyEVRELORFormats;
                    LayoutInfo layoutInfo = null;
                    for (int i = 0; i < layoutsToModify.Count; i++)
                    {
                        layoutInfo = (LayoutInfo)layoutsToModify[i];
                        // Pages are matched by a one-dimension Layout specification, the same form
                        // OpenExcelFile gives single-sheet HTML results.
                        PageSpecification pageSpec = new PageSpecification(1);
                        AttributeElement attElem = new AttributeElement("Layout", layoutInfo.Name, layoutInfo.ID);
                        pageSpec.Add(attElem);

                        // Determine the pages in question
                        Pages pages = this._rsLocation.DisplayedPages.Contains(pageSpec);
                        Page page = null;
                        for (int pageInd = 0; pageInd < pages.Count; pageInd++)
                        {
                            page = pages.Item(pageInd);
                            if (!this._displayHelper.Placeholder(page, this._rsLocation, this._rsLocation.DisplaySettings, applyEVRELOR))
                            {
                                // A page that fails to clear is logged, and the loop goes on with
                                // the remaining pages.
                                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefresh_RSDocument.Retrieve", this._rsLocation.RSInstance.Guid, "Failed to clear page");
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RetrievalRefresh_RSDocument.Retrieve", this._rsLocation.Guid, "Failed to retrieve RS Document: " + ex.Message);
                return false;
            }
            finally
            {
                // Turn on screen updating
                this.SetScreenUpdating(instance, true);
            }
        }

        /// <summary>
        /// Retrieve the results of a single layout and display them
        /// </summary>
        /// <remarks>
        /// Retrieve the results.  Multiple pages can exist, and multiple page bys can exist.
        /// Multiple PageBys are placed on the same sheet, unless a GroupBy is encountered that
        /// requires additional sheet(s)
        ///</remarks>
        protected abstract bool RefreshSingleLayout(LayoutInfo layoutInfo, ref bool canceled);
    }
}
