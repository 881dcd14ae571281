using System;
using System.Threading;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Threading
{
    /// <summary>
    /// Calls an action periodically on a thread-pool thread, never two calls at once.
    /// </summary>
    [CLSCompliant(true)]
    public sealed class PeriodicWorker : IDisposable
    {
        /// <summary>
        /// Initializes a stopped worker for the action.
        /// </summary>
        public PeriodicWorker([NotNull] Action work)
        {
            _work = work ?? throw new ArgumentNullException(nameof(work));
        }

        /// <summary>
        /// Starts (or restarts) calling the action every period, the first time after one period.
        /// </summary>
        /// <param name="period">The period in milliseconds; <see cref="Timeout.Infinite"/> never calls the action.</param>
        public void Start(int period)
        {
            lock (_lock)
            {
                if (_disposed)
                    throw new ObjectDisposedException(nameof(PeriodicWorker));
                // The timer is made at the first start, so a worker never started (and finalized at
                // process exit) has no timer to dispose.
                if (_timer == null)
                    _timer = new Timer(OnTimer, null, period, period);
                else
                    _timer.Change(period, period);
            }
        }

        /// <summary>
        /// Stops calling the action. A call in progress completes.
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                if (!_disposed)
                    _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Stops the worker for good.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                if (_disposed)
                    return;
                _disposed = true;
                _timer?.Dispose();
            }
        }

        private void OnTimer(object state)
        {
            // A tick that comes while the previous call still runs is skipped.
            if (Interlocked.CompareExchange(ref _working, 1, 0) != 0)
                return;
            try
            {
                _work();
            }
            finally
            {
                Interlocked.Exchange(ref _working, 0);
            }
        }

        [NotNull] private readonly Action _work;
        [NotNull] private readonly object _lock = new object();
        [CanBeNull] private Timer _timer;
        private bool _disposed;
        private int _working;
    } // PeriodicWorker
}
