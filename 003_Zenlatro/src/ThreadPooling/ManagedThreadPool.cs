/*
 * Runs queued WaitCallback items on background threads that it starts on demand and retires after
 * an idle wait. QueueUserWorkItem counts each item and hands it to a CompletionPortQueue.
 * WorkerLoop threads take items from that queue, start another thread when all are busy and the
 * cap allows it, and exit when the wait times out. Thread and item counters are shared across
 * threads and updated with Interlocked, and ThreadStateChanged reports each lifecycle step.
 */
using System;
using System.Threading;
using App.IO;
using AtomicOperations;
using MiscEnums;
using Protocol.Events;

namespace ThreadPooling
{
  internal class ManagedThreadPool : IDisposable
  {
    private CompletionPortQueue queue;
    private int idleTimeout;
    private int threadCount;
    private int peakThreadCount;
    /// <summary>
    /// Counts threads not waiting on the queue. StartThread raises it before the thread runs and
    /// WorkerLoop lowers it around each wait, so threadCount minus this value gives the idle
    /// threads.
    /// </summary>
    private int activeThreadCount;
    private int queuedItemCount;
    private int startedItemCount;
    private EventHandler<ReasonEventArgs> threadStateChanged;

    public ManagedThreadPool(int idleThreadTimeout)
      : this(idleThreadTimeout, int.MaxValue, 0)
    {
    }

    public ManagedThreadPool(int idleThreadTimeout, int maxThreadsAllowed)
      : this(idleThreadTimeout, maxThreadsAllowed, 0)
    {
    }

    public ManagedThreadPool(int idleThreadTimeout, int maxThreadsAllowed, int maxConcurrency)
    {
      this.maxThreads = maxThreadsAllowed;
      this.idleTimeout = idleThreadTimeout;
      this.queue = new CompletionPortQueue(maxConcurrency);
    }

    public int GetMaxThreads() => this.maxThreads;

    public void SetMaxThreads(int value) => Interlocked.Exchange(ref this.maxThreads, value);

    public int GetThreadCount() => this.threadCount;

    public int GetPeakThreadCount() => this.peakThreadCount;

    public int GetIdleThreadCount() => this.threadCount - this.activeThreadCount;

    public int GetQueuedItemCount() => this.queuedItemCount;

    public int GetStartedItemCount() => this.startedItemCount;

    /// <summary>
    /// The two counters are read separately, so under concurrent use the difference is only a
    /// snapshot.
    /// </summary>
    public int GetPendingItemCount() => this.GetQueuedItemCount() - this.GetStartedItemCount();

    private int maxThreads = int.MaxValue;
    private object eventLock = new object();

    public event EventHandler<ReasonEventArgs> ThreadStateChanged
    {
      add
      {
        lock (this.eventLock)
        {
          this.threadStateChanged += value;
        }
      }
      remove
      {
        lock (this.eventLock)
        {
          this.threadStateChanged -= value;
        }
      }
    }

    public virtual void OnThreadEvent(OptionKind kind)
    {
      // Copying the delegate first means a handler removed on another thread between the null test
      // and the call cannot turn it into null.
      EventHandler<ReasonEventArgs> eventHandler = this.threadStateChanged;
      if (eventHandler == null)
        return;
      eventHandler(this, new ReasonEventArgs(kind));
    }

    ~ManagedThreadPool() => this.Dispose(false);

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposing)
        return;
      this.queue.Dispose();
    }

    public void QueueWorkItem(WaitCallback callback) => this.QueueUserWorkItem(callback, null);

    public virtual void QueueUserWorkItem(WaitCallback callback, object state)
    {
      Interlocked.Increment(ref this.queuedItemCount);
      // A thread is started here only when no threads exist; further threads are started by
      // WorkerLoop when it finds every thread busy.
      if (this.threadCount == 0)
        this.StartThread();
      this.queue.QueueWorkItemWithState(callback, state);
    }

    private void StartThread()
    {
      Interlocked.Increment(ref this.threadCount);
      InterlockedExtensions.MaxInt(ref this.peakThreadCount, this.threadCount);
      Interlocked.Increment(ref this.activeThreadCount);
      Thread thread = new Thread(this.WorkerLoop);
      thread.IsBackground = true;
      thread.Start();
    }

    protected void WorkerLoop()
    {
      try
      {
        this.OnThreadEvent(OptionKind.ThreadStarted);
        bool running = true;
        while (running)
        {
          Interlocked.Decrement(ref this.activeThreadCount);
          WaitCallback callback;
          object state;
          bool timedOut;
          this.queue.TryGetCompletion(this.idleTimeout, out timedOut, out callback, out state);
          // On timeout, this increment is undone by the finally block, which keeps the busy count
          // balanced.
          int active = Interlocked.Increment(ref this.activeThreadCount);
          if (timedOut)
          {
            running = false;
            break;
          }
          // Example: with 2 threads both busy and maxThreads 4, active is 2, which equals
          // threadCount, so a third thread is started to wait for the next item.
          if (active == this.threadCount && active < this.maxThreads)
            this.StartThread();
          this.OnThreadEvent(OptionKind.ItemStarting);
          Interlocked.Increment(ref this.startedItemCount);
          callback(state);
          this.OnThreadEvent(OptionKind.ItemFinished);
        }
      }
      finally
      {
        Interlocked.Decrement(ref this.activeThreadCount);
        this.OnThreadEvent(OptionKind.ThreadExiting);
        // If the last thread exits while items are still pending, a replacement thread is started
        // so those items are not stranded in the queue.
        if (Interlocked.Decrement(ref this.threadCount) == 0 && this.GetPendingItemCount() > 0)
          this.StartThread();
      }
    }

    protected long AddToMaxThreads(int delta) => Interlocked.Add(ref this.maxThreads, delta);
  }
}
