/*
 * Runs batches of reports, documents and saved history results on a worker thread, limits how many
 * jobs are in flight at once, and displays each result as it finishes. Each of the three entry
 * methods unpacks a positional ThreadParameters bag, waits for the status dialog to become
 * visible, and registers every instance with the dialog. It then queues work on ManagedThreadPool
 * through SubmitForExecution and polls each instance's ExecutionCompleteEvent to find finished
 * jobs and refill the freed slot. The dialog field is set at the start of every entry method and
 * read by every UI helper, while _currentProject is overwritten by each CreateObjectInstance call
 * and later read to size the job limit. Failures are logged rather than rethrown, and each finally
 * block, when a dialog is set, posts a completion message and enables the dialog's OK button.
 */
using System;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using MineVio;
using Extensibility;
using OfficeAdapters;
using OfficeAdapters.AdapterDisplay;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    /// <summary>Monitors the processing of multiple ObjectInstances.</summary>
    internal class ObjectProcessingMonitor
    {
        /// <summary>
        /// Status dialog shared by every UI helper in this class; null means no UI updates happen.
        /// It is set from parameter slot 0 by each entry method and reached only through Invoke or
        /// BeginInvoke, which run the call on the dialog's own thread. ExecuteAndDisplayObjects
        /// clears it in its finally block; the other two entry methods leave it set.
        /// </summary>
        private ExecuteStatusDialog _executeStatusDialog;
        /// <summary>
        /// Location that the last display chain in ExecuteAndDisplayObjects or
        /// RetrieveAndDisplayHistoryItems ended on; RefreshElements does not update it.
        /// </summary>
        private ReportingElement _lastReportingElement;
        /// <summary>
        /// Project of the most recently created instance, overwritten by each CreateObjectInstance
        /// call. In ExecuteAndDisplayObjects the job limit therefore comes from the last object in
        /// the list: for objects from projects A, B and C, C's limit is used.
        /// </summary>
        private Project _currentProject;

        /// <summary>Processes the multiple objects.</summary>
        internal ObjectProcessingMonitor() { }

        /// <summary>Gets or sets the ExecuteStatusDialog.</summary>
        internal ExecuteStatusDialog ExecuteStatusDialog
        {
            get { return _executeStatusDialog; }
            set { _executeStatusDialog = value; }
        }

        /// <summary>Gets or sets the LastReportingElement.</summary>
        internal ReportingElement LastReportingElement
        {
            get { return _lastReportingElement; }
            set { _lastReportingElement = value; }
        }

        /// <summary>Executes and displays the objcts.</summary>
        internal void ExecuteAndDisplayObjects(object param)
        {
            // Expects a ThreadParameters with seven slots in this order: dialog, ObjectInfos,
            // starting ReportingElement (may be null), EnumPresentAs, toHistoryList, noCache,
            // rePrompt. A wrong type in any slot throws on the cast and is only logged by the
            // catch below. The method works in three phases: create and initialize every instance,
            // run them within the concurrency limit, then uninitialize.
            ObjectInstances objectInstances = null;
            ObjectInstance objectInstance = null;

            try
            {
                ThreadParameters threadParams = (ThreadParameters)param;
                _executeStatusDialog = (ExecuteStatusDialog)threadParams.Parameters[0];
                ObjectInfos objectInfos = (ObjectInfos)threadParams.Parameters[1];
                // The starting location is passed through each DisplayObjectInstances call and
                // replaced by its result, so each new result is placed relative to the one shown
                // before it.
                ReportingElement prevLocation = (ReportingElement)threadParams.Parameters[2];
                EnumPresentAs presentAs = (EnumPresentAs)threadParams.Parameters[3];
                bool toHistoryList = (bool)threadParams.Parameters[4];
                bool noCache = (bool)threadParams.Parameters[5];
                bool rePrompt = (bool)threadParams.Parameters[6];

                objectInstances = new ObjectInstances();
                // Emptied before any instance in this batch is initialized or run.
                Kernel.UsedPromptKeys.Clear();

                //Lets ExecuteStatusDialog to render, just to avoid it from blocking at the begin
                if (_executeStatusDialog != null)
                {
                    // Spins with Sleep(0), giving up the rest of the time slice, until the dialog
                    // reports Visible. AddObjectInstanceToDisplay and UpdateStatusMessage do
                    // nothing while the dialog is hidden, so starting earlier would drop the first
                    // rows and messages. The loop has no timeout.
                    while (!_executeStatusDialog.Visible)
                        Thread.Sleep(0);
                }

                for (int i = 0; i < objectInfos.Count; i++)
                {
                    // CreateObjectInstance returns null for an ObjectInfo of an unhandled type;
                    // the next line then throws, and the catch below ends the whole batch.
                    objectInstance = this.CreateObjectInstance(objectInfos.Item(i));
                    objectInstance.PresentAs = presentAs;
                    objectInstances.Add(objectInstance);
                    objectInstance.Project.HasBeenReconnected = false;

                    // Rows are added before any job starts, so the dialog lists every object up
                    // front with rank 0.
                    this.AddObjectInstanceToDisplay(objectInstance, toHistoryList, 0);

                    // Only the first instance keeps its FirstInGroup value; every later one is
                    // marked as not first.
                    if (i > 0)
                        objectInstance.FirstInGroup = false;
                    objectInstance.RunAsync = true;
                    objectInstance.ExecuteStatusDialog = _executeStatusDialog;
                    // Chart options come from the global configuration here, unlike
                    // RefreshElements, which takes them from each element's display settings.
                    objectInstance.Initialize(presentAs, Kernel.ConfigOptions.OfficeChartImages, Kernel.ConfigOptions.OfficeChartImagesType);
                }

                // Read after the creation loop, so it reflects the project of the last instance
                // created.
                int NumberOfAllowedConcurrentJobs = WebServicesHelper.NumberOfAllowedConcurrentJobs(_currentProject);
                ObjectInstances runningObjects = new ObjectInstances();
                // Two scheduling modes follow. Normal runs use a sliding window that starts a new
                // job each time one finishes and displays results as they arrive. History-list
                // runs submit fixed batches and wait for each whole batch, with no display step.
                if (!toHistoryList)
                {
                    // Fills the initial window. With a limit of 3 and 5 objects, items 0, 1 and 2
                    // are submitted and index later starts at 3. displayPrompts is always passed
                    // as true on this path.
                    for (int i = 0; i < NumberOfAllowedConcurrentJobs && i < objectInstances.Count; i++)
                    {
                        objectInstance = objectInstances.Item(i);
                        runningObjects.Add(objectInstance);
                        bool flatten = this.FlattenResult(objectInstance);
                        this.SubmitForExecution(objectInstance, toHistoryList, flatten, noCache, rePrompt, true);
                    }

                    // The message is posted once with the initial running count and total and is
                    // not refreshed when slots are refilled.
                    string message = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_MULTIPLE_REPORTS", new object[] { runningObjects.Count, objectInstances.Count });
                    this.UpdateStatusMessage(message);
                    // Position of the next instance that has not yet been submitted.
                    int index = runningObjects.Count;
                    while (runningObjects.Count > 0)
                    {
                        bool allObjectsDone = false;
                        int i = 0;
                        // Waits on each running instance in turn for up to the configured polling
                        // timeout, and breaks with i pointing at the first one that signals. If
                        // none signals during a full pass, allObjectsDone stays false and the
                        // outer loop repeats the pass, so one pass can take up to one timeout per
                        // running job. WaitAll on a one-element array acts as a single-handle
                        // wait.
                        for (; i < runningObjects.Count; i++)
                        {
                            WaitHandle[] handleArray = new WaitHandle[1];
                            handleArray[0] = runningObjects.Item(i).ExecutionCompleteEvent;
                            allObjectsDone = WaitHandle.WaitAll(handleArray, Kernel.ConfigOptions.WebServicesResultPollingTimer, true);
                            if (allObjectsDone)
                                break;
                        }

                        // Results are shown in the order they complete, not list order: if item 2
                        // finishes before item 0, it is displayed first and item 0 is placed after
                        // it.
                        if (allObjectsDone)
                        {
                            ObjectInstances instancesToDisplay = new ObjectInstances();
                            instancesToDisplay.Add(runningObjects.Item(i));
                            prevLocation = DisplayObjectInstances(instancesToDisplay, false, prevLocation);
                            // Removed by position i, which still points at the instance that just
                            // signalled, before the replacement is appended.
                            runningObjects.Remove(i);

                            // One new job is started per completion, so the number in flight never
                            // exceeds the limit taken at the start of this phase.
                            if (index < objectInstances.Count)
                            {
                                objectInstance = objectInstances.Item(index);
                                runningObjects.Add(objectInstance);
                                bool flatten = FlattenResult(objectInstance);
                                SubmitForExecution(objectInstance, toHistoryList, flatten, noCache, rePrompt, true);
                                index++;
                            }
                        }
                    }
                }
                else
                {
                    // Submits batches of up to the limit, advancing i and index together. With a
                    // limit of 2 and 5 objects the batches are {0,1}, {2,3}, {4}.
                    int index = 0;
                    while (index < objectInstances.Count)
                    {
                        for (int i = 0; i < NumberOfAllowedConcurrentJobs && index < objectInstances.Count; i++, index++)
                        {
                            objectInstance = objectInstances.Item(index);
                            runningObjects.Add(objectInstance);
                            bool flatten = FlattenResult(objectInstance);
                            SubmitForExecution(objectInstance, toHistoryList, flatten, noCache, rePrompt, true);
                        }

                        // runningObjects is not cleared between batches, so the first count here
                        // is the number submitted so far: 2, then 4, then 5 in the example above.
                        string message = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_MULTIPLE_REPORTS", new object[] { runningObjects.Count, objectInstances.Count });
                        UpdateStatusMessage(message);

                        // Blocks with no timeout on every instance submitted so far, including
                        // those from earlier batches, before the next batch starts. Nothing is
                        // displayed on this path.
                        for (int i = 0; i < runningObjects.Count; i++)
                        {
                            WaitHandle[] handleArray = new WaitHandle[1];
                            handleArray[0] = runningObjects.Item(i).ExecutionCompleteEvent;
                            WaitHandle.WaitAll(handleArray);
                        }
                    }
                }

                // On the history-list path nothing was displayed, so this stores the starting
                // location from the parameters unchanged.
                _lastReportingElement = prevLocation;
                for (int i = 0; i < objectInstances.Count; i++)
                {
                    // Instances still waiting for prompt answers stay initialized; every other
                    // instance is released.
                    if (objectInstances.Item(i).Status != EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        objectInstances.Item(i).Uninitialize();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception is not rethrown, so the finally block
                // below still enables the dialog's OK button.
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.ExecuteAndDisplayObjects", ex.Message);
            }
            finally
            {
                // Posts the completion message, synchronously invokes EnableOKDelegate with true,
                // then drops the dialog reference so later helper calls on this monitor do
                // nothing. When RetrieveAndDisplayHistoryItems calls this method for pivot output,
                // its own finally block therefore finds the field null and skips this step.
                if (_executeStatusDialog != null)
                {
                    string endMessage = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_AND_DISPLAY_COMPLETE");
                    UpdateStatusMessage(endMessage);
                    object[] args = new object[1];
                    args[0] = true;
                    _executeStatusDialog.Invoke(_executeStatusDialog.EnableOKDelegate, args);
                    _executeStatusDialog = null;
                }
            }
        }

        /// <summary>Refreshes multiple elements.</summary>
        internal void RefreshElements(object param)
        {
            // Expects six parameter slots: dialog, ReportingElements, toHistoryList, noCache,
            // rePrompt, displayPrompts. Elements are split by Rank and run in three phases in this
            // order. Positive ranks are refreshed one by one, rank 0 runs concurrently within a
            // job limit, and negative ranks are refreshed one by one after the concurrent phase
            // has drained.
            ObjectInstance objectInstance = null;
            ReportingElement reportingElement;
            ReportingElements nonDependentOnFirstReportingElements = new ReportingElements();
            ReportingElements dependentOnFirstReportingElements = new ReportingElements();
            ReportingElements nonCachedReportingElements = new ReportingElements();
            // Starting limit taken from the working set size for a null project. The rank-0 loop
            // below narrows it to the smallest limit among the projects it connects to.
            int NumberOfAllowedConcurrentJobs = WebServicesHelper.GetWebServicesWorkingSetSize(null);
            // Shared across all three phases, so only the first element handled by whichever phase
            // runs first is marked first in group.
            bool firstInGroup = true;
            try
            {
                ThreadParameters threadParams = (ThreadParameters)param;
                _executeStatusDialog = (ExecuteStatusDialog)threadParams.Parameters[0];
                ReportingElements reportingElements = (ReportingElements)threadParams.Parameters[1];
                bool toHistoryList = (bool)threadParams.Parameters[2];
                bool noCache = (bool)threadParams.Parameters[3];
                bool rePrompt = (bool)threadParams.Parameters[4];
                bool displayPrompts = (bool)threadParams.Parameters[5];

                // Before anything runs, each RS document instance takes UseOOXML from its
                // element's display settings, and its DataRepresentation is recomputed from that
                // value.
                for (int i = 0; i < reportingElements.Count; i++)
                {
                    ReportingElement element = reportingElements.Item(i);
                    ObjectInstance instance = element.ObjectInstance;
                    if (instance is RSDocumentInstance)
                    {
                        RSDocumentInstance newInstance = (RSDocumentInstance)instance;
                        newInstance.UseOOXML = element.DisplaySettings.RSUseOOXML;
                        newInstance.DataRepresentation = WebServicesHelper.RSDocumentDataRepresentation(newInstance.UseOOXML);
                    }
                }

                Kernel.UsedPromptKeys.Clear();

                //Lets ExecuteStatusDialog to render, just to avoid it from blocking at the begin
                if (_executeStatusDialog != null)
                {
                    while (!_executeStatusDialog.Visible)
                        Thread.Sleep(0);
                }

                // Each element is reset to WAITING_TO_SUBMIT_TO_MWS and added to the dialog with
                // its own rank, so the dialog can show it in rank order.
                for (int i = 0; i < reportingElements.Count; i++)
                {
                    ReportingElement reportingElement1 = reportingElements.Item(i);
                    objectInstance = reportingElement1.ObjectInstance;
                    objectInstance.Status = EnumProcessStatus.WAITING_TO_SUBMIT_TO_MWS;
                    objectInstance.ExecuteStatusDialog = _executeStatusDialog;
                    objectInstance.PresentAs = reportingElement1.DisplaySettings.PresentAs;
                    objectInstance.Project.HasBeenReconnected = false;

                    AddObjectInstanceToDisplay(reportingElement1.ObjectInstance, false, reportingElement1.Rank);

                    // Every element's FirstInGroup is assigned again in its phase below, so this
                    // value lasts only until then.
                    if (i > 0)
                        objectInstance.FirstInGroup = false;
                    objectInstance.RunAsync = true;
                    objectInstance.ExecuteStatusDialog = _executeStatusDialog;
                    objectInstance.Initialize(reportingElement1.DisplaySettings.PresentAs, reportingElement1.DisplaySettings.ChartAsImage, reportingElement1.DisplaySettings.ChartImageType);

                    // Partitions by Rank: above zero goes to the first sequential phase, exactly
                    // zero to the concurrent phase, and below zero to the last sequential phase.
                    if (reportingElement1.Rank > 0)
                        dependentOnFirstReportingElements.Add(reportingElement1, true);
                    else if (reportingElement1.Rank == 0)
                        nonDependentOnFirstReportingElements.Add(reportingElement1, true);
                    else
                        nonCachedReportingElements.Add(reportingElement1, true);
                }

                if (dependentOnFirstReportingElements.Count > 0)
                {
                    // Elements are visited in the order OrderedReportElementList enumerates them
                    // and are refreshed by direct calls rather than through SubmitForExecution.
                    // The status message always reports 1 of the total here.
                    OrderedReportElementList orderedReportingElements = new OrderedReportElementList();
                    orderedReportingElements.Add(dependentOnFirstReportingElements);
                    foreach (DictionaryEntry entry in orderedReportingElements)
                    {
                        string message = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_MULTIPLE_REPORTS", new object[] { 1, reportingElements.Count });
                        UpdateStatusMessage(message);

                        reportingElement = ((ReportingElement)entry.Value);
                        reportingElement.ObjectInstance.FirstInGroup = firstInGroup;
                        if (firstInGroup)
                            firstInGroup = false;
                        reportingElement.Refresh(noCache, displayPrompts);
                    }
                }

                // For each rank-0 element, marks group position and connects its project if
                // needed. EstablishConnection is called only when the project is not connected and
                // returns false for instance types other than reports and RS documents. A failed
                // element is marked CONNECTION_ERROR and skipped later.
                for (int i = 0; i < nonDependentOnFirstReportingElements.Count; i++)
                {
                    reportingElement = nonDependentOnFirstReportingElements.Item(i);
                    reportingElement.ObjectInstance.FirstInGroup = firstInGroup;
                    if (firstInGroup)
                        firstInGroup = false;

                    if (!reportingElement.ObjectInstance.Project.IsConnected && !EstablishConnection(reportingElement.ObjectInstance))
                    {
                        reportingElement.ObjectInstance.Status = EnumProcessStatus.CONNECTION_ERROR;
                        reportingElement.ObjectInstance.UpdateDisplayStatus();
                    }
                    else
                    {
                        // The limit becomes the smallest per-project limit among connected
                        // elements: projects allowing 4, 2 and 3 jobs give 2. If element 0 fails
                        // to connect, the i == 0 branch never runs, and the starting value from
                        // the null project stays in the minimum.
                        int projectWorkingSetSize = WebServicesHelper.NumberOfAllowedConcurrentJobs(reportingElement.ObjectInstance.Project);
                        if (i == 0)
                            NumberOfAllowedConcurrentJobs = projectWorkingSetSize;
                        else
                        {
                            if (NumberOfAllowedConcurrentJobs > projectWorkingSetSize)
                                NumberOfAllowedConcurrentJobs = projectWorkingSetSize;
                        }
                    }
                }

                if (nonDependentOnFirstReportingElements.Count > 0)
                {
                    ReportingElements runningElements = new ReportingElements();
                    int index;
                    // Failed elements are passed over, so connected ones fill every start slot.
                    for (index = 0; runningElements.Count < NumberOfAllowedConcurrentJobs && index < nonDependentOnFirstReportingElements.Count; index++)
                    {
                        reportingElement = nonDependentOnFirstReportingElements.Item(index);
                        // Flattening here follows each element's own FlattenQuickGrid setting
                        // rather than the global CSV setting used by FlattenResult.
                        bool flatten = OfficeAdapters.ApplicationAssistant.PresentFlattenResult(reportingElement.DisplaySettings.PresentAs, reportingElement.DisplaySettings.FlattenQuickGrid);
                        if (reportingElement.ObjectInstance.Status != EnumProcessStatus.CONNECTION_ERROR)
                        {
                            this.SubmitForExecution(reportingElement.ObjectInstance, false, flatten, noCache, rePrompt, displayPrompts);
                            runningElements.Add(reportingElement, true);
                        }
                    }

                    // The running count excludes elements that were skipped for connection errors.
                    string message = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_MULTIPLE_REPORTS", new object[] { runningElements.Count, reportingElements.Count });
                    UpdateStatusMessage(message);

                    // Resumes after the last element examined by the initial fill, which may be
                    // past skipped elements.
                    int indexToSubmit = index;
                    while (runningElements.Count > 0)
                    {
                        ReportingElement completedReportingElement = null;
                        bool allObjectsDone = false;
                        // Same polling scheme as ExecuteAndDisplayObjects: each running element is
                        // waited on for up to the polling timeout, and the first that signals ends
                        // the pass. Elements whose status is CONNECTION_ERROR are not waited on.
                        for (int i = 0; i < runningElements.Count; i++)
                        {
                            completedReportingElement = runningElements.Item(i);
                            if (completedReportingElement.ObjectInstance.Status != EnumProcessStatus.CONNECTION_ERROR)
                            {
                                WaitHandle[] handleArray = new WaitHandle[1];
                                handleArray[0] = completedReportingElement.ObjectInstance.ExecutionCompleteEvent;
                                allObjectsDone = WaitHandle.WaitAll(handleArray, Kernel.ConfigOptions.WebServicesResultPollingTimer, true);
                                if (allObjectsDone)
                                    break;
                            }
                        }

                        // RefreshDisplay redraws the element's existing location instead of
                        // placing a new one, and the element is removed by Guid rather than by
                        // position.
                        if (allObjectsDone)
                        {
                            if (completedReportingElement.ObjectInstance.Status != EnumProcessStatus.CONNECTION_ERROR)
                                this.RefreshDisplay(completedReportingElement);
                            runningElements.Remove(completedReportingElement.Guid);

                            bool submitted = false;
                            // Scans forward for the next element without a connection error and
                            // starts it, keeping the number in flight at the limit while pending
                            // elements remain.
                            while (!submitted && indexToSubmit < nonDependentOnFirstReportingElements.Count)
                            {
                                reportingElement = nonDependentOnFirstReportingElements.Item(indexToSubmit);
                                bool flatten = OfficeAdapters.ApplicationAssistant.PresentFlattenResult(reportingElement.DisplaySettings.PresentAs, reportingElement.DisplaySettings.FlattenQuickGrid);
                                if (reportingElement.ObjectInstance.Status != EnumProcessStatus.CONNECTION_ERROR)
                                {
                                    runningElements.Add(reportingElement, true);
                                    this.SubmitForExecution(reportingElement.ObjectInstance, false, flatten, noCache, rePrompt, displayPrompts);
                                    submitted = true;
                                }
                                // The index advances even when the element was skipped for a
                                // connection error. The next pending element then takes the
                                // free slot.
                                indexToSubmit++;
                            }
                        }
                    }
                }

                // Negative-rank elements are refreshed only after every rank-0 job has completed
                // and been displayed.
                if (nonCachedReportingElements.Count > 0)
                {
                    OrderedReportElementList orderedReportingElements = new OrderedReportElementList();
                    orderedReportingElements.Add(nonCachedReportingElements);
                    foreach (DictionaryEntry entry in orderedReportingElements)
                    {
                        string message = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_MULTIPLE_REPORTS", new object[] { 1, reportingElements.Count });
                        UpdateStatusMessage(message);

                        reportingElement = ((ReportingElement)entry.Value);
                        reportingElement.ObjectInstance.FirstInGroup = firstInGroup;
                        if (firstInGroup)
                            firstInGroup = false;
                        reportingElement.Refresh(noCache, displayPrompts);
                    }
                }

                // Same release rule as in ExecuteAndDisplayObjects: instances waiting for prompt
                // answers stay initialized.
                for (int i = 0; i < reportingElements.Count; i++)
                {
                    if (reportingElements.Item(i).ObjectInstance.Status != EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                        reportingElements.Item(i).ObjectInstance.Uninitialize();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.RefreshElements", ex.Message);
            }
            finally
            {
                // Unlike ExecuteAndDisplayObjects, the dialog reference is kept after the OK
                // button is enabled.
                if (_executeStatusDialog != null)
                {
                    string endMessage = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_AND_DISPLAY_COMPLETE");
                    UpdateStatusMessage(endMessage);
                    object[] args = new object[1];
                    args[0] = true;
                    _executeStatusDialog.Invoke(_executeStatusDialog.EnableOKDelegate, args);
                }
            }
        }

        /// <summary>Retrieves and displays history items.</summary>
        internal void RetrieveAndDisplayHistoryItems(object param)
        {
            // Expects three parameter slots: dialog, HistoryItems, EnumPresentAs. Only items whose
            // status is MWSResult are used; the rest are ignored. Pivot presentations are
            // re-executed through ExecuteAndDisplayObjects, while other presentations fetch the
            // saved results concurrently and display them together.
            ObjectInstances objectInstances = null;
            ObjectInstance objectInstance = null;
            ObjectInfos objectInfos = null;
            ReportingElement prevLocation = null;
            bool firstInGroup = true;
            bool createObjectInfos = false;

            try
            {
                ThreadParameters threadParams = (ThreadParameters)param;
                _executeStatusDialog = (ExecuteStatusDialog)threadParams.Parameters[0];
                HistoryItems historyItems = (HistoryItems)threadParams.Parameters[1];
                EnumPresentAs presentAs = (EnumPresentAs)threadParams.Parameters[2];

                // Any of the three pivot presentations switches this method to rebuilding
                // ObjectInfos for re-execution instead of fetching stored results.
                if (presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE || presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART || presentAs == EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART)
                {
                    createObjectInfos = true;
                    objectInfos = new ObjectInfos();
                }

                objectInstances = new ObjectInstances();

                //Lets ExecuteStatusDialog to render, just to avoid it from blocking at the begin
                if (_executeStatusDialog != null)
                {
                    while (!_executeStatusDialog.Visible)
                        Thread.Sleep(0);
                }

                for (int i = 0; i < historyItems.Count; i++)
                {
                    if (historyItems.Item(i).Status == EnumMWSHistoryRequestStatus.MWSResult)
                    {
                        // Sets _currentProject to the history item's project even when no instance
                        // could be created.
                        objectInstance = this.CreateObjectInstance(historyItems.Item(i));
                        objectInstance.PresentAs = presentAs;
                        objectInstances.Add(objectInstance);
                        objectInstance.Project.HasBeenReconnected = false;

                        // Every saved-result fetch is queued at once with no concurrency limit.
                        // The MessageID copied from the history item tells the instance which
                        // stored result GetHistoryResultsAsync retrieves.
                        if (!createObjectInfos)
                        {
                            this.AddObjectInstanceToDisplay(objectInstance, false, 0);
                            objectInstance.FirstInGroup = firstInGroup;
                            objectInstance.RunAsync = true;
                            objectInstance.ExecuteStatusDialog = _executeStatusDialog;
                            objectInstance.MessageID = historyItems.Item(i).MessageID;
                            objectInstance.Initialize(presentAs, Kernel.ConfigOptions.OfficeChartImages, Kernel.ConfigOptions.OfficeChartImagesType);
                            objectInstance.SetExecutionFlag(true, false,
                                OfficeAdapters.ApplicationAssistant.PresentFlattenResult(presentAs, Kernel.ConfigOptions.CSVFlatten), false);

                            firstInGroup = false;
                            WaitCallback waitCallback = new WaitCallback(objectInstance.GetHistoryResultsAsync);
                            ManagedThreadPool.QueueUserWorkItem(waitCallback, objectInstance);
                        }
                        else
                        {
                            // For pivot output only the definition is kept; the created instance
                            // is used to recover it.
                            ObjectInfo objectInfo = this.GetObjectInfo(objectInstance);
                            objectInfos.Add(objectInfo);
                        }
                    }
                }
                if (!createObjectInfos)
                {
                    // Waits with no timeout for every fetch in list order, then displays all
                    // results in one call. isFromHistoryList is true, so DisplayObjectInstances
                    // keeps message IDs. A null starting location makes the first displayed item
                    // first in group.
                    for (int i = 0; i < objectInstances.Count; i++)
                    {
                        WaitHandle[] handleArray1 = new WaitHandle[1];
                        handleArray1[0] = objectInstances.Item(i).ExecutionCompleteEvent;
                        WaitHandle.WaitAll(handleArray1);
                    }

                    prevLocation = DisplayObjectInstances(objectInstances, true, prevLocation);

                    _lastReportingElement = prevLocation;
                    for (int i = 0; i < objectInstances.Count; i++)
                    {
                        if (objectInstances.Item(i).Status != EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
                            objectInstances.Item(i).Uninitialize();
                    }
                }
                else
                {
                    // Pivot objects from history items are a special case
                    ThreadParameters paramObjects = new ThreadParameters();
                    // Builds a seven-slot bag in the order ExecuteAndDisplayObjects reads it: no
                    // starting location and all three flags false. The nested call runs on this
                    // same thread and clears _executeStatusDialog in its finally block, so this
                    // method's own finally block then skips its completion step.
                    paramObjects.Parameters.Add(_executeStatusDialog);
                    paramObjects.Parameters.Add(objectInfos);
                    paramObjects.Parameters.Add(null);
                    paramObjects.Parameters.Add(presentAs);
                    paramObjects.Parameters.Add(false); // toHistoryList
                    paramObjects.Parameters.Add(false); // noCache
                    paramObjects.Parameters.Add(false); // rePrompt  
                    this.ExecuteAndDisplayObjects(paramObjects);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.RetrieveAndDisplayHistoryItems", ex.Message);
            }
            finally
            {
                if (_executeStatusDialog != null)
                {
                    string endMessage = Utils.GetEVRELOROfficeString("MOZ_EXECUTING_AND_DISPLAY_COMPLETE");
                    UpdateStatusMessage(endMessage);
                    object[] args = new object[1];
                    args[0] = true;
                    _executeStatusDialog.Invoke(_executeStatusDialog.EnableOKDelegate, args);
                }
            }
        }

        /// <summary>Submits the ObjectInstances to EVRELOR web server to get results.</summary>
        private bool SubmitForExecution(ObjectInstance objectInstance, bool toHistoryList, bool flatten, bool noCache, bool rePrompt, bool displayPrompts)
        {
            // Packs five flags in this order as the work item's state and queues
            // objectInstance.ExecuteAndGetResults on ManagedThreadPool. The method returns as soon
            // as the item is queued. Callers learn of completion only by waiting on the instance's
            // ExecutionCompleteEvent. It returns false only when queuing throws.
            try
            {
                ThreadParameters parameters = new ThreadParameters();
                parameters.Parameters.Add(toHistoryList);
                parameters.Parameters.Add(flatten);
                parameters.Parameters.Add(noCache);
                parameters.Parameters.Add(rePrompt);
                parameters.Parameters.Add(displayPrompts);

                WaitCallback waitCallback = new WaitCallback(objectInstance.ExecuteAndGetResults);
                ManagedThreadPool.QueueUserWorkItem(waitCallback, parameters);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.SubmitForExecution", objectInstance.Guid, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>Displays results in governed manner.</summary>
        private void RefreshDisplay(ReportingElement element)
        {
            // Acts only on instances whose status is EXECUTION_COMPLETE. It moves them to
            // DISPLAYING and asks ApplicationAssistant to redraw the element's existing location,
            // cast as either a ReportLocation or an RSLocation. If neither cast succeeds, success
            // stays false and the status becomes ERROR_DURING_DISPLAY.
            bool success = false;
            try
            {
                if (element.ObjectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    element.ObjectInstance.Status = EnumProcessStatus.DISPLAYING;
                    element.ObjectInstance.UpdateDisplayStartTime(DateTime.Now);
                    element.ObjectInstance.UpdateDisplayStatusMessage();
                    ReportLocation reportLocation = ReportingElement.CastReport(element);
                    RSLocation rsLocation = ReportingElement.CastRS(element);
                    if (reportLocation != null)
                        success = Kernel.ApplicationAssistant.DisplayRefreshed(reportLocation);
                    else if (rsLocation != null)
                        success = Kernel.ApplicationAssistant.DisplayRefreshed(rsLocation);

                    // Display can change the status itself; the outcome is recorded only if it is
                    // still EXECUTION_COMPLETE or DISPLAYING, so any other status set during
                    // display is kept.
                    if (element.ObjectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE || element.ObjectInstance.Status == EnumProcessStatus.DISPLAYING)
                    {
                        if (success)
                            element.ObjectInstance.Status = EnumProcessStatus.DISPLAY_COMPLETE;
                        else
                            element.ObjectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    }
                    element.ObjectInstance.UpdateDisplayEndTime(DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.RefreshDisplay", ex.Message);
            }
            finally
            {
                // The message ID is released even when the status was not EXECUTION_COMPLETE and
                // nothing was displayed.
                element.ObjectInstance.ReleaseMessageID();
            }
        }

        /// <summary>Creates an ObjectInstance from an ObjectInfo.</summary>
        private ObjectInstance CreateObjectInstance(ObjectInfo objectInfo)
        {

            // Three separate type checks rather than else-if, so a later match replaces an earlier
            // one. An ObjectInfo of none of these types yields null.
            ObjectInstance objectInstance = null;
            if (objectInfo is Report)
                objectInstance = this.CreateObjectInstance((Report)objectInfo);
            if (objectInfo is Document)
                objectInstance = this.CreateObjectInstance((Document)objectInfo);
            if (objectInfo is RSDocument)
                objectInstance = this.CreateObjectInstance((RSDocument)objectInfo);

            return objectInstance;
        }

        /// <summary>Creates an ReportInstance from an Report.</summary>
        private ObjectInstance CreateObjectInstance(Report report)
        {
            // A null report is logged and yields null without changing _currentProject. A
            // constructor failure is logged and also yields null, and _currentProject is updated
            // only when creation succeeds.
            ReportInstance objectInstance = null;
            try
            {
                if (report == null)
                {
                    Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Report is null");
                    return null;
                }
                objectInstance = new ReportInstance(report);
                _currentProject = report.Project;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", ex.Message);
            }
            return objectInstance;
        }

        /// <summary>Creates an DocumentInstance from an Document.</summary>
        private ObjectInstance CreateObjectInstance(Document document)
        {
            DocumentInstance objectInstance = null;
            try
            {
                if (document == null)
                {
                    Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "HTML document is null.");
                    return null;
                }
                objectInstance = new DocumentInstance(document);
                _currentProject = document.Project;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", ex.Message);
            }
            return objectInstance;
        }

        /// <summary>Creates an RSDocumentInstance from an RSDocument.</summary>
        private ObjectInstance CreateObjectInstance(RSDocument rsDocument)
        {
            RSDocumentInstance objectInstance = null;
            try
            {
                if (rsDocument == null)
                {
                    Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Report Services document is null");
                    return null;
                }
                objectInstance = new RSDocumentInstance(rsDocument);
                // Computed from the new instance's default UseOOXML; RefreshElements recomputes it
                // after copying UseOOXML from display settings.
                objectInstance.DataRepresentation = WebServicesHelper.RSDocumentDataRepresentation(objectInstance.UseOOXML);
                _currentProject = rsDocument.Project;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", ex.Message);
            }
            return objectInstance;
        }

        /// <summary>Creates an ObjectInstance from a HistoryItem.</summary>
        private ObjectInstance CreateObjectInstance(HistoryItem historyItem)
        {
            // Dispatches on the history item's type and, for documents, its subtype. An unhandled
            // type or subtype yields null. A null Report or document is logged here and again by
            // the overload it is passed to.
            ObjectInstance objectInstance = null;

            switch ((int)historyItem.HistoryItemType)
            {
                case (int)EnumMWSObjectType.MWSReport:
                    Report report = historyItem.CreateReport();
                    if (report == null)
                    {
                        Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Could not create report from history item");
                    }
                    objectInstance = this.CreateObjectInstance(report);
                    break;

                case (int)EnumMWSObjectType.MWSDocument:
                    if (historyItem.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeDocumentDefinition)
                    {
                        Document document = historyItem.CreateDocument();
                        if (document == null)
                        {
                            Logger.WriteLogEntry("Display", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Could not create HTML document from history item");
                        }
                        objectInstance = this.CreateObjectInstance(document);
                    }
                    else if (historyItem.HistoryItemSubType == EnumMWSObjSubType.MWSSubTypeReportWritingDocument)
                    {
                        RSDocument rsDocument = historyItem.CreateRSDocument();
                        if (rsDocument == null)
                        {
                            Logger.WriteLogEntry("Display", "Error", "BelraBex.ObjectProcessingMonitor.CreateObjectInstance", "Could not create Report Services document from history item");
                        }
                        objectInstance = this.CreateObjectInstance(rsDocument);
                    }
                    break;
            }

            // Assigned after the switch, so it replaces whatever project the inner overload
            // stored, whether or not an instance was created.
            _currentProject = historyItem.Project;
            return objectInstance;
        }

        /// <summary>Adds an ObjectInstance to StatusDialog for display.</summary>
        private void AddObjectInstanceToDisplay(ObjectInstance objectInstance, bool toHistoryList, int rank)
        {
            // Does nothing when there is no dialog or it is hidden. Invoke is synchronous, so the
            // worker waits until the dialog has added the row. The argument order must match
            // AddObjectDelegate.
            if (_executeStatusDialog == null)
                return;

            if (_executeStatusDialog.Visible)
            {
                object[] args = new object[3];
                args[0] = objectInstance;
                args[1] = toHistoryList;
                args[2] = rank;
                _executeStatusDialog.Invoke(_executeStatusDialog.AddObjectDelegate, args);
            }
        }

        /// <summary>Determines if object instances should be flattened.</summary>
        private bool FlattenResult(ObjectInstance objectInstance)
        {
            // Only report and document instances can be flattened, according to the global CSV
            // flatten setting; RS document instances and any failure give false.
            bool flatten = false;
            try
            {
                if (objectInstance is ReportInstance || objectInstance is DocumentInstance)
                {
                    EnumPresentAs presentAs = objectInstance.PresentAs;
                    flatten = OfficeAdapters.ApplicationAssistant.PresentFlattenResult(presentAs, Kernel.ConfigOptions.CSVFlatten);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.FlattenResult", objectInstance.Guid, ex.ToString());
            }
            return flatten;
        }

        /// <summary>Gets an ObjectInfo from an ObjectInstance.</summary>
        private ObjectInfo GetObjectInfo(ObjectInstance objectInstance)
        {
            // Returns the definition behind a report, document or RS document instance; any other
            // type gives null.
            ObjectInfo objectInfo = null;
            try
            {
                if (objectInstance is ReportInstance)
                    objectInfo = ((ReportInstance)objectInstance).Report;
                if (objectInstance is DocumentInstance)
                    objectInfo = ((DocumentInstance)objectInstance).Document;
                if (objectInstance is RSDocumentInstance)
                    objectInfo = ((RSDocumentInstance)objectInstance).Document;
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.GetObjectInfo", objectInstance.Guid, ex.ToString());
            }
            return objectInfo;
        }

        /// <summary>Displays the ObjectInstances in the proper presentation.</summary>
        private ReportingElement DisplayObjectInstances(ObjectInstances objectInstances, bool isFromHistoryList, ReportingElement prevLocation)
        {
            // Displays each instance that finished executing and returns the last location where a
            // display succeeded. currentLocation advances only on success and is where the next
            // result is placed. prevLocation takes each display call's return, so a failed display
            // (null) makes the next instance first in group again.
            ObjectInstance objectInstance = null;
            ReportingElement currentLocation = prevLocation;

            for (int i = 0; i < objectInstances.Count; i++)
            {
                objectInstance = objectInstances.Item(i);
                PresentationInformation presentationInformation = null;
                if (prevLocation == null)
                {
                    objectInstance.FirstInGroup = true;
                }
                else
                {
                    objectInstance.FirstInGroup = false;
                }
                // Instances with any other status, such as errors or pending prompts, are skipped
                // and keep their status.
                if (objectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
                {
                    objectInstance.Status = EnumProcessStatus.DISPLAYING;
                    objectInstance.UpdateDisplayStatusMessage();
                    try
                    {
                        objectInstance.UpdateDisplayStartTime(DateTime.Now);
                        // PDF output bypasses placement: the result of DisplayPDFResults does not
                        // decide the status, and currentLocation is not advanced.
                        if (objectInstance.PresentAs == EnumPresentAs.PRESENTAS_PDF)
                        {
                            bool bSuccessful = objectInstance.DisplayPDFResults();
                        }
                        else
                        {
                            bool success = true;
                            if (objectInstance is ReportInstance)
                            {
                                ReportInstance reportInstance = (ReportInstance)objectInstance;

                                // DeterminePresentation picks where the report goes relative to
                                // currentLocation. When it returns false, the display call is
                                // skipped and success stays false, which sets ERROR_DURING_DISPLAY
                                // below.
                                if (success = Kernel.ApplicationAssistant.DeterminePresentation(reportInstance, currentLocation, out presentationInformation))
                                {
                                    prevLocation = Kernel.ApplicationAssistant.DisplayReport(
                                        reportInstance,
                                        presentationInformation,
                                        reportInstance.PresentAs,
                                        Kernel.ConfigOptions.FormatResults,
                                        ConfigOptions.ChangeOfficeLocationOnExecute,
                                        false);
                                }
                            }
                            if (objectInstance is RSDocumentInstance)
                            {
                                RSDocumentInstance rsInstance = (RSDocumentInstance)objectInstance;

                                if (success = Kernel.ApplicationAssistant.DeterminePresentation(rsInstance, currentLocation, out presentationInformation))
                                {
                                    prevLocation = Kernel.ApplicationAssistant.DisplayRSDocument(
                                        rsInstance,
                                        presentationInformation,
                                        rsInstance.PresentAs,
                                        Kernel.ConfigOptions.FormatResults,
                                        ConfigOptions.ChangeOfficeLocationOnExecute);
                                }
                            }
                            // Each child report is listed in the dialog with the document name
                            // appended, so report "Sales" in document "Q1" appears as "Sales
                            // (Q1)", and is marked complete with the current time. The whole
                            // document is then displayed in one call, without
                            // DeterminePresentation, so success stays true.
                            if (objectInstance is DocumentInstance)
                            {
                                DocumentInstance documentInstance = (DocumentInstance)objectInstance;
                                for (int j = 0; j < documentInstance.ReportInstances.Count; j++)
                                {
                                    ReportInstance tmpInstance = documentInstance.ReportInstances.Item(j);
                                    tmpInstance.ExecuteStatusDialog = documentInstance.ExecuteStatusDialog;
                                    tmpInstance.Name = tmpInstance.Name + " (" + documentInstance.Name + ")";
                                    AddObjectInstanceToDisplay(tmpInstance, false, 0);

                                    // updating results to display
                                    tmpInstance.Status = EnumProcessStatus.EXECUTION_COMPLETE;
                                    tmpInstance.UpdateDisplayStatus(DateTime.Now.ToString("T"), DateTime.Now.ToString("T"), null, null);
                                }
                                prevLocation = Kernel.ApplicationAssistant.DisplayDocument(
                                    documentInstance,
                                    currentLocation,
                                    documentInstance.PresentAs,
                                    Kernel.ConfigOptions.FormatResults,
                                    ConfigOptions.ChangeOfficeLocationOnExecute);
                            }

                            // Display can change the status itself; only if it is still DISPLAYING
                            // or EXECUTION_COMPLETE is success decided. A null location from the
                            // display call counts as failure.
                            if (objectInstance.Status == EnumProcessStatus.DISPLAYING || objectInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
                            {
                                if (prevLocation == null || !success)
                                {
                                    objectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                                }
                                else
                                {
                                    objectInstance.Status = EnumProcessStatus.DISPLAY_COMPLETE;
                                    currentLocation = prevLocation;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during display is logged in full, and the instance is
                        // marked ERROR_DURING_DISPLAY.
                        Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.DisplayObjectInstances", ex.ToString());
                        objectInstance.Status = EnumProcessStatus.ERROR_DURING_DISPLAY;
                    }
                    finally
                    {
                        // History results keep their message ID; executed results release theirs.
                        if (!isFromHistoryList)
                            objectInstance.ReleaseMessageID();
                        objectInstance.UpdateDisplayEndTime(DateTime.Now);
                    }
                }
            }
            return currentLocation;
        }

        /// <summary>Updates the status message of the _executeStatusDialog.</summary>
        private void UpdateStatusMessage(string message)
        {
            // Messages are dropped while there is no dialog or it is hidden. BeginInvoke queues
            // the update and returns at once, so the worker is not held up the way it is by the
            // synchronous Invoke calls.
            if (_executeStatusDialog != null)
            {
                if (_executeStatusDialog.Visible)
                {
                    object[] args = new object[1];
                    args[0] = message;
                    _executeStatusDialog.BeginInvoke(_executeStatusDialog.SetMessageDelegate, args);
                }
            }
        }

        /// <summary>Establish a connection.</summary>
        private bool EstablishConnection(ObjectInstance objectInstance)
        {
            // Connects only report and RS document instances; any other type, or an exception,
            // returns false.
            bool success = false;

            try
            {
                if (objectInstance is ReportInstance)
                    success = ((ReportInstance)objectInstance).Report.EstablishConnection(objectInstance.ExecuteStatusDialog);
                if (objectInstance is RSDocumentInstance)
                    success = ((RSDocumentInstance)objectInstance).Document.EstablishConnection(objectInstance.ExecuteStatusDialog);
            }
            catch (Exception ex)
            {
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.ObjectProcessingMonitor.EstablishConnection", ex.ToString());
                success = false;
            }
            return success;
        }
    }
}
