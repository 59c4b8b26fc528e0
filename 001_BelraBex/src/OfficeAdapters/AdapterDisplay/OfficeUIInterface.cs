/*
 * Base class for the host-specific UI adapters. It provides a blocking wait on an asynchronous
 * call and two virtual hooks that the Excel and PowerPoint subclasses override; the base versions
 * do nothing.
 */
using System;
using System.Threading;

namespace OfficeAdapters.AdapterDisplay
{
	internal class OfficeUIInterface
	{
		internal OfficeUIInterface()
		{
		}
		
		/// <summary>
		/// Blocks the calling thread until the async operation's handle is signaled. With a single
		/// handle, WaitAll behaves like waiting on that one handle.
		/// </summary>
		internal void WaitForHandle(IAsyncResult handle)
		{
			WaitHandle[] waitHandles = new WaitHandle[1];
			waitHandles[0] = handle.AsyncWaitHandle;
			WaitHandle.WaitAll(waitHandles);
		}
		
		internal virtual void SetActiveApplicationDocument()
		{
			// Must be overridden by descendants
		}

		internal virtual void SetScreenUpdating(bool updateScreening)
		{
			// Must be overridden by descendants
		}

	}
}
