using System;
using System.Threading;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Threading
{
    /// <summary>
    /// A region of code that at most one thread executes at a time; a thread that finds the region occupied does
    /// not wait, but skips it.
    /// </summary>
    [CLSCompliant(true)]
    public class InterlockedExecutionRegion
    {
        /// <summary>
        /// Enters the region, if no other execution is in it.
        /// </summary>
        /// <returns>The execution, which leaves the region when disposed; or null if the region is occupied.</returns>
        [CanBeNull]
        public InterlockedExecution Enter()
        {
            return Interlocked.CompareExchange(ref _occupied, 1, 0) == 0 ? new InterlockedExecution(this) : null;
        }

        /// <summary>
        /// Makes the region free, whatever execution is in it.
        /// </summary>
        public void Reset()
        {
            Interlocked.Exchange(ref _occupied, 0);
        }

        internal void Leave()
        {
            Interlocked.Exchange(ref _occupied, 0);
        }

        private int _occupied;
    } // InterlockedExecutionRegion

    /// <summary>
    /// An execution inside an <see cref="InterlockedExecutionRegion"/>; disposing it leaves the region.
    /// </summary>
    [CLSCompliant(true)]
    public sealed class InterlockedExecution : IDisposable
    {
        internal InterlockedExecution([NotNull] InterlockedExecutionRegion region)
        {
            _region = region;
        }

        /// <summary>
        /// Leaves the region (once).
        /// </summary>
        public void Dispose()
        {
            InterlockedExecutionRegion region = Interlocked.Exchange(ref _region, null);
            region?.Leave();
        }

        [CanBeNull]
        private InterlockedExecutionRegion _region;
    } // InterlockedExecution
}
