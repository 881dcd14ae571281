using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Threading
{
    // Connecting: the connect function runs in the background; callers wait for its result.
    public partial class SessionConnector
    {
        /// <summary>
        /// Starts a connect unless one is outstanding or done, and waits for its result.
        /// </summary>
        /// <param name="millisecondsTimeout">How long to wait, or -1 to wait indefinitely.</param>
        /// <param name="exception">The error of the connect, or null (also when the wait timed out).</param>
        /// <returns>-1 if the connect has completed; <see cref="WaitHandle.WaitTimeout"/> if the wait timed out.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public int ConnectWait(int millisecondsTimeout, [CanBeNull] out Exception exception)
        {
            exception = null;
            IAsyncResult asyncResult;
            lock (_serialize)
            {
                if (_connectAsyncResult == null)
                    RequestConnect();
                asyncResult = _connectAsyncResult;
            }
            if (!asyncResult.AsyncWaitHandle.WaitOne(millisecondsTimeout))
                return WaitHandle.WaitTimeout;
            exception = EndConnectOnce(asyncResult);
            return -1;
        }

        // Ends the connect once; gives its result (if the connect is still the current one).
        [CanBeNull]
        private Exception EndConnectOnce([NotNull] IAsyncResult asyncResult)
        {
            Exception exception;
            lock (_serialize)
            {
                if (!ReferenceEquals(_connectAsyncResult, asyncResult))
                    return null;
                if (_lastEndConnectCalledOn == null)
                {
                    _lastEndConnectException = EndConnect(asyncResult);
                    _lastEndConnectCalledOn = asyncResult;
                }
                exception = _lastEndConnectException;
            }
            return exception;
        }
    } // SessionConnector
}
