using System.Threading;

namespace BriviNex.BaseLib.Algorithms
{
    // Lock and Unlock (from the 009 copy of the class).
    public partial class Locker
    {
        /// <summary>
        /// Adds a lock.
        /// </summary>
        public void Lock()
        {
            // Only the call that raises the count from 0 to 1 runs OnFirstLock.
            int lockCount = Interlocked.Increment(ref _lockCount);
            if (lockCount == 1)
                OnFirstLock();
        }

        /// <summary>
        /// Removes a lock.
        /// </summary>
        public void Unlock()
        {
            // Only the call that brings the count to exactly 0 runs OnLastUnlock.
            int lockCount = Interlocked.Decrement(ref _lockCount);
            if (lockCount == 0)
                OnLastUnlock();
        }
    } // Locker
}
