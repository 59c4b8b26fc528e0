/*
 * Runs queued callbacks on a fixed set of background STA threads, all created up front by
 * Initialize, which must be called before anything is queued. QueueUserWorkItem adds an item to
 * the queue under _poolLock and raises the counting semaphore by one. Each worker waits on the
 * semaphore, takes one item under the lock and runs it, passing any exception to
 * UnhandledException. Reset disposes the state of items still waiting, aborts every worker and
 * calls Initialize again, which replaces the queue and so drops those items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace BelraBex
{
	internal class ManagedThreadPool
	{
		/// <summary>
		/// Number of workers; the MaxThreads setter changes it, but only the next Initialize or
		/// Reset uses the new value.
		/// </summary>
		private static int _maxWorkerThreads = 25;
		private static Queue _waitingCallbacks;
		private static Semaphore _workerThreadNeeded;
        private static ArrayList _workerThreads;
		/// <summary>
		/// Number of callbacks running right now; the workers change it only through Interlocked.
		/// </summary>
		private static int _inUseThreads;
		private static object _poolLock = new object();

		/// <summary>
		/// Starts maxThreads workers at once, each in a single-threaded apartment and with
		/// CurrentUICulture built from the configured locale. With 0, no worker exists and queued
		/// items are never run.
		/// </summary>
		internal static void Initialize(int maxThreads)
		{
			_waitingCallbacks = new Queue();
            _workerThreads = new ArrayList();
			_inUseThreads = 0;
			_maxWorkerThreads = maxThreads;
			_workerThreadNeeded = new Semaphore(0);
			for (int i = 0; i < _maxWorkerThreads; i++)
			{
				Thread thread = new Thread(new ThreadStart(ManagedThreadPool.ProcessQueuedItems));
                _workerThreads.Add(thread);
				thread.Name = "ManagedPoolThread #" + i;
				thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.CurrentUICulture = new System.Globalization.CultureInfo(Kernel.ConfigOptions.Locale);
				thread.Start();
			}
		}

		internal static void QueueUserWorkItem(WaitCallback callback)
		{
			QueueUserWorkItem(callback, null);
		}

		/// <summary>
		/// The item is added under the lock, and the semaphore is raised outside it; each item adds
		/// one to the count, which wakes one worker.
		/// </summary>
		internal static void QueueUserWorkItem(WaitCallback callback, object state)
		{
			ManagedThreadPool.WaitingCallback waitingCallback = new ManagedThreadPool.WaitingCallback(callback, state);
			lock (ManagedThreadPool._poolLock)
			{
				ManagedThreadPool._waitingCallbacks.Enqueue(waitingCallback);
			}
			ManagedThreadPool._workerThreadNeeded.AddOne();
		}

        /// <summary>
        /// Holds _poolLock the whole time, so workers cannot take items while their state is
        /// disposed (a ThreadParameters, for example). Each worker is then aborted with "reset" as
        /// the abort state, and Initialize builds new threads.
        /// </summary>
        internal static void Reset()
        {
            lock (ManagedThreadPool._poolLock)
            {
                //dump outstanding callbacks
                try
                {
                    foreach (ManagedThreadPool.WaitingCallback waitCallback in ManagedThreadPool._waitingCallbacks)
                    {
                        if(waitCallback.State is IDisposable)
                            ((IDisposable)waitCallback.State).Dispose();
                    }
                }
                catch(Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ManagedThreadPool.Reset", exc.Message);
                }

                //abort all threads
                try
                {
                    foreach(Thread thread in ManagedThreadPool._workerThreads)
                    {
                        if(thread != null)
                            thread.Abort("reset");
                    }
                }
                catch(Exception exc)
                {
                    Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ManagedThreadPool.Reset", exc.Message);
                }
                //rebuild all threads
                ManagedThreadPool.Initialize(ManagedThreadPool._maxWorkerThreads);
            }
        }

		/// <summary>
		/// Raised on the worker thread, with IsTerminating false, for each exception a callback
		/// throws; with no handler attached, the exception goes no further.
		/// </summary>
		internal static event UnhandledExceptionEventHandler UnhandledException;

		/// <summary>
		/// Worker loop: each pass uses up one semaphore count and runs at most one item.
		/// </summary>
		internal static void ProcessQueuedItems()
		{
			while (true)
			{
				ManagedThreadPool._workerThreadNeeded.WaitOne();

				ManagedThreadPool.WaitingCallback waitingCallback = null;

                lock (ManagedThreadPool._poolLock)
				{
					// The queue is checked before taking an item, so a wake-up that finds the
					// queue empty just goes back to waiting.
					if(ManagedThreadPool._waitingCallbacks.Count > 0)
					{
						try
						{
							waitingCallback = (ManagedThreadPool.WaitingCallback) ManagedThreadPool._waitingCallbacks.Dequeue();
						}
						catch (Exception exc)
						{
							Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ManagedThreadPool.ProcessQueuedItems", exc.Message);
						}
					}
				}

				if(waitingCallback != null)
				{
					try
					{
						// The counter is raised inside the try and lowered in the finally, so
						// ActiveThreads stays balanced when a callback throws.
						Interlocked.Increment(ref _inUseThreads);
						waitingCallback.Callback(waitingCallback.State);
						waitingCallback = null;
					}
					catch(Exception exc)
					{
                        try
                        {
                            // Copying the delegate to a local means that removing a handler
                            // between the null check and the call cannot leave a null delegate to
                            // invoke.
                            UnhandledExceptionEventHandler ueh = ManagedThreadPool.UnhandledException;
                            if (ueh != null)
                                ueh(typeof(ManagedThreadPool), new UnhandledExceptionEventArgs(exc, false));
                        }
                        catch(Exception holeInTheBarrel)
                        {
                            // An exception thrown by a handler is only logged, and the worker
                            // carries on.
                            Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ManagedThreadPool.ProcessQueuedItems", holeInTheBarrel.Message);
                        }
					}
					finally
					{
						Interlocked.Decrement(ref _inUseThreads);
					}
				}
			}
		}

		internal static int MaxThreads
		{
			get { return _maxWorkerThreads; }
			set { _maxWorkerThreads = value; }
		}

		internal static int ActiveThreads
		{
			// Read without a lock, so the value may already be different when the caller uses it.
			get { return _inUseThreads; }
		}

		internal static int WaitingCallbacks
		{
			get
			{
				lock (ManagedThreadPool._poolLock)
				{
					return _waitingCallbacks.Count;
				}
			}
		}

        #region ENUMS, INNER CLASSES, DELEGATES
        /// <summary>
        /// Holds a callback and its argument until a worker runs it; Reset reads State in order to
        /// dispose it.
        /// </summary>
        internal class WaitingCallback
		{
			private WaitCallback _callback;
			private object _state;

			internal WaitingCallback(WaitCallback callback, object state)
			{
				_callback = callback;
				_state = state;
			}

			internal WaitCallback Callback
			{
				get { return _callback; }
			}

			internal object State
			{
				get { return _state; }
			}
		}
        #endregion
	}

	/// <summary>
	/// Counting semaphore of the pool: AddOne raises the count and wakes one waiter, WaitOne blocks
	/// while the count is zero and then takes one.
	/// </summary>
	internal class Semaphore
	{
		/// <summary>
		/// Number of AddOne calls that no WaitOne has used up yet.
		/// </summary>
		private int _count;
		private object _semaphoreLock = new object();

		internal Semaphore(int count)
		{
			_count = count;
		}

		/// <summary>
		/// Adds one to the count and releases one waiting thread.
		/// </summary>
		internal void AddOne()
		{
			lock (_semaphoreLock)
			{
				_count++;
				// Pulse wakes one waiting thread; it runs again only after this lock is released.
				Monitor.Pulse(_semaphoreLock);
			}
		}

		/// <summary>
		/// Waits until the count is above zero, then takes one from it.
		/// </summary>
		internal void WaitOne()
		{
			lock (_semaphoreLock)
			{
				// The count is checked again after each wake-up, so a waiter never takes a count
				// that another thread has already used.
				while (_count == 0)
				{
					Monitor.Wait(_semaphoreLock);
				}
				_count--;
			}
		}
	}
}
