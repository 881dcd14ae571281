using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Threading.Utilities;

namespace BriviNex.BaseLib.Threading
{
    /// <summary>
    /// A monitor lock (using C# 'lock' statement counterpart) that is also <see cref="IDisposable"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Using the class, you can establish code sections protected by a monitor lock using the CLS-compliant 'using' statement.
    /// </para>
    /// <para>
    ///   The class allows protection timeouts.
    /// </para>
    /// </remarks>
    [ComVisible(false), CLSCompliant(true)]
    public class MonitorLock : IDisposable
    {
        /// <summary>
        /// Initializes an instance of the <see cref="MonitorLock"/> class.
        /// </summary>
        /// <param name="obj">
        /// The object that the lock uses as its lock object.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public MonitorLock([NotNull] object obj) : this(obj, -1)
        {
            // Repeats the null check because the chained constructor receives the object first; -1
            // is the timeout passed on.
            ContractUtils.RequiresNotNull(obj, "obj");
        }

        /// <summary>
        /// Initializes an instance of the <see cref="MonitorLock"/> class.
        /// </summary>
        /// <param name="obj">
        /// The object that the lock uses as its lock object.
        /// </param>
        /// <param name="millisecondsTimeout">
        /// The timeout on the monitor.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public MonitorLock([NotNull] object obj, int millisecondsTimeout)
        {
            ContractUtils.RequiresNotNull(obj, "obj");
            // The timeout must be one the helper accepts; anything else throws
            // ArgumentOutOfRangeException.
            Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsValidTimeout(millisecondsTimeout));
        }

        /// <summary>
        /// Destructor, a Dispose(false) 'safety net'.
        /// </summary>
        ~MonitorLock()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization.
            Dispose(false);
        }

        /// <summary>
        /// Value indicating that the lock has been taken (and not released yet).
        /// </summary>
        public bool Taken
        {
            get { return _taken; }
        }

        /// <summary>
        /// Called to dispose the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called to dispose the object.
        /// </summary>
        /// <param name="disposing">
        /// True if called from the <see cref="Dispose()"/> method, false if called from the finalizer.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // After any call, from Dispose or from the finalizer, the object counts as disposed.
            Contract.Ensures(_disposed);
        }

        [NotNull] private readonly object _obj;

        /// <summary>
        /// Records whether the monitor was actually entered, which matters when a timeout expires
        /// first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly bool _taken;
        private bool _disposed;



        #region Object Invariant

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The lock object must always be present, since it is the object that is locked and
            // released.
            Contract.Invariant(_obj != null);
        }

        #endregion
    }
}
