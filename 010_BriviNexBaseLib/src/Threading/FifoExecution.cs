/*
 * Runs callbacks on the thread pool one at a time, in the order they were queued. Each call wraps
 * the callback, its state and the caller's captured execution context in a WorkItem and enqueues
 * it under the queue lock. Only a call that finds no drain pending posts a pool delegate, which
 * then dequeues and runs items until the queue is empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Threading
{
    /// <summary>
    /// Implements a queue where enqueued callbacks are executed in FIFO order by the current thread pool.
    /// </summary>
    [ComVisible(false), Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class FifoExecution
    {
        [NotNull] private readonly Queue<WorkItem>
            _workItems = new Queue<WorkItem>();

        /// <summary>
        /// Set when a drain delegate is posted and cleared when that delegate finds the queue
        /// empty; touched only under the queue lock.
        /// </summary>
        private bool _delegateQueuedOrRunning;


        [SecurityCritical]
        public void QueueUserWorkItem([NotNull] WaitCallback callback)
        {
            ContractUtils.RequiresNotNull(callback, "callback");
            QueueUserWorkItem(callback, null);
        }

        [SecurityCritical]
        public void QueueUserWorkItem([NotNull] WaitCallback callback, [CanBeNull] object state)
        {
            ContractUtils.RequiresNotNull(callback, "callback");
            // The context is captured here and applied by WorkItem.Execute, because
            // UnsafeQueueUserWorkItem below does not flow it to the pool thread.
            var workItem = new WorkItem(callback, state, ExecutionContext.Capture());
            lock (_workItems)
            {
                _workItems.Enqueue(workItem);
                // One pool delegate at a time runs the queue, so the items run one after another in order.
                if (_delegateQueuedOrRunning)
                    return;
                _delegateQueuedOrRunning = true;
            }
            // Posted outside the lock; the flag already stops other callers from posting a second
            // drain delegate.
            ThreadPool.UnsafeQueueUserWorkItem(ProcessQueuedItems, null);
        }

        [SecurityCritical]
        private void ProcessQueuedItems([CanBeNull] object ignored)
        {
            while (true)
            {
                WorkItem workItem;
                lock (_workItems)
                {
                    if (_workItems.Count == 0)
                    {
                        // The flag is cleared in the same lock that saw the queue empty, so an
                        // item enqueued right after posts a new delegate instead of being left in
                        // the queue.
                        _delegateQueuedOrRunning = false;
                        return;
                    }
                    workItem = _workItems.Dequeue();
                }
                // Runs outside the lock, so a callback can queue more work without blocking; that
                // item joins the queue this loop is draining.
                workItem.Execute();
            }
        }


        #region Object Invariant

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_workItems != null);
        }

        #endregion
    }
}
