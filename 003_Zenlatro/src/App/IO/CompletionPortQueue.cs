using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace App.IO
{
	/// <summary>
	/// The work queue of ManagedThreadPool: callbacks and their states, taken in the order they were
	/// queued by the threads that wait on it.
	/// </summary>
	internal sealed class CompletionPortQueue : IDisposable
	{
		private BlockingCollection<KeyValuePair<WaitCallback, object>> items = new BlockingCollection<KeyValuePair<WaitCallback, object>>();

		/// <summary>
		/// maxConcurrency is the number of threads meant to run at once, 0 for one per processor; the
		/// queue leaves that to the pool's thread limit.
		/// </summary>
		internal CompletionPortQueue(int maxConcurrency)
		{
		}

		internal void QueueWorkItemWithState(WaitCallback callback, object state)
		{
			items.Add(new KeyValuePair<WaitCallback, object>(callback, state));
		}

		/// <summary>
		/// Takes the next callback, waiting at most timeout milliseconds; timedOut is set when none came.
		/// </summary>
		internal void TryGetCompletion(int timeout, out bool timedOut, out WaitCallback callback, out object state)
		{
			KeyValuePair<WaitCallback, object> item;
			timedOut = !items.TryTake(out item, timeout);
			callback = item.Key;
			state = item.Value;
		}

		public void Dispose()
		{
			items.Dispose();
		}
	}
}
