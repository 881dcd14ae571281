namespace BriviNex.BaseLib
{
    /// <summary>
    /// A class that has a locked/unlocked state (switching between the states invokes <see cref="OnFirstLock"/> and <see cref="OnLastUnlock"/> methods).
    /// </summary>
    /// <remarks>
    /// <para>
    /// Locker is a class that has a locked/unlocked state (switching between the states invokes OnFirstLock and OnLastUnlock methods).
    /// </para>
    /// </remarks>
    public class Locker
    {
        /// <summary>
        /// The lock count.
        /// </summary>
        private int _lockCount;

        /// <summary>
        /// Gets a value indicating whether the object is locked.
        /// </summary>
        /// <value>
        /// <b>true</b> if object is locked; otherwise, <b>false</b>.
        /// </value>
        /// <remarks>
        /// <para>
        /// Two locks in a row have the same effect as only one lock.</para>
        /// </remarks>
        protected bool IsLocked
        {
            // Any nonzero count, including a negative one, reads as locked.
            get { return (_lockCount == 0) ? false : true; }
        }

        /// <summary>
        /// This method is called on a transition from unlocked to locked state.
        /// </summary>
        protected virtual void OnFirstLock()
        {
        }

        /// <summary>
        /// This method is called on a transition from locked to unlocked state.
        /// </summary>
        protected virtual void OnLastUnlock()
        {
        }
    }
}
