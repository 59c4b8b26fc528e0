using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace BelraBex
{
	/// <summary>
	/// A class that implements this interface has the ability to cancel an executing
	/// method or operation at some point. The details the method should follow are
	/// implemented within this class. 
	/// </summary>
	[Guid("E5D42AFF-236A-3CF5-AEE7-FC2B79F4D1DE"),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public abstract class ExecutionInstance
	{
		/// <summary>
		/// The lock is static, so a setter on any instance blocks readers on every instance.
		/// </summary>
		static ReaderWriterLock _cancelReadWriteLock = new ReaderWriterLock();
		protected bool _canceled = false;
		/// <summary>
		/// A ManualResetEvent stays signalled until it is reset, so every waiter sees the
		/// cancellation; it starts unsignalled.
		/// </summary>
		protected ManualResetEvent _cancelEvent = new ManualResetEvent(false);
		protected Form _parentDialog = null;
		/// <summary>
		/// Indicates that an execution has been canceled
		/// </summary>
		internal bool HasBeenCanceled
		{
			get
			{
				// reader locks are shared, so we can use this to allow multiple
				// thread execution instances to still access this property, but
				// the setter will block any readers
				try
				{
					// With an infinite timeout, a reader waits for as long as a writer holds the
					// lock.
					_cancelReadWriteLock.AcquireReaderLock(Timeout.Infinite);
					return _canceled;
				}
				finally
				{
					_cancelReadWriteLock.ReleaseReaderLock();
				}
			}
			set
			{
				try
				{
					// write locks are exclusive and block readers
					_cancelReadWriteLock.AcquireWriterLock(Timeout.Infinite);
					_canceled = value;
				}
				finally
				{
					_cancelReadWriteLock.ReleaseWriterLock();
				}
			}
		}
	
		/// <summary>
		/// Retrieve the event this execution uses to determine if a cancel has occurred
		/// </summary>
		internal ManualResetEvent CancelEvent
		{
			get { return _cancelEvent; }
		}

		/// <summary>
		/// If execution of this thread requires opening another window that uses 
		/// a modality progress window, this is the parent item that will be passed
		/// into the open window (this will likely be overriden in derived classes).
		/// </summary>
		internal Form ParentDialog
		{
			get { return _parentDialog; }
			set { _parentDialog = value; }
		}
		/// <summary>
		/// Cancels the execution
		/// </summary>
		public abstract void Cancel();
		/// <summary>
		/// Retrieves the results of the method execution
		/// </summary>
		public abstract void GetResults();
	}
}
