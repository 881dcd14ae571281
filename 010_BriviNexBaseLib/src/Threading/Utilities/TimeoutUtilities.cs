using System;
using System.Threading;

namespace BriviNex.BaseLib.Threading.Utilities
{
    /// <summary>
    /// Checks of timeout values given in milliseconds.
    /// </summary>
    [CLSCompliant(true)]
    public static class TimeoutUtilities
    {
        /// <summary>
        /// Determines whether the value is a valid timeout: zero or more, or <see cref="Timeout.Infinite"/>.
        /// </summary>
        public static bool IsValidTimeout(int millisecondsTimeout)
        {
            return millisecondsTimeout >= 0 || millisecondsTimeout == Timeout.Infinite;
        }

        /// <summary>
        /// Determines whether the value is a valid timeout other than zero.
        /// </summary>
        public static bool IsNonzeroTimeout(int millisecondsTimeout)
        {
            return millisecondsTimeout > 0 || millisecondsTimeout == Timeout.Infinite;
        }
    } // TimeoutUtilities
}
