/*
 * Installs a COM message filter on the calling thread: Register passes a new instance to
 * CoRegisterMessageFilter, and Revoke passes null to remove the filter, with both ignoring the
 * HRESULT and the previous filter. Incoming calls are always accepted. A call rejected with "retry
 * later" is retried, and any other rejection cancels the call. Pending messages get the default
 * wait handling. COM accepts such a filter only on single-threaded apartment threads.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    public class MessageFilter : IOleMessageFilter
    {
        [DllImport("Ole32.dll", EntryPoint= "CoRegisterMessageFilter")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        public static void Register()
        {
            IOleMessageFilter newFilter = new MessageFilter();
            IOleMessageFilter oldFilter = null;
            CoRegisterMessageFilter(newFilter, out oldFilter);
        }

        public static void Revoke()
        {
            IOleMessageFilter oldFilter = null;
            CoRegisterMessageFilter(null, out oldFilter);
        }

        #region IOleMessageFilter Members

        int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            //return the flag SERVERCALL_ISHANDLED
            return 0;
        }

        int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            if (dwRejectType == 2) // SERVERCALL_RETRYLATER
            {
                // Retry the thread call immediately if return >=0 & <100
                return 99; 
            }
            // Too busy; cancel call
            return -1;
        }

        int IOleMessageFilter.MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            //return the flag PENDINGMSG_WAITDEFPROCESS
            return 2;
        }

        #endregion
    }
}
