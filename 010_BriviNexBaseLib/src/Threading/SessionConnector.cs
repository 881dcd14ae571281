/*
 * Serializes connecting and disconnecting a session around a caller-supplied connect function and
 * disconnect action. A connect starts asynchronously through the delegate's BeginInvoke, and its
 * IAsyncResult is stored as the marker of a pending or finished connect. On completion the outcome
 * is either collected through EndConnectOnce or handed to the optional callback. DisconnectWait
 * takes a lock, runs the disconnect action and clears all three connect state fields. The fields
 * may only occur in the combinations StateValid accepts.
 */
namespace BriviNex.BaseLib.Threading
{
	#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

	#endregion Using Directives


    [ComVisible(false)]
    public partial class SessionConnector
    {
        /// <summary>
        /// Without a callback, a connect's result is collected when it completes but reported to no
        /// one.
        /// </summary>
        public SessionConnector(
            [NotNull] Func<Exception> connectFunc,
            [NotNull] Action disconnectAction)
            : this(connectFunc, disconnectAction, null)
        {
            ContractUtils.RequiresNotNull(connectFunc, "connectFunc");
            ContractUtils.RequiresNotNull(disconnectAction, "disconnectAction");
        }

        public SessionConnector(
            [NotNull] Func<Exception> connectFunc,
            [NotNull] Action disconnectAction,
            [CanBeNull] Action<Exception> connectCallbackAction)
        {
            ContractUtils.RequiresNotNull(connectFunc, "connectFunc");
            ContractUtils.RequiresNotNull(disconnectAction, "disconnectAction");
            _connectFunc = connectFunc;
            _disconnectAction = disconnectAction;
            _connectCallbackAction = connectCallbackAction;
        }


        /// <summary>
        /// Returns false without doing anything when the lock cannot be taken within
        /// millisecondsTimeout; e.g. 0 tries once, and Timeout.Infinite waits indefinitely.
        /// </summary>
        public bool DisconnectWait(int millisecondsTimeout)
        {
            bool ltaken = false;
            try
            {
                // The ref overload sets ltaken together with acquiring the lock, so the finally
                // block releases only a lock this call actually holds.
                Monitor.TryEnter(_serialize, millisecondsTimeout, ref ltaken);
                if (!ltaken)
                    return false;

                // Disconnect runs even if no connect was ever requested; if it throws, the fields
                // below keep their values but the lock is still released.
                PerformOperation("SessionConnector.DisconnectAction", _disconnectAction);
                // Clearing all three fields together gives the all-null combination that
                // StateValid accepts.
                _connectAsyncResult = null;
                _lastEndConnectException = null;
                _lastEndConnectCalledOn = null;
                return true;
            }
            finally
            {
                if (ltaken)
                {
                    Monitor.Exit(_serialize);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void PerformOperation([NotNull] string name, [NotNull] Action action)
        {
            ContractUtils.RequiresNotNull(name, "name");
            ContractUtils.RequiresNotNull(action, "action");
            action();
        }

        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        // ReSharper disable once UnusedParameter.Local
        private IAsyncResult BeginConnect([CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
        {
            ContractUtils.EnsuresNotNullResult<IAsyncResult>();
            // Records when the connect started, in Environment.TickCount milliseconds.
            _beginConnectTick = Environment.TickCount;
            // BeginInvoke runs connectFunc on a thread-pool thread and calls userCallback there
            // when it finishes.
            return _connectFunc.BeginInvoke(userCallback, stateObject);
        }

        private void ConnectCallback([NotNull] Action<Exception> callbackAction, [NotNull] IAsyncResult asyncResult)
        {
            ContractUtils.RequiresNotNull(callbackAction, "callbackAction");
            ContractUtils.RequiresNotNull(asyncResult, "asyncResult");
            callbackAction(EndConnectOnce(asyncResult));
        }

        [CanBeNull]
        private Exception EndConnect([NotNull] IAsyncResult asyncResult)
        {
            ContractUtils.RequiresNotNull(asyncResult, "asyncResult");
            // EndInvoke returns the Exception that connectFunc returned, or rethrows one that was
            // thrown inside it.
            return _connectFunc.EndInvoke(asyncResult);
        }

        private bool GetIsDisconnected()
        {
            return _connectAsyncResult == null;
        }

        private bool GetIsFailure()
        {
            return (_lastEndConnectException != null);
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_connectFunc != null, "_connectFunc != null");
            Contract.Invariant(_disconnectAction != null, "_disconnectAction != null");
            Contract.Invariant(_serialize != null, "_serialize != null");
            Contract.Invariant(StateValid(), "StateValid()");
        }

        private void RequestConnect()
        {
            // Only one connect may be outstanding, and a fresh request has no done marker yet.
            Contract.Requires(_connectAsyncResult == null, "_connectAsyncResult == null");
            Contract.Ensures(_connectAsyncResult != null, "_connectAsyncResult != null");
            Contract.Ensures(_lastEndConnectCalledOn == null, "_lastEndConnectCalledOn == null");
            // Called under the lock, so the completion (which takes the lock) sees the request stored.
            _connectAsyncResult = BeginConnect(OnConnectCompleted, null);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private bool StateValid()
        {
	        // Each field becomes a 0/1 presence flag. The accepted triples (request, exception,
	        // done) are 000 disconnected, 100 pending, 101 ended without exception and 111 ended
	        // with exception; e.g. 110, an exception with no done marker, fails.
	        int requestExceptions = _connectAsyncResult == null ? 0 : 1;
            int resultExceptions = _lastEndConnectException == null ? 0 : 1;
            int doneExceptions = _lastEndConnectCalledOn == null ? 0 : 1;
            return (requestExceptions == 0 && resultExceptions == 0 && doneExceptions == 0) ||
                (requestExceptions == 1 && resultExceptions == 0 && doneExceptions == 0) ||
                (requestExceptions == 1 && resultExceptions == 0 && doneExceptions == 1) ||
                (requestExceptions == 1 && resultExceptions == 1 && doneExceptions == 1);
        }

        private void OnConnectCompleted(IAsyncResult asyncResult)
        {
            // Runs on the thread that completed the connect, not on the caller of RequestConnect.
            if (_connectCallbackAction == null)
                EndConnectOnce(asyncResult);
            else
                ConnectCallback(_connectCallbackAction, asyncResult);
        }

        /// <summary>
        /// Lock object for DisconnectWait; readonly, so every caller locks the same instance.
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object();
        private int _beginConnectTick;
        [CanBeNull] private IAsyncResult _connectAsyncResult;
        [CanBeNull] private readonly Action<Exception> _connectCallbackAction;
        [NotNull] private readonly Func<Exception> _connectFunc;
        [NotNull] private readonly Action _disconnectAction;
        /// <summary>
        /// Per StateValid this is non-null only while _connectAsyncResult is non-null, and
        /// _lastEndConnectException is non-null only while this is.
        /// </summary>
        [CanBeNull] private IAsyncResult _lastEndConnectCalledOn;
        [CanBeNull] private Exception _lastEndConnectException;
    }
}
