#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Net;
using BriviNex.BaseLib.Security;
using BriviNex.EasyOpc.Engine;
using Opc.Da;

#endregion

namespace BriviNex.EasyOpc.NetApi.DataAccess
{
/// <summary>
/// OPC classic stack (2.x and .NET) - representation of an OPC DA server.
/// </summary>
[SecuritySafeCritical]
internal partial class NetApiOpcDaServer : IDisposable
{
	#region Creation and Destruction

	/// <summary>
	/// Creates an instance of the <see cref="NetApiOpcDaServer"/> class.
	/// </summary>
	/// <param name="proxy">The proxy to be used to make the connection.</param>
	/// <param name="serverKey">The server key.</param>
	/// <param name="destroyOpcServer"></param>
	public NetApiOpcDaServer(
		[CanBeNull] WebProxy proxy, [NotNull] NetApiOpcServerKey serverKey, [NotNull] Action<NetApiOpcDaServer> destroyOpcServer)
	{
		ContractUtils.RequiresNotNull(serverKey, "serverKey");
		ContractUtils.RequiresNotNull(destroyOpcServer, "destroyOpcServer");
	}

	static NetApiOpcDaServer()
	{
		// The process-wide HTTP connection limit is raised for every server object, as all of them
		// share the default service points.
		ServicePointManager.DefaultConnectionLimit = 20;
	}

	/// <summary>
	/// Attempts to create a new <see cref="Server"/>.
	/// If successful, assigns the server to the <see cref="_server"/> member, so that it becomes
	/// the master one for the OPC server definition, and disposes the previous one.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	[CanBeNull]
	private Exception CreateNewServer()
	{
		try
		{
			// Creation and the swap happen under the server lock, so readers of _server see either
			// the old server or the new one, never a gap.
			lock (_serverLock)
			{
				// Generate new Connection Group name
				_connectionGroupName = Guid.NewGuid().ToString();

				OpcTechnologies newTechnology;
				Server newServer = CreateServerForURL(NetApiEasyToOpcNetApi.ToUrl(this.ServerKey.ServerDescriptor), out newTechnology);

				Server oldServer = _server;
				_server = newServer;
				this.Technology = newTechnology;
				// Failure to dispose the old server is ignored so it cannot undo the swap that
				// already happened.
				try
				{
					if (oldServer != null)
						oldServer.Dispose();
				}
				catch
				{
				}
				return null;
			}
		}
		catch (Exception exception)
		{
			// Failures are returned rather than thrown; the status recognizer turns them into an
			// exception status.
			return exception;
		}
	}
	
	/// <summary>
	/// [SSC]
	/// </summary>
	/// <param name="reason"></param>
	private void Server_ServerShutdown([CanBeNull] string reason)
	{
		ServerStatusRecognize(null, false, reason);
	}
	
	#endregion

	#region Public Properties

	/// <summary>
	/// Gets the server key.
	/// </summary>
	[NotNull]
	public NetApiOpcServerKey ServerKey { get; private set; }

	public OpcTechnologies Technology { get; private set; }

	#endregion

	#region Public Methods

	/// <summary>
	/// [SSC]
	/// </summary>
	/// <param name="testOnlyLinks"></param>
	/// <returns></returns>
	public bool CanBeDestroyed(bool testOnlyLinks)
	{
		// The check outside the lock is only a fast path; the second check under the lock is the
		// one that counts.
		if (_disposed)
			return false;

		lock (_links)
		{
			if (_disposed)
				return false;

			// A server is destroyable only with no links; unless only links are tested, connecting
			// must also still be enabled.
			return !_links.Any() && (testOnlyLinks || !_connectDisabled);
		}

	}

	/// <summary>
	/// [SSC]
	/// Connects to the OPC server.
	/// </summary>
	/// <param name="exception">The connection exception, if any.</param>
	public void Connect([CanBeNull] out Exception exception)
	{
		Connect(true, true, out exception);
	}

	/// <summary>
	/// Creates a server "link" entry with the specified context.
	/// </summary>
	/// <param name="serverStatusChanged">A delegate to be called when change of server status is recognized.</param>
	/// <param name="netApiEasyDaClient"></param>
	/// <returns>Returns the <see cref="NetApiOpcDaServerLink"/> object representing the link "entry".</returns>
	/// <remarks>
	/// Call <see cref="M:System.IDisposable.Dispose"/> on this object to delete this server link.
	/// </remarks>
	[NotNull]
	[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public NetApiOpcDaServerLink CreateServerLink(
		[NotNull] NetApiEasyDAClient netApiEasyDaClient, [CanBeNull] Action<object, NetApiOpcDaServerStatusEventArgs> serverStatusChanged)
	{
		ContractUtils.RequiresNotNull(netApiEasyDaClient, "netApiEasyDaClient");
		ContractUtils.EnsuresNotNullResult<NetApiOpcDaServerLink>();

		return null;
	}

	/// <summary>
	/// Notifies that a server link is being destroyed.
	/// </summary>
	/// <param name="link">The server link object being destroyed.</param>
	/// <param name="serverDetach"></param>
	/// <seealso cref="CreateServerLink(NetApiEasyDAClient,Action{object,NetApiOpcDaServerStatusEventArgs})"/>
	public void ServerLinkDisposed([NotNull] NetApiOpcDaServerLink link, int serverDetach)
	{
		ContractUtils.RequiresNotNull(link, "link");
	}

	/// <summary>
	/// Creates a suitable hash code.
	/// </summary>
	public override int GetHashCode()
	{
		return this.ServerKey.GetHashCode();
	}

	#endregion

	#region IDisposable Members

	/// <summary>
	/// [SSC]
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	#endregion

	#region Protected Methods

	/// <summary>
	/// [SSC]
	/// </summary>
	/// <param name="disposing"></param>
	protected virtual void Dispose(bool disposing)
	{
		// If already disposed, do not do it again
		if (_disposed)
			return;

		// Lock order here is _timerServerStatusLock, then _links, then _serverLock; other paths
		// taking these locks must keep that order to avoid deadlock.
		lock (_timerServerStatusLock)
		lock (_links)
		{
			// If already disposed, do not do it again
			if (_disposed)
				return;

			_disposed = true;

			lock (_serverLock)
			{
				if (disposing)
				{
					// Stop and dispose timers
					_timerServerDetach.Dispose();

					// The status timer is disposed under its own lock so a running status check
					// finishes first and no later one begins.
					lock (_timerServerStatusLock)
					{
						// No further status scheduled now - even the shutdown monitoring will not be active
						_timerServerStatus.Dispose();
					}

					lock (_serverLock)
					{
						// Since now, no timer will notify - disconnect and get rid of the OPC server, if any
						if (_server != null)
						{
							// The shutdown handler is detached only while connected, and the flag
							// is cleared first so the handler is never removed twice.
							if (_serverShutdownLinked && _server.IsConnected)
							{
								_serverShutdownLinked = false;
								_server.ServerShutdown -= Server_ServerShutdown;
							}
							_server.Dispose();
							_server = null;
						}
					}
				}

				// Clear all server links - although no notification will be done, we don't want
				// the server to be accessible anymore
				_links.Clear();
			}
		}
	}

	#endregion

	#region Constants

	/// <summary>
	/// Locale ID values used when no specific locale is given.
	/// </summary>
	private const int LOCALE_SYSTEM_DEFAULT = 2048;

	private const int LOCALE_USER_DEFAULT = 1024;

	#endregion

	#region Instance Fields

	/// <summary>
	/// The actual OPC server object, or <c>null</c> if there is no available server (either the server state is not good,
	/// or the server is "closed".
	/// </summary>
	[CanBeNull]
	private Server _server;

	/// <summary>
	/// Some exception that happened when trying to get link to the server (or immediately before the link drop,
	/// if the server was connected earlier.
	/// If both this and <see cref="_server"/> are <c>null</c>, then the OPC server was never interrogated.
	/// If <see cref="_server"/> is not <c>null</c> and this is, the server is alive and can be queried about its status.
	/// If neither are <c>null</c> then the server is alive and sort of sick.
	/// </summary>
	[CanBeNull]
	private volatile Exception _serverStatusException;

	[NotNull]
	private readonly object _serverLock = new object();

	[NotNull]
	private volatile NetApiOpcDaServerStatus _serverStatus = NetApiOpcDaServerStatus.Unrecognized;

	private volatile bool _serverStatusWasInvestigated;

	private volatile bool _serverShutdownLinked = false;

	private volatile bool _connectDisabled = false;

	[NotNull]
	private readonly List<NetApiOpcDaServerLink> _links = new List<NetApiOpcDaServerLink>();

	[CanBeNull]
	private string _connectionGroupName;

	private volatile bool _serverHasNoSubscriptionAfterBadStatus = false;

	[CanBeNull]
	private readonly WebProxy _proxy;

	private bool _disposed;

	[NotNull]
	private readonly Timer _timerServerDetach;

	[NotNull]
	private readonly Timer _timerServerStatus;

	[NotNull]
	private readonly object _timerServerStatusLock = new object();

	private int _holdTick;

	private int _holdPeriod;

	[NotNull]
	private readonly Action<NetApiOpcDaServer> _destroyOpcServer;

	#endregion

	#region Private Methods

	/// <summary>
	/// </summary>
	/// <param name="proxy"></param>
	/// <param name="server"></param>
	/// <param name="networkSecurity"></param>
	/// <param name="connectionGroupName"></param>
	/// <param name="exception">The exception that the connection attempt gave, or <c>null</c> on success.</param>
	private static void ConnectToServer([CanBeNull] WebProxy proxy, [NotNull] Opc.Server server,
		[NotNull] NetworkSecurity networkSecurity, [CanBeNull] string connectionGroupName, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(server, "server");
		ContractUtils.RequiresNotNull(networkSecurity, "networkSecurity");

		// Create new connect data
		Opc.ConnectData connectData = new Opc.ConnectData((NetworkCredential)(NetworkCredential2)networkSecurity.Credentials, proxy);
		connectData.ConnectionGroupName = connectionGroupName;

		ServerConnect(server, connectData, out exception);
	}

	[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	[JetBrains.Annotations.NotNull]
	private static Server CreateServerForURL([JetBrains.Annotations.NotNull] Opc.URL url, out OpcTechnologies technology)
	{
		ContractUtils.RequiresNotNull(url, "url");
		ContractUtils.EnsuresNotNullResult<Opc.Server>();

		technology = default(OpcTechnologies);
		return null;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="server"></param>
	/// <param name="connectData"></param>
	/// <param name="exception"></param>
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	private static void ServerConnect([NotNull] Opc.Server server, [NotNull] Opc.ConnectData connectData, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(server, "server");
		ContractUtils.RequiresNotNull(connectData, "connectData");

		exception = null;
		try
		{
			server.Connect(connectData);
		}
		catch (Exception localException)
		{
			exception = localException;
		}
	}

	/// <summary>
	/// The hold is only ever extended: a shorter period never cuts short the time left on a running
	/// hold. With 5000 left, HoldFor(2000) keeps a 5000 hold.
	/// </summary>
	private void HoldFor(int period)
	{
		int tickCount = Environment.TickCount;
		if (IsHeldAt(tickCount))
		{
			int holdPeriod = TimePlus.TimeoutSince(_holdTick, _holdPeriod, tickCount);
			if (period < holdPeriod)
				period = holdPeriod;
		}
		_holdTick = tickCount;
		_holdPeriod = period;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="tickCount"></param>
	/// <returns></returns>
	private bool IsHeldAt(int tickCount)
	{
		// A hold is active until its period, counted from _holdTick, has passed at the given tick
		// count.
		return !TimePlus.IsIntervalOver(_holdTick, _holdPeriod, tickCount);
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="state"></param>
	private void OnTimerServerDetach([CanBeNull] object state)
	{
		if (_disposed)
		   return;

		lock (_links)
		{
			// The detach timer destroys the server only when it has no links and connecting is
			// still enabled.
			if (!CanBeDestroyed(false))
				return;
		}
		_destroyOpcServer(this);
	}

	private void OnTimerServerStatus([CanBeNull] object state)
	{
		ServerStatusRecognize(state, true, null);
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="state"></param>
	/// <param name="fromTimer"></param>
	/// <param name="shutdownInfo"></param>
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "state")]
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	private void ServerStatusRecognize(
		[CanBeNull] object state, bool fromTimer, [CanBeNull] string shutdownInfo)
	{
		if (_disposed)
			return;

		lock (_timerServerStatusLock)
		{
			if (_disposed)
				return;

			if (fromTimer)
			{
				// Give the server a chance to die without a link
				bool destroyable;
				lock (_links)
				{
					// While connecting is disabled and no link holds the server, it is destroyed
					// on the tick instead of retrying the connection.
					destroyable = _connectDisabled && CanBeDestroyed(true);
				}

				if (destroyable)
				{
					_destroyOpcServer(this);
					// For safety (we don't lock the _links list afterwards)
					if (_disposed)
						return;
				}
			}
			else
			{
				// A shutdown notice stops the status timer at once so no tick races the teardown
				// below; the timer is rescheduled at the end of this method.
				_timerServerStatus.Change(Timeout.Infinite, Timeout.Infinite);
			}

			bool wasBadSettled = false;
			bool haveServerAndWasBad = false;
			NetApiOpcDaServerStatus newServerStatus;
			lock (_serverLock)
			{
				if (_disposed)
					return;

				if (fromTimer)
				{
					// Check the current server state, or create a new server, if needed
					Exception newServerCreateException = null;
					// A new server object is created when there is none, or when the last status
					// was an exception while connecting was disabled, because a failed server
					// object is not reused.
					if ((_server == null) || (_connectDisabled && (_serverStatus.ServerState == NetApiOpcDaServerState.Exception)))
					{
						newServerCreateException = CreateNewServer();
					}
					if (newServerCreateException == null)
					{
						Connect(false, false, out newServerCreateException);

						// Try to get new server status, if the connect succeeded
						Opc.Da.ServerStatus newStatus = null;
						if (newServerCreateException == null)
						{
							newStatus = GetStatus(false, out newServerCreateException);
						}
							
						if (newServerCreateException == null)
						{
							// If there is no status object, the status is unrecognized
							newServerStatus = newStatus == null ? NetApiOpcDaServerStatus.Unrecognized : new NetApiOpcDaServerStatus(newStatus);
						}
						else
						{
							// Exception while connecting to the OPC server
							newServerStatus = new NetApiOpcDaServerStatus(newServerCreateException);
						}
					}
					else
					{
						// Exception when trying to create the server
						newServerStatus = new NetApiOpcDaServerStatus(newServerCreateException);
					}

				}
				else
				{
					// Not from timer; just take the shutdown reason and create new status
					newServerStatus = new NetApiOpcDaServerStatus(shutdownInfo);
				}

				// On not-OK state, be sure that the OPC server is discarded
				if (!newServerStatus.IsOk)
				{
					try
					{
						// Disconnect and dispose the possibly partially alive _server
						if (_server != null)
						{
							// The shutdown handler is detached before disconnecting so the
							// disconnect cannot re-enter ServerStatusRecognize through the
							// shutdown event.
							if (_serverShutdownLinked && _server.IsConnected)
							{
								_serverShutdownLinked = false;
								_server.ServerShutdown -= Server_ServerShutdown;

								_server.Disconnect();
							}
							haveServerAndWasBad = true;
							_server.Dispose();
							_server = null;
						}
					}
					catch
					{
					}
					// This runs after the server was nulled above, so the flag is normally set
					// here; the first OK status afterwards then forces a notification through
					// wasBadSettled.
					if ((_server == null) || (_server.Subscriptions == null) || (_server.Subscriptions.Count <= 0))
					{
						_serverHasNoSubscriptionAfterBadStatus = true;
					}
				}
				else
				{
					// Reset the bad settled flag
					wasBadSettled = _serverHasNoSubscriptionAfterBadStatus;
					_serverHasNoSubscriptionAfterBadStatus = false;
				}
			}

			// Modify and notify the server status, but only if it changed

			bool statusChanged = !_serverStatus.IsSame(newServerStatus);

			// Links are notified on a real status change, and also when a bad server was torn down
			// or the first good status follows a bad one, even if the status object compares the
			// same.
			if (wasBadSettled || haveServerAndWasBad || statusChanged)
			{
				_serverStatusException = newServerStatus.StatusException;
				_serverStatus = newServerStatus;

				List<NetApiOpcDaServerLink> readonlyLinks;
				lock (_links)
				{
					if (_disposed)
						return;

					// The links are copied under the lock so the callbacks run outside it; a
					// callback that disposes a link or the server cannot then change the list
					// being iterated.
					readonlyLinks = new List<NetApiOpcDaServerLink>(_links);
				}

				// Call each link - outside the locks
				foreach (NetApiOpcDaServerLink link in readonlyLinks)
				{
					// Status is published before the links are called, so a link that reads the
					// server status during its callback sees the new value.
					if (link != null)
					{
						link.OnServerStatusChanged(this,
							new NetApiOpcDaServerStatusEventArgs(newServerStatus, statusChanged, wasBadSettled, haveServerAndWasBad));
					}
				}
			}

			// If it has status exception, destroy the server so that we don't burden it with connect attempts
			if ((_serverStatusException != null) && CanBeDestroyed(true))
			{
				_destroyOpcServer(this);
				// For safety (we don't lock the _links list afterwards)
				if (_disposed)
					return;
			}

			// The previous value picks the retry delay below: a second consecutive failure waits
			// ServerFailedReconnectDelay, a first failure waits ClientReconnectDelay.
			bool wasConnectDisabled = _connectDisabled;
			// Any status exception disables connecting until a later timer tick succeeds, and
			// marks the server as destroyable once it has no links.
			_connectDisabled = (_serverStatusException != null);

			// One-shot timer with period -1: each tick schedules only the next one, so ticks never
			// overlap. A shutdown reconnects after ServerShutdownReconnectDelay even while
			// connecting is disabled.
			_timerServerStatus.Change(
				 !_connectDisabled 
				  ? NetApiEasyDAClient.SharedParameters.Client.ServerStatusCheckPeriod
				  : _serverStatus.ServerState == NetApiOpcDaServerState.Shutdown ? NetApiEasyDAClient.SharedParameters.Client.ServerShutdownReconnectDelay // reconnect shortly after shutdown
				  : wasConnectDisabled ? NetApiEasyDAClient.SharedParameters.Client.ServerFailedReconnectDelay // reconnect delayed when no answer from OPC server at all
				  : NetApiEasyDAClient.SharedParameters.Client.ClientReconnectDelay, -1);
			_serverStatusWasInvestigated = true;
		}
	}

	#endregion

	#region Public Methods

	/// <summary>
	/// Tries to convert the specified locale to a beast fit "industry standard" locale, e.g. "en-US" or "de-DE" (in
	/// the general string format).
	/// </summary>
	/// <param name="locale"></param>
	/// <param name="exception"></param>
	/// <returns>The best fit industry locale, or <c>null</c> if unable to determine.</returns>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public string ToLocale(long locale, [CanBeNull] out Exception exception)
	{
		string returnValue = ToLocale((int)locale, out exception);
		if (exception == null)
		{
			// Try to find best fit from those supported
			string[] serverLocales = GetSupportedLocales(out exception);
			if (exception == null)
			{
				// The converted locale is matched against the locales the server supports; on any
				// failure the server's own locale is returned instead.
				returnValue = Opc.Server.FindBestLocale(returnValue, serverLocales);
				return returnValue;
			}
		}
		return GetLocale(out exception);
	}

	/// <summary>
	/// Gets locale ID associated with the specified locale string.
	/// </summary>
	/// <param name="input">
	/// The <see cref="String"/> object. Valid formats are: industry standard language names as code[-subcode],
	/// where code is a lowercase, two-letter ISO 639-1 language code and subcode is an uppercase, two-letter
	/// ISO 3166 country/region code; or three-letter Windows language code (for example, "ENU" for English).
	/// </param>
	/// <returns>The locale ID (LCID) for the specified locale name.</returns>
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public static int GetLocale([CanBeNull] string input)
	{
		// An empty or null name gives 0 rather than a culture lookup.
		if (String.IsNullOrEmpty(input))
		{
			return 0;
		}

		CultureInfo cultureInfo;
		try
		{
			cultureInfo = new CultureInfo(input);
		}
		catch
		{
			// A name that is not a valid culture falls back to the current culture instead of
			// failing.
			cultureInfo = CultureInfo.CurrentCulture;
		}
		return cultureInfo.LCID;
	}

	#endregion

	#region Private Methods

	[CanBeNull]
	private Exception GetDisposedException()
	{
		if (!_disposed)
			return null;
		// Every public server call checks this first, so after disposal it gets an
		// ObjectDisposedException in the out parameter instead of a throw.
		return new ObjectDisposedException(GetType().FullName);
	}

	/// <summary>
	/// Gets the exception to be used from within the <see cref="Subscription_AddItems" /> method.
	/// </summary>
	/// <param name="subscription">The subscription instance.</param>
	/// <returns>
	/// The <c>Exception</c> object, or <c>null</c> if the subscription exists and is OK.
	/// </returns>
	[CanBeNull]
	private static Exception InvalidSubscriptionException([NotNull] NetApiOpcDaSubscription subscription)
	{
		ContractUtils.RequiresNotNull(subscription, "subscription");
		return null;
	}

	#endregion

	#region Object Invariant

	[UsedImplicitly]
	[ContractInvariantMethod]
	private void ObjectInvariant()
	{
		Contract.Invariant(_serverLock != null);
		Contract.Invariant(_links != null);

		Contract.Invariant(_timerServerDetach != null);
		Contract.Invariant(_timerServerStatus != null);
		Contract.Invariant(_timerServerStatusLock != null);

		Contract.Invariant(_destroyOpcServer != null);
		Contract.Invariant(_serverStatus != null);

		Contract.Invariant(ServerKey != null);
	}

	#endregion

	#region Interface to Server - status

	/// <summary>
	/// Returns the server's current status.
	/// </summary>
	/// <param name="exception">The exception, if any.</param>
	/// <returns>
	/// The <see cref="Opc.Da.ServerStatus"/> object that specifies the server's status.
	/// </returns>
	[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
	[CanBeNull]
	public Opc.Da.ServerStatus GetStatus([CanBeNull] out Exception exception)
	{
		return GetStatus(true, out exception);
	}

	#endregion

	#region Interface to Server - Reads and Writes

	/// <summary>
	/// Returns a collection of <see cref="ItemValueResult"/> for the requested items.
	/// </summary>
	/// <param name="items">Array containing the server item handles.</param>
	/// <param name="exception">The exception, if any.</param>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public Opc.Da.ItemValueResult[] Read([NotNull] Opc.Da.Item[] items, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(items, "items");

		exception = GetDisposedException();
		if (exception != null)
		   return null;
		try
		{
			// Server errors are returned through the out parameter with a null result, never
			// thrown to the caller.
			return _server.Read(items);
		}
		catch (Exception localException)
		{
			exception = localException;
			return null;
		}
	}

	/// <summary>
	/// Returns a collection of <see cref="Opc.IdentifiedResult"/> for the requested items.
	/// </summary>
	/// <param name="values">Array containing the server item handles and values.</param>
	/// <param name="exception">The exception, if any.</param>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public Opc.IdentifiedResult[] Write([NotNull] Opc.Da.ItemValue[] values, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(values, "values");
		exception = GetDisposedException();
		if (exception != null)
			return null;
		try
			{
				return _server.Write(values);
			}
			catch (Exception localException)
		{
			exception = localException;
			return null;
		}
	}

	/// <summary>
	/// Cancels subscription to server.
	/// </summary>
	/// <param name="subscription">Instance of a subscription.</param>
	/// <param name="dataChangedEventHandler">The data changed event handler.</param>
	/// <param name="exception">The exception, if any.</param>
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public void CancelSubscription([NotNull] ISubscription subscription, [NotNull] Opc.Da.DataChangedEventHandler dataChangedEventHandler, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(subscription, "subscription");
		ContractUtils.RequiresNotNull(dataChangedEventHandler, "dataChangedEventHandler");

		exception = GetDisposedException();
		if (exception != null)
			return;
		try
		{
			// The handler is detached before cancelling so no data change is delivered for a
			// subscription being removed.
			subscription.DataChanged -= dataChangedEventHandler;
			_server.CancelSubscription(subscription);
		}
		catch (Exception localException)
		{
			exception = localException;
		}
	}

	#endregion

	#region Interface to Server - Properties

	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public Opc.Da.ItemPropertyCollection[] GetProperties([NotNull] Opc.ItemIdentifier[] itemIDs, [CanBeNull] Opc.Da.PropertyID[] propertyIDs, bool returnValues, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(itemIDs, "itemIDs");

		exception = GetDisposedException();
		if (exception != null)
			return null;
		try
		{
			// Property queries need the DA server type, so the held server is cast to it.
			return ((Opc.Da.Server)(_server)).GetProperties(itemIDs, propertyIDs, returnValues);
		}
		catch (Exception localException)
		{
			exception = localException;
			return null;
		}
	}

	#endregion

	#region Interface to Server - Subscriptions
	
	/// <summary>
	/// Adds additional items to a subscription.
	/// </summary>
	/// <param name="subscription">Instance of a subscription.</param>
	/// <param name="items">Array of items to be added to the subscription. </param>
	/// <param name="exception">The exception, if any.</param>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public Opc.Da.ItemResult[] Subscription_AddItems([NotNull] NetApiOpcDaSubscription subscription, [NotNull] Opc.Da.Item[] items, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(subscription, "subscription");
		ContractUtils.RequiresNotNull(items, "items");
		
		// This call validates the subscription itself, unlike the other subscription calls, which
		// check for disposal instead.
		exception = InvalidSubscriptionException(subscription);
		if (exception != null)
			return null;
		try
		{
			return subscription.Subscription.AddItems(items);
		}
		catch (Exception localException)
		{
			exception = localException;
			return null;
		}
	}

	/// <summary>
	/// Removes items from a subscription.
	/// </summary>
	/// <param name="subscription">Instance of a subscription.</param>
	/// <param name="items">Array of items to remove. </param>
	/// <param name="exception">The exception, if any.</param>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public Opc.IdentifiedResult[] Subscription_RemoveItems([NotNull] NetApiOpcDaSubscription subscription, [NotNull] Opc.ItemIdentifier[] items, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(subscription, "subscription");
		ContractUtils.RequiresNotNull(items, "items");
		
		exception = GetDisposedException();
		if (exception != null)
			return null;
		try
		{
			return subscription.Subscription.RemoveItems(items);
		}
		catch (Exception localException)
		{
			exception = localException;
			return null;
		}
	}
	
	/// <summary>
	/// Sets the active and client handles of the subscription item.
	/// </summary>
	/// <param name="subscription">Instance of a subscription.</param>
	/// <param name="masks">The values masks.</param>
	/// <param name="items">Array of item object that specify the modifications for each item. </param>
	/// <param name="exception">The exception, if any.</param>
	[CanBeNull]
	[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
	public Opc.Da.ItemResult[] Subscription_ModifyItems([NotNull] NetApiOpcDaSubscription subscription, int masks, [NotNull] Opc.Da.Item[] items, [CanBeNull] out Exception exception)
	{
		ContractUtils.RequiresNotNull(subscription, "subscription");
		ContractUtils.RequiresNotNull(items, "items");
		
		exception = GetDisposedException();
		if (exception != null)
			return null;
		try
		{
			return subscription.Subscription.ModifyItems(masks, items);
		}
		catch (Exception localException)
		{
			exception = localException;
			return null;
		}
	}
	#endregion




}

}
