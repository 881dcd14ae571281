using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Event arguments carrying an exception.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [Serializable]
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionEventArgs"/> class.
        /// </summary>
        public ExceptionEventArgs([NotNull] Exception exception)
        {
            if (exception == null)
                throw new ArgumentNullException("exception");
            Exception = exception;
        }

        /// <summary>
        /// Gets the exception.
        /// </summary>
        [NotNull]
        public Exception Exception { get; private set; }
    } // ExceptionEventArgs
}
