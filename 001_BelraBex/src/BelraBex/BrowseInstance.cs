/*
 * Tracks one browse request against the web service and polls the kernel until its results are in.
 * GetResults keeps fetching while the browse runs and isn't canceled, or while it is done but
 * fewer objects are held than ResultSize, sleeping between running rounds. Cancel, reached
 * directly or through the assistant's cancel event, also asks the kernel to cancel the browse.
 */
using MozartAddIn;
using MozartAddIn.EVRELORWebServices;
using System;
using System.Threading;

namespace BelraBex
{
    internal class BrowseInstance : ExecutionInstance
    {
        private Project _project;

        private string _ownerName;

        private ObjectInfos _objectInfos;

        private string _browseID;

        private int _resultSize;

        private EnumMWSBrowseStatus _status;

        internal Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        internal string OwnerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }

        internal int ResultSize
        {
            get { return _resultSize; }
            set { _resultSize = value; }
        }

        internal ObjectInfos ObjectInfos
        {
            get { return _objectInfos; }
            set { _objectInfos = value; }
        }

        internal string BrowseID
        {
            get { return _browseID; }
            set { _browseID = value; }
        }

        internal EnumMWSBrowseStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Starting with an empty collection and a size of zero means a finished browse needs no
        /// more fetching until ResultSize is set.
        /// </summary>
        internal BrowseInstance()
        {
            _objectInfos = new ObjectInfos();
            _resultSize = 0;
        }

        public override void Cancel()
        {
            _canceled = true;
            Kernel.CancelBrowse(this);
        }

        public override void GetResults()
        {
            try
            {
                HasExecutionBeenCanceled();

                // && binds tighter than ||, so cancellation only stops the running branch; for
                // example, Done with ResultSize 250 and 100 held keeps fetching, without sleeping,
                // until 250 are held.
                while (_status == EnumMWSBrowseStatus.MWSBrowseRunning && !HasBeenCanceled
                    || (_status == EnumMWSBrowseStatus.MWSBrowseDone && _resultSize > _objectInfos.Count))
                {
                    Kernel.GetBrowseResults(this);
                    if (_status == EnumMWSBrowseStatus.MWSBrowseRunning && !HasBeenCanceled)
                    {
                        // Checking before and after the sleep means a cancel signalled during the
                        // wait is acted on.
                        HasExecutionBeenCanceled();
                        Thread.Sleep(Kernel.ConfigOptions.WebServicesResultPollingTimer);
                        HasExecutionBeenCanceled();
                    }
                }
            }
            catch
            {
                // Any exception ends polling with an Error status and is logged, not rethrown.
                _status = EnumMWSBrowseStatus.MWSBrowseError;
                Logger.WriteLogEntry("Execution", "Error", "BelraBex.BrowseInstance.GetResults", "Exception occurred during GetResults method");
            }
        }


        internal void HasExecutionBeenCanceled()
        {
            // WaitOne with a zero timeout only tests the event and never blocks.
            if (Kernel.ApplicationAssistant != null && Kernel.ApplicationAssistant.CancelEvent.WaitOne(0, false))
                Cancel();
        }
    }
}
