using System.Threading;

using BriviNex.BaseLib;

namespace BriviNex.BaseLib
{

/// <summary>
/// Provides mechanism for locking an object.
/// </summary>
public class Locker
{
    /// <summary>
    /// Number of locks currently active.
    /// </summary>
    private int _lockCount;

    /// <summary>
    /// Gets a sign whether there is at least one lock set.
    /// </summary>
    protected bool IsLocked
    {
        // Any non-zero count counts as locked, including a negative count left by more Unlock
        // calls than Lock calls.
        get { return (_lockCount != 0); }
    }

    /// <summary>
    /// Adds a lock.
    /// </summary>
    public void Lock()
    {
        // Increment the lock count
        int lockCount = Interlocked.Increment(ref _lockCount);
        // Interlocked.Increment returns the new count, so only the call that raises it from 0 to 1
        // runs OnFirstLock. The callback runs after the count changes, with no lock held against
        // concurrent Unlock calls.
        if (lockCount == 1)
            OnFirstLock();
    }

    /// <summary>
    /// Removes a lock.
    /// </summary>
    public void Unlock()
    {
        // Decrement the lock count
        int lockCount = Interlocked.Decrement(ref _lockCount);
        // Only the call that brings the count to exactly 0 runs OnLastUnlock. An extra Unlock
        // takes it to -1, so the next Lock returns 0 and OnFirstLock does not run.
        if (lockCount == 0)
            OnLastUnlock();
    }

    /// <summary>
    /// Called when the first lock is requested.
    /// </summary>
    protected virtual void OnFirstLock()
    {
    }

    /// <summary>
    /// Called when the last unlock is requested.
    /// </summary>
    protected virtual void OnLastUnlock()
    {
    }
}


}
