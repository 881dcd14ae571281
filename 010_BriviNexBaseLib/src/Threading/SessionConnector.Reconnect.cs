using System.Threading;

namespace BriviNex.BaseLib.Threading
{
    // The reconnect request that UA client sessions make.
    public partial class SessionConnector
    {
        /// <summary>
        /// Requests a new connect when the connector is disconnected or its last connect failed; the result is
        /// reported to the connect callback given to the constructor.
        /// </summary>
        /// <param name="millisecondsTimeout">How long to wait for other operations of the connector.</param>
        /// <returns>true if a connect has been requested; false if the connector was busy, or is connected or
        /// connecting.</returns>
        public bool ReconnectRequest(int millisecondsTimeout)
        {
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(_serialize, millisecondsTimeout, ref lockTaken);
                if (!lockTaken)
                    return false;
                if (!GetIsDisconnected() && !GetIsFailure())
                    return false;
                _connectAsyncResult = null;
                _lastEndConnectException = null;
                _lastEndConnectCalledOn = null;
                RequestConnect();
                return true;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_serialize);
            }
        }
    } // SessionConnector
}
