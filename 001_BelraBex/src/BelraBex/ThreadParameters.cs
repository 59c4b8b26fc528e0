/*
 * Bundles an argument list with a ManualResetEvent that starts unsignaled and can be set when work
 * finishes. Dispose clears the list and closes the event; ManagedThreadPool.Reset disposes it when
 * it is the state of a queued item that has not run yet.
 */
using System;
using System.Collections;
using System.Threading;

namespace BelraBex
{
	internal class ThreadParameters : IDisposable
	{
		private ArrayList _parameters;
		private ManualResetEvent _threadCompleteEvent;

        #region Construction
        internal ThreadParameters()
        {
            _parameters = new ArrayList();
            _threadCompleteEvent = new ManualResetEvent(false);
        }
        #endregion

        internal ArrayList Parameters
        {
            get { return _parameters; }
        }
        internal ManualResetEvent ThreadCompleteEvent
        {
            get { return _threadCompleteEvent; }
        }

        #region IDisposable Members
        public void Dispose()
        {
            this._parameters.Clear();
            this._threadCompleteEvent.Close();
        }
        #endregion
	}
}
