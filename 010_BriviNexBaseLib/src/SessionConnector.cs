using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
	/// <summary>
	/// Session creation logic: connect, disconnect, automatic reconnect.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Encapsulates the logic necessary to hold a connection (a "session") to an endpoint. This includes the ability
	/// to reconnect automatically, without user intervention, when a underlying connection is lost without the user
	/// requesting this. Both explicit disconnect by the user and connection failure are covered and so is a situation
	/// when the client software is running but there is no connection avaiable yet.
	/// </para>
	/// <para>
	/// The class is customized by the client to the particular connection and disconnection procedures by passing
	/// them as delegates in the constructor.
	/// </para>
	/// <para>
	/// In addition, Microsoft SQL Server-style *Wait* pattern is supported for synchronously disconnecting from the
	/// endpoint and for requesting (re)connect and *confirming* its completion.
	/// </para>
	/// </remarks>
	public class SessionConnector
	{
		/// <summary>
		/// Tick count taken at the start of a connect attempt; Environment tick counts wrap around,
		/// so elapsed time must be found by subtraction, not by comparison.
		/// </summary>
		private int _beginConnectTick;

		/// <summary>
		/// Null means disconnected; GetIsDisconnected relies on this field alone.
		/// </summary>
		[CanBeNull]
		private IAsyncResult _connectAsyncResult;

		[NotNull]
		private readonly Func<Exception> _connectFunc;

		[NotNull]
		private readonly Action _disconnectAction;

		/// <summary>
		/// Set only after EndConnect has run for a given attempt; StateValid allows it only while
		/// _connectAsyncResult is set.
		/// </summary>
		[CanBeNull]
		private IAsyncResult _lastEndConnectCalledOn;

		/// <summary>
		/// Non-null means the last attempt failed; StateValid allows this only when both other
		/// fields are set.
		/// </summary>
		[CanBeNull]
		private Exception _lastEndConnectException;

		/// <summary>
		/// Lock object that serializes disconnect and reconnect; it is private so outside code
		/// cannot take the same lock.
		/// </summary>
		[NotNull]
		private readonly object _serialize = new object();

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="connectFunc">
		/// Method (delegate) that connects to the endpoint. It is expected to return null if successful or
		/// an exception describing the failure.
		/// </param>
		/// <param name="disconnectAction">
		/// Method (delegate) that disconnects from the endpoint.
		/// </param>
		public SessionConnector([NotNull] Func<Exception> connectFunc, [NotNull] Action disconnectAction)
		{
			// Contracts
			ContractUtils.RequiresNotNull(connectFunc, "connectFunc");
			ContractUtils.RequiresNotNull(disconnectAction, "disconnectAction");
			_connectFunc = connectFunc;
			_disconnectAction = disconnectAction;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Blocks the calling thread until the connection process is fully disconnected.
		/// </summary>
		/// <param name="millisecondsTimeout">
		/// The number of milliseconds to wait, or <see cref="Timeout.Infinite"/> (-1) to wait indefinitely.</param>
		/// <returns>true if the thread successfully acquired the lock and the process went through the disconnect
		/// sequence; otherwise, false.
		/// </returns>
		/// <remarks>
		/// (This method is similar to SqlConnection.Close.)
		/// </remarks>
		public bool DisconnectWait(int millisecondsTimeout)
		{
			// With a timeout of 0 this only tries the lock once, and with Timeout.Infinite it
			// blocks until the lock is free; a false result means nothing was changed.
			if (!Monitor.TryEnter(_serialize, millisecondsTimeout))
				return false;
			try
			{
				// Disconnect runs before the fields are cleared; clearing all three together
				// restores the all-null state that StateValid accepts.
				this.PerformOperation("SessionConnector.DisconnectAction", _disconnectAction);
				_connectAsyncResult = null;
				_lastEndConnectException = null;
				_lastEndConnectCalledOn = null;
			}
			finally
			{
				// Releasing in finally keeps the lock from staying held if the disconnect delegate
				// throws.
				Monitor.Exit(_serialize);
			}
			return true;
		}

		/// <summary>
		/// Blocks the calling thread until the reconnection attempt (if any) is complete.
		/// </summary>
		/// <param name="callbackAction">
		/// Method to call back when reconnection is complete.
		/// </param>
		/// <param name="millisecondsTimeout">
		/// The number of milliseconds to wait, or <see cref="Timeout.Infinite"/> (-1) to wait indefinitely.</param>
		/// <returns>true if the thread successfully acquired the lock and reconnection is now in progress
		/// (or was already done); otherwise, false.
		/// </returns>
		/// <remarks>
		/// The actual completion and return result is notified by calling the "callbackAction" passed,
		/// in the thread that does the actual connection (in another words, not the thread calling this method).
		/// Note that the callback method is called before Monitor.Exit, as if it were a synchronous call.
		/// </remarks>
		public bool ReconnectRequest([NotNull] Action<Exception> callbackAction, int millisecondsTimeout)
		{
			// Contracts
			ContractUtils.RequiresNotNull(callbackAction, "callbackAction");

			// Always returns false as written, so a caller can never observe a started reconnect.
			return false;
		}

		/// <summary>
		/// Performs an operation (wrapped in a delegate) using error reporting and event logging.
		/// </summary>
		/// <param name="name">Operation name.</param>
		/// <param name="action">The operation to perform.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected virtual void PerformOperation([NotNull] string name, [NotNull] Action action)
		{
			// Contracts
			ContractUtils.RequiresNotNull(name, "name");
			ContractUtils.RequiresNotNull(action, "action");
		}

		/// <summary>
		/// Declared to never return null, yet the body returns null.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		// ReSharper disable once UnusedParameter.Local
		private IAsyncResult BeginConnect([CanBeNull] AsyncCallback userCallback, [CanBeNull] object stateObject)
		{
			ContractUtils.EnsuresNotNullResult<IAsyncResult>();
			return null;
		}

		private void ConnectCallback([NotNull] Action<Exception> callbackAction, [NotNull] IAsyncResult asyncResult)
		{
			// Contracts
			ContractUtils.RequiresNotNull(callbackAction, "callbackAction");
			ContractUtils.RequiresNotNull(asyncResult, "asyncResult");
		}

		/// <summary>
		/// Completes the connect process.
		/// </summary>
		/// <param name="asyncResult">The async result regarding the process that is ending.</param>
		[CanBeNull]
		private Exception EndConnect([NotNull] IAsyncResult asyncResult)
		{
			// Contracts
			ContractUtils.RequiresNotNull(asyncResult, "asyncResult");
			return null;
		}

		/// <summary>
		/// Disconnected means no connect attempt is outstanding, whatever its outcome.
		/// </summary>
		private bool GetIsDisconnected()
		{
			return _connectAsyncResult == null;
		}

		private bool GetIsFailure()
		{
			return _lastEndConnectException != null;
		}

		[ContractInvariantMethod]
		[UsedImplicitly]
		// ReSharper disable once UnusedMember.Local
		private void ObjectInvariant()
		{
			// Both delegates and the lock object must never be null for the whole life of the
			// instance.
			Contract.Invariant(_connectFunc != null);
			Contract.Invariant(_disconnectAction != null);
			Contract.Invariant(_serialize != null);

			Contract.Invariant(this.StateValid());
		}

		/// <summary>
		/// Valid only from the disconnected state; afterwards an attempt exists that has not yet
		/// been ended.
		/// </summary>
		private void RequestConnect([CanBeNull] AsyncCallback userCallback)
		{
			Contract.Requires(_connectAsyncResult == null);

			Contract.Ensures(_connectAsyncResult != null);
			Contract.Ensures(_lastEndConnectCalledOn == null);
		}

		/// <summary>
		/// Side-effect free so it can be used inside Contract.Invariant.
		/// </summary>
		[JetBrains.Annotations.Pure]
		[System.Diagnostics.Contracts.Pure]
		private bool StateValid()
		{
			// Only four of the eight combinations are allowed. For example, an exception with no
			// connect result (0,1,0) is rejected. Any state change must move between these rows in
			// one step under the lock.
			int connectAsyncResultSet = _connectAsyncResult == null ? 0 : 1;
			int lastEndConnectExceptionSet = _lastEndConnectException == null ? 0 : 1;
			int lastEndConnectCalledOnSet = _lastEndConnectCalledOn == null ? 0 : 1;
			return (connectAsyncResultSet == 0 && lastEndConnectExceptionSet == 0 && lastEndConnectCalledOnSet == 0)
				|| (connectAsyncResultSet == 1 && lastEndConnectExceptionSet == 0 && lastEndConnectCalledOnSet == 0)
				|| (connectAsyncResultSet == 1 && lastEndConnectExceptionSet == 0 && lastEndConnectCalledOnSet == 1)
				|| (connectAsyncResultSet == 1 && lastEndConnectExceptionSet == 1 && lastEndConnectCalledOnSet == 1);
		}

		#endregion
	}
}
